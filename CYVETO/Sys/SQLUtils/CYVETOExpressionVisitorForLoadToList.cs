/*
 * Translates a LINQ expression tree into the text of an SQL where clause. toMSSqlString walks the
 * tree recursively by node type, building comparisons, and/or, not and addition. visitMethodCall
 * turns Contains calls into in-lists and evaluates any other call to a literal, while
 * visitMembeAccess evaluates captured values. Column references are recognised by markers in the
 * expression's string form such as HL., U. or conversion calls. ocistiNazevSloupce strips these
 * down to a column name, optionally mapped through a property translation dictionary. Large
 * Contains lists leave the text and go through the ref whereParameters as XML or into dbo.cTemp.
 */
using System;

namespace CYVETO.Sys.SQLUtils
{
	using System.Windows.Forms;
	using System.Collections.Generic;
	using System.Linq;
	using CYVETO.MileRio;

	public class CYVETOExpressionVisitorForLoadToList
	{
		static Func<object, bool> fn_ToBoolean;
		static Func<object, string> fn_ToString;
		static Func<object, string> fn_GetDate;

		/// <summary>
		/// With no parameter set and XML disabled, any large Contains list is always staged in
		/// dbo.cTemp.
		/// </summary>
		public static string GetSQLWhere(System.Linq.Expressions.Expression expression, DBGuid sId, Dictionary<string, string> _propertyTrans = null)
		{
			CYVETODataCommunication.CYVETODataProviderParameters emptyDataItems = null;
			return CYVETOExpressionVisitorForLoadToList.toMSSqlString(expression, _propertyTrans, sId, ref emptyDataItems, canUseXMLParameterInsteadOfCTemp: false);
		}

		/// <summary>
		/// whereParameters may be null on entry. It is created only when a Contains list needs the
		/// XML parameter, and the caller must send it along with the returned text.
		/// </summary>
		public static string GetSQLWhere(System.Linq.Expressions.Expression expression, DBGuid sId, ref CYVETODataCommunication.CYVETODataProviderParameters whereParameters, Dictionary<string, string> _propertyTrans = null, bool canUseXMLParameterInsteadOfCTemp = true)
		{
			return CYVETOExpressionVisitorForLoadToList.toMSSqlString(expression, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp);
		}

		/// <summary>
		/// Returns an SQL fragment for the node. A null constant yields null, which Equal and
		/// NotEqual turn into is null / is not null. Unsupported node types throw
		/// NotImplementedException.
		/// </summary>
		private static string toMSSqlString(System.Linq.Expressions.Expression expression, Dictionary<string, string> _propertyTrans, DBGuid sId, ref CYVETODataCommunication.CYVETODataProviderParameters whereParameters, bool canUseXMLParameterInsteadOfCTemp)
		{
			string vystup = "";

			//nodetype switch, when switchCalls it will be recursive calls untill found proper node
			switch (expression.NodeType)
			{
				case System.Linq.Expressions.ExpressionType.Call:
					System.Linq.Expressions.MethodCallExpression c = (System.Linq.Expressions.MethodCallExpression)expression;
					// A call whose text looks like a column reference, such as
					// HL.Nazev.ToString(), becomes a column name. Any other call is a Contains or
					// is evaluated.
					if (!CYVETOExpressionVisitorForLoadToList.expressionJeNazevSloupce(c))
						vystup = CYVETOExpressionVisitorForLoadToList.visitMethodCall(c, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp);
					else
						vystup = CYVETOExpressionVisitorForLoadToList.ocistiNazevSloupce(c, _propertyTrans);
					break;
				case System.Linq.Expressions.ExpressionType.Add:
					System.Linq.Expressions.BinaryExpression add = expression as System.Linq.Expressions.BinaryExpression;
					vystup = toMSSqlString(add.Left, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp) +
							" + " + toMSSqlString(add.Right, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp);
					break;
				case System.Linq.Expressions.ExpressionType.OrElse:
					System.Linq.Expressions.BinaryExpression orElse = expression as System.Linq.Expressions.BinaryExpression;
					// Both branches pass false for the XML option, so a Contains inside an or uses
					// an inline list or dbo.cTemp. The parentheses keep the or grouped when it
					// sits inside an and, since SQL binds and before or.
					vystup = toMSSqlString(orElse.Left, _propertyTrans, sId, ref whereParameters, false) +
						" or " + toMSSqlString(orElse.Right, _propertyTrans, sId, ref whereParameters, false);
					if (!string.IsNullOrWhiteSpace(vystup))
						vystup = "(" + vystup + ")";
					break;
				case System.Linq.Expressions.ExpressionType.AndAlso:
					System.Linq.Expressions.BinaryExpression andAlso = expression as System.Linq.Expressions.BinaryExpression;
					// The right operand is translated first. When both sides hold large Contains
					// lists, the right one takes the single tab_xml parameter and the left falls
					// back to dbo.cTemp. An empty right adds nothing, and an empty left leaves the
					// right with no operator.
					string right = toMSSqlString(andAlso.Right, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp);
					vystup = toMSSqlString(andAlso.Left, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp);
					vystup += getWhereConditionString(right, !string.IsNullOrEmpty(vystup) ? "and" : "");
					break;
				case System.Linq.Expressions.ExpressionType.NotEqual:
					System.Linq.Expressions.BinaryExpression notEqual = expression as System.Linq.Expressions.BinaryExpression;
					string neLeft = toMSSqlString(notEqual.Left, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp);
					string neRight = toMSSqlString(notEqual.Right, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp);
					// A null right side gives, for example, x != null -> "col is not null".
					vystup = neRight != null ? neLeft + " <> " + neRight : neLeft + " is not null";
					break;
				case System.Linq.Expressions.ExpressionType.Constant:
					System.Linq.Expressions.ConstantExpression conditionNode = expression as System.Linq.Expressions.ConstantExpression;
					vystup = transParamToSQL(conditionNode.Value);
					break;
				case System.Linq.Expressions.ExpressionType.Equal:
					System.Linq.Expressions.BinaryExpression be = expression as System.Linq.Expressions.BinaryExpression;
					string leftPart = toMSSqlString(be.Left, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp);
					string rightPart = toMSSqlString(be.Right, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp);
					// Left text holding "is null" comes from a .IsNull member. Compared with true
					// (rendered "1") it is kept; anything else flips it, e.g. HL.X.IsNull == false
					// -> "HL.X is not null ".
					if (leftPart.Contains("is null"))
					{
						if (rightPart == "1")
						{
							vystup = leftPart;
						}
						else
						{
							vystup = leftPart.Replace("is null", "is not null");
						}
					}
					else
					{
						if (rightPart != null)
							vystup = string.Format("{0} = {1}", leftPart, rightPart);
						else
							vystup = string.Format("{0} is null", leftPart);
					}
					break;
				case System.Linq.Expressions.ExpressionType.Lambda:
					System.Linq.Expressions.LambdaExpression lambda = expression as System.Linq.Expressions.LambdaExpression;
					vystup = toMSSqlString(lambda.Body, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp);
					break;
				case System.Linq.Expressions.ExpressionType.MemberAccess:
					System.Linq.Expressions.MemberExpression me = expression as System.Linq.Expressions.MemberExpression;
					// The member's own text is used: ".IsNull" is rewritten in place, and other
					// members are evaluated.
					string vyraz = me.ToString();
					string ispustatnoti = ".IsNull";
					if (vyraz.Contains(ispustatnoti))
					{
						vystup = vyraz.Replace(ispustatnoti, " is null ");
					}
					else
					{
						vystup = CYVETOExpressionVisitorForLoadToList.visitMembeAccess(me);
					}
					break;
				case System.Linq.Expressions.ExpressionType.Not:
					System.Linq.Expressions.UnaryExpression un = expression as System.Linq.Expressions.UnaryExpression;
					vystup = string.Format(" not({0}) ", toMSSqlString(un.Operand, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp));
					break;
				case System.Linq.Expressions.ExpressionType.GreaterThan:
				case System.Linq.Expressions.ExpressionType.GreaterThanOrEqual:
					System.Linq.Expressions.BinaryExpression gt = expression as System.Linq.Expressions.BinaryExpression;
					vystup = toMSSqlString(gt.Left, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp) +
						" >" + ((expression.NodeType == System.Linq.Expressions.ExpressionType.GreaterThanOrEqual) ? "=" : "") + " " +
						toMSSqlString(gt.Right, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp);
					break;
				case System.Linq.Expressions.ExpressionType.LessThan:
				case System.Linq.Expressions.ExpressionType.LessThanOrEqual:
					System.Linq.Expressions.BinaryExpression lt = expression as System.Linq.Expressions.BinaryExpression;
					vystup = toMSSqlString(lt.Left, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp) +
						" <" + ((expression.NodeType == System.Linq.Expressions.ExpressionType.LessThanOrEqual) ? "=" : "") + " " +
						toMSSqlString(lt.Right, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp);
					break;
				default:
					throw new System.NotImplementedException("CYVETO expression tree parser: Not Implemented: " + expression.GetType().ToString() + " " + expression.NodeType.ToString());

			}

			// Adds parentheses when the node text starts with exactly two "(" and ends with "))".
			// For example, "((x.A == 1) AndAlso (x.B == 2))" becomes "(... and ...)", while "(x.A
			// == 1)" is left as it is.
			if (expression.ToString().Length > 4 && expression.ToString().Substring(0, 2) == "((" && expression.ToString().Substring(0, 3) != "(((" && expression.ToString().Substring(expression.ToString().Length - 2) == "))")
				vystup = string.Format("({0})", vystup);
			return vystup;
		}

		/// <summary>
		/// An empty condition yields "", otherwise " op condition" with a leading space.
		/// </summary>
		private static string getWhereConditionString(string sqlCondition, string sqlOperator)
		{
			return !string.IsNullOrEmpty(sqlCondition) ?
				 string.Format(" {0} {1}", sqlOperator, sqlCondition) : "";
		}

		/// <summary>
		/// Recognises two Contains shapes: static Contains(list, column) and instance
		/// list.Contains(column) on a captured member, each only for string or Guid. Any other call
		/// is compiled, run, and its value rendered as a literal.
		/// </summary>
		protected static string visitMethodCall(System.Linq.Expressions.MethodCallExpression m, Dictionary<string, string> _propertyTrans, DBGuid sId, ref CYVETODataCommunication.CYVETODataProviderParameters whereParameters, bool canUseXMLParameterInsteadOfCTemp)
		{
			string vystup = "";
			System.Linq.Expressions.LambdaExpression le = System.Linq.Expressions.Expression.Lambda(m);
			bool contains = false;

			#region zjisti metodu Contains
			object containsListObject = null;
			string containsNazevSloupce = null;
			// The match uses the method signature text, so other element types fall through to
			// evaluation.
			if (m.Arguments != null && m.Arguments.Count() == 2 && (m.Method.ToString() == "Boolean Contains[String](System.Collections.Generic.IEnumerable`1[System.String], System.String)" ||
				m.Method.ToString() == "Boolean Contains[Guid](System.Collections.Generic.IEnumerable`1[System.Guid], System.Guid)"))
			{
				foreach (System.Linq.Expressions.Expression expressionArgument in m.Arguments)
				{
					//pokud je expression nazev sloupce tak uloz nazev sloupce
					if (expressionArgument.NodeType == System.Linq.Expressions.ExpressionType.Call)
					{
						if (CYVETOExpressionVisitorForLoadToList.expressionJeNazevSloupce(expressionArgument))
							containsNazevSloupce = CYVETOExpressionVisitorForLoadToList.ocistiNazevSloupce(expressionArgument, _propertyTrans);
					}
					if (expressionArgument.NodeType == System.Linq.Expressions.ExpressionType.MemberAccess)
					{
						if (!CYVETOExpressionVisitorForLoadToList.expressionJeNazevSloupce(expressionArgument))
							containsListObject = System.Linq.Expressions.Expression.Lambda(expressionArgument).Compile().DynamicInvoke();
						else
							containsNazevSloupce = CYVETOExpressionVisitorForLoadToList.ocistiNazevSloupce(expressionArgument, _propertyTrans);
					}
				}
				contains = true;
			}
			if (m.Object is System.Linq.Expressions.MemberExpression && m.Arguments != null && m.Arguments.Count() == 1 && (m.Method.ToString() == "Boolean Contains(System.String)" || m.Method.ToString() == "Boolean Contains(System.Guid)"))
			{
				System.Linq.Expressions.MemberExpression me = (System.Linq.Expressions.MemberExpression)m.Object;
				// In the instance form the list is the member the method is called on, evaluated
				// here.
				containsListObject = System.Linq.Expressions.Expression.Lambda(me).Compile().DynamicInvoke();
				System.Linq.Expressions.Expression argument = m.Arguments[0];
				containsNazevSloupce = "";
				if (argument.NodeType == System.Linq.Expressions.ExpressionType.Call)
				{
					// A call argument goes through full recursion, so a conversion call becomes a
					// column name via the Call case.
					containsNazevSloupce = toMSSqlString(argument, _propertyTrans, sId, ref whereParameters, canUseXMLParameterInsteadOfCTemp);
				}
				if (argument.NodeType == System.Linq.Expressions.ExpressionType.MemberAccess)
				{
					if (CYVETOExpressionVisitorForLoadToList.expressionJeNazevSloupce(argument))
						containsNazevSloupce = CYVETOExpressionVisitorForLoadToList.ocistiNazevSloupce(argument, _propertyTrans);
				}
				contains = true;
			}
			#endregion
			bool tempTableUsed = false;
			if (contains && containsListObject != null && !string.IsNullOrEmpty(containsNazevSloupce))
				if (containsListObject is System.Collections.IEnumerable && !string.IsNullOrEmpty(containsNazevSloupce) && contains == true)
				{
					// Nulls and duplicates are removed before counting. An empty list gives " 1 =
					// 2 ", which is always false, so the filter matches no rows.
					var validItems = ((System.Collections.IEnumerable)containsListObject).Cast<object>().Where(w => w != null).Distinct();
					int validItemCount = validItems.Count();
					if (validItemCount == 0)
					{
						vystup = " 1 = 2 ";
					}
					else
					{
						string idListSql = null;
						// Up to 100 values are inlined, quoted with ' doubled. Over 100 values, or
						// inline text over 4000 characters, goes elsewhere. Example: three Guids
						// give "col in ('a','b','c')".
						if (validItemCount <= 100)
							idListSql = "'" + String.Join("','", validItems.Select(s => s.ToString().Replace("'", "''"))) + "'";
						if (idListSql == null || idListSql.Length > 4000)
						{
							// Taken only when allowed and tab_xml is still free, so at most one
							// Contains per where uses it. The where text gets no condition for
							// this Contains; the filter travels only in the parameters. The
							// varchar flag is false when the first value is a Guid.
							if (canUseXMLParameterInsteadOfCTemp && (whereParameters == null || !whereParameters.ContainsKey("tab_xml")))
							{
								idListSql = CYVETO.MileRio.CYVETODataCommunication.GetXMLForSQLProcedureParameter(validItems);
								if (whereParameters == null)
									whereParameters = new CYVETODataCommunication.CYVETODataProviderParameters();
								whereParameters.Add("tab_xml", idListSql);
								whereParameters.Add("tab_xml_isCol1Varchar", !(validItems.First() is System.Guid));
								whereParameters.Add("tab_xml_has2Columns", false);
								whereParameters.Add("tab_xml_sqlColumn1Name", containsNazevSloupce);
								whereParameters.Add("tab_xml_sqlColumn2Name", null);
								tempTableUsed = true;
							}
							else
							{
								// Values are written to dbo.cTemp under a fresh Guid tag, into
								// IDselected for Guids and IDselectedString otherwise. The
								// condition selects them back by session and tag, which keeps
								// lists from several Contains apart.
								string general = "IDselectedString";
								string znacka = System.Guid.NewGuid().ToString();
								if (validItems.First() is System.Guid)
									general = "IDselected";
								cTempTabulkaSingl_Proxy.NaplnTempTabulku(sId, validItems.Select(s => s.ToString()).ToArray(), general, false, znacka, false);
								string dodatek = string.Format(" and znacka='{0}' ", znacka);
								vystup = "(" + containsNazevSloupce + " in (select " + general + " from dbo.cTemp (nolock) where SessionID='" + sId.ToString() + "' and " + general + " is not null " + dodatek + ")) ";
							}
						}
						else
						{
							vystup = string.Format("{0} in ({1})", containsNazevSloupce, idListSql);
						}
					}
				}

			if (contains)
			{
				// A Contains with neither text nor XML parameter, for example one with a null list
				// or no column found, is rejected.
				if (string.IsNullOrWhiteSpace(vystup) && !tempTableUsed)
					throw new System.Exception("expression tree where obsahuje 'Contains', ale nevraci zadny where");
			}
			else
			{
				// A call that is not a Contains is run now; a call returning a DateTime, for
				// example, becomes a quoted date literal.
				object tmp = System.Linq.Expressions.Expression.Lambda(m).Compile().DynamicInvoke();
				vystup = transParamToSQL(tmp);
			}



			return vystup;
		}

		/// <summary>
		/// The text "HL.ID" is returned unchanged. Any other member is compiled and evaluated, so
		/// captured variables become literals.
		/// </summary>
		protected static string visitMembeAccess(System.Linq.Expressions.MemberExpression m)
		{
			string hodnoty = m.ToString();
			if (m.ToString() != "HL.ID")
			{
				object o = System.Linq.Expressions.Expression.Lambda(m).Compile().DynamicInvoke();
				hodnoty = transParamToSQL(o);
			}
			return hodnoty;
		}

		/// <summary>
		/// A null input returns null. Strings and Guids are quoted with ' doubled, e.g. O'Neil
		/// -&gt; 'O''Neil'. decimal, double and float use en-US formatting, so 1.5m -&gt; 1.5
		/// regardless of the current culture. DateTime goes through GetDateTimeWhere and is quoted,
		/// bool becomes 1 or 0, and anything else uses ToString.
		/// </summary>
		private static string transParamToSQL(object o)
		{
			string value = null;
			if (o != null)
			{
				value = o.ToString();
				if (o is string || o is System.Guid)
					value = string.Format("'{0}'", o.ToString().Replace("'", "''"));
				if (o is decimal || o is double || o is float)
				{
					System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.GetCultureInfo("en-US");
					value = ((System.IFormattable)o).ToString(null, cultureInfo);
				}
				if (o is System.DateTime)
					value = string.Format("'{0}'", CYVETO.MileRio.UserFunction.GetDateTimeWhere((System.DateTime)o));
				if (o is bool)
					value = (bool)o == true ? "1" : "0";
			}
			return value;
		}

		/// <summary>
		/// Text starting with "value" is never a column. Otherwise the text counts as a column when
		/// it contains any conversion call, the IsAktual marker, "HL." or "U.", e.g.
		/// "HL.Nazev.ToString()" -&gt; true.
		/// </summary>
		private static bool expressionJeNazevSloupce(System.Linq.Expressions.Expression expression)
		{
			bool jeNazevSloupce = true;
			if (expression.ToString().IndexOf("value") == 0 ||
				 (expression.ToString().IndexOf("ToString()") == -1 &&
				 expression.ToString().IndexOf("ToDateTime()") == -1 &&
				 expression.ToString().IndexOf("ToBoolean()") == -1 &&
				 expression.ToString().IndexOf("ToInt32()") == -1 &&
				 expression.ToString().IndexOf("ToDecimal()") == -1 &&
				 expression.ToString().IndexOf("ToGuid()") == -1 &&
				 expression.ToString().IndexOf("HL.CYVETOExpressionIsAktual()") == -1 &&
				 expression.ToString().IndexOf("HL.") == -1 && expression.ToString().IndexOf("U.") == -1))

				jeNazevSloupce = false;
			return jeNazevSloupce;
		}

		private static string ocistiNazevSloupce(System.Linq.Expressions.Expression expression, Dictionary<string, string> _propertyTrans)
		{
			string nazevSloupce = expression.ToString();
			string originalExpressionToString = expression.ToString();
			// Replaced by a dbo.fnc_ValidOdDo check, and a "!" anywhere in the text selects = 0
			// instead of = 1.
			if (nazevSloupce.IndexOf("HL.CYVETOExpressionIsAktual") != -1)
			{
				if (originalExpressionToString.IndexOf("!") == -1)
					nazevSloupce = " dbo.fnc_ValidOdDo(HL.platnostOd, HL.platnostDo, getDate()) = 1 ";
				else
					nazevSloupce = " dbo.fnc_ValidOdDo(HL.platnostOd, HL.platnostDo, getDate()) = 0 ";
			}
			else
			{
				// The boolean flag is read before ".ToBoolean()" is stripped below.
				bool boolValue = nazevSloupce.IndexOf(".ToBoolean()") != -1;
				nazevSloupce = nazevSloupce.Replace(".ToString()", "");
				nazevSloupce = nazevSloupce.Replace(".ToDateTime()", "");
				nazevSloupce = nazevSloupce.Replace(".ToBoolean()", "");
				nazevSloupce = nazevSloupce.Replace(".ToInt32()", "");
				nazevSloupce = nazevSloupce.Replace(".ToDecimal()", "");
				nazevSloupce = nazevSloupce.Replace(".ToGuid()", "");
				// The lookup key drops "HL.", but an unmapped name keeps it. Example:
				// "HL.Stav.ToInt32()" -> "HL.Stav" with key "Stav", and a mapping Stav -> "S.stav"
				// returns "S.stav".
				string nazevSloupce2 = nazevSloupce.Replace("HL.", "");
				if (_propertyTrans != null && _propertyTrans.ContainsKey(nazevSloupce2))
					nazevSloupce = _propertyTrans[nazevSloupce2];
				if (boolValue)
					nazevSloupce = string.Format("({0} = '1')", nazevSloupce);
			}
			return nazevSloupce;
		}
	}
}

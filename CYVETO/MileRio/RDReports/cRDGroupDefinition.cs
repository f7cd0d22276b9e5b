/*
 * Represents one group column of a report definition as a database-backed record, with fields that
 * load from and save to a DataRow through two override hooks. Typed fields such as DBString and
 * DBInt are exposed through access-checked public properties. The report interfaces (IGroup,
 * IVisibleColumn, IFilterColumn, IColumnBase) reach those same properties through explicit
 * implementations that convert stored text to enums using lookup tables on cRDReportDefinition.
 * Static helpers turn a lambda into SQL where-text, then run a list, count or single-row query
 * through a temporary instance built from sId.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.Interfaces.Reports;

namespace CYVETO.MileRio.RDReports
{
	/*
En:
	cRDGroupDefinition - Extended Reports - Group Definition
	Extended reports group definition. 
*/
	

	[System.Serializable()]
	public class cRDGroupDefinition : SmallHistoricObject, IGroup, IVisibleColumn, IFilterColumn, IColumnBase, IReportBusinessItem<IGroup>
	{
		#region TYPES

		//+cRDGroupDefinition_Properties
		public enum Properties
		{
			/// <summary>
			/// Member names follow the public properties below. SetPropertiesFromDataRow passes
			/// this enum as its type argument, so a caller can choose which of them to set.
			/// </summary>
			ID, 
			CRDReportDefinition_id, 
			NazevDb, 
			Nadpis, 
			Vyraz, 
			Agregace, 
			Razeni, 
			PrioritaRazeni, 
			Poradi, 
			DatovyTyp
		}

		/// <summary>
		/// Method provides generic copying properties between object implementing IGroup.
		/// </summary>
		/// <param name="group">Object getting property values.</param>
		public void CopyTo(IGroup group)
		{
			// The first argument is the source and the second is the target, so this object's
			// IGroup values are written into group.
			PropertiesCopier.Copy<IGroup>(this, group);
		}

		/// <summary>
		/// Method provides generic copying properties between object implementing IGroup.
		/// </summary>
		/// <param name="column">Object providing property values.</param>
		public void CopyFrom(IGroup column)
		{
			PropertiesCopier.Copy<IGroup>(column, this);
		}

		/// <summary>
		/// Goes through the public Vyraz property, so its read and write access checks also apply
		/// to callers using IGroup. SqlName and Caption below work the same way with NazevDb and
		/// Nadpis.
		/// </summary>
		string IGroup.Expression
		{
			get
			{
				return this.Vyraz.ToString();
			}
			set
			{
				this.Vyraz = (DBString)value;
			}
		}

		string IColumnBase.SqlName
		{
			get
			{
				return this.NazevDb.ToString();
			}
			set
			{
				this.NazevDb = (DBString)value;
			}
		}


		string IFilterColumn.Caption
		{
			get
			{
				return this.Nadpis.ToString();
			}
			set
			{
				this.Nadpis = (DBString)value;
			}
		}

		AggregateEnum IVisibleColumn.Aggregate
		{
			get
			{
				// The stored text is trimmed before the lookup, so leading or trailing spaces do
				// not change the result. SortDirection does the same.
				return cRDReportDefinition.StringToAgreagate[this.Agregace.ToString().Trim()];
			}
			set
			{
				// The enum is turned back into its string form through the reverse table, so a
				// round trip through this setter and the getter uses the same pair of tables.
				this.Agregace = (DBString)cRDReportDefinition.AgreagateToString[value];
			}
		}

		SortDirectionEnum IVisibleColumn.SortDirection
		{
			get
			{
				return cRDReportDefinition.StringToSortDirection[this.Razeni.ToString().Trim()];
			}
			set
			{
				this.Razeni = (DBString)cRDReportDefinition.SortDirectionToString[value];
			}
		}

		int IVisibleColumn.SortOrder
		{
			get
			{
				// Sort priority is kept as a DBInt and converted to a plain int only at this
				// boundary.
				return this.PrioritaRazeni.ToInt32();
			}
			set
			{
				this.PrioritaRazeni = (DBInt)value;
			}
		}

		DataTypeEnum IColumnBase.DataType
		{
			get
			{
				// Unlike Aggregate and SortDirection, this value is not trimmed, so the stored
				// text must match a key in StringToDataType exactly.
				return cRDReportDefinition.StringToDataType[this.DatovyTyp.ToString()];
			}
			set
			{
				this.DatovyTyp = (DBString)cRDReportDefinition.DataTypeToString[value];
			}
		}

		/// <summary>
		/// None of these auto-properties is read or written by the two DataRow hooks, so they are
		/// not part of this type's row mapping.
		/// </summary>
		public bool IsFilter { get; set; }
		public bool IsFilterUseRequired { get; set; }
		public string FilterCaption { get; set; }
		public int FilterOrder { get; set; }
		public string AssemblyName { get; set; }
		public string ClassName { get; set; }

        #endregion

		#region - konstruktory -

		//+cRDGroupDefinition_Constructors
		private cRDGroupDefinition()
		{
		}

		/// <summary>
		/// sId is passed to the base and is also the value every static query helper below uses to
		/// build its temporary instance.
		/// </summary>
		public cRDGroupDefinition(DBGuid sId)
			: base(sId)
		{
		}

		#endregion

	  /// <summary>
	  /// GetRecordsCount uses this name as the data-store object to count rows in.
	  /// </summary>
	  public override string SQLObjectName
	  {
		get
		{
		  return "cRDGroupDefinition";
		}
	  }

	  //SetPropertiesFromDataRow
	  public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
	  {
		// Only the properties listed in propertiesToSet are requested from dr. The actual work is
		// done by the generic base method, keyed by the Properties enum.
		this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
	  }

	  //+FillPropertiesFromDataRowAfterLoadMDA
	  protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
	  {
		  // Assigns the private fields directly, so the access checks in the public setters are
		  // skipped during loading. Each value is converted through ToString and then cast to its
		  // DB type. A missing column name makes the DataRow indexer throw.
		  cRDReportDefinition_id = (DBGuid)dr["cRDReportDefinition_id"].ToString(); 
		  nazevDb = (DBString)dr["nazevDb"].ToString(); 
		  nadpis = (DBString)dr["nadpis"].ToString(); 
		  vyraz = (DBString)dr["vyraz"].ToString(); 
		  agregace = (DBString)dr["agregace"].ToString(); 
		  razeni = (DBString)dr["razeni"].ToString(); 
		  prioritaRazeni = (DBInt)dr["prioritaRazeni"].ToString(); 
		  poradi = (DBInt)dr["poradi"].ToString(); 
		  datovyTyp = (DBString)dr["datovyTyp"].ToString(); 
	  }

	  //FillDataRowFromPropertiesBeforeSaveMDA
	  protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
	  {
		// Reads the private fields' Value, not the public getters, so a value hidden by read
		// rights is still saved, not replaced by AccessDeny.
		dr["cRDReportDefinition_id"] = cRDReportDefinition_id.Value;
		dr["nazevDb"] = nazevDb.Value;
		dr["nadpis"] = nadpis.Value;
		dr["vyraz"] = vyraz.Value;
		dr["agregace"] = agregace.Value;
		dr["razeni"] = razeni.Value;
		dr["prioritaRazeni"] = prioritaRazeni.Value;
		dr["poradi"] = poradi.Value;
		dr["datovyTyp"] = datovyTyp.Value;

	  }

	  //+JeToModelovanyObjekt
	  public override bool JeToModelovanyObjekt
	  {
		get
		{
		  // A constant true for every instance of this type.
		  return true;
		}
	  }

	  //LoadToList
	  public static List<cRDGroupDefinition> LoadToList(DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
	  {
		// The temporary instance only carries sId into the inherited generic loader. _where is
		// passed on as raw SQL text, and its default is null.
		return new cRDGroupDefinition(sId).LoadToList<cRDGroupDefinition>(_where, _addp);
	  }

	  //LoadToList2
	  public static List<cRDGroupDefinition> LoadToList(DBGuid sId, Expression<Func<cRDGroupDefinition, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
	  {
		  // The lambda is translated to SQL text for sId. Only expressions that
		  // CYVETOExpressionVisitorForLoadToList can translate are usable here.
		  var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
		  // The same loader as the overload above, but the where-text comes from the translated
		  // lambda.
		  return new cRDGroupDefinition(sId).LoadToList<cRDGroupDefinition>(sqlWhere, _addp);
	  }

	  //GetRecordsCount
	  public static int GetRecordsCount(DBGuid sId, Expression<Func<cRDGroupDefinition, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
	  {
		  var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
		  // The count query runs against the object named by SQLObjectName, with the same
		  // translated where-text that LoadToList uses.
		  return MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRDGroupDefinition(sId).SQLObjectName, sId, sqlWhere, parameters);
	  }

	  //ExistsRecords
	  public static bool ExistsRecords(DBGuid sId, Expression<Func<cRDGroupDefinition, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
	  {
		  // Runs a full count and compares it with zero, so for example a count of 3 gives true
		  // and 0 gives false.
		  return GetRecordsCount(sId, expression, parameters) > 0;
	  }

	  //GetSingleOrNull
	  public static cRDGroupDefinition GetSingleOrNull(DBGuid sId, Expression<Func<cRDGroupDefinition, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
	  {
		  var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
		  // Both message texts are passed to the inherited generic method without change. The same
		  // holds for the extra null-case text in GetSingle.
		  return new cRDGroupDefinition(sId).GetSingleOrNull<cRDGroupDefinition>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
	  }

	  //GetSingle
	  public static cRDGroupDefinition GetSingle(DBGuid sId, Expression<Func<cRDGroupDefinition, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
	  {
		  var sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
		  return new cRDGroupDefinition(sId).GetSingle<cRDGroupDefinition>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
	  }



	    //Property CRDReportDefinition_id
		public DBGuid CRDReportDefinition_id { set { if (!!(!IsAccessWrite("cRDReportDefinition_id")&!(value == DBGuid.AccessDeny)&!(cRDReportDefinition_id==value))) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDGroupDefinition/cRDReportDefinition_id)"); }  if(IsAccessWrite("cRDReportDefinition_id")) { cRDReportDefinition_id = value; } }  get { if (IsAccessRead("cRDReportDefinition_id")) return cRDReportDefinition_id; else return DBGuid.AccessDeny; } }
		/// <summary>
		/// Default is DBGuid.Null until the record is set or loaded. In the setter above, an
		/// exception is thrown only when write access is missing, the value is not AccessDeny, and
		/// the value differs from the current one. Without write access, assigning AccessDeny or
		/// the current value does nothing. The getter returns AccessDeny when read access is
		/// missing. Every property below follows this same pattern under its own field name.
		/// </summary>
		private DBGuid cRDReportDefinition_id = DBGuid.Null;
	    //Property NazevDb
		public DBString NazevDb { set { if (!!(!IsAccessWrite("nazevDb")&!(value == DBString.AccessDeny)&!(nazevDb==value))) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDGroupDefinition/nazevDb)"); }  if(IsAccessWrite("nazevDb")) { nazevDb = value; } }  get { if (IsAccessRead("nazevDb")) return nazevDb; else return DBString.AccessDeny; } }
		/// <summary>
		/// Text fields start as DBString.Empty, not null.
		/// </summary>
		private DBString nazevDb = DBString.Empty;
	    //Property Nadpis
		public DBString Nadpis { set { if (!!(!IsAccessWrite("nadpis")&!(value == DBString.AccessDeny)&!(nadpis==value))) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDGroupDefinition/nadpis)"); }  if(IsAccessWrite("nadpis")) { nadpis = value; } }  get { if (IsAccessRead("nadpis")) return nadpis; else return DBString.AccessDeny; } }
		private DBString nadpis = DBString.Empty;
	    //Property Vyraz
		public DBString Vyraz { set { if (!!(!IsAccessWrite("vyraz")&!(value == DBString.AccessDeny)&!(vyraz==value))) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDGroupDefinition/vyraz)"); }  if(IsAccessWrite("vyraz")) { vyraz = value; } }  get { if (IsAccessRead("vyraz")) return vyraz; else return DBString.AccessDeny; } }
		private DBString vyraz = DBString.Empty;
	    //Property Agregace
		public DBString Agregace { set { if (!!(!IsAccessWrite("agregace")&!(value == DBString.AccessDeny)&!(agregace==value))) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDGroupDefinition/agregace)"); }  if(IsAccessWrite("agregace")) { agregace = value; } }  get { if (IsAccessRead("agregace")) return agregace; else return DBString.AccessDeny; } }
		private DBString agregace = DBString.Empty;
	    //Property Razeni
		public DBString Razeni { set { if (!!(!IsAccessWrite("razeni")&!(value == DBString.AccessDeny)&!(razeni==value))) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDGroupDefinition/razeni)"); }  if(IsAccessWrite("razeni")) { razeni = value; } }  get { if (IsAccessRead("razeni")) return razeni; else return DBString.AccessDeny; } }
		private DBString razeni = DBString.Empty;
	    //Property PrioritaRazeni
		public DBInt PrioritaRazeni { set { if (!!(!IsAccessWrite("prioritaRazeni")&!(value == DBInt.AccessDeny)&!(prioritaRazeni==value))) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDGroupDefinition/prioritaRazeni)"); }  if(IsAccessWrite("prioritaRazeni")) { prioritaRazeni = value; } }  get { if (IsAccessRead("prioritaRazeni")) return prioritaRazeni; else return DBInt.AccessDeny; } }
		/// <summary>
		/// Numeric fields start as DBInt.Null, so an unset sort priority or order is distinct from
		/// zero.
		/// </summary>
		private DBInt prioritaRazeni = DBInt.Null;
	    //Property Poradi
		public DBInt Poradi { set { if (!!(!IsAccessWrite("poradi")&!(value == DBInt.AccessDeny)&!(poradi==value))) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDGroupDefinition/poradi)"); }  if(IsAccessWrite("poradi")) { poradi = value; } }  get { if (IsAccessRead("poradi")) return poradi; else return DBInt.AccessDeny; } }
		private DBInt poradi = DBInt.Null;
	    //Property DatovyTyp
		public DBString DatovyTyp { set { if (!!(!IsAccessWrite("datovyTyp")&!(value == DBString.AccessDeny)&!(datovyTyp==value))) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDGroupDefinition/datovyTyp)"); }  if(IsAccessWrite("datovyTyp")) { datovyTyp = value; } }  get { if (IsAccessRead("datovyTyp")) return datovyTyp; else return DBString.AccessDeny; } }
		/// <summary>
		/// Holds the data-type key that the IColumnBase.DataType getter looks up without trimming.
		/// </summary>
		private DBString datovyTyp = DBString.Empty;

	}
}

/*
 * Describes a data-source query and converts it to and from XML: a source table and alias, joined
 * tables, selected and custom columns, and a where condition. Properties marked XmlIgnore, such as
 * SourceTableName, SqlName and both column lists, are not saved. Joined tables are saved through
 * their array mirror. CheckPropertyExpression builds a list of permitted names from the joined
 * tables and the source, then rejects a computed-column expression that uses any other word.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using CYVETO.MileRio.Interfaces.Reports;
using PropertiesCopier = CYVETO.MileRio.PropertiesCopier;

namespace CYVETO.MileRio.RD
{
	[Serializable]
	[System.Xml.Serialization.XmlInclude(typeof(JoinObjectBusiness))]
	public class ProcObjectBusiness : IProcObjectBusiness
	{
        public static string ViewPrefix = "vDZ_";
        public static string PrevodniTabulkaPrefix = "prevodniTabulka_";
		[XmlIgnore]
		public string SourceTableName { get; set; }
		[XmlIgnore]
		public string SqlName { get; set; }
		public string SourceTableAlias { get; set; }

        [PropertiesCopierItems(typeof(List<IJoinObjectBusiness>), typeof(IJoinObjectBusiness), typeof(JoinObjectBusiness))]
		[XmlIgnore]
		public IList<IJoinObjectBusiness> JoinedTables { get; set; }
		/// <summary>
		/// The setter wraps the deserialized array in an ObservableCollection. The getter casts
		/// each item to JoinObjectBusiness, so only that implementation can be serialized.
		/// </summary>
		public JoinObjectBusiness[] JoinedTablesSerializable
		{
			get { return JoinedTables.Cast<JoinObjectBusiness>().ToArray(); }
            set { JoinedTables = new ObservableCollection<IJoinObjectBusiness>(value.Cast<IJoinObjectBusiness>()); }
		}

        [PropertiesCopierItems(typeof(List<IRDDataSourceColumn>), typeof(IRDDataSourceColumn), typeof(RDDataSourceColumnBusiness))]
		[XmlIgnore]
	    public IList<IRDDataSourceColumn> CustomSelectColumns { get; set; }

        [XmlIgnore]
		public IList<IRDDataSourceColumn> ColumnsToSelect { get; set; }

		public Guid UID { get; set; }
		public string Name { get; set; }
		public string WhereCondition { get; set; }


		public static ProcObjectBusiness LoadFromXml(string xml)
		{
			var serializer = new XmlSerializer(typeof (ProcObjectBusiness));
			// DTD processing is prohibited and no resolver is set, so the input cannot pull in
			// DTDs or external entities.
			var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
			var reader = XmlReader.Create(new StringReader(xml), settings);
			var obj = serializer.Deserialize(reader) as ProcObjectBusiness;
			return obj;
		}

		public void SaveToXmlStream(Stream stream)
		{
			var serializer = new XmlSerializer(GetType());
			serializer.Serialize(stream, this);
		}

		public string SaveToXmlString()
		{
			using (var stringStream = new MemoryStream())
			{
				SaveToXmlStream(stringStream);
				// GetBuffer returns the whole internal buffer, which can be longer than the
				// written data, so only Length bytes are decoded.
				return Encoding.UTF8.GetString(stringStream.GetBuffer(), 0, (int)stringStream.Length);
			}
		}

        public static void CheckPropertyExpression(IProcObjectBusiness procObject, IRDDataSourceColumn expressionProperty)
        {
            SQLExpressionValidator validator = new SQLExpressionValidator();
            // The permitted words are the SQL name of every column of every joined table, plus
            // each joined table's SQL name and alias.
            IEnumerable<string> allowedWords =
                procObject.JoinedTables.SelectMany(table => table.ColumnsToSelect, (table, column) => column.SqlName)
                    .Concat(procObject.JoinedTables.Select(table => table.SqlName))
                    .Concat(procObject.JoinedTables.Select(table => table.TableAlias));
            // ColumnsToSelect may be null and is then skipped, while JoinedTables is used without
            // a null check.
            if (procObject.ColumnsToSelect != null)
                allowedWords = allowedWords.Concat(procObject.ColumnsToSelect.Select(column => column.SqlName));
            allowedWords = allowedWords.Concat(new[] { procObject.SourceTableAlias, procObject.SourceTableName });
            // Null or blank names are dropped before validation. On failure, a message naming the
            // expression and the column alias is thrown.
            if (!validator.ValidAllowedWords(expressionProperty.Expression,
                allowedWords.Where(word => !String.IsNullOrWhiteSpace(word))))
                throw new Exceptions.OnlyMessageBoxException("Výraz \"" + expressionProperty.Expression + "\" vypočítavaného sloupce " + expressionProperty.Alias + " obsahuje nepovolená slova.");
        }
	}
}

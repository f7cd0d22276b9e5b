/*
 * Holds one joined table of a data source: its SQL name, alias, join condition and join type, and
 * the columns to select from it. The interface-typed column list is hidden from XmlSerializer and
 * mirrored by a concrete array property, so the columns can be written to and read from XML.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.CYVETODiagramFramework.Primitives;

namespace CYVETO.MileRio.RD
{
	[Serializable]
	public class JoinObjectBusiness : IJoinObjectBusiness
	{
		public const string ColumnsToSelectPropertyName = "ColumnsToSelect";

		private IList<IDiagramDataProperty> columnsToSelect = new List<IDiagramDataProperty>();

		public string SqlName { get; set; }
		public string JoinProperty { get; set; }
		public string JoinCondition { get; set; }
		public DiagramJoinTypeEnum JoinType { get; set; }
		public string Description { get; set; }
		public string FullDescription { get; set; }
		public string InternalDescription { get; set; }
		public string TableName { get; set; }
		public string TableAlias { get; set; }

        [PropertiesCopierItems(typeof(List<IRDDataSourceColumn>), typeof(IRDDataSourceColumn), typeof(RDDataSourceColumnBusiness))]
		[XmlIgnore]
	    public IList<IRDDataSourceColumn> ColumnsToSelect { get; set; }

		/// <summary>
		/// The getter casts each column to RDDataSourceColumnBusiness, so a column of another
		/// IRDDataSourceColumn type fails serialization. The setter copies the array into a new
		/// List rather than keeping the array.
		/// </summary>
		public RDDataSourceColumnBusiness[] ColumnsToSelectSerializable
		{
			get { return ColumnsToSelect.Cast<RDDataSourceColumnBusiness>().ToArray(); }
			set
			{
				var diagramDataPropertyies = value.Cast<IRDDataSourceColumn>();
				var javaPropertyList = new List<IRDDataSourceColumn>(diagramDataPropertyies);
				ColumnsToSelect = javaPropertyList;
			}
		}

		public Guid UID { get; set; }

		public int Order { get; set; }
        public Guid CRDDatovyZdrojId { get; set; }
	}
}

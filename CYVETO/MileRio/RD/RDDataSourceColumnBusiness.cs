/*
 * Holds one report data-source column as plain serializable data: identity, SQL naming, data type,
 * filter settings, code-table lookup and visibility. It has no logic and only stores values. Its
 * several interfaces let the same object serve as a data-source column, filter column, base column
 * or diagram-ordered item.
 */
using System;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.RDReports;
using System.ComponentModel.DataAnnotations;
using CYVETO.MileRio.Interfaces.Reports;
using System.ServiceModel;

namespace CYVETO.MileRio.RD
{
    /// <summary>
    /// Runtime serialization copies every property's backing field, so any new member needs a
    /// serializable type.
    /// </summary>
    [Serializable]
    public class RDDataSourceColumnBusiness : IRDDataSourceColumn, IFilterColumn, IColumnBase, IDiagramOrder
    {
        #region public propochanos

        public Guid ID { get; set; }

        public string Alias { get; set; }
        /// <summary>
        /// This is independent of SqlName; nothing here keeps the two in sync.
        /// </summary>
        public string NazevSql { get; set; }
        public string CRDDatovyZdrojInterniNazev { get; set; }
        public bool IsFilter { get; set; }
        public bool IsFilterUseRequired { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// This is separate from Order, so filter position and diagram position can differ.
        /// </summary>
        public int FilterOrder { get; set; }

        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public string SqlName { get; set; }
        public DataTypeEnum DataType { get; set; }
        public Guid cRDDatovyZdrojId { get; set; }
        public string Expression { get; set; }
        public int Order { get; set; }

        public string CodeTableObject { get; set; }
        public string CodeTableColumn { get; set; }

        public string Description { get; set; }
        public string FullDescription { get; set; }

        public Guid? CModulIdViditelnost { get; set; }

        public bool PouzitWhereUcetniRok { get; set; }

        #endregion
    }
}

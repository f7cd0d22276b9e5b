/*
 * Holds one report design: its title, data source, page settings, visibility flags and its lists
 * of columns, groups and filter columns. Copy and LoadFrom move properties between this object and
 * another IReportDesign through PropertiesCopier, passing the two objects in opposite orders. Each
 * collection setter stores a new list of copies built by copyList rather than the list it is
 * given.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio.Interfaces.Reports;

namespace CYVETO.MileRio.RDReports
{
    [Serializable]
    public class ReportDesignData : IReportDesign
    {
        /// <summary>
        /// These fields are assigned only by the property setters, so each stays null until its
        /// list is set.
        /// </summary>
        IList<IColumn> columns;
        IList<IGroup> groups;
        IList<IFilterColumn> filterColumns;

        /// <summary>
        /// Returns true whenever PropertiesCopier.Copy returns without throwing.
        /// </summary>
        public Boolean Copy(IReportDesign reportDefinition)
        {
            PropertiesCopier.Copy(this, reportDefinition);
            return true;
        }
        
        public void LoadFrom(IReportDesign reportDefinition)
        {
            PropertiesCopier.Copy(reportDefinition, this);
        }
        #region IReportDesign Members

        public string ID { get; set; }

        public IList<IColumn> Columns
        {
            get
            {
                return columns;
            }
            set
            {
                columns = copyList(value);
            }
        }

        /// <summary>
        /// Builds a new list in which each element is a fresh RDReportsColumnData, converted to T
        /// with as and filled from the matching source item, so later changes to the caller's list
        /// do not reach this design. A null source makes the foreach throw.
        /// </summary>
        private IList<T> copyList<T>(IEnumerable<T> source) where T : class
        {
            var newList = new List<T>();
            T copiedObject;
            foreach (var item in source)
            {
                copiedObject = new RDReportsColumnData() as T;
                PropertiesCopier.Copy(item, copiedObject);
                newList.Add(copiedObject);
            }
            return newList;
        }

        public IList<Interfaces.Reports.IGroup> Groups
        {
            get
            {
                return groups;
            }
            set
            {
                groups = copyList(value);
            }
        }

        public String Jmeno { get; set; }

        public String Nadpis { get; set; }

        public IRDDatovyZdroj RDDatovyZdroj { get; set; }

        public Boolean Portrait { get; set; }

        public IList<IFilterColumn> FilterColumns
        {
            get
            {
                return filterColumns;
            }
            set
            {
                filterColumns = copyList(value);
            }
        }

        public bool IsOrganizaceVisble { get; set; }

        public bool IsICVisble { get; set; }

        public bool IsPrintDateVisble { get; set; }

        public bool IsSortDescriptionVisble { get; set; }

        public bool IsWhereDescriptionVisble { get; set; }

        public DispositionEnum Disposition { get; set; }

        public Guid Owner { get; set; }

        public bool ShowUcelVznikuOrganizace { get; set; }

        public PageSizeEnum PageSize { get; set; }

        public bool IsDistinct { get; set; }

        public Guid? Styl { get; set; }

        #endregion
    }
}

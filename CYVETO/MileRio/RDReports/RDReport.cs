/*
 * Serializable data holders passed between client and server by the report module.
 * RDReportParameter carries the database target, session, report and data-source ids, user id,
 * filter and output format into the server-side report call. RDReportAttachment carries the
 * rendered bytes and their format back. RDReportDefinitionDBObjects bundles a report definition
 * with its data source, its column and group definitions and a SQL column mapping. None of the
 * classes validate or copy what they are given; their setters only store the reference.
 */
using CYVETO.MileRio.RD;
using System;
using System.Collections.Generic;

namespace CYVETO.MileRio.RDReports
{
    /// <summary>
    /// Rendered report output. The timer code overwrites Attachment in place when it signs or zips
    /// the report, while Format keeps the format that was rendered.
    /// </summary>
    [Serializable]
    public class RDReportAttachment
    {
        byte[] _Attachment;

        public byte[] Attachment
        {
            get { return _Attachment; }
            set { _Attachment = value; }
        }

        cRDTimer.FormatSestavyEnum _Format;

        public cRDTimer.FormatSestavyEnum Format
        {
            get { return _Format; }
            set { _Format = value; }
        }
    }

    /// <summary>
    /// Trida pres kterou se predavaji mapovaci objekty mezi klientem a serverem
    /// </summary>
    [Serializable]
    public class RDReportDefinitionDBObjects
    {
        private cRDReportDefinition _RDReportDefinition;

        public cRDReportDefinition RDReportDefinition
        {
            get { return _RDReportDefinition; }
            set { _RDReportDefinition = value; }
        }

        private cRDDatovyZdroj _RDDatovyZdroj;

        public cRDDatovyZdroj RDDatovyZdroj
        {
            get { return _RDDatovyZdroj; }
            set { _RDDatovyZdroj = value; }
        }

        private List<cRDColumnDefinition> _RDColumnDefinitions;

        public List<cRDColumnDefinition> RDColumnDefinitions
        {
            get { return _RDColumnDefinitions; }
            set { _RDColumnDefinitions = value; }
        }

        private List<cRDGroupDefinition> _RDGroupDefinitions;

        public List<cRDGroupDefinition> RDGroupDefinitions
        {
            get { return _RDGroupDefinitions; }
            set { _RDGroupDefinitions = value; }
        }

        private string[,] _SQLColumnMapping;

        public string[,] SQLColumnMapping
        {
            get { return _SQLColumnMapping; }
            set { _SQLColumnMapping = value; }
        }
    }

    /// <summary>
    /// Predavaci parametry pro cRDReportDefinition RVWCS call GetReport SERVER side
    /// </summary>
    [Serializable]
    public class RDReportParameter
    {
        /// <summary>
        /// DBServerName and DBName stay null when the timer code is called without them, as its
        /// optional parameters default to null.
        /// </summary>
        string _DBServerName;

        public string DBServerName
        {
            get { return _DBServerName; }
            set { _DBServerName = value; }
        }

        string _DBName;

        public string DBName
        {
            get { return _DBName; }
            set { _DBName = value; }
        }

        DBGuid _SessionId;

        public DBGuid SessionId
        {
            get { return _SessionId; }
            set { _SessionId = value; }
        }

        string _CRDDatovyZdroj_id;

        public string CRDDatovyZdroj_id
        {
            get { return _CRDDatovyZdroj_id; }
            set { _CRDDatovyZdroj_id = value; }
        }

        string _CRDReportDefinition_id;

        public string CRDReportDefinition_id
        {
            get { return _CRDReportDefinition_id; }
            set { _CRDReportDefinition_id = value; }
        }

        string _CUzivatel_id;

        public string CUzivatel_id
        {
            get { return _CUzivatel_id; }
            set { _CUzivatel_id = value; }
        }

        /// <summary>
        /// Filtr holds a bare WHERE clause extracted from the timer's XML filter, and FiltrCesky
        /// holds the timer's readable filter text. The timer leaves both null when its filter is
        /// empty.
        /// </summary>
        string _Filtr;

        public string Filtr
        {
            get { return _Filtr; }
            set { _Filtr = value; }
        }

        string _FiltrCesky;

        public string FiltrCesky
        {
            get { return _FiltrCesky; }
            set { _FiltrCesky = value; }
        }

        /// <summary>
        /// Copied from the timer and tells the server which output format to render.
        /// </summary>
        cRDTimer.FormatSestavyEnum _Format;

        public cRDTimer.FormatSestavyEnum Format
        {
            get { return _Format; }
            set { _Format = value; }
        }
    }
}

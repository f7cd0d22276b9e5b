/*
 * Pairs a base table name with a data source in a serializable struct. It also extends the data
 * source contract with diagram access, new-object and agenda flags, and an optional row limit.
 */
using System;
using CYVETO.MileRio.RD;
using CYVETO.MileRio.RD.Data;
using CYVETO.MileRio.Interfaces.Reports;

namespace CYVETO.MileRio.RD
{
    [Serializable]
    public struct ZdrojWithIdBasedOnTable
    {
        public string BasedOnTableName;
        public IRDDatovyZdrojBussiness RDDatovyZdroj;
    }
}

namespace CYVETO.MileRio.Interfaces.Reports
{
    public interface IRDDatovyZdrojBussiness : IRDDatovyZdroj
    {

        IRDDatovyZdrojDiagram GetDiagram();

        bool JeToNovyObjekt { get; }

        bool IsAgendovy { get; }

        int? SelectTop { get; set; }

    }

}

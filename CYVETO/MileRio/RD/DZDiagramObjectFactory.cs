using System.Collections.Generic;
using System.Linq;
using CYVETO.CYVETODiagramFramework;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.MileRio.RD.Data;

namespace CYVETO.MileRio.RD
{
    /// <summary>
    /// Objekty diagramu RD datového zdroje: připojené tabulky (JoinObject), vypočítávané sloupce
    /// (ExpressionProperty) a nabídka zdrojů, na které lze vytvořit vazbu.
    /// </summary>
    public class DZDiagramObjectFactory : DiagramObjectFactory
    {
        public override IDiagramJoinObject CreateJoinTable()
        {
            return new JoinObject();
        }

        public override IDiagramCustomDataProperty CreateCustomCollumn()
        {
            return new ExpressionProperty() { RDDataSourceColumn = new RDDataSourceColumnBusiness() };
        }

        /// <summary>
        /// RD datové zdroje, jejichž interní název začíná na nazev (jméno sloupce bez "_id"), kromě zdroje
        /// rdDatovyZdrojId; pro nazev null žádné.
        /// </summary>
        public IEnumerable<IRDDatovyZdroj> GetAvailableRDDatovyZdrojs(DBGuid sId, string nazev, string rdDatovyZdrojId)
        {
            if (string.IsNullOrEmpty(nazev))
                return Enumerable.Empty<IRDDatovyZdroj>();
            CYVETODataCommunication.CYVETODataProviderParameters parametry = new CYVETODataCommunication.CYVETODataProviderParameters();
            parametry.Add("interniNazev", nazev.Replace("[", "[[]").Replace("_", "[_]").Replace("%", "[%]") + "%");
            parametry.Add("id", rdDatovyZdrojId);
            return cRDDatovyZdroj.LoadToList(sId, "interniNazev like @interniNazev and id <> @id", parametry).Cast<IRDDatovyZdroj>().ToList();
        }
    }
}

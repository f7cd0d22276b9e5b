using System;
using CYVETO.MileRio;
using System.Xml;
using System.Data;
using CYVETO.AvisME.GlobalniCiselniky;
using CYVETO.WinControls.Custom;
using CYVETO.DataSets;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Metoda necha nactit ze souboru definovane agendy v ramci konkretniho modulu.
    /// </summary>
    public class CYVETOSeznamDefinovanychAgend
    {
        /// <summary>
        /// /// Metoda vrátí definici agendy
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static IDefiniceAgendy VratDefiniciAgendy(DBGuid sId, string uid)
        {
            return VratDefiniciAgendy(sId, uid, null);
        }

        /// <summary>
        /// /// Metoda vrátí definici agendy
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="uid"></param>
        /// <param name="myXMLDoc">
        /// Načtené definice agend.
        /// Použíjte když provádíte cyklus a nechcete před each spouištět načtení z disku.
        /// </param>
        /// <returns></returns>
        public static IDefiniceAgendy VratDefiniciAgendy(DBGuid sId, string uid, XmlDocument myXMLDoc)
        {
            //vysledne predani kolekce s daty o dane agende
            AgendaItem vystup = null;
            // Callers looping over many agendas pass the loaded document to avoid reloading it
            // from the cache on each call.
            if(myXMLDoc == null)
                myXMLDoc = Client.Agendy.GetAgendyXMLFileZCache(sId);

            // Only element children named MODUL and then AGENDA are examined; comments, text and
            // other elements are skipped.
            foreach (XmlNode uzel1 in myXMLDoc.DocumentElement)
            {
                if (uzel1.NodeType == XmlNodeType.Element && uzel1.Name == "MODUL")
                {
                    XmlElement elementModul = (XmlElement)uzel1;
                    foreach (XmlNode uzel2 in elementModul)
                    {
                        if (uzel2.NodeType == XmlNodeType.Element && uzel2.Name == "AGENDA")
                        {
                            XmlElement elementAgenda = (XmlElement)uzel2;
                            // The scan does not stop on a match, so when several AGENDA elements
                            // share the Guid the last one in document order wins; no match returns
                            // null.
                            if (elementAgenda.GetAttribute("Guid").ToString() == uid)
                            {
                                vystup = new AgendaItem()
                                {
                                    ID = elementAgenda.GetAttribute("Guid").ToString(),
                                    Label = elementAgenda.GetAttribute("Label").ToString().Replace("&", ""),
                                    Description = elementAgenda.GetAttribute("Description").ToString(),
                                    Picture = elementAgenda.GetAttribute("ICOFile").ToString(),
                                    AssemblyName = elementAgenda.GetAttribute("AssemblyName").ToString(),
                                    ClassName = elementAgenda.GetAttribute("ClassName").ToString()
                                };
                            }
                        }
                    }
                }
            }
            return vystup;
        }

        public static PraAgenda VratAgenduZIDNoInitialize(DBGuid sId, string _cAgenda_id)
        {
            //na základě cAgenda.id načíst z DB jeho parametry a definici
            DataTable dataCAgenda = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cAgenda",sId, _cAgenda_id);
            // Assumes the query returned at least one row; an empty table throws on Rows[0].
            string kodAgendy = dataCAgenda.Rows[0].Field<string>("kodAgendy");
            // The stored kodAgendy value is used as the Guid attribute to look up in the XML
            // catalogue.
            IDefiniceAgendy nactenaDefAgenda = CYVETOSeznamDefinovanychAgend.VratDefiniciAgendy(sId, kodAgendy);
            DefiniceParametruProAgendu agendParam = new DefiniceParametruProAgendu();

            PraAgenda.NoInitializeEnum noInit = PraAgenda.NoInitializeEnum.True;
            // The agenda object is created without initialization and without the parameter
            // definition built above.
            return Client.Agendy.VytvorObjektAgendyZDefinice(nactenaDefAgenda, null, noInit);
        }

        /// <summary>
        /// Bere element z XML souboru pro agendy. Pokud je zadny null, otevira XML soubor.
        /// </summary>
        /// <param name="sId">Session ID</param>
        /// <param name="guid">Guid agendy, se kterou chci nacitat.</param>
        /// <param name="myXMLDoc">XML otevrenny soubor. Kdyz je null, nacita se otevre s pomoci web servisu.</param>
        /// <returns>Element AGENDA v XML souboru agendy.</returns>
        public static XmlElement VratElementAgendyZXML(DBGuid sId, string guid, XmlDocument myXMLDoc = null)
        {
            if (myXMLDoc == null)
                myXMLDoc = Client.Agendy.GetAgendyXMLFileZCache(sId);

            // The guid is inserted into the XPath literal unescaped, so a value containing an
            // apostrophe breaks the query.
            var query = string.Format("/ROOT/MODUL/AGENDA[@Guid='{0}']", guid);
            // Returns null when no AGENDA element matches the path.
            return myXMLDoc.SelectSingleNode(query) as XmlElement;
        }
    }
}

/*
 * Exports a set of cRDDatovyZdroj records, plus every record they derive from through
 * cRDDatovyZdrojPuvod links, as XML tables under one RDDatovyZdrojs root. The constructor does all
 * the work: it loads the link rows once, widens the requested IDs recursively, loads the related
 * column, user-column and diagram rows, and then hands each set to the base class's addTable.
 * Export only builds an instance and returns the base class's Result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;
using System.Xml.Schema;

namespace CYVETO.MileRio.RD
{
    internal class RDDatovyZdrojExporter : RDBaseExporter
    {
        internal static string CryptKey = "YOUR_CRYPT_KEY";
        public const string XsdFileName = "RDDatovyZdroj.xsd";
        public const string XmlSchemaNamespace = "http://xml.vendor.example/schemas/RDDatovyZdroj.xsd";
        private DBGuid sessionId;
        /// <summary>
        /// Holds every link row. The recursive walk and the later filter both read it, so the rows
        /// are loaded only once.
        /// </summary>
        private cRDDatovyZdrojPuvod[] allDatovyZdrojPuvods;
        public static string Export(DBGuid sessionId, Guid[] cRDDatovyZdrojIDs)
        {
            return new RDDatovyZdrojExporter(sessionId, cRDDatovyZdrojIDs).Result;
        }

        private RDDatovyZdrojExporter(DBGuid sessionId, Guid[] cRDDatovyZdrojIDs)
        {
            this.sessionId = sessionId;
            // This must be set before getBaseDatovyZdrojs runs on the next line, because the walk
            // reads the field.
            this.allDatovyZdrojPuvods = cRDDatovyZdrojPuvod.LoadToList(sessionId, (string)null, null).ToArray();
            // Distinct drops the repeats the walk produces, for example B,C,C,B,A becomes B,C,A.
            Guid[] datovyZdrojIDs = getBaseDatovyZdrojs(cRDDatovyZdrojIDs).Distinct().ToArray();
            cRDDatovyZdrojSloupecUzivatel[] datovyZdrojSloupecUzivatels = cRDDatovyZdrojSloupecUzivatel.LoadToList(sessionId, suzivatel => datovyZdrojIDs.Contains(suzivatel.CRDDatovyZdroj_id.ToGuid()), null).ToArray();
            // These IDs are strings because the next query compares them with the string ID of
            // cRDDatovyZdrojSloupec.
            string[] exportedDatovyZdrojSloupecIds = datovyZdrojSloupecUzivatels.Select(sloupecUzivatel => sloupecUzivatel.CRDDatovyZdrojSloupec_id.ToGuid().ToString()).Distinct().ToArray();
            cRDDatovyZdrojSloupec[] datovyZdrojSloupecs = cRDDatovyZdrojSloupec.LoadToList(sessionId, s => exportedDatovyZdrojSloupecIds.Contains(s.ID), null).ToArray();
            // Keeps only the links whose CRDDatovyZdroj_id_vysledny side is in the exported set.
            cRDDatovyZdrojPuvod[] datovyZdrojPuvods = allDatovyZdrojPuvods.Where(dzPuvod => datovyZdrojIDs.Contains(dzPuvod.CRDDatovyZdroj_id_vysledny.ToGuid())).ToArray();
            IEnumerable<string> datovyZdrojIDsStrings = datovyZdrojIDs.Select(id => id.ToString());
            cRDDatovyZdroj[] datovyZdrojs = cRDDatovyZdroj.LoadToList(sessionId, dz => datovyZdrojIDsStrings.Contains(dz.ID), null).ToArray();
            cRDDatovyZdrojDiagram[] datovyZdrojDiagrams = cRDDatovyZdrojDiagram.LoadToList(sessionId, diag => datovyZdrojIDs.Contains(diag.CRDDatovyZdroj_id.ToGuid()), null).ToArray();
            datovyZdrojDiagrams = datovyZdrojDiagrams.Select(diagram =>
                                                        {
                                                            // Replaces U+0000, which XML 1.0 cannot carry, with
                                                            // a space.
                                                            diagram.DiagramData = diagram.DiagramData.ToString().Replace((char)0, ' ');
                                                            diagram.ProcData = diagram.ProcData.ToString().Replace((char)0, ' ');
                                                            return diagram;
                                                        }).ToArray();


            XNamespace ns = XmlSchemaNamespace;
            String rootElementName = "RDDatovyZdrojs";
            inititalize(ns, rootElementName);
            addTable(datovyZdrojs, "RDDatovyZdroj");
            addTable(datovyZdrojPuvods, "RDDatovyZdrojPuvod");
            addTable(datovyZdrojSloupecs, "RDDatovyZdrojSloupec");
            addTable(datovyZdrojSloupecUzivatels, "RDDatovyZdrojSloupecUzivatel");
            addTable(datovyZdrojDiagrams, "RDDatovyZdrojDiagram");
        }

        protected override string InstanceXsdFileName
        {
            get { return XsdFileName; }
        }
        protected override string InstanceCryptKey
        {
            get { return CryptKey; }
        }

        /// <summary>
        /// For links whose vysledny side is in the input, this takes their zdrojovy side and
        /// recurses on those IDs, then appends the input itself. With links A←B and B←C, an input
        /// of {A} yields B,C,C,B,A.
        /// </summary>
        IEnumerable<Guid> getBaseDatovyZdrojs(IEnumerable<Guid> cRDDatovyZdrojIDs)
        {
            IEnumerable<Guid> baseDatovyZdrojs = allDatovyZdrojPuvods.Join(cRDDatovyZdrojIDs, dzPuvod => dzPuvod.CRDDatovyZdroj_id_vysledny.ToGuid(), dz => dz, (dzPuvod, dz) => dzPuvod.CRDDatovyZdroj_id_zdrojovy.ToGuid());
            if (baseDatovyZdrojs.Any())
                baseDatovyZdrojs = baseDatovyZdrojs.Concat(getBaseDatovyZdrojs(baseDatovyZdrojs));
            baseDatovyZdrojs = baseDatovyZdrojs.Concat(cRDDatovyZdrojIDs);
            return baseDatovyZdrojs;
        }
    }
}

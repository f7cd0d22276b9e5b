/*
 * Sets up a grid agenda that lists attachment records, read through the `_ePrilohaAgenda`
 * procedure. It supplies the grid's column headers and the SQL column for each grid column, names
 * `frmPriloha` as the edit form and builds blank `cPriloha` objects. `isp_ePriloha` is given as
 * the history source. The base `AgendaGrid` calls these overrides, and they return fixed values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    public class AgendaPrilohaGen: AgendaGrid
    {
        /// <summary>
        /// Starts null and is only read or set through `EProjekt_id` in this class.
        /// </summary>
        private DBGuid eProjekt_id = null;

        /// <summary>
        /// Nová agenda nemá vazbu na nadřazenou agendu
        /// </summary>
        /// <param name="agenda"></param>
        public AgendaPrilohaGen(IDefiniceAgendy agenda): base(agenda)
        {
        }

        public AgendaPrilohaGen(PraAgenda.NoInitializeEnum ee)
            : base(ee)
        {
        }

        /// <summary>
        /// Agenda má vazbu na nadřazenou agendu
        /// </summary>
        /// <param name="IDAgendy"></param>
        /// <param name="idForXML"></param>
        /// <param name="nadpisNadAgendou"></param>
        /// <param name="nadAgenda"></param>
        /// <param name="addp"></param>
        public AgendaPrilohaGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {
        }

        /// <summary>
        /// proceedura, z které se data načítají
        /// </summary>
        public override string ProceduraProNacteni
        {
            // A constant, so every load of this agenda uses the same procedure whatever
            // `EProjekt_id` holds.
            get { return "_ePrilohaAgenda"; }
        }

        public DBGuid EProjekt_id
        {
            get { return eProjekt_id; }
            set { eProjekt_id = value; }
        }
        protected override System.Collections.Generic.Dictionary<string, string> GetColumnMapping()
        {
            // Keys are grid column names and values are the Czech headers shown to the user. The
            // same nine keys are mapped in `SetSQLColumnMapping`, so a column added here also
            // needs its SQL mapping there.
            return new System.Collections.Generic.Dictionary<string, string>
            {
                { "cisloPriloha", "Pořadové číslo přílohy" },
                { "nazevSouboru", "Název souboru" },
                { "popisDokumentu", "Předmět souboru" },
                { "anotaceDokumentu", "Anotace" },
                { "datumZverejneniPrilohy", "Datum zveřejnění" },
                { "datumPodpisu", "Datum podpisu" },
                { "datumUcinnosti", "Datum účinnosti" },
                { "datumUkonceniPlatnosti", "Ukončení platnosti" },
                { "odkaz", "Odkaz na dokument" }
            };
        }

        protected override void SetSQLColumnMapping()
        {
            // Each grid column maps to the same name under the `HL.` prefix. The order differs
            // from `GetColumnMapping` because entries pair by key, not by position.
            SetSQLColumnMappingGrid("nazevSouboru", "HL.nazevSouboru");
            SetSQLColumnMappingGrid("cisloPriloha", "HL.cisloPriloha");
            SetSQLColumnMappingGrid("popisDokumentu", "HL.popisDokumentu");
            SetSQLColumnMappingGrid("anotaceDokumentu", "HL.anotaceDokumentu");
            SetSQLColumnMappingGrid("datumZverejneniPrilohy", "HL.datumZverejneniPrilohy");
            SetSQLColumnMappingGrid("datumPodpisu", "HL.datumPodpisu");
            SetSQLColumnMappingGrid("datumUcinnosti", "HL.datumUcinnosti");
            SetSQLColumnMappingGrid("datumUkonceniPlatnosti", "HL.datumUkonceniPlatnosti");
            SetSQLColumnMappingGrid("odkaz", "HL.odkaz");
        }

        /// <summary>
        /// Vrátí datový typ editačního formuláře
        /// </summary>
        public override Type GetTypeOfEditForm()
        {
            // The form type is returned rather than an instance, so the caller decides when and
            // how to create it.
            return typeof(frmPriloha);
        }

        /// <summary>
        /// Vrátí businessObjekt - prázdný prvek
        /// </summary>
        public override SmallBaseObject GetBusinessObject()
        {
            // Each call builds a new empty attachment bound to the current session's ID, so
            // callers never share one object.
            cPriloha priloha = new cPriloha(Session.Current.ID);
            return priloha;
        }

        /// <summary>
        /// Name of the SQL object that returns history
        /// </summary>
        public override string SQLObjectNameProHistorii
        {
            // History reads come from this SQL object, not from the load procedure.
            get { return "isp_ePriloha"; }
        }
    }
}

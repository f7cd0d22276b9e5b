/*
 * Maps one participant row of _eProjektUcastnik onto auto properties: identity, address, bank
 * account, contact and statutory representative, with validity dates. GetSingleOrNull turns a
 * lambda into an SQL where clause and lets the base pick at most one row.
 * GetDataProUlozeniDoSouboru reads the stored row back as a DataTable for the form file. cProjekt
 * holds one participant as Ucastnik and saves it right after the project.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using CYVETO.MileRio;
using CYVETO.Sys.SQLUtils;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Účastník projektu (tabulka _eProjektUcastnik).
    /// </summary>
    [Serializable]
    public class cProjektUcastnik : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cProjektUcastnik(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Vrací název SQL tabulky v databázi.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "_eProjektUcastnik";
            }
        }

        #region vlastnosti účastníka (sloupce tabulky _eProjektUcastnik, první písmeno malé)
        public DBGuid EKodyKapitola_id { get; set; }
        public DBGuid EKodyPravniForma_id { get; set; }
        public DBGuid EKodyUzemi_id { get; set; }
        public DBGuid CStat_id { get; set; }
        public DBGuid CStredisko_id { get; set; }
        public DBString ObchodniJmeno { get; set; }
        public DBString Ulice { get; set; }
        public DBString CisloEvidencni { get; set; }
        public DBString CisloPopisne { get; set; }
        public DBString CisloOrientacni { get; set; }
        public DBString Psc { get; set; }
        public DBString Obec { get; set; }
        public DBString DorucovaciPosta { get; set; }
        public DBString IC { get; set; }
        public DBString DIC { get; set; }
        public DBString ICZahranici { get; set; }
        public DBString RodneCislo { get; set; }
        public DBString Prijmeni { get; set; }
        public DBString Jmeno { get; set; }
        public DBString TitulPred { get; set; }
        public DBString TitulZa { get; set; }
        public DBString Ucet { get; set; }
        public DBString KodBanky { get; set; }
        public DBString Iban { get; set; }
        public DBString Swift { get; set; }
        public DBString Kontakt { get; set; }
        public DBString KontaktTelefon { get; set; }
        public DBString KontaktFax { get; set; }
        public DBString KontaktEmail { get; set; }
        public DBString Statutar { get; set; }
        public DBString StatutarFunkce { get; set; }
        public DBString StatutarTelefon { get; set; }
        public DBString StatutarFax { get; set; }
        public DBString StatutarEmail { get; set; }
        public DBDateTime DatumNarozeni { get; set; }
        public DBDateTime PlatnostOd { get; set; }
        public DBDateTime PlatnostDo { get; set; }
        #endregion vlastnosti účastníka

        /// <summary>
        /// Účastník podle lambda výrazu; null, pokud žádný není, a OnlyInformationException s daným textem,
        /// pokud je jich více.
        /// </summary>
        public static cProjektUcastnik GetSingleOrNull(DBGuid sId, Expression<Func<cProjektUcastnik, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // The expression is not run in memory: the visitor turns it into where-clause text,
            // with sId passed in too, and only that text reaches the database load.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The base does the counting; parameters and the message text for the several-rows
            // case are passed through unchanged.
            return new cProjektUcastnik(sId).GetSingleOrNull<cProjektUcastnik>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Řádek účastníka z databáze pro uložení do souboru formuláře.
        /// </summary>
        public DataTable GetDataProUlozeniDoSouboru()
        {
            // This is the same read-back as in cProjekt. Only the ID, table name and SessionId go
            // in, so the table reflects what is stored for this ID rather than unsaved property
            // values.
            return cBaseDataCommunication.VratTabulkuZSQL(ID.ToString(), SQLObjectName, SessionId);
        }
    }
}

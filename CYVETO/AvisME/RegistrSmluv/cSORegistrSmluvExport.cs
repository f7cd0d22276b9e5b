using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.Sys;
using CYVETO.Sys.FileManagementSystem;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.AvisME.RegistrSmluv
{
    [Serializable]
    public class cSORegistrSmluvExport : SmallHistoricObject, IOneFileTransportObject
    {
        #region Definice

        /// <summary>
        /// Definice vlastností objektu
        /// </summary>
        public enum Properties
        {
            /// <summary>
            /// Systémové
            /// SELECT GUID
            /// </summary>
            ID,
            /// <summary>
            /// Typ dokladu registru smluv
            /// </summary>
            TypDokladuRS,
            /// <summary>
            /// Číslo dokladu
            /// </summary>
            CisloDokladu,
            /// <summary>
            /// Číslo dokladu v evidenci původce.
            /// </summary>
            KodDokladu,
            /// <summary>
            /// Informace o evidenci dokladu u původce. Povinné pole u smlouvy nebo faktury, které neobsahuje re
            /// </summary>
            IdDokladu,
            /// <summary>
            /// Číslo dokladu přidělené v registru smluv
            /// </summary>
            CisloDokladuRS,
            /// <summary>
            /// Datum vystavení dokladu
            /// </summary>
            DatumDokladu,
            /// <summary>
            /// Toto povinné pole musí obsahovat v případě smlouvy/dohody nebo faktury datum, kdy byl doklad doručen druhé smluvní straně.
            /// </summary>
            DatumDoruceni,
            /// <summary>
            /// Datum, kdy doklad opouští agendu jeho původce.
            /// </summary>
            DatumExportu,
            /// <summary>
            /// Datum zveřejnění dokladu v registru smluv.
            /// </summary>
            DatumZverejneniRS,
            /// <summary>
            /// Rozhoduje o tom, do jaké agendy doklad systém exportu z registru smluv přidělí. Tedy o tom, kdo 
            /// </summary>
            KodAgendy,
            /// <summary>
            /// Jméno osoby, která je zodpovědná za převáděné údaje do registru smluv
            /// </summary>
            OdpovednaOsobaJmeno,
            /// <summary>
            /// Přijmení
            /// </summary>
            OdpovednaOsobaPrijmeni,
            /// <summary>
            /// Pracovní pozice, popř. výkon jiné než pracovní činnosti pro povinný subjekt, na základě které je 
            /// </summary>
            OdpovednaOsobaPozice,
            /// <summary>
            /// Obsahuje číslo smlouvy (kompletní první stránky (odstavce) smlouvy),na schválení kterého se váže
            /// </summary>
            CisloSmlouvy,
            /// <summary>
            /// Číslo smlpouvy přidělené registrem smluv
            /// </summary>
            CisloSmlouvyRS,
            /// <summary>
            /// Obsahuje datum podpisu smlouvy; tj. datum vzniku smluvní voůle všech stran.
            /// </summary>
            DatumPodpisuSmlouvy,
            /// <summary>
            /// Obsahuje číslo objednávky (kompletní první stránky (odstavce) objednávky),na schválení kterého 
            /// </summary>
            CisloObjednavky,
            /// <summary>
            /// Číslo objednávky přidělené registrem smluv
            /// </summary>
            CisloObjednavkyRS,
            /// <summary>
            /// obsahuje datum vystavení objednávky
            /// </summary>
            DatumVystaveniObjednavky,
            /// <summary>
            /// Obsahuje netaxativní soupis plnění plynoucích z obsahu dokladu nebo odkaz na tento soupis
            /// </summary>
            Predmet,
            /// <summary>
            /// Výše peněžitého plnění bez daně z přidané hodnoty pokud plyne z dokladu, jinak nevyplněno
            /// </summary>
            CastkaBezDPH,
            /// <summary>
            /// Výše peněžitého plnění公ěně z přidané hodnoty pokud plyne z dokladu, jinak nevyplněno
            /// </summary>
            Castka,
            /// <summary>
            /// Identifikační číslo právnické osoby
            /// </summary>
            IC,
            /// <summary>
            /// Název povinného subjektu nebo v případě fyzické osoby nemající IČ jméno a příjmení fyzické osoby
            /// </summary>
            NazevPartnera,
            /// <summary>
            /// Název ulice
            /// </summary>
            AdresaPartneraUlice,
            /// <summary>
            /// Číslo popisné
            /// </summary>
            AdresaPartneraCisloOrientacni,
            /// <summary>
            /// Číslo orientační
            /// </summary>
            AdresaPartneraCisloDomovni,
            /// <summary>
            /// Město
            /// </summary>
            AdresaPartneraMesto,
            /// <summary>
            /// PSČ
            /// </summary>
            AdresaPartneraPSC,
            /// <summary>
            /// Kód země např. CZ
            /// </summary>
            AdresaPartneraKodStatu,
            /// <summary>
            /// Země
            /// </summary>
            AdresaPartneraStat,
            /// <summary>
            /// Soubor PDF přetavený do Base 64, a to včetně garančních doložek dle § 12b zákona o registru smluv;
            /// </summary>
            SouborXML,
            /// <summary>
            /// Stav, který značí, zda je záznam ještě rozpracován nebo je připraven k exportu.
            /// </summary>
            Stav,
            /// <summary>
            /// GLOBAL!FOREIGN
            /// ID v C_DOKUMENT_DMS_SHARED. VAZBA PRO PRIPADNE VSPAK
            /// Vazba na přiřazený dokument v DMS agendě (dokument, který se má přiložit k záznamu).
            /// </summary>
            CDokumentDMS_id,
            /// <summary>
            /// GLOBAL!FOREIGN
            /// ID v C_EF_EKOLOGICKA_FAKTURA_SHARED. VAZBA PRO PRIPADNE EKOLOGICKE FAKTURY
            /// </summary>
            CEFEkologickaFaktura_id,
            /// <summary>
            /// GLOBAL!FOREIGN
            /// ID v C_FA_PRIJATY_DOKLAD_SHARED -VAZBA PRO PRIPADNOU PRIJATOU FAKTURU
            /// Vazba na Přijatý doklad (Faktura).
            /// </summary>
            CFaPrijatyDoklad_id,
            /// <summary>
            /// GLOBAL!FOREIGN
            /// ID v C_FA_VYDANY_DOKLAD_SHARED -VAZBA PRO PRIPADNOU VYDANOU FAKTURU
            /// Vazba na Vydaný doklad (Faktura).
            /// </summary>
            CFaVydanyDoklad_id,
            /// <summary>
            /// GLOBAL!FOREIGN
            /// ID v C_OBJEDNAVKA_SHARED - VAZBA PRO PRIPADNOU OBJEDNAVKU
            /// Vazba na objednávku.
            /// </summary>
            CObjednavka_id,
            /// <summary>
            /// GLOBAL!FOREIGN
            /// ID v C_PLATBA_SHARED - VAZBA PRO PRIPADNOU PLATBU
            /// Vazba na platbu.
            /// </summary>
            CPlatba_id,
            /// <summary>
            /// GLOBAL!FOREIGN
            /// ID v C_SMLOUVA_SHARED - VAZBA PRO PRIPADNOU SMLOUVU
            /// Vazba na smlouvu.
            /// </summary>
            CSmlouva_id,
            /// <summary>
            /// GLOBAL!FOREIGN
            /// ID v C_STREDISKO_SHARED - VAZBA RVLADELNEHO SLOUPCE
            /// Vazba na středisko, které je odesílatelem záznamu.
            /// </summary>
            CStredisko_id,
            /// <summary>
            /// Identifikátor datové zprávy pro odeslání v datové schránce
            /// </summary>
            IDDSodeslana,
            /// <summary>
            /// Identifikátor datové zprávy pro odpověď v datové schránce
            /// </summary>
            IDDSodpoved,
            /// <summary>
            /// Vazba na záznam Smlouvy u platby
            /// </summary>
            CSmlouva_id_platba
        }

        #endregion
        #region priznaky definovane pri loadu/storu

        /// <summary>
        /// Priznaky, ktere je nutno nastavit pri STOREu v SW na true!
        /// Definice v datech jsou pouze pro doplneni do databaze a pro doplneni do kodu
        /// </summary>
        public bool IsExport = false;
        /// <summary>
        /// Priznaky, ktere je nutno nastavit pri STOREu v SW na true!
        /// Definice v datech jsou pouze pro doplneni do databaze a pro doplneni do kodu
        /// </summary>
        public bool IsSentToDataBox = false;
        /// <summary>
        /// Priznaky, ktere je nutno nastavit pri STOREu v SW na true!
        /// Definice v datech jsou pouze pro doplneni do databaze a pro doplneni do kodu
        /// </summary>
        public bool IsReceiveDeliveryReport = false;

        #endregion
        #region Konstruktory

        /// <summary>
        /// This parameterless constructor is private, so outside code must always supply a session
        /// id.
        /// </summary>
        private cSORegistrSmluvExport()
        {
        }

        /// <summary>
        /// This constructor binds the record to a session. All the static loaders create a
        /// throwaway instance through it to reach the instance loading methods.
        /// </summary>
        public cSORegistrSmluvExport(DBGuid sId) : base(sId)
        {
            // A newly created record starts in state "V". Records read from the data layer take
            // their state from the row instead.
            stav = (DBString)"V";
        }

        #endregion
        #region Systemove vlastnosti a metody

        public override string SQLObjectName
        {
            // This name is the data-layer object name that every load and count in this class
            // queries.
            get { return "cSORegistrSmluvExport"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Visibility is decided by the cStredisko_id column, which links the record to the sending
        /// centre. Renaming that field without updating this string breaks visibility filtering.
        /// </summary>
        public override string NazevPropertyProViditelnost
        {
            get { return "cStredisko_id"; }
        }

        public override string ModulProViditelnost
        {
            get { return "SO"; }
        }

        public void SetPropertiesFromDataRow(DataRow dr, params cSORegistrSmluvExport.Properties[] propertiesToSet)
        {
            this.SetPropertiesFromDataRow<cSORegistrSmluvExport.Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Each column is read through ToString and converted by the DB wrapper type. A database
        /// null therefore arrives as an empty string, and the wrapper conversion decides how that
        /// is treated. Column names here must match the ones written in
        /// FillDataRowFromPropertiesBeforeSaveMDA.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Private fields are assigned directly and not through the properties, so loading
            // bypasses the per-field read and write rights.
            typDokladuRS = (DBString)dr["typDokladuRS"].ToString();
            cisloDokladu = (DBString)dr["cisloDokladu"].ToString();
            kodDokladu = (DBString)dr["kodDokladu"].ToString();
            idDokladu = (DBString)dr["idDokladu"].ToString();
            cisloDokladuRS = (DBString)dr["cisloDokladuRS"].ToString();
            datumDokladu = (DBDateTime)dr["datumDokladu"].ToString();
            datumDoruceni = (DBDateTime)dr["datumDoruceni"].ToString();
            datumExportu = (DBDateTime)dr["datumExportu"].ToString();
            datumZverejneniRS = (DBDateTime)dr["datumZverejneniRS"].ToString();
            kodAgendy = (DBString)dr["kodAgendy"].ToString();
            odpovednaOsobaJmeno = (DBString)dr["odpovednaOsobaJmeno"].ToString();
            odpovednaOsobaPrijmeni = (DBString)dr["odpovednaOsobaPrijmeni"].ToString();
            odpovednaOsobaPozice = (DBString)dr["odpovednaOsobaPozice"].ToString();
            cisloSmlouvy = (DBString)dr["cisloSmlouvy"].ToString();
            cisloSmlouvyRS = (DBString)dr["cisloSmlouvyRS"].ToString();
            datumPodpisuSmlouvy = (DBDateTime)dr["datumPodpisuSmlouvy"].ToString();
            cisloObjednavky = (DBString)dr["cisloObjednavky"].ToString();
            cisloObjednavkyRS = (DBString)dr["cisloObjednavkyRS"].ToString();
            datumVystaveniObjednavky = (DBDateTime)dr["datumVystaveniObjednavky"].ToString();
            predmet = (DBString)dr["predmet"].ToString();
            castkaBezDPH = (DBDecimal)dr["castkaBezDPH"].ToString();
            castka = (DBDecimal)dr["castka"].ToString();
            iC = (DBString)dr["iC"].ToString();
            nazevPartnera = (DBString)dr["nazevPartnera"].ToString();
            adresaPartneraUlice = (DBString)dr["adresaPartneraUlice"].ToString();
            adresaPartneraCisloOrientacni = (DBString)dr["adresaPartneraCisloOrientacni"].ToString();
            adresaPartneraCisloDomovni = (DBString)dr["adresaPartneraCisloDomovni"].ToString();
            adresaPartneraMesto = (DBString)dr["adresaPartneraMesto"].ToString();
            adresaPartneraPSC = (DBString)dr["adresaPartneraPSC"].ToString();
            adresaPartneraKodStatu = (DBString)dr["adresaPartneraKodStatu"].ToString();
            adresaPartneraStat = (DBString)dr["adresaPartneraStat"].ToString();
            souborXML = (DBString)dr["souborXML"].ToString();
            stav = (DBString)dr["stav"].ToString();
            cDokumentDMS_id = (DBGuid)dr["cDokumentDMS_id"].ToString();
            cEFEkologickaFaktura_id = (DBGuid)dr["cEFEkologickaFaktura_id"].ToString();
            cFaPrijatyDoklad_id = (DBGuid)dr["cFaPrijatyDoklad_id"].ToString();
            cFaVydanyDoklad_id = (DBGuid)dr["cFaVydanyDoklad_id"].ToString();
            cObjednavka_id = (DBGuid)dr["cObjednavka_id"].ToString();
            cPlatba_id = (DBGuid)dr["cPlatba_id"].ToString();
            cSmlouva_id = (DBGuid)dr["cSmlouva_id"].ToString();
            cStredisko_id = (DBGuid)dr["cStredisko_id"].ToString();
            iDDSodeslana = (DBString)dr["iDDSodeslana"].ToString();
            iDDSodpoved = (DBString)dr["iDDSodpoved"].ToString();
            cSmlouva_id_platba = (DBGuid)dr["cSmlouva_id_platba"].ToString();
        }

        /// <summary>
        /// Save writes the private fields directly, so stored values do not depend on the current
        /// user's read rights. A field the user cannot read is still saved with its real value and
        /// not with AccessDeny.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["typDokladuRS"] = typDokladuRS.Value;
            dr["cisloDokladu"] = cisloDokladu.Value;
            dr["kodDokladu"] = kodDokladu.Value;
            dr["idDokladu"] = idDokladu.Value;
            dr["cisloDokladuRS"] = cisloDokladuRS.Value;
            dr["datumDokladu"] = datumDokladu.Value;
            dr["datumDoruceni"] = datumDoruceni.Value;
            dr["datumExportu"] = datumExportu.Value;
            dr["datumZverejneniRS"] = datumZverejneniRS.Value;
            dr["kodAgendy"] = kodAgendy.Value;
            dr["odpovednaOsobaJmeno"] = odpovednaOsobaJmeno.Value;
            dr["odpovednaOsobaPrijmeni"] = odpovednaOsobaPrijmeni.Value;
            dr["odpovednaOsobaPozice"] = odpovednaOsobaPozice.Value;
            dr["cisloSmlouvy"] = cisloSmlouvy.Value;
            dr["cisloSmlouvyRS"] = cisloSmlouvyRS.Value;
            dr["datumPodpisuSmlouvy"] = datumPodpisuSmlouvy.Value;
            dr["cisloObjednavky"] = cisloObjednavky.Value;
            dr["cisloObjednavkyRS"] = cisloObjednavkyRS.Value;
            dr["datumVystaveniObjednavky"] = datumVystaveniObjednavky.Value;
            dr["predmet"] = predmet.Value;
            dr["castkaBezDPH"] = castkaBezDPH.Value;
            dr["castka"] = castka.Value;
            dr["iC"] = iC.Value;
            dr["nazevPartnera"] = nazevPartnera.Value;
            dr["adresaPartneraUlice"] = adresaPartneraUlice.Value;
            dr["adresaPartneraCisloOrientacni"] = adresaPartneraCisloOrientacni.Value;
            dr["adresaPartneraCisloDomovni"] = adresaPartneraCisloDomovni.Value;
            dr["adresaPartneraMesto"] = adresaPartneraMesto.Value;
            dr["adresaPartneraPSC"] = adresaPartneraPSC.Value;
            dr["adresaPartneraKodStatu"] = adresaPartneraKodStatu.Value;
            dr["adresaPartneraStat"] = adresaPartneraStat.Value;
            dr["souborXML"] = souborXML.Value;
            dr["stav"] = stav.Value;
            dr["cDokumentDMS_id"] = cDokumentDMS_id.Value;
            dr["cEFEkologickaFaktura_id"] = cEFEkologickaFaktura_id.Value;
            dr["cFaPrijatyDoklad_id"] = cFaPrijatyDoklad_id.Value;
            dr["cFaVydanyDoklad_id"] = cFaVydanyDoklad_id.Value;
            dr["cObjednavka_id"] = cObjednavka_id.Value;
            dr["cPlatba_id"] = cPlatba_id.Value;
            dr["cSmlouva_id"] = cSmlouva_id.Value;
            dr["cStredisko_id"] = cStredisko_id.Value;
            dr["iDDSodeslana"] = iDDSodeslana.Value;
            dr["iDDSodpoved"] = iDDSodpoved.Value;
            dr["cSmlouva_id_platba"] = cSmlouva_id_platba.Value;
        }

        public static List<cSORegistrSmluvExport> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            SmallBaseObject loader = new cSORegistrSmluvExport(sId);
            return loader.LoadToList<cSORegistrSmluvExport>(_where, _addp);
        }

        public static List<cSORegistrSmluvExport> LoadToList(DBGuid sId, Expression<Func<cSORegistrSmluvExport, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The lambda is translated to an SQL where clause in the context of this session. Only
            // expressions the visitor can translate are usable here.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            SmallBaseObject loader = new cSORegistrSmluvExport(sId);
            return loader.LoadToList<cSORegistrSmluvExport>(where, _addp);
        }

        /// <summary>
        /// This counts rows on the data-store side without loading the records.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cSORegistrSmluvExport, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            string objectName = new cSORegistrSmluvExport(sId).SQLObjectName;
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(objectName, sId, where, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cSORegistrSmluvExport, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Existence is derived from a full count, not from a limited query, so it costs as
            // much as GetRecordsCount.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static cSORegistrSmluvExport GetSingleOrNull(DBGuid sId, Expression<Func<cSORegistrSmluvExport, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            SmallBaseObject loader = new cSORegistrSmluvExport(sId);
            // The message text is passed on for the case where the filter matches more than one
            // record.
            return loader.GetSingleOrNull<cSORegistrSmluvExport>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cSORegistrSmluvExport GetSingle(DBGuid sId, Expression<Func<cSORegistrSmluvExport, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            SmallBaseObject loader = new cSORegistrSmluvExport(sId);
            // Unlike GetSingleOrNull, this also takes a message for the case where nothing
            // matches.
            return loader.GetSingle<cSORegistrSmluvExport>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion
        #region Vlastnosti

        //--- VLASTNOSTI C_SO_REGISTR_SMLUV_EXPORT --- FLAG: ocasi_pro_generator_6872025160.headGenerateProperties -----
        /// <summary>
        /// stále - Typ dokladu registru smluv
        /// </summary>
        public DBString TypDokladuRS
        {
            set
            {
                // Writing without rights throws only when the value actually changes and is not
                // the AccessDeny marker. That lets a value that was read back as AccessDeny, or an
                // unchanged value, be reassigned silently. The same rule holds for every property
                // below.
                if (!IsAccessWrite("typDokladuRS") && value != DBString.AccessDeny && !typDokladuRS.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/typDokladuRS)");
                // Without write rights, a silent no-op assignment does not store anything, so the
                // field keeps its current value.
                if (IsAccessWrite("typDokladuRS"))
                    typDokladuRS = value;
            }
            // A caller without read rights gets the AccessDeny marker and not the stored value.
            // This is the same for every property below.
            get { return IsAccessRead("typDokladuRS") ? typDokladuRS : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Číslo dokladu
        /// </summary>
        public DBString CisloDokladu
        {
            set
            {
                if (!IsAccessWrite("cisloDokladu") && value != DBString.AccessDeny && !cisloDokladu.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cisloDokladu)");
                if (IsAccessWrite("cisloDokladu"))
                    cisloDokladu = value;
            }
            get { return IsAccessRead("cisloDokladu") ? cisloDokladu : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Číslo dokladu v evidenci původce.
        /// </summary>
        public DBString KodDokladu
        {
            set
            {
                if (!IsAccessWrite("kodDokladu") && value != DBString.AccessDeny && !kodDokladu.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/kodDokladu)");
                if (IsAccessWrite("kodDokladu"))
                    kodDokladu = value;
            }
            get { return IsAccessRead("kodDokladu") ? kodDokladu : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Informace o evidenci dokladu u původce. Povinné pole u smlouvy nebo faktury, které neobsahuje re
        /// </summary>
        public DBString IdDokladu
        {
            set
            {
                if (!IsAccessWrite("idDokladu") && value != DBString.AccessDeny && !idDokladu.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/idDokladu)");
                if (IsAccessWrite("idDokladu"))
                    idDokladu = value;
            }
            get { return IsAccessRead("idDokladu") ? idDokladu : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Číslo dokladu přidělené v registru smluv
        /// </summary>
        public DBString CisloDokladuRS
        {
            set
            {
                if (!IsAccessWrite("cisloDokladuRS") && value != DBString.AccessDeny && !cisloDokladuRS.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cisloDokladuRS)");
                if (IsAccessWrite("cisloDokladuRS"))
                    cisloDokladuRS = value;
            }
            get { return IsAccessRead("cisloDokladuRS") ? cisloDokladuRS : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Datum vystavení dokladu
        /// </summary>
        public DBDateTime DatumDokladu
        {
            set
            {
                if (!IsAccessWrite("datumDokladu") && value != DBDateTime.AccessDeny && !datumDokladu.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/datumDokladu)");
                if (IsAccessWrite("datumDokladu"))
                    datumDokladu = value;
            }
            get { return IsAccessRead("datumDokladu") ? datumDokladu : DBDateTime.AccessDeny; }
        }

        /// <summary>
        /// stále - Toto povinné pole musí obsahovat v případě smlouvy/dohody nebo faktury datum, kdy byl doklad doručen druhé smluvní straně.
        /// </summary>
        public DBDateTime DatumDoruceni
        {
            set
            {
                if (!IsAccessWrite("datumDoruceni") && value != DBDateTime.AccessDeny && !datumDoruceni.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/datumDoruceni)");
                if (IsAccessWrite("datumDoruceni"))
                    datumDoruceni = value;
            }
            get { return IsAccessRead("datumDoruceni") ? datumDoruceni : DBDateTime.AccessDeny; }
        }

        /// <summary>
        /// stále - Datum, kdy doklad opouští agendu jeho původce.
        /// </summary>
        public DBDateTime DatumExportu
        {
            set
            {
                if (!IsAccessWrite("datumExportu") && value != DBDateTime.AccessDeny && !datumExportu.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/datumExportu)");
                if (IsAccessWrite("datumExportu"))
                    datumExportu = value;
            }
            get { return IsAccessRead("datumExportu") ? datumExportu : DBDateTime.AccessDeny; }
        }

        /// <summary>
        /// stále - Datum zveřejnění dokladu v registru smluv.
        /// </summary>
        public DBDateTime DatumZverejneniRS
        {
            set
            {
                if (!IsAccessWrite("datumZverejneniRS") && value != DBDateTime.AccessDeny && !datumZverejneniRS.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/datumZverejneniRS)");
                if (IsAccessWrite("datumZverejneniRS"))
                    datumZverejneniRS = value;
            }
            get { return IsAccessRead("datumZverejneniRS") ? datumZverejneniRS : DBDateTime.AccessDeny; }
        }

        /// <summary>
        /// stále - Rozhoduje o tom, do jaké agendy doklad systém exportu z registru smluv přidělí. Tedy o tom, kdo 
        /// </summary>
        public DBString KodAgendy
        {
            set
            {
                if (!IsAccessWrite("kodAgendy") && value != DBString.AccessDeny && !kodAgendy.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/kodAgendy)");
                if (IsAccessWrite("kodAgendy"))
                    kodAgendy = value;
            }
            get { return IsAccessRead("kodAgendy") ? kodAgendy : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Jméno osoby, která je zodpovědná za převáděné údaje do registru smluv
        /// </summary>
        public DBString OdpovednaOsobaJmeno
        {
            set
            {
                if (!IsAccessWrite("odpovednaOsobaJmeno") && value != DBString.AccessDeny && !odpovednaOsobaJmeno.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/odpovednaOsobaJmeno)");
                if (IsAccessWrite("odpovednaOsobaJmeno"))
                    odpovednaOsobaJmeno = value;
            }
            get { return IsAccessRead("odpovednaOsobaJmeno") ? odpovednaOsobaJmeno : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Přijmení
        /// </summary>
        public DBString OdpovednaOsobaPrijmeni
        {
            set
            {
                if (!IsAccessWrite("odpovednaOsobaPrijmeni") && value != DBString.AccessDeny && !odpovednaOsobaPrijmeni.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/odpovednaOsobaPrijmeni)");
                if (IsAccessWrite("odpovednaOsobaPrijmeni"))
                    odpovednaOsobaPrijmeni = value;
            }
            get { return IsAccessRead("odpovednaOsobaPrijmeni") ? odpovednaOsobaPrijmeni : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Pracovní pozice, popř. výkon jiné než pracovní činnosti pro povinný subjekt, na základě které je 
        /// </summary>
        public DBString OdpovednaOsobaPozice
        {
            set
            {
                if (!IsAccessWrite("odpovednaOsobaPozice") && value != DBString.AccessDeny && !odpovednaOsobaPozice.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/odpovednaOsobaPozice)");
                if (IsAccessWrite("odpovednaOsobaPozice"))
                    odpovednaOsobaPozice = value;
            }
            get { return IsAccessRead("odpovednaOsobaPozice") ? odpovednaOsobaPozice : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Obsahuje číslo smlouvy (kompletní první stránky (odstavce) smlouvy),na schválení kterého se váže
        /// </summary>
        public DBString CisloSmlouvy
        {
            set
            {
                if (!IsAccessWrite("cisloSmlouvy") && value != DBString.AccessDeny && !cisloSmlouvy.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cisloSmlouvy)");
                if (IsAccessWrite("cisloSmlouvy"))
                    cisloSmlouvy = value;
            }
            get { return IsAccessRead("cisloSmlouvy") ? cisloSmlouvy : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Číslo smlpouvy přidělené registrem smluv
        /// </summary>
        public DBString CisloSmlouvyRS
        {
            set
            {
                if (!IsAccessWrite("cisloSmlouvyRS") && value != DBString.AccessDeny && !cisloSmlouvyRS.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cisloSmlouvyRS)");
                if (IsAccessWrite("cisloSmlouvyRS"))
                    cisloSmlouvyRS = value;
            }
            get { return IsAccessRead("cisloSmlouvyRS") ? cisloSmlouvyRS : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Obsahuje datum podpisu smlouvy; tj. datum vzniku smluvní voůle všech stran.
        /// </summary>
        public DBDateTime DatumPodpisuSmlouvy
        {
            set
            {
                if (!IsAccessWrite("datumPodpisuSmlouvy") && value != DBDateTime.AccessDeny && !datumPodpisuSmlouvy.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/datumPodpisuSmlouvy)");
                if (IsAccessWrite("datumPodpisuSmlouvy"))
                    datumPodpisuSmlouvy = value;
            }
            get { return IsAccessRead("datumPodpisuSmlouvy") ? datumPodpisuSmlouvy : DBDateTime.AccessDeny; }
        }

        /// <summary>
        /// stále - Obsahuje číslo objednávky (kompletní první stránky (odstavce) objednávky),na schválení kterého 
        /// </summary>
        public DBString CisloObjednavky
        {
            set
            {
                if (!IsAccessWrite("cisloObjednavky") && value != DBString.AccessDeny && !cisloObjednavky.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cisloObjednavky)");
                if (IsAccessWrite("cisloObjednavky"))
                    cisloObjednavky = value;
            }
            get { return IsAccessRead("cisloObjednavky") ? cisloObjednavky : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Číslo objednávky přidělené registrem smluv
        /// </summary>
        public DBString CisloObjednavkyRS
        {
            set
            {
                if (!IsAccessWrite("cisloObjednavkyRS") && value != DBString.AccessDeny && !cisloObjednavkyRS.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cisloObjednavkyRS)");
                if (IsAccessWrite("cisloObjednavkyRS"))
                    cisloObjednavkyRS = value;
            }
            get { return IsAccessRead("cisloObjednavkyRS") ? cisloObjednavkyRS : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - obsahuje datum vystavení objednávky
        /// </summary>
        public DBDateTime DatumVystaveniObjednavky
        {
            set
            {
                if (!IsAccessWrite("datumVystaveniObjednavky") && value != DBDateTime.AccessDeny && !datumVystaveniObjednavky.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/datumVystaveniObjednavky)");
                if (IsAccessWrite("datumVystaveniObjednavky"))
                    datumVystaveniObjednavky = value;
            }
            get { return IsAccessRead("datumVystaveniObjednavky") ? datumVystaveniObjednavky : DBDateTime.AccessDeny; }
        }

        /// <summary>
        /// stále - Obsahuje netaxativní soupis plnění plynoucích z obsahu dokladu nebo odkaz na tento soupis
        /// </summary>
        public DBString Predmet
        {
            set
            {
                if (!IsAccessWrite("predmet") && value != DBString.AccessDeny && !predmet.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/predmet)");
                if (IsAccessWrite("predmet"))
                    predmet = value;
            }
            get { return IsAccessRead("predmet") ? predmet : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Výše peněžitého plnění bez daně z přidané hodnoty pokud plyne z dokladu, jinak nevyplněno
        /// </summary>
        public DBDecimal CastkaBezDPH
        {
            set
            {
                if (!IsAccessWrite("castkaBezDPH") && value != DBDecimal.AccessDeny && !castkaBezDPH.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/castkaBezDPH)");
                if (IsAccessWrite("castkaBezDPH"))
                    castkaBezDPH = value;
            }
            get { return IsAccessRead("castkaBezDPH") ? castkaBezDPH : DBDecimal.AccessDeny; }
        }

        /// <summary>
        /// stále - Výše peněžitého plnění公ěně z přidané hodnoty pokud plyne z dokladu, jinak nevyplněno
        /// </summary>
        public DBDecimal Castka
        {
            set
            {
                if (!IsAccessWrite("castka") && value != DBDecimal.AccessDeny && !castka.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/castka)");
                if (IsAccessWrite("castka"))
                    castka = value;
            }
            get { return IsAccessRead("castka") ? castka : DBDecimal.AccessDeny; }
        }

        /// <summary>
        /// stále - Identifikační číslo právnické osoby
        /// </summary>
        public DBString IC
        {
            set
            {
                if (!IsAccessWrite("iC") && value != DBString.AccessDeny && !iC.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/iC)");
                if (IsAccessWrite("iC"))
                    iC = value;
            }
            get { return IsAccessRead("iC") ? iC : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Název povinného subjektu nebo v případě fyzické osoby nemající IČ jméno a příjmení fyzické osoby
        /// </summary>
        public DBString NazevPartnera
        {
            set
            {
                if (!IsAccessWrite("nazevPartnera") && value != DBString.AccessDeny && !nazevPartnera.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/nazevPartnera)");
                if (IsAccessWrite("nazevPartnera"))
                    nazevPartnera = value;
            }
            get { return IsAccessRead("nazevPartnera") ? nazevPartnera : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Název ulice
        /// </summary>
        public DBString AdresaPartneraUlice
        {
            set
            {
                if (!IsAccessWrite("adresaPartneraUlice") && value != DBString.AccessDeny && !adresaPartneraUlice.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/adresaPartneraUlice)");
                if (IsAccessWrite("adresaPartneraUlice"))
                    adresaPartneraUlice = value;
            }
            get { return IsAccessRead("adresaPartneraUlice") ? adresaPartneraUlice : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Číslo popisné
        /// </summary>
        public DBString AdresaPartneraCisloOrientacni
        {
            set
            {
                if (!IsAccessWrite("adresaPartneraCisloOrientacni") && value != DBString.AccessDeny && !adresaPartneraCisloOrientacni.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/adresaPartneraCisloOrientacni)");
                if (IsAccessWrite("adresaPartneraCisloOrientacni"))
                    adresaPartneraCisloOrientacni = value;
            }
            get { return IsAccessRead("adresaPartneraCisloOrientacni") ? adresaPartneraCisloOrientacni : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Číslo orientační
        /// </summary>
        public DBString AdresaPartneraCisloDomovni
        {
            set
            {
                if (!IsAccessWrite("adresaPartneraCisloDomovni") && value != DBString.AccessDeny && !adresaPartneraCisloDomovni.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/adresaPartneraCisloDomovni)");
                if (IsAccessWrite("adresaPartneraCisloDomovni"))
                    adresaPartneraCisloDomovni = value;
            }
            get { return IsAccessRead("adresaPartneraCisloDomovni") ? adresaPartneraCisloDomovni : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Město
        /// </summary>
        public DBString AdresaPartneraMesto
        {
            set
            {
                if (!IsAccessWrite("adresaPartneraMesto") && value != DBString.AccessDeny && !adresaPartneraMesto.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/adresaPartneraMesto)");
                if (IsAccessWrite("adresaPartneraMesto"))
                    adresaPartneraMesto = value;
            }
            get { return IsAccessRead("adresaPartneraMesto") ? adresaPartneraMesto : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - PSČ
        /// </summary>
        public DBString AdresaPartneraPSC
        {
            set
            {
                if (!IsAccessWrite("adresaPartneraPSC") && value != DBString.AccessDeny && !adresaPartneraPSC.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/adresaPartneraPSC)");
                if (IsAccessWrite("adresaPartneraPSC"))
                    adresaPartneraPSC = value;
            }
            get { return IsAccessRead("adresaPartneraPSC") ? adresaPartneraPSC : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Kód země např. CZ
        /// </summary>
        public DBString AdresaPartneraKodStatu
        {
            set
            {
                if (!IsAccessWrite("adresaPartneraKodStatu") && value != DBString.AccessDeny && !adresaPartneraKodStatu.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/adresaPartneraKodStatu)");
                if (IsAccessWrite("adresaPartneraKodStatu"))
                    adresaPartneraKodStatu = value;
            }
            get { return IsAccessRead("adresaPartneraKodStatu") ? adresaPartneraKodStatu : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Země
        /// </summary>
        public DBString AdresaPartneraStat
        {
            set
            {
                if (!IsAccessWrite("adresaPartneraStat") && value != DBString.AccessDeny && !adresaPartneraStat.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/adresaPartneraStat)");
                if (IsAccessWrite("adresaPartneraStat"))
                    adresaPartneraStat = value;
            }
            get { return IsAccessRead("adresaPartneraStat") ? adresaPartneraStat : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Soubor PDF přetavený do Base 64, a to včetně garančních doložek dle § 12b zákona o registru smluv;
        /// </summary>
        public DBString SouborXML
        {
            set
            {
                if (!IsAccessWrite("souborXML") && value != DBString.AccessDeny && !souborXML.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/souborXML)");
                if (IsAccessWrite("souborXML"))
                    souborXML = value;
            }
            get { return IsAccessRead("souborXML") ? souborXML : DBString.AccessDeny; }
        }

        /// <summary>
        /// stále - Stav, který značí, zda je záznam ještě rozpracován nebo je připraven k exportu.
        /// </summary>
        public DBString Stav
        {
            set
            {
                if (!IsAccessWrite("stav") && value != DBString.AccessDeny && !stav.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/stav)");
                if (IsAccessWrite("stav"))
                    stav = value;
            }
            get { return IsAccessRead("stav") ? stav : DBString.AccessDeny; }
        }

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_DOKUMENT_DMS_SHARED. VAZBA PRO PRIPADNE VSPAK
        /// Vazba na přiřazený dokument v DMS agendě (dokument, který se má přiložit k záznamu).
        /// </summary>
        public DBGuid CDokumentDMS_id
        {
            set
            {
                if (!IsAccessWrite("cDokumentDMS_id") && value != DBGuid.AccessDeny && !cDokumentDMS_id.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cDokumentDMS_id)");
                if (IsAccessWrite("cDokumentDMS_id"))
                    cDokumentDMS_id = value;
            }
            get { return IsAccessRead("cDokumentDMS_id") ? cDokumentDMS_id : DBGuid.AccessDeny; }
        }

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_EF_EKOLOGICKA_FAKTURA_SHARED. VAZBA PRO PRIPADNE EKOLOGICKE FAKTURY
        /// </summary>
        public DBGuid CEFEkologickaFaktura_id
        {
            set
            {
                if (!IsAccessWrite("cEFEkologickaFaktura_id") && value != DBGuid.AccessDeny && !cEFEkologickaFaktura_id.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cEFEkologickaFaktura_id)");
                if (IsAccessWrite("cEFEkologickaFaktura_id"))
                    cEFEkologickaFaktura_id = value;
            }
            get { return IsAccessRead("cEFEkologickaFaktura_id") ? cEFEkologickaFaktura_id : DBGuid.AccessDeny; }
        }

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_FA_PRIJATY_DOKLAD_SHARED -VAZBA PRO PRIPADNOU PRIJATOU FAKTURU
        /// Vazba na Přijatý doklad (Faktura).
        /// </summary>
        public DBGuid CFaPrijatyDoklad_id
        {
            set
            {
                if (!IsAccessWrite("cFaPrijatyDoklad_id") && value != DBGuid.AccessDeny && !cFaPrijatyDoklad_id.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cFaPrijatyDoklad_id)");
                if (IsAccessWrite("cFaPrijatyDoklad_id"))
                    cFaPrijatyDoklad_id = value;
            }
            get { return IsAccessRead("cFaPrijatyDoklad_id") ? cFaPrijatyDoklad_id : DBGuid.AccessDeny; }
        }

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_FA_VYDANY_DOKLAD_SHARED -VAZBA PRO PRIPADNOU VYDANOU FAKTURU
        /// Vazba na Vydaný doklad (Faktura).
        /// </summary>
        public DBGuid CFaVydanyDoklad_id
        {
            set
            {
                if (!IsAccessWrite("cFaVydanyDoklad_id") && value != DBGuid.AccessDeny && !cFaVydanyDoklad_id.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cFaVydanyDoklad_id)");
                if (IsAccessWrite("cFaVydanyDoklad_id"))
                    cFaVydanyDoklad_id = value;
            }
            get { return IsAccessRead("cFaVydanyDoklad_id") ? cFaVydanyDoklad_id : DBGuid.AccessDeny; }
        }

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_OBJEDNAVKA_SHARED - VAZBA PRO PRIPADNOU OBJEDNAVKU
        /// Vazba na objednávku.
        /// </summary>
        public DBGuid CObjednavka_id
        {
            set
            {
                if (!IsAccessWrite("cObjednavka_id") && value != DBGuid.AccessDeny && !cObjednavka_id.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cObjednavka_id)");
                if (IsAccessWrite("cObjednavka_id"))
                    cObjednavka_id = value;
            }
            get { return IsAccessRead("cObjednavka_id") ? cObjednavka_id : DBGuid.AccessDeny; }
        }

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_PLATBA_SHARED - VAZBA PRO PRIPADNOU PLATBU
        /// Vazba na platbu.
        /// </summary>
        public DBGuid CPlatba_id
        {
            set
            {
                if (!IsAccessWrite("cPlatba_id") && value != DBGuid.AccessDeny && !cPlatba_id.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cPlatba_id)");
                if (IsAccessWrite("cPlatba_id"))
                    cPlatba_id = value;
            }
            get { return IsAccessRead("cPlatba_id") ? cPlatba_id : DBGuid.AccessDeny; }
        }

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_SMLOUVA_SHARED - VAZBA PRO PRIPADNOU SMLOUVU
        /// Vazba na smlouvu.
        /// </summary>
        public DBGuid CSmlouva_id
        {
            set
            {
                if (!IsAccessWrite("cSmlouva_id") && value != DBGuid.AccessDeny && !cSmlouva_id.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cSmlouva_id)");
                if (IsAccessWrite("cSmlouva_id"))
                    cSmlouva_id = value;
            }
            get { return IsAccessRead("cSmlouva_id") ? cSmlouva_id : DBGuid.AccessDeny; }
        }

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_STREDISKO_SHARED - VAZBA RVLADELNEHO SLOUPCE
        /// Vazba na středisko, které je odesílatelem záznamu.
        /// </summary>
        public DBGuid CStredisko_id
        {
            set
            {
                if (!IsAccessWrite("cStredisko_id") && value != DBGuid.AccessDeny && !cStredisko_id.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cStredisko_id)");
                if (IsAccessWrite("cStredisko_id"))
                    cStredisko_id = value;
            }
            get { return IsAccessRead("cStredisko_id") ? cStredisko_id : DBGuid.AccessDeny; }
        }

        /// <summary>
        /// Identifikátor datové zprávy pro odeslání v datové schránce
        /// </summary>
        public DBString IDDSodeslana
        {
            set
            {
                if (!IsAccessWrite("iDDSodeslana") && value != DBString.AccessDeny && !iDDSodeslana.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/iDDSodeslana)");
                if (IsAccessWrite("iDDSodeslana"))
                    iDDSodeslana = value;
            }
            get { return IsAccessRead("iDDSodeslana") ? iDDSodeslana : DBString.AccessDeny; }
        }

        /// <summary>
        /// Identifikátor datové zprávy pro odpověď v datové schránce
        /// </summary>
        public DBString IDDSodpoved
        {
            set
            {
                if (!IsAccessWrite("iDDSodpoved") && value != DBString.AccessDeny && !iDDSodpoved.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/iDDSodpoved)");
                if (IsAccessWrite("iDDSodpoved"))
                    iDDSodpoved = value;
            }
            get { return IsAccessRead("iDDSodpoved") ? iDDSodpoved : DBString.AccessDeny; }
        }

        /// <summary>
        /// Vazba na záznam Smlouvy u platby
        /// </summary>
        public DBGuid CSmlouva_id_platba
        {
            set
            {
                if (!IsAccessWrite("cSmlouva_id_platba") && value != DBGuid.AccessDeny && !cSmlouva_id_platba.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSORegistrSmluvExport/cSmlouva_id_platba)");
                if (IsAccessWrite("cSmlouva_id_platba"))
                    cSmlouva_id_platba = value;
            }
            get { return IsAccessRead("cSmlouva_id_platba") ? cSmlouva_id_platba : DBGuid.AccessDeny; }
        }
        //--- KONEC BLOKU - NEMODIFIKOVAT --- FLAG: ocasi_pro_generator_6872025160.tailGenerateProperties -------------

        #endregion
        #region Privatni promenne

        /// <summary>
        /// Typ dokladu registru smluv
        /// </summary>
        private DBString typDokladuRS;

        /// <summary>
        /// Číslo dokladu
        /// </summary>
        private DBString cisloDokladu;

        /// <summary>
        /// Číslo dokladu v evidenci původce.
        /// </summary>
        private DBString kodDokladu;

        /// <summary>
        /// Informace o evidenci dokladu u původce. Povinné pole u smlouvy nebo faktury, které neobsahuje re
        /// </summary>
        private DBString idDokladu;

        /// <summary>
        /// Číslo dokladu přidělené v registru smluv
        /// </summary>
        private DBString cisloDokladuRS;

        /// <summary>
        /// Datum vystavení dokladu
        /// </summary>
        private DBDateTime datumDokladu;

        /// <summary>
        /// Toto povinné pole musí obsahovat v případě smlouvy/dohody nebo faktury datum, kdy byl doklad doručen druhé smluvní straně.
        /// </summary>
        private DBDateTime datumDoruceni;

        /// <summary>
        /// Datum, kdy doklad opouští agendu jeho původce.
        /// </summary>
        private DBDateTime datumExportu;

        /// <summary>
        /// Datum zveřejnění dokladu v registru smluv.
        /// </summary>
        private DBDateTime datumZverejneniRS;

        /// <summary>
        /// Rozhoduje o tom, do jaké agendy doklad systém exportu z registru smluv přidělí. Tedy o tom, kdo 
        /// </summary>
        private DBString kodAgendy;

        /// <summary>
        /// Jméno osoby, která je zodpovědná za převáděné údaje do registru smluv
        /// </summary>
        private DBString odpovednaOsobaJmeno;

        /// <summary>
        /// Přijmení
        /// </summary>
        private DBString odpovednaOsobaPrijmeni;

        /// <summary>
        /// Pracovní pozice, popř. výkon jiné než pracovní činnosti pro povinný subjekt, na základě které je 
        /// </summary>
        private DBString odpovednaOsobaPozice;

        /// <summary>
        /// Obsahuje číslo smlouvy (kompletní první stránky (odstavce) smlouvy),na schválení kterého se váže
        /// </summary>
        private DBString cisloSmlouvy;

        /// <summary>
        /// Číslo smlpouvy přidělené registrem smluv
        /// </summary>
        private DBString cisloSmlouvyRS;

        /// <summary>
        /// Obsahuje datum podpisu smlouvy; tj. datum vzniku smluvní voůle všech stran.
        /// </summary>
        private DBDateTime datumPodpisuSmlouvy;

        /// <summary>
        /// Obsahuje číslo objednávky (kompletní první stránky (odstavce) objednávky),na schválení kterého 
        /// </summary>
        private DBString cisloObjednavky;

        /// <summary>
        /// Číslo objednávky přidělené registrem smluv
        /// </summary>
        private DBString cisloObjednavkyRS;

        /// <summary>
        /// obsahuje datum vystavení objednávky
        /// </summary>
        private DBDateTime datumVystaveniObjednavky;

        /// <summary>
        /// Obsahuje netaxativní soupis plnění plynoucích z obsahu dokladu nebo odkaz na tento soupis
        /// </summary>
        private DBString predmet;

        /// <summary>
        /// Výše peněžitého plnění bez daně z přidané hodnoty pokud plyne z dokladu, jinak nevyplněno
        /// </summary>
        private DBDecimal castkaBezDPH;

        /// <summary>
        /// Výše peněžitého plnění公ěně z přidané hodnoty pokud plyne z dokladu, jinak nevyplněno
        /// </summary>
        private DBDecimal castka;

        /// <summary>
        /// Identifikační číslo právnické osoby
        /// </summary>
        private DBString iC;

        /// <summary>
        /// Název povinného subjektu nebo v případě fyzické osoby nemající IČ jméno a příjmení fyzické osoby
        /// </summary>
        private DBString nazevPartnera;

        /// <summary>
        /// Název ulice
        /// </summary>
        private DBString adresaPartneraUlice;

        /// <summary>
        /// Číslo popisné
        /// </summary>
        private DBString adresaPartneraCisloOrientacni;

        /// <summary>
        /// Číslo orientační
        /// </summary>
        private DBString adresaPartneraCisloDomovni;

        /// <summary>
        /// Město
        /// </summary>
        private DBString adresaPartneraMesto;

        /// <summary>
        /// PSČ
        /// </summary>
        private DBString adresaPartneraPSC;

        /// <summary>
        /// Kód země např. CZ
        /// </summary>
        private DBString adresaPartneraKodStatu;

        /// <summary>
        /// Země
        /// </summary>
        private DBString adresaPartneraStat;

        /// <summary>
        /// Soubor PDF přetavený do Base 64, a to včetně garančních doložek dle § 12b zákona o registru smluv;
        /// </summary>
        private DBString souborXML;

        /// <summary>
        /// Stav, který značí, zda je záznam ještě rozpracován nebo je připraven k exportu.
        /// </summary>
        private DBString stav;

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_DOKUMENT_DMS_SHARED. VAZBA PRO PRIPADNE VSPAK
        /// Vazba na přiřazený dokument v DMS agendě (dokument, který se má přiložit k záznamu).
        /// </summary>
        private DBGuid cDokumentDMS_id;

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_EF_EKOLOGICKA_FAKTURA_SHARED. VAZBA PRO PRIPADNE EKOLOGICKE FAKTURY
        /// </summary>
        private DBGuid cEFEkologickaFaktura_id;

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_FA_PRIJATY_DOKLAD_SHARED -VAZBA PRO PRIPADNOU PRIJATOU FAKTURU
        /// Vazba na Přijatý doklad (Faktura).
        /// </summary>
        private DBGuid cFaPrijatyDoklad_id;

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_FA_VYDANY_DOKLAD_SHARED -VAZBA PRO PRIPADNOU VYDANOU FAKTURU
        /// Vazba na Vydaný doklad (Faktura).
        /// </summary>
        private DBGuid cFaVydanyDoklad_id;

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_OBJEDNAVKA_SHARED - VAZBA PRO PRIPADNOU OBJEDNAVKU
        /// Vazba na objednávku.
        /// </summary>
        private DBGuid cObjednavka_id;

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_PLATBA_SHARED - VAZBA PRO PRIPADNOU PLATBU
        /// Vazba na platbu.
        /// </summary>
        private DBGuid cPlatba_id;

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_SMLOUVA_SHARED - VAZBA PRO PRIPADNOU SMLOUVU
        /// Vazba na smlouvu.
        /// </summary>
        private DBGuid cSmlouva_id;

        /// <summary>
        /// GLOBAL!FOREIGN
        /// ID v C_STREDISKO_SHARED - VAZBA RVLADELNEHO SLOUPCE
        /// Vazba na středisko, které je odesílatelem záznamu.
        /// </summary>
        private DBGuid cStredisko_id;

        /// <summary>
        /// Identifikátor datové zprávy pro odeslání v datové schránce
        /// </summary>
        private DBString iDDSodeslana;

        /// <summary>
        /// Identifikátor datové zprávy pro odpověď v datové schránce
        /// </summary>
        private DBString iDDSodpoved;

        /// <summary>
        /// Vazba na záznam Smlouvy u platby
        /// </summary>
        private DBGuid cSmlouva_id_platba;

        #endregion
        #region Privatni vlastnosti

        /// <summary>
        /// This field holds files waiting to be persisted with the record. It stays null until one
        /// is added or the property is set.
        /// </summary>
        private List<OneFile> transportFiles;

        #endregion

        #region Rozhrani IOneFileTransportObject
        /// <summary>
        /// Predek hlida, aby aktulani jmeno všech tranportních souboru nebylo delší jak 255 znaků. Aplikace mít zde v této konstantě maximální povolenou délku jména souboru
        /// </summary>
        public int MaxSizeByte { get { return -1; } }

        /// <summary>
        /// Soubor k prenosu, abyte je taky pridavan do metody persist ve VDB Factory (metodu IPersitableObject implementuje Predek)
        /// </summary>
        public List<OneFile> TransportFiles
        {
            get
            {
                // The list is returned as the same instance, so changes made by the caller affect
                // the files to be persisted.
                return this.transportFiles;
            }
            set
            {
                this.transportFiles = value;
            }
        }

        /// <summary>
        /// Systémovou metodou vrací vazební sloupec na parenta, podle atributu v grafických definicích.
        /// </summary>
        public cSORegistrSmluv.VazebniSloupec_id GetVazebniSloupec()
        {
            // cFaPrijatyDoklad_id is the fallback result, so a record with no link set at all is
            // still reported as linked through a received invoice. The checks below run in order
            // and each match overwrites the earlier one. Priority is therefore the reverse of the
            // order: order beats contract or payment, which beats ecological invoice, then issued
            // invoice, then received invoice.
            cSORegistrSmluv.VazebniSloupec_id returnvalue = cSORegistrSmluv.VazebniSloupec_id.cFaPrijatyDoklad_id;
            // This branch only reassigns the default value and changes nothing. It is kept for
            // symmetry with the other checks, so removing it does not alter the result.
            if (!CFaPrijatyDoklad_id.IsNull)
                returnvalue = cSORegistrSmluv.VazebniSloupec_id.cFaPrijatyDoklad_id;
            if (!CFaVydanyDoklad_id.IsNull)
                returnvalue = cSORegistrSmluv.VazebniSloupec_id.cFaVydanyDoklad_id;
            if (!CEFEkologickaFaktura_id.IsNull)
                returnvalue = cSORegistrSmluv.VazebniSloupec_id.cEFEkologickaFaktura_id;
            // Vazba i od platby
            if (!CSmlouva_id.IsNull || !CPlatba_id.IsNull)
                returnvalue = cSORegistrSmluv.VazebniSloupec_id.cSmlouva_id;
            // This check is kept last so an order link wins over every other link. Moving it
            // earlier would let a later contract or payment check take over.
            if (!CObjednavka_id.IsNull)
                returnvalue = cSORegistrSmluv.VazebniSloupec_id.cObjednavka_id;
            return returnvalue;
        }

        /// <summary>
        /// V řídce použitá metoda, primárně byla vyvinuta pro Robota operace batch attachment. Metoda přidá k objektu, který má tuto přílohu, pouze path k souboru (realný obsah souboru se načítá, až když je potřeba soubor uložit do DB.
        /// </summary>
        /// <param name="attachment">Aboslutní Fyzická path k souboru, který se má přidat</param>
        /// <exception cref="ExceptionError">Vznikne když už mám Avisme soubor s tímto jménu</exception>
        /// <exception cref="System.ArgumentException">Pokud není fyzický soubor v path nalezen</exception>
        /// <exception cref="System.ArgumentNullException">Pokud v path(attachment) není předávaných path</exception>
        /// <exception cref="LimitationCYVETOOneFileNameLengthExceeded">Pokud délka jména v path (attchment) je větší než 255</exception>
        public void AddTransportFile(String attachment)
        {
            // Only the path is recorded here; the contents are read when the file is saved. Any
            // errors from an invalid or missing path come from OneFile.ParseFile.
            OneFile fileToSave = OneFile.ParseFile(attachment);
            this.addTransportFile(fileToSave);
        }

        /// <summary>
        /// Metoda přidá k objektu, který má tuto přílohu pouze jméno a obsah (buffer) souboru.
        /// </summary>
        /// <param name="fileName">Fyzické jméno souboru bez path (přeplatek bude skatem). Maimální délka 255</param>
        /// <param name="buffer">Obsah souboru</param>
        public void AddTransportFile(String fileName, Byte[] buffer)
        {
            // The name and buffer are stored exactly as given, without any check on length or
            // null.
            OneFile fileToSave = new OneFile();
            fileToSave.FileName = fileName;
            fileToSave.Buffer = buffer;
            this.addTransportFile(fileToSave);
        }

        /// <summary>
        /// Metoda přidá k objektu, který má tuto přílohu pouze jméno a obsah (buffer) souboru.
        /// </summary>
        /// <param name="fileToSave">Soubor, který se má přidat</param>
        private void addTransportFile(OneFile fileToSave)
        {
            // Every file added through this path is marked Added, whatever state it arrived with.
            // The marking is what makes the persistence layer store it.
            fileToSave.OneFileState = OneFileStateEnum.Added;
            // The list is created lazily, so TransportFiles stays null until the first file is
            // added. Readers of the property must allow for null.
            if (this.TransportFiles == null)
                this.TransportFiles = new List<OneFile>();
            this.TransportFiles.Add(fileToSave);
        }
        #endregion

        #region Registr smluv metody

        /// <summary>
        /// The extension is compared without the dot and ignoring case.
        /// </summary>
        private const string FILTER_EXTENSION = "pdf";

        /// <summary>
        /// Vrací název pro PDF přílohu pro tento záznam
        /// </summary>
        /// <returns></returns>
        public string GetPDFAttachmentFileName()
        {
            string retVal = null;

            // This reads attachment metadata only, not file contents. It is the cheaper call when
            // only the name is needed.
            IEnumerable<cFMSSouborVDBAgendaP2O> items = CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle_Proxy.GetAttachmentsInfoOnly(this.ID, this.SessionId, true)
                .Where(p => Path.GetExtension(p.NazevSouboru.ToString()).Trim('.').Equals(FILTER_EXTENSION, StringComparison.OrdinalIgnoreCase));

            // If there are several PDF attachments, only the first one returned is used. If there
            // are none, the result is null, so callers must handle a null name.
            if (items.Any())
            {
                // Path.GetFileName strips any directory part that may be stored in the name,
                // leaving only the file name.
                retVal = Path.GetFileName(items.First().NazevSouboru.ToString());
            }

            return retVal;
        }

        /// <summary>
        /// Vrací PDF přílohu pro tento záznam
        /// </summary>
        /// <returns></returns>
        public cFMSSouborVDB GetPDFAttachment()
        {
            cFMSSouborVDB retVal = null;
            // This call loads full attachment contents, unlike the metadata-only call above. The
            // same PDF filter and first-match rule apply.
            var items = CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle_Proxy.GetLoadedAttachments(this.ID, this.SessionId, false)
                .Where(p => Path.GetExtension(p.NazevSouboru.ToString()).Trim('.').Equals(FILTER_EXTENSION, StringComparison.OrdinalIgnoreCase));

            // The result is null when the record has no PDF attachment.
            if (items.Any())
            {
                retVal = items.First();
            }

            return retVal;
        }

        /// <summary>
        /// Při tvrdé smazání záznamu ve voe modulu je potřeba smazat i pdf přílohu.
        /// </summary>
        /// <param name="guid"></param>
        public override void ServerHardDelete(string guid)
        {
            // Attachment deletion and the record deletion share one transaction, so a failure in
            // either rolls both back. Without it, a failed delete could leave the record without
            // its PDF, or leave the PDF without its record.
            try
            {
                this.BeginTransaction();
                // Attachments are deleted before the base record. That way a failure here aborts
                // before the record itself is touched.
                CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle_Proxy.DeleteAllAttachments(guid, this.SessionId);
                base.ServerHardDelete(guid);
                this.CommitTransaction();
            }
            catch (Exception)
            {
                this.RollbackTransaction();
                // The original exception is rethrown after rollback, so the caller still sees the
                // failure. A bare throw keeps its stack trace.
                throw;
            }
        }

        /// <summary>
        /// Vytvoří ručně veritor záznam pro export nebo odeslání do datové schránky pokud to je třeba.
        /// </summary>
        /// <param name="history">Historie záznamu</param>
        public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
        {
            // A history entry is built only when the caller set one of the three flags just before
            // saving. None of them is ever set to true in this class. A normal save without any
            // flag leaves the collected history untouched.
            if (this.IsExport || this.IsSentToDataBox || this.IsReceiveDeliveryReport)
            {
                SmallHistoricItem exportItem = CreateNewHistoricItem();
                exportItem.IDObjektu = this.ID;
                // IsExport is tested first and IsReceiveDeliveryReport second, so with several
                // flags set only one label is written. For example, IsExport plus IsSentToDataBox
                // gives "Export záznamu". The data-box sending label is used only when it is the
                // sole flag set.
                exportItem.Property = this.IsExport ?
                    "Export záznamu" :
                    this.IsReceiveDeliveryReport ?
                        "Přijata datová zpráva s potvrzením o zveřejnění " :
                        "Odeslání záznamu do datové schránky pro zveřejnění";
                // The sequence number is the last recorded change plus one, so with a last change
                // of 7 this entry gets 8. It is read before the history is cleared, so the
                // numbering stays continuous with earlier entries.
                exportItem.PoradoveCisloZmeny = SmallHistoricObjectUtils.GetPosledniZmena(this) + 1;
                exportItem.Time = Enviroment.ServerInfo.Now;
                // The collected field-level history is discarded. When a flag is set, that save
                // logs only the single export or data-box entry, and any field changes in the same
                // save leave no history items.
                history.Clear(); 
                history.AddItem(exportItem);
            }
        }

        #endregion
    }
}

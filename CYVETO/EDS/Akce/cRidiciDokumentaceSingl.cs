/*
 * Saves a cRidiciDokumentace with its child rows and carries its values over to the project's
 * cBilance, cBilanceRoky, cHarmonogram and cParametr records. Both public methods first build
 * lists of loaded objects and change their fields in memory, before any transaction starts. These
 * lists hold the other documents of the project that lose their PlatnyProVyhodnoceni flag, the
 * year rows whose Dokumentace amount differs from the document's summed amounts, and the cBilance
 * objects that carry those rows. They then open a transaction on the document, save it, the
 * project and every prepared object, and commit; on any exception they roll back and rethrow. The
 * private helpers share no fields and pass their results only through returned lists and the lists
 * and dictionaries given to them as arguments.
 */
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Declares no fields, so calls share no state. Every method works only on its arguments and on
    /// tables read through cBaseDataCommunication.VratTabulkuZSQL.
    /// </summary>
    [ServerSide(ServerMode.Static)]
    internal class cRidiciDokumentaceSingl : cIsprofinCommunicationSingle
    {
        public cRidiciDokumentaceSingl()
            : base()
        {
        }

        /// <summary>
        /// Returns the document's ID as it stands after its ServerSave. All loading and comparing
        /// happens before BeginTransaction, so the transaction covers only the saves. A null child
        /// array makes its foreach throw inside the try, which rolls everything back; an empty
        /// array saves nothing.
        /// </summary>
        [MethodSinglAttribute]
        public string UlozRidiciDokumentaci(cProjekt _cProjekt, cRidiciDokumentace _cRidiciDokumentace, cRidiciDokumentaceIdentifikace _cRidiciDokumentaceIdentifikace, cRidiciDokumentaceCil[] pole_Cil, cRidiciDokumentaceIndikator[] pole_Identifikator, cRidiciDokumentaceParametr[] pole_Parametr, cRidiciDokumentaceTerminy[] pole_Termin, cRidiciDokumentaceBilance[] pole_Bilance, cRidiciDokumentaceSouhlasMF _cRidiciDokumentaceSouhlasMF)
        {
            string id = "";
            // For a new document ID is still null here, and zmenaDatumuSchvaleni then clears the
            // flag on every flagged document of the project.
            ArrayList arrDokumentace = zmenaDatumuSchvaleni(_cRidiciDokumentace);
            List<cBilanceRoky> list_cBilanceRoky = new List<cBilanceRoky>();
            List<cBilance> list_cBilance = new List<cBilance>();
            // pole_Bilance is passed so the amounts compared with the year rows are the ones being
            // saved now, not the ones stored before.
            updateBilanceRoky(list_cBilanceRoky, list_cBilance, _cRidiciDokumentace, pole_Bilance);

            _cRidiciDokumentace.BeginTransaction();

            try
            {
                // The document is saved before its ID is read, because the identification, every
                // child row and the SouhlasMF record take ERidiciDokumentace_id from it.
                _cRidiciDokumentace.ServerSave();
                if (_cProjekt != null)
                {
                    _cProjekt.ServerSave();
                }
                // Saves the earlier documents whose PlatnyProVyhodnoceni was set to false in
                // memory by zmenaDatumuSchvaleni.
                if (arrDokumentace != null)
                {
                    foreach (cRidiciDokumentace cDok in arrDokumentace)
                    {
                        if (cDok != null)
                        {
                            cDok.ServerSave();
                        }
                    }
                }
                id = _cRidiciDokumentace.ID;

                // Unlike _cRidiciDokumentaceSouhlasMF, this object is not checked for null; null
                // throws here and the transaction rolls back.
                _cRidiciDokumentaceIdentifikace.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
                _cRidiciDokumentaceIdentifikace.ServerSave();

                foreach (cRidiciDokumentaceCil cCil in pole_Cil)
                {
                    cCil.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
                    cCil.ServerSave();
                }

                foreach (cRidiciDokumentaceIndikator cIdentifikator in pole_Identifikator)
                {
                    cIdentifikator.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
                    cIdentifikator.ServerSave();
                }

                foreach (cRidiciDokumentaceParametr cParametr in pole_Parametr)
                {
                    cParametr.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
                    cParametr.ServerSave();
                }

                foreach (cRidiciDokumentaceTerminy cTermin in pole_Termin)
                {
                    cTermin.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
                    cTermin.ServerSave();
                }

                foreach (cRidiciDokumentaceBilance cBilance in pole_Bilance)
                {
                    cBilance.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
                    cBilance.ServerSave();
                }
                // The SouhlasMF record is optional; null skips it.
                if (_cRidiciDokumentaceSouhlasMF != null)
                {
                    _cRidiciDokumentaceSouhlasMF.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
                    _cRidiciDokumentaceSouhlasMF.ServerSave();
                }

                // The changed cBilanceRoky objects are not saved one by one. They were attached to
                // their cBilance through AddRok in updateBilanceRoky, and only the cBilance
                // objects are saved here, each with the project as BusinessObject.
                foreach (cBilance cBilance in list_cBilance)
                {
                    cBilance.BusinessObject = _cProjekt;
                    cBilance.ServerSave();
                }
                _cRidiciDokumentace.CommitTransaction();
            }
            catch (Exception)
            {
                // throw; rethrows the original exception with its stack trace after the rollback,
                // so the caller sees the real failure.
                _cRidiciDokumentace.RollbackTransaction();
                throw;
            }
            return id;
        }

        /// <summary>
        /// Re-applies an already stored document to the project. updateBilanceRoky gets null, so
        /// amounts come from the stored cRidiciDokumentaceBilance rows. Harmonogram end dates and
        /// parameter bindings are also updated. The document must already have an ID, because
        /// updateParametry calls ID.ToString().
        /// </summary>
        [MethodSinglAttribute]
        public void OpravDatumSchvaleni(cRidiciDokumentace _cRidiciDokumentace, cProjekt _cProjekt)
        {
            ArrayList arrDokumentace = zmenaDatumuSchvaleni(_cRidiciDokumentace);
            List<cBilanceRoky> list_cBilanceRoky = new List<cBilanceRoky>();
            List<cBilance> list_cBilance = new List<cBilance>();
            updateBilanceRoky(list_cBilanceRoky, list_cBilance, _cRidiciDokumentace, null);
            // Both lists are built from stored rows before the transaction. A bad poradoveCislo in
            // updateParametry throws here, before anything is saved.
            List<cHarmonogram> _list_cHarmonogram = updateRidiciDokumentaceTerminy(_cRidiciDokumentace);
            List<cParametr> _list_cParametr = updateParametry(_cRidiciDokumentace);

            _cRidiciDokumentace.BeginTransaction();

            try
            {
                _cRidiciDokumentace.ServerSave();
                if (_cProjekt != null)
                {
                    _cProjekt.ServerSave();
                }

                // Each harmonogram gets the project as BusinessObject before it is saved, in the
                // same way as the cBilance and cParametr objects below.
                foreach (cHarmonogram _cHarmonogram in _list_cHarmonogram)
                {
                    _cHarmonogram.BusinessObject = _cProjekt;
                    _cHarmonogram.ServerSave();
                }

                if (arrDokumentace != null)
                {
                    foreach (cRidiciDokumentace cDok in arrDokumentace)
                    {
                        if (cDok != null)
                        {
                            cDok.ServerSave();
                        }
                    }
                }

                foreach (cBilance cBilance in list_cBilance)
                {
                    cBilance.BusinessObject = _cProjekt;
                    cBilance.ServerSave();
                }

                foreach (cParametr _cParametr in _list_cParametr)
                {
                    _cParametr.BusinessObject = _cProjekt;
                    _cParametr.ServerSave();
                }

                _cRidiciDokumentace.CommitTransaction();
            }
            catch (Exception)
            {
                _cRidiciDokumentace.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Returns an empty list when the document is not flagged PlatnyProVyhodnoceni. Otherwise
        /// it queries the project's flagged documents, loads each one except the document itself,
        /// and sets its flag to false. Nothing is saved here; the callers save the list inside
        /// their transaction.
        /// </summary>
        private ArrayList zmenaDatumuSchvaleni(cRidiciDokumentace _cRidiciDokumentace)
        {
            ArrayList arrDokumentace = new ArrayList();
            if (_cRidiciDokumentace.PlatnyProVyhodnoceni.ToBoolean())
            {
                Hashtable htFiltr1 = new Hashtable();
                htFiltr1.Add("eProjekt_id", _cRidiciDokumentace.EProjekt_id.ToString());
                htFiltr1.Add("platnyProVyhodnoceni", 1);

                DataTable dtRidiciDokumentacePuvodni = cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentacePuvodni", _cRidiciDokumentace.SessionId, null, htFiltr1);

                foreach (DataRow dr in dtRidiciDokumentacePuvodni.Rows)
                {
                    // The document's own row is skipped by a case-sensitive string compare of IDs.
                    // When ID is null (a new document), every flagged row is taken.
                    if (_cRidiciDokumentace.ID == null || !_cRidiciDokumentace.ID.Equals(dr["id"].ToString()))
                    {
                        cRidiciDokumentace _cRidiciDokumentacePuvodni = new cRidiciDokumentace(_cRidiciDokumentace.SessionId);
                        _cRidiciDokumentacePuvodni.ServerLoad(dr["id"].ToString());
                        _cRidiciDokumentacePuvodni.PlatnyProVyhodnoceni = false;
                        arrDokumentace.Add(_cRidiciDokumentacePuvodni);
                    }
                }
            }
            return arrDokumentace;
        }

        /// <summary>
        /// For every stored term row of the document, it loads the project's cHarmonogram whose
        /// kodRadku equals the row's KodHarmonogram. It copies the row's Dokonceni and
        /// DokonceniZavaznost onto DatumUkonceni and ZavaznostDatumUkonceni. Term rows with no
        /// matching harmonogram are ignored, and when several match only the first is used.
        /// </summary>
        private List<cHarmonogram> updateRidiciDokumentaceTerminy(cRidiciDokumentace _cRidiciDokumentace)
        {
            List<cHarmonogram> _list_cHarmonogram = new List<cHarmonogram>();

            // Documents of TypRD EA8 (any letter case) leave harmonograms untouched and return an
            // empty list.
            if (!_cRidiciDokumentace.TypRD.ToString().Equals("EA8", StringComparison.OrdinalIgnoreCase))
            {
                // upravProSql doubles apostrophes so the ID can sit inside the quoted literal of
                // this filter string.
                DataTable dtRidiciDokumentaceTerminy = cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentaceTerminy", _cRidiciDokumentace.SessionId, "eRidiciDokumentace_id='" + upravProSql(_cRidiciDokumentace.ID) + "'");

                Hashtable htParam = new Hashtable();
                htParam.Add("eProjekt_ID", "");

                foreach (DataRow dr in dtRidiciDokumentaceTerminy.Rows)
                {
                    // Set to the same project ID on every pass; it is the parameter the
                    // _eHarmonogramGrid query is filtered by.
                    htParam["eProjekt_ID"] = _cRidiciDokumentace.EProjekt_id.ToString();
                    DataTable dtHarmonogram = cBaseDataCommunication.VratTabulkuZSQL("_eHarmonogramGrid", _cRidiciDokumentace.SessionId, "K.kodRadku='" + upravProSql(dr["KodHarmonogram"].ToString()) + "'", htParam);

                    if (dtHarmonogram.Rows.Count > 0)
                    {
                        cHarmonogram _cHarmonogram = new cHarmonogram(_cRidiciDokumentace.SessionId);
                        _cHarmonogram.ServerLoad(dtHarmonogram.Rows[0]["id"].ToString());
                        _cHarmonogram.DatumUkonceni = dr["Dokonceni"].ToString();
                        _cHarmonogram.ZavaznostDatumUkonceni = dr["DokonceniZavaznost"].ToString();
                        _list_cHarmonogram.Add(_cHarmonogram);
                    }
                }
            }
            return _list_cHarmonogram;
        }

        /// <summary>
        /// Compares each project cParametr with the document's parameter row of the same name and
        /// poradoveCislo. It returns loaded cParametr objects set to the document's zavaznost,
        /// minHodnota and maxHodnota, but only where they differ. Parameters with no matching
        /// document row stay untouched.
        /// </summary>
        private List<cParametr> updateParametry(cRidiciDokumentace _cRidiciDokumentace)
        {
            List<cParametr> _list_cParametr = new List<cParametr>();

            decimal rdMinHodnota = 0;
            decimal rdMaxHodnota = 0;
            decimal minHodnota = 0;
            decimal maxHodnota = 0;
            int poradoveCislo = 0;

            DataTable dtRidiciDokumentaceParametr = cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentaceParametr", _cRidiciDokumentace.SessionId, string.Format(" eRidiciDokumentace_id = '{0}' ", upravProSql(_cRidiciDokumentace.ID.ToString())));
            DataView dv = new DataView(dtRidiciDokumentaceParametr);
            // FindRows searches by the sort columns in order, so the key array below must be name
            // first and then poradoveCislo as an int.
            dv.Sort = "parametrNazev, poradoveCislo";

            Hashtable htParam = new Hashtable();
            htParam.Add("eProjekt_ID", _cRidiciDokumentace.EProjekt_id.ToString());
            DataTable dtRodicovskyParam = cBaseDataCommunication.VratTabulkuZSQL("_eParametr", _cRidiciDokumentace.SessionId, null, htParam);
            DataRowView[] drV = null;
            foreach (DataRow _parentRow in dtRodicovskyParam.Rows)
            {
                // A project parameter whose poradoveCislo is empty or not an integer throws. This
                // aborts the whole calling operation before its transaction begins.
                if (int.TryParse(_parentRow["poradoveCislo"].ToString(), out poradoveCislo))
                {
                    drV = dv.FindRows(new object[] { _parentRow["parametr"].ToString(), poradoveCislo });
                }
                else
                {
                    throw new Exception("Pořadové číslo není vyplněno nebo není typu integer.");
                }

                if (drV.Length > 0)
                {
                    rdMinHodnota = 0;
                    rdMaxHodnota = 0;
                    minHodnota = 0;
                    maxHodnota = 0;
                    // A failed TryParse leaves 0, so an empty limit on either side compares as 0.
                    decimal.TryParse(_parentRow["minHodnota"].ToString(), out minHodnota);
                    decimal.TryParse(_parentRow["maxHodnota"].ToString(), out maxHodnota);
                    decimal.TryParse(drV[0]["minHodnota"].ToString(), out rdMinHodnota);
                    decimal.TryParse(drV[0]["maxHodnota"].ToString(), out rdMaxHodnota);
                    // Worked case: parent "int" 10..20 against document "int" 10..25 differs in
                    // max, so the parameter is updated to 10..25. If both zavaznost values are
                    // equal and not "int", differing limits are ignored.
                    if (_parentRow["zavaznost"].ToString() != drV[0]["zavaznost"].ToString() || (_parentRow["zavaznost"].ToString() == "int" && (rdMinHodnota != minHodnota || rdMaxHodnota != maxHodnota)))
                    {
                        cParametr _cParametr = new cParametr(_cRidiciDokumentace.SessionId);
                        _cParametr.ServerLoad(_parentRow["id"].ToString());
                        _cParametr.Zavaznost = drV[0]["zavaznost"].ToString();
                        _cParametr.MinHodnota = rdMinHodnota;
                        _cParametr.MaxHodnota = rdMaxHodnota;
                        _list_cParametr.Add(_cParametr);
                    }
                }
            }
            return _list_cParametr;
        }

        /// <summary>
        /// Fills the two lists passed in; nothing is saved here. For TypRD N2 it zeroes amounts.
        /// For a document flagged PlatnyProVyhodnoceni it sets each year row's Dokumentace to the
        /// document's summed amount for that year and line key, and updates cBilance zavaznost and
        /// limits. Any other document leaves both lists empty.
        /// </summary>
        private void updateBilanceRoky(List<cBilanceRoky> _list_cBilanceRoky, List<cBilance> _list_cBilance, cRidiciDokumentace _cRidiciDokumentace, cRidiciDokumentaceBilance[] _poleRidiciDokumentace)
        {
            // For type N2 every nonzero document amount of the project is set to 0. _list_cBilance
            // gets only the budget lines that hold these year rows.
            if (_cRidiciDokumentace.TypRD.ToUpper() == "N2")
            {
                DataTable dt_cBilanceRoky = getTableBilanceRoky(_cRidiciDokumentace);

                foreach (DataRow dr in dt_cBilanceRoky.Rows)
                {
                    decimal dokumentace = Convert.ToDecimal(dr["dokumentace"]);
                    if (dokumentace != 0)
                    {
                        cBilanceRoky _cBilanceRoky = new cBilanceRoky(_cRidiciDokumentace.SessionId);
                        _cBilanceRoky.ServerLoad(dr["id"].ToString());
                        _cBilanceRoky.Dokumentace = 0;
                        _list_cBilanceRoky.Add(_cBilanceRoky);
                        cBilance _cBilance = _list_cBilance.Find(b => string.Compare(b.ID, _cBilanceRoky.EBilance_id.ToString(), true) == 0);
                        if (_cBilance == null)
                        {
                            _cBilance = new cBilance(_cRidiciDokumentace.SessionId);
                            _cBilance.ServerLoad(_cBilanceRoky.EBilance_id.ToString());
                            _list_cBilance.Add(_cBilance);
                        }
                        _cBilance.AddRok(_cBilanceRoky);
                    }
                }
            }
            else if (_cRidiciDokumentace.PlatnyProVyhodnoceni.ToBoolean())
            {
                Dictionary<string, decimal> dic_castkaRKoduradku0 = new Dictionary<string, decimal>();
                Dictionary<string, decimal> dic_castkaRKoduradku1 = new Dictionary<string, decimal>();
                Dictionary<string, decimal> dic_castkaRKoduradku2 = new Dictionary<string, decimal>();
                Dictionary<string, decimal> dic_castkaRKoduradku3 = new Dictionary<string, decimal>();
                Dictionary<string, decimal> dic_castkaRKoduradku4 = new Dictionary<string, decimal>();
                Dictionary<string, decimal> dic_castkaRKoduradku5 = new Dictionary<string, decimal>();

                // Keyed by eBilance_id; these hold the first zavaznost, minHodnota and maxHodnota
                // seen for each cBilance.
                Dictionary<string, string> dic_zavaznostBilance = new Dictionary<string, string>();
                Dictionary<string, decimal> dic_minBilance = new Dictionary<string, decimal>();
                Dictionary<string, decimal> dic_maxBilance = new Dictionary<string, decimal>();

                decimal minHodnota = 0;
                decimal maxHodnota = 0;
                decimal castka = 0;
                decimal castka1 = 0;
                decimal castka2 = 0;
                decimal castka3 = 0;
                decimal castka4 = 0;
                decimal castka5 = 0;

                if (_poleRidiciDokumentace == null)
                {
                    DataTable dt_cRidiciDokumentaceBilance = cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentaceBilance", _cRidiciDokumentace.SessionId, string.Format(" eRidiciDokumentace_id = '{0}' ", upravProSql(_cRidiciDokumentace.ID)));

                    foreach (DataRow dr in dt_cRidiciDokumentaceBilance.Rows)
                    {
                        minHodnota = 0;
                        maxHodnota = 0;
                        castka = 0;
                        castka1 = 0;
                        castka2 = 0;
                        castka3 = 0;
                        castka4 = 0;
                        castka5 = 0;

                        decimal.TryParse(dr["minHodnota"].ToString(), out minHodnota);
                        decimal.TryParse(dr["maxHodnota"].ToString(), out maxHodnota);
                        decimal.TryParse(dr["castkaR"].ToString(), out castka);
                        decimal.TryParse(dr["castkaR1"].ToString(), out castka1);
                        decimal.TryParse(dr["castkaR2"].ToString(), out castka2);
                        decimal.TryParse(dr["castkaR3"].ToString(), out castka3);
                        decimal.TryParse(dr["castkaR4"].ToString(), out castka4);
                        decimal.TryParse(dr["castkaR5"].ToString(), out castka5);

                        nactiCastkuRKodyRadku(dr["kodRadku"].ToString(), dic_castkaRKoduradku0, dic_castkaRKoduradku1, dic_castkaRKoduradku2, dic_castkaRKoduradku3, dic_castkaRKoduradku4, dic_castkaRKoduradku5, dr["eKodyRadku_id"].ToString(), dr["kodDruhoveTrideni"].ToString(), dr["spolufinancovani"].ToString(), dr["ucelovyZnak"].ToString(), dr["cRSPKodyUcel_id"].ToString(), dr["cRSPKodyZdroj_id"].ToString(), dr["eKodyOdvetvoveTrideni_id"].ToString(), castka, castka1, castka2, castka3, castka4, castka5, dic_zavaznostBilance, dr["eBilance_id"].ToString(), dr["zavaznost"].ToString(), dic_minBilance, dic_maxBilance, minHodnota, maxHodnota);
                    }
                }
                else
                {
                    foreach (cRidiciDokumentaceBilance _cRidiciDokumentaceBilance in _poleRidiciDokumentace)
                    {
                        minHodnota = 0;
                        maxHodnota = 0;
                        // A null MinHodnota or MaxHodnota counts as 0, matching the TryParse
                        // fallback used for stored rows.
                        if (!_cRidiciDokumentaceBilance.MinHodnota.IsNull)
                        {
                            minHodnota = _cRidiciDokumentaceBilance.MinHodnota.ToDecimal();
                        }
                        if (!_cRidiciDokumentaceBilance.MaxHodnota.IsNull)
                        {
                            maxHodnota = _cRidiciDokumentaceBilance.MaxHodnota.ToDecimal();
                        }
                        nactiCastkuRKodyRadku(_cRidiciDokumentaceBilance.KodRadku.ToString(), dic_castkaRKoduradku0, dic_castkaRKoduradku1, dic_castkaRKoduradku2, dic_castkaRKoduradku3, dic_castkaRKoduradku4, dic_castkaRKoduradku5, _cRidiciDokumentaceBilance.EKodyRadku_id.ToString(), _cRidiciDokumentaceBilance.KodDruhoveTrideni.ToString(), _cRidiciDokumentaceBilance.Spolufinancovani.ToString(), _cRidiciDokumentaceBilance.UcelovyZnak.ToString(), _cRidiciDokumentaceBilance.CRSPKodyUcel_id.ToString(), _cRidiciDokumentaceBilance.CRSPKodyZdroj_id.ToString(), _cRidiciDokumentaceBilance.EKodyOdvetvoveTrideni_id.ToString(), _cRidiciDokumentaceBilance.CastkaR.ToDecimal(), _cRidiciDokumentaceBilance.CastkaR1.ToDecimal(), _cRidiciDokumentaceBilance.CastkaR2.ToDecimal(), _cRidiciDokumentaceBilance.CastkaR3.ToDecimal(), _cRidiciDokumentaceBilance.CastkaR4.ToDecimal(), _cRidiciDokumentaceBilance.CastkaR5.ToDecimal(), dic_zavaznostBilance, _cRidiciDokumentaceBilance.EBilance_id.ToString(), _cRidiciDokumentaceBilance.Zavaznost.ToString(), dic_minBilance, dic_maxBilance, minHodnota, maxHodnota);
                    }
                }

                DataTable dt_cBilanceRoky = getTableBilanceRoky(_cRidiciDokumentace);

                cProjekt _cProjekt = new cProjekt(_cRidiciDokumentace.SessionId);
                _cProjekt.ServerLoad(_cRidiciDokumentace.EProjekt_id.ToString());
                // Year offsets are counted from the year returned for the project's chapter
                // (EKodyKapitola_id).
                int rokKapitoly = cIsprofinMain.VratRok(_cRidiciDokumentace.SessionId, _cProjekt.EKodyKapitola_id);

                int rok = 0, poradi = 0;

                foreach (DataRow dr in dt_cBilanceRoky.Rows)
                {
                    // The key is built from the same seven values, in the same order, as in
                    // nactiCastkuRKodyRadku. Otherwise year rows would never find their summed
                    // amounts.
                    string eKodyRadku_id = RDLUtils.VytvoreniKliceProUnikatnostRadkuRidiciDokumentace(dr["eKodyRadku_id"].ToString(), dr["kodPolozky"].ToString(), dr["spolufinancovani"].ToString(), dr["kodUcelovyZnak"].ToString(), dr["cRSPKodyUcel_id"].ToString(), dr["cRSPKodyZdroj_id"].ToString(), dr["eKodyOdvetvoveTrideni_id"].ToString());
                    rok = Convert.ToInt32(dr["rok"]);
                    // Worked case: if the chapter year is Y and the row year is Y+2, poradi is 2
                    // and the CastkaR2 sums are used. Rows before Y or after Y+5 match no case and
                    // are left unchanged.
                    poradi = rok - rokKapitoly;
                    Dictionary<string, decimal> _dic_castkaRxKoduradku = null;
                    switch (poradi)
                    {
                        case 0:
                            _dic_castkaRxKoduradku = dic_castkaRKoduradku0;
                            break;
                        case 1:
                            _dic_castkaRxKoduradku = dic_castkaRKoduradku1;
                            break;
                        case 2:
                            _dic_castkaRxKoduradku = dic_castkaRKoduradku2;
                            break;
                        case 3:
                            _dic_castkaRxKoduradku = dic_castkaRKoduradku3;
                            break;
                        case 4:
                            _dic_castkaRxKoduradku = dic_castkaRKoduradku4;
                            break;
                        case 5:
                            _dic_castkaRxKoduradku = dic_castkaRKoduradku5;
                            break;
                        default:
                            break;
                    }
                    if (_dic_castkaRxKoduradku != null)
                    {
                        opravBilanceRoky(ref _list_cBilanceRoky, _cRidiciDokumentace, _dic_castkaRxKoduradku, dr, eKodyRadku_id);
                    }
                }

                // Every cBilance of the project is loaded into the list, changed or not, so each
                // changed year row has a parent to be attached to and saved through.
                DataTable dt_cBilance = getTableBilance(_cRidiciDokumentace);
                bool nal = false;
                foreach (DataRow dr in dt_cBilance.Rows)
                {
                    nal = false;
                    string eBilance_id = dr["id"].ToString();
                    if (dic_zavaznostBilance.ContainsKey(eBilance_id))
                    {
                        string hodnota_v_bilanci = dic_zavaznostBilance[eBilance_id];
                        string hodnota_v_db = dr["zavaznost"].ToString();
                        // A zavaznost of "int" always takes the document's limits, even if they
                        // are equal to the stored ones; any other value is updated only when it
                        // differs.
                        if (hodnota_v_bilanci != hodnota_v_db || hodnota_v_bilanci == "int")
                        {
                            cBilance _cBilance = new cBilance(_cRidiciDokumentace.SessionId);
                            _cBilance.ServerLoad(eBilance_id);
                            _cBilance.Zavaznost = hodnota_v_bilanci;
                            // These lookups cannot miss, because nactiCastkuRKodyRadku adds an
                            // eBilance_id to all three dictionaries in the same call.
                            _cBilance.MinHodnota = dic_minBilance[eBilance_id];
                            _cBilance.MaxHodnota = dic_maxBilance[eBilance_id];
                            _list_cBilance.Add(_cBilance);
                            nal = true;
                        }
                    }
                    if (!nal)
                    {
                        cBilance _cBilance = new cBilance(_cRidiciDokumentace.SessionId);
                        _cBilance.ServerLoad(eBilance_id);
                        _list_cBilance.Add(_cBilance);
                        nal = false;
                    }
                }

                bool nasel_radek_bilance = false;

                // Attaches each changed year row to every cBilance whose ID matches its
                // EBilance_id, ignoring case. A year row with no matching cBilance throws, and the
                // caller saves nothing.
                foreach (cBilanceRoky _cBilanceRoky in _list_cBilanceRoky)
                {
                    foreach (cBilance _cBilance in _list_cBilance)
                    {
                        if (string.Compare(_cBilance.ID, _cBilanceRoky.EBilance_id.ToString(), true) == 0)
                        {
                            _cBilance.AddRok(_cBilanceRoky);
                            nasel_radek_bilance = true;
                        }
                    }
                    if (!nasel_radek_bilance)
                    {
                        throw new Exception("Nenašel se řádek bilance");
                    }
                    // Reset so the next year row is checked on its own.
                    nasel_radek_bilance = false;
                }
            }
        }

        /// <summary>
        /// Adds a loaded cBilanceRoky to the list only when the key has a summed amount and that
        /// amount differs from the stored Dokumentace. Worked case: stored 100 against a sum of 150
        /// gives a row set to 150; a key with no sum leaves the row unchanged.
        /// </summary>
        private void opravBilanceRoky(ref List<cBilanceRoky> _list_cBilanceRoky, cRidiciDokumentace _cRidiciDokumentace, Dictionary<string, decimal> _dic_castkaRxKoduradku, DataRow dr, string _eKodyRadku_id)
        {
            if (_dic_castkaRxKoduradku.ContainsKey(_eKodyRadku_id))
            {
                decimal dokumentace = Convert.ToDecimal(dr["dokumentace"]);
                decimal castkaRx = _dic_castkaRxKoduradku[_eKodyRadku_id];

                if (dokumentace != castkaRx)
                {
                    cBilanceRoky _cBilanceRoky = new cBilanceRoky(_cRidiciDokumentace.SessionId);
                    _cBilanceRoky.ServerLoad(dr["id"].ToString());
                    _cBilanceRoky.Dokumentace = castkaRx;
                    _list_cBilanceRoky.Add(_cBilanceRoky);
                }
            }
        }

        /// <summary>
        /// Year rows of the project; the project ID is passed as a query parameter rather than
        /// spliced into a filter string.
        /// </summary>
        private DataTable getTableBilanceRoky(cRidiciDokumentace _cRidiciDokumentace)
        {
            Hashtable htFiltr = new Hashtable();
            htFiltr.Add("eProjekt_ID", _cRidiciDokumentace.EProjekt_id.ToString());

            DataTable dt_cBilanceRoky = cBaseDataCommunication.VratTabulkuZSQL("_eBilanceRokyRidiciDokumentace", _cRidiciDokumentace.SessionId, null, htFiltr);

            return dt_cBilanceRoky;
        }

        /// <summary>
        /// All cBilance rows of the project, filtered through a quoted literal built with
        /// upravProSql.
        /// </summary>
        private DataTable getTableBilance(cRidiciDokumentace _cRidiciDokumentace)
        {
            DataTable dt_cBilance = cBaseDataCommunication.VratTabulkuZSQL("_eBilance", _cRidiciDokumentace.SessionId, string.Format(" eProjekt_ID = '{0}' ", upravProSql(_cRidiciDokumentace.EProjekt_id.ToString())));

            return dt_cBilance;
        }

        /// <summary>
        /// Doubles each apostrophe so the value fits inside a single-quoted literal; for example
        /// a'b becomes a''b. Null is returned as null.
        /// </summary>
        private static string upravProSql(string hodnota)
        {
            return hodnota == null ? hodnota : hodnota.Replace("'", "''");
        }

        /// <summary>
        /// Adds one bilance row's six yearly amounts to the per-key sums and records its cBilance's
        /// zavaznost and limits. Rows whose kodRadku contains S in any letter case contribute
        /// nothing, not even zavaznost.
        /// </summary>
        private void nactiCastkuRKodyRadku(string _kodRadku, Dictionary<string, decimal> _dic_castkaRKoduradku, Dictionary<string, decimal> _dic_castkaR1Koduradku, Dictionary<string, decimal> _dic_castkaR2Koduradku, Dictionary<string, decimal> _dic_castkaR3Koduradku, Dictionary<string, decimal> _dic_castkaR4Koduradku, Dictionary<string, decimal> _dic_castkaR5Koduradku, string _eKodyRadku_id, string _rpd, string _spolufinancovani, string _ucelovyZnak, string _cRSPKodyUcel_id, string _cRSPKodyZdroj_id, string _eKodyOdvetvoveTrideni_id, decimal _castka, decimal _castka1, decimal _castka2, decimal _castka3, decimal _castka4, decimal _castka5, Dictionary<string, string> _dic_zavaznostBilance, string _eBilance_id, string _zavaznost, Dictionary<string, decimal> _dic_minBilance, Dictionary<string, decimal> _dic_maxBilance, decimal _min, decimal _max)
        {
            if (!_kodRadku.ToUpper().Contains(@"S"))
            {
                string eKodyRadkuJedinecnaHodnota = RDLUtils.VytvoreniKliceProUnikatnostRadkuRidiciDokumentace(_eKodyRadku_id, _rpd, _spolufinancovani, _ucelovyZnak, _cRSPKodyUcel_id, _cRSPKodyZdroj_id, _eKodyOdvetvoveTrideni_id);
                // Rows sharing a key add up: amounts 100 and 50 for the same key and year give
                // 150, which opravBilanceRoky then compares with the stored Dokumentace.
                if (!_dic_castkaRKoduradku.ContainsKey(eKodyRadkuJedinecnaHodnota))
                {
                    _dic_castkaRKoduradku.Add(eKodyRadkuJedinecnaHodnota, _castka);
                }
                else
                {
                    _dic_castkaRKoduradku[eKodyRadkuJedinecnaHodnota] = _dic_castkaRKoduradku[eKodyRadkuJedinecnaHodnota] + _castka;
                }
                if (!_dic_castkaR1Koduradku.ContainsKey(eKodyRadkuJedinecnaHodnota))
                {
                    _dic_castkaR1Koduradku.Add(eKodyRadkuJedinecnaHodnota, _castka1);
                }
                else
                {
                    _dic_castkaR1Koduradku[eKodyRadkuJedinecnaHodnota] = _dic_castkaR1Koduradku[eKodyRadkuJedinecnaHodnota] + _castka1;
                }
                if (!_dic_castkaR2Koduradku.ContainsKey(eKodyRadkuJedinecnaHodnota))
                {
                    _dic_castkaR2Koduradku.Add(eKodyRadkuJedinecnaHodnota, _castka2);
                }
                else
                {
                    _dic_castkaR2Koduradku[eKodyRadkuJedinecnaHodnota] = _dic_castkaR2Koduradku[eKodyRadkuJedinecnaHodnota] + _castka2;
                }
                if (!_dic_castkaR3Koduradku.ContainsKey(eKodyRadkuJedinecnaHodnota))
                {
                    _dic_castkaR3Koduradku.Add(eKodyRadkuJedinecnaHodnota, _castka3);
                }
                else
                {
                    _dic_castkaR3Koduradku[eKodyRadkuJedinecnaHodnota] = _dic_castkaR3Koduradku[eKodyRadkuJedinecnaHodnota] + _castka3;
                }
                if (!_dic_castkaR4Koduradku.ContainsKey(eKodyRadkuJedinecnaHodnota))
                {
                    _dic_castkaR4Koduradku.Add(eKodyRadkuJedinecnaHodnota, _castka4);
                }
                else
                {
                    _dic_castkaR4Koduradku[eKodyRadkuJedinecnaHodnota] = _dic_castkaR4Koduradku[eKodyRadkuJedinecnaHodnota] + _castka4;
                }
                if (!_dic_castkaR5Koduradku.ContainsKey(eKodyRadkuJedinecnaHodnota))
                {
                    _dic_castkaR5Koduradku.Add(eKodyRadkuJedinecnaHodnota, _castka5);
                }
                else
                {
                    _dic_castkaR5Koduradku[eKodyRadkuJedinecnaHodnota] = _dic_castkaR5Koduradku[eKodyRadkuJedinecnaHodnota] + _castka5;
                }
                // The first row seen for a cBilance wins; later rows with other zavaznost or
                // limits do not overwrite it.
                if (!_dic_zavaznostBilance.ContainsKey(_eBilance_id))
                {
                    _dic_zavaznostBilance.Add(_eBilance_id, _zavaznost);
                }
                if (!_dic_minBilance.ContainsKey(_eBilance_id))
                {
                    _dic_minBilance.Add(_eBilance_id, _min);
                }
                if (!_dic_maxBilance.ContainsKey(_eBilance_id))
                {
                    _dic_maxBilance.Add(_eBilance_id, _max);
                }
            }
        }
    }
}

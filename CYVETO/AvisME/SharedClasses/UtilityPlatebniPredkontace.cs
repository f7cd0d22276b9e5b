/*
 * Builds the parameter object that starts a payment pre-posting for one source document, with the
 * path chosen by an agenda code. The single static method first checks an execute right picked
 * from the agenda. Received or issued invoice-type documents are then loaded, validated and
 * summarised through the proxy classes. Contracts, requests, orders, payment calendars and
 * calendar lines are loaded and summarised with a zero amount or the line amount. Failed checks
 * are reported to the user with message boxes. The caller gets null when access is refused,
 * validation fails or the agenda code matches no path.
 */
using CYVETO.AvisME.Fakturace;
using CYVETO.AvisME.PodvojneUcetnictvi;
using CYVETO.AvisME.SmlouvyAObjednavky;
using CYVETO.AvisME.StykSBankou;
using CYVETO.MileRio;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.WinControls.Basic;
using System;
using System.Data;
using System.Windows.Forms;

namespace CYVETO.AvisME.SharedClasses
{
    /// <summary>
    /// Has only a static method and no fields, so nothing is kept between calls; all input comes
    /// from the arguments and Session.Current.
    /// </summary>
    public class UtilityPlatebniPredkontace
    {

        /// <summary>
        /// Vytvoření platebních předkontací
        /// Parametr cPlatba_id je předáván pokud je plba vytvářená z agendy platby k úhradě
        /// </summary>
        /// <param name="idPrvotnihoDokladu">ID prvotního dokladu</param>
        /// <param name="cPlatba_id">ID platby</param>
        /// <param name="Agenda_id">Agenda pro kterou se založuje platební předkontace</param>
        public static ParametrProPredDoklady VytvorPlatebniPredkontace(String idPrvotnihoDokladu, string cPlatba_id, String Agenda_id)
        {
            // Stays null until a path builds it, so every early return, and any agenda that
            // matches no block, hands null to the caller.
            ParametrProPredDoklady novySeznamParamtru = null;

            // Non-empty default that is kept for any agenda not listed in the switch below, so the
            // rights check still runs, with this value as the right name.
            String povoleniPrava = "NESMYSL";
            String KodRealDokladu;
            decimal CastkaPlatby;

            switch (Agenda_id)
            {
                case "FA_PRIJATE_FAKTURY":
                case "FA_ZALOHOVE_LISTY":
                case "FA_PRIJATE_ZALOHY":
                case "FA_OSTATNI_PLATBY":
                case "AC_ZAVAZKY_ZALOZENI":
                    povoleniPrava = "cFaPrijatyDoklad_metoda_predkontaceP";
                    break;
                case "FA_VYDANE_FAKTURY":
                case "FA_VYDANE_ZALOHY":
                case "FA_OSTATNI_PRIJMY":
                case "FA_VYDANE_ZALOHOVE_LISTY":
                case "AC_POHLEDAVKY_ZALOZENI":
                    povoleniPrava = "cFaVydanyDoklad_metoda_predkontaceP";
                    break;
            }

            // Every value povoleniPrava can hold here is non-empty, so this test always passes and
            // the rights check runs for every agenda.
            if (povoleniPrava.Length > 0)
            {
                // A refused right shows a message and returns null before any document or period
                // is loaded.
                if (!MileRio.Session.Current.Rights.IsAccessExecute(povoleniPrava))
                {
                    AvMessageBox.Show("Přístup k funkci odmítnut.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return novySeznamParamtru;
                }
            }

            // IndexOf on the pipe-joined list matches any Agenda_id that occurs as a substring of
            // it, so each case label of the switch below passes this test.
            if ("FA_ZALOHOVE_LISTY|FA_PRIJATE_FAKTURY|FA_PRIJATE_ZALOHY|FA_OSTATNI_PLATBY|FA_VYDANE_FAKTURY|FA_VYDANE_ZALOHY|FA_OSTATNI_PRIJMY|FA_VYDANE_ZALOHOVE_LISTY|AC_POHLEDAVKY_ZALOZENI|AC_ZAVAZKY_ZALOZENI".IndexOf(Agenda_id) > -1)
            {
                IcFaDoklad fadoklad = null;
                // Reads the FA periods with stav '0' and keeps the first row's obdobi; with no
                // such row obdobi stays empty, and ObdobiInfo later reports that no period is
                // assigned.
                String obdobi = ""; String Filter = "stav = '0'";
                DataTable dtObodobi = cBaseDataCommunication.VratTabulkuZSQL("cFaObdobi", Session.Current.ID, Filter);
                if (dtObodobi.Rows.Count > 0)
                    obdobi = dtObodobi.Rows[0]["obdobi"].ToString();

                // Chooses the received or issued document class with the same agenda grouping used
                // for the rights check, and the same grouping is used again for the casts further
                // down.
                switch (Agenda_id)
                {
                    case "FA_PRIJATE_FAKTURY":
                    case "FA_PRIJATE_ZALOHY":
                    case "FA_OSTATNI_PLATBY":
                    case "FA_ZALOHOVE_LISTY":
                    case "AC_ZAVAZKY_ZALOZENI":
                        fadoklad = new cFaPrijatyDoklad(Session.Current.ID);
                        break;
                    case "FA_VYDANE_FAKTURY":
                    case "FA_VYDANE_ZALOHY":
                    case "FA_OSTATNI_PRIJMY":
                    case "FA_VYDANE_ZALOHOVE_LISTY":
                    case "AC_POHLEDAVKY_ZALOZENI":
                        fadoklad = new cFaVydanyDoklad(Session.Current.ID);
                        break;
                }
                // ClientLoad returns the loaded document, which replaces the empty instance; every
                // value read below comes from this loaded object.
                fadoklad = (IcFaDoklad)fadoklad.ClientLoad(idPrvotnihoDokladu);

                // LzePlatebni is told whether a payment id was supplied and returns an empty
                // string when a payment pre-posting may be created, otherwise a reason text.
                string vysledek = cFaDokladSingl_Proxy.LzePlatebni(fadoklad, cPlatba_id != null);
                if (vysledek != "")
                {
                    // A reason containing "Existuje více plateb" gets a fixed message directing
                    // the user to the Platby k úhradě agenda; any other reason is appended to a
                    // generic message. Either way null is returned.
                    AvMessageBox.Show(vysledek.Contains("Existuje více plateb") ? "K prvotnímu dokladu existuje více plateb, platební předkontace lze vytvořit pouze v agendě Platby k úhradě." : "Nejsou splněny podmínky pro vytvoření platební předkontace: " + vysledek, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return novySeznamParamtru;
                }

                // State ids looked up by the letters "U" and "T" for this document; only the
                // no-payment branch below compares the document state against them.
                string idStavUhrazenRadek = cFaDokladSingl_Proxy.GetIdStavu("U", fadoklad);
                string idStavZauctovan = cFaDokladSingl_Proxy.GetIdStavu("T", fadoklad);
                string CPlatba_Stav_Id = "";

                // The amount is read through IDokladProVytvoreniPlateb, so the loaded document
                // must implement that interface or the cast throws.
                CastkaPlatby = ((IDokladProVytvoreniPlateb)fadoklad).CastkaPlatby.ToDecimal();

                KodRealDokladu = fadoklad.KodRealDokladu.ToString();
                // Label shown for the document, for example code "X" and number "17" give "X:17".
                string PopisekDokladu = KodRealDokladu + ":" + fadoklad.Cislo.ToString();

                string NameDok = fadoklad.SQLObjectName;

                // The amounts, rate and currency are copied from the document right after
                // construction, so later code sees them already set.
                novySeznamParamtru = new ParametrProPredDoklady(idPrvotnihoDokladu, NameDok, KodRealDokladu, CastkaPlatby, true);
                novySeznamParamtru.CastaCM = fadoklad.UhradaCM.ToDecimal();
                novySeznamParamtru.Kurz = fadoklad.Kurz.ToDecimal();
                novySeznamParamtru.CMena_id = fadoklad.CMena_id.ToGuid();
                // DatumKurzu is copied only when the document has one; otherwise whatever the
                // constructor set is left in place.
                if (!fadoklad.DatumKurzu.IsNull)
                    novySeznamParamtru.DatumKurzu = fadoklad.DatumKurzu.ToDateTime();

                // Every branch reads the document state. The note is filled only under IsPeltaVan:
                // from UcelPlatby for received invoices and advance sheets, and from Poznamka for
                // the rest.
                switch (Agenda_id)
                {
                    case "FA_PRIJATE_FAKTURY":
                        CPlatba_Stav_Id = ((cFaPrijatyDoklad)fadoklad).CFaPrijatyDokladStav_id.ToString();
                        if (ApplicationIdentifiers.IsPeltaVan())
                        {
                            novySeznamParamtru.Poznamka = ((cFaPrijatyDoklad)fadoklad).UcelPlatby.ToString();
                        }
                        break;
                    case "FA_PRIJATE_ZALOHY":
                    case "FA_OSTATNI_PLATBY":
                    case "AC_ZAVAZKY_ZALOZENI":
                        CPlatba_Stav_Id = ((cFaPrijatyDoklad)fadoklad).CFaPrijatyDokladStav_id.ToString();
                        if (ApplicationIdentifiers.IsPeltaVan())
                        {
                            novySeznamParamtru.Poznamka = ((cFaPrijatyDoklad)fadoklad).Poznamka.ToString();
                        }
                        break;
                    case "FA_ZALOHOVE_LISTY":
                        CPlatba_Stav_Id = ((cFaPrijatyDoklad)fadoklad).CFaPrijatyDokladStav_id.ToString();
                        if (ApplicationIdentifiers.IsPeltaVan())
                        {
                            novySeznamParamtru.Poznamka = ((cFaPrijatyDoklad)fadoklad).UcelPlatby.ToString();
                        }
                        break;
                    case "FA_VYDANE_FAKTURY":
                    case "FA_VYDANE_ZALOHY":
                    case "FA_OSTATNI_PRIJMY":
                    case "FA_VYDANE_ZALOHOVE_LISTY":
                    case "AC_POHLEDAVKY_ZALOZENI":
                        CPlatba_Stav_Id = ((cFaVydanyDoklad)fadoklad).CFaVydanyDokladStav_id.ToString();
                        if (ApplicationIdentifiers.IsPeltaVan())
                        {
                            novySeznamParamtru.Poznamka = ((cFaVydanyDoklad)fadoklad).Poznamka.ToString();
                        }
                        break;
                }

                // Read-only is decided in two ways. Without a payment id, the document's own state
                // must equal the "T" or "U" state id. With a payment id, the payment is loaded and
                // its state compared with the payment state for "U".
                if (cPlatba_id == null)
                {
                    if (CPlatba_Stav_Id == idStavZauctovan || CPlatba_Stav_Id == idStavUhrazenRadek)
                        novySeznamParamtru.IsAgendaReadOnly = true;
                }
                else
                {
                    cPlatba Platba = new cPlatba(Session.Current.ID);
                    Platba = (cPlatba)Platba.ClientLoad(cPlatba_id);
                    string Platba_Stav_Id = cPlatbaSingl_Proxy.GetCPlatbaStavZPismenka("U", Session.Current.ID);
                    if (Platba.CPlatbaStav_id.ToString() == Platba_Stav_Id)
                        novySeznamParamtru.IsAgendaReadOnly = true;
                }

                novySeznamParamtru.PopisekDokladu = PopisekDokladu;
                novySeznamParamtru.CPobocka_id = fadoklad.CPobocka_id.ToString();

                // The accounting date is the due date, or the issue date when no due date is set.
                var dt = fadoklad.DatumSplatnosti;
                if (fadoklad.DatumSplatnosti.IsNull)
                {
                    dt = fadoklad.DatumVystaveni;
                }
                novySeznamParamtru.DatumUcPripadu = dt;

                // ObdobiNastrel is the two-digit year followed by a zero-padded month. For
                // example, 15 March 2024 gives "24" + "03" = "2403", and October gives month "10"
                // with no padding.
                string prvniCast = dt.ToDateTime().Year.ToString().Substring(2, 2);
                string druhaCast = (dt.ToDateTime().Month <= 9 ? "0" : "") + dt.ToDateTime().Month;
                novySeznamParamtru.ObdobiNastrel = prvniCast + druhaCast;
                novySeznamParamtru.Obdobi = obdobi;
                // Only the label text changes with an empty period; Obdobi itself is still set to
                // the empty string.
                novySeznamParamtru.ObdobiInfo = (!string.IsNullOrEmpty(obdobi) ? "Období modulu FA: " + obdobi : "Období modulu FA: není přiřazeno");
                // Keeps the payment id, which may be null, so the caller can tell which of the two
                // read-only rules applied.
                novySeznamParamtru.CPlatba_id = cPlatba_id;

                if (Agenda_id == "FA_PRIJATE_FAKTURY" ||
                    Agenda_id == "FA_PRIJATE_ZALOHY" ||
                    Agenda_id == "FA_OSTATNI_PLATBY" ||
                    Agenda_id == "FA_ZALOHOVE_LISTY" ||
                    Agenda_id == "AC_ZAVAZKY_ZALOZENI")
                {
                    // The VAT rate comes from the received-document rows for the same five agendas
                    // that created a cFaPrijatyDoklad above.
                    novySeznamParamtru.SazbaDph = cFaPrijatyDokladSingl_Proxy.VratSazbuRadku(fadoklad.ID, fadoklad.SessionId);
                }

                if (Agenda_id == "FA_VYDANE_FAKTURY" ||
                    Agenda_id == "FA_VYDANE_ZALOHY" ||
                    Agenda_id == "FA_VYDANE_ZALOHOVE_LISTY" ||
                    Agenda_id == "FA_OSTATNI_PRIJMY" ||
                    Agenda_id == "AC_POHLEDAVKY_ZALOZENI")
                {
                    // The issued agendas read the rate from the issued-document rows instead.
                    novySeznamParamtru.SazbaDph = cFaVydanyDokladSingl_Proxy.VratSazbuRadku(fadoklad.ID, fadoklad.SessionId);
                }

                // Only these three issued agendas copy the employee; the issued advance agendas
                // leave CZamestnanec_id unset.
                if (Agenda_id == "FA_VYDANE_FAKTURY" ||
                    Agenda_id == "FA_OSTATNI_PRIJMY" ||
                    Agenda_id == "AC_POHLEDAVKY_ZALOZENI")
                {
                    novySeznamParamtru.CZamestnanec_id = ((cFaVydanyDoklad)fadoklad).CZamestnanec_id.ToString();
                }

            }


            // Contract billing stage path. It replaces any parameter built above and returns
            // immediately, so none of the later SO_ blocks run for such an agenda.
            if (Agenda_id.IndexOf("SO_SFE") > -1)
            {
                KodRealDokladu = "SML";
                CastkaPlatby = 0;
                cSmlouva CSm1 = new cSmlouva(Session.Current.ID);
                CSm1 = (cSmlouva)CSm1.ClientLoad(idPrvotnihoDokladu);
                cSmlouvaFakturacniEtapa CSmFaEt = new cSmlouvaFakturacniEtapa(Session.Current.ID);
                // The empty cSmlouvaFakturacniEtapa instance is used only to supply its
                // SQLObjectName; the amount passed is 0.
                novySeznamParamtru = new ParametrProPredDoklady(idPrvotnihoDokladu, CSmFaEt.SQLObjectName, KodRealDokladu, CastkaPlatby, true);

                // When the contract has no ID, the parameter is returned with only the constructor
                // values set.
                if (CSm1.ID != null)
                {
                    // "|" characters are removed from the contract number before it goes into the
                    // label.
                    novySeznamParamtru.PopisekDokladu = KodRealDokladu + ":" + CSm1.Cislo.ToString().Replace("|", "");
                    DataTable dt = MileRio.CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cZakazkaSmlouva", Session.Current.ID, null, string.Format("cSmlouva_id='{0}'", CSm1.ID));
                    // The order id is taken from the first cZakazkaSmlouva row for the contract;
                    // with no row CZakazka_id is left unset.
                    if (dt.Rows.Count > 0) novySeznamParamtru.CZakazka_id = dt.Rows[0]["cZakazka_id"].ToString();
                    novySeznamParamtru.CZamestnanec_id = CSm1.CZamestnanec_id.ToString();
                    novySeznamParamtru.CPobocka_id = CSm1.CPobocka_id.ToString();
                    novySeznamParamtru.CStrediskoD_id = null;
                    novySeznamParamtru.SazbaDph = "0";
                    novySeznamParamtru.Obdobi = null;
                }

                return novySeznamParamtru;
            }

            // Request path; the result is kept and control falls through to the later blocks, and
            // any later block that matches replaces it.
            if (Agenda_id.IndexOf("SO_ZADANKY") > -1)
            {
                KodRealDokladu = "ZAD";
                String cislo = "";

                cZadanka CZad1 = new cZadanka(Session.Current.ID);
                CZad1 = (cZadanka)CZad1.ClientLoad(idPrvotnihoDokladu);
                CastkaPlatby = 0;
                cZadankaRadek CZadRad1 = new cZadankaRadek(Session.Current.ID);
                novySeznamParamtru = new ParametrProPredDoklady(idPrvotnihoDokladu, CZadRad1.SQLObjectName, KodRealDokladu, CastkaPlatby, true);

                // Each id is copied as text, or as an empty string when it compares equal to null.
                if (CZad1 != null)
                {
                    cislo = CZad1.Cislo.ToString();
                    novySeznamParamtru.CZakazka_id = CZad1.CZakazka_id != (string)null ? CZad1.CZakazka_id.ToString() : "";
                    novySeznamParamtru.CZamestnanec_id = CZad1.CZamestnanec_id != (string)null ? CZad1.CZamestnanec_id.ToString() : "";
                    novySeznamParamtru.CPobocka_id = CZad1.CPobocka_id != (string)null ? CZad1.CPobocka_id.ToString() : "";
                    novySeznamParamtru.CStrediskoD_id = null;
                }
                else
                {
                    // Fallback used when the request did not load: the request is looked up
                    // through the line object's CZadanka_id, and nothing is filled when that is
                    // null.
                    if(!CZadRad1.CZadanka_id.IsNull)
                    { 
                    cZadanka CZad2 = new cZadanka(Session.Current.ID);
                    CZad2 = (cZadanka)CZad2.ClientLoad(CZadRad1.CZadanka_id.ToString());
                    cislo = CZad2.Cislo.ToString();

                    novySeznamParamtru.CZakazka_id = CZad2.CZakazka_id != (string)null ? CZad2.CZakazka_id.ToString() : "";
                    novySeznamParamtru.CZamestnanec_id = CZad2.CZamestnanec_id != (string)null ? CZad2.CZamestnanec_id.ToString() : "";
                    novySeznamParamtru.CPobocka_id = CZad2.CPobocka_id != (string)null ? CZad2.CPobocka_id.ToString() : "";
                    }
                }

                // With neither branch filling cislo the label ends in an empty number, for example
                // "ZAD:".
                novySeznamParamtru.PopisekDokladu = KodRealDokladu + ":" + cislo.ToString();
                // Requests and orders use the server's current time as the accounting date.
                novySeznamParamtru.DatumUcPripadu = Enviroment.ServerInfo.Now.ToString();
            }

            // Order path, built the same way as the request path but with code "OBJ" and the order
            // line's object name.
            if (Agenda_id.IndexOf("SO_OBJEDNAVKY") > -1)
            {
                KodRealDokladu = "OBJ";
                String Cislo = "";

                cObjednavka CObj1 = new cObjednavka(Session.Current.ID);
                CObj1 = (cObjednavka)CObj1.ClientLoad(idPrvotnihoDokladu);
                CastkaPlatby = 0;
                cObjednavkaRadek CObjRad1 = new cObjednavkaRadek(Session.Current.ID);

                novySeznamParamtru = new ParametrProPredDoklady(idPrvotnihoDokladu, CObjRad1.SQLObjectName, KodRealDokladu, CastkaPlatby, true);

                if (CObj1 != null)
                {
                    Cislo = CObj1.Cislo.ToString();
                    novySeznamParamtru.CZakazka_id = CObj1.CZakazka_id != (string)null ? CObj1.CZakazka_id.ToString() : "";
                    novySeznamParamtru.CZamestnanec_id = CObj1.CZamestnanec_id != (string)null ? CObj1.CZamestnanec_id.ToString() : "";
                    novySeznamParamtru.CPobocka_id = CObj1.CPobocka_id != (string)null ? CObj1.CPobocka_id.ToString() : "";
                    novySeznamParamtru.CStrediskoD_id = null;
                }
                else
                {
                    if(!CObjRad1.CObjednavka_id.IsNull)
                    { 
                    cObjednavka CObj2 = new cObjednavka(Session.Current.ID);
                    CObj2 = (cObjednavka)CObj2.ClientLoad(CObjRad1.CObjednavka_id.ToString());
                    Cislo = CObj2.Cislo.ToString();

                    novySeznamParamtru.CZakazka_id = CObj2.CZakazka_id != (string)null ? CObj2.CZakazka_id.ToString() : "";
                    novySeznamParamtru.CZamestnanec_id = CObj2.CZamestnanec_id != (string)null ? CObj2.CZamestnanec_id.ToString() : "";
                    novySeznamParamtru.CPobocka_id = CObj2.CPobocka_id != (string)null ? CObj2.CPobocka_id.ToString() : "";
                    }
                }

                novySeznamParamtru.PopisekDokladu = KodRealDokladu + ":" + Cislo.ToString();
                novySeznamParamtru.DatumUcPripadu = Enviroment.ServerInfo.Now.ToString();

            }

            // Payment calendar path. The amount is 0, the accounting date and period are cleared,
            // and the label comes from the linked contract when there is one.
            if (Agenda_id.IndexOf("SO_PK") > -1)
            {
                KodRealDokladu = "SML";
                String Cislo = null;

                cPlatebniKalendar cPK1 = new cPlatebniKalendar(Session.Current.ID);
                cPK1 = (cPlatebniKalendar)cPK1.ClientLoad(idPrvotnihoDokladu);
                CastkaPlatby = 0;
                cPlatebniKalendarRadek cPKR1 = new cPlatebniKalendarRadek(Session.Current.ID);
                novySeznamParamtru = new ParametrProPredDoklady(idPrvotnihoDokladu, cPKR1.SQLObjectName, KodRealDokladu, CastkaPlatby, true);

                // Without a linked contract Cislo stays null, and the label becomes "SML:" because
                // concatenating null adds nothing.
                if (!cPK1.CSmlouva_id.IsNull)
                {
                    cSmlouva CSm1 = new cSmlouva(Session.Current.ID);
                    CSm1 = (cSmlouva)CSm1.ClientLoad(cPK1.CSmlouva_id.ToString());
                    // Nine- and eleven-character contract numbers are split with slashes in
                    // 2/3/4(/2) groups. For example, "123456789" becomes "12/345/6789" and
                    // "12345678901" becomes "12/345/6789/01"; any other length is used as it is.
                    if (CSm1.Cislo.ToString().Length == 9)
                        Cislo = CSm1.Cislo.ToString().Substring(0, 2) + "/" + CSm1.Cislo.ToString().Substring(2, 3) + "/" + CSm1.Cislo.ToString().Substring(5, 4);
                    else if (CSm1.Cislo.ToString().Length == 11)
                        Cislo = CSm1.Cislo.ToString().Substring(0, 2) + "/" + CSm1.Cislo.ToString().Substring(2, 3) + "/" + CSm1.Cislo.ToString().Substring(5, 4) + "/" + CSm1.Cislo.ToString().Substring(9, 2);
                    else
                        Cislo = CSm1.Cislo.ToString();

                    DataTable dt = MileRio.CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cZakazkaSmlouva", Session.Current.ID, null, string.Format("cSmlouva_id='{0}'", CSm1.ID));
                    if (dt.Rows.Count > 0) novySeznamParamtru.CZakazka_id = dt.Rows[0]["cZakazka_id"].ToString();
                    novySeznamParamtru.CZamestnanec_id = CSm1.CZamestnanec_id.ToString();
                    novySeznamParamtru.CPobocka_id = CSm1.CPobocka_id.ToString();
                }

                novySeznamParamtru.PopisekDokladu = KodRealDokladu + ":" + Cislo;
                novySeznamParamtru.SazbaDph = "0";
                novySeznamParamtru.DatumUcPripadu = null;

                novySeznamParamtru.Obdobi = null;
            }

            // Calendar line path. The line is loaded with the current accounting year id, and its
            // parent calendar supplies the contract and cost centre.
            if (Agenda_id.IndexOf("SO_RADEK_PK") > -1)
            {
                cPlatebniKalendarRadek cPKR1 = new cPlatebniKalendarRadek(Session.Current.ID, Session.Current.CUcetniRok_id);
                cPKR1 = (cPlatebniKalendarRadek)cPKR1.ClientLoad(idPrvotnihoDokladu);

                KodRealDokladu = "SML";
                // Default label number is the line ID with "|" and "/" removed; it is replaced by
                // the formatted contract number when the calendar has a contract.
                String Cislo = cPKR1.ID.ToString().Replace("|", "").Replace("/", "");
                cPlatebniKalendar cPK1 = new cPlatebniKalendar(Session.Current.ID);
                cPK1 = (cPlatebniKalendar)cPK1.ClientLoad(cPKR1.CPlatebniKalendar_id.ToString());
                CastkaPlatby = 0;
                // The line amount is used when present; a null amount leaves 0.
                if (!cPKR1.Castka.IsNull)
                    CastkaPlatby = cPKR1.Castka.ToDecimal();
                novySeznamParamtru = new ParametrProPredDoklady(idPrvotnihoDokladu, cPKR1.SQLObjectName, KodRealDokladu, CastkaPlatby, true);

                if (!cPK1.CSmlouva_id.IsNull)
                {
                    cSmlouva CSm1 = new cSmlouva(Session.Current.ID);
                    CSm1 = (cSmlouva)CSm1.ClientLoad(cPK1.CSmlouva_id.ToString());
                    if (CSm1.Cislo.ToString().Length == 9)
                        Cislo = CSm1.Cislo.ToString().Substring(0, 2) + "/" + CSm1.Cislo.ToString().Substring(2, 3) + "/" + CSm1.Cislo.ToString().Substring(5, 4);
                    else if (CSm1.Cislo.ToString().Length == 11)
                        Cislo = CSm1.Cislo.ToString().Substring(0, 2) + "/" + CSm1.Cislo.ToString().Substring(2, 3) + "/" + CSm1.Cislo.ToString().Substring(5, 4) + "/" + CSm1.Cislo.ToString().Substring(9, 2);
                    else
                        Cislo = CSm1.Cislo.ToString();

                    DataTable dt = MileRio.CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cZakazkaSmlouva", Session.Current.ID, null, string.Format("cSmlouva_id='{0}'", CSm1.ID));
                    if (dt.Rows.Count > 0) novySeznamParamtru.CZakazka_id = dt.Rows[0]["cZakazka_id"].ToString();
                    novySeznamParamtru.CZamestnanec_id = CSm1.CZamestnanec_id.ToString();
                    novySeznamParamtru.CPobocka_id = CSm1.CPobocka_id.ToString();
                }

                novySeznamParamtru.PopisekDokladu = KodRealDokladu + ":" + Cislo;
                novySeznamParamtru.CStrediskoD_id = cPK1.CStredisko_id.ToString();
                novySeznamParamtru.SazbaDph = "0";
                novySeznamParamtru.DatumUcPripadu = Enviroment.ServerInfo.Now.ToString();

                // The first row of the SO periods with uzavreno null gives the current period.
                // With no row, a newly generated id is loaded so that the object exists and the
                // null check below catches the missing period.
                DataTable ds_Obd = cBaseDataCommunication.VratTabulkuZSQL("cSoObdobi", Session.Current.ID, " uzavreno is null ");
                cSoObdobi soObdobi = new cSoObdobi(Session.Current.ID);
                if (ds_Obd.Rows.Count > 0)
                    soObdobi = (cSoObdobi)soObdobi.ClientLoad(ds_Obd.Rows[0]["id"].ToString());
                else
                    soObdobi = (cSoObdobi)soObdobi.ClientLoad(System.Guid.NewGuid().ToString()); //Dá Nulla

                // Only this SO path passes the payment id through, as the invoice path does.
                novySeznamParamtru.CPlatba_id = cPlatba_id;

                // A missing period shows a message but the parameter is still returned, with
                // Obdobi left unset.
                if (!soObdobi.Obdobi.IsNull)
                {
                    novySeznamParamtru.Obdobi = soObdobi.Obdobi.ToString();
                }
                else
                    AvMessageBox.Show("Aktualní období neexistuje.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }



            // Returns whichever parameter the last matching block built, or null when none
            // matched.
            return novySeznamParamtru;

        }


    }
}

/*
 * Receives a project form sent over the web service: a project, its participant and several
 * DataTables of child rows. It saves them to the database and answers status and pre-invalidation
 * queries. Web entry points (EDS…) obtain a service-user session through zjistiSession, except the
 * connection test, and delegate to the MethodSingl methods. UlozDataZWebu fills missing activity
 * and cost-centre codes and checks the project year against the database. It then hard-deletes the
 * stored project and saves it again with its children inside one transaction. Each prepare method
 * turns a child table into entity objects: changed rows are filled from the row or marked Deleted,
 * and stored records not matched by the form are appended as Deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Data;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using System.Xml.Serialization;
using CYVETO.MileRio.Exceptions;
using CYVETO.Prizpusobeni;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Část objektu cProjekt pro serveru (Single)
    /// </summary>
    [ServerSide(ServerMode.ServiceOnly)]
    [ContractWebService(ServiceName = "FormularEDSSMVS")]
    class cProjektSingle : Base.cIsprofinCommunicationSingle
    {
        public cProjektSingle()
            : base()
        {

        }

        /// <summary>
        /// Returns a wrapper whose RetDataTable comes from the matching model type's own
        /// GetDataProUlozeniDoSouboru. Both type checks run in order, so if vzor matches both, the
        /// cProjekt result, assigned last, is kept; if it matches neither, the table stays null.
        /// </summary>
        [MethodSingl]
        public NH_DataTable GetDataProUlozeniDoSouboru(Base.cIsprofinCommunication vzor)
        {
            NH_DataTable nhDT = new NH_DataTable();
            nhDT.RetDataTable = null;

            if (vzor is cProjektUcastnik)
                nhDT.RetDataTable = ((cProjektUcastnik)vzor).GetDataProUlozeniDoSouboru();

            if (vzor is cProjekt)
                nhDT.RetDataTable = ((cProjekt)vzor).GetDataProUlozeniDoSouboru();

            return nhDT;
        }

        /// <summary>
        /// Fixed reply used only to confirm that the service answers; it touches no database or
        /// session.
        /// </summary>
        [MethodSingl]
        public string TestSpojeni()
        {
            return "Server odpověděl";
        }


        /// <summary>
        /// Returns the project's type code, or with vratitPlnyText a sentence with code and
        /// description; when no stored row exists it returns null in short mode and the "not
        /// stored" sentence in full mode.
        /// </summary>
        [MethodSingl]
        public string DejStav(DBGuid SessionId, string ID, bool vratitPlnyText)
        {
            string ret = null;
            if (vratitPlnyText)
                ret = "Projekt není v centrální databázi uložen";

            cProjekt projekt = new cProjekt(SessionId);
            // The select procedure named after the object's SQL name serves as an existence test
            // before ClientLoad, so an unknown ID never reaches the load calls below.
            DataSet ds = cBaseDataCommunication.SpustSQLProceduru(ID, "dsp_" + projekt.SQLObjectName + "_select", SessionId);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                projekt = (cProjekt)projekt.ClientLoad(ID);
                EDS.Ciselniky.cKodyTypuProjektu kodTypuProjektu = new EDS.Ciselniky.cKodyTypuProjektu(SessionId);
                // The project's EKodyTypuProjektu_id selects the code-list record whose
                // KodTypProjektu and Popis form the answer.
                kodTypuProjektu = (EDS.Ciselniky.cKodyTypuProjektu)kodTypuProjektu.ClientLoad(projekt.EKodyTypuProjektu_id.ToString());

                if (vratitPlnyText)
                    ret = "Projekt je ve stavu:\n\r" +
                        kodTypuProjektu.KodTypProjektu.ToString() +
                        " " + kodTypuProjektu.Popis.ToString() + ".";
                else
                    ret = kodTypuProjektu.KodTypProjektu.ToString();
            }

            return ret;
        }


        
        /// <summary>
        /// Core of the web save: normalizes the incoming project, fills defaults, checks the year,
        /// then replaces the stored project. On a year mismatch nothing is written and the message
        /// comes back in Hlaska; on success Hlaska holds the value ServerSave returned and
        /// CisloZadosti the request number.
        /// </summary>
        [MethodSingl]
        public NH_Projekt UlozDataZWebu(DBGuid SessionId,
                                DBGuid eProjekt_ID,
                                cProjekt projekt,
                                cProjektUcastnik ucastnik,
                                System.Data.DataTable investTable,
                                System.Data.DataTable neinvestTable,
                                int ai_minRokI,
                                int ai_maxRokI,
                                int ai_minRokN,
                                int ai_maxRokN,
                                DataTable harmonogramTable,
                                DataTable parametryTable,
                                DataTable cileTable,
                                DataTable indikatoryTable,
                                DataTable poznamkyTable
                                )
        {
            NH_Projekt nhProjekt = new NH_Projekt();

            // The objects arrive from the caller, so the session obtained for this call is set on
            // them before any of their load or save methods run.
            if (projekt != null)
                projekt.SessionId = SessionId;

            if (ucastnik != null)
                ucastnik.SessionId = SessionId;

            // From here projekt is dereferenced without a check, so the method requires a non-null
            // projekt. A CisloEDS shorter than 10 characters, e.g. "12345", is cleared to null; 10
            // or more characters are kept.
            if (!projekt.CisloEDS.IsNull && projekt.CisloEDS.Length < 10)
                projekt.CisloEDS = null;

            //pokud není vyplněna činnost, doplní se činnost s kódem V
            if (string.IsNullOrEmpty(projekt.EKodyCinnost_id.Value.ToString()))
            {
                CYVETO.EDS.Ciselniky.cVsKodyCinnost kodyCinnost = new EDS.Ciselniky.cVsKodyCinnost(SessionId);
                // The code-list select is filtered to kod='V'; the first returned row's ID becomes
                // the activity, and if none is found the activity stays empty and the save
                // continues.
                DataSet ds = cBaseDataCommunication.SpustSQLProceduru("dsp_" + kodyCinnost.SQLObjectName + "_select", SessionId, "kod='V'");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    projekt.EKodyCinnost_id = ds.Tables[0].Rows[0]["ID"].ToString();
                }
            }


            //Pokud není vyplněno středisko, doplní se podle kapitoly
            if (string.IsNullOrEmpty(projekt.CStredisko_id.Value.ToString()))
            {
                Hashtable parametry = new Hashtable();
                // Ordering by HL.cislo makes the first row, the cost centre with the lowest number
                // among those linked to the chapter, the one chosen below.
                parametry.Add("orderby", " ORDER BY HL.cislo ");
                parametry.Add("join", @"
				inner join dbo.isp_eKodyKapitolaVazbaStredisko V with (nolock) on (V.[cStredisko_id] = HL.id) 

				");
                // The chapter ID passes through guidProSql, so only canonical GUID text or an
                // empty string is placed in the condition.
                DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("cStredisko", SessionId, "isp_kodyKa_id = '" + guidProSql(projekt.EKodyKapitola_id) + "'", parametry);
                if (dt.Rows.Count > 0)
                    projekt.CStredisko_id = dt.Rows[0]["id"].ToString();
                else
                    throw new OnlyMessageBoxException("Není přiřazeno žádné středisko ke kapitole importované akce.");
            }      


            // The database year for the project's chapter must equal projekt.Rok; for example a
            // database year one greater than the form year returns the untouched project with both
            // years in Hlaska and no database change.
            int dbRok = Base.cIsprofinMain.VratRok(SessionId, projekt.EKodyKapitola_id);
            //provede se kontrola aktuálnosti roku akce
            //pokud se rok v db yshoduje s rokem akce, provede se import 
            if (dbRok != projekt.Rok.ToInt32())
            {
                nhProjekt.Projekt = projekt;
                nhProjekt.Hlaska = String.Format("Neshoduje se rok akce v databázi ({0}) a ve formuláři ({1})",  dbRok.ToString(), projekt.Rok.ToString());
                
            }
            else
            {
                //nejdrive se projekt smaze a potom se znovu ulozi
                //misto ukladani projektu
                //smazat existujici projekt, muzu to udelat takto protoze hodnota v projekt objektu 
                //je docela dost vycistena od vsedavasi protoze se posila pres web sluzby
                cProjekt smazProjekt = new cProjekt(projekt.SessionId);
                // Delete and save are one transaction: a failed save restores the deleted project.
                smazProjekt.BeginTransaction();
                try
                {
                    // The stored project is removed first so the save below recreates it from the
                    // form; because both run in one transaction, a failing save leaves the old
                    // project in place.
                    smazProjekt.ServerHardDelete(projekt.ID);

                    //ulož projekt
                    nhProjekt.Hlaska = UlozData(
                        SessionId,
                        eProjekt_ID,
                        projekt,
                        ucastnik,
                        investTable,
                        neinvestTable,
                        ai_minRokI,
                        ai_maxRokI,
                        ai_minRokN,
                        ai_maxRokN,
                        harmonogramTable,
                        parametryTable,
                        cileTable,
                        indikatoryTable,
                        poznamkyTable,
                        false, //ImportovanoZeSouboru
                        true); //ulozVsechno
                    smazProjekt.CommitTransaction();
                }
                catch
                {
                    // Rethrowing after rollback lets EDSUlozDataZWebu report the original
                    // exception as Chyba.
                    smazProjekt.RollbackTransaction();
                    throw;
                }

                //nově vytvořený projekt se načte a vrátí se jeho číslo žádosti
                projekt.ServerLoad(nhProjekt.Hlaska);
                nhProjekt.CisloZadosti = projekt.CisloZadosti.ToString();
            }

            return nhProjekt;
        }


        [MethodWebService(Description = "Ověří, že server existuje ")]
        public string EDSTestSpojeni()
        {
            // Same fixed reply as TestSpojeni, exposed as a web-service operation.
            return TestSpojeni();
        }


        /// <summary>
        /// Veřejná metoda vrátí stav akce uložené v databázi
        /// </summary>
        /// <returns></returns>
        [MethodWebService(Description = "Vrátí stav projektu")]
        public string EDSDejStav(string ID, bool vratitPlnyText)
        {
            // Each call logs the service user in again; a failed login throws before DejStav runs.
            DBGuid SessionId = zjistiSession();

            string ret = DejStav(SessionId, ID, vratitPlnyText);
            return ret;
        }


        /// <summary>
        /// webová služba, která uloží data včetně příloh do databáze, jednoduše všechny strukturovaná data
        /// </summary>
        [MethodWebService(Description = "uloží data formuláře do tatabáze", XmlSerializer=false)]
        public NH_Projekt EDSUlozDataZWebu(
            bool projektEDS,
            DBGuid eProjekt_ID,
            cProjekt projekt,
            cProjektUcastnik ucastnik,
            DataTable investTable,
            DataTable neinvestTable,
            int ai_minRokI,
            int ai_maxRokI,
            int ai_minRokN,
            int ai_maxRokN,
            DataTable harmonogramTable,
            DataTable parametryTable,
            DataTable cileTable,
            DataTable indikatoryTable,
            DataTable poznamkyTable
            )
        {
            // Every exception below, including a failed login, a missing cost centre or a
            // rolled-back save, is caught and returned as Chyba with message and stack trace and a
            // null Projekt, so callers must check Chyba; a year mismatch is not an exception and
            // arrives in Hlaska instead.
            NH_Projekt result;
            DBGuid SessionId = null;
            try
            {

                //nastaveni aplikace podle druhu projektu
                if (projektEDS)
                    CYVETOAplication.Instance.ApplicationIdentifier = CYVETOAplication.ApplicationIdentifierEnum.BaEDS;
                else
                    CYVETOAplication.Instance.ApplicationIdentifier = CYVETOAplication.ApplicationIdentifierEnum.Sysel;

                SessionId = zjistiSession();               

                //ulož data a vytvoř projekt
                result = UlozDataZWebu(
                    SessionId,
                    eProjekt_ID,
                    projekt,
                    ucastnik,
                    investTable,
                    neinvestTable,
                    ai_minRokI,
                    ai_maxRokI,
                    ai_minRokN,
                    ai_maxRokN,
                    harmonogramTable,
                    parametryTable,
                    cileTable,
                    indikatoryTable,
                    poznamkyTable);

                return result;
            }
            catch (Exception e)
            {
                result = new NH_Projekt();
                result.Chyba = String.Format("{0} \n\r {1}", e.Message, e.StackTrace);
                result.Projekt = null;
                return result;
            }
        }


        /// <summary>
        /// Returns the value as canonical GUID text, or an empty string for null or non-GUID input;
        /// for example "{0F8FAD5B-D9CB-469F-A165-70867728950E}" becomes
        /// "0f8fad5b-d9cb-469f-a165-70867728950e".
        /// </summary>
        private static string guidProSql(object hodnota)
        {
            Guid g;
            return (hodnota != null && Guid.TryParse(hodnota.ToString(), out g)) ? g.ToString() : String.Empty;
        }

        /// <summary>
        /// Logs in under the "EDSForm" name and throws when the returned session is null, so
        /// callers always receive a usable session or an exception.
        /// </summary>
        private DBGuid zjistiSession()
        {
            DBGuid sessionId = null;

            sessionId = AutoLogin.Login("EDSForm");

            if (sessionId.IsNull)
                throw new OnlyMessageBoxException("Nepodařilo se přihlásit servisního uživatele do systému.");

            return sessionId;
        }

        /// <summary>
        /// Overload for a normal form save: ImportovanoZeSouboru is false and the save-all flag is
        /// read from projekt.UlozVsechno, so projekt must not be null here even though the full
        /// overload can load it by ID.
        /// </summary>
        [MethodSingl]
        public String UlozData(DBGuid SessionId,
                                DBGuid eProjekt_ID,
                                cProjekt projekt,
                                cProjektUcastnik ucastnik,
                                System.Data.DataTable investTable,
                                System.Data.DataTable neinvestTable,
                                int ai_minRokI,
                                int ai_maxRokI,
                                int ai_minRokN,
                                int ai_maxRokN,
                                DataTable harmonogramTable,
                                DataTable parametryTable,
                                DataTable cileTable,
                                DataTable indikatoryTable,
                                DataTable poznamkyTable
                                )
        {
            return UlozData(
                    SessionId,
                    eProjekt_ID,
                    projekt,
                    ucastnik,
                    investTable,
                    neinvestTable,
                    ai_minRokI,
                    ai_maxRokI,
                    ai_minRokN,
                    ai_maxRokN,
                    harmonogramTable,
                    parametryTable,
                    cileTable,
                    indikatoryTable,
                    poznamkyTable,
                    false,
                    projekt.UlozVsechno
                    );
        }





        /// <summary>
        /// Builds the child arrays and saves the project with them, returning what
        /// projekt.ServerSave returns. A null projekt is loaded by eProjekt_ID; otherwise a missing
        /// eProjekt_ID is taken from the project so every child row is linked to it.
        /// </summary>
        [MethodSingl]
        public String UlozData(DBGuid SessionId,
                                DBGuid eProjekt_ID,
                                cProjekt projekt,
                                cProjektUcastnik ucastnik,
                                System.Data.DataTable investTable,
                                System.Data.DataTable neinvestTable,
                                int ai_minRokI,
                                int ai_maxRokI,
                                int ai_minRokN,
                                int ai_maxRokN,
                                DataTable harmonogramTable,
                                DataTable parametryTable,
                                DataTable cileTable,
                                DataTable indikatoryTable,
                                DataTable poznamkyTable,
                                bool ImportovanoZeSouboru, //pokud je ntrue, rozpozna se že je projekt importován ze souboru, mění se chování funkce
                                bool ulozVsechno //pokud je true, uloží se všechny záznamy i ty které se nezměnily
                                )
        {

            if (projekt == null)
            {
                // Without a project object the ID is the only way to find it, so both missing is
                // rejected.
                if (eProjekt_ID.IsNull)
                    throw new Exception("Projekt k uložení nebyl rozpoznán.");

                projekt = new cProjekt(SessionId);
                projekt.ServerLoad(eProjekt_ID.ToString());
            }
            else
            {
                if (eProjekt_ID.IsNull)
                    eProjekt_ID = projekt.ID;
            }



            //Pokud je importováno ze souboru, načte se účastník z DB a přepíší se mu vlastnosti z formuláře
            cProjektUcastnik ucastnikToSave;
            // For a file import the stored participant is loaded by the form participant's ID and
            // the form values are copied onto it, so ucastnik must not be null in that case;
            // otherwise the form participant is used as received.
            if (ImportovanoZeSouboru)
            {
                ucastnikToSave = new cProjektUcastnik(SessionId);
                ucastnikToSave.ServerLoad(ucastnik.ID);
                ucastnikToSave.CopyProperties(ucastnik);

            }
            else
                ucastnikToSave = ucastnik;

            projekt.Ucastnik = ucastnikToSave;

            //data ze strany serveru

            cHarmonogram[] harmonogramy = (harmonogramTable != null) ? pripravHarmonogramy(SessionId, eProjekt_ID, harmonogramTable, projekt.UlozVsechno) : null;
            cParametr[] novaParametr = (parametryTable != null) ? pripravParametry(SessionId, eProjekt_ID, parametryTable, projekt.UlozVsechno) : null;
            cCil[] novaCil = (cileTable != null) ? pripravCile(SessionId, eProjekt_ID, cileTable, projekt.UlozVsechno) : null;
            cIndikator[] novaIndikator = (indikatoryTable != null) ? pripravIndikatory(SessionId, eProjekt_ID, indikatoryTable, projekt.UlozVsechno) : null;
            // Balances are prepared when at least one of the investment or non-investment tables
            // is given, together with their year ranges and the project year as the current year.
            cBilance[] bilance = (!(investTable == null && neinvestTable == null)) ? pripravBilance(SessionId, eProjekt_ID, investTable, neinvestTable, ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN, projekt.Rok.ToInt32(), projekt.UlozVsechno, ImportovanoZeSouboru) : null;
            cPoznamka[] poznamky = (poznamkyTable != null) ? pripravPoznamky(SessionId, eProjekt_ID, poznamkyTable, projekt.UlozVsechno) : null;
            
            return projekt.ServerSave(harmonogramy, novaParametr, novaCil, bilance, novaIndikator, poznamky);
        }



        private cBilance[] pripravBilance(
            DBGuid SessionId,
            DBGuid eProjekt_ID,
            System.Data.DataTable investTable,
            System.Data.DataTable neinvestTable,
            int ai_minRokI,
            int ai_maxRokI,
            int ai_minRokN,
            int ai_maxRokN,
            int aktualniRok,
            bool ulozVsechno,
            bool ImportovanoZeSouboru
        )
        {
            cBilanceGridSingle bilancesingle = new cBilanceGridSingle(); 
            cBilance[] results = bilancesingle.PripravBilance(SessionId, eProjekt_ID, investTable, neinvestTable, ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN, aktualniRok, ulozVsechno, ImportovanoZeSouboru);

            return results;
        }




        /// <summary>
        /// Rows in state Unchanged are skipped. Modified rows, and with ulozVsechno every changed
        /// row, are first loaded from the database by ID so fields not set from the row keep stored
        /// values. Rows flagged deleteRow only get Deleted, the others are filled from the row.
        /// Convert.ToBoolean throws for a DBNull in deleteRow, so the column must hold a value in
        /// every changed row.
        /// </summary>
        private cHarmonogram[] pripravHarmonogramy(DBGuid SessionId, DBGuid eProjekt_ID, System.Data.DataTable harmonogram, bool ulozVsechno)
        {
            #region nactení a staré harmonogramy pro tento projekt 

            string sqlParametr = String.Empty;

            var results = new List<cHarmonogram>();
            if (harmonogram != null && harmonogram.Rows.Count > 0)
            {
                //bylo něněco novárho přidáno, nebo změněno
                //vezmi tabulku z formuláře, projdi ji všechyn záínamyz a zjisti co je s nimi

                cHarmonogram objekt;
                foreach (DataRow row in harmonogram.Rows)
                {


                    if (row.RowState == DataRowState.Unchanged)
                        continue;

                       objekt = new cHarmonogram(SessionId);
                       

                        //nactu objekt z db, pokud se změnil existujici řádek a nebo pokud se ukládají všechny
                        if (row.RowState == DataRowState.Modified || ulozVsechno)
                        {
                            objekt.ServerLoad(row["ID"].ToString());
                        }
             
                        if (Convert.ToBoolean(row["deleteRow"]))
                        {
                            //pokud je položka zaškrtnutá a smazat, tak se označí jako smazaná
                            objekt.Deleted = true;
                        }
                        else
                        {
                            objekt.EProjekt_id = eProjekt_ID.ToString();
                            objekt.EKodyHarmonogram_id = row["eKodyHarmonogram_id"].ToString();
                            objekt.PoradoveCislo = row["poradoveCislo"].ToString();
                            objekt.DatumZahajeni = row["datumZahajeni"].ToString();
                            objekt.DatumUkonceni = row["datumUkonceni"].ToString();
                            objekt.ZavaznostDatumZahajeni = row["zavaznostDatumZahajeni"].ToString();
                            objekt.ZavaznostDatumUkonceni = row["zavaznostDatumUkonceni"].ToString();

                            // The ID is assigned after loading, so the object is saved under the
                            // ID held in the form row.
                            objekt.ID = row["ID"].ToString();
                        }
                        results.Add(objekt);
                    


                }

                //pokud sde pracuje s již uloženým projektem, provede se načtení již uložených řádků
                sqlParametr = UserFunction.VratVyrazWhereIn(harmonogram, "ID", "ID not", false);
            }



            if (sqlParametr.Length > 0)
                sqlParametr += " AND ";

            // The project ID goes through guidProSql, so a null or non-GUID ID gives an empty
            // value in the filter.
            sqlParametr += String.Format(" eProjekt_ID='{0}'", guidProSql(eProjekt_ID));

           
            var harmonogramy = cHarmonogram.LoadToList(SessionId, sqlParametr);
            //přídají se záznamy které jsou ještě v databaze a ani ve zpracovávaném formuláři
            if (harmonogramy.Count > 0)
            {
                //test jesli nemaji systemove
                DataTable dtHarmonogram = cBaseDataCommunication.VratTabulkuZSQL("_eKodyHarmonogramDD", SessionId, " systemovy =1");

                DataRow[] dr;
                foreach (cHarmonogram item in harmonogramy)
                {

                    dr = dtHarmonogram.Select(string.Format("id = '{0}'", item.EKodyHarmonogram_id));
                    // A leftover record with a system code aborts the whole preparation at the
                    // first match; inside UlozDataZWebu this rolls the transaction back and the
                    // stored project stays.
                    if (dr.Length > 0)
                        throw new OnlyMessageBoxException(string.Format("Nelze nahrát, bilance není v  aktuální verzi. V databázi existují SYSTÉMOVÉ řádky harmonogramu (např. kód řádku {0}) k tomuto projektu, které  nejsou uvedené v importovaném formuláři. ", dr[0]["kodRadku"]));
                    
                    // Other leftover records are appended as Deleted so the save removes them.
                    item.Deleted = true;
                    results.Add(item);

                }

            }

            #endregion

            return results.ToArray();
        }

        
        /// <summary>
        /// Same procedure as pripravHarmonogramy for parameters, without the system-code check, so
        /// every leftover stored parameter is marked Deleted.
        /// </summary>
        private cParametr[] pripravParametry(DBGuid SessionId, DBGuid eProjekt_ID, System.Data.DataTable parametry, bool ulozVsechno)
        {
            #region nactení a staré pro tento projekt 

            string sqlParametr = String.Empty;

            var results = new List<cParametr>();
            if (parametry != null && parametry.Rows.Count > 0)
            {
                //bylo něněco novárho přidáno, nebo změněno
                //vezmi tabulku z formuláře, projdi ji všechyn záínamyz a zjisti co je s nimi

                foreach (DataRow row in parametry.Rows)
                {


                    if (row.RowState == DataRowState.Unchanged)
                        continue;

                    cParametr objekt = new cParametr(SessionId);
                    //nactu objekt z db, pokud se změnil existujici řádek a nebo pokud se ukládají všechny
                    if (row.RowState == DataRowState.Modified || ulozVsechno)
                    {
                        objekt.ServerLoad(row["ID"].ToString());
                    }
                    
                    if (Convert.ToBoolean(row["deleteRow"]))
                    {
                        //pokud je položka zaškrtnutá a smazat, tak se označí jako smazaná
                        objekt.Deleted = true;
                    }
                    else
                    {
                        objekt.EProjekt_id = eProjekt_ID.ToString();
                        objekt.PoradoveCislo = row["poradoveCislo"].ToString();
                        objekt.Parametr = row["parametr"].ToString();
                        objekt.Jednotka = row["jednotka"].ToString();
                        objekt.Hodnota = row["hodnota"].ToString();
                        objekt.Zavaznost  = row["zavaznost"].ToString();
                        objekt.MinHodnota = row["minHodnota"].ToString();
                        objekt.MaxHodnota = row["maxHodnota"].ToString();
                        objekt.ID = row["ID"].ToString();                        }
                    
                    results.Add(objekt);

                }

                //pokud sde pracuje s již uloženým projektem, provede se načtení již uložených řádků
                sqlParametr = UserFunction.VratVyrazWhereIn(parametry, "ID", "ID not", false);
            }

            if (sqlParametr.Length > 0)
                sqlParametr += " AND ";

            sqlParametr += String.Format(" eProjekt_ID='{0}'", guidProSql(eProjekt_ID));


            var parametryVDatabazi = cParametr.LoadToList(SessionId, sqlParametr);
            //přídají se záznamy které jsou ještě v databaze a ani ve zpracovávaném formuláři
            if (parametryVDatabazi.Count > 0)
            {
                foreach (cParametr item in parametryVDatabazi)
                {
                    item.Deleted = true;
                    results.Add(item);

                }

            }

            #endregion

            return results.ToArray();
        }




        /// <summary>
        /// Same procedure for goals, with one extra rule for blank text.
        /// </summary>
        private cCil[] pripravCile(DBGuid SessionId, DBGuid eProjekt_ID, System.Data.DataTable cile, bool ulozVsechno)
        {
            #region nactení a staré pro tento projekt 

            string sqlParametr = String.Empty;

            var results = new List<cCil>();
            if (cile != null && cile.Rows.Count > 0)
            {
                //bylo něněco novárho přidáno, nebo změněno
                //vezmi tabulku z formuláře, projdi ji všechyn záínamyz a zjisti co je s nimi

                foreach (DataRow row in cile.Rows)
                {


                    if (row.RowState == DataRowState.Unchanged)
                        continue;

                    cCil objekt = new cCil(SessionId);
                    //nactu objekt z db, pokud se změnil existujici řádek a nebo pokud se ukládají všechny
                    if (row.RowState == DataRowState.Modified || ulozVsechno)
                    {
                        objekt.ServerLoad(row["ID"].ToString());
                    }

                    if (Convert.ToBoolean(row["deleteRow"]))
                    {
                        //pokud je položka zaškrtnutá a smazat, tak se označí jako smazaná
                        objekt.Deleted = true;
                    }
                    else
                    {
                        objekt.EProjekt_id = eProjekt_ID.ToString();
                        objekt.PoradoveCislo = row["poradoveCislo"].ToString();
                        //prázdný cíl se označí jako smazaný a místo prázdné hodnoty se uloží mezera
                        if (string.IsNullOrEmpty(row["cil"].ToString().Trim()))
                            objekt.Deleted = true;
                        // An empty cil is replaced by a single space, so "" becomes Deleted with
                        // Cil " ".
                        objekt.Cil = string.IsNullOrEmpty(row["cil"].ToString())? " ": row["cil"].ToString();


                        objekt.ID = row["ID"].ToString();
                    }

                    results.Add(objekt);

                }

                //pokud sde pracuje s již uloženým projektem, provede se načtení již uložených řádků
                sqlParametr = UserFunction.VratVyrazWhereIn(cile, "ID", "ID not", false);
            }

            if (sqlParametr.Length > 0)
                sqlParametr += " AND ";

            sqlParametr += String.Format(" eProjekt_ID='{0}'", guidProSql(eProjekt_ID));


            var cileVDatabazi = cCil.LoadToList(SessionId, sqlParametr);
            //přídají se záznamy které jsou ještě v databaze a ani ve zpracovávaném formuláři
            if (cileVDatabazi.Count > 0)
            {
                foreach (cCil item in cileVDatabazi)
                {
                    item.Deleted = true;
                    results.Add(item);

                }

            }

            #endregion

            return results.ToArray();
        }


        /// <summary>
        /// Same procedure for indicators; JednotkovaCena is not read from the row and is always set
        /// to 0 for rows that are not deleted.
        /// </summary>
        private cIndikator[] pripravIndikatory(DBGuid SessionId, DBGuid eProjekt_ID, System.Data.DataTable indikatory, bool ulozVsechno)
        {
            #region nactení a staré pro tento projekt 

            string sqlParametr = String.Empty;

            var results = new List<cIndikator>();
            if (indikatory != null && indikatory.Rows.Count > 0)
            {
                //bylo něněco novárho přidáno, nebo změněno
                //vezmi tabulku z formuláře, projdi ji všechyn záínamyz a zjisti co je s nimi

                foreach (DataRow row in indikatory.Rows)
                {


                    if (row.RowState == DataRowState.Unchanged)
                        continue;

                    cIndikator objekt = new cIndikator(SessionId);
                    //nactu objekt z db, pokud se změnil existujici řádek a nebo pokud se ukládají všechny
                    if (row.RowState == DataRowState.Modified || ulozVsechno)
                    {
                        objekt.ServerLoad(row["ID"].ToString());
                    }

                    if (Convert.ToBoolean(row["deleteRow"]))
                    {
                        //pokud je položka zaškrtnutá a smazat, tak se označí jako smazaná
                        objekt.Deleted = true;
                    }
                    else
                    {
                        objekt.EProjekt_id = eProjekt_ID.ToString();
                        objekt.PoradoveCislo = row["poradoveCislo"].ToString();
                        objekt.Indikator = row["indikator"].ToString();
                        objekt.TypIndikatoru = row["typIndikatoru"].ToString();                        
                        objekt.Jednotka = row["jednotka"].ToString();
                        objekt.Zdroj = row["zdroj"].ToString();
                        objekt.VychoziHodnota = row["vychoziHodnota"].ToString();
                        objekt.CilovaHodnota = row["cilovaHodnota"].ToString();
                        objekt.DatumCile = row["datumCile"].ToString();
                        objekt.Zavaznost = row["zavaznost"].ToString();
                        objekt.MinHodnota = row["minHodnota"].ToString();
                        objekt.MaxHodnota = row["maxHodnota"].ToString();
                        objekt.JednotkovaCena = 0;
                        objekt.ID = row["ID"].ToString();
                    }

                    results.Add(objekt);

                }

                //pokud sde pracuje s již uloženým projektem, provede se načtení již uložených řádků
                sqlParametr = UserFunction.VratVyrazWhereIn(indikatory, "ID", "ID not", false);
            }

            if (sqlParametr.Length > 0)
                sqlParametr += " AND ";

            sqlParametr += String.Format(" eProjekt_ID='{0}'", guidProSql(eProjekt_ID));


            var indikatoryVDatabazi = cIndikator.LoadToList(SessionId, sqlParametr);
            //přídají se záznamy které jsou ještě v databaze a ani ve zpracovávaném formuláři
            if (indikatoryVDatabazi.Count > 0)
            {
                foreach (cIndikator item in indikatoryVDatabazi)
                {
                    item.Deleted = true;
                    results.Add(item);

                }

            }

            #endregion

            return results.ToArray();
        }


        /// <summary>
        /// Unlike the other prepare methods, notes run no database query for leftovers, so a stored
        /// note missing from the table is neither loaded nor deleted; an empty table gives an empty
        /// array.
        /// </summary>
        private cPoznamka[] pripravPoznamky(DBGuid SessionId, DBGuid eProjekt_ID, System.Data.DataTable poznamky, bool ulozVsechno)
        {
            var results = new List<cPoznamka>();
            if (poznamky != null && poznamky.Rows.Count > 0)
            {
                cPoznamka objekt;
                foreach (DataRow row in poznamky.Rows)
                {


                    if (row.RowState == DataRowState.Unchanged)
                        continue;

                    objekt = new cPoznamka(SessionId);
                    //nactu objekt z db, pokud se změnil existujici řádek a nebo pokud se ukládají všechny
                    if (row.RowState == DataRowState.Modified || ulozVsechno)
                    {
                        objekt.ServerLoad(row["ID"].ToString());
                    }

                    if (Convert.ToBoolean(row["deleteRow"]))
                    {
                        //pokud je položka zaškrtnutá a smazat, tak se označí jako smazaná
                        objekt.Deleted = true;
                    }
                    else
                    {
                        objekt.EProjekt_id = eProjekt_ID.ToString();
                        objekt.PoradoveCislo = row["poradoveCislo"].ToString();
                        objekt.Poznamka = row["poznamka"].ToString();

                        objekt.ID = row["ID"].ToString();
                    }

                    results.Add(objekt);

                }
            }

            return results.ToArray();
        }








      

        /// <summary>
        /// Metoda zjistí, zda lze projekt zneplatnit; vrátí vypsanou vyplněnou skutečnost a platné příkazy nebo limitky akce
        /// </summary>
        /// <param name="eProjektID"></param>
        /// <returns></returns>
        [MethodSingl]
        public String MohuZneplatnit(DBGuid SessionId, DBGuid eProjektID)
        {
            StringBuilder warning = new StringBuilder();

            Hashtable dataPrevodni = new Hashtable();
            dataPrevodni.Add("eProjekt_id", eProjektID);

            // The project ID is passed as a named parameter in the hashtable rather than in a
            // filter string.
            DataSet ds = cBaseDataCommunication.VratDataSetZSQL("_eProjektKontrolaPredN", SessionId, null, dataPrevodni);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                warning.AppendLine("Akce má vyplněnou skutečnost (Kód řádku, Rok, Skutečnost)");

                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    warning.AppendFormat("{0}     {1}     {2}", item["kodRadku"].ToString(), item["rok"].ToString(), item["skutecnost"].ToString()).AppendLine();
                }
                warning.AppendLine();
            }

            // The second table is read whenever the first exists, so the procedure's result must
            // contain both tables once it returns any.
            if (ds.Tables.Count > 0 && ds.Tables[1].Rows.Count > 0)
            {
                warning.AppendLine("Akce má platné příkazy nebo vydané nesnulované limitky (Doklad, Rok, Částka)");

                foreach (DataRow item in ds.Tables[1].Rows)
                {
                    // Columns are separated by spaces only, giving plain text for a message box
                    // rather than parseable data.
                    warning.AppendFormat("{0}    {1}     {2}", item["limitLong"].ToString(), item["rok"].ToString(), item["castka"].ToString()).AppendLine();
                }
                warning.AppendLine();
            }

            return warning.ToString();
        }
    }
}

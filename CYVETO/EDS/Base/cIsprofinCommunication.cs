/*
 * Base class for server-side business records that are saved as a one-row DataSet with history,
 * version and transaction handling. It can also load, save, re-key, move and delete trees of child
 * records. ServerSave first backs up or restores the new-record flag, and SaveDataSet, called from
 * the base save, then builds history, opens a transaction when zahajovatAutomatickyTransakci is
 * set, writes the row through SaveDataSetZeSmallBaseObject and saves the history.
 * jeToNovyObjektPomocny and lastVersionPomocna keep the new flag and row version from the first
 * save attempt, so a retry after rollback starts from the same values; ObnovPoChybe clears the
 * version. Child records are reachable only after NactiPodrizeneObjekty or
 * NactiPodrizeneObjektyJenomSvoje has filled PodrizeneObjekty, and the recursive save, re-key and
 * move methods walk only that loaded tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Reflection;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.EDS.Base
{
    [Serializable]
    public class cIsprofinCommunication : SmallHistoricObject
    {
        public SmallBaseObject BusinessObject = null;
        
        /// <summary>
        /// Copy of jeToNovyObjekt taken on the first save; Null means it has not been captured yet.
        /// </summary>
        private DBBool jeToNovyObjektPomocny = DBBool.Null;
        private SmallHistoricItemCollection historicItemCollection; 
        public string TextDoHistorie = string.Empty;

        /// <summary>
        /// Row version captured from the dataset on the first save; -1 means not captured yet, and
        /// ObnovPoChybe sets it back to -1.
        /// </summary>
        private int lastVersionPomocna = -1;
        /// <summary>
        /// When true, each save restores the captured new flag and writes the captured version back
        /// into the row, so a save repeated after a rolled-back transaction does not use values
        /// changed by the failed attempt.
        /// </summary>
        private bool obnovitPoRollback = true;

        /// <summary>
        /// Holds the loaded child records of one child type; PodrizeneObjekty has one instance for
        /// each child type that returned rows.
        /// </summary>
        [Serializable]
        public class StructPodrizeneObj
        {
            public cIsprofinCommunication[] cIspComunication;
            private StructPodrizeneObj()
            {
            }

            /// <summary>
            /// Allocates count empty slots, which nactiPodrizeneObjekty fills in the order the rows
            /// come back.
            /// </summary>
            public StructPodrizeneObj(int count)
            {
                cIspComunication = new cIsprofinCommunication[count];

            }
            
        }

        /// <summary>
        /// Setter kódových tabulek (cKodyKapitola, cKodyKapitolaVazbaStredisko): převezme hodnotu
        /// a přiřadí ji akcí setteru.
        /// </summary>
        protected void InvokeGet<T>(T value, Action prirazeni)
        {
            prirazeni();
        }

        public bool ObnovitPoRollback
        {
            get
            {
                return obnovitPoRollback;
            }
            set
            {
                obnovitPoRollback = value;
            }
        }

        /// <summary>
        /// Only the first call captures jeToNovyObjekt; later calls overwrite the current flag with
        /// that capture while obnovitPoRollback is true. Example: a new record whose first save
        /// rolled back is still treated as new on the retry, and its rights are checked as Add.
        /// </summary>
        protected void JeToNovyObjektZalohujNastav()
        {
            if (jeToNovyObjektPomocny.IsNull) jeToNovyObjektPomocny = jeToNovyObjekt;

            if (obnovitPoRollback) jeToNovyObjekt = jeToNovyObjektPomocny.ToBoolean();
        }

        protected void SaveDataSetZeSmallBaseObject(DataSet objDataSet)
        {
            AvTrace.WriteToTrace("Begin Save " + SQLObjectName.ToString() + ")", SessionId.ToString());

            // New records are checked for the Add right and existing ones for Edit; a denial
            // throws before anything is written.
            if (IsAccessDeny("save", JeToNovyObjekt ? CheckRightsEnum.Add : CheckRightsEnum.Edit))
            {
                throw new AccessDeniedException(getAccessDeniedMessage(null));
            }

            CheckBeforeSaveServer();
            SetReadonlyColumns(objDataSet);
            // Copies the object's ID into the row's id column only when the object has an ID and
            // the row and column exist. A new record always overwrites the row id, while an
            // existing record fills it only when it is DBNull or empty, so a non-empty id already
            // in the row is kept.
            if (!string.IsNullOrEmpty(ID) && objDataSet.Tables.Count > 0 && objDataSet.Tables[0].Rows.Count > 0 && objDataSet.Tables[0].Columns.Contains("id"))
            {
                if (JeToNovyObjekt)
                {
                    objDataSet.Tables[0].Rows[0]["id"] = ID;
                }
                else if (objDataSet.Tables[0].Rows[0]["id"] == DBNull.Value || string.IsNullOrEmpty(objDataSet.Tables[0].Rows[0]["id"].ToString()))
                {
                    objDataSet.Tables[0].Rows[0]["id"] = ID;
                }
            }

            // změna verze záznamu v cache verzí
            CiselnikCacheCislaVerziServer.Instance.ZmenVerzi(SQLObjectName.ToString());

            // uložení záznamu - dataset musí obsahovat jen jeden záznam
            DateTime dtSave = DateTime.Now;

            var objDataProvider = new CYVETODataProviderServerOnly(SessionId, false);
            // případně si načtu verzi z datasetu
            if (lastVersionPomocna == -1 && objDataSet.Tables[0].Rows[0]["lastVersion"].ToString() != string.Empty) lastVersionPomocna = int.Parse(objDataSet.Tables[0].Rows[0]["lastVersion"].ToString());

            // Writes the captured version back, so a retry sends the version the first attempt
            // read rather than anything the failed save left in the row.
            if (obnovitPoRollback) objDataSet.Tables[0].Rows[0]["lastVersion"] = lastVersionPomocna;
            
            
            objDataProvider.SaveDataSet(SQLObjectName, ref objDataSet, SQLObjectName, null, true, null);

            // Takes the id the provider left in the row after saving, so an ID assigned during the
            // save becomes the object's ID.
            if (objDataSet.Tables.Count > 0)
                if (objDataSet.Tables[0].Rows.Count > 0 && objDataSet.Tables[0].Columns.Contains("id"))
                    ID = objDataSet.Tables[0].Rows[0]["id"].ToString();

            // promítnutí ID a hodnot do smallBaseObject pro dostupnost hodnot ze SmallBase objektu.
            NastavObjektNaStary(objDataSet);
        }

        /// <summary>
        /// Metoda se volá z metody Save pro uložení objektu
        /// </summary>
        /// <param name="objDataSet"></param>
        protected override void SaveDataSet(DataSet objDataSet)
        {
            bool isSomeChanged = false;
            SmallHistoricItemCollection itemCollection = null;
            // History is built only when AutoSaveHistory is set, and only then can isSomeChanged
            // become true.
            if (AutoSaveHistory)
            {
                itemCollection = SmallHistoricObjectUtils.CreateHistory(this, objDataSet, out isSomeChanged);
                UpravHistoryPredSave(ref itemCollection);
            }

            // The record is written when a change was found, when NeukladatPokudNeniZjistenaZmena
            // is off, when the record is new, when history is off, or when the history collection
            // has Items. Example: an existing record with history on, no change found, the flag on
            // and Items null is skipped entirely, with no transaction and no write.
            if (isSomeChanged || !NeukladatPokudNeniZjistenaZmena || jeToNovyObjekt || !AutoSaveHistory || (itemCollection != null && itemCollection.Items != null))
            {
                // The row and its history share one transaction only when
                // zahajovatAutomatickyTransakci is set; otherwise no transaction is opened or
                // closed here.
                if (zahajovatAutomatickyTransakci) BeginTransaction();
                try
                {
                    SaveDataSetZeSmallBaseObject(objDataSet);

                    // uložení historických hodnot
                    saveHistory(itemCollection);

                    if (zahajovatAutomatickyTransakci) CommitTransaction();
                }
                catch
                {
                    // Any failure rolls back the automatic transaction and rethrows; the captured
                    // new flag and version are kept, so a retry reuses them.
                    if (zahajovatAutomatickyTransakci) RollbackTransaction();
                    throw;
                }
            }
        }

        /// <summary>
        /// Clears the captured version, so the next save reads lastVersion from the dataset again.
        /// </summary>
        public void ObnovPoChybe() 
        {
            lastVersionPomocna = -1;
        }

        /// <summary>
        /// Backs up or restores the new flag before the base save runs, so the rights check and the
        /// save condition both see the value from the first attempt.
        /// </summary>
        public override void ServerSave()
        {
            JeToNovyObjektZalohujNastav();
            base.ServerSave();
        }

        /// <summary>
        /// Fills the object only when the loaded dataset has exactly one row; zero or several rows
        /// leave it unchanged.
        /// </summary>
        protected override void ServerLoadMDA(string Guid)
        {
            DataSet ret = LoadDataset(Guid);
            if (ret.Tables[0].Rows.Count == 1)
            {
                ID = ret.Tables[0].Rows[0]["id"].ToString();
                FillPropertiesFromDataRowAfterLoadMDA(ret.Tables[0].Rows[0]);
            }
        }

        /// <summary>
        /// Copies all properties from zdroj by exporting them with CopyAllProp and importing them
        /// into this object.
        /// </summary>
        public void CopyProperties(cIsprofinCommunication zdroj)
        {
            SetValuesFromImport(zdroj.GetValuesForExportImport(ExportImportEnums.TypKopietProperties.CopyAllProp));
        }

        /// <summary>
        /// Child record types; null, the default, means the record has no children. It is marked
        /// ISPNeCopy, so PresypejProperty skips it.
        /// </summary>
        [ISPNeCopy]
        public virtual Type[] PodrizeneObjektyTyp
        {
            get
            {
                return null;
            }
        }
        
        #region generovane u vazeb

        /// <summary>
        /// Null until the children are loaded, and null again after SmazPodrizeneObjekty.
        /// </summary>
        private StructPodrizeneObj[] podrizeneObjekty = null;
        /// <summary>
        /// iniciovane tam, ze se vola nactiPodrizeneObjekty()
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        public StructPodrizeneObj[] PodrizeneObjekty
        {
            get
            {
                return podrizeneObjekty;
            }
            set
            {
                podrizeneObjekty = value;
            }
        }

        public void SmazPodrizeneObjekty()
        { 
            podrizeneObjekty = null;
        }

        /// <summary>
        /// For each child type, creates an instance only to read its link column and table, then
        /// asks _eVratIDpodrizenych for the ids whose link column equals this ID, with quotes
        /// doubled. A type with no rows gets no entry and i does not advance, so filled entries are
        /// packed at the front and the trailing ones stay null. Example: with three types where
        /// only the second has two rows, entry 0 holds those two and entries 1 and 2 are null. With
        /// rekurze set, each loaded child loads its own tree.
        /// </summary>
        private void nactiPodrizeneObjekty(bool rekurze)
        {
            if (PodrizeneObjektyTyp != null && PodrizeneObjektyTyp.Length > 0)
            {
                podrizeneObjekty = new StructPodrizeneObj[PodrizeneObjektyTyp.Length];
                int i = 0;
                int j = 0;
                foreach (Type t in PodrizeneObjektyTyp)
                {
                    j = 0;
                    cIsprofinCommunication comObj = (cIsprofinCommunication)Activator.CreateInstance(t, SessionId);
                    var podrizene = IsDataComunication.GetTable("_eVratIDpodrizenych", SessionId, comObj.vazebniPolozkaDatabaze + " ='" + (ID ?? string.Empty).Replace("'", "''") + "'", new object[,] { { "tabulky", comObj.SQLObjectName } });
                    if (podrizene.Rows.Count>0)
                    {
                        podrizeneObjekty[i] = new StructPodrizeneObj(podrizene.Rows.Count);
                        foreach (DataRow dRow in podrizene.Rows)
                        {
                            podrizeneObjekty[i].cIspComunication[j] = (cIsprofinCommunication) Activator.CreateInstance(t, SessionId);
                            podrizeneObjekty[i].cIspComunication[j].ServerLoad(dRow["ID"].ToString());
                            if (rekurze) podrizeneObjekty[i].cIspComunication[j].NactiPodrizeneObjekty();
                            j += 1;
                        }
                            
                        i++;
                    }

                }
            }
        }

        /// <summary>
        /// Loads the full tree below this record; NactiPodrizeneObjektyJenomSvoje loads one level
        /// only.
        /// </summary>
        public void NactiPodrizeneObjekty()
        {
            nactiPodrizeneObjekty(true);
        }

        public void NactiPodrizeneObjektyJenomSvoje()
        {
            nactiPodrizeneObjekty(false);
        }
        /// <summary>
        /// Uloží sebe a rekurzivně všechny načtené podřízené objekty.
        /// </summary>
        public void UlozSeRekurzivne()
        {
            // The parent is saved before its children, depth first. Only children already loaded
            // into PodrizeneObjekty are saved, and null entries are skipped.
            ServerSave();
            if (podrizeneObjekty != null)
                foreach (StructPodrizeneObj struktura in podrizeneObjekty)
                {
                    if (struktura != null)
                    {
                        foreach (cIsprofinCommunication subObj in struktura.cIspComunication)
                        {
                            if (subObj != null)
                            {
                                subObj.UlozSeRekurzivne();
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// nastavuje si nadrizeny id v závislosti na typu nadřízeného Objektu
        /// </summary>
        /// <param name="nadrizeny_ID"></param>
        public virtual void NastavSiNadrizeneho(string nadrizeny_ID)
        {
            // The default NadObjekt_id maps to ID, so unless a subclass overrides NadObjekt_id,
            // this call replaces the object's own ID with the parent's.
            NadObjekt_id = nadrizeny_ID;
        }

        /// <summary>
        /// Nastavuje si id dvou nadřízených. To je např. u Dočasných článků, které mají nadřízený článek a zároveň projekt.
        /// </summary>
        /// <param name="nadrizeny_ID"></param>
        /// <param name="nadrizeny_ID2"></param>
        public virtual void NastavSiNadrizeneho(string nadrizeny_ID, string nadrizeny_ID2)
        {
        }

        /// <summary>
        /// Stores the current ID in Kamarad_id, resets the object and gives it a fresh GUID, then
        /// links each loaded child to the new ID before resetting that child the same way. The new
        /// ID has to be assigned first so the children link to it; PresypatVlastniObjekt later
        /// loads the record named by Kamarad_id.
        /// </summary>
        public virtual void ResetujID()
        {
            Kamarad_id = ID;
            Reset();
            ID = Guid.NewGuid().ToString();

            if (podrizeneObjekty != null)
                foreach (StructPodrizeneObj struktura in podrizeneObjekty)
                {
                    if (struktura != null)
                    {
                        foreach (cIsprofinCommunication subObj in struktura.cIspComunication)
                        {
                            if (subObj != null)
                            {
                                subObj.NastavSiNadrizeneho(ID);
                                subObj.ResetujID();
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Gives every loaded descendant, but not this object, a new ID and links it to its
        /// parent's ID. Each child is updated before its own children, so they receive its new ID.
        /// </summary>
        public void ProjdiAUpravPodobjekty()
        {
            if (podrizeneObjekty != null)
                foreach (StructPodrizeneObj struktura in podrizeneObjekty)
                {
                    if (struktura != null)
                    {
                        foreach (cIsprofinCommunication subObj in struktura.cIspComunication)
                        {
                            if (subObj != null)
                            {
                                subObj.UpravPodobjekt(ID);
                                subObj.ProjdiAUpravPodobjekty();
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Resetuje objekt, přidělí mu nové ID a nastaví mu zadaného nadřízeného.
        /// </summary>
        /// <param name="nadrizenyID"></param>
        public virtual void UpravPodobjekt(string nadrizenyID)
        {
            Reset();
            ID = Guid.NewGuid().ToString();
            // The parent is set after the new ID, because the default NadObjekt_id setter writes
            // into ID.
            NastavSiNadrizeneho(nadrizenyID);
        }

        /// <summary>
        /// Databázové jméno pole, které je cizím klíčem pro hledání podřízených objektů
        /// </summary>
        public virtual string vazebniPolozkaDatabaze
        {
            get
            {
                // Default link column: _eVratIDpodrizenych filters children on it, and
                // _eIDSmazProSchval receives it as vazebniCol.
                return "eProjekt_id";
            }
        }

        /// <summary>
        /// Vidět v podtřídě
        /// </summary>
        public virtual DBGuid Kamarad_id
        {
            get
            {
                return kamarad_id;
            }
            set
            {
                kamarad_id = value;
            }
        }

        /// <summary>
        /// Null by default; ResetujID sets it to the ID the object had before the reset.
        /// </summary>
        DBGuid kamarad_id = null;

        /// <summary>
        /// ID objektu, se kterým je spojen. Vidět v podtřídě
        /// </summary>
        protected virtual DBString NadObjekt_id
        {
            get
            {
                // By default the parent link is the object's own ID; a subclass with a separate
                // parent column has to override this property for NastavSiNadrizeneho to leave ID
                // unchanged.
                return ID;
            }
            set
            {
                ID = (string)value;
            }
        }

        /// <summary>
        /// When Kamarad_id is set, this loads the record with that id as a new object of the same
        /// type, copies this object's properties onto it, queues it and returns it as the parent
        /// for the next level. Otherwise this object itself is returned, and it is linked to main
        /// and queued only when main is given, so a root call with main null queues nothing for
        /// itself.
        /// </summary>
        public virtual cIsprofinCommunication PresypatVlastniObjekt(cIsprofinCommunication main, List<cIsprofinCommunication> listProSave)
        {
            cIsprofinCommunication provCopyObj = null;

            if (Kamarad_id != "")
            {                
                cIsprofinCommunication copyObj = (cIsprofinCommunication)Activator.CreateInstance(GetType(), SessionId);
                copyObj.ServerLoad(Kamarad_id.ToString());
                // Cleared before the property copy, so the copied record receives a null
                // Kamarad_id.
                Kamarad_id = null;
                PresypejProperty(this, copyObj);
                listProSave.Add(copyObj);
                provCopyObj = copyObj;
            }
            else
            {
                if (main != null) 
                {
                    NadObjekt_id = main.ID;
                    listProSave.Add(this);
                }
                provCopyObj = this;
            }
            
            return provCopyObj;
        }

        public virtual void PresypatPodobjekty(cIsprofinCommunication nextMain, List<cIsprofinCommunication> listProSave)
        {
            if (PodrizeneObjekty != null)
            {
                foreach (cIsprofinCommunication.StructPodrizeneObj strukpodobjekty in PodrizeneObjekty)
                {
                    if (strukpodobjekty != null)
                    {
                        foreach (cIsprofinCommunication subObj in strukpodobjekty.cIspComunication)
                        {
                            subObj.Presypat(nextMain, listProSave);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles this record first so that nextMain is known, then loads only its direct children
        /// and hands each of them nextMain; each child repeats this for its own level.
        /// </summary>
        public virtual void Presypat(cIsprofinCommunication main, List<cIsprofinCommunication> listProSave)
        {
            cIsprofinCommunication nextMain = PresypatVlastniObjekt(main, listProSave);
            NactiPodrizeneObjektyJenomSvoje();
            PresypatPodobjekty(nextMain, listProSave);

        }

        /// <summary>
        /// Loads the direct children, then runs _eIDSmazProSchval once per child group, on the
        /// group's first object, because every object in a group has the same type, table and link
        /// column. Each returned id is loaded into a fresh reset instance and queued in
        /// listProDelete, and then every child recurses into its own children.
        /// </summary>
        public virtual void PromazPodrizeneObjekty(List<cIsprofinCommunication> listProDelete)
        {           
            NactiPodrizeneObjektyJenomSvoje();
            if (podrizeneObjekty != null)
            {
                foreach (cIsprofinCommunication.StructPodrizeneObj strukPodobjekty in PodrizeneObjekty)
                {
                    if (strukPodobjekty != null)
                    {
                        bool jedna = true;
                        foreach (cIsprofinCommunication subObj in strukPodobjekty.cIspComunication)
                        {

                            if (jedna)
                            {
                                var dt = IsDataComunication.GetTable("_eIDSmazProSchval", SessionId, null, new object[,] { { "tabulka", subObj.SQLObjectName }, { "vazebniCol", subObj.vazebniPolozkaDatabaze }, { "mainObj_ID", ID } });
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow dRow in dt.Rows)
                                    {
                                        cIsprofinCommunication delOBj = (cIsprofinCommunication)Activator.CreateInstance(subObj.GetType(), new object[] { SessionId });
                                        delOBj.Reset();
                                        delOBj.ServerLoad(dRow["ID"].ToString());
                                        listProDelete.Add(delOBj);
                                    }
                                }
                            }

                            subObj.PromazPodrizeneObjekty(listProDelete);
                            jedna = false;

                        }

                    }
                }
            }
        }

        /// <summary>
        /// Copies every property that TypeDescriptor reports, except those marked ISPNeCopy, from
        /// odkud to kam. When the runtime types differ, nothing is copied and no error is raised.
        /// </summary>
        public void PresypejProperty(cIsprofinCommunication odkud, cIsprofinCommunication kam)
        {
            if (odkud.GetType() == kam.GetType())
            {
                foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(odkud))
                {
                    if (!prop.Attributes.Contains(new ISPNeCopyAttribute()))
                        prop.SetValue(kam, prop.GetValue(odkud));
                }
            }
        }
        #endregion generovane u vazeb

        #region HistorieMDA
        public override string SQLObjectNameOfHistory
        {
            get
            {
                string historieNazev = "";                
                // Only modeled objects get a history table name. For example, prefix isp and name
                // Projekt give ispProjektHistoryMDA; other objects return an empty string.
                if (JeToModelovanyObjekt) historieNazev = is_SQLTablePrefix + SQLObjectName + "HistoryMDA";
                return historieNazev;
            }
        }

        public virtual SmallHistoricItemCollection HistoricItemCollection
        {
            // The last collection passed through UpravHistoryPredSave; null until a save with
            // history has run.
            get { return historicItemCollection; }
        } 

        #endregion

        public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
        {
            base.UpravHistoryPredSave(ref history);
            // Keeps a reference to the same collection, so the LastVersion removal below is also
            // seen through HistoricItemCollection.
            historicItemCollection = history;

            // lastVersion se do historie neukládá
            history.RemoveItem("LastVersion");
        }

        /// <summary>
        /// Vrátí prázdný řádek objektu jako XML element s hodnotami sloupců v atributech.
        /// </summary>
        public string GetRowString()
        {
            // Builds an element named after SQLObjectName from the first row of FillEmpty, with
            // one attribute per column holding the value's ToString text. With no table or row,
            // the result is only the empty element.
            DataSet DS = FillEmpty();
            string strResult = "<" + SQLObjectName;

            if (DS.Tables.Count > 0 && DS.Tables[0].Rows.Count > 0)
            {
                DataRow dR = DS.Tables[0].Rows[0];
                foreach (DataColumn dC in dR.Table.Columns) strResult += " " + dC.ColumnName + "=\"" + dR[dC.ColumnName].ToString() + "\"";
            }
            strResult += " />";
            return strResult;
        }

        public override void ServerDelete(string guid)
        {
            // A record that was never loaded is first loaded from guid, so the base delete works
            // with the stored record's values.
            if (jeToNovyObjekt) ServerLoad(guid);
            base.ServerDelete(guid);
        }

        /// <summary>
        /// Odstranění záznamu kompletně z databáze (včetně záznamu o smazaní) - bypass metod před odstraněním
        /// </summary>
        public override void ServerHardDelete(string guid)
        {
            // Same preload as ServerDelete, done before the hard delete.
            if (jeToNovyObjekt) ServerLoad(guid);
            base.ServerHardDelete(guid);
        }

        /// <summary>
        /// Unlike the public constructor, this one does not call of_DataVychozi.
        /// </summary>
        protected cIsprofinCommunication() { }

        /// <summary>
        /// of_DataVychozi is a virtual hook for default values and is empty here; a subclass
        /// override runs before that subclass's own constructor body.
        /// </summary>
        public cIsprofinCommunication(DBGuid asId) : base(asId)
        {
            of_DataVychozi();
        }

        public virtual string is_SQLTablePrefix
        {
            get { return "isp"; }
        }

        public override string SQLObjectNameForHistory
        {
            // Uses the prefix and object name only, without the HistoryMDA suffix that
            // SQLObjectNameOfHistory adds.
            get { return is_SQLTablePrefix + SQLObjectName; }
        }

        protected virtual void of_DataVychozi()
        {
        }

        public override void NastavObjektNaStary(DataSet ret)
        {
            // A dataset with no rows leaves the object's state as it is instead of passing the
            // dataset to the base.
            if (ret.Tables[0].Rows.Count == 0) // nenastavuje se novy objekt
                return;

            base.NastavObjektNaStary(ret);
        }

    }

    /// <summary>
    /// Třídu bez historie je třeba derivovat pro vytvoření objektu, který nemá historii. 
    /// Nebylo by možné nastavit cIsprofinCommunication tak, aby nemělo historii z důvodu Factory pro vytváření.
    /// </summary>
    [Serializable]
    public class cIsprofinCommunicationBezHistorie : cIsprofinCommunication
    {
        public cIsprofinCommunicationBezHistorie(DBGuid asId) : base(asId)
        {
            // With AutoSaveHistory off, SaveDataSet builds no history and always writes the
            // record.
            AutoSaveHistory = false;
        }

        /// <summary>
        /// This form goes through the protected base constructor, so of_DataVychozi is not called.
        /// </summary>
        public cIsprofinCommunicationBezHistorie(){
            AutoSaveHistory = false;
        }
    }
}

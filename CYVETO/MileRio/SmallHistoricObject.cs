/*
 * A serializable business object base that adds change history and soft deletion to
 * SmallBaseObject. On save, SaveDataSet builds a history collection from the dataset, lets
 * subclasses adjust it through UpravHistoryPredSave, then writes the row and its history inside
 * one transaction, or skips the save when no change is found. Each history item is saved directly,
 * added to a bulk XML fill, or queued for late save under the business object id. Deletion sets
 * the "deleted" column when the table has one, and otherwise removes the row together with its
 * queued late-save history.
 */
using System;
using System.Data ;
using System.Data.SqlClient;

namespace CYVETO.MileRio
{
	[Serializable]
	public class SmallHistoricObject : SmallBaseObject
	{
		/// <summary>
		/// A preloaded dataset that LoadDataset returns instead of querying; when it is set, the
		/// deleted flag is not read from it.
		/// </summary>
		private System.Data.DataSet vzorProZpetneNacteni;
		private string textikKNovemuZaznamu = "";
		
        protected SmallHistoricObject()
        {
        }

		public SmallHistoricObject(DBGuid sId) : base(sId)
		{
		}
		/// <summary>
		/// Ektarahuje jmeno historiu ve stylu cPersonsMDA.
		/// </summary>
		public virtual string SQLObjectNameOfHistory
		{
			get
			{
				// Stays empty for objects that are not modelled, and CreateNewHistoricItem then
				// falls back to "cHistoryGeneral". For example, SQLObjectName "cPersons" gives
				// "cPersonsHistoryMDA".
				string retval = "";

                if (JeToModelovanyObjekt)
                    retval = SQLObjectName + "HistoryMDA";

				return retval;
			}
		}
		/// <summary>
		/// Vraci jmeno objektu pro ktery tento objekt zaklada historii.
		/// </summary>
		public virtual string SQLObjectNameForHistory
		{
			get
			{
				return SQLObjectName;
			}
		}
		/// <summary>
		/// When false, SaveDataSet builds no history and saves whether or not anything changed.
		/// </summary>
		private bool autoSaveHistory = true;
		public virtual bool AutoSaveHistory
		{
			get
			{
				return autoSaveHistory ;
			}
			set
			{
				autoSaveHistory = value;
			}
		}
        /// <summary>
        /// Indikuje zda se bude zaznamenavat historie pouze pokud ke zmene skutecne doslo. Pouziva se pro cAsproperties.
        /// </summary>
        public virtual bool NeukladatPokudNeniZjistenaZmena
        {
            get
            {
                return JeToModelovanyObjekt;
            }
        }
        public virtual bool UseHistoryVratMaxPoradoveCisloZmeny
        {
            get
            {
                return JeToModelovanyObjekt;
            }
        }
		
		[System.ComponentModel.DefaultValue("")]
		public string TextikKNovemuZaznamu 
		{
			get { return textikKNovemuZaznamu ; } 
			set { textikKNovemuZaznamu = value; } 
		}

		/// <summary>
		/// Soft-delete state. LoadDataset reads it from the "deleted" column, and ServerDelete sets
		/// it to true.
		/// </summary>
		private DBBool deleted = (DBBool)false;
		public virtual DBBool Deleted
		{
			get { return deleted;}
			set { deleted = value;}
		}

		internal System.Data.DataSet VzorProZpetneNacteni
		{
			get { return vzorProZpetneNacteni; }
			set { vzorProZpetneNacteni = value; }
		}

		protected override System.Data.DataSet LoadDataset(string uid) 
		{
			System.Data.DataSet result = vzorProZpetneNacteni;
            if (result == null)
            {
                result = base.LoadDataset(uid);
                // Reads only the first row, and only when the column exists and holds a value; the
                // value is converted to DBBool through its string form.
                if (result.Tables[0].Rows.Count > 0 && result.Tables[0].Columns.Contains("deleted") && result.Tables[0].Rows[0]["deleted"] != DBNull.Value)
                    deleted = (DBBool)result.Tables[0].Rows[0]["deleted"].ToString();
                // If the column is missing or empty, deleted keeps its previous value, and a null
                // value is normalized to false.
                if (deleted.IsNull)
                    deleted = (DBBool)false;

            }
            return result;
		}

		
		/// <summary>
		/// Inidkuje zda se bude pred ulozim zahajovat automaticky transakce.
		/// </summary>
		protected virtual bool zahajovatAutomatickyTransakci
		{
			get
			{
				return true;
			}
		}

		protected override void SaveDataSet(System.Data.DataSet objDataSet) 
		{
			bool zmenaOProperty = false;
			SmallHistoricItemCollection historie = null;
			if (AutoSaveHistory)
			{
				historie = SmallHistoricObjectUtils.CreateHistory(this, objDataSet, out zmenaOProperty);
                UpravHistoryPredSave(ref historie);
			}

			// Saves when a property change was detected, when change detection is off (objects
			// that are not modelled), for a new object, when history is disabled, or when the
			// history has a non-null Items array. A modelled existing object with no detected
			// change and no history items is therefore not written at all.
			if (zmenaOProperty || !NeukladatPokudNeniZjistenaZmena || jeToNovyObjekt || !AutoSaveHistory || (historie != null && historie.Items != null))				
			{
				// The row and its history are committed together. On any exception the transaction
				// is rolled back and the exception is rethrown.
				if (zahajovatAutomatickyTransakci)
					BeginTransaction();
				try
				{
					base.SaveDataSet(objDataSet);
					saveHistory(historie);
					if (zahajovatAutomatickyTransakci)
						CommitTransaction();
				}
				catch
				{
					if (zahajovatAutomatickyTransakci)
						RollbackTransaction();
					throw;
				}
			}
		}

        protected void saveHistory(SmallHistoricItemCollection historie)
        {
            if (historie != null && historie.Items != null && historie.Items.Length > 0)
            {
                // The first item's bulk capability decides the path for the whole collection.
                bool canBeBulkSaved = historie.Items[0].CanBeSavedBulkViaXML;

				// ID must parse as a Guid, or the constructor throws before any item is handled.
				Guid bo_id = new Guid(ID);

                foreach (SmallHistoricItem shi in historie.Items)
                {
                    //pokud hostorie v aplikaci nebyly aplikovany statickym zpusobem. (jak ma byt)
                    if (string.IsNullOrEmpty(shi.IDObjektu))
                        shi.IDObjektu = ID;

                    // When fill parameters are present, items are not saved one by one here; they
                    // go either to the late-save queue or into the bulk XML element.
                    if (fillXMLElementForBulkSaveViaXML_params != null)  //pokud je fill (hromadny zapis)
                    {
                        if (ukladatHistoriiPouzeJednouZaTransakci)
                            AddHistoryRecordForLateSave(bo_id, shi);
                        else
                            fillXMLElementForBulkSaveViaXML_params.AddHistoricItem(shi);
                    }
                    else
                    {
                        if (canBeBulkSaved && ukladatHistoriiPouzeJednouZaTransakci)
                            AddHistoryRecordForLateSave(bo_id, shi);
                        else
                        {
                        shi.ServerSave();
                        }
                    }
                }
            }
        }

        private bool ukladatHistoriiPouzeJednouZaTransakci = true;

		/// <summary>
		/// Spa do tabulky se zpozdenymi ulozenim historii. Resi se tak opakovani rootID u hromadnych zapisu.
		/// </summary>
        public virtual void AddHistoryRecordForLateSave(Guid businessObject_id, SmallHistoricItem shi)
        {
            // Queues only on a permanent connection; in any other case the call does nothing.
            if (permanentConnection)
            {
                ClientTransException();
                CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderServerOnly modifier = new CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderServerOnly(SessionId, false);
                modifier.AddHistoryForLateSave(businessObject_id, shi);
            }
        }
        public virtual void RemoveHistoryRecordsForLateSave(Guid businessObject_id)
        {
            if (permanentConnection)
            {
                ClientTransException();
                CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderServerOnly modifier = new CYVETO.MileRio.CYVETODataProviders.CYVETODataProviderServerOnly(SessionId, false);
                modifier.RemoveHistoryRecordsForLateSave(businessObject_id);
            }
        }


		/// <summary>
		/// Vymaze objekt.
		/// Pokud objekt nema explicitne v dbtabulce slepec "deleted",
		/// tak je smazen natvrdo. Tedy musi zde byt pomocna metoda pro natvrdo smazani.
		/// </summary>
		/// <param name="guid"></param>
        public override void ServerDelete(string guid)
        {
            // An object that has not been loaded reads its record by guid first, so the rights
            // check and the following steps work on real data.
            if (JeToNovyObjekt)
				ClientLoad(guid);

			if (IsAccessDeny("delete", CheckRightsEnum.Delete))
				throw new CYVETO.MileRio.Exceptions.AccessDeniedException("Chyba: Přístup odmítnut.");

            // Set before the column check. When the table has a "deleted" column, the flag is
            // written through base.SaveDataSet, which bypasses history creation and this class's
            // transaction.
            deleted = (DBBool)true;

            DataSet objDataSet = FillEmpty();
            DataRow newRow = objDataSet.Tables[0].Rows[0];
            if (newRow.Table.Columns.Contains("deleted"))
            {
                newRow["deleted"] = deleted.Value;
                base.SaveDataSet(objDataSet);
            }
            else
            {
                // A table without a "deleted" column cannot be soft-deleted, so the row is removed
                // outright.
                ServerHardDelete(guid);
            }
        }

        /// <summary>
        /// Vymaze natvrdo STI objekt bez pouziti zapisu do historickych tabulek (pouze pouze smaze)
        /// </summary>
        public void ServerHardDelete()
        {
            ServerHardDelete(ID);
        }

        /// <summary>
        /// Vymaze natvrdo STI objekt bez pouziti zapisu do historickych tabulek (pouze pouze smaze)
        /// </summary>
        /// <param name="guid"></param>
        public override void ServerHardDelete(string guid)
        {
            // Removes the row, then drops any history queued for late save under the same id; guid
            // must parse as a Guid.
            base.ServerDelete(guid);
            RemoveHistoryRecordsForLateSave(new Guid(guid));
        }

        public virtual void ClientHardDelete(string guid)
        {
            // A client session sends the whole object to the proxy; the guid argument is used only
            // on the server path.
            if (Session.IsClient)
            {
                CYVETO.MileRio.cBaseDataCommunicationSingle_Proxy.HardDelete(this);
            }
            else
                ServerHardDelete(guid);
        }
		#region Historie

		/// <summary>
		/// Hook with an empty default. It is called only when AutoSaveHistory is true, and it takes
		/// the collection by ref so an override can replace it or set it to null.
		/// </summary>
		public virtual void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
		{
		}

		/// <summary>
		/// Builds a single-item collection that records creation. The item's object id is the
		/// parent's ID, not this object's, its Property is "Nový záznam" followed by
		/// TextikKNovemuZaznamu, its change number is 1, and its time is the server's current time.
		/// </summary>
		public virtual SmallHistoricItemCollection ZalozeniObjektuVHistorii(SmallBaseObject parentO)
		{
			SmallHistoricItemCollection historie = new SmallHistoricItemCollection();
			SmallHistoricItem shi = CreateNewHistoricItem();
			shi.IDObjektu = parentO.ID;
			shi.Property = "Nový záznam" + TextikKNovemuZaznamu;
			shi.PoradoveCisloZmeny = 1;
			shi.Time = Enviroment.ServerInfo.Now;
		    historie.AddItem(shi);
			return historie;
		}

		public virtual SmallHistoricItem CreateNewHistoricItem()
		{
			string sqlObjectNameOfHistory_loc = "";
		    // An empty history name falls back to "cHistoryGeneral". The item's TableName is
		    // always SQLObjectNameForHistory.
		    if (!this.SQLObjectNameOfHistory.Equals("") && this.SQLObjectNameOfHistory != null)
		    {
                sqlObjectNameOfHistory_loc = this.SQLObjectNameOfHistory;		        
		    }
            else
            {
                sqlObjectNameOfHistory_loc = "cHistoryGeneral";
            }
			SmallHistoricItem shi = new SmallHistoricItem(SessionId, sqlObjectNameOfHistory_loc);
			shi.TableName = SQLObjectNameForHistory;
			return shi;
		}
		#endregion
	}
}

/*
 * Represents one history record (the old and new value of one property of one object) that is
 * stored in an existing table named by sqlObjectName. On save, ServerSave takes an empty dataset
 * from FillEmpty, makes sure the substitute-user columns exist, and fills the row through
 * NactiItemDoDataRow. It then saves directly for cHistoryGeneral or HistoryMDA tables, and
 * otherwise goes through serverSaveOld. On load, ServerLoad reads a dataset and maps its first row
 * in NactiItemZDataRow. For bulk saving, each item writes one <r> XML element with its values
 * truncated and escaped. Items sort by Poradi through CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Data;
using CYVETO.MileRio.CYVETODataProviders;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Wrapper nad jednim itemem historie (záznamem), který se odkazuje na již existující tabulku
    /// V databázi se nic dalšího netvoří.
    /// ID je string
    /// </summary>
    [SerializableAttribute]
    public class SmallHistoricItem : SmallBaseObject, IComparable, ISmallHistoricItem
    {
        #region PrivateData

        private string idObjektu;
        private DBGuid idUzivatel;
        private DBGuid cUzivatelIdZastupovany;
        private DBString loginZastupovany;
        private int poradi;
        private int poradoveCisloZmeny;
        private string property;
        private object tableName;
        private object staraHodnota;
        private object novaHodnota;
        private DateTime time;
        private string login_history = null;
        /// <summary>
        /// Target table or object name. The constructor replaces this default with its argument,
        /// and the value decides the save path, bulk-XML eligibility and the additional parameters.
        /// </summary>
        private string sqlObjectName = "NEVYPLNENO";
       
        public enum Properties { ID, IDObjektu, StaraHodnota, NovaHodnota, PoradoveCisloZmeny, Property, Cas, InterniCas, Login, IDUzivatel, LoginZastupovanyUzivatel, CUzivatel_id_zastupovany }

        #endregion

        public SmallHistoricItem(DBGuid sId, string sQLObjectName)
            : base(sId)
        {
            // Stamped with server time at creation, so a new item carries the moment it was
            // created unless Time is set later or a load overwrites it.
            Time = Enviroment.ServerInfo.Now;
            this.sqlObjectName = sQLObjectName;
        }

        #region Properties

        public override bool CanBeSavedBulkViaXML
        {
            get
            {
                // The cHistoryGeneral match ignores case, but the HistoryMDA match is a
                // case-sensitive substring test. For example, "CHISTORYGENERAL" gives true,
                // "xHistoryMDA_Doc" gives true, and "historymda" gives false.
                return (this.sqlObjectName.ToLower() == "cHistoryGeneral".ToLower() || sqlObjectName.Contains("HistoryMDA"));
            }

        }

        public string Login_history {
            get { return login_history; }
            set { login_history = value; }
        }


        protected override CheckRightsEnum checkRights
        {
            get
            {
                // History items skip rights checking altogether.
                return CheckRightsEnum.none;
            }
        }

        public override string SQLObjectName
        {
            get
            {
                return this.sqlObjectName;
            }
        }

        public override bool UkladatPrimoPresSQL
        {
            get
            {
                bool isItMDA_History = false;
                // True only for a non-empty name that contains HistoryMDA with exactly that
                // casing; a null or empty name gives false.
                if (!string.IsNullOrEmpty(this.sqlObjectName) && this.sqlObjectName.Contains("HistoryMDA"))
                    isItMDA_History = true;
                return isItMDA_History;
            }
        }
        #endregion

        #region ServerLoad and Save

        public override void ServerLoad(string Guid)
        {
            DataSet TableDataSet = LoadDataset(Guid);
            // Takes the first row of the first table, so the load expects the id to match at least
            // one row.
            DataRow dr = TableDataSet.Tables[0].Rows[0];
            NactiItemZDataRow(dr);
        }


        public override void ServerSave()
        {
            /* Nemusí se tady ošetřovact loginZastupovanyUzivatel/cUzivatel_id_zastupovany, 
             * prostě pokud půjdou do metody navíc, tak se nic neděje (prázdné/null se ignoruje)*/

            DataSet ObjDataSet = FillEmpty();
            // The substitute-user columns are added when the FillEmpty schema lacks them, so
            // NactiItemDoDataRow always finds them and fills them; the id column is typed Guid so
            // a Guid value fits it.
            if (!ObjDataSet.Tables[0].Columns.Contains("loginZastupovanyUzivatel"))
                ObjDataSet.Tables[0].Columns.Add("loginZastupovanyUzivatel");
            if (!ObjDataSet.Tables[0].Columns.Contains("cUzivatel_id_zastupovany"))
                ObjDataSet.Tables[0].Columns.Add("cUzivatel_id_zastupovany", typeof(Guid));
            DataRow dr = ObjDataSet.Tables[0].Rows[0];
            NactiItemDoDataRow(dr);
            // Same test as CanBeSavedBulkViaXML, so items that qualify for bulk XML also save
            // straight through SaveDataSet.
            if (this.sqlObjectName.ToLower() == "cHistoryGeneral".ToLower() || sqlObjectName.Contains("HistoryMDA"))
                SaveDataSet(ObjDataSet);//pokud je navazano do MDA historie, provadime ulozeni primo do tabulky
            else
                serverSaveOld(ObjDataSet);
        }

        #endregion

        
        protected override void appendXMLElementForBulkSaveViaXMLFromDataRow(System.Text.StringBuilder xmlData, DataRow dr)
        {
            // Each value is turned into a string, cut to 256 characters and then escaped; & is
            // replaced first so that the entities added afterwards are not escaped twice. For
            // example, "a<b&c" becomes "a&lt;b&amp;c". Because truncation comes before escaping,
            // the escaped text can be longer than 256 characters.
            string staraHodnota = null;
            if (this.StaraHodnota != null)
                staraHodnota = this.StaraHodnota.ToString();
            if (staraHodnota != null && staraHodnota != "")
            {
                if (staraHodnota.Length > 256)
                    staraHodnota = staraHodnota.Substring(0, 256);
                staraHodnota = staraHodnota.Replace("&", "&amp;")
                .Replace(">", "&gt;")
                .Replace("<", "&lt;")
                .Replace("\"", "&quot;")
                .Replace("\"", "&apos;");
            }
            string novaHodnota = null;
            if (this.NovaHodnota != null)
                novaHodnota = this.NovaHodnota.ToString();
            if (novaHodnota != null && novaHodnota != "")
            {
                if (novaHodnota.Length > 256)
                    novaHodnota = novaHodnota.Substring(0, 256);
                novaHodnota = novaHodnota.Replace("&", "&amp;")
                .Replace(">", "&gt;")
                .Replace("<", "&lt;")
                .Replace("\"", "&quot;")
                .Replace("\"", "&apos;");
            }
            // Attributes c1 to c7 carry the object id, old value, new value, change number,
            // property, time and login. A null value leaves out c2 or c3, but an empty string is
            // written as an empty attribute. c7 is left out when Login_history is null. Time
            // always uses the fixed yyyy-MM-ddTHH:mm:ss.fff pattern, whatever the culture.
            xmlData.Append("<r c1=\"" + this.IDObjektu + "\"" +
                ((staraHodnota != null) ? " c2=\"" + staraHodnota + "\"" : "") +
                ((novaHodnota != null) ? " c3=\"" + novaHodnota + "\"" : "") +
                " c4=\"" + this.PoradoveCisloZmeny.ToString() +
                "\" c5=\"" + this.Property +
                "\" c6=\"" + this.Time.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "\"" +
                ((this.Login_history == null) ? "" : " c7=\"" + this.Login_history + "\"") + " />");


        }

        #region private

        private static System.Collections.Generic.List<string> wrongHistoryInformed = new System.Collections.Generic.List<string>();

        private void serverSaveOld(DataSet ObjDataSet)
        {
            // Both columns were added in ServerSave; here they are flagged ReadOnly before the
            // dataset is passed to SaveDataSet.
            if (ObjDataSet.Tables[0].Columns.Contains("cUzivatel_id_zastupovany"))
                ObjDataSet.Tables[0].Columns["cUzivatel_id_zastupovany"].ReadOnly = true;
            if (ObjDataSet.Tables[0].Columns.Contains("loginZastupovanyUzivatel"))
                ObjDataSet.Tables[0].Columns["loginZastupovanyUzivatel"].ReadOnly = true;
            SaveDataSet(ObjDataSet);


        }
        /// <summary>
        /// Načte ItemHistorie z dané dataRow
        /// </summary>
        /// <param name="dr"></param>
        public virtual void NactiItemZDataRow(DataRow dr)
        {
            // DBNull.ToString() yields an empty string, so null values in the database come back
            // as "" rather than null. The Convert calls throw on DBNull.
            this.ID = dr["id"].ToString();
            this.StaraHodnota = dr["staraHodnota"].ToString();
            this.NovaHodnota = dr["novaHodnota"].ToString();
            this.PoradoveCisloZmeny = Convert.ToInt32(dr["PoradoveCisloZmeny"]);
            this.Property = dr["property"].ToString();
            this.Time = Convert.ToDateTime(dr["cas"]);
            this.IDObjektu = dr["idObjektu"].ToString();
            // Written to the field because Poradi has no setter; this load is the only place in
            // the class where Poradi is set.
            this.poradi = Convert.ToInt32(dr["poradi"]);
            this.IDUzivatel = (DBGuid)dr["idUzivatel"].ToString();
            // Optional columns are read only when the loaded table has them, so tables without
            // substitute-user or object columns still load.
            if (dr.Table.Columns.Contains("cUzivatel_id_zastupovany"))
                this.cUzivatelIdZastupovany = (DBGuid)dr["cUzivatel_id_zastupovany"].ToString();
            if (dr.Table.Columns.Contains("loginZastupovanyUzivatel"))
                this.loginZastupovany = (DBString)dr["loginZastupovanyUzivatel"].ToString();
            if (dr.Table.Columns.Contains("object"))
            {
                this.tableName = dr["object"].ToString();
            }
        }

        /// <summary>
        /// Načte ItemHistorie do dané dataRow
        /// </summary>
        /// <param name="dr"></param>
        public virtual void NactiItemDoDataRow(DataRow dr)
        {
            // Old and new values are written only for a new object; an existing row keeps its
            // stored values. When the old value is a DBDecimal, both values are stored as text
            // with the comma replaced by a dot, so "3,14" becomes "3.14".
            if (this.JeToNovyObjekt)
            {
                if (this.staraHodnota is DBDecimal)
                {
                    dr["staraHodnota"] = this.StaraHodnota.ToString().Replace(",", ".");
                    dr["novaHodnota"] = this.NovaHodnota.ToString().Replace(",", ".");
                }
                else
                { dr["staraHodnota"] = this.StaraHodnota; dr["novaHodnota"] = this.NovaHodnota; }
            }
            dr["PoradoveCisloZmeny"] = this.PoradoveCisloZmeny;
            dr["property"] = this.Property;
            dr["cas"] = this.Time;
            dr["idObjektu"] = this.IDObjektu;
            dr["poradi"] = this.Poradi;

            // The user fields come from the live session, not from the IDUzivatel or
            // CUzivatelIdZastupovany properties of this item.
            InnerSession session = ServerSession.GetUserSessionInfo(this.SessionId, true, null); 

            dr["idUzivatel"] = session.CUzivatel_id.Value;
            if (dr.Table.Columns.Contains("loginZastupovanyUzivatel"))
                dr["loginZastupovanyUzivatel"] = session.LoginName_zastupovany.Value;
            if (dr.Table.Columns.Contains("cUzivatel_id_zastupovany"))
                dr["cUzivatel_id_zastupovany"] = session.CUzivatel_id_zastupovany.Value;
            if (dr.Table.Columns.Contains("object"))
                dr["object"] = this.TableName;//vyzadovano nastaveni tabulky i pro BulkXML - u bulkXML tabulku plni serverova procedura prostrednictvim parametru

            if (dr.Table.Columns.Contains("login"))
            {
                if(! string.IsNullOrEmpty(this.Login_history))
                {
                    dr["login"] = this.Login_history;
                }
                else
                {
                    dr["login"] = session.LoginName.Value;
                }  
            }
        }

        public override Hashtable GetAdditionalParams()
        {
            Hashtable ht = new Hashtable();

            // This check is case-sensitive, unlike CanBeSavedBulkViaXML. Only an exact
            // "cHistoryGeneral" name sends just the "object" table name; every other name uses the
            // base parameters.
            if (this.sqlObjectName == "cHistoryGeneral")
            {
                ht.Add("object", this.tableName);
            }
            else
            {
                ht = base.GetAdditionalParams();
            }
            return ht;
        }


        #endregion

        #region Getter/Setter

        public string IDObjektu
        {
            get { return idObjektu; }
            set { idObjektu = value; }
        }

        public DBGuid IDUzivatel
        {
            get { return idUzivatel; }
            set { idUzivatel = value; }
        }

        public DBGuid CUzivatelIdZastupovany
        {
            get { return cUzivatelIdZastupovany; }
            set { cUzivatelIdZastupovany = value; }
        }

        public DBString LoginZastupovany
        {
            get { return loginZastupovany; }
            set { loginZastupovany = value; }
        }

        /// <summary>
        /// Exposes the inherited ID directly.
        /// </summary>
        public string BaseID
        {
            get { return base.ID; }
            set { base.ID = value; }
        }

        public int Poradi // tady je to kvuli sortovani spesl bcs
        {
            get { return poradi; }
        }

        public int PoradoveCisloZmeny
        {
            get { return poradoveCisloZmeny; }
            set { poradoveCisloZmeny = value; }
        }

        public string Property
        {
            get { return property; }
            set { property = value; }
        }

        public object TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        public object StaraHodnota
        {
            get { return staraHodnota; }
            set { staraHodnota = value; }
        }

        public object NovaHodnota
        {
            get { return novaHodnota; }
            set { novaHodnota = value; }
        }

        public DateTime Time
        {
            get { return time; }
            set { time = value; }
        }
        #endregion

        #region IComparable Members
        /// <summary>
        /// Vrací 1, pokuď this>item; vrací -1 pokuď this<item; 0 pokud jsou to stejné 
        /// </summary>
        public int CompareTo(object item)
        {
            // Only Poradi is compared, so two items with the same Poradi return 0 whatever their
            // other fields hold; for example, Poradi 3 against 5 gives -1.
            int vratHodnotu = 0;
            if (item is SmallHistoricItem)
            {
                SmallHistoricItem porovnavanyItem = (SmallHistoricItem)item;
                if (this.Poradi > porovnavanyItem.Poradi)
                    vratHodnotu = 1;
                if (this.Poradi < porovnavanyItem.Poradi)
                    vratHodnotu = -1;
            }
            else
                throw new InvalidCastException("Porovnávat se daj pouze dva záznamy stejného typu -> HistoricItem.");
            return vratHodnotu;
        }

        #endregion
    }
}

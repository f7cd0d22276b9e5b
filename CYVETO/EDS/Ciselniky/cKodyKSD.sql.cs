/*
 * Maps one record of the _eKodySKP data object onto a serializable class. ServerLoad copies the
 * first row of the dataset loaded for a Guid into ID and seven private fields. ServerSave writes
 * those fields into the first row of an empty dataset and passes it to SaveDataSet. The public
 * properties sit between callers and the fields, checking read or write permission under the same
 * lowercase column names that load and save use.
 */
using System;
using System.Data;
using CYVETO.EDS.Base;

using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class cKodyKSD : cIsprofinCommunication
    {
        /// <summary>
        /// Backing fields named after their columns; ServerLoad and ServerSave use them directly,
        /// bypassing the permission checks in the properties.
        /// </summary>
        private DBString klasifikace;
        private DBString kod;
        private DBString nazev;
        private DBString uroven;
        private DBGuid eKodySKP_id;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        public cKodyKSD(DBGuid sId) : base(sId) { }

        public override string SQLObjectName
        {
            // Data object name handed to the base class; it is the only storage name this class
            // sets.
            get { return "_eKodySKP"; }
        }

        public override void ServerLoad(string Guid)
        {
            // Only the first table and its first row are read; if the Guid matches no row, Rows[0]
            // throws IndexOutOfRangeException before ID or any field is assigned.
            DataSet data = this.LoadDataset(Guid);
            
            this.ID = data.Tables[0].Rows[0]["id"].ToString();
            // Each column is turned into text with ToString and then cast, so nulls and dates are
            // interpreted by the string conversions of DBString, DBGuid and DBDateTime.
            klasifikace = (DBString)data.Tables[0].Rows[0]["klasifikace"].ToString(); // nastavi promenne z datasetu do promennych tridy
            kod = (DBString)data.Tables[0].Rows[0]["kod"].ToString(); // nastavi promenne z datasetu do promennych tridy
            nazev = (DBString)data.Tables[0].Rows[0]["nazev"].ToString(); // nastavi promenne z datasetu do promennych tridy
            uroven = (DBString)data.Tables[0].Rows[0]["uroven"].ToString(); // nastavi promenne z datasetu do promennych tridy
            eKodySKP_id = (DBGuid)data.Tables[0].Rows[0]["eKodySKP_id"].ToString(); // nastavi promenne z datasetu do promennych tridy
            platnostOd = (DBDateTime)data.Tables[0].Rows[0]["platnostOd"].ToString(); // nastavi promenne z datasetu do promennych tridy
            platnostDo = (DBDateTime)data.Tables[0].Rows[0]["platnostDo"].ToString(); // nastavi promenne z datasetu do promennych tridy
            
        }

        public override void ServerSave()
        {
            // Only Rows[0] is filled, so one call saves one record; SaveDataSet comes last so the
            // row has every column set before it is handed over.
            DataSet data = this.FillEmpty();
            DataRow row = data.Tables[0].Rows[0];
            row["klasifikace"] = klasifikace.Value; // nastavi promenne tridy do datasetu
            row["kod"] = kod.Value; // nastavi promenne tridy do datasetu
            row["nazev"] = nazev.Value; // nastavi promenne tridy do datasetu
            row["uroven"] = uroven.Value; // nastavi promenne tridy do datasetu
            row["eKodySKP_id"] = eKodySKP_id.Value; // nastavi promenne tridy do datasetu
            row["platnostOd"] = platnostOd.Value; // nastavi promenne tridy do datasetu
            row["platnostDo"] = platnostDo.Value; // nastavi promenne tridy do datasetu
            base.SaveDataSet(data);
        }

        
        /// <summary>
        /// When reading klasifikace is not permitted, the getter returns the shared
        /// DBString.AccessDeny value instead of the field; when writing is not permitted, the
        /// setter drops the value without raising an error.
        /// </summary>
        public DBString Klasifikace
        {
            get {
                if (this.IsAccessRead("klasifikace")) return klasifikace;
                else return DBString.AccessDeny;
            }
            set {
                if (this.IsAccessWrite("klasifikace")) klasifikace = value;
            }
        }
        
        public DBString Kod
        {
            get {
                if (this.IsAccessRead("kod")) return kod;
                else return DBString.AccessDeny;
            }
            set {
                if (this.IsAccessWrite("kod")) kod = value;
            }
        }
        
        public DBString Nazev
        {
            get {
                if (this.IsAccessRead("nazev")) return nazev;
                else return DBString.AccessDeny;
            }
            set {
                if (this.IsAccessWrite("nazev")) nazev = value;
            }
        }
        
        public DBString Uroven
        {
            get {
                if (this.IsAccessRead("uroven")) return uroven;
                else return DBString.AccessDeny;
            }
            set {
                if (this.IsAccessWrite("uroven")) uroven = value;
            }
        }
        
        /// <summary>
        /// Same permission pattern, keyed on eKodySKP_id; a denied read yields DBGuid.AccessDeny.
        /// </summary>
        public DBGuid EKodySKP_id
        {
            get {
                if (this.IsAccessRead("eKodySKP_id")) return eKodySKP_id;
                else return DBGuid.AccessDeny;
            }
            set {
                if (this.IsAccessWrite("eKodySKP_id")) eKodySKP_id = value;
            }
        }
        
        /// <summary>
        /// Denied reads of either validity date return DBDateTime.AccessDeny, not the stored date.
        /// </summary>
        public DBDateTime PlatnostOd
        {
            get {
                if (this.IsAccessRead("platnostOd")) return platnostOd;
                else return DBDateTime.AccessDeny;
            }
            set {
                if (this.IsAccessWrite("platnostOd")) platnostOd = value;
            }
        }
        
        public DBDateTime PlatnostDo
        {
            get {
                if (this.IsAccessRead("platnostDo")) return platnostDo;
                else return DBDateTime.AccessDeny;
            }
            set {
                if (this.IsAccessWrite("platnostDo")) platnostDo = value;
            }
        }
    }
}

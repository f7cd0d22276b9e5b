using System;
namespace CYVETO.MileRio
{
    /// <summary>
    /// Argumenty události Load_record i dat, vyvolávané formou v reakci na rozhodnutí formy, jakým způsobem reagovat. 
    /// </summary>
    [Serializable()]
    public class CYVETORecordEventArgs : EventArgs
    {
        #region II. KONSTRUKTORY
        /// <summary>
        /// Konstruktor předávající identifikátor záznamu.
        /// </summary>
        /// <param name="record_id">Co se má načíst</param>
        public CYVETORecordEventArgs(DBGuid record_id)
        {
            Record_id = record_id;
        }
        #endregion
        #region III. PROPERTY
        /// <summary>
        /// Being a field of a Serializable class, this is serialized with the event args, so DBGuid
        /// must be serializable too.
        /// </summary>
        private DBGuid _Record_id;
        public DBGuid Record_id
        {
            get { return _Record_id; }
            // The public setter allows the identifier to change after construction.
            set { _Record_id = value; }
        }

        #endregion
    }
}

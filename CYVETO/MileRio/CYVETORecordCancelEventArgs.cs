using System;
using System.ComponentModel;
namespace CYVETO.MileRio
{
    /// <summary>
    /// Argumenty události Load_record i dat, vyvolávané formou v reakci na rozhodnutí formy o zrušení události. 
    /// </summary>
    [Serializable()]
    public class CYVETORecordCancelEventArgs : CancelEventArgs
    {
        public CYVETORecordCancelEventArgs()
        {
        }

        public CYVETORecordCancelEventArgs(bool cancel, DBGuid record_id)
            : base(cancel)
        {
            _Record_id = record_id;
        }

        #region III. PROPERTY
        /// <summary>
        /// Identifikátor záznamu.
        /// </summary>
        private DBGuid _Record_id;
        public DBGuid Record_id
        {
            get { return _Record_id; }
            set { _Record_id = value; }
        }

        #endregion

    }
}

/*
 * Serves as an abstract, serializable collection base that is its own IEnumerator over the public
 * arstring array. It loads rows by passing SQLObjectName, SessionId and the Where text, sent as
 * the "where" entry of GetAdditionalParams, to cBaseDataCommunication.VratTabulkuZSQL.
 */
using CYVETO.MileRio;

namespace CYVETO.AvisME.SpisovaSluzba
{
    // --------------------------------------------------------------------------------------------------------------------
    // cAVCollection
    // --------------------------------------------------------------------------------------------------------------------
    [System.Serializable]
    public abstract class cAVCollection : SmallBaseObject, System.Collections.IEnumerator
    {
        public object[] arstring;
        private string @where = null;
        /// <summary>
        /// Cursor shared by GetEnumerator, MoveNext, Reset and Current; -1 means before the first
        /// element, so two loops over one instance move the same cursor.
        /// </summary>
        private int i = -1;

        public cAVCollection(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Temporary parameter for loading collections.
        /// </summary>
        public string Where
        {
            get { return @where; }
            set { @where = value; }
        }

        public override System.Collections.Hashtable GetAdditionalParams()
        {
            return new System.Collections.Hashtable() { { "where", @where } };
        }

        public override void ServerLoad(string Guid)
        {
        }

        protected override System.Data.DataSet LoadDataset(string uid)
        {
            // The where text reaches the data store only through the hashtable; the separate where
            // argument is passed as null.
            return new System.Data.DataSet() { Tables = { cBaseDataCommunication.VratTabulkuZSQL(null, SQLObjectName, SessionId, null, GetAdditionalParams()) } };
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            i = -1;
            return this;
        }

        public bool MoveNext()
        {
            // Stops incrementing at arstring.Length, so calls past the end keep returning false:
            // with two elements i goes 0 and 1 (true), then 2 (false), and an empty array returns
            // false at once.
            if (i < arstring.Length) i++;
            if (i == arstring.Length) return false;
            return true;
        }

        public override void Reset()
        {
            i = -1;
        }

        /// <summary>
        /// Gets the current.
        /// </summary>
        public object Current
        {
            get
            {
                // Before the first MoveNext, i is -1, so reading Current throws
                // IndexOutOfRangeException.
                return arstring[i];
            }
        }

    }

}

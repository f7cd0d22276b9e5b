/*
 * Abstract serializable base for a row object that links to a cHlavickaDokladuSmall header, writes
 * itself into a DataRow and offers overridable hooks. Bulk loading is off by default:
 * CanUseLoadToList returns false and the base LoadToList throws, so a subclass overrides both
 * together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CYVETO.MileRio
{
    [Serializable]
    public abstract class cRadekDokladuSmall : SmallHistoricObject
    {
        protected cRadekDokladuSmall() { }

        /// <summary>
        /// Only this constructor switches WriteDeletedRecordToDB off; the parameterless one keeps
        /// the base setting.
        /// </summary>
        public cRadekDokladuSmall(DBGuid sId) : base(sId) { WriteDeletedRecordToDB = false; }

        public virtual bool CanUseLoadToList
        {
            get
            {
                return false;
            }
        }

        public virtual List<cRadekDokladuSmall> LoadToList(IEnumerable<Guid> cRadekDokladuSmall_ids)
        {
            // The message carries the current flag and the runtime type, identifying which
            // subclass lacks an override.
            throw new NotImplementedException("CanUseLoadToList = " + CanUseLoadToList.ToString().ToLower() + " && cRadekDokladuSmall.LoadToList (" + this.GetType() + ").");
        }

        #region AktualniCyklVSaveAll

        /// <summary>
        /// Stays -1 until a caller assigns a value; nothing here updates it.
        /// </summary>
        int aktualniCyklVSaveAll = -1;

        [ReadOnly(true)]
        public int AktualniCyklVSaveAll
        {
            get { return aktualniCyklVSaveAll; }
            set { aktualniCyklVSaveAll = value; }
        }

        #endregion

        #region Methods

        public abstract void FillRadekzdRow(System.Data.DataRow dr, string hlavicka_id, int cisloRadku);

        /// <summary>
        /// Empty by default; subclasses override it as needed.
        /// </summary>
        public virtual void BeforeTransactionSave()
        {
        }

        #endregion 

             protected cHlavickaDokladuSmall hlavicka;

        [ReadOnly(true)]
        public virtual cHlavickaDokladuSmall Hlavicka
        {
            get
            {
                return hlavicka;
            }

            set
            {
                hlavicka = value;
            }
        }

    }
}

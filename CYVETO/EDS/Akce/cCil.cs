/*
 * Maps one row of the _eCil table, a project goal, onto the shared base class: the base learns the
 * table from SQLObjectName, and the auto properties carry the columns of the same name with a
 * capital first letter.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Cíl projektu (tabulka _eCil).
    /// </summary>
    [Serializable]
    public class cCil : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cCil(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Vrací název SQL tabulky v databázi.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "_eCil";
            }
        }

        #region vlastnosti (sloupce tabulky _eCil, první písmeno malé)
        public DBGuid EProjekt_id { get; set; }
        public DBInt PoradoveCislo { get; set; }
        public DBString Cil { get; set; }
        #endregion vlastnosti

        /// <summary>
        /// Builds a throwaway instance only to reach the base's generic loader; _where and _addp
        /// default to null and are passed on as they are.
        /// </summary>
        public static List<cCil> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return new cCil(sId).LoadToList<cCil>(_where, _addp);
        }
    }
}

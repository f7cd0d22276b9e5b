/*
 * Maps one row of the _eParametr table to typed properties and loads such rows as a list. The base
 * class does the loading. This class adds only the table name, the column properties and a static
 * shortcut that returns a List<cParametr>.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Parametr projektu (tabulka _eParametr).
    /// </summary>
    [Serializable]
    public class cParametr : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cParametr(DBGuid sId)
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
                return "_eParametr";
            }
        }

        #region vlastnosti (sloupce tabulky _eParametr, první písmeno malé)
        public DBGuid EProjekt_id { get; set; }
        public DBInt PoradoveCislo { get; set; }
        public DBString Parametr { get; set; }
        public DBString Jednotka { get; set; }
        public DBDecimal Hodnota { get; set; }
        public DBString Zavaznost { get; set; }
        public DBDecimal MinHodnota { get; set; }
        public DBDecimal MaxHodnota { get; set; }
        #endregion vlastnosti

        /// <summary>
        /// Builds a throwaway instance only to reach the generic base LoadToList. The instance
        /// carries sId; _where and _addp are passed on unchanged, so a null _where goes to the base
        /// call as null.
        /// </summary>
        public static List<cParametr> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return new cParametr(sId).LoadToList<cParametr>(_where, _addp);
        }
    }
}

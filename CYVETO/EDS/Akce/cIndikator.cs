/*
 * Maps one row of the _eIndikator table onto the shared base class: a project indicator with its
 * unit, source, starting and target values, range and unit price. SQLObjectName tells the base
 * which table to read and write.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Indikátor projektu (tabulka _eIndikator).
    /// </summary>
    [Serializable]
    public class cIndikator : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cIndikator(DBGuid sId)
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
                return "_eIndikator";
            }
        }

        #region vlastnosti (sloupce tabulky _eIndikator, první písmeno malé)
        public DBGuid EProjekt_id { get; set; }
        public DBInt PoradoveCislo { get; set; }
        public DBString Indikator { get; set; }
        public DBString TypIndikatoru { get; set; }
        public DBString Jednotka { get; set; }
        public DBString Zdroj { get; set; }
        public DBDecimal VychoziHodnota { get; set; }
        public DBDecimal CilovaHodnota { get; set; }
        public DBDateTime DatumCile { get; set; }
        public DBString Zavaznost { get; set; }
        public DBDecimal MinHodnota { get; set; }
        public DBDecimal MaxHodnota { get; set; }
        public DBDecimal JednotkovaCena { get; set; }
        #endregion vlastnosti

        /// <summary>
        /// This static shortcut has the same shape as in the other row classes. A fresh instance
        /// carrying sId calls the base's generic LoadToList and passes _where and _addp through
        /// unchanged.
        /// </summary>
        public static List<cIndikator> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return new cIndikator(sId).LoadToList<cIndikator>(_where, _addp);
        }
    }
}

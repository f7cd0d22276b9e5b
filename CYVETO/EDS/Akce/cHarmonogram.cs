/*
 * Maps one row of the _eHarmonogram table, a schedule row of a project, onto the shared base
 * class. The base learns the table from SQLObjectName and fills the auto properties from columns
 * of the same name that start with a lower-case letter.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Řádek harmonogramu projektu (tabulka _eHarmonogram).
    /// </summary>
    [Serializable]
    public class cHarmonogram : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cHarmonogram(DBGuid sId)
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
                return "_eHarmonogram";
            }
        }

        #region vlastnosti (sloupce tabulky _eHarmonogram, první písmeno malé)
        public DBGuid EProjekt_id { get; set; }
        public DBGuid EKodyHarmonogram_id { get; set; }
        public DBInt PoradoveCislo { get; set; }
        public DBDateTime DatumZahajeni { get; set; }
        public DBDateTime DatumUkonceni { get; set; }
        public DBString ZavaznostDatumZahajeni { get; set; }
        public DBString ZavaznostDatumUkonceni { get; set; }
        #endregion vlastnosti

        /// <summary>
        /// The new instance only carries sId into the base's generic loader; _where and _addp
        /// default to null and are handed on unchanged, so all filtering happens in the base.
        /// </summary>
        public static List<cHarmonogram> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return new cHarmonogram(sId).LoadToList<cHarmonogram>(_where, _addp);
        }
    }
}

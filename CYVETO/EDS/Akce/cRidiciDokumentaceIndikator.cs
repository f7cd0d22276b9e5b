/*
 * Binds the indicator item to the _eRidiciDokumentaceIndikator SQL object; the parent link and its
 * load and save mapping are inherited from cRidiciDokumentacePolozka.
 */
using System;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Indikátor projektu v řídicí dokumentaci.
    /// </summary>
    [Serializable]
    public class cRidiciDokumentaceIndikator : cRidiciDokumentacePolozka
    {
        public cRidiciDokumentaceIndikator(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "_eRidiciDokumentaceIndikator"; }
        }
    }
}

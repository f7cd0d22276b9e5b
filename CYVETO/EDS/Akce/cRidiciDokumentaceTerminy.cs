/*
 * Schedule entries differ from the other documentation items only in their SQL object name,
 * _eRidiciDokumentaceTerminy; the parent link and its row mapping are inherited from
 * cRidiciDokumentacePolozka.
 */
using System;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Termíny (harmonogram) v řídicí dokumentaci.
    /// </summary>
    [Serializable]
    public class cRidiciDokumentaceTerminy : cRidiciDokumentacePolozka
    {
        public cRidiciDokumentaceTerminy(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "_eRidiciDokumentaceTerminy"; }
        }
    }
}

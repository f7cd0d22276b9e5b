/*
 * Maps a project goal item of the control documentation to the _eRidiciDokumentaceCil SQL object;
 * the parent link and its row mapping come from cRidiciDokumentacePolozka.
 */
using System;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Cíl projektu v řídicí dokumentaci.
    /// </summary>
    [Serializable]
    public class cRidiciDokumentaceCil : cRidiciDokumentacePolozka
    {
        public cRidiciDokumentaceCil(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "_eRidiciDokumentaceCil"; }
        }
    }
}

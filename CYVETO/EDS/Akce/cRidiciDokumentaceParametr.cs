/*
 * Points the parameter item at the _eRidiciDokumentaceParametr SQL object; everything else,
 * including the parent link and its row mapping, comes from cRidiciDokumentacePolozka.
 */
using System;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Parametr projektu v řídicí dokumentaci.
    /// </summary>
    [Serializable]
    public class cRidiciDokumentaceParametr : cRidiciDokumentacePolozka
    {
        public cRidiciDokumentaceParametr(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "_eRidiciDokumentaceParametr"; }
        }
    }
}

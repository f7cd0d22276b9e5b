/*
 * Saves a PVS record inside one transaction begun on the PVS object. When budget classification
 * data is given, a matching _eProjektPvsIKBilance row is saved in the same transaction.
 */
using System;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Serverová část projektu PVS: uloží záznam PVS a s ním v jedné transakci rozpočtovou skladbu
    /// jeho bilance, je-li zadána.
    /// </summary>
    [ServerSide(ServerMode.Static)]
    internal class cProjektPvsSingl : cIsprofinCommunicationSingle
    {
        [MethodSingl]
        public void SaveAll(cProjektPvs projektPvs, IK_Bilance ikBilance)
        {
            projektPvs.BeginTransaction();
            try
            {
                projektPvs.ServerSave();
                if (ikBilance != null)
                {
                    // Runs after ServerSave and passes projektPvs.ID as eProjektPvs_id; each pair
                    // is a column name and its value.
                    IsDataComunication.GetTable("_eProjektPvsIKBilance", projektPvs.SessionId, new string[,] {
                        { "eProjektPvs_id", projektPvs.ID },
                        { "paragraf", ikBilance.Paragraf },
                        { "polozka", ikBilance.Polozka },
                        { "kodZdroj", ikBilance.Zdroj },
                        { "kodUcel", ikBilance.Ucel },
                        { "kodUcelovyZnak", ikBilance.UcelovyZnak } });
                }
                projektPvs.CommitTransaction();
            }
            catch
            {
                // Any failure rolls back both saves and rethrows the original exception to the
                // caller.
                projektPvs.RollbackTransaction();
                throw;
            }
        }
    }
}

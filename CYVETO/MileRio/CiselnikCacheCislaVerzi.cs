/*
 * Exposes the version table's three operations by forwarding each call to the single
 * CiselnikCacheCislaVerziServer instance and returning its result unchanged.
 */
using System.Data;

using CYVETO.MileRio.Attribute;
using System.Windows.Forms;
using CYVETO.Framework;
using CYVETO.MileRio.Exceptions;
using System.Data.SqlClient;

namespace CYVETO.MileRio
{
    [ServerSideAttribute(ServerMode.Back)]
    class CiselnikCacheCislaVerzi : cBaseForSingl
    {
        [MethodSingl]
        public DataTable GetSeznamObjektu(int posledniKontrolniSoucet)
        {
            // Returns null when the caller's checksum still matches the current sum of versions.
            return CiselnikCacheCislaVerziServer.Instance.GetSeznamObjektu(posledniKontrolniSoucet);
        }

        [MethodSingl]
        public void ZmenVsechnyVerze()
        {
            CiselnikCacheCislaVerziServer.Instance.ZmenVsechnyVerze();
        }

        [MethodSingl]
        public void ZmenVerzi(string objektID)
        {
            CiselnikCacheCislaVerziServer.Instance.ZmenVerzi(objektID);
        }
    }
}

/*
 * Stores added and removed links between one chapter record and stredisko records as
 * cKodyKapitolaVazbaStredisko objects. The link objects are built first, and then a single
 * transaction applies them. For example, two inserted rows and one deleted row give two saves
 * followed by one delete. If any of these fails, all of them are rolled back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;

namespace CYVETO.EDS.Ciselniky
{
    [ServerSide(ServerMode.WindowsDLL)]
    class cKodyKapitolaSingl : cBaseForSingl
    {
        [MethodSingl]
        public void UlozVazbu(string eKodyKapitola_id, DataTable inserted, DataTable deleted, DBGuid _sId)
        {
            List<cKodyKapitolaVazbaStredisko> vazbyKU = new List<cKodyKapitolaVazbaStredisko>();
            List<cKodyKapitolaVazbaStredisko> vazbyKD = new List<cKodyKapitolaVazbaStredisko>();
            cKodyKapitolaVazbaStredisko vazba;
            string eKodyKapitolaVazbaStredisko_id;
            DataRow dr;

            if (inserted != null)
            {
                foreach (var row in inserted.Rows)
                {
                    dr = (DataRow)(row);
                    vazba = new cKodyKapitolaVazbaStredisko(_sId);
                    vazba.EKodyKapitola_id = (DBGuid)eKodyKapitola_id;
                    // The id column of an inserted row is taken as the stredisko id. The chapter
                    // id comes from the parameter and is the same for every row.
                    vazba.CStredisko_id = (DBGuid)dr["id"].ToString();
                    vazbyKU.Add(vazba);
                }
            }
            if (deleted != null)
            {
                foreach (var row in deleted.Rows)
                {
                    dr = (DataRow)(row);
                    // Deleted rows must carry the link's own id in eKodyKapitolaVazbaStredisko_id,
                    // not the stredisko id.
                    eKodyKapitolaVazbaStredisko_id = dr["eKodyKapitolaVazbaStredisko_id"].ToString();
                    vazba = new cKodyKapitolaVazbaStredisko(_sId);
                    vazba.ServerLoad(eKodyKapitolaVazbaStredisko_id);
                    vazbyKD.Add(vazba);
                }
            }


            vazba = new cKodyKapitolaVazbaStredisko(_sId);

            try
            {
                vazba.BeginTransaction();

                // All saves run before any delete. ForEach stops at the first exception, and the
                // catch turns that into a rollback.
                vazbyKU.ForEach(v => v.ServerSave());
                vazbyKD.ForEach(v => v.ServerDelete(v.ID));

                vazba.CommitTransaction();
            }
            catch (Exception)
            {
                vazba.RollbackTransaction();
                throw;
            }

        }
    }
}

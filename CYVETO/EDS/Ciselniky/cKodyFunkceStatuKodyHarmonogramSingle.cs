/*
 * Applies one batch of link changes between a function-state code and harmonogram codes. Each row
 * of inserted becomes a new link that carries the given parent id and uses the row's id as the
 * harmonogram id. Each row of deleted names an existing link, which is loaded by that link's own
 * id. Once both lists are built, one transaction saves all new links and then deletes the listed
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.Sys;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;

namespace CYVETO.EDS.Ciselniky
{
    [ServerSide(ServerMode.WindowsDLL)]
    class cKodyFunkceStatuKodyHarmonogramSingle : cBaseForSingl
    {
        [MethodSingl]
        public void UlozKodyHarmonogramG2G(string _eKodyFunkceStatu_id, DataTable inserted, DataTable deleted, DBGuid _sId)
        {
            List<cKodyFunkceStatuKodyHarmonogram> vazbyKU = new List<cKodyFunkceStatuKodyHarmonogram>();
            List<cKodyFunkceStatuKodyHarmonogram> vazbyKD = new List<cKodyFunkceStatuKodyHarmonogram>();
            cKodyFunkceStatuKodyHarmonogram vazba;
            string eKodyFunkceStatuKodyHarmonogram_id;
            DataRow dr;

            // Either table may be null, which skips that side. If both are null, an empty
            // transaction still opens and commits.
            if (inserted != null)
            {
                foreach (var row in inserted.Rows)
                {
                    dr = (DataRow)(row);
                    vazba = new cKodyFunkceStatuKodyHarmonogram(_sId);
                    vazba.EKodyFunkceStatu_id = (DBGuid)_eKodyFunkceStatu_id;
                    vazba.EKodyHarmonogram_id = (DBGuid)dr["id"].ToString();
                    vazbyKU.Add(vazba);
                }
            }
            if (deleted != null)
            {
                foreach (var row in deleted.Rows)
                {
                    dr = (DataRow)(row);
                    eKodyFunkceStatuKodyHarmonogram_id = dr["eKodyFunkceStatuKodyHarmonogram_id"].ToString();
                    vazba = new cKodyFunkceStatuKodyHarmonogram(_sId);
                    // Loading happens before the transaction opens, so an error here stops the
                    // call before anything is written.
                    vazba.ServerLoad(eKodyFunkceStatuKodyHarmonogram_id);
                    vazbyKD.Add(vazba);
                }
            }


            // This separate, empty instance serves only to begin, commit or roll back the
            // transaction around the saves and deletes.
            vazba = new cKodyFunkceStatuKodyHarmonogram(_sId);

            try
            {
                vazba.BeginTransaction();

                foreach (cKodyFunkceStatuKodyHarmonogram v in vazbyKU)
                {
                    v.ServerSave();
                }

                foreach (cKodyFunkceStatuKodyHarmonogram v in vazbyKD)
                {
                    // Deletes use ServerDelete on the loaded link's own ID, not ServerHardDelete.
                    v.ServerDelete(v.ID);
                }

                vazba.CommitTransaction();
            }
            catch (Exception)
            {
                // On any failure, the rollback undoes both the saves and the deletes already done,
                // and the exception goes back to the caller.
                vazba.RollbackTransaction();
                throw;
            }
        }
    }
}

/*
 * Runs server-side actions on a cKodyFunkceStatu record together with the records beneath it. The
 * save action stores the parent, then saves each child returned by NastavPlatnostPodrizenym
 * through the eKodyFunkceStatu_id link. The delete action hard-deletes each child, then the
 * parent. Both actions run all of their writes in the parent's transaction, and on any failure
 * they roll back and rethrow.
 */
using System;
using System.Collections.Generic;
using CYVETO.EDS.Base;
using CYVETO.Sys;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;

namespace CYVETO.EDS.Ciselniky.ZakladniDimenze
{
    [ServerSide(ServerMode.WindowsDLL)]
    class cKodyFunkceStatuSingle : cBaseForSingl
    {

        [MethodSingl]
        public void AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamy(cKodyFunkceStatu kodyStatu)
        {
            kodyStatu.BeginTransaction();
            try
            {
                kodyStatu.ServerSave();
                // The children are looked up after the parent save, inside the same transaction. A
                // failure in any child save therefore also undoes the parent save.
                var vysledneZaznamy = SmallBaseObjectUtils.NastavPlatnostPodrizenym(kodyStatu, "eKodyFunkceStatu_id");
                foreach (SmallBaseObject sbo in vysledneZaznamy.Values)
                {
                    sbo.ServerSave();
                }
                kodyStatu.CommitTransaction();
            }
            catch
            {
                // Rollback undoes the parent and child saves, and the exception is rethrown to
                // the caller.
                kodyStatu.RollbackTransaction();
                throw;
            }

        }


        [MethodSingl]
        public void AkceSmazaniStromu(cKodyFunkceStatu kodyStatu)
        {
            // The children are collected before BeginTransaction, so this lookup is outside the
            // work that is rolled back.
            var vysledneZaznamy = SmallBaseObjectUtils.VratPodrizeneKeSmazani(kodyStatu, "eKodyFunkceStatu_id");
            kodyStatu.BeginTransaction();
            try
            {
                foreach (SmallBaseObject sbo in vysledneZaznamy.Values)
                {
                    sbo.ServerHardDelete(sbo.ID);
                }
                // The parent is deleted last, after all records linked to it through
                // eKodyFunkceStatu_id are gone.
                kodyStatu.ServerHardDelete();
                kodyStatu.CommitTransaction();
            }
            catch
            {
                kodyStatu.RollbackTransaction();
                throw;
            }
        }

        [MethodSingl]
        public void ZapojeniProstredku(List<String> ideckaKodyFunkceStatu) 
        {
        }
        
    }
}

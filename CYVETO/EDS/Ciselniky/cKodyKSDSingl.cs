/*
 * Runs two server-side operations on a cKodySKP tree, each inside one transaction opened on the
 * parent object. The first saves the parent and then every child whose validity the helper updated
 * to match it. The second hard-deletes the collected children and then the parent. Any exception
 * rolls back the transaction and is rethrown.
 */
using System.Collections.Generic;
using CYVETO.MileRio;
using CYVETO.EDS.Base;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.Exceptions;
using System.Data.SqlClient;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.EDS.Ciselniky
{
    [ServerSide(ServerMode.Server)]
    internal class cKodyKSDSingl : cBaseForSingl
    {
        public cKodyKSDSingl() : base() { }//bezparametrický konstruktor

        [MethodSingl]
        public void AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodySKP(cKodySKP kodySKP)
        {
            kodySKP.BeginTransaction();

            try
            {
                kodySKP.ServerSave();

                //nastavi platnost i podrizenym
                Dictionary<string, IPlatnostOdDo> podrizene = SmallBaseObjectUtils.NastavPlatnostPodrizenym(kodySKP, "eKodySKP_id");

                // The parent is saved before its children; the helper finds the children through
                // the eKodySKP_id link column.
                foreach (SmallBaseObject podrizeny in podrizene.Values)
                    podrizeny.ServerSave();

                kodySKP.CommitTransaction();
            }
            catch
            {
                kodySKP.RollbackTransaction();
                throw;
            }
        }

        [MethodSingl]
        public void AkceSmazaniStromuKodySKP(cKodySKP kodySKP)
        {

            //vrati podrizene
            SortedDictionary<int, SmallBaseObject> podrizene = SmallBaseObjectUtils.VratPodrizeneKeSmazani(kodySKP, "eKodySKP_id");

            kodySKP.BeginTransaction();

            try
            {
                // The children are collected before the transaction begins and are removed in
                // ascending key order of the SortedDictionary; the parent goes last.
                foreach (SmallBaseObject podrizeny in podrizene.Values)
                    podrizeny.ServerHardDelete(podrizeny.ID);

                kodySKP.ServerHardDelete();

                kodySKP.CommitTransaction();
            }
            catch 
            {
                kodySKP.RollbackTransaction();
                throw;
                
            }
        }
    }
}

using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using System.Data;

namespace CYVETO.WF4
{
    /// <summary>
    /// Server-side singleton that applies a client's pending user-to-role link changes in one call.
    /// </summary>
    [ServerSide()]
    internal class cWF4RoleSkupinaVazbaUzivatelSingl : cBaseForSingltOn
    {
        /// <summary>
        /// Vazby na uzivatele jsou ukládany takto, aby za Clienta všechna proběhla v jedné transakci s WFká.
        /// Pokoušeli jsme se uložit jen ty nové, ale szavravit data, kdybyse neco nepovedlo.
        /// </summary>
        /// <param name="_inserted"></param>
        [MethodSingl()]
        public void UlozVazbuNaUzivatele(DBGuid sId, DataTable _inserted, DataTable _deleted)
        {
            // Deletions run before insertions, so a link removed and re-added in the same batch
            // ends up saved as a new row. A null table skips that half.
            if (_deleted != null)
            {
                foreach (DataRow dr in _deleted.Rows)
                {
                    cWF4RoleSkupinaVazbaUzivatel vazba = new cWF4RoleSkupinaVazbaUzivatel(sId);
                    // Each deleted link is loaded by its id before the hard delete, so the delete
                    // uses the loaded ID.
                    vazba.ServerLoad(dr["cWF4RoleSkupinaVazbaUzivatel_id"].ToString());
                    vazba.ServerHardDelete(vazba.ID);
                }
                
            }

            if (_inserted != null)
            {
                foreach (DataRow dr in _inserted.Rows)
                {
                    string cUzivatel_id = dr["cUzivatel_id"].ToString();
                    string cWF4RoleSkupina_id = dr["cWF4RoleSkupina_id"].ToString();
                    // The ids are read as strings and cast to DBGuid. A missing column throws
                    // before anything in this row is saved.
                    cWF4RoleSkupinaVazbaUzivatel vazba = new cWF4RoleSkupinaVazbaUzivatel(sId) { CUzivatel_id = (DBGuid)cUzivatel_id, CWF4RoleSkupina_id = (DBGuid)cWF4RoleSkupina_id };
                    vazba.ServerSave();
                }
            }

        }


    }
}

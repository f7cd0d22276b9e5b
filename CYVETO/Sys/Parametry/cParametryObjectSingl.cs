/*
 * Reads the value of a parameter overridden for one object. The overload taking a key and a module
 * first loads the cParametry record to get its ID. It then hands over to the ID overload, which
 * queries the cParametryObject store by parameter id, object id and object name.
 */
using System.Data;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;

namespace CYVETO.Sys.Parametry
{
    /// <summary>
    /// Hodnota parametru přepsaná pro jeden objekt (řádek cParametryObject podle cParametry_id,
    /// cObject_id a cObject_name).
    /// </summary>
    [ServerSide(ServerMode.Singl)]
    class cParametryObjectSingl : cBaseForSingl
    {
        /// <summary>
        /// Parametr se najde podle klíče a modulu; null, když pro objekt hodnota není.
        /// </summary>
        [MethodSingl]
        public string DejHodnotu(string cParametryKlic, string cModul_id, string cObject_id, string cObject_name, string session_id)
        {
            cParametry parametr = new cParametry(session_id);
            parametr.ServerLoadByKeyAndModul(cParametryKlic, cModul_id);
            return DejHodnotu(parametr.ID, cObject_id, cObject_name, session_id);
        }

        [MethodSingl]
        public string DejHodnotu(string cParametry_id, string cObject_id, string cObject_name, string session_id)
        {
            CYVETODataCommunication.CYVETODataProviderParameters parametry = new CYVETODataCommunication.CYVETODataProviderParameters();
            parametry.Add("cParametry_id", cParametry_id);
            parametry.Add("cObject_id", cObject_id);
            parametry.Add("cObject_name", cObject_name);
            // The three values go in as @-parameters rather than into the filter text.
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStore("cParametryObject", session_id, "cParametry_id = @cParametry_id and cObject_id = @cObject_id and cObject_name = @cObject_name", parametry);
            // No result or no matching row gives null; with several matches, the hodnota of the
            // first row is returned.
            if (dt == null || dt.Rows.Count == 0)
                return null;
            return dt.Rows[0]["hodnota"].ToString();
        }
    }
}

/*
 * Replaces the stored selection rows for one session and report on the server. A stored procedure
 * deletes the existing rows for the session id and report name. Then, only when ok is true, each
 * table row is copied into one reused cUcelVyber object, which is saved and reset.
 */
using System;
using System.Data;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using System.CodeDom.Compiler;

namespace CYVETO.MileRio
{
	[CYVETO.MileRio.Attribute.ServerSideAttribute(CYVETO.MileRio.Attribute.ServerMode.ServerOnly)]
	internal class cUcelVyberSingl : cBaseForSingl
	{
		public cUcelVyberSingl()
		{
        }

        [CYVETO.MileRio.MethodSingl]
        public void SaveSelectedUcel(DBGuid sId, DataTable tmpDataTable, string sestava, bool ok)
        {
            // The delete runs whatever ok is, so ok false only clears the stored selection.
            cBaseDataCommunication.SpustSQLProceduru("dsp_cUcelVyberObj_delete", sId, sestava);
            try
            {
                if (ok)
                {
                    cUcelVyber ucelVyb = new cUcelVyber(sId);
                    foreach (DataRow r in tmpDataTable.Rows)
                    {
                        ucelVyb.Sestava = (DBString)r["sestava"].ToString();
                        // The source table names these columns nazevUcelu and kodUcelu, while the
                        // object's properties are Nazev and Kod.
                        ucelVyb.Nazev = (DBString)r["nazevUcelu"].ToString();
                        ucelVyb.Kod = (DBString)r["kodUcelu"].ToString();
                        ucelVyb.CUcel_id = (DBGuid)r["cUcel_id"].ToString();
                        ucelVyb.CUzivatel_id = (DBGuid)r["cUzivatel_id"].ToString();
                        ucelVyb.ServerSave();
                        ucelVyb.Reset();
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }
    }
}

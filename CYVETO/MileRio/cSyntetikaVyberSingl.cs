/*
 * Replaces the stored selection rows for one session and report on the server. A stored procedure
 * deletes the existing rows for the session id and report name. Then, only when ok is true, each
 * row of the given table is copied into one reused cSyntetikaVyber object, which is saved and
 * reset.
 */
using System;
using System.Data;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using System.CodeDom.Compiler;

namespace CYVETO.MileRio
{
	[CYVETO.MileRio.Attribute.ServerSideAttribute(CYVETO.MileRio.Attribute.ServerMode.ServerOnly)]
	internal class cSyntetikaVyberSingl : cBaseForSingl
	{
		public cSyntetikaVyberSingl()
		{
        }

        [CYVETO.MileRio.MethodSingl]
        public void SaveSelectedSynt(DBGuid sId, DataTable tmpDataTable, string sestava, bool ok)
        {
            // The delete happens outside the try block and whatever ok is, so ok false leaves the
            // selection empty.
            cBaseDataCommunication.SpustSQLProceduru("dsp_cSyntetikaVyberObj_delete", sId, sestava);
            try
            {
                if (ok)
                {
                    cSyntetikaVyber syntVer = new cSyntetikaVyber(sId);
                    foreach (DataRow r in tmpDataTable.Rows)
                    {
                        syntVer.Sestava = (DBString)r["sestava"].ToString();
                        syntVer.Cislo = (DBString)r["cislo"].ToString();
                        syntVer.CUzivatel_id = (DBGuid)r["cUzivatel_id"].ToString();
                        syntVer.ServerSave();
                        syntVer.Reset();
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

/*
 * Replaces the stored selection rows for one session and report on the server. A stored procedure
 * first deletes the existing rows for the session id and report name. Then, only when ok is true,
 * each row of the given table is copied into one reused cStrediskaVyber object, which is saved and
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
	internal class cStrediskaVyberSingl : cBaseForSingl
	{
		public cStrediskaVyberSingl()
		{
        }

        [CYVETO.MileRio.MethodSingl]
        public void SaveSelectedStred(DBGuid sId, DataTable tmpDataTable, string sestava, bool ok)
        {
            // The delete runs before the try block and whatever ok is, so a call with ok false
            // only clears the stored selection.
            cBaseDataCommunication.SpustSQLProceduru("dsp_cStrediskaVyberObj_delete", sId, sestava);
            try
            {
                if (ok)
                {
                    cStrediskaVyber strVer = new cStrediskaVyber(sId);
                    foreach (DataRow r in tmpDataTable.Rows)
                    {
                        // Each column goes through ToString before the cast, so a DBNull value
                        // becomes an empty string and a missing column throws.
                        strVer.Sestava = (DBString)r["sestava"].ToString();
                        strVer.Nazev = (DBString)r["nazev"].ToString();
                        strVer.Cislo = (DBString)r["cislo"].ToString();
                        strVer.CStredisko_id = (DBGuid)r["cStredisko_id"].ToString();
                        strVer.CUzivatel_id = (DBGuid)r["cUzivatel_id"].ToString();
                        strVer.ServerSave();
                        strVer.Reset();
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

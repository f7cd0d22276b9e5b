/*
 * Replaces the stored cUcetVyber rows for one sestava. It first runs dsp_cUcetVyberObj_delete with
 * the session ID and sestava. Only when ok is true does it then save one record per row of
 * tmpDataTable, so ok == false just clears the rows.
 */
using System;
using System.Data;

using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;

namespace CYVETO.MileRio {
  [ServerSide(ServerMode.Server)]
  class cUcetVyberSingl : cBaseForSingl {
    public cUcetVyberSingl() {
    }

    [MethodSingl]
    public void SaveSelectedUcet(DBGuid sId, DataTable tmpDataTable, string sestava, bool ok) {

      //nejprive promazu aby tam nic nesedelo
      cBaseDataCommunication.SpustSQLProceduru("dsp_cUcetVyberObj_delete", sId, sestava);
      try {
        if (ok) {
          cUcetVyber cUV = new cUcetVyber(sId);
          foreach (DataRow row in tmpDataTable.Rows) {
            cUV.Sestava = row["sestava"].ToString();
            cUV.Nazev = row["nazev"].ToString();
            cUV.Cislo = row["cislo"].ToString();
            cUV.CUcet_id = row["cUcet_id"].ToString();
            cUV.CUzivatel_id = row["cUzivatel_id"].ToString();

            cUV.ServerSave();
            // One instance is reused for every row, and Reset runs after each ServerSave, before
            // the next row's values are assigned.
            cUV.Reset();
          }
        }
      }
      catch (Exception) {
        throw;
      }
    }
  }
}

/*
 * Deletes, one by one, the objects whose ids appear in a DataTable's id column, walking rows from
 * last to first. If a delete fails, the error is traced, and when its message contains "deleted" a
 * hard delete is tried. Any other failure is rethrown.
 */
using System;
using System.Data;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.Sys;
using System.Data.SqlClient;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.MileRio
{
    public class AvMenuFunctions
    {
        //deletes the records of the datatable
        public static void DeleteDataTable(DataTable dt, SmallBaseObject bdc)
        {
            int l = dt.Rows.Count;
            // For three rows, i runs 2, 1, 0, so rows are handled from the end of the table toward
            // its start.
            for (int i = l - 1; i > -1; i--)
            {
                // bdc is replaced by the loaded instance, so later calls act on that object rather
                // than the one passed in.
                bdc = bdc.ClientLoad(dt.Rows[i]["id"].ToString());
                bdc.ID = dt.Rows[i]["id"].ToString();
                try
                {                    
                    // Historic objects go through the SmallHistoricObject overload of
                    // ClientDelete.
                    if (bdc is SmallHistoricObject)
                        (bdc as SmallHistoricObject).ClientDelete(dt.Rows[i]["id"].ToString());
                    else
                        bdc.ClientDelete(dt.Rows[i]["id"].ToString());
                }
                catch (Exception ex)
                {
                    AvTrace.WriteToTrace("ETACU:" + ex.ToString().Replace(Environment.NewLine, "|") + "-" + ex.Message.Replace(Environment.NewLine, "|"), "AvMenuFunctions.cs", AvTrace.TraceType.Error, "ffebdf0d-5234-43d7-b3ce-dcfb91ab9035");
                    // Matches the text "deleted" in the message with case-sensitive IndexOf.
                    if (ex.Message.IndexOf("deleted") > -1)
                    {
                        try
                        {
                            (bdc as SmallHistoricObject).ClientHardDelete(dt.Rows[i]["id"].ToString());
                        }
                        catch (Exception _prob)
                        {
                            AvTrace.WriteToTrace("ETACU:" + _prob.ToString().Replace(Environment.NewLine, "|") + "-" + _prob.Message.Replace(Environment.NewLine, "|"), "AvMenuFunctions.cs", AvTrace.TraceType.Error, "df41238a-d8a1-4702-8b14-d2c23c41d68a");  
                            throw _prob;
                        }
                    }
                    else
                    {
                        throw ex;
                    }
                }
            }
        }
    }
}

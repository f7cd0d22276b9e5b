/*
 * Forwards database-diagnostics queries to cDBDiagnostikaSingl, either by name through
 * CallProcedure.Invoke when AvTrace.OnlyOneProxy is set or on a new instance.
 */
using System.Data;
using System.Activities;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    public class cDBDiagnostikaSingl_Proxy
    {
        /// <summary>
        /// Vrací stav, zda se probíhá pregenerování či nikoliv
        /// </summary>
        public static bool ProbihaPregenerovani(DBGuid sId)
        {
            // The cast unboxes a bool, so a null return here would throw NullReferenceException.
            if (AvTrace.OnlyOneProxy)
                return (bool)CallProcedure.Invoke(typeof(cDBDiagnostikaSingl), "ProbihaPregenerovani", new object[] { sId }, null);
            else
            {
                cDBDiagnostikaSingl cls = new cDBDiagnostikaSingl();
                return cls.ProbihaPregenerovani(sId);
            }
        }

        public static DataTable VratTabulkuDBDiagnostiky(DBGuid sId, bool pregenerovat, bool negenerAuto)
        {
            // sId and both flags are passed in order. The two bools share a type, so overload
            // matching would not catch them being swapped.
            if (AvTrace.OnlyOneProxy)
                return (DataTable)CallProcedure.Invoke(typeof(cDBDiagnostikaSingl), "VratTabulkuDBDiagnostiky", new object[] { sId, pregenerovat, negenerAuto }, null);
            else
            {
                cDBDiagnostikaSingl cls = new cDBDiagnostikaSingl();
                return cls.VratTabulkuDBDiagnostiky(sId, pregenerovat, negenerAuto);
            }
        }
    }
}

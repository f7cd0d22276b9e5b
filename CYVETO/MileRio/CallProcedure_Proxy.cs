/*
 * Empty class; it declares no members for callers to use.
 */
using System.Activities;
using System.Windows.Forms;
using System.Management;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    public class CallProcedure_Proxy
    {
    }
}

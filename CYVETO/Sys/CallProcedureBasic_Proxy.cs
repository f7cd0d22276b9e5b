/*
 * Empty class with no members, so it holds no state and no entry points.
 */
namespace CYVETO.Sys
{
    public class CallProcedureBasic_Proxy
    {
    }
}

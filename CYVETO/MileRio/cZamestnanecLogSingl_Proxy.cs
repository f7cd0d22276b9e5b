/*
 * Declares an empty class with no members to call.
 */
using System.Security.Principal;
using CYVETO.Sys;
using System.Activities;
using CYVETO.MileRio;
namespace CYVETO.MileRio
{
    public class cZamestnanecLogSingl_Proxy
    {

    }
}

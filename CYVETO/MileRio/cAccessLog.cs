/*
 * Exposes AccessRightsStack's access-logging operations as MethodSingl methods of a server-side
 * singleton class, each passing sessionId through unchanged and returning the result as is.
 */
using System;
using System.Collections.Generic;
using CYVETO.Sys;
using CYVETO.Prizpusobeni;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.Security;

namespace CYVETO.MileRio
{
    [ServerSide(Attribute.ServerMode.OnlyNrSingl)]
    internal sealed class cAccessLog : cBaseForSingl
    {
        public cAccessLog() : base() { }
        [MethodSingl()]
        public bool Logging(DBGuid sessionId)
        {
            return AccessRightsStack.Logging(sessionId);
        }
        [MethodSingl()]
        public List<string> GetLog(DBGuid sessionId)
        {
            return AccessRightsStack.GetLog(sessionId);

        }
        [MethodSingl()]
        public void ClearLog(DBGuid sessionId)
        {
             // Discards the recorded entries but leaves logging enabled; StopLogging ends it.
             AccessRightsStack.RemoveAccessFromlog(sessionId);
         }
        [MethodSingl()]
        public void StartLogging(DBGuid sessionId)
        {
             AccessRightsStack.StartLogging(sessionId);
         }
        [MethodSingl()]
        public void StopLogging(DBGuid sessionId)
        {
             AccessRightsStack.StopLogging(sessionId);
        }

        

    }
}

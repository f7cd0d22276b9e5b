/*
 * Maps the database node of a session (UzelDb) to a known organization, so callers can test which
 * organization a session belongs to. IsOrganization compares the requested organization with the
 * one that GetOrganizationIdentifier finds for the session.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.CodeDom.Compiler;

namespace CYVETO.MileRio
{
    public static class OrganizationIdentifier
    {

        public enum Organization
        {
            None,
            CI,
            MELBETIX
        }

        /// <summary>
        /// Only 422 and 700 have entries here, so any other node number yields Organization.None.
        /// </summary>
        private static Dictionary<int, OrganizationIdentifier.Organization> uzelApplicationIdentifierDict = new Dictionary<int, Organization>() { 
            { 422, OrganizationIdentifier.Organization.CI }, 
            { 700, OrganizationIdentifier.Organization.MELBETIX } };

        public static OrganizationIdentifier.Organization GetOrganizationIdentifier(DBGuid sessionId)
        {
            int org;

            // On the client the node is read from the current session, so sessionId is used only
            // on the server, where the session info is looked up by it.
            if (Session.IsClient)
                org = Session.Current.UzelDb.ToInt32();
            else
                org = ServerSession.GetUserSessionInfo(sessionId, true, null).UzelDb.ToInt32();

            return uzelApplicationIdentifierDict.ContainsKey(org) ? uzelApplicationIdentifierDict[org] : Organization.None;
        }

        public static bool IsOrganization(OrganizationIdentifier.Organization organizace, DBGuid sessionId)
        {
            return organizace == GetOrganizationIdentifier(sessionId);
        }

    }
}

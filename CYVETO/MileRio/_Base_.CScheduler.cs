/*
 * Runs scheduler methods under a service user: it logs in by name, passes the session to the
 * delegate and logs out, one run at a time.
 */
using System;
using System.Security.Principal;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;

using System.Linq;
using CYVETO.MileRio.Attribute;

namespace CYVETO.MileRio
{
    public class cScheduler
    {
        /// <summary>
        /// A static lock, so scheduler runs in this process are serialised and never overlap.
        /// </summary>
        private static object zamek = new object();
        public static void LoginAndRunSchedulerMethod(Action<DBGuid> metodyScheduleruProSpusteni, string loginName, string addExceptionInfoAboutAction = null)
        {
            lock (zamek)
            {
                if (string.IsNullOrWhiteSpace(addExceptionInfoAboutAction))
                {
                    // The default label lists every method in the delegate's invocation list; a
                    // delegate combining A and B gives "metodu scheduleru (A,B)".
                    addExceptionInfoAboutAction = "metodu scheduleru (" + String.Join(",", metodyScheduleruProSpusteni.GetInvocationList().Select(m => m.Method.Name)) + ")";
                }

                // Starts as a null-valued id so the finally block can tell whether login
                // succeeded, even if AutoLogin.Login throws.
                DBGuid sessionId = (string)null;
                try
                {
                    sessionId = AutoLogin.Login(loginName);
                    if (sessionId.IsNull)
                        throw new Exception(string.Format("Nepodařilo se přihlásit servisního uživatele pro {0}, akci nelze provést.", addExceptionInfoAboutAction));

                    metodyScheduleruProSpusteni(sessionId);
                }
                catch (Exception e2)
                {
                    // Exceptions whose message contains "Uživatelský profil" are swallowed without
                    // logging; all others are logged and rethrown.
                    if (!e2.Message.Contains("Uživatelský profil"))
                    {
                        CYVETOError.ErrorLog(e2, null, Enviroment.ServerInfo.Now, metodyScheduleruProSpusteni.Target.GetType().Name, "", "", e2.GetType().ToString(), e2.ToString(), (string)null, "-", "", sessionId, loginName, "-");
                        throw e2;
                    }
                }
                finally
                {
                    // Logs out only a session that was opened; a failed logout throws from
                    // finally, which replaces any exception still propagating.
                    if (!sessionId.IsNull)
                        if (!AutoLogin.Logout(sessionId))
                            throw new Exception(string.Format("Nepodařilo se odhlásit servisního uživatele pro {0}.", addExceptionInfoAboutAction));
                }
            }
        }
    }
}

/*
 * Resolves which InnerSession the current code should use. A console application gets one lazily
 * created static instance. When an HTTP context with session state exists, each web session gets
 * its own instance stored in session state under a fixed key. Otherwise the static instance is
 * returned, unless Enviroment.JsemNaProseku() is true and IsClient is false, which throws.
 */
using CYVETO.Sys; using CYVETO.MileRio;
using CYVETO.Prizpusobeni;
using System.Threading;
using System.Web;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Session Managment.
    /// </summary>
    public class Session
    {
        /// <summary>
        /// Reads and writes SharedFramework.IsClient, so the flag is shared with that class.
        /// </summary>
        public static bool IsClient { get { return SharedFramework.IsClient; } set { SharedFramework.IsClient = value; } }


        private static InnerSession _current = null;
        private static InnerSession current
        {
            get
            {
                if (_current == null)
                    _current = new InnerSession(true, false);
                return _current;
            }
        }

        public static InnerSession Current
        {
            get
            {
                // The console check comes first, so console applications never reach the web or
                // server checks.
                if (CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.CYVETO_consolova_aplikace)
                    return current;
                else
                {
                    
                    InnerSession session = null;
                  
                    if (IsWebSestavy)
                        session = getSessionForWeb();
                    else
                    {
                        // Asking for Current in this state throws SpatnePouzitiSessionException
                        // rather than returning a session.
                        if (Enviroment.JsemNaProseku() && !IsClient)
                        {
                            throw new Exceptions.SpatnePouzitiSessionException("Na serveru se někdo ptá na Current.Session. Toto nemusí být v pořádku.");
                        }
                        // Takes the instance's NastavSiNoveSessionID_locker, so the read waits
                        // while another thread holds that lock.
                        Monitor.Enter(current.NastavSiNoveSessionID_locker);
                        try
                        {
                            session = current;
                        }
                        finally {
                        Monitor.Exit(current.NastavSiNoveSessionID_locker);}
                    }
                    return session;
                }
            }
        }

        private static InnerSession getSessionForWeb()
        {
            // Created on the first request of each web session and reused for later requests of
            // that session.
            if (System.Web.HttpContext.Current.Session["session_from_pseudowin"] == null)
                System.Web.HttpContext.Current.Session["session_from_pseudowin"] = new InnerSession(true, false);
            return (InnerSession)HttpContext.Current.Session["session_from_pseudowin"];
        }

        public static bool IsWebSestavy
        {
            get
            {
                bool isWeb = false;
                // True only when both the HTTP context and its session state exist.
                if (System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Session != null)
                    isWeb = true;
                return isWeb;
            }
        }
    }
}

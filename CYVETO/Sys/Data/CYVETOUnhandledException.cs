/*
 * Installs process-wide handlers that log unhandled exceptions to unhandled_exception.txt in the
 * application folder and, on a client, pass them to the user error display.
 * HandleUnhandledExceptions subscribes once, guarded by a static flag, to two events: the
 * AppDomain event and the Windows Forms ThreadException event. Both events lead into one logging
 * routine.
 */
using System;
using System.Windows.Forms;

namespace CYVETO.Sys.Data
{
    public class CYVETOUnhandledException
    {
        /// <summary>
        /// True until the first subscription. It keeps a second call from registering the handlers
        /// again, which would log every exception twice.
        /// </summary>
        static bool panna = true;

        public static void HandleUnhandledExceptions()
        {
            if (panna)
            {
                panna = false;
                AppDomain.CurrentDomain.UnhandledException +=
                    new UnhandledExceptionEventHandler(OnUnhandledException);
                Application.ThreadException +=
                    new System.Threading.ThreadExceptionEventHandler(OnGuiUnhandedException);
            }
        }

        static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleUnhandledException(e.ExceptionObject);
        }

        static void OnGuiUnhandedException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            HandleUnhandledException(e.Exception);
        }

        /// <summary>
        /// Exceptions are logged with type, message and full text, and other objects with type and
        /// ToString. Any failure while logging is swallowed, so the handler itself does not throw.
        /// </summary>
        static void HandleUnhandledException(object o)
        {
            Exception e;
            try
            {
                e = o as Exception;
                if (e != null)
                {
                    System.IO.File.AppendAllText(System.IO.Path.Combine(SharedFramework.GetAppPath(), "unhandled_exception.txt"),
                        string.Format(
                        "HandleUnhandledException time: {0} exception: {1} | message: {2} | fulltext: {3}\r\n",
                        DateTime.Now, e.GetType(), e.Message,
                            e.ToString()));
                }
                else
                {
                    System.IO.File.AppendAllText(System.IO.Path.Combine(SharedFramework.GetAppPath(), "unhandled_exception.txt"),
                        string.Format(
                        "HandleUnhandledException time: {0} exception: {1} | fulltext: {2}\r\n",
                        DateTime.Now, o.GetType(), o.ToString()));
                }
                // When the object is not an Exception, e is null and is passed on as null.
                // Failures in the error display are swallowed on their own, so the log entry
                // written above is kept.
                try
                {
                    if (SharedFramework.IsClient)
                    {
                        CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(e);
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                e = ex;
            }
        }
    }
}

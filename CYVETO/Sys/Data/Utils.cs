using System;
using System.Text;

using System.Data.OleDb;

using System.Data;

using System.Windows.Controls;


using System.Windows.Input;

namespace CYVETO.Sys.Data
{
    public class Utils
    {

        #region ke sledovani, zda-li je pripojeni online

        private static bool? jsemNaProsekuCache = null;

        // .ping se
        public static bool JsemNaProseku()
        {
            bool res = false;
            if (!jsemNaProsekuCache.HasValue)
                jsemNaProsekuCache = (Utils.ProbehPing("office-a.example", 120) == Utils.ProbehPingResultEnum.OK) ? true : false;
             
            if (jsemNaProsekuCache.HasValue)
                res = jsemNaProsekuCache.Value;
            return res;
        }
        
        private static bool? jsemNaKreckuCache = null;

        public static bool JsemNaKrecku()
        {
            bool res = false;
            if (!jsemNaKreckuCache.HasValue) 
                jsemNaKreckuCache = (Utils.ProbehPing("office-b.example", 120) == Utils.ProbehPingResultEnum.OK) ? true : false;
            if (jsemNaKreckuCache.HasValue)
                res = jsemNaKreckuCache.Value;
            return res;
        }
        #endregion


        /// <summary>
        /// Nastaví status kurzoru na "vypadám že pracuju" ... tj přesýpací hodinky
        /// </summary>
        public static void UseWaitCursor(bool _wait)
        {
            if (_wait)
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            else
                System.Windows.Input.Mouse.OverrideCursor = null;


            System.Windows.Forms.Application.UseWaitCursor = _wait;

            System.Windows.Forms.Cursor.Position = System.Windows.Forms.Cursor.Position;
            System.Windows.Forms.Application.DoEvents();
        }


        public enum ProbehPingResultEnum
        {
            OK = 0,

            TimeOutExpired = 1,

            HostNotFound = 2,

            UnknowError = 3,
        }



        public static ProbehPingResultEnum ProbehPing(string hostAdress, int timeOut=120)
        {

            ProbehPingResultEnum res = ProbehPingResultEnum.UnknowError;
            try
            {
                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
                    // http://msdn.microsoft.com/en-us/library/system.net.networkinformation.ping.send.aspx

                

                // Set options for transmission:
                // the data packet cannot be fragmented.
                System.Net.NetworkInformation.PingOptions options = new System.Net.NetworkInformation.PingOptions();
                options.DontFragment = true;
        

                // Create a buffer of 32 bytes of data to be transmitted.
                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);



                // Uncaught System.Net.NetworkInformation.PingException: 
                // Podanýmu¨hostiteli (nazvu nebo nazvu a portu) se nepodaøilo pøipojit 
                // zøejmì proto, ze toto pripojeni neexistuje   :-O 
                // ... tato chyba se deje kdyz Vodafone modem nedostava  signal :-DD 
                System.Net.NetworkInformation.PingReply reply = pingSender.Send(hostAdress, timeOut, buffer, options);



                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    res = ProbehPingResultEnum.OK;
                else if (reply.Status == System.Net.NetworkInformation.IPStatus.TimedOut)
                    res = ProbehPingResultEnum.TimeOutExpired;
                else
                    res = ProbehPingResultEnum.UnknowError;
            }

            catch (System.Net.NetworkInformation.PingException pingEx)
            {
                if (pingEx.InnerException is System.Net.Sockets.SocketException)
                {
                    System.Net.Sockets.SocketException socEx = (System.Net.Sockets.SocketException)pingEx.InnerException;

                    switch(socEx.ErrorCode) {
                        case 10060:
                        {
                            res = ProbehPingResultEnum.TimeOutExpired;
                            
                            break;
                        }
                        case 11001:   // No such host is known mono-portable / WSAHOST_NOT_FOUND 11001 (0x2AF9)  
                        case 11002:   // The name is not properly formatted mono-portable / WSATRY_AGAIN 11002 (0x2AFA)
                        {
                            res = ProbehPingResultEnum.HostNotFound;
                            break;
                        }
                        default:
                        {
                            res = ProbehPingResultEnum.UnknowError;
                            break;
                        }
                             
                    }
                }
            }

            catch (Exception x)
            {
                // Uncaught System.NullReferenceException: Object reference not set to an instance of an object.
                // Uncaught System.Net.Sockets.SocketException: An existing connection was forcibly closed by the remote host

                // Uncaught System.Net.NetworkInformation.PingException: An exception occurred during a Ping request.
                // Uncaught System.Net.Sockets.SocketException: No such host is known

                
                res = ProbehPingResultEnum.UnknowError;

                string cHyba = x.ToString(); // System.ObjectDisposedException: The object was used after being disposed.

            }

            return res;
        }


        public static string BytesCountToString(long bytes)
        {
            return bytes.ToString() + " B ≈ " + (bytes / 1024).ToString() + " KB ≈ " + (bytes / 1048576).ToString() + " MB";
        }




        /// <summary>
        /// dokumentace k WebProxy : http://msdn.microsoft.com/en-us/library/system.net.webproxy.aspx
        /// </summary>
        public static void SetWebProxyCreditial(string userName, string password, string domain = "")
        {
            System.Net.IWebProxy proxy = System.Net.WebRequest.DefaultWebProxy;                                
            if (proxy != null)
                proxy.Credentials = new System.Net.NetworkCredential(userName, password, domain);
            
        }
    }
}

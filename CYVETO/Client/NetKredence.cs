/*
 * Applies proxy credentials to the program's outgoing HTTP traffic and then checks whether the
 * server can be reached. PripojSeNaProxy puts the credentials on WebRequest.DefaultWebProxy.
 * Unless OneProxyWCF is set or the program runs in a browser, it also writes that proxy into a
 * private field of the first registered remoting HTTP client channel. OtestujProxy makes a test
 * call; on a 407 error it loads the saved name and password into frmAutentizaceDoProxy. Saved
 * credentials are kept in one file under the user's local application data, protected with DPAPI
 * for the current user.
 */
using System;
using System.Text;
using System.Net;
using System.Resources;
using System.Management;
using System.IO;
using System.Security.Cryptography;
using CYVETO.Sys;

namespace CYVETO.Client
{
  /// <summary>
  /// Trida pro zjisteni a nastaveni proxy
  /// </summary>
  public class NetKredence
  {
    /// <summary>
    /// The constructor is private and every member is static, so the class is never instantiated.
    /// </summary>
    private NetKredence()
    {
    }

    static String url = null; //pro testovani mam ulozenou adresu md serveru

    public static String URL
    {
      get { return NetKredence.url; }
      set { NetKredence.url = value; }
    }

    static String rozdelovnik = "<<<<>>>>"; //naseho rozdelovnik *se musi shodovat s tim v HandlePost class v proxy

    /// <summary>
    /// Test jestli server vyzaduje heslo
    /// </summary>
    static bool jeToPruchozi(bool zobrazExce)
    {
      // Only a 407 proxy-authentication failure makes the result false; success or any other
      // exception leaves it true.
      bool isOK = true;
      try
      {
        zkusVytvoritObjektNaServeru();
      }
      catch (Exception ex)
      {
        if (JeToChyba407(ex))
          isOK = false;

        if (zobrazExce)
        {
          if (ex.InnerException != null)
            ex = ex.InnerException;
          System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
        }
      }
      return isOK;
    }

    static void zkusVytvoritObjektNaServeru()
    {
      // Nazev .net remotingServiceName
      String servername = "";

      // Callers rely on this method throwing when the server cannot be reached, and they inspect
      // the exception with JeToChyba407.
      if (!System.Windows.Interop.BrowserInteropHelper.IsBrowserHosted)
      {
        servername = MileRio.cServerGuid_Proxy.GetCurrentID();
      }

      //pro XBAP pripojovani se to otestuje tady
      else
      {
        servername = MileRio.DownloadConfig.PingXBAP();
      }
    }

    /// <summary>
    /// Vrati nam defaultni httpChannel
    /// </summary>
    static object getHttpClientChannel()
    {
      System.Runtime.Remoting.Channels.Http.HttpClientChannel httpClient = null;

      // A client channel is registered when none exists, so index 0 below always has a channel.
      if (System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels.Length == 0)
        System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(new System.Runtime.Remoting.Channels.Http.HttpClientChannel());

      // Channel 0 must be an HttpClientChannel or an HttpChannel. For an HttpChannel, its client
      // half is read from the private _clientChannel field by reflection; any other type makes the
      // cast throw.
      if (System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels[0] is System.Runtime.Remoting.Channels.Http.HttpClientChannel)
      {
        httpClient = ((System.Runtime.Remoting.Channels.Http.HttpClientChannel)
                      System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels[0]);
      }
      else
      {
        System.Runtime.Remoting.Channels.Http.HttpChannel httpChannel = (System.Runtime.Remoting.Channels.Http.HttpChannel)
                                           System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels[0];
        System.Reflection.FieldInfo fldInfo = typeof(System.Runtime.Remoting.Channels.Http.HttpChannel).
                                GetField("_clientChannel",
                                         System.Reflection.BindingFlags.NonPublic |
                                         System.Reflection.BindingFlags.Instance);

        httpClient = (System.Runtime.Remoting.Channels.Http.HttpClientChannel)fldInfo.GetValue(httpChannel);
      }
      return httpClient;
    }

    public static void SkipProxy()
    {
      var httpClient = getHttpClientChannel();
      if (httpClient is System.Runtime.Remoting.Channels.Http.HttpClientChannel)
          ((System.Runtime.Remoting.Channels.Http.HttpClientChannel)httpClient).Properties["proxyName"] = null;
    }

    static public void OtestujProxy(string _url)
    {
      url = _url;
      try
      {
        zkusVytvoritObjektNaServeru();
      }

      // Pokud se nam vyhodi vyjimka s modulem 407
      // tak je v tomto modulu vse OK
      // jen by se asi mel vyvolat dialog pro zadani hesla
      catch (Exception ex)
      {
        if (JeToChyba407(ex))
        {
          CYVETO.Client.frmAutentizaceDoProxy frm = new frmAutentizaceDoProxy();
          String s = vratHesloZeSouboru();
          // The saved string is split at the first separator. For user<<<<>>>>pass, Jmeno becomes
          // user and Heslo becomes pass. A missing file or a missing separator leaves the form
          // fields unset.
          if (s != null && s.IndexOf(rozdelovnik) != -1)
          {
            frm.Jmeno = s.Substring(0, s.IndexOf(rozdelovnik));
            frm.Heslo = s.Substring(s.IndexOf(rozdelovnik) + rozdelovnik.Length);
          }

          if (!frm.PrihlasAutomaticky(false))
            frm.ShowDialog();
        }
      }
    }

    // true - all is OK
    public static bool PripojSeNaProxy(bool defaultC)
    {
      // This overload passes a null name and password, so defaultC must be true; with false,
      // jmeno.IndexOf would be called on null.
      return PripojSeNaProxy(null, null, false, defaultC, true);
    }
    // true - all is OK
    public static bool PripojSeNaProxy(String jmeno, String heslo, bool ulozitHeslo)
    {
      return PripojSeNaProxy(jmeno, heslo, ulozitHeslo, false, true);
    }
    // true - all is OK
    public static bool PripojSeNaProxy(String jmeno, String heslo, bool ulozitHeslo, bool defaultC,bool zobrazEx)
    {
      System.Runtime.Remoting.Channels.Http.HttpClientChannel httpClient = null;
      System.Reflection.FieldInfo fldProxy = null;
      // Without OneProxyWCF, the remoting client channel and its private _proxyObject field are
      // located so the proxy can be written into them. Unlike getHttpClientChannel, this code
      // registers no channel, so one must already be registered.
      if (!CYVETO.Sys.AvTrace.OneProxyWCF)
      {
        if (System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels[0] is System.Runtime.Remoting.Channels.Http.HttpClientChannel)
        {

          httpClient = ((System.Runtime.Remoting.Channels.Http.HttpClientChannel)
                        System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels[0]);

        }
        else
        {
          System.Runtime.Remoting.Channels.Http.HttpChannel httpChannel = (System.Runtime.Remoting.Channels.Http.HttpChannel)System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels[0];
          System.Reflection.FieldInfo fldInfo = typeof(System.Runtime.Remoting.Channels.Http.HttpChannel).
                                  GetField("_clientChannel",
                                           System.Reflection.BindingFlags.NonPublic |
                                           System.Reflection.BindingFlags.Instance);

          httpClient = (System.Runtime.Remoting.Channels.Http.HttpClientChannel)fldInfo.GetValue(httpChannel);

        }
        fldProxy = typeof(System.Runtime.Remoting.Channels.Http.HttpClientChannel).
                                          GetField("_proxyObject",
                                                  System.Reflection.BindingFlags.NonPublic |
                                                  System.Reflection.BindingFlags.Instance);
      }
      System.Net.IWebProxy proxy = WebRequest.DefaultWebProxy;
      // defaultC takes the logged-on Windows user's credentials from CredentialCache instead of
      // jmeno and heslo.
      if (defaultC)
        proxy.Credentials = CredentialCache.DefaultCredentials;
      else
      {
        if (jmeno.IndexOf("\\") == -1)
          proxy.Credentials = new NetworkCredential(jmeno, heslo);
        else
        {
          String domena=jmeno.Substring(0, jmeno.IndexOf("\\")) ;
          String pureJmeno=jmeno.Substring(jmeno.IndexOf("\\") + 1) ;
          proxy.Credentials = new NetworkCredential(pureJmeno, heslo, domena);
        }
      }

      // httpClient and fldProxy are set only when OneProxyWCF is false, which is the only case in
      // which the else branch can run.
      if (CYVETO.Sys.AvTrace.OneProxyWCF||System.Windows.Interop.BrowserInteropHelper.IsBrowserHosted)
        WebRequest.DefaultWebProxy = proxy;
      else
        fldProxy.SetValue(httpClient, proxy);

      // Credentials are saved before the connection test, so they stay stored even when the test
      // then fails.
      if (ulozitHeslo)
        ulozHesloDoSouboru(jmeno + rozdelovnik + heslo);

      bool isOtestovano = jeToPruchozi(zobrazEx);
      return isOtestovano;
    }


    static String getCestuKUlozeni()
    {
      return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\tempinf.log";
    }

    static void ulozHesloDoSouboru(String coUlozit)
    {
      // FileMode.Create truncates any earlier file before the new content is protected.
      System.IO.FileStream fs = new FileStream(getCestuKUlozeni(), FileMode.Create, FileAccess.Write);
      try
      {
        // With CurrentUser scope, only the same Windows user can unprotect the data. A null string
        // is stored as empty, and the protected bytes are written as Base64 text.
        Byte[] chraneno = ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(coUlozit ?? ""), null, DataProtectionScope.CurrentUser);
        String strWrite = Convert.ToBase64String(chraneno);

        System.Byte[] data = System.Text.Encoding.Default.GetBytes(strWrite);
        fs.Write(data, 0, data.Length);
      }
      catch (Exception pex)
      {
        // Errors are swallowed here; if protection fails, the file, already truncated, stays
        // empty.
        String s = pex.Message;
      }
      finally
      {
        fs.Close();
      }
    }

    static String vratHesloZeSouboru()
    {
      String ss = null;
      if (System.IO.File.Exists(getCestuKUlozeni()))
      {
        FileStream fs1 = new FileStream(getCestuKUlozeni(), FileMode.Open, FileAccess.Read);
        try
        {
          Byte[] data = new Byte[fs1.Length];
          fs1.Read(data, 0, data.Length);
          String obsah = System.Text.Encoding.Default.GetString(data, 0, data.Length);
          try
          {
            // Content that is not valid Base64 throws FormatException, which skips the fallback
            // and reaches the outer catch, leaving the result null. A CryptographicException
            // instead falls back to decrypting the text with CopyCipher's proxy key.
            Byte[] odkryto = ProtectedData.Unprotect(Convert.FromBase64String(obsah), null, DataProtectionScope.CurrentUser);
            ss = System.Text.Encoding.UTF8.GetString(odkryto);
          }
          catch (CryptographicException)
          {
            // soubor ulozeny starsi verzi
            CopyCipher copyCipher = new CopyCipher("proxy");
            ss = copyCipher.Decrypt(obsah);
          }
        }
        catch (Exception pex)
        {
          String s = pex.Message;
        }
        finally
        {
          fs1.Close();
        }
      }
      // Null means there was no file or that reading or decrypting failed.
      return ss;
    }

    public static bool JeToChyba407(Exception e)
    {
      // An inner WebException takes precedence over the outer exception. It counts as a 407 only
      // when its message contains 407 and its response carries a Proxy-Authenticate header.
      bool isChyba407 = false;

      WebException we = null;
      if (e is WebException)
        we = (WebException)e;

      if (e.InnerException != null && e.InnerException is WebException)
        we = (WebException)e.InnerException;

      if (we != null)
        if (we.Message.IndexOf("407") != -1 && we.Response.Headers["Proxy-Authenticate"] != null)
          isChyba407 = true;

      return isChyba407;
    }
  }
}

/*
 * Keeps a static cache of lookup tables, keyed by object ID plus a suffix built from the filter
 * and extra parameters. Each entry records its object's server-side version at the time it was
 * stored. A lookup accepts an entry only while its key, filter, parameter string and version all
 * still match, and drops it otherwise. Versions come from a server list that synchronizujVerzi
 * reloads when the last load is more than ten seconds old, or sooner after VynutPrenacteniCache.
 * Entries can be serialized to XML one by one, or read and replaced as a whole through
 * VratCelouCache and NastavCache.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml.Serialization;
using CYVETO.Prizpusobeni;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.MileRio
{
  #region CiselnikCacheItem

  public class CiselnikCacheTabulky
  {
    public class CiselnikCacheItem
    {
      private string objektID;
      private string kratkeID;
      private string _where;
      private string addParams;
      private int verze;
      private DataTableLight tabulka = null;

      public CiselnikCacheItem(string celeID, string kratkeID, DataTableLight table, string _where, string saddParams, int verze)
      {
        this.tabulka = table;
        this.initSaddParams(celeID, kratkeID, _where, saddParams, verze);
      }

      private void initSaddParams(string celeID, string kratkeID, string _where, string saddParams, int verze)
      {
        this.ObjektID = celeID;
        this.kratkeID = kratkeID;
        // An empty filter is not stored, so Where keeps its null default, the value GetDalsiID
        // treats as having no filter.
        if (_where.Length != 0)
          this.Where = _where;
        this.AddParams = saddParams;
        this.Verze = verze;
      }

      public CiselnikCacheItem(string objektID, string dalsiID, DataTableLight table, string _where, CYVETODataCommunication.CYVETODataProviderParameters addParams, int verze)
      {
        this.tabulka = table;
        this.initAddParams(objektID, dalsiID, _where, addParams, verze);
      }
      private void initAddParams(string objektID, string dalsiID, string _where, CYVETODataCommunication.CYVETODataProviderParameters addParams, int verze)
      {
        // The full key is objektID + dalsiID, the same string UlozDoCache uses as the dictionary
        // key. The parameters are kept flattened to a string so that lookups can compare them by
        // value.
        this.ObjektID = objektID + dalsiID;
        this.kratkeID = objektID;
        this.Where = _where;
        this.AddParams = prevedHashNaString(addParams);
        this.Verze = verze;
      }

      public string ObjektID
      {
        get { return objektID; }
        set { objektID = value; }
      }

      public string KratkeID
      {
        get { return kratkeID; }
        set { kratkeID = value; }
      }

      public DataTableLight Tabulka
      {
        get { return tabulka; }
        set { tabulka = value; }
      }

      public string Where
      {
        get { return _where; }
        set { _where = value; }
      }

      /// <summary>
      /// Example: no filter and no parameters give "_nW"; a filter of any value, even empty,
      /// together with parameters gives "_W_ADDP". Only presence is encoded, so entries that differ
      /// in filter text or parameter values share a key, and najdiItemVCache tells them apart.
      /// </summary>
      public static string GetDalsiID(CYVETODataProviderParameters addp, string _where)
      {
        string res = "_nW";
        if (_where != null)
          res = "_W";
        if (addp != null)
          res += "_ADDP";

        return res;
      }


      public string AddParams
      {
        get { return addParams; }
        set { addParams = value; }
      }

      public int Verze
      {
        get { return verze; }
        set { verze = value; }
      }

      /// <summary>
      /// Flattens parameters to key|value|| pairs in dictionary enumeration order; for example
      /// {A:1, B:x} becomes "A|1||B|x||". Null parameters give an empty string, and a null value
      /// throws.
      /// </summary>
      internal static string prevedHashNaString(CYVETODataProviderParameters addp)
      {
        string res = "";
        if (addp != null)
        {
          foreach (System.Collections.Generic.KeyValuePair<string, object> item in (System.Collections.Generic.Dictionary<string, object>)addp)
          {
            if (item.Value == null) throw new Exception("Při převodu parametrů na identifikátor byla nalezena hodnota null. Klíč: " + item.Key);
            res += (item.Key + "|" + item.Value.ToString() + "||");
          }
        }
        return res;
      }

      /// <summary>
      /// Writes the key fields as attributes of a CiselnikCacheItem element, with where and
      /// addParams escaped. The table, copied into a DataSet, becomes the element's XmlSerializer
      /// body. Throws when the entry holds no table.
      /// </summary>
      public string SerializujSeDoXML()
      {
        StringBuilder sb = new StringBuilder();
        string oteviraci = string.Format("<CiselnikCacheItem id=\"{0}\" where=\"{1}\" addParams=\"{2}\" verze=\"{3}\" kratkeID=\"{4}\">\r\n",
          objektID, System.Security.SecurityElement.Escape(_where), System.Security.SecurityElement.Escape(addParams), verze, kratkeID);
        sb.Append(oteviraci);

        XmlSerializer writer =  new XmlSerializer(typeof(System.Data.DataSet));
        System.Data.DataSet set =  new System.Data.DataSet();
        if(tabulka != null)
          set.Tables.Add(tabulka.CopyToDataTable());
        else throw new Exception("CiselnikCacheItem nemá žádná data.");

        MemoryStream m =  new MemoryStream();
        writer.Serialize(m, set);
        string s = System.Text.Encoding.UTF8.GetString( m.ToArray() );
        // The XML declaration is removed so the DataSet XML can sit inside the enclosing element.
        s = s.Replace("<?xml version=\"1.0\"?>", "");

        sb.Append(s);
        sb.Append("\r\n</CiselnikCacheItem>\r\n");

        return sb.ToString();
      }

    }
    #endregion

    private static Dictionary<string, CiselnikCacheItem> seznamTabulek;
    private static DataView cacheSeznamObjektuZeServeru=null;
    /// <summary>
    /// Negative, so DateTime.Now.AddSeconds(intervalPrenacteni) gives the moment ten seconds ago.
    /// </summary>
    private static int intervalPrenacteni = -10;
    /// <summary>
    /// Starts an hour in the past, so the first version check reloads from the server.
    /// </summary>
    private static DateTime posledniNacteni = DateTime.Now.AddHours(-1);

    public CiselnikCacheTabulky()
    {
    }

    /// <summary>
    /// Only the tables are dropped; the version list and its last load time are kept.
    /// </summary>
    public static void SmazCache()
    {
      if (seznamTabulek != null) seznamTabulek.Clear();
    }

    /// <summary>
    /// Metoda, ktera ulozi zadaný objekt do cache.
    /// </summary>
    /// <param name="objektID"></param>
    public static void UlozDataTableDoCache(string objektID, string dalsiID, System.Data.DataTable table, string @where, CYVETODataProviderParameters addParams)
    {
      UlozDoCache(objektID, dalsiID, new DataTableLight(table), @where, addParams);
    }

    /// <summary>
    /// Nově se není možné ukládat Dataset.
    /// </summary>
    /// <param name="objektID"></param>
    /// <param name="dalsiID"></param>
    /// <param name="table"></param>
    /// <param name="where"></param>
    /// <param name="addParams"></param>
    public static void UlozDoCache(string objektID, string dalsiID, DataTableLight table, string @where, CYVETODataProviderParameters addParams)
    {
      if (table != null)
      {
        if (seznamTabulek == null) seznamTabulek = new Dictionary<string, CiselnikCacheItem>();
        lock (seznamTabulek)
        {
          // The entry is stamped with the version of the short objektID. An existing entry that
          // still matches is kept as it is, and a mismatching one is removed by najdiItemVCache
          // and replaced below.
          int verze = ZjistiVerzi(objektID);

          string next = CiselnikCacheItem.GetDalsiID(addParams, @where);
          dalsiID += next;

          CiselnikCacheItem item = najdiItemVCache(objektID + dalsiID, @where, addParams, verze);
          if (item == null)
          {
            item = new CiselnikCacheItem(objektID, dalsiID, table.Copy(), @where, addParams, verze);
            seznamTabulek.Add(objektID + dalsiID, item);
          }
        }
      }
      else
      {
        if (Enviroment.JsemNaProseku())
        {
        }
      }
    }

    /// <summary>
    /// Metoda, ktera zjisti verzi cachovane tabulky.
    /// </summary>
    /// <param name="objektID"></param>
    /// <returns></returns>
    public static int ZjistiVerzi(string objektID)
    {
      // Returns 0 when the object is not in the server list or the lookup fails. Errors are
      // reported through UserErrors instead of being thrown.
      int res = 0;
      synchronizujVerzi();

      lock (cacheSeznamObjektuZeServeru)
      {
        int index = -1;
        try
        {
          if (cacheSeznamObjektuZeServeru == null) throw new OnlyInformationException("Objekt CiselnikCacheTabulky.cacheSeznamObjektuZeServeru je null.");
          // Find searches by the view's sort key, which synchronizujVerzi sets to objektID. A new
          // empty DataView has no Table, so the index stays -1.
          if (cacheSeznamObjektuZeServeru.Table != null)
            index = cacheSeznamObjektuZeServeru.Find(objektID);
        }
        catch(Exception err )
        {
          CYVETOAplication.CYVETOErrors.UserErrors(err);
        }

        if (index != -1)
          res = Convert.ToInt32(cacheSeznamObjektuZeServeru[index]["verze"]);
      }

      return res;
    }

    /// <summary>
    /// Ve výchchozím stavu je prenacteni do 10s. Touto metodou donutíme
    /// systém se prenacfist hned.
    /// </summary>
    public static void VynutPrenacteniCache()
    {
      // Example: with the interval of -10, the last load is set to 20 seconds ago, so the next
      // synchronizujVerzi sees it as more than ten seconds old and reloads.
      posledniNacteni = DateTime.Now.AddSeconds(2 * intervalPrenacteni);
    }

    private static void synchronizujVerzi()
    {
      if (cacheSeznamObjektuZeServeru == null)
        cacheSeznamObjektuZeServeru = new DataView();

      lock (cacheSeznamObjektuZeServeru)
      {
        // True once the last load is more than ten seconds old.
        if (posledniNacteni < DateTime.Now.AddSeconds(intervalPrenacteni))
        {
          // The sum of all known versions, started from -1, is sent to the server, so an empty
          // list sends -1. Example: versions 2 and 5 send 6.
          int celkoveCislo = -1;
          if (cacheSeznamObjektuZeServeru != null && cacheSeznamObjektuZeServeru.Count > 0)
          {
            //Kontrola jen, jsou na serveru nějaké změny
            foreach (DataRowView drv in cacheSeznamObjektuZeServeru)
            {
              celkoveCislo += (int)drv["verze"];
            }
          }

          DataTable table = CiselnikCacheCislaVerzi_Proxy.GetSeznamObjektu(celkoveCislo);
          // When the server returns no table, the old list stays and the load time is not updated,
          // so the next call tries again.
          if (table != null)
          {
            lock (cacheSeznamObjektuZeServeru)
            {
              cacheSeznamObjektuZeServeru = new DataView(table);
              cacheSeznamObjektuZeServeru.Sort = "objektID";
              posledniNacteni = DateTime.Now;
            }
          }
        }
      }

    }

    /// <summary>
    /// Metoda, ktera bere z cache tabulky pod daným ID.
    /// </summary>
    /// <param name="objektID"></param>
    /// <param name="dalsiID"></param>
    public static System.Data.DataTable VratDataTableZCache(string objektID, string dalsiID, string where, CYVETODataProviderParameters addParams)
    {
      System.Data.DataTable res = null;

      // The lookup also evicts a stale entry. A hit returns Tabulka.CopyToDataTable(), and a miss
      // returns null.
      CiselnikCacheItem item = vratZCache(objektID, dalsiID, where, addParams);
      if (item != null)
        res = item.Tabulka.CopyToDataTable();

      return res;
    }

    private static CiselnikCacheItem vratZCache(string objektID, string dalsiID, string where, CYVETODataProviderParameters addParams)
    {
      if (seznamTabulek == null) seznamTabulek = new Dictionary<string, CiselnikCacheItem>();
      // The version is read for the short objektID, before the suffix is appended, which matches
      // how UlozDoCache stamps entries.
      int verze = ZjistiVerzi(objektID);

      string next = CiselnikCacheItem.GetDalsiID(addParams, where);
      dalsiID += next;

      CiselnikCacheItem item = najdiItemVCache(objektID + dalsiID, where, addParams, verze );
      return item;
    }

    /// <summary>
    /// Metoda najde cache item a zjisti, zda sedí verzemi.
    /// </summary>
    /// <param name="objektID"></param>
    /// <param name="where"></param>
    /// <param name="addp"></param>
    /// <param name="verze"></param>
    /// <returns></returns>
    private static CiselnikCacheItem najdiItemVCache(string objektID, string where, CYVETODataProviderParameters addp, int verze)
    {
      CiselnikCacheItem res = null;
      if (seznamTabulek == null) seznamTabulek = new Dictionary<string, CiselnikCacheItem>();

      lock (seznamTabulek)
      {
        if (seznamTabulek.ContainsKey(objektID))
        {
          CiselnikCacheItem item = seznamTabulek[objektID];
          // Filter and parameters are compared again because the key encodes only whether they are
          // present. A version change on the server also fails this test and evicts the entry.
          if (item.ObjektID == objektID && item.Where == where && item.AddParams == CiselnikCacheItem.prevedHashNaString(addp) && item.Verze == verze)
            res = item;
          else //dosly na dobe nebo neodpovidaji podminkam
            seznamTabulek.Remove(objektID);
        }
      }
      return res;
    }

    /// <summary>
    /// Metoda, ktera zjisti celou cachi v dané aktivitě oknu.
    /// </summary>
    /// <returns></returns>
    public static CiselnikCacheTabulky.CiselnikCacheItem[] VratCelouCache()
    {
      CiselnikCacheItem[] res = null;
      if (seznamTabulek != null && seznamTabulek.Count > 0)
      {
        // Returns null, not an empty array, when the cache is empty.
        res = new CiselnikCacheItem[seznamTabulek.Count];
        seznamTabulek.Values.CopyTo(res, 0);
      }
      return res;
    }

    /// <summary>
    /// Metoda, ktera nastavi celou cachi.
    /// </summary>
    /// <param name="items"></param>
    public static void NastavCache(CiselnikCacheTabulky.CiselnikCacheItem[] items)
    {
      // The previous content is dropped even when items is null.
      SmazCache();
      if (items != null)
      {
        if (seznamTabulek == null) seznamTabulek = new Dictionary<string, CiselnikCacheItem>();
        foreach (CiselnikCacheItem item in items)
        {
          // Entries are keyed by their full ObjektID; two items with the same ObjektID make
          // Dictionary.Add throw ArgumentException.
          seznamTabulek.Add(item.ObjektID, item);
        }
      }
    }

  }
}

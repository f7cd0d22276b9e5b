/*
 * Server-side operations run on a single server: saving and deleting batches of business objects,
 * loading objects or data tables filtered by a list of ids, reading and storing parameters, and
 * removing the groups and roles of a user. Each write method opens a transaction on one object and
 * runs every save or delete. It then commits, or on any exception rolls back and rethrows.
 * GetListUseTempTable and GetDataTableUseTempTable build an IN condition over the ids, or pass the
 * ids to a temporary table when the condition is long. They then merge the caller's parameters
 * through setAdditionalParams and append the caller's where clause with AND. GetTreeBranches sends
 * its query through the proxy of GetDataTableUseTempTable.
 */
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.Exceptions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;

namespace CYVETO.MileRio
{
  [ServerSideAttribute(ServerMode.SingleServer)]
  internal class UserFunctionSingl : cBaseForSingl
  {
    public UserFunctionSingl()
    {
    }

    [MethodSinglAttribute()]
    public Dictionary<string, byte[]> GetMissingAssemblies(string _oneAssemblyName)
    {
      Dictionary<string, byte[]> dictionary = (Dictionary<string, byte[]>) null;
      // Candidate files are searched in all subfolders of OptionalDlls in the client DLL
      // directory; _oneAssemblyName is used as a search pattern, so wildcards also match.
      string path = Path.Combine(cVersionInfoSingl.GetDllClientDirectory(), "OptionalDlls");
      if (Directory.Exists(path))
      {
        string[] files = Directory.GetFiles(path, _oneAssemblyName, SearchOption.AllDirectories);
        // The name must resolve to a single location; two or more matches throw an
        // OnlyMessageBoxException that names the file.
        if (files.Length > 1)
          throw new OnlyMessageBoxException(string.Format("Soubor {0} je v OptionalDlls umístěn vícekrát.", (object) _oneAssemblyName));
        // With exactly one match, the method returns every file in that file's folder (not its
        // subfolders), keyed by file name with the file's bytes; a missing folder or no match
        // returns null.
        if (files.Length == 1)
        {
          string directoryName = Path.GetDirectoryName(files[0]);
          string[] directoryFiles = Directory.GetFiles(directoryName, "*.*", SearchOption.TopDirectoryOnly);
          dictionary = new Dictionary<string, byte[]>();
          foreach (string sourceFileName in directoryFiles)
            dictionary.Add(Path.GetFileName(sourceFileName), File.ReadAllBytes(sourceFileName));
        }
      }
      return dictionary;
    }

    [MethodSinglAttribute()]
    public void SaveBusObjects(IEnumerable<SmallBaseObject> listBusObjects)
    {
      // Null or empty input does nothing and opens no transaction.
      if (listBusObjects == null || listBusObjects.Count<SmallBaseObject>() <= 0)
        return;
      // The transaction is begun, committed and rolled back through the first object; any
      // exception during a save rolls back and is rethrown.
      SmallBaseObject smallBaseObject = listBusObjects.First<SmallBaseObject>();
      smallBaseObject.BeginTransaction();
      try
      {
        foreach (SmallBaseObject busObject in listBusObjects)
          busObject.ServerSave();
        smallBaseObject.CommitTransaction();
      }
      catch (Exception)
      {
        smallBaseObject.RollbackTransaction();
        throw;
      }
    }

    /// <summary>
    /// Saves the rows a grid added (each as a new T with the row's values in its properties of the same
    /// names) and deletes the objects of the rows it removed (by their id in columnDeleted_id), in one
    /// transaction; true when done.
    /// </summary>
    [MethodSinglAttribute()]
    public bool SaveG2G<T>(DBGuid sId, DataTable inserted, DataTable deleted, string columnDeleted_id = "id") where T : SmallBaseObject
    {
      // This instance only carries the transaction and performs the deletes; each inserted row
      // gets its own new instance below.
      T smallBaseObject = (T)Activator.CreateInstance(typeof(T), new object[] { sId });
      smallBaseObject.BeginTransaction();
      try
      {
        if (inserted != null)
          foreach (DataRow row in inserted.Rows)
          {
            T busObject = (T)Activator.CreateInstance(typeof(T), new object[] { sId });
            // Columns are matched to public instance properties of T ignoring case; a column with
            // no matching property is skipped.
            foreach (DataColumn column in inserted.Columns)
              if (typeof(T).GetProperty(column.ColumnName, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance) != null)
                busObject.SetPropertyValue(column.ColumnName, row[column]);
            busObject.ServerSave();
          }
        if (deleted != null)
          foreach (DataRow row in deleted.Rows)
            smallBaseObject.ServerDelete(row[columnDeleted_id, row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current].ToString());
        smallBaseObject.CommitTransaction();
        return true;
      }
      catch (Exception)
      {
        smallBaseObject.RollbackTransaction();
        throw;
      }
    }

    [MethodSinglAttribute()]
    public void DeleteBusObjects(IEnumerable<SmallBaseObject> listBusObjects)
    {
      if (listBusObjects == null || listBusObjects.Count<SmallBaseObject>() <= 0)
        return;
      SmallBaseObject smallBaseObject = listBusObjects.First<SmallBaseObject>();
      smallBaseObject.BeginTransaction();
      try
      {
        foreach (SmallBaseObject busObject in listBusObjects)
          busObject.ServerDelete(busObject.ID);
        smallBaseObject.CommitTransaction();
      }
      catch (Exception)
      {
        smallBaseObject.RollbackTransaction();
        throw;
      }
    }

    [MethodSinglAttribute()]
    public List<T> GetAllParentObjects<T>(T busObject, CYVETODataCommunication.CYVETODataProviderParameters aparams = null, string where = null) where T : SmallBaseObject, ITreeParent
    {
      List<T> list = new List<T>();
      // A null busObject returns an empty list; otherwise every T matching where and aparams is
      // loaded and passed with busObject to UserFunction.GetAllParentObjects, which fills list.
      if (busObject != null)
        UserFunction.GetAllParentObjects<T>(busObject, busObject.LoadToList<T>(where, aparams), list);
      return list;
    }

    [MethodSinglAttribute()]
    public List<T> GetTreeBranches<T>(DBGuid sId, string[] parentIds, CYVETODataCommunication.CYVETODataProviderParameters aparams = null, string where = null) where T : SmallBaseObject, ITreeParent
    {
      T busObj = Activator.CreateInstance(typeof (T), new object[1]
      {
        (object) sId
      }) as T;
      List<string> propertiesColumnNames = busObj.GetPropertiesColumnNames();
      // lastVersion is requested in addition to the property columns of T.
      propertiesColumnNames.Add("lastVersion");
      if (aparams == null)
        aparams = new CYVETODataCommunication.CYVETODataProviderParameters();
      // aparams must not already hold a table key, because Add throws on an existing key.
      aparams.Add("table", (object) typeof (T).Name);
      string sloupce = string.Join(",", propertiesColumnNames);
      if (!aparams.ContainsKey("columns"))
        aparams.Add("columns", (object) sloupce);
      else
        aparams["columns"] = (object) (aparams["columns"] + "," + sloupce);
      // The same columns also get the HL. prefix, so id, name, lastVersion becomes HL.id, HL.name,
      // HL.lastVersion; existing columns and columnsWithPrefix values are extended after a comma.
      string sloupceSPrefixem = "HL." + string.Join(", HL.", propertiesColumnNames);
      if (!aparams.ContainsKey("columnsWithPrefix"))
        aparams.Add("columnsWithPrefix", (object) sloupceSPrefixem);
      else
        aparams["columnsWithPrefix"] = (object) (aparams["columnsWithPrefix"] + "," + sloupceSPrefixem);
      // The query goes through the proxy of GetDataTableUseTempTable with the LoadTreeBranches
      // object, joining parentIds on the id column.
      DataTable dataTableUseTempTable = UserFunctionSingl_Proxy.GetDataTableUseTempTable(sId, "LoadTreeBranches", parentIds, "id", aparams, where, false);
      dataTableUseTempTable.TableName = "Table";
      // The result must contain a TreeLevel column; that column is made read-only before the rows
      // are loaded into T objects.
      dataTableUseTempTable.Columns["TreeLevel"].ReadOnly = true;
      return busObj.LoadToList<T>(dataTableUseTempTable);
    }

    [MethodSinglAttribute()]
    public List<T> GetListUseTempTable<T>(DBGuid sessionId, string[] columnJoinIds, string idColumnForJoin, CYVETODataCommunication.CYVETODataProviderParameters _params = null, string _where = null, bool useTempTable = false) where T : SmallBaseObject
    {
      Type type = typeof (T);
      // Objects are loaded through the remote object of a client wrapper around a new T for this
      // session.
      SmallBaseObject remoteObject = (SmallBaseObject) new RemoteObjectClientWrapper<T>((T) Activator.CreateInstance(typeof (T), new object[1]
      {
        (object) sessionId
      })).RemoteObject;
      List<T> objList = new List<T>();
      // Null or empty columnJoinIds returns an empty list without a query.
      if (columnJoinIds != null && columnJoinIds.Count<string>() > 0)
      {
        CYVETODataCommunication.CYVETODataProviderParameters aparams = new CYVETODataCommunication.CYVETODataProviderParameters();
        string where = "";
        string[] zadanaIds = columnJoinIds;
        // Empty ids are dropped and each apostrophe is doubled, so the ids a, empty and b'c give
        // 'a','b''c' and the condition id in ('a','b''c'); if every id is empty, the list is ''.
        string[] neprazdneIds = Array.FindAll<string>(zadanaIds, s => !string.IsNullOrEmpty(s));
        string seznamIds = "'" + string.Join("','", neprazdneIds.Select(s => s.Replace("'", "''"))) + "'";
        string podminkaIn = string.Format(" {0} in ({1}) ", (object) idColumnForJoin, (object) seznamIds);
        // A condition of 4000 characters or more, or a request for a temp table, goes to
        // UserFunction.SetTempTable, which receives the ids and aparams and can set where.
        if (podminkaIn.Length < 4000 && !useTempTable)
          where = podminkaIn;
        else
          UserFunction.SetTempTable(sessionId, neprazdneIds, type.Name, idColumnForJoin, aparams, ref where);
        // The caller's parameters are merged only after the temp table setup, and the caller's
        // _where is joined to the id condition with AND.
        this.setAdditionalParams(_params, aparams);
        UserFunction.SetAdditionalWhere(_where, ref where, UserFunction.WhereConditionOperator.and);
        return remoteObject.LoadToList<T>(where, aparams);
      }
      return objList;
    }

    [MethodSinglAttribute()]
    public DataTable GetDataTableUseTempTable(DBGuid sessionId, string sqlObjectName, string[] columnJoinIds, string idColumnForJoin, CYVETODataCommunication.CYVETODataProviderParameters _params = null, string _where = null, bool useTempTable = false)
    {
            DataTable dataTable = new DataTable();
            // Null or empty columnJoinIds returns an empty table with no columns; otherwise the
            // steps match GetListUseTempTable, with sqlObjectName as the data source and as the
            // name of the result table.
            if (columnJoinIds != null && columnJoinIds.Count<string>() > 0)
            {
                CYVETODataCommunication.CYVETODataProviderParameters aparams = new CYVETODataCommunication.CYVETODataProviderParameters();
                string where = "";
                columnJoinIds = Array.FindAll<string>(columnJoinIds, s => !string.IsNullOrEmpty(s));
                string seznamIds = "'" + string.Join("','", columnJoinIds.Select(s => s.Replace("'", "''"))) + "'";
                string podminkaIn = string.Format(" {0} in ({1}) ", (object)idColumnForJoin, (object)seznamIds);
                if (podminkaIn.Length < 4000 && !useTempTable)
                    where = podminkaIn;
                else
                    UserFunction.SetTempTable(sessionId, columnJoinIds, sqlObjectName, idColumnForJoin, aparams, ref where);
                this.setAdditionalParams(_params, aparams);
                UserFunction.SetAdditionalWhere(_where, ref where, UserFunction.WhereConditionOperator.and);
                dataTable = CYVETODataCommunication.GetDataTableFromDataStore(sqlObjectName, sessionId, where, aparams);
                dataTable.TableName = sqlObjectName;
            }
            return dataTable;
        }

/// <summary>
/// Copies each caller parameter not yet in aparams; a repeated join is appended after a space, and
/// any other repeated key throws when Enviroment.JsemNaProseku() is true and otherwise keeps the
/// value already in aparams.
/// </summary>
private void setAdditionalParams(CYVETODataCommunication.CYVETODataProviderParameters _params, CYVETODataCommunication.CYVETODataProviderParameters aparams)
    {
      if (_params == null)
        return;
      foreach (KeyValuePair<string, object> keyValuePair in (Dictionary<string, object>) _params)
      {
        if (!aparams.ContainsKey(keyValuePair.Key))
          aparams.Add(keyValuePair.Key, keyValuePair.Value);
        else if (keyValuePair.Key == "join")
          aparams[keyValuePair.Key] = (object) (aparams[keyValuePair.Key] + " " + keyValuePair.Value);
        else if (Enviroment.JsemNaProseku())
          throw new OnlyMessageBoxException(string.Format("Parametr {0} je již obsažen.", (object) keyValuePair.Key));
      }
    }

    [MethodSinglAttribute()]
    public string GetConnectionPort()
    {
      string str = (string) null;
      // Returns the port attribute of the first channel element in server.config in the server
      // path, or null if the file, the element or the attribute is missing.
      if (File.Exists(Enviroment.ServerInfo.GetServerPath + "\\server.config"))
      {
        XmlDataDocument xmlDataDocument = new XmlDataDocument();
        // With no resolver set, external resources referenced by the file are not fetched while it
        // loads.
        xmlDataDocument.XmlResolver = null;
        xmlDataDocument.Load(Enviroment.ServerInfo.GetServerPath + "\\server.config");
        if (xmlDataDocument.GetElementsByTagName("channel").Count > 0)
        {
          XmlNodeList elementsByTagName = xmlDataDocument.GetElementsByTagName("channel");
          if (elementsByTagName[0].Attributes["port"] != null)
            str = elementsByTagName[0].Attributes["port"].Value;
        }
      }
      return str;
    }

    [MethodSinglAttribute()]
    public Hashtable LoadParameters(Hashtable parametrs, DBGuid Session_ID, string modul = "")
    {
      // The keys are copied first so values can be replaced during the loop; the same Hashtable is
      // returned, with each value read by cParametry.DejHodnotu for this session and modul.
      foreach (string str in new ArrayList((ICollection) parametrs.Keys))
        parametrs[(object) str] = cParametry.DejHodnotu(str, Session_ID, modul);
      return parametrs;
    }

    [MethodSinglAttribute()]
    public void SaveParameters(Hashtable parametrs, DBGuid Session_ID, string modul = "")
    {
      foreach (string key in parametrs.Keys)
      {
        string klic = key;
        DBGuid sessionId = Session_ID;
        object obj = parametrs[(object) key];
        // Values are stored as text, and a null value is passed on as null.
        string hodnota = obj == null ? (string) null : obj.ToString();
        string modulParametru = modul;
        cParametry.UlozHodnotu(klic, sessionId, hodnota, modulParametru);
      }
    }

    [MethodSinglAttribute()]
    public int GetYearFromUcetniRok(DBGuid _cUcetniRok_id, DBGuid _Session_ID)
    {
      int year = 2000;
      cUcetniRok cucetniRok = new cUcetniRok(_Session_ID);
      cucetniRok.ServerLoad(_cUcetniRok_id.ToString());
      // Returns the year of PlatiOd in the loaded record; the starting value of 2000 is replaced
      // unless loading throws.
      year = cucetniRok.PlatiOd.ToDateTime().Year;
      return year;
    }

    [MethodSinglAttribute()]
    public string GetIdFromTable(DBGuid sessionId, string sqlObjectName, string where, CYVETODataCommunication.CYVETODataProviderParameters aparams)
    {
      string str = (string) null;
      DataTable dataTableFromDataStore = CYVETODataCommunication.GetDataTableFromDataStore(sqlObjectName, sessionId, (string) null, where, aparams);
      // More than one matching row throws, one row returns its id column as text, and no row
      // returns null.
      if (dataTableFromDataStore.Rows.Count > 1)
        throw new OnlyMessageBoxException("Nejednoznačná podmínka dotazu pro získání id záznamu.");
      else if (dataTableFromDataStore.Rows.Count > 0)
        str = dataTableFromDataStore.Rows[0]["id"].ToString();
      return str;
    }

    [MethodSinglAttribute()]
    public void OdeberSkupinyARole(DBGuid sessionId, string cUzivatel_id)
    {
      // A null, empty or blank user id does nothing.
      if (string.IsNullOrWhiteSpace(cUzivatel_id))
        return;
      cUzivatel cuzivatel = new cUzivatel(sessionId);
      try
      {
        cuzivatel.BeginTransaction();
        // The user's group memberships are read from cUzivatelSkupinyIn with proUizvatele set to 1
        // and the user id as the third argument; each one is loaded and then deleted by its
        // cUzivatelSkupina_id.
        CYVETODataCommunication.CYVETODataProviderParameters aparams = new CYVETODataCommunication.CYVETODataProviderParameters("proUizvatele", (object) 1);
        foreach (DataRow row in (InternalDataCollectionBase) CYVETODataCommunication.GetDataTableFromDataStore("cUzivatelSkupinyIn", sessionId, cUzivatel_id, (string) null, aparams).Rows)
        {
          cUzivatelSkupina cuzivatelSkupina = new cUzivatelSkupina(sessionId);
          cuzivatelSkupina.ServerLoad(row["cUzivatelSkupina_id"].ToString());
          cuzivatelSkupina.ServerDelete(row["cUzivatelSkupina_id"].ToString());
        }
        // Role assignments are selected by ru.cUzivatel_id with apostrophes doubled; each one is
        // loaded and deleted by its cRoleUzivatel_id.
        string where = string.Format(" ru.cUzivatel_id = '{0}' ", (object) cUzivatel_id.Replace("'", "''"));
        foreach (DataRow row in (InternalDataCollectionBase) CYVETODataCommunication.GetDataTableFromDataStore("cUzivatelRoleIn", sessionId, (string) null, where, (CYVETODataCommunication.CYVETODataProviderParameters) null).Rows)
        {
          cRoleUzivatel croleUzivatel = new cRoleUzivatel(sessionId);
          croleUzivatel.ServerLoad(row["cRoleUzivatel_id"].ToString());
          croleUzivatel.ServerDelete(row["cRoleUzivatel_id"].ToString());
        }
        // Group and role deletions commit together, and any failure rolls back both and rethrows.
        cuzivatel.CommitTransaction();
      }
      catch (Exception)
      {
        cuzivatel.RollbackTransaction();
        throw;
      }
    }

    [MethodSinglAttribute()]
    public IDefiniceOrganizace GetDefiniceOrganizace(DBGuid sessionId)
    {
      // Delegates to ServerSession for the given session.
      return ServerSession.GetDefiniceOrganizace(sessionId);
    }
  }
}

/*
 * Decides whether the current session may read, write or execute an object identified by a guid
 * string, or is denied it, from a table of rule rows loaded from the data store through a stored
 * procedure. AccessRights fills that table either in a constructor or in Load, which can go
 * through a per-user local file that is checked against a guid from SQL. It keys the table on
 * guid, access type and the us column. Each single-argument check leaves the matched rule's parsed
 * conditions in the shared conditions field, and the overloads taking a ConditionList compare that
 * field with the object's flags through RightConditions.PorovnejPodminky. Results per guid are
 * memoized in four dictionaries, and every public check holds one recursive write lock, so the
 * table, the shared field and the memos are used by one thread at a time.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Data;
using CYVETO.MileRio;
using CYVETO.Sys;

namespace CYVETO.MileRio.Security
{
  /// <summary>
  /// Bezpecnostni mechanismus
  /// </summary>
  public class AccessRights
  {

    /// <summary>
    /// Parser used to turn a matched row's podminky text into ConditionList flags.
    /// </summary>
    private RightConditions rigtCond = new RightConditions();
    /// <summary>
    /// Scratch result shared by all checks: a single-argument check leaves here the conditions of
    /// the rule it matched, and the overloads taking a ConditionList read it right after. Because
    /// one field serves every caller, the checks run under reloadFast_rw_locker's write lock.
    /// </summary>
    private ConditionList conditions = ConditionList.Test; //Pro ulobeni vysldku, zda volany objekt muze editovat. 
    private DBGuid sessionId = null;
    private string accessedObjectGuid = null;
    /// <summary>
    /// Rule rows from the stored procedure. After setPrimaryKey they are keyed on guid, typPristupu
    /// and us, which Rows.Contains and Rows.Find in the checks depend on. Stays null until a
    /// constructor with a session, or Load, fills it.
    /// </summary>
    private DataTable seznam = null;
    /// <summary>
    /// Passed to initSeznam on reload to pick procname: "Object" selects cUserRightsForObject, and
    /// "All" or any other value selects cUserRights.
    /// </summary>
    private string whatis = "All";
    private string procname = "cUserRights";
    /// <summary>
    /// Set at construction and refreshed only by UpdateLastUse; no check updates it.
    /// </summary>
    private DateTime lastUse = DateTime.Now;

    /// <summary>
    /// Recursion is supported because checks enter each other while holding this lock. For example,
    /// IsAccessDeny(pguid, condlst) calls IsAccessDeny(pguid) and IsAccessRead(pguid, condlst), and
    /// IsAccessRead(pguid) reaches IsDefined through isAccessRead_noCache.
    /// </summary>
    private System.Threading.ReaderWriterLockSlim reloadFast_rw_locker = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
    /// <summary>
    /// While false, the grant checks return true and the deny checks return false without touching
    /// seznam.
    /// </summary>
    private volatile Boolean loaded = false;

    private System.Threading.ReaderWriterLockSlim dicIsAccessReadResults_rw_locker = new System.Threading.ReaderWriterLockSlim();
    /// <summary>
    /// Memo of IsAccessRead(pguid) keyed by the lower-cased guid, holding the result and the
    /// conditions that came with it. It is null until the first result is stored and is reset to
    /// null by initSeznam, so each reload starts empty.
    /// </summary>
    private Dictionary<String, KeyValuePair<bool, ConditionList>> dicIsAccessReadResults = null;

    private System.Threading.ReaderWriterLockSlim dicIsAccessDenyResults_rw_locker = new System.Threading.ReaderWriterLockSlim();
    /// <summary>
    /// Same memo scheme for IsAccessDeny(pguid).
    /// </summary>
    private Dictionary<String, KeyValuePair<bool, ConditionList>> dicIsAccessDenyResults = null;

    private System.Threading.ReaderWriterLockSlim dicIsAccessWriteResults_rw_locker = new System.Threading.ReaderWriterLockSlim();
    /// <summary>
    /// Same memo scheme for IsAccessWrite(pguid).
    /// </summary>
    private Dictionary<String, KeyValuePair<bool, ConditionList>> dicIsAccessWriteResults = null;

    private System.Threading.ReaderWriterLockSlim dicIsAccessExecuteResults_rw_locker = new System.Threading.ReaderWriterLockSlim();
    /// <summary>
    /// Same memo scheme for IsAccessExecute(pguid).
    /// </summary>
    private Dictionary<String, KeyValuePair<bool, ConditionList>> dicIsAccessExecuteResults = null;

    /// <summary>
    /// Leaves seznam and sessionId null. Load needs SessionId to be set first, because it traces
    /// and queries with sessionId.
    /// </summary>
    public AccessRights()
    {

      loaded = false;
    }

    public AccessRights(string what)
    {

      loaded = false;
      whatis = what;
    }

    /// <summary>
    /// Fce odpovida na dotaz, kdy se poslednekrat cetla databaze s pravi
    /// </summary>
    /// <returns></returns>
    public DateTime LastUse
    {
      get { return lastUse; }
    }
    /// <summary>
    /// Aktualizuje clenskou promennou last use
    /// </summary>
    public void UpdateLastUse()
    {
      lastUse = DateTime.Now;
    }

    /// <summary>
    /// Same as the three-argument constructor with no accessed object guid.
    /// </summary>
    public AccessRights(string what, DBGuid insession)
      : this(what, insession, null)
    {

    }

    /// <summary>
    /// Pokud se na vstupu dodá accessedObjekGuid a je UserRights, pak se prava navazuji na konkretni objekt - tocim tedy jejich viditelnost - coz se uplatni v poEnt ulozeni pravo pouze do tohoto konkretniho objektu
    /// </summary>
    /// <param name="what"></param>
    /// <param name="insession"></param>
    /// <param name="aObjGuid"></param>    
    public AccessRights(string what, DBGuid insession, string aObjGuid)
    {
      // insession must not be null; it is dereferenced for the trace before anything else runs.
      AvTrace.WriteToTrace("Begin Loading Rights " + what, this, insession.ToString());

      loaded = false;

      whatis = what;

      // Picks procname from what before the query; aObjGuid is then passed to whichever procedure
      // was chosen.
      initSeznam(what);

      sessionId = insession;
      accessedObjectGuid = aObjGuid;
      seznam = CYVETODataCommunication.GetDataTableFromDataStore(procname, sessionId, sessionId.ToString(), aObjGuid);
      // The key must exist before any check runs, which is why loaded is raised only after this
      // call.
      setPrimaryKey();
      loaded = true;
      AvTrace.WriteToTrace("End Loading Rights " + what, this, insession.ToString());
    }

    /// <summary>
    /// Clearing the four memo dictionaries here means results computed from an earlier table are
    /// not reused after a reload.
    /// </summary>
    private void initSeznam(string what)
    {
      try
      {
        loaded = false;

        dicIsAccessReadResults = null;
        dicIsAccessDenyResults = null;
        dicIsAccessExecuteResults = null;
        dicIsAccessWriteResults = null;

        switch (what)
        {
          case "All":
            procname = "cUserRights";
            break;
          case "Object":
            procname = "cUserRightsForObject";
            break;
          default:
            procname = "cUserRights";
            break;
        }
      }
      catch (Exception)
      {
        throw;
      }
    }

    private void initSeznam()
    {
      try
      {
        initSeznam(whatis);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Fetches the rules straight from the data store, skipping the local file. The name "Table"
    /// matches the one the file-cache path gives its table.
    /// </summary>
    private DataTable vratDataTable()
    {
      DataTable ret = CYVETODataCommunication.GetDataTableFromDataStore(procname, sessionId, sessionId.ToString());
      ret.TableName = "Table";
      return ret;
    }

    /// <summary>
    /// Returns the rule table for a user, reusing a local file when the guid stored in it matches
    /// the one SQL currently reports for the user. The file holds a length-prefixed guid string
    /// written by BinaryWriter, followed by the table as XML with schema. On any exception it falls
    /// back to vratDataTable and deletes the file, so the cache is rebuilt on a later call.
    /// </summary>
    private DataTable vratDataTableCache(string cUzivatel_id)
    {
      AvTrace.WriteToTrace("Begin vratDataTableCache", this, sessionId.ToString());

      DataTable ret = null;
      string filePath = Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze;
      string serPath = filePath + @"\AppCache\"; //.bin
      
      try
      {
        // A single row is expected. Its first column is the guid compared with the one stored in
        // the file, and dtGuid is later reused to hold the rule table itself.
        DataTable dtGuid = cBaseDataCommunication.VratTabulkuZSQL(cUzivatel_id, "cRightsCacheGuidForUser", SessionId);
        bool potrebujePrenacist = true;
        string guid = null;
        if (dtGuid.Rows.Count == 1)
        {
          guid = dtGuid.Rows[0][0].ToString();
          dtGuid = null;
          if (File.Exists(serPath + cUzivatel_id + ".bin"))
          {
            using (Stream inStream = new FileStream(serPath + cUzivatel_id + ".bin", FileMode.Open))
            {
              // The reader is not disposed, so inStream stays open and positioned just after the
              // guid, where the XML reader continues.
              BinaryReader reader = new BinaryReader(inStream);
              string readGuid = reader.ReadString();
              // Comparison ignores case, so guids that differ only in letter case still match.
              if (readGuid.ToLower() == guid.ToLower())
              {
                try
                {
                  DataTable loadedData = new DataTable();
                  XmlReaderSettings settings = new XmlReaderSettings();
                  // DTDs are refused and no external references are resolved while the table is
                  // read.
                  settings.DtdProcessing = DtdProcessing.Prohibit;
                  settings.XmlResolver = null;
                  using (XmlReader xmlReader = XmlReader.Create(inStream, settings))
                  {
                    loadedData.ReadXml(xmlReader);
                  }
                  dtGuid = loadedData;
                  potrebujePrenacist = false;
                }
                catch (Exception exc)
                {
                  // A read failure leaves potrebujePrenacist true, so the rules are fetched again
                  // and the file is rewritten.
                  if (Enviroment.JsemNaProseku())
                    CYVETOError.UserErrors(exc);
                }
              }
            }
          }
          if (potrebujePrenacist)
          {
            if (!System.IO.Directory.Exists(serPath))
              System.IO.Directory.CreateDirectory(serPath);
            // The old file is deleted first so that OpenOrCreate writes into a new empty file
            // rather than over the start of a longer old one.
            if (File.Exists(serPath + cUzivatel_id + ".bin"))
              File.Delete(serPath + cUzivatel_id + ".bin");

            AvTrace.WriteToTrace("Potrebuje prenacist - Start prenacitani", this, sessionId.ToString());
            dtGuid = CYVETODataCommunication.GetDataTableFromDataStore(procname, sessionId, sessionId.ToString());
            AvTrace.WriteToTrace("ukladani na lokal", this, sessionId.ToString());
            using (Stream outStream = new FileStream(serPath + cUzivatel_id + ".bin", FileMode.OpenOrCreate))
            {
              BinaryWriter writer = new BinaryWriter(outStream);
              writer.Write(guid);
              writer.Flush();
              // DataTable.WriteXml fails on a table without a name, so the name is set before
              // writing.
              dtGuid.TableName = "Table";
              // Written to the same stream right after the guid, which is the layout the read
              // branch expects.
              dtGuid.WriteXml(outStream, XmlWriteMode.WriteSchema);
              outStream.Flush();
            }
          }
          ret = dtGuid;
          ret.TableName = "Table";
        }
        else
        {
          // Reached on zero or several guid rows. The file cache is skipped and the rules are
          // loaded directly. The message is shown only when JsemNaProseku holds and the session
          // has no CUzivatel_id_zastupovany.
          if (Enviroment.JsemNaProseku() && ServerSession.GetUserSessionInfo(sessionId, true, null).CUzivatel_id_zastupovany.IsNull)
            CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Hlaška pouze na Proseku: Nenalezen záznam v SQL cache pro práva - cRightsCacheUChange.");
          
          AvTrace.WriteToTrace("vratDataTableCache: E01", this, sessionId.ToString());

          ret = vratDataTable();             
        }

        AvTrace.WriteToTrace("End vratDataTableCache", this, sessionId.ToString());
      }
      catch (Exception ex)
      {
        if (Enviroment.JsemNaProseku() && !SharedFramework.BezimPodIIS)
          CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Hlaška pouze na Proseku: problém při správě LocalRightsCache: " + ex.Message);
        AvTrace.WriteToTrace("vratDataTableCache: " + ex.Message, this, sessionId.ToString());

        // Whatever failed in the cache handling, the caller still gets rules straight from the
        // data store.
        ret = vratDataTable();
        try
        {
          // Removing the file forces a rebuild on a later call; failure to delete is only
          // reported, not thrown.
          if (File.Exists(serPath + cUzivatel_id + ".bin")) File.Delete(serPath + cUzivatel_id + ".bin");
        }
        catch (Exception e)
        {
          if (Enviroment.JsemNaProseku() && !SharedFramework.BezimPodIIS)
            CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Hlaška pouze na Proseku: problém při správě LocalRightsCache: " + e.Message);
          AvTrace.WriteToTrace("vratDataTableCache: " + e.Message, this, sessionId.ToString());
        }
      }

      return ret;
    }

    public bool Loaded
    {
      get { return loaded; }
    }

    /// <summary>
    /// Reloads the rules for the current session. Throws ArgumentNullException for a null user id.
    /// Holding the write lock keeps every check out until the table and its key have been replaced.
    /// </summary>
    public void Load(DBGuid cUzivatel_id)
    {
      if (cUzivatel_id.IsNull)
        throw new ArgumentNullException("cUzivatel_id");

      try
      {
        //if update, then only this thread can read
        reloadFast_rw_locker.EnterWriteLock();
        //

        if ((Enviroment.BezimBezDatabaze == false) && (AvTrace.TestujuAppleDatabazi == false))
        {
          loaded = false;
          AvTrace.WriteToTrace("Begin ReLoadFast Rights ", this, sessionId.ToString());
          // Also clears the memo dictionaries, so answers computed from the previous table are
          // dropped.
          initSeznam();          
          // Only cUserRights goes through the local file cache, and not under the IntegraceSAM3
          // interface. cUserRightsForObject always queries with accessedObjectGuid.
          if (procname == "cUserRights")
          {
            if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani != CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypRozhrani.IntegraceSAM3)
              seznam = vratDataTableCache(cUzivatel_id.ToString());
            else
              seznam = CYVETODataCommunication.GetDataTableFromDataStore(procname, sessionId, sessionId.ToString());
          }
          else
          {          
            seznam = CYVETODataCommunication.GetDataTableFromDataStore(procname, sessionId, sessionId.ToString(), accessedObjectGuid);
          }
          
          setPrimaryKey();
        }
        loaded = true;
        AvTrace.WriteToTrace("End ReLoadFast Rights ", this, sessionId.ToString());
      }
      finally
      {
        reloadFast_rw_locker.ExitWriteLock();
      }
    }

    /// <summary>
    /// Composite key of guid, typPristupu and us; every Contains and Find call passes its values in
    /// this order. Assigning the key throws if the rows hold duplicate values for it.
    /// </summary>
    private void setPrimaryKey()
    {
      seznam.PrimaryKey = new DataColumn[]
                          { seznam.Columns["guid"],
                            seznam.Columns["typPristupu"],
                            seznam.Columns["us"]};
    }

    public DBGuid SessionId
    {
      set
      {
        sessionId = value;
      }
      get
      {
        return sessionId;
      }
    }

    /// <summary>
    /// Read only by Load, when it queries cUserRightsForObject.
    /// </summary>
    public string AccessedObjectGuid
    {
      set
      {
        accessedObjectGuid = value;
      }
      get
      {
        return accessedObjectGuid;
      }
    }

    /// <summary>
    /// Overeni - zda existují pro daný Guid nějaké definovaná pravidla. Pokud ne, tak pouštíme 
    /// zobrazeni nebo editaci.
    /// </summary>
    /// <param name="pguid"></param>
    /// <returns></returns>
    public bool IsDefined(string pguid)
    {
      // Returns true when any rule row exists for pguid among the nine combinations tested: R, W
      // and E with U or S, and D with U, S or N. The grant noCache checks treat false as
      // unrestricted access. Unlike the other checks this does not look at loaded, so seznam must
      // already be filled.
      bool ret = false;
      //kontroly sdili seznam i conditions, proto vzdy jen jedno vlakno
      reloadFast_rw_locker.EnterWriteLock();
      try
      {
      ret = seznam.Rows.Contains(new object[] { pguid, "R", "U" });

      if (ret == false)
        ret = seznam.Rows.Contains(new object[] { pguid, "R", "S" });

      if (ret == false)
        ret = seznam.Rows.Contains(new object[] { pguid, "W", "U" });
      if (ret == false)
        ret = seznam.Rows.Contains(new object[] { pguid, "W", "S" });
      if (ret == false)
        ret = seznam.Rows.Contains(new object[] { pguid, "E", "U" });
      if (ret == false)
        ret = seznam.Rows.Contains(new object[] { pguid, "E", "S" });

      if (ret == false)
        ret = seznam.Rows.Contains(new object[] { pguid, "D", "U" });
      if (ret == false)
        ret = seznam.Rows.Contains(new object[] { pguid, "D", "S" });
      if (ret == false)
        ret = seznam.Rows.Contains(new object[] { pguid, "D", "N" });

      return ret;
      }
      finally { reloadFast_rw_locker.ExitWriteLock(); }
    }

    private bool isEmntyGuid(string pguid)
    {
      // Only null and "" count as empty; a whitespace-only guid does not.
      if (pguid == null) return true;
      else if (pguid == "") return true;
      else
        return false;
    }

    /// <summary>
    /// Pokud je zjištěno, že uživatel má pravo na čtení, tak se podívám, zda má i podmínky 
    /// pro čtení. Pokud neprojde přistup na čtení tak false, tzn. že pravo na čtení máme 
    /// jen podmínečně a podmínka je porušena. 
    /// A to se pak nastavi do proměnně tĹ™ídy conditions.
    /// </summary>
    /// <param name="pguid"></param>
    /// <param name="condlst"></param>
    /// <returns></returns>
    public bool IsAccessRead(string pguid, ConditionList condlst)
    {
      // Grants when the table is not loaded or the object is exempt. Otherwise it calls
      // IsAccessRead(pguid), which leaves the matching rule's conditions in the field, and on a
      // grant requires condlst to carry every flag of that rule. Example: a rule with Reditelsky
      // and an object condlst of Uradovy give IsAccessRead(pguid) true, then PorovnejPodminky
      // false, so the result is false.
      bool ret = false;
      reloadFast_rw_locker.EnterWriteLock();
      try
      {

      if (loaded == false || IsNoCheckRightsObject(pguid)) //pokud se practicko nezjistuje da se bude vse pouzivat. 
        ret = true;
      else
      {
        ret = false;
        conditions = ConditionList.Test;
        ret = IsAccessRead(pguid);
        if (ret == true)
          ret = RightConditions.PorovnejPodminky(conditions, condlst);
      }

      return ret;
      }
      finally { reloadFast_rw_locker.ExitWriteLock(); }
    }

    public bool IsAccessWrite(string pguid, ConditionList condlst)
    {
      // Same flow as IsAccessRead(pguid, condlst), but using write rules.
      bool ret = false;
      reloadFast_rw_locker.EnterWriteLock();
      try
      {

      if (loaded == false || IsNoCheckRightsObject(pguid)) //pokud se practicko nezjistuje da se bude vse pouzivat. 
        ret = true;
      else
      {
        ret = false;
        conditions = ConditionList.Test;
        ret = IsAccessWrite(pguid);
        if (ret == true)
          ret = RightConditions.PorovnejPodminky(conditions, condlst);
      }
      return ret;
      }
      finally { reloadFast_rw_locker.ExitWriteLock(); }
    }

    /// <summary>
    /// odpoved dava najevo, zda podminka dovoli ci nedovoli editaci.
    /// pro spravnou funkcnost je treba zaroven rozsahnout na podminku
    /// </summary>
    /// <param name="pguid"></param>
    /// <param name="condlst"></param>
    /// <returns></returns>
    public bool IsAccessDeny(string pguid, ConditionList condlst)
    {
      // Returns false when the table is not loaded or the object is exempt. Otherwise a D rule
      // whose conditions the object satisfies denies. Failing that, the object is still denied
      // when neither read nor execute is granted under condlst. Example: no D row and only (g,R,U)
      // with Uradovy, for an object without Uradovy: read fails the conditions, execute finds no E
      // row, so the deny result is true.
      bool ret = false;
      reloadFast_rw_locker.EnterWriteLock();
      try
      {

      if (loaded == true && !IsNoCheckRightsObject(pguid)) //pokud se practicko nezjistuje da se bude vse pouzivat. 
      {
        conditions = ConditionList.Test;
        ret = IsAccessDeny(pguid);

        if (ret == true)
          ret = RightConditions.PorovnejPodminky(conditions, condlst);

        if (ret == false)
          ret = !IsAccessRead(pguid, condlst) && !IsAccessExecute(pguid, condlst);
      }

      return ret;
      }
      finally { reloadFast_rw_locker.ExitWriteLock(); }
    }

    public bool IsAccessExecute(string pguid, ConditionList condlst)
    {
      // Same flow as IsAccessRead(pguid, condlst), but using execute rules.
      bool ret = false;
      reloadFast_rw_locker.EnterWriteLock();
      try
      {

      if (loaded == false || IsNoCheckRightsObject(pguid)) //pokud se practicko nezjistuje da se bude vse pouzivat. 
        ret = true;
      else
      {
        ret = false;

        conditions = ConditionList.Test; //default vsechno je prava si na cte co chce.
        ret = IsAccessExecute(pguid);

        if (ret == true)
          ret = RightConditions.PorovnejPodminky(conditions, condlst);
      }

      return ret;
      }
      finally { reloadFast_rw_locker.ExitWriteLock(); }
    }

    public bool IsAccessRead(string pguid)
    {
      bool ret = false;
      reloadFast_rw_locker.EnterWriteLock();
      try
      {

      if (loaded == false || IsNoCheckRightsObject(pguid))
        ret = true;
      else
      {
        Boolean searchNoCache = true;

        if (!string.IsNullOrEmpty(pguid))
        {
          try
          {
            dicIsAccessReadResults_rw_locker.EnterReadLock();
            if (dicIsAccessReadResults != null && dicIsAccessReadResults.ContainsKey(pguid.ToLower()))
            {
              searchNoCache = false;
              KeyValuePair<bool, ConditionList> result = dicIsAccessReadResults[pguid.ToLower()];
              ret = result.Key;
              conditions = result.Value;              
            }
          }
          finally { dicIsAccessReadResults_rw_locker.ExitReadLock(); }
        }

        if (searchNoCache)
        {
          ret = isAccessRead_noCache(pguid);

          if (!string.IsNullOrEmpty(pguid))
          {
            try
            {
              dicIsAccessReadResults_rw_locker.EnterWriteLock();
              if (dicIsAccessReadResults == null) dicIsAccessReadResults = new Dictionary<string, KeyValuePair<bool, ConditionList>>();
              // If an entry already exists at this point, the stored pair replaces the freshly
              // computed one, so ret and conditions stay consistent with the memo.
              if (dicIsAccessReadResults.ContainsKey(pguid.ToLower())) //pro jistotu
              {
                KeyValuePair<bool, ConditionList> result = dicIsAccessReadResults[pguid.ToLower()];
                ret = result.Key;
                conditions = result.Value;
              }
              else
              {
                dicIsAccessReadResults[pguid.ToLower()] = new KeyValuePair<bool, ConditionList>(ret, conditions);
              }
            }
            finally { dicIsAccessReadResults_rw_locker.ExitWriteLock(); }
          }
        }
      }

      return ret;
      }
      finally { reloadFast_rw_locker.ExitWriteLock(); }
    }

    /// <summary>
    /// Exempt objects: grant checks pass and deny checks return false for these names, compared
    /// after lower-casing and trimming, so "CUserInfo " matches. When the table is loaded the
    /// checks call this with pguid, and a null pguid then throws NullReferenceException at ToLower.
    /// </summary>
    public static Boolean IsNoCheckRightsObject(String objectName)
    {
      objectName = objectName.ToLower().Trim();
      return (objectName == "cuserrightsforobject" || objectName == "cuserinfo" || objectName == "cucetnirok" || objectName == "cparametry" || objectName == "cxmlconfig_new" || objectName == "cxmlconfig" || objectName == "cerrorlog"
        || objectName == "cuserrights" || objectName == "clogin" || objectName == "czamestnaneczastupce" || objectName == "cucobdobiopenfromrok" || objectName == "cvybranyucetnirok" || objectName == "cperformancetip" ||
        objectName == "adm_version_number" || objectName == "dsp_cprocesscacheuchange" || objectName == "zjistinastavenidatumuacisla" || objectName == "adm_objects_version" || objectName == "crightscacheguidforuser" ||
        objectName == "dsp_cucetniroksessionprepni" || objectName == "cmodul" || objectName=="cobjekt");

    }
    /// <summary>
    /// Decides read access from the rows. It returns true without a database, true when no rule
    /// exists at all for pguid, and false for an empty guid. Then U rows are examined before S
    /// rows; within each level a D row denies before R or W grant, and W also grants read. Example:
    /// with rows (g,D,S) and (g,R,U), the R/U row is found before D/S is reached, so read is
    /// granted with that row's conditions.
    /// </summary>
    private bool isAccessRead_noCache(string pguid)
    {
      // Reset first so that the no-database and no-rule answers carry no conditions left over from
      // an earlier check.
      conditions = ConditionList.Test;
      if (Enviroment.BezimBezDatabaze || AvTrace.TestujuAppleDatabazi) return true;

      if (IsDefined(pguid) == false)
        return true;

      DataRow dro = null;
      if (isEmntyGuid(pguid)) return false;
      //prvni varianta testu - pokud ma zakazano, tak zakazano
      dro = seznam.Rows.Find(new object[] { pguid, "D", 'U' });
      if (dro != null) return false;

      dro = seznam.Rows.Find(new object[] { pguid, "R", 'U' });
      if (dro != null)
      {
        conditions = rigtCond.String2Condition(dro["podminky"].ToString());
        return true;
      }

      dro = seznam.Rows.Find(new object[] { pguid, "W", 'U' });
      if (dro != null)
      {
        conditions = rigtCond.String2Condition(dro["podminky"].ToString());
        return true;
      }


      dro = seznam.Rows.Find(new object[] { pguid, "D", 'S' });
      if (dro != null) return false;

      dro = seznam.Rows.Find(new object[] { pguid, "R", 'S' });
      if (dro != null)
      {
        conditions = rigtCond.String2Condition(dro["podminky"].ToString());
        return true;
      }

      dro = seznam.Rows.Find(new object[] { pguid, "W", 'S' });
      if (dro != null)
      {
        conditions = rigtCond.String2Condition(dro["podminky"].ToString());
        return true;
      }

      return false;
    }


    /// <summary>
    /// odpoved dava najevo, zda podminka dovoli ci nedovoli editaci.
    /// pro spravnou funkcnost je treba zaroven rozsahnout na podminku
    /// </summary>
    /// <param name="pguid"></param>
    /// <returns></returns>
    public bool IsAccessDeny(string pguid)
    {
      // Same memo scheme as IsAccessRead(pguid), with the opposite defaults: false when not loaded
      // or exempt. conditions is not reset here, and isAccessDeny_noCache changes it only when a D
      // row is found, so the memo stores whatever value was current. IsAccessDeny(pguid, condlst)
      // sets it to Test before calling.
      bool ret = false;
      reloadFast_rw_locker.EnterWriteLock();
      try
      {

      if (loaded == true && !IsNoCheckRightsObject(pguid)) //pokud se practicko nezjistuje da se bude vse pouzivat. 
      {
        
        Boolean searchNoCache = true;

        if (!string.IsNullOrEmpty(pguid))
        {
          try
          {
            dicIsAccessDenyResults_rw_locker.EnterReadLock();
            if (dicIsAccessDenyResults != null && dicIsAccessDenyResults.ContainsKey(pguid.ToLower()))
            {
              searchNoCache = false;
              KeyValuePair<bool, ConditionList> result = dicIsAccessDenyResults[pguid.ToLower()];
              ret = result.Key;
              conditions = result.Value;              
            }
          }
          finally { dicIsAccessDenyResults_rw_locker.ExitReadLock(); }
        }

        if (searchNoCache)
        {
          ret = isAccessDeny_noCache(pguid);

          if (!string.IsNullOrEmpty(pguid))
          {
            try
            {
              dicIsAccessDenyResults_rw_locker.EnterWriteLock();
              if (dicIsAccessDenyResults == null) dicIsAccessDenyResults = new Dictionary<string, KeyValuePair<bool, ConditionList>>();
              if (dicIsAccessDenyResults.ContainsKey(pguid.ToLower())) //pro jistotu
              {
                KeyValuePair<bool, ConditionList> result = dicIsAccessDenyResults[pguid.ToLower()];
                ret = result.Key;
                conditions = result.Value;
              }
              else
              {
                dicIsAccessDenyResults[pguid.ToLower()] = new KeyValuePair<bool, ConditionList>(ret, conditions);
              }
            }
            finally { dicIsAccessDenyResults_rw_locker.ExitWriteLock(); }
          }
        }
      }

      return ret;
      }
      finally { reloadFast_rw_locker.ExitWriteLock(); }
    }
    /// <summary>
    /// Denies when a D row exists for pguid at U, S or N, checked in that order, and takes the
    /// first one's conditions. An empty guid is denied, and without a database nothing is denied.
    /// It does not consult IsDefined, so an object with no rules is not denied.
    /// </summary>
    private bool isAccessDeny_noCache(string pguid)
    {
      if (Enviroment.BezimBezDatabaze || AvTrace.TestujuAppleDatabazi) return false;

      DataRow dro = null;
      if (isEmntyGuid(pguid)) return true;
      dro = seznam.Rows.Find(new object[] { pguid, "D", 'U' });
      if (dro != null)
      {
        conditions = rigtCond.String2Condition(dro["podminky"].ToString());
        return true;
      }

      dro = seznam.Rows.Find(new object[] { pguid, "D", 'S' });
      if (dro != null)
      {
        conditions = rigtCond.String2Condition(dro["podminky"].ToString());
        return true;
      }

      dro = seznam.Rows.Find(new object[] { pguid, "D", 'N' });
      if (dro != null)
      {
        conditions = rigtCond.String2Condition(dro["podminky"].ToString());
        return true;
      }

      return false;
    }

    /// <summary>
    /// Same memo scheme as IsAccessRead(pguid), applied to write results.
    /// </summary>
    public bool IsAccessWrite(string pguid)
    {
      bool ret = false;
      reloadFast_rw_locker.EnterWriteLock();
      try
      {

      if (loaded == false || IsNoCheckRightsObject(pguid)) //pokud se practicko nezjistuje da se bude vse pouzivat. 
        ret = true;
      else
      {
        ret = false;

        Boolean searchNoCache = true;

        if (!string.IsNullOrEmpty(pguid))
        {
          try
          {
            dicIsAccessWriteResults_rw_locker.EnterReadLock();
            if (dicIsAccessWriteResults != null && dicIsAccessWriteResults.ContainsKey(pguid.ToLower()))
            {
              searchNoCache = false;
              KeyValuePair<bool, ConditionList> result = dicIsAccessWriteResults[pguid.ToLower()];
              ret = result.Key;
              conditions = result.Value;
              
            }
          }
          finally { dicIsAccessWriteResults_rw_locker.ExitReadLock(); }
        }

        if (searchNoCache)
        {
          ret = isAccessWrite_noCache(pguid);

          if (!string.IsNullOrEmpty(pguid))
          {
            try
            {
              dicIsAccessWriteResults_rw_locker.EnterWriteLock();
              if (dicIsAccessWriteResults == null) dicIsAccessWriteResults = new Dictionary<string, KeyValuePair<bool, ConditionList>>();
              if (dicIsAccessWriteResults.ContainsKey(pguid.ToLower())) //pro jistotu
              {
                KeyValuePair<bool, ConditionList> result = dicIsAccessWriteResults[pguid.ToLower()];
                ret = result.Key;
                conditions = result.Value;
              }
              else
              {
                dicIsAccessWriteResults[pguid.ToLower()] = new KeyValuePair<bool, ConditionList>(ret, conditions);
              }
            }
            finally { dicIsAccessWriteResults_rw_locker.ExitWriteLock(); }
          }
        }
      }

      return ret;
      }
      finally { reloadFast_rw_locker.ExitWriteLock(); }
    }
    /// <summary>
    /// Like the read variant, but only W rows grant. Example: with only (g,R,U) present, IsDefined
    /// is true, no D or W row matches, and write is refused.
    /// </summary>
    private bool isAccessWrite_noCache(string pguid)
    {
      conditions = ConditionList.Test;
      if (Enviroment.BezimBezDatabaze || AvTrace.TestujuAppleDatabazi) return true;

      if (IsDefined(pguid) == false)
        return true;

      DataRow dro = null;
      if (isEmntyGuid(pguid)) return false;
      dro = seznam.Rows.Find(new object[] { pguid, "D", 'U' });
      if (dro != null) return false;

      dro = seznam.Rows.Find(new object[] { pguid, "W", 'U' });
      if (dro != null)
      {
        conditions = rigtCond.String2Condition(dro["podminky"].ToString());
        return true;
      }

      dro = seznam.Rows.Find(new object[] { pguid, "D", 'S' });
      if (dro != null) return false;


      dro = seznam.Rows.Find(new object[] { pguid, "W", 'S' });
      if (dro != null)
      {
        conditions = rigtCond.String2Condition(dro["podminky"].ToString());
        return true;
      }

      return false;
    }
    /// <summary>
    /// Same memo scheme as IsAccessRead(pguid), applied to execute results.
    /// </summary>
    public bool IsAccessExecute(string pguid)
    {
      bool ret = false;
      reloadFast_rw_locker.EnterWriteLock();
      try
      {

      if (loaded == false || IsNoCheckRightsObject(pguid)) //pokud se practicko nezjistuje da se bude vse pouzivat. 
        ret = true;
      else
      {
        Boolean searchNoCache = true;

        if (!string.IsNullOrEmpty(pguid))
        {
          try
          {
            dicIsAccessExecuteResults_rw_locker.EnterReadLock();
            if (dicIsAccessExecuteResults != null && dicIsAccessExecuteResults.ContainsKey(pguid.ToLower()))
            {
              searchNoCache = false;
              KeyValuePair<bool, ConditionList> result = dicIsAccessExecuteResults[pguid.ToLower()];
              ret = result.Key;
              conditions = result.Value;              
            }
          }
          finally { dicIsAccessExecuteResults_rw_locker.ExitReadLock(); }
        }

        if (searchNoCache)
        {
          ret = isAccessExecute_noCache(pguid);

          if (!string.IsNullOrEmpty(pguid))
          {
            try
            {
              dicIsAccessExecuteResults_rw_locker.EnterWriteLock();
              if (dicIsAccessExecuteResults == null) dicIsAccessExecuteResults = new Dictionary<string, KeyValuePair<bool, ConditionList>>();
              if (dicIsAccessExecuteResults.ContainsKey(pguid.ToLower())) //pro jistotu
              {
                KeyValuePair<bool, ConditionList> result = dicIsAccessExecuteResults[pguid.ToLower()];
                ret = result.Key;
                conditions = result.Value;
              }
              else
              {
                dicIsAccessExecuteResults[pguid.ToLower()] = new KeyValuePair<bool, ConditionList>(ret, conditions);
              }
            }
            finally { dicIsAccessExecuteResults_rw_locker.ExitWriteLock(); }
          }
        }
      }

      return ret;
      }
      finally { reloadFast_rw_locker.ExitWriteLock(); }
    }
    /// <summary>
    /// Like the write variant, but only E rows grant, again with U rows examined before S rows.
    /// </summary>
    private bool isAccessExecute_noCache(string pguid)
    {
      conditions = ConditionList.Test;
      if (Enviroment.BezimBezDatabaze || AvTrace.TestujuAppleDatabazi) return true;

      if (IsDefined(pguid) == false)
        return true;

      DataRow dro = null;
      if (isEmntyGuid(pguid)) return false;
      dro = seznam.Rows.Find(new object[] { pguid, "D", 'U' });
      if (dro != null) return false;

      dro = seznam.Rows.Find(new object[] { pguid, "E", 'U' });
      if (dro != null)
      {
        conditions = rigtCond.String2Condition(dro["podminky"].ToString());
        return true;
      }

      dro = seznam.Rows.Find(new object[] { pguid, "D", 'S' });
      if (dro != null) return false;

      dro = seznam.Rows.Find(new object[] { pguid, "E", 'S' });
      if (dro != null)
      {
        conditions = rigtCond.String2Condition(dro["podminky"].ToString());
        return true;
      }

      return false;
    }   

  }
  /// <summary>
  /// Pro jednoduchou definici podminek pristupu - 
  /// zde se definují jednotľivé volby
  /// </summary>
  public class SecurityHashtable : Hashtable
  {
    /// <summary>
    /// These string overloads store into the private objectItems table, not into the base
    /// Hashtable, so the base's Count, indexer and enumeration do not see these entries.
    /// </summary>
    public void Add(string key, string value)
    {
      objectItems.Add(key, value);
    }

    public void Remove(string key)
    {
      objectItems.Remove(key);
    }

    private Hashtable objectItems = new Hashtable();
  }

  #region Vlastní třída - definice podmínek

  /// <summary>
  /// Converts between ConditionList values and their text form and compares a rule's conditions
  /// with an object's conditions.
  /// </summary>
  public sealed class RightConditions
  {
    /// <summary>
    /// Maps condition names to display labels; no other member here reads it.
    /// </summary>
    public Hashtable TransConditions = new Hashtable();

    public RightConditions()
    {
      TransConditions.Add("Reditelsky", "Ředitelství");
      TransConditions.Add("Uradovy", "Úřad");
      TransConditions.Add("VlastniStredisko", "Vlastní středisko");
    }

    /// <summary>
    /// Every one of the three flags set in condList must also be set in condListObjektu. Flags set
    /// only on the object side, and any other flags, do not matter, and a condList with none of the
    /// three passes. Example: condList Reditelsky|VlastniStredisko against an object with
    /// Reditelsky gives a first test true and a third test false, so the result is false.
    /// </summary>
    public static bool PorovnejPodminky(ConditionList condList, ConditionList condListObjektu)
    {
      bool ret = true;

      if (ret && ((condList & ConditionList.Reditelsky) > 0))
        ret = (condListObjektu & ConditionList.Reditelsky) > 0;
      if (ret && ((condList & ConditionList.Uradovy) > 0))
        ret = (condListObjektu & ConditionList.Uradovy) > 0;
      if (ret && ((condList & ConditionList.VlastniStredisko) > 0))
        ret = (condListObjektu & ConditionList.VlastniStredisko) > 0;
      return ret;
    }

    /// <summary>
    /// Produces text that String2Condition parses back with Enum.Parse.
    /// </summary>
    public string Condition2String(ConditionList cvalue)
    {
      string str = cvalue.ToString("G");
      return str;
    }

    /// <summary>
    /// Returns true when the whole string parses as ConditionList. Otherwise it rewrites cvalue to
    /// hold only the defined names, joined by ", ", and returns false. Example: "Reditelsky, Foo"
    /// fails to parse, becomes "Reditelsky,Foo", splits into two parts, and keeps only
    /// "Reditelsky". If no part is a defined name, cvalue ends as null.
    /// </summary>
    private bool isValidString(ref string cvalue)
    {
      bool ret = true;
      ConditionList con;
      try
      {
        con = (ConditionList)Enum.Parse(typeof(ConditionList), cvalue);
      }
      catch (ArgumentException)
      {
        ret = false;
        // Spaces are removed before splitting so each part can match an enum name exactly.
        cvalue = cvalue.Replace(" ", "");
        string[] conds = cvalue.Split(',');
        if (conds.Length > 0)
        {
          IEnumerator i = conds.GetEnumerator();
          cvalue = null;
          while (i.MoveNext())
          {
            try
            {
              con = new ConditionList();
              if (Enum.IsDefined(con.GetType(), i.Current.ToString()))
              {
                if (cvalue == null)
                  cvalue = i.Current.ToString();
                else cvalue += ", " + i.Current.ToString();
              }
            }
            catch (ArgumentException)
            {
              ret = false;
            }
          }
        }
      }
      return ret;
    }

    /// <summary>
    /// Parses rule text into flags, dropping unknown names through isValidString. Text with no
    /// defined name, such as "" or "Foo", leaves cvalue null and yields the zero value.
    /// </summary>
    public ConditionList String2Condition(string cvalue)
    {
      ConditionList ret = (ConditionList)Enum.ToObject(typeof(ConditionList), 0);
      if (isValidString(ref cvalue))
        ret = (ConditionList)Enum.Parse(typeof(ConditionList), cvalue);
      else
        if (cvalue != null)
          ret = (ConditionList)Enum.Parse(typeof(ConditionList), cvalue);
      return ret;
    }

    public bool CheckCondition(ConditionList conditions, Hashtable parms)
    {
      bool ret = true;
      return ret;
    }
  }

  #endregion
}

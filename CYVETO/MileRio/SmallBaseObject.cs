/*
 * Serves as the base class for persistable business objects. It holds the row id, the session, and
 * a serialized snapshot of the DataSet last loaded or saved, and it routes load, save and delete
 * either through the client proxy or straight to the server-side data provider, depending on
 * Session.IsClient. On the server, ServerLoad fetches a one-row DataSet and marks the object as
 * existing. ServerSave checks the parent's validity window, fills a DataSet from properties
 * through overridable hooks, checks rights and writes it, and can cascade validity to child
 * records inside one transaction. Bulk saving either calls ServerSave per item or, while
 * fillXMLElementForBulkSaveViaXML_params is set, turns each SaveDataSet into queued XML
 * insert/update elements that are flushed to a stored procedure in batches. Rights checks combine
 * the checkRights flags, the session and either the client rights cache or the server
 * AccessRightsStack, keyed by object guid plus operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.CYVETODataProviders.Utils;
using CYVETO.Sys;
using CYVETO.Sys.FileManagementSystem;
using CYVETO.MileRio.Security;
using CYVETO.MileRio.XMLConfig;
using CYVETO;
using System.Xml.Serialization;
using CYVETO.AvisME.Mivezo;

namespace CYVETO.MileRio
{
  /// <summary>
  /// V tomto objektu by se rádi setkali objekty které jsou v sortimentu
  /// </summary>
  [Serializable]
  public class SmallBaseObject : ILoadSave,
    ICloneable,
    ISerializace,
    IDirectSQL
  {
    #region konstruktor
    /// <summary>
    /// Backing field of ID; ClientDelete reads and sets it directly, bypassing an overridden ID
    /// property.
    /// </summary>
    private string id;
    /// <summary>
    /// One-way switch: only NekontrolovatPravaVSetuPropert sets it and Reset does not clear it.
    /// While true, checkRights returns none and SaveDataSet refuses to save the object.
    /// </summary>
    private bool nekontrolovatPravaVSetuPropert = false;

    /// <summary>
    /// Leaves SessionId null until a caller sets it, and skips the logging call made by the other
    /// constructor.
    /// </summary>
    public SmallBaseObject()
    {
    }

    /// <summary>
    /// Stores the session first, so that rights checks and data providers used later work with it.
    /// </summary>
    public SmallBaseObject(DBGuid sId)
    {
      sessionId = sId;
      if (sId != null)
      {
        // Both guids are compared through their string forms; on a client, or for the clone
        // session, no log entry is written.
        if (SessionId.ToString() != cBaseDataCommunication.CloneGuid.ToString() && !Session.IsClient)
        {
          // Any failure of the log call is swallowed, so constructing an object cannot fail
          // because of it.
          try
          {
            // The listed types are skipped and write no "SMALLC" entry through
            // cZamestnanecLogSingl.PrihodZamestnanceDoLogu.
            if (!(this is SmallHistoricItem || this is CYVETO.MIVEZO.cZamestnanecLog || this is cXmlConfig_New
              || this is cUcetniRok || this is cMivezoOfficeDochazka))
              cZamestnanecLogSingl.PrihodZamestnanceDoLogu(sId, "SMALLC", null);
          }
          catch
          { }
        }
      }
    }

    /// <summary>
    /// False by default; CanBeSavedBulkViaXML needs both this and UseStandard4Procedures to be
    /// true.
    /// </summary>
    public virtual bool JeToModelovanyObjekt
    {
      get { return false; }
    }

    /// <summary>
    /// Empty hook for subclasses.
    /// </summary>
    protected virtual void nastavNovouHistoriiMDA()
    {
    }

    /// <summary>
    /// Nekontroluje prava v prirazeni hodnot do vlastnosti objektu.
    /// </summary>
    public void NekontrolovatPravaVSetuPropert()
    {
      // After this call every rights check treats the object as unchecked, and the object can no
      // longer be saved through SaveDataSet.
      nekontrolovatPravaVSetuPropert = true;
    }

    /// <summary>
    /// Returns none (value 1) when checks are switched off by the instance flag, by
    /// AvTrace.TestujuAppleDatabazi, or by bulk XML params with NekontrolovatPrava. Otherwise it
    /// returns the six operation flags, 2+4+8+16+32+64 = 126. That value lacks bit 1, so
    /// HasFlag(none) is false on it and the IsAccess methods go on to check rights.
    /// </summary>
    protected virtual CheckRightsEnum checkRights
    {
      get
      {
        if ((nekontrolovatPravaVSetuPropert) ||
          (CYVETO.Sys.AvTrace.TestujuAppleDatabazi) ||
          (this.fillXMLElementForBulkSaveViaXML_params != null && this.fillXMLElementForBulkSaveViaXML_params.NekontrolovatPrava))
          return CheckRightsEnum.none;
        else
          return CheckRightsEnum.Insert | CheckRightsEnum.Update | CheckRightsEnum.Create | CheckRightsEnum.Load | CheckRightsEnum.Delete | CheckRightsEnum.Other;
      }
    }

    /// <summary>
    /// String form of the row key. SaveDataSet copies it into the "id" column and reads it back
    /// after saving, and ServerLoadMDA sets it from the loaded row.
    /// </summary>
    [ISPNeCopy]
    public virtual string ID
    {
      get { return id; }
      set { id = value; }
    }
    /// <summary>
    /// Names of columns marked read-only in the last table passed to ServerUlozDataZTabulky;
    /// SetReadonlyColumns reapplies them to every DataSet that is saved or deleted later. It is not
    /// serialized.
    /// </summary>
    [NonSerialized]
    protected string[] dbReadOnlyColumns;
    /// <summary>
    /// Session used for every data provider call, for transactions and for the server-side rights
    /// lookup.
    /// </summary>
    private DBGuid sessionId = null;



    /// <summary>
    /// Clone session and null session both count as "no user rights set" in the IsAccess methods.
    /// </summary>
    public virtual DBGuid SessionId
    {
      get { return sessionId; }
      set { sessionId = value; }
    }

    /// <summary>
    /// Starts true and becomes false in NastavObjektNaStary after a load or save; Reset and
    /// SetObjectData can set it back. It picks the Insert or Update right in SaveDataSet and
    /// decides whether FillEmpty merges the snapshot.
    /// </summary>
    [NonSerialized]
    internal bool jeToNovyObjekt = true;

    /// <summary>
    /// False by default; it takes part in CanBeSavedBulkViaXML.
    /// </summary>
    public virtual bool UseStandard4Procedures
    {
      get { return false; }
    }

    public virtual bool JeToNovyObjekt
    {
      get { return jeToNovyObjekt; }
    }

    /// <summary>
    /// When true, ServerDelete opens a transaction and calls SmallBaseObjectUtils.WriteRecordToDB
    /// before deleting.
    /// </summary>
    private bool writeDeletedRecordToDB = true;
    public bool WriteDeletedRecordToDB
    {
      get { return writeDeletedRecordToDB; }
      set { writeDeletedRecordToDB = value; }
    }

    /// <summary>
    /// Empty by default, so subclasses override it. The value names the data store object in load,
    /// save and delete, the transaction, the version cache entry and the bulk procedure
    /// "dsp_&lt;name&gt;_insertUpdateBulkXML".
    /// </summary>
    public virtual string SQLObjectName
    {
      get { return ""; }
    }

    /// <summary>
    /// Key under which umistiDataSetDoCache stores the empty template DataSet; it defaults to
    /// SQLObjectName, so objects sharing that name share one template unless overridden.
    /// </summary>
    public virtual string ObjectNameProCacheDatasetu
    {
      get { return SQLObjectName; }
    }

    /// <summary>
    /// When left empty, getObjectGuid falls back to SQLObjectName for rights keys and messages.
    /// </summary>
    public virtual string ObjectGuid
    {
      get { return ""; }
    }

    /// <summary>
    /// Example: description "Faktury", guid "cFoo", operace "save" gives the access-denied text
    /// ending with "(cFoo). Operace: save". A blank operace leaves the operation suffix off.
    /// </summary>
    protected string getAccessDeniedMessage(string operace = null)
    {
      string msg = "Chyba: Přístup odmítnut pro objekt práv: \"" + getObjectDescription() + "\", systémový identifikátor: (" + getObjectGuid() + ").";
      if (!String.IsNullOrWhiteSpace(operace))
        msg += " Operace: " + operace;
      return msg;
    }

    /// <summary>
    /// Cached per instance after the first lookup; a non-empty value is never fetched again.
    /// </summary>
    private string objectDescription = null;
    private string getObjectDescription()
    {
      if (String.IsNullOrEmpty(objectDescription))
      {
        try
        {
          // Reads the description from the "cObjekt" data store, filtered by kodObjektu equal to
          // the rights guid.
          DataTable dtCObjekt = CYVETODataCommunication.GetDataTableFromDataStore("cObjekt", sessionId,
            new CYVETODataCommunication.CYVETODataProviderParameters("kodObjektu", getObjectGuid()));
          // With no matching row the guid itself serves as the description.
          if (dtCObjekt.Rows.Count == 0)
            objectDescription = getObjectGuid();
          else
            objectDescription = dtCObjekt.Rows[0]["popis"].ToString();
        }
        catch (Exception exc)
        {
          // The failure is logged with the user's login name when a session is present, so the
          // access-denied message can still be built.
          CYVETOError.ErrorLog(exc, null, Enviroment.ServerInfo.Now, GetType().FullName, "-", "", "",
            "smallBaseObject.getObjectDescription(): Chyba při zjišťování popisu objektu.", null, "-", null, SessionId,
            SessionId.IsNull ? (DBString)"" : ServerSession.GetUserSessionInfo(SessionId, true, null).LoginName, "-", -1);
          // On any error the guid is used instead, so getAccessDeniedMessage still returns text.
          objectDescription = getObjectGuid();
        }
      }
      return objectDescription;
    }
    /// <summary>
    /// Prefix of every rights key: ObjectGuid when set, otherwise SQLObjectName; with SQLObjectName
    /// "cFoo" the load key becomes "cFoo_load".
    /// </summary>
    private string getObjectGuid()
    {
      if (String.IsNullOrEmpty(ObjectGuid))
        return SQLObjectName;
      else
        return ObjectGuid;
    }
    #endregion

    #region save, load, delete
    /// <summary>
    /// Empty hook for default values.
    /// </summary>
    public virtual void DataVychozi()
    {
    }
    /// <summary>
    /// Checks the validity range only when Enviroment.JsemNaProseku() holds and the object
    /// implements IPlatnostOdDo. Equal from/to dates pass, and an open end on either side skips the
    /// check.
    /// </summary>
    public virtual void CheckBeforeSave()
    {
      if (Enviroment.JsemNaProseku())
      {
        if (this is IPlatnostOdDo)
        {
          IPlatnostOdDo platnostOdDo = (IPlatnostOdDo)this;
          if (!platnostOdDo.PlatnostOd.IsNull && !platnostOdDo.PlatnostDo.IsNull)
            if (platnostOdDo.PlatnostOd > platnostOdDo.PlatnostDo)
              throw new OnlyMessageBoxException("Platnost do nesmí být menší než platnost od.");
        }
      }
    }
    /// <summary>
    /// Empty hook for subclasses.
    /// </summary>
    public virtual void CheckBeforeSaveClient()
    {
    }
    /// <summary>
    /// Called by SaveDataSet after the rights check and before writing. Overriding it makes
    /// IsCheckBeforeSaveServerOverriden true, which changes how SaveListBulkViaXML treats lists of
    /// this type.
    /// </summary>
    public virtual void CheckBeforeSaveServer()
    {
    }
    /// <summary>
    /// On a client the table goes through the proxy; on the server it is saved in place.
    /// </summary>
    public virtual void ClientUlozDataZTabulky(DataTable tabulka)
    {
      if (Session.IsClient)
        cBaseDataCommunicationSingle_Proxy.UlozDataZTabulky(this, tabulka);
      else
        ServerUlozDataZTabulky(tabulka);
    }
    /// <summary>
    /// Applies every added, modified and deleted row of the table, one at a time, by reusing this
    /// instance. NactiZDataRow must be overridden, because it maps each row onto the properties.
    /// All rows run in one transaction, so one failing row rolls back the rows already written.
    /// </summary>
    public virtual void ServerUlozDataZTabulky(DataTable tabulka)
    {
      // Read-only columns are counted first to size the array exactly.
      int readonlyrows = 0;
      foreach (DataColumn d in tabulka.Columns)
      {
        if (d.ReadOnly)
          readonlyrows++;
      }
      // With no read-only columns the array keeps whatever an earlier call stored in it.
      if (readonlyrows > 0)
      {
        dbReadOnlyColumns = new string[readonlyrows];
        int i = 0;
        foreach (DataColumn d in tabulka.Columns)
        {
          if (d.ReadOnly)
          {
            dbReadOnlyColumns[i] = d.ColumnName;
            ++i;
          }
        }
      }
      BeginTransaction();
      try
      {
        // GetChanges returns null when no row has that state, hence the null checks below.
        DataTable addedRows = tabulka.GetChanges(DataRowState.Added);
        DataTable modifiedRows = tabulka.GetChanges(DataRowState.Modified);
        DataTable deletedRows = tabulka.GetChanges(DataRowState.Deleted);
        if (addedRows != null)
          foreach (DataRow dr in addedRows.Rows)
          {
            // Reset clears ID and the snapshot, so each added row is saved as a new object with
            // the Insert right.
            this.Reset();
            this.NactiZDataRow(dr);
            ServerSave();
          }
        if (modifiedRows != null)
          foreach (DataRow dr in modifiedRows.Rows)
          {
            // Loading first sets the snapshot and marks the object as existing, so the save
            // becomes an update built on the stored row.
            ServerLoad(dr["id"].ToString());
            this.NactiZDataRow(dr);
            ServerSave();
          }
        // Deleted rows are handled last, after inserts and updates.
        if (deletedRows != null)
          foreach (DataRow dr in deletedRows.Rows)
          {
            // A deleted row's current values cannot be read in ADO.NET, so the id comes from the
            // Original version.
            ServerDelete(dr["id", DataRowVersion.Original].ToString());
          }
        CommitTransaction();
      }
      catch (Exception)
      {
        // Rolls back everything done in this call, then rethrows with the original stack.
        RollbackTransaction();
        throw;
      }
    }
    /// <summary>
    /// Throws unless a subclass overrides it; ServerUlozDataZTabulky depends on it.
    /// </summary>
    public virtual void NactiZDataRow(DataRow dr)
    {
      throw new Exception("Metoda NactiZDataRow neni prepsana v konkretnim objektu !");
    }
    /// <summary>
    /// T is used as an enum whose member names equal property names (matched case-insensitively by
    /// SetPropertyValue). Only an explicit null array copies every enum name present as a column.
    /// Calling with no extra arguments gives an empty array and sets nothing. Names listed
    /// explicitly must exist as columns, or the row indexer throws.
    /// </summary>
    protected void SetPropertiesFromDataRow<T>(DataRow dr, params T[] propertiesToSet)
    {
      string propertyName;
      if (propertiesToSet==null)
      {
        string[] propertiesList = Enum.GetNames(typeof(T));
        foreach (string p in propertiesList)
        {
          propertyName = p;
          if (dr.Table.Columns.Contains(propertyName))
          {
            SetPropertyValue(propertyName, dr[propertyName]);
          }
        }
      }
      else
      {
        foreach (T p in propertiesToSet)
        {
          propertyName = Enum.GetName(typeof(T), p);
          SetPropertyValue(propertyName, dr[propertyName]);
        }
      }
    }

    /// <summary>
    /// The values named in an access-denied message (attribute name, value, ...), comma separated; null shows as null.
    /// </summary>
    protected static string ExceptionParamsToString(object[] parametry)
    {
      // Example: { "login", null, 5 } gives "login, null, 5".
      return string.Join(", ", parametry.Select(p => p == null ? "null" : p.ToString()));
    }

    /// <summary>
    /// Names of the table columns of the object: id and its properties of the DB value types declared
    /// below SmallBaseObject, each with a lower-case first letter (Login -> login, CUzivatel_id -> cUzivatel_id).
    /// </summary>
    public virtual List<string> GetPropertiesColumnNames()
    {
      // "id" goes in first, so a property named Id or ID is dropped by the case-insensitive check
      // below. The order of the rest follows reflection, which .NET does not guarantee.
      List<string> names = new List<string> { "id" };
      foreach (PropertyInfo pi in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
        if (pi.DeclaringType != typeof(SmallBaseObject) && typeof(IAvDataType).IsAssignableFrom(pi.PropertyType) && pi.GetIndexParameters().Length == 0)
        {
          string name = char.ToLowerInvariant(pi.Name[0]) + pi.Name.Substring(1);
          // Example: properties Login and login both map to "login", and only the first one met is
          // kept.
          if (!names.Contains(name, StringComparer.OrdinalIgnoreCase))
            names.Add(name);
        }
      return names;
    }

    /// <summary>
    /// Finds the public instance property by name, ignoring case, converts the value with
    /// UserFunction.ConvertCustomDataTypes to the property's type, and runs the setter. An unknown
    /// name throws OnlyInformationException.
    /// </summary>
    public void SetPropertyValue(string propertyName, object value)
    {
      PropertyInfo property = GetType().GetProperty(propertyName,
        BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
      if (property == null)
      {
        throw new OnlyInformationException("Nebyla nalezena odpovídající vlastnost objektu: " + propertyName);
      }
      object propertyValue = UserFunction.ConvertCustomDataTypes(value, property.PropertyType);
      property.SetValue(this, propertyValue, null);
    }

    /// <summary>
    /// Extra provider parameters for loads; loadDataset converts the returned table, and null means
    /// none.
    /// </summary>
    public virtual Hashtable GetAdditionalParams()
    {
      return null;
    }

    /// <summary>
    /// Starts from the class's empty DataSet. For an existing object the snapshot from the last
    /// load or save is merged in, so the save works on the known row.
    /// </summary>
    public virtual DataSet FillEmpty()
    {
      DataSet rtnDS = SmallBaseObjectUtils.GetEmptyDataSetForClass(this);
      if (!jeToNovyObjekt)
        rtnDS = SmallBaseObjectUtils.GetDataSetFromSerializedDataSet(rtnDS, SerializovanyDataSet, false);
      return rtnDS;
    }

    /// <summary>
    /// Raises lastVersion by one.
    /// </summary>
    public virtual void ZvysLastVersion()
    {
      ZvysLastVersion(1);
    }

    /// <summary>
    /// Adds oKolik to lastVersion in the snapshot only, and only for an existing object; zero or a
    /// negative amount does nothing. Example: stored 7, oKolik 2 gives 9. It requires exactly one
    /// snapshot row and throws otherwise.
    /// </summary>
    public virtual void ZvysLastVersion(int oKolik)
    {
      if (!jeToNovyObjekt && oKolik > 0)
      {
        if ((this.serializovanyDataSet != null)
          && (this.serializovanyDataSet.Data != null)
          && (this.serializovanyDataSet.Data.Count == 1))
        {
          int lastVersion = (int)this.serializovanyDataSet.GetValueOfFirstRecord("lastVersion");
          this.serializovanyDataSet.SetValue("lastVersion", lastVersion + oKolik, true);
        }
        else
          throw new Exception("metoda ZvysLastVersion pocita s this.serializovanyDataSet != null && this.serializovanyDataSet.Data.Count == 1");
      }
    }

    /// <summary>
    /// Returns the value a column had when the object was last loaded or saved, read from the
    /// snapshot by _property.ToString(). A new object, a null or a DBNull gives default(T). The
    /// casts unbox, so the stored type must match exactly: an int column read as long throws
    /// InvalidCastException.
    /// </summary>
    public T VratPuvodniHodnotu<T>(object _property)
    {
      object checkingValue = default(T);
      if (!JeToNovyObjekt)
      {
        if ((this.serializovanyDataSet != null) && (this.serializovanyDataSet.Data != null) && (this.serializovanyDataSet.Data.Count == 1))
        {
          object valueOfPropery = this.serializovanyDataSet.GetValueOfFirstRecord(_property.ToString());
          if (valueOfPropery != null && valueOfPropery != System.DBNull.Value)
          {
            bool typeIsImplemented = false;

            // Separate ifs rather than else-if; at most one typeof test can match a given T.
            if (typeof(T) == typeof(DBBool))
            {
              DBBool data = (DBBool)(bool)valueOfPropery;
              checkingValue = data;
              typeIsImplemented = true;
            }
            if (typeof(T) == typeof(DBGuid))
            {
              DBGuid data = (DBGuid)(Guid)valueOfPropery;
              checkingValue = data;
              typeIsImplemented = true;
            }
            if (typeof(T) == typeof(DBInt))
            {
              DBInt data = (DBInt)(int)valueOfPropery;
              checkingValue = data;
              typeIsImplemented = true;
            }
            if (typeof(T) == typeof(DBLong))
            {
              DBLong data = (DBLong)(long)valueOfPropery;
              checkingValue = data;
              typeIsImplemented = true;
            }
            if (typeof(T) == typeof(DBString))
            {
              DBString data = (DBString)valueOfPropery.ToString();
              checkingValue = data;
              typeIsImplemented = true;
            }
            if (typeof(T) == typeof(DBDecimal))
            {
              DBDecimal data = (DBDecimal)(decimal)valueOfPropery;
              checkingValue = data;
              typeIsImplemented = true;
            }
            if (typeof(T) == typeof(DBDateTime))
            {
              DBDateTime data = (DBDateTime)(DateTime)valueOfPropery;
              checkingValue = data;
              typeIsImplemented = true;
            }

            if (typeof(T) == typeof(bool))
            {
              checkingValue = (bool)valueOfPropery;
              typeIsImplemented = true;
            }
            if (typeof(T) == typeof(Guid))
            {
              checkingValue = (Guid)valueOfPropery;
              typeIsImplemented = true;
            }
            if (typeof(T) == typeof(int))
            {
              checkingValue = (int)valueOfPropery;
              typeIsImplemented = true;
            }
            if (typeof(T) == typeof(long))
            {
              checkingValue = (long)valueOfPropery;
              typeIsImplemented = true;
            }
            if (typeof(T) == typeof(string))
            {
              checkingValue = valueOfPropery.ToString();
              typeIsImplemented = true;
            }
            if (typeof(T) == typeof(decimal))
            {
              checkingValue = (decimal)valueOfPropery;
              typeIsImplemented = true;
            }
            if (typeof(T) == typeof(DateTime))
            {
              checkingValue = (DateTime)valueOfPropery;
              typeIsImplemented = true;
            }

            // Only the seven DB types and their seven plain counterparts are handled.
            if (!typeIsImplemented)
              throw new Exception("nepodporovany datovy typ: " + typeof(T).ToString());
          }
        }
        else
          throw new Exception("metoda VratPuvodniHodnotu pocita s this.serializovanyDataSet != null && this.serializovanyDataSet.Data.Count == 1");
      }
      // For new objects and empty values this is default(T).
      return (T)checkingValue;
    }

    /// <summary>
    /// Not serialized by the runtime; GetObjectData and SetObjectData carry it explicitly.
    /// </summary>
    [NonSerialized]
    protected SmallBaseObjectUtils.SerializovanyDataSetClass serializovanyDataSet;
    [ISPNeCopy]
    public virtual SmallBaseObjectUtils.SerializovanyDataSetClass SerializovanyDataSet
    {
      get { return serializovanyDataSet; }
    }
    /// <summary>
    /// Lets cloning hand over the snapshot without going through a load.
    /// </summary>
    internal void setSerializovanyDataSetFromClone(SmallBaseObjectUtils.SerializovanyDataSetClass pseudoDataSet)
    {
      this.serializovanyDataSet = pseudoDataSet;
    }
    /// <summary>
    /// Public entry point that delegates to the overridable MDA variant.
    /// </summary>
    public virtual void ServerLoad(string Guid)
    {
      ServerLoadMDA(Guid);
    }
    /// <summary>
    /// An id matching no row makes Rows[0] throw IndexOutOfRangeException; more than one row is
    /// already rejected in loadDataset.
    /// </summary>
    protected virtual void ServerLoadMDA(string Guid)
    {
      DataSet ds = LoadDataset(Guid);
      // ID is taken from the row rather than from the argument, so it holds the form the data
      // store returns.
      ID = ds.Tables[0].Rows[0]["id"].ToString();
      FillPropertiesFromDataRowAfterLoadMDA(ds.Tables[0].Rows[0]);
    }

    /// <summary>
    /// Empty hook where subclasses copy columns into properties after a load.
    /// </summary>
    protected virtual void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
    {
    }

    /// <summary>
    /// When true on an existing IPlatnostOdDo object, a save also pushes the validity range to
    /// child records.
    /// </summary>
    protected virtual bool AutomatickyPrepisovatPlatnostPodrizenym
    {
      get { return false; }
    }

    /// <summary>
    /// When true, ServerSave checks that the record's range lies inside its parent's.
    /// </summary>
    protected virtual bool AutomatickyZkontrolovatPlatnostNadrizeneho
    {
      get { return false; }
    }

    /// <summary>
    /// Runs only for IPlatnostOdDo objects that are ITreeParent with a ParentID. It loads the
    /// parent into a clone of this type and compares the two ranges, treating open ends as
    /// unlimited. Example: parent from day 10 with no end and child from day 5 throws; a child from
    /// day 12 to day 20 passes.
    /// </summary>
    protected virtual void ZkontrolujPlatnostNadrizenehoZaznamu()
    {
      if (AutomatickyZkontrolovatPlatnostNadrizeneho && this is IPlatnostOdDo)
      {
        if (this is ITreeParent && ((ITreeParent)this).ParentID != null)
        {
          // A clone of this type is used, so the parent is read through the same SQLObjectName and
          // rights as the child.
          IPlatnostOdDo parent = (IPlatnostOdDo)this.Clone(false);
          parent = (IPlatnostOdDo)parent.ClientLoad(((ITreeParent)this).ParentID);

          DBDateTime parentPlatnostOd = parent.PlatnostOd;
          DBDateTime parentPlatnostDo = parent.PlatnostDo;
          if (parentPlatnostOd.IsNull)
          {
            // A missing start becomes DateTime.MinValue, so an open start never narrows the range.
            parentPlatnostOd = DateTime.MinValue;
          }
          if (parentPlatnostDo.IsNull)
          {
            // A missing end becomes DateTime.MaxValue.
            parentPlatnostDo = DateTime.MaxValue;
          }

          DBDateTime childPlatnostOd = ((IPlatnostOdDo)this).PlatnostOd;
          DBDateTime childPlatnostDo = ((IPlatnostOdDo)this).PlatnostDo;
          if (childPlatnostOd.IsNull)
          {
            childPlatnostOd = DateTime.MinValue;
          }
          if (childPlatnostDo.IsNull)
          {
            childPlatnostDo = DateTime.MaxValue;
          }

          // Equal boundaries pass, because only strictly wider child dates fail.
          if (parentPlatnostOd > childPlatnostOd || parentPlatnostDo < childPlatnostDo)
          {
            throw new OnlyMessageBoxException(string.Format("Platnost záznamu neodpovídá platnosti nadřízeného záznamu {0} - {1} .",
              parent.PlatnostOd, parent.PlatnostDo));
          }
        }
      }
    }

    /// <summary>
    /// The parent check runs before any write, so an invalid record is never saved.
    /// </summary>
    public virtual void ServerSave()
    {
      ZkontrolujPlatnostNadrizenehoZaznamu();

      zavolejServerSaveMDAStreeNeboBez();
    }

    /// <summary>
    /// Cascading applies only to an existing object with AutomatickyPrepisovatPlatnostPodrizenym
    /// that implements IPlatnostOdDo. The own row is saved first, then each child returned by
    /// NastavPlatnostPodrizenym is saved through its own ServerSave, which can cascade further.
    /// Everything shares one transaction.
    /// </summary>
    private void zavolejServerSaveMDAStreeNeboBez()
    {

      if (!this.JeToNovyObjekt && this.AutomatickyPrepisovatPlatnostPodrizenym && this is IPlatnostOdDo)
      {
        BeginTransaction();
        try
        {
          ServerSaveMDA();
          // Children are found through the foreign key column "<SQLObjectName>_id", e.g. "cFoo_id"
          // for cFoo.
          Dictionary<string, IPlatnostOdDo> bos = SmallBaseObjectUtils.NastavPlatnostPodrizenym((IPlatnostOdDo)this,
            String.Format("{0}_id", this.SQLObjectName));

          foreach (SmallBaseObject bo in bos.Values)
            bo.ServerSave();

          CommitTransaction();
        }
        catch
        {
          RollbackTransaction();
          throw;
        }
      }
      else
      {
        ServerSaveMDA();
      }
    }

    /// <summary>
    /// Fills only the first row of the first table from properties and saves the DataSet. If no
    /// DataSet or table is returned, nothing is written and no error is raised. Attached files are
    /// stored after the row.
    /// </summary>
    protected virtual void ServerSaveMDA()
    {
      DataSet objDataSet = LoadCreateMainDataSet();
      if (objDataSet != null && objDataSet.Tables != null && objDataSet.Tables.Count > 0)
      {
        DataRow dr = objDataSet.Tables[0].Rows[0];
        FillDataRowFromPropertiesBeforeSaveMDA(dr);
        SaveDataSet(objDataSet);

        if (this is IOneFileTransportObject)
        {
          CYVETOFileManagementSystemSingle fms = new CYVETOFileManagementSystemSingle();
          fms.SaveFiles(this as IOneFileTransportObject);
        }
      }
    }
    /// <summary>
    /// Default source of the DataSet to save; subclasses may supply another.
    /// </summary>
    protected virtual DataSet LoadCreateMainDataSet()
    {
      DataSet objDataSet = FillEmpty();
      return objDataSet;
    }
    /// <summary>
    /// Empty hook where subclasses copy properties into the row before saving.
    /// </summary>
    protected virtual void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
    {
    }

    /// <summary>
    /// Throws unless a subclass enables hard delete.
    /// </summary>
    public virtual void ServerHardDelete(string guid)
    {
      throw new OnlyMessageBoxException("HardDelete na tomto objektu nelze použít.");
    }

    /// <summary>
    /// When writeDeletedRecordToDB is true, the record write and the delete share one transaction.
    /// The rights check comes after WriteRecordToDB, so a denial rolls that write back. When the
    /// flag is false no own transaction is opened, and an outer one still applies.
    /// </summary>
    public virtual void ServerDelete(string guid)
    {
      // The empty DataSet serves only for the read-only columns and the copy written by
      // WriteRecordToDB.
      DataSet objDataSet = FillEmpty();
      bool needTransaction = this.writeDeletedRecordToDB;
      if (needTransaction)
        BeginTransaction();
      try
      {
        SetReadonlyColumns(objDataSet);
        if (writeDeletedRecordToDB)
          SmallBaseObjectUtils.WriteRecordToDB(this, objDataSet, guid);

        if (this.IsAccessDeny("delete", CheckRightsEnum.Delete))
          throw new AccessDeniedException(getAccessDeniedMessage("delete"));

        // The version counter is bumped before the delete, inside the transaction.
        CiselnikCacheCislaVerziServer.Instance.ZmenVerzi(SQLObjectName.ToString());

        Guid? guidValue = null;
        // Only a 36-character string is tried as a hyphenated guid and passed as DBGuid. Anything
        // else, or a string that fails to parse, is passed as a plain guidID with DBGuid.Null.
        if (!string.IsNullOrEmpty(guid) && guid.Length == 36)
        {
          try
          {
            guidValue = new Guid(guid);
          }
          catch
          { }
        }
        string guidID = null;
        if (!guidValue.HasValue)
          guidID = guid;

        new CYVETODataProviders.CYVETODataProviderServerOnly(sessionId)
            .Delete(SQLObjectName,
            guidValue.HasValue ? new DBGuid(guidValue.Value) : DBGuid.Null,
            this.SQLObjectName,
            guidID,
            this as IDirectSQL);
        if (needTransaction)
          CommitTransaction();
      }
      catch (Exception)
      {
        if (needTransaction)
          RollbackTransaction();
        throw;
      }
    }

    /// <summary>
    /// Loads only the schema, which fills the template cache for this object name, and restores
    /// JeToNovyObjekt to what it was before LoadDatasetSchema ran.
    /// </summary>
    internal virtual void LoadNaprazdno()
    {
      bool jeToNovy = JeToNovyObjekt;
      LoadDatasetSchema();
      jeToNovyObjekt = jeToNovy;
    }
    /// <summary>
    /// Normal load with rights check, row-count check and snapshot.
    /// </summary>
    protected virtual DataSet LoadDataset(string uid)
    {
      return loadDataset(uid, false);
    }
    /// <summary>
    /// Schema load: no rights check and no snapshot.
    /// </summary>
    protected virtual DataSet LoadDatasetSchema()
    {
      return loadDataset(null, true);
    }
    /// <summary>
    /// Shared load: traces the start, checks the Load right (not for schema loads), resolves the
    /// id, and takes a preloaded DataSet or asks the provider. A real load must return one table
    /// with at most one row, which becomes the snapshot. The result also seeds the empty-template
    /// cache.
    /// </summary>
    private DataSet loadDataset(string uid, bool loadNaprazdno)
    {
      if (uid != null)
        CYVETO.Sys.AvTrace.WriteToTrace("Begin LoadDataSet(id=" + uid + ", sqlObjectName=" + SQLObjectName.ToString() + ")", sessionId: sessionId);
      else
        CYVETO.Sys.AvTrace.WriteToTrace("Begin LoadDataSet(id=null, sqlObjectName=" + SQLObjectName.ToString() + ")", sessionId: sessionId);

      if (!loadNaprazdno)
        if (this.IsAccessDeny("load", CheckRightsEnum.Load))
          throw new AccessDeniedException(getAccessDeniedMessage("load"));

      Guid? guidValue = null;
      string guidID = null;
      if (loadNaprazdno)
      {
        // A schema load sends a freshly generated guid instead of a real id.
        guidValue = Guid.NewGuid();
        guidID = guidValue.Value.ToString();
      }
      else
      {
        // Same id resolution as in ServerDelete: 36 characters that parse become a DBGuid,
        // anything else goes as the string guidID.
        if (!string.IsNullOrEmpty(uid) && uid.Length == 36)
        {
          try
          {
            guidValue = new Guid(uid);
          }
          catch
          { }
        }
        if (!guidValue.HasValue)
          guidID = uid;
      }

      // A preloaded DataSet is used once and then cleared, so only the next load skips the data
      // store.
      DataSet ds = this.prednactenyDataSet;
      prednactenyDataSet = null;

      DateTime tm = DateTime.Now;

      if (ds == null)
      {
        CYVETODataProviders.CYVETODataProviderServerOnly devInstance = new CYVETODataProviders.CYVETODataProviderServerOnly(sessionId);
        CYVETODataCommunication.CYVETODataProviderParameters requestAdditionalParams = CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(this.GetAdditionalParams());
        // The object itself travels in ObjektProSQL, so the provider side can read it.
        if (this != null && this is SmallBaseObject)
        {
          if (requestAdditionalParams == null)
            requestAdditionalParams = new CYVETODataCommunication.CYVETODataProviderParameters();
          // vynuceno ulozeni do CYVETODataProviderParameters (uplatni se to napr v SrvCYVETODataProviders.ExecuteRequestInDataStore)
          requestAdditionalParams.ObjektProSQL = this;
        }
        ds = devInstance.LoadDataSet(SQLObjectName, guidValue.HasValue ? new DBGuid(guidValue.Value) : DBGuid.Null, SQLObjectName, guidID, null, requestAdditionalParams);
      }
      if (!loadNaprazdno)
      {
        // Extra tables or rows are rejected before the object is marked as loaded.
        if (ds != null && (ds.Tables.Count > 1 || ds.Tables[0].Rows.Count > 1))
          throw new OnlyInformationException("Při načítání objektu musí procedura vracet pouze jednu tabulku s jedním řádkem.\n\rObjekt: " + this.ToString());
        NastavObjektNaStary(ds);
        // Timing thresholds in seconds: at least 5 is an Error, at least 2 a Warning, and the
        // infoTime of -1 makes every faster load an Info entry.
        zapisDlouhyCasDoTrace(tm, "End LoadDataSet(id=" + uid + ", sqlObjectName=" + SQLObjectName.ToString() + ")", infoTime: -1, warningTime: 2, errorTime: 5);
      }

      umistiDataSetDoCache(ds);

      return ds;
    }

    /// <summary>
    /// Set by SetPrednactenyDataSet and consumed by the next loadDataset.
    /// </summary>
    [NonSerialized]
    private DataSet prednactenyDataSet = null;

    /// <summary>
    /// The next load uses this DataSet instead of the data store; the rights check, row-count check
    /// and snapshot still apply.
    /// </summary>
    public void SetPrednactenyDataSet(DataSet _ds)
    {
      prednactenyDataSet = _ds;
    }

    private List<T> loadToList<T>(string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null,
      SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All,
      string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
      where T : SmallBaseObject
    {
      // Loading goes through the proxy in both client and server mode.
      List<SmallBaseObject> lsSmallBaseObject = cBaseDataCommunicationSingle_Proxy.LoadToListSinglNepouzivat(this, _where, _addp,
        loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
      // Each item is cast to T, so an item of another type throws InvalidCastException.
      List<T> lstT = lsSmallBaseObject.Select(p => (T)p).ToList();
      return lstT;
    }

    public List<T> LoadToList<T>(string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
      where T : SmallBaseObject
    {
      SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinitions = SmallBaseObjectUtils.LoadToListDefinitionEnum.All;
      return loadToList<T>(_where, _addp, loadToListDefinitions);
    }

    /// <summary>
    /// top trims the list after every row is loaded; null keeps all and 0 gives an empty list.
    /// </summary>
    public List<T> LoadToList<T>(string _where, CYVETODataCommunication.CYVETODataProviderParameters _addp, int? top)
      where T : SmallBaseObject
    {
      List<T> lstT = LoadToList<T>(_where, _addp);
      return top.HasValue ? lstT.Take(top.Value).ToList() : lstT;
    }

    /// <summary>
    /// Builds objects from an existing table instead of querying.
    /// </summary>
    public List<T> LoadToList<T>(DataTable dataTable)
      where T : SmallBaseObject
    {
      List<SmallBaseObject> lsSmallBaseObject = cBaseDataCommunicationSingle_Proxy.LoadToListSinglNepouzivat(this, dataTable);
      List<T> lstT = lsSmallBaseObject.Select(p => (T)p).ToList();
      return lstT;
    }

    public T GetSingle<T>(string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null,
      string textProViceZaznamuOnlyMessageBoxException = null, //pokud je null, pak je default exception
      string textProNullOnlyMessageBoxException = null //pokud je null, pak je default exception
      )
      where T : SmallBaseObject
    {
      SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinitions = SmallBaseObjectUtils.LoadToListDefinitionEnum.Single;
      // The Single definition and the custom messages go to the proxy, and LINQ Single throws
      // unless exactly one item comes back.
      return loadToList<T>(_where, _addp, loadToListDefinitions, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
    }
    public T GetSingleOrNull<T>(string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null,
      string textProViceZaznamuOnlyMessageBoxException = null //pokud je null, pak je default exception
      )
      where T : SmallBaseObject
    {
      SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinitions = SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull;
      // Returns null when nothing matches and throws when more than one item comes back.
      return loadToList<T>(_where, _addp, loadToListDefinitions, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
    }

    /// <summary>
    /// Called after every load and save, so the snapshot matches the last written or read row and
    /// the object counts as existing.
    /// </summary>
    public virtual void NastavObjektNaStary(DataSet ret)
    {
      serializovanyDataSet = SmallBaseObjectUtils.SerializeDataSet(ret);
      jeToNovyObjekt = false;
    }
    /// <summary>
    /// Caches, once per ObjectNameProCacheDatasetu, a schema-only copy of the first DataSet seen,
    /// with one default row. The Hashtable is created lazily under a lock on
    /// typeof(cBaseDataCommunication).
    /// </summary>
    private void umistiDataSetDoCache(DataSet objDataSet)
    {
      //pokud je prazdny dataset vytvoren pomoci procedury s parametry id=null tak se ulozi do cache pro konkretni business objekt (napr: CYVETOChunkPermanent)
      if (cBaseDataCommunication.cacheProFillEmpty == null)
        lock (typeof(cBaseDataCommunication))
          if (cBaseDataCommunication.cacheProFillEmpty == null)
            cBaseDataCommunication.cacheProFillEmpty = new Hashtable();

      // Re-checked inside the lock below, because another thread may add the key after this test
      // and Hashtable.Add throws on duplicates.
      if (!cBaseDataCommunication.cacheProFillEmpty.ContainsKey(ObjectNameProCacheDatasetu))
      {
        // DataSet.Clone copies structure without rows, so the new row gets only column defaults,
        // plus deleted = false.
        DataSet ds = objDataSet.Clone();
        //vytvorim radek s defaultimi hodnotami:
        DataRow dr = ds.Tables[0].NewRow();
        //defaultni hodnota pro deleted je false:
        if (ds.Tables[0].Columns.Contains("deleted"))
          dr["deleted"] = false;

        ds.Tables[0].Rows.Add(dr);
        lock (typeof(cBaseDataCommunication))
          if (!cBaseDataCommunication.cacheProFillEmpty.ContainsKey(ObjectNameProCacheDatasetu))
            cBaseDataCommunication.cacheProFillEmpty.Add(ObjectNameProCacheDatasetu, ds);
      }
    }

    #region proverka existence metody v potomkovych objektech
    /// <summary>
    /// True when the most derived public ServerSave is declared outside the three base types.
    /// </summary>
    public bool IsServerSaveOverriden
    {
      get { return isMethodOverriden("ServerSave"); }
    }

    public bool IsCheckBeforeSaveServerOverriden
    {
      get { return isMethodOverriden("CheckBeforeSaveServer"); }
    }

    /// <summary>
    /// GetMethod finds the most derived public declaration. An override made only in
    /// SmallHistoricObject or SmallHistoricItem counts as not overridden.
    /// </summary>
    private bool isMethodOverriden(string methodName)
    {
      Type objType = this.GetType();
      string nameSpace = objType.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public).DeclaringType.FullName;
      return !(nameSpace.Equals(typeof(SmallBaseObject).FullName, StringComparison.OrdinalIgnoreCase)
        || nameSpace.Equals(typeof(SmallHistoricObject).FullName, StringComparison.OrdinalIgnoreCase)
        || nameSpace.Equals(typeof(SmallHistoricItem).FullName, StringComparison.OrdinalIgnoreCase));
    }
    #endregion

    #region hromadne ukladani pres XML
    /// <summary>
    /// V BO se implementuje metoda FillXMLElementForBulkSaveViaXML() a do property CanBeSavedBulkViaXML se da return true pokud chceme BO podporovat ukladani pres XML
    /// </summary>
    public virtual bool CanBeSavedBulkViaXML
    {
      // Both properties default to false, so bulk XML saving is off unless a subclass enables
      // both.
      get { return JeToModelovanyObjekt && UseStandard4Procedures; }
    }

    /// <typeparam name="T">zadat typ objektu, pro ktery je list prizpusoben, pokud je list s ruznymi objekty, budou sestaveny subskupiny podle toho kde se to take alespon pousti</typeparam>
    /// <param name="lst"></param>
    /// <param name="runInOwnTransaction"></param>
    /// <param name="runInForeachInsteadOfXML">pokud je to BO co nepoddoruje CanBeSavedBulkViaXML, otestuje to a zkusi pustit po jednom ServerSave, pres parametr runInForeachInsteadOfXML se to zatahne i u toho co je podporuje</param>
    /// <param name="saveListBulkViaXMLRules"></param>
    public static void SaveListBulkViaXML<T>(IEnumerable<T> lst, bool runInOwnTransaction = false,
      bool runInForeachInsteadOfXML = false,
      SaveListBulkViaXMLRulesEnum saveListBulkViaXMLRules = SaveListBulkViaXMLRulesEnum.PokudXMLAPrepsanyServerSaveNeboCheckBeforeSaveServerTakException)
      where T : SmallBaseObject
    {
      // For exactly SmallHistoricItem the list is split by TableName, so each XML batch targets
      // one table. Other element types are passed through whole.
      if (typeof(T) == typeof(SmallHistoricItem))
      {
        if (lst != null && lst.Count() > 0)
          foreach (var grpLst in lst.Cast<SmallHistoricItem>().GroupBy(k => k.TableName.ToString()))
            saveListBulkViaXML((IEnumerable<T>)(from k in grpLst select k).ToList(), runInOwnTransaction, runInForeachInsteadOfXML, saveListBulkViaXMLRules);
      }
      else
        saveListBulkViaXML(lst, runInOwnTransaction, runInForeachInsteadOfXML, saveListBulkViaXMLRules);
    }

    /// <summary>
    /// Chooses per-item ServerSave when the list has one item, when runInForeachInsteadOfXML is
    /// set, or when ServerSave or CheckBeforeSaveServer is overridden and the rule is the foreach
    /// rule; otherwise it uses XML batches. Example: two items of a type with overridden ServerSave
    /// under the default rule throw. Only the first item is inspected, so the list is treated as
    /// one type.
    /// </summary>
    private static void saveListBulkViaXML<T>(IEnumerable<T> lst, bool runInOwnTransaction = false,
      bool runInForeachInsteadOfXML = false,
      SaveListBulkViaXMLRulesEnum saveListBulkViaXMLRules = SaveListBulkViaXMLRulesEnum.PokudXMLAPrepsanyServerSaveNeboCheckBeforeSaveServerTakException)
      where T : SmallBaseObject
    {
      string zprava = null; //trasovaci hodnoty

      bool jeHistoryItem = typeof(T) == typeof(SmallHistoricItem);
      if (lst != null && lst.Count() > 0)
      {
        T firstBusinessObject = lst.First();
        if (lst.Count() == 1 || runInForeachInsteadOfXML
          || ((firstBusinessObject.IsServerSaveOverriden || firstBusinessObject.IsCheckBeforeSaveServerOverriden)
            && saveListBulkViaXMLRules == SaveListBulkViaXMLRulesEnum.PokudPrepsanyServerSaveNeboCheckBeforeSaveServerTakForeachJinakXML))
        {
          Stopwatch watcher = Stopwatch.StartNew();
          try
          {
            // The transaction is run through the first item, so it is keyed by that item's
            // SQLObjectName.
            if (runInOwnTransaction)
              firstBusinessObject.BeginTransaction();

            foreach (T item in lst)
              item.ServerSave();

            if (runInOwnTransaction)
              firstBusinessObject.CommitTransaction();
          }
          catch
          {
            if (runInOwnTransaction)
              firstBusinessObject.RollbackTransaction();
            throw;
          }
          watcher.Stop();
          zprava = "\r\n\r\n\r\n" + DateTime.Now.CYVETOToString() + (jeHistoryItem ? ": Historie" : "") + ": klasicke ulozeni po jednom" +
            "\r\n" + DateTime.Now.CYVETOToString() + (jeHistoryItem ? ": Historie" : "") + ": pocet zaznamu: " + lst.Count() +
            ", canBeSavedBulkViaXML: " + firstBusinessObject.CanBeSavedBulkViaXML +
            ", cas: " + watcher.ElapsedMilliseconds;
        }
        else
        {
          // The XML path requires CanBeSavedBulkViaXML on the first item.
          if (!firstBusinessObject.CanBeSavedBulkViaXML)
            throw new Exception("Business objekt '" + firstBusinessObject.GetType().ToString() + "' nepodporuje hromadne ukladani pres XML (CanBeSavedBulkViaXML == false), pouzijte parametr runInForeachInsteadOfXML = true.");
          // Overridden save hooks are accepted on the XML path only with the explicit
          // "jsemSijisty" rule.
          if ((firstBusinessObject.IsServerSaveOverriden || firstBusinessObject.IsCheckBeforeSaveServerOverriden)
            && saveListBulkViaXMLRules != SaveListBulkViaXMLRulesEnum.UlozitHromadnePresXMLISPrepsanymServerSaveACheckBeforeSaveServer_jsemSijistyAJsemZaToZodpovedny)
            throw new Exception("Business objekt '" + firstBusinessObject.GetType().ToString() + "' ma prepsanou metodu '" +
              (firstBusinessObject.IsServerSaveOverriden ? "ServerSave" : "CheckBeforeSaveServer") +
              "', hromadne ukladani pres XML nelze pouzit, mohlo by dojit k nekonzistenci dat vlivem " +
              (firstBusinessObject.IsServerSaveOverriden ? "nacitani/kontrole/ukladani dat v prepsanem ServerSave" : "nacitani/kontrole dat v prepsane CheckBeforeSaveServer") +
              " bez ulozeni vlastniho zaznamu, ktery bude ulozen az na konci hromadne pres XML. V pripade, ze jste si zcela jisti, ze prepsany ServerSave nemuze mit vliv na konzistenci dat, pouzijte parametr saveListBulkViaXMLRules = SaveListBulkViaXMLRulesEnum.UlozitHromadnePresXMLISPrepsanymServerSaveACheckBeforeSaveServer_jsemSijistyAJsemZaToZodpovedny.");
          DBGuid sessionId = firstBusinessObject.SessionId;
          string sqlObjectName = firstBusinessObject.SQLObjectName;
          int insertsCountRPC = 0;
          int updatesCountRPC = 0;
          int insertsCountTotal = 0;
          int updatesCountTotal = 0;
          bool prvniZaznam = true;
          var watcher1 = new Stopwatch();
          var watcherInsert = new Stopwatch();
          var watcherUpdate = new Stopwatch();
          try
          {
            if (runInOwnTransaction)
              firstBusinessObject.BeginTransaction();

            // One params object collects XML for every item, so elements accumulate across the
            // loop.
            var fillParms = new XMLBulkSaveParams(sessionId);
            foreach (T item in lst)
            {
              watcher1.Start();
              // Only the first item goes through the rights check; from the second on
              // NekontrolovatPrava switches checkRights to none.
              if (prvniZaznam)
                prvniZaznam = false;
              else
                fillParms.NekontrolovatPrava = true;
              // Runs the item's ServerSave with params set, so SaveDataSet appends an XML element
              // instead of writing.
              item.FillXMLElementForBulkSaveViaXML(fillParms);
              watcher1.Stop();

              // A batch is sent once a count passes 5000. Example: 12000 inserts go as 5001, 5001
              // and 1998.
              if (fillParms.InsertsCount > 5000)
              {
                saveDataToSQLViaXML(fillParms, true, watcherInsert, ref insertsCountRPC, ref insertsCountTotal, sqlObjectName, sessionId, firstBusinessObject);
              }
              if (fillParms.UpdatesCount > 5000)
              {
                saveDataToSQLViaXML(fillParms, false, watcherUpdate, ref updatesCountRPC, ref updatesCountTotal, sqlObjectName, sessionId, firstBusinessObject);
              }
            }

            // Sends whatever remains after the loop.
            if (fillParms.InsertsCount > 0)
            {
              saveDataToSQLViaXML(fillParms, true, watcherInsert, ref insertsCountRPC, ref insertsCountTotal, sqlObjectName, sessionId, firstBusinessObject);
            }
            if (fillParms.UpdatesCount > 0)
            {
              saveDataToSQLViaXML(fillParms, false, watcherUpdate, ref updatesCountRPC, ref updatesCountTotal, sqlObjectName, sessionId, firstBusinessObject);
            }

            // Historic items gathered during filling are saved after the main rows, inside the
            // same transaction when one was opened here.
            if (fillParms.HistoricItems != null && fillParms.HistoricItems.Count > 0)
              SaveListBulkViaXML(fillParms.HistoricItems);

            if (runInOwnTransaction)
              firstBusinessObject.CommitTransaction();
          }
          catch
          {
            if (runInOwnTransaction)
              firstBusinessObject.RollbackTransaction();
            throw;
          }
          zprava = "\r\n\r\n\r\n" + DateTime.Now.CYVETOToString() + (jeHistoryItem ? ": Historie" : "") + ": hromadne ulozeni pres XML" +
              "\r\n" + DateTime.Now.CYVETOToString() + (jeHistoryItem ? ": Historie" : "") + ": priprava: " + watcher1.ElapsedMilliseconds +
              "\r\n" + DateTime.Now.CYVETOToString() + (jeHistoryItem ? ": Historie" : "") + ": insertsCountTotal: " + insertsCountTotal + ", insertsRPC: " + insertsCountRPC + ", cas: " + watcherInsert.ElapsedMilliseconds +
              "\r\n" + DateTime.Now.CYVETOToString() + (jeHistoryItem ? ": Historie" : "") + ": updatesCountTotal: " + updatesCountTotal + ", updatesRPC: " + updatesCountRPC + ", cas: " + watcherUpdate.ElapsedMilliseconds;
        }
      }
      else
        zprava = "\r\n\r\n\r\n" + DateTime.Now.CYVETOToString() + (jeHistoryItem ? ": Historie" : "") + ": zadne zaznamy k ulozeni";
      // The trace text is appended to a local file only under the listed user and environment
      // conditions, and any failure there is ignored.
      try
      {
        if (AvTrace.UserType == AvTrace.UserTypeEnum.agendaRemote && Enviroment.JsemNaProseku() && Environment.UserName.Equals("vyvojar1", StringComparison.OrdinalIgnoreCase))
          File.AppendAllText(@"d:\optimalizace.txt", zprava);
      }
      catch { }
    }

    //jen tohle se da privatizovat protoze se pouziva v implementaci BO, kde se prepisuje FillXMLElementForBulkSaveViaXML
    private static void saveDataToSQLViaXML<T>(XMLBulkSaveParams fillParms, bool isInsert, Stopwatch watcher, ref int countRPC, ref int countTotal, string sqlObjectName, DBGuid sessionId, T firstBusinessObject)
      where T : SmallBaseObject
    {
      // The stopwatches accumulate across calls, giving the total time per kind for the trace.
      watcher.Start();
      countRPC++;
      StringBuilder sbXML;
      // Takes the builder and adds the count to the total, then clears both, so the next element
      // starts a fresh root through CheckAndCreateNewSBXMLElements_*.
      if (isInsert)
      {
        sbXML = fillParms.XMLElements_insert;
        countTotal += fillParms.InsertsCount;
        fillParms.InsertsCount = 0;
        fillParms.XMLElements_insert = null;
      }
      else
      {
        sbXML = fillParms.XMLElements_update;
        countTotal += fillParms.UpdatesCount;
        fillParms.UpdatesCount = 0;
        fillParms.XMLElements_update = null;
      }
      fillParms.CloseRootElement(sbXML);
      // Follows the caller's T, which is SmallHistoricItem only for historic batches.
      bool jeHistoryItem = typeof(T) == typeof(SmallHistoricItem);
      CYVETODataCommunication.CYVETODataProviderParameters addParams = new CYVETODataCommunication.CYVETODataProviderParameters();
      // Historic batches name the target table from the first item and pass the current user and
      // the represented user; a null user id becomes a null parameter.
      if (jeHistoryItem)
      {
        addParams.Add("object", ((firstBusinessObject as SmallHistoricItem).TableName).ToString());
        addParams.Add("loginName", fillParms.UserSessionInfo.LoginName.ToString());
        addParams.Add("cUzivatel_id", fillParms.UserSessionInfo.CUzivatel_id.IsNull ? null : (Guid?)fillParms.UserSessionInfo.CUzivatel_id.ToGuid());
        addParams.Add("loginName_zastupovany", fillParms.UserSessionInfo.LoginName_zastupovany.ToString());
        addParams.Add("cUzivatel_id_zastupovany", fillParms.UserSessionInfo.CUzivatel_id_zastupovany.IsNull ? null : (Guid?)fillParms.UserSessionInfo.CUzivatel_id_zastupovany.ToGuid());
      }
      else
        addParams.Add("isInsert", isInsert);
      addParams.Add("xml", sbXML.ToString());
      // Example: sqlObjectName "cFoo" calls "dsp_cFoo_insertUpdateBulkXML" with isInsert and xml.
      string spName = jeHistoryItem ? "dsp_cHistoryGeneralFill_insert" : "dsp_" + sqlObjectName + "_insertUpdateBulkXML";

      CYVETODataCommunication.ExecuteRequestInDataStore(spName, sessionId, null, null, addParams);
      watcher.Stop();
    }

    /// <summary>
    /// Throws for objects that cascade validity or carry transport files. Otherwise it runs
    /// ServerSave in XML mode, and the finally clears the params even on error, so a later normal
    /// save still writes to the data store.
    /// </summary>
    public virtual void FillXMLElementForBulkSaveViaXML(XMLBulkSaveParams parms)
    {
      if (this.AutomatickyPrepisovatPlatnostPodrizenym && this is IPlatnostOdDo)
        throw new Exception("pro AutomatickyPrepisovatPlatnostPodrizenym=true neni implementovano hromadne ukladani pres XML - kontaktujte vyvoj");
      if (this is IOneFileTransportObject && (this as IOneFileTransportObject).TransportFiles != null &&
        (this as IOneFileTransportObject).TransportFiles.Count > 0)
        throw new Exception("pro IOneFileTransportObject.TransportFiles.Count > 0 neni implementovano hromadne ukladani pres XML - kontaktujte vyvoj");
      try
      {
        fillXMLElementForBulkSaveViaXML_params = parms;
        ServerSave();
      }
      finally
      {
        fillXMLElementForBulkSaveViaXML_params = null;
      }
    }

    /// <summary>
    /// While set, SaveDataSet queues XML instead of saving, and checkRights may drop to none.
    /// </summary>
    protected XMLBulkSaveParams fillXMLElementForBulkSaveViaXML_params { get; set; }

    /// <summary>
    /// Collects the insert and update XML, their counts and the historic items for one
    /// SaveListBulkViaXML run, shared by every item saved in it.
    /// </summary>
    [Serializable]
    public class XMLBulkSaveParams
    {
      private DBGuid sessionId = null;
      private InnerSession userSessionInfo = null;
      public XMLBulkSaveParams(DBGuid sessionId)
      {
        this.sessionId = sessionId;
        this.NekontrolovatPrava = false;
        // pouzije se v SmallBaseObject.FillXMLElementForBulkSaveViaXML
        this.InsertsCount = 0;
        this.UpdatesCount = 0;
      }

      /// <summary>
      /// The user session is fetched on first use and then kept.
      /// </summary>
      public InnerSession UserSessionInfo
      {
        get 
        {
          if (this.userSessionInfo == null)
            this.userSessionInfo = ServerSession.GetUserSessionInfo(this.sessionId);
          return this.userSessionInfo; 
        }
      }

      private List<SmallHistoricItem> historicItems = null;
      //pouziva napr MileRio.cXMLAttribute
      public List<SmallHistoricItem> HistoricItems
      {
        get { return this.historicItems; }
        set { this.historicItems = value; }
      }
      //volat v FillXMLElementForBulkSaveViaXML pokud implementuje interface IHistoric a chce se aby se zaznam ukladal i do historie
      public void AddHistoricItem(SmallHistoricItem shi)
      {
        if (this.HistoricItems == null)
          this.HistoricItems = new List<SmallHistoricItem>();
        if (shi != null)
          this.HistoricItems.Add(shi);
      }

      public int InsertsCount { get; set; }
      public int UpdatesCount { get; set; }

      public StringBuilder XMLElements_insert { get; set; }
      public StringBuilder XMLElements_update { get; set; }

      public bool NekontrolovatPrava { get; set; }

      /// <summary>
      /// Starts a new document with the XML header and an open root when none is pending.
      /// </summary>
      public void CheckAndCreateNewSBXMLElements_insert()
      {
        if (this.XMLElements_insert == null)
          this.XMLElements_insert = getNewSBXMLElements();
      }

      public void CheckAndCreateNewSBXMLElements_update()
      {
        if (this.XMLElements_update == null)
          this.XMLElements_update = getNewSBXMLElements();
      }

      private StringBuilder getNewSBXMLElements()
      {
        var sbXML = new StringBuilder();
        sbXML.Append("<?xml version=\"1.0\"?><root>");
        return sbXML;
      }

      /// <summary>
      /// Must be called exactly once before the text is sent, which saveDataToSQLViaXML does.
      /// </summary>
      public void CloseRootElement(StringBuilder sbXML)
      {
        sbXML.Append("</root>");
      }
    }

    public enum SaveListBulkViaXMLRulesEnum
    {
      //ma dobry smysl pouzit tohle
      //1) vsechny explicitni, to je pokud je dano runInOwnTransaction a runInForeachInsteadOfXML
      //2) neprepsany ServerSave a CheckBeforeSaveServer a XML je implementovane
      // tohle nema smysl
      //1) prepsany ServerSave
      //2) prepsany CheckBeforeSaveServer
      //3) neimplementovane XML
      PokudXMLAPrepsanyServerSaveNeboCheckBeforeSaveServerTakException,
      /// <summary>
      /// Per-item ServerSave when the save hooks are overridden, XML batches otherwise.
      /// </summary>
      PokudPrepsanyServerSaveNeboCheckBeforeSaveServerTakForeachJinakXML,
      /// <summary>
      /// XML batches even with overridden save hooks.
      /// </summary>
      UlozitHromadnePresXMLISPrepsanymServerSaveACheckBeforeSaveServer_jsemSijistyAJsemZaToZodpovedny
    }

    #endregion

    /// <summary>
    /// Server write path: refuses objects with rights checks switched off, checks the Insert or
    /// Update right, runs CheckBeforeSaveServer and marks read-only columns. It then writes the
    /// row, or queues it as XML in bulk mode, reads ID back, bumps the version cache and takes a
    /// new snapshot.
    /// </summary>
    protected virtual void SaveDataSet(DataSet objDataSet)
    {
      if (nekontrolovatPravaVSetuPropert)
        throw new Exception("Objekt s vypnutou kontrolou práv v přiřazení do vlastností nelze z bezpečnostních důvodů uložit (" + SQLObjectName + ").");

      CYVETO.Sys.AvTrace.WriteToTrace("Begin Save " + SQLObjectName.ToString() + ")", sessionId: sessionId);


      if (this.IsAccessDeny("save", this.JeToNovyObjekt ? CheckRightsEnum.Insert : CheckRightsEnum.Update))
        throw new AccessDeniedException(getAccessDeniedMessage("save"));

      CheckBeforeSaveServer();

      SetReadonlyColumns(objDataSet);

      // A new object forces its ID into the first row. An existing object fills the id only when
      // the row has none.
      if (!string.IsNullOrEmpty(ID) && objDataSet.Tables.Count > 0 && objDataSet.Tables[0].Rows.Count > 0 && objDataSet.Tables[0].Columns.Contains("id"))
      {
        if (JeToNovyObjekt)
          objDataSet.Tables[0].Rows[0]["id"] = this.ID;
        else
        {
          if (objDataSet.Tables[0].Rows[0]["id"] == System.DBNull.Value || string.IsNullOrEmpty(objDataSet.Tables[0].Rows[0]["id"].ToString()))
            objDataSet.Tables[0].Rows[0]["id"] = this.ID;
        }
      }

      DateTime tm = DateTime.Now;


      // In bulk mode no database call happens here; rows are turned into XML elements for later
      // batches.
      if (this.fillXMLElementForBulkSaveViaXML_params != null)
      {
        foreach (DataRow dr in objDataSet.Tables[0].Rows)
        {
          if (dr.RowState == DataRowState.Modified)
          {
            // Modified rows become updates with lastVersion raised by one (4 gives 5, null gives
            // 1).
            dr["lastVersion"] = dr["lastVersion"] == Convert.DBNull ? 1 : (int)dr["lastVersion"] + 1;
            fillXMLElementForBulkSaveViaXML_params.UpdatesCount += 1;
            fillXMLElementForBulkSaveViaXML_params.CheckAndCreateNewSBXMLElements_update();
            appendXMLElementForBulkSaveViaXMLFromDataRow(fillXMLElementForBulkSaveViaXML_params.XMLElements_update, dr);
          }
          else
          {
            // Every other row state becomes an insert with a new guid when the id is empty, and
            // lastVersion 1.
            if (dr["id"] == System.DBNull.Value)
              dr["id"] = Guid.NewGuid();
            dr["lastVersion"] = 1;
            fillXMLElementForBulkSaveViaXML_params.InsertsCount += 1;
            fillXMLElementForBulkSaveViaXML_params.CheckAndCreateNewSBXMLElements_insert();
            appendXMLElementForBulkSaveViaXMLFromDataRow(fillXMLElementForBulkSaveViaXML_params.XMLElements_insert, dr);
          }
        }
      }
      else
        new CYVETODataProviders.CYVETODataProviderServerOnly(sessionId)
            .SaveDataSet(SQLObjectName, ref objDataSet, this.SQLObjectName, null, true, this as IDirectSQL);

      // The provider gets the DataSet by ref, so the id is read from what it returns.
      if (objDataSet.Tables.Count > 0)
        if (objDataSet.Tables[0].Rows.Count > 0 && objDataSet.Tables[0].Columns.Contains("id"))
          ID = objDataSet.Tables[0].Rows[0]["id"].ToString();
      pc_pocetUlozenychRadku_Increment();
      // Thresholds in seconds: at least 1 is an Error, at least 0.5 a Warning, and infoTime 0
      // traces every other save as Info.
      zapisDlouhyCasDoTrace(tm, "End Save " + SQLObjectName.ToString() + ")", infoTime: 0, warningTime: 0.5, errorTime: 1);
      CiselnikCacheCislaVerziServer.Instance.ZmenVerzi(SQLObjectName.ToString());
      // Runs in bulk mode too, so the object counts as existing before its XML batch is sent.
      NastavObjektNaStary(objDataSet);
    }

    /// <summary>
    /// Overridable so subclasses can shape their own XML element.
    /// </summary>
    protected virtual void appendXMLElementForBulkSaveViaXMLFromDataRow(StringBuilder xmlData, DataRow dr)
    {
      CYVETODataCommunication.AppendXMLElementFromDataRow(dr, xmlData);
    }

    /// <summary>
    /// Names missing from the table are skipped, and treeViewText is made read-only whenever
    /// present; Tables[0] must exist.
    /// </summary>
    protected virtual void SetReadonlyColumns(DataSet ObjDataSet)
    {
      if (dbReadOnlyColumns != null)
        foreach (String s in dbReadOnlyColumns)
        {
          if (ObjDataSet.Tables[0].Columns[s] != null)
            ObjDataSet.Tables[0].Columns[s].ReadOnly = true;
        }

      if (ObjDataSet.Tables[0].Columns.Contains("treeViewText"))
        ObjDataSet.Tables[0].Columns["treeViewText"].ReadOnly = true;
    }
    /// <summary>
    /// When false, the three transaction methods do nothing.
    /// </summary>
    protected virtual bool permanentConnection
    {
      get { return true; }
    }
    /// <summary>
    /// Writes at most one trace entry, testing the highest level first. Example: 1.2 s with limits
    /// 0/0.5/1 gives an Error.
    /// </summary>
    private void zapisDlouhyCasDoTrace(DateTime zacatek, string text, double infoTime, double warningTime, double errorTime)
    {
      long tickDiference = DateTime.Now.Ticks - zacatek.Ticks;
      if (tickDiference >= TimeSpan.FromSeconds(errorTime).Ticks)
        CYVETO.Sys.AvTrace.WriteToTrace(text, traceType: AvTrace.TraceType.Error, sessionId: sessionId);
      else if (tickDiference >= TimeSpan.FromSeconds(warningTime).Ticks)
        CYVETO.Sys.AvTrace.WriteToTrace(text, traceType: AvTrace.TraceType.Warning, sessionId: sessionId);
      else if (tickDiference >= TimeSpan.FromSeconds(infoTime).Ticks)
        CYVETO.Sys.AvTrace.WriteToTrace(text, traceType: AvTrace.TraceType.Info, sessionId: sessionId);
    }
    /// <summary>
    /// On a client the proxy may return another instance, so callers must use the return value. On
    /// the server this instance is loaded and returned.
    /// </summary>
    public virtual SmallBaseObject ClientLoad(string Guid)
    {
      SmallBaseObject rtn = this;

      if (Session.IsClient)
      {
        rtn = (SmallBaseObject)cBaseDataCommunicationSingle_Proxy.Load(rtn, Guid);
      }
      else
        rtn.ServerLoad(Guid); // loadovani na serveru

      return rtn;
    }
    /// <summary>
    /// Full copy with properties.
    /// </summary>
    public virtual object Clone()
    {
      return Clone(true);
    }
    public virtual SmallBaseObject Clone(bool CopyProperties)
    {
      return SmallBaseObjectUtils.Clone(this, CopyProperties, null, false, null);
    }
    public virtual SmallBaseObject Clone(List<string> _list_Property)
    {
      return SmallBaseObjectUtils.Clone(this, false, _list_Property, false, null);
    }
    /// <summary>
    /// On the server it returns ID after saving; on a client it returns what the proxy returns.
    /// </summary>
    public virtual string ClientSave()
    {
      string rtn = "";
      if (Session.IsClient)
      {
        rtn = cBaseDataCommunicationSingle_Proxy.Save(this);
      }
      else
      {
        ServerSave();
        rtn = ID;
      }
      return rtn;
    }
    public virtual void ClientDelete()
    {
      ClientDelete(ID);
    }
    /// <summary>
    /// On a client pId is used only when the object has no id yet; otherwise the object's own id is
    /// deleted.
    /// </summary>
    public virtual void ClientDelete(string pId)
    {
      if (Session.IsClient)
      {
        if (id == null)
          this.id = pId;
        cBaseDataCommunicationSingle_Proxy.Delete(this);
      }
      else
      {
        ServerDelete(pId);
      }
    }
    #endregion

    #region povinna prenastaveni pri prenastaveni property objektu
    /// <summary>
    /// Only ID, the snapshot and the new flag are reset; other properties keep their values.
    /// </summary>
    public virtual void Reset()
    {
      jeToNovyObjekt = true;
      serializovanyDataSet = null;
      ID = null;
    }
    #endregion

    #region PerformanceCounters
    /// <summary>
    /// The counter may be unavailable, in which case nothing is counted.
    /// </summary>
    private void pc_pocetUlozenychRadku_Increment()
    {
      if (AvPerformanceCounterCategory.Pc_pocetUlozenychRadku != null)
        AvPerformanceCounterCategory.Pc_pocetUlozenychRadku.Increment();
    }
    #endregion

    #region nastaveni prav
    /// <summary>
    /// Returning true with a filled list makes the IsAccess methods use the condition overloads.
    /// </summary>
    public virtual bool CreateConditions(ref ConditionList condList)
    {
      bool rtn = false;
      return rtn;
    }

    /// <summary>
    /// Checks rights only when they are active and the action is among the checked flags; none as
    /// actionType always passes that test. A null or clone session means not denied. Otherwise the
    /// key "&lt;guid&gt;_&lt;key&gt;", e.g. "cFoo_delete", is looked up in the client rights or the
    /// server AccessRightsStack.
    /// </summary>
    public virtual bool IsAccessDeny(string key, CheckRightsEnum actionType)
    {
      if (!checkRights.HasFlag(CheckRightsEnum.none) && (actionType == CheckRightsEnum.none || (actionType != CheckRightsEnum.none && checkRights.HasFlag(actionType))))
      {
        if (SessionId.IsNull || SessionId.ToGuid() == cBaseDataCommunication.CloneGuid.ToGuid()) // nejsou nastavena uzivatelska prava
          return false;
        else
        {
          ConditionList condlst = ConditionList.Test;
          if (CreateConditions(ref condlst))
            return IsAccessDeny(key, condlst, actionType); // opersi se i o ACL
          else
          {
            if (Session.IsClient)
              return Session.Current.Rights.IsAccessDeny(getObjectGuid() + "_" + key);
            else
            {
              AccessRights rights = CYVETO.MileRio.Security.AccessRightsStack.GetRights(sessionId, getObjectGuid());
              return rights.IsAccessDeny(getObjectGuid() + "_" + key);
            }
          }
        }
      }
      else
        return false;
    }

    /// <summary>
    /// Same gate and session shortcut, then a lookup with the given conditions.
    /// </summary>
    public virtual bool IsAccessDeny(string key, ConditionList condlst, CheckRightsEnum actionType)
    {
      if (!checkRights.HasFlag(CheckRightsEnum.none) && (actionType == CheckRightsEnum.none || (actionType != CheckRightsEnum.none && checkRights.HasFlag(actionType))))
      {
        if (SessionId.ToString() == cBaseDataCommunication.CloneGuid.ToString() || SessionId.IsNull) // nejsou nastavena uzivatelska prava
          return false;
        if (Session.IsClient)
          return Session.Current.Rights.IsAccessDeny(getObjectGuid() + "_" + key, condlst);
        else
        {
          AccessRights rights = CYVETO.MileRio.Security.AccessRightsStack.GetRights(sessionId, getObjectGuid());
          return rights.IsAccessDeny(getObjectGuid() + "_" + key, condlst);
        }
      }
      else
        return false;
    }

    /// <summary>
    /// Returns true when allowed: when checks are off, for null or clone sessions, and when the
    /// rights say so.
    /// </summary>
    public virtual bool IsAccessWrite(string key)
    {
      if (!checkRights.HasFlag(CheckRightsEnum.none))
      {
        if (SessionId.ToString() == cBaseDataCommunication.CloneGuid.ToString() || SessionId.IsNull) // nejsou nastavena uzivatelska prava
          return true;

        ConditionList condlst = ConditionList.Test;
        if (CreateConditions(ref condlst))
          return IsAccessWrite(key, condlst); // opersi se i o ACL
        else
        {
          if (Session.IsClient)
            return Session.Current.Rights.IsAccessWrite(getObjectGuid() + "_" + key);
          else
          {
            AccessRights rights = CYVETO.MileRio.Security.AccessRightsStack.GetRights(sessionId, getObjectGuid());
            return rights.IsAccessWrite(getObjectGuid() + "_" + key);
          }
        }
      }
      else
        return true;
    }

    /// <summary>
    /// Condition variant of IsAccessWrite, with the same shortcuts.
    /// </summary>
    public virtual bool IsAccessWrite(string key, ConditionList condlst)
    {
      if (!checkRights.HasFlag(CheckRightsEnum.none))
      {
        if (SessionId.ToString() == cBaseDataCommunication.CloneGuid.ToString() || SessionId.IsNull) // nejsou nastavena uzivatelska prava
          return true;
        if (Session.IsClient)
          return Session.Current.Rights.IsAccessWrite(getObjectGuid() + "_" + key, condlst);
        else
        {
          AccessRights rights = CYVETO.MileRio.Security.AccessRightsStack.GetRights(sessionId, getObjectGuid());
          return rights.IsAccessWrite(getObjectGuid() + "_" + key, condlst);
        }
      }
      else
        return true;
    }

    /// <summary>
    /// Same pattern as IsAccessWrite, for read rights.
    /// </summary>
    public virtual bool IsAccessRead(string key)
    {
      if (!checkRights.HasFlag(CheckRightsEnum.none))
      {
        if (SessionId.ToString() == cBaseDataCommunication.CloneGuid.ToString() || SessionId.IsNull) // nejsou nastavena uzivatelska prava
          return true;

        ConditionList condlst = ConditionList.Test;
        if (CreateConditions(ref condlst))
          return IsAccessRead(key, condlst); // opersi se i o ACL
        else
        {
          if (Session.IsClient)
            return Session.Current.Rights.IsAccessRead(getObjectGuid() + "_" + key);
          else
          {
            AccessRights rights = CYVETO.MileRio.Security.AccessRightsStack.GetRights(sessionId, getObjectGuid());
            return rights.IsAccessRead(getObjectGuid() + "_" + key);
          }
        }
      }
      else
        return true;
    }

    /// <summary>
    /// Condition variant of IsAccessRead.
    /// </summary>
    public virtual bool IsAccessRead(string key, ConditionList condlst)
    {
      if (!checkRights.HasFlag(CheckRightsEnum.none))
      {
        if (SessionId.ToString() == cBaseDataCommunication.CloneGuid.ToString() || SessionId.IsNull) // nejsou nastavena uzivatelska prava
          return true;
        if (Session.IsClient)
          return Session.Current.Rights.IsAccessRead(getObjectGuid() + "_" + key, condlst);
        else
        {
          AccessRights rights = CYVETO.MileRio.Security.AccessRightsStack.GetRights(sessionId, getObjectGuid());
          return rights.IsAccessRead(getObjectGuid() + "_" + key, condlst);
        }
      }
      else
        return true;
    }

    /// <summary>
    /// Unlike the other checks it has no null-or-clone-session shortcut, so the rights lookup runs
    /// for any session.
    /// </summary>
    public virtual bool IsAccessExecute(string key)
    {
      if (!checkRights.HasFlag(CheckRightsEnum.none))
      {
        ConditionList condlst = ConditionList.Test;
        if (CreateConditions(ref condlst))
          return IsAccessExecute(key, condlst); // opersi se i o ACL
        else
        {
          if (Session.IsClient)
            return Session.Current.Rights.IsAccessExecute(getObjectGuid() + "_" + key);
          else
          {
            AccessRights rights = CYVETO.MileRio.Security.AccessRightsStack.GetRights(sessionId, getObjectGuid());
            return rights.IsAccessExecute(getObjectGuid() + "_" + key);
          }
        }
      }
      else
        return true;
    }

    /// <summary>
    /// Condition variant of IsAccessExecute, also without the session shortcut.
    /// </summary>
    public virtual bool IsAccessExecute(string key, ConditionList condlst)
    {
      if (!checkRights.HasFlag(CheckRightsEnum.none))
      {
        if (Session.IsClient)
          return Session.Current.Rights.IsAccessExecute(getObjectGuid() + "_" + key, condlst);
        else
        {
          AccessRights rights = CYVETO.MileRio.Security.AccessRightsStack.GetRights(sessionId, getObjectGuid());
          return rights.IsAccessExecute(getObjectGuid() + "_" + key, condlst);
        }
      }
      else
        return true;
    }
    #endregion

    #region Transakce
    /// <summary>
    /// Throws only on a client running in client-server mode.
    /// </summary>
    protected void ClientTransException()
    {
      if (Session.IsClient && Enviroment.BezimClientServer)
        throw new SpatnePouzitiSessionException("Na klientu nelze používat transakce!");
    }
    public virtual void BeginTransaction()
    {
      BeginTransaction(-1);
    }
    /// <summary>
    /// The isolation level is fixed to ReadCommitted. A timeout of zero or less, such as the -1
    /// from the parameterless overload, passes null to the provider.
    /// </summary>
    public virtual void BeginTransaction(int transactionTimeout)
    {
      if (permanentConnection)
      {
        System.Data.IsolationLevel isoLevel = System.Data.IsolationLevel.ReadCommitted;
        ClientTransException();

        int? timeOutParam = null;
        if (transactionTimeout > 0)
          timeOutParam = transactionTimeout;

        CYVETODataProviders.Utils.CYVETODataProviderTranParams transParams = new
          CYVETODataProviders.Utils.CYVETODataProviderTranParams()
        {
          IsolationLevel = (isoLevel ==
            System.Data.IsolationLevel.ReadUncommitted) ? CYVETODataProviders.Utils.CYVETODataProviderTranParams.CYVETOIsolationLevelEnum.ReadUncommited :
            CYVETODataProviders.Utils.CYVETODataProviderTranParams.CYVETOIsolationLevelEnum.ReadCommited,
          ConnectionTimeoutInSec = timeOutParam
        };

        // Begin, commit and rollback are all keyed by SQLObjectName and the session, so they must
        // be called on objects with matching values.
        new CYVETODataProviders.CYVETODataProviderServerOnly(sessionId).BeginTransaction(transParams, this.SQLObjectName);
      }
    }



    public virtual void CommitTransaction()
    {
      if (permanentConnection)
      {
        ClientTransException();
        new CYVETODataProviders.CYVETODataProviderServerOnly(sessionId).CommitTransaction(this.SQLObjectName);
      }
    }
    public virtual void RollbackTransaction()
    {
      if (permanentConnection)
      {
        ClientTransException();
        new CYVETODataProviders.CYVETODataProviderServerOnly(sessionId).RollbackTransaction(this.SQLObjectName);
      }
    }
    #endregion

    #region custom serialization
    /// <summary>
    /// Carries the two non-serialized fields; SetObjectData reads them back by the same positions.
    /// </summary>
    public ArrayList GetObjectData()
    {
      return new ArrayList() { jeToNovyObjekt, serializovanyDataSet };
    }

    public void SetObjectData(ArrayList arrayList)
    {
      jeToNovyObjekt = (bool)arrayList[0];
      serializovanyDataSet = arrayList[1] as SmallBaseObjectUtils.SerializovanyDataSetClass;
    }
    #endregion

    #region metody pro import, export

    /// <summary>
    /// Sets every property whose name is a key in the dictionary, as the dictionary's comparer
    /// matches it, with no type conversion.
    /// </summary>
    public virtual void SetValuesFromImport(Dictionary<string, object> property, string skupina = null)
    {
      PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this);
      IEnumerator enumerator = properties.GetEnumerator();
      while (enumerator.MoveNext())
      {
        string propertyName = ((PropertyDescriptor)enumerator.Current).Name;
        if (property.ContainsKey(propertyName))
        {
          properties[propertyName].SetValue(this, property[propertyName]);
        }
      }
    }

    /// <summary>
    /// Exports writable properties except sessionid, cuzel_id_zadani and lastversion, compared in
    /// lower case. A getter that throws exports null, and values that are access-denied markers are
    /// left out.
    /// </summary>
    public virtual Dictionary<string, object> GetValuesForExportImport(int aktualniOpakovaniSynchronizaceObjektu = 1, string skupina = null)
    {
      Dictionary<string, object> values = new Dictionary<string, object>();
      PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this);

      IEnumerator enumerator = properties.GetEnumerator();
      while (enumerator.MoveNext())
      {
        string propertyName = ((PropertyDescriptor)enumerator.Current).Name;
        if (!properties[propertyName].IsReadOnly && propertyName.ToLower() != "sessionid" && propertyName.ToLower() != "cuzel_id_zadani" && propertyName.ToLower() != "lastversion")
        {
          object hodnota = null;
          try
          {
            hodnota = properties[propertyName].GetValue(this);
          }
          catch 
          {

          }
          bool jeHodnotaHesla = IsAccesDenyProperty(hodnota);
          if (!jeHodnotaHesla)
          {
            values.Add(propertyName, hodnota);
          }

        }
      }

      return values;
    }

    /// <summary>
    /// True when the value is DBString.AccessDeny, or when its ToString() returns the very string
    /// instance of the DBDateTime or DBInt marker.
    /// </summary>
    public static bool IsAccesDenyProperty(object hodnota)
    {
      bool jeHodnotaHesla = hodnota == DBString.AccessDeny;
      if (!jeHodnotaHesla)
        jeHodnotaHesla = hodnota != null && object.ReferenceEquals(hodnota.ToString(), DBDateTime.AccessDeny);
      if (!jeHodnotaHesla)
        jeHodnotaHesla = hodnota != null && object.ReferenceEquals(hodnota.ToString(), DBInt.AccessDeny);
      return jeHodnotaHesla;
    }
    /// <summary>
    /// Exports every object the default LoadToList returns.
    /// </summary>
    public virtual List<SmallBaseObject> GetObjectListForExport(string skupina = null)
    {
      return LoadToList<SmallBaseObject>();
    }

    /// <summary>
    /// Synchronization saves through the normal ServerSave.
    /// </summary>
    public virtual void ServerSaveProSynchronizaci(string skupina = null)
    {
      this.ServerSave();
    }

    /// <summary>
    /// Empty hook for subclasses.
    /// </summary>
    public virtual void SpustAkcePoSynchronizaci(string skupina = null)
    {

    }
    #endregion


    #region IDirectSQL attributes
    /// <summary>
    /// IDirectSQL defaults; this object is passed as IDirectSQL to the provider's save and delete.
    /// </summary>
    [XmlIgnore]
    public virtual bool UkladatPrimoPresSQL
    {
      get { return false; }
    }
    [XmlIgnore]
    public virtual string KompletniDotaz
    {
      get { return null; }
    }
    [XmlIgnore]
    public virtual string ModulProViditelnost
    {
      get { return null; }
    }
    [XmlIgnore]
    public virtual string NazevPropertyProViditelnost
    {
      get { return null; }
    }
    [XmlIgnore]
    public virtual Dictionary<string, string> InsertValuesSQL
    {
      get { return null; }
    }
    [XmlIgnore]
    public virtual List<string> OnlySelectColumns
    {
      get { return null; }
    }
    #endregion

    /// <summary>
    /// Flags are single bits, so they combine. none uses bit 1, which the full check set of 126
    /// does not contain.
    /// </summary>
    public enum CheckRightsEnum
    {
      none = 1,
      Create = 2,
      Other = 4,
      Load = 8,
      Insert = 16,
      Update = 32,
      Delete = 64,
      // Other names callers give the flags: the minimal rights (value 2, as cParametry says) and
      // read/write/new/delete.
      ID = Create,
      Stav = Create,
      Poznamka = Create,
      crRead = Load,
      crWrite = Update,
      crNew = Insert,
      crDelete = Delete,
      // The save check of cIsprofinCommunication: a new record needs Add, an existing one Edit.
      Add = Insert,
      Edit = Update
    }
  }
}

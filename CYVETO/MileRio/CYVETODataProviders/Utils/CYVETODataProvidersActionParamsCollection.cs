/*
 * Keeps a keyed, ordered set of data-provider parameter objects in memory, loaded from an XML
 * file, saved back to it, and reloaded whenever that file changes on disk. The abstract base owns
 * the dictionary, the XML load and save (both under one lock), and the file watcher. Subclasses
 * supply the default file path, the rule that turns alias, server and database name into a
 * dictionary key, and an optional legacy-file migration. The constructor resolves the path, runs
 * the migration, and then loads the file if it exists. The code treats the dictionary's
 * enumeration order as entry order, so reordering and replacement rebuild the dictionary. One
 * subclass holds autologin entries keyed by alias; the other holds connection entries keyed by
 * server and database and allows only one state-server entry and one non-logged-user entry.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Security.AccessControl;
using CYVETO.Sys.Obj;
using CYVETO.Prizpusobeni;
using CYVETO.DBCore.DbSvr;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    /// <summary>
    /// Provides commont services for specialized collection
    /// </summary>
    /// <typeparam name="T">Type of child objects</typeparam>
    public abstract class CYVETODataProvidersActionParamsCollectionBase<T> where T:CYVETODataProviderActionParamsBase
    {
        /// <summary>
        /// Keyed by each entry's ID. Null stands for "no entries": Add creates it on demand, All
        /// returns null, and GetDefault throws.
        /// </summary>
        protected Dictionary<string,T> dicCYVETODataProviderActionParams;

        #region ReadWriteXML

        /// <summary>
        /// Serializes LoadFromXml and WriteToXml, so a reload started by the watcher cannot overlap
        /// a save.
        /// </summary>
        private object readWriteXML_locker = new object();
        /// <summary>
        /// Created by the first successful load and reused afterwards; WriteToXml switches it off
        /// while writing so a save does not trigger its own reload.
        /// </summary>
        FileSystemWatcher configFileNameWatcher = null;
              
        /// <summary>
        /// Path used by every load and save; set by the constructor or through ConfigFileName.
        /// </summary>
        string configFileName = null;

        #endregion ReadWriteXML

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="configFileName">Optional parameter, is considered when it's not null</param>
        public CYVETODataProvidersActionParamsCollectionBase(string configFileName = null)
        {
            // A null or empty argument falls back to the subclass default, which is a fixed file
            // name in the application directory.
            if (string.IsNullOrEmpty(configFileName))
                this.configFileName = _configFileName;
            else
                this.configFileName = configFileName;

            // Migration runs before the existence check because it may delete the current file or
            // create it from a legacy one.
            convertOldConfig();

            // With no file the collection stays in its null, empty state rather than failing.
            if (File.Exists(this.configFileName))
                LoadFromXml();
        }

        /// <summary>
        /// Removes all parameters
        /// </summary>
        public void Clear()
        {
            // Returns the collection to the same null state as before any load; the next Add
            // creates a fresh dictionary.
            dicCYVETODataProviderActionParams = null;
        }

        
        /// <summary>
        /// Allow to add new parameters
        /// </summary>
        /// <param name="parameters"></param>
        public void Add(T parameters)
        {
            // The duplicate check only matters for an existing dictionary, because a new one
            // cannot already hold the ID. A duplicate ID throws rather than replacing the entry.
            if (dicCYVETODataProviderActionParams == null)
                dicCYVETODataProviderActionParams = new Dictionary<string, T>();
            else if (dicCYVETODataProviderActionParams.ContainsKey(parameters.ID))
                throw new Exception("Settings for " + parameters.Description + " already exists in collection.");

            lock (dicCYVETODataProviderActionParams)
            {
                dicCYVETODataProviderActionParams.Add(parameters.ID, parameters);
            }
        }

        /// <summary>
        /// Snapshot array in dictionary order, or null rather than an empty array when nothing is
        /// loaded.
        /// </summary>
        public T[] All
        {
            get
            {
                T[] retVal = null;

                if (dicCYVETODataProviderActionParams != null)
                {
                    retVal = new T[dicCYVETODataProviderActionParams.Values.Count];
                    dicCYVETODataProviderActionParams.Values.CopyTo(retVal, 0);   
                }

                return retVal;
            }
        }


        /// <summary>
        /// Get indexed property for specified alias
        /// </summary>
        /// <param name="alias">Alias value</param>
        protected T get(string alias = null, string dbServerName = null, string dbName = null)
        {

            // The subclass decides which of the three arguments form the key, so the unused
            // arguments may be null.
            string dkey = getDictionaryKey(alias, dbServerName, dbName);

            // Throws when the key is missing or the collection is null, so the indexer below never
            // sees an absent key.
            checkExists(dkey, true);

            return dicCYVETODataProviderActionParams[dkey];
        }

        /// <summary>
        /// Must produce the same string that entries are stored under as their ID; otherwise get,
        /// remove and exists miss.
        /// </summary>
        protected abstract string getDictionaryKey(string alias, string dbServerName, string dbName);

        /// <summary>
        /// First entry in enumeration order, which MoveUp and MoveDown control. Throws on a null or
        /// empty collection.
        /// </summary>
        public T GetDefault()
        {
            if (dicCYVETODataProviderActionParams == null || dicCYVETODataProviderActionParams.Count == 0)
                throw new Exception("collection is empty");

            T retVal = null;

            // Reads only the first pair and leaves the loop at once.
            foreach (KeyValuePair<string, T> kvp in dicCYVETODataProviderActionParams)
            {
                retVal = kvp.Value;
                break;
            }

            return retVal;

        }

        protected void remove(string alias = null, string dbServerName=null, string dbName = null)
        {
            string dkey = getDictionaryKey(alias, dbServerName, dbName);    
            
            checkExists(dkey, true);
            
            lock (dicCYVETODataProviderActionParams)
            {
                dicCYVETODataProviderActionParams.Remove(dkey);
            }
        }

        /// <summary>
        /// Same key lookup as get, but a missing key or a null collection yields false instead of
        /// an exception.
        /// </summary>
        protected bool exists(string alias = null, string dbServerName = null, string dbName = null)
        {
            string dkey = getDictionaryKey(alias, dbServerName, dbName);
            
            return checkExists(dkey, false);

        }


        /// <summary>
        /// Shared existence test. With throwExceptionIfNotExists it turns absence into an exception
        /// that names the key.
        /// </summary>
        private bool checkExists(string dkey, bool throwExceptionIfNotExists)
        {
            bool retVal = (dicCYVETODataProviderActionParams != null) && dicCYVETODataProviderActionParams.ContainsKey(dkey);

            if ( (throwExceptionIfNotExists==true) && (retVal == false) )
                throw new Exception("Settings does not exists (" + dkey +").");

            return retVal;
        }
        
        
        /// <summary>
        /// Update old setting to new ones
        /// </summary>
        /// <param name="newConfig">New data</param>
        /// <param name="oldConfig">Old configuration setting</param>
        public void UpdateConfig(T newConfig, T oldConfig)
        {
            // Replaces oldConfig at its current position; newConfig may carry a different ID, and
            // Add throws if that ID matches another existing key.
            if (oldConfig == null)
                throw new Exception("oldConfig cannot be null");

            if (dicCYVETODataProviderActionParams == null || !dicCYVETODataProviderActionParams.ContainsKey(oldConfig.ID))
                throw new Exception("oldConfig was not found");

            //we cannot update dictionary members, due to unknown position in Dictionary...
            //so we have to read the collection and update the Dictionary.
            Dictionary<string, T> dicOld = dicCYVETODataProviderActionParams;
            // Copying into a new dictionary in the old order keeps the replacement in place. For
            // example, with A, B, C and B replaced by D, the collection enumerates A, D, C.
            dicCYVETODataProviderActionParams = new Dictionary<string, T>();

            foreach (KeyValuePair<string, T> kvp in dicOld)
            {
                if (kvp.Key == oldConfig.ID)
                    dicCYVETODataProviderActionParams.Add(newConfig.ID, newConfig);
                else
                    dicCYVETODataProviderActionParams.Add(kvp.Key, kvp.Value);
            }
        }

        public bool MoveUp(T parameters)
        {
            return moveUpDown(parameters, true);
        }

        public bool MoveDown(T parameters)
        {
            return moveUpDown(parameters, false);
        }

        private bool moveUpDown(T parameters, bool up)
        {
            bool retVal = false;

            if (dicCYVETODataProviderActionParams != null && dicCYVETODataProviderActionParams.Count > 0)
            {
                // Works on a list copy to shift one position. For example, with [A, B, C],
                // MoveUp(C) finds index 2, removes C to leave [A, B], then inserts it at 1 to give
                // [A, C, B].
                List<T> ltmp = new List<T>(dicCYVETODataProviderActionParams.Values);
                int ind = ltmp.IndexOf(parameters);

                // Moving up needs a predecessor and moving down needs a successor; otherwise
                // nothing changes and false is returned.
                if ((up && ind > 0) || (!up && ind < ltmp.Count - 1))
                {
                    ltmp.Remove(parameters);
                    ltmp.Insert(ind + (up ? -1 : 1), parameters);

                    // Re-adding in list order makes the dictionary enumerate in the new order. The
                    // items came from this dictionary, so Add's duplicate check does not fire.
                    dicCYVETODataProviderActionParams.Clear();

                    foreach (T item in ltmp)
                        Add(item);

                    retVal = true;
                }
            }

            return retVal;
        }

        

        /// <summary>
        /// Called from the base constructor. Derived field initializers have already run at that
        /// point, so subclass flags are set, but derived constructor bodies have not run yet.
        /// </summary>
        protected virtual void convertOldConfig()
        {

        }

        #region ReadWriteXML

        /// <summary>
        /// Deserializes the whole file as a List&lt;T&gt; and swaps in a new dictionary only after
        /// every item passes the duplicate check. An empty list sets the collection to null. It
        /// then starts watching the file and raises the application-wide DB-config-changed
        /// notification.
        /// </summary>
        public virtual void LoadFromXml()
        {
            lock (readWriteXML_locker)
            {
                // Opens the file read-only but shares read and write access, so another writer can
                // keep the file open during a reload.
                using (FileStream fsXmlSource = new FileStream(configFileName, FileMode.Open, FileSystemRights.Read, FileShare.ReadWrite, 8, FileOptions.None))
                {
                    try
                    {

                        XmlSerializer serializer = new XmlSerializer(typeof(List<T>));

                        XmlReaderSettings readerSettings = new XmlReaderSettings();
                        // The reader rejects documents that contain a DTD and resolves no external
                        // resources.
                        readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                        readerSettings.XmlResolver = null;

                        List<T> ltmp;
                        using (XmlReader reader = XmlReader.Create(fsXmlSource, readerSettings))
                        {
                            ltmp = (List<T>)serializer.Deserialize(reader);
                        }

                        if (ltmp != null && ltmp.Count > 0)
                        {
                            Dictionary<string, T> dicNew = new Dictionary<string, T>();

                            foreach (T item in ltmp)
                            {
                                // A repeated ID throws before the live dictionary is touched, so
                                // the entries from the previous load stay.
                                if (dicNew.ContainsKey(item.ID))
                                    throw new Exception("Settings for " + item.Description + " are defined multiple times in config file.");
                                dicNew.Add(item.ID, item);
                            }

                            dicCYVETODataProviderActionParams = dicNew;
                        }
                        else
                            dicCYVETODataProviderActionParams = null;

                        // The watcher is created only once. A path with no directory part gets no
                        // watcher at all.
                        if (configFileNameWatcher == null)
                        {
                            string directory = Path.GetDirectoryName(configFileName);
                            if (!string.IsNullOrEmpty(directory))
                            {
                                configFileNameWatcher = new FileSystemWatcher(directory, Path.GetFileName(configFileName));
                                // Every change event reloads through configFileName_Changed; the
                                // lock in LoadFromXml orders this against saves.
                                configFileNameWatcher.Changed += new FileSystemEventHandler(configFileName_Changed);
                                configFileNameWatcher.EnableRaisingEvents = true;
                                configFileNameWatcher.IncludeSubdirectories = false;
                            }
                        }

                        // Raised after every successful load, including reloads from the watcher.
                        CYVETOAplication.Instance.RaiseDBConfigChanged();

                    }
                    finally
                    {
                        fsXmlSource.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Exceptions are swallowed, so a failed reload keeps the entries from the last good load
        /// and the event handler never throws.
        /// </summary>
        void configFileName_Changed(object sender, FileSystemEventArgs e)
        {
            try
            {
                LoadFromXml();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves the current values in enumeration order, so reordering persists; an empty
        /// collection writes an empty list. The directory is created before the lock is taken.
        /// </summary>
        public void WriteToXml()
        {
            string directory = Path.GetDirectoryName(configFileName);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            lock (readWriteXML_locker)
            {
                List<T> ltmp = new List<T>();

                if (dicCYVETODataProviderActionParams != null && dicCYVETODataProviderActionParams.Count > 0)
                    ltmp.AddRange(dicCYVETODataProviderActionParams.Values);

                // FileMode.Create truncates any existing file.
                using (FileStream fsXmlSource = new FileStream(configFileName, FileMode.Create, FileAccess.Write))
                {
                    try
                    {
                        // Disabled before serializing; the nested finally re-enables the watcher
                        // even when serialization or Close throws.
                        if (configFileNameWatcher != null)
                            configFileNameWatcher.EnableRaisingEvents = false;

                        XmlSerializer serializer = new XmlSerializer(typeof(List<T>));

                        serializer.Serialize(fsXmlSource, ltmp);
                    }
                    finally
                    {
                        try
                        {
                            fsXmlSource.Close();
                        }
                        finally
                        {
                            if (configFileNameWatcher != null)
                                configFileNameWatcher.EnableRaisingEvents = true;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Default path that the constructor uses when it is given no path.
        /// </summary>
        protected abstract string _configFileName
        {
            get;
        }

        /// <summary>
        /// Changing the path affects later loads and saves only; an existing watcher keeps watching
        /// the old file.
        /// </summary>
        public string ConfigFileName
        {
            get
            {
                return configFileName;
            }
            set
            {
                configFileName = value;
            }
        }

        #endregion ReadWriteXML

    }

    /// <summary>
    /// Manage CYVETO custom autologin settings
    /// </summary>
    public class CYVETODataProvidersAutologinParamsCollection : CYVETODataProvidersActionParamsCollectionBase<CYVETODataProviderAutoLoginParams>
    {
        protected override string _configFileName
        {
            get
            {
                return Path.Combine(CYVETO.Sys.SharedFramework.GetAppPath(),"SSWAL.config.xml");
            }
        }

        /// <summary>
        /// Gets existing CYVETO autologin settings
        /// </summary>
        /// <param name="alias">Setting name</param>
        /// <returns>Valid settings object</returns>
        public CYVETODataProviderAutoLoginParams Get(string alias)
        {
            // Autologin entries are keyed by alias alone; getDictionaryKey ignores the server and
            // database arguments.
            string dkey = alias;
            return get(dkey);
        }

        public void Remove(string alias)
        {
            string dkey = alias;
            remove(dkey);
        }

        public bool Exists(string alias)
        {
            string dkey = alias;
            return exists(dkey);
        }

        protected override string getDictionaryKey(string alias, string dbServerName, string dbName)
        {
            return alias;
        }

        /// <summary>
        /// Allow to user to convert old configuration
        /// </summary>
        protected override void convertOldConfig()
        {
            convertALConfig();
        }

        /// <summary>
        /// Makes the migration run once per instance; each new collection repeats the checks.
        /// </summary>
        private bool convertALConfig_virgin = true;
        void convertALConfig()
        {
            if (convertALConfig_virgin)
            {
                convertALConfig_virgin = false;

                // A current-format file created before a fixed cutoff date is deleted, so the step
                // below can rebuild it from the legacy file.
                if (File.Exists(this.ConfigFileName))
                {
                    FileInfo fi = new FileInfo(ConfigFileName);
                    if (fi.CreationTime < new DateTime(2010, 5, 20))
                        fi.Delete();
                }

                // Migration happens only when the current file is absent and a legacy file exists.
                // The legacy path is the current path with the file name swapped by string
                // replacement.
                if (!File.Exists(this.ConfigFileName) && File.Exists(this.ConfigFileName.Replace("SSWAL.config.xml", "SSWALConfig.xml")))
                {
                    ConfigALContainer configALContainer = new ConfigALContainer();
                    ALConfig alConfig = new ALConfig(configALContainer);
                    alConfig.ConfigFileName = this.ConfigFileName.Replace("SSWAL.config.xml", "SSWALConfig.xml");
                    alConfig.Read();
                    configALContainer = alConfig.ConfigCollection;

                    Clear();
                    foreach (CYVETO.Sys.Obj.Config ssconfig in configALContainer.ConfigList)
                    {
                        CYVETODataProviderAutoLoginParams item = new CYVETODataProviderAutoLoginParams();
                        item.Alias = ssconfig.UserAlias;
                        item.CryptedPassword = ssconfig.CryptedPassword;
                        item.DBName = ssconfig.DBName;
                        item.DBServerName = ssconfig.DBServer;
                        item.UserName = ssconfig.UserName;
                        // A repeated alias in the legacy data throws here, which stops the
                        // migration before anything is written.
                        Add(item);
                    }

                    // Writing creates the current file, so the constructor's existence check then
                    // loads the migrated entries back.
                    WriteToXml();
                }
            }
        }
    }

    /// <summary>
    /// Manage CYVETO custom database connection settings
    /// </summary>
    public class CYVETODataProvidersConnectionParamsCollection : CYVETODataProvidersActionParamsCollectionBase<CYVETODataProviderConnectionParams>
    {
        protected override string _configFileName
        {
            get
            {
                return Path.Combine(CYVETO.Sys.SharedFramework.GetAppPath(),"CYVETODb.config.xml");
            }
        }

        /// <summary>
        /// Loads configuration from XML file
        /// </summary>
        public override void LoadFromXml()
        {
            // After the base load, counts the flagged entries. If more than one entry has
            // StateServer or UseForNonLoggedUsers, it clears all entries and throws. For example,
            // two state-server entries give counts 2 and 0, so the collection ends empty.
            base.LoadFromXml();

            byte cnt_StateServer = 0, cnt_NonLoggedUsers = 0;

            if (dicCYVETODataProviderActionParams != null && dicCYVETODataProviderActionParams.Count > 0)
            {
                foreach (KeyValuePair<string, CYVETODataProviderConnectionParams> kvp in dicCYVETODataProviderActionParams)
                {
                    if (kvp.Value.StateServer)
                        cnt_StateServer++;

                    if (kvp.Value.UseForNonLoggedUsers)
                        cnt_NonLoggedUsers++;
                }

                if (cnt_StateServer > 1 || cnt_NonLoggedUsers > 1)
                {
                    Clear();
                    throw new Exception("Settings for stateServer (" + cnt_StateServer + "x) or useForNonLoggedUsers (" + cnt_NonLoggedUsers + ") are defined multiple times in config file.");
                }
            }
        }

        public CYVETODataProviderConnectionParams Get(string dbServerName, string dbName)
        {
            // Connection entries are keyed by server and database through
            // GetCYVETOProviderIdentifier; alias plays no part.
            return get(null, dbServerName, dbName);
        }

        public void Remove(string dbServerName, string dbName)
        {
            remove(null, dbServerName, dbName);
        }

        public bool Exists(string dbServerName, string dbName)
        {
            return exists(null, dbServerName, dbName);
        }

        protected override string getDictionaryKey(string alias , string dbServerName, string dbName)
        {
            return CYVETODataProviderConnectionParams.GetCYVETOProviderIdentifier(dbServerName, dbName);
        }

        /// <summary>
        /// Get settings with stateServer Flag.
        /// </summary>
        /// <returns></returns>
        public CYVETODataProviderConnectionParams GetStateServerSettings()
        {
            // Returns the first entry with StateServer set, or null. A load from file leaves at
            // most one such entry.
            CYVETODataProviderConnectionParams retVal = null;
                        
            if (dicCYVETODataProviderActionParams != null && dicCYVETODataProviderActionParams.Count > 0)
            {
                foreach (KeyValuePair<string, CYVETODataProviderConnectionParams> kvp in dicCYVETODataProviderActionParams)
                {
                    if (kvp.Value.StateServer)
                    {
                        retVal = kvp.Value;
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Get settings with useForNonLoggedUsers Flag.
        /// </summary>
        /// <returns></returns>
        public CYVETODataProviderConnectionParams GetNonLoggedUsersSettings()
        {
            // Returns the first entry with UseForNonLoggedUsers set, or null, following the same
            // single-entry rule as GetStateServerSettings.
            CYVETODataProviderConnectionParams retVal = null;

            if (dicCYVETODataProviderActionParams != null && dicCYVETODataProviderActionParams.Count > 0)
            {
                foreach (KeyValuePair<string, CYVETODataProviderConnectionParams> kvp in dicCYVETODataProviderActionParams)
                {
                    if (kvp.Value.UseForNonLoggedUsers)
                    {
                        retVal = kvp.Value;
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Collection of predefined database connections
        /// </summary>
        public SessionConnectInfoCollection GetDBNames()
        {
            // Null when there are no entries; otherwise each entry is added under its Alias with
            // its server, database and both flags.
            SessionConnectInfoCollection retVal = null;

            if (dicCYVETODataProviderActionParams != null && dicCYVETODataProviderActionParams.Count > 0)
            {
                retVal = new SessionConnectInfoCollection();
                foreach (KeyValuePair<string, CYVETODataProviderConnectionParams> kvp in dicCYVETODataProviderActionParams)
                    retVal.Add(kvp.Value.Alias, new SessionConnectPublicInfo(kvp.Value.DBServerName, kvp.Value.DBName, kvp.Value.StateServer, kvp.Value.UseForNonLoggedUsers));
            }

            return retVal;
        }

        /// <summary>
        /// Allow to user to convert old configuration
        /// </summary>
        protected override void convertOldConfig()
        {
            convertDBConfig();
        }

        /// <summary>
        /// Makes the migration run once per instance, as in the autologin collection.
        /// </summary>
        private bool convertDBConfig_virgin = true;
        void convertDBConfig()
        {
            if (convertDBConfig_virgin)
            {
                convertDBConfig_virgin = false;

                if (File.Exists(this.ConfigFileName))
                {
                    FileInfo fi = new FileInfo(ConfigFileName);
                    if (fi.CreationTime < new DateTime(2010, 5, 20))
                        fi.Delete();
                }

                // Same rule as the autologin migration: the current file must be absent and the
                // legacy file must exist.
                if (!File.Exists(this.ConfigFileName) && File.Exists(this.ConfigFileName.Replace("CYVETODb.config.xml", "CYVETODbConfig.xml")))
                {
                    ConfigObjContainer configALContainer = new ConfigObjContainer();
                    DBConfig alConfig = new DBConfig(configALContainer);
                    alConfig.ConfigFileName = this.ConfigFileName.Replace("CYVETODb.config.xml", "CYVETODbConfig.xml");
                    alConfig.Read();
                    configALContainer = alConfig.ConfigCollection;

                    Clear();
                    foreach (CYVETO.DBCore.DbSvr.Config ssconfig in configALContainer.ConfigList)
                    {
                        CYVETODataProviderConnectionParams item = new CYVETODataProviderConnectionParams();

                        item.Alias = ssconfig.DBAlias;
                        item.ConnectionReset = ssconfig.ConnReset;
                        item.CryptedPassword = ssconfig.CryptedPassword;
                        string tmpPass = item.Password;
                        item.DBName = ssconfig.DBName;
                        item.DBServerName = ssconfig.DBServer;
                        item.UserName = ssconfig.UserName;
                        // Legacy entries always get the dotNet provider type, with the
                        // non-logged-users and Windows-authentication flags off.
                        item.CYVETODataProviderType = CYVETODataProviderConnectionParams.CYVETODataProviderTypeEnum.dotNet;
                        item.StateServer = ssconfig.StateServer;
                        item.DBDataProviderName = ssconfig.AppName;
                        // If Convert.ToInt32 cannot convert a legacy timeout, it throws and the
                        // migration stops before anything is written.
                        item.ConnectionTimeoutInSec = Convert.ToInt32(ssconfig.ConnTimeOut);
                        item.RequestTimeoutInSec = Convert.ToInt32(ssconfig.CommandTimeOut);
                        item.UseForNonLoggedUsers = false;
                        item.UseWindowsAuthentication = false;

                        Add(item);
                    }

                    // Creates the current file from the migrated entries, so the constructor loads
                    // them right after.
                    WriteToXml();
                }
            }
        }
    }
}

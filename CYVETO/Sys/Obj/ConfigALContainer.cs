/*
 * Holds user profiles (Config objects) in an ordered list that serializes as UserConfigList, with
 * one UserConfig element per profile. Lookups search the list for a matching UserAlias: GetConfig
 * and GetUserProfile throw when nothing matches, while IsConfigExist returns false. Reordering and
 * replacement work on list positions, so entries keep the order in which they were added.
 */
using System;
using System.Collections;
using System.Xml.Serialization;


namespace CYVETO.Sys.Obj
{
	/// <summary>
	/// Container of user configuration settings
	/// </summary>
	[ XmlInclude(typeof(Config)) ]
	[ XmlRoot("UserConfigList") ]
	public class ConfigALContainer
	{
		/// <summary>
		/// Untyped list that XmlSerializer fills through ConfigList; the typed accessors cast each
		/// entry back to Config.
		/// </summary>
		ArrayList configList;

		/// <summary>
		/// There is no setter, so XmlSerializer adds deserialized elements to the list the
		/// constructor created.
		/// </summary>
		[XmlElement("UserConfig")]
		public ArrayList ConfigList
		{
			get
			{
				return configList;
			}
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public ConfigALContainer()
		{
			configList = new ArrayList();
		}

		public Config this[int index]
		{
			get
			{
				return (Config)configList[index];
			}
		}

		public int Count
		{
			get
			{
				return configList.Count;
			}
		}

		public void AddConfig(Config config)
		{
			configList.Add(config);
		}

		/// <summary>
		/// Object-typed overload that casts to Config, so a non-Config argument throws
		/// InvalidCastException.
		/// </summary>
		public void Add(object config)
		{
			AddConfig((Config)config);
		}

		/// <summary>
		/// Replaces old settings with new ones at the same position
		/// </summary>
		public void UpdateConfig(Config newConfig, Config oldConfig)
		{
			// The old entry is removed first, so keeping its own alias is allowed. If the alias
			// clashes with another profile, the old entry goes back to its index and the call
			// throws. For example, with [A, B], renaming B to A reinserts B at 1 and throws.
			int index = configList.IndexOf(oldConfig);
			configList.Remove(oldConfig);
			if (IsConfigExist(newConfig.UserAlias))
			{
				configList.Insert(index, oldConfig);
				throw new ArgumentException("Uživatelský profil " + newConfig.UserAlias + " pro uživatele  již v seznamu existuje.");
			}
			configList.Insert(index, newConfig);
		}

		public bool MoveUp(Config config)
		{
			bool retVal = false;
			int index = configList.IndexOf(config);
			// For example, with [A, B, C], MoveUp(B) finds index 1, removes B, and inserts it at 0
			// to give [B, A, C].
			if (index > 0)
			{
				configList.Remove(config);
				configList.Insert(index - 1, config);
				retVal = true;
			}
			return retVal;
		}

		public bool MoveDown(Config config)
		{
			bool retVal = false;
			int index = configList.IndexOf(config);
			if (index < configList.Count - 1)
			{
				configList.Remove(config);
				configList.Insert(index + 1, config);
				retVal = true;
			}
			return retVal;
		}

		public void RemoveConfig(Config config)
		{
			configList.Remove(config);
		}

		public void Remove(object config)
		{
			RemoveConfig((Config)config);
		}

		public void Clear()
		{
			configList.Clear();
		}

		public string GetUserAlias(int index)
		{
			Config config = (Config)configList[index];
			return config.UserAlias;
		}

		public string GetDBServer(int index)
		{
			Config config = (Config)configList[index];
			return config.DBServer;
		}

		public string GetDBName(int index)
		{
			Config config = (Config)configList[index];
			return config.DBName;
		}

		/// <summary>
		/// Returns settings for specified user alias
		/// </summary>
		public Config GetConfig(string userAlias)
		{
			Config retVal = null;
			foreach (Config config in configList)
			{
				if (config.UserAlias == userAlias)
				{
					retVal = config;
					break;
				}
			}
			if (retVal == null)
				throw new ArgumentException("Uživatelský profil " + userAlias + " v konfiguračním souboru neexistuje.");
			return retVal;
		}

		/// <summary>
		/// Returns user name and fills connection data of specified user alias
		/// </summary>
		public string GetUserProfile(string userAlias, ref string dbServer, ref string dbName, ref string passwd)
		{
			// Fills the ref arguments from the first profile whose alias matches; passwd receives
			// the decrypted Password.
			string retVal = null;
			foreach (Config config in configList)
			{
				if (config.UserAlias == userAlias)
				{
					retVal = config.UserName;
					dbServer = config.DBServer;
					dbName = config.DBName;
					passwd = config.Password;
					break;
				}
			}
			if (retVal == null)
				throw new ArgumentException("Uživatelský profil " + userAlias + " v konfiguračním souboru neexistuje.");
			return retVal;
		}

		public bool IsConfigExist(string userAlias)
		{
			bool retVal = false;
			foreach (Config config in configList)
			{
				if (config.UserAlias == userAlias)
				{
					retVal = true;
					break;
				}
			}
			return retVal;
		}
	}
}

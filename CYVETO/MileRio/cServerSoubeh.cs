/*
 * Keeps a process-wide, in-memory table of which login has which object open, so overlapping opens
 * of one objektID can be listed. A single lazily created instance holds a DataTable behind a
 * DataView sorted by uid. PridejZaznam adds a row under a new GUID and returns it, and
 * OdeberZaznam removes the row by that uid. SeznamSoubehu first deletes rows older than one hour,
 * then returns copies of the rows for one objektID. Each of these three methods locks the DataView
 * while it works.
 */
using System;
using System.Data;

namespace CYVETO.MileRio
{
	/// <summary>
	/// Singleton, který spravuje seznam otevřených objektů.
	/// </summary>
	internal class cServerSoubeh :cBaseForSingltOn
	{
		private static cServerSoubeh instance;
		private DataView seznamObjektu;

		#region Konstruktory

		private cServerSoubeh()
		{
			vytvorSeznamObjektu();
		}

		#endregion Konstruktory

		#region Vlastnosti

		public static cServerSoubeh Instance
		{
			get
			{
				// Checked again inside the lock on the type, so two threads racing on the first
				// access create only one instance.
				if (instance == null)
				{
					lock (typeof(cServerSoubeh))
					{
						if (instance == null) instance = new cServerSoubeh();
					}
				}
				return instance;
			}
		}

		#endregion Vlastnosti

		#region Předefinované metody

		/// <summary>
		/// Instanci této třídy chci, aby byla stále na webserveru.
		/// </summary>
		public override object InitializeLifetimeService() { return null; }

		#endregion Předefinované metody

		#region Vlastní metody

		private void vytvorSeznamObjektu()
		{
			if (seznamObjektu == null)
			{
				lock (this)
				{
					if (seznamObjektu == null)
					{
						System.Data.DataTable tabulka = new System.Data.DataTable();
						tabulka.Columns.Add("uid");
						tabulka.Columns.Add("objektID");
						tabulka.Columns.Add("loginName");
						tabulka.Columns.Add("vlozeno", typeof(DateTime));
						seznamObjektu = new DataView(tabulka);
						// Sorting by uid is what lets FindRows in OdeberZaznam search by uid.
						seznamObjektu.Sort = "uid";
					}
				}
			}
		}

		public string PridejZaznam(string objektID, string loginName)
		{
			string uid = null;
			lock (seznamObjektu)
			{
				DataRow row = seznamObjektu.Table.NewRow();
				row["uid"] = System.Guid.NewGuid().ToString();
				row["objektID"] = objektID;
				row["loginName"] = loginName;
				// This time is what procistiTabulku later compares against to expire rows.
				row["vlozeno"] = Enviroment.ServerInfo.Now;
				uid = row["uid"].ToString();
				seznamObjektu.Table.Rows.Add(row);
			}
			return uid;
		}

		/// <summary>
		/// Metoda odebere z tabuky uid, podle kterého najde.
		/// V případě, že tabulk neobsahoje toto uid, metoda se nic nestane.
		/// </summary>
		/// <param name="uid">jednoznačný identifikátor v tabulce</param>
		public void OdeberZaznam(string uid)
		{
			lock (seznamObjektu)
			{
				DataRowView[] rows = seznamObjektu.FindRows(uid);
				// A row is removed only when exactly one row matches; an unknown uid does nothing.
				if (rows.Length == 1) seznamObjektu.Table.Rows.Remove(rows[0].Row);
			}
		}

		public DataTable SeznamSoubehu(string objektID)
		{
			System.Data.DataTable seznam = null;
			lock (seznamObjektu)
			{
				procistiTabulku();
				// Single quotes are doubled so an objektID containing ' matches literally, and
				// null is searched as "".
				DataRow[] select = seznamObjektu.Table.Select(string.Format(" objektID='{0}' ", (objektID ?? "").Replace("'", "''")));
				// Returns null rather than an empty table when nothing matches. Clone copies only
				// the schema, and ImportRow copies the rows, so the caller never holds the shared
				// rows.
				if (select.Length > 0)
				{
					seznam = seznamObjektu.Table.Clone();
					foreach (DataRow row in select)
						seznam.ImportRow(row);
				}
			}
			return seznam;
		}

		private void procistiTabulku()
		{
			// Rows are expired only here, when SeznamSoubehu runs; adding and removing rows never
			// prunes.
			DateTime hraniceProPremazani = Enviroment.ServerInfo.Now.AddHours(-1);
			DataRow[] selectProSmazani = seznamObjektu.Table.Select(string.Format(" vlozeno<'{0}' ", hraniceProPremazani));
			if (selectProSmazani != null)
				foreach (DataRow row in selectProSmazani)
					seznamObjektu.Table.Rows.Remove(row);
		}

		#endregion Vlastní metody
	}
}

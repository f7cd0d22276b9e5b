/*
 * Represents one record of the _eKodyProgramHarmonogram SQL object and is built on
 * cIsprofinAkceCommunication rather than cIsprofinCommunication. ServerLoad pulls the first row
 * from LoadDataset and copies id plus ten columns into fields. ServerSave copies the same ten
 * fields into the first row of a FillEmpty dataset and submits it with SaveDataSet. Every field is
 * reached only through a property that checks read or write permission for its column name.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Ciselniky.Old
{
	[Serializable]
	public class cKodyProgramHarmonogram : cIsprofinAkceCommunication
	{
		public override string SQLObjectName
		{
			get { return "_eKodyProgramHarmonogram"; }
		}

		/// <summary>
		/// Rows are taken by position and columns by name. An empty result throws at Rows[0]. A
		/// renamed column throws ArgumentException part way through, leaving the fields before it
		/// already assigned and the later ones untouched.
		/// </summary>
		public override void ServerLoad(string Guid)
		{
			DataSet tabDataSet = LoadDataset(Guid);
			this.ID = tabDataSet.Tables[0].Rows[0]["id"].ToString();

			kodRadku = tabDataSet.Tables[0].Rows[0]["kodRadku"].ToString();
			// urovenHierarchie is a DBInt, and systemovy and opakovatelny are DBBool, yet all of
			// them receive the column's ToString text. The value must survive those types' string
			// conversion; for example, an integer column holding 2 arrives as "2".
			urovenHierarchie = tabDataSet.Tables[0].Rows[0]["urovenHierarchie"].ToString();
			popisRadku = tabDataSet.Tables[0].Rows[0]["popisRadku"].ToString();
			typ = tabDataSet.Tables[0].Rows[0]["typ"].ToString();
			typ2 = tabDataSet.Tables[0].Rows[0]["typ2"].ToString();
			systemovy = tabDataSet.Tables[0].Rows[0]["systemovy"].ToString();
			opakovatelny = tabDataSet.Tables[0].Rows[0]["opakovatelny"].ToString();
			eKodyOrgZarazeni_id = tabDataSet.Tables[0].Rows[0]["eKodyOrgZarazeni_id"].ToString();
			platnostOd = tabDataSet.Tables[0].Rows[0]["platnostOd"].ToString();
			platnostDo = tabDataSet.Tables[0].Rows[0]["platnostDo"].ToString();
		}

		public override void ServerSave()
		{
			// Only the first row is filled, so one call saves exactly one record.
			DataSet tabDataSet = FillEmpty();
			DataRow row = tabDataSet.Tables[0].Rows[0];

			row["kodRadku"] = kodRadku.Value;
			row["urovenHierarchie"] = urovenHierarchie.Value;
			row["popisRadku"] = popisRadku.Value;
			row["typ"] = typ.Value;
			row["typ2"] = typ2.Value;
			row["systemovy"] = systemovy.Value;
			row["opakovatelny"] = opakovatelny.Value;
			row["eKodyOrgZarazeni_id"] = eKodyOrgZarazeni_id.Value;
			row["platnostOd"] = platnostOd.Value;
			row["platnostDo"] = platnostDo.Value;

			this.SaveDataSet(tabDataSet);
		}

		public cKodyProgramHarmonogram(DBGuid sId) : base(sId) {}
		#region Variables
		private DBString kodRadku;
		/// <summary>
		/// The field types decide what Value yields in ServerSave. Changing a type here changes
		/// what is written to the matching column.
		/// </summary>
		private DBInt urovenHierarchie;
		private DBString popisRadku;
		private DBString typ;
		private DBString typ2;
		private DBBool systemovy;
		private DBBool opakovatelny;
		private DBGuid eKodyOrgZarazeni_id;
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;

		#endregion
		#region Properties
		/// <summary>
		/// All properties follow this pattern. A read returns the field only when IsAccessRead
		/// allows the column; otherwise it returns the type's AccessDeny value. A write is silently
		/// ignored when IsAccessWrite refuses.
		/// </summary>
		public DBString KodRadku
		{
			get
			{
				if (IsAccessRead("kodRadku")) return kodRadku;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("kodRadku")) kodRadku = value;
			}
		}
		
		public DBInt UrovenHierarchie
		{
			get
			{
				if (IsAccessRead("urovenHierarchie")) return urovenHierarchie;
				else return DBInt.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("urovenHierarchie")) urovenHierarchie = value;
			}
		}
		
		public DBString PopisRadku
		{
			get
			{
				if (IsAccessRead("popisRadku")) return popisRadku;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("popisRadku")) popisRadku = value;
			}
		}
		
		public DBString Typ
		{
			get
			{
				if (IsAccessRead("typ")) return typ;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("typ")) typ = value;
			}
		}
		
		public DBString Typ2
		{
			get
			{
				if (IsAccessRead("typ2")) return typ2;
				else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("typ2")) typ2 = value;
			}
		}
		
		public DBBool Systemovy
		{
			get
			{
				if (IsAccessRead("systemovy")) return systemovy;
				else return DBBool.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("systemovy")) systemovy = value;
			}
		}
		
		public DBBool Opakovatelny
		{
			get
			{
				if (IsAccessRead("opakovatelny")) return opakovatelny;
				else return DBBool.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("opakovatelny")) opakovatelny = value;
			}
		}
		
		public DBGuid EKodyOrgZarazeni_id
		{
			get
			{
				if (IsAccessRead("eKodyOrgZarazeni_id")) return eKodyOrgZarazeni_id;
				else return DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("eKodyOrgZarazeni_id")) eKodyOrgZarazeni_id = value;
			}
		}
		
		public DBDateTime PlatnostOd
		{
			get
			{
				if (IsAccessRead("platnostOd")) return platnostOd;
				else return DBDateTime.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("platnostOd")) platnostOd = value;
			}
		}
		
		public DBDateTime PlatnostDo
		{
			get
			{
				if (IsAccessRead("platnostDo")) return platnostDo;
				else return DBDateTime.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("platnostDo")) platnostDo = value;
			}
		}
		#endregion
	}
}

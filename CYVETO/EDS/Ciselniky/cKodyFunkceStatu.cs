using System;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Kód funkce státu (titul); podřízené záznamy na něj odkazují sloupcem eKodyFunkceStatu_id a
	/// přebírají jeho platnost (viz ZakladniDimenze.cKodyFunkceStatuSingle).
	/// </summary>
	[Serializable]
	public class cKodyFunkceStatu : cIsprofinCommunication, IPlatnostOdDo
	{
		/// <summary>
		/// Implements IPlatnostOdDo, but nothing here checks that PlatnostOd is not after
		/// PlatnostDo.
		/// </summary>
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;

		public cKodyFunkceStatu(DBGuid sId)
			: base(sId)
		{
		}

		public override string SQLObjectName
		{
			get { return "_eKodyFunkceStatu"; }
		}

		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}

		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// The value goes through its string form before the DBDateTime cast, so the cast
			// decides how a database null ends up.
			platnostOd = (DBDateTime)dr["platnostOd"].ToString();
			platnostDo = (DBDateTime)dr["platnostDo"].ToString();
		}

		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["platnostOd"] = platnostOd.Value;
			dr["platnostDo"] = platnostDo.Value;
		}

		public DBDateTime PlatnostOd
		{
			// Unlike cKodyBankyEAdresa, a write without rights is dropped silently and raises no
			// exception.
			set { if (IsAccessWrite("platnostOd")) platnostOd = value; }
			get { return IsAccessRead("platnostOd") ? platnostOd : DBDateTime.AccessDeny; }
		}

		public DBDateTime PlatnostDo
		{
			set { if (IsAccessWrite("platnostDo")) platnostDo = value; }
			get { return IsAccessRead("platnostDo") ? platnostDo : DBDateTime.AccessDeny; }
		}
	}
}

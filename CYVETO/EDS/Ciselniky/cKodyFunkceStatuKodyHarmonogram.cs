using System;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Vazba kódu funkce státu na kód harmonogramu (ukládá a maže ji cKodyFunkceStatuKodyHarmonogramSingle).
	/// </summary>
	[Serializable]
	public class cKodyFunkceStatuKodyHarmonogram : cIsprofinCommunication
	{
		private DBGuid eKodyFunkceStatu_id;
		private DBGuid eKodyHarmonogram_id;

		public cKodyFunkceStatuKodyHarmonogram(DBGuid sId)
			: base(sId)
		{
		}

		public override string SQLObjectName
		{
			get { return "_eKodyFunkceStatuKodyHarmonogram"; }
		}

		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}

		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// No explicit cast. The string converts to DBGuid implicitly, so a database null is
			// handled by that conversion.
			eKodyFunkceStatu_id = dr["eKodyFunkceStatu_id"].ToString();
			eKodyHarmonogram_id = dr["eKodyHarmonogram_id"].ToString();
		}

		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// The raw Values are written whatever the read or write rights are, so the setter
			// checks do not apply on save.
			dr["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
			dr["eKodyHarmonogram_id"] = eKodyHarmonogram_id.Value;
		}

		public DBGuid EKodyFunkceStatu_id
		{
			// A write without rights is dropped silently. The caller cannot tell that the value
			// was not stored.
			set { if (IsAccessWrite("eKodyFunkceStatu_id")) eKodyFunkceStatu_id = value; }
			get { return IsAccessRead("eKodyFunkceStatu_id") ? eKodyFunkceStatu_id : DBGuid.AccessDeny; }
		}

		public DBGuid EKodyHarmonogram_id
		{
			set { if (IsAccessWrite("eKodyHarmonogram_id")) eKodyHarmonogram_id = value; }
			get { return IsAccessRead("eKodyHarmonogram_id") ? eKodyHarmonogram_id : DBGuid.AccessDeny; }
		}
	}
}

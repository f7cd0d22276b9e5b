/*
 * Maps one row of the database object "_eKodyProgramHarmonogram" onto nine typed private fields
 * and back. The base class calls the two MDA overrides: one copies columns into the fields after a
 * load, the other copies the fields into a row before a save. Public properties check read and
 * write access for every column, and a denied read returns the type's AccessDeny value. The static
 * helpers create a temporary instance for the given sId, turn a lambda into a SQL where clause
 * with CYVETOExpressionVisitorForLoadToList.GetSQLWhere, and pass it to base-class loading or row
 * counting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.EDS.Base;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETODataProviderParameters = CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodyProgramHarmonogram : cIsprofinCommunication, IPlatnostOdDo
	{
        private DBString kodRadku;
        private DBInt urovenHierarchie;
        private DBString popisRadku;
        private DBString typ2;
        /// <summary>
        /// Only systemovy and opakovatelny get an initializer, false converted to DBBool; the other
        /// fields have none here.
        /// </summary>
        private DBBool systemovy = false;
        private DBBool opakovatelny = false;
        private DBGuid eKodyOrgZarazeni_id;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;


        /// <summary>
        /// Runs the base defaults first, then writes typ2 directly to the field, so the Typ2
        /// write-access check is not applied to this default.
        /// </summary>
        public override void DataVychozi()
		{
			base.DataVychozi();
			this.typ2 = "A";
		}


		/// <summary>
		/// Private, so code outside the class must use the sId constructor.
		/// </summary>
		private cKodyProgramHarmonogram()
		{
		}

		public cKodyProgramHarmonogram(DBGuid sId)
			: base(sId)
		{
		}

		public override string SQLObjectName
		{
            get { return "_eKodyProgramHarmonogram"; }
		}

		/// <summary>
		/// Lets callers choose columns by the Properties enum, and hands that typed choice to the
		/// generic base implementation.
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Each column is turned into a string before the explicit cast, so a DBNull column
			// arrives as an empty string. What an empty value becomes then depends on each DB
			// type's conversion from string.
			this.kodRadku = (DBString)dr["kodRadku"].ToString();
			this.urovenHierarchie = (DBInt)dr["urovenHierarchie"].ToString();
			this.popisRadku = (DBString)dr["popisRadku"].ToString();
			this.typ2 = (DBString)dr["typ2"].ToString();
			this.systemovy = (DBBool)dr["systemovy"].ToString();
			this.opakovatelny = (DBBool)dr["opakovatelny"].ToString();
			this.eKodyOrgZarazeni_id = (DBGuid)dr["eKodyOrgZarazeni_id"].ToString();
			this.platnostOd = (DBDateTime)dr["platnostOd"].ToString();
			this.platnostDo = (DBDateTime)dr["platnostDo"].ToString();
		}

		/// <summary>
		/// Column names here must match those read in FillPropertiesFromDataRowAfterLoadMDA, or a
		/// saved value would not be read back into the same field.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["kodRadku"] = this.kodRadku.Value;
			dr["urovenHierarchie"] = this.urovenHierarchie.Value;
			dr["popisRadku"] = this.popisRadku.Value;
			dr["typ2"] = this.typ2.Value;
			dr["systemovy"] = this.systemovy.Value;
			dr["opakovatelny"] = this.opakovatelny.Value;
			dr["eKodyOrgZarazeni_id"] = this.eKodyOrgZarazeni_id.Value;
			dr["platnostOd"] = this.platnostOd.Value;
			dr["platnostDo"] = this.platnostDo.Value;
		}

		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}


		/// <summary>
		/// _where is passed through as raw SQL text, unlike the overload below, which builds it
		/// from an expression.
		/// </summary>
		public static List<cKodyProgramHarmonogram> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			return new cKodyProgramHarmonogram(sId).LoadToList<cKodyProgramHarmonogram>(_where, _addp);
		}

		public static List<cKodyProgramHarmonogram> LoadToList(DBGuid sId, Expression<Func<cKodyProgramHarmonogram, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			return new cKodyProgramHarmonogram(sId).LoadToList<cKodyProgramHarmonogram>(CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), _addp);
		}


		/// <summary>
		/// Counts matching rows in the store and never materializes entities; the instance exists
		/// only to supply SQLObjectName.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyProgramHarmonogram, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			cKodyProgramHarmonogram actObject = new cKodyProgramHarmonogram(sId);
			string sqlobjname = actObject.SQLObjectName;
			DBGuid dbgId = sId;
			string whereParam = sqlWhere;
			CYVETODataProviderParameters dbParameters = parameters;
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(sqlobjname, dbgId, whereParam, dbParameters);
		}


		/// <summary>
		/// A count of 0 gives false, and any count of 1 or more gives true.
		/// </summary>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyProgramHarmonogram, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}


		/// <summary>
		/// The optional message text is forwarded unchanged to the base GetSingleOrNull.
		/// </summary>
		public static cKodyProgramHarmonogram GetSingleOrNull(DBGuid sId, Expression<Func<cKodyProgramHarmonogram, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			return new cKodyProgramHarmonogram(sId).GetSingleOrNull<cKodyProgramHarmonogram>(CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), parameters, textProViceZaznamuOnlyMessageBoxException);
		}


		/// <summary>
		/// Same as GetSingleOrNull, but also forwards a second message text to the base GetSingle.
		/// </summary>
		public static cKodyProgramHarmonogram GetSingle(DBGuid sId, Expression<Func<cKodyProgramHarmonogram, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			return new cKodyProgramHarmonogram(sId).GetSingle<cKodyProgramHarmonogram>(CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		/// <summary>
		/// Always returns true and has no conditions.
		/// </summary>
		public bool CYVETOExpressionIsAktual()
		{
			return true;
		}

		public DBString KodRadku
		{
			set
			{
				// Throws only when all three hold: no write right, a value other than AccessDeny,
				// and a value different from the current one. Without the right, assigning
				// AccessDeny (what the getter returns on denied read) or the unchanged value does
				// nothing. With the right, the value is stored.
				if (!this.IsAccessWrite("kodRadku") && value != DBString.AccessDeny && !this.kodRadku.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyProgramHarmonogram/kodRadku)");
				if (this.IsAccessWrite("kodRadku")) { this.kodRadku = value; }
			}
			// A caller without read right gets DBString.AccessDeny, and can assign it back without
			// an exception.
			get { return this.IsAccessRead("kodRadku") ? this.kodRadku : DBString.AccessDeny; }
		}

		public DBInt UrovenHierarchie
		{
			set
			{
				if (!this.IsAccessWrite("urovenHierarchie") && value != DBInt.AccessDeny && !this.urovenHierarchie.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyProgramHarmonogram/urovenHierarchie)");
				// The assignment repeats the access check, so a permitted write always replaces
				// the field and a denied one never does.
				if (this.IsAccessWrite("urovenHierarchie")) { this.urovenHierarchie = value; }
			}
			get { return this.IsAccessRead("urovenHierarchie") ? this.urovenHierarchie : DBInt.AccessDeny; }
		}

		public DBString PopisRadku
		{
			set
			{
				if (!this.IsAccessWrite("popisRadku") && value != DBString.AccessDeny && !this.popisRadku.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyProgramHarmonogram/popisRadku)");
				if (this.IsAccessWrite("popisRadku")) { this.popisRadku = value; }
			}
			get { return this.IsAccessRead("popisRadku") ? this.popisRadku : DBString.AccessDeny; }
		}

		public DBString Typ2
		{
			set
			{
				if (!this.IsAccessWrite("typ2") && value != DBString.AccessDeny && !this.typ2.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyProgramHarmonogram/typ2)");
				if (this.IsAccessWrite("typ2")) { this.typ2 = value; }
			}
			// Typ2 reads "A" after DataVychozi unless a load or an allowed write changed it.
			get { return this.IsAccessRead("typ2") ? this.typ2 : DBString.AccessDeny; }
		}

		public DBBool Systemovy
		{
			set
			{
				if (!this.IsAccessWrite("systemovy") && value != DBBool.AccessDeny && !this.systemovy.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyProgramHarmonogram/systemovy)");
				if (this.IsAccessWrite("systemovy")) { this.systemovy = value; }
			}
			get { return this.IsAccessRead("systemovy") ? this.systemovy : DBBool.AccessDeny; }
		}

		public DBBool Opakovatelny
		{
			set
			{
				if (!this.IsAccessWrite("opakovatelny") && value != DBBool.AccessDeny && !this.opakovatelny.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyProgramHarmonogram/opakovatelny)");
				if (this.IsAccessWrite("opakovatelny")) { this.opakovatelny = value; }
			}
			get { return this.IsAccessRead("opakovatelny") ? this.opakovatelny : DBBool.AccessDeny; }
		}

		/// <summary>
		/// Same guard pattern, but the values compared and rejected are DBGuid, with
		/// DBGuid.AccessDeny as the pass-through value.
		/// </summary>
		public DBGuid EKodyOrgZarazeni_id
		{
			set
			{
				if (!this.IsAccessWrite("eKodyOrgZarazeni_id") && value != DBGuid.AccessDeny && !this.eKodyOrgZarazeni_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyProgramHarmonogram/eKodyOrgZarazeni_id)");
				if (this.IsAccessWrite("eKodyOrgZarazeni_id")) { this.eKodyOrgZarazeni_id = value; }
			}
			get { return this.IsAccessRead("eKodyOrgZarazeni_id") ? this.eKodyOrgZarazeni_id : DBGuid.AccessDeny; }
		}

		/// <summary>
		/// PlatnostOd and PlatnostDo are stored independently; nothing here checks their order.
		/// </summary>
		public DBDateTime PlatnostOd
		{
			set
			{
				if (!this.IsAccessWrite("platnostOd") && value != DBDateTime.AccessDeny && !this.platnostOd.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyProgramHarmonogram/platnostOd)");
				if (this.IsAccessWrite("platnostOd")) { this.platnostOd = value; }
			}
			get { return this.IsAccessRead("platnostOd") ? this.platnostOd : DBDateTime.AccessDeny; }
		}

		public DBDateTime PlatnostDo
		{
			set
			{
				if (!this.IsAccessWrite("platnostDo") && value != DBDateTime.AccessDeny && !this.platnostDo.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyProgramHarmonogram/platnostDo)");
				if (this.IsAccessWrite("platnostDo")) { this.platnostDo = value; }
			}
			get { return this.IsAccessRead("platnostDo") ? this.platnostDo : DBDateTime.AccessDeny; }
		}

		/// <summary>
		/// The member names match the public property names, with ID first.
		/// SetPropertiesFromDataRow takes these to limit which properties are filled.
		/// </summary>
		public enum Properties
		{
			ID,
			KodRadku,
			UrovenHierarchie,
			PopisRadku,
			Typ2,
			Systemovy,
			Opakovatelny,
			EKodyOrgZarazeni_id,
			PlatnostOd,
			PlatnostDo
		}
	}
}

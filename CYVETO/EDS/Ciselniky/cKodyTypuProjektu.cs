/*
 * Holds one row of the data-store object named by SQLObjectName as ten typed fields, each behind a
 * property that checks per-property read and write rights through the base class's IsAccessRead
 * and IsAccessWrite. Loading fills the private fields from a DataRow in
 * FillPropertiesFromDataRowAfterLoadMDA, and saving copies each field's Value back into a row in
 * FillDataRowFromPropertiesBeforeSaveMDA; both work on the fields directly. The static methods
 * create a short-lived instance with the given sId only to reach the base class's query helpers,
 * first turning a lambda into a SQL where-string when one is passed. The Properties enum names
 * serve as the access-right keys, so the enum, the properties and the column names must stay in
 * step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodyTypuProjektu : cIsprofinCommunication, IPlatnostOdDo
	{
		/// <summary>
		/// Each member's ToString() is the key passed to IsAccessRead and IsAccessWrite, and
		/// SetPropertiesFromDataRow takes these members to choose what to fill, so renaming a
		/// member changes which right a property is checked against.
		/// </summary>
		public enum Properties
		{
			ID,
			KodTypProjektu,
			Popis,
			Dotace,
			Uzivatelsky,
			Limitka,
			Prikaz,
			StatniRozpocet,
			Typ,
			PlatnostOd,
			PlatnostDo

		}

		#region Properties
		private DBString kodTypProjektu;
		public DBString KodTypProjektu 
		{
			set
			{
				// Setter rule shared by every property below: without write right, assigning
				// AccessDeny or the value already held is silently ignored and any other value
				// throws OnlyInformationException; with the right, the value is stored. Writing
				// back a value that was read as AccessDeny therefore does not throw.
				if (!IsAccessWrite(Properties.KodTypProjektu.ToString()) && (value != DBString.AccessDeny) && (kodTypProjektu != value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/kodTypProjektu)");
				if (IsAccessWrite(Properties.KodTypProjektu.ToString()))
					kodTypProjektu = value;
			}
			get
			{
				// Without read right the stored value is hidden and the AccessDeny marker is
				// returned, so callers must compare against DBString.AccessDeny before using the
				// content.
				return IsAccessRead(Properties.KodTypProjektu.ToString()) ? kodTypProjektu : DBString.AccessDeny;
			}
		}

		private DBString popis;
		public DBString Popis 
		{
			set
			{
				if (!IsAccessWrite(Properties.Popis.ToString()) && (value != DBString.AccessDeny) && (popis != value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/popis)");
				if (IsAccessWrite(Properties.Popis.ToString()))
					popis = value;
			}
			get
			{
				return IsAccessRead(Properties.Popis.ToString()) ? popis : DBString.AccessDeny;
			}
		}

		private DBString dotace;
		public DBString Dotace 
		{
			set
			{
				if (!IsAccessWrite(Properties.Dotace.ToString()) && (value != DBString.AccessDeny) && (dotace != value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/dotace)");
				if (IsAccessWrite(Properties.Dotace.ToString()))
					dotace = value;
			}
			get
			{
				return IsAccessRead(Properties.Dotace.ToString()) ? dotace : DBString.AccessDeny;
			}
		}

		/// <summary>
		/// The three DBBool fields start as false for a new instance instead of their type default,
		/// so saving an unfilled object writes false to these columns.
		/// </summary>
		private DBBool uzivatelsky = false;
		public DBBool Uzivatelsky 
		{
			set
			{
				if (!IsAccessWrite(Properties.Uzivatelsky.ToString()) && (value != DBBool.AccessDeny) && (uzivatelsky != value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/uzivatelsky)");
				if (IsAccessWrite(Properties.Uzivatelsky.ToString()))
					uzivatelsky = value;
			}
			get
			{
				return IsAccessRead(Properties.Uzivatelsky.ToString()) ? uzivatelsky : DBBool.AccessDeny;
			}
		}

		private DBBool limitka = false;
		public DBBool Limitka 
		{
			set
			{
				if (!IsAccessWrite(Properties.Limitka.ToString()) && (value != DBBool.AccessDeny) && (limitka != value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/limitka)");
				if (IsAccessWrite(Properties.Limitka.ToString()))
					limitka = value;
			}
			get
			{
				return IsAccessRead(Properties.Limitka.ToString()) ? limitka : DBBool.AccessDeny;
			}
		}

		private DBBool prikaz = false;
		public DBBool Prikaz 
		{
			set
			{
				if (!IsAccessWrite(Properties.Prikaz.ToString()) && (value != DBBool.AccessDeny) && (prikaz != value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/prikaz)");
				if (IsAccessWrite(Properties.Prikaz.ToString()))
					prikaz = value;
			}
			get
			{
				return IsAccessRead(Properties.Prikaz.ToString()) ? prikaz : DBBool.AccessDeny;
			}
		}

		private DBString statniRozpocet;
		public DBString StatniRozpocet 
		{
			set
			{
				if (!IsAccessWrite(Properties.StatniRozpocet.ToString()) && (value != DBString.AccessDeny) && (statniRozpocet != value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/statniRozpocet)");
				if (IsAccessWrite(Properties.StatniRozpocet.ToString()))
					statniRozpocet = value;
			}
			get
			{
				return IsAccessRead(Properties.StatniRozpocet.ToString()) ? statniRozpocet : DBString.AccessDeny;
			}
		}

		private DBString typ;
		public DBString Typ 
		{
			set
			{
				if (!IsAccessWrite(Properties.Typ.ToString()) && (value != DBString.AccessDeny) && (typ != value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/typ)");
				if (IsAccessWrite(Properties.Typ.ToString()))
					typ = value;
			}
			get
			{
				return IsAccessRead(Properties.Typ.ToString()) ? typ : DBString.AccessDeny;
			}
		}

		private DBDateTime platnostOd;
		public DBDateTime PlatnostOd 
		{
			set
			{
				if (!IsAccessWrite(Properties.PlatnostOd.ToString()) && (value != DBDateTime.AccessDeny) && (platnostOd != value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/platnostOd)");
				if (IsAccessWrite(Properties.PlatnostOd.ToString()))
					platnostOd = value;
			}
			get
			{
				return IsAccessRead(Properties.PlatnostOd.ToString()) ? platnostOd : DBDateTime.AccessDeny;
			}
		}

		private DBDateTime platnostDo;
		public DBDateTime PlatnostDo 
		{
			set
			{
				if (!IsAccessWrite(Properties.PlatnostDo.ToString()) && (value != DBDateTime.AccessDeny) && (platnostDo != value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/platnostDo)");
				if (IsAccessWrite(Properties.PlatnostDo.ToString()))
					platnostDo = value;
			}
			get
			{
				return IsAccessRead(Properties.PlatnostDo.ToString()) ? platnostDo : DBDateTime.AccessDeny;
			}
		}
        #endregion

		/// <summary>
		/// With the parameterless constructor private, code outside the class must supply an sId,
		/// which every static method below forwards.
		/// </summary>
		private cKodyTypuProjektu() { }

		public cKodyTypuProjektu(DBGuid sId) : base(sId) { }

		/// <summary>
		/// Name of the data-store object that queries run against; GetRecordsCount passes it
		/// straight to the row-count query.
		/// </summary>
		public override string SQLObjectName 
		{
			get
			{
				return "_eKodyTypuProjektu";
			}	
		}

		//Naplneni vlastnosti daty
        /// <summary>
        /// Vytvoří objekt datového typu Ciselniky.cKodyTypuProjektu na základě DataRow z databáze
        /// </summary>
        /// <param name="propertiesToSet">Specifikuje které vlastnosti se mají naplnit</param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet) 
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet ); // volani metody base objektu
        }

		/// <summary>
		/// Assigns the private fields, not the properties, so loading skips the write-right check
		/// and fills even properties the caller may not write. Every column goes through ToString()
		/// and is converted on assignment to the field's type; a DBNull column arrives as an empty
		/// string.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			kodTypProjektu	= dr["kodTypProjektu"].ToString();
			popis	= dr["popis"].ToString();
			dotace	= dr["dotace"].ToString();
			// Boolean columns also pass through their string form: a column holding a bool true
			// arrives as "True" before conversion to DBBool.
			uzivatelsky	= dr["uzivatelsky"].ToString();
			limitka	= dr["limitka"].ToString();
			prikaz	= dr["prikaz"].ToString();
			statniRozpocet	= dr["statniRozpocet"].ToString();
			typ	= dr["typ"].ToString();
			platnostOd	= dr["platnostOd"].ToString();
			platnostDo	= dr["platnostDo"].ToString();
		}

		/// <summary>
		/// Reads the fields, not the properties, so the stored values are saved even when the
		/// caller lacks read right. The column names must match those read in
		/// FillPropertiesFromDataRowAfterLoadMDA.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["kodTypProjektu"]	= kodTypProjektu.Value;
			dr["popis"]	= popis.Value;
			dr["dotace"]	= dotace.Value;
			dr["uzivatelsky"]	= uzivatelsky.Value;
			dr["limitka"]	= limitka.Value;
			dr["prikaz"]	= prikaz.Value;
			dr["statniRozpocet"]	= statniRozpocet.Value;
			dr["typ"]	= typ.Value;
			dr["platnostOd"]	= platnostOd.Value;
			dr["platnostDo"]	= platnostDo.Value;
		}

		#region Modelování a verzování
		/// <summary>
		/// Primárně k zabezpečení závyslostí při rozesílání skriptem
		/// </summary>
		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}
		#endregion


		#region Funkce pro nacitani dat

		/// <summary>
		/// The new instance only carries sId and this type into the base class's generic
		/// LoadToList; _where and _addp are handed on unchanged.
		/// </summary>
		public static List<cKodyTypuProjektu> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			return new cKodyTypuProjektu(sId).LoadToList<cKodyTypuProjektu>(_where, _addp);
		}

		public static List<cKodyTypuProjektu> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyTypuProjektu, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			// The visitor turns the lambda into SQL text, using sId as well, and the result then
			// takes the same path as the string overload above.
			string where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cKodyTypuProjektu(sId).LoadToList<cKodyTypuProjektu>(where, _addp);
		}

		public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyTypuProjektu, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			string where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Counts rows on SQLObjectName without building any objects, which makes it the
			// lighter way to test a filter; ExistsRecords relies on it.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyTypuProjektu(sId).SQLObjectName, sId, where, parameters);
		}

		public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyTypuProjektu, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// A count of zero gives false and any count of one or more gives true; the full count
			// is still computed.
			return GetRecordsCount(sId, expression, parameters) > 0;

		}

		/// <summary>
		/// Unlike GetSingle, this takes no message text for the case of no match; the one text it
		/// does take is only forwarded to the base GetSingleOrNull.
		/// </summary>
		public static cKodyTypuProjektu GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyTypuProjektu, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			var where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cKodyTypuProjektu(sId).GetSingleOrNull<cKodyTypuProjektu>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
		/// Both message texts are only forwarded; how no match or several matches are reported is
		/// decided by the base GetSingle.
		/// </summary>
		public static cKodyTypuProjektu GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyTypuProjektu, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			var where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cKodyTypuProjektu(sId).GetSingle<cKodyTypuProjektu>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		#endregion

		#region Funkce pro CYVETO Expression

		/// <summary>
		/// Returns true unconditionally; PlatnostOd and PlatnostDo are not consulted.
		/// </summary>
		public bool CYVETOExpressionIsAktual()
		{
			return true; 
		}				       
		#endregion
	}

}

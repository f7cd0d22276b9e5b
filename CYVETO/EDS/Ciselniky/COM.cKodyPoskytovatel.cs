/*
 * Maps one row of the `_eKodyPoskytovatel` object to ten typed fields: seven text address parts, a
 * code, and two validity dates. FillPropertiesFromDataRowAfterLoadMDA copies named columns from a
 * DataRow into the private fields, and FillDataRowFromPropertiesBeforeSaveMDA copies them back in
 * the same column order. The public properties put a per-column read or write permission check in
 * front of each field. The static helpers create a throwaway instance bound to a DBGuid, turn a
 * lambda into SQL WHERE text with that same DBGuid, and hand the work to the base class loaders or
 * to a count query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio;
using CYVETO.EDS.Base;
using System.Data;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// The fill methods read and write the private fields directly, with no permission checks,
    /// while outside callers go through the guarded properties below.
    /// </summary>
    [Serializable()]
    public class cKodyPoskytovatel : cIsprofinCommunication, IPlatnostOdDo
    {
        /// <summary>
        /// Lists ID plus the ten mapped columns, in the order the fields are declared; ID has no
        /// matching field in this class. SetPropertiesFromDataRow takes these values to say which
        /// properties to copy.
        /// </summary>
        public enum Properties
        {
            ID,
             Poskytovatel,
             Ulice,
             CisloPopisne,
             CisloOrientacni,
             CisloEvidencni,
             Obec,
             DorucovaciPosta,
             Psc,
             PlatnostOd,
             PlatnostDo           }
        /// <summary>
        /// Only code inside the class can build an instance without a DBGuid; every static helper
        /// below uses the public constructor instead.
        /// </summary>
        private cKodyPoskytovatel() : base() { }
        /// <summary>
        /// The sId given here is the same value the static helpers pass to the WHERE translator, so
        /// an instance and its query share one DBGuid.
        /// </summary>
        public cKodyPoskytovatel(DBGuid sId) : base(sId) { }
        #region override private implementation
        //virtual field private implementation, 
        public override string SQLObjectName
        {
            get
            {
                // GetRecordsCount sends this name straight to the count query. The setter error
                // texts use a differently prefixed name, so editing those texts does not change
                // which object is queried.
                return @"_eKodyPoskytovatel";
            }
        }            

        //public method for assing field from dataRow
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // Called with no enum values, this passes an empty array on; the base method alone
            // decides what an empty selection copies.
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        /// <summary>
        /// Each column goes through ToString before the explicit cast, so a DBNull value becomes an
        /// empty string first. Date columns are formatted by the value's own ToString and then
        /// converted from that text, so the conversion must accept that format. A missing column
        /// name makes the DataRow indexer throw.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
        {         
               // Column names here are lower camel case and must match the row's schema exactly.
               // ID is not read in this method.
               this.poskytovatel = (DBString)dr["poskytovatel"].ToString();
                   this.ulice = (DBString)dr["ulice"].ToString();
                   this.cisloPopisne = (DBString)dr["cisloPopisne"].ToString();
                   this.cisloOrientacni = (DBString)dr["cisloOrientacni"].ToString();
                   this.cisloEvidencni = (DBString)dr["cisloEvidencni"].ToString();
                   this.obec = (DBString)dr["obec"].ToString();
                   this.dorucovaciPosta = (DBString)dr["dorucovaciPosta"].ToString();
                   this.psc = (DBString)dr["psc"].ToString();
                   this.platnostOd = (DBDateTime)dr["platnostOd"].ToString();
                   this.platnostDo = (DBDateTime)dr["platnostDo"].ToString();
                               }
     
        /// <summary>
        /// Writes the underlying Value of each wrapper into the same columns that the load method
        /// reads, so a load followed by a save round-trips all ten fields.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
        {                   
        dr["poskytovatel"] = this.poskytovatel.Value;
                   dr["ulice"] = this.ulice.Value;
                   dr["cisloPopisne"] = this.cisloPopisne.Value;
                   dr["cisloOrientacni"] = this.cisloOrientacni.Value;
                   dr["cisloEvidencni"] = this.cisloEvidencni.Value;
                   dr["obec"] = this.obec.Value;
                   dr["dorucovaciPosta"] = this.dorucovaciPosta.Value;
                   dr["psc"] = this.psc.Value;
                   dr["platnostOd"] = this.platnostOd.Value;
                   dr["platnostDo"] = this.platnostDo.Value;
                   
        }
        #endregion

        #region private variables
        /// <summary>
        /// Raw column values are held here regardless of the current user's rights; only the public
        /// properties hide them behind AccessDeny.
        /// </summary>
        private DBString poskytovatel;
      private DBString ulice;
      private DBString cisloPopisne;
      private DBString cisloOrientacni;
      private DBString cisloEvidencni;
      private DBString obec;
      private DBString dorucovaciPosta;
      private DBString psc;
      private DBDateTime platnostOd;
      private DBDateTime platnostDo;

        #endregion

        public override bool JeToModelovanyObjekt
        {
            get
            {
                
                // A fixed true for every instance; nothing in this class changes it.
                return true;							
            }
        }


        #region class static methods
        /// <summary>
        /// Metoda pro načtení záznamů a vrácení jako seznam
        /// </summary>
        /// <param name="_where">SQL klauzule WHERE bez slova "WHERE"</param>
        /// <returns>Seznam záznamů</returns>
        public static List<cKodyPoskytovatel> LoadToList(DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // A null _where is passed on as is, so whether null means no filter is decided by the
            // generic LoadToList in the base. The new instance only carries sId and SQLObjectName
            // for that call.
            return (new cKodyPoskytovatel(sId)).LoadToList<cKodyPoskytovatel>(_where, _addp);
        }

        public static List<cKodyPoskytovatel> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPoskytovatel, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The third argument to the translator is always null in this class. The resulting
            // text goes into the same loader as the string overload above.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return (new cKodyPoskytovatel(sId)).LoadToList<cKodyPoskytovatel>(_where, _addp);
        }

        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPoskytovatel, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            // Counts rows with a select-count against SQLObjectName, without loading any records
            // into objects.
            return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr((new cKodyPoskytovatel(sId)).SQLObjectName, sId, _where,parameters);
        }

        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPoskytovatel, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Built on the full count, so for example 3 matching rows give 3 > 0 = true and 0 rows
            // give false; it does not stop at the first match.
            return (GetRecordsCount(sId, expression, parameters) > 0);
        }

        public static cKodyPoskytovatel GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPoskytovatel, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            // The text for the more-than-one-row case is only passed along; what happens with zero
            // or several rows is decided by the base GetSingleOrNull.
            return (new cKodyPoskytovatel(sId)).GetSingleOrNull<cKodyPoskytovatel>(_where,parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cKodyPoskytovatel GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyPoskytovatel, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            // Same as GetSingleOrNull but with a second message for the no-row case, which the
            // base GetSingle receives together with the first.
            return (new cKodyPoskytovatel(sId)).GetSingle<cKodyPoskytovatel>(_where, parameters,textProViceZaznamuOnlyMessageBoxException,textProNullOnlyMessageBoxException);
        }

        public bool CYVETOExpressionIsAktual()
        {
            // Returns true on every call, with no check of the validity dates.
            return true;          
        }
        #endregion

        /// <summary>
	 /// KODOVÉ OZNAČENÍ ZDRAVOTNICKÉHO ZAŘÍZENÍ. POSKYTOVATEL
	 /// SQL TYP VLASTNOSTI: [varchar](4) (= MileRio.DBString)
	 /// </summary>
	 public DBString Poskytovatel
		{
			get
			{
                                // The permission key is the lower-case field name, the same
                                // spelling as the column. When read access is denied, the getter
                                // returns the DBString.AccessDeny sentinel instead of throwing, so
                                // callers must compare against it.
                                if (this.IsAccessRead("poskytovatel")) return this.poskytovatel;
                                return DBString.AccessDeny;													
			}
			set
			{
				// A denied write with a real value throws. A denied write whose value is
				// AccessDeny falls through both branches and changes nothing, so a value read
				// while access was denied can be assigned back without an error. IsAccessWrite is
				// evaluated up to twice per assignment.
				if ((this.IsAccessWrite("poskytovatel")==false)&&(value != DBString.AccessDeny) )
                                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/poskytovatel)");
				else if (this.IsAccessWrite("poskytovatel")==true)
                                    this.poskytovatel = value;
			}
		}
	 /// <summary>
	 /// ULICE, NÁMĚSTÍ, OSTATNÍ VEŘEJNÉ PROSTRANSTVÍ ADRESY ZZ
	 /// SQL TYP VLASTNOSTI: [varchar](35) (= MileRio.DBString)
	 /// </summary>
	 public DBString Ulice
		{
			get
			{
                                // Same guard as Poskytovatel, keyed by "ulice"; the declared
                                // column width of 35 characters is not enforced in this setter.
                                if (this.IsAccessRead("ulice")) return this.ulice;
                                return DBString.AccessDeny;													
			}
			set
			{
				if ((this.IsAccessWrite("ulice")==false)&&(value != DBString.AccessDeny) )
                                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/ulice)");
				else if (this.IsAccessWrite("ulice")==true)
                                    this.ulice = value;
			}
		}
	 /// <summary>
	 /// ČÍSLO POPISNÉ
	 /// SQL TYP VLASTNOSTI: [varchar](6) (= MileRio.DBString)
	 /// </summary>
	 public DBString CisloPopisne
		{
			get
			{
                                // Keyed by "cisloPopisne". Like every address part, it is held as
                                // text, so leading zeros or letters survive the load and save
                                // round trip.
                                if (this.IsAccessRead("cisloPopisne")) return this.cisloPopisne;
                                return DBString.AccessDeny;													
			}
			set
			{
				if ((this.IsAccessWrite("cisloPopisne")==false)&&(value != DBString.AccessDeny) )
                                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/cisloPopisne)");
				else if (this.IsAccessWrite("cisloPopisne")==true)
                                    this.cisloPopisne = value;
			}
		}
	 /// <summary>
	 /// ČÍSLO ORIENTAČNÍ
	 /// SQL TYP VLASTNOSTI: [varchar](5) (= MileRio.DBString)
	 /// </summary>
	 public DBString CisloOrientacni
		{
			get
			{
                                // Keyed by "cisloOrientacni"; a denied read yields AccessDeny,
                                // never the stored number.
                                if (this.IsAccessRead("cisloOrientacni")) return this.cisloOrientacni;
                                return DBString.AccessDeny;													
			}
			set
			{
				if ((this.IsAccessWrite("cisloOrientacni")==false)&&(value != DBString.AccessDeny) )
                                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/cisloOrientacni)");
				else if (this.IsAccessWrite("cisloOrientacni")==true)
                                    this.cisloOrientacni = value;
			}
		}
	 /// <summary>
	 /// ČÍSLO EVIDENČNÍ
	 /// SQL TYP VLASTNOSTI: [varchar](7) (= MileRio.DBString)
	 /// </summary>
	 public DBString CisloEvidencni
		{
			get
			{
                                // Keyed by "cisloEvidencni", with the same read and write guard
                                // pattern as the other text properties.
                                if (this.IsAccessRead("cisloEvidencni")) return this.cisloEvidencni;
                                return DBString.AccessDeny;													
			}
			set
			{
				if ((this.IsAccessWrite("cisloEvidencni")==false)&&(value != DBString.AccessDeny) )
                                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/cisloEvidencni)");
				else if (this.IsAccessWrite("cisloEvidencni")==true)
                                    this.cisloEvidencni = value;
			}
		}
	 /// <summary>
	 /// NÁZEV OBCE
	 /// SQL TYP VLASTNOSTI: [varchar](35) (= MileRio.DBString)
	 /// </summary>
	 public DBString Obec
		{
			get
			{
                                // Keyed by "obec"; the silent skip in the setter applies here too
                                // when AccessDeny is assigned without write rights.
                                if (this.IsAccessRead("obec")) return this.obec;
                                return DBString.AccessDeny;													
			}
			set
			{
				if ((this.IsAccessWrite("obec")==false)&&(value != DBString.AccessDeny) )
                                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/obec)");
				else if (this.IsAccessWrite("obec")==true)
                                    this.obec = value;
			}
		}
	 /// <summary>
	 /// NÁZEV OBCE S ROZŠÍŘENOU PŮSOBNOSTÍ
	 /// SQL TYP VLASTNOSTI: [varchar](35) (= MileRio.DBString)
	 /// </summary>
	 public DBString DorucovaciPosta
		{
			get
			{
                                // Keyed by "dorucovaciPosta"; the text stored here is whatever the
                                // column holds, since no check in this class compares it with Obec
                                // or Psc.
                                if (this.IsAccessRead("dorucovaciPosta")) return this.dorucovaciPosta;
                                return DBString.AccessDeny;													
			}
			set
			{
				if ((this.IsAccessWrite("dorucovaciPosta")==false)&&(value != DBString.AccessDeny) )
                                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/dorucovaciPosta)");
				else if (this.IsAccessWrite("dorucovaciPosta")==true)
                                    this.dorucovaciPosta = value;
			}
		}
	 /// <summary>
	 /// PSČ
	 /// SQL TYP VLASTNOSTI: [varchar](5) (= MileRio.DBString)
	 /// </summary>
	 public DBString Psc
		{
			get
			{
                                // Keyed by "psc"; this setter does no format check, so any text
                                // passes through to the row on save.
                                if (this.IsAccessRead("psc")) return this.psc;
                                return DBString.AccessDeny;													
			}
			set
			{
				if ((this.IsAccessWrite("psc")==false)&&(value != DBString.AccessDeny) )
                                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/psc)");
				else if (this.IsAccessWrite("psc")==true)
                                    this.psc = value;
			}
		}
	 /// <summary>
	 /// DATUM OD, PLATNOST KÓDU
	 /// SQL TYP VLASTNOSTI: [date] (= MileRio.DBDateTime)
	 /// </summary>
	 public DBDateTime PlatnostOd
		{
			get
			{
                                // The date properties use DBDateTime.AccessDeny as their sentinel,
                                // so callers compare against that value rather than the DBString
                                // one.
                                if (this.IsAccessRead("platnostOd")) return this.platnostOd;
                                return DBDateTime.AccessDeny;													
			}
			set
			{
				// The same throw-or-skip rule holds for dates: assigning DBDateTime.AccessDeny
				// without write rights leaves platnostOd unchanged.
				if ((this.IsAccessWrite("platnostOd")==false)&&(value != DBDateTime.AccessDeny) )
                                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/platnostOd)");
				else if (this.IsAccessWrite("platnostOd")==true)
                                    this.platnostOd = value;
			}
		}
	 /// <summary>
	 /// DATUM DO, PLATNOST KÓDU K
	 /// SQL TYP VLASTNOSTI: [date] (= MileRio.DBDateTime)
	 /// </summary>
	 public DBDateTime PlatnostDo
		{
			get
			{
                                // Keyed by "platnostDo". No code in this class compares PlatnostDo
                                // with PlatnostOd, so an end date earlier than the start is stored
                                // as given.
                                if (this.IsAccessRead("platnostDo")) return this.platnostDo;
                                return DBDateTime.AccessDeny;													
			}
			set
			{
				// With write access, any DBDateTime is accepted, including the AccessDeny sentinel
				// itself, which then becomes the stored field value.
				if ((this.IsAccessWrite("platnostDo")==false)&&(value != DBDateTime.AccessDeny) )
                                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/platnostDo)");
				else if (this.IsAccessWrite("platnostDo")==true)
                                    this.platnostDo = value;
			}
		}
    }
}

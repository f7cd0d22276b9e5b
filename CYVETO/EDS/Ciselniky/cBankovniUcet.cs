/*
 * Represents one bank-account record (account number, main-account flag, note, links to bank-code
 * and currency records, and a validity range) and moves it between a DataRow and typed fields on
 * load and save. The static helpers turn a lambda filter into an SQL where clause and pass it,
 * with the session id, to the base class's list, count and single-record lookups. Every public
 * property checks read or write access per column before touching its field. Saving requires an
 * account number of at least two characters, and hard deletion runs in a transaction that refuses
 * the main account.
 */
using System;
using System.Collections.Generic;

using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.Sys;
using CYVETO.EDS.Base;

using static CYVETO.MileRio.CYVETODataCommunication;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;





namespace CYVETO.EDS.Ciselniky
{
    [Serializable()]
    public class cBankovniUcet: cIsprofinCommunication, IPlatnostOdDo
    {
        /// <summary>
        /// Enum names correspond to the columns handled in the load and save mapping below, so
        /// callers can pick a subset of them in SetPropertiesFromDataRow.
        /// </summary>
        public enum Properties
        {
            ID,
            Ucet,
            HlavniUcet, 
            Poznamka, 
            EKodyBanky_id, 
            CMena_id, 
            PlatnostOd, 
            PlatnostDo, 
        }

        //>>>>>>>>>>ATTRIBUTE<<<<<<<<<<
        private DBString ucet;
        /// <summary>
        /// New instances start as non-main accounts until the flag is set or loaded from a row.
        /// </summary>
        private DBBool hlavniUcet = (DBBool)false;
        private DBString poznamka;

        //>>>>>>>>>>EREFERENCE<<<<<<<<<<
        private DBGuid eKodyBanky_id;
        private DBGuid cMena_id;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        ///////////////////////////////////////////////////
        //*** Constructors ***//
        private cBankovniUcet(){ }
        public cBankovniUcet(DBGuid sId) : base(sId) { }

        ///////////////////////////////////////////////////
        //*** Properties ***//
        public override string SQLObjectName 
        {
            get {return "_eBankovniUcet"; }
        }
        
        ///////////////////////////////////////////////////
        //*** MEMBERS ***//
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // Forwards to the generic base method with this class's Properties enum, so only the
            // listed members are filled from the row.
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }


        /// <summary>
        /// Column names here must match those written in FillDataRowFromPropertiesBeforeSaveMDA, or
        /// a loaded record would not round-trip on save.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each cell is turned into a string first and then cast to the DB wrapper type; a
            // database null becomes DBNull.Value.ToString(), which is an empty string.
            ucet = (DBString)dr["ucet"].ToString();
            hlavniUcet = (DBBool)dr["hlavniUcet"].ToString();
            poznamka = (DBString)dr["poznamka"].ToString();
            eKodyBanky_id = (DBGuid)dr["eKodyBanky_id"].ToString();
            cMena_id = (DBGuid)dr["cMena_id"].ToString();
            platnostOd = (DBDateTime)dr["platnostOd"].ToString();
            platnostDo = (DBDateTime)dr["platnostDo"].ToString();
        }
       
        /// <summary>
        /// Writes the raw Value of each wrapper, bypassing the access-checked properties, so fields
        /// the user may not read are still saved as loaded.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["ucet"] = ucet.Value;
            dr["hlavniUcet"] = hlavniUcet.Value;
            dr["poznamka"] = poznamka.Value;
            dr["eKodyBanky_id"] = eKodyBanky_id.Value;
            dr["cMena_id"] = cMena_id.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
        }
        
        public override bool JeToModelovanyObjekt
        {
            get{return true;}
        }

        /// <summary>
        /// Takes a ready SQL where fragment as text; null passes straight through to the base
        /// LoadToList.
        /// </summary>
        public static List<cBankovniUcet> LoadToList(DBGuid sId, 
                                                              String _where = null, 
                                                              CYVETODataProviderParameters _addp = null)
        {
            return new cBankovniUcet(sId).LoadToList<cBankovniUcet>(_where, _addp);
        }

        public static List<cBankovniUcet> LoadToList(DBGuid sId, 
                                                     Expression<Func<cBankovniUcet, bool>> expression, 
                                                     CYVETODataProviderParameters _addp = null)
        {
            // The lambda is converted to SQL text here, so only constructs the expression visitor
            // can translate may appear in the filter.
            string generatedWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return new cBankovniUcet(sId).LoadToList<cBankovniUcet>(generatedWhere, _addp);
        }

        public static Int32 GetRecordsCount(DBGuid sId,
                                                           Expression<Func<cBankovniUcet, bool>> expression,
                                                           CYVETODataProviderParameters parameters = null)
        {
            string generatedWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // Counts rows in the object named by SQLObjectName without loading them; a throwaway
            // instance supplies that name.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cBankovniUcet(sId).SQLObjectName, sId, generatedWhere, parameters);
        }

        public static Boolean ExistsRecords(DBGuid sId, 
                                            Expression<Func<cBankovniUcet, bool>> expression,
                                            CYVETODataProviderParameters parameters = null)
        {
            // True for one or more matching rows, e.g. a count of 3 gives true and 0 gives false.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static cBankovniUcet GetSingleOrNull(DBGuid sId,
                                                     Expression<Func<cBankovniUcet, bool>> expression,
                                                     CYVETODataProviderParameters parameters = null,
                                                     String textProViceZaznamuOnlyMessageBoxException = null)
        {
            string generatedWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // The optional text is the message used when more than one record matches.
            return new cBankovniUcet(sId).GetSingleOrNull<cBankovniUcet>(generatedWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cBankovniUcet GetSingle(DBGuid sId,
                                               Expression<Func<cBankovniUcet, bool>> expression,
                                               CYVETODataProviderParameters parameters = null,
                                               String textProViceZaznamuOnlyMessageBoxException = null,
                                               String textProNullOnlyMessageBoxException = null)
        {
            string generatedWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // Like GetSingleOrNull, with a second optional message for the case where no record
            // matches.
            return new cBankovniUcet(sId).GetSingle<cBankovniUcet>(generatedWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Nejedná se o CYVETO expression => nemá atribut Expression
        /// </summary>
        public Boolean CYVETOExpressionIsAktual()
        {
            // Returns true unconditionally, for any instance.
            return true;
        }


        //>>>>>>>>>>ATTRIBUTE<<<<<<<<<<
        public DBString Ucet {
	        set{
		        // With W = IsAccessWrite("ucet"), this reduces to W && value == AccessDeny &&
		        // !ucet.Equals(value): it throws only when writing is allowed, the incoming value
		        // is the AccessDeny marker, and that marker differs from the stored value. The
		        // other setters below repeat this pattern for their own columns.
		        if (!(!IsAccessWrite("ucet") || value != DBString.AccessDeny) && !(!IsAccessWrite("ucet") || ucet.Equals(value))) {throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/ucet)");}

		        // Without write access the assignment is skipped silently, so the old value stays
		        // and is what gets saved.
		        if (IsAccessWrite("ucet")) // Optimalizace - nemusim je posilat zpatky na server a zpatky, pokud na ne nemam pristup
		        {
			        ucet = value;
		        }
	        }
	        // Callers without read access get the AccessDeny marker instead of the real value; the
	        // same rule applies to every getter in this class.
	        get { return IsAccessRead("ucet")?ucet:DBString.AccessDeny; }
        }
        public DBBool HlavniUcet {
	        set{
		        if (!(!IsAccessWrite("hlavniUcet") || value != DBBool.AccessDeny) && !(!IsAccessWrite("hlavniUcet") || hlavniUcet.Equals(value))) {throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/hlavniUcet)");}

		        if (IsAccessWrite("hlavniUcet")) // Optimalizace - nemusim je posilat zpatky na server a zpatky, pokud na ne nemam pristup
		        {
			        hlavniUcet = value;
		        }
	        }
	        get { return IsAccessRead("hlavniUcet")?hlavniUcet:DBBool.AccessDeny; }
        }
        public DBString Poznamka {
	        set{
		        if (!(!IsAccessWrite("poznamka") || value != DBString.AccessDeny) && !(!IsAccessWrite("poznamka") || poznamka.Equals(value))) {throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/poznamka)");}

		        if (IsAccessWrite("poznamka")) // Optimalizace - nemusim je posilat zpatky na server a zpatky, pokud na ne nemam pristup
		        {
			        poznamka = value;
		        }
	        }
	        get { return IsAccessRead("poznamka")?poznamka:DBString.AccessDeny; }
        }
        //>>>>>>>>>>EREFERENCE<<<<<<<<<<
        public DBGuid EKodyBanky_id {
	        set{
		        if (!(!IsAccessWrite("eKodyBanky_id") || value != DBGuid.AccessDeny) && !(!IsAccessWrite("eKodyBanky_id") || eKodyBanky_id.Equals(value))) {throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/eKodyBanky_id)");}

		        if (IsAccessWrite("eKodyBanky_id")) // Optimalizace - nemusim je posilat zpatky na server a zpatky, pokud na ne nemam pristup
		        {
			        eKodyBanky_id = value;
		        }
	        }
	        get { return IsAccessRead("eKodyBanky_id")?eKodyBanky_id:DBGuid.AccessDeny; }
        }
        public DBGuid CMena_id {
	        set{
		        if (!(!IsAccessWrite("cMena_id") || value != DBGuid.AccessDeny) && !(!IsAccessWrite("cMena_id") || cMena_id.Equals(value))) {throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/cMena_id)");}

		        if (IsAccessWrite("cMena_id")) // Optimalizace - nemusim je posilat zpatky na server a zpatky, pokud na ne nemam pristup
		        {
			        cMena_id = value;
		        }
	        }
	        get { return IsAccessRead("cMena_id")?cMena_id:DBGuid.AccessDeny; }
        }
        public DBDateTime PlatnostOd {
	        set{
		        if (!(!IsAccessWrite("platnostOd") || value != DBDateTime.AccessDeny) && !(!IsAccessWrite("platnostOd") || platnostOd.Equals(value))) {throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/platnostOd)");}

		        if (IsAccessWrite("platnostOd")) // Optimalizace - nemusim je posilat zpatky na server a zpatky, pokud na ne nemam pristup
		        {
			        platnostOd = value;
		        }
	        }
	        get { return IsAccessRead("platnostOd")?platnostOd:DBDateTime.AccessDeny; }
        }
        public DBDateTime PlatnostDo {
	        set{
		        if (!(!IsAccessWrite("platnostDo") || value != DBDateTime.AccessDeny) && !(!IsAccessWrite("platnostDo") || platnostDo.Equals(value))) {throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eBankovniUcet/platnostDo)");}

		        if (IsAccessWrite("platnostDo")) // Optimalizace - nemusim je posilat zpatky na server a zpatky, pokud na ne nemam pristup
		        {
			        platnostDo = value;
		        }
	        }
	        get { return IsAccessRead("platnostDo")?platnostDo:DBDateTime.AccessDeny; }
        }

        /// <summary>
        /// The base checks run first; only if they pass is the account length checked.
        /// </summary>
        public override void CheckBeforeSave()
        {
            base.CheckBeforeSave();

            // Reads through the access-checked getter; for example, "1" (length 1) is rejected and
            // "12" passes.
            if (this.Ucet.Length < 2)
            {
                throw new OnlyMessageBoxException(@"Nesprávně zadaný bankovní účet." + "\n" + "Bankovní účet musí mít délku minimálně dva znaky.");
            }
        }
        /// <summary>
        /// The whole delete runs inside one transaction, so either the base delete completes and is
        /// committed or nothing is kept.
        /// </summary>
        public override void ServerHardDelete(string guid)
        {
            this.BeginTransaction();
            try
            {
                // The flag is read from this instance's loaded value through the getter, not from
                // the record named by guid, so the instance must be loaded before calling.
                if ( (HlavniUcet == true)) throw new Exception("Nelze smazat hlavní bankovní účet.");
                base.ServerHardDelete(guid);
                this.CommitTransaction();
            }
            catch
            {
                // Any failure, including the main-account refusal, rolls back first; the bare
                // throw then rethrows the original exception with its stack trace.
                this.RollbackTransaction();
                throw;
            }
        }
    }

}

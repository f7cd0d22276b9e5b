/*
 * Models one storage-type record (code, validity from/to, description and a type string) stored in
 * the "cDMSTypUloziste" data object, and maps it to the TypUloziste enum. Row data enters through
 * FillPropertiesFromDataRowAfterLoadMDA or the NactiZDataRow pair. It leaves through
 * FillDataRowFromPropertiesBeforeSaveMDA, and ServerSave clears a shared cache entry after the
 * base save. The static loaders build a throwaway instance with the session id, only to reach
 * SQLObjectName or the instance-level generic loaders, and turn LINQ expressions into SQL where
 * clauses first. Every public property checks read and write rights, returning an AccessDeny
 * marker on reads without rights and throwing on disallowed writes.
 */
namespace CYVETO.DMS
{
    #region USING
    using System;
    using System.Data;
    using System.Collections.Generic;
    using CYVETO.MileRio;
using Exceptions = CYVETO.MileRio.Exceptions;

    #endregion


    #region ENUMERATORS

    #endregion

    [Serializable]
    public
    class cDMSTypUloziste : CYVETO.MileRio.SmallHistoricObject, CYVETO.MileRio.IPlatnostOdDo
    {
        /// <summary>
        /// Member names double as column names: the column loaders pass column.ToString(), so
        /// renaming a member changes which column is queried.
        /// </summary>
        public enum Properties
        {
            ID,
            Kod,
            PlatnostOd,
            Popis,
            PlatnostDo,
            Typ
        }

        #region ATRIBUTES

        #region DB ATRIBUTES
        /// <summary>
        /// The DB fields are null until a row is loaded or a setter assigns them; GetTypUloziste,
        /// the ELO checks, the setters' equality test and FillDataRowFromPropertiesBeforeSaveMDA
        /// all dereference them.
        /// </summary>
        protected DBString kod = null;

        protected DBDateTime platnostOd = null;

        protected DBString popis = null;

        protected DBDateTime platnostDo = null;

        protected DBString typ = null;




        #endregion




        #endregion

        #region SAVE и LOAD

        

        #region SERVER

        

        #region SERVER Save
        /// <summary>
        /// The base save runs first and the cache entry keyed by CACHE_TYPY_ULOZISTE is dropped for
        /// this session afterwards, so the next read of that cache entry has to be rebuilt after
        /// the saved data is in place.
        /// </summary>
        public override void ServerSave()
        {
            base.ServerSave();
            CYVETO.MileRio.CYVETOServerCacheSingl_Proxy.Remove(SessionId, CACHE_TYPY_ULOZISTE, false);
        }

        #endregion

        #endregion

        #region ASSEMBLY
        

        #region ASSEMBLY LoadRecordsByGUIDs

        /// <summary>
        /// Passes a null prefix to UserFunction.NactiZDataRow.
        /// </summary>
        public override void NactiZDataRow(DataRow dr)
        {        
            UserFunction.NactiZDataRow(dr, this, null);
        }

        /// <summary>
        /// Differs from NactiZDataRow only in passing the prefix "cDMSTypUloziste_" instead of null
        /// to UserFunction.NactiZDataRow.
        /// </summary>
        public void NactiZDataRowJoined(DataRow dr)
        {
            UserFunction.NactiZDataRow(dr, this, "cDMSTypUloziste_");
        }
        #endregion
        #endregion
        #endregion

      
        #region CONSTANTS
        /// <summary>
        /// Cache key shared by every caller that stores or clears the storage-type cache;
        /// ServerSave removes it on each save.
        /// </summary>
        public const string CACHE_TYPY_ULOZISTE = "cDMSUlozisteTypUloziste";
        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Prefers the type attached to the given storage; only when the storage or its
        /// DMSTypUloziste is null does it fall back to the session-wide setting. Example:
        /// dmsUloziste null and SaveDocumentsToSQLInsteadOfELO(sId) true gives vdb; false gives
        /// elo. The fallback branch never yields none, but the delegated call can.
        /// </summary>
        public static TypUloziste GetTypUloziste(DBGuid sId, cDMSUloziste dmsUloziste)
        {
            TypUloziste retVal = TypUloziste.none;
            if (dmsUloziste != null && dmsUloziste.DMSTypUloziste != null)
            {
                retVal = dmsUloziste.DMSTypUloziste.GetTypUloziste();
            }
            else
            {
                if (DMSUtils.SaveDocumentsToSQLInsteadOfELO(sId))
                {
                    retVal = TypUloziste.vdb;
                }
                else
                {
                    retVal = TypUloziste.elo;
                }
            }

            return retVal;
        }

        public TypUloziste GetTypUloziste()
        {
            TypUloziste retVal = TypUloziste.none;

            // A null typ is replaced by "n/a" instead of being dereferenced. Other values are
            // lowercased but not trimmed before the == comparison, so "VDB" and "vdb" compare
            // alike, while " vdb" matches neither constant and leaves none.
            string typStr = typ.IsNull ? "n/a" : typ.ToString().ToLower();

            if (typStr == CYVETO.MileRio.PrevodniTabulka.cDMSTypUloziste.Typ.VDB)
                retVal = TypUloziste.vdb;
            else if (typStr == CYVETO.MileRio.PrevodniTabulka.cDMSTypUloziste.Typ.ELO)
                retVal = TypUloziste.elo;

            return retVal;
        }

        /// <summary>
        /// Null kod gives false through the short-circuit; otherwise the code is lowercased and
        /// trimmed, so " ELO6 " counts as a match.
        /// </summary>
        public bool IsUlozisteELO6()
        {
            return (!this.kod.IsNull && this.kod.ToString().ToLower().Trim() == "elo6");
        }

        /// <summary>
        /// Same test as IsUlozisteELO6 against "elo7"; at most one of the two can be true for a
        /// given kod.
        /// </summary>
        public bool IsUlozisteELO7()
        {
            return (!this.kod.IsNull && this.kod.ToString().ToLower().Trim() == "elo7");
        }

        /// <summary>
        /// Parameterless constructor is private, so outside code must go through the session-id
        /// constructor.
        /// </summary>
        private cDMSTypUloziste()
        {
        }

        /// <summary>
        /// The session id is handed to the base; the static helpers rely on it to scope their
        /// queries.
        /// </summary>
        public cDMSTypUloziste(DBGuid sId)
            : base(sId)
        {
        }

        #endregion

        #region SMALL BASE

        #region DB NAME

        /// <summary>
        /// Read by every static helper through a temporary instance to name the table or view being
        /// queried.
        /// </summary>
        public override string SQLObjectName { get { return "cDMSTypUloziste"; } }

        #endregion

        #region UPDATE OBJECT

        /// <summary>
        /// Restricts the generic base method to this class's Properties members, so only columns
        /// listed there can be copied from the row.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {             
             SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        #endregion
        #endregion

        #region ABSTRACT IMPLEMENTATION

        #region ObjectCreation


        /// <summary>
        /// Each column is converted with ToString before the cast, and DBNull.Value.ToString() is
        /// an empty string, so a null column reaches the DBString/DBDateTime conversion as ""
        /// rather than as DBNull.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.kod = (DBString)dr["kod"].ToString();
            this.platnostOd = (DBDateTime)dr["platnostOd"].ToString();
            this.popis = (DBString)dr["popis"].ToString();
            this.platnostDo = (DBDateTime)dr["platnostDo"].ToString();
            this.typ = (DBString)dr["typ"].ToString();
        }

        /// <summary>
        /// Writes back the same five column names that the load reads, using each field's Value.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kod"] = this.kod.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["popis"] = this.popis.Value;
            dr["platnostDo"] = this.platnostDo.Value;
            dr["typ"] = this.typ.Value;
        }
        #endregion



        #endregion

        #region PUBLIC

        #region Metody





        #endregion

        #region Prirazeni objektu



        #endregion

        #region Asociace

     



        #endregion

        #region Properties

        #region IsModelObject

        public override bool JeToModelovanyObjekt { get { return true; } }

        #endregion

        #region UseStandard4Procedures

        public override bool UseStandard4Procedures { get { return true; } }

        #endregion

        #endregion
        #endregion

        #region STATIC

        #region Load Records

        #region  LoadToList

        /// <summary>
        /// The new modifier hides the base static; the instance built with sId forwards the
        /// optional where text, parameters and row limit unchanged.
        /// </summary>
        public new static List<cDMSTypUloziste> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null, int? top = null)
        {
            return new cDMSTypUloziste(sId).LoadToList<cDMSTypUloziste>(_where, _addp, top);
        }

        /// <summary>
        /// Builds the objects from an already filled DataTable.
        /// </summary>
        public new static List<cDMSTypUloziste> LoadToList(DBGuid sId, DataTable dataTable)
        {
            return new cDMSTypUloziste(sId).LoadToList<cDMSTypUloziste>(dataTable);
        }

        /// <summary>
        /// The expression is translated to a where string first; GetSQLWhere takes the parameters
        /// by ref, so parameters it adds are the ones passed to the load. Its final argument is
        /// true here, in GetRecordsCount and in the single-record lookups, but false in the column
        /// and value loaders.
        /// </summary>
        public new static List<cDMSTypUloziste> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cDMSTypUloziste, bool>> expression
            , CYVETODataCommunication.CYVETODataProviderParameters _addp = null, int? top = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, true);

            return new cDMSTypUloziste(sId).LoadToList<cDMSTypUloziste>(_where, _addp, top);
        }

        #endregion

        #region LoadToListColumn

        /// <summary>
        /// Returns the values of one column; column.ToString() supplies the column name from the
        /// enum member.
        /// </summary>
        public static List<T> LoadToListColumn<T>(DBGuid sId, Properties column, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null, int? top = null)
        {
            return CYVETODataCommunication.GetListFromDataStore<T>(new cDMSTypUloziste(sId).SQLObjectName, sId, column.ToString(), _where, _addp, top: top);
        }

        /// <summary>
        /// Expression variant of LoadToListColumn, translating with the final GetSQLWhere argument
        /// set to false.
        /// </summary>
        public static List<T> LoadToListColumn<T>(DBGuid sId, Properties column, System.Linq.Expressions.Expression<Func<cDMSTypUloziste, bool>> expression,
            CYVETODataCommunication.CYVETODataProviderParameters _addp = null, int? top = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);

            return CYVETODataCommunication.GetListFromDataStore<T>(new cDMSTypUloziste(sId).SQLObjectName, sId, column.ToString(), _where, _addp, top: top);
           
        }

        #endregion

        #region LoadValue

        /// <summary>
        /// Reads a single value of one column through GetValueFromDataStore after translating the
        /// expression.
        /// </summary>
        public static T LoadValue<T>(DBGuid sId, Properties column, System.Linq.Expressions.Expression<Func<cDMSTypUloziste, bool>> expression
            , CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            string where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);

            return CYVETODataCommunication.GetValueFromDataStore<T>(new cDMSTypUloziste(sId).SQLObjectName, sId, column.ToString(), where, _addp);
        }

        public static T LoadValue<T>(DBGuid sId, Properties column, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return CYVETODataCommunication.GetValueFromDataStore<T>(new cDMSTypUloziste(sId).SQLObjectName, sId, column.ToString(), _where, _addp);
        }

        /// <summary>
        /// Same as LoadValue except that it goes through GetValueOrDefaultFromDataStore.
        /// </summary>
        public static T LoadValueOrDefault<T>(DBGuid sId, Properties column, System.Linq.Expressions.Expression<Func<cDMSTypUloziste, bool>> expression
            , CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            string where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);

            return CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cDMSTypUloziste(sId).SQLObjectName, sId, column.ToString(), where, _addp);
        }

        public static T LoadValueOrDefault<T>(DBGuid sId, Properties column, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cDMSTypUloziste(sId).SQLObjectName, sId, column.ToString(), _where, _addp);
        }

        #endregion

        #region GetRecordsCount

        /// <summary>
        /// Counts matching rows through a select-count query, without loading any objects.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cDMSTypUloziste, bool>> expression
            , CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cDMSTypUloziste(sId).SQLObjectName, sId, where, parameters);
        }

        #endregion

        #region ExistsRecords

        /// <summary>
        /// Reuses GetRecordsCount, so existence costs one count query; any count above zero gives
        /// true.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cDMSTypUloziste, bool>> expression
            , CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        #endregion

        #region GetSingleOrNull

        /// <summary>
        /// The message text is passed to the base lookup for use when more than one record matches.
        /// </summary>
        public static cDMSTypUloziste GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cDMSTypUloziste, bool>> expression
             , CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);

            return new cDMSTypUloziste(sId).GetSingleOrNull<cDMSTypUloziste>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        #endregion

        #region GetSingle

        /// <summary>
        /// Like GetSingleOrNull but also takes a second message text, passed to the base lookup for
        /// the no-match case.
        /// </summary>
        public static cDMSTypUloziste GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cDMSTypUloziste, bool>> expression
            , CYVETODataCommunication.CYVETODataProviderParameters parameters = null
            , string textProViceZaznamuOnlyMessageBoxException = null
            , string textProNullOnlyMessageBoxException = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);

            return new cDMSTypUloziste(sId).GetSingle<cDMSTypUloziste>(_where, parameters
                 , textProViceZaznamuOnlyMessageBoxException
                 , textProNullOnlyMessageBoxException);
        }

        #endregion

        #endregion

        #region Expressions

        /// <summary>
        /// Returns true unconditionally, without looking at PlatnostOd or PlatnostDo.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }

        #endregion


        #endregion

        #region PROPERTY

      

            #region Properties SET / GET

        /// <summary>
        /// Without write rights a set throws only if the value is not AccessDeny and differs from
        /// the current one; otherwise it is silently ignored. Example: a reader without read rights
        /// gets AccessDeny from the getter and can assign it back without an exception. With write
        /// rights the value is stored as given.
        /// </summary>
        public DBString Kod
        {
            set
            {
                
                DBBool flag = (DBBool)!(this.IsAccessWrite("kod"));

                if (flag)
                {
                    flag = (flag & value != DBString.AccessDeny);
                }     
                if (flag)
                {
                    flag = (flag & (DBBool)!(this.kod.Equals(value)));
                }
                if (flag)
                {
                    throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSTypUloziste/kod)");
                }                
                if (this.IsAccessWrite("kod"))
                {
                    this.kod = value;
                }
            }
            get
            {
                if (this.IsAccessRead("kod"))
                {
                    return this.kod;
                }

                return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Same guard as Kod, applied to platnostOd with DBDateTime.AccessDeny as the marker.
        /// </summary>
        public DBDateTime PlatnostOd
        {
            set
            {
                
                DBBool flag = (DBBool)!(this.IsAccessWrite("platnostOd"));

                if (flag)
                {
                    flag = (flag & value != DBDateTime.AccessDeny);
                }     
                if (flag)
                {
                    flag = (flag & (DBBool)!(this.platnostOd.Equals(value)));
                }
                if (flag)
                {
                    throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSTypUloziste/platnostOd)");
                }                
                if (this.IsAccessWrite("platnostOd"))
                {
                    this.platnostOd = value;
                }
            }
            get
            {
                if (this.IsAccessRead("platnostOd"))
                {
                    return this.platnostOd;
                }

                return DBDateTime.AccessDeny;
            }
        }

        /// <summary>
        /// Same guard as Kod, applied to popis.
        /// </summary>
        public DBString Popis
        {
            set
            {
                
                DBBool flag = (DBBool)!(this.IsAccessWrite("popis"));

                if (flag)
                {
                    flag = (flag & value != DBString.AccessDeny);
                }     
                if (flag)
                {
                    flag = (flag & (DBBool)!(this.popis.Equals(value)));
                }
                if (flag)
                {
                    throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSTypUloziste/popis)");
                }                
                if (this.IsAccessWrite("popis"))
                {
                    this.popis = value;
                }
            }
            get
            {
                if (this.IsAccessRead("popis"))
                {
                    return this.popis;
                }

                return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Same guard as Kod, applied to platnostDo with DBDateTime.AccessDeny as the marker.
        /// </summary>
        public DBDateTime PlatnostDo
        {
            set
            {
                
                DBBool flag = (DBBool)!(this.IsAccessWrite("platnostDo"));

                if (flag)
                {
                    flag = (flag & value != DBDateTime.AccessDeny);
                }     
                if (flag)
                {
                    flag = (flag & (DBBool)!(this.platnostDo.Equals(value)));
                }
                if (flag)
                {
                    throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSTypUloziste/platnostDo)");
                }                
                if (this.IsAccessWrite("platnostDo"))
                {
                    this.platnostDo = value;
                }
            }
            get
            {
                if (this.IsAccessRead("platnostDo"))
                {
                    return this.platnostDo;
                }

                return DBDateTime.AccessDeny;
            }
        }

        /// <summary>
        /// Same guard as Kod; the stored string is what GetTypUloziste compares against the VDB and
        /// ELO constants.
        /// </summary>
        public DBString Typ
        {
            set
            {
                
                DBBool flag = (DBBool)!(this.IsAccessWrite("typ"));

                if (flag)
                {
                    flag = (flag & value != DBString.AccessDeny);
                }     
                if (flag)
                {
                    flag = (flag & (DBBool)!(this.typ.Equals(value)));
                }
                if (flag)
                {
                    throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDMSTypUloziste/typ)");
                }                
                if (this.IsAccessWrite("typ"))
                {
                    this.typ = value;
                }
            }
            get
            {
                if (this.IsAccessRead("typ"))
                {
                    return this.typ;
                }

                return DBString.AccessDeny;
            }
        }




        #endregion

        #region Datove typy ciselniku



        #endregion

        #region Asociace do 1

     


        #endregion




        #endregion
    }


}

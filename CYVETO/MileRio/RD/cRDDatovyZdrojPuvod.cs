using System;
using System.Collections.Generic;
using System.Linq;
using static CYVETO.MileRio.CYVETODataCommunication;
using System.Data;

namespace CYVETO.MileRio.RD
{
    /// <summary>
    /// Objekt cRDDatovyZdrojPuvod
    /// </summary>
    [Serializable]
    public class cRDDatovyZdrojPuvod : SmallHistoricObject
    {
        /// <summary>
        /// ID result datového zdroje (všechny pohledy mají svůj datový zdroj)
        /// </summary>
        DBGuid cRDDatovyZdroj_id_vysledny;

        /// <summary>
        /// ID subdatového zdroje, který je základem result datového zdroje
        /// </summary>
        DBGuid cRDDatovyZdroj_id_zdrojovy;

        /// <summary>
        /// Used for the HISTORY object as the ancestor; only for internal purposes
        /// </summary>
        private cRDDatovyZdrojPuvod() { }
        /// <summary>
        /// Konstruktor objektu
        /// </summary>
        /// <param name="sId">ID objektu</param>
        public cRDDatovyZdrojPuvod(DBGuid sId) : base(sId) 
        {
        }


        /// <summary>
        /// Name of the SQLObject.
        /// </summary>
        public override string SQLObjectName { get { return "cRDDatovyZdrojPuvod"; } }


        /// <summary>
        /// Sets properties based on the values in the dataRow.
        /// </summary>
        /// <param name="dr">Datarow with the data.</param>
        /// <param name="propertiesToSet">Properties to set.</param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // Forwards to the generic base method with this class's Properties enum, so only names
            // listed there can be selected.
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Sets selected properties based on data stored in DataRow.
        /// </summary>
        /// <param name="dr">Datarow with the data.</param>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception> CYVETOExceptions.ShowErrorMessageForUserException, when this exception is thrown, program should be stopped and an error message is shown to user</exception>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // The fields are set directly and bypass the access checks, so a load never throws for
            // missing rights. Both column names must match the ones in
            // FillDataRowFromPropertiesBeforeSaveMDA.
            cRDDatovyZdroj_id_vysledny = dr["cRDDatovyZdroj_id_vysledny"].ToString();
            cRDDatovyZdroj_id_zdrojovy = dr["cRDDatovyZdroj_id_zdrojovy"].ToString();
        }

        /// <summary>
        /// Sets values in the datarow with the values of the properties.
        /// </summary>
        /// <param name="dr">Datarow with the data.</param>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception> CYVETOExceptions.ShowErrorMessageForUserException, when this exception is thrown, program should be stopped and an error message is shown to user</exception>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // The raw field values are written, not the getter results. A user without read right
            // still saves the stored IDs and never the AccessDeny marker.
            dr["cRDDatovyZdroj_id_vysledny"] = cRDDatovyZdroj_id_vysledny.Value;
            dr["cRDDatovyZdroj_id_zdrojovy"] = cRDDatovyZdroj_id_zdrojovy.Value;
        }

        /// <summary>
        /// Returns true to indicate, that the object is a part of the CYVETO Modelling;
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            // This is a constant true, so every instance is treated as a modelled object by the
            // base class.
            get { return true; }
        }

        /// <summary>
        /// Loads any objects, that match conditions in _where parameter, to the list of cRDDatovyZdrojPuvod.
        /// </summary>
        /// <param name="sId">Object's ID.</param>
        /// <param name="_where">WHERE statement, that will be used when loading data.</param>
        /// <param name="_addp">Additional parameters for CYVETODataProvider.</param>
        /// <returns>List of loaded objects.</returns>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception> CYVETOExceptions.ShowErrorMessageForUserException, when this exception is thrown, program should be stopped and an error message is shown to user</exception>
        public static List<cRDDatovyZdrojPuvod> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            // The instance built from sId only carries the context for the query. The objects in
            // the list are created by the base method.
            return new cRDDatovyZdrojPuvod(sId).LoadToList<cRDDatovyZdrojPuvod>(_where, _addp);
        }

        /// <summary>
        /// Loads any objects, that match condition in lambda expression, to the list of cRDDatovyZdrojPuvod.
        /// </summary>
        /// <param name="sId">Object's ID.</param>
        /// <param name="expression">Lambda expression that is used when loading data.</param>
        /// <param name="_addp">Additional parameters for CYVETODataProvider.</param>
        /// <returns>List of loaded objects.</returns>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception> CYVETOExceptions.ShowErrorMessageForUserException, when this exception is thrown, program should be stopped and an error message is shown to user</exception>
        public static List<cRDDatovyZdrojPuvod> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojPuvod, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The expression is turned into a WHERE text with the same sId that is used for the
            // instance below.
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cRDDatovyZdrojPuvod(sId).LoadToList<cRDDatovyZdrojPuvod>(where, _addp);
        }

        /// <summary>
        /// Returns the number of records retrieved from the data store that match a given expression.
        /// </summary>
        /// <param name="sId">ID for the object.</param>
        /// <param name="expression">A lambda expression of the type cRDDatovyZdrojPuvod</param>
        /// <param name="parameters">Additional parameters for the CYVETODataCommunication layer.</param>
        /// <returns>The number of records retrieved from the data store that match a given expression.</returns>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception> CYVETOExceptions.ShowErrorMessageForUserException, when this exception is thrown, program should be stopped and an error message is shown to user</exception>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojPuvod, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The temporary instance is used only for SQLObjectName. The count comes from the
            // data-communication layer, with no objects loaded.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRDDatovyZdrojPuvod(sId).SQLObjectName, sId, where, parameters);
        }

        /// <summary>
        /// Informs if there are any records retrieved from the data store that match a given expression.
        /// </summary>
        /// <param name="sId">ID for the object.</param>
        /// <param name="expression">A lambda expression of the type cRDDatovyZdrojPuvod</param>
        /// <param name="parameters">Additional parameters for the CYVETODataCommunication layer.</param>
        /// <returns>True if there are any records retrieved from the data store that match a given expression.</returns>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception> CYVETOExceptions.ShowErrorMessageForUserException, when this exception is thrown, program should be stopped and an error message is shown to user</exception>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojPuvod, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Any positive count gives true. This costs a full count query, so calling it next to
            // GetRecordsCount queries twice.
            return (GetRecordsCount(sId, expression, parameters) > 0);
        }



        /// <summary>
        /// Loads a single object, that match condition in lambda expression, to the list of cRDDatovyZdrojPuvod or returns null if no such object exists.
        /// </summary>
        /// <param name="sId">Object's ID.</param>
        /// <param name="expression">Lambda expression that is used when loading data.</param>
        /// <param name="parameters">Additional parameters for CYVETODataProvider.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text that will be used as a message in the OnlyMessageBoxException. If this parameter is null, a default text is used instead.</param>
        /// <returns>Instance of cRDDatovyZdrojPuvod or NULL.</returns>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception>OnlyMessBoxException</exception>
        public static cRDDatovyZdrojPuvod GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojPuvod, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // No match returns null. Several matches are handled by the base method, and the
            // optional text only sets its message.
            return new cRDDatovyZdrojPuvod(sId).GetSingleOrNull<cRDDatovyZdrojPuvod>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }


        /// <summary>
        /// Loads a single object, that match condition in lambda expression, to the list of cRDDatovyZdrojPuvod. If no such object exists, exception is thrown.
        /// </summary>
        /// <param name="sId">Object's ID.</param>
        /// <param name="expression">Lambda expression that is used when loading data.</param>
        /// <param name="parameters">Additional parameters for CYVETODataProvider.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text that will be used as a message in the OnlyMessageBoxException. If this parameter is null, a default text is used instead.</param>
        /// <param name="textProNullOnlyMessageBoxException">Text that will be used as a message when no such object exists. If this parameter is null, a default text is used instead.</param>
        /// <returns>Instance of cRDDatovyZdrojPuvod</returns>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception>OnlyMessBoxException</exception>
        /// <exception>OnlyExceptionException</exception>
        public static cRDDatovyZdrojPuvod GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cRDDatovyZdrojPuvod, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // Unlike GetSingleOrNull, no match throws. Each optional text replaces the default
            // message for its case.
            return new cRDDatovyZdrojPuvod(sId).GetSingle<cRDDatovyZdrojPuvod>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }



        #region Basic properties

        /// <summary>
        /// Gets and sets CRDDatovyZdroj_id_vysledny. ID result datového zdroje (všechny pohledy mají svůj datový zdroj)
        /// </summary>
        public DBGuid CRDDatovyZdroj_id_vysledny
        {
            set
            {
                // Throws only without write right, for a value that is neither AccessDeny nor
                // equal to the current one. Writing back what the getter returned never throws.
                if (!IsAccessWrite("cRDDatovyZdroj_id_vysledny") && (value != DBGuid.AccessDeny) && !(this.cRDDatovyZdroj_id_vysledny.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojPuvod/cRDDatovyZdroj_id_vysledny)");
                // The write right is checked again so that the silently accepted cases do not
                // overwrite the field.
                if (IsAccessWrite("cRDDatovyZdroj_id_vysledny")) cRDDatovyZdroj_id_vysledny = value;
            }
            get
            {
                // Without read right this returns DBGuid.AccessDeny, so callers must not use the
                // result as a real link before checking it.
                if (IsAccessRead("cRDDatovyZdroj_id_vysledny")) return this.cRDDatovyZdroj_id_vysledny; else return DBGuid.AccessDeny;
            }
        }

        /// <summary>
        /// Gets and sets CRDDatovyZdroj_id_zdrojovy. ID subdatového zdroje, který je základem result datového zdroje
        /// </summary>
        public DBGuid CRDDatovyZdroj_id_zdrojovy
        {
            set
            {
                // The same rule applies to the source link. A read-back marker or unchanged value
                // is ignored when there is no write right.
                if (!IsAccessWrite("cRDDatovyZdroj_id_zdrojovy") && (value != DBGuid.AccessDeny) && !(this.cRDDatovyZdroj_id_zdrojovy.Equals(value)))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojPuvod/cRDDatovyZdroj_id_zdrojovy)");
                if (IsAccessWrite("cRDDatovyZdroj_id_zdrojovy")) cRDDatovyZdroj_id_zdrojovy = value;
            }
            get
            {
                // Returns DBGuid.AccessDeny rather than the stored ID when reading is not allowed.
                if (IsAccessRead("cRDDatovyZdroj_id_zdrojovy")) return this.cRDDatovyZdroj_id_zdrojovy; else return DBGuid.AccessDeny;
            }
        }

        /// <summary>
        /// Enum containing names of properties available for the object.
        /// </summary>
        public enum Properties
        {
            /// <summary>
            /// ID comes first for the base identifier. The other two names correspond to the two
            /// link properties and must track any column added to the row mappings.
            /// </summary>
            ID, CRDDatovyZdroj_id_vysledny, CRDDatovyZdroj_id_zdrojovy
        }
        #endregion Basic properties
    }
}

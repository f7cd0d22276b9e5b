using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.MileRio;
using static CYVETO.MileRio.CYVETODataCommunication;
using System.Data;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.WF4
{
    /// <summary>
    /// Objekt cWF4SpusteneWF (spuštěné workflow)
    /// </summary>
    [Serializable]
    public class cWF4SpusteneWF : SmallHistoricObject
    {
        /// <summary>
        /// Čas spuštění workflow
        /// </summary>
        DBDateTime casSpusteni;

        /// <summary>
        /// ID workflow z WorkflowServer (serveru)
        /// </summary>
        DBGuid workFlowInstanceId;

        /// <summary>
        /// ID definice workflow
        /// </summary>
        DBGuid cWF4DefiniceWF_id;

        /// <summary>
        /// ID hlavního objektu ve smyslu agendy pro kterou je vlastně workflow spuštěno (vyžít pouze pro zobrazování v UI)
        /// </summary>
        DBString hlavniObjektID;

        /// <summary>
        /// ID agendového objektu pro který je spuštěný workflow
        /// </summary>
        DBGuid cAgenda_id;

        /// <summary>
        /// čas ukončení workflow
        /// </summary>
        DBDateTime casUkonceni;

        /// <summary>
        /// info č.1 o průběhu worfklow
        /// </summary>
        DBString info1;

        /// <summary>
        /// Id uživatele, který spustil workflow
        /// </summary>
        DBGuid cUzivatel_id_spustil;


        /// <summary>
        /// Used for the HISTORY object as the ancestor; only for internal purposes
        /// </summary>
        private cWF4SpusteneWF() { }
        /// <summary>
        /// Konstruktor objektu
        /// </summary>
        /// <param name="sId">ID objektu</param>
        public cWF4SpusteneWF(DBGuid sId) : base(sId) 
        {
        }


        /// <summary>
        /// Name of the SQLObject.
        /// </summary>
        public override string SQLObjectName { get { return "cWF4SpusteneWF"; } }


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
            // Fields are assigned directly, not through the properties, so loading is not stopped
            // by the read or write checks. Every column name here must match the one used in
            // FillDataRowFromPropertiesBeforeSaveMDA and the access-check keys. A DBNull column
            // reaches the conversion as the string that DBNull.ToString returns.
            casSpusteni = dr["casSpusteni"].ToString();
            workFlowInstanceId = dr["workFlowInstanceId"].ToString();
            cWF4DefiniceWF_id = dr["cWF4DefiniceWF_id"].ToString();
            hlavniObjektID = dr["hlavniObjektID"].ToString();
            cAgenda_id = dr["cAgenda_id"].ToString();
            // The end time is read like any other column. A row for a workflow that is still
            // running comes through the same conversion.
            casUkonceni = dr["casUkonceni"].ToString();
            info1 = dr["info1"].ToString();
            cUzivatel_id_spustil = dr["cUzivatel_id_spustil"].ToString();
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
            // Saving reads the fields, not the getters, so a property the current user may not
            // read is still written with its real value and not with AccessDeny.
            dr["casSpusteni"] = casSpusteni.Value;
            dr["workFlowInstanceId"] = workFlowInstanceId.Value;
            dr["cWF4DefiniceWF_id"] = cWF4DefiniceWF_id.Value;
            dr["hlavniObjektID"] = hlavniObjektID.Value;
            dr["cAgenda_id"] = cAgenda_id.Value;
            dr["casUkonceni"] = casUkonceni.Value;
            dr["info1"] = info1.Value;
            dr["cUzivatel_id_spustil"] = cUzivatel_id_spustil.Value;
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
        /// Loads any objects, that match conditions in _where parameter, to the list of cWF4SpusteneWF.
        /// </summary>
        /// <param name="sId">Object's ID.</param>
        /// <param name="_where">WHERE statement, that will be used when loading data.</param>
        /// <param name="_addp">Additional parameters for CYVETODataProvider.</param>
        /// <returns>List of loaded objects.</returns>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception> CYVETOExceptions.ShowErrorMessageForUserException, when this exception is thrown, program should be stopped and an error message is shown to user</exception>
        public static List<cWF4SpusteneWF> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            // The instance built from sId only carries the context for the query. The returned
            // list holds separate instances created by the base method.
            return new cWF4SpusteneWF(sId).LoadToList<cWF4SpusteneWF>(_where, _addp);
        }

        /// <summary>
        /// Loads any objects, that match condition in lambda expression, to the list of cWF4SpusteneWF.
        /// </summary>
        /// <param name="sId">Object's ID.</param>
        /// <param name="expression">Lambda expression that is used when loading data.</param>
        /// <param name="_addp">Additional parameters for CYVETODataProvider.</param>
        /// <returns>List of loaded objects.</returns>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception> CYVETOExceptions.ShowErrorMessageForUserException, when this exception is thrown, program should be stopped and an error message is shown to user</exception>
        public static List<cWF4SpusteneWF> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cWF4SpusteneWF, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The expression is translated to a SQL WHERE text using sId. The translated text then
            // takes the same loading path as the string overload.
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cWF4SpusteneWF(sId).LoadToList<cWF4SpusteneWF>(where, _addp);
        }

        /// <summary>
        /// Returns the number of records retrieved from the data store that match a given expression.
        /// </summary>
        /// <param name="sId">ID for the object.</param>
        /// <param name="expression">A lambda expression of the type cWF4SpusteneWF</param>
        /// <param name="parameters">Additional parameters for the CYVETODataCommunication layer.</param>
        /// <returns>The number of records retrieved from the data store that match a given expression.</returns>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception> CYVETOExceptions.ShowErrorMessageForUserException, when this exception is thrown, program should be stopped and an error message is shown to user</exception>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cWF4SpusteneWF, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The new instance serves only to supply SQLObjectName to the count query. No record
            // is loaded into it.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cWF4SpusteneWF(sId).SQLObjectName, sId, where, parameters);
        }

        /// <summary>
        /// Informs if there are any records retrieved from the data store that match a given expression.
        /// </summary>
        /// <param name="sId">ID for the object.</param>
        /// <param name="expression">A lambda expression of the type cWF4SpusteneWF</param>
        /// <param name="parameters">Additional parameters for the CYVETODataCommunication layer.</param>
        /// <returns>True if there are any records retrieved from the data store that match a given expression.</returns>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception> CYVETOExceptions.ShowErrorMessageForUserException, when this exception is thrown, program should be stopped and an error message is shown to user</exception>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cWF4SpusteneWF, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // This runs a full count and compares it with zero. It costs the same as
            // GetRecordsCount, so a caller that needs the number should call that method once
            // instead of both.
            return (GetRecordsCount(sId, expression, parameters) > 0);
        }



        /// <summary>
        /// Loads a single object, that match condition in lambda expression, to the list of cWF4SpusteneWF or returns null if no such object exists.
        /// </summary>
        /// <param name="sId">Object's ID.</param>
        /// <param name="expression">Lambda expression that is used when loading data.</param>
        /// <param name="parameters">Additional parameters for CYVETODataProvider.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text that will be used as a message in the OnlyMessageBoxException. If this parameter is null, a default text is used instead.</param>
        /// <returns>Instance of cWF4SpusteneWF or NULL.</returns>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception>OnlyMessBoxException</exception>
        public static cWF4SpusteneWF GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cWF4SpusteneWF, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The base method decides what happens when more than one row matches. The optional
            // text only replaces the message it uses in that case.
            return new cWF4SpusteneWF(sId).GetSingleOrNull<cWF4SpusteneWF>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }


        /// <summary>
        /// Loads a single object, that match condition in lambda expression, to the list of cWF4SpusteneWF. If no such object exists, exception is thrown.
        /// </summary>
        /// <param name="sId">Object's ID.</param>
        /// <param name="expression">Lambda expression that is used when loading data.</param>
        /// <param name="parameters">Additional parameters for CYVETODataProvider.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text that will be used as a message in the OnlyMessageBoxException. If this parameter is null, a default text is used instead.</param>
        /// <param name="textProNullOnlyMessageBoxException">Text that will be used as a message when no such object exists. If this parameter is null, a default text is used instead.</param>
        /// <returns>Instance of cWF4SpusteneWF</returns>
        /// <exception> CYVETOExceptions.DataStoreException, if a datastore exception occurs </exception>
        /// <exception> CYVETOExceptions.SecurityOnDataException, if a security exception occurs</exception>
        /// <exception> CYVETOExceptions.InformationException, if an exception occurs, that user should know, but system can continue normally with the rest of the code</exception>
        /// <exception>OnlyMessBoxException</exception>
        /// <exception>OnlyExceptionException</exception>
        public static cWF4SpusteneWF GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cWF4SpusteneWF, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // Unlike GetSingleOrNull, no match ends in an exception. The second text replaces that
            // message, and the first one replaces the message for several matches.
            return new cWF4SpusteneWF(sId).GetSingle<cWF4SpusteneWF>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }



        #region Basic properties

        /// <summary>
        /// Gets and sets CasSpusteni. Timestamp of the start of the workflow.
        /// </summary>
        public DBDateTime CasSpusteni
        {
            set
            {
                // Throws only when all three hold: no write right, the value is not the AccessDeny
                // marker, and it differs from the stored value. A caller without write right can
                // therefore assign back what it read, either AccessDeny from the getter or an
                // unchanged value, and nothing happens.
                if (!IsAccessWrite("casSpusteni") && (value != DBDateTime.AccessDeny) && !(this.casSpusteni.Equals(value)))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4SpusteneWF/casSpusteni)");
                // The write right is checked again because the check above lets two cases through
                // silently. If there is no right, the field stays as it was, and AccessDeny is
                // never stored in place of real data.
                if (IsAccessWrite("casSpusteni")) casSpusteni = value;
            }
            get
            {
                // Callers without read right get DBDateTime.AccessDeny rather than the stored
                // time. They must test for that marker before treating the result as a real
                // timestamp.
                if (IsAccessRead("casSpusteni")) return this.casSpusteni; else return DBDateTime.AccessDeny;
            }
        }

        /// <summary>
        /// Gets and sets WorkFlowInstanceId. ID of the workflow instance in the subsystem.
        /// </summary>
        public DBGuid WorkFlowInstanceId
        {
            set
            {
                // The same rule as for CasSpusteni applies. Assigning the AccessDeny marker or the
                // unchanged value without write right is ignored rather than rejected.
                if (!IsAccessWrite("workFlowInstanceId") && (value != DBGuid.AccessDeny) && !(this.workFlowInstanceId.Equals(value)))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4SpusteneWF/workFlowInstanceId)");
                if (IsAccessWrite("workFlowInstanceId")) workFlowInstanceId = value;
            }
            get
            {
                if (IsAccessRead("workFlowInstanceId")) return this.workFlowInstanceId; else return DBGuid.AccessDeny;
            }
        }

        /// <summary>
        /// Gets and sets CWF4DefiniceWF_id. ID of the definition of the workflow.
        /// </summary>
        public DBGuid CWF4DefiniceWF_id
        {
            set
            {
                // Without write right, only a real change raises OnlyInformationException. A
                // read-back AccessDeny value passes through silently.
                if (!IsAccessWrite("cWF4DefiniceWF_id") && (value != DBGuid.AccessDeny) && !(this.cWF4DefiniceWF_id.Equals(value)))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4SpusteneWF/cWF4DefiniceWF_id)");
                if (IsAccessWrite("cWF4DefiniceWF_id")) cWF4DefiniceWF_id = value;
            }
            get
            {
                if (IsAccessRead("cWF4DefiniceWF_id")) return this.cWF4DefiniceWF_id; else return DBGuid.AccessDeny;
            }
        }

        /// <summary>
        /// Gets and sets HlavniObjektID. ID of the main object in the sense of the domain object for which the workflow is launched.
        /// This property should not be used unless for displaying it in the UI.
        /// </summary>
        public DBString HlavniObjektID
        {
            set
            {
                // For strings, the comparison with the current value uses Equals on DBString, so
                // only a differing value raises the exception.
                if (!IsAccessWrite("hlavniObjektID") && (value != DBString.AccessDeny) && !(this.hlavniObjektID.Equals(value)))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4SpusteneWF/hlavniObjektID)");
                if (IsAccessWrite("hlavniObjektID")) hlavniObjektID = value;
            }
            get
            {
                // Returns DBString.AccessDeny without read right. The documented UI-only use still
                // has to handle that marker.
                if (IsAccessRead("hlavniObjektID")) return this.hlavniObjektID; else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Gets and sets CAgenda_id. ID of the domain object for which the workflow is launched.
        /// </summary>
        public DBGuid CAgenda_id
        {
            set
            {
                // The key "cAgenda_id" must match the field and column name used in load and save,
                // or the rights check applies to a different property.
                if (!IsAccessWrite("cAgenda_id") && (value != DBGuid.AccessDeny) && !(this.cAgenda_id.Equals(value)))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4SpusteneWF/cAgenda_id)");
                if (IsAccessWrite("cAgenda_id")) cAgenda_id = value;
            }
            get
            {
                if (IsAccessRead("cAgenda_id")) return this.cAgenda_id; else return DBGuid.AccessDeny;
            }
        }

        /// <summary>
        /// Gets and sets CasUkonceni. Timestamp of the end of the workflow.
        /// </summary>
        public DBDateTime CasUkonceni
        {
            set
            {
                // Without write right, clearing or changing the end time throws, while an
                // unchanged value is accepted silently.
                if (!IsAccessWrite("casUkonceni") && (value != DBDateTime.AccessDeny) && !(this.casUkonceni.Equals(value)))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4SpusteneWF/casUkonceni)");
                if (IsAccessWrite("casUkonceni")) casUkonceni = value;
            }
            get
            {
                if (IsAccessRead("casUkonceni")) return this.casUkonceni; else return DBDateTime.AccessDeny;
            }
        }

        /// <summary>
        /// Gets and sets Info1. Information field - helps commonly identify the workflow in the application
        /// </summary>
        public DBString Info1
        {
            set
            {
                // The key "info1" must stay in step with the column name in the row mapping.
                if (!IsAccessWrite("info1") && (value != DBString.AccessDeny) && !(this.info1.Equals(value)))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4SpusteneWF/info1)");
                if (IsAccessWrite("info1")) info1 = value;
            }
            get
            {
                if (IsAccessRead("info1")) return this.info1; else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Gets and sets CUzivatel_id_spustil. ID of the user, who started the workflow.
        /// </summary>
        public DBGuid CUzivatel_id_spustil
        {
            set
            {
                // The same write rule applies to the starting user. Only a real change without
                // write right throws.
                if (!IsAccessWrite("cUzivatel_id_spustil") && (value != DBGuid.AccessDeny) && !(this.cUzivatel_id_spustil.Equals(value)))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4SpusteneWF/cUzivatel_id_spustil)");
                if (IsAccessWrite("cUzivatel_id_spustil")) cUzivatel_id_spustil = value;
            }
            get
            {
                if (IsAccessRead("cUzivatel_id_spustil")) return this.cUzivatel_id_spustil; else return DBGuid.AccessDeny;
            }
        }

        /// <summary>
        /// Enum containing names of properties available for the object.
        /// </summary>
        public enum Properties
        {
            /// <summary>
            /// ID comes first and covers the base identifier. Each other name corresponds to one
            /// property of this class, so adding a column means adding it here as well as to both
            /// row mappings.
            /// </summary>
            ID, CasSpusteni, WorkFlowInstanceId, CWF4DefiniceWF_id, HlavniObjektID, CAgenda_id, CasUkonceni, Info1, CUzivatel_id_spustil
        }
        #endregion Basic properties
    }
}

/*
 * Maps one database record of the SQL object cSVAkceFormularPolozka to a historic object with
 * eight typed fields guarded by per-field read and write rights. Loading goes through
 * NactiZDataRow, which hands the row to UserFunction, and saving fills a DataRow from the fields.
 * The static helpers each build a throwaway instance for the given sId, turn an optional lambda
 * into an SQL WHERE string with CYVETOExpressionVisitorForLoadToList, and let the base class run
 * the query. Every public property checks IsAccessRead or IsAccessWrite on each call, so what a
 * caller sees depends on the rights in force at that moment.
 */
namespace CYVETO.AvisME.GlobalniCiselniky {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using CYVETO.MileRio;
    using CYVETO.MileRio.Exceptions;
    using CYVETO.Sys.SQLUtils;
    
    #region Třída pro vytvoření objektu
    [Serializable()]
    public class cSVAkceFormularPolozka : SmallHistoricObject
    {
        #region Konstruktory
        /// <summary>
        /// Prázdný konstruktor.
        /// </summary>
        private cSVAkceFormularPolozka() { }

        /// <summary>
        /// Konstruktor, který dokáže načíst historický objekt.
        /// </summary>
        /// <param name="sId">kmenové ID objektu</param>
        public cSVAkceFormularPolozka(DBGuid sId)
            : base(sId)
        {
        }
        #endregion Konstruktory

        #region implementace SSWDBObject

        /// <summary>
        /// Název SQL objektu
        /// </summary> 
        public override string SQLObjectName { get { return "cSVAkceFormularPolozka"; } }

        /// <summary>
        /// Načte objekt z DataRow.
        /// </summary>
        /// <param name="dr">DataRow, ze kterého se načítají informace.</param>
        public override void NactiZDataRow(DataRow dr)
        {
            // Loading is handed to UserFunction together with this instance, so any base-class
            // steps it performs, including the column-filling hook below, run in whatever order it
            // sets.
            UserFunction.NactiZDataRow(dr, this);
        }

        /// <summary>
        /// Each member names a column that SetPropertiesFromDataRow can be told to copy, so a
        /// caller can refresh a chosen subset of fields instead of reloading the whole object.
        /// </summary>
        public enum Properties
        {
            ID,
            PolozkaName,
 Label,
 Hodnota,
 SetGetPropertyNameOfControl,
 WinFormName,
 Required,
 CSVAkceAgendaFormular_id,
 Poradi
        }

        /// <summary>
        /// This passes straight to the base implementation with the enum values as the selection,
        /// so only the listed properties are taken from the row.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        /// <summary>
        /// Tato metoda je volaná pro pouze pro naplnění properties z MDA informaci.
        /// Tato metoda je volaná v NactiZDataRow!
        /// </summary>
        /// <param name="dr">DataRow, ze kterého se načítají informace!.</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column is read as text and assigned to a DBString, DBBool, DBGuid or DBInt
            // field, which compiles only through implicit conversions from string on those types.
            // A DBNull cell arrives as an empty string, so how empty values parse is decided by
            // those conversions.
            polozkaName = dr["polozkaName"].ToString();
            label = dr["label"].ToString();
            hodnota = dr["hodnota"].ToString();
            setGetPropertyNameOfControl = dr["setGetPropertyNameOfControl"].ToString();
            winFormName = dr["winFormName"].ToString();
            required = dr["required"].ToString();
            cSVAkceAgendaFormular_id = dr["cSVAkceAgendaFormular_id"].ToString();
            poradi = dr["poradi"].ToString();
        }

        /// <summary>
        /// Tato metoda je volaná pro pouze pro naplnění DataRow informaci.
        /// Tato metoda je volaná v UlozToDataRow!
        /// </summary>
        /// <param name="dr">DataRow, do kterého se ukládají informace. Řádek v tabulce může existovat nebo se právě vytvořil</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // The private fields are written, not the public properties, so no read-right check
            // applies here and a field whose getter would return AccessDeny is still saved with
            // its stored Value.
            dr["polozkaName"] = polozkaName.Value;
            dr["label"] = label.Value;
            dr["hodnota"] = hodnota.Value;
            dr["setGetPropertyNameOfControl"] = setGetPropertyNameOfControl.Value;
            dr["winFormName"] = winFormName.Value;
            dr["required"] = required.Value;
            dr["cSVAkceAgendaFormular_id"] = cSVAkceAgendaFormular_id.Value;
            dr["poradi"] = poradi.Value;
        }

        /// <summary>
        /// Tato property urcuje, je-li to modelovaný objekt.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            // Returning true for every instance marks this type as modelled, so base-class logic
            // that branches on this flag always takes the modelled path.
            get { return true; }
        }

        #endregion implementace SSWDBObject

        #region CYVETO Methods
        /// <summary>
        /// The instance is built only to carry sId into the generic LoadToList. A null _where is
        /// passed through unchanged, and its meaning is left to the base method.
        /// </summary>
        public static List<cSVAkceFormularPolozka> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return new cSVAkceFormularPolozka(sId).LoadToList<cSVAkceFormularPolozka>(_where, _addp);
        }

        public static List<cSVAkceFormularPolozka> LoadToList(DBGuid sId, Expression<Func<cSVAkceFormularPolozka, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The lambda is turned into SQL text before querying. For example, a filter on Poradi
            // becomes a WHERE string that the base LoadToList applies as written.
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);

            return new cSVAkceFormularPolozka(sId).LoadToList<cSVAkceFormularPolozka>(sqlWhere, _addp);
        }

	    /// <summary>
	    /// The count is done in the data store with a select-count call, so no rows are loaded into
	    /// objects.
	    /// </summary>
	    public static int GetRecordsCount(DBGuid sId, Expression<Func<cSVAkceFormularPolozka, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);

            // A temporary instance exists only to read SQLObjectName, which here is always the
            // same literal table name.
            string sqlObjectName = new cSVAkceFormularPolozka(sId).SQLObjectName;
            return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(sqlObjectName, sId, sqlWhere, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cSVAkceFormularPolozka, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Any count of one or more gives true. A zero count, for example when the filter
            // matches nothing, gives false.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// The optional text is passed to the base method, which uses it when the filter matches
        /// more than one record. The method name says the result is null when nothing matches.
        /// </summary>
        public static cSVAkceFormularPolozka GetSingleOrNull(DBGuid sId, Expression<Func<cSVAkceFormularPolozka, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);

            return new cSVAkceFormularPolozka(sId).GetSingleOrNull<cSVAkceFormularPolozka>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// This works like GetSingleOrNull but also accepts a message for the case where no record
        /// matches, so the base method can report both the empty and the ambiguous outcome.
        /// </summary>
        public static cSVAkceFormularPolozka GetSingle(DBGuid sId, Expression<Func<cSVAkceFormularPolozka, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);

            return new cSVAkceFormularPolozka(sId).GetSingle<cSVAkceFormularPolozka>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

         #endregion CYVETO Methods
        
        #region Vlastnosti objektu
                    /// <summary>
            /// PolozkaName
            /// </summary>
            private DBString polozkaName;
            /// <summary>
            /// Every property below follows the same guard. The getter returns the
            /// DBString.AccessDeny sentinel without read rights. The setter throws only when write
            /// rights are missing, the value is not AccessDeny and it differs from the stored one.
            /// Otherwise, without rights, it quietly leaves the field unchanged.
            /// </summary>
            public DBString PolozkaName
            {
                set
                {
                    // For example, a user without write rights who reads AccessDeny and assigns it
                    // back, or assigns the current value again, gets no exception, so forms can
                    // round-trip values they may not edit.
                    if (!IsAccessWrite("polozkaName") && value != DBString.AccessDeny && !polozkaName.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVAkceFormularPolozka/polozkaName)");
                    if (IsAccessWrite("polozkaName"))
                    {
                        // The assignment runs only with write rights, so after a tolerated set
                        // without rights the field still holds its old value.
                        polozkaName = value;
                    }
                }
                get
                {
                    // Rights are checked on every read, so the same instance can give different
                    // results if the access state changes.
                    if (IsAccessRead("polozkaName")) return polozkaName;
                    else return DBString.AccessDeny;
                }
            }
            /// <summary>
            /// Label
            /// </summary>
            private DBString label;
            public DBString Label
            {
                set
                {
                    // The guard is the same as for PolozkaName, and the exception text names the
                    // field so the failing column can be identified.
                    if (!IsAccessWrite("label") && value != DBString.AccessDeny && !label.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVAkceFormularPolozka/label)");
                    if (IsAccessWrite("label"))
                    {
                        label = value;
                    }
                }
                get
                {
                    if (IsAccessRead("label")) return label;
                    else return DBString.AccessDeny;
                }
            }
            /// <summary>
            /// Hodnota
            /// </summary>
            private DBString hodnota;
            public DBString Hodnota
            {
                set
                {
                    // Setting Hodnota without write rights throws unless the new value equals the
                    // stored one or is the AccessDeny sentinel.
                    if (!IsAccessWrite("hodnota") && value != DBString.AccessDeny && !hodnota.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVAkceFormularPolozka/hodnota)");
                    if (IsAccessWrite("hodnota"))
                    {
                        hodnota = value;
                    }
                }
                get
                {
                    if (IsAccessRead("hodnota")) return hodnota;
                    else return DBString.AccessDeny;
                }
            }
            /// <summary>
            /// SetGetPropertyNameOfControl
            /// </summary>
            private DBString setGetPropertyNameOfControl;
            public DBString SetGetPropertyNameOfControl
            {
                set
                {
                    // The right is checked under the lower-case field name, the same string used
                    // as the DataRow column name.
                    if (!IsAccessWrite("setGetPropertyNameOfControl") && value != DBString.AccessDeny && !setGetPropertyNameOfControl.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVAkceFormularPolozka/setGetPropertyNameOfControl)");
                    if (IsAccessWrite("setGetPropertyNameOfControl"))
                    {
                        setGetPropertyNameOfControl = value;
                    }
                }
                get
                {
                    if (IsAccessRead("setGetPropertyNameOfControl")) return setGetPropertyNameOfControl;
                    else return DBString.AccessDeny;
                }
            }
            /// <summary>
            /// WinFormName
            /// </summary>
            private DBString winFormName;
            public DBString WinFormName
            {
                set
                {
                    // The guard is the same as for the other properties, with WinFormName checked
                    // under its own right name.
                    if (!IsAccessWrite("winFormName") && value != DBString.AccessDeny && !winFormName.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVAkceFormularPolozka/winFormName)");
                    if (IsAccessWrite("winFormName"))
                    {
                        winFormName = value;
                    }
                }
                get
                {
                    if (IsAccessRead("winFormName")) return winFormName;
                    else return DBString.AccessDeny;
                }
            }
            /// <summary>
            /// Required
            /// </summary>
            private DBBool required = DBBool.False;
            public DBBool Required
            {
                set
                {
                    // The comparison uses DBBool.AccessDeny, so the sentinel that a reader without
                    // rights receives can be written back without an exception.
                    if (!IsAccessWrite("required") && value != DBBool.AccessDeny && !required.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVAkceFormularPolozka/required)");
                    if (IsAccessWrite("required"))
                    {
                        required = value;
                    }
                }
                get
                {
                    if (IsAccessRead("required")) return required;
                    else return DBBool.AccessDeny;
                }
            }
            /// <summary>
            /// CSVAkceAgendaFormular_id
            /// </summary>
            private DBGuid cSVAkceAgendaFormular_id;
            /// <summary>
            /// This holds the id of the related cSVAkceAgendaFormular record as a DBGuid and is
            /// stored in the column of the same name.
            /// </summary>
            public DBGuid CSVAkceAgendaFormular_id
            {
                set
                {
                    // A foreign-key value can be changed only with write rights. Reassigning the
                    // same id is tolerated without them.
                    if (!IsAccessWrite("cSVAkceAgendaFormular_id") && value != DBGuid.AccessDeny && !cSVAkceAgendaFormular_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVAkceFormularPolozka/cSVAkceAgendaFormular_id)");
                    if (IsAccessWrite("cSVAkceAgendaFormular_id"))
                    {
                        cSVAkceAgendaFormular_id = value;
                    }
                }
                get
                {
                    if (IsAccessRead("cSVAkceAgendaFormular_id")) return cSVAkceAgendaFormular_id;
                    else return DBGuid.AccessDeny;
                }
            }
            /// <summary>
            /// Poradi
            /// </summary>
            private DBInt poradi;
            /// <summary>
            /// Poradi is a DBInt loaded from text. With read rights missing, the getter returns
            /// DBInt.AccessDeny instead of the stored number.
            /// </summary>
            public DBInt Poradi
            {
                set
                {
                    if (!IsAccessWrite("poradi") && value != DBInt.AccessDeny && !poradi.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVAkceFormularPolozka/poradi)");
                    if (IsAccessWrite("poradi"))
                    {
                        poradi = value;
                    }
                }
                get
                {
                    // Without read rights, callers get the sentinel, so code that sorts by Poradi
                    // must handle AccessDeny values.
                    if (IsAccessRead("poradi")) return poradi;
                    else return DBInt.AccessDeny;
                }
            }
            #endregion Vlastnosti objektu
        }

    #endregion Třída pro vytvoření objektu
}

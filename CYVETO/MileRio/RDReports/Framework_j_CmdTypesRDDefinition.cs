namespace CYVETO.MileRio.RDReports {
    [System.Serializable()]
    public class cRDReportDefinitionStyle : SmallHistoricObject {
        
        private DBString popis;
        
        private DBGuid cUzivatel_id_vlastnik;
        
        /// <summary>
        /// The private constructor keeps code outside the class from creating an instance without a
        /// connection key.
        /// </summary>
        private cRDReportDefinitionStyle() {
        }
        
        public cRDReportDefinitionStyle(DBGuid sId) : 
                base(sId) {
        }
        
        /// <summary>
        /// This name is also passed as the select target in GetRecordsCount, so changing it changes
        /// which database object is counted, as well as how the object is identified elsewhere.
        /// </summary>
        public override string SQLObjectName {
            get {
                return "cRDReportDefinitionStyle";
            }
        }
        
        /// <summary>
        /// This is a separate name-compatible method taking an enum list. It lets the caller copy
        /// only the chosen columns from a row. The enum values below must therefore match the
        /// property names.
        /// </summary>
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params cRDReportDefinitionStyle.Properties[] propertiesToSet) {
            // Parent class rutina for case when PARRENT is not possible to call CYVETOObject.SetPropertiesFromDataRow (PARENT already defines 1 parameter method - can't usnig overloading)
            SetPropertiesFromDataRow<cRDReportDefinitionStyle.Properties>(dr, propertiesToSet);
        }
        
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr) {
            // The cell is turned into text before the cast, so a database NULL (DBNull) arrives as
            // an empty string. Its meaning after conversion then depends on the DBString
            // conversion, not on this method.
            this.popis = ((DBString)(dr["popis"].ToString()));
            // The GUID is also read through its text form, so a NULL owner column reaches the
            // DBGuid conversion as an empty string.
            this.cUzivatel_id_vlastnik = ((DBGuid)(dr["cUzivatel_id_vlastnik"].ToString()));
        }
        
        /// <summary>
        /// This writes the private fields directly and bypasses the property access checks.
        /// Whatever is held in memory is saved, including a value loaded before rights changed.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr) {
            // The column names here must match those read in FillPropertiesFromDataRowAfterLoadMDA
            // and the keys passed to IsAccessRead/IsAccessWrite. Otherwise one side silently uses
            // a different column than the other.
            dr["popis"] = this.popis.Value;
            dr["cUzivatel_id_vlastnik"] = cUzivatel_id_vlastnik.Value;
        }
        
        /// <summary>
        /// This returns true for every instance of the type, with no dependence on loaded data.
        /// </summary>
        public override bool JeToModelovanyObjekt {
            get {
                return true;
            }
        }
        
        /// <summary>
        /// A temporary instance bound to the connection key is created only so the generic base
        /// loader can be called. The cast to SmallBaseObject reaches the base method, which this
        /// static method hides with new.
        /// </summary>
        public static new System.Collections.Generic.List<cRDReportDefinitionStyle> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            return ((SmallBaseObject)(new cRDReportDefinitionStyle(sId))).LoadToList<cRDReportDefinitionStyle>(_where, _addp);
        }
        
        public static new System.Collections.Generic.List<cRDReportDefinitionStyle> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cRDReportDefinitionStyle, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            // The expression is translated to an SQL where clause for this connection key before
            // the temporary instance runs the query.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return ((SmallBaseObject)(new cRDReportDefinitionStyle(sId))).LoadToList<cRDReportDefinitionStyle>(_where, _addp);
        }
        
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cRDReportDefinitionStyle, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            // The count is built from the same translated where clause as LoadToList, so both see
            // the same set of rows.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);    
            string _select = new cRDReportDefinitionStyle(sId).SQLObjectName;
            return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(_select, sId, _where, parameters);
        }

        /// <summary>
        /// This runs a full count and compares it with zero. The cost is that of counting every
        /// matching row, not of stopping at the first.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cRDReportDefinitionStyle, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            return cRDReportDefinitionStyle.GetRecordsCount(sId, expression, parameters) > 0;
        }
        
        /// <summary>
        /// Returns an instance of this class matching the passed where rule (expression). If there's no data matching on the server, null is returned.
        /// </summary>
        /// <param name="sId">DB Connection key.</param>
        /// <param name="expression">An expression matching a single instance.</param>
        /// <param name="parameters">Special parameters (i.e. permission settings).</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Optional. Text of OnlyMessageBoxException thrown when more than 1 row results from a query. Overrides any text to be used specified under parameters input parameter.</param>
        /// <returns>First instance of this class matching the passed where rule (expression).</returns>
        /// <exception cref="OnlyMessageBoxException">Thrown when more than 1 row results from a query.</exception>
        public static new cRDReportDefinitionStyle GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cRDReportDefinitionStyle, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
            // The expression must match at most one row. More than one row raises
            // OnlyMessageBoxException rather than returning the first row.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return ((SmallBaseObject)(new cRDReportDefinitionStyle(sId))).GetSingleOrNull<cRDReportDefinitionStyle>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        
        /// <summary>
        /// Returns an instance of this class matching the passed where rule (expression). Throws an exception when there's no data matching on the server.
        /// </summary>
        /// <param name="sId">DB Connection key.</param>
        /// <param name="expression">An expression matching a single instance.</param>
        /// <param name="parameters">Special parameters (i.e. permission settings).</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Optional. Text of OnlyMessageBoxException thrown when more than 1 row results from a query. Overrides any text to be used specified under parameters input parameter.</param>
        /// <param name="textProNullOnlyMessageBoxException">Optional. Text of OnlyMessageBoxException thrown when there's no row matching the query (returning null). Overrides any text to be used specified under parameters input parameter.</param>
        /// <returns>First instance of this class matching the passed where rule (expression).</returns>
        /// <exception cref="OnlyMessageBoxException">Thrown when more than 1 row results from a query or where are no rows matching the query.</exception>
        public static new cRDReportDefinitionStyle GetSingle(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cRDReportDefinitionStyle, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
            // Unlike GetSingleOrNull, zero rows throws too, so callers do not need a null check
            // but must expect the exception.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return ((SmallBaseObject)(new cRDReportDefinitionStyle(sId))).GetSingle<cRDReportDefinitionStyle>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        
        public DBString Popis {
            set {                
                // This condition throws only when all three parts hold: there is no write right,
                // the value is not the AccessDeny marker, and it differs from the stored field.
                // Without write right, assigning the same value or the marker is silently ignored
                // rather than rejected. This lets an object read under restricted rights have its
                // properties copied back without an exception.
                if (!this.IsAccessWrite(@"popis") && value != ((DBString)(DBString.AccessDeny)) && (!popis.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinitionStyle/popis)");
                }
                else {
                    // Write right is checked a second time because the else branch is also reached
                    // when the caller has no right but passed the marker or an unchanged value. In
                    // those cases the field must stay as it is.
                    if (this.IsAccessWrite(@"popis")) {
                        this.popis = value;
                    }
                }
            }
            get {
                // Without read right the caller gets the AccessDeny marker, not null or the stored
                // value. That marker is exactly what the setter accepts back without throwing, so
                // a read followed by a write round-trips safely.
                if (IsAccessRead(@"popis")) return popis;
                else return ((DBString)(DBString.AccessDeny));
            }
        }
        
        public DBGuid CUzivatel_id_vlastnik {
            set {                
                // Same rule as Popis: it throws only without write right, for a value that is
                // neither AccessDeny nor equal to the current owner id. The comparison uses the
                // field, not the getter, so it still works when read right is missing.
                if (!this.IsAccessWrite(@"cUzivatel_id_vlastnik") && value != ((DBGuid)(DBGuid.AccessDeny)) && (!cUzivatel_id_vlastnik.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinitionStyle/cUzivatel_id_vlastnik)");
                }
                else {
                    if (this.IsAccessWrite(@"cUzivatel_id_vlastnik")) {
                        this.cUzivatel_id_vlastnik = value;
                    }
                }
            }
            get {
                if (IsAccessRead(@"cUzivatel_id_vlastnik")) return cUzivatel_id_vlastnik;
                else return ((DBGuid)(DBGuid.AccessDeny));
            }
        }
        
        /// <summary>
        /// Member names mirror the public property names, with ID added from the base, and are used
        /// to pick which values SetPropertiesFromDataRow copies. Renaming a property without
        /// renaming its member here breaks that selection.
        /// </summary>
        public enum Properties {
            
            ID,
            
            Popis,
            
            CUzivatel_id_vlastnik,
        }
}

    [System.Serializable()]
    public class cRDReportDefinitionStyleSection : SmallHistoricObject {
        
        private DBGuid cRDReportDefinitionStyle_id;
        
        private DBString font;
        
        private DBString barvaTextu;
        
        private DBString barvaTextuStridava;
        
        private DBString barvaPozadi;
        
        private DBString barvaPozadiStridava;
        
        private DBString ohraniceni;
        
        private DBInt vyska;
        
        private DBString typSekce;
        
        /// <summary>
        /// The private constructor forces outside callers to supply a connection key.
        /// </summary>
        private cRDReportDefinitionStyleSection() {
        }
        
        public cRDReportDefinitionStyleSection(DBGuid sId) : 
                base(sId) {
        }
        
        public override string SQLObjectName {
            get {
                return "cRDReportDefinitionStyleSection";
            }
        }
        
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params cRDReportDefinitionStyleSection.Properties[] propertiesToSet) {
            // Parent class rutina for case when PARRENT is not possible to call CYVETOObject.SetPropertiesFromDataRow (PARENT already defines 1 parameter method - can't usnig overloading)
            SetPropertiesFromDataRow<cRDReportDefinitionStyleSection.Properties>(dr, propertiesToSet);
        }
        
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr) {
            // Every column is read through ToString, so NULL values reach the DB type conversions
            // as empty strings. This includes the integer height and the parent style id.
            this.cRDReportDefinitionStyle_id = ((DBGuid)(dr["cRDReportDefinitionStyle_id"].ToString()));
            this.font = ((DBString)(dr["font"].ToString()));
            this.barvaTextu = ((DBString)(dr["barvaTextu"].ToString()));
            this.barvaTextuStridava = ((DBString)(dr["barvaTextuStridava"].ToString()));
            this.barvaPozadi = ((DBString)(dr["barvaPozadi"].ToString()));
            this.barvaPozadiStridava = ((DBString)(dr["barvaPozadiStridava"].ToString()));
            this.ohraniceni = ((DBString)(dr["ohraniceni"].ToString()));
            // Height comes back as text and is converted by DBInt. With an empty cell (a NULL
            // column), the result depends on that conversion rather than on a parse done here.
            this.vyska = ((DBInt)(dr["vyska"].ToString()));
            this.typSekce = ((DBString)(dr["typSekce"].ToString()));
        }
        
        /// <summary>
        /// Like the style class, this saves the fields as they stand in memory, with no access
        /// check. Column names must stay identical to the load method and to the rights keys used
        /// by the properties.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr) {
            dr["cRDReportDefinitionStyle_id"] = cRDReportDefinitionStyle_id.Value;
            dr["font"] = this.font.Value;
            dr["barvaTextu"] = this.barvaTextu.Value;
            dr["barvaTextuStridava"] = this.barvaTextuStridava.Value;
            dr["barvaPozadi"] = this.barvaPozadi.Value;
            dr["barvaPozadiStridava"] = this.barvaPozadiStridava.Value;
            dr["ohraniceni"] = this.ohraniceni.Value;
            dr["vyska"] = this.vyska.Value;
            dr["typSekce"] = this.typSekce.Value;
        }
        
        /// <summary>
        /// This is fixed to true for the type.
        /// </summary>
        public override bool JeToModelovanyObjekt {
            get {
                return true;
            }
        }
        
        public static new System.Collections.Generic.List<cRDReportDefinitionStyleSection> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            return ((SmallBaseObject)(new cRDReportDefinitionStyleSection(sId))).LoadToList<cRDReportDefinitionStyleSection>(_where, _addp);
        }
        
        public static new System.Collections.Generic.List<cRDReportDefinitionStyleSection> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cRDReportDefinitionStyleSection, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
            // A temporary instance tied to the connection key runs the base generic loader with
            // the translated clause.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return ((SmallBaseObject)(new cRDReportDefinitionStyleSection(sId))).LoadToList<cRDReportDefinitionStyleSection>(_where, _addp);
        }
        
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cRDReportDefinitionStyleSection, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            // The where clause is built the same way as for LoadToList, and the count runs against
            // SQLObjectName for this connection.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);    
            string _select = new cRDReportDefinitionStyleSection(sId).SQLObjectName;
            return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(_select, sId, _where, parameters);
        }

        /// <summary>
        /// Existence means a count above zero, so every matching row is counted.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cRDReportDefinitionStyleSection, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null) {
            return cRDReportDefinitionStyleSection.GetRecordsCount(sId, expression, parameters) > 0;
        }
        
        /// <summary>
        /// Returns an instance of this class matching the passed where rule (expression). If there's no data matching on the server, null is returned.
        /// </summary>
        /// <param name="sId">DB Connection key.</param>
        /// <param name="expression">An expression matching a single instance.</param>
        /// <param name="parameters">Special parameters (i.e. permission settings).</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Optional. Text of OnlyMessageBoxException thrown when more than 1 row results from a query. Overrides any text to be used specified under parameters input parameter.</param>
        /// <returns>First instance of this class matching the passed where rule (expression).</returns>
        /// <exception cref="OnlyMessageBoxException">Thrown when more than 1 row results from a query.</exception>
        public static new cRDReportDefinitionStyleSection GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cRDReportDefinitionStyleSection, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null) {
            // At most one row may match; more than one throws OnlyMessageBoxException.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return ((SmallBaseObject)(new cRDReportDefinitionStyleSection(sId))).GetSingleOrNull<cRDReportDefinitionStyleSection>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        
        /// <summary>
        /// Returns an instance of this class matching the passed where rule (expression). Throws an exception when there's no data matching on the server.
        /// </summary>
        /// <param name="sId">DB Connection key.</param>
        /// <param name="expression">An expression matching a single instance.</param>
        /// <param name="parameters">Special parameters (i.e. permission settings).</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Optional. Text of OnlyMessageBoxException thrown when more than 1 row results from a query. Overrides any text to be used specified under parameters input parameter.</param>
        /// <param name="textProNullOnlyMessageBoxException">Optional. Text of OnlyMessageBoxException thrown when there's no row matching the query (returning null). Overrides any text to be used specified under parameters input parameter.</param>
        /// <returns>First instance of this class matching the passed where rule (expression).</returns>
        /// <exception cref="OnlyMessageBoxException">Thrown when more than 1 row results from a query or where are no rows matching the query.</exception>
        public static new cRDReportDefinitionStyleSection GetSingle(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cRDReportDefinitionStyleSection, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
            // This throws both when no row and when more than one row matches.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return ((SmallBaseObject)(new cRDReportDefinitionStyleSection(sId))).GetSingle<cRDReportDefinitionStyleSection>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        public DBGuid CRDReportDefinitionStyle_id {
            set {                
                // Rights are checked per column name, so a user may be able to edit visual fields
                // but not the parent style id, or the reverse. Without right, only a changed value
                // that is not AccessDeny throws; other values are ignored.
                if (!this.IsAccessWrite(@"cRDReportDefinitionStyle_id") && value != ((DBGuid)(DBGuid.AccessDeny)) && (!cRDReportDefinitionStyle_id.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinitionStyleSection/cRDReportDefinitionStyle_id)");
                }
                else {
                    if (this.IsAccessWrite(@"cRDReportDefinitionStyle_id")) {
                        this.cRDReportDefinitionStyle_id = value;
                    }
                }
            }
            get {
                // Without read right this returns the AccessDeny marker, so callers must not treat
                // the result as a real style id before checking it.
                if (IsAccessRead(@"cRDReportDefinitionStyle_id")) return cRDReportDefinitionStyle_id;
                else return ((DBGuid)(DBGuid.AccessDeny));
            }
        }
        
        public DBString Font {
            set {                
                if (!this.IsAccessWrite(@"font") && value != ((DBString)(DBString.AccessDeny)) && (!font.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinitionStyleSection/font)");
                }
                else {
                    if (this.IsAccessWrite(@"font")) {
                        this.font = value;
                    }
                }
            }
            get {
                if (IsAccessRead(@"font")) return font;
                else return ((DBString)(DBString.AccessDeny));
            }
        }
        
        public DBString BarvaTextu {
            set {                
                if (!this.IsAccessWrite(@"barvaTextu") && value != ((DBString)(DBString.AccessDeny)) && (!barvaTextu.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinitionStyleSection/barvaTextu)");
                }
                else {
                    if (this.IsAccessWrite(@"barvaTextu")) {
                        this.barvaTextu = value;
                    }
                }
            }
            get {
                if (IsAccessRead(@"barvaTextu")) return barvaTextu;
                else return ((DBString)(DBString.AccessDeny));
            }
        }
        
        public DBString BarvaTextuStridava {
            set {                
                if (!this.IsAccessWrite(@"barvaTextuStridava") && value != ((DBString)(DBString.AccessDeny)) && (!barvaTextuStridava.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinitionStyleSection/barvaTextuStridava)");
                }
                else {
                    if (this.IsAccessWrite(@"barvaTextuStridava")) {
                        this.barvaTextuStridava = value;
                    }
                }
            }
            get {
                if (IsAccessRead(@"barvaTextuStridava")) return barvaTextuStridava;
                else return ((DBString)(DBString.AccessDeny));
            }
        }
        
        public DBString BarvaPozadi {
            set {                
                if (!this.IsAccessWrite(@"barvaPozadi") && value != ((DBString)(DBString.AccessDeny)) && (!barvaPozadi.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinitionStyleSection/barvaPozadi)");
                }
                else {
                    if (this.IsAccessWrite(@"barvaPozadi")) {
                        this.barvaPozadi = value;
                    }
                }
            }
            get {
                if (IsAccessRead(@"barvaPozadi")) return barvaPozadi;
                else return ((DBString)(DBString.AccessDeny));
            }
        }
        
        public DBString BarvaPozadiStridava {
            set {                
                if (!this.IsAccessWrite(@"barvaPozadiStridava") && value != ((DBString)(DBString.AccessDeny)) && (!barvaPozadiStridava.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinitionStyleSection/barvaPozadiStridava)");
                }
                else {
                    if (this.IsAccessWrite(@"barvaPozadiStridava")) {
                        this.barvaPozadiStridava = value;
                    }
                }
            }
            get {
                if (IsAccessRead(@"barvaPozadiStridava")) return barvaPozadiStridava;
                else return ((DBString)(DBString.AccessDeny));
            }
        }
        
        public DBString Ohraniceni {
            set {                
                if (!this.IsAccessWrite(@"ohraniceni") && value != ((DBString)(DBString.AccessDeny)) && (!ohraniceni.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinitionStyleSection/ohraniceni)");
                }
                else {
                    if (this.IsAccessWrite(@"ohraniceni")) {
                        this.ohraniceni = value;
                    }
                }
            }
            get {
                if (IsAccessRead(@"ohraniceni")) return ohraniceni;
                else return ((DBString)(DBString.AccessDeny));
            }
        }
        
        /// <summary>
        /// Height follows the same rule as the text properties, using the DBInt.AccessDeny marker
        /// as the value that may be written back without right.
        /// </summary>
        public DBInt Vyska {
            set {                
                if (!this.IsAccessWrite(@"vyska") && value != ((DBInt)(DBInt.AccessDeny)) && (!vyska.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinitionStyleSection/vyska)");
                }
                else {
                    if (this.IsAccessWrite(@"vyska")) {
                        this.vyska = value;
                    }
                }
            }
            get {
                if (IsAccessRead(@"vyska")) return vyska;
                else return ((DBInt)(DBInt.AccessDeny));
            }
        }
        
        public DBString TypSekce {
            set {                
                if (!this.IsAccessWrite(@"typSekce") && value != ((DBString)(DBString.AccessDeny)) && (!typSekce.Equals(value))) {
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDReportDefinitionStyleSection/typSekce)");
                }
                else {
                    if (this.IsAccessWrite(@"typSekce")) {
                        this.typSekce = value;
                    }
                }
            }
            get {
                if (IsAccessRead(@"typSekce")) return typSekce;
                else return ((DBString)(DBString.AccessDeny));
            }
        }
        
        /// <summary>
        /// Each member must keep the same name as its public property, because the generic
        /// SetPropertiesFromDataRow uses this enum to choose what to copy.
        /// </summary>
        public enum Properties {
            
            ID,
            
            CRDReportDefinitionStyle_id,
            
            Font,
            
            BarvaTextu,
            
            BarvaTextuStridava,
            
            BarvaPozadi,
            
            BarvaPozadiStridava,
            
            Ohraniceni,
            
            Vyska,
            
            TypSekce,
        }
}
}

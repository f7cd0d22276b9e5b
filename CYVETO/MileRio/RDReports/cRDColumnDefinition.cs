using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.MileRio.Interfaces;
using CYVETO.MileRio.Interfaces.Reports;

namespace CYVETO.MileRio.RDReports
{
    /// <summary>
    /// Sloupec v definicích reportů.
    /// </summary>
    [Serializable]
    public class cRDColumnDefinition : SmallHistoricObject, IColumn, IVisibleColumn, IFilterColumn, IColumnBase, IReportBusinessItem<IColumn>
    {
        #region implementace IColumn


        public void CopyTo(IColumn column)
        {
            // Copies from this object into the given column.
            PropertiesCopier.Copy(this, column);
        }

        public void CopyFrom(IColumn column)
        {
            // Copies from the given column into this object.
            PropertiesCopier.Copy(column, this);
        }

        /// <summary>
        /// The interface members below convert between plain .NET values and the access-checked
        /// properties. Their setters can therefore throw OnlyInformationException when the user
        /// lacks write access and the value differs from the current one.
        /// </summary>
        int IColumn.ColumnWidth
        {
            get
            {
                return Width.ToInt32();
            }
            set
            {
                Width = value;
            }
        }

        bool IColumn.CanGrow
        {
            get
            {
                return CanGrow.ToBoolean();
            }
            set
            {
                CanGrow = value;
            }
        }

        string IColumnBase.SqlName
        {
            get
            {
                // Reads through the access-checked property, so without read rights this returns
                // the text of DBString.AccessDeny instead of the SQL name.
                return NazevSql.ToString();
            }
            set
            {
                NazevSql = value;
            }
        }

        string IFilterColumn.Caption
        {
            get
            {
                return Nadpis.ToString();
            }
            set
            {
                Nadpis = value;
            }
        }

        AggregateEnum IVisibleColumn.Aggregate
        {
            get
            {
                // The stored text is trimmed before the lookup, so padded values still match. A
                // value that is not a key of StringToAgreagate throws KeyNotFoundException.
                return cRDReportDefinition.StringToAgreagate[Agregace.ToString().Trim()];
            }
            set
            {
                // Only enum values present in AgreagateToString can be assigned. Any other value
                // throws KeyNotFoundException.
                Agregace = cRDReportDefinition.AgreagateToString[value];
            }
        }

        SortDirectionEnum IVisibleColumn.SortDirection
        {
            get
            {
                // Trimmed for the same reason as Aggregate. An unknown direction text throws
                // KeyNotFoundException.
                return cRDReportDefinition.StringToSortDirection[Razeni.ToString().Trim()];
            }
            set
            {
                Razeni = cRDReportDefinition.SortDirectionToString[value];
            }
        }

        int IVisibleColumn.SortOrder
        {
            get
            {
                return PrioritaRazeni.ToInt32();
            }
            set
            {
                PrioritaRazeni = value;
            }
        }

        DataTypeEnum IColumnBase.DataType
        {
            get
            {
                // The stored text is looked up as is, so it must equal a key of StringToDataType
                // exactly.
                return cRDReportDefinition.StringToDataType[DatovyTyp.ToString()];
            }
            set
            {
                DatovyTyp = cRDReportDefinition.DataTypeToString[value];
            }
        }

        /// <summary>
        /// This map and textAlignmentCharToEnum must stay exact inverses. TextAlignment writes with
        /// one and reads with the other, so a character missing from either map makes a stored
        /// value unreadable. None is stored as 'D'.
        /// </summary>
        private static Dictionary<TextAlignmentEnum, Char> textAlignmentEnumToChar = new Dictionary<TextAlignmentEnum, char>()
        {
            { TextAlignmentEnum.None, 'D' },
            { TextAlignmentEnum.Left, 'L' },
            { TextAlignmentEnum.Center, 'C' },
            { TextAlignmentEnum.Right, 'R' }
        };
        private static Dictionary<Char, TextAlignmentEnum> textAlignmentCharToEnum = new Dictionary<char, TextAlignmentEnum>()
        {
            { 'D', TextAlignmentEnum.None },
            { 'L', TextAlignmentEnum.Left },
            { 'C', TextAlignmentEnum.Center },
            { 'R', TextAlignmentEnum.Right }
        };
        

        
        public TextAlignmentEnum TextAlignment
        {
            get
            {
                // Only the first non-blank character of the stored text is used, so "L" and "Left"
                // both give Left. The lookup is case-sensitive: an empty or blank value throws
                // IndexOutOfRangeException, and a character other than D, L, C or R throws
                // KeyNotFoundException.
                return textAlignmentCharToEnum[Zarovnani.ToString().Trim()[0]];
            }
            set
            {
                // Stores a one-character string, for example Right gives "R".
                Zarovnani = textAlignmentEnumToChar[value].ToString();
            }
        }

        /// <summary>
        /// These filter and assembly/class settings are plain fields with no access checks. They
        /// have no Properties member and are not read from or written to the data row by the two
        /// mapping methods below.
        /// </summary>
        private bool isFilter;
        private bool isFilterUseRequired;
        private string filterCaption;
        private int filterOrder;
        private string assemblyName;
        private string className;

        public bool IsFilter { get => isFilter; set => isFilter = value; }
        public bool IsFilterUseRequired { get => isFilterUseRequired; set => isFilterUseRequired = value; }
        public string FilterCaption { get => filterCaption; set => filterCaption = value; }
        public int FilterOrder { get => filterOrder; set => filterOrder = value; }
        public string AssemblyName { get => assemblyName; set => assemblyName = value; }
        public string ClassName { get => className; set => className = value; }

        #endregion implementace IColumn

        /// <summary>
        /// Vlastnosti objektu. Pokud objekt nemá některou vlastnost, která je zde uvedená, je nutné ji dodělat a vysvětlit analyzátorovi přítomnost vlastnosti
        /// v této výčtovém typu pomocí komentáře u definice této vlastnosti, kde "xxx" je popisné jméno atributu.
        /// <list type="bullet">
        /// <item>class: <c>xxx</c></item>
        /// </list>
        /// </summary>
        public enum Properties
        {
            /// <summary>
            /// id záznamu (GUID)
            /// </summary>
            ID,

            /// <summary>
            /// Each member after ID has a matching public property and data row column below.
            /// SetPropertiesFromDataRow selects properties by these members.
            /// </summary>
            CRDReportDefinition_id,
            NazevSql,
            Nadpis,
            Width,
            Agregace,
            Razeni,
            PrioritaRazeni,
            Poradi,
            CanGrow,
            DatovyTyp,
            Zarovnani
        }

        private DBGuid cRDReportDefinition_id;
        private DBString nazevSql;
        private DBString nadpis;
        private DBInt    width;
        private DBString agregace;
        private DBString razeni;
        private DBInt    prioritaRazeni;
        private DBInt    poradi;
        /// <summary>
        /// This is the only field given an explicit initial value, so a new column starts as not
        /// growing.
        /// </summary>
        private DBBool   canGrow = false;
        private DBString datovyTyp;
        private DBString zarovnani;

        /// <summary>
        /// Public construction always requires an sId.
        /// </summary>
        private cRDColumnDefinition() { }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public cRDColumnDefinition(DBGuid sId) : base(sId)
        {
        }

        /// <summary>
        /// Implementace abstraktní objektu. 
        /// </summary>
        public override string SQLObjectName
        {
            // This text names the data store object used by GetRecordsCount. It must match the
            // stored object name and does not follow a rename of the class.
            get { return ("cRDColumnDefinition"); }
        }

        /// <summary>
        /// Nastavení vlastností z datové řádky.
        /// Využití v oblasti optimalizace výkonu:
        /// Například máte kolekci objektů, která se třídí v UI podle určité vlastnosti 
        /// dle uživatelské akce. Můžete donačíst z relačního uložiště kompletní datovou 
        /// řádku zpět, která obsahuje všechny vlastnosti objektu a voláním této metody
        /// roztřídit do vlastností, kde je zanedbána jejich předešlá hodnota.
        /// </summary>
        /// <param name="dr">Datová řádka obsahující potrebující vlastnosti.</param> 
        /// <param name="propertiesToSet">Výčet položek, které si přejete donačíst.</param>   
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // Sets only the listed properties from the row. Their previous values are discarded.
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Kopírování hodnot do vlastností po zavolání metody LoadMDA.
        /// CYVETO.DataAccess metoda.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // The fields are assigned directly rather than through the properties, so loading
            // ignores access rights. Each column must exist in the row. A DBNull becomes an empty
            // string through ToString before it is converted to the field's type.
            cRDReportDefinition_id = dr["cRDReportDefinition_id"].ToString();
            nazevSql = dr["nazevSql"].ToString();
            nadpis = dr["nadpis"].ToString();
            width = dr["width"].ToString();
            agregace = dr["agregace"].ToString();
            razeni = dr["razeni"].ToString();
            prioritaRazeni = dr["prioritaRazeni"].ToString();
            poradi = dr["poradi"].ToString();
            canGrow = dr["canGrow"].ToString();
            datovyTyp = dr["datovyTyp"].ToString();
            zarovnani = dr["zarovnani"].ToString();

        }

        /// <summary>
        /// Kopírování hodnot datové řádky 
        /// </summary>
        /// <param name="dr">Datová řádka pro kopírování hodnot.</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // The fields are read directly, so the saved row holds the stored values even when the
            // user has no read right. Going through the getters would write the AccessDeny
            // sentinel instead.
            dr["cRDReportDefinition_id"] = cRDReportDefinition_id.Value;
            dr["nazevSql"] = nazevSql.Value;
            dr["nadpis"] = nadpis.Value;
            dr["width"] = width.Value;
            dr["agregace"] = agregace.Value;
            dr["razeni"] = razeni.Value;
            dr["prioritaRazeni"] = prioritaRazeni.Value;
            dr["poradi"] = poradi.Value;
            dr["canGrow"] = canGrow.Value;
            dr["datovyTyp"] = datovyTyp.Value;
            dr["zarovnani"] = zarovnani.Value;

        }

        /// <summary>
        /// Indikace, zda je tohle modelovaný objekt nebo engine.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get { return (true); }
        }

        /// <summary>
        /// Naplní generickou kolekci daty získanými z relačního uložiště. Tato implementace je typová a 
        /// v generické kolekci je metoda schopna uchovávat pouze data stejného typu, jako je typ objektu.
        /// </summary>
        /// <param name="sId">GUID pro CYVETO relačních uložišť.</param>
        /// <param name="_where">WHERE část SQL dotazu (nástroj pro optimalizaci).</param>
        /// <param name="_addp">Parametry pro doplňující určení typu komunikace (nástroj pro optimalizaci).</param>
        /// <returns>Naplněná generická kolekce daty.</returns>
        public static List<cRDColumnDefinition> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // A temporary instance exists only to reach the instance LoadToList with the given
            // sId.
            return (new cRDColumnDefinition(sId)).LoadToList<cRDColumnDefinition>(_where, _addp);
        }

        /// <summary>
        /// Naplní generickou kolekci daty získanými z relačního uložiště. Tato implementace je typová a 
        /// v generické kolekci je metoda schopna uchovávat pouze data stejného typu, jako je typ objektu.
        /// </summary>
        /// <param name="sId">GUID pro CYVETO relačních uložišť.</param>
        /// <param name="expression">Lambda výraz, nad kterým dochází k načtení záznamů.</param>
        /// <param name="_addp">Parametry pro doplňující určení typu komunikace (nástroj pro optimalizaci).</param>
        /// <returns>Naplněná generická kolekce daty.</returns>
        public static List<cRDColumnDefinition> LoadToList(DBGuid sId, Expression<Func<cRDColumnDefinition, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The lambda is translated into a SQL WHERE clause for the given sId. It must
            // therefore use only what CYVETOExpressionVisitorForLoadToList can translate.
            var _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cRDColumnDefinition(sId)).LoadToList<cRDColumnDefinition>(_where, _addp);
        }

        /// <summary>
        /// Vrací počet záznamů podle výrazu.
        /// </summary>
        /// <param name="sId">The s identifier.</param>
        /// <param name="expression">Lambda výraz, nad kterým dochází k načtení záznamů.</param>
        /// <param name="parameters">Parametry pro doplňující určení typu komunikace (nástroj pro optimalizaci).</param>
        /// <returns>Počet záznamů.</returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cRDColumnDefinition, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            var where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // An instance is created only to obtain SQLObjectName for the count query.
            var sqlObjectName = new cRDColumnDefinition(sId).SQLObjectName;
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(sqlObjectName , sId, where, parameters);
        }

        /// <summary>
        /// Existují záznamy podle výrazu?
        /// </summary>
        /// <param name="sId">The s identifier.</param>
        /// <param name="expression">Lambda výraz, nad kterým dochází k načtení záznamů.</param>
        /// <param name="parameters">Parametry pro doplňující určení typu komunikace (nástroj pro optimalizaci).</param>
        /// <returns>
        ///   <c>true</c> if the specified s identifier expression parameters; otherwise, <c>false</c>.
        /// </returns>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cRDColumnDefinition, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Runs a full count of matching records, then compares it with zero.
            return (GetRecordsCount(sId, expression, parameters) > 0);
        }

        /// <summary>
        /// Vrací jeden záznam na základě výrazu.
        /// </summary>
        /// <param name="sId">The s identifier.</param>
        /// <param name="expression">Lambda výraz, nad kterým dochází k načtení záznamů.</param>
        /// <param name="parameters">Parametry pro doplňující určení typu komunikace (nástroj pro optimalizaci).</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Upřesnění vyvolané chyby pro více záznamů.</param>
        /// <returns>Jeden jediný záznam.</returns>
        public static cRDColumnDefinition GetSingleOrNull(DBGuid sId, Expression<Func<cRDColumnDefinition, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            var _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Unlike GetSingle, no message for the zero-record case is passed. Only the text for
            // the case of more than one record is forwarded.
            return (new cRDColumnDefinition(sId)).GetSingleOrNull<cRDColumnDefinition>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Vrací jeden záznam na základě výrazu.
        /// </summary>
        /// <param name="sId">GUID pro CYVETO relačních uložišť.</param>
        /// <param name="expression">Lambda výraz, nad kterým dochází k načtení záznamů.</param>
        /// <param name="parameters">Parametry pro doplňující určení typu komunikace (nástroj pro optimalizaci).</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Upřesnění vyvolané chyby pro více záznamů.</param>
        /// <param name="textProNullOnlyMessageBoxException">Upřesnění vyvolané chyby pro 0 záznamů.</param>
        /// <returns>Jeden jediný záznam.</returns>
        public static cRDColumnDefinition GetSingle(DBGuid sId, Expression<Func<cRDColumnDefinition, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null , string textProNullOnlyMessageBoxException = null)
        {
            var _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Both message texts are forwarded, for the cases of more than one record and of no
            // record.
            return (new cRDColumnDefinition(sId)).GetSingle<cRDColumnDefinition>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Implementace CYVETO.DataAccess
        /// </summary>
        public DBGuid CRDReportDefinition_id
        {
            set
            {
                // Throws only when all three conditions hold: the user has no write right, the
                // value is not the AccessDeny sentinel, and the value differs from the current
                // one. So a value read back from a getter without read rights, or an unchanged
                // value, can be assigned without error. The same rule applies to every property
                // below.
                if (!IsAccessWrite("cRDReportDefinition_id") && value != DBGuid.AccessDeny && !cRDReportDefinition_id.Equals(value))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDColumnDefinition/cRDReportDefinition_id)");

                // This second check is needed because the first one lets AccessDeny and unchanged
                // values through even without write rights. Neither of those may be stored, so the
                // field changes only when the user has write access.
                if (IsAccessWrite("cRDReportDefinition_id"))
                    cRDReportDefinition_id = value;
            }
            get
            {
                // Without read rights, the getter returns the AccessDeny sentinel instead of the
                // stored value. Callers and the interface adapters above must be ready to receive
                // it.
                if (IsAccessRead("cRDReportDefinition_id"))
                    return( cRDReportDefinition_id );
                return (DBGuid.AccessDeny);
            }
        }

        /// <summary>
        /// Implementace CYVETO.DataAccess
        /// </summary>
        public DBString NazevSql
        {
            set
            {
                if (!IsAccessWrite("nazevSql") && value != DBString.AccessDeny && !nazevSql.Equals(value))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDColumnDefinition/nazevSql)");

                if (IsAccessWrite("nazevSql"))
                    nazevSql = value;
            }
            get
            {
                if (IsAccessRead("nazevSql"))
                    return( nazevSql );
                return (DBString.AccessDeny);
            }
        }

        /// <summary>
        /// Implementace CYVETO.DataAccess
        /// </summary>
        public DBString Nadpis
        {
            set
            {
                if (!IsAccessWrite("nadpis") && value != DBString.AccessDeny && !nadpis.Equals(value))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDColumnDefinition/nadpis)");

                if (IsAccessWrite("nadpis"))
                    nadpis = value;
            }
            get
            {
                if (IsAccessRead("nadpis"))
                    return( nadpis );
                return (DBString.AccessDeny);
            }
        }

        /// <summary>
        /// Implementace CYVETO.DataAccess
        /// </summary>
        public DBInt Width
        {
            set
            {
                if (!IsAccessWrite("width") && value != DBInt.AccessDeny && !width.Equals(value))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDColumnDefinition/width)");

                if (IsAccessWrite("width"))
                    width = value;
            }
            get
            {
                if (IsAccessRead("width"))
                    return( width );
                return (DBInt.AccessDeny);
            }
        }

        /// <summary>
        /// Implementace CYVETO.DataAccess
        /// </summary>
        public DBString Agregace
        {
            set
            {
                if (!IsAccessWrite("agregace") && value != DBString.AccessDeny && !agregace.Equals(value))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDColumnDefinition/agregace)");

                if (IsAccessWrite("agregace"))
                    agregace = value;
            }
            get
            {
                if (IsAccessRead("agregace"))
                    return( agregace );
                return (DBString.AccessDeny);
            }
        }

        /// <summary>
        /// Implementace CYVETO.DataAccess
        /// </summary>
        public DBString Razeni
        {
            set
            {
                if (!IsAccessWrite("razeni") && value != DBString.AccessDeny && !razeni.Equals(value))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDColumnDefinition/razeni)");

                if (IsAccessWrite("razeni"))
                    razeni = value;
            }
            get
            {
                if (IsAccessRead("razeni"))
                    return( razeni );
                return (DBString.AccessDeny);
            }
        }

        /// <summary>
        /// Implementace CYVETO.DataAccess
        /// </summary>
        public DBInt PrioritaRazeni
        {
            set
            {
                if (!IsAccessWrite("prioritaRazeni") && value != DBInt.AccessDeny && !prioritaRazeni.Equals(value))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDColumnDefinition/prioritaRazeni)");

                if (IsAccessWrite("prioritaRazeni"))
                    prioritaRazeni = value;
            }
            get
            {
                if (IsAccessRead("prioritaRazeni"))
                    return( prioritaRazeni );
                return (DBInt.AccessDeny);
            }
        }

        /// <summary>
        /// Implementace CYVETO.DataAccess
        /// </summary>
        public DBInt Poradi
        {
            set
            {
                if (!IsAccessWrite("poradi") && value != DBInt.AccessDeny && !poradi.Equals(value))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDColumnDefinition/poradi)");

                if (IsAccessWrite("poradi"))
                    poradi = value;
            }
            get
            {
                if (IsAccessRead("poradi"))
                    return( poradi );
                return (DBInt.AccessDeny);
            }
        }

        /// <summary>
        /// Implementace CYVETO.DataAccess
        /// </summary>
        public DBBool CanGrow
        {
            set
            {
                if (!IsAccessWrite("canGrow") && value != DBBool.AccessDeny && !canGrow.Equals(value))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDColumnDefinition/canGrow)");

                if (IsAccessWrite("canGrow"))
                    canGrow = value;
            }
            get
            {
                if (IsAccessRead("canGrow"))
                    return( canGrow );
                return (DBBool.AccessDeny);
            }
        }

        /// <summary>
        /// Implementace CYVETO.DataAccess
        /// </summary>
        public DBString DatovyTyp
        {
            set
            {
                if (!IsAccessWrite("datovyTyp") && value != DBString.AccessDeny && !datovyTyp.Equals(value))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDColumnDefinition/datovyTyp)");

                if (IsAccessWrite("datovyTyp"))
                    datovyTyp = value;
            }
            get
            {
                if (IsAccessRead("datovyTyp"))
                    return( datovyTyp );
                return (DBString.AccessDeny);
            }
        }

        /// <summary>
        /// Implementace CYVETO.DataAccess
        /// </summary>
        public DBString Zarovnani
        {
            set
            {
                if (!IsAccessWrite("zarovnani") && value != DBString.AccessDeny && !zarovnani.Equals(value))
                    throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDColumnDefinition/zarovnani)");

                if (IsAccessWrite("zarovnani"))
                    zarovnani = value;
            }
            get
            {
                if (IsAccessRead("zarovnani"))
                    return( zarovnani );
                return (DBString.AccessDeny);
            }
        }
    }
}

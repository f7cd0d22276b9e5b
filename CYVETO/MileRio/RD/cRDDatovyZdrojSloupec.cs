using System.Data;
#region Using

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CYVETO.Sys;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.RDReports;

#endregion

namespace CYVETO.MileRio.RD
{
    /// <summary>
    /// Implementace standardního objektu 'cRDDatovyZdrojSloupec' generátorem verze 4.3.0.1
    /// </summary>
    [Serializable]
    public class cRDDatovyZdrojSloupec : SmallHistoricObject, IRDDataSourceColumn, IFilterColumn, IColumnBase, IDiagramOrder
    {
        #region Pole reprezentujici jednotlive sloupce
        private DBString nazevSql;
        private DBString nadpis;
        private DBString datovyTyp;
        private DBString assemblyName;
        private DBString className;
        private DBGuid cRDDatovyZdroj_id;
        private DBString alias;
        private DBString cRDDatovyZdroj_interniNazev;
        private DBGuid cModul_id_viditelnost;
        private DBString vyraz;
        private DBString prevodniTabulkaObjekt;
        private DBString prevodniTabulkaPolozka;
        /// <summary>
        /// A new column starts with the fiscal-year filter off. The other fields start at their
        /// type's default.
        /// </summary>
        private DBBool whereUcetniRok = false;
        private DBString popis;
        private DBString popisFull;
        private int awd;
        #endregion

        #region Vlastnosti

        public DBString NazevSql
        {
            // Without read access the getter returns the AccessDeny marker instead of throwing.
            // Callers must compare against DBString.AccessDeny before using the value.
            get { if (IsAccessRead("nazevSql")) return nazevSql; else return DBString.AccessDeny; }
            set
            {
                // A missing write right raises an error only for a real change. Writing the
                // AccessDeny marker, or the value already held, passes silently. This lets an
                // object read without rights be written back unchanged.
                if ((!IsAccessWrite("nazevSql")) && value != DBString.AccessDeny && !nazevSql.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/nazevSql)");
                // The field changes only when write access is granted. In every other case the
                // assignment is ignored, whether or not the line above threw.
                if (IsAccessWrite("nazevSql")) nazevSql = value;
            }
        }

        public DBString Nadpis
        {
            get { if (IsAccessRead("nadpis")) return nadpis; else return DBString.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("nadpis")) && value != DBString.AccessDeny && !nadpis.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/nadpis)");
                if (IsAccessWrite("nadpis")) nadpis = value;
            }
        }

        public DBString DatovyTyp
        {
            get { if (IsAccessRead("datovyTyp")) return datovyTyp; else return DBString.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("datovyTyp")) && value != DBString.AccessDeny && !datovyTyp.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/datovyTyp)");
                if (IsAccessWrite("datovyTyp")) datovyTyp = value;
            }
        }

        public DBString AssemblyName
        {
            get { if (IsAccessRead("assemblyName")) return assemblyName; else return DBString.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("assemblyName")) && value != DBString.AccessDeny && !assemblyName.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/assemblyName)");
                if (IsAccessWrite("assemblyName")) assemblyName = value;
            }
        }

        public DBString ClassName
        {
            get { if (IsAccessRead("className")) return className; else return DBString.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("className")) && value != DBString.AccessDeny && !className.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/className)");
                if (IsAccessWrite("className")) className = value;
            }
        }

        public DBGuid CRDDatovyZdroj_id
        {
            // GUID columns follow the same rule as strings, with DBGuid.AccessDeny as the marker.
            get { if (IsAccessRead("cRDDatovyZdroj_id")) return cRDDatovyZdroj_id; else return DBGuid.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("cRDDatovyZdroj_id")) && value != DBGuid.AccessDeny && !cRDDatovyZdroj_id.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/cRDDatovyZdroj_id)");
                if (IsAccessWrite("cRDDatovyZdroj_id")) cRDDatovyZdroj_id = value;
            }
        }

        public DBString Alias
        {
            get { if (IsAccessRead("alias")) return alias; else return DBString.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("alias")) && value != DBString.AccessDeny && !alias.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/alias)");
                if (IsAccessWrite("alias")) alias = value;
            }
        }

        public DBString CRDDatovyZdroj_interniNazev
        {
            get { if (IsAccessRead("cRDDatovyZdroj_interniNazev")) return cRDDatovyZdroj_interniNazev; else return DBString.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("cRDDatovyZdroj_interniNazev")) && value != DBString.AccessDeny && !cRDDatovyZdroj_interniNazev.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/cRDDatovyZdroj_interniNazev)");
                if (IsAccessWrite("cRDDatovyZdroj_interniNazev")) cRDDatovyZdroj_interniNazev = value;
            }
        }

        public DBGuid CModul_id_viditelnost
        {
            get { if (IsAccessRead("cModul_id_viditelnost")) return cModul_id_viditelnost; else return DBGuid.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("cModul_id_viditelnost")) && value != DBGuid.AccessDeny && !cModul_id_viditelnost.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/cModul_id_viditelnost)");
                if (IsAccessWrite("cModul_id_viditelnost")) cModul_id_viditelnost = value;
            }
        }

        public DBString Vyraz
        {
            get { if (IsAccessRead("vyraz")) return vyraz; else return DBString.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("vyraz")) && value != DBString.AccessDeny && !vyraz.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/vyraz)");
                if (IsAccessWrite("vyraz")) vyraz = value;
            }
        }

        public DBString PrevodniTabulkaObjekt
        {
            get { if (IsAccessRead("prevodniTabulkaObjekt")) return prevodniTabulkaObjekt; else return DBString.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("prevodniTabulkaObjekt")) && value != DBString.AccessDeny && !prevodniTabulkaObjekt.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/prevodniTabulkaObjekt)");
                if (IsAccessWrite("prevodniTabulkaObjekt")) prevodniTabulkaObjekt = value;
            }
        }

        public DBString PrevodniTabulkaPolozka
        {
            get { if (IsAccessRead("prevodniTabulkaPolozka")) return prevodniTabulkaPolozka; else return DBString.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("prevodniTabulkaPolozka")) && value != DBString.AccessDeny && !prevodniTabulkaPolozka.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/prevodniTabulkaPolozka)");
                if (IsAccessWrite("prevodniTabulkaPolozka")) prevodniTabulkaPolozka = value;
            }
        }

        public DBBool WhereUcetniRok
        {
            // The flag follows the same rule, with DBBool.AccessDeny as the marker.
            get { if (IsAccessRead("whereUcetniRok")) return whereUcetniRok; else return DBBool.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("whereUcetniRok")) && value != DBBool.AccessDeny && !whereUcetniRok.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/whereUcetniRok)");
                if (IsAccessWrite("whereUcetniRok")) whereUcetniRok = value;
            }
        }

        public DBString Popis
        {
            get { if (IsAccessRead("popis")) return popis; else return DBString.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("popis")) && value != DBString.AccessDeny && !popis.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/popis)");
                if (IsAccessWrite("popis")) popis = value;
            }
        }

        public DBString PopisFull
        {
            get { if (IsAccessRead("popisFull")) return popisFull; else return DBString.AccessDeny; }
            set
            {
                if ((!IsAccessWrite("popisFull")) && value != DBString.AccessDeny && !popisFull.Equals(value)) throw new Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdrojSloupec/popisFull)");
                if (IsAccessWrite("popisFull")) popisFull = value;
            }
        }

        #endregion

        #region Implementace rozhrani

        string IRDDataSourceColumn.Alias
        {
            // A null alias is returned as an empty string, so users of IRDDataSourceColumn never
            // see a null.
            get { return Alias.IsNull ? "" : Alias.ToString(); }
            set { Alias = value; }
        }

        string IRDDataSourceColumn.NazevSql
        {
            // A null SQL name is returned as an empty string, the same way as the alias.
            get { return NazevSql.IsNull ? "" : NazevSql.ToString(); }
            set { NazevSql = value; }
        }

        bool IFilterColumn.IsFilter
        {
            // A data source column never acts as a filter. The setter discards the value, so the
            // interface always reads false.
            get { return false; }
            set { }
        }

        bool IFilterColumn.IsFilterUseRequired
        {
            // Required filter use is fixed at false, and assignments are ignored.
            get { return false; }
            set { }
        }

        string IFilterColumn.Caption
        {
            // Unlike the IRDDataSourceColumn members, these IFilterColumn getters call ToString
            // without an IsNull check.
            get { return Nadpis.ToString(); }
            set { Nadpis = value; }
        }

        int IFilterColumn.FilterOrder
        {
            // The filter order is always 0, whatever is assigned.
            get { return 0; }
            set { }
        }

        string IFilterColumn.AssemblyName
        {
            get { return AssemblyName.ToString(); }
            set { AssemblyName = value; }
        }

        string IFilterColumn.ClassName
        {
            get { return ClassName.ToString(); }
            set { ClassName = value; }
        }

        string IColumnBase.SqlName
        {
            get { return NazevSql.ToString(); }
            set { NazevSql = value; }
        }

        DataTypeEnum IColumnBase.DataType
        {
            get
            {
                // Reading DataType can write the field. A null type is first stored as "S" through
                // the checked DatovyTyp setter, so the write-access rule applies to this getter
                // too.
                if (DatovyTyp.IsNull) DatovyTyp = "S";
                // The code is trimmed before the lookup, so spaces around a stored code do not
                // miss the key. The trimmed code must be a key of StringToDataType.
                return cRDReportDefinition.StringToDataType[DatovyTyp.ToString().Trim()];
            }
            // The enum is stored as its string code from DataTypeToString, going through the same
            // write-access check as a direct assignment.
            set { DatovyTyp = cRDReportDefinition.DataTypeToString[value]; }
        }

        Guid IRDDataSourceColumn.ID
        {
            // ID is parsed on every read. A string that is not a valid GUID makes Guid.Parse throw
            // a FormatException.
            get { return Guid.Parse(ID); }
            set { ID = value.ToString(); }
        }

        public string CRDDatovyZdrojInterniNazev
        {
            get { return CRDDatovyZdroj_interniNazev.ToString(); }
            set { CRDDatovyZdroj_interniNazev = value; }
        }

        public Guid cRDDatovyZdrojId
        {
            get { return CRDDatovyZdroj_id.ToGuid(); }
            set { CRDDatovyZdroj_id = value; }
        }

        public Guid? CModulIdViditelnost
        {
            get
            {
                // A null DBGuid maps to a null Guid?, so "no module restriction" survives the
                // conversion.
                if (!CModul_id_viditelnost.IsNull) return CModul_id_viditelnost.ToGuid();
                return null;
            }
            set
            {
                // A null Guid? is written as default(DBGuid). This goes through the checked setter
                // like any other value.
                if (value.HasValue) CModul_id_viditelnost = value.Value;
                else CModul_id_viditelnost = default(DBGuid);
            }
        }

        public bool PouzitWhereUcetniRok
        {
            get { return WhereUcetniRok.ToBoolean(); }
            set { WhereUcetniRok = value; }
        }

        public string Expression
        {
            get { return Vyraz.ToString(); }
            set { Vyraz = value; }
        }

        public string CodeTableObject
        {
            get { return PrevodniTabulkaObjekt.ToString(); }
            set { PrevodniTabulkaObjekt = value; }
        }

        public string CodeTableColumn
        {
            get { return PrevodniTabulkaPolozka.ToString(); }
            set { PrevodniTabulkaPolozka = value; }
        }

        public int Order
        {
            // Order lives only in awd. Neither row mapping below reads or writes it, so it is not
            // carried through FillPropertiesFromDataRowAfterLoadMDA or
            // FillDataRowFromPropertiesBeforeSaveMDA.
            get { return awd; }
            set { awd = value; }
        }

        public string Description
        {
            get { return Popis.ToString(); }
            set { Popis = value; }
        }

        public string FullDescription
        {
            get { return PopisFull.ToString(); }
            set { PopisFull = value; }
        }

        /// <summary>
        /// Nacteni objektu; alias shodny s SQL nazvem se nedrzi
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            base.ServerLoad(Guid);
            // An alias equal to the SQL name is dropped after loading, so in memory alias holds
            // only a name that differs from nazevSql. For example, a stored alias "CENA" with
            // nazevSql "CENA" becomes null, while "CENA_CELKEM" is kept.
            if (alias == nazevSql) alias = (string)null;
        }

        /// <summary>
        /// Ulozeni objektu; prazdny alias se doplni SQL nazvem
        /// </summary>
        public override void ServerSave()
        {
            // This must run before base.ServerSave so the saved row always carries an alias. A
            // null alias is written as the SQL name, and the next ServerLoad turns it back into
            // null. After the save, the in-memory alias stays equal to nazevSql until the object
            // is loaded again.
            if (alias.IsNull) alias = nazevSql;
            base.ServerSave();
        }

        #endregion

        /// <summary>
        /// Enum jednotlivych sloupcu objektu
        /// </summary>
        public enum Properties
        {
            /// <summary>Vlastnost 'ID'</summary>
            ID,
            /// <summary>Vlastnost 'nazevSql'</summary>
            NazevSql,
            /// <summary>Vlastnost 'nadpis'</summary>
            Nadpis,
            /// <summary>Vlastnost 'datovyTyp'</summary>
            DatovyTyp,
            /// <summary>Vlastnost 'assemblyName'</summary>
            AssemblyName,
            /// <summary>Vlastnost 'className'</summary>
            ClassName,
            /// <summary>Vlastnost 'cRDDatovyZdroj_id'</summary>
            CRDDatovyZdroj_id,
            /// <summary>Vlastnost 'alias'</summary>
            Alias,
            /// <summary>Vlastnost 'cRDDatovyZdroj_interniNazev'</summary>
            CRDDatovyZdroj_interniNazev,
            /// <summary>Vlastnost 'cModul_id_viditelnost'</summary>
            CModul_id_viditelnost,
            /// <summary>Vlastnost 'vyraz'</summary>
            Vyraz,
            /// <summary>Vlastnost 'prevodniTabulkaObjekt'</summary>
            PrevodniTabulkaObjekt,
            /// <summary>Vlastnost 'prevodniTabulkaPolozka'</summary>
            PrevodniTabulkaPolozka,
            /// <summary>Vlastnost 'whereUcetniRok'</summary>
            WhereUcetniRok,
            /// <summary>Vlastnost 'popis'</summary>
            Popis,
            /// <summary>Vlastnost 'popisFull'</summary>
            PopisFull
        }

        #region Konstruktor
        /// <summary>
        /// This constructor is not reachable from outside. Public code must supply a database GUID.
        /// </summary>
        cRDDatovyZdrojSloupec()
        {           
        }

        /// <summary>
        /// Konstruktor objektu
        /// </summary>
        /// <param name="sId">GUID pro inicializaci objektu</param>
        public cRDDatovyZdrojSloupec(DBGuid sId) : base(sId) 
        { 
        }
        #endregion

        #region TridniMetody

        /// <summary>
        /// SQL název tohoto objektu
        /// </summary>
        public override string SQLObjectName
        {
            // This name is also passed as the table name when counting records in GetRecordsCount.
            get { return "cRDDatovyZdrojSloupec"; }
        }

        /// <summary>
        /// Nastaveni hodnot z DataRow do jednotlivych vlastnosti objektu
        /// </summary>
        /// <param name="dr">Tabulka definovanych sloupecku/vlastnosti pro zpracovani</param>
        public void SetPropertiesFromDataRow(DataRow dr, params cRDDatovyZdrojSloupec.Properties[] propertiesToSet)
        {
            // This typed overload only forwards the enum list to the base implementation.
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        /// <summary>
        /// Naplneni vsech vlastnosti objektu daty, ktera se nachazeji v predem pripravene tabulce (klic puvodni tabulky je ID). Tato metoda je urcena pro hromadne presouvani dat bez pouziti Finalizace.
        /// </summary>
        /// <param name="dr">Naplnena tabulka objektu, ze ktere se budou cerpat data</param>
        /// <remarks>
        /// Tato metoda se pouziva pri realizaci funkcionalit jako je napr. LoadToDataGrid nebo CYVETOObjectsAdapter 
        /// </remarks>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Fields are assigned directly, bypassing the access checks in the properties. Each
            // name must exist as a column of dr, or the DataRow indexer throws an
            // ArgumentException. A database NULL comes in as DBNull.ToString(), an empty string,
            // not as a null value.
            nazevSql = dr["nazevSql"].ToString();
            nadpis = dr["nadpis"].ToString();
            datovyTyp = dr["datovyTyp"].ToString();
            assemblyName = dr["assemblyName"].ToString();
            className = dr["className"].ToString();
            cRDDatovyZdroj_id = dr["cRDDatovyZdroj_id"].ToString();
            alias = dr["alias"].ToString();
            cRDDatovyZdroj_interniNazev = dr["cRDDatovyZdroj_interniNazev"].ToString();
            cModul_id_viditelnost = dr["cModul_id_viditelnost"].ToString();
            vyraz = dr["vyraz"].ToString();
            prevodniTabulkaObjekt = dr["prevodniTabulkaObjekt"].ToString();
            prevodniTabulkaPolozka = dr["prevodniTabulkaPolozka"].ToString();
            // The flag is taken from the text form of the cell, like the string and GUID columns
            // above.
            whereUcetniRok = dr["whereUcetniRok"].ToString();
            popis = dr["popis"].ToString();
            popisFull = dr["popisFull"].ToString();
        }

        /// <summary>
        /// Naplneni tabulky objektu daty ze stavajicich vlastnosti. Tato metoda je urcena pro hromadne presouvani dat bez pouziti Finalizace.
        /// </summary>
        /// <param name="dr">Naplnena tabulka objektu, ze ktere se budou cerpat data (Klic ID musi existovat! V opacnem pripade bude metoda ignorovana)</param>
        /// <remarks>
        /// Tato metoda se pouziva pri realizaci funkcionalit jako je napr. LoadToDataGrid nebo CYVETOObjectsAdapter 
        /// </remarks>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr) {
            // Field values are written straight to the row without access checks. Column names
            // must match those read in FillPropertiesFromDataRowAfterLoadMDA.
            dr["nazevSql"] = nazevSql.Value;
            dr["nadpis"] = nadpis.Value;
            dr["datovyTyp"] = datovyTyp.Value;
            dr["assemblyName"] = assemblyName.Value;
            dr["className"] = className.Value;
            dr["cRDDatovyZdroj_id"] = cRDDatovyZdroj_id.Value;
            dr["alias"] = alias.Value;
            dr["cRDDatovyZdroj_interniNazev"] = cRDDatovyZdroj_interniNazev.Value;
            dr["cModul_id_viditelnost"] = cModul_id_viditelnost.Value;
            dr["vyraz"] = vyraz.Value;
            dr["prevodniTabulkaObjekt"] = prevodniTabulkaObjekt.Value;
            dr["prevodniTabulkaPolozka"] = prevodniTabulkaPolozka.Value;
            dr["whereUcetniRok"] = whereUcetniRok.Value;
            dr["popis"] = popis.Value;
            dr["popisFull"] = popisFull.Value;
        }

        /// <summary>
        /// Pomocna metoda pro urceni, zda se jedna o objekt z Modeleru
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get
            {
                // This class always reports itself as a modelled object.
                return true;
            }
        }

        #endregion

        #region Custom metody objektu cRDDatovyZdrojSloupec

        /// <summary>
        /// Čte pole objektu CYVETO.MileRio.RD.cRDDatovyZdrojSloupec ze zadané databáze
        /// pomocí diskrétní hodnoty a vrací jej jako seznam
        /// </summary>
        /// <param name="sId">GUID databáze</param>
        /// <param name="_where">Voliteľný parametr SQL WHERE pro omezení počtu načítaných záznamů</param>
        /// <param name="_addp">Parametry pro realizaci specifických funkcí</param>
        public static List<cRDDatovyZdrojSloupec> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // A temporary instance carries the database GUID into the inherited instance
            // LoadToList. The instance itself is not returned.
            return new cRDDatovyZdrojSloupec(sId).LoadToList<cRDDatovyZdrojSloupec>(_where, _addp);
        }


        /// <summary>
        /// Nacitani seznamu z predem pripraveneho datove tabulky <seealso cref="DataTable"/>
        /// </summary>
        /// <param name="sId">GUID databáze</param>
        /// <param name="dataTable">Data pro naplneni seznamu</param>
        /// <returns>Seznam s naplnenymi hodnotami</returns>
        public static List<cRDDatovyZdrojSloupec> LoadToList(DBGuid sId, DataTable dataTable)
        {
            // The rows of dataTable are mapped into objects, with no database query.
            return new cRDDatovyZdrojSloupec(sId).LoadToList<cRDDatovyZdrojSloupec>(dataTable);
        }

        /// <summary>
        /// Čte pole objektu CYVETO.MileRio.RD.cRDDatovyZdrojSloupec ze zadané databáze
        /// pomocí diskrétní hodnoty a vrací jej jako seznam
        /// </summary>
        /// <param name="sId">GUID databáze</param>
        /// <param name="expression">Vyraz pro LINQ</param>
        /// <param name="_addp">Parametry pro realizaci specifických funkcí</param>
        public static List<cRDDatovyZdrojSloupec> LoadToList(
            DBGuid sId,
            Expression<Func<cRDDatovyZdrojSloupec, bool>> expression,
            CYVETODataCommunication.CYVETODataProviderParameters _addp = null
            )
        {
            // The LINQ expression is turned into an SQL WHERE for database sId before loading.
            // GetRecordsCount, GetSingleOrNull and GetSingle use the same translation.
            string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return new cRDDatovyZdrojSloupec(sId).LoadToList<cRDDatovyZdrojSloupec>(sqlWhere, _addp);
        }

        /// <summary>
        /// Vraci pocet vyhovujicich <seealso cref="cRDDatovyZdrojSloupec"/> obejktu pro expression
        /// </summary>
        /// <param name="sId">GUID databáze</param>
        /// <param name="expression">Výraz pro LINQ dotaz</param>
        /// <param name="parameters">Parametry pro datovy provider</param>
        /// <returns>Pocet vyhovujicich objektu</returns>
        public static int GetRecordsCount(
            DBGuid sId,
            Expression<Func<cRDDatovyZdrojSloupec, bool>> expression,
            CYVETODataCommunication.CYVETODataProviderParameters parameters = null
            )
        {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            // Rows are counted through a select-count on SQLObjectName, without loading objects.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRDDatovyZdrojSloupec(sId).SQLObjectName, sId, where, parameters);
        }

        /// <summary>
        /// Zjistuje, jsou-li v cilove tabulce nejake zaznamy pro hodnoty aktualniho objektu
        /// </summary>
        /// <param name="sId">GUID databáze</param>
        /// <param name="expression">Výraz pro LINQ dotaz</param>
        /// <param name="parameters">Parametry pro datovy provider</param>
        /// <returns>True - existuji nejake zaznamy, false - nikoliv</returns>
        public static bool ExistsRecords(
            DBGuid sId,
            Expression<Func<cRDDatovyZdrojSloupec, bool>> expression,
            CYVETODataCommunication.CYVETODataProviderParameters parameters = null
            )
        {
            // Existence is decided by a full count, so a test on many matching rows costs the same
            // as GetRecordsCount.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }


        /// <summary>
        /// Vraci jeden objekt typu <seealso cref="cRDDatovyZdrojSloupec"/> pro vyraz expression, 
        /// nebo vrací hodnotu <c>null</c>
        /// </summary>
        /// <param name="sId">GUID databáze</param>
        /// <param name="expression">Výraz pro LINQ dotaz</param>
        /// <param name="parameters">Parametry pro datovy provider</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text, ktery chceme poslat v chybe ServerMethodExceptionu v pripade, ze bude nalezeno vice zaznamu pro expression</param>
        /// <returns>Objekt pro vyraz expression, nebo hodnota <c>null</c>, pokud dotaz nenajde na serveru zadny vyhovujici objekt</returns>
        public static cRDDatovyZdrojSloupec GetSingleOrNull(
            DBGuid sId,
            Expression<Func<cRDDatovyZdrojSloupec, bool>> expression,
            CYVETODataCommunication.CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null
            )
        {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            // Finding nothing returns null. The given text is used when more than one record
            // matches.
            return new cRDDatovyZdrojSloupec(sId).GetSingleOrNull<cRDDatovyZdrojSloupec>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Vraci jeden objekt typu <seealso cref="cRDDatovyZdrojSloupec"/> pro vyraz expression. 
        /// Pokud nebude nalezen zadny objekt, provede odchyceni <seealso cref="NoRecordsException"/> a pokud bude nalezeno vice objektu pro zadany vyraz,
        /// vyvola <seealso cref="ServerMethodException"/>.
        /// </summary>
        /// <param name="sId">GUID databáze</param>
        /// <param name="expression">Výraz pro LINQ dotaz</param>
        /// <param name="parameters">Parametry pro datovy provider</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text, ktery chceme poslat v chybe ServerMethodExceptionu v pripade, ze bude nalezeno vice zaznamu pro expression</param>
        /// <param name="textProNullOnlyMessageBoxException">Text, ktery chceme poslat v chybe ServerMethodExceptionu v pripade, ze pro expression nebude nalezen zadny zaznam</param>
        /// <returns>Objekt pro vyraz expression</returns>
        public static cRDDatovyZdrojSloupec GetSingle(
            DBGuid sId,
            Expression<Func<cRDDatovyZdrojSloupec, bool>> expression,
            CYVETODataCommunication.CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null
            )
        {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            // Both "none found" and "more than one found" end in an exception, each with its own
            // optional text.
            return new cRDDatovyZdrojSloupec(sId).GetSingle<cRDDatovyZdrojSloupec>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion

    }
}

/*
 * Represents one stored form value (form name and namespace, item name, label, value, title,
 * description) linked to a test-protocol detail record through a guid. Loading reads each column
 * of a DataRow as text and converts it into a DB wrapper field. Saving writes the wrapped values
 * back under the same column names. The static helpers create a temporary instance that carries
 * the sId, turn an optional LINQ predicate into a SQL where string, and pass it to the generic
 * loaders of SmallBaseObject. Each public property checks per-column read or write access before
 * it touches its backing field.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio;
using System.Data;


namespace CYVETO.AvisME.GlobalniCiselniky
{
    [Serializable()]
    public class cSVProtokolFormularHodnota : SmallBaseObject
    {
        /// <summary>
        /// Backing fields start as null and are filled either by
        /// FillPropertiesFromDataRowAfterLoadMDA or through the property setters. The save hook
        /// reads .Value from each of them, so every field must be assigned before a save.
        /// </summary>
        DBString formName = null;
        DBString formNamespace = null;
        DBString polozkaName = null;
        DBString label = null;
        DBString hodnota = null;
        DBString nazev = null;
        DBString popis = null;
        /// <summary>
        /// Guid of the linked cSVTestProtokolDetail record. It is the only field here that is not a
        /// DBString.
        /// </summary>
        DBGuid cSVTestProtokolDetail_id = null;
        

        /// <summary>
        /// Members match the public property names, with ID added. SetPropertiesFromDataRow takes
        /// them to choose which properties to copy from a row.
        /// </summary>
        public enum Properties
        {
            ID
            , FormName
            , FormNamespace
            , PolozkaName
            , Label
            , Hodnota
            , Nazev
            , Popis
            , CSVTestProtokolDetail_id
            
        }

        /// <summary>
        /// Passes the whole row and this instance to UserFunction.NactiZDataRow. Nothing is read
        /// here directly.
        /// </summary>
        public override void NactiZDataRow(DataRow dr)
        {
            UserFunction.NactiZDataRow(dr, this);
        }

        /// <summary>
        /// Private, so code outside the class cannot create an instance without an sId.
        /// </summary>
        private cSVProtokolFormularHodnota() { }

        #region Konstruktory
        /// <summary>
        /// sId goes to the base constructor. The static helpers below pass the same sId on to every
        /// query they build.
        /// </summary>
        public cSVProtokolFormularHodnota(DBGuid sId)
            :base(sId)
        {
        }

        #endregion


        #region vlastni interface
        /// <summary>
        /// The returned name equals the class name. GetRecordsCount passes it as the object to
        /// count rows in.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "cSVProtokolFormularHodnota";
            }
        }


        /// <summary>
        /// Narrows the generic base method to this class's Properties enum, so callers can only
        /// name columns that this type has.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }
        #endregion


        #region Metody k datovému objektu

        #region virtuální metody

        /// <summary>
        /// Each cell is turned into a string with ToString and then explicitly converted to the
        /// wrapper type. The column names must match those used in
        /// FillDataRowFromPropertiesBeforeSaveMDA, or a load and save round trip would use
        /// different columns. DataRow's indexer throws if a named column is missing.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            formName = (DBString)dr["formName"].ToString();
            formNamespace = (DBString)dr["formNamespace"].ToString();
            polozkaName = (DBString)dr["polozkaName"].ToString();
            label = (DBString)dr["label"].ToString();
            hodnota = (DBString)dr["hodnota"].ToString();
            nazev = (DBString)dr["nazev"].ToString();
            popis = (DBString)dr["popis"].ToString();
            // The guid also arrives as text, so its conversion depends on the string form that
            // ToString gives for the column's type.
            cSVTestProtokolDetail_id = (DBGuid)dr["cSVTestProtokolDetail_id"].ToString();
        }

        /// <summary>
        /// Writes the backing fields rather than the public properties, so read and write access
        /// checks do not filter what goes into the row.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["formName"] = this.formName.Value;
            dr["formNamespace"] = this.formNamespace.Value;
            dr["polozkaName"] = this.polozkaName.Value;
            dr["label"] = this.label.Value;
            dr["hodnota"] = this.hodnota.Value;
            dr["nazev"] = this.nazev.Value;
            dr["popis"] = this.popis.Value;
            dr["cSVTestProtokolDetail_id"] = this.cSVTestProtokolDetail_id.Value;
        }

        /// <summary>
        /// Constant true for every instance of this class.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get
            {

                return true;
            }
        }

        #endregion


        #region Staticke metody pristupu na objekt
        /// <summary>
        /// Builds a throwaway instance only to reach the instance method LoadToList&lt;T&gt;.
        /// _where is passed on as raw text, while the overload below builds it from an expression.
        /// </summary>
        public static List<cSVProtokolFormularHodnota> LoadToList(DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return new cSVProtokolFormularHodnota(sId).LoadToList<cSVProtokolFormularHodnota>(_where, _addp);
        }

        /// <summary>
        /// GetSQLWhere turns the lambda into a where string and is given sId as well. The resulting
        /// text then takes the same path as the string overload.
        /// </summary>
        public static List<cSVProtokolFormularHodnota> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVProtokolFormularHodnota, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            string strWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cSVProtokolFormularHodnota(sId).LoadToList<cSVProtokolFormularHodnota>(strWhere, _addp);
        }

        /// <summary>
        /// Counts rows instead of loading them. The predicate is converted exactly as in
        /// LoadToList, and the object name comes from SQLObjectName on a temporary instance.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVProtokolFormularHodnota, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string strWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cSVProtokolFormularHodnota(sId).SQLObjectName, sId, strWhere, parameters);
        }
        /// <summary>
        /// Runs the full count and compares it with 0. For example, a count of 3 gives true and a
        /// count of 0 gives false.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVProtokolFormularHodnota, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        /// <summary>
        /// Pokud výsledek neexistuje, tak je vraceno null. Pokud vyjde více výsledků, pak je vyvolána chybová hláška (nelze tedy zjistit co je zvoleno, pokud ani jedna neplatí. Pokud chceme toto zjišťovat, musíme buď použít LoadToList nebo využít textProViceZaznamuOnlyMessageBoxException). 
        /// </summary>
        /// <returns>cSVProtokolFormularHodnota nebo null</returns>
        public static cSVProtokolFormularHodnota GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVProtokolFormularHodnota, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // Uses the same where translation as LoadToList, so a predicate gives the same filter
            // whether it is loaded as a list or as a single object.
            string strWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cSVProtokolFormularHodnota(sId).GetSingleOrNull<cSVProtokolFormularHodnota>(strWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        /// <summary>
        /// Pokud výsledek neexistuje, tak je vraceno null a je vyvolána chybová hláška s předaným textem. Pokud vyjde více výsledků, pak je vyvolána chybová hláška (nelze tedy zjistit co je zvoleno, pokud ani jedna neplatí. Pokud chceme toto zjišťovat, musíme buď použít LoadToList nebo využít textProViceZaznamuOnlyMessageBoxException). 
        /// </summary>
        /// <param name="textProNullOnlyMessageBoxException">Pokud není zadána hodnota parametru, tak nebude vyvolána chyba. Pročež, pokud není předina hodnota a výsledek vrací hodun null, tak bez zadání hodnoty parametru "textProNullOnlyMessageBoxException" nelze zjistit, kdy výsledek existuje, nebo nikoliv.</param>
        /// <returns>cSVProtokolFormularHodnota</returns>
        public static cSVProtokolFormularHodnota GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVProtokolFormularHodnota, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string strWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cSVProtokolFormularHodnota(sId).GetSingle<cSVProtokolFormularHodnota>(strWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion
        #endregion




        #region Properties Přístup
        /// <summary>
        /// On a read without read access the getter returns the AccessDeny sentinel instead of the
        /// stored value. The setter accepts that sentinel back without throwing, so a value taken
        /// from a denied read can be assigned again safely.
        /// </summary>
        public DBString FormName
        {
            get
            {
                if (this.IsAccessRead("formName")) return this.formName; else return DBString.AccessDeny;
            }
            set
            {
                // The setter throws only when all three conditions hold: no write access, a value
                // other than AccessDeny, and a value that differs from the current one. For
                // example, with no write access, assigning the current value or AccessDeny does
                // nothing, while assigning a new text throws OnlyInformationException.
                if (!this.IsAccessWrite("formName") && value != DBString.AccessDeny && !this.formName.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVProtokolFormularHodnota/formName)");
                }
                // Write access is checked again here, so every case that got past the throw
                // without write rights leaves the field unchanged.
                if (this.IsAccessWrite("formName"))
                {
                    this.formName = value;
                }
            }
        }
        /// <summary>
        /// Same access pattern as FormName, keyed on "formNamespace".
        /// </summary>
        public DBString FormNamespace
        {
            get
            {
                if (this.IsAccessRead("formNamespace")) return this.formNamespace; else return DBString.AccessDeny;
            }
            set
            {
                if (!this.IsAccessWrite("formNamespace") && value != DBString.AccessDeny && !this.formNamespace.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVProtokolFormularHodnota/formNamespace)");
                }
                if (this.IsAccessWrite("formNamespace"))
                {
                    this.formNamespace = value;
                }
            }
        }
        public DBString PolozkaName
        {
            get
            {
                if (this.IsAccessRead("polozkaName")) return this.polozkaName; else return DBString.AccessDeny;
            }
            set
            {
                if (!this.IsAccessWrite("polozkaName") && value != DBString.AccessDeny && !this.polozkaName.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVProtokolFormularHodnota/polozkaName)");
                }
                if (this.IsAccessWrite("polozkaName"))
                {
                    this.polozkaName = value;
                }
            }
        }
        public DBString Label
        {
            get
            {
                if (this.IsAccessRead("label")) return this.label; else return DBString.AccessDeny;
            }
            set
            {
                if (!this.IsAccessWrite("label") && value != DBString.AccessDeny && !this.label.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVProtokolFormularHodnota/label)");
                }
                if (this.IsAccessWrite("label"))
                {
                    this.label = value;
                }
            }
        }
        /// <summary>
        /// Same pattern, keyed on "hodnota". The key string must match the one used in the
        /// exception text and the checks.
        /// </summary>
        public DBString Hodnota
        {
            get
            {
                if (this.IsAccessRead("hodnota")) return this.hodnota; else return DBString.AccessDeny;
            }
            set
            {
                if (!this.IsAccessWrite("hodnota") && value != DBString.AccessDeny && !this.hodnota.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVProtokolFormularHodnota/hodnota)");
                }
                if (this.IsAccessWrite("hodnota"))
                {
                    this.hodnota = value;
                }
            }
        }
        public DBString Nazev
        {
            get
            {
                if (this.IsAccessRead("nazev")) return this.nazev; else return DBString.AccessDeny;
            }
            set
            {
                if (!this.IsAccessWrite("nazev") && value != DBString.AccessDeny && !this.nazev.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVProtokolFormularHodnota/nazev)");
                }
                if (this.IsAccessWrite("nazev"))
                {
                    this.nazev = value;
                }
            }
        }
        public DBString Popis
        {
            get
            {
                if (this.IsAccessRead("popis")) return this.popis; else return DBString.AccessDeny;
            }
            set
            {
                if (!this.IsAccessWrite("popis") && value != DBString.AccessDeny && !this.popis.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVProtokolFormularHodnota/popis)");
                }
                if (this.IsAccessWrite("popis"))
                {
                    this.popis = value;
                }
            }
        }
        /// <summary>
        /// Same rules as the string properties, but the denial sentinel is DBGuid.AccessDeny,
        /// because the field is a DBGuid.
        /// </summary>
        public DBGuid CSVTestProtokolDetail_id
        {
            get
            {
                if (this.IsAccessRead("cSVTestProtokolDetail_id")) return this.cSVTestProtokolDetail_id; else return DBGuid.AccessDeny;
            }
            set
            {
                if (!this.IsAccessWrite("cSVTestProtokolDetail_id") && value != DBGuid.AccessDeny && !this.cSVTestProtokolDetail_id.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVProtokolFormularHodnota/cSVTestProtokolDetail_id)");
                }
                if (this.IsAccessWrite("cSVTestProtokolDetail_id"))
                {
                    this.cSVTestProtokolDetail_id = value;
                }
            }
        }
        #endregion
    }


}

/*
 * Represents one stored parameter (name, description, parameter values text) linked to a
 * test-protocol detail record through a guid. Loading converts each DataRow column from text into
 * a DB wrapper field, and saving writes the wrapped values back under the same column names. The
 * static helpers build a temporary instance that carries the sId, turn a LINQ predicate into a SQL
 * where string where one is given, and call the generic loaders of SmallBaseObject. The public
 * properties apply per-column read and write access checks before they use the backing fields.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio;
using System.Data;


namespace CYVETO.AvisME.GlobalniCiselniky
{
    [Serializable()]
    public class cSVProtokolParametr : SmallBaseObject
    {
        /// <summary>
        /// The fields start as null. The save hook reads .Value from each of them, so all four must
        /// be set by a load or through a setter before saving.
        /// </summary>
        DBString nazev = null;
        DBString popis = null;
        DBString hodnotyParametry = null;
        DBGuid cSVTestProtokolDetail_id = null;
        

        /// <summary>
        /// Members match the public property names, with ID added. SetPropertiesFromDataRow uses
        /// them to choose which columns to copy.
        /// </summary>
        public enum Properties
        {
            ID
            , Nazev
            , Popis
            , HodnotyParametry
            , CSVTestProtokolDetail_id
            
        }

        public override void NactiZDataRow(DataRow dr)
        {
            UserFunction.NactiZDataRow(dr, this);
        }

        /// <summary>
        /// Private, so an instance can only be created from outside with an sId.
        /// </summary>
        private cSVProtokolParametr() { }

        #region Konstruktory
        public cSVProtokolParametr(DBGuid sId)
            :base(sId)
        {
        }

        #endregion


        #region vlastni interface
        /// <summary>
        /// Returned unchanged as the object name that GetRecordsCount counts rows in.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "cSVProtokolParametr";
            }
        }


        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }
        #endregion


        #region Metody k datovému objektu

        #region virtuální metody

        /// <summary>
        /// Every cell goes through ToString before it is converted to its wrapper type. The column
        /// names must stay the same as in the save hook below for a load and save round trip to
        /// keep each value in its column.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            nazev = (DBString)dr["nazev"].ToString();
            popis = (DBString)dr["popis"].ToString();
            hodnotyParametry = (DBString)dr["hodnotyParametry"].ToString();
            // The guid is also converted from its text form.
            cSVTestProtokolDetail_id = (DBGuid)dr["cSVTestProtokolDetail_id"].ToString();
        }

        /// <summary>
        /// Writes the backing fields directly, so access checks on the properties do not affect
        /// what is saved.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["nazev"] = this.nazev.Value;
            dr["popis"] = this.popis.Value;
            dr["hodnotyParametry"] = this.hodnotyParametry.Value;
            dr["cSVTestProtokolDetail_id"] = this.cSVTestProtokolDetail_id.Value;
        }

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
        /// The instance exists only to call the generic LoadToList&lt;T&gt;. _where is passed
        /// through as raw text.
        /// </summary>
        public static List<cSVProtokolParametr> LoadToList(DBGuid sId, string _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return new cSVProtokolParametr(sId).LoadToList<cSVProtokolParametr>(_where, _addp);
        }

        /// <summary>
        /// Builds objects from a DataTable the caller supplies, with no where string and no extra
        /// provider parameters involved.
        /// </summary>
        public static List<cSVProtokolParametr> LoadToList(DBGuid sId, System.Data.DataTable dataTable)
        {
            return new cSVProtokolParametr(sId).LoadToList<cSVProtokolParametr>(dataTable);
        }
        /// <summary>
        /// GetSQLWhere turns the lambda into a where string with sId, then the string path above is
        /// used.
        /// </summary>
        public static List<cSVProtokolParametr> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVProtokolParametr, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            string strWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cSVProtokolParametr(sId).LoadToList<cSVProtokolParametr>(strWhere, _addp);
        }
        
        /// <summary>
        /// The predicate is translated as in LoadToList. Instead of loading rows, it asks for a row
        /// count on the object named by SQLObjectName.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVProtokolParametr, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string strWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cSVProtokolParametr(sId).SQLObjectName, sId, strWhere, parameters);
        }
        /// <summary>
        /// Runs the full count. Any count above 0, for example 1, gives true.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVProtokolParametr, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        /// <summary>
        /// Pokud výsledek neexistuje, tak je vraceno null. Pokud vyjde více výsledků, pak je vyvolána chybová hláška (nelze tedy zjistit co je zvoleno, pokud ani jedna neplatí. Pokud chceme toto zjišťovat, musíme buď použít LoadToList nebo využít textProViceZaznamuOnlyMessageBoxException). 
        /// </summary>
        /// <returns>cSVProtokolParametr nebo null</returns>
        public static cSVProtokolParametr GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVProtokolParametr, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string strWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cSVProtokolParametr(sId).GetSingleOrNull<cSVProtokolParametr>(strWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        /// <summary>
        /// Pokud výsledek neexistuje, tak je vraceno null a je vyvolána chybová hláška s předaným textem. Pokud vyjde více výsledků, pak je vyvolána chybová hláška (nelze tedy zjistit co je zvoleno, pokud ani jedna neplatí. Pokud chceme toto zjišťovat, musíme buď použít LoadToList nebo využít textProViceZaznamuOnlyMessageBoxException). 
        /// </summary>
        /// <param name="textProNullOnlyMessageBoxException">Pokud není zadána hodnota parametru, tak nebude vyvolána chyba. Pročež, pokud není předina hodnota a výsledek vrací hodun null, tak bez zadání hodnoty parametru "textProNullOnlyMessageBoxException" nelze zjistit, kdy výsledek existuje, nebo nikoliv.</param>
        /// <returns>cSVProtokolParametr</returns>
        public static cSVProtokolParametr GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cSVProtokolParametr, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string strWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cSVProtokolParametr(sId).GetSingle<cSVProtokolParametr>(strWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion
        #endregion




        #region Properties Přístup
        /// <summary>
        /// A read without read access returns DBString.AccessDeny instead of the stored text.
        /// </summary>
        public DBString Nazev
        {
            get
            {
                if (this.IsAccessRead("nazev")) return this.nazev; else return DBString.AccessDeny;
            }
            set
            {
                // Throws only if write access is missing, the value is not AccessDeny, and it
                // differs from the current value. Assigning back a value obtained from a denied
                // read, or the same value, therefore passes without an exception.
                if (!this.IsAccessWrite("nazev") && value != DBString.AccessDeny && !this.nazev.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVProtokolParametr/nazev)");
                }
                // Without write access nothing is stored, even in the cases that did not throw.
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
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVProtokolParametr/popis)");
                }
                if (this.IsAccessWrite("popis"))
                {
                    this.popis = value;
                }
            }
        }
        /// <summary>
        /// Same access pattern as Nazev, keyed on "hodnotyParametry".
        /// </summary>
        public DBString HodnotyParametry
        {
            get
            {
                if (this.IsAccessRead("hodnotyParametry")) return this.hodnotyParametry; else return DBString.AccessDeny;
            }
            set
            {
                if (!this.IsAccessWrite("hodnotyParametry") && value != DBString.AccessDeny && !this.hodnotyParametry.Equals(value))
                {
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVProtokolParametr/hodnotyParametry)");
                }
                if (this.IsAccessWrite("hodnotyParametry"))
                {
                    this.hodnotyParametry = value;
                }
            }
        }
        /// <summary>
        /// Same rules as the string properties, with DBGuid.AccessDeny as the denial sentinel.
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
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSVProtokolParametr/cSVTestProtokolDetail_id)");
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

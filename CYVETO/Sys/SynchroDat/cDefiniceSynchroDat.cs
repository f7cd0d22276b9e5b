/*
 * Maps one record of the cDefiniceSynchroDat data object to a typed object. The two Fill overrides
 * copy six named columns between a DataRow and private DB-typed fields, and each public property
 * guards its field with per-column read and write access checks. Static helpers build a temporary
 * instance from the sId they receive and turn an optional predicate into a SQL where clause
 * through CYVETOExpressionVisitorForLoadToList. They then pass it to the base class's generic
 * load, count and single-record methods. CompareTo orders records by Poradi, so lists of these
 * objects can be sorted with the standard sort methods.
 */
using System;
using System.Collections.Generic;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio.Exceptions;
using System.Linq.Expressions;
using System.Data;

namespace CYVETO.Sys.SynchroDat
{
    [Serializable]
    public class cDefiniceSynchroDat : SmallHistoricObject, IComparable
    {
        /// <summary>
        /// Backing fields hold the raw values. Every public access goes through the property checks
        /// further down, while the Fill methods read and write these fields directly and skip those
        /// checks.
        /// </summary>
        private DBString objektProPrenos;
        private DBString vynucenaProceduraProNacteni;
        private DBString typPrenosu;
        private DBInt poradi;
        private DBString skupina;

        /// <summary>
        /// Compares by Poradi read through its getter, so records with Poradi 2 and 5 give a
        /// negative result and the 2 sorts first. An argument of another type throws
        /// InvalidCastException, and null passes the cast but fails when its Poradi is read.
        /// </summary>
        public int CompareTo(object obj)
        {
            cDefiniceSynchroDat polozka = (cDefiniceSynchroDat)obj;
            return this.Poradi.ToInt32().CompareTo(polozka.Poradi.ToInt32());
        }


        /// <summary>
        /// This is the only field with an initializer, so it holds false until a row is loaded or a
        /// value is set, while the other fields keep their default.
        /// </summary>
        private DBBool povolitMazani = false;

        /// <summary>
        /// Private, so code outside the class must supply an sId to create an instance.
        /// </summary>
        private cDefiniceSynchroDat() { }
        public cDefiniceSynchroDat(DBGuid sId) : base(sId) { }

        public override string SQLObjectName { get { return "cDefiniceSynchroDat"; } }
        
        /// <summary>
        /// Lists ID and the six columns; SetPropertiesFromDataRow takes members of this enum to
        /// pick which values to copy.
        /// </summary>
        public enum Properties
        {
            ID = 0,
            ObjektProPrenos = 1,
            VynucenaProceduraProNacteni = 2,
            TypPrenosu = 3,
            Poradi = 4,
            Skupina = 5,
            PovolitMazani = 6
        }


        /// <summary>
        /// Forwards to the base class's generic overload with this type's Properties enum as the
        /// type argument.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Each column is read with ToString and converted to the field's DB type, so a database
        /// NULL arrives as DBNull.Value, whose ToString is an empty string. A column name missing
        /// from the row makes the indexer throw ArgumentException.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.objektProPrenos = dr["objektProPrenos"].ToString();
            this.vynucenaProceduraProNacteni = dr["vynucenaProceduraProNacteni"].ToString();
            this.typPrenosu = dr["typPrenosu"].ToString();
            this.poradi = dr["poradi"].ToString();
            this.skupina = dr["skupina"].ToString();
            this.povolitMazani = dr["povolitMazani"].ToString();
        }
        /// <summary>
        /// Writes the Value of each field back under the same column names the load uses, so
        /// renaming a column means changing both methods.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["objektProPrenos"] = this.objektProPrenos.Value;
            dr["vynucenaProceduraProNacteni"] = this.vynucenaProceduraProNacteni.Value;
            dr["typPrenosu"] = this.typPrenosu.Value;
            dr["poradi"] = this.poradi.Value;
            dr["skupina"] = this.skupina.Value;
            dr["povolitMazani"] = this.povolitMazani.Value;

        }
        
        public override bool JeToModelovanyObjekt { get { return true; } }

        #region LoadToList

        /// <summary>
        /// Each static helper creates a throwaway instance only to carry sId into the base class's
        /// instance methods; this overload passes the where text through as given.
        /// </summary>
        public static List<cDefiniceSynchroDat> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cDefiniceSynchroDat(sId).LoadToList<cDefiniceSynchroDat>(_where, _addp);
        }
        /// <summary>
        /// Takes rows from a DataTable the caller supplies instead of a where clause.
        /// </summary>
        public static List<cDefiniceSynchroDat> LoadToList(DBGuid sId, DataTable dataTable)
        {
            return new cDefiniceSynchroDat(sId).LoadToList<cDefiniceSynchroDat>(dataTable);
        }
        public static List<cDefiniceSynchroDat> LoadToList(DBGuid sId, Expression<Func<cDefiniceSynchroDat, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cDefiniceSynchroDat(sId).LoadToList<cDefiniceSynchroDat>(where, _addp);
        }

        /// <summary>
        /// Reads SQLObjectName from a temporary instance so the count query targets the same object
        /// name that loading uses.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cDefiniceSynchroDat, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            string objectName = new cDefiniceSynchroDat(sId).SQLObjectName;

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(objectName, sId, where, parameters);
        }

        /// <summary>
        /// Runs the full count and tests it against zero.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cDefiniceSynchroDat, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Forwards the optional message text to the base method together with the where clause
        /// built from the predicate.
        /// </summary>
        public static cDefiniceSynchroDat GetSingleOrNull(DBGuid sId, Expression<Func<cDefiniceSynchroDat, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cDefiniceSynchroDat(sId).GetSingleOrNull<cDefiniceSynchroDat>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cDefiniceSynchroDat GetSingle(DBGuid sId, Expression<Func<cDefiniceSynchroDat, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cDefiniceSynchroDat(sId).GetSingle<cDefiniceSynchroDat>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }


        #endregion LoadToList endregion

        #region Properties

        /// <summary>
        /// Every setter follows one pattern: it throws only when write access is missing, the value
        /// is not the AccessDeny sentinel, and it differs from the stored one. With write access
        /// the value is stored. Without write access, writing back an unchanged value, or the
        /// AccessDeny returned by a denied read, is silently ignored. The getter returns AccessDeny
        /// instead of the field when read access is missing.
        /// </summary>
        public DBString ObjektProPrenos
        {
            set
            { if ((DBBool)!this.IsAccessWrite("objektProPrenos") && value != DBString.AccessDeny && (DBBool)!this.objektProPrenos.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDefiniceSynchroDat/objektProPrenos)"); } if (this.IsAccessWrite("objektProPrenos")) { this.objektProPrenos = value; }}
            get { if (IsAccessRead("objektProPrenos")) return objektProPrenos; else return DBString.AccessDeny; }
        }

        public DBString VynucenaProceduraProNacteni
        {
            set
            { if ((DBBool)!this.IsAccessWrite("vynucenaProceduraProNacteni") && value != DBString.AccessDeny && (DBBool)!this.vynucenaProceduraProNacteni.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDefiniceSynchroDat/vynucenaProceduraProNacteni)"); } if (this.IsAccessWrite("vynucenaProceduraProNacteni")) { this.vynucenaProceduraProNacteni = value; }}
            get { if (IsAccessRead("vynucenaProceduraProNacteni")) return vynucenaProceduraProNacteni; else return DBString.AccessDeny; }
        }

        public DBString TypPrenosu
        {
            set
            { if ((DBBool)!this.IsAccessWrite("typPrenosu") && value != DBString.AccessDeny && (DBBool)!this.typPrenosu.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDefiniceSynchroDat/typPrenosu)"); } if (this.IsAccessWrite("typPrenosu")) { this.typPrenosu = value; }}
            get { if (IsAccessRead("typPrenosu")) return typPrenosu; else return DBString.AccessDeny; }
        }
        public DBInt Poradi
        {
            set
            { if ((DBBool)!this.IsAccessWrite("poradi") && value != DBInt.AccessDeny && (DBBool)!this.poradi.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDefiniceSynchroDat/poradi)"); } if (this.IsAccessWrite("poradi")) { this.poradi = value; }}
            get { if (IsAccessRead("poradi")) return poradi; else return DBInt.AccessDeny; }
        }

        public DBString Skupina
        {
            set
            { if ((DBBool)!this.IsAccessWrite("skupina") && value != DBString.AccessDeny && (DBBool)!this.skupina.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDefiniceSynchroDat/skupina)"); } if (this.IsAccessWrite("skupina")) { this.skupina = value; }}
            get { if (IsAccessRead("skupina")) return skupina; else return DBString.AccessDeny; }
        }

        /// <summary>
        /// Same checks as the one-line setters above, written over several lines.
        /// </summary>
        public DBBool PovolitMazani
        {
            set
            {
                if ((DBBool)!this.IsAccessWrite("povolitMazani") && value != DBBool.AccessDeny && (DBBool)!this.povolitMazani.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDefiniceSynchroDat/povolitMazani)"); }
                if (this.IsAccessWrite("povolitMazani")) { this.povolitMazani = value; }
            }
            get
            {
                if (IsAccessRead("povolitMazani")) return povolitMazani; else return DBBool.AccessDeny;
            }
        }

        #endregion Properties endregion
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.SqlServer.Server;
using Sys = CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using System.Windows;
using System.Linq.Expressions;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;
using Ciselniky = CYVETO.EDS.Ciselniky;
using Base = CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Modelový objekt vlastností kódu kapitoly 
    /// </summary>
    [Serializable]
    public class cKodyKapitolaExt : Base.cIsprofinCommunication
    {
        #region properties

        /// <summary>
        /// Seznam vlastností kódu kapitoly 
        /// </summary>
        public enum Properties
        {
            /// <summary>
            /// ID kódu kapitoly 
            /// </summary>
            ID,
            /// <summary>
            /// eKódy kapitola 
            /// </summary>
            EKodyKapitola_id,
            /// <summary>
            /// Integrace IISSP 
            /// </summary>
            IntegraceIISSP,
            /// <summary>
            /// Integrace EKIS 
            /// </summary>
            IntegraceEKIS,
        }
        #endregion properties

        #region data row

        /// <summary>
        /// eKódy kapitola 
        /// </summary>
        private DBGuid eKodyKapitola_id;

        /// <summary>
        /// Integrace IISSP 
        /// </summary>
        private DBBool integraceIISSP = false;

        /// <summary>
        /// Integrace EKIS 
        /// </summary>
        private DBBool integraceEKIS = false;
        #endregion data row

        #region construktor

        /// <summary>
        /// Konstruktor pro serializaci
        /// </summary>
        private cKodyKapitolaExt()
        {
        }

        /// <summary>
        /// Konstruktor objektu kódu kapitoly 
        /// </summary>
        /// <param name="sId">ID objektu</param>
        public cKodyKapitolaExt(DBGuid sId)
            : base(sId)
        {
        }
        #endregion construktor

        /// <summary>
        /// Objekt odpovídá SQL view [isp_eKodyKapitolaExt]
        /// </summary>
        public override String SQLObjectName
        {
            // The name of the SQL object used for loading, counting and saving this record.
            get { return "_eKodyKapitolaExt"; }
        }

        /// <summary>
        /// Nastavení vlastností načtených dat do objektu
        /// </summary>
        /// <param name="dr">načtený datový řádek</param>
        /// <param name="propertiesToSet">sada vlastností ke zpracování. Pokud není uvedeno, zpracovávají se všechny vlastnosti</param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // With no properties listed, all properties are set from the row.
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Metoda doplní vlastnosti objektu z předaného datového řádku
        /// </summary>
        /// <param name="dr">datový řádek s načtenou hodnotou</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // The three columns are read through ToString and converted by the wrapper types. All
            // of them must be present in the row, or the indexer throws.
            eKodyKapitola_id = dr["eKodyKapitola_id"].ToString();
            integraceIISSP = dr["integraceIISSP"].ToString();
            integraceEKIS = dr["integraceEKIS"].ToString();
        }

        /// <summary>
        /// metoda doplní hodnotu vlastností z datového řádku na konci Save metody přímo v DB
        /// </summary>
        /// <param name="dr">datový řádek</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Values are written through .Value. Column names must stay identical to those read on
            // load so a save round-trips.
            dr["eKodyKapitola_id"] = eKodyKapitola_id.Value;
            dr["integraceIISSP"] = integraceIISSP.Value;
            dr["integraceEKIS"] = integraceEKIS.Value;
        }

        /// <summary>
        /// Identifikuje, zda jde o modelový objekt
        /// </summary>
        public override Boolean JeToModelovanyObjekt
        {
            // Marks this object as modelled, for base-class handling that depends on it.
            get { return true; }
        }

        #region static methods

        /// <summary>
        /// Vrací filtrovaný výčet kolekce objektů cKodyKapitolaExt ve formě seznamu 
        /// </summary>
        /// <param name="sId">Guid kontextu</param>
        /// <param name="_where">WHERE podmínka bez klíčového slova</param>
        /// <param name="_addp">parametry pro generické načítání</param>
        public static List<cKodyKapitolaExt> LoadToList(DBGuid sId, String _where = null, CYVETODataProviderParameters _addp = null)
        {
            return (new cKodyKapitolaExt(sId)).LoadToList<cKodyKapitolaExt>(_where, _addp);
        }

        /// <summary>
        /// Vrací filtrovaný výčet kolekce objektů cKodyKapitolaExt ve formě seznamu 
        /// </summary>
        /// <param name="sId">Guid kontextu</param>
        /// <param name="expression">Lambda expression</param>
        /// <param name="_addp">parametry pro generické načítání</param>
        public static List<cKodyKapitolaExt> LoadToList(DBGuid sId, Expression<Func<cKodyKapitolaExt, Boolean>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The lambda becomes SQL WHERE text within the given context before the list is
            // loaded.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return (new cKodyKapitolaExt(sId)).LoadToList<cKodyKapitolaExt>(where, _addp);
        }

        /// <summary>
        /// Vrací filtrovaný počet záznamů
        /// </summary>
        /// <param name="sId">Kontext</param>
        /// <param name="expression">Lambda expression</param>
        /// <param name="parameters">parametry pro generické načítání</param>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyKapitolaExt, Boolean>> expression, CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // This counts rows in the same SQL object the loaders use. A new instance is created
            // only to obtain its name.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyKapitolaExt(sId).SQLObjectName, sId, where, parameters);
        }

        /// <summary>
        /// Vrací filtrovaný existenci záznamů
        /// </summary>
        /// <param name="sId">Kontext</param>
        /// <param name="expression">Lambda expression</param>
        /// <param name="parameters">parametry pro generické načítání</param>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyKapitolaExt, Boolean>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Existence is a count greater than zero, so a full COUNT always runs.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Vrací filtrovaný prvek kolekce cKodyKapitolaExt
        /// </summary>
        /// <param name="sId">Kontext</param>
        /// <param name="expression">Lambda expression</param>
        /// <param name="parameters">parametry pro generické načítání</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text vyjímky v případě více záznamů v DB</param>
        public static cKodyKapitolaExt GetSingleOrNull(DBGuid sId, Expression<Func<cKodyKapitolaExt, Boolean>> expression, CYVETODataProviderParameters parameters = null
            , String textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // This returns null when nothing matches. More than one match uses the optional
            // message text.
            return (new cKodyKapitolaExt(sId)).GetSingleOrNull<cKodyKapitolaExt>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Vrací filtrovaný prvek kolekce cKodyKapitolaExt, požaduje alespoň jednu existenci v kolekci
        /// </summary>
        /// <param name="sId">Kontext</param>
        /// <param name="expression">Lambda expression</param>
        /// <param name="parameters">parametry pro generické načítání</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text vyjímky v případě více prvků v kolekci</param>
        /// <param name="textProNullOnlyMessageBoxException">Text vyjímky v případě neexistence požadovaného prvku v kolekci</param>
        public static cKodyKapitolaExt GetSingle(DBGuid sId, Expression<Func<cKodyKapitolaExt, Boolean>> expression, CYVETODataProviderParameters parameters = null
            , String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // Unlike GetSingleOrNull, no match is an error here, reported with the second optional
            // message.
            return (new cKodyKapitolaExt(sId)).GetSingle<cKodyKapitolaExt>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion static methods

        #region public properties

        /// <summary>
        /// eKódy kapitola 
        /// </summary>
        public DBGuid EKodyKapitola_id
        {

            set
            {
                // pravo na zapis?
                if ((!IsAccessWrite("eKodyKapitola_id")) &&
                    (value != DBGuid.AccessDeny) &&
                    (!eKodyKapitola_id.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaExt/eKodyKapitola_id)");
                }

                // The field changes only with write rights. Ignored writes keep the previous
                // chapter link.
                if (IsAccessWrite("eKodyKapitola_id"))
                {
                    eKodyKapitola_id = value;
                }

            }
            get
            {
                // Without read rights the AccessDeny marker is returned instead of the stored
                // Guid. The setter later ignores that marker.
                if (IsAccessRead("eKodyKapitola_id")) return eKodyKapitola_id;
                return DBGuid.AccessDeny;
            }

        }

        /// <summary>
        /// Integrace IISSP 
        /// </summary>
        public DBBool IntegraceIISSP
        {

            set
            {
                // pravo na zapis?
                if ((!IsAccessWrite("integraceIISSP")) &&
                    (value != DBBool.AccessDeny) &&
                    (!integraceIISSP.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaExt/integraceIISSP)");
                }

                if (IsAccessWrite("integraceIISSP"))
                {
                    integraceIISSP = value;
                }

            }
            get
            {
                // A hidden flag reads as AccessDeny, not as false, so callers must not treat that
                // marker as a real value.
                if (IsAccessRead("integraceIISSP")) return integraceIISSP;
                return DBBool.AccessDeny;
            }

        }

        /// <summary>
        /// Integrace EKIS 
        /// </summary>
        public DBBool IntegraceEKIS
        {

            set
            {
                // pravo na zapis?
                if ((!IsAccessWrite("integraceEKIS")) &&
                    (value != DBBool.AccessDeny) &&
                    (!integraceEKIS.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaExt/integraceEKIS)");
                }

                if (IsAccessWrite("integraceEKIS"))
                {
                    integraceEKIS = value;
                }

            }
            get
            {
                // A hidden EKIS flag reads as AccessDeny.
                if (IsAccessRead("integraceEKIS")) return integraceEKIS;
                return DBBool.AccessDeny;
            }

        }
        #endregion public properties

    }
}

/*
 * Holds one row of the cParametrSpusteni table: agenda, action type, record id, extra info and two
 * timestamps. Static loaders turn a LINQ expression into a SQL where text with
 * CYVETOExpressionVisitorForLoadToList, using the session id. They then delegate to generic base
 * loaders on a throwaway instance. The two MDA overrides map the same six columns between a
 * DataRow and the private fields, in opposite directions. A static ParametrXaml slot, shared by
 * all instances, and a per-instance Handled flag sit beside the persisted fields.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio;
using static CYVETO.MileRio.CYVETODataCommunication;
using System.Windows;
using CYVETO.Sys.SQLUtils;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.Sys
{
    [Serializable]
    public class cParametrSpusteni : SmallBaseObject
    {
        #region Xaml + trida pro prenos do Xaml
        /// <summary>
        /// Promenna pro udrzeni hodnot dat pro okno spusteni
        /// </summary>
        private static cParametrSpusteni parametrXaml = null;
        /// <summary>
        /// Trida pro parametry spusteni pro Gadgety (Kostky)
        /// </summary>
        public static cParametrSpusteni ParametrXaml
        {
            // A single static slot: every instance and caller reads and replaces the same object.
            // It stays null until something assigns it.
            get { return cParametrSpusteni.parametrXaml; }
            set { cParametrSpusteni.parametrXaml = value; }
        }
        /// <summary>
        /// Vlastnost pouzita pro okno s nabidkou moznosti spusteni
        /// </summary>
        public bool Handled
        {
            get { return handled; }
            set { handled = value; }
        }
        bool handled = false;
        #endregion
        #region InternalStore

        /// <summary>
        /// These stay null until loaded or set. When write rights are missing, the setters call
        /// Equals on the current field, and FillDataRowFromPropertiesBeforeSaveMDA reads Value on
        /// each. Both need a non-null field.
        /// </summary>
        private DBString agendaGUID = null;
        private DBString typAkce = null;
        private DBGuid zaznamUID = null;
        private DBString dalsiInfo = null;
        private DBDateTime datumVyprseni = null;
        private DBDateTime datumZpracovani = null;

        #endregion
        #region Constructor

        private cParametrSpusteni()
            : base()
        {
        }

        public cParametrSpusteni(DBGuid sId)
            : base(sId)
        {
        }

        #endregion
        #region Abstract Columns

        public override string SQLObjectName
        {
            get
            {
                return "cParametrSpusteni";
            }
        }

        #endregion
        #region Abstract Methods

        /// <summary>
        /// Names the persisted properties plus ID. Arrays of these members are what
        /// SetPropertiesFromDataRow accepts as propertiesToSet.
        /// </summary>
        public enum Properties
        {
            ID,
            AgendaGUID,
            TypAkce,
            ZaznamUID,
            DalsiInfo,
            DatumVyprseni,
            DatumZpracovani
        }

        /// <summary>
        /// Forwards the chosen members with Properties as the generic argument. Calling it with no
        /// members passes an empty array.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Reads values as text: DBNull becomes an empty string. Implicit conversions then
            // produce the DBGuid and DBDateTime values, so both date columns pass through their
            // string form.
            agendaGUID = dr["agendaGUID"].ToString();
            typAkce = dr["typAkce"].ToString();
            zaznamUID = dr["zaznamUID"].ToString();
            dalsiInfo = dr["dalsiInfo"].ToString();
            datumVyprseni = dr["datumVyprseni"].ToString();
            datumZpracovani = dr["datumZpracovani"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes the same six column names that the load method reads. A column added to only
            // one of these methods would load but not save, or save but not load.
            dr["agendaGUID"] = agendaGUID.Value;
            dr["typAkce"] = typAkce.Value;
            dr["zaznamUID"] = zaznamUID.Value;
            dr["dalsiInfo"] = dalsiInfo.Value;
            dr["datumVyprseni"] = datumVyprseni.Value;
            dr["datumZpracovani"] = datumZpracovani.Value;
        }

        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }
        #endregion
        #region Public methods
        #region Static Nacitani

        /// <summary>
        /// Load list of objects
        /// </summary>
        public static List<cParametrSpusteni> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            // The instance only supplies sId and SQLObjectName to the generic loader; _where and
            // _addp pass through unchanged.
            return new cParametrSpusteni(sId)
                .LoadToList<cParametrSpusteni>(_where, _addp);
        }
        /// <summary>
        /// Load list of objects
        /// </summary>
        public static List<cParametrSpusteni> LoadToList(DBGuid sId, Expression<Func<cParametrSpusteni, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The expression is translated together with the session id. The resulting text is
            // then used exactly as in the string _where overload.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return new cParametrSpusteni(sId)
                .LoadToList<cParametrSpusteni>(_where, _addp);
        }

        public static int GetRecordsCount(DBGuid sId, Expression<Func<cParametrSpusteni, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string whereClause = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Builds a throwaway instance just to read SQLObjectName, which is the constant
            // cParametrSpusteni.
            var objectName = new cParametrSpusteni(sId).SQLObjectName;

            return GetResultRowCountFromDataStoreViaSelectCountParametr(objectName, sId, whereClause, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cParametrSpusteni, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Returns true for any positive count. For example, 3 matching rows give true and 0
            // give false. The full count is computed even though only whether it is positive
            // matters.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static cParametrSpusteni GetSingleOrNull(DBGuid sId, Expression<Func<cParametrSpusteni, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // Uses the same translation step as LoadToList. The optional message texts are handed
            // to the base method unchanged.
            return new cParametrSpusteni(sId).GetSingleOrNull<cParametrSpusteni>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cParametrSpusteni GetSingle(DBGuid sId, Expression<Func<cParametrSpusteni, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return new cParametrSpusteni(sId).GetSingle<cParametrSpusteni>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion // Static Nacitani

        #endregion
        #region Properties

        public DBString AgendaGUID
        {
            set
            {
                // Throws OnlyInformationException only when write rights are missing, the value is
                // not DBString.AccessDeny and it differs from the current field. Example: a caller
                // without rights reads AccessDeny and assigns it back, or assigns the unchanged
                // value; nothing is thrown and nothing changes. With write rights the value is
                // always stored.
                if (!IsAccessWrite("agendaGUID") && value != DBString.AccessDeny && !agendaGUID.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cParametrSpusteni/agendaGUID)");
                else
                {
                    if (IsAccessWrite("agendaGUID"))
                        agendaGUID = value;
                }
            }

            get
            {
                // Returns the AccessDeny value instead of the field when read rights are missing.
                // The other getters below work the same way.
                if (IsAccessRead("agendaGUID")) return agendaGUID;
                else return DBString.AccessDeny;
            }
        }
        public DBString TypAkce
        {
            set
            {
                if (!IsAccessWrite("typAkce") && value != DBString.AccessDeny && !typAkce.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cParametrSpusteni/typAkce)");
                else
                {
                    if (IsAccessWrite("typAkce"))
                        typAkce = value;
                }
            }

            get
            {
                if (IsAccessRead("typAkce")) return typAkce;
                else return DBString.AccessDeny;
            }
        }
        public DBGuid ZaznamUID
        {
            set
            {
                // Follows the same pattern with DBGuid.AccessDeny. A round-tripped AccessDeny or
                // an equal GUID is ignored without an exception when writing is denied.
                if (!IsAccessWrite("zaznamUID") && value != DBGuid.AccessDeny && !zaznamUID.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cParametrSpusteni/zaznamUID)");
                else
                {
                    if (IsAccessWrite("zaznamUID"))
                        zaznamUID = value;
                }
            }

            get
            {
                if (IsAccessRead("zaznamUID")) return zaznamUID;
                else return DBGuid.AccessDeny;
            }
        }
        public DBString DalsiInfo
        {
            set
            {
                if (!IsAccessWrite("dalsiInfo") && value != DBString.AccessDeny && !dalsiInfo.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cParametrSpusteni/dalsiInfo)");
                else
                {
                    if (IsAccessWrite("dalsiInfo"))
                        dalsiInfo = value;
                }
            }

            get
            {
                if (IsAccessRead("dalsiInfo")) return dalsiInfo;
                else return DBString.AccessDeny;
            }
        }
        public DBDateTime DatumVyprseni
        {
            set
            {
                // Follows the same guard with DBDateTime.AccessDeny as the value that is let
                // through.
                if (!IsAccessWrite("datumVyprseni") && value != DBDateTime.AccessDeny && !datumVyprseni.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cParametrSpusteni/datumVyprseni)");
                else
                {
                    if (IsAccessWrite("datumVyprseni"))
                        datumVyprseni = value;
                }
            }

            get
            {
                if (IsAccessRead("datumVyprseni")) return datumVyprseni;
                else return DBDateTime.AccessDeny;
            }
        }
        public DBDateTime DatumZpracovani
        {
            set
            {
                // The last guarded setter. Its message names datumZpracovani, so a refused write
                // can be traced to this property.
                if (!IsAccessWrite("datumZpracovani") && value != DBDateTime.AccessDeny && !datumZpracovani.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cParametrSpusteni/datumZpracovani)");
                else
                {
                    if (IsAccessWrite("datumZpracovani"))
                        datumZpracovani = value;
                }
            }

            get
            {
                if (IsAccessRead("datumZpracovani")) return datumZpracovani;
                else return DBDateTime.AccessDeny;
            }
        }
        #endregion
    }
}

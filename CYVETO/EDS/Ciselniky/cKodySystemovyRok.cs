/*
 * Maps rows of the _eKodySystemovyRok data object, holding a year, a from and to date and a state,
 * into a typed object and back. The load hook parses the four row columns into private fields, and
 * the save hook writes those fields back into a row. Every public property runs its reads and
 * writes through the inherited IsAccessRead and IsAccessWrite checks and uses AccessDeny sentinel
 * values. The static LoadToList overloads build a temporary instance bound to the session id so
 * they can run the inherited query, optionally using a WHERE clause built from a lambda.
 */
using System;
using System.Data;
using System.Collections.Generic;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable()]
    public class cKodySystemovyRok : cIsprofinCommunication
    {
        /// <summary>
        /// Lets callers name which properties SetPropertiesFromDataRow should fill, instead of
        /// filling every column.
        /// </summary>
        public enum Properties
        {
            /// <summary>
            /// ID
            /// </summary>
            ID,
            /// <summary>
            /// Rok
            /// </summary>
            Rok,
            /// <summary>
            /// PlatiOd
            /// </summary>
            PlatiOd,
            /// <summary>
            /// PlatiDo
            /// </summary>
            PlatiDo,
            /// <summary>
            /// Stav
            /// </summary>
            Stav
        }
        #region Atributy
        #region Not null atributy
        /// <summary>
        /// The backing fields are read only through the properties below, so access checks apply to
        /// all outside access.
        /// </summary>
        DBInt rok;
        DBDateTime platiOd;
        DBDateTime platiDo;
        DBString stav;
        #endregion
        #endregion

        public cKodySystemovyRok(DBGuid sId): base(sId) {}

        #region overrides
        public override string SQLObjectName { get { return "_eKodySystemovyRok"; } }

        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column value is turned into a string before the explicit conversion, so the DB
            // types parse text rather than raw column objects.
            rok = (DBInt)dr["rok"].ToString();
            platiOd = (DBDateTime)dr["platiOd"].ToString();
            platiDo = (DBDateTime)dr["platiDo"].ToString();
            stav = (DBString)dr["stav"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes .Value from each field, so the save hook assumes every field has been filled
            // by a load or a setter.
            dr["rok"] = rok.Value;
            dr["platiOd"] = platiOd.Value;
            dr["platiDo"] = platiDo.Value;
            dr["stav"] = stav.Value;
        }

        public override bool JeToModelovanyObjekt { get { return true; } }
        #endregion

        #region static

        public static List<cKodySystemovyRok> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The instance only carries the session id and SQLObjectName into the inherited
            // generic LoadToList; it is then discarded.
            return new cKodySystemovyRok(sId).LoadToList<cKodySystemovyRok>(_where, _addp: _addp);
        }

        public static List<cKodySystemovyRok> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodySystemovyRok, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The lambda is translated into an SQL WHERE string for this session before the same
            // query path as the string overload runs.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new Ciselniky.cKodySystemovyRok(sId).LoadToList<Ciselniky.cKodySystemovyRok>(_where: _where, _addp: _addp);
        }
        #endregion

        #region vlastnosti
        #region not nullable vlastnosti
        /// <summary>
        /// Rok
        /// </summary>
        public DBInt Rok
        {
            set
            {if (!IsAccessWrite(nameof(rok)) && value != DBInt.AccessDeny && !rok.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySystemovyRok/" + nameof(rok) + ")"); else if (IsAccessWrite(nameof(rok))) rok = value; }
            get
            {if (IsAccessRead(nameof(rok))) return rok; else return DBInt.AccessDeny;}
        }

        /// <summary>
        /// PlatiOd
        /// </summary>
        public DBDateTime PlatiOd
        {
            set
            {if (!IsAccessWrite(nameof(platiOd)) && value != DBDateTime.AccessDeny && !platiOd.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySystemovyRok/" + nameof(platiOd) + ")"); else if (IsAccessWrite(nameof(platiOd))) platiOd = value; }
            get
            {if (IsAccessRead(nameof(platiOd))) return platiOd; else return DBDateTime.AccessDeny;}
        }

        /// <summary>
        /// PlatiDo
        /// </summary>
        public DBDateTime PlatiDo
        {
            set
            {if (!IsAccessWrite(nameof(platiDo)) && value != DBDateTime.AccessDeny && !platiDo.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySystemovyRok/" + nameof(platiDo) + ")"); else if (IsAccessWrite(nameof(platiDo))) platiDo = value; }
            get
            {if (IsAccessRead(nameof(platiDo))) return platiDo; else return DBDateTime.AccessDeny;}
        }

        /// <summary>
        /// Stav
        /// </summary>
        public DBString Stav
        {
            set
            {if (!IsAccessWrite(nameof(stav)) && value != DBString.AccessDeny && !stav.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySystemovyRok/" + nameof(stav) + ")"); else if (IsAccessWrite(nameof(stav))) stav = value; }
            get
            {if (IsAccessRead(nameof(stav))) return stav; else return DBString.AccessDeny;}
        }

        #endregion
        #endregion
    }
}

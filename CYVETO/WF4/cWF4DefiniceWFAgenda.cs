/*
 * Holds one record that pairs a workflow definition id with an agenda id, stored under the name
 * returned by SQLObjectName. The two override hooks copy both ids between a DataRow and the
 * private fields, one when reading a row and one before writing it. Each static query helper
 * builds a throwaway instance from sId and runs the query through it; the lambda overloads first
 * turn the expression into SQL where text with CYVETOExpressionVisitorForLoadToList. The public
 * properties check access per column, and a denied read yields DBGuid.AccessDeny instead of the
 * stored id.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.WF4
{
    [Serializable]
    public class cWF4DefiniceWFAgenda : SmallBaseObject
    {
        private DBGuid cWF4DefiniceWF_id;
        private DBGuid cAgenda_id;

        private cWF4DefiniceWFAgenda()
            : base()
        {

        }
        public cWF4DefiniceWFAgenda(DBGuid sId)
            : base(sId)
        {
        }
        public override string SQLObjectName
        {
            get
            {
                return "cWF4DefiniceWFAgenda";
            }
        }

        /// <summary>
        /// The enum values passed here pick which of ID, CWF4DefiniceWF_id and CAgenda_id get
        /// filled from the row.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column is read through its string form and converted to DBGuid. A column name
            // missing from the row makes the DataRow indexer throw ArgumentException.
            cWF4DefiniceWF_id = (DBGuid)dr["cWF4DefiniceWF_id"].ToString();
            cAgenda_id = (DBGuid)dr["cAgenda_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes the same two column names that are read on load, so an id survives a round
            // trip.
            dr["cWF4DefiniceWF_id"] = cWF4DefiniceWF_id.Value;
            dr["cAgenda_id"] = cAgenda_id.Value;
        }

        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

        public enum Properties
        {
           ID
           ,CWF4DefiniceWF_id
           ,CAgenda_id

        }

        public static List<cWF4DefiniceWFAgenda> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return (new cWF4DefiniceWFAgenda(sId)).LoadToList<cWF4DefiniceWFAgenda>(_where, _addp);

        }

        /// <summary>
        /// The where text is produced with sId and then passed on in the same way as the string
        /// overload.
        /// </summary>
        public static List<cWF4DefiniceWFAgenda> LoadToList(DBGuid sId, Expression<Func<cWF4DefiniceWFAgenda, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);


            return (new cWF4DefiniceWFAgenda(sId)).LoadToList<cWF4DefiniceWFAgenda>(sqlWhere, _addp);

        }

        public static int GetRecordsCount(DBGuid sId, Expression<Func<cWF4DefiniceWFAgenda, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // Asks the data store for a row count against the same SQLObjectName, so no records
            // are loaded into objects.
            return MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr((new cWF4DefiniceWFAgenda(sId)).SQLObjectName, sId, sqlWhere, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cWF4DefiniceWFAgenda, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Any count of one or more gives true. A count of 0 gives false.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static cWF4DefiniceWFAgenda GetSingleOrNull(DBGuid sId, Expression<Func<cWF4DefiniceWFAgenda, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return (new cWF4DefiniceWFAgenda(sId)).GetSingleOrNull<cWF4DefiniceWFAgenda>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cWF4DefiniceWFAgenda GetSingle(DBGuid sId, Expression<Func<cWF4DefiniceWFAgenda, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return (new cWF4DefiniceWFAgenda(sId)).GetSingle<cWF4DefiniceWFAgenda>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }


        public DBGuid CWF4DefiniceWF_id
        {
            set
            {
                // Throws only when writing is denied, the value is not AccessDeny, and the value
                // differs from the current one. Assigning back AccessDeny, as returned by a denied
                // getter, or the unchanged id passes without error.
                if ((!IsAccessWrite("cWF4DefiniceWF_id"))
                    && (value != DBGuid.AccessDeny)
                    && (!cWF4DefiniceWF_id.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4DefiniceWFAgenda/cWF4DefiniceWF_id)");
                }
                // When writing is denied and no exception was thrown, the assignment is silently
                // dropped and the field keeps its value.
                if (IsAccessWrite("cWF4DefiniceWF_id"))
                {
                    cWF4DefiniceWF_id = value;
                }
            }
            get
            {
                // A denied read hides the stored id behind the AccessDeny marker, which the setter
                // above accepts without throwing.
                if (IsAccessRead("cWF4DefiniceWF_id"))
                    return cWF4DefiniceWF_id;
                else
                    return DBGuid.AccessDeny;
            }
        }
        public DBGuid CAgenda_id
        {
            set
            {
                // Same guard as for cWF4DefiniceWF_id, checked against the cAgenda_id column
                // right.
                if ((!IsAccessWrite("cAgenda_id"))
                    && (value != DBGuid.AccessDeny)
                    && (!cAgenda_id.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4DefiniceWFAgenda/cAgenda_id)");
                }
                if (IsAccessWrite("cAgenda_id"))
                {
                    cAgenda_id = value;
                }
            }
            get
            {
                if (IsAccessRead("cAgenda_id"))
                    return cAgenda_id;
                else
                    return DBGuid.AccessDeny;
            }
        }
    }
}

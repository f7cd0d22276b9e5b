/*
 * Holds one record of _eKodyPrioritaProjektu: kodPrioritaProjektu, popis and a
 * platnostOd/platnostDo range. Base-class hooks copy these four columns between a DataRow and
 * private fields. Static helpers create a temporary instance for sId and delegate listing,
 * counting and single-record lookups to generic base methods, first turning lambda filters into
 * SQL WHERE text. Properties guard each field with per-column read and write permission checks,
 * and the Properties enum names the fields SetPropertiesFromDataRow can be asked to set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.EDS.Base;

using CYVETO.MileRio;
using System.Linq.Expressions;
using System.ComponentModel.Design.Serialization;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class cKodyPrioritaProjektu : cIsprofinCommunication, IPlatnostOdDo
    {
        /// <summary>
        /// With this constructor private, outside code can create instances only through the sId
        /// constructor.
        /// </summary>
        private cKodyPrioritaProjektu() { }
        
        private DBString kodPrioritaProjektu;
        private DBString popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        public cKodyPrioritaProjektu(DBGuid sId) : base(sId) {}
        
        public override string SQLObjectName
        {
            get { return "_eKodyPrioritaProjektu"; }
        }

        /// <summary>
        /// Forwards to the generic base overload with this class's Properties enum as the type
        /// argument; what is done with propertiesToSet is decided there.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Mirror of FillDataRowFromPropertiesBeforeSaveMDA over the same four column names, so
            // adding a column means editing both methods and the Properties enum together.
            kodPrioritaProjektu = (DBString)dr["kodPrioritaProjektu"].ToString(); // nastavi promenne z datasetu do promennych tridy
            popis = (DBString)dr["popis"].ToString(); // nastavi promenne z datasetu do promennych tridy
            platnostOd = (DBDateTime)dr["platnostOd"].ToString(); // nastavi promenne z datasetu do promennych tridy
            platnostDo = (DBDateTime)dr["platnostDo"].ToString(); // nastavi promenne z datasetu do promennych tridy
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kodPrioritaProjektu"] = kodPrioritaProjektu.Value; // nastavi promenne tridy do datasetu
            dr["popis"] = popis.Value; // nastavi promenne tridy do datasetu
            dr["platnostOd"] = platnostOd.Value; // nastavi promenne tridy do datasetu
            dr["platnostDo"] = platnostDo.Value; // nastavi promenne tridy do datasetu
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Each static helper builds a throwaway instance just to reach an instance generic method
        /// or SQLObjectName; this overload passes _where through unchanged, including null.
        /// </summary>
        public static List<cKodyPrioritaProjektu> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return (new cKodyPrioritaProjektu(sId)).LoadToList<cKodyPrioritaProjektu>(_where, _addp);
        }

        public static List<cKodyPrioritaProjektu> LoadToList(DBGuid sId, Expression<Func<cKodyPrioritaProjektu, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The lambda is translated into WHERE text with sId and a null third argument, the
            // same call GetRecordsCount, GetSingleOrNull and GetSingle make.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return (new cKodyPrioritaProjektu(sId)).LoadToList<cKodyPrioritaProjektu>(where, _addp);
        }

        public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyPrioritaProjektu, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            // The count comes from the data store, using the SQL object name and the translated
            // filter, and not from LoadToList.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr((new cKodyPrioritaProjektu(sId)).SQLObjectName, sId, where, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyPrioritaProjektu, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // True for a count of one or more; a count of zero gives false.
            return cKodyPrioritaProjektu.GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// GetSingleOrNull and GetSingle differ only in the base method they call and in GetSingle
        /// taking a second message text; both hand the texts through unchanged.
        /// </summary>
        public static cKodyPrioritaProjektu GetSingleOrNull(DBGuid sId, Expression<Func<cKodyPrioritaProjektu, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return (new cKodyPrioritaProjektu(sId)).GetSingleOrNull<cKodyPrioritaProjektu>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cKodyPrioritaProjektu GetSingle(DBGuid sId, Expression<Func<cKodyPrioritaProjektu, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return (new cKodyPrioritaProjektu(sId)).GetSingle<cKodyPrioritaProjektu>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
                
        /// <summary>
        /// Returns true without looking at any field, so this method never excludes a record.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }

        
        public DBString KodPrioritaProjektu
        {
            set
            {
                // A write is kept only if it is permitted, differs from the current value, and is
                // not the AccessDeny sentinel; the last test stops a value got from a denied read
                // and written back from overwriting the stored code.
                if (this.IsAccessWrite("kodPrioritaProjektu") && kodPrioritaProjektu != value && value != DBString.AccessDeny)
                    kodPrioritaProjektu = value;
            }
            get
            {
                if (this.IsAccessRead("kodPrioritaProjektu"))
                    return kodPrioritaProjektu;
                else
                    return DBString.AccessDeny;
            }
        }
        
        public DBString Popis
        {
            set
            {
                // Same three-part guard as KodPrioritaProjektu; a rejected value leaves popis as
                // it was, with no error.
                if (this.IsAccessWrite("popis") && popis != value && value != DBString.AccessDeny)
                    popis = value;
            }
            get
            {
                if (this.IsAccessRead("popis"))
                    return popis;
                else
                    return DBString.AccessDeny;
            }
        }
        
        public DBDateTime PlatnostOd
        {
            set
            {
                // Both date setters apply the same guard, so DBDateTime.AccessDeny returned by a
                // denied read can never be stored as a validity date.
                if (this.IsAccessWrite("platnostOd") && platnostOd != value && value != DBDateTime.AccessDeny)
                    platnostOd = value;
            }
            get
            {
                if (this.IsAccessRead("platnostOd"))
                    return platnostOd;
                else
                    return DBDateTime.AccessDeny;
            }
        }
        
        public DBDateTime PlatnostDo
        {
            set
            {
                if (this.IsAccessWrite("platnostDo") && platnostDo != value && value != DBDateTime.AccessDeny)
                    platnostDo = value;
            }
            get
            {
                if (this.IsAccessRead("platnostDo"))
                    return platnostDo;
                else
                    return DBDateTime.AccessDeny;
            }
        }

        /// <summary>
        /// Values run 0 to 4 in property order, ID first; callers pass them to
        /// SetPropertiesFromDataRow to pick fields.
        /// </summary>
        public enum Properties
        {
            ID = 0,
            KodPrioritaProjektu = 1,
            Popis = 2,
            PlatnostOd = 3,
            PlatnostDo = 4,
        }
    }
}

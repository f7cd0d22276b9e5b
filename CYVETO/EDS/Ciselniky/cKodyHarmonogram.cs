/*
 * Represents one row of the _eKodyHarmonogram table as an object with access-checked properties,
 * plus static helpers that query that table. Loading copies each column into a typed field through
 * FillPropertiesFromDataRowAfterLoadMDA, and saving copies the fields back through
 * FillDataRowFromPropertiesBeforeSaveMDA; the base class calls both hooks. The static helpers turn
 * a lambda into a SQL WHERE string and pass it to the base query methods, using a throwaway
 * instance bound to the session id. Hard delete first reads the stored row and refuses to delete
 * it when it is flagged as a system row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using System.Data.SqlClient;
using CYVETO.MileRio.Exceptions;
using System.Linq.Expressions;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable()]
    public class cKodyHarmonogram : cIsprofinCommunication, IPlatnostOdDo
    {
        /// <summary>
        /// Refuses to delete a row whose stored systemovy column reads as true. A guid with no
        /// matching row falls through to the base delete unchanged. The check compares the column's
        /// string form with bool.TrueString: a true bit value gives "True" and blocks the delete,
        /// and any other string form, including that of a null column, lets it pass.
        /// </summary>
        public override void ServerHardDelete(String guid)
        {
            DataTable d = cBaseDataCommunication.VratTabulkuZSQL(guid, SQLObjectName, SessionId);

            if (d.Rows.Count > 0)
            {
                if (d.Rows[0]["systemovy"].ToString() == bool.TrueString)//jde ověřit tady
                {
                    // This is a plain Exception, not the OnlyInformationException the setters
                    // throw, so callers that catch only that type will not catch it.
                    throw new Exception("Systémový řádek nelze smazat.");
                }
            }
          
            base.ServerHardDelete(guid);
        }
        /// <summary>
        /// Backing fields hold the raw values regardless of access rights, and the properties below
        /// gate them. The two flags start as false and the rest as null until a load or a setter
        /// fills them.
        /// </summary>
        private DBString kodRadku = null;
        private DBString popisRadku = null;
        private DBString typ = null;
        private DBBool systemovy = (DBBool)false;  
        private DBBool opakovatelny = (DBBool)false;  
        private DBGuid eKodyOrgZarazeni_id = null;
        private DBDateTime platnostOd = null;
        private DBDateTime platnostDo = null;
        /// <summary>
        /// The parameterless constructor is private, so code outside this class must supply a
        /// session id.
        /// </summary>
        cKodyHarmonogram() { }
        public cKodyHarmonogram(DBGuid sId) : base(sId) { }
        /// <summary>
        /// Table or view name used to address this entity, both by the base data layer and by
        /// GetRecordsCount and ServerHardDelete here.
        /// </summary>
        public override string SQLObjectName { get { return "_eKodyHarmonogram"; } }
        /// <summary>
        /// Property selector for SetPropertiesFromDataRow; besides ID, its members mirror the eight
        /// columns handled in the fill hooks.
        /// </summary>
        public enum Properties : int { ID, KodRadku, PopisRadku, Typ, Systemovy, Opakovatelny, EKodyOrgZarazeni_id, PlatnostOd, PlatnostDo }
        /// <summary>
        /// Forwards to the generic base method with the Properties enum as its type argument; the
        /// base applies the selection in propertiesToSet.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }
        /// <summary>
        /// Each column is read through ToString() and assigned to a typed field, relying on the DB
        /// types' conversions from string. The row must contain all eight columns, or the DataRow
        /// indexer throws.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            kodRadku = dr["kodRadku"].ToString();
            popisRadku = dr["popisRadku"].ToString();
            typ = dr["typ"].ToString();
            systemovy = dr["systemovy"].ToString();
            opakovatelny = dr["opakovatelny"].ToString();
            eKodyOrgZarazeni_id = dr["eKodyOrgZarazeni_id"].ToString();
            platnostOd = dr["platnostOd"].ToString();
            platnostDo = dr["platnostDo"].ToString();
        }

        /// <summary>
        /// Writes the .Value of every field into the row, so each field must be non-null before a
        /// save. This path reads the fields directly and so skips the property access checks.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kodRadku"] = kodRadku.Value;
            dr["popisRadku"] = popisRadku.Value;
            dr["typ"] = typ.Value;
            dr["systemovy"] = systemovy.Value;
            dr["opakovatelny"] = opakovatelny.Value;
            dr["eKodyOrgZarazeni_id"] = eKodyOrgZarazeni_id.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
        }

        /// <summary>
        /// The base declares this property, and this type always answers true.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Translates the lambda into a SQL WHERE string and delegates to the string overload; the
        /// visitor receives sId as well as the expression.
        /// </summary>
        public static List<cKodyHarmonogram> LoadToList(DBGuid sId, Expression<Func<cKodyHarmonogram, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return LoadToList(sId, where, _addp);
        }


        /// <summary>
        /// A throwaway instance carries the session id into the generic base loader; _where and
        /// _addp pass through unchanged, including when they are null.
        /// </summary>
        public static List<cKodyHarmonogram> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return (new cKodyHarmonogram(sId)).LoadToList<cKodyHarmonogram>(_where, _addp);

        }

        /// <summary>
        /// Counts matching rows without loading them: it builds the WHERE text from the lambda and
        /// asks the data layer for the row count of this entity's SQLObjectName.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId,
            Expression<Func<cKodyHarmonogram, bool>> expression,
            CYVETODataProviderParameters parameters = null)
        {
            string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // This instance exists only to read SQLObjectName, which is an instance property.
            var jm = new cKodyHarmonogram(sId);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(jm.SQLObjectName, sId, sqlWhere, parameters);
        }

        public static bool ExistsRecords(DBGuid sId,
            Expression<Func<cKodyHarmonogram, bool>> expression,
            CYVETODataProviderParameters parameters = null)
        {
            // True when at least one row matches; it still runs the full count to find out.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Uses the same WHERE translation as LoadToList. The base GetSingleOrNull decides what
        /// happens on zero or several matches, and the optional message text is passed through
        /// untouched.
        /// </summary>
        public static cKodyHarmonogram GetSingleOrNull(DBGuid sId, Expression<Func<cKodyHarmonogram, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyHarmonogram(sId).GetSingleOrNull<cKodyHarmonogram>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Like GetSingleOrNull, but with a second optional message text; both are forwarded
        /// unchanged to the base GetSingle.
        /// </summary>
        public static cKodyHarmonogram GetSingle(DBGuid sId, Expression<Func<cKodyHarmonogram, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyHarmonogram(sId).GetSingle<cKodyHarmonogram>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }



        /// <summary>
        /// Always reports true; nothing in this class changes the answer.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }
        

        /// <summary>
        /// The setter rule is shared by every property below. It throws only when write access is
        /// denied, the incoming value is not the AccessDeny marker, and the value differs from the
        /// current field. Writing back an unchanged value, or the marker that a read-denied getter
        /// returned, is therefore a silent no-op rather than an error. With write access, the field
        /// is simply replaced.
        /// </summary>
        public DBString KodRadku
        {
            set
            {
                if ((DBBool)!IsAccessWrite("kodRadku") && value != (DBString)DBString.AccessDeny && (DBBool)!kodRadku.Equals(value))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyHarmonogram/kodRadku)");

                if (IsAccessWrite("kodRadku"))
                    kodRadku = value;
            }
            // Returns the AccessDeny marker instead of the value when read access is missing, so
            // callers must treat that marker as hidden rather than as data.
            get
            {
                if (IsAccessRead("kodRadku"))
                    return this.kodRadku;
                else
                    return (DBString)DBString.AccessDeny;
            }
        }
        public DBString PopisRadku
        {
            set
            {
                if ((DBBool)!IsAccessWrite("popisRadku") && value != (DBString)DBString.AccessDeny && (DBBool)!popisRadku.Equals(value))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyHarmonogram/popisRadku)");

                if (IsAccessWrite("popisRadku"))
                    popisRadku = value;
            }
            get
            {
                if (IsAccessRead("popisRadku"))
                    return this.popisRadku;
                else
                    return (DBString)DBString.AccessDeny;
            }
        }
        public DBString Typ
        {
            set
            {
                if ((DBBool)!IsAccessWrite("typ") && value != (DBString)DBString.AccessDeny && (DBBool)!typ.Equals(value))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyHarmonogram/typ)");

                if (IsAccessWrite("typ"))
                    typ = value;
            }
            get
            {
                if (IsAccessRead("typ"))
                    return this.typ;
                else
                    return (DBString)DBString.AccessDeny;
            }
        }
        /// <summary>
        /// ServerHardDelete checks this flag in the stored row, not in this field, so a change made
        /// here takes effect on deletion only once it is saved.
        /// </summary>
        public DBBool Systemovy
        {
            set
            {
                if ((DBBool)!IsAccessWrite("systemovy") && value != (DBBool)DBBool.AccessDeny && (DBBool)!systemovy.Equals(value))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyHarmonogram/systemovy)");

                if (IsAccessWrite("systemovy"))
                    systemovy = value;
            }
            get
            {
                if (IsAccessRead("systemovy"))
                    return this.systemovy;
                else
                    return (DBBool)DBBool.AccessDeny;
            }
        }
        public DBBool Opakovatelny
        {
            set
            {
                if ((DBBool)!IsAccessWrite("opakovatelny") && value != (DBBool)DBBool.AccessDeny && (DBBool)!opakovatelny.Equals(value))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyHarmonogram/opakovatelny)");

                if (IsAccessWrite("opakovatelny"))
                    opakovatelny = value;
            }
            get
            {
                if (IsAccessRead("opakovatelny"))
                    return this.opakovatelny;
                else
                    return (DBBool)DBBool.AccessDeny;
            }
        }
        public DBGuid EKodyOrgZarazeni_id
        {
            set
            {
                if ((DBBool)!IsAccessWrite("eKodyOrgZarazeni_id") && value != (DBGuid)DBGuid.AccessDeny && (DBBool)!eKodyOrgZarazeni_id.Equals(value))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyHarmonogram/eKodyOrgZarazeni_id)");

                if (IsAccessWrite("eKodyOrgZarazeni_id"))
                    eKodyOrgZarazeni_id = value;
            }
            get
            {
                if (IsAccessRead("eKodyOrgZarazeni_id"))
                    return this.eKodyOrgZarazeni_id;
                else
                    return (DBGuid)DBGuid.AccessDeny;
            }
        }
        public DBDateTime PlatnostOd
        {
            set
            {
                if ((DBBool)!IsAccessWrite("platnostOd") && value != (DBDateTime)DBDateTime.AccessDeny && (DBBool)!platnostOd.Equals(value))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyHarmonogram/platnostOd)");

                if (IsAccessWrite("platnostOd"))
                    platnostOd = value;
            }
            get
            {
                if (IsAccessRead("platnostOd"))
                    return this.platnostOd;
                else
                    return (DBDateTime)DBDateTime.AccessDeny;
            }
        }
        /// <summary>
        /// As in every property here, the error text names isp_eKodyHarmonogram and the column,
        /// which identifies the check that failed.
        /// </summary>
        public DBDateTime PlatnostDo
        {
            set
            {
                if ((DBBool)!IsAccessWrite("platnostDo") && value != (DBDateTime)DBDateTime.AccessDeny && (DBBool)!platnostDo.Equals(value))
                    throw new MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyHarmonogram/platnostDo)");

                if (IsAccessWrite("platnostDo"))
                    platnostDo = value;
            }
            get
            {
                if (IsAccessRead("platnostDo"))
                    return this.platnostDo;
                else
                    return (DBDateTime)DBDateTime.AccessDeny;
            }
        }
    }
}

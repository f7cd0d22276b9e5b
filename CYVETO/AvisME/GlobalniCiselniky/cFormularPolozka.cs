/*
 * Defines a persisted entity whose fields map one-to-one onto the columns of the SQL object
 * "cFormularPolozka", on top of SmallBaseObject. The base class drives loading and saving through
 * the two MDA overrides, which copy columns into the typed fields and back. Static helpers build a
 * throwaway instance carrying only sId and hand the query to the base generic loaders, turning
 * lambda filters into SQL WHERE text first. Every public property checks read and write rights per
 * column name, returning an AccessDeny value instead of data when reading is not allowed.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CYVETO.MileRio;
using static CYVETO.MileRio.CYVETODataCommunication;
using static CYVETO.MileRio.Enviroment;
using CYVETO.MileRio.Exceptions;

using CYVETO.Sys.SQLUtils;
using CYVETO.Sys;

using System.Linq.Expressions;

namespace CYVETO.AvisME.GlobalniCiselniky
{
    /// <summary>
    /// Always built with an sId; the static helpers pass that same sId both to the instance and to
    /// the expression visitor.
    /// </summary>
    [Serializable]
    public class cFormularPolozka : SmallBaseObject
    {
        private DBGuid cAgendaFormular_id;
        private DBString name;
        private DBString description;
        /// <summary>
        /// Starts as false through DBBool's conversion from bool, so a new object that was never
        /// loaded has a defined value here.
        /// </summary>
        private DBBool required = false;
        private DBString formName;
        private DBString setGetPropertyNameOfControl;
        private DBString winFormName;
        private DBString label;

        /// <summary>
        /// Blocks outside construction without an sId.
        /// </summary>
        private cFormularPolozka() { }

        public cFormularPolozka(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Used by GetRecordsCount as the object the SELECT COUNT runs against.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "cFormularPolozka"; }
        }

        /// <summary>
        /// Each member matches a property of the same name, and ID comes from the base class;
        /// SetPropertiesFromDataRow takes a subset of these to limit which values come from the
        /// row.
        /// </summary>
        public enum Properties { ID, CAgendaFormular_id, Name, Description, Required, FormName, SetGetPropertyNameOfControl, WinFormName, Label }

        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // Delegates to the base generic overload, passing this enum as the type that names the
            // settable properties.
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column is read as text and converted by the field type's conversion from
            // string; a DBNull column gives an empty string, so the field type decides what an
            // empty value becomes.
            cAgendaFormular_id = dr["cAgendaFormular_id"].ToString();
            name = dr["name"].ToString();
            description = dr["description"].ToString();
            // A bool column turns into its text form here and is parsed back into DBBool by the
            // conversion.
            required = dr["required"].ToString();
            formName = dr["formName"].ToString();
            setGetPropertyNameOfControl = dr["setGetPropertyNameOfControl"].ToString();
            winFormName = dr["winFormName"].ToString();
            label = dr["label"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes the raw Value of each field, bypassing the access checks in the public
            // properties, so saving never throws for columns the user cannot write.
            dr["cAgendaFormular_id"] = cAgendaFormular_id.Value;
            dr["name"] = name.Value;
            dr["description"] = description.Value;
            dr["required"] = required.Value;
            dr["formName"] = formName.Value;
            dr["setGetPropertyNameOfControl"] = setGetPropertyNameOfControl.Value;
            dr["winFormName"] = winFormName.Value;
            dr["label"] = label.Value;
        }

        /// <summary>
        /// Overridden to report true for this type.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }



        #region Static Loading Methods

        /// <summary>
        /// _where is raw SQL condition text, passed through to the base loader unchanged.
        /// </summary>
        public static List<cFormularPolozka> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cFormularPolozka(sId).LoadToList<cFormularPolozka>(_where, _addp);
        }

        public static List<cFormularPolozka> LoadToList(DBGuid sId, Expression<Func<cFormularPolozka, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The lambda is translated to SQL before any query runs, so only expressions the
            // visitor can handle are usable here.
            string cnd = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cFormularPolozka(sId).LoadToList<cFormularPolozka>(cnd, _addp);
        }

        public static int GetRecordsCount(DBGuid sId, Expression<Func<cFormularPolozka, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            var cnd = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            var objectName = new cFormularPolozka(sId).SQLObjectName;
            // Counts rows in the data store without loading any objects.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(objectName, sId, cnd, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cFormularPolozka, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Same filter as GetRecordsCount; true for any count of one or more.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static cFormularPolozka GetSingleOrNull(DBGuid sId, Expression<Func<cFormularPolozka, bool>> expression,
            CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            var cnd = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The message text parameter is only forwarded; what happens on several matches is
            // decided by the base GetSingleOrNull.
            return new cFormularPolozka(sId).GetSingleOrNull<cFormularPolozka>(cnd, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cFormularPolozka GetSingle(DBGuid sId, Expression<Func<cFormularPolozka, bool>> expression,
            CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var cnd = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Forwards both message texts to the base GetSingle, which handles the several-rows
            // and no-row cases.
            return new cFormularPolozka(sId).GetSingle<cFormularPolozka>(cnd, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion

        #region Properties

        public DBGuid CAgendaFormular_id
        {
            set
            {
                // Without write rights, a set throws only when the value is neither AccessDeny nor
                // equal to the current one. So writing back what the getter returned is a silent
                // no-op: with no read or write rights the getter yields DBGuid.AccessDeny, and
                // setting that back skips both the throw and the assignment.
                if ((!IsAccessWrite("cAgendaFormular_id")) && (value != DBGuid.AccessDeny) && (!cAgendaFormular_id.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFormularPolozka/cAgendaFormular_id)");
                }

                // Assignment happens only with write rights; the check above only decides whether
                // a refused write is an error or is ignored.
                if (IsAccessWrite("cAgendaFormular_id"))
                {
                    cAgendaFormular_id = value;
                }
            }
            get
            {
                // Callers without read rights get the AccessDeny value, not an exception, so they
                // must compare against it before using the value.
                if (IsAccessRead("cAgendaFormular_id"))
                    return cAgendaFormular_id;
                else
                    return DBGuid.AccessDeny;
            }
        }

        public DBString Name
        {
            set
            {
                // Same guarded pattern as CAgendaFormular_id, with the rights keyed by the column
                // name "name".
                if ((!IsAccessWrite("name")) && (value != DBString.AccessDeny) && (!name.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFormularPolozka/name)");
                }

                if (IsAccessWrite("name"))
                {
                    name = value;
                }
            }
            get
            {
                if (IsAccessRead("name"))
                    return name;
                else
                    return DBString.AccessDeny;
            }
        }

        public DBString Description
        {
            set
            {
                // Rights keyed by "description"; an unchanged value passes without write rights.
                if ((!IsAccessWrite("description")) && (value != DBString.AccessDeny) && (!description.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFormularPolozka/description)");
                }

                if (IsAccessWrite("description"))
                {
                    description = value;
                }
            }
            get
            {
                if (IsAccessRead("description"))
                    return description;
                else
                    return DBString.AccessDeny;
            }
        }

        public DBBool Required
        {
            set
            {
                // Rights keyed by "required"; compares against DBBool.AccessDeny, not the string
                // sentinel.
                if ((!IsAccessWrite("required")) && (value != DBBool.AccessDeny) && (!required.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFormularPolozka/required)");
                }

                if (IsAccessWrite("required"))
                {
                    required = value;
                }
            }
            get
            {
                // Returns DBBool.AccessDeny without read rights, so a caller cannot tell false
                // from denied without checking.
                if (IsAccessRead("required"))
                    return required;
                else
                    return DBBool.AccessDeny;
            }
        }

        public DBString FormName
        {
            set
            {
                // Same guard, keyed by "formName".
                if ((!IsAccessWrite("formName")) && (value != DBString.AccessDeny) && (!formName.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFormularPolozka/formName)");
                }

                if (IsAccessWrite("formName"))
                {
                    formName = value;
                }
            }
            get
            {
                if (IsAccessRead("formName"))
                    return formName;
                else
                    return DBString.AccessDeny;
            }
        }

        public DBString SetGetPropertyNameOfControl
        {
            set
            {
                // Same guard, keyed by the full column name "setGetPropertyNameOfControl".
                if ((!IsAccessWrite("setGetPropertyNameOfControl")) && (value != DBString.AccessDeny) && (!setGetPropertyNameOfControl.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFormularPolozka/setGetPropertyNameOfControl)");
                }

                if (IsAccessWrite("setGetPropertyNameOfControl"))
                {
                    setGetPropertyNameOfControl = value;
                }
            }
            get
            {
                if (IsAccessRead("setGetPropertyNameOfControl"))
                    return setGetPropertyNameOfControl;
                else
                    return DBString.AccessDeny;
            }
        }

        public DBString WinFormName
        {
            set
            {
                // Same guard, keyed by "winFormName".
                if ((!IsAccessWrite("winFormName")) && (value != DBString.AccessDeny) && (!winFormName.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFormularPolozka/winFormName)");
                }

                if (IsAccessWrite("winFormName"))
                {
                    winFormName = value;
                }
            }
            get
            {
                if (IsAccessRead("winFormName"))
                    return winFormName;
                else
                    return DBString.AccessDeny;
            }
        }

        public DBString Label
        {
            set
            {
                // Same guard, keyed by "label"; a refused write of a different value throws
                // OnlyInformationException naming the class and column.
                if ((!IsAccessWrite("label")) && (value != DBString.AccessDeny) && (!label.Equals(value)))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cFormularPolozka/label)");
                }

                if (IsAccessWrite("label"))
                {
                    label = value;
                }
            }
            get
            {
                // Returns DBString.AccessDeny without read rights, like the other string
                // properties.
                if (IsAccessRead("label"))
                    return label;
                else
                    return DBString.AccessDeny;
            }
        }

        #endregion

    }

}

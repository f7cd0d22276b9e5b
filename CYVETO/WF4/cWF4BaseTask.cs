/*
 * Persists a workflow task record in the table named by SQLObjectName, holding its description,
 * user id, result text, activity, bookmark and workflow instance ids, creation date, response and
 * a mail setting. Every stored column has a private field, moved to and from a DataRow by the two
 * fill overrides, and a property whose getter and setter consult the inherited read/write access
 * checks. Static helpers turn a string filter or a LINQ expression into a SQL where clause and
 * query lists, counts or single rows. GetTask loads a record and, when it names an assembly and
 * class, reloads it as that derived task type.
 */
namespace CYVETO.WF4
{
    using CYVETO.MileRio;
    using CYVETO.MileRio.Exceptions;
    using CYVETO.Sys.SQLUtils;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq.Expressions;
    using System.ServiceModel;
    using System.Reflection;
    using System.Activities;

    [Serializable]
    public class cWF4BaseTask : SmallHistoricObject
    {
        /// <summary>
        /// Selector values for SetPropertiesFromDataRow; apart from ID, each name matches a stored
        /// column below with its first letter upper-cased.
        /// </summary>
        public enum Properties
        {
            ID,
            Popis,
            CUzivatel_id,
            Vysledek,
            ActivityInstanceId,
            DatumVzniku,
            BookmarkId,
            WorkflowInstanceId,
            TaskAssembly,
            TaskClassName,
            Odpoved,
            OdesilatMail
        }

        /// <summary>
        /// Names of the possible result states; the constructor stores the text "IN_PROGRESS" in
        /// vysledek, so the field holds the member name as a string rather than the enum value.
        /// </summary>
        public enum VysledekEnum
        {
            IN_PROGRESS, ACCEPTED, DECLINE
        }

        /// <summary>
        /// Two-pass load: the record is first read as a plain cWF4BaseTask only to learn
        /// TaskAssembly and TaskClassName, and then read again through the resolved type so its own
        /// overrides take part in loading.
        /// </summary>
        public static cWF4BaseTask GetTask(DBGuid sId, String _cWF4BaseTask_id)
        {
            cWF4BaseTask lTask = null;
            cWF4BaseTask lBaseTask = new cWF4BaseTask(sId);
            // The instance returned by ClientLoad replaces the one built above, and the cast
            // requires that it is a cWF4BaseTask.
            lBaseTask = (cWF4BaseTask)lBaseTask.ClientLoad(_cWF4BaseTask_id);
            // With no assembly stored, the plain base instance from the first load is the result
            // and no second query runs.
            if (lBaseTask.TaskAssembly.IsNull)
            {
                lTask = lBaseTask;
            }
            else
            {
                // Example: TaskAssembly "A" and TaskClassName "A.T" load assembly A, find type A.T
                // and call its constructor that takes a DBGuid, passing sId. If the type name is
                // not found, GetType returns null and CreateInstance throws; if the type does not
                // derive from cWF4BaseTask the cast throws.
                lTask = (cWF4BaseTask)Activator.CreateInstance(System.Reflection.Assembly.Load(lBaseTask.TaskAssembly.ToString()).GetType(lBaseTask.TaskClassName.ToString()), sId);
                // The same id is loaded again, this time through the derived type.
                lTask = (cWF4BaseTask)lTask.ClientLoad(_cWF4BaseTask_id);
            }

            return lTask;
        }

        /// <summary>
        /// The base implementation returns true unconditionally; derived task types resolved by
        /// GetTask can override it.
        /// </summary>
        public virtual bool AkcePredAccept() { return true; }

        /// <summary>
        /// Raw stored values; the public properties below filter reads and writes of these fields
        /// by access rights, while the two fill methods read and write them directly.
        /// </summary>
        private DBString popis;
        private DBGuid cUzivatel_id;
        private DBString vysledek;
        private DBString activityInstanceId;
        private DBDateTime datumVzniku;
        private DBGuid bookmarkId;
        private DBGuid workflowInstanceId;
        private DBString taskAssembly;
        private DBString taskClassName;
        private DBString odpoved;
        private DBString odesilatMail;

        /// <summary>
        /// Backed by the plain field awe with no access check; it has no Properties member and
        /// neither fill method reads or writes it.
        /// </summary>
        public String KdoToPotvrdil { get => awe; set => awe = value; }

        /// <summary>
        /// Pouze pro deserializaci
        /// </summary>
        private cWF4BaseTask()
        {
            // pro deserializaci
        }

        public cWF4BaseTask(DBGuid sId)
            : base(sId)
        {
            // Every task made through this constructor starts with the result text "IN_PROGRESS".
            vysledek = "IN_PROGRESS";
        }

        /// <summary>
        /// This name is also what GetRecordsCount passes to the count query.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "cWF4BaseTask"; }
        }

        /// <summary>
        /// Forwards to the generic overload with this class's Properties enum, so only the listed
        /// members are taken from the row.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Sem  naplnujete vlastnosti z DataRow :)  
        /// </summary>
        /// <param name="dr"></param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each cell is turned into a string with ToString and then converted to the field's DB
            // wrapper type; column names are the Properties names with a lower-case first letter.
            this.popis = dr["popis"].ToString();
            this.cUzivatel_id = dr["cUzivatel_id"].ToString();
            this.vysledek = dr["vysledek"].ToString();
            this.activityInstanceId = dr["activityInstanceId"].ToString();
            this.datumVzniku = dr["datumVzniku"].ToString();
            this.bookmarkId = dr["bookmarkId"].ToString();
            this.workflowInstanceId = dr["workflowInstanceId"].ToString();
            this.taskAssembly = dr["taskAssembly"].ToString();
            this.taskClassName = dr["taskClassName"].ToString();
            this.odpoved = dr["odpoved"].ToString();
            this.odesilatMail = dr["odesilatMail"].ToString();
        }

        /// <summary>
        /// Sem naplnujete data do DataRow :) , před jejím uložením
        /// </summary>
        /// <param name="dr"></param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes each wrapper's Value, mirroring the load above column for column, so a column
            // added here must also be added there and to Properties.
            dr["popis"] = this.popis.Value;
            dr["cUzivatel_id"] = this.cUzivatel_id.Value;
            dr["vysledek"] = this.vysledek.Value;
            dr["activityInstanceId"] = this.activityInstanceId.Value;
            dr["datumVzniku"] = this.datumVzniku.Value;
            dr["bookmarkId"] = this.bookmarkId.Value;
            dr["workflowInstanceId"] = this.workflowInstanceId.Value;
            dr["taskAssembly"] = this.taskAssembly.Value;
            dr["taskClassName"] = this.taskClassName.Value;
            dr["odpoved"] = this.odpoved.Value;
            dr["odesilatMail"] = this.odesilatMail.Value;
        }

        /// <summary>
        /// Fixed to true for this class and for any derived task that does not override it.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Pokud vám GetAccessList nevyhovuje, tak pouzijte tuto
        /// </summary>
        /// <param name="_where"></param>
        /// <returns></returns> 
        public static List<cWF4BaseTask> LoadToList(DBGuid sId, String _where = null, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // A throwaway instance supplies sId and the table name; the string filter is passed
            // through unchanged, and null is accepted as the default.
            cWF4BaseTask lTmp = new cWF4BaseTask(sId);

            return lTmp.LoadToList<cWF4BaseTask>(_where, _addp);
        }

        /// <summary>
        /// Tato je uplne nejlepsi (plati jen pro SQL tabulky) (protoze odpada hromada whereov ktere se musim psat rucne)
        /// </summary>
        /// <param name="_expression"></param>
        /// <returns></returns>
        public static List<cWF4BaseTask> LoadToList(DBGuid sId, Expression<Func<cWF4BaseTask, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The expression is translated into a SQL where string using sId. Rows come back as
            // cWF4BaseTask; unlike GetTask, TaskAssembly and TaskClassName are not used to choose
            // a derived type.
            string lWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            cWF4BaseTask lWF4BaseTask = new cWF4BaseTask(sId);
            return lWF4BaseTask.LoadToList<cWF4BaseTask>(lWhere, _addp);
        }

        /// <summary>
        /// Counts matching rows through a select-count query against SQLObjectName instead of
        /// loading them.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cWF4BaseTask, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string lWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cWF4BaseTask(sId).SQLObjectName, sId, lWhere, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cWF4BaseTask, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Runs the full count and checks it is above zero, so zero matches yield false.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Tato je uplne nejlepsi (plati jen pro SQL tabulky) (protoze odpada hromada whereov ktere se musim psat rucne)
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
        /// <returns></returns>
        public static cWF4BaseTask GetSingleOrNull(DBGuid sId, Expression<Func<cWF4BaseTask, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string lWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Builds the where clause the same way as LoadToList; the message text for the
            // several-rows case is passed on unchanged to the inherited GetSingleOrNull.
            return new cWF4BaseTask(sId).GetSingleOrNull<cWF4BaseTask>(lWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        public static cWF4BaseTask GetSingle(DBGuid sId, Expression<Func<cWF4BaseTask, bool>> expression, CYVETO.MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string lWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Same as GetSingleOrNull, but also forwards a message text for the no-row case to the
            // inherited GetSingle.
            return new cWF4BaseTask(sId).GetSingle<cWF4BaseTask>(lWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Popis
        /// </summary>
        public DBString Popis
        {
            set
            {
                // Throws only if all three hold: no write right, the value is not the AccessDeny
                // marker, and it differs from the stored one. Example: without the right, writing
                // back the text already held, or the AccessDeny value read from the getter, passes
                // silently.
                if (!IsAccessWrite("popis") && value != DBString.AccessDeny && !this.popis.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4BaseTask/popis)");

                // Without write access nothing is stored, so the silent cases above leave the
                // field unchanged.
                if (IsAccessWrite("popis"))
                    popis = value;
            }

            get
            {
                // Callers without read access get the AccessDeny marker, never the stored text;
                // writing that marker back is one of the cases the setter ignores.
                if (this.IsAccessRead("popis")) return this.popis;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Same access-checked pattern as Popis, using the cUzivatel_id right and the DBGuid
        /// marker.
        /// </summary>
        public DBGuid CUzivatel_id
        {
            set
            {
                if (!IsAccessWrite("cUzivatel_id") && value != DBGuid.AccessDeny && !this.cUzivatel_id.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4BaseTask/cUzivatel_id)");

                if (IsAccessWrite("cUzivatel_id"))
                    cUzivatel_id = value;
            }

            get
            {
                if (this.IsAccessRead("cUzivatel_id")) return this.cUzivatel_id;
                else return DBGuid.AccessDeny;
            }
        }
        /// <summary>
        /// Vysledek
        /// </summary>
        public DBString Vysledek
        {
            set
            {
                if (!IsAccessWrite("vysledek") && value != DBString.AccessDeny && !this.vysledek.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4BaseTask/vysledek)");

                if (IsAccessWrite("vysledek"))
                    vysledek = value;
            }

            get
            {
                if (this.IsAccessRead("vysledek")) return this.vysledek;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// ActivityInstanceId
        /// </summary>
        public DBString ActivityInstanceId
        {
            set
            {
                if (!IsAccessWrite("activityInstanceId") && value != DBString.AccessDeny && !this.activityInstanceId.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4BaseTask/activityInstanceId)");

                if (IsAccessWrite("activityInstanceId"))
                    activityInstanceId = value;
            }

            get
            {
                if (this.IsAccessRead("activityInstanceId")) return this.activityInstanceId;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Same access pattern with the DBDateTime marker; the fill method sets this field from the
        /// cell's ToString text.
        /// </summary>
        public DBDateTime DatumVzniku
        {
            set
            {
                if (!IsAccessWrite("datumVzniku") && value != DBDateTime.AccessDeny && !this.datumVzniku.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4BaseTask/datumVzniku)");

                if (IsAccessWrite("datumVzniku"))
                    datumVzniku = value;
            }

            get
            {
                if (this.IsAccessRead("datumVzniku")) return this.datumVzniku;
                else return DBDateTime.AccessDeny;
            }
        }

        public DBGuid BookmarkId
        {
            set
            {
                if (!IsAccessWrite("bookmarkId") && value != DBGuid.AccessDeny && !this.bookmarkId.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4BaseTask/bookmarkId)");

                if (IsAccessWrite("bookmarkId"))
                    bookmarkId = value;
            }

            get
            {
                if (this.IsAccessRead("bookmarkId")) return this.bookmarkId;
                else return DBGuid.AccessDeny;
            }
        }

        public DBGuid WorkflowInstanceId
        {
            set
            {
                if (!IsAccessWrite("workflowInstanceId") && value != DBGuid.AccessDeny && !this.workflowInstanceId.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4BaseTask/workflowInstanceId)");

                if (IsAccessWrite("workflowInstanceId"))
                    workflowInstanceId = value;
            }

            get
            {
                if (this.IsAccessRead("workflowInstanceId")) return this.workflowInstanceId;
                else return DBGuid.AccessDeny;
            }
        }

        /// <summary>
        /// GetTask reads this through the getter, so without read access it receives the AccessDeny
        /// marker instead of the stored assembly name.
        /// </summary>
        public DBString TaskAssembly
        {
            set
            {
                if (!IsAccessWrite("taskAssembly") && value != DBString.AccessDeny && !this.taskAssembly.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4BaseTask/taskAssembly)");

                if (IsAccessWrite("taskAssembly"))
                    taskAssembly = value;
            }

            get
            {
                if (this.IsAccessRead("taskAssembly")) return this.taskAssembly;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Used by GetTask together with TaskAssembly to find the type to create, so it must hold a
        /// name that Assembly.GetType can find in that assembly.
        /// </summary>
        public DBString TaskClassName
        {
            set
            {
                if (!IsAccessWrite("taskClassName") && value != DBString.AccessDeny && !this.taskClassName.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4BaseTask/taskClassName)");

                if (IsAccessWrite("taskClassName"))
                    taskClassName = value;
            }

            get
            {
                if (this.IsAccessRead("taskClassName")) return this.taskClassName;
                else return DBString.AccessDeny;
            }
        }


        public DBString Odpoved
        {
            set
            {
                if (!IsAccessWrite("odpoved") && value != DBString.AccessDeny && !this.odpoved.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4BaseTask/odpoved)");

                if (IsAccessWrite("odpoved"))
                    odpoved = value;
            }

            get
            {
                if (this.IsAccessRead("odpoved")) return this.odpoved;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Stored as text like the other string columns; the code here sets no default and does not
        /// interpret it.
        /// </summary>
        public DBString OdesilatMail
        {
            set
            {
                if (!IsAccessWrite("odesilatMail") && value != DBString.AccessDeny && !this.odesilatMail.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cWF4BaseTask/odesilatMail)");

                if (IsAccessWrite("odesilatMail"))
                    odesilatMail = value;
            }

            get
            {
                if (this.IsAccessRead("odesilatMail")) return this.odesilatMail;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Backing field for KdoToPotvrdil.
        /// </summary>
        string awe;
    }
}

/*
 * Holds performance measurements as persisted objects of the framework's base class, mapped column
 * by column to the cPerformanceTip table. Client code records a measurement through SaveClientTip,
 * which adds it to a static list shared by the whole process. GetSeznamTipuKUlozeni later returns
 * the entries not yet handed out and marks every entry with Zalogovan, so later calls skip them.
 * Loading goes through the base class into FillPropertiesFromDataRowAfterLoadMDA, and saving goes
 * through FillDataRowFromPropertiesBeforeSaveMDA; the static LoadToList, GetSingle and count
 * helpers first turn a lambda into an SQL where clause. Vaha ranks a tip by its duration times its
 * record count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using CYVETO.MileRio;

namespace CYVETO.Sys.Framework
{
    [Serializable]
    public class cPerformanceTip : SmallBaseObject
    {
        /// <summary>
        /// Answers the base class's rights question with none for every instance.
        /// </summary>
        protected override CheckRightsEnum checkRights
        {
            get { return CheckRightsEnum.none; }
        }


        #region MemberVariables
        /// <summary>
        /// Backing fields for the nine persisted columns; each maps to the DataRow column of the
        /// same name in the two fill methods below.
        /// </summary>
        private DBString login;
        private DBDateTime casVlozeni;
        private DBString jmenoPocitace;
        private DBInt dobaTrvaniMs;
        private DBString typakce;
        private DBString identifikace;
        private DBString popis;
        private DBInt priorita;
        private DBInt pocetZaznamu;
        #endregion MemberVariables

        #region Other Public Fields

        /// <summary>
        /// Names the columns for SetPropertiesFromDataRow; ID comes first, ahead of the nine fields
        /// of this class.
        /// </summary>
        public enum Properties { ID, Login, CasVlozeni, JmenoPocitace, DobaTrvaniMs, Typakce, Identifikace, Popis, Priorita, PocetZaznamu };

        /// <summary>
        /// Set by GetSeznamTipuKUlozeni once a tip has been handed out, so later calls skip it
        /// unless something resets it through the setter; a new tip starts as false.
        /// </summary>
        private bool zalogovan;
        public bool Zalogovan
        {
            get { return zalogovan; }
            set { zalogovan = value; }
        }

        /// <summary>
        /// Process-wide list filled by SaveClientTip; it stays null until the first tip is added,
        /// and this class never removes entries, it only marks them.
        /// </summary>
        private static List<cPerformanceTip> seznamTipu;

        /// <summary>
        /// Returns null when no tip was ever saved, and otherwise a new list of the tips whose
        /// Zalogovan is still false, which is empty if all were handed out before. Two calls with
        /// no SaveClientTip between them return the pending tips and then an empty list.
        /// </summary>
        public static List<cPerformanceTip> GetSeznamTipuKUlozeni()
        {
            List<cPerformanceTip> vlist = null;
            if (seznamTipu != null)
            {
                vlist = seznamTipu.Where(p => p.Zalogovan == false).ToList();
                // ToList on the line above has already copied the filtered entries, so marking all
                // of them here, including the ones just returned, does not empty the returned
                // list.
                seznamTipu.ForEach(x => x.Zalogovan=true);
            }

            return vlist;
        }

        /// <summary>
        /// Keeps a tip measured on the client (duration of an action, e.g. loading the data of an object)
        /// in the shared list, from which GetSeznamTipuKUlozeni hands it over for saving.
        /// </summary>
        public static void SaveClientTip(int miliSecs, string subActor, TipAkceEnum akcetyp, ZavaznostEnum iTyp, int pocetZaznamu, string sStav)
        {
            // Uses the private parameterless constructor, so no sId reaches the base; login is not
            // set here.
            cPerformanceTip tip = new cPerformanceTip();
            tip.casVlozeni = DateTime.Now;
            tip.jmenoPocitace = Environment.MachineName;
            tip.dobaTrvaniMs = miliSecs;
            // Stores the enum name as text, e.g. NacitaniDat.
            tip.typakce = akcetyp.ToString();
            tip.identifikace = subActor;
            // Stores the enum position: None is 0, Problem is 3, TipNaTrip is 5.
            tip.priorita = (int)iTyp;
            tip.pocetZaznamu = pocetZaznamu;
            tip.popis = sStav;
            // The null check and the Add run under one lock on the type object, so two threads
            // saving the first tip at once create only one list.
            lock (typeof(cPerformanceTip))
            {
                if (seznamTipu == null)
                    seznamTipu = new List<cPerformanceTip>();
                seznamTipu.Add(tip);
            }
        }

        public enum TipAkceEnum { NacitaniDat }

        public enum ZavaznostEnum { None, Havarie, VelkyProblem, Problem, MalyProblem, TipNaTrip }



        /// <summary>
        /// Multiplies the record count by the duration in milliseconds. A missing, zero or negative
        /// count is treated as 1000: 100 records in 50 ms gives 5000, one record in 50 ms gives 50,
        /// and an unset count with 50 ms gives 50000. It reads the backing fields directly and so
        /// skips the read-rights checks of the properties.
        /// </summary>
        public int Vaha
        {
            get
            {
                //napr. načtení 100 záznamů v jednom SQL je lepší než načtení jednoho záznamu v jednom dotazu na SQL
                int vpocetZaznamu = 0;
                if (!this.pocetZaznamu.IsNull)
                    vpocetZaznamu = this.pocetZaznamu.ToInt32();

                if (! (vpocetZaznamu>0))
                    vpocetZaznamu=1000;

                int vvaha = vpocetZaznamu * this.dobaTrvaniMs.ToInt32();
                return vvaha;
            }
        }

        #endregion Public Variables

        #region PublicInterface

        /// <summary>
        /// Used only by SaveClientTip to build tips that are not loaded from the store.
        /// </summary>
        private cPerformanceTip() { }

        /// <summary>
        /// Passes sId to the base; the static load and count helpers build a throwaway instance
        /// this way to reach the base methods.
        /// </summary>
        public cPerformanceTip(DBGuid sId)
            : base(sId)
        {

        }

        /// <summary>
        /// GetRecordsCount also uses this name as the view to count in.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "cPerformanceTip";/* Name of table, view, procedure*/ }
        }

        /// <summary>
        /// Fills only the listed properties from the row, through the base class's generic version.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        #endregion PublicInterface

        #region DataBaseOperations

        /// <summary>
        /// Every column is first turned into a string and then converted to its DB type; a DBNull
        /// column becomes an empty string, so the result depends on how each DB type converts text.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            login = (DBString)dr["login"].ToString();
            casVlozeni = (DBDateTime)dr["casVlozeni"].ToString();
            jmenoPocitace = (DBString)dr["jmenoPocitace"].ToString();
            dobaTrvaniMs = (DBInt)dr["dobaTrvaniMs"].ToString();
            typakce = (DBString)dr["typakce"].ToString();
            identifikace = (DBString)dr["identifikace"].ToString();
            popis = (DBString)dr["popis"].ToString();
            priorita = (DBInt)dr["priorita"].ToString();
            pocetZaznamu = (DBInt)dr["pocetZaznamu"].ToString();

        }

        /// <summary>
        /// Writes the raw Value of each field; a column missing from the row makes the DataRow
        /// indexer throw.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["login"] = login.Value;
            dr["casVlozeni"] = casVlozeni.Value;
            dr["jmenoPocitace"] = jmenoPocitace.Value;
            dr["dobaTrvaniMs"] = dobaTrvaniMs.Value;
            dr["typakce"] = typakce.Value;
            dr["identifikace"] = identifikace.Value;
            dr["popis"] = popis.Value;
            dr["priorita"] = priorita.Value;
            dr["pocetZaznamu"] = pocetZaznamu.Value;
        }

    	#endregion DataBaseOperations

        #region Model
        public override bool JeToModelovanyObjekt
        {
            get
            {
				return true; 
			}
        }
        #endregion Model

		#region strongly typed LoadToList
        /// <summary>
        /// Passes _where unchanged to the base LoadToList.
        /// </summary>
        public static List<cPerformanceTip> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return (new cPerformanceTip(sId)).LoadToList<cPerformanceTip>(_where, _addp);
        }

        public static List<cPerformanceTip> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cPerformanceTip, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // Translates the lambda, with sId passed along, into an SQL where clause before
            // loading.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cPerformanceTip(sId)).LoadToList<cPerformanceTip>(_where, _addp);
        }

        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cPerformanceTip, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            string viewName = new cPerformanceTip(sId).SQLObjectName;
            // Counts rows through a select-count call on the view named by SQLObjectName instead
            // of loading objects.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(viewName, sId, _where, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cPerformanceTip, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // True for any count above zero.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static cPerformanceTip GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cPerformanceTip, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // Builds the where clause the same way as LoadToList and forwards the optional text to
            // the base GetSingleOrNull.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cPerformanceTip(sId)).GetSingleOrNull<cPerformanceTip>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cPerformanceTip GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cPerformanceTip, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Builds the where clause the same way and forwards both optional texts to the base
            // GetSingle.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cPerformanceTip(sId)).GetSingle<cPerformanceTip>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

		#endregion  strongly typed LoadToList

        #region GetterSetter

		/// <summary>
		/// Without write right, a set throws OnlyInformationException unless the value is the
		/// AccessDeny marker or equals the current value, so writing back what the getter returned
		/// does not throw; the field changes only when write right is granted. Without read right
		/// the getter returns AccessDeny instead of the field. The eight properties below follow
		/// the same pattern for their own column names.
		/// </summary>
		public DBString Login
		{
			set 
			{
				if (!IsAccessWrite("login"))
				{
					if (!(value == DBString.AccessDeny) && !login.Equals(value))
						throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerformanceTip/login)");
				}
				else
				{
					login = value;
				}
			}
			get { if (IsAccessRead("login")) return login; else return DBString.AccessDeny; }
		}

		public DBDateTime CasVlozeni
		{
			set 
			{
				if (!IsAccessWrite("casVlozeni"))
				{
					if (!(value == DBDateTime.AccessDeny) && !casVlozeni.Equals(value))
						throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerformanceTip/casVlozeni)");
				}
				else
				{
					casVlozeni = value;
				}
			}
			get { if (IsAccessRead("casVlozeni")) return casVlozeni; else return DBDateTime.AccessDeny; }
		}

		public DBString JmenoPocitace
		{
			set 
			{
				if (!IsAccessWrite("jmenoPocitace"))
				{
					if (!(value == DBString.AccessDeny) && !jmenoPocitace.Equals(value))
						throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerformanceTip/jmenoPocitace)");
				}
				else
				{
					jmenoPocitace = value;
				}
			}
			get { if (IsAccessRead("jmenoPocitace")) return jmenoPocitace; else return DBString.AccessDeny; }
		}

		/// <summary>
		/// Vaha reads the backing field directly, so a denied read here does not change the weight.
		/// </summary>
		public DBInt DobaTrvaniMs
		{
			set 
			{
				if (!IsAccessWrite("dobaTrvaniMs"))
				{
					if (!(value == DBInt.AccessDeny) && !dobaTrvaniMs.Equals(value))
						throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerformanceTip/dobaTrvaniMs)");
				}
				else
				{
					dobaTrvaniMs = value;
				}
			}
			get { if (IsAccessRead("dobaTrvaniMs")) return dobaTrvaniMs; else return DBInt.AccessDeny; }
		}

		public DBString Typakce
		{
			set 
			{
				if (!IsAccessWrite("typakce"))
				{
					if (!(value == DBString.AccessDeny) && !typakce.Equals(value))
						throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerformanceTip/typakce)");
				}
				else
				{
					typakce = value;
				}
			}
			get { if (IsAccessRead("typakce")) return typakce; else return DBString.AccessDeny; }
		}

		public DBString Identifikace
		{
			set 
			{
				if (!IsAccessWrite("identifikace"))
				{
					if (!(value == DBString.AccessDeny) && !identifikace.Equals(value))
						throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerformanceTip/identifikace)");
				}
				else
				{
					identifikace = value;
				}
			}
			get { if (IsAccessRead("identifikace")) return identifikace; else return DBString.AccessDeny; }
		}

		public DBString Popis
		{
			set 
			{
				if (!IsAccessWrite("popis"))
				{
					if (!(value == DBString.AccessDeny) && !popis.Equals(value))
						throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerformanceTip/popis)");
				}
				else
				{
					popis = value;
				}
			}
			get { if (IsAccessRead("popis")) return popis; else return DBString.AccessDeny; }
		}

		public DBInt Priorita
		{
			set 
			{
				if (!IsAccessWrite("priorita"))
				{
					if (!(value == DBInt.AccessDeny) && !priorita.Equals(value))
						throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerformanceTip/priorita)");
				}
				else
				{
					priorita = value;
				}
			}
			get { if (IsAccessRead("priorita")) return priorita; else return DBInt.AccessDeny; }
		}

		/// <summary>
		/// Vaha also uses this count, treating an unset or non-positive value as 1000.
		/// </summary>
		public DBInt PocetZaznamu
		{
			set 
			{
				if (!IsAccessWrite("pocetZaznamu"))
				{
					if (!(value == DBInt.AccessDeny) && !pocetZaznamu.Equals(value))
						throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cPerformanceTip/pocetZaznamu)");
				}
				else
				{
					pocetZaznamu = value;
				}
			}
			get { if (IsAccessRead("pocetZaznamu")) return pocetZaznamu; else return DBInt.AccessDeny; }
		}

        #endregion

    }
}

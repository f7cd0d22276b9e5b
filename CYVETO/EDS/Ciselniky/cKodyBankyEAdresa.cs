using System;
using System.Data;
using System.Collections.Generic;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable()]
    public class cKodyBankyEAdresa : cIsprofinCommunication
    {
        public enum Properties
        {
            /// <summary>
            /// ID
            /// </summary>
            ID,
            /// <summary>
            /// EKodyBanky_id
            /// </summary>
            EKodyBanky_id,
            /// <summary>
            /// EAdresa_id
            /// </summary>
            EAdresa_id
        }
        #region Atributy
        #region Not null atributy
        DBGuid eKodyBanky_id;
        DBGuid eAdresa_id;
        #endregion
        #endregion

        private cKodyBankyEAdresa() { }
        public cKodyBankyEAdresa(DBGuid sId): base(sId) {}

        #region overrides
        /// <summary>
        /// View behind every load, count and single-record lookup in this class.
        /// </summary>
        public override string SQLObjectName { get { return "_eKodyBankyEAdresa"; } }

        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Both ids go through their string form before the DBGuid cast, so the cast decides
            // how a database null ends up.
            eKodyBanky_id = (DBGuid)dr["eKodyBanky_id"].ToString();
            eAdresa_id = (DBGuid)dr["eAdresa_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Saves the raw Values directly, so the access checks in the property setters do not
            // apply on this path.
            dr["eKodyBanky_id"] = eKodyBanky_id.Value;
            dr["eAdresa_id"] = eAdresa_id.Value;
        }

        public override bool JeToModelovanyObjekt { get { return true; } }
        #endregion

        #region static

        public static List<cKodyBankyEAdresa> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return new cKodyBankyEAdresa(sId).LoadToList<cKodyBankyEAdresa>(_where, _addp: _addp);
        }

        public static List<cKodyBankyEAdresa> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyBankyEAdresa, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // Translates the expression against sId. Conditions the translator cannot express will
            // fail here before any query runs.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new Ciselniky.cKodyBankyEAdresa(sId).LoadToList<Ciselniky.cKodyBankyEAdresa>(_where: _where, _addp: _addp);
        }
        #region Helpers

        /// <summary>
        /// Metoda vrátí výsledek běhu sql dotazu SELECT CAST(COUNT(*) AS INT) As cnt FROM...
        /// </summary>
        /// <param name="sId">DBGuid sId</param>
        /// <param name="expression">expression</param>
        /// <returns>počet nalezených záznamů u zadaného nastavení expression</returns>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyBankyEAdresa, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // The where clause comes from the same translator that LoadToList uses, so a condition
            // behaves the same for counting as for loading.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // A throwaway instance is created only to read the view name. Nothing is loaded by it.
            string _tableName = new cKodyBankyEAdresa(sId).SQLObjectName;
            // Counts in the database instead of loading rows, so the answer costs one query
            // whatever the number of matches.
            return MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(procedureName: _tableName, sessionId: sId, where: _where, parameters: parameters);
        }

        /// <summary>
        /// Metoda vrátí true pokud soubor dat objektu daného <see cref="cKodyBankyEAdresa"/> obsahuje data na danou podmínku.
        /// Vstupní podmínka ve tvaru x => x.Konsolidovat == true
        /// </summary>
        /// <param name="sId">SysId</param>
        /// <param name="expression">Expression — Podmínka, na které se zadaný soubor testuje.</param>
        /// <returns>true pokud existuje jeden nebo více objektů splňující danou podmínku, jinak false</returns>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyBankyEAdresa, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // True for one or more matches and false for none, for example a count of 3 gives
            // true. This runs a full count rather than stopping at the first match.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Funkce vrátí <see cref="cKodyBankyEAdresa"/> objekt, pokud existuje, jinak null.
        /// </summary>
        /// <param name="sId">zaplněný <see cref="DBGuid"/> identifikátor pracovního místa</param>
        /// <param name="parameters">Rozšířující parametry načtení.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text, který bude zobrazen v <exception cref="OnlyMessageBoxException"/> při nalezení více záznamů. Pokud bude null, vygeneruje se text obecný.</param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static cKodyBankyEAdresa GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyBankyEAdresa, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Returns null when nothing matches. More than one match raises
            // OnlyMessageBoxException with the given text, or a general text when the text is
            // null.
            return new Ciselniky.cKodyBankyEAdresa(sId).GetSingleOrNull<Ciselniky.cKodyBankyEAdresa>(_where: _where, _addp: parameters, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Funkce vrátí právě jeden <see cref="cKodyBankyEAdresa"/> objekt odpovídající podmínce.
        /// </summary>
        /// <param name="sId">zaplněný <see cref="DBGuid"/> identifikátor pracovního místa</param>
        /// <param name="parameters">Rozšířující parametry načtení.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text, který bude zobrazen v <exception cref="OnlyMessageBoxException"/> při nalezení více záznamů. Pokud bude null, vygeneruje se text obecný.</param>
        /// <param name="textProNullOnlyMessageBoxException">Text, který bude zobrazen v <exception cref="OnlyMessageBoxException"/>, pokud záznam neexistuje. Pokud bude null, vygeneruje se text obecný.</param>
        /// <param name="expression"></param>
        public static cKodyBankyEAdresa GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyBankyEAdresa, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Unlike GetSingleOrNull, a missing record also raises OnlyMessageBoxException, so the
            // result is never null when the call returns normally.
            return new Ciselniky.cKodyBankyEAdresa(sId).GetSingle<Ciselniky.cKodyBankyEAdresa>(_where: _where, _addp: parameters, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException);
        }
        #endregion
        #endregion

        #region vlastnosti
        #region not nullable vlastnosti
        /// <summary>
        /// EKodyBanky_id
        /// </summary>
        public DBGuid EKodyBanky_id
        {
            // Without write rights, assigning DBGuid.AccessDeny or the current id is ignored, and
            // any other id throws OnlyInformationException. With rights the id is stored as given,
            // with no check that it refers to an existing record.
            set
            {if (!IsAccessWrite(nameof(eKodyBanky_id)) && value != DBGuid.AccessDeny && !eKodyBanky_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBankyEAdresa/" + nameof(eKodyBanky_id) + ")"); else if (IsAccessWrite(nameof(eKodyBanky_id))) eKodyBanky_id = value; }
            // Returns DBGuid.AccessDeny when read rights are missing, so a caller joining on this
            // id must check for that sentinel first.
            get
            {if (IsAccessRead(nameof(eKodyBanky_id))) return eKodyBanky_id; else return DBGuid.AccessDeny;}
        }

        /// <summary>
        /// EAdresa_id
        /// </summary>
        public DBGuid EAdresa_id
        {
            // Same rule as EKodyBanky_id: a changed address id throws without write rights, while
            // AccessDeny or the unchanged value passes quietly.
            set
            {if (!IsAccessWrite(nameof(eAdresa_id)) && value != DBGuid.AccessDeny && !eAdresa_id.Equals(value)) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBankyEAdresa/" + nameof(eAdresa_id) + ")"); else if (IsAccessWrite(nameof(eAdresa_id))) eAdresa_id = value; }
            // Returns the DBGuid.AccessDeny sentinel instead of the id when read rights are
            // missing.
            get
            {if (IsAccessRead(nameof(eAdresa_id))) return eAdresa_id; else return DBGuid.AccessDeny;}
        }

        #endregion
        #endregion
    }
}

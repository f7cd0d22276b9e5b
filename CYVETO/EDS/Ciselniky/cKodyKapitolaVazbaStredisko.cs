using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.MileRio.Interfaces;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Třída pro práci s objektem <i>_eKodyKapitolaVazbaStredisko</i>
    /// </summary>
    [Serializable]
    public class cKodyKapitolaVazbaStredisko : cIsprofinCommunicationBezHistorie
    {
        
        DBGuid eKodyKapitola_id;
        DBGuid cStredisko_id;
        
        /// <summary>
        /// Parameterless constructor kept private, for use within the class only and not by
        /// callers.
        /// </summary>
        private cKodyKapitolaVazbaStredisko()
        {            
        }
        public cKodyKapitolaVazbaStredisko(DBGuid sId)
            : base(sId)
        {

        }
        
        /// <summary>
        /// Jméno objektu v EDS, který s tímto SystémovýmObjektem pracuje.
        /// </summary>        
        public override string SQLObjectName
        {
            get { return "_eKodyKapitolaVazbaStredisko"; }
        }

        /// <summary>
        /// Member names match the public properties and select which ones SetPropertiesFromDataRow
        /// fills.
        /// </summary>
        public enum Properties
        {
            ID,
            EKodyKapitola_id,
            CStredisko_id,            
        }

        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Both foreign keys are read as strings and converted to DBGuid.
            eKodyKapitola_id = (DBGuid)dr["eKodyKapitola_id"].ToString();
            cStredisko_id = (DBGuid)dr["cStredisko_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["eKodyKapitola_id"] = eKodyKapitola_id.Value;
            dr["cStredisko_id"] = cStredisko_id.Value;
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }


        /// <summary>
        /// Pomocí funkce <b>LoadToList</b> je možné načíst více instancí iSPROFINu v libovolném pořadí a s případným <i>where</i> filtrátorem.
        /// </summary>
        /// <param name="sId">Identifikátor (Guid) session, ve které se pohybuje uživatel.</param>
        /// <param name="_where">Podmínka, která je vkládána do <i>where</i> v dotazech prováděných v EDSu</param>
        /// <param name="_addp">Homogenní parmětry využívající se v požadavcích na EDS.</param>
        /// <returns>Vrací typovaný seznam instancí objektů.</returns>
        public static List<cKodyKapitolaVazbaStredisko> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cKodyKapitolaVazbaStredisko(sId).LoadToList<cKodyKapitolaVazbaStredisko>(_where, _addp);
        }
        /// <summary>
        /// Pomocí funkce <b>LoadToList</b> je možné načíst více instancí iSPROFINu v libovolném pořadí a s případným <i>where</i> filtrátorem.
        /// </summary>
        /// <param name="sId">Identifikátor (Guid) session, ve které se pohybuje uživatel.</param>
        /// <param name="expression">Lambda výraz pro nalezení hodnot.</param>
        /// <param name="_addp">Homogenní parmětry využívající se v požadavcích na EDS.</param>
        /// <returns>Vrací typovaný seznam instancí objektů.</returns>
        public static List<cKodyKapitolaVazbaStredisko> LoadToList(DBGuid sId, Expression<Func<cKodyKapitolaVazbaStredisko, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyKapitolaVazbaStredisko(sId).LoadToList<cKodyKapitolaVazbaStredisko>(_where, _addp);
        }








        /// <summary>
        /// Counts matching rows with a SELECT COUNT on the store instead of loading the objects.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyKapitolaVazbaStredisko, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyKapitolaVazbaStredisko(sId).SQLObjectName, sId, _where, parameters);
        }

        /// <summary>
        /// True when at least one link matches; zero matches gives false.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyKapitolaVazbaStredisko, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }


        /// <summary>
        /// Pomocí funkce <b>GetSingle</b> je možné načíst přesně jednu instanci iSPROFINu v libovolném pořadí a s případným <i>where</i> filtrátorem. Pokud se na <i>where</i> nachází víc záznamů, pak je vyhozena <code>OnlyInformationException</code>.
        /// </summary>
        /// <param name="sId">Identifikátor (Guid) session, ve které se pohybuje uživatel.</param>
        /// <param name="expression">Lambda výraz pro nalezení hodnot.</param>
        /// <param name="parameters">Homogenní parmětry využívající se v požadavcích na EDS.</param> 
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text v případě, že je nalezeno více značek v dotazu pro iSPROFIN.</param>
        /// <returns>Vrací instanci instance objektů, pokud je výsledek větší než 1, tak je vyvolána <code>OnlyInformationException</code>.</returns>
        public static cKodyKapitolaVazbaStredisko GetSingleOrNull(DBGuid sId, Expression<Func<cKodyKapitolaVazbaStredisko, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // Returns null when nothing matches; more than one match raises
            // OnlyInformationException with the given text.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyKapitolaVazbaStredisko(sId).GetSingleOrNull<cKodyKapitolaVazbaStredisko>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Pomocí funkce <b>GetSingle</b> je možné načíst přesně jednu instanci iSPROFINu v libovolném pořadí a s případným <i>where</i> filtrátorem. Pokud se na <i>where</i> nachází víc záznamů, pak je vyhozena <code>OnlyInformationException</code>.
        /// </summary>
        /// <param name="sId">Identifikátor (Guid) session, ve které se pohybuje uživatel.</param>
        /// <param name="expression">Lambda výraz pro nalezení hodnot.</param>
        /// <param name="parameters">Homogenní parmětry využívající se v požadavcích na EDS.</param> 
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text v případě, že je nalezeno více značek v dotazu pro iSPROFIN.</param>
        /// <param name="textProNullOnlyMessageBoxException">Text v případě, že zprava neexistuje.</param>
        /// <returns>Vrací instanci instance objektů, pokud je výsledek větší než 1, tak je vyvolána <code>OnlyInformationException</code>.</returns>
        public static cKodyKapitolaVazbaStredisko GetSingle(DBGuid sId, Expression<Func<cKodyKapitolaVazbaStredisko, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Unlike GetSingleOrNull, zero matches is also reported, using
            // textProNullOnlyMessageBoxException.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyKapitolaVazbaStredisko(sId).GetSingle<cKodyKapitolaVazbaStredisko>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        
        

        public DBGuid EKodyKapitola_id
        {
            // Assignment goes through InvokeGet; the getter returns AccessDeny without read
            // rights.
            set { InvokeGet(value, () => { eKodyKapitola_id = value; }); }
            get { if (IsAccessRead("eKodyKapitola_id")) return eKodyKapitola_id; else return DBGuid.AccessDeny; }
        }
        public DBGuid CStredisko_id
        {
            set { InvokeGet(value, () => { cStredisko_id = value; }); }
            get { if (IsAccessRead("cStredisko_id")) return cStredisko_id; else return DBGuid.AccessDeny; }
        }
    }
}

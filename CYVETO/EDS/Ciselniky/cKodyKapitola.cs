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
    /// Třída pro práci s objektem <i>_eKodyKapitola</i>
    /// </summary>
    [Serializable]
    public class cKodyKapitola : cIsprofinCommunication, IPlatnostOdDo
    {
        DBString kodKapitola;
        DBString popis;
        DBString plnyPopis;
        DBDateTime platnostOd;
        DBDateTime platnostDo;

        public override void ServerSave()
        {
            // Read before base.ServerSave, because after the save the object is no longer new and
            // the year copy would be skipped.
            bool jeToNovyObjekt = this.JeToNovyObjekt;          
            this.BeginTransaction();
            try
            {
                base.ServerSave();

                // Replication runs inside the same transaction, so a failure while copying rolls
                // back the local save as well.
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(ID, SQLObjectName, SessionId);
                if(jeToNovyObjekt)
                {
                    // The year-table copy happens only on first insert; later edits of an existing
                    // chapter never reach it through this path.
                    EDSCiselnikyUtils.PropsatDoKodyKapitolaRok(ID, SessionId);
                }                       
                this.CommitTransaction();
            }
            catch
            {
                this.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Endpoint pro hard delete na serveru
        /// </summary>
        public override void ServerHardDelete(string guid)
        {
            this.BeginTransaction();
            try
            {
                // The same guid is passed to replication after the local delete so that the other
                // databases remove the matching record.
                base.ServerHardDelete(guid);
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(guid, SQLObjectName, SessionId);
                this.CommitTransaction();
            }
            catch
            {
                this.RollbackTransaction();
                throw;
            }
        }
        
        public cKodyKapitola(DBGuid sId)
            : base(sId)
        {

        }

        /// <summary>
        /// Jméno objektu v EDS, který s tímto Systémovým objektem pracuje.
        /// </summary>        
        public override string SQLObjectName
        {
            get { return "_eKodyKapitola"; }
        }

        /// <summary>
        /// Member names match the public properties and select which ones SetPropertiesFromDataRow
        /// fills.
        /// </summary>
        public enum Properties
        {
            ID,
            KodKapitola,
            Popis,
            PlnyPopis,
            PlatnostOd,
            PlatnostDo,            
        }

        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        /// <summary>
        /// Column names here must match the "_eKodyKapitola" object in the data store; each value
        /// is converted through its string form.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            kodKapitola = (DBString)dr["kodKapitola"].ToString();
            popis = (DBString)dr["popis"].ToString();
            plnyPopis = (DBString)dr["plnyPopis"].ToString();
            platnostOd = (DBDateTime)dr["platnostOd"].ToString();
            platnostDo = (DBDateTime)dr["platnostDo"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kodKapitola"] = kodKapitola.Value;
            dr["popis"] = popis.Value;
            dr["plnyPopis"] = plnyPopis.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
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
        public static List<cKodyKapitola> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cKodyKapitola(sId).LoadToList<cKodyKapitola>(_where, _addp);
        }
        /// <summary>
        /// Pomocí funkce <b>LoadToList</b> je možné načíst více instancí iSPROFINu v libovolném pořadí a s případným <i>where</i> filtrátorem.
        /// </summary>
        /// <param name="sId">Identifikátor (Guid) session, ve které se pohybuje uživatel.</param>
        /// <param name="expression">Lambda výraz pro nalezení hodnot.</param>
        /// <param name="_addp">Homogenní parmětry využívající se v požadavcích na EDS.</param>
        /// <returns>Vrací typovaný seznam instancí objektů.</returns>
        public static List<cKodyKapitola> LoadToList(DBGuid sId, Expression<Func<cKodyKapitola, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The lambda is turned into an SQL where clause in the context of the session before
            // loading.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyKapitola(sId).LoadToList<cKodyKapitola>(_where, _addp);
        }


        public DBString KodKapitola
        {
            // Setters go through InvokeGet, which passes the value before assigning it; getters
            // return AccessDeny without read rights.
            set { InvokeGet(value, () => { kodKapitola = value; }); }
            get { if (IsAccessRead("kodKapitola")) return kodKapitola; else return DBString.AccessDeny; }
        }
        public DBString Popis
        {
            set { InvokeGet(value, () => { popis = value; }); }
            get { if (IsAccessRead("popis")) return popis; else return DBString.AccessDeny; }
        }
        public DBString PlnyPopis
        {
            set { InvokeGet(value, () => { plnyPopis = value; }); }
            get { if (IsAccessRead("plnyPopis")) return plnyPopis; else return DBString.AccessDeny; }
        }
        public DBDateTime PlatnostOd
        {
            set { InvokeGet(value, () => { platnostOd = value; }); }
            get { if (IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny; }
        }
        public DBDateTime PlatnostDo
        {
            set { InvokeGet(value, () => { platnostDo = value; }); }
            get { if (IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny; }
        }
    }
}

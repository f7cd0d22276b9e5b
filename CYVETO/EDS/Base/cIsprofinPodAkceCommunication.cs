using System;
using System.Data;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using CYVETO.EDS.Base;
using AttrSys = CYVETO.Sys;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Třída, která slouží pro zjištění zamčení přistupovaných dat. Tato třída by se neměla explicitně používat.
    /// </summary> 
    /// 
    [Serializable()]
    public class cIsprofinPodAkceCommunication : cIsprofinCommunication
    {
        // Pokud přijde chyba o zamčení, zjisti se pro jaký objekt, podle tohot se nastaví objekt 
        // a na tomto objektu se zanese do vazebního pole ID akce nebo projektu, což vede k testování
        // zamčení. Testuje se v metodách FillEmpty a ServerDelete a kontroluje se nebo je datový strom zamčen.
        // Třída dědí datový strom třídy cSchemaCommunication, tak má všechny dostupné metody.

        private DBString eProjekt_ID;

        /// <summary>
        /// Konstruktor pro vytvoření datového streamu nad tabulkou tots_EDSBase.BL.
        /// </summary>
        /// <param name="sId">Id sesny</param>
        public cIsprofinPodAkceCommunication(DBGuid sId)
            : base(sId)
        {
        }

        public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
        {
            // The link field to the project is left out of the history before saving.
            if (history.Items != null) history.RemoveItem("eProjekt_ID");
            base.UpravHistoryPredSave(ref history);
        }

        public override string vazebniPolozkaDatabaze
        {
            get
            {
                // eProjekt_ID is the field that links this tree to its project and is used for the
                // lock checks.
                return "eProjekt_ID";
            }
        }
        protected override DBString NadObjekt_id
        {
            get
            {
                return eProjekt_ID;
            }
            set
            {
                eProjekt_ID = value;
            }
        }

        public DBString Akce_ID
        {
            // Always returns a fixed text, and writes are ignored.
            get { return (DBString)"tahle properta musí zmizet"; }
            set
            {

            }
        }

        /// <summary>
        /// V proprti lze získat ID projektu.
        /// </summary>
        [AttrSys.ISPNeCopyAttribute]
        public DBString EProjekt_ID
        {
            get
            {
                // Without read access, the AccessDeny marker is returned instead of the id.
                if (IsAccessRead("eProjekt_ID"))
                    return eProjekt_ID;
                else
                    return (DBString)DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("eProjekt_ID"))
                    eProjekt_ID = value;
            }
        }

        /// <summary>
        /// Smaže datový strom s daným ID v databázi. Před touto akcí programátor zkontroluje jestli neexistují záznamy se stejným ID.
        /// </summary>
        /// <param name="guid"></param>
        public override void ServerDelete(string guid)
        {
            
            // The record is loaded first so that eProjekt_ID is filled in before the lock check.
            this.ServerLoad(guid);
            if (!eProjekt_ID.IsNull)
            {
                string ret = cZamek.JeZamceno(eProjekt_ID.ToString(), SessionId);
                // A non-empty result is a lock message. Note that cZamek returns "Zamek" when the
                // project is not found, and that also blocks here.
                if (ret.Length > 0)
                    throw new AkceZamcenaException(ret);
            }
            base.ServerDelete(guid);
        }
        /// <summary>
        /// This skips the lock check and calls the base FillEmpty directly.
        /// </summary>
        public DataSet FillEmptyObejdeTe()
        {
            return base.FillEmpty();
        }


        public override DataSet FillEmpty()
        {
            // With no project set there is nothing to check, so the empty graph is filled without
            // a lock check.
            if (!eProjekt_ID.IsNull)
            {
                string ret = cZamek.JeZamceno(eProjekt_ID.ToString(), SessionId);
                if (ret.Length > 0)
                    throw new AkceZamcenaException(ret);
            }
            return FillEmptyObejdeTe();
        }
    }
}

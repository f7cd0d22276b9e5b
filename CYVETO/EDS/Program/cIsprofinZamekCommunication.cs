using System;
using System.Data;

using CYVETO.MileRio;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Program
{
    /// <summary>
    /// Třída, od které dědí všechny programátorské stromy, kterým chceme vypnout zámek s programu
    /// </summary> 
    [Serializable()]
    public class cIsprofinZamekCommunication : cIsprofinCommunication
    {
        private Boolean vypnoutZamek = false;

        /// <summary>
        /// When true, the program lock check is skipped in both delete and fill.
        /// </summary>
        public Boolean VypnoutZamek
        {
            get { return vypnoutZamek; }
            set { vypnoutZamek = value; }
        }

        /// <summary>
        /// Konstruktor pro vytvoření datového streamu nad tabulkou tots_EDSBase.cBlaSporTady.
        /// </summary>
        /// <param name="sId">Id sesny</param>
        public cIsprofinZamekCommunication(DBGuid sId) : base(sId) {  }

        /// <summary>
        /// Smaže datový strom s daným ID v databázi. Před touto akcí programátor zkontroluje jestli neexistují záznamy se stejným ID.
        /// </summary>
        /// <param name="guid"></param>
        public override void ServerDelete(string guid)
        {
            // Loading comes first so that NadObjekt_id is filled in for the lock check.
            this.ServerLoad(guid);
            if (!NadObjekt_id.IsNull && !VypnoutZamek)
            {
                string ret = cZamekProgram.JeZamceno(NadObjekt_id.ToString(), SessionId);
                if (ret.Length > 0)
                    throw new Exception(ret);
            }
            base.ServerDelete(guid);
        }
        public DataSet FillEmptyObejdeTe()
        {
            return base.FillEmpty();
        }

        /// <summary>
        /// Zaplni datovy graf nad tabulkou prazdnymi hodnotami.
        /// </summary>
        /// <returns></returns>
        public override DataSet FillEmpty()
        {
            // A new object is not checked, unlike delete.
            if (!NadObjekt_id.IsNull && !VypnoutZamek && !JeToNovyObjekt)
            {
                string ret = cZamekProgram.JeZamceno(NadObjekt_id.ToString(), SessionId);
                // A lock is reported as a plain Exception, not as AkceZamcenaException.
                if (ret.Length > 0)
                    throw new Exception(ret);
            }
            return FillEmptyObejdeTe();
        }
    }
}

/*
 * Keeps info messages and the users they are meant for in state-server tables, not in the
 * database. ZpravaInfoSS carries one message between client and server and names its table. The
 * server-side singleton saves a message with its recipient list, reads messages and recipients
 * back, and marks a recipient's copy as read by stamping server time. Saving writes the message
 * row first, then brings the recipient rows in line with the list it receives.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using static CYVETO.MileRio.Enviroment;
using System.Linq;

namespace CYVETO.Servis
{
    [Serializable]
    public class ZpravaInfoSS
    {
        /// <summary>
        /// Key of the state-server table holding message rows; the save, read and delete calls
        /// below all address that table through this value.
        /// </summary>
        public static string STSTableName = "stsZpravaInfo";
        private Guid? id;
        private string telo;
        private DateTime? platnostDo;
        private DateTime vytvoreno;
        private string loginVytvoril;
        private Guid? pomZpravaInfoUzivatelSSID;

        public Guid? ID
        {
            get { return id; }
            set { id = value; }
        }


        public string Telo
        {
            get { return telo; }
            set { telo = value; }
        }

        public DateTime? PlatnostDo
        {
            get { return platnostDo; }
            set { platnostDo = value; }
        }


        public DateTime Vytvoreno
        {
            get { return vytvoreno; }
            set { vytvoreno = value; }
        }


        public string LoginVytvoril
        {
            get { return loginVytvoril; }
            set { loginVytvoril = value; }
        }


        public Guid? _PomZpravaInfoUzivatelSSID
        {
            get { return pomZpravaInfoUzivatelSSID; }
            set { pomZpravaInfoUzivatelSSID = value; }
        }
    }

    [ServerSide(ServerMode.OnlyServerSideInSingl)]
    class ZpravaInfoSSUtilsSingle : CYVETO.MileRio.cBaseForSingl
    {
        [MethodSingl()]
        public DataTable GetDataTableProAgendu(DBGuid sId)
        {
            // AcceptChanges marks every row of the copy as Unchanged, so the caller gets a table
            // with no pending changes.
            DataTable tblCopy = Sys.StateServer.GetDataTableCopy(ZpravaInfoSS.STSTableName, true);
            tblCopy.AcceptChanges();
            return tblCopy;
        }

        // _zprava se typicky vytvori u klienta (GUID by nemel koliduvat). Test na duplicitu teto zpravy je pomoci zakladniho klice.
        [MethodSingl()]
        public string UlozZpravy(DBGuid sId, ZpravaInfoSS _zprava, List<ZpravaInfoUzivatelSS> _uzivatele)
        {

            // Kept before an ID may be assigned: null here means a brand-new message, which has no
            // stored recipients to remove.
            Guid? puvodniIDZpravy = _zprava.ID;

            if (_zprava.ID == null)
            {
                // Only a new message gets a server-generated ID and creation time; an existing one
                // keeps the Vytvoreno the caller sent.
                _zprava.ID = Guid.NewGuid();
                _zprava.Vytvoreno = Enviroment.ServerInfo.Now;
            }

            DataRow zpravaDataRow = Sys.StateServer.GetDataRow(ZpravaInfoSS.STSTableName, _zprava.ID, true);

            // Prepis / Nastaveni hodnot
            zpravaDataRow["platnostDo"] = DBNull.Value;

            zpravaDataRow["id"] = _zprava.ID;
            zpravaDataRow["telo"] = _zprava.Telo;
            // platnostDo was reset to DBNull just above, so a null PlatnostDo clears any stored
            // expiry instead of leaving the old one.
            if (_zprava.PlatnostDo != null)
                zpravaDataRow["platnostDo"] = _zprava.PlatnostDo;

            zpravaDataRow["vytvoreno"] = _zprava.Vytvoreno;
            zpravaDataRow["loginVytvoril"] = _zprava.LoginVytvoril;

            // The message row is stored before any recipient rows, which refer to it by
            // stsZpravaInfo_id.
            Sys.StateServer.InsertUpdateDataRow(ZpravaInfoSS.STSTableName, zpravaDataRow);

            //////////////////////////////////////////////
            //Musime pracovat s datatable pro uzivatele //
            //kvuli smazänni nepoužívaných uživatelů   //
            /////////////////////////////////////////////
            DataTable uzivateleTbl = Sys.StateServer.GetDataTableCopy(ZpravaInfoUzivatelSS.STSTableName, true);
            uzivateleTbl.AcceptChanges();

            // Recipients are removed only for a message that already existed; a new one skips
            // straight to insertion.
            if (puvodniIDZpravy != null)
            {
                // Je jiste IEnumerable<Guid?> => object <= Guid? (muze byt null)
                IEnumerable<Guid?> idZprav = uzivateleTbl.AsEnumerable().Where(mRow => mRow.Field<Guid?>("stsZpravaInfo_id") == puvodniIDZpravy).Select(mRow => mRow.Field<Guid?>("id"));

                // Recipients without an ID are new and not yet stored, so only stored IDs sent
                // back by the caller keep their rows. Example: stored A, B, C and incoming A plus
                // one ID-less user removes B and C, then inserts one row.
                IEnumerable<Guid?> idUzivateluZprav = _uzivatele.Where(mUziv => mUziv.ID != null).Select(mUziv => mUziv.ID);

                //smazeme uzivatele, kteří nejsou v seznamu
                foreach (Guid? ID in idZprav.Except(idUzivateluZprav))
                {
                    Guid mID = (Guid)ID;
                    Sys.StateServer.DeleteDataRow(ZpravaInfoUzivatelSS.STSTableName, mID);
                }

            }

            //Ted jiz muzeme pridat jenom nove zaznamy aniz bychom brali ohled na datumDo
            foreach (ZpravaInfoUzivatelSS mZpravaInfoUzivatel in _uzivatele)
            {
                // Only ID-less recipients are inserted; stored ones that remain in the list are
                // left unchanged.
                if (mZpravaInfoUzivatel.ID == null)
                {
                    mZpravaInfoUzivatel.ID = Guid.NewGuid();
                    // NewRow on the copy supplies only the column schema; the row is stored
                    // through InsertUpdateDataRow, not added to the copy.
                    DataRow newDataRow = uzivateleTbl.NewRow();

                    newDataRow["id"] = mZpravaInfoUzivatel.ID;
                    newDataRow["cUzivatel_id"] = mZpravaInfoUzivatel.CUzivatel_id;
                    newDataRow["stsZpravaInfo_id"] = _zprava.ID;
                    newDataRow["login"] = mZpravaInfoUzivatel.Login;
                    newDataRow["celeJmeno"] = mZpravaInfoUzivatel.CeleJmeno;

                    Sys.StateServer.InsertUpdateDataRow(ZpravaInfoUzivatelSS.STSTableName, newDataRow);
                }
            }

            // Returns the message ID as text, so a caller that sent a new message learns the
            // generated ID.
            string zpravaGuidString = _zprava.ID.ToString();

            return zpravaGuidString;
        }

        [MethodSingl]
        public DataTable GetUzivateleKeZprave(Guid _zpravaInfoSS_ID)
        {
            DataTable zprava = Sys.StateServer.GetUzivateleKeZprave(_zpravaInfoSS_ID);
            return zprava;
        }

        [MethodSingl]
        public DataTable GetVsechnyZpravyUzivatele(Guid _cUzivatel_id)
        {
            DataTable zpravy = Sys.StateServer.GetVsechnyZpravyUzivatele(_cUzivatel_id);
            return zpravy;
        }
        [MethodSingl]
        public List<ZpravaInfoSS> GetNeprecteneZpravy(Guid _cUzivatel_id)
        {
            List<ZpravaInfoSS> nova = Sys.StateServer.GetNeprecteneZpravy(_cUzivatel_id);
            return nova;
        }

        [MethodSingl]
        public void OznacZpravuZaPrectenou(Guid _ZpravaInfoUzivatelSS_ID)
        {
            // Marks one recipient row, not the whole message, by writing server time into its
            // "precteno" column.
            Sys.StateServer.SetValue(Servis.ZpravaInfoUzivatelSS.STSTableName, "precteno", _ZpravaInfoUzivatelSS_ID, Enviroment.ServerInfo.Now);

        }
    }
}

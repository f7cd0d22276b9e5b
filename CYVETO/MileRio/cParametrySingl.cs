/*
 * Server-side singleton that stores and reads configuration parameters by key and module. A
 * parameter whose Typ is null holds one shared value. Typ "S", "Z" or "U" lets each stredisko,
 * user or uzel hold its own override as a cParametryObject row, with the object taken from the
 * session or from idStrediska. Every UlozHodnotu and DejHodnotu overload funnels into the
 * full-argument version. Values can optionally be Rijndael-encrypted with a string built from the
 * key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CYVETO.MileRio;
using System.Management;
using System.Net.Mail;
using System.Security;
using CYVETO.MileRio.Security;
using System.Xml.XPath;
using System.Net.NetworkInformation;
using CYVETO.MileRio.Attribute;

namespace CYVETO.MileRio
{
    [ServerSideAttribute(ServerMode.Singl)]
    class cParametrySingl : cBaseForSingl
    {
        public cParametrySingl()
        {
        }
		        /// <summary>
		        /// Finds the override row for the parameter's type and the target object, returning
		        /// its id or null when none exists. Example: typ "Z" filters on the parameter id
		        /// and the session's CUzivatel_id. If several rows match, only the first is used.
		        /// </summary>
		        private string GetSubParametrZParametru(string Klic, DBGuid sId, string parentParameter, string typ, string idStrediska)
        {
            string filter = null;
            switch (typ)
            {
                case "S"://stredisko
                    DBGuid stredisko_id;
                    if (idStrediska == null)
                        stredisko_id = ServerSession.GetUserSessionInfo(sId, true).CStredisko_id;
                    else
                        stredisko_id = (DBGuid) new Guid(idStrediska).ToString();
                    filter = " cParametry_id='"+parentParameter+"' AND cObject_id='" + stredisko_id + " ' ";
                    break;
                case "Z"://uzivatel
                    DBGuid uzivatel_id = ServerSession.GetUserSessionInfo(sId, true).CUzivatel_id;
                    filter = " cParametry_id='" + parentParameter + "' AND cObject_id='" + uzivatel_id + " ' ";
                    break;
                case "U"://uzel
                    DBGuid uzel_id = ServerSession.GetUserSessionInfo(sId, true).CUzel_id;
                    filter = " cParametry_id='" + parentParameter + "' AND cObject_id='" + uzel_id + " ' ";
                    break;
            }

            DataTable cParametryObjectDataTable = CYVETODataCommunication.GetDataTableFromDataStore("cParametryObject", sId, filter);
            if (cParametryObjectDataTable.Rows.Count == 0)
                return null;
            else
                return cParametryObjectDataTable.Rows[0]["id"].ToString();
        }

        /// <summary>
        /// The shorter overloads default to crypt false, idStrediska null and ulozDoDefault false.
        /// </summary>
        [MethodSingl]
        public void UlozHodnotu(string klic, DBGuid sId, string novaHodnota, string modul = "")
        {
            UlozHodnotu(false, klic, sId, novaHodnota, null, false, modul);
        }

        [MethodSingl]
        public void UlozHodnotu(bool crypt, string klic, DBGuid sId, string novaHodnota, string modul = "")
        {
            UlozHodnotu(crypt, klic, sId, novaHodnota, null, false, modul);
        }

        [MethodSingl]
        public void UlozHodnotu(string klic, DBGuid sId, string novaHodnota, string idStrediska, string modul = "")
        {
            UlozHodnotu(false, klic, sId, novaHodnota, idStrediska, false, modul);
        }

        [MethodSingl]
        public void UlozHodnotu(bool crypt, string klic, DBGuid sId, string novaHodnota, string idStrediska, string modul = "")
        {
            UlozHodnotu(crypt, klic, sId, novaHodnota, idStrediska, false, modul);
        }

        [MethodSingl]
        public void UlozHodnotu(string klic, DBGuid sId, string novaHodnota, string idStrediska, bool ulozDoDefault, string modul = "")
        {
            UlozHodnotu(false, klic, sId, novaHodnota, idStrediska, ulozDoDefault, modul);
        }

        [MethodSingl]
        public void UlozHodnotu(bool crypt, string klic, DBGuid sId, string novaHodnota, string idStrediska, bool ulozDoDefault, string modul = "")
        {
            // A null or empty value is stored unencrypted even when crypt is set. DejHodnotu
            // likewise skips decryption of an empty value, so the two sides agree.
            if (crypt && !String.IsNullOrEmpty(novaHodnota))
            {
                Cryptography crypto = new Cryptography();
                // The second argument is "cParametrySingl." plus klic, the same string DejHodnotu
                // passes to DecryptRijndael. A value can therefore only be read back under the key
                // it was saved with.
                novaHodnota = crypto.EncryptRijndael(novaHodnota, "cParametrySingl." + klic);
            }


            cParametry parameter = new cParametry(sId);
            parameter.ServerLoadByKeyAndModul(klic, modul);
            // A parameter without a Typ has no overrides, so the value goes to the parameter
            // itself and idStrediska and ulozDoDefault are ignored.
            if (parameter.Typ.IsNull)
            {
                parameter.Hodnota = novaHodnota;
                parameter.ServerSave();
            }
            else
            {
                if (!ulozDoDefault)
                {
                    String idSubParametru = GetSubParametrZParametru(klic, sId, parameter.ID, parameter.Typ.ToString(), idStrediska);
                    if (idSubParametru == null)
                    {
                        // No override exists yet for this object, so a new row is created and
                        // linked to the parameter.
                        cParametryObject paramsosubOBject = new cParametryObject(sId);
                        paramsosubOBject.Hodnota = novaHodnota;
                        paramsosubOBject.CParametry_id = parameter.ID;

                        // CObject_name names the kind of object the override belongs to. For a Typ
                        // other than S, Z or U, neither the name nor the id is set here.
                        switch (parameter.Typ.ToString())
                        {
                            case "S":
                                paramsosubOBject.CObject_name = "cStredisko";
                                // idStrediska only matters for type S. Types Z and U always use
                                // the session's user or uzel.
                                if (idStrediska != null)
                                    paramsosubOBject.CObject_id = idStrediska;
                                else
                                    paramsosubOBject.CObject_id = ServerSession.GetUserSessionInfo(sId, true).CStredisko_id;
                                break;
                            case "Z":
                                paramsosubOBject.CObject_name = "cUzivatel";
                                paramsosubOBject.CObject_id = ServerSession.GetUserSessionInfo(sId, true).CUzivatel_id;
                                break;
                            case "U":
                                paramsosubOBject.CObject_name = "cUzel";
                                paramsosubOBject.CObject_id = ServerSession.GetUserSessionInfo(sId, true).CUzel_id;
                                break;
                        }

                        paramsosubOBject.ServerSave();
                    }
                    else
                    {
                        cParametryObject paramsosubOBject = new cParametryObject(sId);
                        paramsosubOBject.ServerLoad(idSubParametru);
                        paramsosubOBject.Hodnota = novaHodnota;
                        paramsosubOBject.ServerSave();
                    }
                }
                else
                {
                    // Writing the default changes only the shared value. Objects that already have
                    // an override keep reading their own value.
                    parameter.Hodnota = novaHodnota;
                    parameter.ServerSave();
                }

            }
        }


        /// <summary>
        /// The shorter overloads default to decrypt false, dejDefault false and idStrediska null.
        /// </summary>
        [MethodSingl]
        public string DejHodnotu(string klic, DBGuid sId, string modul = "")
        {
            return DejHodnotu(klic, sId, false, null, modul);
        }

        [MethodSingl]
        public string DejHodnotu(bool decrypt, string klic, DBGuid sId, string modul = "")
        {
            return DejHodnotu(decrypt, klic, sId, false, null, modul);
        }

        [MethodSingl]
        public string DejHodnotu(string klic, DBGuid sId, bool dejDefault, string modul = "")
        {
            return DejHodnotu(false, klic, sId, dejDefault, null, modul);
        }

        [MethodSingl]
        public string DejHodnotu(bool decrypt, string klic, DBGuid sId, bool dejDefault, string modul = "")
        {
            return DejHodnotu(decrypt, klic, sId, dejDefault, null, modul);
        }

        [MethodSingl]
        public string DejHodnotu(string klic, DBGuid sId, string idStrediska, string modul = "")
        {
            return DejHodnotu(false, klic, sId, false, idStrediska, modul);
        }

        [MethodSingl]
        public string DejHodnotu(bool decrypt, string klic, DBGuid sId, string idStrediska, string modul = "")
        {
            return DejHodnotu(decrypt, klic, sId, false, idStrediska, modul);
        }

        [MethodSingl]
        public string DejHodnotu(string klic, DBGuid sId, bool dejDefault, string idStrediska, string modul = "")
        {
            return DejHodnotu(false, klic, sId, dejDefault, idStrediska, modul);
        }

        [MethodSingl]
        public string DejHodnotu(bool decrypt, string klic, DBGuid sId, bool dejDefault, string idStrediska, string modul = "")
        {
            string hodnota = "";

            cParametry parameter = new cParametry(sId);
            parameter.ServerLoadByKeyAndModul(klic, modul);
            if (parameter.Typ.IsNull)
                hodnota = vratHodnotu(parameter);
            else
            {
                // With dejDefault set, overrides are skipped and the shared value, or its default,
                // is returned.
                if (!dejDefault)
                {
                    String idSubParametru = GetSubParametrZParametru(klic, sId, parameter.ID, parameter.Typ.ToString(), idStrediska);
                    // With no override for this object, the shared parameter value is used
                    // instead.
                    if (idSubParametru == null)
                        hodnota = vratHodnotu(parameter);
                    else
                    {
                        cParametryObject paramsosubOBject = new cParametryObject(sId);
                        paramsosubOBject.ServerLoad(idSubParametru);
                        hodnota = paramsosubOBject.Hodnota.ToString();
                    }
                }
                else
                    hodnota = vratHodnotu(parameter);
            }

            if (decrypt && !String.IsNullOrEmpty(hodnota))
            {
                Cryptography crypto = new Cryptography();
                hodnota = crypto.DecryptRijndael(hodnota, "cParametrySingl." + klic);
            }

            // The caller never receives null, only an empty string.
            return hodnota == null ? "" : hodnota;
        }

        /// <summary>
        /// Prefers the parameter's own Hodnota and falls back to VychoziHodnota when Hodnota is
        /// null. Example: Hodnota null and VychoziHodnota "1" gives "1".
        /// </summary>
        private String vratHodnotu(cParametry parameter)
        {
            if (parameter.Hodnota.IsNull)
                return parameter.VychoziHodnota.ToString();
            return parameter.Hodnota.ToString();
        }
    }
}

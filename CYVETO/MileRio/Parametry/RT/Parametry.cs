/*
 * Wraps single named configuration parameters in small classes, one per parameter key, grouped
 * into namespaces by area. Each class keeps its key in a private field. Its read method passes
 * that key and an sId to cParametrySingl_Proxy.DejHodnotu and casts the result. Its write method
 * passes the same key, the sId and the value's ToString() text to
 * cParametrySingl_Proxy.UlozHodnotu. Most classes pass an empty string as the last argument;
 * tiskPodPrilohVF and PrevodServer forward a caller-supplied _cStredisko_id instead. PrevodServer
 * and ukladatZbytMSObj call proxy overloads that take a leading true.
 */
using System.Windows.Forms;


namespace CYVETO.MileRio.Parametry.RT {
	/// <summary>
	/// RTZPKVytvaretPriNeschv
	/// </summary>
	public class RTZPKVytvaretPriNeschv {

		// Klíč parametru
        private string klic = "RTZPKVytvaretPriNeschv";

        /// <summary>
        /// Reads this parameter for the given sId by handing the proxy the key field, the sId and
        /// an empty string as the last argument. The result is cast to DBString, so the proxy has
        /// to return something convertible to that type for this key, or the cast fails at run
        /// time.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        /// <summary>
        /// Writes through the same key and sId as the read method above. Both methods take the key
        /// from the one field, so changing that field value moves reads and writes together, while
        /// renaming the class changes neither.
        /// </summary>
        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            // Only the text from _hodnota.ToString() reaches the proxy. What the read method later
            // gets back therefore depends on how DBString formats itself.
            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.FM {
	/// <summary>
	/// FMPocetDnuAvizaPredSplatnosti
	/// </summary>
	public class FMPocetDnuAvizaPredSplatnosti {

		// Klíč parametru
        private string klic = "FMPocetDnuAvizaPredSplatnosti";

        /// <summary>
        /// Same read pattern as RTZPKVytvaretPriNeschv. Only the key string differs, and the result
        /// is again cast to DBString.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        /// <summary>
        /// The value travels as text even when it holds a count of days. Any numeric meaning has to
        /// be parsed by the caller after reading.
        /// </summary>
        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.ISP {
	/// <summary>
	/// InterniUcastnik
	/// </summary>
	public class InterniUcastnik {

		// Klíč parametru
        private string klic = "InterniUcastnik";

        /// <summary>
        /// Reads under the key "InterniUcastnik" with an empty last argument, so the lookup depends
        /// only on the key and sId.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        /// <summary>
        /// The write mirrors the read: key field, sId, the text of _hodnota and an empty string, in
        /// that order.
        /// </summary>
        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.ISP {
	/// <summary>
	/// PovolitNavrhyRozpoctu
	/// </summary>
	public class PovolitNavrhyRozpoctu {

		// Klíč parametru
        private string klic = "PovolitNavrhyRozpoctu";

        /// <summary>
        /// Returns the stored entry as DBString. Callers treating it as an on/off switch must
        /// interpret the text themselves, because no conversion happens here.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.ISP {
	/// <summary>
	/// ZamknoutSchvalenaAkceUctem
	/// </summary>
	public class ZamknoutSchvalenaAkceUctem {

		// Klíč parametru
        private string klic = "ZamknoutSchvalenaAkceUctem";

        /// <summary>
        /// Another DBString parameter read under its own key with an empty last argument.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.FA {
	/// <summary>
	/// strediskParamVF
	/// </summary>
	public class strediskParamVF {

		// Klíč parametru
        private string klic = "strediskParamVF";

        /// <summary>
        /// Although the class name mentions a stredisko, this read takes no stredisko id. It passes
        /// an empty string like the other plain parameters.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        /// <summary>
        /// Stores without any stredisko id, unlike tiskPodPrilohVF below, which takes one.
        /// </summary>
        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.FA {
	/// <summary>
	/// tiskPodPrilohVF
	/// </summary>
	public class tiskPodPrilohVF {

		// Klíč parametru
        private string klic = "tiskPodPrilohVF";

        /// <summary>
        /// Unlike most classes here, the last argument is the caller's _cStredisko_id. The lookup
        /// is then addressed by key, sId and that id together, so a read must pass the same id that
        /// was used when writing.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId, string _cStredisko_id) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, _cStredisko_id);
            return hodnota;
        }

        /// <summary>
        /// Note the argument order: the value comes before _cStredisko_id here. The proxy receives
        /// key, sId, the value's text and then the id.
        /// </summary>
        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota, string _cStredisko_id) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), _cStredisko_id);
        }
	}
}

namespace CYVETO.MileRio.Parametry.SS {
	/// <summary>
	/// fromEmailAdressPriPredaniPisemnosti
	/// </summary>
	public class fromEmailAdressPriPredaniPisemnosti {

		// Klíč parametru
        private string klic = "fromEmailAdressPriPredaniPisemnosti";

        /// <summary>
        /// Reads the parameter under its key with an empty last argument and returns it cast to
        /// DBString, with no check of its format.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            // Whatever text _hodnota yields is passed on unchanged; no validation happens before
            // the proxy call.
            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.SS {
	/// <summary>
	/// poslatEmailPriPredaniPisemnosti
	/// </summary>
	public class poslatEmailPriPredaniPisemnosti {

		// Klíč parametru
        private string klic = "poslatEmailPriPredaniPisemnosti";

        /// <summary>
        /// Plain DBString read, the same pattern as fromEmailAdressPriPredaniPisemnosti but under a
        /// different key.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.MIVEZO {
	/// <summary>
	/// MIVEZOWeightDatumDo
	/// </summary>
	public class MIVEZOWeightDatumDo {

		// Klíč parametru
        private string klic = "MIVEZOWeightDatumDo";

        /// <summary>
        /// Returned as DBString, not as a date type. Comparing it with MIVEZOWeightDatumOd requires
        /// the caller to convert both values first.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.MIVEZO {
	/// <summary>
	/// MIVEZOWeightDatumOd
	/// </summary>
	public class MIVEZOWeightDatumOd {

		// Klíč parametru
        private string klic = "MIVEZOWeightDatumOd";

        /// <summary>
        /// Reads the counterpart key to MIVEZOWeightDatumDo. The two are separate entries and
        /// nothing here keeps them consistent with each other.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.MIVEZO {
	/// <summary>
	/// MIVEZOWeightPriorita
	/// </summary>
	public class MIVEZOWeightPriorita {

		// Klíč parametru
        private string klic = "MIVEZOWeightPriorita";

        /// <summary>
        /// Returns the raw DBString. Turning it into a numeric weight is left to the caller.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.MIVEZO {
	/// <summary>
	/// MIVEZOWeightStatus
	/// </summary>
	public class MIVEZOWeightStatus {

		// Klíč parametru
        private string klic = "MIVEZOWeightStatus";

        /// <summary>
        /// Same DBString read pattern under the key "MIVEZOWeightStatus".
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.EDS {
	/// <summary>
	/// hesloNaplneni
	/// </summary>
	public class hesloNaplneni {

		// Klíč parametru
        private string klic = "hesloNaplneni";

        /// <summary>
        /// Returns the stored value as DBString exactly as the proxy provides it. No transformation
        /// is applied in either direction.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.EDS {
	/// <summary>
	/// OdlozenyImportDo
	/// </summary>
	public class OdlozenyImportDo {

		// Klíč parametru
        private string klic = "OdlozenyImportDo";

        /// <summary>
        /// Like MIVEZOWeightDatumDo, this date-like setting is read as DBString rather than as a
        /// date type.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.EDS {
	/// <summary>
	/// OdlozenyImportOd
	/// </summary>
	public class OdlozenyImportOd {

		// Klíč parametru
        private string klic = "OdlozenyImportOd";

        /// <summary>
        /// Counterpart of OdlozenyImportDo under its own key. Any ordering between the two values
        /// is not enforced here.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.EDS {
	/// <summary>
	/// OdlozenyImportSlozka
	/// </summary>
	public class OdlozenyImportSlozka {

		// Klíč parametru
        private string klic = "OdlozenyImportSlozka";

        /// <summary>
        /// Reads a folder-like value as plain DBString. No path checking happens in this class.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.EDS {
	/// <summary>
	/// PrenosDebugSlozka
	/// </summary>
	public class PrenosDebugSlozka {

		// Klíč parametru
        private string klic = "PrenosDebugSlozka";

        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        /// <summary>
        /// Stores the text of _hodnota under the key "PrenosDebugSlozka" with an empty last
        /// argument.
        /// </summary>
        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.EDS {
	/// <summary>
	/// PrenosyVelikostDavky
	/// </summary>
	public class PrenosyVelikostDavky {

		// Klíč parametru
        private string klic = "PrenosyVelikostDavky";

        /// <summary>
        /// A batch size is returned as DBString. For example, a stored "500" comes back as text and
        /// must be parsed by the caller before use as a number.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.EDS {
	/// <summary>
	/// PrenosyVychoziSlozka
	/// </summary>
	public class PrenosyVychoziSlozka {

		// Klíč parametru
        private string klic = "PrenosyVychoziSlozka";

        /// <summary>
        /// Plain DBString read under the key "PrenosyVychoziSlozka".
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.EDS {
	/// <summary>
	/// PrevodDB
	/// </summary>
	public class PrevodDB {

		// Klíč parametru
        private string klic = "PrevodDB";

        /// <summary>
        /// Plain DBString read under the key "PrevodDB" with an empty last argument.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota) {

            cParametrySingl_Proxy.UlozHodnotu(this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

namespace CYVETO.MileRio.Parametry.EDS {
	/// <summary>
	/// PrevodServer
	/// </summary>
	public class PrevodServer {

		// Klíč parametru
        private string klic = "PrevodServer";

        /// <summary>
        /// Combines both variations seen in this file: the proxy overload with a leading true and a
        /// forwarded _cStredisko_id. A read has to match both the id and the overload used by the
        /// write method below.
        /// </summary>
        public DBString VratHodnotuZDB(DBGuid sId, string _cStredisko_id) {

            DBString hodnota = (DBString)cParametrySingl_Proxy.DejHodnotu(true, this.klic, sId, _cStredisko_id);
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota, string _cStredisko_id) {

            // Uses the same true-prefixed overload as the read above. Writing through the overload
            // without that flag would not go through the same call as this read.
            cParametrySingl_Proxy.UlozHodnotu(true, this.klic, sId, _hodnota.ToString(), _cStredisko_id);
        }
	}
}

namespace CYVETO.MileRio.Parametry.VS {
	/// <summary>
	/// ukladatZbytMSObj
	/// </summary>
	public class ukladatZbytMSObj {

		// Klíč parametru
        private string klic = "ukladatZbytMSObj";

        /// <summary>
        /// The only class here that returns DBDateTime. The proxy result is cast to that type, so
        /// the stored entry has to yield a value convertible to it.
        /// </summary>
        public DBDateTime VratHodnotuZDB(DBGuid sId) {

            DBDateTime hodnota = (DBDateTime)cParametrySingl_Proxy.DejHodnotu(true, this.klic, sId, "");
            return hodnota;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBDateTime _hodnota) {

            // The date is written as the text from DBDateTime.ToString(). The read method depends
            // on that text coming back as something castable to DBDateTime.
            cParametrySingl_Proxy.UlozHodnotu(true, this.klic, sId, _hodnota.ToString(), "");
        }
	}
}

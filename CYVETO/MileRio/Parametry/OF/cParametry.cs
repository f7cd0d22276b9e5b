using CYVETO.MileRio;

namespace CYVETO.MileRio.Parametry.OF
{
    /// <summary>
    /// OF - obecny ukladac, ktery muzu pouzivat v libovolne uzivatelske casti
    /// </summary>
    public class adresaProCasoveRazitkoVypravna
    {
        /// <summary>
        /// Each class wraps one fixed key stored through the parameter proxy. The key string is the
        /// stored name, so renaming it loses access to existing values.
        /// </summary>
        private string klic = "adresaProCasoveRazitkoVypravna";
        public DBString VratHodnotuZDB(DBGuid sId)
        {
            // The cast expects the proxy to return a DBString. The empty third argument matches
            // the one used when saving.
            DBString hod = (DBString)cParametrySingl_Proxy.DejHodnotu(klic, sId, "");
            return hod;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota)
        {
            // _hodnota must not be null, since ToString is called on it.
            cParametrySingl_Proxy.UlozHodnotu(klic, sId, _hodnota.ToString(), "");
        }
    }

    /// <summary>
    /// OF - obecny ukladac, ktery muzu pouzivat v libovolne uzivatelske casti
    /// </summary>
    public class cisloPortuProCasoveRazitkoVypravna
    {
        /// <summary>
        /// Fixed stored key, read and written the same way as the class above.
        /// </summary>
        private string klic = "cisloPortuProCasoveRazitkoVypravna";
        public DBString VratHodnotuZDB(DBGuid sId)
        {
            DBString hod = (DBString)cParametrySingl_Proxy.DejHodnotu(klic, sId, "");
            return hod;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota)
        {
            cParametrySingl_Proxy.UlozHodnotu(klic, sId, _hodnota.ToString(), "");
        }
    }

    /// <summary>
    /// OF - obecny ukladac, ktery muzu pouzivat v libovolne uzivatelske casti
    /// </summary>
    public class cUzel_id_Zadani_default
    {
        /// <summary>
        /// Fixed stored key, read and written the same way as the classes above.
        /// </summary>
        private string klic = "cUzel_id_Zadani_default";
        public DBString VratHodnotuZDB(DBGuid sId)
        {
            DBString hod = (DBString)cParametrySingl_Proxy.DejHodnotu(klic, sId, "");
            return hod;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota)
        {
            cParametrySingl_Proxy.UlozHodnotu(klic, sId, _hodnota.ToString(), "");
        }
    }

    /// <summary>
    /// OF - obecny ukladac, ktery muzu pouzivat v libovolne uzivatelske casti
    /// </summary>
    public class dirElektronickaZnackaVypravna
    {
        /// <summary>
        /// Fixed stored key, read and written the same way as the classes above.
        /// </summary>
        private string klic = "dirElektronickaZnackaVypravna";
        public DBString VratHodnotuZDB(DBGuid sId)
        {
            DBString hod = (DBString)cParametrySingl_Proxy.DejHodnotu(klic, sId, "");
            return hod;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota)
        {
            cParametrySingl_Proxy.UlozHodnotu(klic, sId, _hodnota.ToString(), "");
        }
    }

    /// <summary>
    /// OF - obecny ukladac, ktery muzu pouzivat v libovolne uzivatelske casti
    /// </summary>
    public class dirElektronickyPodpisLocalVypravna
    {
        /// <summary>
        /// Fixed stored key, read and written the same way as the classes above.
        /// </summary>
        private string klic = "dirElektronickyPodpisLocalVypravna";
        public DBString VratHodnotuZDB(DBGuid sId)
        {
            DBString hod = (DBString)cParametrySingl_Proxy.DejHodnotu(klic, sId, "");
            return hod;
        }

        public void UlozHodnotuDoDB(DBGuid sId, DBString _hodnota)
        {
            cParametrySingl_Proxy.UlozHodnotu(klic, sId, _hodnota.ToString(), "");
        }
    }
}

using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.Sys;
using CYVETO.MileRio;
using System.Activities;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Static proxy for reading and writing settings; overloads differ only by parameter order and
    /// type.
    /// </summary>
    public class cParametrySingl_Proxy
    {
        /// <summary>
        /// Zapise novou hodnotu do konfutaku. Pokud hodnota technologie nebo nove nastaveni neexistuji, zalozi se jako globalni
        /// </summary>
        /// <param name="klic">Nastavovany klic</param>
        /// <param name="novaHodnota">Nastavovana hodnota</param>
        public static void UlozHodnotu(string klic, DBGuid sId, string novaHodnota, string modul = "")
        {
            // Optional modul defaults to empty. The four arguments here are string, DBGuid,
            // string, string, the same types the idStrediska overload without modul sends, so the
            // remote side has to tell them apart.
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cParametrySingl), "UlozHodnotu", new object[] { klic, sId, novaHodnota, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                cls.UlozHodnotu(klic, sId, novaHodnota, modul);
            }
        }

        /// <summary>
        /// Zapise novou hodnotu do konfutaku. Pokud hodnota technologie nebo nove nastaveni neexistuji, zalozi se jako globalni
        /// </summary>
        /// <param name="crypt">ukladat hodnotu zasifrovanou nebo ne crypt - ano - defaultni chovani nezasifrovany text. crypt - ne -hodnota se uklada nezasifrovana.</param>
        /// <param name="klic">Nastavovany klic</param>
        /// <param name="novaHodnota">Nastavovana hodnota</param>
        public static void UlozHodnotu(bool crypt, string klic, DBGuid sId, string novaHodnota, string modul = "")
        {
            // The leading bool crypt is what separates this overload from the one without crypt.
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cParametrySingl), "UlozHodnotu", new object[] { crypt, klic, sId, novaHodnota, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                cls.UlozHodnotu(crypt, klic, sId, novaHodnota,  modul);
            }
        }

        /// <summary>
        /// Zapise novou hodnotu do konfutaku. Pokud hodnota technologie nebo nove nastaveni neexistuji, zalozi se
        /// jako globalni, nebo pro dane stredisko v zavislosti na parametru klice.
        /// </summary>
        /// <param name="klic">Nastavovany klic</param>
        /// <param name="novaHodnota">Nastavovana hodnota</param>
        /// <param name="idStrediska">ID strediska, pro ktere se ukladaji nove hodnoty</param>
        public static void UlozHodnotu(string klic, DBGuid sId, string novaHodnota, string idStrediska, string modul = "")
        {
            // The extra idStrediska string comes before modul; with modul omitted the array has
            // the same shape as the first overload given modul.
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cParametrySingl), "UlozHodnotu", new object[] { klic, sId, novaHodnota, idStrediska, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                cls.UlozHodnotu(klic, sId, novaHodnota, idStrediska, modul);
            }
        }

        /// <summary>
        /// Zapise novou hodnotu do konfutaku. Pokud hodnota technologie nebo nove nastaveni neexistuji, zalozi se
        /// jako globalni, nebo pro dane stredisko v zavislosti na parametru klice.
        /// </summary>
        /// <param name="crypt">ukladat hodnotu zasifrovanou nebo ne crypt - ano - defaultni chovani nezasifrovany text. crypt - ne -hodnota se uklada nezasifrovana.</param>
        /// <param name="klic">Nastavovany klic</param>
        /// <param name="novaHodnota">Nastavovana hodnota</param>
        /// <param name="idStrediska">ID strediska, pro ktere se ukladaji nove hodnoty</param>
        public static void UlozHodnotu(bool crypt, string klic, DBGuid sId, string novaHodnota, string idStrediska, string modul = "")
        {
            // crypt comes first and idStrediska before modul, which makes five or six arguments.
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cParametrySingl), "UlozHodnotu", new object[] { crypt, klic, sId, novaHodnota, idStrediska, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                cls.UlozHodnotu(crypt, klic, sId, novaHodnota, idStrediska, modul);
            }
        }

        /// <summary>
        /// Zapise novou hodnotu do konfutaku. Pokud hodnota technologie nebo nove nastaveni neexistuji, zalozi se
        /// jako globalni, nebo pro dane stredisko v zavislosti na parametru klice, v závislosti na flag ulozDoDefault.
        /// </summary>
        /// <param name="klic">Nastavovany klic</param>
        /// <param name="novaHodnota">Nastavovana hodnota</param>
        /// <param name="idStrediska">ID strediska, pro ktere se ukladaji nove hodnoty</param>
        public static void UlozHodnotu(string klic, DBGuid sId, string novaHodnota, string idStrediska, bool ulozDoDefault, string modul = "")
        {
            // ulozDoDefault sits after idStrediska; the order of the array must match the remote
            // signature exactly.
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cParametrySingl), "UlozHodnotu", new object[] { klic, sId, novaHodnota, idStrediska, ulozDoDefault, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                cls.UlozHodnotu(klic, sId, novaHodnota, idStrediska, ulozDoDefault, modul);
            }
        }

        /// <summary>
        /// Zapise novou hodnotu do konfutaku. Pokud hodnota technologie nebo nove nastaveni neexistuji, zalozi se
        /// jako globalni, nebo pro dane stredisko v zavislosti na parametru klice, v závislosti na flag ulozDoDefault.
        /// </summary>
        /// <param name="crypt">ukladat hodnotu zasifrovanou nebo ne crypt - ano - defaultni chovani nezasifrovany text. crypt - ne -hodnota se uklada nezasifrovana.</param>
        /// <param name="klic">Nastavovany klic</param>
        /// <param name="novaHodnota">Nastavovana hodnota</param>
        /// <param name="idStrediska">ID strediska, pro ktere se ukladaji nove hodnoty</param>
        public static void UlozHodnotu(bool crypt, string klic, DBGuid sId, string novaHodnota, string idStrediska, bool ulozDoDefault, string modul = "")
        {
            // Overload with every option: crypt, target centre and the default flag.
            if (AvTrace.OnlyOneProxy)
                CallProcedure.Invoke(typeof(cParametrySingl), "UlozHodnotu", new object[] { crypt, klic, sId, novaHodnota, idStrediska, ulozDoDefault, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                cls.UlozHodnotu(crypt, klic, sId, novaHodnota, idStrediska, ulozDoDefault, modul);
            }
        }

        /// <summary>
        /// Vraci hodnotu z konfiguracniho souboru
        /// </summary>
        /// <param name="klic">název klíce v konfiguraèním souboru</param>
        /// <returns>Hodnota zadaného klíce</returns>
        public static string DejHodnotu(string klic, DBGuid sId, string modul = "")
        {
            // Returns the stored string for klic; the string cast lets null through.
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cParametrySingl), "DejHodnotu", new object[] { klic, sId, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                return cls.DejHodnotu(klic, sId, modul);
            }
        }

        /// <summary>
        /// Vraci hodnotu z konfiguracniho souboru
        /// </summary>
        /// <param name="decrypt">rozsifrovani hodnoty ano - defaultni chovani se rozsifruje. ne - hodnota se nerozespifruje.</param>
        /// <param name="klic">název klíce v konfiguraèním souboru</param>
        /// <returns>Hodnota zadaného klíce</returns>
        public static string DejHodnotu(bool decrypt, string klic, DBGuid sId, string modul = "")
        {
            // decrypt comes first so it can't be confused with the dejDefault overload, where the
            // bool follows sId.
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cParametrySingl), "DejHodnotu", new object[] { decrypt, klic, sId, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                return cls.DejHodnotu(decrypt, klic, sId, modul);
            }
        }


        /// <summary>
        /// Vraci hodnotu z konfiguracniho souboru
        /// </summary>
        /// <param name="klic">název klíce v konfiguraèním souboru</param>
        /// <param name="dejDefault">urcuje jestli plba nebo default hodnota</param>
        /// <returns>Hodnota zadaného klíce</returns>
        public static string DejHodnotu(string klic, DBGuid sId, bool dejDefault, string modul = "")
        {
            // The position of the bool sets its meaning: after sId it is dejDefault, in first
            // place it is decrypt.
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cParametrySingl), "DejHodnotu", new object[] { klic, sId, dejDefault, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                return cls.DejHodnotu(klic, sId, dejDefault, modul);
            }
        }

        /// <summary>
        /// Vraci hodnotu z konfiguracniho souboru
        /// </summary>
        /// <param name="decrypt">rozsifrovani hodnoty ano - defaultni chovani se rozsifruje. ne - hodnota se nerozespifruje.</param>
        /// <param name="klic">název klíce v konfiguraèním souboru</param>
        /// <param name="dejDefault">urcuje jestli plba nebo default hodnota</param>
        /// <returns>Hodnota zadaného klíce</returns>
        public static string DejHodnotu(bool decrypt, string klic, DBGuid sId, bool dejDefault, string modul = "")
        {
            // Both bools are present, decrypt first and dejDefault after sId.
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cParametrySingl), "DejHodnotu", new object[] { decrypt, klic, sId, dejDefault, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                return cls.DejHodnotu(decrypt, klic, sId, dejDefault, modul);
            }
        }

        /// <summary>
        /// Vraci hodnotu z konfiguracniho souboru
        /// </summary>
        /// <param name="klic">název klíce v konfiguraèním souboru</param>
        /// <param name="idStrediska">ID strediska, pro ktere se dotazuji</param>
        /// <returns>Hodnota zadaného klíce</returns>
        public static string DejHodnotu(string klic, DBGuid sId, string idStrediska, string modul = "")
        {
            // Three strings plus DBGuid in the same order as the modul-only overload given modul,
            // so overload choice hangs on how many arguments are sent.
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cParametrySingl), "DejHodnotu", new object[] { klic, sId, idStrediska, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                return cls.DejHodnotu(klic, sId, idStrediska, modul);
            }
        }

        /// <summary>
        /// Vraci hodnotu z konfiguracniho souboru
        /// </summary>
        /// <param name="decrypt">rozsifrovani hodnoty ano - defaultni chovani se rozsifruje. ne - hodnota se nerozespifruje.</param>
        /// <param name="klic">název klíce v konfiguraèním souboru</param>
        /// <param name="idStrediska">ID strediska, pro ktere se dotazuji</param>
        /// <returns>Hodnota zadaného klíce</returns>
        public static string DejHodnotu(bool decrypt, string klic, DBGuid sId, string idStrediska, string modul = "")
        {
            // Per-centre lookup with the decrypt flag first.
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cParametrySingl), "DejHodnotu", new object[] { decrypt, klic, sId, idStrediska, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                return cls.DejHodnotu(decrypt, klic, sId, idStrediska, modul);
            }
        }

        /// <summary>
        /// Vraci hodnotu z konfiguracniho souboru
        /// </summary>
        /// <param name="klic">název klíce v konfiguraèním souboru</param>
        /// <param name="dejDefault">urcuje jestli plba nebo default hodnota</param>
        /// <param name="idStrediska">ID strediska, pro ktere se dotazuji</param>
        /// <returns>Hodnota zadaného klíce</returns>
        public static string DejHodnotu(string klic, DBGuid sId, bool dejDefault, string idStrediska, string modul = "")
        {
            // dejDefault comes before idStrediska here, which is the reverse of the write
            // overloads, where the bool follows idStrediska.
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cParametrySingl), "DejHodnotu", new object[] { klic, sId, dejDefault, idStrediska, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                return cls.DejHodnotu(klic, sId, dejDefault, idStrediska, modul);
            }
        }

        /// <summary>
        /// Vraci hodnotu z konfiguracniho souboru
        /// </summary>
        /// <param name="decrypt">rozsifrovani hodnoty ano - defaultni chovani se rozsifruje. ne - hodnota se nerozespifruje.</param>
        /// <param name="klic">název klíce v konfiguraèním souboru</param>
        /// <param name="dejDefault">urcuje jestli plba nebo default hodnota</param>
        /// <param name="idStrediska">ID strediska, pro ktere se dotazuji</param>
        /// <returns>Hodnota zadaného klíce</returns>
        public static string DejHodnotu(bool decrypt, string klic, DBGuid sId, bool dejDefault, string idStrediska, string modul = "")
        {
            // Overload with every read option; the argument order must match the remote signature.
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cParametrySingl), "DejHodnotu", new object[] { decrypt, klic, sId, dejDefault, idStrediska, modul }, null);
            else
            {
                cParametrySingl cls = new cParametrySingl();
                return cls.DejHodnotu(decrypt, klic, sId, dejDefault, idStrediska, modul);
            }
        }

    }
}

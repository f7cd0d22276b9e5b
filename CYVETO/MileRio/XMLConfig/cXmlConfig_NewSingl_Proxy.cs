/*
 * Static pass-through entry points for the user-settings operations of cXmlConfig_NewSingl. Each
 * method reads Sys.AvTrace.OnlyOneProxy: when true, the call goes through CallProcedure.Invoke
 * with the target type, the method name as a string and the arguments packed into an object array,
 * and the object result is cast back to the declared return type. When false, a fresh
 * cXmlConfig_NewSingl is created and the same method is called directly. The string name, the
 * array and the direct call must be changed together whenever a target signature changes.
 */
using CYVETO.MileRio;
using System.Data;
using CYVETO.MileRio.TransparentProxy;


namespace CYVETO.MileRio.XMLConfig
{
    /// <summary>
    /// Holds no fields and every member is static; each direct-branch call builds its own instance,
    /// so no state carries over from one call to the next.
    /// </summary>
    public class cXmlConfig_NewSingl_Proxy
    {
        #region proxy

        /// <summary>
        /// In the routed branch the object result is cast to DataTable, so a null result comes back
        /// as null instead of failing.
        /// </summary>
        public static DataTable VratNastaveniUzivatele(DBGuid sId, DBGuid cUzivatel_id) { if (Sys.AvTrace.OnlyOneProxy) { return (DataTable)CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "VratNastaveniUzivatele", new object[] { sId, cUzivatel_id }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); return a.VratNastaveniUzivatele(sId, cUzivatel_id); } }

        /// <summary>
        /// Same routing as the per-user read, but only the session id is passed, so the array has a
        /// single element.
        /// </summary>
        public static DataTable VratNastaveniDefaultUzivatele(DBGuid sId) { if (Sys.AvTrace.OnlyOneProxy) { return (DataTable)CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "VratNastaveniDefaultUzivatele", new object[] { sId }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); return a.VratNastaveniDefaultUzivatele(sId); } }


        /// <summary>
        /// This overload and the next share the method name string and are told apart in the array
        /// only by argument count, two here and three there.
        /// </summary>
        public static void UlozNastaveniUzivatele(DBGuid sId, System.Data.DataTable dtNastaveni) { if (Sys.AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "UlozNastaveniUzivatele", new object[] { sId, dtNastaveni }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); a.UlozNastaveniUzivatele(sId, dtNastaveni); } }

        /// <summary>
        /// The inserted and changed tables go into the array in the target's parameter order,
        /// vlozene before zmenene.
        /// </summary>
        public static void UlozNastaveniUzivatele(DBGuid sId, System.Data.DataTable vlozene, System.Data.DataTable zmenene) { if (Sys.AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "UlozNastaveniUzivatele", new object[] { sId, vlozene, zmenene }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); a.UlozNastaveniUzivatele(sId, vlozene, zmenene); } }

        /// <summary>
        /// Unlike most members here, cUzivatel_id arrives as a string and is forwarded unchanged
        /// together with FullNodePath.
        /// </summary>
        public static DataTable VratSeznamNastaveni(DBGuid sId, string cUzivatel_id, string FullNodePath) { if (Sys.AvTrace.OnlyOneProxy) { return (DataTable)CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "VratSeznamNastaveni", new object[] { sId, cUzivatel_id, FullNodePath }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); return a.VratSeznamNastaveni(sId, cUzivatel_id, FullNodePath); } }

        /// <summary>
        /// The routed result is cast to DBGuid, and the four arguments keep the order sId,
        /// cUzivatel_id, pcname, kod.
        /// </summary>
        public static DBGuid VratIDZaznamu(DBGuid sId, string cUzivatel_id, string pcname, string kod) { if (Sys.AvTrace.OnlyOneProxy) { return (DBGuid)CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "VratIDZaznamu", new object[] { sId, cUzivatel_id, pcname, kod }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); return a.VratIDZaznamu(sId, cUzivatel_id, pcname, kod); } }

        /// <summary>
        /// Two SmazNastaveni overloads take two arguments and share the name string and the count.
        /// They differ only in the second element's type: DataTable here, DBGuid in the next
        /// overload.
        /// </summary>
        public static void SmazNastaveni(DBGuid sId, System.Data.DataTable deleted) { if (Sys.AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "SmazNastaveni", new object[] { sId, deleted }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); a.SmazNastaveni(sId, deleted); } }

        public static void SmazNastaveni(DBGuid sId, DBGuid cUzivatel_id) { if (Sys.AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "SmazNastaveni", new object[] { sId, cUzivatel_id }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); a.SmazNastaveni(sId, cUzivatel_id); } }

        /// <summary>
        /// Smaze nastaveni s danym kod uzivatele
        /// </summary>
        /// <returns>vraci odpovidajici radek</returns>
        public static DataTable SmazNastaveni(DBGuid sId, DBGuid cUzivatel_id, string kod) { if (Sys.AvTrace.OnlyOneProxy) { return (DataTable)CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "SmazNastaveni", new object[] { sId, cUzivatel_id, kod }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); return a.SmazNastaveni(sId, cUzivatel_id, kod); } }

        /// <summary>
        /// The routed result is unboxed to bool, so a null from Invoke throws a
        /// NullReferenceException here instead of reading as false.
        /// </summary>
        public static bool MaUzivatelNastaveni(DBGuid sId, DBGuid cUzivatel_id) { if (Sys.AvTrace.OnlyOneProxy) { return (bool)CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "MaUzivatelNastaveni", new object[] { sId, cUzivatel_id }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); return a.MaUzivatelNastaveni(sId, cUzivatel_id); } }

        /// <summary>
        /// cUzivatel_id_zdroj comes before cUzivatel_id_cil in both branches. Both are DBGuid, so
        /// swapping them in either place would still compile.
        /// </summary>
        public static void NahradNastavUzivateleNastavJinehoUziv(DBGuid sId, DBGuid cUzivatel_id_zdroj, DBGuid cUzivatel_id_cil) { if (Sys.AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "NahradNastavUzivateleNastavJinehoUziv", new object[] { sId, cUzivatel_id_zdroj, cUzivatel_id_cil }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); a.NahradNastavUzivateleNastavJinehoUziv(sId, cUzivatel_id_zdroj, cUzivatel_id_cil); } }

        public static void NahradNastaveniUzivatele(DBGuid sId, DataTable dtNastaveni, DBGuid cUzivatel_id) { if (Sys.AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "NahradNastaveniUzivatele", new object[] { sId, dtNastaveni, cUzivatel_id }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); a.NahradNastaveniUzivatele(sId, dtNastaveni, cUzivatel_id); } }

        /// <summary>
        /// In this method and the next two, sId is fifth or sixth rather than first, and
        /// exCollection is passed last; the array must mirror this parameter list exactly.
        /// </summary>
        public static NH_Bool_DataTable_String_Int_ExceptionCollection NastaveniUzivateleUzivatelum(DBGuid cUzivatel_id_zdroj, System.Collections.Hashtable ciloviUzivatele, bool pouzeAlespon1PrihlUzivatelum, DBGuid cUzivatel_id_prihl, DBGuid sId, ExceptionCollection exCollection) { if (Sys.AvTrace.OnlyOneProxy) { return (NH_Bool_DataTable_String_Int_ExceptionCollection)CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "NastaveniUzivateleUzivatelum", new object[] { cUzivatel_id_zdroj, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, sId, exCollection }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); return a.NastaveniUzivateleUzivatelum(cUzivatel_id_zdroj, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, sId, exCollection); } }

        public static NH_Bool_DataTable_String_Int_ExceptionCollection NastaveniZeSouboruUzivatelum(System.Data.DataTable dtNastaveni, bool jdeOZmeny, System.Collections.Hashtable ciloviUzivatele, bool pouzeAlespon1PrihlUzivatelum, DBGuid cUzivatel_id_prihl, DBGuid sId, ExceptionCollection exCollection) { if (Sys.AvTrace.OnlyOneProxy) { return (NH_Bool_DataTable_String_Int_ExceptionCollection)CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "NastaveniZeSouboruUzivatelum", new object[] { dtNastaveni, jdeOZmeny, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, sId, exCollection }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); return a.NastaveniZeSouboruUzivatelum(dtNastaveni, jdeOZmeny, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, sId, exCollection); } }

        public static NH_Bool_DataTable_String_Int_ExceptionCollection ProvedKonkretniNastaveniUzivatelum(System.Collections.Hashtable nastaveniUser, System.Collections.Hashtable nastaveniUserMachine, System.Collections.Hashtable ciloviUzivatele, bool pouzeAlespon1PrihlUzivatelum, DBGuid cUzivatel_id_prihl, DBGuid sId, ExceptionCollection exCollection) { if (Sys.AvTrace.OnlyOneProxy) { return (NH_Bool_DataTable_String_Int_ExceptionCollection)CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "ProvedKonkretniNastaveniUzivatelum", new object[] { nastaveniUser, nastaveniUserMachine, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, sId, exCollection }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); return a.ProvedKonkretniNastaveniUzivatelum(nastaveniUser, nastaveniUserMachine, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, sId, exCollection); } }

        /// <summary>
        /// Takes only the session id; like every void member here, the routed branch discards
        /// whatever Invoke returns.
        /// </summary>
        public static void PrevedStaryConfigDoDB(DBGuid sId) { if (Sys.AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(cXmlConfig_NewSingl), "PrevedStaryConfigDoDB", new object[] { sId }, null); } else { cXmlConfig_NewSingl a = new cXmlConfig_NewSingl(); a.PrevedStaryConfigDoDB(sId); } }

        #endregion
    }
}

/*
 * Static proxy classes that route calls into service classes elsewhere in the program, one proxy
 * class per target type and one static method per forwarded target method. Every method reads
 * CYVETO.Sys.AvTrace.OnlyOneProxy when it is called. When the flag is true, the call goes through
 * CallProcedure.Invoke with the target type, the target method name as a string and the arguments
 * packed into an object array, and any result is cast back to the declared return type. When the
 * flag is false, a new instance of the target type is created and the target method is called on
 * it directly. The proxy classes declare no fields, so the flag is their only shared state, and
 * they impose no order of calls among themselves.
 */
using System;
using System.Collections;

using System.Runtime;

using System.Security;

using System.Data;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Discovery;

#region TransparentProxy
namespace CYVETO.MileRio {
    #region cXmlConfig_NewSingl_Proxy
    /// <summary>
    /// Proxies for cXmlConfig_NewSingl. Each method has two branches that must stay in step: a name
    /// string plus object array for the Invoke route, and a typed call on a fresh instance. Adding
    /// or changing a target method means editing both branches here, because only the typed branch
    /// is checked against the target by the compiler.
    /// </summary>
    public class cXmlConfig_NewSingl_Proxy {
        public static System.Data.DataTable VratNastaveniUzivatele(DBGuid sId, DBGuid cUzivatel_id) {
            // The flag is read on every call and never cached, so switching it while the program
            // runs changes the route of the very next call. The method name in the Invoke branch
            // is a plain string. If the target method is renamed, the direct branch stops
            // compiling but the string still compiles unchanged.
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                // A hard cast: if the returned object is not a DataTable, it throws
                // InvalidCastException. A null result passes through as a null DataTable.
                return (System.Data.DataTable)CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"VratNastaveniUzivatele",new object[] {sId, cUzivatel_id});
            }
            else {
                // The direct route builds a new instance for each call. Nothing a call stores on
                // that instance is visible to the next call made through this proxy.
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                return cXmlConfig_NewSingl_Const.VratNastaveniUzivatele(sId, cUzivatel_id);
            }
        }
        /// <summary>
        /// Same shape as the method above, with only sId in the argument array.
        /// </summary>
        public static System.Data.DataTable VratNastaveniDefaultUzivatele(DBGuid sId) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (System.Data.DataTable)CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"VratNastaveniDefaultUzivatele",new object[] {sId});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                return cXmlConfig_NewSingl_Const.VratNastaveniDefaultUzivatele(sId);
            }
        }
        /// <summary>
        /// Void method: on the Invoke route, whatever Invoke returns is discarded.
        /// </summary>
        public static void UlozNastaveniUzivatele(DBGuid sId, System.Data.DataTable dtNastaveni) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"UlozNastaveniUzivatele",new object[] {sId, dtNastaveni});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                cXmlConfig_NewSingl_Const.UlozNastaveniUzivatele(sId, dtNastaveni);
            }
        }
        /// <summary>
        /// Overload of UlozNastaveniUzivatele. On the Invoke route both overloads send the same
        /// name string, so they differ there only by the argument array: three items here against
        /// two in the overload above. vlozene must come before zmenene in both branches. Both are
        /// DataTables, so the compiler would not catch them swapped.
        /// </summary>
        public static void UlozNastaveniUzivatele(DBGuid sId, System.Data.DataTable vlozene, System.Data.DataTable zmenene) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"UlozNastaveniUzivatele",new object[] {sId, vlozene, zmenene});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                cXmlConfig_NewSingl_Const.UlozNastaveniUzivatele(sId, vlozene, zmenene);
            }
        }
        /// <summary>
        /// Here cUzivatel_id is a string rather than a DBGuid as in the methods above. Both routes
        /// pass it through unchanged.
        /// </summary>
        public static System.Data.DataTable VratSeznamNastaveni(DBGuid sId, string cUzivatel_id, string FullNodePath) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (System.Data.DataTable)CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"VratSeznamNastaveni",new object[] {sId, cUzivatel_id, FullNodePath});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                return cXmlConfig_NewSingl_Const.VratSeznamNastaveni(sId, cUzivatel_id, FullNodePath);
            }
        }
        /// <summary>
        /// Four arguments, in the same order on both routes. The result is cast to DBGuid on the
        /// Invoke route.
        /// </summary>
        public static DBGuid VratIDZaznamu(DBGuid sId, string cUzivatel_id, string pcname, string kod) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (DBGuid)CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"VratIDZaznamu",new object[] {sId, cUzivatel_id, pcname, kod});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                return cXmlConfig_NewSingl_Const.VratIDZaznamu(sId, cUzivatel_id, pcname, kod);
            }
        }
        /// <summary>
        /// First of three SmazNastaveni overloads that all send the name "SmazNastaveni" to Invoke.
        /// This one and the next both send two items. They differ only by the runtime type of the
        /// second item, a DataTable here and a DBGuid below.
        /// </summary>
        public static void SmazNastaveni(DBGuid sId, System.Data.DataTable deleted) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"SmazNastaveni",new object[] {sId, deleted});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                cXmlConfig_NewSingl_Const.SmazNastaveni(sId, deleted);
            }
        }
        /// <summary>
        /// Second SmazNastaveni overload. The second array item is a DBGuid, which is all that
        /// distinguishes it from the DataTable overload on the Invoke route.
        /// </summary>
        public static void SmazNastaveni(DBGuid sId, DBGuid cUzivatel_id) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"SmazNastaveni",new object[] {sId, cUzivatel_id});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                cXmlConfig_NewSingl_Const.SmazNastaveni(sId, cUzivatel_id);
            }
        }
        /// <summary>
        /// The only SmazNastaveni overload that returns a value. It sends three items, and the
        /// DataTable produced by the target is cast back on the Invoke route.
        /// </summary>
        public static System.Data.DataTable SmazNastaveni(DBGuid sId, DBGuid cUzivatel_id, string kod) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (System.Data.DataTable)CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"SmazNastaveni",new object[] {sId, cUzivatel_id, kod});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                return cXmlConfig_NewSingl_Const.SmazNastaveni(sId, cUzivatel_id, kod);
            }
        }
        /// <summary>
        /// Returns the target's bool answer on either route.
        /// </summary>
        public static bool MaUzivatelNastaveni(DBGuid sId, DBGuid cUzivatel_id) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                // Unboxing to bool: if Invoke returns null, this cast throws
                // NullReferenceException rather than yielding false. Any other non-bool object
                // throws InvalidCastException.
                return (bool)CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"MaUzivatelNastaveni",new object[] {sId, cUzivatel_id});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                return cXmlConfig_NewSingl_Const.MaUzivatelNastaveni(sId, cUzivatel_id);
            }
        }
        /// <summary>
        /// cUzivatel_id_zdroj precedes cUzivatel_id_cil in both the array and the direct call. Both
        /// are DBGuid, so a swap in either branch would compile and make the two routes disagree.
        /// </summary>
        public static void NahradNastavUzivateleNastavJinehoUziv(DBGuid sId, DBGuid cUzivatel_id_zdroj, DBGuid cUzivatel_id_cil) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"NahradNastavUzivateleNastavJinehoUziv",new object[] {sId, cUzivatel_id_zdroj, cUzivatel_id_cil});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                cXmlConfig_NewSingl_Const.NahradNastavUzivateleNastavJinehoUziv(sId, cUzivatel_id_zdroj, cUzivatel_id_cil);
            }
        }
        /// <summary>
        /// The argument order is sId, dtNastaveni, cUzivatel_id. This differs from the two-argument
        /// SmazNastaveni and MaUzivatelNastaveni, where the user id directly follows sId.
        /// </summary>
        public static void NahradNastaveniUzivatele(DBGuid sId, System.Data.DataTable dtNastaveni, DBGuid cUzivatel_id) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"NahradNastaveniUzivatele",new object[] {sId, dtNastaveni, cUzivatel_id});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                cXmlConfig_NewSingl_Const.NahradNastaveniUzivatele(sId, dtNastaveni, cUzivatel_id);
            }
        }
        /// <summary>
        /// sId is the fifth parameter here, not the first as in the methods above, and the object
        /// array repeats that order exactly. The result is cast to the composite
        /// NH_Bool_DataTable_String_Int_ExceptionCollection type from the TransparentProxy
        /// namespace. exCollection is handed to the target as the last argument on both routes.
        /// </summary>
        public static CYVETO.MileRio.TransparentProxy.NH_Bool_DataTable_String_Int_ExceptionCollection NastaveniUzivateleUzivatelum(DBGuid cUzivatel_id_zdroj, System.Collections.Hashtable ciloviUzivatele, bool pouzeAlespon1PrihlUzivatelum, DBGuid cUzivatel_id_prihl, DBGuid sId, ExceptionCollection exCollection) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (CYVETO.MileRio.TransparentProxy.NH_Bool_DataTable_String_Int_ExceptionCollection)CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"NastaveniUzivateleUzivatelum",new object[] {cUzivatel_id_zdroj, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, sId, exCollection});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                return cXmlConfig_NewSingl_Const.NastaveniUzivateleUzivatelum(cUzivatel_id_zdroj, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, sId, exCollection);
            }
        }
        /// <summary>
        /// Seven arguments in declaration order: two bools, a DataTable, a Hashtable, two DBGuids
        /// and the ExceptionCollection. The array order matches the direct call order item for
        /// item.
        /// </summary>
        public static CYVETO.MileRio.TransparentProxy.NH_Bool_DataTable_String_Int_ExceptionCollection NastaveniZeSouboruUzivatelum(System.Data.DataTable dtNastaveni, bool jdeOZmeny, System.Collections.Hashtable ciloviUzivatele, bool pouzeAlespon1PrihlUzivatelum, DBGuid cUzivatel_id_prihl, DBGuid sId, ExceptionCollection exCollection) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (CYVETO.MileRio.TransparentProxy.NH_Bool_DataTable_String_Int_ExceptionCollection)CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"NastaveniZeSouboruUzivatelum",new object[] {dtNastaveni, jdeOZmeny, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, sId, exCollection});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                return cXmlConfig_NewSingl_Const.NastaveniZeSouboruUzivatelum(dtNastaveni, jdeOZmeny, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, sId, exCollection);
            }
        }
        /// <summary>
        /// Three Hashtable parameters sit side by side: nastaveniUser, nastaveniUserMachine and
        /// ciloviUzivatele. Since they share a type, only the array position keeps them apart, and
        /// a reordering in one branch would still compile.
        /// </summary>
        public static CYVETO.MileRio.TransparentProxy.NH_Bool_DataTable_String_Int_ExceptionCollection ProvedKonkretniNastaveniUzivatelum(System.Collections.Hashtable nastaveniUser, System.Collections.Hashtable nastaveniUserMachine, System.Collections.Hashtable ciloviUzivatele, bool pouzeAlespon1PrihlUzivatelum, DBGuid cUzivatel_id_prihl, DBGuid sId, ExceptionCollection exCollection) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (CYVETO.MileRio.TransparentProxy.NH_Bool_DataTable_String_Int_ExceptionCollection)CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"ProvedKonkretniNastaveniUzivatelum",new object[] {nastaveniUser, nastaveniUserMachine, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, sId, exCollection});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                return cXmlConfig_NewSingl_Const.ProvedKonkretniNastaveniUzivatelum(nastaveniUser, nastaveniUserMachine, ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, cUzivatel_id_prihl, sId, exCollection);
            }
        }
        /// <summary>
        /// Void forwarder with sId as the only argument. On the Invoke route the array has one
        /// item.
        /// </summary>
        public static void PrevedStaryConfigDoDB(DBGuid sId) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                CallProcedure.Invoke(typeof(CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl),"PrevedStaryConfigDoDB",new object[] {sId});
            }
            else {
                CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl cXmlConfig_NewSingl_Const = new CYVETO.MileRio.XMLConfig.cXmlConfig_NewSingl();
                cXmlConfig_NewSingl_Const.PrevedStaryConfigDoDB(sId);
            }
        }
    }
    #endregion
    #region cReturnReportFromServer_Proxy
    /// <summary>
    /// Proxies for cReturnReportFromServer. Both ReturnReportObject overloads send the same name
    /// string. On the Invoke route they differ only by array length: three items without a data
    /// source, four with one.
    /// </summary>
    public class cReturnReportFromServer_Proxy {
        /// <summary>
        /// The result is cast to NH_Object_String_Bool from the Sestavy namespace on the Invoke
        /// route.
        /// </summary>
        public static CYVETO.Sestavy.NH_Object_String_Bool ReturnReportObject(CYVETO.Sestavy.DefiniceSestavy definiceSestavy, string paperSize, bool isFilterOnReport) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (CYVETO.Sestavy.NH_Object_String_Bool)CallProcedure.Invoke(typeof(CYVETO.Sestavy.cReturnReportFromServer),"ReturnReportObject",new object[] {definiceSestavy, paperSize, isFilterOnReport});
            }
            else {
                CYVETO.Sestavy.cReturnReportFromServer cReturnReportFromServer_Const = new CYVETO.Sestavy.cReturnReportFromServer();
                return cReturnReportFromServer_Const.ReturnReportObject(definiceSestavy, paperSize, isFilterOnReport);
            }
        }
        /// <summary>
        /// dataSource is appended as the fourth array item after the three arguments of the
        /// overload above.
        /// </summary>
        public static CYVETO.Sestavy.NH_Object_String_Bool ReturnReportObject(CYVETO.Sestavy.DefiniceSestavy definiceSestavy, string paperSize, bool isFilterOnReport, System.Data.DataSet dataSource) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (CYVETO.Sestavy.NH_Object_String_Bool)CallProcedure.Invoke(typeof(CYVETO.Sestavy.cReturnReportFromServer),"ReturnReportObject",new object[] {definiceSestavy, paperSize, isFilterOnReport, dataSource});
            }
            else {
                CYVETO.Sestavy.cReturnReportFromServer cReturnReportFromServer_Const = new CYVETO.Sestavy.cReturnReportFromServer();
                return cReturnReportFromServer_Const.ReturnReportObject(definiceSestavy, paperSize, isFilterOnReport, dataSource);
            }
        }
    }
    #endregion
    #region cDefiniceSestavySingl_Proxy
    /// <summary>
    /// Proxies for cDefiniceSestavySingl. Each method creates a new target instance on the direct
    /// route, like the other proxies.
    /// </summary>
    public class cDefiniceSestavySingl_Proxy {
        /// <summary>
        /// Two-argument overload: id first, then sId. This is the reverse of the methods above,
        /// where sId comes first.
        /// </summary>
        public static CYVETO.Sestavy.DefiniceSestavy VratDefiniciSestavyZID(string id, DBGuid sId) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (CYVETO.Sestavy.DefiniceSestavy)CallProcedure.Invoke(typeof(CYVETO.Sestavy.cDefiniceSestavySingl),"VratDefiniciSestavyZID",new object[] {id, sId});
            }
            else {
                CYVETO.Sestavy.cDefiniceSestavySingl cDefiniceSestavySingl_Const = new CYVETO.Sestavy.cDefiniceSestavySingl();
                return cDefiniceSestavySingl_Const.VratDefiniciSestavyZID(id, sId);
            }
        }
        /// <summary>
        /// Four-argument overload under the same name string. user_id and machineName follow id and
        /// sId, so Invoke receives four items against two for the overload above.
        /// </summary>
        public static CYVETO.Sestavy.DefiniceSestavy VratDefiniciSestavyZID(string id, DBGuid sId, DBGuid user_id, string machineName) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (CYVETO.Sestavy.DefiniceSestavy)CallProcedure.Invoke(typeof(CYVETO.Sestavy.cDefiniceSestavySingl),"VratDefiniciSestavyZID",new object[] {id, sId, user_id, machineName});
            }
            else {
                CYVETO.Sestavy.cDefiniceSestavySingl cDefiniceSestavySingl_Const = new CYVETO.Sestavy.cDefiniceSestavySingl();
                return cDefiniceSestavySingl_Const.VratDefiniciSestavyZID(id, sId, user_id, machineName);
            }
        }
        /// <summary>
        /// Takes a DefiniceSestavy and returns one. The proxy hands back whatever object the target
        /// returns, not necessarily the instance passed in as definice.
        /// </summary>
        public static CYVETO.Sestavy.DefiniceSestavy LoadDefiniciSestavyZIDProc(CYVETO.Sestavy.DefiniceSestavy definice, string IDProc) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (CYVETO.Sestavy.DefiniceSestavy)CallProcedure.Invoke(typeof(CYVETO.Sestavy.cDefiniceSestavySingl),"LoadDefiniciSestavyZIDProc",new object[] {definice, IDProc});
            }
            else {
                CYVETO.Sestavy.cDefiniceSestavySingl cDefiniceSestavySingl_Const = new CYVETO.Sestavy.cDefiniceSestavySingl();
                return cDefiniceSestavySingl_Const.LoadDefiniciSestavyZIDProc(definice, IDProc);
            }
        }
        /// <summary>
        /// Same shape as LoadDefiniciSestavyZIDProc, but the second string is id rather than
        /// IDProc.
        /// </summary>
        public static CYVETO.Sestavy.DefiniceSestavy LoadDefiniciSestavyZID(CYVETO.Sestavy.DefiniceSestavy definice, string id) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (CYVETO.Sestavy.DefiniceSestavy)CallProcedure.Invoke(typeof(CYVETO.Sestavy.cDefiniceSestavySingl),"LoadDefiniciSestavyZID",new object[] {definice, id});
            }
            else {
                CYVETO.Sestavy.cDefiniceSestavySingl cDefiniceSestavySingl_Const = new CYVETO.Sestavy.cDefiniceSestavySingl();
                return cDefiniceSestavySingl_Const.LoadDefiniciSestavyZID(definice, id);
            }
        }
        /// <summary>
        /// The result is cast to the IDoplnSestavu interface. Any returned object that does not
        /// implement it throws InvalidCastException.
        /// </summary>
        public static CYVETO.Sestavy.IDoplnSestavu VratObjektIDoplnSestavu(CYVETO.Sestavy.DefiniceSestavy definice) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (CYVETO.Sestavy.IDoplnSestavu)CallProcedure.Invoke(typeof(CYVETO.Sestavy.cDefiniceSestavySingl),"VratObjektIDoplnSestavu",new object[] {definice});
            }
            else {
                CYVETO.Sestavy.cDefiniceSestavySingl cDefiniceSestavySingl_Const = new CYVETO.Sestavy.cDefiniceSestavySingl();
                return cDefiniceSestavySingl_Const.VratObjektIDoplnSestavu(definice);
            }
        }
    }
    #endregion
    #region cRDReportDefinitionSingl_Proxy
    /// <summary>
    /// Proxy for cRDReportDefinitionSingl with a single forwarder.
    /// </summary>
    public class cRDReportDefinitionSingl_Proxy {
        /// <summary>
        /// The proxy name differs from the target: both branches call CopyReportDesign on
        /// cRDReportDefinitionSingl, passing source then destination. A search of the target type
        /// for NactiReportDesignZDb will not find it. The IReportDesign result is cast back on the
        /// Invoke route.
        /// </summary>
        public static CYVETO.MileRio.Interfaces.Reports.IReportDesign NactiReportDesignZDb(CYVETO.MileRio.RDReports.cRDReportDefinition source, CYVETO.MileRio.Interfaces.Reports.IReportDesign destination) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (CYVETO.MileRio.Interfaces.Reports.IReportDesign)CallProcedure.Invoke(typeof(CYVETO.MileRio.RDReports.cRDReportDefinitionSingl),"CopyReportDesign",new object[] {source, destination});
            }
            else {
                CYVETO.MileRio.RDReports.cRDReportDefinitionSingl cRDReportDefinitionSingl_Const = new CYVETO.MileRio.RDReports.cRDReportDefinitionSingl();
                return cRDReportDefinitionSingl_Const.CopyReportDesign(source, destination);
            }
        }
    }
    #endregion
    #region CYVETOFileManagementSystemSingle_Proxy
    /// <summary>
    /// Forwarders for CYVETOFileManagementSystemSingle. Each method builds a fresh instance on the
    /// direct path.
    /// </summary>
    public class CYVETOFileManagementSystemSingle_Proxy {
        /// <summary>
        /// Forwards one IOneFileTransportObject. As a void method, it discards the Invoke result.
        /// </summary>
        public static void SaveFiles(CYVETO.Sys.FileManagementSystem.IOneFileTransportObject _baseObject) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                CallProcedure.Invoke(typeof(CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle),"SaveFiles",new object[] {_baseObject});
            }
            else {
                CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle CYVETOFileManagementSystemSingle_Const = new CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle();
                CYVETOFileManagementSystemSingle_Const.SaveFiles(_baseObject);
            }
        }
        /// <summary>
        /// The target's string result is cast back on the Invoke route. A null result passes the
        /// string cast unchanged.
        /// </summary>
        public static string SaveFile(SmallBaseObject _base, CYVETO.Sys.FileManagementSystem.OneFile _file) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (string)CallProcedure.Invoke(typeof(CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle),"SaveFile",new object[] {_base, _file});
            }
            else {
                CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle CYVETOFileManagementSystemSingle_Const = new CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle();
                return CYVETOFileManagementSystemSingle_Const.SaveFile(_base, _file);
            }
        }
        /// <summary>
        /// _existingID sits between _base and _file in both the array and the direct call.
        /// </summary>
        public static void OverrideExistingFile(SmallBaseObject _base, string _existingID, CYVETO.Sys.FileManagementSystem.OneFile _file) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                CallProcedure.Invoke(typeof(CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle),"OverrideExistingFile",new object[] {_base, _existingID, _file});
            }
            else {
                CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle CYVETOFileManagementSystemSingle_Const = new CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle();
                CYVETOFileManagementSystemSingle_Const.OverrideExistingFile(_base, _existingID, _file);
            }
        }
        /// <summary>
        /// Same two arguments as SaveFile, but no result is returned on either route.
        /// </summary>
        public static void SaveNewOrOverrideExistingFile(SmallBaseObject _base, CYVETO.Sys.FileManagementSystem.OneFile _file) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                CallProcedure.Invoke(typeof(CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle),"SaveNewOrOverrideExistingFile",new object[] {_base, _file});
            }
            else {
                CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle CYVETOFileManagementSystemSingle_Const = new CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle();
                CYVETOFileManagementSystemSingle_Const.SaveNewOrOverrideExistingFile(_base, _file);
            }
        }
    }
    #endregion
    #region cOverHesloSingl_Proxy
    /// <summary>
    /// Proxies for cOverHesloSingl. Three of the five methods return bool and unbox it on the
    /// Invoke route, so a null result there throws.
    /// </summary>
    public class cOverHesloSingl_Proxy {
        /// <summary>
        /// login and heslo are DBString, cUzivatel_id is a plain string and sId is DBGuid. The four
        /// are passed in this order on both routes.
        /// </summary>
        public static bool Zkontroluj(DBString login, DBString heslo, string cUzivatel_id, DBGuid sId) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                // Unboxing to bool: a null result from Invoke throws NullReferenceException.
                return (bool)CallProcedure.Invoke(typeof(CYVETO.Rights.cOverHesloSingl),"Zkontroluj",new object[] {login, heslo, cUzivatel_id, sId});
            }
            else {
                CYVETO.Rights.cOverHesloSingl cOverHesloSingl_Const = new CYVETO.Rights.cOverHesloSingl();
                return cOverHesloSingl_Const.Zkontroluj(login, heslo, cUzivatel_id, sId);
            }
        }
        /// <summary>
        /// The cast targets System.Collections.Generic.List&lt;string&gt; exactly. A returned
        /// object of any other collection type throws InvalidCastException.
        /// </summary>
        public static System.Collections.Generic.List<string> GetUserGroups(string identityEntry) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (System.Collections.Generic.List<string>)CallProcedure.Invoke(typeof(CYVETO.Rights.cOverHesloSingl),"GetUserGroups",new object[] {identityEntry});
            }
            else {
                CYVETO.Rights.cOverHesloSingl cOverHesloSingl_Const = new CYVETO.Rights.cOverHesloSingl();
                return cOverHesloSingl_Const.GetUserGroups(identityEntry);
            }
        }
        /// <summary>
        /// Three-argument Authenticate. It sends three items under the name "Authenticate", while
        /// the one-argument proxy below sends four under the same name.
        /// </summary>
        public static bool Authenticate(string userName, string password, string domain) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (bool)CallProcedure.Invoke(typeof(CYVETO.Rights.cOverHesloSingl),"Authenticate",new object[] {userName, password, domain});
            }
            else {
                CYVETO.Rights.cOverHesloSingl cOverHesloSingl_Const = new CYVETO.Rights.cOverHesloSingl();
                return cOverHesloSingl_Const.Authenticate(userName, password, domain);
            }
        }
        /// <summary>
        /// One-argument Authenticate. It does not forward one item; both routes call the target
        /// with four values: identityEntry, null, null and false.
        /// </summary>
        public static bool Authenticate(string identityEntry) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                // The fixed trailing values null, null and false are placed in the array here. The
                // literals in the direct call on the else branch must match them, or the two
                // routes diverge.
                return (bool)CallProcedure.Invoke(typeof(CYVETO.Rights.cOverHesloSingl),"Authenticate",new object[] {identityEntry, null, null, false});
            }
            else {
                CYVETO.Rights.cOverHesloSingl cOverHesloSingl_Const = new CYVETO.Rights.cOverHesloSingl();
                return cOverHesloSingl_Const.Authenticate(identityEntry, null, null, false);
            }
        }
        /// <summary>
        /// The result is cast to UserAccountControlFlags from the Rights namespace on the Invoke
        /// route.
        /// </summary>
        public static CYVETO.Rights.UserAccountControlFlags GetUserAccountFlagStatus(string identityEntry) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (CYVETO.Rights.UserAccountControlFlags)CallProcedure.Invoke(typeof(CYVETO.Rights.cOverHesloSingl),"GetUserAccountFlagStatus",new object[] {identityEntry});
            }
            else {
                CYVETO.Rights.cOverHesloSingl cOverHesloSingl_Const = new CYVETO.Rights.cOverHesloSingl();
                return cOverHesloSingl_Const.GetUserAccountFlagStatus(identityEntry);
            }
        }
    }
    #endregion
    #region cUcObdobiSingletOnSingl_Proxy
    /// <summary>
    /// Proxies for cUcObdobiSingletOnSingl. Both GetObdobi overloads share one name string. They
    /// differ on the Invoke route by array length and by return type.
    /// </summary>
    public class cUcObdobiSingletOnSingl_Proxy {
        /// <summary>
        /// Two-argument GetObdobi, which returns a string.
        /// </summary>
        public static string GetObdobi(DBGuid cUcetniRok_id, DBGuid sId) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (string)CallProcedure.Invoke(typeof(CYVETO.AvisME.PodvojneUcetnictvi.cUcObdobiSingletOnSingl),"GetObdobi",new object[] {cUcetniRok_id, sId});
            }
            else {
                CYVETO.AvisME.PodvojneUcetnictvi.cUcObdobiSingletOnSingl cUcObdobiSingletOnSingl_Const = new CYVETO.AvisME.PodvojneUcetnictvi.cUcObdobiSingletOnSingl();
                return cUcObdobiSingletOnSingl_Const.GetObdobi(cUcetniRok_id, sId);
            }
        }
        /// <summary>
        /// Three-argument GetObdobi. Passing casServeru changes the return type from string to
        /// NH_String_DateTime, and Invoke receives three items instead of two.
        /// </summary>
        public static NH_String_DateTime GetObdobi(DBGuid cUcetniRok_id, DBGuid sId, System.DateTime casServeru) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (NH_String_DateTime)CallProcedure.Invoke(typeof(CYVETO.AvisME.PodvojneUcetnictvi.cUcObdobiSingletOnSingl),"GetObdobi",new object[] {cUcetniRok_id, sId, casServeru});
            }
            else {
                CYVETO.AvisME.PodvojneUcetnictvi.cUcObdobiSingletOnSingl cUcObdobiSingletOnSingl_Const = new CYVETO.AvisME.PodvojneUcetnictvi.cUcObdobiSingletOnSingl();
                return cUcObdobiSingletOnSingl_Const.GetObdobi(cUcetniRok_id, sId, casServeru);
            }
        }
        /// <summary>
        /// Parameterless: Invoke receives an empty object array, not null.
        /// </summary>
        public static void RefreshObdobi() {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                CallProcedure.Invoke(typeof(CYVETO.AvisME.PodvojneUcetnictvi.cUcObdobiSingletOnSingl),"RefreshObdobi",new object[] {});
            }
            else {
                CYVETO.AvisME.PodvojneUcetnictvi.cUcObdobiSingletOnSingl cUcObdobiSingletOnSingl_Const = new CYVETO.AvisME.PodvojneUcetnictvi.cUcObdobiSingletOnSingl();
                cUcObdobiSingletOnSingl_Const.RefreshObdobi();
            }
        }
    }
    #endregion
    #region cHlUradovaHLSingl_Proxy
    /// <summary>
    /// Proxy for cHlUradovaHLSingl with a single void forwarder.
    /// </summary>
    public class cHlUradovaHLSingl_Proxy {
        /// <summary>
        /// Forwards the cHlUradovaHL object and uid in that order. On the direct route the object
        /// is passed to a new cHlUradovaHLSingl instance.
        /// </summary>
        public static void DeleteHotline(CYVETO.MileRio.cHlUradovaHL _cHlUradovaHL, string uid) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                CallProcedure.Invoke(typeof(CYVETO.MileRio.cHlUradovaHLSingl),"DeleteHotline",new object[] {_cHlUradovaHL, uid});
            }
            else {
                CYVETO.MileRio.cHlUradovaHLSingl cHlUradovaHLSingl_Const = new CYVETO.MileRio.cHlUradovaHLSingl();
                cHlUradovaHLSingl_Const.DeleteHotline(_cHlUradovaHL, uid);
            }
        }
    }
    #endregion
    #region cParametryObjectSingl_Proxy
    /// <summary>
    /// Proxies for cParametryObjectSingl. Both DejHodnotu overloads take only strings, so on the
    /// Invoke route nothing but the item count separates them: five items for the first and four
    /// for the second.
    /// </summary>
    public class cParametryObjectSingl_Proxy {
        /// <summary>
        /// Five strings in this order: cParametryKlic, cModul_id, cObject_id, cObject_name,
        /// session_id. Because all share one type, a reordering in either branch would compile
        /// unnoticed.
        /// </summary>
        public static string DejHodnotu(string cParametryKlic, string cModul_id, string cObject_id, string cObject_name, string session_id) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (string)CallProcedure.Invoke(typeof(CYVETO.Sys.Parametry.cParametryObjectSingl),"DejHodnotu",new object[] {cParametryKlic, cModul_id, cObject_id, cObject_name, session_id});
            }
            else {
                CYVETO.Sys.Parametry.cParametryObjectSingl cParametryObjectSingl_Const = new CYVETO.Sys.Parametry.cParametryObjectSingl();
                return cParametryObjectSingl_Const.DejHodnotu(cParametryKlic, cModul_id, cObject_id, cObject_name, session_id);
            }
        }
        /// <summary>
        /// Four-string overload that starts with cParametry_id in place of cParametryKlic and
        /// cModul_id. The remaining three strings follow in the same order as in the five-string
        /// overload.
        /// </summary>
        public static string DejHodnotu(string cParametry_id, string cObject_id, string cObject_name, string session_id) {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                return (string)CallProcedure.Invoke(typeof(CYVETO.Sys.Parametry.cParametryObjectSingl),"DejHodnotu",new object[] {cParametry_id, cObject_id, cObject_name, session_id});
            }
            else {
                CYVETO.Sys.Parametry.cParametryObjectSingl cParametryObjectSingl_Const = new CYVETO.Sys.Parametry.cParametryObjectSingl();
                return cParametryObjectSingl_Const.DejHodnotu(cParametry_id, cObject_id, cObject_name, session_id);
            }
        }
    }
    #endregion
    #region StateServerSingle_Proxy
    /// <summary>
    /// Proxy for StateServerSingle with a single parameterless forwarder.
    /// </summary>
    public class StateServerSingle_Proxy {
        public static void VymazStateServer() {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy) {
                // Invoke receives an empty object array, matching the parameterless target method.
                CallProcedure.Invoke(typeof(CYVETO.Sys.StateServerSingle),"VymazStateServer",new object[] {});
            }
            else {
                CYVETO.Sys.StateServerSingle StateServerSingle_Const = new CYVETO.Sys.StateServerSingle();
                StateServerSingle_Const.VymazStateServer();
            }
        }
    }
    #endregion
}
#endregion

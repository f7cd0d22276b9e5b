/*
 * Static forwarding layer for the attachment and file operations of
 * CYVETOFileManagementSystemSingle. When AvTrace.OnlyOneProxy is true, each call goes through
 * CallProcedure.Invoke with the target type, the method name as a string and an object array of
 * the arguments, and the result is cast back. Otherwise a new CYVETOFileManagementSystemSingle is
 * created for each call and the method is invoked directly. The name strings and array contents
 * have to be kept in line with the target signatures by hand.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio.Parametry;
using CYVETO.MileRio;

namespace CYVETO.Sys.FileManagementSystem
{
    public class CYVETOFileManagementSystemSingle_Proxy
    {
        /// <summary>
        /// Optional parameters get their defaults at the call site, so addNamePrefix is always
        /// present in the array, as null when the caller omits it.
        /// </summary>
        public static void SetInvalidateForAllDocuments(List<System.Guid> cFMSSouborVDB_ids, bool validate, DBGuid sessionId, string addNamePrefix = null) { if (AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(CYVETOFileManagementSystemSingle), "SetInvalidateForAllDocuments", new object[] { cFMSSouborVDB_ids, validate, sessionId, addNamePrefix }, null); } else { CYVETOFileManagementSystemSingle a = new CYVETOFileManagementSystemSingle(); a.SetInvalidateForAllDocuments(cFMSSouborVDB_ids, validate, sessionId, addNamePrefix); } }
        /// <summary>
        /// pouzePlatne defaults to false and is passed explicitly in both branches; the routed
        /// result is cast to List of cFMSSouborVDBAgendaP2O.
        /// </summary>
        public static List<cFMSSouborVDBAgendaP2O> GetAttachmentsInfoOnly(DBGuid cObject_id, DBGuid sessionId, bool pouzePlatne = false) { if (AvTrace.OnlyOneProxy) { return (List<cFMSSouborVDBAgendaP2O>)CallProcedure.Invoke(typeof(CYVETOFileManagementSystemSingle), "GetAttachmentsInfoOnly", new object[] { cObject_id, sessionId, pouzePlatne }, null); } else { CYVETOFileManagementSystemSingle a = new CYVETOFileManagementSystemSingle(); return a.GetAttachmentsInfoOnly(cObject_id, sessionId, pouzePlatne); } }
        /// <summary>
        /// Takes the same arguments as the info-only variant but casts to List of cFMSSouborVDB. If
        /// the two name strings were swapped, the cast would fail at runtime with
        /// InvalidCastException.
        /// </summary>
        public static List<cFMSSouborVDB> GetLoadedAttachments(DBGuid cObject_id, DBGuid sessionId, bool pouzePlatne = false) { if (AvTrace.OnlyOneProxy) { return (List<cFMSSouborVDB>)CallProcedure.Invoke(typeof(CYVETOFileManagementSystemSingle), "GetLoadedAttachments", new object[] { cObject_id, sessionId, pouzePlatne }, null); } else { CYVETOFileManagementSystemSingle a = new CYVETOFileManagementSystemSingle(); return a.GetLoadedAttachments(cObject_id, sessionId, pouzePlatne); } }
        /// <summary>
        /// The int result is unboxed, so a null from Invoke throws instead of yielding zero.
        /// </summary>
        public static int DeleteAllAttachments(DBGuid cObject_id, DBGuid sessionId) { if (AvTrace.OnlyOneProxy) { return (int)CallProcedure.Invoke(typeof(CYVETOFileManagementSystemSingle), "DeleteAllAttachments", new object[] { cObject_id, sessionId }, null); } else { CYVETOFileManagementSystemSingle a = new CYVETOFileManagementSystemSingle(); return a.DeleteAllAttachments(cObject_id, sessionId); } }
        /// <summary>
        /// platnostOd and platnostDo are passed in that order; both are DBDateTime, so swapping
        /// them would compile silently.
        /// </summary>
        public static void SetValidity(DBGuid cFMSSouborVDB_id, DBDateTime platnostOd, DBDateTime platnostDo, DBGuid sessionId) { if (AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(CYVETOFileManagementSystemSingle), "SetValidity", new object[] { cFMSSouborVDB_id, platnostOd, platnostDo, sessionId }, null); } else { CYVETOFileManagementSystemSingle a = new CYVETOFileManagementSystemSingle(); a.SetValidity(cFMSSouborVDB_id, platnostOd, platnostDo, sessionId); } }
        public static void SaveFiles(IOneFileTransportObject _baseObject) { if (AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(CYVETOFileManagementSystemSingle), "SaveFiles", new object[] { _baseObject }, null); } else { CYVETOFileManagementSystemSingle a = new CYVETOFileManagementSystemSingle(); a.SaveFiles(_baseObject); } }
        /// <summary>
        /// The routed result is cast to string, so a null result passes through as null.
        /// </summary>
        public static string SaveFile(SmallBaseObject _base, OneFile _file) { if (AvTrace.OnlyOneProxy) { return (string)CallProcedure.Invoke(typeof(CYVETOFileManagementSystemSingle), "SaveFile", new object[] { _base, _file }, null); } else { CYVETOFileManagementSystemSingle a = new CYVETOFileManagementSystemSingle(); return a.SaveFile(_base, _file); } }
        /// <summary>
        /// Pouze pokud stary soubor byl smazan. Jinak se prida v seznamu soucasnych nove.
        /// </summary>
        public static void OverrideExistingFile(SmallBaseObject _base, string _existingID, OneFile _file) { if (AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(CYVETOFileManagementSystemSingle), "OverrideExistingFile", new object[] { _base, _existingID, _file }, null); } else { CYVETOFileManagementSystemSingle a = new CYVETOFileManagementSystemSingle(); a.OverrideExistingFile(_base, _existingID, _file); } }
        /// <summary>
        /// Takes the same two arguments as SaveFile but returns nothing.
        /// </summary>
        public static void SaveNewOrOverrideExistingFile(SmallBaseObject _base, OneFile _file) { if (AvTrace.OnlyOneProxy) { CallProcedure.Invoke(typeof(CYVETOFileManagementSystemSingle), "SaveNewOrOverrideExistingFile", new object[] { _base, _file }, null); } else { CYVETOFileManagementSystemSingle a = new CYVETOFileManagementSystemSingle(); a.SaveNewOrOverrideExistingFile(_base, _file); } }
    }
}

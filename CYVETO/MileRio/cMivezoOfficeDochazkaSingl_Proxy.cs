/*
 * Forwards attendance operations to cMivezoOfficeDochazkaSingl: an overlap check, a report filled
 * into a CYVETOWorkbook, and saving a record. Each method chooses between CallProcedure.Invoke by
 * name, when AvTrace.OnlyOneProxy is set, and a direct call on a new instance.
 */
using System;
using System.Collections.Generic;
using System.Activities;
using CYVETO.Sys;
using CYVETO.AvisME.Mivezo;
using CYVETO.MileRio.Excel;

namespace CYVETO.MileRio
{
    public class cMivezoOfficeDochazkaSingl_Proxy
    {
        public static bool KontrolaPrekryvaniCasu(DBGuid sessionId, DateTime datumOd, DateTime datumDo, DBGuid zamestnanec_id, bool pracovni, DBGuid idZaznamu, bool jeDovolenka)
        {
            // The seven arguments, DateTime and bool values among them, are boxed into the array.
            // A null DBGuid is accepted by CallProcedure for any parameter, and the bool result is
            // unboxed by the cast.
            if (AvTrace.OnlyOneProxy)
                return (bool)CallProcedure.Invoke(typeof(cMivezoOfficeDochazkaSingl), "KontrolaPrekryvaniCasu", new object[] { sessionId, datumOd, datumDo, zamestnanec_id, pracovni, idZaznamu, jeDovolenka }, null);
            else
            {
                cMivezoOfficeDochazkaSingl cls = new cMivezoOfficeDochazkaSingl();
                return cls.KontrolaPrekryvaniCasu(sessionId, datumOd, datumDo, zamestnanec_id, pracovni, idZaznamu, jeDovolenka);
            }
        }

        /// <summary>
        /// Zjištìní dat do sestavy docházky
        /// </summary>
        public static CYVETOWorkbook SestavaDochazka(DBGuid sessionId, CYVETOWorkbook workbook, string mesicString, string rokString, cMivezoOfficeDochazka.TypSestavy typSestavy)
        {
            // The enum typSestavy is boxed and matched by type against the
            // cMivezoOfficeDochazka.TypSestavy parameter.
            if (AvTrace.OnlyOneProxy)
                return (CYVETOWorkbook)CallProcedure.Invoke(typeof(cMivezoOfficeDochazkaSingl), "SestavaDochazka", new object[] { sessionId, workbook, mesicString, rokString, typSestavy },null);
            else
            {
                cMivezoOfficeDochazkaSingl cls = new cMivezoOfficeDochazkaSingl();
                return cls.SestavaDochazka(sessionId, workbook, mesicString, rokString, typSestavy);
            }
        }

        public static List<string> UlozDochazku(DBGuid sessionId, cMivezoOfficeDochazka busObject, bool isEdit)
        {
            // The result is cast directly to List<string>, so the called method must return that
            // list type or null.
            if (AvTrace.OnlyOneProxy)
                return (List<string>)CallProcedure.Invoke(typeof(cMivezoOfficeDochazkaSingl), "UlozDochazku", new object[] { sessionId, busObject, isEdit }, null);
            else
            {
                cMivezoOfficeDochazkaSingl cls = new cMivezoOfficeDochazkaSingl();
                return cls.UlozDochazku(sessionId, busObject, isEdit);
            }
        }
    }
}

/*
 * Keeps a process-wide list of running agenda tests, looked up by session id, and saves a test
 * protocol detail together with its parameter and form values. The list is created lazily, and
 * adds and removes lock on the type object of List<cSVTestProtokolDetail>.
 * RemoveFinishedAgendaTest finds the entry through GetTestAgenda before removing it, and reports a
 * user error when the id is null or has no entry. UlozProtokolDetail saves the detail first,
 * because its returned id links the parameter and each form value before they are saved.
 */
using System;
using System.Collections.Generic;
using CYVETO.AvisME.GlobalniCiselniky;
using CYVETO.MileRio.Attribute;

namespace CYVETO.MileRio
{
    [ServerSide(ServerMode.SharedInstance)]
    internal class AkceptTestUtilsSingl : cBaseForSingl
    {
        /// <summary>
        /// Static, so every instance of this class in the process shares one list.
        /// </summary>
        private static List<cSVTestProtokolDetail> listTestAgend;

        public AkceptTestUtilsSingl()
        {
        }

        /// <summary>
        /// //Interně zpristupnene listTestAgend
        /// </summary>
        private List<cSVTestProtokolDetail> ListTestAgend
        {
            get
            {
                // The outer check skips the lock once the list exists; the inner check stops a
                // second list from being made when two threads pass the outer check together.
                if (listTestAgend == null)
                    lock (typeof(List<cSVTestProtokolDetail>))
                    {
                        if (listTestAgend == null)
                            listTestAgend = new List<cSVTestProtokolDetail>();

                    }

                return listTestAgend;
            }
        }

        /// <summary>
        /// zabezpeci transakci pro ulozeni protokolu, aby se ulozil kompletni protokol nebo zadny jeho cast.
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="testProtokolDetail"></param>
        /// <param name="protokolParametr"></param>
        /// <param name="protokolHodnotyFormulare"></param>
        [MethodSingl]
        public void UlozProtokolDetail(DBGuid sessionId, cSVTestProtokolDetail testProtokolDetail,
                                        cSVProtokolParametr protokolParametr,
                                        List<cSVProtokolFormularHodnota> protokolHodnotyFormulare)
        {
            testProtokolDetail.BeginTransaction();
            try
            {
                // The id returned here is cast to DBGuid below to tie each child record to this
                // detail.
                string idDetail = testProtokolDetail.ClientSave();

                if (protokolParametr != null)
                {
                    protokolParametr.CSVTestProtokolDetail_id = (DBGuid)idDetail;
                    protokolParametr.ClientSave();
                }

                if (protokolHodnotyFormulare != null)
                {
                    foreach (cSVProtokolFormularHodnota fh in protokolHodnotyFormulare)
                    {
                        fh.CSVTestProtokolDetail_id = (DBGuid)idDetail;
                        fh.ClientSave();
                    }
                }

                testProtokolDetail.CommitTransaction();
            }
            catch (Exception)
            {
                // A failure in any of the saves undoes them all on the detail's transaction, then
                // rethrows the original exception.
                testProtokolDetail.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// ziskani instance testu v aktualne bezici aplikaci
        /// </summary>
        /// <param name="sId"></param>
        /// <returns></returns>
        [MethodSingl]
        public cSVTestProtokolDetail GetTestAgenda(DBGuid sId)
        {
            cSVTestProtokolDetail result;
            // Find returns the first entry with this session id, or null when none matches.
            result = ListTestAgend.Find(ta => ta.SessionId == sId);
            return result;
        }

        /// <summary>
        /// přidání agendy do seznamu aktuálne bezících testů agend
        /// </summary>
        /// <param name="testAgendaProtokolDetail"></param>
        /// <returns></returns>
        [MethodSingl]
        public cSVTestProtokolDetail AddRuningAgendaTest(cSVTestProtokolDetail testAgendaProtokolDetail)
        {
            lock (typeof(List<cSVTestProtokolDetail>))
            {
                ListTestAgend.Add(testAgendaProtokolDetail);
            }

            // Returns the same instance that was passed in.
            return testAgendaProtokolDetail;
        }



        /// <summary>
        /// odstranení agendy ze seznamu aktuálne bezících testů agend
        /// </summary>
        /// <param name="sId"></param>
        [MethodSingl]
        public void RemoveFinishedAgendaTest(DBGuid sId)
        {
            // A null id is detected by comparing with a DBGuid converted from a null string.
            if (sId != (DBGuid)(string)null)
            {
                cSVTestProtokolDetail existingSVTestProtokolDetail = GetTestAgenda(sId);
                if (existingSVTestProtokolDetail != null)
                {
                    lock (typeof(List<cSVTestProtokolDetail>))
                    {
                        ListTestAgend.Remove(existingSVTestProtokolDetail);
                    }
                }
                else
                {
                    // Nothing is removed in this case; the error goes to UserErrors.
                    CYVETO.MileRio.CYVETOError.UserErrors(new Exception("Testovana agenda nebyla nalezena v seznamu testovanych agend."));
                }
            }
            else
            {
                CYVETO.MileRio.CYVETOError.UserErrors(new Exception("RemoveFinishedAgendaTest musi mit nastaveny oba parametry."));
            }
        }


    }
}

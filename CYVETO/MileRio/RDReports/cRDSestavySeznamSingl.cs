/*
 * Saves and deletes list definitions taken from a report listing, each inside a transaction opened
 * on the passed definition. On save, a new definition gets an order number that follows the
 * highest one already stored for the same list, and that number also becomes its report code when
 * it is linked to a report definition.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio.Interfaces;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.CYVETODataProviders;
using System.Windows;
using CYVETO.MileRio.CYVETODataProviders.Utils;
using System.Windows.Forms.Design;
using System.Linq;
using CYVETO.MileRio.Interfaces.Reports;
using System.Net.Mail;
using CYVETO.MileRio;
using System.Windows.Documents;
using System.Windows.Forms;


namespace CYVETO.MileRio.RDReports
{
    /// <summary>
    /// Třída pro uložení hodnot seznamu z výpisu 
    /// </summary>
    [ServerSide(ServerMode.ServerOfSingl)]
    class cRDSestavySeznamSingl : cBaseForSingl
    {
        /// <summary>
        /// Uložení definice seznamu z výpisu 
        /// </summary>
        /// <param name="_cRDSestavySeznam">definice seznamu z výpisu</param>
        /// <returns>ID</returns>
        [MethodSingl]
        public string Save(cRDSestavySeznam _cRDSestavySeznam)
        {
            // A new definition in an empty list gets this starting order; otherwise the order is
            // computed below.
            string maksPoradi = "0001";

            try
            {
                // zjištění maximálního poøadí
                if (_cRDSestavySeznam.jeToNovyObjekt)
                {
                    var rdSestavySeznamsWithCSestava_id = cRDSestavySeznam.LoadToList(_cRDSestavySeznam.SessionId, " cSestavySeznam_id = '" + _cRDSestavySeznam.CSestavySeznam_id.ToString() + "'", null);
                    if (rdSestavySeznamsWithCSestava_id.Count > 0)
                    {
                        // The maximum is taken by comparing the strings, then it is parsed,
                        // incremented and padded to three digits, so "007" becomes "008".
                        maksPoradi = rdSestavySeznamsWithCSestava_id.Max(p => p.Poradi.ToString());
                        maksPoradi = (Int32.Parse(maksPoradi) + 1).ToString().PadLeft(3, '0');
                    }
                }

                _cRDSestavySeznam.BeginTransaction();

                if (_cRDSestavySeznam.jeToNovyObjekt)
                {
                    // The report code is overwritten with the order only when the definition is
                    // linked to a report definition.
                    if (!_cRDSestavySeznam.CRDReportDefinition_id.IsNull)
                        _cRDSestavySeznam.KodSestavy = maksPoradi;
                    _cRDSestavySeznam.Poradi = maksPoradi;
                }
                _cRDSestavySeznam.ServerSave();

                _cRDSestavySeznam.CommitTransaction();
            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back and the exception is passed on to the
                // caller.
                _cRDSestavySeznam.RollbackTransaction();
                throw;
            }

            return _cRDSestavySeznam.ID;
        }

        /// <summary>
        /// Smazání požadovaných definicí seznamu z výpisu
        /// </summary>
        /// <param name="_cRDSestavySeznam">Iniciátor pro správu sql dotazů</param>
        /// <param name="nodesToDelete">Seznam definic IDček zkazu</param>
        [MethodSingl]
        public void Delete(cRDSestavySeznam _cRDSestavySeznam, List<string> nodesToDelete)
        {
            // The definitions are selected by the IDs in the list; the passed definition only
            // supplies the session and carries the transaction.
            List<cRDSestavySeznam> cRDSestavySeznams = cRDSestavySeznam.LoadToList(_cRDSestavySeznam.SessionId, HL => nodesToDelete.Contains(HL.ID), null);
            {
                
                try
                {
                    _cRDSestavySeznam.BeginTransaction();
                    
                    // smazat mùžeš jednotlivì nebo všechny naráz

                    cRDSestavySeznams.ForEach(__cRDSestavySeznam =>
                    {
                        // Each definition is deleted permanently inside the shared transaction, so
                        // one failed delete undoes them all; an empty list just commits.
                        __cRDSestavySeznam.ServerHardDelete();
                    });
                    

                    _cRDSestavySeznam.CommitTransaction();

                }
                catch (Exception ex)
                {
                    _cRDSestavySeznam.RollbackTransaction();
                    throw;
                }


            }
            
        }
    }
}

/*
 * Saves a report definition style and its sections inside one transaction begun on the style
 * object, and returns the style's ID. The style is saved first so that its ID can be stamped on
 * each section before that section is saved. Any failure rolls the transaction back and rethrows
 * the exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CYVETO.MileRio.Attribute;

namespace CYVETO.MileRio.RDReports
{
    [ServerSideAttribute(ServerMode.Singl)]
    class cRDReportDefinitionStyleSingle : cBaseForSingl
    {
        #region Service

        #region Save

        #region  CRDReportDefinitionStyle

        /// <summary>
        /// Save cRDReportDefinitionStyle
        /// </summary>
        [MethodSinglAttribute]
        public string SaveStyle(cRDReportDefinitionStyle _cRDReportDefinitionStyle, List<cRDReportDefinitionStyleSection> _cRDReportDefinitionStyleSection)
        {
            string _cRDReportDefinitionStyle_Id = _cRDReportDefinitionStyle.ID;
            try
            {
                _cRDReportDefinitionStyle.BeginTransaction();
                _cRDReportDefinitionStyle.ServerSave();
                // The ID is read again after ServerSave, so the sections and the return value get
                // the ID the style holds after saving. An empty section list saves only the style.
                _cRDReportDefinitionStyle_Id = _cRDReportDefinitionStyle.ID;
                _cRDReportDefinitionStyleSection.ForEach(s => { s.CRDReportDefinitionStyle_id = (DBGuid)_cRDReportDefinitionStyle_Id; s.ServerSave(); });
                _cRDReportDefinitionStyle.CommitTransaction();
            }
            catch (Exception)
            {
                // throw; rethrows the original exception with its stack trace once the rollback is
                // done.
                _cRDReportDefinitionStyle.RollbackTransaction();
                throw;
            }
            return _cRDReportDefinitionStyle_Id;
        }

        #endregion

        #endregion

        #endregion
    }
}

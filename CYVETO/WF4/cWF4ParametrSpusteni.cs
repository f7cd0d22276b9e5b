/*
 * A serializable holder for a workflow start parameter. It carries the main object's identifier as
 * a string and an agenda Guid, each exposed through a plain get/set property with no checks.
 */
using CYVETO.MileRio;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.MileRio.Attribute;

using System;
using System.Data.SqlClient;

namespace CYVETO.WF4
{
    [Serializable]
    public class cWF4ParametrSpusteni
    {
        #region database fields

        /// <summary>
        /// This is null until it is assigned, and the setter accepts any value.
        /// </summary>
        private string _HlavniObjektID;
        private Guid _CAgenda_id;

        #endregion

        #region properties

        public string HlavniObjektID
        {
            get { return _HlavniObjektID; }
            set { _HlavniObjektID = value; }
        }

        public Guid CAgenda_id
        {
            get { return _CAgenda_id; }
            set { _CAgenda_id = value; }
        }
        #endregion
    }
}

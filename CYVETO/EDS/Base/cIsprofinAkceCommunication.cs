using System;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using CYVETO.EDS.Base;

using AttrSys = CYVETO.Sys;

namespace CYVETO.EDS.Base
{
	/// <summary>
    /// Trida, od ktere dedi vsechny stromy na 1. a 2. urovni.
	/// </summary>
    [Serializable()]
    public class cIsprofinAkceCommunication: cIsprofinCommunication
	{
		/// <summary>
		/// The parameterless constructor is protected, so outside code must supply a session id.
		/// </summary>
		protected cIsprofinAkceCommunication()
		{
		}

        /// <summary>
        /// Konstruktor pro vytvoření nového objektu
        /// </summary>
        /// <param name="sId">ID session</param>
        public cIsprofinAkceCommunication(DBGuid sId) : base(sId)
        {
        }
	}
}

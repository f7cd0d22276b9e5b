/*
 * Keeps every map and name from AgendaProjektGen and changes only which form edits a project
 * record.
 */
using System;

using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;
using CYVETO.EDS.Base;
namespace CYVETO.EDS.Akce
{
    public class AgendaProjekt : AgendaProjektGen
    {
        #region COnstructor
        /// <summary>
        /// Only the definition-based base constructor is exposed, so this class can't be built for
        /// a sub-agenda.
        /// </summary>
        public AgendaProjekt(IDefiniceAgendy agenda)
            : base(agenda)
        { }
        #endregion Constructor

        #region Virtual members
        
        #region Get maps

        #endregion

        /// <summary>
        /// Opens records in frmProjekt rather than the generated frmProjektTest.
        /// </summary>
        public override Type GetTypeOfEditForm()
        {
            return typeof(frmProjekt);
        }
        #endregion Virtual members


        
        
    }
}

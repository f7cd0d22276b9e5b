/*
 * Creates a form from the "caHTHotline" assembly by reflection, passing the agenda to its
 * constructor, shows it prefilled with the given subject and description, and saves the file under
 * the object the form returns.
 */
using CYVETO.DMS;
using CYVETO.MileRio;
using CYVETO.Sys.FileManagementSystem;
using System;
using System.Reflection;
using System.Runtime.Remoting;

namespace CYVETO.Sys.Error
{
    public static class frmHLUradovaHlHandler
    {
        public static void ZobrazHLUradovaHlForm(PraAgenda agenda, string predmet, string popis, string file)
        {
            ObjectHandle objHandle;

            objHandle = Activator.CreateInstance("caHTHotline", "CYVETO.AvisME.HTHotline.frmHLUradovaHl",
                false, BindingFlags.CreateInstance, null, new object[1] { agenda }, null, null);

            // The cast throws InvalidCastException if the created type does not implement
            // IfrmHLUradovaHl.
            IfrmHLUradovaHl ifrm = (IfrmHLUradovaHl)objHandle.Unwrap();
            SmallBaseObject so = ifrm.ZobrazFormularSNastavenimProError(predmet, popis);
            CYVETOFileManagementSystem.SaveNewFile(so, OneFile.ParseFile(file));
        }
    }

}

/*
 * Builds an ICDMSFormFile by loading caDMS.dll at run time and instantiating a named type from it.
 */
using System;
using System.Reflection;

namespace CYVETO.Prizpusobeni
{
    public static class cDMSFormFileFactory
    {
        public static ICDMSFormFile GetCDMSFormFileInstance()
        {
            Assembly asm = Assembly.LoadFrom("caDMS.dll");
            Type frm = asm.GetType("CYVETO.AvisME.DMS.frmDMSDokumentMetadata");
            // Needs a public parameterless constructor; a missing type name yields null, making
            // CreateInstance throw.
            ICDMSFormFile tmpInstance = (ICDMSFormFile)Activator.CreateInstance(frm);
            return tmpInstance;
        }
    }
}

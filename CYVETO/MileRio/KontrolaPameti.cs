using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms.Integration;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Memory checks: the allocated memory of the process, a table of live objects (a window writes itself
    /// in when it opens and out when it is disposed, so the table shows what was not released) and disposing.
    /// </summary>
    public static class KontrolaPameti
    {
        private static readonly Dictionary<string, string> tabulkaObjektu = new Dictionary<string, string>();

        /// <summary>Bytes allocated by the managed heap (after a collection).</summary>
        public static long GetAlocatedMemorySize()
        {
            return GC.GetTotalMemory(true);
        }

        public static void ZapisObjektDoTabulky(string guid, string popis)
        {
            lock (tabulkaObjektu)
                tabulkaObjektu[guid] = popis;
        }

        public static void OdmazniObjektZTabulky(string guid)
        {
            lock (tabulkaObjektu)
                tabulkaObjektu.Remove(guid);
        }

        public static void DisposeNotNull(IDisposable objekt)
        {
            if (objekt != null)
                objekt.Dispose();
        }

        /// <summary>Disposes the object when it is IDisposable; an error while disposing is swallowed.</summary>
        public static void TryToDisposeNotNull(object objekt)
        {
            try
            {
                DisposeNotNull(objekt as IDisposable);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Disposes the WinForms hosts in the logical tree of a WPF element (they hold WinForms controls).</summary>
        public static void DisposeWindowsFormHosts(DependencyObject prvek)
        {
            if (prvek == null)
                return;
            foreach (object dite in LogicalTreeHelper.GetChildren(prvek))
                if (dite is DependencyObject)
                    DisposeWindowsFormHosts((DependencyObject)dite);
            if (prvek is WindowsFormsHost)
                ((WindowsFormsHost)prvek).Dispose();
        }
    }
}

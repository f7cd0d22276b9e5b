using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.MileRio
{
    /// <summary>
    /// rozhraní k uvolňování CYVETOFormProHost - je potřeba to udělat rekurzivně
    /// </summary>
    public interface IDisposeWindowsFormHosts
    {
        /// <summary>
        /// Each host has to release its nested hosts as well, since the release is recursive.
        /// </summary>
        void DisposeWindowsFormHosts();
    }

    public interface IMemoryTestFormProAgendu : IFormProAgendu
    {
        /// <summary>
        /// Closes the agenda by its id; this supports memory testing.
        /// </summary>
        void MTZavriAgendu(string idAgendy);
    }
}

/*
 * Specializes ObecnyCiselnikWhere by giving its constructor two CiselnikStrediskoRO objects.
 */
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.CiselnikyWhere
{
    public class CiselnikStredisekROWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// The two arguments are separate new instances, not one shared object.
        /// </summary>
        public CiselnikStredisekROWhere() : base(new CiselnikStrediskoRO(), new CiselnikStrediskoRO()) { }
    }
}

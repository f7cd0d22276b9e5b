using System;

namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Name of a control in the MDA class map ("Knihovna:Trida"); UtilsMapaTrid reads it from every type
    /// of a library. A type may carry more names.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class MDANameAttribute : Attribute
    {
        public MDANameAttribute(string mdaName)
        {
            MDAName = mdaName;
        }

        public string MDAName { get; private set; }
    }
}

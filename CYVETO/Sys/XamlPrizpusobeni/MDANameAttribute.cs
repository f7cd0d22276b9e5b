using System;

namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Jméno třídy v mapě tříd MDA ("Knihovna:Trida"), podle kterého UtilsMapaTrid najde typ.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class MDANameAttribute : System.Attribute
    {
        public MDANameAttribute(string mdaName)
        {
            MDAName = mdaName;
        }

        public string MDAName { get; private set; }
    }
}

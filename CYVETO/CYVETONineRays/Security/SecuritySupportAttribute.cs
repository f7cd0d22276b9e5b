using System;

namespace CYVETO.CYVETONineRays.Security
{
    /// <summary>
    /// Marks a client proxy class for the security support of the build ([SecuritySupport("ano", false)] on
    /// the BP_LIB proxies): whether it is supported ("ano"/"ne") and a flag; nothing reads it at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class SecuritySupportAttribute : System.Attribute
    {
        public SecuritySupportAttribute(string podpora, bool priznak)
        {
            Podpora = podpora;
            Priznak = priznak;
        }

        public string Podpora { get; private set; }
        public bool Priznak { get; private set; }
    }
}

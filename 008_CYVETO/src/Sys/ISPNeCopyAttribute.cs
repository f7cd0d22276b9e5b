using System;

namespace CYVETO.Sys
{
    /// <summary>
    /// Minimal ISPNeCopyAttribute (written under the MileRio core issue; the Sys issue owns it): marks a
    /// property that copying one business object into another leaves out.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ISPNeCopyAttribute : System.Attribute
    {
    }
}

using System;

namespace CYVETO.Sys
{
    /// <summary>
    /// Vlastnost, kterou kopírování objektu ISPROFIN (cIsprofinCommunication) nepřenáší.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class ISPNeCopyAttribute : System.Attribute
    {
    }
}

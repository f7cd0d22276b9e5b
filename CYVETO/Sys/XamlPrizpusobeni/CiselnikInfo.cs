using System;
using System.Runtime.Serialization;

namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Náhradní číselník z parametru "NahradniCiselniky": původní (WinForms) typ a sestava s typem,
    /// který se vytvoří místo něj.
    /// </summary>
    [DataContract(Name = "ciselnik", Namespace = "")]
    public class CiselnikInfo
    {
        [DataMember(Order = 0)]
        public string OldType { get; set; }
        [DataMember(Order = 1)]
        public string Assembly { get; set; }
        [DataMember(Order = 2)]
        public string Type { get; set; }
    }
}

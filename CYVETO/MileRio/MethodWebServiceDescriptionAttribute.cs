using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Popis operace v kontraktu webové služby (rozhraní *_Wcf), stejný jako u MethodWebService singlu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
    public class MethodWebServiceDescriptionAttribute : System.Attribute
    {
        public string Description { get; set; }
    }
}

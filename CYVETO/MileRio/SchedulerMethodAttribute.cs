/*
 * Declares an attribute that tags one class or method with a key and a description, both fixed at
 * construction and exposed read-only; it is not inherited and may appear only once per target.
 */
using System;

namespace CYVETO.MileRio
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
    public class SchedulerMethodAttribute : System.Attribute
    {
        private string klic;
        private string popis;

        public SchedulerMethodAttribute(string klic, string popis)
        {
            this.klic = klic;
            this.popis = popis;
        }

        public string Klic
        {
            get { return klic; }
        }

        public string Popis
        {
            get { return popis; }
        }
    }

}

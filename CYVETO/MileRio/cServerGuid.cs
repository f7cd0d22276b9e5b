/*
 * Gives all instances in the process one shared identifier, created by the first constructor call
 * and returned as text.
 */
using System;

namespace CYVETO.MileRio
{
    using System;
    using CYVETO.MileRio.Attribute;

    [ServerSideAttribute(ServerMode.SingletonPerProcess)]
    internal class cServerGuid : cBaseForSingltOn
    {
        private static Guid cur_id;

        public cServerGuid()
        {
            // Guid.Empty marks the static field as not yet assigned.
            if (cur_id == Guid.Empty)
            {
                cur_id = Guid.NewGuid();
            }
        }

        [MethodSinglAttribute]
        public string GetCurrentID()
        {
            return cur_id.ToString();
        }
    }
}

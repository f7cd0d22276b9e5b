/*
 * Runs SpustScheduler through CallProcedure.Invoke with an empty argument array when
 * Sys.AvTrace.OnlyOneProxy is set, and otherwise on a new local cSchedulerSingl.
 */
namespace CYVETO.MileRio
{
    public class cSchedulerSingl_Proxy
    {
        public static void SpustScheduler()
        {
            if (Sys.AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke (typeof(cSchedulerSingl), "SpustScheduler",new  object[] {});
            }
			else
			{
                cSchedulerSingl self = new cSchedulerSingl();
                self.SpustScheduler();
			}
        }
    }
}

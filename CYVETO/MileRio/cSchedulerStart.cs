namespace CYVETO.MileRio
{
    /// <summary>
    /// Spouští na aplikačním serveru scheduler (cSchedulerSingl.SpustScheduler) každou hodinu po celý den.
    /// Inicializuje ho ServerStartup.ServerStarting.
    /// </summary>
    public static class cSchedulerStart
    {
        private static System.Timers.Timer aTimer;

        public static void Inicializuj()
        {
            if (aTimer != null)
                return;
            aTimer = new System.Timers.Timer(60 * 60 * 1000);
            aTimer.AutoReset = true;
            aTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            aTimer.Enabled = true;
        }

        private static void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                cSchedulerSingl_Proxy.SpustScheduler();
            }
            catch (System.Exception ex)
            {
                // Zaloguje exception takovy, aby se nevypinal Timer Event.
                CYVETOError.ZalogujExceptionANikdyNespadni(ex);
            }
        }
    }
}

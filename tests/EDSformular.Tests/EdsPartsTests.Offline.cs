/*
 * Checks the static cIsprofinMain helpers once AvTrace is switched to run without a database. In
 * that mode the year comes from the system clock, and the default state and currency come back as
 * fixed identifiers. A default state set through NastavDefaultStat is then what the proxy returns.
 * Each test sets the no-database flag itself before calling anything.
 */
using System;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Sys;
using Xunit;

namespace EDSformular.Tests
{
    /// <summary>
    /// cIsprofinMain bez databáze (tak běží formulář): rok z hodin, výchozí stát a měna pevné,
    /// nastavitelné jen v tomto režimu.
    /// </summary>
    public class EdsPartsOfflineTests
    {
        /// <summary>
        /// A random id. The asserted values do not change with it, because offline these calls
        /// answer from the clock and the fixed defaults.
        /// </summary>
        private static readonly DBGuid sId = new DBGuid(Guid.NewGuid());

        [Fact]
        public void RokBezDatabazeJeRokZHodin()
        {
            AvTrace.SetBezimBezDatabaze(true);
            Assert.Equal(DateTime.Now.Year, cIsprofinMain_Proxy.vratRok(sId));
        }

        [Fact]
        public void VychoziStatAMenaBezDatabaze()
        {
            AvTrace.SetBezimBezDatabaze(true);
            // The original default is kept in stat so the finally block can put it back.
            Guid stat = cIsprofinMain.VratDefaultStat(sId);
            Assert.Equal(new Guid("ea030461-5d41-43cd-954c-66c5323952dd"), stat);
            Assert.Equal(new Guid("0023606f-e733-414a-82da-4cb7156e818b"), cIsprofinMain.VratDefaultMena(sId));

            Guid jiny = Guid.NewGuid();
            cIsprofinMain.NastavDefaultStat(jiny);
            try
            {
                // The proxy sees the value just set, so the setter and the proxy share one static
                // default.
                Assert.Equal(jiny, cIsprofinMain_Proxy.vratDefaultStat(sId));
            }
            finally
            {
                // Restoring in finally keeps the shared static default fixed for other tests even
                // when the assert above fails.
                cIsprofinMain.NastavDefaultStat(stat);
            }
        }
    }
}

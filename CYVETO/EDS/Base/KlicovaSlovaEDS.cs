namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Every value is set explicitly, with gaps, so adding a member never shifts existing numbers
    /// and any stored number keeps its meaning.
    /// </summary>
    public enum KlicovaSlovaEDS
    {
        /// <summary>
        /// Datum exportu
        /// </summary>
        DatumExportu = 0,

        /// <summary>
        /// Verze formátu dat
        /// </summary>
        Verze = 1,

        /// <summary>
        /// Datum, kdy má být dáta expirované
        /// </summary>
        DatumExpirace = 2,

        /// <summary>
        /// Obsah balíčku dat
        /// </summary>
        Obsah = 3,

        /// <summary>
        /// Dotacni titul
        /// </summary>
        DotacniTitul = 10,

        /// <summary>
        /// Projekt
        /// </summary>
        Projekt = 11,

        /// <summary>
        /// Projekt pro export klicu
        /// </summary>
        ProjektExport = 12,

        /// <summary>
        /// Čerpáné projekty pro export klíču
        /// </summary>
        ProjektCerpaniExport = 14,

        /// <summary>
        /// Čerpání projektu
        /// </summary>
        ProjektCerpani = 15,

        /// <summary>
        /// Výchozí měna v projektu
        /// </summary>
        DefaultMena_ID = 20,

        /// <summary>
        /// Výchozí stát v projektu
        /// </summary>
        DefaultStat_ID = 21,

        /// <summary>
        /// Minimální rok pro činnosti
        /// </summary>
        minRok = 31,

        /// <summary>
        /// Maximální rok pro činnosti
        /// </summary>
        maxRok = 32,

        /// <summary>
        /// Values 64 to 67 mark the mandatory sections; unlike the members above, they carry no
        /// summaries.
        /// </summary>
        PovinnostBilance = 64,
        PovinnostHarmonogram = 65,
        PovinnostParametry = 66,
        PovinnostIndikatory = 67,
        projektEDS = 128
    }
}

namespace CYVETO.MileRio
{
    /// <summary>
    /// Rozhraní pro zmenu DLL knihovny při preklikávání na definiciAgendy
    /// </summary>
    public interface IDifferentCallProcedure
    {
        /// <summary>
        ///  vrací CallProcedure - <see cref="CallProcedure" />
        /// </summary>
        CallProcedure GetDifferentCallProcedure();
    }
}

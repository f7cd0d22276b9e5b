namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Definice filtru seznamu (sloupce, jejich typy a výraz filtru), kterou seznam předává formuláři filtru.
    /// Lehký seznam (LightSeznamSCudly) žádnou nemá, proto zde zatím jen typ.
    /// </summary>
    public class cDefiniceFiltru
    {
    }
}

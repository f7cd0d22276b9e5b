namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Parametry, se kterými se spouští agenda (z číselníku nebo ze seznamu agend); volající jej předávají dál.
    /// </summary>
    public class DefiniceParametruProAgendu
    {
    }
}

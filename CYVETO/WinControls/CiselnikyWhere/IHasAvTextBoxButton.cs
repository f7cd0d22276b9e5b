namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru s vloženým polem s tlačítkem (výčet hodnot); Clean je odebere a uvolní, když filtr prvek zahazuje.
    /// </summary>
    public interface IHasAvTextBoxButton
    {
        void Clean();
    }
}

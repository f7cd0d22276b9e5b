namespace CYVETO.MileRio
{
    /// <summary>
    /// Rozhraní k načítání a ukládání nastavení do XML souboru
    /// </summary>
    public interface IOptionToXML
    {
        /// <summary>
        /// uložení nastavení do XML souboru
        /// </summary>
        void SaveOptionToXML();

        /// <summary>
        /// načtení nastavení z XML souboru
        /// </summary>
        void ReadOptionFromXML();
    }
}

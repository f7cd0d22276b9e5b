namespace CYVETO.MileRio
{
    /// <summary>
    /// Rozhraní k načítání a ukládání nastavení do XML souboru
    /// </summary>
    public interface IOptionToXMLParam
    {
        /// <summary>
        /// uložení nastavení do XML souboru
        /// </summary>
        /// <param name="UID">UID nastavení</param>
        void SaveOptionToXML(string UID);

        /// <summary>
        /// načtení nastavení z XML souboru
        /// </summary>
        /// <param name="UID">UID nastavení</param>
        void ReadOptionFromXML(string UID);
    }
}

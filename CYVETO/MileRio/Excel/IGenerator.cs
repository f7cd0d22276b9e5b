namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// základní interface pro generování exelu
    /// </summary>
    public interface IGenerator
    {
        /// <summary>
        /// akce pro prvotní vygenerování exelu a jeho uložení
        /// </summary>
        /// <param name="workbook">workbook</param>
        /// <param name="file">cesta k souboru</param>
        /// <param name="isVisible">true - je exel viditelný; false exel není viditelný, nutno v některých situacích (generování hromadné)</param>
        void EncodeAndSave(CYVETOWorkbook workbook, string file, bool isVisible);
        /// <summary>
        /// operace pro dekódování exelu, např. hromadná úprava
        /// </summary>
        /// <param name="w">enkódovaný exel ze serveru</param>
        /// <returns>dekódován exel - nastavení jednotlivých hodnot</returns>
        CYVETOWorkbook Decode(CYVETOWorkbook w);
    }
}

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Nejmenší verze pro cCallWebService (zapisuje ji "sending"): obchodní objekt formuláře doplní jeho vlastník.
    /// </summary>
    public partial class cProjekt
    {
    }
}

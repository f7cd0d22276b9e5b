/*
 * Declares a void callback that takes a uid string, a probihaNacitaniDat flag and a text string.
 */
namespace CYVETO.WinControls.Agendy
{
    public delegate void ProbihaNacitaniDatDelegate(string uid, bool probihaNacitaniDat, string text);
}

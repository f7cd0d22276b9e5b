/*
 * Button that can switch itself to a "..." caption and that falls back to its control Name as
 * identifier when no UID is set, so an empty UID reads as, say, "btnOK".
 */
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Tlačítko. TriTecky dělá z tlačítka malé tlačítko "..." (výběr vedle textového pole).
    /// </summary>
    public class AvButton : Button, IUID
    {
        private bool triTecky;
        private string uid = "";

        public bool TriTecky
        {
            get { return triTecky; }
            set
            {
                triTecky = value;
                // Only true rewrites Text; setting false leaves the current caption as it is.
                if (triTecky)
                    Text = "...";
            }
        }

        public string UID
        {
            get { return string.IsNullOrEmpty(uid) ? Name : uid; }
            set { uid = value; }
        }
    }
}

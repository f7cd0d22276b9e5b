/*
 * Shows a message box only when CYVETO.Sys.AvTrace.UserType equals Vyvojar, and does nothing for
 * any other user type. The shorter overloads forward to the full one with a fixed default text and
 * a null caption.
 */
using System;
using System.Windows.Forms;

namespace System
{
    /// <summary>
    /// Chci mít možnost trace logovat u vývojářů
    /// </summary>
    public class OnlyDevelopers
    {
        public static void MessageBoxShow()
        {
            OnlyDevelopers.MessageBoxShow("A je to!", null);
        }
        public static void MessageBoxShow(object text)
        {
            OnlyDevelopers.MessageBoxShow(text, null);
        }
        public static void MessageBoxShow(object text, object caption)
        {
            try
            {
                if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.Vyvojar)
                {
                    string captionNew = "";
                    // A null or empty caption leaves the title as OnlyDevMsg alone; caption
                    // "Load", for example, gives the title "OnlyDevMsg: Load".
                    if (caption != null && caption.ToString() != null && caption.ToString() != "")
                        captionNew = ": " + caption.ToString();
                    // A null text is shown as this placeholder instead of failing on ToString.
                    string textNew = ">>> object je null <<<";
                    if (text != null)
                        textNew = text.ToString();
                    MessageBox.Show(textNew, "OnlyDevMsg" + captionNew, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                // Exceptions from the user-type check or from the dialog reach the caller
                // unchanged.
                throw;
            }
        }
    }
}

using System.Windows.Forms;

namespace CYVETO.MileRio.Mail
{
    /// <summary>
    /// Informuje uživatele o průběhu přijímání a odesílání zpráv
    /// </summary>
    /// <param name="TraceText">Popis průběhu</param>
    public delegate void TraceHandler(string TraceText);
}

using System.Windows.Forms;

namespace CYVETO.MileRio
{
    /// <summary>
    /// z jakých důvod to nemůže být UserControl, při pár testech kdy se to dělalo jako WindowsFormHost to non-stop padalo s nesmyslnou erorou
    /// </summary>
    public interface IHlavickaDokladu
    {
        /// <summary>
        /// Returns a plain Control rather than a UserControl hosted in a WindowsFormHost.
        /// </summary>
        Control GetDokladForm();
    }
}

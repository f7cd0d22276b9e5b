using System;
using System.Windows.Forms;

namespace CYVETO.EDS.Base.Interfaces
{
    /// <summary>
    /// Rozhraní poskytující text chybové zprávy.
    /// </summary>
    public interface IErrorMessage
    {
        ///<summary>
        /// Vrací text chybové zprávy pro tooltip nad vykřičníkem u nevyplněného prvku.
        /// </summary>
        String ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            // There is only a getter, so callers can read the tooltip text but cannot set it
            // through this interface.
            get;
        }
    }

    /// <summary>
    /// Rozhraní pro zobrazení nepřenesených projektů
    /// </summary>
    public interface IProjektNepreneseneShowInvoker
    {
        /// <summary>
        /// Metoda, která zobrazí neprenesene projekty
        /// </summary>
        /// <param name="ePrenos_id">id prenosu</param>
        void Invoke(String ePrenos_id);
    }
}

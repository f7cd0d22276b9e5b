using CYVETO.Sys.XamlPrizpusobeni;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CYVETO.SpolCiselniky.EM
{
    /// <summary>
    /// Ciselnik
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikKartaMajetkuHistorie")]
    public class CiselnikKartaMajetkuHistorie : CiselnikKartaMajetkuHistorieGen
    {
        /// <summary>
        /// Nacte ciselnik z databaze na zaklade inventarniho cisla
        /// </summary>
        /// <param name="_invCislo">Inventarni cislo</param>
        public void NactiInventarniCislo(int _invCislo)
        {
            this.NactiCiselnik(_invCislo);
        }

      /// <summary>
      /// Nacita  ciselnika z databaze
      /// </summary>
      /// <param name="_cKartaMajetkuHistorie_id">cKartaMajetkuHistorie_id</param>
      public void NactiKonkretniID(string _cKartaMajetkuHistorie_id)
      {
        // The named argument leaves _invCislo at -1, so a null ID here falls through to an
        // inventory-number lookup with "-1".
        NactiCiselnik(_cKartaMajetkuHistorie_id: _cKartaMajetkuHistorie_id);
      }

      /// <summary>
      /// Nacte data ciselniku na zaklade dodanych parametru
      /// </summary>
      /// <param name="_invCislo">Inventarni cislo</param>
      /// <param name="_cKartaMajetkuHistorie_id">cKartaMajetkuHistorie_id</param>
      private void NactiCiselnik(int _invCislo = -1, string _cKartaMajetkuHistorie_id = null)
      {
        // Cleared first so that a parameter from the previous lookup is not sent along with the
        // new one.
        if (AdditionalParms != null)
        {
          AdditionalParms.Clear();
        }

        // Only one key is ever added, and a non-null ID takes precedence over the inventory
        // number.
        if  (_cKartaMajetkuHistorie_id == null)
        {
          PridejAdditionalParms("invCislo", _invCislo.ToString());
        }
        else
        {
          PridejAdditionalParms("cKartaMajetkuHistorie_id", _cKartaMajetkuHistorie_id);
        }

        NactiRucneData();
      }
    }
}

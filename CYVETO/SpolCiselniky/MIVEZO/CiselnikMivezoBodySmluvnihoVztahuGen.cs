/*
 * Configures a code-list control derived from CYVETOCiselnik by naming its key, display and detail
 * fields, adding three popup columns of width 80 and passing a source name to Init.
 */
namespace CYVETO.SpolCiselniky.MIVEZO
{
  public class CiselnikMivezoBodySmluvnihoVztahuGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
  {
    public CiselnikMivezoBodySmluvnihoVztahuGen(
      string _povoleneOperatory, 
      string _prednastavitOperator, 
      string _hodnotaKPredvyplnen
    ) : base(
      _povoleneOperatory, 
      _prednastavitOperator,
      _hodnotaKPredvyplnen
      )
    {

    }
    
    public CiselnikMivezoBodySmluvnihoVztahuGen()
    {

    }

    /// <summary>
    /// The field names and columns are set before Init is called, so they are already in place when
    /// it runs.
    /// </summary>
    protected override void InitializeFromMDA()
    {
      KeyField = "id";

      DisplayField = "cislo";
      AddPopupColumn("cislo", "Číslo", 80);

      DetailField = "predmet";
      AddPopupColumn("predmet", "Předmět", 80);

      AddPopupColumn("popis", "Popis", 80);

      Init("cMivezoBodySmluvnihoVztahu");
    }
  }
}

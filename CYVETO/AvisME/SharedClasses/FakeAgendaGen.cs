/*
 * Agenda grid with no column mapping of its own: it returns an empty mapping dictionary, does
 * nothing when asked for SQL mapping, and builds a general menu filled automatically with its
 * default items.
 */
using System.Collections.Generic;
using CYVETO.MileRio;

namespace CYVETO.AvisME.SharedClasses
{
  public partial class FakeAgendaGen : AgendaGrid
  {
    #region constructors
    public FakeAgendaGen(IDefiniceAgendy agenda) : base(agenda)
    { }

    public FakeAgendaGen(NoInitializeEnum ee) : base(ee)
    { }

    public FakeAgendaGen(MileRio.PraAgenda nadAgenda, System.Collections.Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
      : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
    {
    }

    protected override Dictionary<string, string> GetColumnMapping()
    {
      // Returned empty rather than null, so base code reading the mapping finds no entries instead
      // of a missing dictionary.
      Dictionary<string, string> PriceMapping = new Dictionary<string, string>();

      return PriceMapping;
    }
    protected override void SetSQLColumnMapping()
    {

    }

    #region Menu

    protected override XAMLControls.Agendy.CYVETOObecneMenu GetMenu()
    {
      // Both extra menu arguments are passed as null; only the owning agenda is given.
      XAMLControls.Agendy.CYVETOObecneMenu obecneMenu = new XAMLControls.Agendy.CYVETOObecneMenu(this, null, null);
      obecneMenu.AutomatickyVyplnPolozky();
      return obecneMenu;
    }

    #endregion Menu

    #endregion constructors
  }
}

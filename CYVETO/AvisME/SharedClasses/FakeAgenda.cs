/*
 * Thin subclass of FakeAgendaGen whose two constructors forward their argument unchanged to the
 * base.
 */
using CYVETO.MileRio;

namespace CYVETO.AvisME.SharedClasses
{
  public partial class FakeAgenda : FakeAgendaGen
  {
    public FakeAgenda(IDefiniceAgendy agenda) : base(agenda)
    { }

    public FakeAgenda(NoInitializeEnum ee) : base(ee)
    { }
  }
}

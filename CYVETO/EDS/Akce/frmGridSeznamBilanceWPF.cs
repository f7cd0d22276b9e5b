/*
 * WPF list of balance rows for a project, read from "_eBilanceGrid". The constructor pairs column
 * keys with captions, several of them derived from the current year, and passes an optional form
 * code and the application identifier as extra parameters. AdjustControls turns off zebra striping
 * and shades rows by typRadku. Three subclasses differ only in the fixed form code they pass, and
 * each ignores its agenda argument.
 */
using CYVETO.EDS.Base;
using System.Windows.Forms;
using CYVETO.XAMLControls.Agendy;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Agendy;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Interfaces;
using System.Collections;
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.MileRio;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.WinControls.Prizpusobeni;
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.EDS.Akce
{
  public class frmGridSeznamBilanceWPF : CYVETO.XAMLControls.Agendy.frmGridSeznam
  {
    public frmGridSeznamBilanceWPF(string formular)
    {
      // Year captions come from caMain.Rok. For year Y, castkar_2 shows "Do Y-1", castkar_1 shows
      // "Y-1", castkar shows "Návrh Y", castkar1 to castkar4 show Y+1 to Y+4 and castkar5 shows
      // "Po Y+4".
      int rok = caMain.Rok;
      // Keys and captions are matched by position, 33 in each array, so adding or moving a column
      // needs the change at the same index in both arrays.
      Init("_eBilanceGrid",
          null,
          columnMapingFromArrays(new string[] {
              "kodRadku", "popis",
              "kodPolozky", "nazevPolozky",
              "kodOdvetvi", "nazevOdvetvi",
              "kodZdroj", "nazevZdroj",
              "kodUcel", "nazevUcel",
              "kodUcelovyZnak", "popisUcelovehoZnaku",
              "spolufinancovani",
              "castkar_2", "castkar_1",
              "schvaleny", "upraveny", "dokumentace", "castkar", "skutecnostRoku",
              "castkar1", "castkar2", "castkar3", "castkar4", "castkar5", "datzap",
              "celkem",
              "skutecnostProjektu",
              "prevodDoAgregace",
              "odvodDoSR",
              "zavaznost",
              "minHodnota", "maxHodnota",
          },
          new string[]{
              "Kód", "Popis",
              "Kód položky", "Název položky",
              "Kód odvětví", "Název odvětví",
              "Kód IISSP Zdroj ", "Název IISSP Zdroj",
              "Kód IISSP Účel ", "Název IISSP Účel",
              "Účelový znak", "Název účelového znaku",
              "Typ výdaje SR", 
              "Do " + (rok - 1), (rok - 1) +"",
              "Schvál.r.", "Uprav.r.", "Dokumentace",
              "Návrh " + rok, "Skutečnost",
              (rok+1) + "", (rok+2) + "", (rok+3) + "", (rok+4) + "", "Po " + (rok+4) ,"Datum",
              "Celkem",
              "Skut. projektu v Kč", "Do agregace", "Odvod SR",
              "Závaznost", "Min. hodnota", "Max. hodnota"
          }), false, "id", "eProjekt_ID");

      // An empty code adds neither the form code nor the application identifier. The ?? creates
      // the Hashtable only when none exists yet, and the two keys are then added to it.
      if (formular != "") {
        (AdditionalParams = AdditionalParams ?? new System.Collections.Hashtable())
          .Add("formular", formular);
        var aplikace = CYVETOAplication.Instance;
        AdditionalParams.Add("AppIdentifier", aplikace.ApplicationIdentifier.ToString());
      }
    }
    
    /// <summary>
    /// The base adjustment runs first, and then striping is turned off and the colour styles are
    /// set.
    /// </summary>
    protected override void AdjustControls()
    {
      base.AdjustControls();
      Grid.ZrusZebru();
      // Rows whose typRadku equals "s" get GRAYBACK1 and rows whose typRadku equals "k" get
      // GRAYBACK2; other rows get no style from this list.
      Grid.ColorStyles = new AvisGridStyle[]{
        new AvisGridStyle(ColorConditionsEnum.EQUAL, "s", null, "typRadku", AvisGridStyle.GridColors.GRAYBACK1),
        new AvisGridStyle(ColorConditionsEnum.EQUAL, "k", null, "typRadku", AvisGridStyle.GridColors.GRAYBACK2),
      };
    }
  }

  /// <summary>
  /// These subclasses pass fixed form codes ("R150", "R160", "R1x0+"), which are always non-empty,
  /// so the extra parameters are always added.
  /// </summary>
  public class frmGridSeznamBilanceWPFR150 : frmGridSeznamBilanceWPF {
    public frmGridSeznamBilanceWPFR150(PraAgenda agenda) : base("R150") {}
  }

  public class frmGridSeznamBilanceWPFR160 : frmGridSeznamBilanceWPF {
    public frmGridSeznamBilanceWPFR160(PraAgenda agenda) : base("R160") { }
  }

  public class frmGridSeznamBilanceWPFR1x0 : frmGridSeznamBilanceWPF {
    public frmGridSeznamBilanceWPFR1x0(PraAgenda agenda) : base("R1x0+") { }
  }
}

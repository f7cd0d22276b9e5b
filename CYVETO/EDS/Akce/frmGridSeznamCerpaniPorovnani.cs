/*
 * WinForms list for comparing spending from two sources against the balance proposal, read from
 * "_eBilanceSkutecnostPorovnaniGrid". The constructor that takes a form code passes parallel key
 * and caption arrays and a layout name suffixed with the code. It then styles rows by typRadku
 * and, for a non-empty code, stores the code and a detail flag as a two-dimensional string array.
 * Dispose releases the components container when it exists.
 */
using System.Windows.Forms;
using System.ComponentModel;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Custom;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
  /// <summary>
  /// Seznam z IISSP a UCB pro porovnání sestav plnění U/DD/... a R150
  /// </summary>
  public class frmGridSeznamCerpaniPorovnani : frmGridSeznam
  {
    private IContainer components = null;

    /// <summary>
    /// The parameterless constructor only runs the base constructor and sets up no columns.
    /// </summary>
    public frmGridSeznamCerpaniPorovnani()
      : base()
    {
    }

    public frmGridSeznamCerpaniPorovnani(string formular)
      : this()
    {
      int rok = caMain.Rok;
      // Twenty keys pair with twenty captions by index; schvaleny is captioned "Počáteční stav"
      // and upraveny "Stav po změnách". The last argument appends the code, so "R150" gives
      // "eGridSeznamAkceBilanceR150".
      Init("_eBilanceSkutecnostPorovnaniGrid",
        new string[] {
          "kodRadku", "popis",
          "kodPolozky", "nazevPolozky",
          "kodOdvetvi", "nazevOdvetvi",
          "kodZdroj", "nazevZdroj", 
          "kodUcel", "nazevUcel", 
          "kodUcelovyZnak", "popisUcelovehoZnaku",
          "spolufinancovani",
          "schvaleny", "upraveny",
          "dokumentace",
          "castkar",
          "skutecnostRoku", 
          "skutecnostUCB", "skutecnostRozdil",
        },
        new string[] {
          "Kód", "Popis",
          "Kód položky", "Název položky",
          "Kód odvětví", "Název odvětví",
          "Kód IISSP Zdroj ", "Název IISSP Zdroj", 
          "Kód IISSP Účel ", "Název IISSP Účel", 
          "Účelový znak", "Název účelového znaku", 
          "Typ výdaje SR", 
          "Počáteční stav",
          "Stav po změnách",
          "Dokumentace",            
          "Návrh " + rok,
          "Skutečnost IISSP ", "Skutečnost UCB ", "Skutečnost rozdíl ",
        },
        false, "id", "eProjekt_ID", "eGridSeznamAkceBilance" + formular);

      // The styling is done in the constructor right after Init, with "s" and "k" rows shaded as
      // in the WPF balance list.
      grid.ZrusZebru();
      grid.ColorStyles = new AvisGridStyle[]{
        new AvisGridStyle(ColorConditionsEnum.EQUAL, "s", null, "typRadku", AvisGridStyle.GridColors.GRAYBACK1),
        new AvisGridStyle(ColorConditionsEnum.EQUAL, "k", null, "typRadku", AvisGridStyle.GridColors.GRAYBACK2),
      };

      // With an empty code, AdditionalParams is left untouched.
      if (formular != "")
      {
        // Each row is a key and value pair; selectDoDetailu is always "A" when a code is given.
        string[,] additionalParams = new string[,]{
          { "formular", formular},
          { "selectDoDetailu", "A"}
        };
        // The assignment replaces whatever AdditionalParams held before.
        AdditionalParams = additionalParams;
      }
    }

    /// <summary>
    /// The container is released only on the managed dispose path and only if it was created; the
    /// base dispose always runs afterwards.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
  }
}

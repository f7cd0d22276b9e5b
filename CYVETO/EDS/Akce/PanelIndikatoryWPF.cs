/*
 * Grid panel for indicator records built on PanelPredekGridWPF. AdjustControls sets the SQL object
 * "_eIndikator" before the base adjustment, then trims the grid layout and sets the help texts.
 * CreateMapping declares the columns; the inherited parameterless Nacti calls it once before it
 * binds the data table.
 */
using System;

using System.Windows;
using System.Windows.Forms;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.EDS.Base;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.Prizpusobeni;


namespace CYVETO.EDS.Akce
{
  [MDAName("EDSForm:PanelIndikatoryWPF")]
  public class PanelIndikatoryWPF : PanelPredekGridWPF
  {    
    protected override void AdjustControls() {

      // This must precede base.AdjustControls so the base already sees this panel's object name.
      SqlObjekt = "_eIndikator";
      base.AdjustControls();
      // CYVETOSuppressRow is applied to tlPridatRok and tlRozdelitEU, the same pair the parameters
      // panel suppresses; the two balance panels leave them alone.
      this.mainGrid.CYVETOSuppressRow(tlPridatRok);
      this.mainGrid.CYVETOSuppressRow(tlRozdelitEU);
      this.Popis.Text = "Do této agendy se vkládají záznamy popisující, jaké indikátory budou změněny z plánovaných finančních prostředků. Žadatel doplní název realizovaného indikátoru (tzv. měřitelného cíle), měrnou jednotku, výchozí a cílovou hodnotu. Podle těchto hodnot bude provedena následná kontrola realizace schválených indikátorů tohoto projektu.  Příklad indikátoru: Měřitelným cílem tohoto projektu je zvýšení průjezdnosti dálnice, Měřitelným cílem tohoto projektu je snížení emisí z lokálních topenišť, Udržení dostupnosti vodních zdrojů v dané oblasti, atd..";
      this.groupBoxGroupBoxHlavni.Header = "Jak vyplnit identifikátory";
      
    }

    /// <summary>
    /// Columns are registered in display order, and each key must match a column of the
    /// "_eIndikator" table. The boolean flag is true only for poradoveCislo, typIndikatoru and
    /// zdroj.
    /// </summary>
    public override void CreateMapping() {
      // The same 20 is passed as both width arguments for every column except indikator, which
      // uses the overload without widths.
      int maxSirka = 20;
      int minSirka = 20;
      rwDataGrid.AddMetaDataInfo("poradoveCislo", "Kód řádku", true, null, maxSirka, minSirka);
      rwDataGrid.AddMetaDataInfo("indikator", "Název indikátoru", false, null);                  
      rwDataGrid.AddMetaDataInfo("typIndikatoru", "Typ indikátoru", true, null, maxSirka, minSirka);
      rwDataGrid.AddMetaDataInfo("jednotka", "Měrná jednotka", false, null, maxSirka, minSirka);
      rwDataGrid.AddMetaDataInfo("zdroj", "Zdroj", true, null, maxSirka, minSirka);
      rwDataGrid.AddMetaDataInfo("vychoziHodnota", "Výchozí hodnota", false, null, maxSirka, minSirka);
      rwDataGrid.AddMetaDataInfo("cilovaHodnota", "Cílová hodnota", false, null, maxSirka, minSirka);
      // The header text contains a line-break pair, so it is shown over two lines.
      rwDataGrid.AddMetaDataInfo("datumCile", "Datum cílové\n\rhodnoty", false, null, maxSirka, minSirka);
    }

    private void PanelIndikatoryWPF_GotFocus(object sender, EventArgs e) {
      CYVETOAplication.MessageBox.Show("Akce je ve stavu Ex8, nelze již editovat", "Chyba při ukládání",
                                    CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);

    }
  }
}

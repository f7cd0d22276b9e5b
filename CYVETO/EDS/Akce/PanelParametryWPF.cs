/*
 * Grid panel for parameter records. AdjustControls sets "_eParametr", suppresses the same two grid
 * rows as the indicator panel and writes the help texts. CreateMapping declares seven columns with
 * explicit widths, gives one of them a type argument, and attaches read-only conditions that link
 * zavaznost to the min and max columns.
 */
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Forms;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.EDS.Base;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.EDS.Base.DDDW;
using CYVETO.Prizpusobeni;


namespace CYVETO.EDS.Akce
{
  [MDAName("EDSForm:PanelParametryWPF")]
  public class PanelParametryWPF : PanelPredekGridWPF
  {    
    protected override void AdjustControls() {

      SqlObjekt = "_eParametr";
      base.AdjustControls();
      this.mainGrid.CYVETOSuppressRow(tlPridatRok);
      this.mainGrid.CYVETOSuppressRow(tlRozdelitEU);
      this.Popis.Text = "Do této agendy se vkládají záznamy popisující, jaké parametry budou změněny z plánovaných finančních prostředků. Žadatel doplní název realizovaného parametru, měrnou jednotku, a hodnotu.\r\nPodle těchto hodnot bude provedena následná kontrola realizace schválených parametrů této dotace. Příkladem mohou být: ";
      this.groupBoxGroupBoxHlavni.Header = "Jak vyplnit parametry";
      
    }

    public override void CreateMapping() {
      // The two trailing numbers take the positions that the indicator panel fills with maxSirka
      // and minSirka; only hodnota, minHodnota and maxHodnota get two different values, 50 and
      // 200.
      rwDataGrid.AddMetaDataInfo("poradoveCislo", "Kód řádku", true, null, 50, 50);
      rwDataGrid.AddMetaDataInfo("parametr", "Název parametru", false, null, 300, 300);
      rwDataGrid.AddMetaDataInfo("jednotka", "Měrná jednotka", false, null, 150, 150);
      rwDataGrid.AddMetaDataInfo("hodnota", "Hodnota", false, null, 50, 200);
      // This is the only column here given a type, DDZavaznostParametryGrid, instead of null.
      rwDataGrid.AddMetaDataInfo("zavaznost", "Závaznost", false, typeof(DDZavaznostParametryGrid), 200, 200);
      rwDataGrid.AddMetaDataInfo("minHodnota", "Min", false, null, 50, 200);
      rwDataGrid.AddMetaDataInfo("maxHodnota", "Max", false, null, 50, 200);


      // Each condition is of kind EQUAL with type "int" and a null value, and pairs zavaznost with
      // one of the two limit columns.
      var roCond = new List<CYVETO.WinControls.Custom.ReadOnlyConditions>();
      roCond.Add(new ReadOnlyConditions(ColumnsConditionsEnum.EQUAL, "int", null, "zavaznost", "maxHodnota"));
      roCond.Add(new ReadOnlyConditions(ColumnsConditionsEnum.EQUAL, "int", null, "zavaznost", "minHodnota"));

      // Assigning the array replaces the grid's condition set, so every condition must be
      // collected in roCond before this line.
      rwDataGrid.ColumnsConditions = roCond.ToArray();
    }
  }
}

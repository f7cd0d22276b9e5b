/*
 * Text-box panel for the cíl agenda. AdjustControls names the SQL object "_eCil", runs the base
 * adjustment and then writes the help text and the group box header. Nacti does not query anything
 * and puts a fixed literal into txtBox.
 */
using System.Windows;
using System.Windows.Forms;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.EDS.Base;
using CYVETO.WinControls.Prizpusobeni;


namespace CYVETO.EDS.Akce
{
  [MDAName("EDSForm:PanelCilWPF")]
  public class PanelCilWPF : PanelPredekTxtBoxWPF
  {
    public override void Nacti() {

      this.txtBox.Text = "Text z databáze?";
    }

    protected override void AdjustControls(){

      // SqlObjekt is assigned before the base call so that it is already in place while the base
      // adjustment runs.
      SqlObjekt = "_eCil";
      base.AdjustControls();
      this.Popis.Text = "Do této agendy se vkládají záznamy o záměru realizace cíle, na který je požadována dotace ze státního rozpočtu. " +
        "Žadatel doplní důvod realizace cíle, měrnou jednotku, výchozí hodnoty a jejich změny (zvýšení/snížení).\r\nPodle těchto hodnot bude provedena následná kontrola realizace dosažení cíle.";
      this.groupBoxGroupBoxHlavni.Header = "Jak vyplnit záměr";
    }
  }

}

using System.Drawing;
using CYVETO.MileRio.TransparentProxy;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.BasicForms
{
    /// <summary>
    /// Dialog s podmínkami (např. před tiskem sestavy), který si pamatuje poslední zadané hodnoty v nastavení
    /// uživatele: potomek je dá jako "název=hodnota|název=hodnota" (SetSaveFilterValues), SaveOptionToXML je uloží
    /// a ReadOptionFromXML vrátí jako pole [0, i] = název, [1, i] = hodnota (null, když nic uloženo není).
    /// </summary>
    public class frmFilter : frmOkZrus
    {
        private const string CestaNastaveni = "FilterValues\\";

        protected AvGroupBox prgPaperOrientation;
        protected AvRadioButton rbNaVysku;
        protected AvRadioButton rbNaSirku;

        public frmFilter()
        {
            prgPaperOrientation = new AvGroupBox();
            prgPaperOrientation.Text = "Orientace papíru";
            prgPaperOrientation.Size = new Size(200, 44);
            rbNaVysku = new AvRadioButton();
            rbNaVysku.Text = "Na výšku";
            rbNaVysku.Location = new Point(8, 18);
            rbNaVysku.AutoSize = true;
            rbNaVysku.Checked = true;
            rbNaSirku = new AvRadioButton();
            rbNaSirku.Text = "Na šířku";
            rbNaSirku.Location = new Point(100, 18);
            rbNaSirku.AutoSize = true;
            prgPaperOrientation.Controls.Add(rbNaVysku);
            prgPaperOrientation.Controls.Add(rbNaSirku);
            HorniPanel.Controls.Add(prgPaperOrientation);
        }

        /// <summary>
        /// Načte data všech číselníků formuláře.
        /// </summary>
        public virtual void ReadLookups()
        {
            NactiCiselniky(this);
        }

        private static void NactiCiselniky(System.Windows.Forms.Control rodic)
        {
            foreach (System.Windows.Forms.Control c in rodic.Controls)
            {
                CYVETO.Sys.XamlPrizpusobeni.ICiselnik ciselnik = c as CYVETO.Sys.XamlPrizpusobeni.ICiselnik;
                if (ciselnik != null)
                    ciselnik.NactiRucneData();
                else
                    NactiCiselniky(c);
            }
        }

        public void SaveOptionToXML(string id, string hodnoty)
        {
            AvClientUserConfigSingl.SetProperty(CestaNastaveni + id, hodnoty);
        }

        public string[,] ReadOptionFromXML(string id)
        {
            return RozeberHodnoty(AvClientUserConfigSingl.GetProperty(CestaNastaveni + id, ""));
        }

        /// <summary>
        /// "a=1|b=2" dá [0,0]="a", [1,0]="1", [0,1]="b", [1,1]="2"; hodnota smí obsahovat '='.
        /// </summary>
        public static string[,] RozeberHodnoty(string hodnoty)
        {
            if (string.IsNullOrEmpty(hodnoty))
                return null;
            string[] polozky = hodnoty.Split('|');
            string[,] vysledek = new string[2, polozky.Length];
            for (int i = 0; i < polozky.Length; i++)
            {
                int rovnitko = polozky[i].IndexOf('=');
                vysledek[0, i] = rovnitko < 0 ? polozky[i] : polozky[i].Substring(0, rovnitko);
                vysledek[1, i] = rovnitko < 0 ? "" : polozky[i].Substring(rovnitko + 1);
            }
            return vysledek;
        }

        /// <summary>
        /// Nastaví prvky podle uložených hodnot (potomek).
        /// </summary>
        public virtual void GetSavedFilterValues(string[,] sFilter)
        {
        }

        /// <summary>
        /// Hodnoty k uložení jako "název=hodnota|..." (potomek).
        /// </summary>
        public virtual string SetSaveFilterValues()
        {
            return "";
        }
    }
}

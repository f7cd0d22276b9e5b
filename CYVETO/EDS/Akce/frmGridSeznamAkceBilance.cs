/*
 * Sets up the grid that lists the bilance of a project for one form, with column captions worked
 * out from the current year. The constructor that takes a form name calls Init with the load
 * procedure, the field names and their captions, the key and parent columns, and a grid id built
 * from the form name. It then turns off zebra rows, colours rows by the typRadku flag and, when a
 * form name is given, adds the form name and the application identifier as load parameters.
 */
using System;
using CYVETO.MileRio;


namespace CYVETO.EDS.Akce
{
    /// <summary>Seznam bilance akce</summary>
    public class frmGridSeznamAkceBilance : CYVETO.EDS.Base.frmGridSeznam
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Does no grid setup; only the constructor that takes a form name calls Init.
        /// </summary>
        public frmGridSeznamAkceBilance()
        {
        }

        public frmGridSeznamAkceBilance(string formular)
            : this()
        {
            // The year from caMain, which the year-based captions below are built from.
            int rok = CYVETO.EDS.Base.caMain.Rok;
            // For Rok = R this holds R-1, so castkar_2 is captioned "Do R-1" and castkar_1 is
            // captioned "R-1".
            string doRoku = (rok - 1).ToString();
            // The field names and captions are matched by position and both arrays have 33
            // entries, so adding or removing one in only one array shifts every caption after it.
            // For Rok = R the amount columns read "Do R-1", "R-1", then "Návrh R" for castkar,
            // then "R+1" to "R+4" for castkar1 to castkar4, and "Po R+4" for castkar5. The last
            // argument adds the form name to the grid id, so each form gets its own id.
            base.Init("_eBilanceGrid",
                       new string[] {
                            "kodRadku", "popis",
                            "kodPolozky", "nazevPolozky",
                            "kodOdvetvi", "nazevOdvetvi",
                            "kodZdroj", "nazevZdroj",
                            "kodUcel", "nazevUcel",
                            "kodUcelovyZnak", "popisUcelovehoZnaku","spolufinancovani",
                             "castkar_2",
                             "castkar_1",
                             "schvaleny", "upraveny", "dokumentace",
                             "castkar",
                             "skutecnostRoku", "castkar1", "castkar2", "castkar3", "castkar4",
                             "castkar5","datzap", "celkem", "skutecnostProjektu",  "prevodDoAgregace", "odvodDoSR", 
                             "zavaznost", "minHodnota",  "maxHodnota"
                        },
                       new string[]{"Kód",
                            "Popis",
                            "Kód položky",
                            "Název položky",
                            "Kód odvětví",
                            "Název odvětví",
                            "Kód IISSP Zdroj ",
                            "Název IISSP Zdroj",
                            "Kód IISSP Účel ",
                            "Název IISSP Účel",
                            "Účelový znak",
                            "Název účelového znaku","Typ výdaje SR",
                            "Do " + doRoku,
                            (rok - 1).ToString(),
                            "Schvál.r.",
                            "Uprav.r.",
                            "Dokumentace",
                            "Návrh " + rok.ToString(),
                            "Skutečnost",
                            (rok + 1).ToString(),
                            (rok + 2).ToString(),
                            (rok + 3).ToString(),
                            (rok + 4).ToString(),
                            "Po " + (rok + 4).ToString(),
                            "Datum",
                            "Celkem",
                            "Skut. projektu v Kč",
                            "Do agregace",
                            "Odvod SR",
                            "Závaznost",
                            "Min. hodnota",
                            "Max. hodnota"
                       },
                       false, "id", 
                       "eProjekt_ID", 
                       "eGridSeznamAkceBilance" + formular
                       );

            // zrušení střídavého podbarvení řádků
            base.Seznam.ZrusZebru();


            // Rows whose typRadku holds the character "s" are painted in the non-editable cell
            // colour, and rows holding "k" in the incorrect row colour; no other rows get a style.
            base.Seznam.ColorStyles = new WinControls.Custom.AvisGridStyle[] { new WinControls.Custom.AvisGridStyle(WinControls.Custom.ColorConditionsEnum.Char, "s", null, "typRadku", WinControls.Custom.AvisGridStyle.GridColors.NonEditableCell) 
                , new WinControls.Custom.AvisGridStyle(WinControls.Custom.ColorConditionsEnum.Char, "k", null, "typRadku", WinControls.Custom.AvisGridStyle.GridColors.IncorectRow) };


            // doplňkové parametry pro načtení seznamu
            if (formular != "")
            {
                // A 2 by 2 array of name and value pairs: the form name and the application
                // identifier as text. It is set only when a form name is given, so an empty name
                // leaves AdditionalParams as the base class has it.
                string[,] parametry = new string[2, 2] { { "formular", formular }, { "AppIdentifier", CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString() } };
                base.AdditionalParams = parametry;
            }
        }

        /// <summary>
        /// Frees the components container when there is one, then always passes disposal on to the
        /// base form.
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
            this.components = new System.ComponentModel.Container();
        }
    }
}

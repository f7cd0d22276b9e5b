using System;
using System.Collections.Generic;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Menu hlavní agendy formuláře EDS: uložení do souboru, kontrola dat a příkazy webové služby
    /// (ty doplňuje část MenuEDS.WebService.cs přes PridejPolozkyWebService).
    /// </summary>
    public partial class MenuEDS : AvSeznamMenu
    {
        public const string IdUlozit = "ULOZIT";
        public const string IdZkontrolovat = "ZKONTROLOVAT";

        private readonly AgendaEDS agenda;

        public MenuEDS(AgendaEDS agenda)
            : base(agenda)
        {
            this.agenda = agenda;
            List<Item> polozky = new List<Item>();
            polozky.Add(this.vytvorPolozku(IdUlozit, "Uložit", "Uloží formulář do souboru", this.ulozit_Click));
            polozky.Add(this.vytvorPolozku(IdZkontrolovat, "Zkontrolovat", "Zkontroluje vyplnění formuláře", this.zkontrolovat_Click));
            this.PridejPolozkyWebService(polozky);
            this.SetItems(polozky.ToArray());
        }

        /// <summary>
        /// Místo pro položky webové služby (cCallWebService): implementuje je část
        /// MenuEDS.WebService.cs.
        /// </summary>
        partial void PridejPolozkyWebService(List<Item> polozky);

        private Item vytvorPolozku(string id, string nazev, string popis, ClickDelegate akce)
        {
            return new Item(id, nazev, popis, akce);
        }

        /// <summary>
        /// Formulář agendy, nad kterým menu pracuje.
        /// </summary>
        private frmEDS formular
        {
            get { return (frmEDS)this.agenda.Seznam; }
        }

        private void ulozit_Click(string uid)
        {
            try
            {
                this.formular.Uloz();
            }
            catch (Exception ex)
            {
                CYVETOError.UserErrors(ex);
            }
        }

        private void zkontrolovat_Click(string uid)
        {
            try
            {
                this.formular.Zkontroluj();
            }
            catch (Exception ex)
            {
                CYVETOError.UserErrors(ex);
            }
        }
    }
}

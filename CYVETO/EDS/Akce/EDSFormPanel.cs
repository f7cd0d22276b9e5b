using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Předek panelů záložek formuláře EDS. Panel pracuje nad daty formuláře předanými v Init
    /// (ObjDataZalozek), sám si hlídá, zda se v něm něco změnilo, umí své hodnoty zkontrolovat a
    /// vrátit je k uložení.
    /// </summary>
    public class EDSFormPanel : CYVETO.EDS.Base.isUserControl
    {
        private bool zmeneno = false;
        private readonly HashSet<Control> sledovane = new HashSet<Control>();
        private readonly HashSet<Control> skryte = new HashSet<Control>();

        /// <summary>
        /// Data formuláře, nad kterými panel pracuje.
        /// </summary>
        public cSynchroDataFormu ObjDataZalozek { get; set; }

        /// <summary>
        /// Vstupní metoda panelu: předá mu data formuláře.
        /// </summary>
        public virtual void Init(cSynchroDataFormu objDataZalozek)
        {
            this.ObjDataZalozek = objDataZalozek;
        }

        /// <summary>
        /// True, pokud se v panelu od načtení nebo od posledního NastavZmeneno(false) něco změnilo.
        /// </summary>
        public virtual bool Zmeneno
        {
            get { return this.zmeneno; }
        }

        public virtual void NastavZmeneno(bool zmeneno)
        {
            this.zmeneno = zmeneno;
        }

        /// <summary>
        /// Zkontroluje hodnoty panelu; false, pokud je v nich chyba.
        /// </summary>
        public virtual bool ValidujHodnoty()
        {
            return true;
        }

        /// <summary>
        /// Označí data panelu jako nová (ukládají se jako nové záznamy).
        /// </summary>
        public virtual void SetAdded()
        {
        }

        /// <summary>
        /// Vrací data panelu pro uložení, null když není co ukládat.
        /// </summary>
        public virtual T VratBusiness<T>() where T : class
        {
            return null;
        }

        /// <summary>
        /// Zruší vyplněné hodnoty, případně stav dat panelu.
        /// </summary>
        public virtual void Reset()
        {
        }

        /// <summary>
        /// Převede data panelu na jiný projekt.
        /// </summary>
        public virtual void zmenitID(DBGuid EProjekt_id)
        {
        }

        /// <summary>
        /// Načte data panelu z dat formuláře.
        /// </summary>
        public virtual void Nacti()
        {
        }

        /// <summary>
        /// Načte data panelu pro daný záznam; panely nad daty formuláře načítají svá data.
        /// </summary>
        public virtual void Nacti(DBGuid businessId)
        {
            this.Nacti();
        }

        protected void NastavVisible(bool visible, Control[] prvky)
        {
            foreach (Control prvek in prvky)
            {
                prvek.Visible = visible;
                if (visible)
                    this.skryte.Remove(prvek);
                else
                    this.skryte.Add(prvek);
            }
        }

        /// <summary>
        /// True pro prvek, který panel skryl (NastavVisible); Visible to neukáže, je-li skrytá
        /// záložka panelu.
        /// </summary>
        protected bool JeSkryty(Control prvek)
        {
            return this.skryte.Contains(prvek);
        }

        protected void NastavEnabled(bool enabled, Control[] prvky)
        {
            foreach (Control prvek in prvky)
                prvek.Enabled = enabled;
        }

        /// <summary>
        /// Napojí změnové události prvku a všech vnořených prvků, takže každá změna hodnoty nastaví
        /// Zmeneno. Prvek se napojí jen jednou, i když se metoda volá při každém načtení.
        /// </summary>
        protected void NastavOnChangeUdalosti(Control prvek)
        {
            foreach (Control vnoreny in prvek.Controls)
            {
                if (!this.sledovane.Add(vnoreny))
                    continue;
                if (vnoreny is CheckBox)
                    ((CheckBox)vnoreny).CheckedChanged += this.prvek_Zmena;
                else if (vnoreny is RadioButton)
                    ((RadioButton)vnoreny).CheckedChanged += this.prvek_Zmena;
                else if (vnoreny is DataGridView)
                {
                    DataGridView grid = (DataGridView)vnoreny;
                    grid.CellValueChanged += (s, e) => this.zmeneno = true;
                    grid.UserDeletedRow += (s, e) => this.zmeneno = true;
                }
                else if (vnoreny is TextBoxBase || vnoreny is ComboBox)
                    vnoreny.TextChanged += this.prvek_Zmena;
                this.NastavOnChangeUdalosti(vnoreny);
            }
        }

        private void prvek_Zmena(object sender, EventArgs e)
        {
            this.zmeneno = true;
        }
    }
}

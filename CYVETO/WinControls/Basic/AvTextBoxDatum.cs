/*
 * A date text box. PrevedNaDatum trims the text, optionally completes a missing month and year
 * with Dorovnej, and then parses the text against fixed invariant-culture formats. posledniDatum
 * holds the last accepted date. The Datum setter and OnValidating update it through PrijmiDatum,
 * which raises DateChanged only when the value really changes. Text that does not parse is
 * rejected on leaving the box and replaced by posledniDatum, and the Datum getter also falls back
 * to it.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CYVETO.MileRio;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Pole pro datum ve tvaru d.M.rrrr. Přijme i rok dvěma číslicemi; s DorovnavatDnesek doplní chybějící
    /// měsíc a rok z dnešního data ("5" = 5. tohoto měsíce, "5.3" = 5. března letos). Text, který datem není,
    /// pole při opuštění odmítne a vrátí poslední platné datum. DateChanged hlásí změnu přijatého data.
    /// </summary>
    public class AvTextBoxDatum : AvTextBox
    {
        /// <summary>
        /// Day and month may have one or two digits. The two-digit year forms follow the invariant
        /// culture's calendar, and the time forms require a four-digit year.
        /// </summary>
        private static readonly string[] formaty = { "d.M.yyyy", "d.M.yy", "d. M. yyyy", "d. M. yy", "d.M.yyyy H:mm", "d.M.yyyy H:mm:ss" };

        private bool dorovnavatDnesek;
        private bool modAddParams;
        private bool vsechnyVyrazy;
        private string dalsiWhere = "";
        private CYVETO.MileRio.AvSeznamMenu menuAgendy;
        private CYVETO.Sestavy.DefiniceSestavy definiceSestavy;
        private DBDateTime posledniDatum = DBDateTime.Null;

        public event EventHandler DateChanged;

        public AvTextBoxDatum()
        {
            // 19 characters fit the longest accepted form, dd.MM.yyyy HH:mm:ss: 10 + 1 + 8.
            MaxLength = 19;
        }

        public DBDateTime Datum
        {
            get
            {
                DBDateTime d;
                // Text that does not parse yields the last accepted date rather than Null.
                return PrevedNaDatum(Text, out d) ? d : posledniDatum;
            }
            set
            {
                // The text is written date-only, so any time part of the value is not shown.
                Text = value.IsNull ? "" : value.ToDateTime().ToString("d.M.yyyy", CultureInfo.InvariantCulture);
                PrijmiDatum(value);
            }
        }

        public bool DorovnavatDnesek
        {
            get { return dorovnavatDnesek; }
            set { dorovnavatDnesek = value; }
        }

        public bool ModAddParams
        {
            get { return modAddParams; }
            set { modAddParams = value; }
        }

        public bool VsechnyVyrazy
        {
            get { return vsechnyVyrazy; }
            set { vsechnyVyrazy = value; }
        }

        public string DalsiWhere
        {
            get { return dalsiWhere; }
            set { dalsiWhere = value; }
        }

        public CYVETO.MileRio.AvSeznamMenu MenuAgendy
        {
            get { return menuAgendy; }
            set { menuAgendy = value; }
        }

        public CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy
        {
            get { return definiceSestavy; }
            set { definiceSestavy = value; }
        }

        /// <summary>
        /// Převede text na datum; prázdný text je prázdné datum (Null).
        /// </summary>
        public bool PrevedNaDatum(string text, out DBDateTime datum)
        {
            // Empty text succeeds with Null; whether an empty value is allowed is left to IsValid.
            datum = DBDateTime.Null;
            string s = text.Trim();
            if (s.Length == 0)
                return true;
            if (dorovnavatDnesek)
                s = Dorovnej(s);
            DateTime d;
            if (!DateTime.TryParseExact(s, formaty, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return false;
            datum = d;
            return true;
        }

        private static string Dorovnej(string s)
        {
            // Trailing dots are dropped before splitting. For example, "5" becomes "5.<this
            // month>.<this year>" and "5.3." becomes "5.3.<this year>". Input with three or more
            // parts is returned unchanged, trailing dots included.
            string[] casti = s.TrimEnd('.').Split('.');
            DateTime dnes = DateTime.Today;
            if (casti.Length == 1)
                return casti[0] + "." + dnes.Month + "." + dnes.Year;
            if (casti.Length == 2)
                return casti[0] + "." + casti[1] + "." + dnes.Year;
            return s;
        }

        private void PrijmiDatum(DBDateTime d)
        {
            // DateChanged is raised only when the date differs from the stored one, so
            // re-accepting the same date stays silent.
            bool zmena = d != posledniDatum;
            posledniDatum = d;
            if (zmena && DateChanged != null)
                DateChanged(this, EventArgs.Empty);
        }

        public override bool IsValid()
        {
            DBDateTime d;
            // The text must parse, and a required box must also not be empty.
            return PrevedNaDatum(Text, out d) && (!Povinne || !d.IsNull);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only typed characters are filtered here. Pasted text is checked by OnValidating
            // instead.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ' ' && e.KeyChar != ':')
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            DBDateTime d;
            if (PrevedNaDatum(Text, out d))
            {
                // Accepted text is rewritten as d.M.yyyy, dropping any time part. Rejected text is
                // replaced by the last accepted date. The Cancel flag is not set here, so focus
                // can still leave the box.
                Text = d.IsNull ? "" : d.ToDateTime().ToString("d.M.yyyy", CultureInfo.InvariantCulture);
                PrijmiDatum(d);
            }
            else
                Text = posledniDatum.IsNull ? "" : posledniDatum.ToDateTime().ToString("d.M.yyyy", CultureInfo.InvariantCulture);
            base.OnValidating(e);
        }

        public override bool NastavSiNahodnouHodnotu()
        {
            if (NenastavovatNahodnouHodnotu || !Enabled || ReadOnly)
                return false;
            // Random.Next excludes its upper bound, so the date falls from 365 days before today
            // to 364 days after.
            Datum = DateTime.Today.AddDays(new Random().Next(-365, 365));
            return true;
        }
    }
}

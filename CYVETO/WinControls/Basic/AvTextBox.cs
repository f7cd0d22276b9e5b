/*
 * A TextBox that adds a required-field state, access rights and random filling for tests. The
 * Povinne and PictureBoxProNevyplneny setters, and every text change, call ZobrazPovinnost. That
 * method shows or hides a linked AvPictureBox according to the virtual IsValid, which subclasses
 * override with their own rules. Setting Pristup applies the rights at once through
 * RefreshSecurityStatus. The CYVETOTextChanged and CYVETOLostFocus events are raised after the
 * base TextBox handling.
 */
using System;
using System.Windows.Forms;
using CYVETO.MileRio.Interfaces;
using CYVETO.MileRio.Security;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Textové pole formuláře: povinnost vyplnění (Povinne, IsValid), přístupová práva (GuidProPravo, Pristup)
    /// a náhodné vyplnění pro automatické testy.
    /// </summary>
    public class AvTextBox : TextBox, ICheckable, ISecurityWinControl
    {
        private bool povinne;
        private bool nenastavovatNahodnouHodnotu;
        private string errorMessageProNevyplneny = "";
        /// <summary>
        /// Typed as object, but ZobrazPovinnost acts only when it holds an AvPictureBox and ignores
        /// any other value.
        /// </summary>
        private object pictureBoxProNevyplneny;
        private VyplneneHodnoty objektVyplneneHodnoty;
        private ISSWWinFormsHost cyvetoWinFormHost;
        private string guidProPravo = "";
        private Pristupnosti pristup = Pristupnosti.PlnyPristup;
        private ConditionList condList;

        public event EventHandler CYVETOLostFocus;
        public event CYVETO.MileRio.CYVETOTextChangedEventHandler CYVETOTextChanged;

        public bool Povinne
        {
            get { return povinne; }
            set { povinne = value; ZobrazPovinnost(); }
        }

        public bool NenastavovatNahodnouHodnotu
        {
            get { return nenastavovatNahodnouHodnotu; }
            set { nenastavovatNahodnouHodnotu = value; }
        }

        public string ErrorMessageProNevyplneny
        {
            get { return errorMessageProNevyplneny; }
            set { errorMessageProNevyplneny = value; }
        }

        /// <summary>
        /// A read-only alias that returns the same message as ErrorMessageProNevyplneny.
        /// </summary>
        public string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            get { return errorMessageProNevyplneny; }
        }

        public object PictureBoxProNevyplneny
        {
            get { return pictureBoxProNevyplneny; }
            set { pictureBoxProNevyplneny = value; ZobrazPovinnost(); }
        }

        public VyplneneHodnoty ObjektVyplneneHodnoty
        {
            get { return objektVyplneneHodnoty; }
            set { objektVyplneneHodnoty = value; }
        }

        public ISSWWinFormsHost CYVETOWinFormHost
        {
            get { return cyvetoWinFormHost; }
            set { cyvetoWinFormHost = value; }
        }

        public string GuidProPravo
        {
            get { return guidProPravo; }
            set { guidProPravo = value; }
        }

        public Pristupnosti Pristup
        {
            get { return pristup; }
            set { pristup = value; RefreshSecurityStatus(); }
        }

        public ConditionList CondList
        {
            get { return condList; }
            set { condList = value; }
        }

        /// <summary>
        /// Promítne Pristup do pole: jen ke čtení je ReadOnly, odepřený přístup pole skryje.
        /// </summary>
        public void RefreshSecurityStatus()
        {
            // Any access other than full access makes the box read-only. Only PristupOdmitnut
            // hides it.
            ReadOnly = pristup != Pristupnosti.PlnyPristup;
            Visible = pristup != Pristupnosti.PristupOdmitnut;
        }

        public virtual bool IsValid()
        {
            // A box that is not required is always valid. A required box counts whitespace-only
            // text as empty.
            return !povinne || Text.Trim().Length > 0;
        }

        public virtual bool NastavSiNahodnouHodnotu()
        {
            if (nenastavovatNahodnouHodnotu || !Enabled || ReadOnly)
                return false;
            // The "N" format gives 32 hex digits without hyphens. A positive MaxLength below 32
            // cuts the string, e.g. MaxLength 10 keeps the first 10 characters. Disabled,
            // read-only or excluded boxes are left alone and return false.
            string s = Guid.NewGuid().ToString("N");
            Text = MaxLength > 0 && MaxLength < s.Length ? s.Substring(0, MaxLength) : s;
            return true;
        }

        /// <summary>
        /// Vykřičník vedle pole ukazuje nevyplněné povinné pole.
        /// </summary>
        protected void ZobrazPovinnost()
        {
            AvPictureBox pb = pictureBoxProNevyplneny as AvPictureBox;
            // The picture is hidden when the box is valid, so the exclamation mark shows only
            // while the box is invalid.
            if (pb != null)
                pb.Skryta = IsValid();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ZobrazPovinnost();
            // The argument is !Focused, so it is true when the text changes while the box lacks
            // focus, as when the text is set from code.
            if (CYVETOTextChanged != null)
                CYVETOTextChanged(this, new CYVETO.MileRio.CYVETOTextChangedEventArgs(!Focused));
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (CYVETOLostFocus != null)
                CYVETOLostFocus(this, e);
        }
    }
}

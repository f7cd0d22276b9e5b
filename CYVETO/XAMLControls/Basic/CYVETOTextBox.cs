using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CYVETO.MileRio;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Text field. CYVETOTextChanged reports each change and whether the program (the Text setter) or
    /// the user made it; CYVETOLostFocus reports the leaving of the field. It has the members of the test
    /// autofill contract (IAutofillControl); it declares that contract once the file of the
    /// XamlPrizpusobeni interfaces compiles (it still lacks DefiniceSestavy and two AvisME types).
    /// </summary>
    public class CYVETOTextBox : CYVETOUserControl
    {
        protected readonly TextBox textBox = new TextBox();
        private bool nastavujeProgram;
        private bool highlight;

        public event CYVETOTextChangedEventHandler CYVETOTextChanged;
        public event RoutedEventHandler CYVETOLostFocus;

        public CYVETOTextBox()
        {
            Content = textBox;
            textBox.TextChanged += (s, e) => OnTextChanged(nastavujeProgram);
            textBox.LostFocus += (s, e) => { if (CYVETOLostFocus != null) CYVETOLostFocus(this, e); };
        }

        protected virtual void OnTextChanged(bool vyvolanoProgramove)
        {
            if (CYVETOTextChanged != null)
                CYVETOTextChanged(this, new CYVETOTextChangedEventArgs(vyvolanoProgramove));
        }

        public virtual string Text
        {
            get { return textBox.Text; }
            set
            {
                nastavujeProgram = true;
                try { textBox.Text = value ?? ""; }
                finally { nastavujeProgram = false; }
            }
        }

        public int MaxLength
        {
            get { return textBox.MaxLength; }
            set { textBox.MaxLength = value; }
        }

        /// <summary>
        /// Marks the field (yellow background), e.g. a value that differs from the expected one.
        /// </summary>
        public bool CYVETOHighlight
        {
            get { return highlight; }
            set
            {
                highlight = value;
                if (value)
                    textBox.Background = Brushes.LightYellow;
                else
                    textBox.ClearValue(Control.BackgroundProperty);
            }
        }

        public override bool CYVETOFocus()
        {
            return textBox.Focus();
        }

        public bool NenastavovatNahodnouHodnotu { get; set; }

        /// <summary>
        /// Test autofill: an empty enabled field gets a text; false when nothing was set.
        /// </summary>
        public virtual bool NastavSiNahodnouHodnotu()
        {
            if (NenastavovatNahodnouHodnotu || !Enabled || !string.IsNullOrEmpty(Text))
                return false;
            string hodnota = "Test" + System.DateTime.Now.Ticks % 10000;
            Text = MaxLength > 0 && hodnota.Length > MaxLength ? hodnota.Substring(0, MaxLength) : hodnota;
            return true;
        }
    }
}

/*
 * Combines a text box and a small "···" button into one control for opening a code list. The
 * control's text, its security settings and its text and focus events pass straight to the inner
 * AvTextBox, while a click on the button is raised as ButtonClick. The button is enabled only when
 * the control is enabled and the text box's Pristup is Zapis. Resizing keeps the control at the
 * text box's height, with the button at the right edge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.MileRio.Security;
using CYVETO.WinControls.Basic;


namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Prvek je složen z AvTextBoxu s tlačítkem pro otevření číselníku.
    /// </summary>
    [DefaultEvent("ButtonClick")]
    public class AvTextBox3Point : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Událost oznamující smenu textu textboxu.
        /// </summary>
        public event EventHandler TextChanged
        {
            // Handlers are attached to the inner text box, so that box, not this control, is the
            // sender they receive.
            add { avTextBox1.TextChanged += value; }
            remove { avTextBox1.TextChanged -= value; }
        }

        /// <summary>
        /// Událost oznamující změnu textu textboxu.
        /// </summary>
        public event CYVETOTextChangedEventHandler CYVETOTextChanged
        {
            add { avTextBox1.CYVETOTextChanged += value; }
            remove { avTextBox1.CYVETOTextChanged -= value; }
        }

        /// <summary>
        /// Události oznamující ztrátu fokusu.
        /// </summary>
        public event System.EventHandler CYVETOLostFocus
        {
            add { avTextBox1.CYVETOLostFocus += value; }
            remove { avTextBox1.CYVETOLostFocus -= value; }
        }

        private AvTextBox avTextBox1;
        private AvPoint avPoint1;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Height of the inner text box at construction; SizeChanged keeps the control at this
        /// height.
        /// </summary>
        protected int _Height;
        /// <summary>
        /// Událost reagující na stisk tlačítka s puntíky.
        /// </summary>
		[Description("Stisk puntíkovaného tlačítka.")]
        [Category("Action")]
        public event EventHandler ButtonClick;

        private string pokus;

        public string Pokus
        {
            get { return pokus; }
            set { pokus = value; }
        }
        /// <summary>
        /// Univerzální název textboxu.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override string Text
        {
            get { return avTextBox1.Text; }
            set
            {
                avTextBox1.Text = value;
                nastavEnabledNaCudl();
            }
        }


        /// <summary>
        /// Can only keep the button on or switch it off: it stays enabled when it is already
        /// enabled and Pristup is Zapis. Turning it back on relies on the Enabled setter, which
        /// sets the button's state first.
        /// </summary>
        private void nastavEnabledNaCudl()
        {
            if ((avPoint1.Enabled) && (avTextBox1.Pristup.Equals(Pristupnosti.Zapis)))
            {
                avPoint1.Enabled = true;
            }
            else
            {
                avPoint1.Enabled = false;
            }
        }

        public AvTextBox3Point()
        {
            InitializeComponent();
            _Height = avTextBox1.Height;

        }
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
        #region Component Designer generated code
        private void InitializeComponent()
        {

            this.avPoint1 = new AvPoint();
            this.avTextBox1 = new AvTextBox();
            this.SuspendLayout();
            // 
            // avPoint1
            // 
            this.avPoint1.Location = new System.Drawing.Point(98, 0);
            this.avPoint1.Name = "avPoint1";
            this.avPoint1.Size = new System.Drawing.Size(22, 20);
            this.avPoint1.TabIndex = 1;
            this.avPoint1.Text = "···";
            this.avPoint1.Click += new EventHandler(avPoint1_Click);
            this.avTextBox1.Name = "avTextBox1";
            this.avTextBox1.TabIndex = 0;
            this.avTextBox1.Text = "";
            this.Controls.AddRange(new Control[] {
                                                   this.avPoint1,
                                                   this.avTextBox1});
            this.Name = "AvTextBox3Point";
            this.Size = new System.Drawing.Size(119, 20);
            this.SizeChanged +=new EventHandler(AvTextBox3Point_SizeChanged);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Locks the height and lays out both parts: the text box takes the width minus the
        /// button's width, and the button starts one pixel inside it. At the default width of 119
        /// with a 22-pixel button, the text box is 97 wide and the button sits at x = 96.
        /// </summary>
        private void AvTextBox3Point_SizeChanged(object sender, System.EventArgs e)
        {
            this.Height = _Height;
            avTextBox1.Size = new System.Drawing.Size(this.Width - avPoint1.Size.Width, this.Height);
            avPoint1.Size = new System.Drawing.Size(avPoint1.Size.Width, this.Height);
            avPoint1.Location = new System.Drawing.Point(avTextBox1.Size.Width - 1, avPoint1.Location.Y);
        }

        private void avPoint1_Click(object sender, System.EventArgs e)
        {
            // The button is passed on as the sender.
            if (ButtonClick != null) ButtonClick(sender, e);
        }

        /// <summary>
        /// items of security for method
        /// </summary>
        /// <value>kolekce vlastnosti {GUIDProPravo;CondList}</value>
        public string GuidProPravo
        {
            get
            {
                return avTextBox1.GuidProPravo;
            }
            set
            {
                avTextBox1.GuidProPravo = value;
            }
        }
        public ConditionList CondList
        {
            get
            {
                return avTextBox1.CondList;
            }
            set
            {
                avTextBox1.CondList = value;
            }
        }
        /// <summary>
        /// Set individual method security, not use GuidProPravo
        /// </summary>
        public Pristupnosti Pristup
        {
            get
            {
                return avTextBox1.Pristup;
            }
            set
            {
                avTextBox1.Pristup = value;
            }
        }

        public void RefreshSecurityStatus()
        {
            avTextBox1.RefreshSecurityStatus();
        }
        /// <summary>
        /// Hides the base Enabled so that both child controls follow the control's state before
        /// write access is checked.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                avTextBox1.Enabled = base.Enabled;
                avPoint1.Enabled = base.Enabled;
                nastavEnabledNaCudl();
            }
        }


    }
}

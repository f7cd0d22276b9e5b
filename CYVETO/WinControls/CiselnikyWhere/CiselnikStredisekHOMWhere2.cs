/*
 * Combines two ObecnyCiselnikWhere filters into one control. The first filter wraps two
 * CiselnikStredisko lookups limited to module "EM", and the second wraps two CiselnikHOM lookups.
 * Changing the first stredisko lookup sets IDStredisko on both HOM lookups, so the HOM choice
 * follows the chosen stredisko, and a change in either inner filter is re-raised as
 * AfterValueChange. Building, parsing and clearing the expression, and DalsiWhere, are passed to
 * both inner filters. Only the two-argument constructor creates the inner filters; with the
 * parameterless one they stay null.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using CYVETO.MileRio;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Agendy;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Interfaces;


namespace CYVETO.WinControls.CiselnikyWhere
{
    public class CiselnikStredisekHOMWhere2 : AvUserControl, IWhereAbleControl, ICloneable, IUID
    {
        #region IWhereAbleControl Members

        #region Event OnAfterValueChange
        public event EventHandler AfterValueChange;
        #endregion Event OnAfterValueChange

        FilterRezim rezim;
        public FilterRezim Rezim
        {
            get { return rezim; }
            set { rezim = value; }
        }

        /// <summary>
        /// Returns without action unless the text contains this control's uid or "H$hom".
        /// Otherwise, the text before the first space found from index 1 is taken as an inner UID;
        /// for example, "S1 = 5" gives "S1". The expression then goes to whichever inner filter has
        /// that UID.
        /// </summary>
        public void RozeberVyraz(string vyraz)
        {
            if (vyraz.IndexOf(uid) == -1 && vyraz.IndexOf("H$hom") == -1)
                return;

            int mezera = vyraz.IndexOf(" ", 1);
            string uidVyrazu = vyraz.Substring(0, mezera);
            if (ciselnikStrediskoWhere.UID == uidVyrazu)
                ciselnikStrediskoWhere.RozeberVyraz(vyraz);

            if (ciselnikHomWhere.UID == uidVyrazu)
                ciselnikHomWhere.RozeberVyraz(vyraz);
        }

        public void Smaz()
        {
            ciselnikStrediskoWhere.Smaz();
            ciselnikHomWhere.Smaz();
        }


        /// <summary>
        /// TopProSimple starts at -1 and the other three layout values at 0; all four are only
        /// stored here.
        /// </summary>
        int topProSimple = -1;
        public int TopProSimple
        {
            get { return topProSimple; }
            set { topProSimple = value; }
        }

        int tabIndexProSimple;
        public int TabIndexProSimple
        {
            get { return tabIndexProSimple; }
            set { tabIndexProSimple = value; }
        }

        int topProDetail;
        public int TopProDetail
        {
            get { return topProDetail; }
            set { topProDetail = value; }
        }

        int tabIndexProDetail;
        public int TabIndexProDetail
        {
            get { return tabIndexProDetail; }
            set { tabIndexProDetail = value; }
        }

        #endregion


        #region UID
        string uid = null;
        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set
            {
                uid = value;
            }
        }
        #endregion UID

        string dalsiWhere;
        /// <summary>
        /// Další podmínka; dostanou ji oba vnitřní filtry, přidá se k podmínce každého vyplněného.
        /// </summary>
        public string DalsiWhere
        {
            get { return dalsiWhere; }
            set
            {
                // The value reaches both inner filters only if they already exist; if set before
                // they are created, it is only stored here.
                dalsiWhere = value;
                if (ciselnikStrediskoWhere != null) ciselnikStrediskoWhere.DalsiWhere = value;
                if (ciselnikHomWhere != null) ciselnikHomWhere.DalsiWhere = value;
            }
        }

        #region VratVyrazWhere
        /// <summary>
        /// Joins the two inner expressions with " and " only when both are non-empty; for example,
        /// "A" and "" give "A". Two empty or null parts give an empty string.
        /// </summary>
        public string VratVyrazWhere(bool cesky)
        {
            string vyraz;
            vyraz = ciselnikStrediskoWhere.VratVyrazWhere(cesky);
            string hom = ciselnikHomWhere.VratVyrazWhere(cesky);

            if (!String.IsNullOrEmpty(vyraz) && !String.IsNullOrEmpty(hom))
                vyraz += " and ";

            vyraz += hom;
            return vyraz;
        }
        #endregion VratVyrazWhere

        #region member
        ObecnyCiselnikWhere ciselnikStrediskoWhere;
        ObecnyCiselnikWhere ciselnikHomWhere;

        CiselnikStredisko ciselnikStrediskoOd;
        CiselnikStredisko ciselnikStrediskoDo;
        CiselnikHOM ciselnikHomOd;
        CiselnikHOM ciselnikHomDo;

        private System.ComponentModel.IContainer components = null;
        #endregion member
        #region konstruktor

        public CiselnikStredisekHOMWhere2()
        {
            InitializeComponent();
        }

        public CiselnikStredisekHOMWhere2(string uidStredisko, string uidHOM)
        {
            InitializeComponent();
            initVseho(uidStredisko, uidHOM);
        }


        private void initVseho(string uidStredisko, string uidHOM)
        {
            ciselnikStrediskoOd = new CiselnikStredisko();
            ciselnikStrediskoDo = new CiselnikStredisko();
            ciselnikStrediskoOd.Modul = "EM";
            ciselnikStrediskoDo.Modul = "EM";
            // Only the first stredisko lookup drives the HOM lookups; changes to
            // ciselnikStrediskoDo do not reach them.
            ciselnikStrediskoOd.AfterKeyChangeEvent += new KeyChangeEventHandler(ciselnikStrediskoOd_AfterKeyChangeEvent);

            ciselnikStrediskoWhere = new ObecnyCiselnikWhere(ciselnikStrediskoOd, ciselnikStrediskoDo);

            ciselnikHomOd = new CiselnikHOM();
            ciselnikHomDo = new CiselnikHOM();

            ciselnikHomWhere = new ObecnyCiselnikWhere(ciselnikHomOd, ciselnikHomDo);

            ciselnikStrediskoWhere.UID = uidStredisko;
            ciselnikHomWhere.UID = uidHOM;

            ciselnikStrediskoWhere.AfterValueChange += new EventHandler(ciselnikStredisko_AfterValueChange);
            ciselnikHomWhere.AfterValueChange += new EventHandler(ciselnikStredisko_AfterValueChange);

            Controls.Add(ciselnikStrediskoWhere);
            Controls.Add(ciselnikHomWhere);

            // The control is as wide as the stredisko filter plus 20, and the HOM filter sits 22
            // below the top.
            Width = ciselnikStrediskoWhere.Width + 20;
            ciselnikHomWhere.Top = 22;

            VsechnyVyrazy = true;
        }

        private void ciselnikStrediskoOd_AfterKeyChangeEvent(object sender, string newKey)
        {
            string stredisko = ciselnikStrediskoOd.Key;
            // nutne pokud se odebere filtr u strediska, pak string.Empty
            if (String.IsNullOrEmpty(stredisko))
                stredisko = Guid.NewGuid().ToString(); // dat znat ze zadne v hom nepatri jinak by se zobrazili vsechny

            ciselnikHomOd.IDStredisko = stredisko;
            ciselnikHomDo.IDStredisko = stredisko;
        }

        private void ciselnikStredisko_AfterValueChange(object sender, EventArgs e)
        {
            // The inner filter is passed on as sender, not this control.
            if (AfterValueChange != null)
                AfterValueChange(sender, e);
        }
        #endregion konstruktor

        #region ICloneable Members

        public object Clone()
        {
            // The clone gets new inner filters with the same UIDs; current values and DalsiWhere
            // are not copied.
            return new CiselnikStredisekHOMWhere2(ciselnikStrediskoWhere.UID, ciselnikHomWhere.UID);
        }

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CiselnikStredisekHOMWhere2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CiselnikStredisekHOMWhere2";
            this.Size = new System.Drawing.Size(525, 45);
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code

    }
}

/*
 * Shows a modal list of certificates gathered from the stores listed in
 * Cryptography.CommonStoreLists and returns the user's choice. nactiCertifikaty rebuilds the list
 * on Load, on each change of the qualified-only check box, and on ZobrazPouzeAvisPrihlasovaciCerty
 * once the handle exists. Each rebuild applies the current filters, so ForceKeyUsage should be set
 * before the form is shown. OK or a double-click copies the certificates of the selected rows into
 * SelectedCertificates and closes with OK; Cancel leaves the empty array.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.MileRio.Security;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Crypto.UI
{
    /// <summary>
    /// Výběr certifikátu z úložišť certifikátů (Cryptography.CommonStoreLists). Seznam ukazuje komu a kým je
    /// certifikát vydán a datum podle TypDatumu. ChbKvalifikovaneCertifikaty nechá jen kvalifikované
    /// certifikáty (s rozšířením qcStatements), ForceKeyUsage jen certifikáty s použitím klíče pro podpis,
    /// ZobrazPouzeAvisPrihlasovaciCerty jen certifikáty, kterými se lze přihlásit (s privátním klíčem, dnes platné).
    /// </summary>
    public class CertificateStoreForm : AvForm
    {
        public enum TypDatumu
        {
            /// <summary>Sloupec s koncem platnosti certifikátu.</summary>
            NotAfter
        }

        /// <summary>
        /// Extension OID that the qualified-only filter requires.
        /// </summary>
        private const string OidQcStatements = "1.3.6.1.5.5.7.1.3";

        private readonly TypDatumu typDatumu;
        private readonly ListView lvCertifikaty;
        private readonly CheckBox chbKvalifikovaneCertifikaty;
        private readonly Label lblPopis;
        private bool pouzePrihlasovaci;
        /// <summary>
        /// The signing-usage filter is on unless the caller turns it off.
        /// </summary>
        private bool forceKeyUsage = true;
        /// <summary>
        /// Starts as an empty array and is only replaced by a ToArray result, so the property never
        /// returns null.
        /// </summary>
        private X509Certificate2[] selectedCertificates = new X509Certificate2[0];

        public CertificateStoreForm(TypDatumu typDatumu, string nadpis)
        {
            this.typDatumu = typDatumu;
            Text = nadpis;
            ClientSize = new Size(560, 320);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;

            lblPopis = new Label();
            lblPopis.Dock = DockStyle.Top;
            lblPopis.Height = 20;
            lblPopis.TextAlign = ContentAlignment.MiddleLeft;

            lvCertifikaty = new ListView();
            lvCertifikaty.Dock = DockStyle.Fill;
            lvCertifikaty.View = View.Details;
            lvCertifikaty.FullRowSelect = true;
            lvCertifikaty.HideSelection = false;
            lvCertifikaty.MultiSelect = false;
            lvCertifikaty.Columns.Add("Vydáno pro", 200);
            lvCertifikaty.Columns.Add("Vydal", 200);
            lvCertifikaty.Columns.Add("Platnost do", 120);
            // A double-click confirms exactly like OK.
            lvCertifikaty.DoubleClick += delegate(object sender, EventArgs e) { potvrd(); };

            Panel dolniPanel = new Panel();
            dolniPanel.Dock = DockStyle.Bottom;
            dolniPanel.Height = 36;
            chbKvalifikovaneCertifikaty = new CheckBox();
            chbKvalifikovaneCertifikaty.Text = "Pouze kvalifikované certifikáty";
            chbKvalifikovaneCertifikaty.Location = new Point(8, 8);
            chbKvalifikovaneCertifikaty.Width = 220;
            // Checked by default, so the first list already shows only qualified certificates.
            // Toggling the box rebuilds the list.
            chbKvalifikovaneCertifikaty.Checked = true;
            chbKvalifikovaneCertifikaty.CheckedChanged += delegate(object sender, EventArgs e) { nactiCertifikaty(); };
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Size = new Size(80, 24);
            // The buttons are placed from the right edge of the 560-pixel client area (OK at x
            // 384, Cancel at x 472) and anchored right so they follow resizing.
            btnOK.Location = new Point(ClientSize.Width - 176, 6);
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.Click += delegate(object sender, EventArgs e) { potvrd(); };
            Button btnZrus = new Button();
            btnZrus.Text = "Zrušit";
            btnZrus.Size = new Size(80, 24);
            btnZrus.Location = new Point(ClientSize.Width - 88, 6);
            btnZrus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Cancel closes the form through DialogResult and CancelButton (Esc) without touching
            // SelectedCertificates.
            btnZrus.DialogResult = DialogResult.Cancel;
            dolniPanel.Controls.Add(chbKvalifikovaneCertifikaty);
            dolniPanel.Controls.Add(btnOK);
            dolniPanel.Controls.Add(btnZrus);
            CancelButton = btnZrus;

            // WinForms docks controls in reverse z-order. The list is added first, so the label
            // and the panel claim their edges before the list fills the rest.
            Controls.Add(lvCertifikaty);
            Controls.Add(lblPopis);
            Controls.Add(dolniPanel);
            // Loading waits for Load, so properties set between construction and ShowDialog apply
            // to the first list.
            Load += delegate(object sender, EventArgs e) { nactiCertifikaty(); };
        }

        public CheckBox ChbKvalifikovaneCertifikaty
        {
            get { return chbKvalifikovaneCertifikaty; }
        }

        public bool MultiSelectAllowed
        {
            get { return lvCertifikaty.MultiSelect; }
            set { lvCertifikaty.MultiSelect = value; }
        }

        /// <summary>
        /// Nabídnout jen certifikáty s použitím klíče pro elektronický podpis (DigitalSignature, NonRepudiation).
        /// </summary>
        public bool ForceKeyUsage
        {
            get { return forceKeyUsage; }
            set { forceKeyUsage = value; }
        }

        /// <summary>
        /// Vybrané certifikáty (po OK; jinak prázdné pole).
        /// </summary>
        public X509Certificate2[] SelectedCertificates
        {
            get { return selectedCertificates; }
        }

        /// <summary>
        /// Nabídne jen certifikáty, kterými se lze přihlásit do databáze: s privátním klíčem a dnes platné;
        /// komu certifikát patří, pozná server podle otisku.
        /// </summary>
        public void ZobrazPouzeAvisPrihlasovaciCerty(string dbServerName, string dbName, CertificateSelection vyber)
        {
            // Only the Library selection turns on the login filter; any other value turns it off.
            pouzePrihlasovaci = vyber == CertificateSelection.Library;
            lblPopis.Text = "Certifikát pro přihlášení do databáze " + dbName + " (" + dbServerName + ")";
            // Before the handle exists, the Load handler builds the list, so it is not built
            // twice.
            if (IsHandleCreated) nactiCertifikaty();
        }

        private void nactiCertifikaty()
        {
            lvCertifikaty.BeginUpdate();
            lvCertifikaty.Items.Clear();
            // Thumbprints already seen. A certificate held in several stores is considered only
            // once, at the first store that holds it.
            HashSet<string> otisky = new HashSet<string>();
            // Validity is checked against the time from Enviroment.ServerInfo rather than the
            // local clock.
            DateTime now = Enviroment.ServerInfo.Now;
            for (int i = 0; i < Cryptography.CommonStoreLists.GetLength(0); i++)
            {
                // Each row of CommonStoreLists gives the store location in column 0 and the store
                // name in column 1.
                X509Store store = new X509Store((StoreName)Cryptography.CommonStoreLists[i, 1], (StoreLocation)Cryptography.CommonStoreLists[i, 0]);
                try
                {
                    // OpenExistingOnly stops a missing store from being created. A store that
                    // cannot be opened is skipped.
                    store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                }
                catch (System.Security.Cryptography.CryptographicException)
                {
                    continue;
                }
                foreach (X509Certificate2 cert in store.Certificates)
                {
                    if (!otisky.Add(cert.Thumbprint)) continue;
                    // Login filter: the certificate needs a private key, and now must lie between
                    // NotBefore and NotAfter inclusive.
                    if (pouzePrihlasovaci && (!cert.HasPrivateKey || now < cert.NotBefore || now > cert.NotAfter)) continue;
                    // Qualified filter: the qcStatements extension must be present.
                    if (chbKvalifikovaneCertifikaty.Checked && cert.Extensions[OidQcStatements] == null) continue;
                    if (forceKeyUsage && !jePodpisovy(cert)) continue;

                    ListViewItem item = new ListViewItem(cert.GetNameInfo(X509NameType.SimpleName, false));
                    item.SubItems.Add(cert.GetNameInfo(X509NameType.SimpleName, true));
                    item.SubItems.Add(typDatumu == TypDatumu.NotAfter ? cert.NotAfter.ToString() : "");
                    // The certificate rides in Tag so potvrd can return it.
                    item.Tag = cert;
                    lvCertifikaty.Items.Add(item);
                }
                store.Close();
            }
            lvCertifikaty.EndUpdate();
        }

        private static bool jePodpisovy(X509Certificate2 cert)
        {
            // Only the first key-usage extension decides. For example, KeyEncipherment with
            // NonRepudiation passes, but KeyEncipherment alone does not. A certificate without the
            // extension is rejected.
            foreach (X509Extension ext in cert.Extensions)
            {
                X509KeyUsageExtension ku = ext as X509KeyUsageExtension;
                if (ku != null)
                    return (ku.KeyUsages & (X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation)) != 0;
            }
            return false;
        }

        private void potvrd()
        {
            // With no row selected, OK does nothing and the form stays open.
            if (lvCertifikaty.SelectedItems.Count == 0) return;
            List<X509Certificate2> vybrane = new List<X509Certificate2>();
            foreach (ListViewItem item in lvCertifikaty.SelectedItems)
                vybrane.Add((X509Certificate2)item.Tag);
            selectedCertificates = vybrane.ToArray();
            // DialogResult is set before Close so ShowDialog returns OK.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

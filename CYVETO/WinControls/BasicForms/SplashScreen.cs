/*
 * Shows one shared splash window during startup, built from a resource bitmap with the application
 * name in a strip below it. ShowForm first removes any earlier splash, then builds a borderless,
 * topmost, centred window and forces it to paint at once. HideForm closes and disposes the window,
 * and IsShowed reports whether it is still on screen.
 */
using System.Drawing;
using System.Windows.Forms;
using CYVETO.MileRio;

namespace CYVETO.WinControls.BasicForms
{
    /// <summary>
    /// Úvodní obrázek aplikace se jménem aplikace, zobrazený od startu do otevření hlavního okna
    /// (nebo přihlašovacího dialogu). Obrázek se čte z resource assembly (např. "Images", @"EDS\EDS_Splash.jpg").
    /// </summary>
    public static class SplashScreen
    {
        /// <summary>
        /// The only splash instance; it is null after HideForm.
        /// </summary>
        private static Form form;

        public static bool IsShowed
        {
            get { return form != null && !form.IsDisposed && form.Visible; }
        }

        public static void ShowForm(string assemblyName, string obrazek, string nazevAplikace)
        {
            HideForm();

            Bitmap bmp = IcoManager.LoadBitmapFromResource(assemblyName, obrazek);
            form = new Form();
            form.FormBorderStyle = FormBorderStyle.None;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowInTaskbar = false;
            form.TopMost = true;
            form.Text = nazevAplikace;
            // The client area is at least 400×200 plus 30 for the name strip: a 300×150 bitmap
            // gives 400×230, and a 600×250 bitmap gives 600×280.
            form.ClientSize = new Size(System.Math.Max(bmp.Width, 400), System.Math.Max(bmp.Height, 200) + 30);

            PictureBox obr = new PictureBox();
            obr.Image = bmp;
            obr.SizeMode = PictureBoxSizeMode.CenterImage;
            obr.Dock = DockStyle.Fill;

            Label nazev = new Label();
            nazev.Text = nazevAplikace;
            nazev.Dock = DockStyle.Bottom;
            nazev.Height = 30;
            nazev.TextAlign = ContentAlignment.MiddleCenter;

            form.Controls.Add(obr);
            // Because the label is added after the picture, it docks first at the bottom and the
            // picture fills the space above it.
            form.Controls.Add(nazev);
            form.Show();
            // Refresh paints now, and DoEvents processes the pending messages, so the splash
            // appears even though startup code keeps the thread busy.
            form.Refresh();
            Application.DoEvents();
        }

        public static void HideForm()
        {
            if (form != null)
            {
                form.Close();
                form.Dispose();
                form = null;
            }
        }
    }
}

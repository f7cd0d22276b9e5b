/*
 * Starts the EDS or SMVS form application, or runs a one-shot batch command on a form file. The
 * command line is scanned first to choose between the EDS and SMVS variants. That choice then
 * selects the splash image, the Documents subfolder, the customization object, and the window icon
 * and title. Args whose first entry holds ".EDS" or ".SMVS" and whose second entry names a command
 * trigger a batch action and then a "Hotovo" box. Any other args start the interactive path: show
 * the splash, optionally move the file into Documents, install the customization, fill the form
 * data, initialize and then run the MDI window.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;

using CYVETO.Client;
using CYVETO.EDS.Akce;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.Sys;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Prizpusobeni;
using System.Windows.Forms;
using CYVETO.EDS.Base;

#region oprávněné použití referencí
using CrystalDecisions.CrystalReports.Engine;
#endregion

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Start program.
    /// </summary>
    /// <CreatedDate>31.1.2012</CreatedDate>
    public class startClass
    {
        #region pouze pro udržení referencí
        /// <summary>
        /// The private constructor blocks instances, so the class is used only through its static
        /// members.
        /// </summary>
        private startClass() { }

        /// <summary>
        /// Pouze pro udržení referencí.
        /// </summary>
        /// <CreatedDate>31.1.2012</CreatedDate>
        /// <LastChange>31.1.2012</LastChange>
        private void PouzeProUdrzeniReferenci()
        {
            try
            {
                ReportDocument rd = new ReportDocument();
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Vstupní bod aplikace.
        /// </summary>
        /// <CreatedDate>31.1.2012</CreatedDate>
        /// <LastChange>13.11.2012</LastChange>
        /// <change>Přidán export do XML</change>
        [STAThread]
        static void Main(string[] args)
        {
            // Because main is marked Conditional, the compiler drops this call when neither
            // OPTIMIZE nor DEBUG is defined. In that case Main does nothing.
            main(args);
        }

        /// <summary>
        /// Spuštění aplikace; volání metody se překládá jen při symbolu OPTIMIZE nebo DEBUG.
        /// </summary>
        /// <CreatedDate>01.03.2014</CreatedDate>
        /// <LastChange>01.03.2014</LastChange>
        [Conditional("OPTIMIZE"), Conditional("DEBUG")]
        static private void main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.DoEvents();

            // bude se spouštět SMVS agenda MVS? 
            jeToSMVS = Environment.CommandLine.ToUpper().Contains("SMVSFORM") ||
                       Environment.CommandLine.ToUpper().Contains("SMVSFRM");

            // These flags are set before any branch, so the batch commands and the interactive
            // start both run with remoting disabled and in the no-database mode.
            AvTrace.ZakazatRemoting = true;
            AvTrace.SetBezimBezDatabaze(true);

            try
            {
                // In C#, && binds tighter than ||, so each side checks args.Length > 1 before
                // indexing args[1]. The extension test ignores case, but the command word must
                // match exactly. For example, {"C:\a.smvs", "exportDoXML"} takes this branch,
                // while "exportdoxml" falls through to the interactive start.
                if (args.Length > 1 && args[0].ToUpper().Contains(".EDS") && args[1] == "exportDoXML" ||
                    args.Length > 1 && args[0].ToUpper().Contains(".SMVS") && args[1] == "exportDoXML")
                {
                    try
                    {
                        cFileDataEDS.PreulozitDoXML(args[0]);
                    }
                    finally
                    {
                        // The box is in a finally block, so "Hotovo" appears even when the export
                        // throws. The exception still propagates afterwards.
                        MessageBox.Show("Hotovo", "EDS/SMVS Form");
                    }
                }
                else if (args.Length > 1 && args[0].ToUpper().Contains(".EDS") && args[1] == "exportDoSouboru" ||
                    args.Length > 1 && args[0].ToUpper().Contains(".SMVS") && args[1] == "exportDoSouboru")
                {
                    try
                    {
                        cFileDataEDS.NacistDDSUlozitDoSouboru(args[0]);
                    }
                    finally
                    {
                        MessageBox.Show("Hotovo", "EDS/SMVS Form");
                    }
                }
                else if (args.Length > 1 && args[0].ToUpper().Contains(".EDS") && args[1] == "importZeSouboru" ||
                    args.Length > 1 && args[0].ToUpper().Contains(".SMVS") && args[1] == "importZeSouboru")
                {
                    try
                    {
                    }
                    finally
                    {
                        MessageBox.Show("Hotovo", "EDS/SMVS Form");
                    }
                }
                else
                {
                    // The working directory is set to the exe folder, so relative paths from here
                    // on resolve against the install folder.
                    Environment.CurrentDirectory = Application.StartupPath;

                    if (!jeToSMVS)
                        SplashScreen.ShowForm("Images", @"EDS\EDS_Splash.jpg", "EDS - Evidenční Dotační Systém MF");
                    else
                        SplashScreen.ShowForm("Images", @"EDS\SMVS_Splash.jpg", "SMVS Správa majetku ve vlastnictví státu");

                    // pokud jsou argumenty, tak se přesune */x-samoty.eds do Dokumenty/CYVETO/EDSForm/x-samoty.eds
                    // a dále se bude už používat již přesunutý soubor.
                    if (args.Length > 1 &&
                        (args[0].ToUpper().Contains(".SMVS") || args[0].ToUpper().Contains(".EDS")) &&
                        args[1] == "moveEDSFileToDocuments")
                    {
                        try
                        {
                            string strPazd;
                            if (!jeToSMVS)
                                strPazd = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CYVETO"),
                                                        "EDSForm");
                            else
                                strPazd = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CYVETO"),
                                                        "SMVSForm");

                            // CreateDirectory does nothing when the folder already exists. Here
                            // the folder is Documents\CYVETO\EDSForm or
                            // Documents\CYVETO\SMVSForm.
                            Directory.CreateDirectory(strPazd);

                            // The target keeps only the file name. For example, args[0]
                            // "C:\Inst\x.eds" becomes Documents\...\EDSForm\x.eds.
                            strPazd = Path.Combine(strPazd, Path.GetFileName(args[0]));
                            bool prepsatSouborem = true;
                            // The prompt appears only when the target already exists. Answering No
                            // keeps the old copy and leaves args[0] pointing at the original file.
                            if (File.Exists(strPazd) &&
                                    DialogResult.No == MessageBox.Show("Soubor '"
                                                               + strPazd +
                                                               "' již existuje, přejete si tento soubor přepsat souborem z instalace?",
                                                        "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                prepsatSouborem = false;
                                MessageBox.Show("Soubor formuláře '" + Path.Combine(Application.StartupPath, args[0]) +
                                                "' nebyl přesunut do složky dokumentů '" +
                                                Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "'.",
                                                "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            if (prepsatSouborem)
                            {
                                // The existing copy is deleted first because File.Move does not
                                // overwrite an existing destination.
                                if (File.Exists(strPazd))
                                    File.Delete(strPazd);
                                File.Move(args[0], strPazd);
                                // From here on, args[0] is the moved copy, so the form data and
                                // InitApplication receive the Documents path.
                                args[0] = strPazd;
                            }
                        }
                        catch (Exception e)
                        {
                            // A failed move is only reported. Startup continues, and args[0] stays
                            // the original path unless the move itself already succeeded.
                            MessageBox.Show("Soubor formuláře '" + args[0] + "' nelze přesunout do složky dokumentů '" +
                                Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "': " +
                                e.Message,
                                            "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    Cursor.Current = Cursors.AppStarting;


                    // přizpůsobení - musí být před inicializací 
                    if (!jeToSMVS)
                        HlavniTrida.Instance = new EDSFormPrizpusobeni();
                    else
                        HlavniTrida.Instance = new SMVSFormPrizpusobeni();



                    // The form data must exist before InitApplication. Only a path containing
                    // ".EDS" or ".SMVS" becomes the working file.
                    caMain.DataFormu = new cDataFormu();
                    // Only a first argument containing ".EDS" or ".SMVS", in any case, becomes the
                    // working file. Otherwise SouborPracovni is left as cDataFormu sets it.
                    if ((args.Length > 0) && (args[0].ToUpper().Contains(".EDS") || args[0].ToUpper().Contains(".SMVS")))
                        caMain.DataFormu.SouborPracovni = args[0];
                    // Only ".EDS" is checked here. A second argument such as "b.smvs" is not
                    // stored, and neither is a command word like "moveEDSFileToDocuments".
                    if ((args.Length > 1) && (args[1].ToUpper().Contains(".EDS")))
                        caMain.DataFormu.Soubor2Argument = args[1];

                    // The customization instance and the form data are already set at this point,
                    // and InitApplication gets the possibly rewritten args.
                    StartUpUtils.InitApplication(args);

                    StartUpUtils.InitApplicationPriSplashSc();

                    //nastavit vzhled kompatibilní s Office 2007;
                    Enviroment.VisualStyleClient = Enviroment.VisualStyleEnum.Office2007Blue;
                    // VisualStyleClient is assigned first so that SetVisualStyle applies the
                    // Office 2007 blue style.
                    StartUpUtils.SetVisualStyle();

                    MainMdiContainer mainForm = new MainMdiContainer();
                    // The window can be resized freely but never below 800×600. It opens at
                    // 1024×768.
                    mainForm.MinimumSize = new System.Drawing.Size(800, 600);
                    if (!jeToSMVS)
                    {
                        mainForm.Icon = IcoManager.LoadIconFromResource("Images", @"EDS\EDS_form.ico");
                    }
                    else
                    {
                        mainForm.Icon = IcoManager.LoadIconFromResource("Images", @"EDS\SMVS_App.ico");
                    }
                    mainForm.Size = new Size(1024, 768);
                    // The whole menu is hidden before the window is shown.
                    mainForm.SkryjCeleMenu();
                    if (!jeToSMVS)
                        mainForm.Text = "EDS";
                    else
                        mainForm.Text = "SMVS";

                    mainForm.WindowState = FormWindowState.Normal;
                    // The splash is closed just before the message loop starts. If an earlier step
                    // throws, the splash may remain open.
                    SplashScreen.HideForm();
                    // This call blocks until the main window closes. Exceptions raised inside the
                    // loop and not handled there reach the catch blocks below.
                    Application.Run(mainForm);
                }
            }
            catch (ObjectDisposedException)
            {
                // A disposed object or an InvisibleException ends startup quietly, with only the
                // cursor reset. Any other exception type except TypeInitializationException leaves
                // main unhandled.
                Cursor.Current = Cursors.Default;
            }
            catch (InvisibleException)
            {
                Cursor.Current = Cursors.Default;
            }
            catch (TypeInitializationException e)
            {
                // Type initializer failures are passed to StartUpUtils for handling instead of
                // propagating.
                StartUpUtils.OsetriTypeInitializationException(e);
            }
        }

        /// <summary>
        /// Příznak, že se jedná o spuštění SMVS agendy
        /// </summary>
        /// <CreatedDate>04.02.2016</CreatedDate>
        /// <LastChange>04.02.2016</LastChange>
        private static bool jeToSMVS = false;
    }
}

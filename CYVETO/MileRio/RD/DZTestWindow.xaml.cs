/*
 * A WPF user control that test-runs the data source being edited in a DZDiagramEditor and shows
 * the returned rows in a grid. When the show button is clicked, the editor's procedure object and
 * data source are copied into new objects, the copy's row cap is set from SelectTop, the proxy
 * call is timed and the first returned table is bound to dataGrid. The result or the error text
 * goes to StatusText. The host must assign DiagramEditor and Window before the buttons are used,
 * because both are plain fields and not dependency properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CYVETO.MileRio.Interfaces.Reports;
using System.Diagnostics;
using CYVETO.XAMLControls.Basic;
using CYVETO.MileRio.RD;
using static CYVETO.Prizpusobeni.CYVETOAplication;

namespace CYVETO.MileRio.RD
{
    /// <summary>
    /// Interaction logic for DZTestWindow.xaml
    /// </summary>
    public partial class DZTestWindow : UserControl
    {
        private DZDiagramEditor _diagramEditor;
        private CYVETOWindow _window;

        public DZTestWindow()
        {
            // The control is its own DataContext, so the XAML bindings resolve against SelectTop
            // and StatusText on this instance.
            DataContext = this;
            InitializeComponent();
        }

        /// <summary>
        /// If this is still null when the show button is clicked, the resulting
        /// NullReferenceException is caught in ButtonZobraz_Click and its message appears in
        /// StatusText.
        /// </summary>
        public DZDiagramEditor DiagramEditor
        {
            get { return _diagramEditor; }
            set { _diagramEditor = value; }
        }
        
        /// <summary>
        /// The row cap sent with the test query. It defaults to 10 through the UIPropertyMetadata
        /// below.
        /// </summary>
        public int SelectTop
        {
            get { return (int)GetValue(SelectTopProperty); }
            set { SetValue(SelectTopProperty, value); }
        }

        // Using a DependencyProperty as the backing store for SelectTop.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SelectTopProperty =
            DependencyProperty.Register("SelectTop", typeof(int), typeof(DZTestWindow), new UIPropertyMetadata(10));

        private void ButtonZobraz_Click(object sender, RoutedEventArgs e)
        {
            // The grid is emptied first, so rows from an earlier run never stay visible after a
            // failed run.
            dataGrid.ItemsSource = null;
            dataGrid.UpdateLayout();
            // The returned handle is kept in x because ShodOkno in the finally block needs it to
            // close this same wait window on success and on failure.
            string x = CekaciOkno.NahodOkno("Získávám data");
            try
            {
                ProcObjectBusiness procObjectBusiness = new ProcObjectBusiness();
                // The test works on fresh copies, so setting SelectTop on the copy changes nothing
                // on the editor's own RDDatovyZdroj object.
                PropertiesCopier.Copy<IProcObjectBusiness>(DiagramEditor.GetProcObjectBusiness(), procObjectBusiness);
                cRDDatovyZdroj datovyZdroj = new cRDDatovyZdroj(MileRio.Session.Current.ID);
                PropertiesCopier.Copy<IRDDatovyZdroj>(DiagramEditor.RDDatovyZdroj, datovyZdroj);
                datovyZdroj.SelectTop = SelectTop;
                // Only the proxy call is timed, not the copying or the grid binding.
                Stopwatch stopwatch = Stopwatch.StartNew();
                System.Data.DataSet result = cRDDatovyZdrojSingl_Proxy.TestProcObject(datovyZdroj, procObjectBusiness);
                stopwatch.Stop();
                // Only the first table is shown. A DataSet with no tables throws here, and the
                // catch block reports it.
                dataGrid.ItemsSource = result.Tables[0].DefaultView;
                // For example, 7 rows with SelectTop 10 and 1.5 s elapsed gives "Zobrazeno 7
                // záznamů z 10 maximálně vyžadovaných za čas 1.5000 s.".
                StatusText = "Zobrazeno " + result.Tables[0].Rows.Count.ToString() +
                    " záznamů z "
                    + SelectTop.ToString() 
                    + " maximálně vyžadovaných za čas "
                    + stopwatch.Elapsed.TotalSeconds.ToString("0.0000")
                    + " s.";

            }
            catch (Exception ex)
            {
                // Any failure is reported only through its message, and the grid stays empty
                // because it was cleared at the start.
                StatusText = ex.Message;
            }
            finally
            {
                CekaciOkno.ShodOkno(x);
            }          
        }

        public string StatusText
        {
            get { return (string)GetValue(StatusTextProperty); }
            set { SetValue(StatusTextProperty, value); }
        }

        // Using a DependencyProperty as the backing store for StatusText.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty StatusTextProperty =
            DependencyProperty.Register("StatusText", typeof(string), typeof(DZTestWindow));

        /// <summary>
        /// The hosting window that the close button closes. If it is unset, ButtonClose_Click
        /// throws outside any try block.
        /// </summary>
        public CYVETOWindow Window
        {
            get { return _window; }
            set { _window = value; }
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Window.Close();
        }

    }
}

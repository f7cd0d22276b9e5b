/*
 * Shows the logs of a running workflow in a XAML-defined designer, much like
 * CYVETOActivityDesigner, but it binds the rows to the listLogy list. It hooks into the activity
 * Id the same way, through OnApplyTemplate, either at once or on the DostalJsemId event. When the
 * Id, the IOznacAktivitu host, either host id or the log rows are missing, the handler clears
 * Content. As a result, only activities with matching log rows keep their list. Matching
 * activities get a static red or green circle icon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Activities.Presentation.PropertyEditing;
using System.ComponentModel;
using System.Activities.Presentation.Toolbox;
using System.Activities.Presentation;
using System.Activities.Presentation.View;
using System.Activities.Presentation.Model;
using System.Windows.Automation;

using CYVETO.MileRio;

namespace CYVETO.Sys.Activities.OF
{
    /// <summary>
    /// Interaction logic for CYVETOActivityDesigner2.xaml
    /// </summary>
    public partial class CYVETOActivityDesigner2 : System.Activities.Presentation.ActivityDesigner
    {
        #region Constructor
        /// <summary>
        /// InitializeComponent loads the XAML that declares listLogy, so it must run before the Id
        /// handler binds rows to it.
        /// </summary>
        public CYVETOActivityDesigner2()
        {
            InitializeComponent();
        }
        #endregion


        #region Methods
        /// <summary>
        /// Setting Content to null drops the XAML body, including listLogy, from this designer.
        /// </summary>
        private void potlacContent()
        {
            if(this.Content!=null)
                this.Content = null;
        }
        #endregion


        #region IApplyOverrides

        /// <summary>
        /// Same flow as CYVETOActivityDesigner, except here content is removed rather than just
        /// left unbuilt.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // ShouldCollapseAll is set on the designer view before the template is applied, as in
            // CYVETOActivityDesigner.
            Designer.ShouldCollapseAll = true;
            base.OnApplyTemplate();


            // Only activities implementing IAktivitaSDesignerem take part; any other activity
            // keeps its XAML content untouched.
            object val = ModelItem.GetCurrentValue();
            if (val is IAktivitaSDesignerem)
            {
                IAktivitaSDesignerem a = (IAktivitaSDesignerem)val;
                // c.Id se vypočte teprve při volání metody CacheMetadata, která je
                // volána po předání designeru nativnímu designeru.
                if (!string.IsNullOrEmpty(a.Id)) CYVETOActivityDesigner2_DostalJsemId(a, null);
                else
                    a.DostalJsemId += new EventHandler(CYVETOActivityDesigner2_DostalJsemId);
            }
        }


        private void CYVETOActivityDesigner2_DostalJsemId(object sender, EventArgs e)
        {
            DBGuid sId = Session.Current.ID;

            // The cast works for both callers: a direct call passes the activity itself, and the
            // event passes the raising CYVETONativeActivity.
            string mojeAktivityId = ((System.Activities.Activity)sender).Id;
            if (string.IsNullOrEmpty(mojeAktivityId))
            {
                potlacContent();
                return;
            }

            // The search starts from this.Designer and walks up the visual tree.
            IOznacAktivitu nasDesigner = FindParentForm(this.Designer);
            if (nasDesigner == null)
            {
                potlacContent();
                return;
            }
            
            if(string.IsNullOrEmpty(nasDesigner.ZvyrazniAktivituID))
            {
                potlacContent();
                return;
            }

            if(string.IsNullOrEmpty(nasDesigner.CWF4SpusteneWF_id))
            {
                potlacContent();
                return;
            }
             
            // The filter matches on the ToString text of the run id and the activity id, exactly
            // as in CYVETOActivityDesigner.
            List<CYVETO.WF4.cWF4SpusteneWFLog> dataLogu = CYVETO.WF4.cWF4SpusteneWFLog.LoadToList(sId, HL => HL.CWF4SpusteneWF_id.ToString() == nasDesigner.CWF4SpusteneWF_id && HL.AktivityID.ToString() == mojeAktivityId);
                        
            
            // An empty result clears the content, so activities that did not run in this workflow
            // show no empty list.
            if (dataLogu.Count() == 0)
            {
                potlacContent();
                return;
            }
            // The same list serves as both ItemsSource and DataContext, so XAML bindings can reach
            // it either way.
            this.listLogy.ItemsSource = dataLogu;
            this.listLogy.DataContext = dataLogu;


            // Red marks the activity the host asks to highlight; green marks the other activities
            // that have log rows.
            if(nasDesigner.ZvyrazniAktivituID==mojeAktivityId)
                zmenaIkony(Colors.Red);
            else
                zmenaIkony(Colors.Green);
        }

        
        /// <summary>
        /// Same circle icon as CYVETOActivityDesigner, without the blinking.
        /// </summary>
        private void zmenaIkony(Color _barva)
        {
            // Draws a 20x20 ellipse filled with the given color and outlined by a 2-pixel black
            // pen.
            DrawingBrush v = new DrawingBrush();

            SolidColorBrush bkg = new SolidColorBrush(_barva);
            Pen pen = new Pen(new SolidColorBrush(Colors.Black), 2);
            Geometry geo = new EllipseGeometry(new Rect(new System.Windows.Size(20d, 20d)));
            GeometryDrawing circle = new GeometryDrawing(bkg, pen, geo);
            v.Drawing = circle;

            this.Icon = v;
        }



        /// <summary>
        /// Returns the nearest visual ancestor that implements IOznacAktivitu, or null once
        /// GetParent reaches the root.
        /// </summary>
        internal static IOznacAktivitu FindParentForm(DependencyObject _o)
        {
            IOznacAktivitu myObj = null;
            DependencyObject parentO = VisualTreeHelper.GetParent(_o);
            
            if (parentO is IOznacAktivitu)
                myObj = (IOznacAktivitu)parentO;
            else
                if (parentO != null)
                    if(parentO is DependencyObject)
                        myObj = FindParentForm((DependencyObject)parentO);
            
            return myObj;
        }
        #endregion
    }
}

/*
 * Shows run logs for one activity inside the workflow designer. OnApplyTemplate handles the
 * activity's Id right away, or waits for the DostalJsemId event, which CYVETONativeActivity raises
 * from CacheMetadata once the Id is known. The handler walks up the visual tree to an
 * IOznacAktivitu host, which supplies the run id and the highlighted activity id. It then loads
 * the matching cWF4SpusteneWFLog rows. When rows exist, it builds the inner content on demand,
 * passes it the rows and swaps the icon for a colored circle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

using System.Activities.Presentation;
using System.Activities.Presentation.Toolbox;
using System.Activities.Presentation.Model;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Presentation.View;

using System.Activities;

using CYVETO.MileRio;

namespace CYVETO.Sys.Activities.OF
{
    public class CYVETOActivityDesigner : ActivityDesigner
    {
        #region Variables
        /// <summary>
        /// Stays null until zobrazContent creates it, which only happens once log rows have been
        /// found for this activity.
        /// </summary>
        CYVETO.Sys.WF4.Activities.CYVETOActivityDesignerInside thisContent;
        #endregion
        

            #region Constructor
            public CYVETOActivityDesigner()
        {
            
        }
        #endregion

            #region Methods
            /// <summary>
            /// Builds the inner control only while Content is empty, so repeated calls from the Id
            /// handler reuse the first instance.
            /// </summary>
            protected virtual void zobrazContent()
            {
                if(this.Content==null)
                {
                    thisContent = new WF4.Activities.CYVETOActivityDesignerInside();
                    Content = thisContent;
                }
            }
        #endregion

        #region IApplyOverrides

        public override void OnApplyTemplate()
        {
            Designer.ShouldCollapseAll = true;
            base.OnApplyTemplate();


            // GetCurrentValue returns the activity object behind the model item; activities that
            // do not implement IAktivitaSDesignerem get no log display.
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


        /// <summary>
        /// When called directly, sender is the activity a; when called as an event handler, it is
        /// the raising CYVETONativeActivity. Either way it is cast to Activity. Each guard below
        /// returns without touching content or icon.
        /// </summary>
        private void CYVETOActivityDesigner2_DostalJsemId(object sender, EventArgs e)
        {
            DBGuid sId = Session.Current.ID;

            string mojeAktivityId = ((System.Activities.Activity)sender).Id;
            if (string.IsNullOrEmpty(mojeAktivityId))
                return;

            // The host is looked up from this.Designer rather than from this element.
            IOznacAktivitu nasDesigner = FindParentForm(this.Designer);
            if (nasDesigner == null)
                return;

            if (string.IsNullOrEmpty(nasDesigner.ZvyrazniAktivituID))
                return;

            if (string.IsNullOrEmpty(nasDesigner.CWF4SpusteneWF_id))
                return;

            // Both ids are compared as strings, so a row matches only when the ToString text of
            // its run id and activity id equals the host's strings exactly.
            List<CYVETO.WF4.cWF4SpusteneWFLog> dataLogu = CYVETO.WF4.cWF4SpusteneWFLog.LoadToList(sId, HL => HL.CWF4SpusteneWF_id.ToString() == nasDesigner.CWF4SpusteneWF_id && HL.AktivityID.ToString() == mojeAktivityId);
            if(dataLogu.Count()>0)
            {
                zobrazContent();
                thisContent.ZobrazLogy(dataLogu);
                // The activity the host marks gets red; every other activity with log rows gets
                // green, so a run shows its executed path plus one marked step.
                if (nasDesigner.ZvyrazniAktivituID == mojeAktivityId)
                    zmenaIkony(System.Windows.Media.Colors.Red);
                else
                    zmenaIkony(System.Windows.Media.Colors.Green);
            }
        }


        /// <summary>
        /// Draws a 20x20 circle with a 2-pixel black outline and the given fill, then sets it as
        /// the designer icon.
        /// </summary>
        private void zmenaIkony(Color _barva)
        {
            DrawingBrush v = new DrawingBrush();

            SolidColorBrush bkg = new SolidColorBrush(_barva);
            Pen pen = new Pen(new SolidColorBrush(Colors.Black), 2);
            Geometry geo = new EllipseGeometry(new Rect(new System.Windows.Size(20d, 20d)));
            GeometryDrawing circle = new GeometryDrawing(bkg, pen, geo);
            v.Drawing = circle;


            // Only red blinks: opacity goes from 1 to 0.1 in 600 ms and back, so one full pulse
            // takes 1.2 s and repeats forever.
            if (_barva == Colors.Red)
            {
                System.Windows.Media.Animation.DoubleAnimation co = new System.Windows.Media.Animation.DoubleAnimation();
                co.From = 1;
                co.To = 0.1;
                co.Duration = new Duration(System.TimeSpan.FromMilliseconds(600));
                co.AutoReverse = true;
                co.RepeatBehavior = System.Windows.Media.Animation.RepeatBehavior.Forever;

                v.BeginAnimation(System.Windows.Media.Brush.OpacityProperty, co);
            }
            this.Icon = v;
        }


        /// <summary>
        /// Recurses one level per visual ancestor and returns the nearest IOznacAktivitu. If the
        /// tree root is reached first, GetParent returns null and the result is null.
        /// </summary>
        internal static IOznacAktivitu FindParentForm(DependencyObject _o)
        {
            IOznacAktivitu myObj=null;
            DependencyObject parentO = VisualTreeHelper.GetParent(_o);

            if (parentO is IOznacAktivitu)
                myObj = (IOznacAktivitu)parentO;
            else
                if (parentO != null)
                    if (parentO is DependencyObject)
                        myObj = FindParentForm((DependencyObject)parentO);

            return myObj;
        }
        #endregion
    }


}

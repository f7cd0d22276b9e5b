/*
 * Supplies a workflow designer property editor whose inline template is a combo box. The combo
 * lists the names of MoznostOdeslatMailEnum, and its Text is bound to the Value of the edited
 * property.
 */
using System;
using System.Activities.Presentation;
using System.Activities.Presentation.PropertyEditing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using CYVETO.MileRio;
using CYVETO.Sys.WF4.Activities.Enums;

namespace CYVETO.WF4.PropertyValueEditors
{
    public class WF4MoznostOdeslatMailTaskDPVE : PropertyValueEditor
    {
        public WF4MoznostOdeslatMailTaskDPVE()
            : base()
        {
            FrameworkElementFactory fef = new FrameworkElementFactory(typeof(WF4MoznostOdeslatMailTaskComboBox));
            fef.SetBinding(ComboBox.TextProperty, new Binding("Value"));
            
            this.InlineEditorTemplate = new DataTemplate();
            
            this.InlineEditorTemplate.VisualTree = fef;
        }
    }

    class WF4MoznostOdeslatMailTaskComboBox : ComboBox
    {
        public WF4MoznostOdeslatMailTaskComboBox():base()
        {
            // Any exception while filling the list is swallowed, which leaves the combo box empty.
            try
            {
                this.nactiData();
            }
            catch
            {
            }
        }

        void nactiData()
        {            
            // Items are the enum member names as strings, ordered by Enum.GetNames by their
            // underlying values.
            this.ItemsSource = Enum.GetNames(typeof(MoznostOdeslatMailEnum));
        }
    }
}

/*
 * Property grid editor that shows the current value as a label next to a button that switches to
 * dialog mode. In dialog mode the user picks a file, and the file name without its folders becomes
 * the property value.
 */
namespace Microsoft.Samples.Activities.Designer.PropertyGridExtensibility
{
    using System.Activities.Presentation;
    using System.Activities.Presentation.PropertyEditing;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Microsoft.Win32;

    public class FilePickerEditor : DialogPropertyValueEditor
    {
        public FilePickerEditor()
            : base()
        {
            this.InlineEditorTemplate = new DataTemplate();

            // Lays out the label and the switch button side by side.
            FrameworkElementFactory root = new FrameworkElementFactory(typeof(StackPanel));
            root.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);

            FrameworkElementFactory textEditor = new FrameworkElementFactory(typeof(Label));
            Binding textBinding = new Binding("Value");
            textEditor.SetValue(ContentControl.ContentProperty, textBinding);
            // Fixed width, so the button keeps its place whatever the length of the value.
            textEditor.SetValue(FrameworkElement.WidthProperty, 95.0D);
            root.AppendChild(textEditor);

            FrameworkElementFactory editModeSwitchButton = new FrameworkElementFactory(typeof(EditModeSwitchButton));
            // Clicking the button asks the property grid for Dialog mode, which leads it to call
            // ShowDialog.
            editModeSwitchButton.SetValue(EditModeSwitchButton.TargetEditModeProperty, PropertyContainerEditMode.Dialog);
            root.AppendChild(editModeSwitchButton);

            this.InlineEditorTemplate.VisualTree = root;
        }

        public override void ShowDialog(PropertyValue propertyValue, IInputElement commandSource)
        {
            MessageBox.Show("Cau");
            OpenFileDialog fDialog = new OpenFileDialog();

            bool? result = fDialog.ShowDialog();
            // ShowDialog returns false or null when the dialog is cancelled or closed, and then
            // the value stays unchanged.
            if (result.HasValue && result.Value)
            {
                // Keeps only the text after the last backslash, so 'D:\dir\a.txt' gives 'a.txt'.
                // With no backslash, LastIndexOf gives -1, the start index is 0, and the whole
                // name is kept.
                propertyValue.Value = fDialog.FileName.Substring(fDialog.FileName.LastIndexOf('\\') + 1);
            }
        }
    }
}

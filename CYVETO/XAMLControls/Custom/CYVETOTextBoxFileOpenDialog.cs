/*
 * Adds a "..." button docked to the right of the inherited text box. A confirmed open-file dialog
 * writes the full chosen path into Text, and a cancelled one leaves Text unchanged.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// File name field with a "..." button that picks the file in the open-file dialog.
    /// </summary>
    public class CYVETOTextBoxFileOpenDialog : CYVETOTextBox
    {
        public CYVETOTextBoxFileOpenDialog()
        {
            Button tlacitko = new Button { Content = "...", Width = 24 };
            tlacitko.Click += (s, e) =>
            {
                Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
                if (dlg.ShowDialog() == true)
                    Text = dlg.FileName;
            };
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(tlacitko, Dock.Right);
            // The text box must leave Content before it can join the panel, because a WPF element
            // can have only one parent.
            Content = null;
            // The button is added first because the last DockPanel child fills the remaining
            // space.
            panel.Children.Add(tlacitko);
            panel.Children.Add(textBox);
            Content = panel;
        }
    }
}

using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Zobrazení XML dat záznamu (frmDataXML): XMLText se ukáže jen ke čtení, s posuvníky.
    /// </summary>
    public class SSWXMLViewer : TextBox
    {
        public SSWXMLViewer()
        {
            IsReadOnly = true;
            TextWrapping = TextWrapping.NoWrap;
            AcceptsReturn = true;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        }

        public string XMLText
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}

/*
 * A WPF user control whose constructor builds its single item template in code and wraps the
 * templated list in a ScrollViewer; the data source and the document are plain properties, and the
 * document's ProcElement is handed out as the business object.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.MileRio.RD.Data;

namespace CYVETO.MileRio.RD
{
    /// <summary>
    /// Návrhář diagramu RD datového zdroje: ukazuje tvary tabulek dokumentu (nadpis a řádky sloupců) a vydá
    /// upravený diagram jako IProcObjectBusiness.
    /// </summary>
    public class DZDiagramEditor : UserControl
    {
        readonly ItemsControl tvary = new ItemsControl();

        public DZDiagramEditor()
        {
            // Each item becomes a StackPanel with a 4-unit margin holding a TextBlock for its
            // TextContent and a nested ItemsControl whose rows and row template both come from the
            // item's own properties, so each shape can bring its own row look.
            FrameworkElementFactory nadpis = new FrameworkElementFactory(typeof(TextBlock));
            nadpis.SetBinding(TextBlock.TextProperty, new Binding("TextContent"));
            FrameworkElementFactory sloupce = new FrameworkElementFactory(typeof(ItemsControl));
            sloupce.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ContextMenuDataSource"));
            sloupce.SetBinding(ItemsControl.ItemTemplateProperty, new Binding("ContextMenuRowTemplate"));
            FrameworkElementFactory tvar = new FrameworkElementFactory(typeof(StackPanel));
            tvar.SetValue(FrameworkElement.MarginProperty, new Thickness(4));
            tvar.AppendChild(nadpis);
            tvar.AppendChild(sloupce);
            tvary.ItemTemplate = new DataTemplate { VisualTree = tvar };
            Content = new ScrollViewer { Content = tvary };
        }

        public IRDDatovyZdroj RDDatovyZdroj { get; set; }

        public DZDiagramDocument Document { get; private set; }

        public IProcObjectBusiness GetProcObjectBusiness()
        {
            // Null both when no document is set and when its ProcElement is not an
            // IProcObjectBusiness.
            return Document == null ? null : Document.ProcElement as IProcObjectBusiness;
        }
    }
}

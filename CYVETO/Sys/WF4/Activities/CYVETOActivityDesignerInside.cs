using System.Collections.Generic;
using System.Windows.Controls;

namespace CYVETO.Sys.WF4.Activities
{
    /// <summary>
    /// Obsah designeru kroku workflow: seznam záznamů logu kroku v prohlíženém běhu.
    /// </summary>
    public class CYVETOActivityDesignerInside : UserControl
    {
        private readonly ListView listLogy = new ListView();

        public CYVETOActivityDesignerInside()
        {
            Content = listLogy;
        }

        /// <summary>
        /// Další volání seznam nahradí.
        /// </summary>
        public void ZobrazLogy(List<CYVETO.WF4.cWF4SpusteneWFLog> logy)
        {
            listLogy.ItemsSource = logy;
            listLogy.DataContext = logy;
        }
    }
}

/*
 * WPF editor for report definitions that joins a header editor (_frmRDReportDefinitionEditor), a
 * report layout panel and a list of data-source columns that can be dragged out with the Move
 * effect. Picking a data source in the header refills the column list, picking page size or
 * orientation resizes the panel, and Ctrl+Delete removes controls from the panel. Nacti loads the
 * header and then the panel for the same uid. Saving and the preview tab both collect the header
 * object and the panel's two page field lists; save passes both lists to the proxy, preview
 * renders page 1.
 */
using System.Data;
using System.Windows;
using System.Windows.Input;
using System.Linq.Expressions;
using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;
using System.Collections.Generic;
using System.Windows.Controls;
using CYVETO.MileRio.RD;
using System.Windows.Media;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETOReportEditor;
using RdlDataAggregator;

namespace CYVETO.MileRio.RDReports
{
  /// <summary>
  /// Interaction logic for frmRDReportDefinitionFormEditor.xaml
  /// </summary>
  public partial class frmRDReportDefinitionFormEditor : CYVETOFormUlozAPridej<cRDReportDefinition>
  {
    #region Construkce

    public frmRDReportDefinitionFormEditor(PraAgenda agenda) : base(agenda)
    {
      InitializeComponent();
    }

    public frmRDReportDefinitionFormEditor()
    {
      InitializeComponent();
    }
    #endregion Construkce

    #region Inicializace

    protected override void AddEventsToControls()
    {
      base.AddEventsToControls();

      // These two handlers are detached in CYVETODispose; the new delegates there have the same
      // target and method, so -= matches them.
      _frmRDReportDefinitionEditor.SetZmenaStranky += new frmRDReportDefinitionEditor.ZmenaStranky(_frmRDReportDefinitionEditor_SetZmenaStranky);
      _frmRDReportDefinitionEditor.SetVyberDatovehoZdroje += new frmRDReportDefinitionEditor.VyberDatovehoZdroje(_frmRDReportDefinitionEditor_SetVyberDatovehoZdroje);

      // Preview event, so the press is seen before the list box handles it as a selection.
      _listBox_sloupce.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(_listBox_sloupce_PreviewMouseLeftButtonDown);

      this.PreviewKeyDown += new KeyEventHandler(frmRDReportDefinitionFormEditor_PreviewKeyDown);
    }

    void frmRDReportDefinitionFormEditor_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Delete)
      {
        // Only Ctrl+Delete with either Ctrl key deletes panel controls; a plain Delete is left to
        // the focused control.
        if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
        {
            // Skipped while the data-source field has focus; e.Handled takes SmazKontrolky's
            // result, so a false result lets the key continue to other handlers.
            if (!_frmRDReportDefinitionEditor.txtCRDDatovyZdroj_id.IsFocused)
            {
              e.Handled = _reportPanel.SmazKontrolky();
            }
        }
      }
    }

    protected override void setVisibleButtons()
    {
    }

    #endregion Inicializace

    #region Nacteni / Ulozeni objektu

    public override void Nacti(string uid, DataRow dr)
    {
      base.Nacti(uid, dr);

      // A null uid means a new report: the header is first filled with new-business defaults, then
      // Nacti and the panel still run with the null uid.
      if (uid == null)
      {//create new report
        _frmRDReportDefinitionEditor.NactiDoTextBoxuNewBusiness(null, null);
      }

      _frmRDReportDefinitionEditor.Nacti(uid, dr);
      _reportPanel.NactiDataDoEditoru(uid);
    }

    protected override NH_ulozObjektBezRefreshATryCatch ulozObjektBezRefreshATryCatch(DataDoFormuPoAkciEnum poAkci)
    {
      // Never assigned, so the save result carries a null table code.
      string tableCodEnumName = null;

      cRDReportDefinition buss = _frmRDReportDefinitionEditor.VratBusObjekt();

      //Ulozeni dat z editoru
      List<cRDFieldDefinition> cRDFieldDefinitionsOnPage1 = new List<cRDFieldDefinition>();
      // Both page lists start empty and are filled by the panel, then UlozFormReport receives the
      // header together with both lists.
      List<cRDFieldDefinition> cRDFieldDefinitionsOnPage2 = new List<cRDFieldDefinition>();
      _reportPanel.UlozDataZEditoru(cRDFieldDefinitionsOnPage1, cRDFieldDefinitionsOnPage2);

      cRDReportDefinitionSingl_Proxy.UlozFormReport(buss, cRDFieldDefinitionsOnPage1, cRDFieldDefinitionsOnPage2);

      return new NH_ulozObjektBezRefreshATryCatch(true, tableCodEnumName);
    }


    /*Zacatek Drag and Drop*/

    void _listBox_sloupce_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      ListBox listBox = (ListBox)sender;
      // Hit-tested at the press point; a drag starts only when the press lands inside an item
      // container.
      object data = GetDataFromListBox((ListBox)sender, e.GetPosition(listBox));
      if (data != null && data is ListBoxItem)
      {
        // Tag holds the column object set when the list was filled, so the drag carries the
        // column, not the ListBoxItem.
        DragDrop.DoDragDrop(listBox, (cRDDatovyZdrojSloupec)((ListBoxItem)data).Tag, DragDropEffects.Move);
      }
    }

    private static object GetDataFromListBox(ListBox source, Point point)
    {
      // Walks up from the hit element through visual parents until ItemContainerGenerator maps one
      // to an item; reaching the list box itself returns null, so clicks on empty list space start
      // no drag.
      UIElement element = source.InputHitTest(point) as UIElement;

      if (element != null)
      {
        object data = DependencyProperty.UnsetValue;
        while (data == DependencyProperty.UnsetValue)
        {
          data = source.ItemContainerGenerator.ItemFromContainer(element);

          if (data == DependencyProperty.UnsetValue)
          {
            element = VisualTreeHelper.GetParent(element) as UIElement;
          }
          if (element == source)
          {
            return null;
          }
        }

        if (data != DependencyProperty.UnsetValue)
        {
          return data;
        }
      }
      return null;
    }

    /*Konec Drag and Drop*/

    #endregion Nacteni / Ulozeni objektu

    #region Delegaci a  eventy

    private void _frmRDReportDefinitionEditor_SetZmenaStranky(bool pageSizeA4, bool pageOrientationPortrait)
    {
      _reportPanel.SetReportSize(pageSizeA4, pageOrientationPortrait);
    }
    private void _frmRDReportDefinitionEditor_SetVyberDatovehoZdroje(string _cRDDatovyZdroj_id)
    {
      // Cleared first so switching data source replaces the columns instead of appending. Columns
      // match by comparing the text of their source id with the passed string, e.g. id 12 matches
      // "12".
      _listBox_sloupce.Items.Clear();

      List<cRDDatovyZdrojSloupec> list_cRDDatovyZdrojSloupec = cRDDatovyZdrojSloupec.LoadToList(Session.Current.ID, c => c.CRDDatovyZdroj_id.ToString() == _cRDDatovyZdroj_id);
      foreach (cRDDatovyZdrojSloupec data in list_cRDDatovyZdrojSloupec)
      {
        ListBoxItem listBoxItem = new ListBoxItem();
        listBoxItem.Content = data.Nadpis;
        // Kept in Tag so the drag handler can hand the column object to DoDragDrop.
        listBoxItem.Tag = data;
        listBoxItem.Margin = new Thickness(1);
        listBoxItem.BorderBrush = Brushes.Black;
        _listBox_sloupce.Items.Add(listBoxItem);
      }
    }

    public override void CYVETODispose()
    {
      base.CYVETODispose();
      _frmRDReportDefinitionEditor.SetZmenaStranky -= new frmRDReportDefinitionEditor.ZmenaStranky(_frmRDReportDefinitionEditor_SetZmenaStranky);
      _frmRDReportDefinitionEditor.SetVyberDatovehoZdroje -= new frmRDReportDefinitionEditor.VyberDatovehoZdroje(_frmRDReportDefinitionEditor_SetVyberDatovehoZdroje);
    }

    #region show / hide dialog

    public override void ShowAsForm(PraAgenda agenda)
    {
      // Set before base.ShowAsForm so the base shows the form without a scroll view; afterwards
      // the window switches to manual sizing and is maximized.
      this.DoCYVETOFormuVlozitDoScrollView = false;
      base.ShowAsForm(agenda);
      this.Thisform.SizeToContent = SizeToContent.Manual;
      this.Thisform.WindowState = WindowState.Maximized;
    }
    #endregion

    private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Only selecting the preview tab does anything; every other tab change is ignored.
      if (_tabPagePreview.IsSelected)
      {//preview

        //Zasebnení kurzoru
        var kurzorToken = CekaciOkno.NahodOkno("Probíhá vytváření náhledu sestavy.");
        try
        {
          //Načtení dat z formualáře
          cRDReportDefinition buss = _frmRDReportDefinitionEditor.VratBusObjekt();

          List<cRDFieldDefinition> cRDFieldDefinitionsOnPage1 = new List<cRDFieldDefinition>();
          List<cRDFieldDefinition> cRDFieldDefinitionsOnPage2 = new List<cRDFieldDefinition>();
          _reportPanel.UlozDataZEditoru(cRDFieldDefinitionsOnPage1, cRDFieldDefinitionsOnPage2);

          //Validace
          if (!buss.CRDDatovyZdroj_id.IsNull && cRDFieldDefinitionsOnPage1.Count > 0)
          {
            //Načtení Dat z editoru a prerenderování náhledu
            _usrReportRdlc.LoadReportDefinitionFromDesigner(buss, null, null, cRDFieldDefinitionsOnPage1);
          }
          else
          {
            CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Nevybrali jste datový zdroj nebo do sestavy nic nevložili.");
            // Returns the user to the editor tab so the missing data source or fields can be
            // added.
            _tabPageEditor.IsSelected = true;
          }
        }
        finally
        {
          CekaciOkno.ShodOkno(kurzorToken);
        }
      }
    }
    #endregion Delegaci a  eventy
  }
}

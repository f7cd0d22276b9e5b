using CYVETO.WinControls;

namespace CYVETO.MileRio
{
    /// <summary>
    /// třída CYVETOTextBoxDropDownList obsahuje delegata CYVETOTextChangedEventHandler, potažmo CYVETOTextChanged - události při změně textu v control CYVETOTextBoxDropDownList (pokud delegat není autoPostBack = true, tak se neinicializuje)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CYVETOTextChangedEventHandler(object sender, CYVETOTextChangedEventArgs e);

    /// <summary>
    /// Deleghat CEditControlBase potažmo CYVETORecordChanged, pro odchytávání rozpracovaných událostí nad záznamem
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CYVETORecordEventHandler(object sender, CYVETORecordEventArgs e);

    /// <summary>
    /// Deleghat CEditControlBase potažmo CYVETORecordChanged, pro odchytávání rozpracovaných událostí nad záznamem
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CYVETORecordCancelEventHandler(object sender, CYVETORecordCancelEventArgs e);
}

using CYVETO.WinControls.Custom;
using System.Windows.Controls;
using System.Windows;
using System.Data;

namespace CYVETO.XAMLControls.Agendy 
{
    /// <summary>
    /// delegate pro volani hashovani u radku v gridu
    /// </summary>
    public delegate string RowHashCode(object sender, DataRow dr);
    
}

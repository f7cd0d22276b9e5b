using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Place in a form into which another form or panel is put at run time.
    /// </summary>
    public class CYVETOContentControl : ContentControl
    {
    }
}

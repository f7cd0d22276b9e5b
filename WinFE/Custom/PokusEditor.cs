/*
 * Design-time property editor that offers a modal edit for properties that have an instance. When
 * the editor service is available, it shows a message box and returns the value prefixed with
 * "Bla"; otherwise the value comes back unchanged.
 */
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using System;

namespace WinFE.Custom
{
    /// <summary>
    /// Pokusný editor.
    /// </summary>
    public class PokusEditor : System.Drawing.Design.UITypeEditor
    {
        System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = null;

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            if (context != null && context.Instance != null && provider != null)
            {
                edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));

                if (edSvc != null)
                {
                    CYVETO.WinControls.Basic.AvMessageBox.Show("Bla");
                    // Works on any value through string concatenation: "X" becomes "BlaX", and
                    // null becomes "Bla".
                    value = "Bla" + value;
                }
            }

            return value;
        }

        /// <summary>
        /// The modal style is offered only when a context with an instance exists; otherwise the
        /// base style applies.
        /// </summary>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            if (context != null && context.Instance != null)
            {
                return System.Drawing.Design.UITypeEditorEditStyle.Modal;
            }
            return base.GetEditStyle(context);
        }
    }
}

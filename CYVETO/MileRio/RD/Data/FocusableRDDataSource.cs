/*
 * Wraps an RD data source and its diagram for the designer's property list: FilterExpression reads
 * and writes the wrapped source directly and reports changes, while ProcObject is hidden from the
 * list and from XML and only handed to the filter editor.
 */
using System.Xml.Serialization;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;

namespace CYVETO.MileRio.RD.Data
{
    /// <summary>
    /// RD datový zdroj jako objekt návrháře, jehož vlastnosti edituje seznam vlastností: drží zdroj a jeho
    /// diagram (ProcObject), ze kterého FilterButton bere sloupce pro filtrovací výraz.
    /// </summary>
    public class FocusableRDDataSource : BaseObject, IPropertyEditorFocusable
    {
        public const string FilterExpressionPropertyName = "FilterExpression";

        IRDDatovyZdroj datovyZdroj;
        ProcObject procObject;

        /// <summary>
        /// Neither argument is checked; reading or setting FilterExpression with a null source
        /// throws.
        /// </summary>
        public FocusableRDDataSource(IRDDatovyZdroj datovyZdroj, ProcObject procObject)
        {
            this.datovyZdroj = datovyZdroj;
            this.procObject = procObject;
        }

        [IgnorePropertyListBox]
        [XmlIgnore]
        public ProcObject ProcObject
        {
            get { return procObject; }
        }

        [CaptionPropertyListBox("Filtrovací výraz")]
        [EditControlPropertyListBox(typeof(CYVETO.MileRio.RD.Controls.FilterButton))]
        public string FilterExpression
        {
            get { return datovyZdroj.FilterExpression; }
            set
            {
                // Setting the same text again skips onPropertyChanged.
                if (datovyZdroj.FilterExpression != value)
                {
                    datovyZdroj.FilterExpression = value;
                    onPropertyChanged(FilterExpressionPropertyName);
                }
            }
        }
    }
}

/*
 * Shows two date fields side by side with a "-" label between them. Each date and each right key
 * passes straight through to its own field on get and set.
 */
using System.Windows.Controls;
using CYVETO.MileRio;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Validity period: two date fields Od (from) and Do (to), each with its own right key.
    /// </summary>
    public class CYVETOPlatnost : CYVETOUserControl
    {
        private readonly CYVETOTextBoxDate datOd = new CYVETOTextBoxDate();
        private readonly CYVETOTextBoxDate datDo = new CYVETOTextBoxDate();

        public CYVETOPlatnost()
        {
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(datOd);
            panel.Children.Add(new Label { Content = "-" });
            panel.Children.Add(datDo);
            Content = panel;
        }

        /// <summary>
        /// Od and Do are not checked against each other, so a Do earlier than Od is kept as given.
        /// </summary>
        public DBDateTime Od
        {
            get { return datOd.Datum; }
            set { datOd.Datum = value; }
        }

        public DBDateTime Do
        {
            get { return datDo.Datum; }
            set { datDo.Datum = value; }
        }

        /// <summary>
        /// GuidProPravoOD reaches only the from field and GuidProPravoDO only the to field, so each
        /// date can carry a different right.
        /// </summary>
        public string GuidProPravoOD
        {
            get { return datOd.GuidProPravo; }
            set { datOd.GuidProPravo = value; }
        }

        public string GuidProPravoDO
        {
            get { return datDo.GuidProPravo; }
            set { datDo.GuidProPravo = value; }
        }
    }
}

/*
 * Opens a modal filter editor for the data source held in Data. Only when that dialog ends with OK
 * does it store the WHERE text the editor built in Value.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.MileRio.RD.Data;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.MileRio.RD.Controls
{
	/// <summary>
	/// Interakční logika pro FilterButton.xaml
	/// </summary>
	public partial class FilterButton : UserControl, IPropertyListBoxDataItemControl
	{
		/// <summary>
		/// AddOwner reuses the property list edit controls' existing Value property, so bindings
		/// written for those controls also work on this button.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = PropertyListBoxBaseEditControl.ValueProperty.AddOwner(typeof(FilterButton));

		public FilterButton()
		{
			InitializeComponent();
		}

		public string Value
		{
			get { return (string)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		void mainButton_Click(object sender, RoutedEventArgs e)
		{
			CYVETOWindow window = new CYVETOWindow();

			FilterButtonWindow control = new FilterButtonWindow();
			control.DatovyZdroj = this.DatovyZdroj;
			window.Content = control;
			window.Width = 640;
			window.Height = 480;

			control.Window = window;
			window.ShowDialog();

			// Cancel or closing the window some other way leaves Value unchanged.
			if (window.CYVETODialogResult == Prizpusobeni.CYVETODialogResult.CYVETOOk)
				Value = control.Where;

		}

		#region IPropertyListBoxDataItemControl Members

		public CYVETO.MileRio.RD.Data.FocusableRDDataSource DatovyZdroj
		{
			get
			{
				// Yields null when Data holds any other type, and the editor window's DatovyZdroj
				// setter then reads members of that null source.
				return this.Data as CYVETO.MileRio.RD.Data.FocusableRDDataSource;
			}
		}

		public object Data
		{
			get;
			set;
		}

		#endregion
	}
}

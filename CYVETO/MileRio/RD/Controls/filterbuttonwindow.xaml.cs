/*
 * Builds a form with one filter text box for each usable column of every joined table in a data
 * source, then combines the non-empty conditions into a single WHERE string. Setting DatovyZdroj
 * triggers the layout, which creates each box through createTextBoxWhere so the box is tracked in
 * textBoxs and wired to updateWhere. Any box edit, or a change of the AND/OR operator, recomputes
 * Where from scratch. The OK and Cancel buttons record the result on the hosting Window, which
 * must be assigned before either is clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.MileRio.RD.Data;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.WinFormsZpetnaKompatibilita;
using CYVETO.Prizpusobeni;

namespace CYVETO.MileRio.RD.Controls
{
	/// <summary>
	/// Interaction logic for FilterButtonWindow.xaml
	/// </summary>
	public partial class FilterButtonWindow : CYVETOUserControl
	{
		#region Where property

		public static readonly DependencyProperty WhereProperty = DependencyProperty.Register("Where", typeof(string), typeof(FilterButtonWindow));

		public string Where
		{
			get { return (string)GetValue(WhereProperty); }
			set { SetValue(WhereProperty, value); }
		}
		#endregion

		/// <summary>
		/// Holds every box made by createTextBoxWhere, in creation order, and updateWhere joins
		/// their conditions in that same order.
		/// </summary>
		List<TextBoxWhere> textBoxs = new List<TextBoxWhere>();

		#region Constructor

		public FilterButtonWindow()
		{
			InitializeComponent();

			comboBoxOperator.ItemsSource = new string[] { "AND", "OR" };
			// Preselecting AND keeps SelectedItem non-null when updateWhere inserts the operator
			// between conditions.
			comboBoxOperator.SelectedItem = comboBoxOperator.ItemsSource.Cast<string>().First();
		}

		#endregion

		public CYVETO.XAMLControls.Basic.CYVETOWindow Window { get; set; }

		private FocusableRDDataSource datovyZdroj;

		public FocusableRDDataSource DatovyZdroj
		{
			get { return datovyZdroj; }
			set
			{
				datovyZdroj = value;
				// The setter rebuilds the whole form at once, so the source must be non-null at
				// this point and must already expose its joined tables.
				updateForm();
			}
		}

		private void updateForm()
		{
			System.Windows.Forms.Panel scrollPanel = new System.Windows.Forms.Panel()
			{
				AutoScroll = true
			};

			//holder with fixed width and height based on children
			System.Windows.Forms.Panel verticalPositioner = new System.Windows.Forms.Panel()
			{
				Left = 0,
				Top = 0,
				AutoSize = true,
				AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink
			};
			scrollPanel.Controls.Add(verticalPositioner);

			// Labels and boxes sit in separate panels so that every box can start to the right of
			// the widest label.
			System.Windows.Forms.Panel textBoxsPanel = new System.Windows.Forms.Panel()
			{
				Top = 0,
				AutoSize = true
			};
			scrollPanel.Controls.Add(textBoxsPanel);

			int row = 0;
			foreach (IDiagramJoinObject join in DatovyZdroj.ProcObject.JoinedTables)
				foreach (IDiagramDataProperty column in join.AllColumns)
					if (canBeColumnUsedAsFilter(column))
					{
						// Rows are 22 pixels apart, so the fourth usable column (row 3) gets Top
						// 66, and its box is given the same Top.
						System.Windows.Forms.Label lbl = new System.Windows.Forms.Label()
						{
							Top = row * 22,
							Left = 5,
							Text = column.DesignerCaption,
							AutoSize = true
						};
						verticalPositioner.Controls.Add(lbl);

						CYVETO.WinControls.CiselnikyWhere.TextBoxWhere textBoxWhere = createTextBoxWhere(join, column);
						textBoxWhere.Top = lbl.Top;
						textBoxWhere.Left = 5;
						textBoxsPanel.Controls.Add(textBoxWhere);
						row++;
					}

			// This is read only after all labels have been added, because the auto-sized
			// positioner's width matches the widest label only then.
			textBoxsPanel.Left = verticalPositioner.Width + 10;

			scrollPanelHost.Child = scrollPanel;

		}

		private void updateFormWPF()
		{
			CYVETOGrid panel = new CYVETOGrid();

			int row = 0;
			// Starts a fresh list so that boxes from an earlier layout do not feed into Where.
			textBoxs = new List<TextBoxWhere>();
			panel.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
			panel.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

			foreach (IDiagramJoinObject join in DatovyZdroj.ProcObject.JoinedTables)
				foreach (IDiagramDataProperty column in join.AllColumns)
					if (canBeColumnUsedAsFilter(column))
					{
						panel.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });

						addColumnToFilterWPF(panel, row++, join, column);
					}

			textBoxsPanel.Content = panel;
		}

		bool canBeColumnUsedAsFilter(IDiagramDataProperty column)
		{
			// Excludes custom properties and key-like names, so "customer_id" and
			// "customer_id_old" are dropped while "idx" or "identity" are kept.
			return !(column is IDiagramCustomDataProperty) && !column.Name.EndsWith("_id") && !column.Name.Contains("_id_");
		}

		void addColumnToFilterWPF(Grid grid, int rowIndex, IDiagramJoinObject joinObject, IDiagramDataProperty column)
		{
			TextBlock lbl = new TextBlock()
			{
				Text = column.DesignerCaption
			};
			lbl.SetValue(Grid.RowProperty, rowIndex);
			grid.Children.Add(lbl);

			var textBoxWhere = createTextBoxWhere(joinObject, column);

			CYVETOHostUserControl hostControl = new CYVETOHostUserControl(true);
			hostControl.HostControl(textBoxWhere);
			hostControl.Width = 458;
			hostControl.Height = 23;
			hostControl.SetValue(Grid.RowProperty, rowIndex);
			hostControl.SetValue(Grid.ColumnProperty, 1);
			hostControl.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;


			grid.Children.Add(hostControl);
		}

		CYVETO.WinControls.CiselnikyWhere.TextBoxWhere createTextBoxWhere(IDiagramJoinObject joinObject, IDiagramDataProperty column)
		{
			TextBoxWhere textBoxWhere = new TextBoxWhere();
			textBoxWhere.Size = new System.Drawing.Size(458, 21);
			// Combines alias and column, so alias "o" and column "total" give "o.total", which
			// keeps the same column name apart across joins with different aliases.
			textBoxWhere.UID = joinObject.TableAlias + "." + column.Name;
			textBoxWhere.DefiniceEnum = new CYVETO.WinControls.Filter.cDefiniceEnum();
			textBoxWhere.DefiniceEnum.ProcName = joinObject.TableName;
			textBoxWhere.DefiniceEnum.SqlColumnSyntax = column.Name;
			textBoxWhere.DefiniceEnum.PopisColumn = column.Caption;
			textBoxWhere.NastavOperatory(CYVETO.WinControls.Filter.cmdWhereOperators.DefOperatoryBezVyctu, "=", "");

			textBoxWhere.AfterValueChange += textBoxWhere_AfterValueChange;
			textBoxs.Add(textBoxWhere);

			return textBoxWhere;
		}

		void textBoxWhere_AfterValueChange(object sender, EventArgs e)
		{
			updateWhere();
		}

		void updateWhere()
		{
			string where = "";
			foreach (var textBoxWhere in textBoxs)
			{
				// Boxes whose expression is null or empty are skipped. With boxes giving "a = 1",
				// nothing and "b = 2" under OR, the result is "a = 1 OR b = 2". When no box is
				// filled, Where becomes an empty string.
				if (textBoxWhere != null && !string.IsNullOrEmpty(textBoxWhere.VratVyrazWhere(false)))
				{
					if (!string.IsNullOrEmpty(where))
						where += " " + comboBoxOperator.SelectedItem.ToString() + " ";
					where += textBoxWhere.VratVyrazWhere(false);
				}
			}
			Where = where;
		}

		private void comboBoxOperator_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			updateWhere();
		}

		private void btnOk_Click(object sender, RoutedEventArgs e)
		{
			closeWindowWithResult(CYVETODialogResult.CYVETOOk);
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			closeWindowWithResult(CYVETODialogResult.CYVETOCancel);
		}

		private void closeWindowWithResult(CYVETO.Prizpusobeni.CYVETODialogResult result)
		{
			// The result is set before Close so that a caller reading CYVETODialogResult after
			// ShowDialog returns sees it.
			Window.CYVETODialogResult = result;
			Window.Close();
		}
	}
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;



namespace CYVETO.EDS.Base
{
	public class LightGrid : DataGrid, IOdstranSiObjekty
	{



		///<summary>
		///	Promenna obsahujici nazev mapovani
		///</summary>
		private const string mappingName = "Batulka";
		public const string mappingNameHledani = "HledaciBatulka";




		///<summary>
		/// Seznam se kterym je dany grid propojen
		///</summary>
		LightSeznamSCudly lightSeznam;




		///<summary>
		///	Nactena data prave zobrazena v datagridu
		///</summary>
		DataTable nactenaData = null;


		 
		///<summary>
		/// Nazvy sloupcu v datasetu, jak byly nastaveny pomoci ColumnMapping() nebo nacteny z mapovani agendy
		///</summary>
		private string[] ldataSetNames;



		///<summary>
		/// Zobrazovane nazvy sloupcu, odpovidajici poli ldataSetNames
		///</summary>
		private string[] lpublicNames;



		///<summary>
		/// Kopie nazvu sloupcu v datasetu, jak byly predany do ColumnMapping()
		///</summary>
		private string[] lsqlNames;




		///<summary>
		///	Index radku ktery je prave vybran. Dulezity pri ctrl-selectu
		///</summary>
		int oldSelectedRow = -1;





		///<summary>
		/// Reference na polozku menu
		///</summary>
		private AvMenuItem doubleClickItem;


		/// <summary>
		///	Used to allow/disallow cell selection by grabbing columns
		///</summary>		
		int columnBeingDragged = -1;

		/// <summary>
		///	This controls whether or not to show a CellEditPopup modal window on mouseup
		///	should a column have been resized or dragged.
		///</summary>
		bool columnsWereSwapped = false;

		/// <summary>
		///	Urcuje, zda se muzi-vybirat vice radku najednou
		///</summary>
		bool isMultiSelect = false;

		/// <summary>
		/// Pokud je true rusi se automaticka zebra na gridu
		/// </summary>
		bool zrusZebru = false;


		/// <summary>
		/// Pole stylu podle kterych se budou obarvovat radky v gridu
		/// </summary>
		AvisGridStyle[] colorsStyles = null;

		/// <summary>
		/// Zda uz byla volana metoda OdstranSiObjekty()
		/// </summary>
		bool odstranSiObjektyVolano = false;



		/// <summary>
		/// Cachovani Brushu pro obarvovani radku
		/// </summary>
		private static Dictionary<int, Brush> colorsStylesbrushesDict = new Dictionary<int, Brush>();



		///<summary>
		/// Regularni vyraz pro rozparsovani retezce Sort obsahujiciho jmeno sloupce a pripadne poradi razeni
		///</summary>
		private static Regex sortRE = new Regex(
			@"^\s*\[?\s*(?<name>[a-z0-9_]+)\s*\]?\s*(?<order>[a-z0-9_]*)\s*$",
			RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant
		);


		
		public LightGrid()
		{
		}



		public LightSeznamSCudly LightSeznam
		{
			get
			{
				return lightSeznam;
			}
			set
			{
				lightSeznam = value;
			}
		}



		/// <summary>
		/// Kontroluje index ci aktualni index.
		/// Bacha: muze to brat jako aktualni radek ten s filtrovanymi daty.
		/// </summary>
		public int CurrentRowNumber
		{
			get
			{
				if (DataSource != null)
				{ 
					CurrencyManager cm = (CurrencyManager)BindingContext[DataSource, DataMember]; 					
					return cm.Position;
				}
				else
					return -1;
			}
			set // nastavuje se v ZobrazVyberovePodminky()
			{
				CurrencyManager cm = (CurrencyManager)BindingContext[DataSource, DataMember]; 
				cm.Position = value;
			}
		}



		/// <summary>
		/// Vraci datovy radek ktery je prave v currentView
		/// </summary>
		public DataRow CurrentDataRow
		{
			get
			{
				BindingManagerBase bms = this.BindingContext[this.DataSource, this.DataMember];
				return ((DataRowView)bms.Current).Row;
			}
		}



		/// <summary>
		/// Reference na polozku v MainMenu aplikace. Kterou chci vyvolat po dvojliku na radek.
		/// </summary>
		public AvMenuItem DoubleClickItem
		{
			get
			{
				return doubleClickItem;
			}
			set
			{
				doubleClickItem = value;
			}
		}




		/// <summary>
		/// Muze se vybirat vice radku najednou?
		/// </summary>
		public bool IsMultiSelect
		{
			get
			{
				return isMultiSelect;
			}
			set
			{
				isMultiSelect = value;
			}
		}




		//*********** Metody *************

		///<summary>
		///	Metoda nastavi format numerickych sloupcu - zobrazi je jako vahy, nebo jako mnozstvi
		///</summary>
		public void UpravSloupce()
		{
		}



		/// <summary>
		/// Nasstaveni formatu numerickych sloupcu - zobrazi je jako cislo s urcitym poctem desetinnych mist.
		/// </summary>
		/// <param name="nazevSloupce">
		/// Nazev v gridu (pokud zobrazuje),nebo v data setu.
		/// </param>
		/// <param name="pocetDesetin">
		/// Pocet desetinnych mist, ktery se ma zobrazovat.
		/// </param>
		public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin)
		{
		}





		///<summary>
		///	Vrati DataTable, ktera je prave nactena
		///</summary>
		public DataTable GetDataTable()
		{
			return nactenaData;
		}


		/// <summary>
		/// Ruzi zebru na gridu.
		/// </summary>
		
		public void ZrusZebru()
		{
			zrusZebru = true;
			//Reknu to i aktualnimu stylu
			DataGridTableStyle style = GetCurrentStyle();
			if (style != null)
			{
				style.AlternatingBackColor = style.BackColor;
			}

		}



		///<summary>
		///	Vraci string s filtrem, ktery je zadan ve vyhledavacim atributu.
		///</summary>
		///<returns>Vraci string s Where podminkou</returns>
		public string VratWhere()
		{
			DataTable dt;
			string retVal = "";




			// Vsecko prevezme z rádku kter je otevren pro vyhledavani
			if ((DataSource != null) && (DataSource is DataTable) && (((DataTable)DataSource).Rows.Count > 0) && (TableStyles[mappingName] != null))
			{


				dt = (DataTable)DataSource;
				dt.AcceptChanges();



				// Chodim pres styl a ne prez pole v DataTable protoze vychazim z toho, ze se budou 
				// hledat jen viditelne sloupce
				foreach (DataGridColumnStyle dgts in TableStyles[mappingName].GridColumnStyles)
				{
					object obj = dt.Rows[0][dgts.MappingName];

					if(obj.ToString().Trim().Length > 0)
					{


						switch(dt.Columns[dgts.MappingName].DataType.ToString())
						{
							case "System.DateTime":
							{
								// Nastavim filtr tak aby se hledali jen datumy ktere se rovnaji, ostatni cas nevadi
								if ((DateTime)obj != new DateTime (1900, 1, 1))
								{
									retVal += " AND DATEDIFF(day," + vratJmenoSloupce(dgts.MappingName) + 
										", CAST(''"
										+ ((DateTime)obj).ToString("u").Replace ("Z", "") +
										"'' AS DATETIME ))=0 ";
								}
								
								break;
							}

							case "System.Decimal":
							case "System.Int32":

								retVal += " AND " + vratJmenoSloupce(dgts.MappingName) + " = " + 
									obj.ToString().Replace(',','.').Replace(" ","");


								break;


							case "System.Boolean":
								
								if(!Convert.IsDBNull(obj))
									retVal += " AND " + vratJmenoSloupce(dgts.MappingName) + " = " + 
										Convert.ToInt16(obj);
								break;



							default:
								retVal += " AND " + vratJmenoSloupce(dgts.MappingName) + " LIKE '" + obj.ToString().Replace("'", "''") + "%'";
								break;
						}
					}
					
				}


			} 

			if (retVal.Length > 0)
                return retVal.Substring(4);
			else
				return null;
		}






		/// <summary>
		/// Vratit jmeno sloupce, ktere se muze lisit podle toho zda jde o agendu isprofin nebo ne
		/// </summary>
		/// <param name="mappingName"></param>
		/// <returns></returns>
		private string vratJmenoSloupce(string mappingName)
		{
			string sloupecVSQL = "";
			if (lightSeznam.JeToAgendaIsprofin())
			{
				// Provedu mapovani
                IsHash of = lightSeznam.iAgenda.of_GetSQLColumnMapping();
				sloupecVSQL = mappingName;
				if (of.Count > 0)
				{
					foreach (string key in of.Keys)
					{
						if (key == mappingName)
						{
							sloupecVSQL = of[key].ToString();	
							break;
						}
					}
				}
			}
			else
			{
				sloupecVSQL = mappingName;
			}
			return sloupecVSQL;
		}




		/// <summary>
		/// Toto zobrazi grid a v gridu zobrazi prazdny VL na zadani vyberovych podminek
		/// </summary>
		public void ZobrazVyberovePodminky()
		{

			lightSeznam.FirstSynchronize();

			// Nastavim log. promennou spis etr jsou podminky
			lightSeznam.IsSeachCriteria = true;

			// Zmenim ObjektProLoad atributu Where na Where ktery mi zajisti prazdny seznam
			lightSeznam.ObjektProLoad.Where = "1=2";


			// Nactu prazdne DataTable do ktere dodam VL
			DataTable dt = lightSeznam.ObjektProLoad.LoadTable();
			dt.TableName = mappingNameHledani;

			// Pridam do ni novy prvek
			dt.Rows.Add(dt.NewRow());

			// Pridani VL
			foreach (DataColumn dc in dt.Columns)
			{

				// Pokud jde o datum talk se nastavi na 1900-01-01
				if (dc.DataType == typeof(DateTime)) dt.Rows[0][dc] = new DateTime(1900,1,1);

				// Pokud jde o ID tak se naatvi na NULL
				if (String.Compare(dc.ColumnName, lightSeznam.IDIdentifier) == 0) dt.Rows[0][dc] = System.DBNull.Value;

			}


			// Zamezim aby se radek v gridu na VL se vymazal nebo pridal
			DataView dv = dt.DefaultView;
			dv.AllowDelete = false;
			dv.AllowNew    = false;


			// zoznameni gridu s DataTable a je hotovo


			nastavFormatGridu(dt);
			DataSource = dt;
			CurrentRowNumber = 0;


			this.OnCurrentCellChanged(null);
		}





		/// <summary>
		/// Zobrazuji data v gridu
		/// </summary>
		/// <param name="zobrazitDotazNaNavratDoKriterii">Zda se v pripade nulovych hodnot ma ptat</param>
		/// <returns>Vraci zda se zobrazila alespon neco v seznamu</returns>
		public bool ZobrazData(bool zobrazitDotazNaNavratDoKriterii)
		{

			// Kurzor
			string cekaciOkno = CekaciOkno.NahodOkno("Načítají se data...");

			// Navratova hodnota (co se zobrazilo)
			bool retVal = true;
		

			try
			{

				if((nactenaData != null) && colorsStyles != null)
				{
					nactenaData.Columns.Remove("__barvaRadkuExpression__");		
				}
				
				lightSeznam.IsSeachCriteria = false;
				nactenaData = lightSeznam.ObjektProLoad.LoadTable();
				nactenaData.TableName = mappingName;
				nastavFormatGridu(nactenaData);
				DataSource = nactenaData;

				// Nastaveni defaultniho radeni podle ID
				DataView view = nactenaData.DefaultView;


				// Zajistim pri navigaci v gridu ze neni povoleno mazani a pridani noveho radku
				view.AllowDelete = false;
				view.AllowNew    = false;


				// Pokud existuje sloupec evid_cis, radi se podle nej
				bool exists = false;
				foreach (DataColumn dc in nactenaData.Columns)
				{
					if(dc.ColumnName == "evid_cis")
						exists = true;
				}

				if(exists) view.Sort = "evid_cis";
				

				if ( lightSeznam.Agenda != null && nactenaData.Rows.Count == 0 && zobrazitDotazNaNavratDoKriterii)
				{

					if (AvMessageBox.Show("Tento výběr nevrací žádné záznamy.\n\rPřesto má být použit?",
						"Načítání dat pro agendu: " + lightSeznam.Agenda.NadpisNadAgendou,
						MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
						retVal = false;

			    }


				if (nactenaData.Rows.Count > 0)
				{

					// Nastavit DataRowView pokud grid neni prazdny
					CurrentRowIndex = 0;

					this.Select(0);

				    
				}
				else
					nactenaData = null;

				if (retVal)
					lightSeznam.Synchronize();

				return retVal;
			}
			catch (Exception ex)
			{
				CYVETO.MileRio.CYVETOErrors.UserErrors(ex,
					CYVETO.MileRio.Session.Current.ID,
					CYVETO.MileRio.Session.Current.LoginName);

				return retVal;
			}
			finally
			{
				// Vratim kurzor
				CekaciOkno.ShodOkno(cekaciOkno);
			}
		}




		public bool ZobrazDataJizNactena() 
		{

            if(nactenaData != null)
            {
                this.DataSource = nactenaData;
                lightSeznam.IsSeachCriteria = false;
                return true;
            }
            else
                return false;




		}



		private void nastavFormatGridu(DataTable dt)
		{
			#region Obarveni radku podle barveneObarvovani


			if(colorsStyles != null)
			{
				DataColumn dataColumn = dt.Columns["__barvaRadkuExpression__"];
				if(dataColumn == null) 
				{
					dataColumn = dt.Columns.Add("__barvaRadkuExpression__", typeof(int));
				}

				StringBuilder sb = new StringBuilder();
				for(int i = colorsStyles.Length - 1; i >= 0; --i)
				{
					sb.Append(GetExpression(colorsStyles[i]));
				}
				sb.Append(" 0").Append(')', colorsStyles.Length);
				dataColumn.Expression = sb.ToString();
			}
			#endregion




			#region Mapovani vstupnich a zobrazovanych sloupcu

			StringBuilder odSloupce = new StringBuilder("");


			if(this.TableStyles[mappingName] == null || zrusZebru)
			{

				// Pokud jiz existuje tabulka s nastavenim (a smaznam jen grid a nechci znovu nastavovat format aby se 
				// neukazovalo okno o neexistenci)
				if(this.TableStyles[mappingName] != null)
				{
					this.TableStyles.Remove(this.TableStyles[mappingName]);
					this.TableStyles.Remove(this.TableStyles[mappingNameHledani]);
				}

				// Nastaveni formatu editace prvku
				FormatCellEventHandler fc = new FormatCellEventHandler(this.FormatGridCells);


				if(lightSeznam.Agenda != null)
				{
					if (lightSeznam.JeToAgendaIsprofin())
					{
						lightSeznam.iAgenda.of_GetColumnMapings(out ldataSetNames,out lpublicNames);
                        lightSeznam.iAgenda.of_ModifyColumnMapings(ref ldataSetNames, ref lpublicNames);
					}
				}





				// Vytvoreni TableStyle pro vzhled řádky
				DataGridTableStyle hlavicka = new DataGridTableStyle();
				hlavicka.MappingName = mappingName;
				hlavicka.BackColor = Color.White;
				// Pokud neni zrusena zebra, pak se zachova
				if(!zrusZebru)
				{
					hlavicka.AlternatingBackColor = SystemColors.Control;
				}
				else
					hlavicka.AlternatingBackColor = hlavicka.BackColor;
				hlavicka.GridLineColor = Color.Gray;
				hlavicka.HeaderFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(238)));

				DataGridTableStyle hledani = new DataGridTableStyle();
				hledani.MappingName = mappingNameHledani;
				hledani.HeaderFont = hlavicka.HeaderFont;
				hledani.BackColor = hlavicka.BackColor;
				hledani.GridLineColor = hlavicka.GridLineColor;




				DataGridColumnStyle prvek;



				// Prvni sloupec bude vzdy nastaven na invisible a bude obsahovat ID
				CellFormat format = new CellFormat();
				format.MappingName = lightSeznam.IDIdentifier;
				format.Width = 0;
				hlavicka.GridColumnStyles.Add(format);


				

				for(int i = 0; i < ldataSetNames.Length; i++)
				{

					

					// Pokud mapovani existuje tak se pridava do stylu
					if (dt.Columns[ldataSetNames[i]] != null)
					{
						

						switch(dt.Columns[ldataSetNames[i]].DataType.ToString())
						{
						case "System.DateTime":
						{
							prvek =  new DataGridTimePickerColumn();
							prvek.Width = 100;
							break;
						}

						case "System.Boolean":
						{
							prvek = new CellEditBool(this);
							break;
						}
						default:
						{
							prvek = new DataGridTextBoxColumn();
							prvek.NullText = string.Empty;
							break;
						}
						}



						// prvek
						prvek.MappingName = ldataSetNames[i];
						prvek.HeaderText  = lpublicNames[i];

						// format
						format = new CellFormat(i, dt.Columns[ldataSetNames[i]].DataType);
						format.SetCellFormat += fc;
						format.MappingName = ldataSetNames[i];
						format.HeaderText = lpublicNames[i];
						format.NullText = "-----";
						format.ReadOnly = false;




						// Pridani do seznamu
						if (String.Compare(ldataSetNames[i], lightSeznam.IDIdentifier) != 0) 
						{
							hlavicka.GridColumnStyles.Add(format);
							hledani.GridColumnStyles.Add(prvek);

						}
					}
					else 
					{

						// Mapovany sloupec neexistuje
						odSloupce.Append(lpublicNames[i] + " (" + ldataSetNames[i] + ")\n\r");

					}

					
				}



				// Nastaveni stylu
				TableStyles.Add(hlavicka);
				TableStyles.Add(hledani);


				// Informovani uzivatele o neexistujicim mapovani
				if (odSloupce.Length > 0) AvMessageBox.Show (odSloupce.ToString(),"Neexistující sloupce ",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}


			#endregion

		}



		/// <summary>
		/// Vytvori mapovani sloupcu
		/// </summary>
		/// <param name="dataSetNames">Nazev sloupcu v datasetu</param>
		/// <param name="publicNames">Nazev sloupcu ktery se ma zobrazit</param>
		public void ColumnMapping(string[] dataSetNames, string [] publicNames)
		{
            ldataSetNames = dataSetNames;
            lpublicNames = publicNames;
            lsqlNames = new string[dataSetNames.Length];
            dataSetNames.CopyTo(lsqlNames,0);
		}





		/// <summary>
		/// Vrati vsechny sloupce, ktere jsou v gridu aktualne zobrazeny
		/// v poli 0,xxx - jmeno sloupce v DATASETU
		/// v poli 1,xxx - "public" jmeno sloupce
		/// v poli 2,xxx - poradi sloupce, pro sloupce id a druh_radku -2
		/// v poli 3,xxx - poradi razeni
		///   "Asc" vzestupne
		///   "Desc" sestupne
		///   "None" zadny
		/// v poli 4,xxx vzdy "-1"
		/// v poli 5,xxx pokud jde o logicky sloupec tak "1", jinak "0"
		/// </summary>
		/// <returns></returns>
		public string [,] GetGridColumns()
		{
			DataTable dataTable = (DataTable) DataSource;
			int widthIndex = 0;

			DataGridTableStyle tableStyle = GetCurrentStyle();
			string [,] gridColumns = new string[6, tableStyle.GridColumnStyles.Count];

			string sortedColName;
			ColumnSortOrder sortOrder;

			GetSortedColumn(out sortedColName, out sortOrder);

			for (int colIndex = 0; colIndex < tableStyle.GridColumnStyles.Count; colIndex++)
			{
				DataGridColumnStyle columnStyle = tableStyle.GridColumnStyles[colIndex];
				string columName = columnStyle.MappingName;
				gridColumns[0, colIndex] = columName;
				gridColumns[1, colIndex] = columnStyle.HeaderText;
				if (columName.Equals("id") || columName.Equals("druh_radku"))
					gridColumns[2, colIndex] = "-2";
				else
				{
					gridColumns[2, colIndex] = widthIndex.ToString();
					widthIndex++;
				}

				if (String.Compare(columName, sortedColName) == 0)
				{
					gridColumns[3, colIndex] = sortOrder.ToString();
				}
				else
				{
					gridColumns[3, colIndex] = "None";
				}


				gridColumns[4, colIndex] = "-1";

				if (dataTable.Columns[columName].DataType == typeof(bool))
					gridColumns[5, colIndex] = "1";
				else
					gridColumns[5, colIndex] = "0";
			}

			return gridColumns;

		}



		private void GetSortedColumn(out string columnName, out ColumnSortOrder sortOrder)
		{
			string sort = CurrentView.Sort;
			Match match = sortRE.Match(sort);
			if (!match.Success)
			{
				columnName = "";
				sortOrder = ColumnSortOrder.None;
			}
			else
			{
				columnName = match.Groups["name"].Value;
				if (String.Compare(match.Groups["order"].Value,"DESC",true) == 0)
				{
					sortOrder = ColumnSortOrder.Desc;
				}
				else
				{
					sortOrder = ColumnSortOrder.Asc;
				}
			}
		}


		public string GetSort()
		{
			string colName;
			ColumnSortOrder sortOrder;

			GetSortedColumn(out colName, out sortOrder);

			string order;
			if (sortOrder == ColumnSortOrder.Desc) order = "Desc";
			else if (sortOrder == ColumnSortOrder.Asc) order = "Asc";
			else return "";

			return colName + " " + order;
		}



		/// <summary>
		/// Vraci vybrane radky gridu
		/// </summary>
		/// <returns>Vraci DataTable s vybranymi radky</returns>
		public DataTable GetSelectedRows()
		{
			DataTable nova = GetDataTable().Clone();
			ArrayList listOfRows = new ArrayList();

			// Cykli a ukladu si je do tabulky
			DataView dv = CurrentView;
			for (int i = 0; i<dv.Count; i++)
			{
				if (IsSelected(i))
				{
					DataRow dr = nova.NewRow();
					dr.ItemArray = dv[i].Row.ItemArray;
					nova.Rows.Add(dr);
				}
			}

			return nova;
		}


		public int GetSelectedRowsCount()
		{
			int count = 0;
			DataView dv = CurrentView;
			for (int i = 0; i < dv.Count; i++)
			{
				if (IsSelected(i))
				{
					count++;
				}
			}
			return count;
		}




		/// <summary>
		/// Nastavování formátu bunek na základě nastavených vlastností sloupce
		/// </summary>
		private void FormatGridCells (object sender, DataGridFormatCellEventArgs e)
		{
			if (IsSelected(e.Row))  return;



			#region Obarveni radku podle barveneObarvovani
			if(this.colorsStyles != null)
			{

				DataColumn dataColumn = this.GetDataTable().Columns["__barvaRadkuExpression__"];
				if (dataColumn!= null) 
				{
					object barva = this.CurrentView[e.Row]["__barvaRadkuExpression__"];

					if(!Convert.IsDBNull(barva))
					{
						int i = Convert.ToInt32(barva);
						if(i != 0)
						{
							Brush brush;
							if(!colorsStylesbrushesDict.TryGetValue(i, out brush))
							{
								brush = new SolidBrush(Color.FromArgb(i));
								colorsStylesbrushesDict[i] = brush;
							}
							e.BackBrush = brush;
						}
					}
				}
			}
			#endregion

		}





		/// <summary>
		/// Styly jakymi se maji zobrazovat vybrane sloupce a radky.
		/// Potomek muze tuto tabulku upravit, neni nutne nastavovat v gridu
		/// </summary>
		public AvisGridStyle[] ColorStyles
		{
			get
			{
				return colorsStyles;
			}
			set 
			{
				colorsStyles = value;
			}
		}




		private static string GetExpression(AvisGridStyle style)
		{
			return "IIF (" + GetOperatorPart(style, GetValueString(style.Hodnota1), GetValueString(style.Hodnota2)) + ", " + style.Barva.ToArgb() + ", ";
		} 



		private static string GetValueString(object val)
		{
			if(val == null)
				return "null";
			else if(val.GetType().IsPrimitive)
				return val.ToString();
			else
				return "'" + val + "'";
		}



		private static string GetOperatorPart(AvisGridStyle style, string v1, string v2)
		{
			switch (style.Podminka)
			{
				case ColorConditionsEnum.Je:
					return style.ColumnName + " = " + v1;
				case ColorConditionsEnum.NeniOperatorObsahuje:
					return style.ColumnName + " != " + v1;
				case ColorConditionsEnum.Mensi:
					return style.ColumnName + " < " + v1;
				case ColorConditionsEnum.Vetsi:
					return style.ColumnName + " > " + v1;
				case ColorConditionsEnum.MensiRovno:
					return style.ColumnName + " <= " + v1;
				case ColorConditionsEnum.VetsiRovno:
					return style.ColumnName + " >= " + v1;
				case ColorConditionsEnum.MeziInkluziv:
					return "(" + v1 + " <= " + style.ColumnName + ") and ("  + 
										style.ColumnName +  " <= " + v2 + ")";
				case ColorConditionsEnum.MeziExkluziv:
					return "(" + style.ColumnName + " <= " +  v1 + ") or (" + 
						v2  + " <= " + style.ColumnName + ")";
				default:
					throw new Exception();
			}
		}



		#region PPM modifications



		#region Double Click Select
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(nactenaData == null)
			{
				base.OnMouseDown(e);
			}
			else
			{

				if (e.Button == MouseButtons.Left && e.Clicks == 1 && !lightSeznam.IsSeachCriteria)
				{
					DataGrid.HitTestInfo hit = this.HitTest(e.X,e.Y);

					if (hit.Type == DataGrid.HitTestType.ColumnHeader)
					{
						columnBeingDragged = hit.Column;
					}
					else if (!isMultiSelect)
					{
						if (hit.Type == DataGrid.HitTestType.Cell)
						{

							// Odstranim zvyrazneni
							if (oldSelectedRow > - 1 && oldSelectedRow < nactenaData.Rows.Count) this.UnSelect(oldSelectedRow);
							oldSelectedRow = - 1;

							// V pripade ze mam levym tlacitkem na Cell tak budu udavat pouze Selecty
							OnMouseDown(new MouseEventArgs(MouseButtons.Left,1,0,e.Y,e.Delta));
							return;

						}
						else if (hit.Type == DataGrid.HitTestType.RowHeader)
						{
							if (oldSelectedRow > -1) this.UnSelect(oldSelectedRow);
							// Kdyz drzim shift pak se nemeni zaznam
							if ((Control.ModifierKeys & Keys.Shift) == 0)
								base.OnMouseDown(e);
							else
								CurrentCell = new DataGridCell(hit.Row, hit.Column);
							Select(hit.Row);
							oldSelectedRow = hit.Row;


							return;
						}
					}
					else 
					{
						if (hit.Type == DataGrid.HitTestType.Cell)
						{
							// V pripade ze mam levym tlacitkem na Cell tak budu udavat pouze Selecty
							OnMouseDown(new MouseEventArgs(MouseButtons.Left,1,0,e.Y,e.Delta));
							return;
						}
					}

					if (hit.Type == DataGrid.HitTestType.RowResize) 
						return;
				}


				// Pokud dodam dvojklik (kliknuti)

				if (e.Button == MouseButtons.Left && e.Clicks == 2)
				{
					// Vyvolam polozku menu nastavenou pro dvojklik
					if (doubleClickItem != null)
					{
						DataGrid.HitTestInfo hit = this.HitTest(e.X,e.Y);

						if (hit.Type == DataGrid.HitTestType.Cell)
						doubleClickItem.PerformClick();
					}
				}
			

				base.OnMouseDown(e);
			}
		}







		protected override void OnMouseMove(MouseEventArgs e)
		{
			if(nactenaData == null)
			{
				base.OnMouseMove(e);
			}
			else
			{
				if (e.Button == MouseButtons.Left)
				{

					DataGrid.HitTestInfo hit = this.HitTest(e.X,e.Y);
					if (columnBeingDragged != -1 && hit.Column > -1)
						if (columnBeingDragged != hit.Column)
					{
						SwapColumn(columnBeingDragged,hit.Column);
						columnBeingDragged = hit.Column;
						columnsWereSwapped = true;
					}
			
					if (!isMultiSelect)
					{
						if (hit.Type != DataGrid.HitTestType.ColumnResize
							&& hit.Type != DataGrid.HitTestType.ColumnHeader) return;
					}
				}
				base.OnMouseMove (e);
			}
		}




		protected override void OnMouseUp(MouseEventArgs e)
		{
			if(nactenaData == null)
			{
				base.OnMouseUp(e);
			}
			else
			{
				columnBeingDragged = -1;

				if (columnsWereSwapped) 
				{
					columnsWereSwapped = false;
					this.Select(this.CurrentRowIndex);
				}
				else 
				{
					if (e.Clicks == 1 && AllowSorting)
					{
						HitTestInfo hit = this.HitTest(e.X,e.Y);
						if (hit.Type == DataGrid.HitTestType.ColumnHeader && this.CurrentRowIndex > -1)
						{

							object navrat = this[this.CurrentRowIndex,0];

							base.OnMouseUp(e);



							for(int i = 0, count = CurrentView.Count; i < count; ++i)
								if (navrat.Equals(this[i, 0]))
							{
								this.CurrentRowIndex = i;
								this.Select(i);
								break;
							}
							return;

						}
					}


					base.OnMouseUp(e);
				}



			}
		}






		private void SwapColumn(int fromColumn, int toColumn)
		{
			if (fromColumn == toColumn) return;

			DataGridTableStyle oldTS = GetCurrentStyle();
			DataGridTableStyle newTS = new DataGridTableStyle();

			CopyTableStyle(oldTS, newTS);

			for (int i = 0; i < oldTS.GridColumnStyles.Count; i ++)
			{
				if (i != fromColumn && fromColumn < toColumn) newTS.GridColumnStyles.Add(oldTS.GridColumnStyles[i]);
				if (i == toColumn) newTS.GridColumnStyles.Add(oldTS.GridColumnStyles[fromColumn]);
				if (i != fromColumn && fromColumn > toColumn) newTS.GridColumnStyles.Add(oldTS.GridColumnStyles[i]);
			}

			TableStyles.Remove(oldTS);
			TableStyles.Add(newTS);
		}



		private void CopyTableStyle(DataGridTableStyle oldTS, DataGridTableStyle newTS)
		{
			newTS.MappingName = oldTS.MappingName;
			newTS.AllowSorting = oldTS.AllowSorting;
			newTS.AlternatingBackColor = oldTS.AlternatingBackColor;
			newTS.BackColor = oldTS.BackColor;
			newTS.ColumnHeadersVisible = oldTS.ColumnHeadersVisible;
			newTS.ForeColor = oldTS.ForeColor;
			newTS.GridLineColor = oldTS.GridLineColor;
			newTS.GridLineStyle = oldTS.GridLineStyle;
			newTS.HeaderBackColor = oldTS.HeaderBackColor;
			newTS.HeaderFont = oldTS.HeaderFont;
			newTS.HeaderForeColor = oldTS.HeaderForeColor;
			newTS.LinkColor = oldTS.LinkColor;
			newTS.PreferredColumnWidth = oldTS.PreferredColumnWidth;
			newTS.PreferredRowHeight = oldTS.PreferredRowHeight;
			newTS.ReadOnly = oldTS.ReadOnly;
			newTS.RowHeadersVisible = oldTS.RowHeadersVisible;
			newTS.RowHeaderWidth = oldTS.RowHeaderWidth;
			newTS.SelectionBackColor = oldTS.SelectionBackColor;
			newTS.SelectionForeColor = oldTS.SelectionForeColor;
		}
		#endregion


		#region Store Column sizes and autosize last column when DataSource is set and
		protected override void OnDataSourceChanged(System.EventArgs e)
		{
			// Po zavolani OdstranSiObjekty se jiz sloupce neupravuji
			if(!OdstranSiObjektyVolano)
            {
                DataGridTableStyle tableStyle = GetCurrentStyle();
                int disptchColCount = tableStyle.GridColumnStyles.Count;
                for (int i = 0; i < disptchColCount; i ++)
                {
                    if (tableStyle.GridColumnStyles[i].MappingName != lightSeznam.IDIdentifier && tableStyle.GridColumnStyles[i].MappingName != "druh_radku")
                        AutoSizeColumn(i);
                }
                // zavola metodu v bazove tride
                base.OnDataSourceChanged(e);

                tableStyle.RowHeaderWidth = 0;
            }
		}



		protected void AutoSizeColumn(int col)
		{
			typeof(DataGrid).InvokeMember("ColAutoResize",BindingFlags.InvokeMethod|BindingFlags.Instance|BindingFlags.NonPublic,null, this,new object[] { col});

			DataGridColumnStyle style = GetCurrentStyle().GridColumnStyles[col];
			if (style.Width > 250)
			{
				style.Width = 250;
			}
		}
		#endregion



		public DataGridTableStyle GetCurrentStyle()
		{
			DataView view = CurrentView;
			if(view != null)
			{
                return TableStyles[view.Table.TableName]; 
			}		

            return null;
		}







		/// <summary>
		/// Vraci current DataView prezde kterou se da zjistit napriklad pole razeni a daslsi
		/// </summary>
		public DataView CurrentView
		{
			get
			{
				if (DataSource == null || DataMember == null)
				{
					return null;
				}
				else
				{
					CurrencyManager cm = (CurrencyManager)this.BindingContext[DataSource, DataMember];
					return (DataView)cm.List;
				}
			}
		}
		#endregion





		#region Znepristupneni IOdstranSi... obnovene
		public bool OdstranSiObjektyVolano
		{
			get
			{
				return odstranSiObjektyVolano;
			}
		}

		/// <summary>
		/// Po zavolani teto metody se objekt muze jiz vymazat z pameti
		/// </summary>
		public void OdstranSiObjekty()
		{
			odstranSiObjektyVolano = true;
		}
		#endregion
	}
}

/*
 * GridHarmonogram is a GridPredek grid of schedule rows. Each row holds a code from the
 * CiselnikKodyHarmonogram list, start and end dates, and a závaznost value for each date.
 * NactiData registers column metadata and read-only conditions before it binds the table from the
 * form data, then reads saved layout options under the same IdForXML. Editing the code column
 * looks the code up in the shared code-list instance to decide whether it may repeat, and sets
 * poradoveCislo from how many rows use that code. Rows marked systemovy are refused by SmazatRadek
 * and removed by SmazatSystemoveRadky after zmenitID. ValidateAll and NaplnReportTable both walk
 * the table row by row: the first collects error lines, the second fills report rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;
using CYVETO.EDS.Ciselniky;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Grid na harmonogram v projektu.
    /// </summary>
    public class GridHarmonogram : GridPredek
    {
        /// <summary>
        /// Only createTable assigns this field. It holds the column schema for a table named
        /// Harmonogram.
        /// </summary>
        private DataTable tabulkaProGrid;

        //acces na číselník kodů harmonogramu.
        private CiselnikKodyHarmonogram kodyHarmnogram = new CiselnikKodyHarmonogram();

        #region kontruktor
        /// <summary>
        /// Kontruktor
        /// </summary>
        public GridHarmonogram()
        {
            this.InitializeComponent();
            
            this.PracovatSKopiiTabulky = false;
            // Every column edit goes through GridHarmonogram_ColumnValueChanged, which acts only
            // on eKodyHarmonogram_id.
            this.ColumnValueChanged += new CYVETO.WinControls.Custom.ColumnChangedEventHandler(GridHarmonogram_ColumnValueChanged);
        }

        /// <summary>
        /// Vyvolání událostí pro bussines logiky.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void GridHarmonogram_ColumnValueChanged(object sender, AvCellValueChangedEventArgs2 e)
        {
            
            //ověření kódu harmonogramu, pokud je zadán a není opakovatelný -> vynuluj hodnotu, chyba
            DataRowView[] r;
            // Becomes true only when the chosen code's opakovatelny flag is true. A repeatable
            // code is accepted however many rows already use it.
            Boolean povolit = false;
            if (e.FieldName == "eKodyHarmonogram_id")
            {
                // DBNull is a singleton, so this reference comparison detects a cleared selection.
                // A cleared code puts the row back to poradoveCislo 1.
                if (e.Value != System.Convert.DBNull)
                {
                    //potřebné nastavit sloupce aby byly v dataview
                    kodyHarmnogram.NactiRucneData();

                    //načti hodnoty kodu zvoleného
                    DataView dwTmpCK = kodyHarmnogram.DataProCiselnik;
                    // Sorting the code list by id lets FindRows look up the selected value; r[0]
                    // is the matching code row.
                    dwTmpCK.Sort = "id";
                    r = dwTmpCK.FindRows(e.Value);
                    if (r[0]["opakovatelny"].Equals(true))
                        povolit = true;

                    //zkontrolovat jestli kód již není v harmonogramu uveden
                    DataView dwT = new DataView(base.GetDataTable());
                    dwT.Sort = "eKodyHarmonogram_id";
                    // The search runs on the table after the change, so r holds the edited row
                    // too: a code used once elsewhere gives r.Length 2, and the row gets sequence
                    // number 2.
                    r = dwT.FindRows(e.Value);
                    // Example: a non-repeatable code that one other row already uses gives
                    // r.Length 2, so the edited row's code is reset to DBNull and a warning is
                    // shown. A first use gives r.Length 1 and is accepted.
                    if (r.Length > 1 && !povolit)
                    {
                        e.RowInTable["eKodyHarmonogram_id"] = System.Convert.DBNull;
                        AvMessageBox.Show("Zadaný kód harmonogramu není opakovatelný a již je uveden", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    base.CurrentDataRow["poradoveCislo"] = r.Length;


                }
                else //zrusen vyber z ciselniku -> priradit do harmy jako 1
                    base.CurrentDataRow["poradoveCislo"] = 1;
                
            }
        }
        #endregion kontruktor
        #region implementace smazání záznamu

        /// <summary>
        /// Smazat záznam
        /// </summary>
        public override void SmazatRadek()
        {
            // A row counts as systemovy when that value's text is "True", which covers both a bool
            // true and the string. Such rows are refused before any confirmation is asked.
            if (base.CurrentDataRow != null && base.CurrentDataRow["systemovy"].ToString().CompareTo("True") == 0)
                AvMessageBox.Show("Systémový řádek nelze zrušit", "Harmonogram", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                if (AvMessageBox.Show("Opravdu chcete vybraný záznam zrušit ?", "Harmonogram", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Only rows whose editKod_ra is not "N" are removed. A confirmed delete of an
                    // "N" row, or with no current row, only moves the selection to row 0.
                    if (base.CurrentDataRow != null && base.CurrentDataRow["editKod_ra"].ToString() != "N")
                    {
                        base.smazatRadek();

                    }
                    base.CurrentRowNumber = 0;
                }
            }
        }

        /// <summary>
        /// Smázání systemových řádků
        /// </summary>
        public void SmazatSystemoveRadky()
        {
            int k = base.GetDataTable().Rows.Count;

            // Walks from the last index down, so removing a row does not shift the indices that
            // are still to be visited.
            for (int i = k - 1; i >= 0; i--)
            {
                // object.Equals matches only a boxed bool true here, not the string "True" that
                // SmazatRadek also accepts. Rows.Remove takes the row out of the table instead of
                // marking it Deleted.
                if(object.Equals(base.GetDataTable().Rows[i]["systemovy"],true))
                    base.GetDataTable().Rows.Remove(base.GetDataTable().Rows[i]);
            }

        }

        #endregion implementace smazání záznamu

        #region implementace načtení dat

        /// <summary>
        /// Načtení nových dat do gridu
        /// </summary>
        public override void NactiData()
        {
            // The layout key joins the application identifier with "GridHarmonogram". The same key
            // is read back at the end of the method.
            this.IdForXML = CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString() + "GridHarmonogram";
            cHarmonogram objHarmonogram = new cHarmonogram(Session.Current.ID);
            this.createMapping();
           
            // The table comes from the form data under the harmonogram SQL object name plus
            // "Grid". By this point createMapping has registered the columns and the read-only
            // conditions.
            this.SetDataTable(this.dataFormu.VratTabulku(objHarmonogram.SQLObjectName + "Grid"));

            this.ReadOptionFromXML(this.IdForXML);
        }

        /// <summary>
        /// Připraví tabulku pro použití v reportu mimo databázi
        /// </summary>
        /// <param name="dtReport">naimportovaná tabulka z reportu</param>
        public void NaplnReportTable(DataTable dtReport)
        {
            kodyHarmnogram.NactiRucneData();
            kodyHarmnogram.CurrentDataView.RowFilter = "";
            DataRow rw;
            DataRowView[] findRow;
            DataView dw = this.kodyHarmnogram.DataProCiselnik;
           
            // Sorting by id lets each row's eKodyHarmonogram_id be resolved with FindRows to its
            // kodRadku and popisRadku.
            dw.Sort = "id";
            foreach (DataRow row in this.GetDataTable().Rows)//při ukládání není bindingsource takže se mění primární tabulka
            {
                rw = dtReport.NewRow();
                if (!String.IsNullOrEmpty(row["eKodyHarmonogram_id"].ToString()))
                {
                    findRow = dw.FindRows(row["eKodyHarmonogram_id"].ToString());
                    // If the code is empty or not found, kodRadku, popisRadku and poradoveCislo
                    // stay empty, but the report row is still added with its dates and závaznost
                    // values.
                    if (findRow.Length > 0)
                    {
                        rw["kodRadku"] = findRow[0]["kodRadku"];
                        rw["popisRadku"] = findRow[0]["popisRadku"];
                        rw["poradoveCislo"] = row["poradoveCislo"];
                    }
                }
               if (!(System.DBNull.Value == row["datumUkonceni"]))
                   rw["datumUkonceni"] = row["datumUkonceni"];
               if (!(System.DBNull.Value == row["datumZahajeni"]))
                   rw["datumZahajeni"] = row["datumZahajeni"];
                if (!(System.DBNull.Value == row["zavaznostDatumZahajeni"]))
                {
                    // Any value outside the six known codes is copied to the report unchanged. The
                    // end-date branch below uses the same mapping.
                    if (row["zavaznostDatumZahajeni"].ToString() == "int")
                        rw["zavaznostDatumZahajeni"] = "Interval";
                    else if (row["zavaznostDatumZahajeni"].ToString() == "max")
                        rw["zavaznostDatumZahajeni"] = "MAX";
                    else if (row["zavaznostDatumZahajeni"].ToString() == "min")
                        rw["zavaznostDatumZahajeni"] = "MIN";
                    else if (row["zavaznostDatumZahajeni"].ToString() == "ne")
                        rw["zavaznostDatumZahajeni"] = "Není";
                    else if (row["zavaznostDatumZahajeni"].ToString() == "ori")
                        rw["zavaznostDatumZahajeni"] = "Orientační";
                    else if (row["zavaznostDatumZahajeni"].ToString() == "pre")
                        rw["zavaznostDatumZahajeni"] = "Přesně";
                    else rw["zavaznostDatumZahajeni"] = row["zavaznostDatumZahajeni"];
                }
                if (!(System.DBNull.Value == row["zavaznostDatumUkonceni"]))
                {
                    if (row["zavaznostDatumUkonceni"].ToString() == "int")
                        rw["zavaznostDatumUkonceni"] = "Interval";
                    else if (row["zavaznostDatumUkonceni"].ToString() == "max")
                        rw["zavaznostDatumUkonceni"] = "MAX";
                    else if (row["zavaznostDatumUkonceni"].ToString() == "min")
                        rw["zavaznostDatumUkonceni"] = "MIN";
                    else if (row["zavaznostDatumUkonceni"].ToString() == "ne")
                        rw["zavaznostDatumUkonceni"] = "Není";
                    else if (row["zavaznostDatumUkonceni"].ToString() == "ori")
                        rw["zavaznostDatumUkonceni"] = "Orientační";
                    else if (row["zavaznostDatumUkonceni"].ToString() == "pre")
                        rw["zavaznostDatumUkonceni"] = "Přesně";
                    else rw["zavaznostDatumUkonceni"] = row["zavaznostDatumUkonceni"];
                }
                    // One report row is added for every grid row, in table order.
                    dtReport.Rows.Add(rw);
                
            }
        }
        #endregion implementace načtení dat
        #region validace dat v gridu pro uložení
        /// <summary>
        /// Implementační metoda na validaci údajů v gridu.
        /// </summary>
        /// <param name="protokol">protokol validace</param>
        /// <returns></returns>
        public override Boolean ValidateAll(ref System.Text.StringBuilder protokol)
        {
            // cislo is a 1-based row number in table order. Example: a third row with no start
            // date adds "Na řádku 3 není zadán Termín zahájení.".
            Int32 cislo = 0;
            foreach (DataRow row in base.GetDataTable().Rows)
            {
                cislo = cislo + 1;
                //kod harmonogramu
                if (String.IsNullOrEmpty(row["eKodyHarmonogram_id"].ToString()))
                    protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadán Kód řádku.");
                //datum ukonceni
                if (System.DBNull.Value == row["datumUkonceni"])
                    protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadán Termín ukončení.");
                //datum zacatku
                if (System.DBNull.Value == row["datumZahajeni"])
                    protokol.Append("Na řádku ").Append(cislo).AppendLine(" není zadán Termín zahájení.");
                // The order check runs only when both dates are present; equal dates pass.
                if((System.DBNull.Value != row["datumZahajeni"]) && (System.DBNull.Value != row["datumUkonceni"]) && (Convert.ToDateTime(row["datumZahajeni"])> Convert.ToDateTime(row["datumUkonceni"])))
                    protokol.Append("Na řádku ").Append(cislo).AppendLine(" je zadán Termín ukončení menší než Termín zahájení.");


            }
            // The result depends on the whole builder. A protokol passed in with text already in
            // it makes the method return false even when every row is valid.
            return (protokol.Length == 0);
        }
        #endregion validace dat v gridu pro uložení
        #region implementace pridání nového záznamu

        /// <summary>
        ///  Přidání nového dne do gridu
        /// </summary>
        public override void PridatRadek()
        {
            DataTable dt = base.GetDataTable();

            //najdi hodnotu "poradoveCislo", přičti jedničku a pokráčuj ve výpočtu
            int poriadokVlozenia = 0;
            int iTmp;
            // The loop keeps the largest poradoveCislo. Every row must hold a value, because
            // Int32.Parse of an empty field throws. Example: values 1, 3, 2 give 3, so the new row
            // gets 4; an empty table gives 1.
            foreach (DataRow row in dt.Rows)
            {
                iTmp = Int32.Parse(row["poradoveCislo"].ToString());
                if (!(iTmp < poriadokVlozenia))
                    poriadokVlozenia = iTmp;
            }
            poriadokVlozenia = poriadokVlozenia + 1;

            DataRow dr = dt.NewRow();
            dr["ID"] = System.Guid.NewGuid().ToString();
            dr["poradoveCislo"] = poriadokVlozenia;
            // "A" is not the "N" marker, so SmazatRadek can delete this row and the read-only
            // conditions keyed on "N" do not match it. The závaznost defaults are "min" for the
            // start date and "max" for the end date.
            dr["editKod_ra"]="A";
            dr["zavaznostDatumZahajeni"]="min";
            dr["zavaznostDatumUkonceni"]="max";
            dr["lastVersion"] = "1";
            dt.Rows.Add(dr);
            base.Focus();
            // The new row is selected by its poradoveCislo, which is unique at this point because
            // it is larger than every existing value.
            base.SelectRows("poradoveCislo", poriadokVlozenia.ToString());

        }
        #endregion implementace pridání nového záznamu

        #region metody pro inicializaci vstupu do GridHarmonogram
        /// <summary>
        /// zakladni metoda na tvorbu tabulky pro Harmonogram
        /// DataTabulka zadefinování
        /// </summary>
        private void createTable()
        {
            this.tabulkaProGrid = null;
            this.tabulkaProGrid = new DataTable("Harmonogram");
            tabulkaProGrid.Columns.Add("eKodyHarmonogram_id");
            tabulkaProGrid.Columns.Add("editKod_ra");
            // Only poradoveCislo (Int32) and the two dates (DateTime) get explicit types. The
            // columns added without a type default to string.
            tabulkaProGrid.Columns.Add("poradoveCislo", typeof(System.Int32));
            tabulkaProGrid.Columns.Add("datumZahajeni", typeof(DateTime));
            tabulkaProGrid.Columns.Add("datumUkonceni", typeof(DateTime));
            tabulkaProGrid.Columns.Add("zavaznostDatumZahajeni", typeof(string));
            tabulkaProGrid.Columns.Add("zavaznostDatumUkonceni", typeof(string));
            tabulkaProGrid.Columns.Add("lastVersion", typeof(string));
            tabulkaProGrid.Columns.Add("ID");


        }

        /// <summary>
        /// Metoda pro spojení název sloupce z databáze s textem, který bude zobrazen v gridu a vytvoření struktury tabulky.
        /// </summary>
        protected void createMapping()
        {

            base.AddMetaDataInfo("eKodyHarmonogram_id", "Kód řádku", false, typeof(CiselnikKodyHarmonogram));
            base.AddMetaDataInfo("datumZahajeni", "Termín zahájení", false, typeof(CYVETO.EDS.Base.IsTextBoxDatum), 80, 80);
            base.AddMetaDataInfo("zavaznostDatumZahajeni", "Závaznost zahájení", false, typeof(CYVETO.EDS.Base.DDDW.DDZavaznostHarmonogramGrid), 50, 50);
            base.AddMetaDataInfo("datumUkonceni", "Termín ukončení", false, typeof(CYVETO.EDS.Base.IsTextBoxDatum), 80, 80);
            base.AddMetaDataInfo("zavaznostDatumUkonceni", "Závaznost ukončení", false, typeof(CYVETO.EDS.Base.DDDW.DDZavaznostHarmonogramGrid), 50, 50);
            base.GridView.AssignHelperColumnTo("eKodyHarmonogram_id");
        
            // setReadOnlyColumns replaces ColumnsConditions, so each call of createMapping
            // installs the read-only rules again.
            setReadOnlyColumns();
        }

        /// <summary>
        /// Metoda, která uzavře část harmonogramu, aby nemohla být editována.
        /// </summary>
        private void setReadOnlyColumns()
        {
            string[] lColumns = { "eKodyHarmonogram_id", "datumZahajeni", "zavaznostDatumZahajeni", "datumUkonceni", "zavaznostDatumUkonceni" };
            List<ReadOnlyConditions> list = new List<ReadOnlyConditions>();
            foreach (string column in lColumns)
            {
                // Each of the five columns gets a condition tied to the row's editKod_ra value
                // "N", the same marker that makes SmazatRadek keep a row.
                list.Add(new ReadOnlyConditions(ColumnsConditionsEnum.RowColumnReadOnlyTrueFalse, "N", null, "editKod_ra", column));
            }
            this.ColumnsConditions = list.ToArray();
        }
        #endregion metody pro inicializaci vstupu do GridHarmonogram

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GridHarmonogram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.DefaultDecimalPlaces = 3;
            this.IsMultiSelect = false;
            this.Name = "GridHarmonogram";
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Změna ID.
        /// </summary>
        public override void zmenitID(CYVETO.MileRio.DBGuid EProjekt_id)
        {
            base.zmenitID(EProjekt_id);
            // After the base class switches the project id, rows whose systemovy is true are
            // dropped from the table.
            SmazatSystemoveRadky();
        }
    }
}

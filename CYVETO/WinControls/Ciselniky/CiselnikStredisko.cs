/*
 * Provides a lookup control over the "cStredisko" SQL object whose query is shaped by named
 * additional parameters. Each filter property (Modul, TypStrediska, Vsechny, OpravaKartyMajetku)
 * keeps its value in a field and mirrors it into a parameter, adding or removing it. Whenever a
 * report definition is assigned or the data are read, setniSeAModul derives the module from the
 * first two characters of the report code and refreshes the data set only if the module changed.
 * Both constructors configure display fields, popup columns and the SQL object name outside design
 * mode only. They show any initialization exception in a message box instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Data;
using CYVETO.Sestavy;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Agendy;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.Prizpusobeni;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
	public class CiselnikStredisko : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
	{
		#region vyctovy typ TypStredisekEnum

		/// <summary>
		/// Any value other than Vsechna is sent to the query by its name through ToString(), so RO
		/// is sent as "RO"; Vsechna removes the parameter instead.
		/// </summary>
		public enum TypStrediskaEnum
		{
			Vsechna=0,
			PU=1,
			EM=2,
			RO=3
		}

		#endregion
		
		#region DefiniceSestavy

		public override CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy
		{
			get { return base.DefiniceSestavy; }
			// Every newly assigned report definition re-derives the module, so the lookup follows
			// the report it is placed in.
			set 
			{
				base.DefiniceSestavy = value;
				setniSeAModul();
			}
		}

		/// <summary>
		/// Maps the two-digit prefix of the report code to a module code; for example, a code
		/// starting with "15" gives "PU". The code must have at least two characters for Substring.
		/// An unlisted prefix leaves the module unchanged and only sets the vsechny field,
		/// bypassing the Vsechny setter, so the "vsechny" parameter keeps its previous value.
		/// </summary>
		private void setniSeAModul()
		{
			// The module is saved here so that a reload happens only when the mapping changes it.
			string m_puvodniModul = modul;
			if (DefiniceSestavy != null)
			{
				string kod = DefiniceSestavy.Kod.ToString();
				switch (kod.Substring (0,2))
				{
					case "01":
						Modul = "EM";
						break;
					case "03":
						Modul = "OP";
						break;
					case "04":
						Modul = "RZ";
						break;
					case "05" :
					case "15" :
					case "17" :
						Modul = "PU";
						break;
					case "06" :
						Modul = "SS";
						break;
					case "07" :
						Modul = "PO";
						break;
					case "08" :
						Modul = "RO";
						break;
					case "09" :
						Modul = "FA";
						break;
					case "10" :
						Modul = "SO";
						break;
					case "11" :
						Modul = "SB";
						break;
					case "12" :
						Modul = "VS";
						break;
					case "13" :
						Modul = "US";
						break;
					case "14" :
						Modul = "IN";
						break;
					case "40" :
					case "42" :
						Modul = "UT";
						break;
					default:
						vsechny = true;
						break;
				}
				// For example, assigning a "05" report to a lookup already in "PU" triggers no
				// RefreshDataSet.
				if (modul != m_puvodniModul)
				{
					RefreshDataSet();
				}
			}
		}
		#endregion
		#region DataProCiselnik
		public override System.Data.DataView DataProCiselnik
		{
			get 
			{
				// Each read first resets Vsechny and its parameter to false and then re-derives
				// the module; an unmapped report code then sets only the field back to true.
				Vsechny = false; 
				setniSeAModul();
				// The view the control already holds is preferred; the base view is used only
				// while none exists.
				if (CurrentDataView == null)
				{
					return base.DataProCiselnik;
				}
				else
				{
					return CurrentDataView;
				}
			}
		}
		#endregion DataProCiselnik

		#region Modul
		public string Modul
		{ 
			get { return modul; }
			set 
			{ 
				modul = value;
				// A null module means no module restriction: Vsechny becomes true and the "modul"
				// parameter is removed. Any non-null module sets Vsechny to false and passes the
				// module on.
				Vsechny = (modul==null);
				if (value == null)
					SmazAdditionalParms("modul");
				else   
					PridejAdditionalParms("modul", value);	
			}
		}
		#endregion Modul

		#region TypStrediska
		public TypStrediskaEnum TypStrediska
		{ 
			get { return typStrediska; }
			set 
			{ 
				typStrediska = value;
				switch (typStrediska)
				{
					case TypStrediskaEnum.Vsechna:
						SmazAdditionalParms("typStrediska");
						break;
					default:
						PridejAdditionalParms("typStrediska", typStrediska.ToString());	
						break;
				}
			}
		}
		#endregion TypStrediska
        #region private fields
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// The parameterless constructor re-applies these defaults through the setters: module
		/// "EM", and type PU only for years from 2010 on.
		/// </summary>
		private string modul="EM";
		private TypStrediskaEnum typStrediska=TypStrediskaEnum.PU;
		/// <summary>
		/// This name is replaced by NastavSqlObjectName, which both constructors call with
		/// "cStredisko".
		/// </summary>
		private string mySqlObjectName = "cStredisko";
		private bool vsechny=false;
		private bool opravaKartyMajetku=false;
		#endregion private fields
		#region konstruktory/destruktory

		public CiselnikStredisko()
		{
            try
            {
                InitializeComponent();
                if (NotDesignMode)
                {
                    // Assigning the fields to their own properties writes the defaults into the
                    // additional parameters, which the field initializers alone do not do.
                    Modul = modul;
                    Vsechny = vsechny;
                    if (Sys.SharedFramework.NotDesignMode)
                    {
                        if (!Sys.AvTrace.BezimBezDatabaze)
                        {
                            // The type parameter is sent only when the year returned for the
                            // session's CUcetniRok_id is 2010 or later. Earlier years, and running
                            // without a database, get no type filter.
                            int year = UserFunctionSingl_Proxy.GetYearFromUcetniRok(Session.Current.CUcetniRok_id, Session.Current.ID);
                            if (year >= 2010)
                            {
                                TypStrediska = typStrediska;
                            }
                        }
                    }
                    Width = 296;
                    DisplayWidth = 120;
                    KeyField = "id";
                    DisplayField = "cislo";
                    DetailField = "nazev";
                    IDProCache = "cStredisko";

                    AddPopupColumn("cislo", "Číslo", 250);
                    AddPopupColumn("nazev", "Název", 200);

                    AfterKeyChangeEvent += new KeyChangeEventHandler(CiselnikStredisko_AfterKeyChangeEvent);
                    // Init is called last, after the key, display and cache fields are set.
                    NastavSqlObjectName("cStredisko");
                }
                
            }
            catch (Exception e)
            {
                // The exception is reported and swallowed, so the control is still created,
                // possibly only partly configured.
                AvMessageBox.Show("Během inicializace číselníku středisko došlo k chybě: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


		/// <summary>
		/// This variant is fixed to module "RO" and sends no typStrediska parameter. With
		/// relevantniRO set, it also adds "relevantniProRO" = true.
		/// </summary>
		public CiselnikStredisko(bool relevantniRO)
		{
            try
            {
                InitializeComponent();
                if (NotDesignMode)
                {
                    if (NotDesignMode)
                    {
                        Modul = "RO";
                        if (relevantniRO)
                        {
                            PridejAdditionalParms("relevantniProRO", true);
                        }
                        Width = 296;
                        DisplayWidth = 120;
                        KeyField = "id";
                        DisplayField = "cislo";
                        DetailField = "nazev";
                        IDProCache = "cStredisko";
                        AddPopupColumn("cislo", "Číslo", 250);
                        AddPopupColumn("nazev", "Název", 200);
                        AfterKeyChangeEvent += new KeyChangeEventHandler(CiselnikStredisko_AfterKeyChangeEvent);
                        NastavSqlObjectName("cStredisko");
                    }
                }
            }
            catch (Exception e)
            {
                AvMessageBox.Show("Během inicializace číselníku středisko došlo k chybě: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}
		#endregion konstruktory/destruktory

		public string GetSqlObjectName()
		{
			return mySqlObjectName;
		}

		/// <summary>
		/// metoda pro nastaveni nazvu cache a SqlObjectName
		/// </summary>
		public void NastavSqlObjectName(string sqlObjectName)
		{
			// The stored name is what GetSqlObjectName returns; Init then receives the same name.
			this.mySqlObjectName = sqlObjectName;
			Init(sqlObjectName);
		}

		private void CiselnikStredisko_AfterKeyChangeEvent(object sender, string newKey)
		{
		}
		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region WinDesigner

		#region Vsechny
		[DefaultValue(false)]
		public bool Vsechny
		{ 
			get { return vsechny; }
			set 
			{ 
				vsechny = value;
				PridejAdditionalParms("vsechny", value);
			}
		}
		#endregion Vsechny
		#region OpravaKartyMajetku
		[DefaultValue(false)]
		public bool OpravaKartyMajetku
		{ 
			get { return opravaKartyMajetku; }
			set 
			{ 
				opravaKartyMajetku = value;
				PridejAdditionalParms("opravaKartyMajetku", value);
			}
		}
		#endregion OpravaKartyMajetku
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
		#endregion WinDesigner

        /// <summary>
        /// Switches the type to RO only when the global "PouzitSpravceRozpoctu" parameter is true;
        /// otherwise the current type is kept.
        /// </summary>
        public void ZjistiANastavSiJestliPouzitSpravceRozpoctu()
        {
            // Parametr PouzitSpravceRozpoctu
            if (PouzitSpravceRozpoctu())
                TypStrediska = TypStrediskaEnum.RO;
        }

        public static bool PouzitSpravceRozpoctu()
        {
            var hodnotaParam = cParametry.DejHodnotu("PouzitSpravceRozpoctu", Session.Current.ID, "GC");
            // The value is trimmed and lower-cased before comparing, so " TRUE " counts as true,
            // and any other text, including an empty one, counts as false.
            bool PouzitSpravceRozpoctu = hodnotaParam.Trim().ToLower() == "true";
            return PouzitSpravceRozpoctu;
        }
    }
}

/*
 * Couples a currency picker, a date box, a rate picker and two decimal boxes on an edit form so
 * that txtCastka is kept at txtCastkaVcm times the rate per unit, rounded to two places. The
 * constructor subscribes to events of all these controls. A currency or date change reloads the
 * rate, a rate change recomputes txtCastkaVcm from txtCastka, and an edit in either amount box
 * recomputes the other. The two amount handlers share the castkaEventEnable flag, so a value
 * written by one does not feed back through the other.
 */
using System;

using CYVETO.MileRio;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.AvisME.GlobalniCiselniky;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;

namespace CYVETO.Shared.Ciselniky
{
    /// <summary>
    /// T only fixes the type argument of the CYVETOFormUlozAPridej&lt;T&gt; parent that the public
    /// constructors and RegisterControls accept.
    /// </summary>
    public class MenaManager<T> where T : SmallBaseObject
    {
        /// <summary>
        /// Passed to NactiKurz as the module code. The value "VPS" also sets the user's rate type
        /// for agendaVPS first. Every constructor overwrites this default.
        /// </summary>
        private string modul = "FM";
        private CiselnikMena cislenikMena;
        private AvTextBoxDatum datum;
        private CYVETOTextBoxDate datumXaml;
        private string kodAgendy = null;
        /// <summary>
        /// When non-null and filled for kodAgendy, the rate comes from
        /// cGCPrirazovaniKurzuSingl_Proxy.NalezeniKurzu before the picker's own lookup is tried.
        /// </summary>
        private GCUtils.VD_NalezeniKurzuParam parametryProKurz = null;
        private CiselnikMenovyKurz3 ciselnikMenovyKurz;
        private CYVETOBaseEditForm parent;
        /// <summary>
        /// When false, both amount handlers return at once and neither box is recomputed. Rate
        /// loading is not affected.
        /// </summary>
        private bool prepoctiCastky = true;
        public bool PrepoctiCastky
        {
            get { return prepoctiCastky; }
            set { prepoctiCastky = value; }
        }

        private CYVETOTextBoxDecimal txtCastka;
        private CYVETOTextBoxDecimal txtCastkaVcm;

        /// <summary>
        /// The new instance is not stored here. The delegates its constructor attaches to the
        /// passed controls reference it, so it keeps reacting for as long as those controls raise
        /// events.
        /// </summary>
        public static void RegisterControls(CiselnikMena cislenikMena, AvTextBoxDatum datum, CiselnikMenovyKurz3 ciselnikMenovyKurz,
             CYVETOTextBoxDecimal txtCastka, CYVETOTextBoxDecimal txtCastkaVcm, CYVETOFormUlozAPridej<T> parent, string kodAgendy = null, GCUtils.VD_NalezeniKurzuParam paramProKurz = null)
        {
            new MenaManager<T>(cislenikMena, datum, ciselnikMenovyKurz, txtCastka, txtCastkaVcm, parent, kodAgendy, paramProKurz);
        }

        /// <summary>
        /// WinForms date variant: no XAML date, and the module is "FM".
        /// </summary>
        public MenaManager(CiselnikMena cislenikMena, AvTextBoxDatum datum, CiselnikMenovyKurz3 ciselnikMenovyKurz,
             CYVETOTextBoxDecimal txtCastka, CYVETOTextBoxDecimal txtCastkaVcm, CYVETOFormUlozAPridej<T> parent, string kodAgendy = null, GCUtils.VD_NalezeniKurzuParam paramProKurz = null)
            :this(cislenikMena, datum, null, ciselnikMenovyKurz, txtCastka, txtCastkaVcm, parent, "FM", kodAgendy, paramProKurz)
        {
            
        }

        public MenaManager(CiselnikMena cislenikMena, CYVETOTextBoxDate datum, CiselnikMenovyKurz3 ciselnikMenovyKurz,
             CYVETOTextBoxDecimal txtCastka, CYVETOTextBoxDecimal txtCastkaVcm, CYVETOFormUlozAPridej<T> parent, string kodAgendy = null, GCUtils.VD_NalezeniKurzuParam paramProKurz = null)
            : this(cislenikMena, null, datum, ciselnikMenovyKurz, txtCastka, txtCastkaVcm, parent, "FM", kodAgendy, paramProKurz)
        {

        }


        public static void RegisterControls(CiselnikMena cislenikMena, AvTextBoxDatum datum, CiselnikMenovyKurz3 ciselnikMenovyKurz,
             CYVETOTextBoxDecimal txtCastka, CYVETOTextBoxDecimal txtCastkaVcm, CYVETOFormUlozAPridej<T> parent, string modul, string kodAgendy = null, GCUtils.VD_NalezeniKurzuParam paramProKurz = null)
        {
            new MenaManager<T>(cislenikMena, datum, null, ciselnikMenovyKurz, txtCastka, txtCastkaVcm, parent, modul, kodAgendy, paramProKurz);
        }

        /// <summary>
        /// cislenikMena, ciselnikMenovyKurz, txtCastka and txtCastkaVcm are dereferenced and must
        /// be non-null; only the date boxes that are non-null get subscribed. Each construction
        /// adds a fresh set of handlers, so two instances on the same controls both run on every
        /// event.
        /// </summary>
        public MenaManager(CiselnikMena cislenikMena, AvTextBoxDatum datum, CYVETOTextBoxDate datumXaml, CiselnikMenovyKurz3 ciselnikMenovyKurz,
           CYVETOTextBoxDecimal txtCastka, CYVETOTextBoxDecimal txtCastkaVcm, CYVETOBaseEditForm parent,  string modul, string kodAgendy = null, GCUtils.VD_NalezeniKurzuParam paramProKurz = null)
        {
            this.kodAgendy = kodAgendy;
            this.parametryProKurz = paramProKurz;
            this.modul = modul;
            this.cislenikMena = cislenikMena;
            this.datum = datum;
            this.datumXaml = datumXaml;
            this.ciselnikMenovyKurz = ciselnikMenovyKurz;
            this.parent = parent;

            cislenikMena.AfterKeyChangeEvent += new KeyChangeEventHandler(cislenikMena_AfterKeyChangeEvent);


            this.txtCastkaVcm = txtCastkaVcm;
            this.txtCastka = txtCastka;

            this.ciselnikMenovyKurz.KurzChanged += new EventHandler(ciselnikMenovyKurz_KurzChanged);
            this.txtCastka.CYVETOValueChanged += new EventHandler(txtCastka_ValueChanged);
            this.txtCastkaVcm.CYVETOValueChanged += new EventHandler(txtCastkaVcm_ValueChanged);
            if(this.datum != null) this.datum.DateChanged += new EventHandler(datum_DateChanged);
            if(this.datumXaml != null) this.datumXaml.DateChanged += new EventHandler(datum_DateChanged);
           
         



        }

        

        private void datum_DateChanged(object sender, EventArgs e)
        {
            updateKurzPorizovaci();
        }
        private void cislenikMena_AfterKeyChangeEvent(object sender, string newKey)
        {
            updateKurzPorizovaci();
        }



        /// <summary>
        /// Acts only for a non-empty currency on an editable form with a set date. For a currency
        /// other than GetCDomaciMena_id it loads the rate, trying the service first and the picker
        /// lookup as fallback, then aligns the mandatory flags. For that id it sets the rate to 1.
        /// </summary>
        private void updateKurzPorizovaci()
        {
            DBDateTime datum = null;
            if (this.datum != null)
                datum = this.datum.Datum;
            // The XAML date wins when both boxes are set. The conditions below read datum.IsNull,
            // so one of the two boxes must be supplied.
            if (this.datumXaml != null)
                datum = this.datumXaml.Datum;
            string Id = cislenikMena.Key;
            if (cislenikMena.Key != Enviroment.GetCDomaciMena_id(Session.Current.ID).ToString()
                     && !parent.ReadOnly && !datum.IsNull && !String.IsNullOrEmpty(cislenikMena.Key))
            {
                // Vyber parametrů, pokud to nejde, tak se použije staré načtení kurzu

              
                DateTime datum_dat = datum.ToDateTime();
                bool nacetlEditovatelnyKurz = false;
                if (parametryProKurz != null && (parametryProKurz.JsouParametryVyplneny(kodAgendy)))
                {
                    // navoleni kurzu z kodu
                    GCUtils.NH_NalezeniKurzu nhKurz = global::CYVETO.AvisME.GlobalniCiselniky.cGCPrirazovaniKurzuSingl_Proxy.NalezeniKurzu(Session.Current.ID,kodAgendy,(DBGuid)cislenikMena.Key, datum_dat, parametryProKurz);
                    // With a null KurzLzeEditovat nothing is applied and nacetlEditovatelnyKurz
                    // stays false, so the fallback lookup below runs.
                    if (nhKurz.KurzLzeEditovat != null)
                    {

                        ciselnikMenovyKurz.KurzEnabled = (nhKurz.KurzLzeEditovat.Value);
                        if (nhKurz.Kurz != null)// mame tam i kurz
                        {
                            ciselnikMenovyKurz.NactiPocetjednotekMeny(cislenikMena.Key);
                            ciselnikMenovyKurz.SetKurzZaVsechny(nhKurz.Kurz.Value);
                            nacetlEditovatelnyKurz = true;
                        }
                        else
                        {
                            // With no rate but a message, the message is shown, and the fallback
                            // lookup still runs because the flag was not set.
                            if (!string.IsNullOrWhiteSpace(nhKurz.ChyboveHlaseni))
                            {
                                string message = nhKurz.ChyboveHlaseni;
                                string title = "Kurz";
                                CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(message, title);
                            }

                        }
                    }
                    
                }
                // Also taken when parametryProKurz is null or not filled for kodAgendy.
                if (!nacetlEditovatelnyKurz)
                {
                    if (modul.Equals("VPS"))
                        ciselnikMenovyKurz.NastavTypKurzuDleUzivatelKurzAgenda(Session.Current.CUzivatel_id, "agendaVPS", datum_dat);
                    
                    
                    ciselnikMenovyKurz.NactiKurz(cislenikMena.Key, datum.ToDateTime(), modul);
                }
              
                // A mandatory txtCastka also makes txtCastkaVcm mandatory and highlights it on the
                // form; nothing here clears that flag again.
                if (txtCastka.Povinne && !txtCastkaVcm.Povinne)
                {
                    txtCastkaVcm.Povinne = true;
                    parent.ZvyrazniPovinne(txtCastkaVcm, true);
                }
            }
            if (Id == Enviroment.GetCDomaciMena_id(Session.Current.ID).ToString()
                && !parent.ReadOnly && !datum.IsNull && !String.IsNullOrEmpty(cislenikMena.Key))
            {
                // This branch is exclusive with the first one, since Id equals the
                // GetCDomaciMena_id value only when the first condition failed.
                ciselnikMenovyKurz.SetKurzZaVsechny(1M);
            }
        }

        /// <summary>
        /// A new rate keeps txtCastka and recomputes txtCastkaVcm from it.
        /// </summary>
        private void ciselnikMenovyKurz_KurzChanged(object sender, EventArgs e)
        {
            txtCastka_ValueChanged(null, null);
        }

        /// <summary>
        /// Cleared while one amount handler writes the other box, so the other handler, if that
        /// write raises it, returns without writing back. It is reset in finally even if the write
        /// throws.
        /// </summary>
        private bool castkaEventEnable = true;
        private void txtCastkaVcm_ValueChanged(object sender, EventArgs e)
        {
            if (!prepoctiCastky)
                return;
            if (this.castkaEventEnable)
            {
                try
                {
                    castkaEventEnable = false;
                    // Null becomes 0 because the conditional binds looser than *. Example: 100 ×
                    // 25.345 = 2534.500, rounded to 2534.50. Math.Round on decimal rounds
                    // midpoints to even, so 0.125 gives 0.12.
                    txtCastka.Text = Math.Round(txtCastkaVcm.Hodnota.IsNull ? 0 : txtCastkaVcm.Hodnota.ToDecimal() * ciselnikMenovyKurz.KurzZaJednotku, 2).ToString();
                }
                finally
                {
                    this.castkaEventEnable = true;
                }
            }
        }

        private void txtCastka_ValueChanged(object sender, EventArgs e)
        {
            if (!prepoctiCastky)
                return;
            if (this.castkaEventEnable)
            {
                try
                {
                    castkaEventEnable = false;
                    // A zero rate leaves txtCastkaVcm unchanged rather than dividing by zero.
                    if(ciselnikMenovyKurz.KurzZaJednotku != 0)
                    {
                        // Example: 2534.50 / 25.345 = 100.00. A null txtCastka writes 0.
                        txtCastkaVcm.Text = Math.Round(txtCastka.Hodnota.IsNull?0:txtCastka.Hodnota.ToDecimal() / ciselnikMenovyKurz.KurzZaJednotku, 2).ToString();
                    }
                }
                finally
                {
                    this.castkaEventEnable = true;
                }
            }
        }
    }
}

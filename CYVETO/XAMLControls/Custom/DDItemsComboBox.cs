using System.Collections.Generic;
using System.Reflection;
using CYVETO.MileRio;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Drop-down list of the codes of a DropDownSeznam (DDItems); Kod is the code of the chosen item,
    /// items being (code, text) pairs.
    /// </summary>
    public class DDItemsComboBox : CYVETOComboBox
    {
        private DropDownSeznam ddItems;

        public DDItemsComboBox()
        {
            comboBox.SelectedValuePath = "Key";
            comboBox.DisplayMemberPath = "Value";
        }

        public DropDownSeznam DDItems
        {
            get { return ddItems; }
            set
            {
                ddItems = value;
                comboBox.ItemsSource = value == null ? null : vratPolozky(value);
            }
        }

        public string Kod
        {
            get { return comboBox.SelectedValue as string; }
            set { comboBox.SelectedValue = value; }
        }

        /// <summary>
        /// Položky seznamu z převodní tabulky: zdroj a název seznamu jsou její třída a struktura, např.
        /// ("DropDown", "SeznamAnoNe") = PrevodniTabulka.DropDown.SeznamAnoNe (na velikosti písmen nezáleží,
        /// "kodVztahuOsobaUcastnik" je struktura KodVztahuOsobaUcastnik). Kódy vracejí statické vlastnosti
        /// struktury, názvy její VratNazev(kód).
        /// </summary>
        private static List<KeyValuePair<string, string>> vratPolozky(DropDownSeznam seznam)
        {
            const BindingFlags hledani = BindingFlags.Public | BindingFlags.IgnoreCase;
            System.Type struktura = typeof(PrevodniTabulka).GetNestedType(seznam.Zdroj, hledani).GetNestedType(seznam.NazevSeznamu, hledani);
            MethodInfo vratNazev = struktura.GetMethod("VratNazev", BindingFlags.Public | BindingFlags.Static);
            List<KeyValuePair<string, string>> polozky = new List<KeyValuePair<string, string>>();
            foreach (PropertyInfo vlastnost in struktura.GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                if (vlastnost.PropertyType != typeof(string))
                    continue;
                string kod = (string)vlastnost.GetValue(null, null);
                string nazev = vratNazev == null ? kod : (string)vratNazev.Invoke(null, new object[] { kod });
                polozky.Add(new KeyValuePair<string, string>(kod, nazev));
            }
            return polozky;
        }
    }
}

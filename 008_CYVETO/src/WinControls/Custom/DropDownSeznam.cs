using System;
using System.Collections.Generic;
using System.Reflection;
using CYVETO.MileRio;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Seznam kódů pro rozbalovací nabídku (DDItems), daný třídou a seznamem převodní tabulky, např.
    /// ("DropDown", "SeznamAnoNe") = PrevodniTabulka.DropDown.SeznamAnoNe (na velikosti písmen nezáleží,
    /// "kodVztahuOsobaUcastnik" je struktura KodVztahuOsobaUcastnik). Položky jsou dvojice (kód, název):
    /// kódy vracejí statické vlastnosti seznamu, názvy jeho VratNazev(kód).
    /// </summary>
    public class DropDownSeznam
    {
        private readonly string trida;
        private readonly string seznam;
        private List<KeyValuePair<string, string>> polozky;

        public DropDownSeznam(string trida, string seznam)
        {
            this.trida = trida;
            this.seznam = seznam;
        }

        /// <summary>
        /// Dvojice (kód, název) v pořadí, v jakém je seznam uvádí.
        /// </summary>
        public List<KeyValuePair<string, string>> Polozky
        {
            get
            {
                if (polozky == null)
                {
                    const BindingFlags hledani = BindingFlags.Public | BindingFlags.IgnoreCase;
                    Type typSeznamu = typeof(PrevodniTabulka).GetNestedType(trida, hledani).GetNestedType(seznam, hledani);
                    MethodInfo vratNazev = typSeznamu.GetMethod("VratNazev", BindingFlags.Public | BindingFlags.Static);
                    polozky = new List<KeyValuePair<string, string>>();
                    foreach (PropertyInfo vlastnost in typSeznamu.GetProperties(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (vlastnost.PropertyType != typeof(string))
                            continue;
                        string kod = (string)vlastnost.GetValue(null, null);
                        string nazev = vratNazev == null ? kod : (string)vratNazev.Invoke(null, new object[] { kod });
                        polozky.Add(new KeyValuePair<string, string>(kod, nazev));
                    }
                }
                return polozky;
            }
        }
    }
}

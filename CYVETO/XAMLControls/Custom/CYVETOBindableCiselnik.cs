/*
 * Keeps a Guid-valued property editor and its embedded lookup in step both ways: a new Value
 * becomes the lookup's Key, and a key the user picks is parsed back into Value. The nastavujiKlic
 * flag is raised during each direction, so the echo from the other side is ignored instead of
 * looping between OnPropertyChanged and AfterKeyChangeEvent.
 */
using System;
using System.Windows;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Editor vlastnosti typu Guid (Guid?) v seznamu vlastností: číselník T, jehož klíč (id) drží Value.
    /// </summary>
    public class CYVETOBindableCiselnik<T> : PropertyListBoxBaseEditControl where T : CYVETOCiselnik, new()
    {
        private readonly T ciselnik = new T();
        private bool nastavujiKlic;

        public CYVETOBindableCiselnik()
        {
            Content = ciselnik;
            ciselnik.AfterKeyChangeEvent += ciselnik_AfterKeyChangeEvent;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == ValueProperty && !nastavujiKlic)
            {
                nastavujiKlic = true;
                try
                {
                    // A null Value clears the lookup; a Guid goes in as its ToString text.
                    if (e.NewValue == null)
                        ciselnik.ClearKey();
                    else
                        ciselnik.Key = e.NewValue.ToString();
                }
                finally
                {
                    // The reset sits in finally so that an exception from setting Key cannot leave
                    // later changes ignored.
                    nastavujiKlic = false;
                }
            }
        }

        void ciselnik_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (nastavujiKlic)
                return;
            nastavujiKlic = true;
            try
            {
                Guid id;
                // A key that is not Guid text, including the "" left by ClearKey, sets Value to
                // null.
                Value = Guid.TryParse(newKey, out id) ? (object)id : null;
            }
            finally
            {
                nastavujiKlic = false;
            }
        }
    }
}

using System;
using System.Collections.Concurrent;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Argumenty události ControlTextChanged, vyvolávané formou v reakci na událost od kontrolky, kvůli determinování, zda se událost vyvolala z naší formy, nebo ne.
    /// </summary>
    public class CYVETOTextChangedEventArgs : EventArgs
    {
        #region I. PRIVATE PROMĚNNÉ
        /// <summary>
        /// Proměnná indikuje, zda se hodnota kontrolky nastavila ihned, uvnitř programu, nebo byla vyvolána událost při reakci na uživatelem změněný obsah.
        /// </summary>
        private bool vyvolanoProgramove = false;
        #endregion

        #region II. KONSTRUKTORY
        /// <summary>
        /// Konstruktor předávající příznak, zda byla změna vyvolána programově.
        /// </summary>
        /// <param name="vyvolanoProgramove">indikuje, zda je obsah nastaven programově</param>
        public CYVETOTextChangedEventArgs(bool vyvolanoProgramove)
        {
            this.vyvolanoProgramove = vyvolanoProgramove;
        }
        #endregion

        #region III. PROPERTY
        /// <summary>
        /// Indikuje, zda se hodnota kontrolky nastavila ihned, uvnitř programu, nebo byla vyvolána událost při reakci na uživatelem změněný obsah.
        /// </summary>
        public bool VyvolanoProgramove 
        {
            get
            {
                return vyvolanoProgramove;
            }
            set
            {
                vyvolanoProgramove = value;
            }
        }
        #endregion
    }
}

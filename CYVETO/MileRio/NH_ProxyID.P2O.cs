/*
 * Declares three serializable holders of string values with no logic of their own. NH_ProxyID
 * carries Objekt, KlicLogicky and IdZaznam. Vstup_GetProxyID carries Objekt and KlicLogicky, and
 * both are filled through its constructor. Vstup_SetProxyID carries those two plus Uzivatel,
 * Aplikace and Uzel, all filled through setters.
 */
using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Runtime serialization stores the private my* fields, so renaming a field changes the
    /// serialized form even when the property names stay the same.
    /// </summary>
    [Serializable()]
    public class NH_ProxyID
    {
        private string myObjekt;
        public string Objekt
        {
            get { return myObjekt; }
            set { myObjekt = value; }
        }

        private string myKlicLogicky;
        public string KlicLogicky
        {
            get { return myKlicLogicky; }
            set { myKlicLogicky = value; }
        }

        private string myIdZaznam;
        public string IdZaznam
        {
            get { return myIdZaznam; }
            set { myIdZaznam = value; }
        }
    }

    /// <summary>
    /// The only constructor takes two arguments, so no parameterless constructor exists and callers
    /// must supply both values.
    /// </summary>
    [Serializable()]
    public class Vstup_GetProxyID
    {
        private string myObjekt;
        public string Objekt
        {
            get { return myObjekt; }
            set { myObjekt = value; }
        }

        private string myKlicLogicky;
        public string KlicLogicky
        {
            get { return myKlicLogicky; }
            set { myKlicLogicky = value; }
        }

        /// <summary>
        /// The values are stored through the property setters without checks; null or empty strings
        /// are kept as given.
        /// </summary>
        public Vstup_GetProxyID(string aObjekt, string aKlicLogicky)
        {
            this.Objekt = aObjekt;
            this.KlicLogicky = aKlicLogicky;
        }
    }

    /// <summary>
    /// No constructor is declared, so the default one is used and all five properties stay null
    /// until they are set.
    /// </summary>
    [Serializable()]
    public class Vstup_SetProxyID
    {
        private string myObjekt;
        public string Objekt
        {
            get { return myObjekt; }
            set { myObjekt = value; }
        }

        private string myKlicLogicky;
        public string KlicLogicky
        {
            get { return myKlicLogicky; }
            set { myKlicLogicky = value; }
        }

        private string myUzivatel;
        public string Uzivatel
        {
            get { return myUzivatel; }
            set { myUzivatel = value; }
        }

        private string myAplikace;
        public string Aplikace
        {
            get { return myAplikace; }
            set { myAplikace = value; }
        }

        private string myUzel;
        public string Uzel
        {
            get { return myUzel; }
            set { myUzel = value; }
        }
    }
}

/*
 * Serializable pair of an object array and an int PocetRadek, each set on its own.
 */
using System;

namespace CYVETO.MileRio
{
    [Serializable]
    public class NH_ArrayObject_Int
    {
        private object[] data;
        /// <summary>
        /// Starts at 0 and is never computed from the length of Data.
        /// </summary>
        private int pocetRadek = 0;

        public object[] Data
        {
            get { return data; }
            set { data = value; }
        }
        public int PocetRadek
        {
            get { return pocetRadek; }
            set { pocetRadek = value; }
        }
    }
}

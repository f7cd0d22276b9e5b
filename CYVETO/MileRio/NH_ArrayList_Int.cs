/*
 * Serializable pair of an ArrayList and an int PocetRadek, each set on its own.
 */
using System;
using System.Collections;

namespace CYVETO.MileRio
{
    [Serializable]
    public class NH_ArrayList_Int
    {
        private ArrayList data;
        /// <summary>
        /// Starts at 0, and nothing here derives it from Data, so callers must keep the two in
        /// step.
        /// </summary>
        private int pocetRadek = 0;

        public ArrayList Data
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

/*
 * Serializable bundle of one cHlavickaDokladuSmall and a list of cRadekDokladuSmall, so both
 * travel together as a single object.
 */
using System;
using System.Collections.Generic;
using CYVETO;

namespace CYVETO.MileRio
{
    [Serializable]
    public class NH_HlavickaIDUlozeneRadky
    {
        cHlavickaDokladuSmall hlavicka;
        /// <summary>
        /// Starts as null, so a caller must assign a list before adding items to it.
        /// </summary>
        List<cRadekDokladuSmall> ulozeneRadky;

        public cHlavickaDokladuSmall Hlavicka
        {
            get { return hlavicka; }
            set { hlavicka = value; }
        }
        public List<cRadekDokladuSmall> UlozeneRadky
        {
            get { return ulozeneRadky; }
            set { ulozeneRadky = value; }
        }
    }
}

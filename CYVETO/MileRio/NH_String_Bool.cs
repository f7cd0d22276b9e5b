/*
 * Serializable string and bool pair, filled through its constructor; both values stay writable
 * afterwards through the properties.
 */
using System;

namespace CYVETO.MileRio
{
    [Serializable]
    public class NH_String_Bool
    {
        string item1;
        bool item2;

        /// <summary>
        /// Assigns through the properties, which store values without checks, so a null item1 is
        /// kept as null.
        /// </summary>
        public NH_String_Bool(string item1, bool item2)
        {
            this.Item1 = item1;
            this.Item2 = item2;
        }

        #region Public Properties
        public string Item1
        {
            get { return item1; }
            set { item1 = value; }
        }
        public bool Item2
        {
            get { return item2; }
            set { item2 = value; }
        }
        #endregion

    }
}

using System;
using System.Collections.Generic;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Pořadí podle funkce (záporné: x před y, nula: stejné, kladné: x za y), pro OrderBy.
    /// </summary>
    public class LambdaOrderComparer<T> : IComparer<T>
    {
        private readonly Func<T, T, int> porovnej;

        public LambdaOrderComparer(Func<T, T, int> porovnej)
        {
            this.porovnej = porovnej;
        }

        public int Compare(T x, T y)
        {
            return porovnej(x, y);
        }
    }
}

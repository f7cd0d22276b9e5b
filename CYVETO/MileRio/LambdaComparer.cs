using System;
using System.Collections.Generic;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Rovnost podle funkce (pro Except, Distinct, ...). Hash je pro všechny prvky stejný, takže se vždy porovná funkcí.
    /// </summary>
    public class LambdaComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> jeStejne;

        public LambdaComparer(Func<T, T, bool> jeStejne)
        {
            this.jeStejne = jeStejne;
        }

        public bool Equals(T x, T y)
        {
            return jeStejne(x, y);
        }

        public int GetHashCode(T obj)
        {
            return 0;
        }
    }
}

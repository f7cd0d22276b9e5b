using System;
using System.Collections.Generic;
using System.Linq;

namespace System.Linq
{
    public static class LinqExtensionMethods
    {
        /// <summary>
        /// Method returns intersection of 2 collections (vracia rozny pocet polozok, ako intersect
        /// </summary>
        /// <typeparam name="T">Datova trieda listov</typeparam>
        /// <param name="source">Pôvodný zoznam (Intersection z tohoto listu)</param>
        /// <param name="target">Hladaný zoznam (Hlada v tomto liste intersection z prveho list)</param>
        /// <param name="comparer">EqualityComparer, ktory nam sluzi na porovnanie 2 objektov</param>
        /// <returns>Vracia IEnumerable (T je datovy typ v listoch) </returns>
        public static IEnumerable<T> IntersectWithDuplicates<T>(
          this IEnumerable<T> source, IEnumerable<T> target, IEqualityComparer<T> comparer = null)
        {
            // Copied to a list so matches can be consumed, and each target item pairs with at most
            // one source item.
            List<T> buffer = target.ToList();
            if (comparer == null) comparer = EqualityComparer<T>.Default;

            foreach (var item in source)
            {
                // Duplicates are kept up to the smaller count, e.g. source [a,a,a] and target
                // [a,a] yield [a,a], in source order.
                if (buffer.Contains(item, comparer))
                {
                    // Each source item scans the buffer twice, so cost is roughly source length
                    // times target length.
                    buffer.RemoveAt(buffer.FindIndex(x => comparer.Equals(x, item)));
                    // Output is lazy: target is read only when enumeration starts, and each
                    // enumeration starts again from a fresh copy.
                    yield return item;
                }

            }
        }

        public static void AddToGroup<TKey, TValue>(this Dictionary<TKey, List<TValue>> source, TKey key, TValue value)
        {
            // Creates the group list on first use of a key, so callers never need to check for an
            // existing list.
            if (source.ContainsKey(key))
                source[key].Add(value);
            else
            {
                List<TValue> newlist = new List<TValue>();
                newlist.Add(value);
                source.Add(key, newlist);
            }
        }


    }
}

/*
 * Returns the primes from 2 to n in ascending order: a BitArray sieve marks composites, a counting
 * pass sizes the array, and a copy pass fills it; n of 0 or 1 gives an empty array.
 */
using System;
using System.Collections;

namespace CYVETO.Servis
{
    // Sequential Sieve of Eratosthenes
    internal sealed class Sieve
    {

        private Sieve()
        {
        }

        public static int[] GetPrimes(int n)
        {
            BitArray flags = new BitArray(n + 1, true);
            int squareRoot = (int)Math.Ceiling(Math.Sqrt(n));
            for (int i = 2; i <= squareRoot; ++i)
            {
                if (flags[i])
                {
                    // Marking starts at i*i; for n = 10, i = 2 clears 4, 6, 8, 10 and i = 3 clears
                    // 9, leaving 2, 3, 5, 7.
                    for (int j = i; j * i <= n; ++j)
                    {
                        flags[j * i] = false;
                    }
                }
            }
            int count = 0;
            for (int i = 2; i <= n; ++i)
            {
                if (flags[i])
                {
                    ++count;
                }
            }
            int[] primes = new int[count];
            int x = 2;
            int count2 = 0;
            for (; count2 < count; ++x)
            {
                if (flags[x])
                {
                    primes[count2++] = x;
                }
            }
            return primes;
        }
    }
    // End sieve section
}

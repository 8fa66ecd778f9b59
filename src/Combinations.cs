/*
 * Enumerates the m-element combinations of the first n characters of a string in increasing index
 * order. counter holds m strictly increasing indices into v, starting at 0 through m-1.
 * FirstCombination reads those indices out and NextCombination advances them. Each call boxes the
 * selected characters into a new object array, and its boolean result reports whether another
 * combination follows.
 */
using System;
using System.Runtime.InteropServices;

namespace AddinExpress.AddIns.xlRandomFill
{
	[ComVisible(false)]
    public class Combinations
    {
        /// <summary>
        /// Invariant: counter[0] &lt; counter[1] &lt; ..., and counter[i] never exceeds n - m + i.
        /// Indices reach n - 1, so v needs at least n characters.
        /// </summary>
        private int[] counter;
        private uint m;
        private uint n;
        private string v;

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public Combinations(ref string v, uint m, uint n)
        {
            // m equal to n is accepted and yields a single combination.
            if (m > n)
            {
                throw new Exception("m cannot be more than n");
            }
            this.v = v;
            this.m = m;
            this.n = n;

            counter = new int[m];

            for (int i = 0; i < counter.Length; i++)
            {
                counter[i] = i;
            }
        }

        /// <summary>
        /// function to get first combination
        /// </summary>
        public bool FirstCombination(out object[] outv)
        {
            outv = new object[m];
            for (uint i = 0; i < m; i++)
            {
                outv[i] = v[counter[i]];
            }
            // m == n gives the one full set, and m == 0 gives an empty array; both return false.
            if ((m != n) && (m != 0))
                return true;
            else
                return false;
        }

        /// <summary>
        /// function to get the next combination
        /// </summary>
        public bool NextCombination(out object[] outv)
        {
            // Example with v "abcd", m 2, n 4: {0,1} becomes {0,2}, then {0,3}. At {0,3} the last
            // slot is at n - 1, so the else branch raises counter[0] to 1 and resets counter[1] to
            // 2.
            if (counter[m - 1] < n - 1)
            {
                counter[m - 1]++;
            }
            else
            {
                for (uint i = m - 2; i >= 0; i--)
                {
                    if (counter[i] < n - m + i)
                    {
                        counter[i]++;
                        for (uint j = (i + 1); j < m; j++)
                        {
                            // Reset to consecutive indices, which gives the smallest combination
                            // with the new prefix.
                            counter[j] = counter[j - 1] + 1;
                        }
                        break;
                    }
                }
            }

            outv = new object[m];
            for (uint i = 0; i < m; i++)
            {
                outv[i] = v[counter[i]];
            }
            // counter[0] reaches n - m only at the final combination ({2,3} in the example). false
            // is returned together with that combination, so the caller should still use this
            // outv.
            if (counter[0] == (n - m))
                return false;
            else
                return true;
        }
    }
}

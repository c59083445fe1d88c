/*
 * Orders placement items by Description so that runs of digits compare by numeric value rather
 * than character by character. Null items sort after all non-null items, and two nulls are equal.
 */
using System;
using System.Collections.Generic;

namespace Core
{
    class ArtikelComparer : IComparer<IPlacementItem>
    {
        public int Compare(IPlacementItem x, IPlacementItem y)
        {
            if (x == null && y == null) return 0;
            if (x == null) return 1;
            if (y == null) return -1;
            Char[] x_chars = x.Description.ToCharArray();
            // Each description becomes a token array: every non-digit is stored as its character
            // code, and each run of digits is stored as one number. The array is sized by
            // character count, so the unused slots keep -1 as an end marker.
            int[] x_struct = new int[x_chars.Length];
            string n = "";
            int pointer = 0;

            Char[] y_chars = y.Description.ToCharArray();
            int[] y_struct = new int[y_chars.Length];
            string m = "";
            int pointer2 = 0;

            for(int i=0; i<x_struct.Length; i++) x_struct[i] = -1;
            for(int i=0; i<y_struct.Length; i++) y_struct[i] = -1;

            foreach (Char a in x_chars)
            {
                if (Char.IsDigit(a))
                {
                    n += a;
                }
                else
                {
                    if (n != "")
                    {
                        // A digit run larger than Int32.MaxValue makes Convert.ToInt32 throw an
                        // OverflowException.
                        x_struct[pointer] = Convert.ToInt32(n);
                        n = "";
                        pointer++;
                    }
                    x_struct[pointer] = a;
                    pointer++;
                }
            }
            // A trailing digit run has no following character to flush it, so it is stored here.
            if (n != "") x_struct[pointer] = Convert.ToInt32(n);

            foreach (Char a in y_chars)
            {
                if (Char.IsDigit(a))
                {
                    m += a;
                }
                else
                {
                    if (m != "")
                    {
                        y_struct[pointer2] = Convert.ToInt32(m);
                        m = "";
                        pointer2++;
                    }
                    y_struct[pointer2] = a;
                    pointer2++;
                }
            }
            if (m != "") y_struct[pointer2] = Convert.ToInt32(m);
            int maxLength = x_struct.Length > y_struct.Length ? x_struct.Length : y_struct.Length;

            // Tokens are compared in order, and whichever description runs out first sorts first.
            // Example: "A9" gives [65, 9] and "A10" gives [65, 10, -1]; index 0 ties, then 9 < 10
            // at index 1, so "A9" comes first.
            for (int i = 0; i < maxLength; i++)
            {
                if (i >= x_struct.Length) return -1;
                if (i >= y_struct.Length) return 1;

                // When both arrays reach the -1 marker at the same index, their tokens matched so
                // far and the items are equal.
                if (x_struct[i] == -1 && y_struct[i] == -1) return 0;
                if (x_struct[i] == -1) return -1;
                if (y_struct[i] == -1) return 1;

                if (x_struct[i] < y_struct[i]) return -1;
                if (x_struct[i] > y_struct[i]) return 1;
            }


            return 0;
        }

    }
}

/*
 * Visits every element index of an array of any rank, calling the action with the array and the
 * current index tuple. ArrayTraverse counts like an odometer, with the first dimension changing
 * fastest, so a 2 by 3 array yields (0,0), (1,0), (0,1), (1,1), (0,2), (1,2).
 */
using System;

namespace System.ArrayExtensions
{
    public static class ArrayExtensions
    {
        public static void ForEach(this Array array, Action<Array, int[]> action)
        {
            // Without this early return, the do loop would run the action once at index 0 on an
            // empty array.
            if(array.LongLength == 0)
                return;

            ArrayTraverse traverse = new ArrayTraverse(array);

            do
            {
                // The same Position array is passed on every call and changed in place, so an
                // action that keeps indices must copy them.
                action(array, traverse.Position);
            } while(traverse.Step());
        }
    }

    internal class ArrayTraverse
    {
        public int[] Position;

        private int[] maxLengths;

        public ArrayTraverse(Array array)
        {
            maxLengths = new int[array.Rank];

            for(int i = 0; i < array.Rank; ++i)
            {
                maxLengths[i] = array.GetLength(i) - 1;
            }

            Position = new int[array.Rank];
        }

        public bool Step()
        {
            for(int i = 0; i < Position.Length; ++i)
            {
                if(Position[i] < maxLengths[i])
                {
                    Position[i]++;

                    for(int j = 0; j < i; j++)
                    {
                        Position[j] = 0;
                    }

                    return true;
                }
            }

            return false;
        }
    }
}

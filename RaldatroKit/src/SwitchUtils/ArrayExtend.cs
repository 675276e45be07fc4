using System;

namespace RaldatroKit.SwitchUtils
{
    public static class ArrayExtend
    {
        /// <summary>
        /// The part of the array that starts at start and holds count items.
        /// </summary>
        public static T[] SplitArray<T>(this T[] source, int start, int count)
        {
            T[] result = new T[count];
            Array.Copy(source, start, result, 0, count);
            return result;
        }
    }
}

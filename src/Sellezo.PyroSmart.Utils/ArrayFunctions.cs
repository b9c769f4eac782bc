namespace Sellezo.PyroSmart.Utils
{
    /// <summary>
    /// Small helpers for integer arrays.
    /// </summary>
    public static class ArrayFunctions
    {
        /// <summary>
        /// An array of the given length with every element set to value.
        /// </summary>
        public static int[] CreateArray(int value, int length)
        {
            int[] array = new int[length];
            for (int i = 0; i < length; i++)
            {
                array[i] = value;
            }
            return array;
        }

        /// <summary>
        /// True when both arrays are null, or both hold the same values in the same order.
        /// </summary>
        public static bool AreEqual(int[] first, int[] second)
        {
            if (first == null || second == null)
            {
                return first == second;
            }
            if (first.Length != second.Length)
            {
                return false;
            }
            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}

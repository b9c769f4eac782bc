using System;
using System.Runtime.InteropServices;

namespace Sellezo.PyroSmart.Analysis.MatlabWrapper
{
    /// <summary>
    /// Converts .NET values to and from MATLAB arrays (mxArray handles) for the compiled MATLAB
    /// libraries, through the MATLAB array library libmx. Integers are passed as doubles, as
    /// MATLAB holds them.
    /// </summary>
    public static class CMatlabWrapper
    {
        private static class NativeMethods
        {
            [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr mxCreateDoubleMatrix(UIntPtr m, UIntPtr n, int complexFlag);

            [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr mxCreateDoubleScalar(double value);

            [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            public static extern IntPtr mxCreateString(string text);

            [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr mxGetPr(IntPtr array);

            [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern UIntPtr mxGetM(IntPtr array);

            [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern UIntPtr mxGetN(IntPtr array);

            [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern double mxGetScalar(IntPtr array);

            [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void mxDestroyArray(IntPtr array);
        }

        public static IntPtr StringToMxString(string text)
        {
            return NativeMethods.mxCreateString(text);
        }

        /// <summary>
        /// Returns an N x 1 array.
        /// </summary>
        public static IntPtr DoubleArrayToMxColVector(double[] values)
        {
            return CreateMatrix(values, values.Length, 1);
        }

        /// <summary>
        /// Returns a 1 x N array.
        /// </summary>
        public static IntPtr DoubleArrayToMxVector(double[] values)
        {
            return CreateMatrix(values, 1, values.Length);
        }

        /// <summary>
        /// Returns an M x N array of an [M, N] matrix.
        /// </summary>
        public static IntPtr DoubleMatrixToMxMatrix(double[,] matrix)
        {
            int rows = matrix.GetLength(0);
            double[] values = new double[matrix.Length];
            for (int i = 0; i < values.Length; i++)
                values[i] = matrix[i % rows, i / rows];
            return CreateMatrix(values, rows, matrix.GetLength(1));
        }

        public static IntPtr IntegerArrayToMxColVector(int[] values)
        {
            return DoubleArrayToMxColVector(Array.ConvertAll(values, v => (double)v));
        }

        public static IntPtr IntegerArrayToMxVector(int[] values)
        {
            return DoubleArrayToMxVector(Array.ConvertAll(values, v => (double)v));
        }

        public static IntPtr DoubleToMxScalar(double value)
        {
            return NativeMethods.mxCreateDoubleScalar(value);
        }

        public static IntPtr IntegerToMxScalar(int value)
        {
            return NativeMethods.mxCreateDoubleScalar(value);
        }

        public static double MxScalarToDouble(IntPtr array)
        {
            return NativeMethods.mxGetScalar(array);
        }

        /// <summary>
        /// Returns all elements of an array, column by column.
        /// </summary>
        public static double[] MxVectorToDoubleArray(IntPtr array)
        {
            double[] values = new double[(int)(uint)NativeMethods.mxGetM(array) * (int)(uint)NativeMethods.mxGetN(array)];
            if (values.Length > 0)
                Marshal.Copy(NativeMethods.mxGetPr(array), values, 0, values.Length);
            return values;
        }

        /// <summary>
        /// Returns an M x N array as [M, N]; MATLAB stores it column by column.
        /// </summary>
        public static double[,] MxMatrixToDoubleMatrix(IntPtr array)
        {
            int rows = (int)(uint)NativeMethods.mxGetM(array);
            double[] values = MxVectorToDoubleArray(array);
            double[,] matrix = new double[rows, rows > 0 ? values.Length / rows : 0];
            for (int i = 0; i < values.Length; i++)
                matrix[i % rows, i / rows] = values[i];
            return matrix;
        }

        /// <summary>
        /// Frees an array; a zero handle (never created) is left alone.
        /// </summary>
        public static void Destroy(IntPtr array)
        {
            if (array != IntPtr.Zero)
                NativeMethods.mxDestroyArray(array);
        }

        private static IntPtr CreateMatrix(double[] values, int rows, int columns)
        {
            IntPtr array = NativeMethods.mxCreateDoubleMatrix((UIntPtr)(uint)rows, (UIntPtr)(uint)columns, 0);
            if (values.Length > 0)
                Marshal.Copy(values, 0, NativeMethods.mxGetPr(array), values.Length);
            return array;
        }
    }
}

/*
 * Declares native entry points for two calculation libraries, one for allele frequencies and one
 * for insertion/deletion frequencies. Each library exposes an initialize function, a terminate
 * function and a calculation function, all called with the Cdecl convention.
 */
using System;
using System.Runtime.InteropServices;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    internal static class NativeMethods
    {
        [DllImport("MatlabCalculateAlleleFrequences.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabCalculateAlleleFrequencesInitialize();
        [DllImport("MatlabCalculateAlleleFrequences.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabCalculateAlleleFrequencesTerminate();
        /// <summary>
        /// The theoretical alternatives and measured values go in as raw pointers. The frequencies
        /// and deviation come back through the two ref pointers, and the call also returns a
        /// pointer.
        /// </summary>
        [DllImport("MatlabCalculateAlleleFrequences.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mlfCalculateAlleleFrequences(ref IntPtr outfAlleleFrequencies, ref IntPtr outfDeviation, IntPtr infTheoreticalAlternatives, IntPtr infMeasuredValues);

        [DllImport("MatlabCalculateInDelFrequences.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabCalculateInDelFrequencesInitialize();
        [DllImport("MatlabCalculateInDelFrequences.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabCalculateInDelFrequencesTerminate();
        /// <summary>
        /// Same shape as the allele calculation, plus a scale factors pointer as the last input.
        /// </summary>
        [DllImport("MatlabCalculateInDelFrequences.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mlfCalculateInDelFrequences(ref IntPtr outfAlleleFrequencies, ref IntPtr outfDeviation, IntPtr infTheoreticalAlternatives, IntPtr infMeasuredValues, IntPtr infScaleFactors);
    }

}

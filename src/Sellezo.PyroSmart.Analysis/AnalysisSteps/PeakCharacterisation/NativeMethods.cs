/*
 * Declares platform-invoke entry points into one native library: two parameterless routines named
 * as initialize and terminate, and one peak-characterisation routine that exchanges every value as
 * a raw pointer, so any marshalling is left to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation
{
    /// <summary>
    /// ManagedWrapperClass provides methods to call into native code.
    /// </summary> 
    internal static class NativeMethods
    {
        /// <summary>
        /// Cdecl means the caller clears the stack after the call; this entry point takes no
        /// arguments and returns nothing.
        /// </summary>
        [DllImport("MatlabPeakCharacterisation.dll", EntryPoint = "MatlabPeakCharacterisationInitialize", CallingConvention=CallingConvention.Cdecl)]
        public static extern void MatlabPeakCharacterisationInitialize();

        [DllImport("MatlabPeakCharacterisation.dll", EntryPoint = "MatlabPeakCharacterisationTerminate", CallingConvention=CallingConvention.Cdecl)]
        public static extern void MatlabPeakCharacterisationTerminate();

        /// <summary>
        /// The fifteen ref parameters let the native side write pointers back into the caller's
        /// variables. The eight [In] parameters pass pointers one way, and the marshaller does not
        /// convert what they point to.
        /// </summary>
        [DllImport("MatlabPeakCharacterisation.dll", EntryPoint = "mlfPeakCharacterisation", CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr mlfPeakCharacterisation(ref IntPtr outfSignalValuesInclES, ref IntPtr outfSignalValues, ref IntPtr outfModifiedSignalValues, ref IntPtr outfDispIntervalMaxValuesInclES, ref IntPtr outfDispIntervalMaxValues, ref IntPtr outiPeakWidthsInclES, ref IntPtr outiPeakWidths, ref IntPtr outiPeakAreasInclES, ref IntPtr outiPeakAreas, ref IntPtr outfSignalNoiseValuesInclES, ref IntPtr outfSignalNoiseValues, ref IntPtr outiRealPeaksInclES, ref IntPtr outiRealPeaks, ref IntPtr outfReagentPeakHeight, ref IntPtr outfRealPeakLevel, [In] IntPtr infFilteredIntensities, [In] IntPtr infTimeStamps, [In] IntPtr iniDispensationIndexes, [In] IntPtr insDispOrder, [In] IntPtr infNoiseValue, [In] IntPtr infIntegrationInterval, [In] IntPtr infEndFactor, [In] IntPtr infNoiseLimit);
    }
}

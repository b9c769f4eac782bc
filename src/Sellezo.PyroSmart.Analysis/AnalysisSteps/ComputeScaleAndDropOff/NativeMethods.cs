/*
 * Binds three C entry points of a native MATLAB-compiled library for the scale and drop-off
 * computation, all with the cdecl calling convention. Every argument and result is a raw IntPtr,
 * so the calling code must build the native inputs and read back the six outputs itself.
 * Initialize and Terminate are separate exports that sit around the calculation call.
 */
using System;


namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff
{
    //Matlab-mex-function:  outTemplateScaleFactor  outQualityOfRegression  outConditionNumber  outDropOff  outMarginalDropOffDecrease  outEstimatedNormAmp = MatlabComputeScaleAndDropOff(inTemplatePeakHeights inTheoreticalPeakSums inHistogramPeakSums inPeakSumIndices inScalePeaks inUsedAsScalePeaks inNrOfPeakSums inNrOfTemplates inNrOfScalePeaks inNrOfDisps inRealPeakLevel )
    internal static class NativeMethods
    {
        /// <summary>
        /// The native side fills the six outputs through ref parameters. The eleven inputs follow
        /// in the same order as the mex signature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MatlabComputeScaleAndDropOff.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern IntPtr mlfCalcScaleAndDropOff(ref IntPtr outTemplateScaleFactor, ref IntPtr outQualityOfRegression, ref IntPtr outConditionNumber, ref IntPtr outDropOff, ref IntPtr outMarginalDropOffDecrease, ref IntPtr outEstimatedNormAmp,
                                                                     IntPtr inTemplatePeakHeights, IntPtr inTheoreticalPeakSums, IntPtr inHistogramPeakSums, IntPtr inPeakSumIndices, IntPtr inScalePeaks, IntPtr inUsedAsScalePeaks, IntPtr inNrOfPeakSums,
                                                                       IntPtr inNrOfTemplates, IntPtr inNrOfScalePeaks, IntPtr inNrOfDisps, IntPtr inRealPeakLevel);

        [System.Runtime.InteropServices.DllImport("MatlabComputeScaleAndDropOff.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void MatlabComputeScaleAndDropOffInitialize();

        [System.Runtime.InteropServices.DllImport("MatlabComputeScaleAndDropOff.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void MatlabComputeScaleAndDropOffTerminate();

    }



}

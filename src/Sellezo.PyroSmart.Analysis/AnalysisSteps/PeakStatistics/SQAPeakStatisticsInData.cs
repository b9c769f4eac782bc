/*
 * Bundles the inputs of a peak-statistics analysis step. The classification histogram and total
 * quality are stored as passed in, while signal, signal-to-noise and real-peak data are copied
 * from a peak-properties provider when the object is built.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;
using System;
using Sellezo.PyroSmart.Analysis;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics {
    public class SQAPeakStatisticsInData : IAnalysisStepInData {
        public SQAPeakStatisticsInData(Histogram classification, Quality totalQuality, IPeakPropertiesProvider peakProperties) {
            // The provider is dereferenced below, so a null one is rejected up front;
            // classification and totalQuality are not checked and may be stored as null.
            if (peakProperties == null) {
                throw new ArgumentNullException("peakProperties");
            }

            Classification = classification;
            TotalQuality = totalQuality;
            // The provider's properties are read only once, here, so later pointing them at other
            // objects does not change this object.
            SignalValues = peakProperties.SignalValues;
            SignalToNoiseValues = peakProperties.SignalToNoiseValues;
            RealPeaks = peakProperties.RealPeaks;
        }

        public Histogram Classification { get; set; }
        public Quality TotalQuality { get; set; }
        public Histogram SignalValues { get; set; }
        public Histogram SignalToNoiseValues { get; set; }
        public int[] RealPeaks { get; set; }
    }
}

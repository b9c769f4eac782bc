namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.GTAnalysis {
    using System;
    using System.Collections.Generic;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis;

    using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;


    using Sellezo.PyroSmart.Analysis.Structures;
    using Sellezo.PyroSmart.Utils;


    /// <summary>
    /// Serializable so a finished analysis can be stored and reloaded; every step result held here
    /// must also be serializable for that to work.
    /// </summary>
    [System.Serializable()]
    public class GTAnalysisMethodResult : VariablePositionAnalysisMethodResult, IGTAnalysisMethodResult {


        #region Public Methods
        public GTAnalysisMethodResult()
            : base() {
        }


        #endregion


        #region Public Properties

        #region StepSpecificResults
        /// <summary>
        /// Analysis result for the MeasureBaseLine step.
        /// </summary>
        public MeasureBaseLineResult MeasureBaseLineAnalysisResult { get; set; }

        /// <summary>
        /// Analysis result for the PeakCharacterisation step.
        /// </summary>
        public PeakCharacterisationResult PeakCharacterisationAnalysisResult { get; set; }

        /// <summary>
        /// Analysis result for the ParseSequence step.
        /// </summary>
        public ParseSequenceResult ParseSequenceAnalysisResult { get; set; }

        /// <summary>
        /// Analysis result for the CreateTheoreticalHistogram step.
        /// </summary>
        public CreateTheoreticalHistogramResult CreateTheoreticalHistogramResult { get; set; }

        /// <summary>
        /// Analysis result for the CompensateTheoreticalHistogram step.
        /// </summary>
        public CompensateTheoreticalHistogramResult CompensateTheoreticalHistogramResult { get; set; }

        /// <summary>
        /// Analysis result for the DetermineUseOfPeaks step.
        /// </summary>
        public DetermineUseOfPeaksResult DetermineUseOfPeaksResult { get; set; }

        /// <summary>
        /// Analysis result for the ComputeScaleAndDropOff step.
        /// </summary>
        public ComputeScaleAndDropOffResult ComputeScaleAndDropOffResult { get; set; }

        /// <summary>
        /// Analysis result for the GTAnalysis step.
        /// </summary>
        public GenotypeCalculationResult GenotypeCalculationResult { get; set; }

        /// <summary>
        /// Analysis result for the CalculateQuality step.
        /// </summary>
        public GTCalculateQualityResult CalculateQualityResult { get; set; }
        #endregion

        /// <summary>
        /// With quality results present, each polymorphism gets its own quality, capped by the
        /// overall quality when one is set. Without them, every SNP in the parsed sequence gets the
        /// overall quality. With neither, the list is empty.
        /// </summary>
        public override List<Quality> GetSiteQualites() {
            List<Quality> siteQualities = new List<Quality>();
            if (CalculateQualityResult != null) {
                if (m_overallQuality != null) {
                    siteQualities = CalculateQualityResult.GetPolymorphismQualities(m_overallQuality.Quality);
                }
                else {
                    siteQualities = CalculateQualityResult.GetPolymorphismQualities();
                }
            }
            else if (m_overallQuality != null && ParseSequenceAnalysisResult != null) {
                foreach (SubSequence element in ParseSequenceAnalysisResult.ParsedS2A.SubSequences) {
                    if (element is SNP) {
                        siteQualities.Add(m_overallQuality.Quality);
                    }
                }
            }
            return siteQualities;
        }

        /// <summary>
        /// Gets the overall quality for polymorphism <paramref name="polyIdx"/>
        /// </summary>
        /// <param name="polyIdx"> The polymorphism index.</param>
        /// <returns>The overall quality.</returns>
        public Quality GetSiteQuality(int polyIdx) {
            // Polymorphisms are numbered across all regions in order. The counter goes up for
            // every polymorphism, analysed or not, so the index matches the one callers pass in.
            int i = 0;
            if (GenotypeCalculationResult != null) {
                foreach (SequenceRegion region in
                    GenotypeCalculationResult.TheoreticalHistogram.Regions) {
                    foreach (SubSequence element in region.Sequence.SubSequences) {
                        if (element is Polymorphism) {
                            // Only polymorphisms in complete regions report a quality. A match in
                            // an incomplete region stops nothing; the loop goes on and ends with
                            // Invalid.
                            if (region.IsComplete && i == polyIdx && ((Polymorphism)element).AnalysisResult != null) {
                                return ((Polymorphism)element).AnalysisResult.Quality.Quality;
                            }
                            i++;
                        }
                    }
                }
            }
            // Reached when the index is out of range, the genotype step has no result, or the
            // polymorphism has no result.
            return Quality.Invalid;
        }

        /// <summary>
        /// Retrieves the analysis result for a variation.
        /// </summary>
        /// <param name="polyIdx">Polymorphism index.</param>
        /// <returns>The <see cref="PolymorphismAnalysisResult"/> or an empty object if the analysis was not successful 
        /// for some reason or the polymorphism could not be included in the analysis.</returns>
        public PolymorphismAnalysisResult GetSiteResult(int polyIdx) {
            // Same numbering as GetSiteQuality, but regions need not be complete here.
            int i = 0;
            if (GenotypeCalculationResult != null) {
                foreach (SequenceRegion region in GenotypeCalculationResult.TheoreticalHistogram.Regions) {
                    foreach(SubSequence element in region.Sequence.SubSequences) {
                        if (element is Polymorphism) {
                            if (i == polyIdx && ((Polymorphism)element).AnalysisResult != null) {
                                return ((Polymorphism)element).AnalysisResult;
                            }
                            i++;
                        }
                    }
                }
            }
            // A fresh empty result instead of null, so callers can read it without a null check.
            return new PolymorphismAnalysisResult();
        }

        /// <summary>
        /// Returns the number of analyzed regions.
        /// </summary>
        public int GetNrOfRegions() {
            // Counts regions up to the first UnDefinedRegion and ignores everything after it.
            // Example: regions [A, B, UnDefined, C] give 2.
            int i = 0;
            if (CreateTheoreticalHistogramResult != null) {
                foreach (SequenceRegion region in CreateTheoreticalHistogramResult.TheoreticalHistogram.Regions) {
                    if (region is UnDefinedRegion) {
                        return i;
                    }
                    i++;
                }
            }
            return i;
        }

        /// <summary>
        /// Gets the region adjusted histograms for a region.
        /// </summary>
        /// <param name="regionIdx">the region index.</param>
        /// <returns>The dispensation intensities.</returns>
        public decimal[] GetRegionCompensatedTheoreticalHistograms(int regionIdx) {
            // Only the compensated histogram's region count is checked. The genotype and
            // scale-and-drop-off results are then used without null or range checks, so they must
            // hold at least regionIdx + 1 regions too. A negative regionIdx is not rejected here.
            if (CompensateTheoreticalHistogramResult != null 
                && CompensateTheoreticalHistogramResult.CompensatedTheoreticalHistogram.Regions.Count > regionIdx) {
                decimal[] compensatedHistogramValues;

                // The array has one slot per position in the region. Positions past the
                // alternative's length stay 0.
                SequenceRegion region = (SequenceRegion)GenotypeCalculationResult.TheoreticalHistogram.Regions[regionIdx];
                compensatedHistogramValues = new decimal[region.Length];
                TheoreticalAlternative calledAlternative = null;

                // If more than one result is a VariablePositionRegionResult, the last one decides
                // the alternative.
                foreach (IRegionResult regionResult in region.RegionResults) {
                    if (regionResult is VariablePositionRegionResult) {
                        calledAlternative = regionResult.NormalizedResultCombination;
                    }
                }

                // In-phase regions, and regions with no called alternative, use the compensated
                // theoretical intensities. Other regions use the intensities of the called
                // alternative.
                if (region is InPhaseRegion || calledAlternative == null) {
                    int i = 0;
                    foreach (SequenceDispensation dispensation in
                        ComputeScaleAndDropOffResult.CompensatedTheoreticalHistogram.Regions[regionIdx]) {
                        // Converting through double keeps the decimal cast valid whatever numeric
                        // type the intensity has; NaN or infinity would throw here.
                        compensatedHistogramValues[i] = (decimal)(double)dispensation.GetCompensatedIntensity();
                        i++;
                    }
                }
                else {
                    for (int j = 0; j < calledAlternative.Length; j++) {
                        compensatedHistogramValues[j] = (decimal)(double)calledAlternative.GetIntensity(j);
                    }
                }
                return compensatedHistogramValues;
            }
            else {
                // Empty array rather than null when there is no data for the region.
                return new decimal[0];
            }
        }


        /// <summary>
        /// Retrieves the analysis result for a region.
        /// </summary>
        /// <param name="regionIdx">Region index.</param>
        /// <returns>The <see cref="PolymorphismAnalysisResult"/> or an empty object if the analysis was not successful for some reason or the 
        /// region could not be included in the analysis.</returns>
        public PolymorphismAnalysisResult GetRegionAnalysisResult(int regionIdx) {
            // Here i counts regions, not polymorphisms, and it goes up for incomplete regions too.
            // An incomplete region at regionIdx gives null.
            int i = 0;
            if (CalculateQualityResult != null) {
                foreach (SequenceRegion region in CalculateQualityResult.TheoreticalHistogram.Regions) {
                    if (region.IsComplete && i == regionIdx) {
                        foreach(SubSequence element in region.Sequence.SubSequences) {
                            if (element is Polymorphism) {
                                // Only the first polymorphism in the region is returned, and its
                                // AnalysisResult may itself be null.
                                return ((Polymorphism)element).AnalysisResult;
                            }
                        }
                    }
                    i++;
                }
            }
            // Unlike GetSiteResult, this returns null when nothing matches.
            return null;
        }

        /// <summary>
        /// The method for getting the GenotypeResult of the GTAnalysis method.
        /// </summary>
        /// <param name="polyIdx">Polymorphism index.</param>
        /// <returns><see cref="GenotypeResult"/></returns>
        public GenotypeResult GetSiteGenotypeResult(int polyIdx) {
            // Same polymorphism numbering as GetSiteResult. A result that is not a
            // GTAnalysisResult is counted but never returned.
            int i = 0;

            if (GenotypeCalculationResult != null) {
                foreach (SequenceRegion region in
                    GenotypeCalculationResult.TheoreticalHistogram.Regions) {
                    foreach (SubSequence element in region.Sequence.SubSequences) {
                        if (element is Polymorphism) {
                            if (i == polyIdx && ((Polymorphism)element).AnalysisResult != null &&
                                ((Polymorphism)element).AnalysisResult is GTAnalysisResult) {
                                return ((GTAnalysisResult)((Polymorphism)element).AnalysisResult).GenotypeResult;
                            }
                            i++;
                        }
                    }
                }
            }
            return new GenotypeResult();
        }

        /// <summary>
        /// Gives the global polymorphism indices whose AnalysisResult is set. Example: results on
        /// polymorphisms 0 and 2 of three give [0, 2].
        /// </summary>
        public List<int> GetAnalyzedSNPIndices() {
            List<int> analyzedIndices = new List<int>();
            if (GenotypeCalculationResult != null) {
                int i = 0;
                foreach (SequenceRegion region in GenotypeCalculationResult.TheoreticalHistogram.Regions) {
                    foreach (SubSequence element in region.Sequence.SubSequences) {
                        if (element is Polymorphism) {
                            if (((Polymorphism)element).AnalysisResult != null) {
                                analyzedIndices.Add(i);
                            }
                            i++;
                        }
                    }
                }
            }
            return analyzedIndices;
        }

        /// <summary>
        /// The signal values from the Pyrogram.
        /// </summary>
        public double[] SignalValues {
            // Null, not an empty array, when peak characterisation has not run; the same holds for
            // the peak arrays below.
            get {
                if (PeakCharacterisationAnalysisResult != null) {
                    return PeakCharacterisationAnalysisResult.UnModifiedSignalValues.GetIntensities();
                }
                return null;
            }
        }

        /// <summary>
        /// The peak areas for each detected peak
        /// </summary>
        public double[] PeakAreas {
            get {
                if (PeakCharacterisationAnalysisResult != null) {
                    return PeakCharacterisationAnalysisResult.PeakAreas.GetIntensities();
                }
                return null;
            }
        }

        /// <summary>
        /// The peak widths for each detected peak
        /// </summary>
        public double[] PeakWidths {
            get {
                if (PeakCharacterisationAnalysisResult != null) {
                    return PeakCharacterisationAnalysisResult.PeakWidths.GetIntensities();
                }
                return null;
            }
        }

        /// <summary>
        /// The peak Signal to Noise ratio for each detected peak
        /// </summary>
        public double[] SignalToNoise {
            get {
                if (PeakCharacterisationAnalysisResult != null) {
                    return PeakCharacterisationAnalysisResult.SignalToNoiseValues.GetIntensities();
                }
                return null;
            }
        }

        /// <summary>
        /// The baseline offset for each detected peak
        /// </summary>
        public double[] BaselineOffset {
            get {
                if (MeasureBaseLineAnalysisResult != null) {
                    return MeasureBaseLineAnalysisResult.OffsetValues.GetIntensities();
                }
                return null;
            }
        }

        /// <summary>
        /// The overall ES noise level.
        /// </summary>
        public double ESNoise {
            // This checks the peak characterisation result but reads the baseline result, so the
            // baseline result must be set whenever peak characterisation is.
            get {
                if (PeakCharacterisationAnalysisResult != null) {
                    return MeasureBaseLineAnalysisResult.RmsESValue;
                }
                return Double.NaN;
            }
        }

        /// <summary>
        /// The height of the reagent peak.
        /// </summary>
        public double ReagentPeakHeight {
            get {
                if (PeakCharacterisationAnalysisResult != null) {
                    return PeakCharacterisationAnalysisResult.ReagentPeakHeight;
                }
                return Double.NaN;
            }
        }

        /// <summary>
        /// The width of the reagent peak.
        /// </summary>
        public double ReagentPeakWidth {
            get {
                if (PeakCharacterisationAnalysisResult != null) {
                    return PeakCharacterisationAnalysisResult.ReagentPeakWidth;
                }
                return Double.NaN;
            }
        }

        /// <summary>
        /// The area of the reagent peak.
        /// </summary>
        public double ReagentPeakArea {
            get {
                if (PeakCharacterisationAnalysisResult != null) {
                    return PeakCharacterisationAnalysisResult.ReagentPeakArea;
                }
                return Double.NaN;
            }
        }

        /// <summary>
        /// The signal to noise ratio of the reagent peak.
        /// </summary>
        public double ReagentPeakSignalToNoise {
            get {
                if (PeakCharacterisationAnalysisResult != null) {
                    return PeakCharacterisationAnalysisResult.ReagentPeakSignalToNoise;
                }
                return Double.NaN;
            }
        }


        /// <summary>
        /// Explicit interface members pass straight to the base class, so the interface is met
        /// without adding public members.
        /// </summary>
        List<Warning> IGTAnalysisMethodResult.GetOverallWarnings() {
            return base.GetOverallWarnings();
        }
        Quality IGTAnalysisMethodResult.GetTotalQuality(int a, int b) {
            return base.GetTotalQuality(a, b);
        }
        #endregion
        #region IAnalysisMethodResult Members

        /// <summary>
        /// Passes through to the base version and name, so both stay the same whichever type the
        /// caller uses.
        /// </summary>
        Version IAnalysisMethodResult.AnalysisMethodVersion {
            get {
                return base.AnalysisMethodVersion;
            }
            set {
                base.AnalysisMethodVersion = value;
            }
        }

        string IAnalysisMethodResult.AnalysisMethodName {
            get {
                return base.AnalysisMethodName;
            }
            set {
                base.AnalysisMethodName = value;
            }
        }

        #endregion
    }
}

/*
 * Holds every step result of a CpG run as settable properties that CpGAnalysisMethod.Run fills,
 * and derives site and region views from them. The site lookups walk the theoretical histogram
 * held by the methylation calculation result and collect its Polymorphism sub-sequences region by
 * region. A site index is therefore a position in that flattened list, and each lookup rebuilds
 * the list. When a needed step result is null, the queries return empty, zero, Invalid, NaN or
 * null values. The pyrogram members forward to the baseline and peak characterisation results.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    /// <summary>
    /// The result of a CpG analysis: the result of each step, and per site and region the
    /// methylation, quality and warnings. Sites are the polymorphisms of the sequence, numbered
    /// from 0 in sequence order; regions those of the theoretical histogram.
    /// </summary>
    public class CpGAnalysisMethodResult : VariablePositionAnalysisMethodResult, ICpGAnalysisMethodResult
    {
        /// <summary>
        /// Every step result starts null until Run sets it, and the queries below treat a null
        /// result as a step that did not run.
        /// </summary>
        public CpGAnalysisMethodResult()
        {
        }

        public MeasureBaseLineResult MeasureBaseLineAnalysisResult { get; set; }

        public PeakCharacterisationResult PeakCharacterisationAnalysisResult { get; set; }

        public ParseSequenceResult ParseSequenceAnalysisResult { get; set; }

        public CreateTheoreticalHistogramResult CreateTheoreticalHistogramResult { get; set; }

        public CompensateTheoreticalHistogramResult CompensateTheoreticalHistogramResult { get; set; }

        public CpGDetermineUseOfPeaksResult DetermineUseOfPeaksResult { get; set; }

        public ComputeScaleAndDropOffResult ComputeScaleAndDropOffResult { get; set; }

        public MethylationCalculationResult MethylationCalculationResult { get; set; }

        public CpGCalculateQualityResult CalculateQualityResult { get; set; }

        /// <summary>
        /// The quality of each SNP and CpG site, capped by the overall quality when one is set;
        /// without quality results every site of the parsed sequence gets the overall quality.
        /// </summary>
        public override List<Quality> GetSiteQualites()
        {
            if (CalculateQualityResult != null)
                return m_overallQuality != null ? CalculateQualityResult.GetPolymorphismQualities(m_overallQuality.Quality)
                    : CalculateQualityResult.GetPolymorphismQualities();
            // Fallback when quality was not calculated: one entry per SNP sub-sequence of the
            // parsed sequence, each set to the overall quality, so three SNPs after an exception
            // give three Error entries. Without an overall quality or a parse result the list is
            // empty.
            List<Quality> siteQualities = new List<Quality>();
            if (m_overallQuality != null && ParseSequenceAnalysisResult != null)
            {
                foreach (SubSequence subSequence in ParseSequenceAnalysisResult.ParsedS2A.SubSequences)
                {
                    if (subSequence is SNP)
                        siteQualities.Add(m_overallQuality.Quality);
                }
            }
            return siteQualities;
        }

        /// <summary>
        /// The site's result; an empty one when it has none.
        /// </summary>
        public PolymorphismAnalysisResult GetSiteResult(int polyIdx)
        {
            // An index outside the flattened site list, or a site without a result, gives a fresh
            // empty result instead of null, so callers need no null check.
            Polymorphism site = GetSite(polyIdx);
            return site != null && site.AnalysisResult != null ? site.AnalysisResult : new PolymorphismAnalysisResult();
        }

        /// <summary>
        /// The methylation level of the site in percent; 0 when it has none.
        /// </summary>
        public decimal GetSiteMethylation(int polyIdx)
        {
            // The as cast yields null for any result that is not a CpGAnalysisResult, including
            // the empty one from GetSiteResult, and the level is then 0.
            CpGAnalysisResult result = GetSiteResult(polyIdx) as CpGAnalysisResult;
            return result != null ? result.MethylationLevel : 0;
        }

        /// <summary>
        /// The quality of the site; Invalid when it has no result.
        /// </summary>
        public Quality GetSiteQuality(int polyIdx)
        {
            // Unlike GetSiteResult, a missing site or result is reported as Invalid rather than as
            // an empty object.
            Polymorphism site = GetSite(polyIdx);
            return site != null && site.AnalysisResult != null ? site.AnalysisResult.Quality.Quality : Quality.Invalid;
        }

        /// <summary>
        /// The indices of the sites that have a result.
        /// </summary>
        public List<int> GetAnalyzedCpGIndices()
        {
            List<int> indices = new List<int>();
            // The indices refer to the same flattened list GetSite uses, so they can be passed
            // straight to GetSiteResult, GetSiteMethylation and GetSiteQuality.
            List<Polymorphism> sites = GetSites();
            for (int i = 0; i < sites.Count; i++)
            {
                if (sites[i].AnalysisResult != null)
                    indices.Add(i);
            }
            return indices;
        }

        /// <summary>
        /// The number of regions up to the first one the dispensation order does not read to its
        /// end.
        /// </summary>
        public int GetNrOfRegions()
        {
            int count = 0;
            // Counts the regions of the created histogram, not the methylation one, and stops at
            // the first undefined region: the regions defined, defined, undefined, defined give 2.
            if (CreateTheoreticalHistogramResult != null)
            {
                foreach (SequenceRegion region in CreateTheoreticalHistogramResult.TheoreticalHistogram.Regions)
                {
                    if (region is UnDefinedRegion)
                        break;
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The warnings of the sites of a region.
        /// </summary>
        public List<Warning> GetRegionWarnings(int regionIdx)
        {
            List<Warning> warnings = new List<Warning>();
            TheoreticalHistogram histogram = GetAnalyzedHistogram();
            // Only regions of the analyzed histogram count; without a methylation result every
            // index returns an empty list.
            if (histogram != null && regionIdx < histogram.Regions.Count)
            {
                foreach (SubSequence subSequence in histogram.Regions[regionIdx].Sequence.SubSequences)
                {
                    Polymorphism site = subSequence as Polymorphism;
                    if (site != null && site.AnalysisResult != null)
                        warnings.AddRange(site.AnalysisResult.Quality.Warnings);
                }
            }
            return warnings;
        }

        /// <summary>
        /// The compensated expected peaks of a region in bases: for the region of a site with
        /// allele frequencies its alternatives mixed by them. Empty when the region was not
        /// analyzed.
        /// </summary>
        public decimal[] GetRegionCompensatedTheoreticalHistograms(int regionIdx)
        {
            TheoreticalHistogram histogram = GetAnalyzedHistogram();
            if (histogram == null || regionIdx < 0 || regionIdx >= histogram.Regions.Count)
                return new decimal[0];
            SequenceRegion region = histogram.Regions[regionIdx];
            // Only the first Polymorphism of the region drives the mixing; later ones in the same
            // region are not looked at.
            Polymorphism site = (Polymorphism)region.Sequence.SubSequences.Find(s => s is Polymorphism);
            // The mix is used only when that site's result is an AQAnalysisResult; otherwise every
            // position keeps its compensated intensity.
            AQAnalysisResult result = site != null ? site.AnalysisResult as AQAnalysisResult : null;
            decimal[] peaks = new decimal[region.Length];
            for (int i = 0; i < region.Length; i++)
            {
                double peak = region[i].GetCompensatedIntensity();
                // A NaN frequency for the site's first allele keeps the compensated intensity.
                // Otherwise each alternative adds its frequency times its expected value at
                // position i: frequencies 0.3 and 0.7 with values 2 and 1 give 0.3·2 + 0.7·1 =
                // 1.3.
                if (result != null && !double.IsNaN(result.FrequencyResult.GetAlleleFrequency(site.Alleles[0])))
                {
                    peak = 0;
                    foreach (TheoreticalAlternative alternative in region.TheoreticalAlternatives)
                        peak += result.FrequencyResult.GetAlleleFrequency(alternative.VariablePositions) * alternative[i];
                }
                peaks[i] = (decimal)peak;
            }
            return peaks;
        }

        private TheoreticalHistogram GetAnalyzedHistogram()
        {
            // All site lookups and the region peak and warning queries read this histogram; while
            // it is null they come back empty.
            return MethylationCalculationResult != null ? MethylationCalculationResult.TheoreticalHistogram : null;
        }

        private List<Polymorphism> GetSites()
        {
            List<Polymorphism> sites = new List<Polymorphism>();
            TheoreticalHistogram histogram = GetAnalyzedHistogram();
            if (histogram != null)
            {
                // Regions are walked in order, and each region's polymorphisms in sub-sequence
                // order, which fixes the site numbering.
                foreach (SequenceRegion region in histogram.Regions)
                    sites.AddRange(region.Sequence.SubSequences.FindAll(s => s is Polymorphism).ConvertAll(s => (Polymorphism)s));
            }
            return sites;
        }

        private Polymorphism GetSite(int polyIdx)
        {
            List<Polymorphism> sites = GetSites();
            // A negative or too large index gives null rather than an exception.
            return polyIdx >= 0 && polyIdx < sites.Count ? sites[polyIdx] : null;
        }

        #region IPyrogramCharacterisationMethodResult Members

        /// <summary>
        /// These arrays are null, not empty, when peak characterisation did not run.
        /// </summary>
        public double[] SignalValues
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.UnModifiedSignalValues.GetIntensities() : null; }
        }

        public double[] PeakAreas
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.PeakAreas.GetIntensities() : null; }
        }

        public double[] PeakWidths
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.PeakWidths.GetIntensities() : null; }
        }

        public double[] SignalToNoise
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.SignalToNoiseValues.GetIntensities() : null; }
        }

        public double[] BaselineOffset
        {
            // Baseline values depend only on the baseline step, so they can be present when peak
            // characterisation is not.
            get { return MeasureBaseLineAnalysisResult != null ? MeasureBaseLineAnalysisResult.OffsetValues.GetIntensities() : null; }
        }

        public double ESNoise
        {
            // The scalar members report NaN when their step did not run.
            get { return MeasureBaseLineAnalysisResult != null ? MeasureBaseLineAnalysisResult.RmsESValue : double.NaN; }
        }

        public double ReagentPeakHeight
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.ReagentPeakHeight : double.NaN; }
        }

        public double ReagentPeakWidth
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.ReagentPeakWidth : double.NaN; }
        }

        public double ReagentPeakArea
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.ReagentPeakArea : double.NaN; }
        }

        public double ReagentPeakSignalToNoise
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.ReagentPeakSignalToNoise : double.NaN; }
        }

        #endregion
    }
}

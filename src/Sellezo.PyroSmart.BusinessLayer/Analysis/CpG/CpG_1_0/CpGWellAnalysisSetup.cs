/*
 * Presents the CpG setup interface on top of a CpG_1_0_Wrapper. Every sequence, polymorphism and
 * parameter member passes straight through to the wrapper, and this class adds the rules for start
 * values. A setup made from a sequence gets its analysis and polymorphism parameters from the CpG
 * Analysis helpers, which work through this object's own properties. A change of dispensation
 * order either resets the per-dispensation parameters or carries them over, depending on whether
 * any parameter still differs from its start value. ToDefault rebuilds the wrapper, keeping only
 * the sequence and the order.
 */
using System;
using System.Linq;
using System.Xml;

using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0
{
    /// <summary>
    /// A CpG analysis setup, kept in a CpG_1_0_Wrapper as GTWellAnalysisSetup keeps a GT one. A
    /// setup made from a sequence to analyze starts with the start values of the analysis and
    /// polymorphism parameters; the dispensation order parameters follow the order it is given.
    /// </summary>
    internal class CpGWellAnalysisSetup : ICpGWellAnalysisSetup
    {
        /// <summary>
        /// Not readonly because ToDefault swaps in a fresh wrapper.
        /// </summary>
        private CpG_1_0_Wrapper wrapper;

        /// <summary>
        /// Set when this object is made and not kept in the XML, so a setup read back from an
        /// element gets the time of reading.
        /// </summary>
        private readonly DateTime createdDate = DateTime.Now;

        public CpGWellAnalysisSetup(string s2a)
        {
            wrapper = new CpG_1_0_Wrapper(s2a);
            // The wrapper is assigned first because the helpers are handed this object and read
            // and write through its properties, which all dereference the wrapper. No order exists
            // yet, so no per-dispensation start values are set here.
            Analysis.SetTheAnalysisParametersToDefaultValues(this);
            Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
        }

        /// <summary>
        /// Keeps the parameters the element holds.
        /// </summary>
        public CpGWellAnalysisSetup(XmlElement xmlElement)
        {
            wrapper = new CpG_1_0_Wrapper(xmlElement);
        }

        /// <summary>
        /// While every parameter has its start value, the new order gets the start values of its
        /// dispensations (and the polymorphisms theirs); otherwise the user's values are carried
        /// over to it.
        /// </summary>
        public void SetDispOrder(string dispOrder)
        {
            // The check runs on the current values, before the order changes.
            if (Analysis.HasTheParametersDefaultValues(this))
            {
                // The order is stored before the start values are written, so the values are made
                // for the new order rather than for the old one.
                wrapper.SetDispOrder(dispOrder);
                Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
                Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
            }
            else
            {
                SetDispOrderWithoutParameterCheck(dispOrder);
            }
        }

        /// <summary>
        /// Replaces the order, carrying the per-dispensation parameters over to the dispensations
        /// the two orders share at their start; without an earlier order they get start values.
        /// </summary>
        public void SetDispOrderWithoutParameterCheck(string dispOrder)
        {
            string previous = GetDispOrder();
            // With no earlier order there are no per-dispensation values to carry over.
            if (string.IsNullOrEmpty(previous))
            {
                // Dispensation order start values only; the analysis and polymorphism parameters
                // the user may have changed are left as they are.
                wrapper.SetDispOrder(dispOrder);
                Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
                return;
            }
            string s2a = GetS2A();
            // All four arrays are computed while previous still names the order the stored arrays
            // were made for, and only then is the order switched. BlankFail and BlankCheck are not
            // recomputed and keep their stored strings.
            bool[] normalizationPeaks = Analysis.NewNormalizationPeakValues(s2a, previous, dispOrder, NormalizationPeaks);
            bool[] qualityPeaks = Analysis.NewQualityPeakValues(s2a, previous, dispOrder, QualityPeak);
            bool[] controls = Analysis.NewBisulfiteTreatmentControls(s2a, previous, dispOrder, BisulfiteTreatmentControls);
            decimal[] subtraction = Analysis.NewNonSpecificSignalSubtractionValues(s2a, previous, dispOrder, NonSpecificSignalSubtraction);
            // The wrapper's SetDispOrder rebuilds the regions but does not touch the parameters,
            // so the arrays are assigned afterwards.
            wrapper.SetDispOrder(dispOrder);
            NormalizationPeaks = normalizationPeaks;
            QualityPeak = qualityPeaks;
            BisulfiteTreatmentControls = controls;
            NonSpecificSignalSubtraction = subtraction;
        }

        public string GetDispOrder()
        {
            return wrapper.GetDispOrder();
        }

        /// <summary>
        /// Starts again from the sequence to analyze and the order, with start values only.
        /// </summary>
        public void ToDefault()
        {
            // The order is read before the wrapper is replaced; the fresh wrapper would otherwise
            // have none.
            string dispOrder = GetDispOrder();
            // A wrapper built from the sequence drops everything else the old one held:
            // polymorphism names (back to "Pos 1", "Pos 2", and so on), analyze flags, methylation
            // limits, note, sequence before treatment, and every region result and warning.
            wrapper = new CpG_1_0_Wrapper(GetS2A());
            wrapper.SetDispOrder(dispOrder);
            // The order is set first so that the dispensation order start values below are made
            // for it.
            Analysis.SetTheAnalysisParametersToDefaultValues(this);
            Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
            Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
        }

        /// <summary>
        /// True when the other setup is a CpG setup of the same sequence (and order, when asked)
        /// with the same parameters; a setup of another kind counts as equal.
        /// </summary>
        public bool Equal(IWellAnalysisSetup wellSetup, bool includeDispOrder)
        {
            ICpGWellAnalysisSetup other = wellSetup as ICpGWellAnalysisSetup;
            if (other == null)
            {
                return true;
            }
            // Only these values are compared. The signal-to-noise limits, the maximal checked or
            // failed counts, the stringency level, the blank flags, the note, the sequence before
            // treatment, and the polymorphism names and methylation limits are not, so setups that
            // differ only in those count as equal.
            return APeakReductionFactor == other.APeakReductionFactor
                && RLUCutOffCheckValue == other.RLUCutOffCheckValue
                && RLUCutOffFailedValue == other.RLUCutOffFailedValue
                && BisulfiteTreatmentControlCheckLevel == other.BisulfiteTreatmentControlCheckLevel
                && BisulfiteTreatmentControlFailedLevel == other.BisulfiteTreatmentControlFailedLevel
                && CpGPatternDistanceStringencyValue == other.CpGPatternDistanceStringencyValue
                && CpGSumDistanceStringencyValue == other.CpGSumDistanceStringencyValue
                && GetS2A() == other.GetS2A()
                && (!includeDispOrder || GetDispOrder() == other.GetDispOrder())
                && GetAnalyzePolymorphisms().SequenceEqual(other.GetAnalyzePolymorphisms())
                && NormalizationPeaks.SequenceEqual(other.NormalizationPeaks)
                && QualityPeak.SequenceEqual(other.QualityPeak)
                && BisulfiteTreatmentControls.SequenceEqual(other.BisulfiteTreatmentControls)
                && NonSpecificSignalSubtraction.SequenceEqual(other.NonSpecificSignalSubtraction);
        }

        /// <summary>
        /// The XML is the wrapper's serialized data object, so the created date is not part of it.
        /// </summary>
        public XmlElement ToXMLElement()
        {
            return wrapper.ToXMLElement();
        }

        #region Sequence to analyze, polymorphisms and regions

        /// <summary>
        /// Plain delegation to the wrapper; polymorphism numbers here are setup indexes in sequence
        /// order, as the wrapper counts them.
        /// </summary>
        public string GetS2A() { return wrapper.GetS2A(); }
        public int GetTotalNrPolymorphisms() { return wrapper.GetTotalNrPolymorphisms(); }
        public int GetTotalNrCpGs() { return wrapper.GetTotalNrCpGs(); }
        public string GetPolymorphismName(int nr) { return wrapper.GetPolymorphismName(nr); }
        public void SetPolymorphismName(string name, int nr) { wrapper.SetPolymorphismName(name, nr); }
        public PolymorphismType GetPolymorphismType(int nr) { return wrapper.GetPolymorphismType(nr); }
        public string[] GetPolymorphismAlleles(int nr) { return wrapper.GetPolymorphismAlleles(nr); }
        public int GetNrRegions() { return wrapper.GetNrRegions(); }
        public int[] GetIndexesForPolymorphismsInRegion(int regionNr) { return wrapper.GetIndexesForPolymorphismsInRegion(regionNr); }
        public int[] GetIndexesForCpGsInRegion(int regionNr) { return wrapper.GetIndexesForCpGsInRegion(regionNr); }
        public int GetNrCpGsInRegion(int regionNr) { return wrapper.GetNrCpGsInRegion(regionNr); }
        public void SetAnalyzePolymorphism(int nr, bool analyze) { wrapper.SetAnalyzePolymorphism(nr, analyze); }
        public bool GetAnalyzePolymorphism(int nr) { return wrapper.GetAnalyzePolymorphism(nr); }
        /// <summary>
        /// Returns the indexes of the analysed polymorphisms, not one flag per polymorphism.
        /// </summary>
        public int[] GetAnalyzePolymorphisms() { return wrapper.GetAnalyzePolymorphisms(); }
        public decimal? GetPolymorphismLowMethylationLimit(int nr) { return wrapper.GetPolymorphismLowMethylationLimit(nr); }
        public decimal? GetPolymorphismHighMethylationLimit(int nr) { return wrapper.GetPolymorphismHighMethylationLimit(nr); }
        public void SetPolymorphismLowMethylationLimit(int nr, decimal limit) { wrapper.SetPolymorphismLowMethylationLimit(nr, limit); }
        public void SetPolymorphismHighMethylationLimit(int nr, decimal limit) { wrapper.SetPolymorphismHighMethylationLimit(nr, limit); }

        #endregion Sequence to analyze, polymorphisms and regions

        #region Parameters

        /// <summary>
        /// Each parameter is stored in the wrapper's data object only; this class keeps no copy.
        /// </summary>
        public decimal APeakReductionFactor
        {
            get { return wrapper.APeakReductionFactor; }
            set { wrapper.APeakReductionFactor = value; }
        }

        public decimal RLUCutOffCheckValue
        {
            get { return wrapper.RLUCutOffCheckValue; }
            set { wrapper.RLUCutOffCheckValue = value; }
        }

        public decimal RLUCutOffFailedValue
        {
            get { return wrapper.RLUCutOffFailedValue; }
            set { wrapper.RLUCutOffFailedValue = value; }
        }

        public decimal BisulfiteTreatmentControlCheckLevel
        {
            get { return wrapper.BisulfiteTreatmentControlCheckLevel; }
            set { wrapper.BisulfiteTreatmentControlCheckLevel = value; }
        }

        public decimal BisulfiteTreatmentControlFailedLevel
        {
            get { return wrapper.BisulfiteTreatmentControlFailedLevel; }
            set { wrapper.BisulfiteTreatmentControlFailedLevel = value; }
        }

        public decimal SignalToNoise_TemplateLimit
        {
            get { return wrapper.SignalToNoise_TemplateLimit; }
            set { wrapper.SignalToNoise_TemplateLimit = value; }
        }

        public decimal SignalToNoise_PolymorphismCheckLimit
        {
            get { return wrapper.SignalToNoise_PolymorphismCheckLimit; }
            set { wrapper.SignalToNoise_PolymorphismCheckLimit = value; }
        }

        public decimal SignalToNoise_PolymorphismFailedLimit
        {
            get { return wrapper.SignalToNoise_PolymorphismFailedLimit; }
            set { wrapper.SignalToNoise_PolymorphismFailedLimit = value; }
        }

        public int MaximalNrCheckedOrFailedForPassedQuality
        {
            get { return wrapper.MaximalNrCheckedOrFailedForPassedQuality; }
            set { wrapper.MaximalNrCheckedOrFailedForPassedQuality = value; }
        }

        public int MaximalNrFailedForCheckedQuality
        {
            get { return wrapper.MaximalNrFailedForCheckedQuality; }
            set { wrapper.MaximalNrFailedForCheckedQuality = value; }
        }

        /// <summary>
        /// The wrapper converts to and from the run-file enums by name.
        /// </summary>
        public StringencyLevel StringencyLevel
        {
            get { return wrapper.StringencyLevel; }
            set { wrapper.StringencyLevel = value; }
        }

        public StringencyValue CpGPatternDistanceStringencyValue
        {
            get { return wrapper.CpGPatternDistanceStringencyValue; }
            set { wrapper.CpGPatternDistanceStringencyValue = value; }
        }

        public StringencyValue CpGSumDistanceStringencyValue
        {
            get { return wrapper.CpGSumDistanceStringencyValue; }
            set { wrapper.CpGSumDistanceStringencyValue = value; }
        }

        public string SequenceBeforeBisulfiteTreatment
        {
            get { return wrapper.SequenceBeforeBisulfiteTreatment; }
            set { wrapper.SequenceBeforeBisulfiteTreatment = value; }
        }

        public string Note
        {
            get { return wrapper.Note; }
            set { wrapper.Note = value; }
        }

        /// <summary>
        /// The wrapper stores the per-dispensation arrays as strings, so changes to a returned
        /// array are kept only when it is assigned back.
        /// </summary>
        public bool[] NormalizationPeaks
        {
            get { return wrapper.NormalizationPeaks; }
            set { wrapper.NormalizationPeaks = value; }
        }

        public bool[] QualityPeak
        {
            get { return wrapper.QualityPeak; }
            set { wrapper.QualityPeak = value; }
        }

        public bool[] BlankFail
        {
            get { return wrapper.BlankFail; }
            set { wrapper.BlankFail = value; }
        }

        public bool[] BlankCheck
        {
            get { return wrapper.BlankCheck; }
            set { wrapper.BlankCheck = value; }
        }

        public bool[] BisulfiteTreatmentControls
        {
            get { return wrapper.BisulfiteTreatmentControls; }
            set { wrapper.BisulfiteTreatmentControls = value; }
        }

        public decimal[] NonSpecificSignalSubtraction
        {
            get { return wrapper.NonSpecificSignalSubtraction; }
            set { wrapper.NonSpecificSignalSubtraction = value; }
        }

        #endregion Parameters

        public DateTime CreatedDate
        {
            get { return createdDate; }
        }

        /// <summary>
        /// Type and version are fixed and match the "CpG 1_0" namespace below.
        /// </summary>
        public string Type
        {
            get { return "CpG"; }
        }

        public int MajorVersion
        {
            get { return 1; }
        }

        public int MinorVersion
        {
            get { return 0; }
        }

        public string Namespace
        {
            get { return "CpG 1_0"; }
        }
    }
}

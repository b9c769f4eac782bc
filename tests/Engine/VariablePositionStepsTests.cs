/*
 * Tests the steps shared by the variable position analyses one at a time on small sequences.
 * Histogram parses a sequence and builds its theoretical histogram from a run with an empty trace,
 * and most tests start from that histogram. From there they check compensation and use of peaks
 * with the Defaults provider, scale and drop-off against a signal made from the ideal peaks, and
 * the length and InDel constraints. A Generator subclass fills the order generation hooks with
 * fixed rules under the Limits provider, and the last test checks the inclusive quality limits.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisMethods;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;
using Xunit;

public class VariablePositionStepsTests
{
    /// <summary>
    /// Parsing and histogram creation need only the sequence and the run order, so the trace arrays
    /// stay empty and the create step gets null parameters. A leading E and S in the run order give
    /// no peaks, as the first test's dispensation order shows.
    /// </summary>
    static TheoreticalHistogram Histogram(string s2a, string runOrder)
    {
        var run = new VarablePositionAnalysisMethodInData(new double[0], new int[0], new int[0], runOrder, s2a);
        Sequence parsed = ParseSequenceAnalysis.Calculate(new ParseSequenceInData(run), new ParseSequenceParameters()).ParsedS2A;
        return CreateTheoreticalHistogramAnalysis.Calculate(new CreateTheoreticalHistogramInData(run, parsed), null).TheoreticalHistogram;
    }

    [Fact]
    public void CreateTheoreticalHistogramGivesThePeaksOfTheNucleotideDispensations()
    {
        // A, CC, then the SNP G/T: G gives G (0.5 of the mix); T gives the allele T and the T after it.
        TheoreticalHistogram histogram = Histogram("ACCG/TTA", "ESACGTA");
        Assert.Equal("ACGTA", histogram.GetDispensationOrder());
        // The conserved peaks are the same for both alleles and count as constant; the G and T
        // that read the SNP differ between the alleles and do not.
        double[] ideal = { 1, 2, 0.5, 1.5, 1 };
        bool[] constant = { true, true, false, false, true };
        for (int n = 0; n < ideal.Length; n++)
        {
            Assert.Equal(ideal[n], histogram[n].GetIdealIntensity());
            Assert.Equal(constant[n], histogram[n].IsConstantPeak());
        }
    }

    [Fact]
    public void ParseSequenceReadsTheNotationsAndMarksThePolymorphismsToAnalyze()
    {
        ParseSequenceParameters parameters = new ParseSequenceParameters();
        Sequence parsed = ParseSequenceAnalysis.Calculate(new ParseSequenceInData("agR[AT]t(AC)/(GT)G/C"), parameters).ParsedS2A;
        var kinds = parsed.SubSequences.ConvertAll(s => s.GetType().Name);
        // Lower case bases are read as conserved sequence. R is the IUPAC code for the SNP A/G,
        // square brackets mark an InDel, and two bracketed groups joined by / mark a haplotype.
        Assert.Equal(new[] { "ConservedSequence", "SNP", "InDel", "ConservedSequence", "Haplotype", "SNP" }, kinds);
        Assert.Equal(new[] { "A", "G" }, new[] { parsed.SubSequences[1].Alleles[0], parsed.SubSequences[1].Alleles[1] });
        var polymorphisms = parsed.SubSequences.FindAll(s => s is Polymorphism).ConvertAll(s => ((Polymorphism)s).Analyze);
        // By default every polymorphism except the haplotype is analyzed.
        Assert.Equal(new[] { true, true, false, true }, polymorphisms);

        // The indexes count polymorphisms only, from 0, so index 2 picks the haplotype and turns
        // every other polymorphism off.
        parameters.AnalyzePolymorphismIndexes = new[] { 2 };
        parsed = ParseSequenceAnalysis.Calculate(new ParseSequenceInData("agR[AT]t(AC)/(GT)G/C"), parameters).ParsedS2A;
        polymorphisms = parsed.SubSequences.FindAll(s => s is Polymorphism).ConvertAll(s => ((Polymorphism)s).Analyze);
        Assert.Equal(new[] { false, false, true, false }, polymorphisms);

        // A null sequence gives no result, while a character outside the notation throws.
        Assert.Null(ParseSequenceAnalysis.Calculate(new ParseSequenceInData((string)null), parameters));
        Assert.Throws<InvalidSequenceException>(() => ParseSequenceAnalysis.Calculate(new ParseSequenceInData("ACXT"), parameters));
    }

    /// <summary>
    /// One provider serves both steps. MaxPeakHeight 1.5 keeps the two-base peaks out of the scale
    /// peaks, and 2 sets how many quality peaks follow the variable region.
    /// </summary>
    class Defaults : ICompensateTheoreticalHistogramDefaultParameterProvider, IDetermineUseOfPeaksDefaultParameterProvider
    {
        public double APeakReductionFactor { get { return 0.8; } }
        public List<KeyValuePair<int, double>> CompressionCurves
        {
            get { return new List<KeyValuePair<int, double>> { new KeyValuePair<int, double>(0, 0), new KeyValuePair<int, double>(1, 1), new KeyValuePair<int, double>(2, 1.9) }; }
        }
        public double MaxPeakHeight { get { return 1.5; } }
        public int NrOfIncludedQualityPeaksAfterVariableRegion { get { return 2; } }
        public int MinimumNumberOfPeaksInWindow { get { return 1; } }
    }

    [Fact]
    public void CompensationAndUseOfPeaksFollowTheHeightsAndTheVariableRegion()
    {
        // Peaks 1 2 1 1 .5 .5 1 1 1 2 1: the SNP C/T is read by C and T; AA and TT are homopolymers.
        TheoreticalHistogram histogram = Histogram("GAATGC/TGACTTG", "ESGATGCTGACTG");
        TheoreticalHistogram compensated = CompensateTheoreticalHistogramAnalysis.Calculate(
            new CompensateTheoreticalHistogramInData(histogram), new CompensateTheoreticalHistogramParameters(new Defaults())).CompensatedTheoreticalHistogram;
        // Worked: the AA peak of ideal 2 is compressed to 1.9 by the curve, then divided by the A
        // factor 0.8, giving 2.375.
        Assert.Equal(1.9 / 0.8, compensated[1].GetCompensatedIntensity(), 9);   // AA: compressed, then an A peak
        Assert.Equal(1.9, compensated[9].GetCompensatedIntensity(), 9);         // TT
        Assert.Equal(0.5, compensated[4].GetCompensatedIntensity(), 9);         // half a C
        // Compensation leaves the ideal intensity as it was.
        Assert.Equal(2, compensated[1].GetIdealIntensity());
        // Region 1 is the SNP, with one theoretical alternative for each allele.
        Assert.Equal(2, histogram.Regions[1].TheoreticalAlternatives.Length);

        DetermineUseOfPeaksParameters parameters = new DetermineUseOfPeaksParameters(new Defaults());
        DetermineUseOfPeaksResult use = DetermineUseOfPeaksAnalysis.Calculate(new DetermineUseOfPeaksInData(histogram, new PeakCharacterisationResult()), parameters);
        // Not the homopolymers (above 1.5), not the SNP's peaks.
        Assert.Equal(new[] { true, false, true, true, false, false, true, true, true, false, true }, use.ScalePeaks);
        // One peak before the SNP, two after it.
        Assert.Equal(new[] { false, false, false, true, false, false, true, true, false, false, false }, use.QualityPeaks);
        // These run from the first quality peak to the last and include the SNP's peaks between
        // them.
        Assert.Equal(new[] { false, false, false, true, true, true, true, true, false, false, false }, use.AllPeaksWithinAndBetweenQWins);

        // User flags replace the automatic choice. The AA homopolymer at 1 becomes a scale peak,
        // and peak 2, a constant single T chosen before, is not one, since the array stops after
        // two entries.
        parameters.UserDefinedScalePeaks = new[] { true, true };
        Assert.Equal(new[] { true, true, false }, Array.ConvertAll(new[] { 0, 1, 2 },
            n => DetermineUseOfPeaksAnalysis.Calculate(new DetermineUseOfPeaksInData(histogram, new PeakCharacterisationResult()), parameters).ScalePeaks[n]));
    }

    [Fact]
    public void ComputeScaleAndDropOffGivesBackTheScaleAndDropOffOfAMadePyrogram()
    {
        // One base gives 40 at the first dispensation and 2 % less at each further one.
        TheoreticalHistogram histogram = Histogram("GAGC/TGACTGCA", "ESGAGCTGACTGCA");
        double[] signal = new double[histogram.Length];
        bool[] scalePeaks = new bool[histogram.Length];
        for (int n = 0; n < signal.Length; n++)
        {
            // The scale starts at 40 and loses 0.8 per dispensation, so a straight line fits
            // exactly. The SNP's half peaks at 3 and 4 get 18.8 and 18.4, but they are not
            // constant, so they are not scale peaks.
            signal[n] = 40 * (1 - 0.02 * n) * histogram[n].GetIdealIntensity();
            scalePeaks[n] = histogram[n].IsConstantPeak();
        }
        ComputeScaleAndDropOffInData inData = new ComputeScaleAndDropOffInData(histogram, new PeakCharacterisationResult(), scalePeaks);
        inData.MeasuredIntensities = new Histogram(signal, histogram.GetDispensationOrder());
        ComputeScaleAndDropOffResult result = ComputeScaleAndDropOffAnalysis.Calculate(inData, new ComputeScaleAndDropOffParameters { MaxPeakHeight = 3 });

        for (int n = 0; n < signal.Length; n++)
            Assert.Equal(40 * (1 - 0.02 * n), result.CompensatedTheoreticalHistogram[n].GetScaleFactor(), 9);
        // The fitted scale factor, drop-off factor and drop-off position combine to give back 40,
        // the scale at the first dispensation.
        Assert.Equal(40, result.ScaleFactor * (1 - result.DropOffFactor * (1 - result.DropOffPosition)), 9);
        Assert.Equal(result.ScaleFactor, result.CompensatedTheoreticalHistogram.TemplateScaleFactor);
        Assert.Equal(0, result.MeasuredFitResiduals, 9);
        // The scale factors go to the result's compensated histogram, not to the histogram passed
        // in.
        Assert.Equal(1.0, histogram[0].GetScaleFactor());

        // Fewer scale peak flags than measured peaks.
        inData.UsedAsScalePeaks = new bool[3];
        Exception e = Assert.Throws<AnalysisException>(() => ComputeScaleAndDropOffAnalysis.Calculate(inData, new ComputeScaleAndDropOffParameters()));
        Assert.Equal("There are fewer scale peak flags than measured peaks.", e.Message);
    }

    [Fact]
    public void ConstraintsRejectLongOrdersAndLongInDelStretches()
    {
        TheoreticalHistogram histogram = Histogram("AC[GTGT]AC", "ACGTGTAC");
        ConstraintError error;
        Assert.True(histogram.Validate(out error, new DispensationOrderLengthConstraint(8), new InDelOutOfPhaseLengthConstraint(4)));
        // Past a limit of 6 the error is a warning, and its area covers the dispensations beyond
        // the limit, positions 6 and 7.
        Assert.False(histogram.Validate(out error, new DispensationOrderLengthConstraint(6)));
        Assert.IsType<ConstraintWarning>(error);
        Assert.Equal(6, error.Areas[0].Start);
        Assert.Equal(2, error.Areas[0].Length);
        // The InDel's region is its four dispensations G T G T.
        Assert.False(histogram.Validate(out error, new InDelOutOfPhaseLengthConstraint(3)));
        Assert.Equal("Long InDel out of phase stretch.", error.Message);
    }

    /// <summary>
    /// Two limits have setters so that a test can change one with an object initializer; the others
    /// are fixed.
    /// </summary>
    class Limits : IDispensationOrderGenerationDefaultParameterProvider
    {
        public int ShortestDistanceBetweenBlanks { get { return 4; } }
        public int MinimalNumberOfConstantPeaks { get; set; } = 2;
        public int MaximalNumberOfTrailingConstantPeaks { get { return 2; } }
        public int MaxReferencePeakMultiplicity { get { return 6; } }
        public int MinPeakMultiplicityForDoubleDispensation { get { return 3; } }
        public int MaxNrOfOutOfPhaseAlleles { get { return 5; } }
        public int DispensationOrderLengthWarningLimit { get; set; } = 20;
        public int LongOutOfPhaseStretchLimit { get { return 12; } }
        public int NrOfUniqueDispensationInLongInDels { get { return 5; } }
        public int InDelHomopolymerWarningLimit { get { return 3; } }
    }

    // Hooks as the AQ generator sets them.
    class Generator : DispensationOrderGenerationAnalysis
    {
        /// <summary>
        /// Calls the protected generator and packs the order and its messages into one result.
        /// </summary>
        public DispensationOrderGenerationResult Calculate(string s2a, Limits limits)
        {
            List<string> messages;
            string order = GenerateDispOrder(new Sequence(s2a), out messages, new DispensationOrderGenerationParameters(limits));
            return new DispensationOrderGenerationResult(order, messages);
        }
        protected override char ApplyHomopolymerRule(int bases, char previous, char suggestion, DispensationOrderGenerationParameters p)
        {
            // A run of at least 3 bases repeats the previous base, which is how AAA gets two A
            // dispensations below.
            return bases >= p.MinPeakMultiplicityForDoubleDispensation ? previous : suggestion;
        }
        protected override char ApplyOrderRule(Sequence s, SequencePosition next, char suggestion) { return suggestion; }
        /// <summary>
        /// Blanks are tried in the order G, A, T, C.
        /// </summary>
        protected override string GetPreferredBlankOrder(TheoreticalHistogram h, DispensationOrderGenerationParameters p) { return "GATC"; }
        /// <summary>
        /// The first base of each allele in the region is never taken as its blank, which is why
        /// the blank before the SNP C/T is A.
        /// </summary>
        protected override char[] GetAvoidedBlanks(SequenceRegion region) { return GetFirstBasesInAllAlleles(region.Alleles); }
        public override bool ValidateDispOrder(string s, string order, DispensationOrderGenerationParameters p, out ConstraintError error)
        {
            return ValidateDispOrder(new Sequence(s), order, p, out error);
        }
        protected override bool ValidateDispOrder(Sequence s, string order, DispensationOrderGenerationParameters p, out ConstraintError error)
        {
            // An order passes only when its constant peaks reach MinimalNumberOfReferencePeaks and
            // its length stays within the warning limit.
            return new TheoreticalHistogram(s, order).Validate(out error, new NrOfConstantPeaksConstraint(p.MinimalNumberOfReferencePeaks),
                new DispensationOrderLengthConstraint(p.DispensationOrderLengthWarningLimit));
        }
    }

    [Fact]
    public void GeneratedOrdersReadEveryAlleleWithBlanksAndTrailingPeaks()
    {
        // Blank G; T; AAA dispensed twice; G; blank A (not G again, not the SNP's C or T); C and T
        // for the SNP; two trailing peaks G A.
        DispensationOrderGenerationResult result = new Generator().Calculate("TAAAGC/TGATCCAGT", new Limits());
        Assert.Equal("GTAAGACTGA", result.DispensationOrder);
        Assert.Empty(result.Messages);
        // The G of the SNP's G allele comes with the G before it: no blank that close, one G.
        Assert.Equal("GCTTGATC", new Generator().Calculate("CTTTGA/GTCAGCC", new Limits()).DispensationOrder);

        // The 10-dispensation order is over the limit of 8, yet it is still returned, with a
        // message.
        result = new Generator().Calculate("TAAAGC/TGATCCAGT", new Limits { DispensationOrderLengthWarningLimit = 8 });
        Assert.Equal(new[] { "Long dispensation order." }, result.Messages);
        // Asking for 3 constant peaks from the two bases GA makes generation throw.
        Assert.Throws<DispensationOrderException>(() => new Generator().Calculate("GA", new Limits { MinimalNumberOfConstantPeaks = 3 }));
    }

    [Fact]
    public void QualityGradesReachTheirLimitsInclusivelyInEitherDirection()
    {
        // An error (0.03 uncertain, 0.1 failed) and a certainty (6.0 uncertain, 2.5 failed).
        Assert.Equal(Quality.Passed, CalculateQualityAnalysis.GetQuality(0.02, 0.03, 0.1, true));
        Assert.Equal(Quality.Checked, CalculateQualityAnalysis.GetQuality(0.03, 0.03, 0.1, true));
        Assert.Equal(Quality.Failed, CalculateQualityAnalysis.GetQuality(0.1, 0.03, 0.1, true));
        Assert.Equal(Quality.Passed, CalculateQualityAnalysis.GetQuality(7, 6.0, 2.5, false));
        Assert.Equal(Quality.Checked, CalculateQualityAnalysis.GetQuality(6, 6.0, 2.5, false));
        Assert.Equal(Quality.Failed, CalculateQualityAnalysis.GetQuality(2.5, 6.0, 2.5, false));
    }
}


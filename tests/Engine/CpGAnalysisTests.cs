using System;
using System.Collections.Generic;
using System.Linq;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;
using Xunit;

public class CpGAnalysisTests
{
    // Two CpG sites (Y = C/T before a G) on the forward strand after bisulfite treatment.
    const string S2A = "GTTAGTAYGTTAGATGAGAYGGATTTAGTAG";

    static string Generate(string s2a)
    {
        return new CpGDispensationOrderGenerationAnalysis().Calculate(new CpGDispensationOrderGenerationInData(new Sequence(s2a)),
            new CpGDispensationOrderGenerationParameters(new CpGDefaultParametersQ24())).DispensationOrder;
    }

    const double Unit = 40;

    // The measured peak of each dispensation: the alleles of the two sites mixed by their
    // methylation (the share of C), each base 40 high, compressed in homopolymers and 1/0.9 for
    // A; the bisulfite treatment control gives the unconverted share of a C.
    static double[] Heights(string order, double methylation1, double methylation2, int control, double unconverted)
    {
        double[] compressed = { 0, 1, 1.93, 2.79, 3.58 };
        double[] heights = new double[order.Length];
        foreach (char site1 in "CT")
        {
            foreach (char site2 in "CT")
            {
                double weight = (site1 == 'C' ? methylation1 : 1 - methylation1) * (site2 == 'C' ? methylation2 : 1 - methylation2);
                int y = S2A.IndexOf('Y');
                string bases = S2A.Substring(0, y) + site1 + S2A.Substring(y + 1).Replace('Y', site2);
                int position = 0;
                for (int d = 0; d < order.Length; d++)
                {
                    int run = 0;
                    while (position < bases.Length && bases[position] == order[d])
                    {
                        run++;
                        position++;
                    }
                    heights[d] += weight * Unit * compressed[run] / (order[d] == 'A' ? 0.9 : 1);
                }
            }
        }
        heights[control] = Unit * unconverted;
        return heights;
    }

    // A trace like the characterisation test's: a measurement every 100 ms, a dispensation every
    // 60 measurements (E, S, then the order), a drifting baseline and a small noise.
    static CpGAnalysisInData MakePyrogram(string order, double[] heights)
    {
        order = "ES" + order;
        int measurements = 60 * (order.Length + 2);
        double[] intensities = new double[measurements];
        int[] timeStamps = new int[measurements];
        int[] moments = new int[order.Length];
        for (int k = 0; k < measurements; k++)
        {
            timeStamps[k] = k;
            intensities[k] = 20 + 0.05 * Math.Sin(1.7 * k);
            for (int d = 0; d < order.Length; d++)
            {
                int j = k - (60 * (d + 1) + 2);
                double height = d == 1 ? 3 : d < 2 ? 0 : heights[d - 2];
                if (j > 0)
                    intensities[k] += height * (j < 2 ? j / 2.0 : Math.Exp(-(j - 2) / 6.0));
            }
        }
        for (int d = 0; d < order.Length; d++)
            moments[d] = 60 * (d + 1);
        return new CpGAnalysisInData(intensities, timeStamps, moments, order, S2A);
    }

    // The well's parameters as the CpG plug-in sets them.
    static CpGAnalysisMethodResult Run(CpGAnalysisInData inData, ICpGDefaultParameterProvider defaults)
    {
        CpGAnalysisParameters parameters = new CpGAnalysisParameters(defaults);
        parameters.APeakReductionFactor = 0.9;
        parameters.RLUCutOffLimits = new ValuePair<double, double>(20, 10);
        parameters.BisulfiteConversionControlLimits = new ValuePair<double, double>(0.05, 0.07);
        CpGAnalysisMethodResult result = new CpGAnalysisMethodResult();
        Assert.Same(result, new CpGAnalysisMethod().Run(inData, parameters, result));
        return result;
    }

    static CpGDispensationOrderGenerationParameters OrderParameters()
    {
        return new CpGDispensationOrderGenerationParameters(new CpGDefaultParametersQ24());
    }

    // The generated order with a bisulfite treatment control (C) in front of its first T.
    static readonly string OrderWithControl = CpGDispensationOrderGenerationAnalysis.InsertBisulfiteTreatmentControl(
        new Sequence(S2A), Generate(S2A), 2, OrderParameters());

    [Fact]
    public void RunGivesTheMethylationOfEachCpGSiteOfAMadePyrogram()
    {
        // 20 % and 80 % methylated, fully converted; the noise (0.05 on peaks of 40) keeps the
        // levels within half a percent.
        foreach (ICpGDefaultParameterProvider defaults in new ICpGDefaultParameterProvider[] { new CpGDefaultParametersQ24(), new CpGDefaultParametersID() })
        {
            CpGAnalysisMethodResult result = Run(MakePyrogram(OrderWithControl, Heights(OrderWithControl, 0.2, 0.8, 2, 0)), defaults);
            Assert.Equal(new List<int> { 0, 1 }, result.GetAnalyzedCpGIndices());
            Assert.InRange(result.GetSiteMethylation(0), 19.5m, 20.5m);
            Assert.InRange(result.GetSiteMethylation(1), 79.5m, 80.5m);
            Assert.Equal(result.GetSiteMethylation(1), ((CpGAnalysisResult)result.GetSiteResult(1)).MethylationLevel);
            // The control is found and shows no signal: every check passed.
            Assert.True(result.DetermineUseOfPeaksResult.BisulfiteTreatmentControls[2]);
            Assert.Equal(new List<Quality> { Quality.Passed, Quality.Passed }, result.GetSiteQualites());
            Assert.Empty(result.GetRegionWarnings(1));
            Assert.InRange(result.ComputeScaleAndDropOffResult.ScaleFactor, 39.5, 40.5);
            // Region 1 is the first site's C and T, mixed 20 to 80.
            Assert.Equal(0.8, (double)result.GetRegionCompensatedTheoreticalHistograms(1)[1], 2);
        }
        Assert.Null(new CpGAnalysisMethod().Run(new CpGAnalysisInData(new double[0], new int[0], new int[0], "", S2A),
            new CpGAnalysisParameters(new CpGDefaultParametersQ24()), new CpGAnalysisMethodResult()));
    }

    [Fact]
    public void SignalAtTheBisulfiteControlChecksOrFailsEverySite()
    {
        // 6 % of a C at the control reaches the check limit (0.05), 10 % the fail limit (0.07).
        foreach (var unconverted in new[] { Tuple.Create(0.06, Quality.Checked, "Uncertain bisulfite conversion"),
                                            Tuple.Create(0.1, Quality.Failed, "Bisulfite conversion failed") })
        {
            CpGAnalysisMethodResult result = Run(MakePyrogram(OrderWithControl, Heights(OrderWithControl, 0.2, 0.8, 2, unconverted.Item1)),
                new CpGDefaultParametersQ24());
            Assert.InRange(result.GetSiteMethylation(0), 19.5m, 20.5m);
            for (int site = 0; site < 2; site++)
            {
                Assert.Equal(unconverted.Item2, result.GetSiteQuality(site));
                Assert.StartsWith(unconverted.Item3, Assert.Single(result.GetSiteResult(site).Quality.Warnings).Message);
            }
        }
    }

    [Fact]
    public void GeneratedOrderValidatesAndAControlInsertedAndRemovedGivesItBack()
    {
        // Blank C, the bases to the first site, blank G, its C and T, on to the second site (blank
        // G), three trailing peaks.
        string order = Generate(S2A);
        Assert.Equal("CGTAGTAGCTGTAGATGAGAGCTGAT", order);
        ConstraintError error;
        Assert.True(new CpGDispensationOrderGenerationAnalysis().ValidateDispOrder(S2A, order, OrderParameters(), out error));

        // A control can go in front of the T dispensations of the in-phase parts.
        CpGDetermineUseOfPeaksResult peaks = CpGDetermineUseOfPeaksAnalysis.Calculate(
            new CpGDetermineUseOfPeaksInData { TheoreticalHistogram = new TheoreticalHistogram(new Sequence(S2A), order) },
            new CpGDetermineUseOfPeaksParameters(new CpGDefaultParametersQ24()));
        Assert.Equal(new[] { 2, 5, 11, 15, 25 }, Enumerable.Range(0, order.Length).Where(n => peaks.PossibleBisulfiteControlPositions[n]).ToArray());
        Assert.DoesNotContain(true, peaks.BisulfiteTreatmentControls);

        Assert.Equal("CGCTAGTAGCTGTAGATGAGAGCTGAT", OrderWithControl);
        Assert.True(new CpGDispensationOrderGenerationAnalysis().ValidateDispOrder(S2A, OrderWithControl, OrderParameters(), out error));
        Assert.Equal(order, CpGDispensationOrderGenerationAnalysis.RemoveBisulfiteTreatmentControl(new Sequence(S2A), OrderWithControl, 2, OrderParameters()));
        // Not in front of a G, not where a control stands already; no control to remove at a T.
        Assert.Throws<DispensationOrderException>(() => CpGDispensationOrderGenerationAnalysis.InsertBisulfiteTreatmentControl(new Sequence(S2A), order, 1, OrderParameters()));
        Assert.Throws<DispensationOrderException>(() => CpGDispensationOrderGenerationAnalysis.InsertBisulfiteTreatmentControl(new Sequence(S2A), OrderWithControl, 3, OrderParameters()));
        Assert.Throws<DispensationOrderException>(() => CpGDispensationOrderGenerationAnalysis.RemoveBisulfiteTreatmentControl(new Sequence(S2A), order, 2, OrderParameters()));
    }

    [Fact]
    public void SequencesAndOrdersACpGAssayCannotReadAreRejected()
    {
        ConstraintError error = null;
        Assert.False(new Sequence("GTTA[GT]TYGA").Validate(out error, new CpGAllelesConstraint(), new CpGSequenceConstraint()));
        Assert.Equal("The only variable positions supported are SNPs and CpG sites.", error.Message);
        Assert.Equal(4, error.Areas[0].Start);
        Assert.False(new Sequence("GTTAGTA").Validate(out error, new CpGSequenceConstraint()));
        Assert.Equal("The sequence to analyze holds no CpG site.", error.Message);
        // A forward site (C/T before G) and a reverse one (A/G after C).
        Assert.False(new Sequence("TYGACRA").Validate(out error, new CpGSequenceConstraint()));

        // The order ends before the second site is read to its end: that site is not analyzed.
        Sequence sequence = new Sequence(S2A);
        Assert.False(new CpGDispensationOrderGenerationAnalysis().ValidateDispOrder(S2A, "CGTAGTAGCTGTAGATGAGAGC", OrderParameters(), out error));
        TheoreticalHistogram histogram = new TheoreticalHistogram(sequence, "CGTAGTAGCTGTAGATGAGAGC");
        Assert.False(histogram.Validate(new CpGTheoreticalHistogramConstraint()));
        Assert.Equal(new[] { true, false }, sequence.SubSequences.OfType<CpG>().Select(c => c.Analyze).ToArray());

        // On the reverse strand the blanks come from the reverse order and the control is G in front of A.
        string order = Generate("CTCRAACCACRAT");
        Assert.Equal("GCTCTAGACACTAGAT", order);
        Assert.Equal("GCTCTAGACGACTAGAT", CpGDispensationOrderGenerationAnalysis.InsertBisulfiteTreatmentControl(new Sequence("CTCRAACCACRAT"), order, 9, OrderParameters()));
    }
}

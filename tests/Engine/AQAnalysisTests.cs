using System;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;
using Xunit;

public class AQAnalysisTests
{
    // One C/T SNP, and the order the AQ generator makes for it: blank G, T C A G, blank A, the SNP's
    // C and T, three trailing peaks A C T.
    const string Snp = "TCAGC/TACTGATC";
    const string Order = "GTCAGACTACT";

    // A trace like the characterisation test's (a measurement every 0.1 s, time stamps in tenths of
    // a second): 60 for each base the mix of the two alleles incorporates (A peaks 1 / 0.9 higher),
    // the base after TCAG (the variable position) at level times that.
    static AQAnalysisInData MakePyrogram(string sequence, string order, string first, string second, double firstFraction, double level = 1)
    {
        double[] heights = new double[order.Length];
        foreach (var allele in new[] { Tuple.Create(first, firstFraction), Tuple.Create(second, 1 - firstFraction) })
        {
            for (int d = 0, position = 0; d < order.Length; d++)
            {
                for (; position < allele.Item1.Length && allele.Item1[position] == order[d]; position++)
                    heights[d] += allele.Item2 * 60 * (order[d] == 'A' ? 1 / 0.9 : 1) * (position == 4 ? level : 1);
            }
        }
        string run = "ES" + order;
        double[] intensities = new double[60 * (run.Length + 2)];
        int[] timeStamps = new int[intensities.Length];
        int[] moments = new int[run.Length];
        for (int k = 0; k < intensities.Length; k++)
        {
            timeStamps[k] = k;
            intensities[k] = 20 + 0.05 * Math.Sin(1.7 * k);
            for (int d = 0; d < run.Length; d++)
            {
                int j = k - (60 * (d + 1) + 2);
                double height = d == 1 ? 3 : d < 2 ? 0 : heights[d - 2];
                if (j > 0)
                    intensities[k] += height * (j < 2 ? j / 2.0 : Math.Exp(-(j - 2) / 6.0));
            }
        }
        for (int d = 0; d < run.Length; d++)
            moments[d] = 60 * (d + 1);
        return new AQAnalysisInData(intensities, timeStamps, moments, run, sequence);
    }

    static AQAnalysisMethodResult Run(AQAnalysisInData inData)
    {
        AQAnalysisMethodResult result = new AQAnalysisMethodResult();
        Assert.Same(result, new AQAnalysisMethod().Run(inData, new AQAnalysisParameters(new AQDefaultParametersQ24()), result));
        return result;
    }

    static AQAnalysisResult Position(AQAnalysisMethodResult result)
    {
        return (AQAnalysisResult)((Polymorphism)result.ParseSequenceAnalysisResult.ParsedS2A.SubSequences.Find(s => s is Polymorphism)).AnalysisResult;
    }

    [Fact]
    public void RunGivesTheAlleleFrequenciesAndTheQualityOfAMadePyrogram()
    {
        // 30 % C; the noise (0.05 on peaks of 60) keeps the frequencies within 0.005.
        AQAnalysisMethodResult result = Run(MakePyrogram(Snp, Order, "TCAGCACTGATC", "TCAGTACTGATC", 0.3));
        AQAnalysisResult snp = Position(result);
        Assert.InRange(snp.FrequencyResult.GetAlleleFrequency("C"), 0.295, 0.305);
        Assert.InRange(snp.FrequencyResult.GetAlleleFrequency("T"), 0.695, 0.705);
        Assert.InRange(snp.ScaleFactor, 59, 61);
        // Every check passed: the quality is the mark of the AQ checks, without warnings.
        Assert.Equal(Quality.Passed, snp.Quality.Quality);
        Assert.Empty(snp.Quality.Warnings);
        Assert.Equal(Quality.Passed, Assert.Single(result.GetSiteQualites()));
        Assert.Equal(typeof(AQAnalysisMethod).Assembly.GetName().Name, result.AnalysisMethodName);

        // An InDel (an insertion of C at 30 %) is fitted at the scale of the template.
        result = Run(MakePyrogram("TCAG[C]TGACTGATC", "GTCAGACTGA", "TCAGCTGACTGATC", "TCAGTGACTGATC", 0.3));
        Assert.InRange(Position(result).FrequencyResult.GetAlleleFrequency("C"), 0.295, 0.305);

        AQAnalysisInData empty = new AQAnalysisInData(new double[0], new int[0], new int[0], "", Snp);
        Assert.Null(new AQAnalysisMethod().Run(empty, new AQAnalysisParameters(new AQDefaultParametersQ24()), new AQAnalysisMethodResult()));
    }

    [Fact]
    public void ASnpWithHalfTheSignalOfTheTemplateFailsNormalization()
    {
        // The pattern (30 % C) holds, but the position gives half the signal per base.
        AQAnalysisResult snp = Position(Run(MakePyrogram(Snp, Order, "TCAGCACTGATC", "TCAGTACTGATC", 0.3, 0.5)));
        Assert.InRange(snp.FrequencyResult.GetAlleleFrequency("C"), 0.295, 0.305);
        Assert.Equal(Quality.Failed, snp.Quality.Quality);
        Assert.Contains(snp.Quality.Warnings, w => w.Message.StartsWith("Normalization failed."));
    }

    [Fact]
    public void GeneratedOrderValidatesAndOrdersThatCannotBeQuantifiedDoNot()
    {
        AQDispensationOrderGenerationParameters parameters = new AQDispensationOrderGenerationParameters(new AQDefaultParametersQ24());
        AQDispensationOrderGenerationAnalysis generator = new AQDispensationOrderGenerationAnalysis();
        AQDispensationOrderGenerationResult result = generator.Calculate(new AQDispensationOrderGenerationInData(new Sequence(Snp)), parameters);
        Assert.Equal(Order, result.DispensationOrder);
        Assert.Empty(result.Messages);
        ConstraintError error;
        Assert.True(generator.ValidateDispOrder(Snp, Order, parameters, out error));
        Assert.Null(error);

        // The order ends after the C of the SNP, before the T allele is read.
        Assert.False(generator.ValidateDispOrder(Snp, "GTCAGAC", parameters, out error));
        Assert.Equal("The analysis is in dephasing state at the end f-phase of the polymorphism.", error.Message);
        // Two SNPs read out of phase together.
        Assert.False(generator.ValidateDispOrder("TCAGC/TA/GCTGATC", "GTCAGACATGACTGA", parameters, out error));
        Assert.Equal("Unsupported number of dispensations following the polymorphism.", error.Message);
    }
}

using System;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.GTAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;
using Xunit;

public class GenotypingTests
{
    const int Step = 100, Interval = 60;
    const string Snp = "CAGC/TATGAC", SnpOrder = "GCAGACTATG";

    // The peaks an allele gives: each dispensation incorporates the run of its base.
    static double[] Peaks(string allele, string order)
    {
        double[] peaks = new double[order.Length];
        for (int d = 0, p = 0; d < order.Length; d++)
            while (p < allele.Length && allele[p] == order[d]) { peaks[d]++; p++; }
        return peaks;
    }

    // A well with a fraction of the first allele: 40 per base, A peaks a ninth higher (the A-peak
    // factor 0.9), the reagent peak S 3; peaks and noise as in CharacterisationTests.
    static GTAnalysisInData MakePyrogram(string s2a, string allele1, string allele2, double fraction, string order)
    {
        double[] p1 = Peaks(allele1, order), p2 = Peaks(allele2, order);
        double[] heights = new double[order.Length + 2];
        heights[1] = 3;
        for (int d = 0; d < order.Length; d++)
            heights[d + 2] = 40 * (fraction * p1[d] + (1 - fraction) * p2[d]) / (order[d] == 'A' ? 0.9 : 1);
        int measurements = Interval * (heights.Length + 2);
        double[] intensities = new double[measurements];
        int[] timeStamps = new int[measurements];
        int[] moments = new int[heights.Length];
        for (int k = 0; k < measurements; k++)
        {
            timeStamps[k] = k * Step;
            intensities[k] = 20 + 0.05 * Math.Sin(1.7 * k);
            for (int d = 0; d < heights.Length; d++)
            {
                int j = k - (Interval * (d + 1) + 2);
                if (j > 0)
                    intensities[k] += heights[d] * (j < 2 ? j / 2.0 : Math.Exp(-(j - 2) / 6.0));
            }
        }
        for (int d = 0; d < heights.Length; d++)
            moments[d] = Interval * (d + 1) * Step;
        return new GTAnalysisInData(intensities, timeStamps, moments, "ES" + order, s2a);
    }

    static GTAnalysisMethodResult Run(GTAnalysisInData inData)
    {
        GTAnalysisParameters parameters = new GTAnalysisParameters(new GTDefaultParametersQ24());
        GTAnalysisMethodResult result = new GTAnalysisMethodResult();
        Assert.Same(result, new GTAnalysisMethod().Run(inData, parameters, result));
        return result;
    }

    [Fact]
    public void RunCallsTheGenotypeOfACTPositionWithItsQuality()
    {
        foreach (var call in new[] { Tuple.Create(1.0, "C/C"), Tuple.Create(0.5, "C/T"), Tuple.Create(0.0, "T/T") })
        {
            GTAnalysisMethodResult result = Run(MakePyrogram(Snp, "CAGCATGAC", "CAGTATGAC", call.Item1, SnpOrder));
            GenotypeResult genotype = result.GetSiteGenotypeResult(0);
            Assert.Equal(call.Item2, genotype.Genotype);
            Assert.True(genotype.QDiff > 1000 && genotype.QScore < 0.001);
            Assert.Equal(Quality.Passed, result.GetSiteQuality(0));
            Assert.Equal(new[] { 0 }, result.GetAnalyzedSNPIndices());
        }
    }

    [Fact]
    public void UnclearMixesFailAndInDelsAreCalledAtTheScaleOfTheirDispensations()
    {
        // 70 % C lies between C/C and C/T: the best call hardly beats the second (QDiff 2.3).
        GTAnalysisMethodResult result = Run(MakePyrogram(Snp, "CAGCATGAC", "CAGTATGAC", 0.7, SnpOrder));
        Assert.Equal("C/T", result.GetSiteGenotypeResult(0).Genotype);
        Assert.InRange(result.GetSiteGenotypeResult(0).QDiff, 2, 2.5);
        Assert.Equal(Quality.Failed, result.GetSiteQuality(0));
        Assert.Contains(result.GetSiteResult(0).Quality.Warnings, w => w.Message == "Genotyping failed. The SNP could not be validated reliably.");

        // The T of the InDel is read by one dispensation, which only the insertion incorporates.
        foreach (var call in new[] { Tuple.Create(1.0, "T/T"), Tuple.Create(0.5, "T/-"), Tuple.Create(0.0, "-/-") })
        {
            GenotypeResult genotype = Run(MakePyrogram("CAG[T]CATGAC", "CAGTCATGAC", "CAGCATGAC", call.Item1, "GCAGATCAT")).GetSiteGenotypeResult(0);
            Assert.Equal(call.Item2, genotype.Genotype);
            Assert.True(genotype.QDiff > 1000);
        }
    }

    [Fact]
    public void GeneratedOrderReadsTheSnpAndValidates()
    {
        GTDispensationOrderGenerationAnalysis generator = new GTDispensationOrderGenerationAnalysis();
        GTDispensationOrderGenerationParameters parameters = new GTDispensationOrderGenerationParameters(new GTDefaultParametersQ24());
        // Blank G; C A G; blank A; C and T for the SNP; three trailing peaks A T G (the order
        // stops before the last two bases).
        GTDispensationOrderGenerationResult result = generator.Calculate(new GTDispensationOrderGenerationInData(new Sequence(Snp)), parameters);
        Assert.Equal(SnpOrder, result.DispensationOrder);
        Assert.Empty(result.Messages);
        ConstraintError error;
        Assert.True(generator.ValidateDispOrder(Snp, SnpOrder, parameters, out error));

        // An order that stops in the middle of the SNP.
        Assert.False(generator.ValidateDispOrder(Snp, "GCAGAC", parameters, out error));
        Assert.StartsWith("The alleles are not in phase again at the end of the dispensation order.", error.Message);
    }
}

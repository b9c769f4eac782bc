/*
 * Tests the SQA analysis method end to end on made pyrograms, and its quality step on its own.
 * Incorporations replays the sequence against the cyclic order to count the bases each
 * dispensation reads. Those counts scale Levels into peak heights, MakePyrogram turns the heights
 * into a trace, and Run passes the trace through the method with the well parameters from
 * Parameters. Judge skips the earlier steps: it builds a classification result by hand and hands
 * it straight to the quality calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;
using Xunit;

public class SQAAnalysisTests
{
    /// <summary>
    /// The cyclic order reads 26 of these 39 bases before it ends, so the called read is a prefix
    /// of this sequence. Its longest run read, TTT, keeps every count inside Levels.
    /// </summary>
    const string Sequence = "TTACGGATCAGCCTAAGTCCGATTTGCAACGTAGGCTTA";
    const string Order = "TACGTACGTACGTACGTACGTACGTACGTACGTACG";
    // The signal expected of 1 to 5 bases (the default classification levels) and of one base.
    static readonly double[] Levels = { 0, 1.0, 1.9, 2.8, 3.7, 4.6 };
    const double Unit = 10;

    // The number of bases each dispensation of the order incorporates.
    static int[] Incorporations()
    {
        int[] bases = new int[Order.Length];
        int position = 0;
        for (int d = 0; d < Order.Length; d++)
        {
            // A dispensation takes the whole run of its base at the current position, and nothing
            // when the next base differs. Here dispensation 0 (T) takes 2 bases, 4 (T) takes none
            // and 32 (T) takes TTT.
            while (position < Sequence.Length && Sequence[position] == Order[d])
            {
                bases[d]++;
                position++;
            }
        }
        return bases;
    }

    // A trace like the characterisation test's: a measurement every 100 ms, a dispensation every
    // 60 measurements (E, S, then the order), a peak rising over 2 measurements and decaying with
    // a time constant of 6, a drifting baseline and a small noise.
    static SQAAnalysisInData MakePyrogram(double[] heights)
    {
        string order = "ES" + Order;
        // Two spare intervals at the end let the last peak decay: 38 dispensations give 60 × 40 =
        // 2400 measurements.
        int measurements = 60 * (order.Length + 2);
        double[] intensities = new double[measurements];
        int[] timeStamps = new int[measurements];
        int[] moments = new int[order.Length];
        for (int k = 0; k < measurements; k++)
        {
            timeStamps[k] = k * 100;
            // The baseline climbs 0.01 per measurement, 24 over the whole trace, which is more
            // than two single-base peaks of 10.
            intensities[k] = 20 + 0.01 * k + 0.05 * Math.Sin(1.7 * k);
            for (int d = 0; d < order.Length; d++)
            {
                int j = k - (60 * (d + 1) + 2);
                // The heights array covers only the nucleotide dispensations, so heights[d - 2]
                // belongs to dispensation d. E gets no peak and S a fixed 3.
                double height = d == 1 ? 3 : d < 2 ? 0 : heights[d - 2];
                if (j > 0)
                    intensities[k] += height * (j < 2 ? j / 2.0 : Math.Exp(-(j - 2) / 6.0));
            }
        }
        // Moments are in the same milliseconds as the timestamps: dispensation d falls at
        // measurement 60(d + 1), 2 measurements before its peak starts.
        for (int d = 0; d < order.Length; d++)
            moments[d] = 60 * (d + 1) * 100;
        return new SQAAnalysisInData(intensities, timeStamps, moments, "ES" + Order);
    }

    // The well's parameters as the SQA plug-in sets them.
    static SQAAnalysisParameters Parameters(int[] knownDispensations)
    {
        SQAAnalysisParameters parameters = new SQAAnalysisParameters(new SQADefaultParametersQ24());
        ISetSQAAnalysisMethodParameters set = parameters;
        set.RunName = "SQA run";
        set.WellNr = 3;
        set.APeakReductionFactor = 0.9;
        set.StrictHomopolymerScoring = true;
        set.MinusShiftCompensationOn = true;
        set.PlusShiftCompensationOn = true;
        set.QualityWindowSize = 20;
        // Null in most tests; the failure test passes an array shorter than the order to make the
        // base calling fail.
        set.KnownDispensations = knownDispensations;
        set.RluCutoffLimits = new ValuePair<double, double>(10, 5);
        return parameters;
    }

    static SQAAnalysisMethodResult Run(SQAAnalysisInData inData, int[] knownDispensations)
    {
        SQAAnalysisMethodResult result = new SQAAnalysisMethodResult();
        // Run must hand back the very result object it was given, since every step's output is
        // read from it.
        Assert.Same(result, new SQAAnalysisMethod().Run(inData, Parameters(knownDispensations), result));
        return result;
    }

    [Fact]
    public void RunCallsTheBasesOfAMadePyrogramWithTheirQuality()
    {
        // Peaks as high as the levels of their bases, 0.4 % lower each dispensation, A peaks 1/0.9
        // higher; one base from dispensation 16 on is 24 % low (uncertain), one from 26 on 45 %
        // low (failed).
        int[] bases = Incorporations();
        // With this order's counts, the first single base from 16 on is dispensation 20 and the
        // first from 26 on is 27. So 20 dispensations (13 bases) stay good, 7 dispensations (7
        // bases) are uncertain and the last 9 (6 bases) fail.
        int uncertain = Enumerable.Range(16, 20).First(d => bases[d] == 1);
        int failed = Enumerable.Range(26, 10).First(d => bases[d] == 1);
        double[] heights = new double[Order.Length];
        for (int d = 0; d < Order.Length; d++)
        {
            heights[d] = Unit * Levels[bases[d]] * (1 - 0.004 * d) / (Order[d] == 'A' ? 0.9 : 1);
            // One lowered peak grades every later dispensation as well. The counts below take all
            // dispensations from uncertain up to failed as uncertain, and all from failed on as
            // failed.
            heights[d] *= d == uncertain ? 0.76 : d == failed ? 0.55 : 1;
        }
        SQAAnalysisMethodResult result = Run(MakePyrogram(heights), null);

        string called = string.Concat(Enumerable.Range(0, Order.Length).Select(d => new string(Order[d], bases[d])));
        Assert.Equal(called, result.BasecalledSequence);
        Assert.True(Sequence.StartsWith(called) && called.Length > 20);
        Assert.Equal(bases, Enumerable.Range(0, Order.Length).Select(d => (int)result.Classification[d]).ToArray());
        Assert.Equal(bases.Take(uncertain).Sum(), result.NrGoodBases);
        Assert.Equal(bases.Skip(uncertain).Take(failed - uncertain).Sum(), result.NrUncertainBases);
        Assert.Equal(bases.Skip(failed).Sum(), result.NrFailedBases);
        Assert.Equal(new[] { uncertain, failed - uncertain, Order.Length - failed },
            new[] { result.NrOfGoodDispensations, result.NrOfUncertainDispensations, result.NrOfFailedDispensations });
        Assert.Equal(Quality.UNCERTAIN, result.SQACalculateQualityResult.TotalQuality);
        Assert.Contains(result.WarningMessages, w => w.Message.Contains("2 peaks are outside the sequence peak factor limits"));

        // One base's signal at the start, the drop-off found and the values compensated for it.
        Assert.InRange(result.NormAmp, 0.95 * Unit, 1.02 * Unit);
        // Heights shrink 0.4 % per dispensation, so from dispensation 5 to 30 the drop-off should
        // fall to about (1 - 0.12) / (1 - 0.02) = 0.898.
        Assert.InRange(result.DropOffFunctions[1, 30] / result.DropOffFunctions[1, 5], 0.85, 0.93);
        decimal[] compensated = result.GetCompensatedSignalValues();
        for (int d = 0; d < Order.Length; d++)
        {
            // The two lowered peaks are left out, since compensation brings them only to 76 % and
            // 55 % of their level.
            if (d != uncertain && d != failed)
                Assert.InRange((double)compensated[d], Levels[bases[d]] - 0.08, Levels[bases[d]] + 0.08);
        }
        Assert.Equal(Order.Length, result.SignalValues.Length);
    }

    [Fact]
    public void RunGivesItsOwnFailureForAPyrogramWithoutSignal()
    {
        // All heights zero: only the S peak of 3 and the drifting baseline remain.
        SQAAnalysisMethodResult result = Run(MakePyrogram(new double[Order.Length]), null);

        Assert.Equal("", result.BasecalledSequence);
        Assert.Equal(0, result.NrGoodBases + result.NrUncertainBases + result.NrFailedBases);
        Assert.Equal(Quality.FAILED, result.SQACalculateQualityResult.TotalQuality);
        Assert.Equal(Quality.Failed, result.SQACompensateAndClassifyResult.Quality);
        Warning warning = Assert.Single(result.WarningMessages);
        Assert.Equal(WarningSeverity.Error, warning.Severity);
        Assert.Contains("too weak", warning.Message);
        Assert.Empty(result.GetCompensatedSignalValues());
    }

    [Fact]
    public void AFailingStepLeavesTheErrorAsWarning()
    {
        // Known dispensations for fewer dispensations than the order has: the base calling fails.
        SQAAnalysisMethodResult result = Run(MakePyrogram(new double[Order.Length]), new int[] { 1, -1 });

        // The error ends up in the warnings instead of leaving the method, and the signal values
        // measured before the failing step are kept.
        Warning warning = Assert.Single(result.WarningMessages);
        Assert.Equal(WarningSeverity.Error, warning.Severity);
        Assert.Contains("compensation and classification", warning.Message);
        Assert.Equal("", result.BasecalledSequence);
        Assert.NotNull(result.SignalValues);
    }

    // The quality of base calls with the given deviations, each a peak of the given bases.
    static SQACalculateQualityResult Judge(int[] bases, double[] deviations, bool stringent)
    {
        SQACompensateAndClassifyResult calls = new SQACompensateAndClassifyResult();
        // The all-A order only gives the histograms the length of the bases; the deviations alone
        // decide each grade.
        string order = new string('A', bases.Length);
        calls.Classification = new Histogram(bases.Select(b => (double)b).ToArray(), order);
        calls.ClassificationDeviations = new Histogram(deviations, order);
        SQACalculateQualityParameters parameters = new SQACalculateQualityParameters(new SQADefaultParametersID());
        parameters.StrictHomopolymerScoring = stringent;
        parameters.QualityWindowSize = 3;
        return SQACalculateQualityAnalysis.Calculate(new SQACalculateQualityInData(calls), parameters);
    }

    [Fact]
    public void QualityFollowsTheSequencePeakFactorLimitsAlongTheRead()
    {
        int[] bases = { 1, 0, 1, 1, 1, 2, 1, 1 };
        // 0.83 and 0.7 limit one base: good, uncertain (0.75); two bases fail below 0.7.
        double[] deviations = { 0.1, 0.3, -0.15, 0.1, -0.25, 0.35, 0.1, 0.1 };
        SQACalculateQualityResult stringent = Judge(bases, deviations, true);
        // Stringent: dispensations 0 to 3 (3 bases) are good, 4 at -0.25 is uncertain, and 5 to 7
        // (the homopolymer and two single bases, 4 bases) fail, although 6 and 7 deviate only 0.1.
        Assert.Equal(new[] { 3, 1, 4 }, new[] { stringent.NrGoodBases, stringent.NrUncertainBases, stringent.NrFailedBases });
        Assert.Equal(new[] { 4, 1, 3 }, new[] { stringent.NrOfGoodDispensations, stringent.NrOfUncertainDispensations, stringent.NrOfFailedDispensations });
        Assert.Equal(Quality.Good, stringent.TotalQuality);
        Assert.Empty(stringent.Warnings);

        // Without stringent homopolymer scoring the homopolymer is only uncertain.
        SQACalculateQualityResult lenient = Judge(bases, deviations, false);
        // Lenient: the homopolymer and the two peaks after it become uncertain, so 1 + 2 + 1 + 1 =
        // 5 uncertain bases and none failed.
        Assert.Equal(new[] { 3, 5, 0 }, new[] { lenient.NrGoodBases, lenient.NrUncertainBases, lenient.NrFailedBases });

        // Fewer peaks than MinNoOfPeaksAllowed (5): everything fails.
        SQACalculateQualityResult few = Judge(new[] { 1, 1, 0, 2 }, new double[4], true);
        Assert.Equal(new[] { 0, 0, 4 }, new[] { few.NrGoodBases, few.NrUncertainBases, few.NrFailedBases });
        Assert.Equal(Quality.FAILED, few.TotalQuality);
        Assert.Contains("fewer than the 5", Assert.Single(few.Warnings).Message);
    }
}

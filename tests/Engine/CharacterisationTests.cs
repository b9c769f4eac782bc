using System;
using Sellezo.PyroSmart.Analysis.AnalysisMethods;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.PyrogramCharacterisationMethod;
using Sellezo.PyroSmart.Exceptions;
using Xunit;

public class CharacterisationTests
{
    // A measurement every 100 ms; a dispensation every 60 measurements from measurement 60.
    const int Step = 100, Interval = 60;
    const string Order = "ESACGTACGT";
    static readonly double[] Heights = { 0, 3, 10, 0, 20, 10, 30, 10, 0, 20 };

    static double Baseline(int k) { return 20 + 0.01 * k; }

    // Each peak rises linearly from 2 to 4 measurements after its dispensation, then decays
    // with a time constant of 6 measurements; a small deterministic noise rides on the trace.
    static PyrogramCharacterisationInData MakePyrogram(int measurements)
    {
        double[] intensities = new double[measurements];
        int[] timeStamps = new int[measurements];
        int[] moments = new int[Order.Length];
        for (int k = 0; k < measurements; k++)
        {
            timeStamps[k] = k * Step;
            intensities[k] = Baseline(k) + 0.05 * Math.Sin(1.7 * k);
            for (int d = 0; d < Order.Length; d++)
            {
                int j = k - (Interval * (d + 1) + 2);
                if (j > 0)
                    intensities[k] += Heights[d] * (j < 2 ? j / 2.0 : Math.Exp(-(j - 2) / 6.0));
            }
        }
        for (int d = 0; d < Order.Length; d++)
            moments[d] = Interval * (d + 1) * Step;
        return new PyrogramCharacterisationInData(intensities, timeStamps, moments, Order, string.Empty);
    }

    static PyrogramCharacterisationMethodResult Run(PyrogramCharacterisationInData inData)
    {
        PyrogramCharacterisationMethodResult result = new PyrogramCharacterisationMethodResult();
        Assert.Same(result, new PyrogramCharacterisationMethod().Run(inData, new PyrogramCharacterisationParameters(), result));
        return result;
    }

    [Fact]
    public void RunGivesThePeaksOfAMadePyrogram()
    {
        PyrogramCharacterisationMethodResult result = Run(MakePyrogram(720));

        // One value per nucleotide dispensation; heights within 0.15 (noise 0.05).
        Assert.Equal(8, result.SignalValues.Length);
        for (int i = 0; i < 8; i++)
        {
            Assert.InRange(result.SignalValues[i], Heights[i + 2] - 0.15, Heights[i + 2] + 0.15);
            Assert.InRange(result.BaselineOffset[i], Baseline(Interval * (i + 3)) - 0.1, Baseline(Interval * (i + 3)));
            if (Heights[i + 2] > 0)
            {
                // Above a tenth of its height a peak lasts from 3 to 17 measurements after the
                // dispensation (14 measurements, give or take the noise); its area is about 0.87 of
                // height * 7 measurements.
                Assert.InRange(result.PeakWidths[i], 13, 15);
                Assert.InRange(result.PeakAreas[i] / (Heights[i + 2] * 7 * Step), 0.8, 0.95);
                Assert.True(result.SignalToNoise[i] > 100);
            }
        }
        // The reagent peak is the substrate (S) peak, its area an area and not its height.
        Assert.InRange(result.ReagentPeakHeight, 2.9, 3.1);
        Assert.InRange(result.ReagentPeakWidth, 13, 15);
        Assert.InRange(result.ReagentPeakArea / (3 * 7 * Step), 0.8, 0.95);
        Assert.Equal(result.PeakCharacterisationAnalysisResult.PeakAreasInclES[1], result.ReagentPeakArea);
        Assert.InRange(result.ESNoise, 0.01, 0.06);
        Assert.Equal(typeof(PyrogramCharacterisationMethod).Assembly.GetName().Name, result.AnalysisMethodName);
    }

    [Fact]
    public void RunReturnsNullForAnEmptyPyrogramAndSkipsPeaksWithoutABaseline()
    {
        PyrogramCharacterisationMethodResult result = new PyrogramCharacterisationMethodResult();
        PyrogramCharacterisationInData empty = new PyrogramCharacterisationInData(new double[0], new int[0], new int[0], "", "");
        Assert.Null(new PyrogramCharacterisationMethod().Run(empty, new PyrogramCharacterisationParameters(), result));
        Assert.Null(result.AnalysisMethodName);

        // Shorter than StartMoment + StopMoment (30 each) plus one baseline window: no baseline, no peaks.
        result = Run(MakePyrogram(65));
        Assert.Null(result.MeasureBaseLineAnalysisResult);
        Assert.Null(result.PeakCharacterisationAnalysisResult);
    }

    class OtherResult : IAnalysisMethodResult
    {
        public Version AnalysisMethodVersion { get; set; }
        public string AnalysisMethodName { get; set; }
    }

    class OtherParameters : IAnalysisMethodParameters
    {
        public string RunName { get; set; }
        public int WellNr { get; set; }
    }

    [Fact]
    public void RunRejectsResultsAndParametersOfOtherMethods()
    {
        PyrogramCharacterisationMethod method = new PyrogramCharacterisationMethod();
        PyrogramCharacterisationInData inData = MakePyrogram(720);
        Exception e = Assert.Throws<PyroSmartAnalysisException>(() =>
            method.Run(inData, new PyrogramCharacterisationParameters(), new OtherResult()));
        Assert.Contains("OtherResult", e.Message);
        e = Assert.Throws<PyroSmartAnalysisException>(() =>
            method.Run(inData, new OtherParameters(), new PyrogramCharacterisationMethodResult()));
        Assert.Contains("Wrong parameter type", e.Message);
    }
}

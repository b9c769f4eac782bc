using System;
using System.Collections;
using System.IO;
using System.Linq;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.Instrument;
using Xunit;
using AQ_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;
using SQA_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;

public class AnalysisPluginTests : IDisposable
{
    private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "AnalysisPluginTests" + Guid.NewGuid().ToString("N"));
    private readonly PyroSmartBOFactory m_Factory = PyroSmartBOFactory.Instance();

    public AnalysisPluginTests() { Directory.CreateDirectory(m_Folder); }

    public void Dispose() { Directory.Delete(m_Folder, true); }

    /// <summary>A well setup holding one analysis setup, as the exporter makes it (010 AddSingleWellSetup).</summary>
    internal static IWellSetup Assay(string name, string dispensationOrder, IWellAnalysisSetup setup)
    {
        WellSetupBO assay = (WellSetupBO)PyroSmartBOFactory.Instance().CreateWellSetup();
        assay.Name = name;
        assay.DispensationOrder = dispensationOrder;
        assay.AddOrReplaceWellAnalysisSetup(setup);
        return assay;
    }

    /// <summary>The bases each dispensation of the order incorporates when it reads the sequence.</summary>
    internal static double[] Incorporations(string sequence, string order)
    {
        double[] bases = new double[order.Length];
        for (int d = 0, position = 0; d < order.Length; d++)
        {
            while (position < sequence.Length && sequence[position] == order[d])
            {
                bases[d]++;
                position++;
            }
        }
        return bases;
    }

    /// <summary>
    /// Runs the wells' pyrograms into the run as an instrument does: a measurement every 100 ms, a
    /// dispensation (E, S, then each well's order) every 60 measurements, a peak of 10 units per
    /// base (heights[well][d] bases at dispensation d) rising over 2 measurements and decaying with
    /// a time constant of 6, on a drifting baseline with a little noise.
    /// </summary>
    internal static void RunPyrograms(IRun run, int[] wells, string[] orders, double[][] heights)
    {
        run.Start("instrument", "1", "", SystemType.PririRaID);
        int length = orders.Max(order => order.Length) + 2;
        for (int k = 0; k < 60 * (length + 2); k++)
        {
            for (int w = 0; w < wells.Length; w++)
            {
                int d = k / 60 - 1;
                if (k % 60 == 0 && d >= 0 && d < orders[w].Length + 2)
                    run.AddDispensation(("ES" + orders[w])[d], k * 100, wells[w]);
            }
            ArrayList intensities = new ArrayList(new object[run.NrWells]);
            for (int w = 0; w < wells.Length; w++)
            {
                double intensity = 20 + 0.01 * k + 0.05 * Math.Sin(1.7 * k);
                for (int d = 0; d < orders[w].Length + 2; d++)
                {
                    int j = k - (60 * (d + 1) + 2);
                    double height = d == 1 ? 3 : d == 0 ? 0 : 10 * heights[w][d - 2];
                    if (j > 0)
                        intensity += height * (j < 2 ? j / 2.0 : Math.Exp(-(j - 2) / 6.0));
                }
                intensities[wells[w]] = intensity;
            }
            run.AddIntensities(intensities, k * 100);
        }
        run.Finish((uint)(6000 * (length + 2)));
    }

    private IRun SaveAndLoad(IRun run)
    {
        string path = Path.Combine(m_Folder, "plate.pyrorun");
        m_Factory.Save(run, path);
        run.Dispose();
        return (IRun)m_Factory.Load(path);
    }

    [Fact]
    public void AQSetupKeepsItsSequenceAndDispensationOrderInTheRunFile()
    {
        AQ_1_0.IAQWellAnalysisSetup setup = AQ_1_0.Analysis.NewSetup("CTCAGC[C/T]GTTAG");
        setup.SetDispOrder("GCTCAGTCGT");
        IRun run = m_Factory.CreateRun(PlateFormats.Format_24Wells);
        run.SetWellSetup(Assay("aq", "GCTCAGTCGT", setup), 3);

        IRun loaded = SaveAndLoad(run);
        Assert.Equal(AssayType.AQ, loaded.GetWellSetup(3).Type);
        AQ_1_0.IAQWellAnalysisSetup read = AQ_1_0.Analysis.GetWellAnalysisSetup(loaded, 3);
        Assert.Equal("CTCAGC[C/T]GTTAG", read.GetS2A());
        Assert.Equal("GCTCAGTCGT", read.GetDispOrder());
        Assert.True(read.Equal(setup, true));
        Assert.Null(AQ_1_0.Analysis.GetWellAnalysisSetup(loaded, 4));
        Assert.Null(AQ_1_0.Analysis.NewSetup(null));
        loaded.Dispose();
    }

    [Fact]
    public void SQAWellIsAnalysedAndItsResultReadBackFromTheRunFile()
    {
        const string sequence = "TTACGGATCAGCCTAAGTCCGATTTGCAACG";
        const string order = "TACGTACGTACGTACGTACGTACGTACG";
        SQA_1_0.ISQAWellAnalysisSetup setup = SQA_1_0.Analysis.NewSetup(order);
        IRun run = m_Factory.CreateRun(PlateFormats.Format_24Wells);
        run.SetWellSetup(Assay("sqa", order, setup), 5);
        RunPyrograms(run, new[] { 5 }, new[] { order }, new[] { Incorporations(sequence, order) });

        Assert.True(SQA_1_0.Analysis.AnalyzeWellWithDefaultSetup(run, 5));
        IRun loaded = SaveAndLoad(run);
        SQA_1_0.ISQAWellAnalysisResult result = SQA_1_0.Analysis.GetLatestResult(loaded, 5);

        string called = result.GetOriginalBaseCalledSequence();
        Assert.True(called.Length > 20 && sequence.StartsWith(called), called);
        Assert.Equal(called, result.GetCurrentBaseCalledSequence());
        Assert.Equal(Incorporations(sequence, order).Select(b => (int)b), result.GetOriginalClassification());
        Assert.Equal(called.Length, result.GetCurrentGoodBases() + result.GetCurrentUncertainBases() + result.GetCurrentFailedBases());
        Assert.Equal(Quality.Good, result.GetOverallQuality());
        Assert.False(result.IsEdited());
        Assert.InRange(result.NormAmp, 9, 11);
        Assert.Equal(order.Length, result.GetNormalizedSignalValues().Length);
        Assert.Equal(order.Length, result.GetDropOffFunctions(1).Length);
        Assert.NotNull(((RunBO)loaded).GetSignalValues(5));
        Assert.Equal("SQA", result.Type);
        Assert.False(SQA_1_0.Analysis.HasTheWellAnalysisSetupChanged(loaded, 5, true));

        // An edit changes the current calls and quality only; the original ones stay.
        ((SQA_1_0.SQAWellAnalysisResult)result).SetCurrentBaseCalledSequence(called.Substring(0, 10));
        result.SetCurrentQuality(2, 3, 5, 2, 3, 5);
        Assert.True(result.IsBaseCalledSeqChanged() && result.IsQualityChanged() && result.IsEdited());
        Assert.Equal(called, result.GetOriginalBaseCalledSequence());
        Assert.Equal(Quality.FAILED, result.GetOverallQuality());

        // A setup whose order does not start with the well's is not analysed.
        Assert.False(SQA_1_0.Analysis.AnalyzeWell(loaded, 5, SQA_1_0.Analysis.NewSetup("ACGT")));
        loaded.Dispose();
    }
}

/*
 * Builds well setups for the AQ, GT, CpG and SQA plug-ins, places them in 24-well runs, and checks
 * what survives a save to a run file and a load back. RunPyrograms feeds a run measurement by
 * measurement as an instrument would. The peak heights it draws come from Incorporations, Peak and
 * Methylated, so each analysis can be checked against known numbers. xUnit makes a new instance
 * for each test, so each test gets its own temporary folder, created in the constructor and
 * deleted in Dispose. The last test runs the example program with the console captured.
 */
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
using CpG_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using GT_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.GT.GT_1_0;
using SQA_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;

public class AnalysisPluginTests : IDisposable
{
    /// <summary>
    /// The "N" format gives the GUID without hyphens, so each instance has its own folder and a
    /// fixed file name inside it cannot collide between tests.
    /// </summary>
    private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "AnalysisPluginTests" + Guid.NewGuid().ToString("N"));
    private readonly PyroSmartBOFactory m_Factory = PyroSmartBOFactory.Instance();

    public AnalysisPluginTests() { Directory.CreateDirectory(m_Folder); }

    /// <summary>
    /// The recursive delete also removes the run files that SaveAndLoad and the example test write
    /// into the folder.
    /// </summary>
    public void Dispose() { Directory.Delete(m_Folder, true); }

    /// <summary>A well setup holding one analysis setup, as the exporter makes it (PSQDataExporter.AddSingleWellSetup).</summary>
    internal static IWellSetup Assay(string name, string dispensationOrder, IWellAnalysisSetup setup)
    {
        // The cast throws InvalidCastException if the factory ever returns another IWellSetup
        // implementation.
        WellSetupBO assay = (WellSetupBO)PyroSmartBOFactory.Instance().CreateWellSetup();
        assay.Name = name;
        // The well keeps its own order apart from the analysis setup's; callers pass the same
        // order to both.
        assay.DispensationOrder = dispensationOrder;
        assay.AddOrReplaceWellAnalysisSetup(setup);
        return assay;
    }

    /// <summary>The bases each dispensation of the order incorporates when it reads the sequence.</summary>
    internal static double[] Incorporations(string sequence, string order)
    {
        // Greedy reading: each dispensation takes the whole run of matching bases from the current
        // position, and a dispensation that does not match gives 0. For example, "TTACGG" read by
        // "TACG" gives T 2, A 1, C 1, G 2. Bases left after the order ends are never counted.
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
    /// Runs the wells' pyrograms into the run as an instrument does: a measurement every time unit, a
    /// dispensation (E, S, then each well's order) every 60 measurements, a peak of 10 units per
    /// base (heights[well][d] bases at dispensation d; an A peak 1/0.9 higher) rising over 2 measurements and decaying with
    /// a time constant of 6, on a baseline with a little noise.
    /// </summary>
    internal static void RunPyrograms(IRun run, int[] wells, string[] orders, double[][] heights)
    {
        // The run is started, then given dispensations and intensities one measurement at a time,
        // then finished with the number of measurements.
        run.Start("instrument", "1", "", SystemType.PririRaID);
        // E and S come before every order. The loop runs two intervals past the last dispensation
        // so the final peak can decay. With orders of 28 and 26 the length is 30, which gives 1920
        // measurements.
        int length = orders.Max(order => order.Length) + 2;
        for (int k = 0; k < 60 * (length + 2); k++)
        {
            for (int w = 0; w < wells.Length; w++)
            {
                // Dispensation d falls at measurement 60 * (d + 1). At k = 60, d is 0 (E); at 120
                // it is 1 (S); at 180 the order's first base is dispensed. For k below 60, d is -1
                // and nothing is added. A well with a shorter order stops getting dispensations
                // after its own length.
                int d = k / 60 - 1;
                if (k % 60 == 0 && d >= 0 && d < orders[w].Length + 2)
                    run.AddDispensation(("ES" + orders[w])[d], k, wells[w]);
            }
            // The list holds one null for each well of the run. Only the wells being run get a
            // value, so each entry of wells must be below run.NrWells.
            ArrayList intensities = new ArrayList(new object[run.NrWells]);
            for (int w = 0; w < wells.Length; w++)
            {
                // Every well gets the same baseline of 20 and the same small noise.
                double intensity = 20 + 0.05 * Math.Sin(1.7 * k);
                for (int d = 0; d < orders[w].Length + 2; d++)
                {
                    // j counts measurements from two after the dispensation. The peak is half high
                    // at j = 1 and full at j = 2, and after that it decays as exp(-(j - 2) / 6).
                    int j = k - (60 * (d + 1) + 2);
                    // E draws no peak and S draws a reagent peak of 3. Every later dispensation
                    // draws 10 units per base, so 2 T bases give 20 and 1 A base gives about 11.1.
                    double height = d == 1 ? 3 : d == 0 ? 0 : 10 * heights[w][d - 2] / (orders[w][d - 2] == 'A' ? 0.9 : 1);
                    if (j > 0)
                        intensity += height * (j < 2 ? j / 2.0 : Math.Exp(-(j - 2) / 6.0));
                }
                intensities[wells[w]] = intensity;
            }
            run.AddIntensities(intensities, k);
        }
        // The count given here equals the number of measurements the loop added.
        run.Finish((uint)(60 * (length + 2)));
    }

    /// <summary>The peak of a homopolymer of so many bases, in bases: a long one is a little lower.</summary>
    internal static double Peak(double bases)
    {
        // The cast truncates a fractional count. A run of more than 4 bases is outside the table
        // and throws. Two bases give 1.93, not 2.
        return new[] { 0, 1, 1.93, 2.79, 3.58 }[(int)bases];
    }

    /// <summary>
    /// The peaks (Peak) of the dispensations in a well of copies of the sequence whose CpG sites
    /// (Y) are C in the methylated share of the copies and T in the rest, site by site.
    /// </summary>
    internal static double[] Methylated(string s2a, string order, params double[] methylations)
    {
        double[] bases = new double[order.Length];
        // The sequence is split at each Y, so the number of methylations must match the number of
        // Y sites. An extra value throws at parts[site + 1]; with too few values, the text after
        // the last used Y is dropped.
        string[] parts = s2a.Split('Y');
        // Each bit of the combination chooses C (bit set) or T for one site. With methylations 0.2
        // and 0.8 the weights are T T 0.16, C T 0.04, T C 0.64 and C C 0.16, which add up to 1.
        for (int combination = 0; combination < 1 << methylations.Length; combination++)
        {
            double weight = 1;
            string sequence = parts[0];
            for (int site = 0; site < methylations.Length; site++)
            {
                bool methylated = (combination >> site & 1) == 1;
                weight *= methylated ? methylations[site] : 1 - methylations[site];
                sequence += (methylated ? "C" : "T") + parts[site + 1];
            }
            double[] incorporations = Incorporations(sequence, order);
            for (int d = 0; d < bases.Length; d++)
                bases[d] += weight * Peak(incorporations[d]);
        }
        return bases;
    }

    /// <summary>
    /// The original run is disposed here, so callers must go on with the returned run. Every call
    /// writes to the same path and overwrites the last file.
    /// </summary>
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
        AQ_1_0.IAQWellAnalysisSetup setup = AQ_1_0.Analysis.NewSetup("CTCAGCC/TGTTAG");
        setup.SetDispOrder("GCTCAGTCGT");
        IRun run = m_Factory.CreateRun(PlateFormats.Format_24Wells);
        run.SetWellSetup(Assay("aq", "GCTCAGTCGT", setup), 3);

        IRun loaded = SaveAndLoad(run);
        // The type is read back from the loaded file, not from the setup object passed in.
        Assert.Equal(AssayType.AQ, loaded.GetWellSetup(3).Type);
        AQ_1_0.IAQWellAnalysisSetup read = AQ_1_0.Analysis.GetWellAnalysisSetup(loaded, 3);
        Assert.Equal("CTCAGCC/TGTTAG", read.GetS2A());
        Assert.Equal("GCTCAGTCGT", read.GetDispOrder());
        Assert.True(read.Equal(setup, true));
        // Well 4 has no setup, so the lookup gives null rather than throwing.
        Assert.Null(AQ_1_0.Analysis.GetWellAnalysisSetup(loaded, 4));
        // A setup cannot be made without a sequence.
        Assert.Null(AQ_1_0.Analysis.NewSetup(null));
        loaded.Dispose();
    }

    [Fact]
    public void GTSetupSplitsItsSequenceByTheDispensationOrderAndTakesTheStartValues()
    {
        const string order = "TCAGCTATGCAG";
        GT_1_0.IGTWellAnalysisSetup setup = GT_1_0.Analysis.NewSetup("TTCAGC/TATGCAG");
        setup.SetDispOrder(order);
        Assert.Equal(1, setup.GetTotalNrPolymorphisms());
        Assert.Equal(new[] { "C", "T" }, setup.GetPolymorphismAlleles(0));
        Assert.Equal("Pos 1", setup.GetPolymorphismName(0));
        Assert.Equal(3, setup.GetNrRegions());
        // The C/T step begins at the order's fifth dispensation.
        Assert.Equal(new[] { 4 }, GT_1_0.Analysis.PolymorphismsWithinDispensationOrder("TTCAGC/TATGCAG", order));
        Assert.Equal(order.Length, setup.NormalizationPeaks.Length);
        Assert.Contains(true, setup.NormalizationPeaks);
        Assert.Equal(StringencyLevel.Standard, setup.StringencyLevel);
        Assert.Equal(StringencyValue.Normal, setup.GenotypeStringencyValue);
        // SetDispOrder leaves every parameter at its start value; the change below is what makes
        // them differ.
        Assert.True(GT_1_0.Analysis.HasTheParametersDefaultValues(setup));

        // A changed parameter is kept when the order changes; the leading peaks the orders share too.
        setup.APeakReductionFactor = 0.5m;
        // The peaks are taken before the order grows by two dispensations, so they can be compared
        // with the first order.Length peaks afterward.
        bool[] peaks = setup.NormalizationPeaks;
        setup.SetDispOrder(order + "TC");
        Assert.Equal(0.5m, setup.APeakReductionFactor);
        Assert.Equal(peaks, setup.NormalizationPeaks.Take(order.Length));

        IRun run = m_Factory.CreateRun(PlateFormats.Format_24Wells);
        // The well's order is the lengthened one, to match the setup's current order.
        run.SetWellSetup(Assay("gt", order + "TC", setup), 7);
        IRun loaded = SaveAndLoad(run);
        GT_1_0.IGTWellAnalysisSetup read = GT_1_0.Analysis.GetWellAnalysisSetup(loaded, 7);
        Assert.True(read.Equal(setup, true));
        Assert.Equal("TTCAGC/TATGCAG", read.GetS2A());
        // Without the orders, a setup over the shorter order still differs.
        GT_1_0.IGTWellAnalysisSetup shorter = GT_1_0.Analysis.NewSetup("TTCAGC/TATGCAG");
        shorter.SetDispOrder(order);
        Assert.False(read.Equal(shorter, false));
        loaded.Dispose();
    }

    [Fact]
    public void CpGSetupKeepsTheUsersValuesOverAnOrderChangeAndGoesBackToTheStartValues()
    {
        const string s2a = "GTTAGTAYGTTAGATGAGAYGGATTTAGTAG";
        // The generated order is used so that the setup's regions and controls line up with the
        // sequence.
        string order = CpG_1_0.Analysis.GenerateDispensationOrder(s2a);
        CpG_1_0.ICpGWellAnalysisSetup setup = CpG_1_0.Analysis.NewSetup(s2a);
        setup.SetDispOrder(order);
        Assert.Equal(new[] { 0, 1 }, setup.GetAnalyzePolymorphisms());
        Assert.Equal(PolymorphismType.AQ_SNP, setup.GetPolymorphismType(0));
        Assert.Equal(30m, setup.GetPolymorphismLowMethylationLimit(0));
        Assert.Equal(order.Length, setup.BisulfiteTreatmentControls.Length);
        Assert.True(CpG_1_0.Analysis.HasTheParametersDefaultValues(setup));
        // A setup fresh from NewSetup and SetDispOrder counts as unchanged.
        Assert.False(CpG_1_0.Analysis.HasTheWellAnalysisSetupChanged(setup, null, true));

        // A changed value stays over a new order, and the setup counts as changed until ToDefault.
        setup.APeakReductionFactor = 0.5m;
        setup.SetDispOrder(order + "TG");
        Assert.Equal(0.5m, setup.APeakReductionFactor);
        Assert.Equal(order.Length + 2, setup.NormalizationPeaks.Length);
        Assert.True(CpG_1_0.Analysis.HasTheWellAnalysisSetupChanged(setup, null, true));
        setup.ToDefault();
        // ToDefault resets the parameters but keeps the dispensation order.
        Assert.Equal(order + "TG", setup.GetDispOrder());
        Assert.False(CpG_1_0.Analysis.HasTheWellAnalysisSetupChanged(setup, null, true));
    }

    [Fact]
    public void SQAAndCpGWellsAreAnalysedAndTheirResultsReadBackFromTheRunFile()
    {
        const string sequence = "TTACGGATCAGCCTAAGTCCGATTTGCAACG";
        // TACG is repeated seven times, 28 dispensations for the 31-base sequence. The read can
        // stop short of the end, so the called sequence is only checked as a prefix.
        const string order = "TACGTACGTACGTACGTACGTACGTACG";
        const string cpgSequence = "GTTAGTAYGTTAGATGAGAYGGATTTAGTAG";
        string cpgOrder = CpG_1_0.Analysis.GenerateDispensationOrder(cpgSequence);
        Assert.True(CpG_1_0.Analysis.ValidateDispensationOrder(cpgSequence, cpgOrder));
        CpG_1_0.ICpGWellAnalysisSetup cpgSetup = CpG_1_0.Analysis.NewSetup(cpgSequence);
        cpgSetup.SetDispOrder(cpgOrder);
        IRun run = m_Factory.CreateRun(PlateFormats.Format_24Wells);
        run.SetWellSetup(Assay("sqa", order, SQA_1_0.Analysis.NewSetup(order)), 5);
        run.SetWellSetup(Assay("cpg", cpgOrder, cpgSetup), 6);
        // The SQA well's peaks as the sample database makes them (stubs/db): as high as their bases, an A
        // peak no higher than the others, fading 1 % per dispensation along the read.
        double[] sqaPeaks = Incorporations(sequence, order).Select((bases, d) => bases * Math.Pow(0.99, d) * (order[d] == 'A' ? 0.9 : 1)).ToArray();
        // RunPyrograms scales these values by 10 and raises A peaks by 1/0.9. The SQA A peaks
        // therefore end up at 10 per base, faded by 0.99 for each dispensation, while the CpG A
        // peaks stay 1/0.9 higher.
        RunPyrograms(run, new[] { 5, 6 }, new[] { order, cpgOrder }, new[] { sqaPeaks, Methylated(cpgSequence, cpgOrder, 0.2, 0.8) });

        Assert.True(SQA_1_0.Analysis.AnalyzeWellWithDefaultSetup(run, 5));
        Assert.True(CpG_1_0.Analysis.AnalyzeWellWithDefaultSetup(run, 6));
        IRun loaded = SaveAndLoad(run);
        SQA_1_0.ISQAWellAnalysisResult result = SQA_1_0.Analysis.GetLatestResult(loaded, 5);
        CpG_1_0.ICpGWellAnalysisResult cpg = CpG_1_0.Analysis.GetLatestResult(loaded, 6);

        string called = result.GetOriginalBaseCalledSequence();
        // Passing called as the message shows the sequence when the check fails.
        Assert.True(called.Length > 20 && sequence.StartsWith(called), called);
        Assert.Equal(called, result.GetCurrentBaseCalledSequence());
        // The classification covers the whole order, one whole number of bases for each
        // dispensation.
        Assert.Equal(Incorporations(sequence, order).Select(b => (int)b), result.GetOriginalClassification());
        Assert.Equal(called.Length, result.GetCurrentGoodBases() + result.GetCurrentUncertainBases() + result.GetCurrentFailedBases());
        Assert.Equal(Quality.Good, result.GetOverallQuality());
        Assert.False(result.IsEdited());
        // At 10 units per base, the amplitude the SQA analysis normalizes by comes out near 10.
        Assert.InRange(result.NormAmp, 9, 11);
        Assert.Equal(order.Length, result.GetNormalizedSignalValues().Length);
        Assert.Equal(order.Length, result.GetDropOffFunctions(1).Length);
        Assert.NotNull(((RunBO)loaded).GetSignalValues(5));
        Assert.False(SQA_1_0.Analysis.HasTheWellAnalysisSetupChanged(loaded, 5, true));

        // The two CpG sites with their methylation, quality and level against the normal range (30 to 70 %).
        Assert.Equal(new[] { 0, 1 }, cpg.GetIndexesForCpGpolymorphismsInDispensation());
        // The pyrogram was drawn with 20 % and 80 % methylation, and the results are checked as
        // percentages.
        Assert.InRange(cpg.GetPolymorphismMethylation(0).Value, 15m, 25m);
        Assert.InRange(cpg.GetPolymorphismMethylation(1).Value, 75m, 85m);
        Assert.Equal(new[] { MetyhlationLevelFlag.Low, MetyhlationLevelFlag.High }, cpg.GetMethylationLevels());
        Assert.Equal(new[] { Quality.Passed, Quality.Passed }, cpg.GetQualityiesForAllDispensatedCpGs());
        Assert.Equal(Quality.Passed, cpg.GetOverallQuality());
        // The mean of the two sites, 20 and 80, is 50.
        Assert.InRange(cpg.GetMeanCpGMethylation().Value, 45m, 55m);
        Assert.Equal(cpgOrder.Length, cpg.GetCompensatedTheoreticalPeakHeights().Length);
        Assert.Equal("CpG", cpg.Type);

        // An edit changes the current calls and quality only; the original ones stay.
        ((SQA_1_0.SQAWellAnalysisResult)result).SetCurrentBaseCalledSequence(called.Substring(0, 10));
        result.SetCurrentQuality(2, 3, 5, 2, 3, 5);
        Assert.True(result.IsBaseCalledSeqChanged() && result.IsQualityChanged() && result.IsEdited());
        Assert.Equal(called, result.GetOriginalBaseCalledSequence());
        Assert.Equal(Quality.FAILED, result.GetOverallQuality());
        // Only site 0 is edited. Its original quality stays Passed, but the overall quality
        // follows the edit.
        cpg.EditRegionQuality(0, Quality.Failed);
        Assert.True(cpg.IsEdited(0) && !cpg.IsEdited(1));
        Assert.Equal(Quality.Passed, cpg.GetOriginalQuality(0));
        Assert.Equal(Quality.Failed, cpg.GetOverallQuality());

        // A setup whose order does not start with the well's is not analysed.
        Assert.False(SQA_1_0.Analysis.AnalyzeWell(loaded, 5, SQA_1_0.Analysis.NewSetup("ACGT")));
        loaded.Dispose();
    }

    /// <summary>
    /// Console.Out is process-wide. The finally block puts it back even when Main throws or the
    /// exit code differs, so later tests do not write into this StringWriter.
    /// </summary>
    private static string RunExample(int exitCode, params string[] args)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Assert.Equal(exitCode, Examples.Analyze.Program.Main(args));
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void TheExampleAnalysesEachWellOfItsRunSavesTheRunAndMakesDispensationOrders()
    {
        string path = Path.Combine(m_Folder, "plate.pyrorun");
        // The example saves into the file it analyses, so it works on a copy of the sample run
        // next to the test binaries.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plate.pyrorun"), path);
        string output = RunExample(0, "analyze", path);
        // The example numbers the wells from A1, so wells 0 to 3 print as A1 to A4.
        Assert.Contains("A1 sqa (SQA): TTACGGATCAGCCTAAGTCCG (21 good", output);
        Assert.Contains("A2 aq (AQ): C 30.", output);
        Assert.Contains("A3 gt (Genotyping): C/T (Passed)", output);
        Assert.Contains("A4 cpg (CpG): Pos 1 19.", output);
        // Loading the file again shows that the example saved its results into the run.
        IRun saved = (IRun)m_Factory.Load(path);
        Assert.NotNull(SQA_1_0.Analysis.GetLatestResult(saved, 0));
        Assert.InRange(CpG_1_0.Analysis.GetLatestResult(saved, 3).GetPolymorphismMethylation(1).Value, 75m, 85m);
        saved.Dispose();

        // The order is the same one GenotypingTests expects for this SNP.
        Assert.Equal("GCAGACTATG (valid)", RunExample(0, "dispensation-order", "GT", "CAGC/TATGAC").Trim());
        // A sequence with no variable position gives exit code 1 and no order.
        Assert.StartsWith("no dispensation order", RunExample(1, "dispensation-order", "GT", "AAAA"));
    }
}

using System;
using System.IO;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Xunit;
using AQ_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;

public class AnalysisPluginTests : IDisposable
{
    private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "AnalysisPluginTests" + Guid.NewGuid().ToString("N"));
    private readonly PyroSmartBOFactory m_Factory = PyroSmartBOFactory.Instance();

    public AnalysisPluginTests() { Directory.CreateDirectory(m_Folder); }

    public void Dispose() { Directory.Delete(m_Folder, true); }

    /// <summary>A well setup holding one analysis setup, as the exporter makes it (010 AddSingleWellSetup).</summary>
    private static IWellSetup Assay(string name, string dispensationOrder, IWellAnalysisSetup setup)
    {
        WellSetupBO assay = (WellSetupBO)PyroSmartBOFactory.Instance().CreateWellSetup();
        assay.Name = name;
        assay.DispensationOrder = dispensationOrder;
        assay.AddOrReplaceWellAnalysisSetup(setup);
        return assay;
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
}

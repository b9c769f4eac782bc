/*
 * Tests run business objects through the factory. It covers creating, saving, loading, read-only
 * loading and copying runs with their change log, the rule that same-named well setups share a
 * dispensation order, loading documents of other kinds, and replacing and comparing a well's
 * current analysis setup. Each instance works in its own temporary folder, made in the constructor
 * and removed in Dispose. Element and NewAssay are internal static so that PyretFileTests builds
 * its assays the same way.
 */
using System;
using System.IO;
using System.Xml;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Xunit;

public class RunDocumentTests : IDisposable
{
    private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "RunDocumentTests" + Guid.NewGuid().ToString("N"));
    private readonly PyroSmartBOFactory m_Factory = PyroSmartBOFactory.Instance();

    public RunDocumentTests() { Directory.CreateDirectory(m_Folder); }

    public void Dispose() { Directory.Delete(m_Folder, true); }

    /// <summary>
    /// Parses the string into a new XmlDocument and returns its root element; LoadXml throws
    /// XmlException on malformed XML.
    /// </summary>
    internal static XmlElement Element(string xml)
    {
        XmlDocument document = new XmlDocument();
        document.LoadXml(xml);
        return document.DocumentElement;
    }

    internal static IWellSetup NewAssay(string name, string dispensationOrder, string analysisXml)
    {
        WellSetupBO assay = (WellSetupBO)PyroSmartBOFactory.Instance().CreateWellSetup();
        assay.Name = name;
        assay.DispensationOrder = dispensationOrder;
        // Type "SQA" with major 1 and minor 0 are the keys that later GetWellAnalysisSetup("SQA",
        // 1, 0) lookups use.
        assay.AddOrReplaceWellAnalysisSetup(new WellAnalysisSetup("SQA", 1, 0, "SQA_1_0", Element(analysisXml)));
        return assay;
    }

    [Fact]
    public void RunIsCreatedSavedLoadedAndCopiedWithItsChangeLog()
    {
        IRun run = m_Factory.CreateRun();
        // A new run is named "[Untitled]" and has 96 wells; adding an SQA assay sets the run's
        // Type to SQA.
        Assert.Equal("[Untitled]", run.Name);
        Assert.Equal(96, run.NrWells);
        Assert.True(run.SetWellSetup(NewAssay("assay", "ACGT", "<SQA xmlns='SQA_1_0'><Limit>5</Limit></SQA>"), 13));
        Assert.Equal(AssayType.SQA, ((RunBO)run).Type);

        string path = Path.Combine(m_Folder, "plate 7.pyrorun");
        // Saving to a path renames the run to the file name without extension, so "plate
        // 7.pyrorun" gives "plate 7", and leaves two change-log entries.
        m_Factory.Save(run, path);
        Assert.Equal("plate 7", run.Name);
        Assert.Equal(2, ((RunBO)run).GetChangeLog().Count);
        run.Dispose();

        IRun loaded = (IRun)m_Factory.Load(path);
        Assert.Equal("plate 7", loaded.Name);
        // Well 13 is the only active well after the round trip.
        Assert.Equal(new[] { 13 }, loaded.GetActiveWells());
        IWellSetup assay = loaded.GetWellSetup(13);
        Assert.Equal("ACGT", assay.DispensationOrder);
        // InnerText of the stored analysis element is the text of its Limit child, "5".
        Assert.Equal("5", assay.GetWellAnalysisSetup("SQA", 1, 0).ToXMLElement().InnerText);

        // The open document is copied through its XML, so the copy has no file and goes its own way.
        IRun copy = (IRun)m_Factory.Copy(path);
        Assert.Equal(string.Empty, copy.Source);
        copy.Note = "changed";
        Assert.NotEqual("changed", loaded.Note);

        // Saving the loaded run again adds a third entry, so the indexes run 0, 1, 2.
        m_Factory.Save(loaded, path);
        loaded.Dispose();
        RunBO reloaded = (RunBO)m_Factory.LoadReadOnly(path);
        CChangelog log = reloaded.GetChangeLog();
        Assert.Equal(3, log.Count);
        Assert.Equal(new[] { 0, 1, 2 }, new[] { log[0].Index, log[1].Index, log[2].Index });
        Assert.StartsWith("This message is automatically generated when saving records.", log[2].Description);

        // A read-only document can only be saved to another file.
        Assert.Throws<FileOperationException>(() => m_Factory.Save(reloaded));
        // Saving to another path works and renames the run after the new file.
        m_Factory.Save(reloaded, Path.Combine(m_Folder, "other.pyrorun"));
        Assert.Equal("other", reloaded.Name);
    }

    [Fact]
    public void WellSetupsOfOneNameMustShareTheirDispensationOrder()
    {
        IRun run = m_Factory.CreateRun(PlateFormats.Format_24Wells);
        Assert.True(run.SetWellSetup(NewAssay("assay", "ACGT", "<SQA xmlns='SQA_1_0'/>"), 0));
        // A second well with the same name fails if its order differs, even if that order is
        // empty.
        Assert.Throws<UniqueConstraintViolationException>(() => run.SetWellSetup(NewAssay("assay", "TGCA", "<SQA xmlns='SQA_1_0'/>"), 1));
        Assert.Throws<UniqueConstraintViolationException>(() => run.SetWellSetup(NewAssay("assay", "", "<SQA xmlns='SQA_1_0'/>"), 1));
        // The well being set is left out of the check, so its own setup can be replaced.
        Assert.True(run.SetWellSetup(NewAssay("assay", "TGCA", "<SQA xmlns='SQA_1_0'/>"), 0));
        Assert.Equal(new[] { 0 }, run.GetActiveWells());

        // Once started, the run rejects well setup changes with UnsupportedStateException.
        run.Start("instrument", "1", "ip", Sellezo.PyroSmart.Utils.Instrument.SystemType.Pyret);
        Assert.Throws<UnsupportedStateException>(() => run.SetWellSetup(NewAssay("other", "A", "<SQA xmlns='SQA_1_0'/>"), 2));
    }

    [Fact]
    public void DocumentsWithoutANameOfTheirOwnLoadAsWellAsNamedOnes()
    {
        // A run info document has no name, and is no IPyroSmart that the factory would refuse.
        PyroSmartDO runInfo = new PyroSmartDO();
        runInfo.RunInfo.Barcode = "123";
        string path = Path.Combine(m_Folder, "info.pyrorun");
        // The accessor saves a document that has only RunInfo filled in, and the factory loads it
        // as a RunInfoBO.
        Assert.True(new PyroSmartFA(runInfo).Save(path));
        Assert.IsType<RunInfoBO>(m_Factory.Load(path));

        IInstrumentSetup setup = m_Factory.CreateInstrumentSetup();
        path = Path.Combine(m_Folder, "instrument.pyrorun");
        // The saved instrument setup takes its name from the file; Copy returns an
        // InstrumentSetupBO.
        m_Factory.Save(setup, path);
        IPyroSmartBO loaded = m_Factory.Copy(path);
        Assert.IsType<InstrumentSetupBO>(loaded);
        Assert.Equal("instrument", ((IPyroSmart)loaded).Name);
        // Loading a path with no file gives null rather than an exception.
        Assert.Null(m_Factory.Load(Path.Combine(m_Folder, "missing.pyrorun")));
    }

    [Fact]
    public void CurrentAnalysisSetupOfAWellIsReplacedAndComparedWithItsWellSetup()
    {
        string stored = "<SQA xmlns='SQA_1_0'><A>1</A><B>2</B></SQA>";
        IRun run = m_Factory.CreateRun(PlateFormats.Format_24Wells);
        run.SetWellSetup(NewAssay("assay", "ACGT", stored), 4);
        RunBO runBO = (RunBO)run;
        string note = "x";
        // If no setup exists the left side becomes "none" and the assertion fails, so this asserts
        // both that the setup exists and that its note is empty.
        Assert.Equal(string.Empty, run.GetWellAnalysisSetup(4, "SQA", 1, 0, ref note) == null ? "none" : note);
        // No current setup has been set yet, so the well's own setup counts as unchanged.
        Assert.False(runBO.HasTheWellAnalysisSetupChanged(4, "SQA", 1, 0));

        // Same content in another order, with a comment, whitespace and another prefix: unchanged.
        run.SetCurrentWellAnalysisSetup(new WellAnalysisSetup("SQA", 1, 0, "SQA_1_0", Element("<s:SQA xmlns:s='SQA_1_0'>\n <!-- c --> <s:B>2</s:B> <s:A>1</s:A></s:SQA>")), 4, "edited");
        // The comparison ignores element order, comments, whitespace and namespace prefix.
        Assert.False(runBO.HasTheWellAnalysisSetupChanged(4, "SQA", 1, 0));
        // Changing B from 2 to 3 is a real difference.
        run.SetCurrentWellAnalysisSetup(new WellAnalysisSetup("SQA", 1, 0, "SQA_1_0", Element("<SQA xmlns='SQA_1_0'><A>1</A><B>3</B></SQA>")), 4, "changed");
        Assert.True(runBO.HasTheWellAnalysisSetupChanged(4, "SQA", 1, 0));

        // The current setup of a type and version is replaced, not added after the old one.
        IWellAnalysisSetup current = run.GetWellAnalysisSetup(4, "SQA", 1, 0, ref note);
        Assert.Equal("changed", note);
        // InnerText joins the texts of A and B, so "13" shows that the "changed" setup replaced
        // the "edited" one.
        Assert.Equal("13", current.ToXMLElement().InnerText);
        // Well 5 has no well setup, so the lookup gives null.
        Assert.Null(run.GetWellAnalysisSetup(5, "SQA", 1, 0, ref note));
    }
}

/*
 * Tests the data layer directly on document objects. It covers writing a run through the file
 * accessor and reading it back with the schema-checking loader, rejecting files with attributes
 * the schema lacks, read-only loading and XML copies, moving wells from a 96-well to a 24-well
 * layout, and keeping E and S dispensations apart from the nucleotide ones. NewRun builds a run
 * whose two wells share one assay; that assay's analysis setup is the XML that ToElement
 * serializes from an analysis object. Each instance uses its own temporary folder, removed in
 * Dispose.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Sellezo.PyroSmart.DataLayer.Analysis.GT_1_0;
using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.DataLayer.Services;
using Sellezo.PyroSmart.Utils;
using Xunit;
using CpG = Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0;

public class RunFileTests : IDisposable
{
    private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "RunFileTests" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// A fixed local time lets the change-log and creation dates be compared for equality after
    /// loading.
    /// </summary>
    private static readonly DateTime Created = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Local);

    public RunFileTests() { Directory.CreateDirectory(m_Folder); }

    public void Dispose() { Directory.Delete(m_Folder, true); }

    private static XmlElement ToElement<T>(T analysis)
    {
        XmlDocument document = new XmlDocument();
        // The serializer writes straight into the empty document through the navigator's
        // AppendChild writer. The writer is disposed before DocumentElement is read, so the
        // written content is in the document by then.
        using (XmlWriter writer = document.CreateNavigator().AppendChild())
            new XmlSerializer(typeof(T)).Serialize(writer, analysis);
        return document.DocumentElement;
    }

    private static PyroSmartDO NewRun(XmlElement analysisSetup, string type)
    {
        PyroSmartDO run = new PyroSmartDO();
        // All four version parts are checked together after loading.
        run.Major = 1; run.Minor = 2; run.Build = 3; run.Revision = 4;
        run.Changelog.Add(new CChange { Index = 0, ChangedBy = "tester", ChangedDate = Created, Description = "created" });
        run.Run.Name = "run 1";
        run.Run.Type = type;
        run.Run.CreatedDate = Created;
        // Three rows of eight columns: B2 is 1*8+1 = 9, which matches active wells {0, 9} after
        // loading.
        run.Run.PlateLayout.PlateLayout_24Wells.Columns = 8;
        run.Run.PlateLayout.PlateLayout_24Wells.Rows = 3;

        PyroSmartDO assay = new PyroSmartDO();
        assay.WellSetup.Name = "assay";
        assay.WellSetup.Type = type;
        assay.WellSetup.DispensationOrder = "ACGT";
        assay.WellSetup.CreatedDate = Created;
        // Add returns the item it added, so the setup is filled in after it is already in the
        // collection.
        CWellAnalysisSetup setup = assay.WellSetup.WellAnalysisSetups.WellAnalysisSetupCollection.Add(new CWellAnalysisSetup());
        setup.Type = type; setup.Major = 1; setup.Minor = 0; setup.Note = "setup note";
        setup.AnyElement = analysisSetup;
        // The same assay document is added under A1 and under B2.
        RunSetupServices.AddWellSetup(ref run, assay, "A1");
        RunSetupServices.AddWellSetup(ref run, assay, "B2");
        return run;
    }

    private static GTAnalysis NewGTSetup()
    {
        GTAnalysis gt = new GTAnalysis();
        gt.GT_1_0.Note = "gt note";
        gt.GT_1_0.S2A.Pattern = "AC[G/T]T";
        gt.GT_1_0.Parameters.StringencyLevel.Level = STStringencyLevel.Custom;
        return gt;
    }

    [Fact]
    public void SavedRunLoadsBackThroughTheLoaderWithTheSameValues()
    {
        string path = Path.Combine(m_Folder, "run.pyrorun");
        PyroSmartFA fa = new PyroSmartFA(NewRun(ToElement(NewGTSetup()), "GT"));
        Assert.True(fa.Save(path));

        PyroSmartDOLoader loader = new PyroSmartDOLoader();
        PyroSmartDO loaded;
        using (FileStream stream = File.OpenRead(path))
            loaded = loader.XmlDeserialize(stream);

        // IsValidXml and ValidationError report the schema check that XmlDeserialize ran; the
        // error text is the assertion message.
        Assert.True(loader.IsValidXml, loader.ValidationError);
        Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { loaded.Major, loaded.Minor, loaded.Build, loaded.Revision });
        Assert.Equal(1, loaded.Changelog.Count);
        Assert.Equal("created", loaded.Changelog[0].Description);
        Assert.Equal(Created, loaded.Changelog[0].ChangedDate);
        Assert.Equal("run 1", loaded.Run.Name);
        Assert.Equal(Created, loaded.Run.CreatedDate);
        // The active wells are read against the 24-well format, so B2 gives 9.
        Assert.Equal(new[] { 0, 9 }, RunSetupServices.GetActiveWells(loaded.Run.RunSetup, PlateFormats.Format_24Wells));

        // Pulls the B2 well setup out of the run as a document of its own.
        CWellSetup wellSetup = PyroSmartDOServices.CreatePyroSmartDOWellSetup(loaded.Run, "B2").WellSetup;
        Assert.Equal("ACGT", wellSetup.DispensationOrder);
        CWellAnalysisSetup setup = wellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[0];
        Assert.Equal(new object[] { "GT", 1, 0, "setup note" }, new object[] { setup.Type, setup.Major, setup.Minor, setup.Note });
        // The analysis element is turned back into a GTAnalysis through an XmlNodeReader; pattern
        // and stringency survive the round trip.
        GTAnalysis gt = (GTAnalysis)new XmlSerializer(typeof(GTAnalysis)).Deserialize(new XmlNodeReader(setup.AnyElement));
        Assert.Equal("AC[G/T]T", gt.GT_1_0.S2A.Pattern);
        Assert.Equal(STStringencyLevel.Custom, gt.GT_1_0.Parameters.StringencyLevel.Level);

        PyroSmartFA reloaded = new PyroSmartFA();
        Assert.True(reloaded.Load(path));
        // Loading through the accessor classifies the document as a Run; Close releases it so the
        // same file can be rewritten later.
        Assert.Equal(PyroSmartDOServices.PyroSmartDOType.Run, reloaded.PyroSmartDOType);
        reloaded.Close();
    }

    [Fact]
    public void FileThatBreaksTheSchemaLoadsAsNoDocument()
    {
        // The CpG object is filled with regions, polymorphisms, alleles and warnings, so its
        // serialized block has a Regions element for the broken variant below.
        CpG.CpGAnalysis cpg = new CpG.CpGAnalysis();
        cpg.CpG_1_0.Regions.OverallQuality = CpG.STResultQuality.Passed;
        CpG.CVariableRegion region = cpg.CpG_1_0.Regions.VariableRegionCollection.Add(new CpG.CVariableRegion());
        CpG.CPolymorphismResult site = region.PolymorphismCollection.Add(new CpG.CPolymorphismResult());
        site.Type = CpG.STPolymorphismType.CpG;
        site.Add(new CpG.CAlleleResult()).Frequency = 0.25m;
        region.Warnings.WarningCollection.Add(new CpG.CWarning()).Type = CpG.STWarningType.Info;
        CpG.CPolymorphismSetup setup = cpg.CpG_1_0.S2A.PolymorphismCollection.Add(new CpG.CPolymorphismSetup());
        setup.Add(new CpG.CAlleleSetup()).MinNormalValue = 0.1m;
        cpg.CpG_1_0.Parameters.StringencyLevel.Level = CpG.STStringencyLevel.Custom;
        string path = Path.Combine(m_Folder, "run.pyrorun");
        Assert.True(new PyroSmartFA(NewRun(ToElement(cpg), "CpG")).Save(path));
        string valid = File.ReadAllText(path);
        PyroSmartFA fa = new PyroSmartFA();
        Assert.True(fa.Load(path));
        fa.Close();

        // An attribute the schema does not have, which the serializer alone would skip: on the
        // run, and inside the CpG block, which is checked against CpG_1_0.xsd.
        string brokenCpG = valid.Replace("<Regions ", "<Regions Colour=\"red\" ");
        foreach (string broken in new[] { valid.Replace("<Run ", "<Run Colour=\"red\" "), brokenCpG })
        {
            // Confirms that each replacement found its target, so the failures below come from the
            // added attribute.
            Assert.NotEqual(valid, broken);
            PyroSmartDOLoader loader = new PyroSmartDOLoader();
            using (MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(broken)))
                Assert.Null(loader.XmlDeserialize(stream));
            Assert.False(loader.IsValidXml);
            Assert.Contains("Colour", loader.ValidationError);
        }

        // The GT schema is not loaded, so a GT block is not checked.
        File.WriteAllText(path, brokenCpG.Replace("CpG_1_0", "GT_1_0"));
        // After the namespace is renamed to GT_1_0 the same stray Regions attribute loads, while a
        // stray Run attribute still fails. The accessor is reused after Close and then reports
        // NotPyroSmartDO.
        Assert.True(fa.Load(path));
        fa.Close();
        File.WriteAllText(path, valid.Replace("<Run ", "<Run Colour=\"red\" "));
        Assert.False(fa.Load(path));
        Assert.Equal(PyroSmartDOServices.PyroSmartDOType.NotPyroSmartDO, fa.PyroSmartDOType);
        fa.Close();
    }

    [Fact]
    public void ReadOnlyDocumentSavesOnlyToAnotherFileAndCopiesThroughXml()
    {
        string path = Path.Combine(m_Folder, "run.pyrorun");
        Assert.True(new PyroSmartFA(NewRun(ToElement(NewGTSetup()), "GT")).Save(path));

        PyroSmartFA fa = new PyroSmartFA();
        Assert.True(fa.LoadReadOnly(path));
        // A read-only document throws on Save(), returns false when saved to its own path, and
        // succeeds with another path.
        Assert.Throws<Sellezo.PyroSmart.Exceptions.FileOperationException>(() => fa.Save());
        Assert.False(fa.Save(path));
        string copyPath = Path.Combine(m_Folder, "copy.pyrorun");
        Assert.True(fa.Save(copyPath));
        // Saving elsewhere switches FilePath to the copy and clears IsReadOnly.
        Assert.Equal(copyPath, fa.FilePath);
        Assert.False(fa.IsReadOnly);

        PyroSmartFA copy = new PyroSmartFA();
        // Copying goes through the serialized XML string, so the copy has the same run but an
        // empty FilePath.
        copy.XMLDeserialize(fa.XMLSerialize());
        Assert.Equal(PyroSmartDOServices.PyroSmartDOType.Run, copy.PyroSmartDOType);
        Assert.Equal("run 1", copy.PyroSmartDO.Run.Name);
        Assert.Equal(string.Empty, copy.FilePath);
    }

    [Fact]
    public void SplittingWellsRenamesEachKeptWellOnceAndDropsTheOthers()
    {
        // 96-well A9 (well 8) becomes 24-well B1 (well 8) while 96-well B1 (well 12) becomes B5.
        PyroSmartDO run = new PyroSmartDO();
        // Each well gets its own assay, named after the well, and one A dispensation at moment 10.
        foreach (string well in new[] { "A9", "B1", "H12" })
        {
            PyroSmartDO assay = new PyroSmartDO();
            assay.WellSetup.Name = well;
            RunSetupServices.AddWellSetup(ref run, assay, well);
            CRunData runData = run.Run.RunData;
            RunDataServices.AddDispensation(ref runData, 10, 'A', well);
        }
        int[] kept = new int[24], removed = new int[72];
        // Keeps indexes 0 to 23 and removes 24 to 95, 72 in all.
        for (int i = 0; i < 96; i++) { if (i < 24) kept[i] = i; else removed[i - 24] = i; }
        CRun dataRun = run.Run;
        // A9 (8) lands on 24-well B1 (8) and B1 (12) on B5 (12), while H12 (95) is removed along
        // with its dispensation.
        RunServices.RemoveWellsAndMoveRemainingWells(ref dataRun, kept, removed, PlateFormats.Format_96Wells, PlateFormats.Format_24Wells);

        Assert.Equal(new[] { 8, 12 }, RunSetupServices.GetActiveWells(dataRun.RunSetup, PlateFormats.Format_24Wells));
        Assert.Equal("A9", PyroSmartDOServices.CreatePyroSmartDOWellSetup(dataRun, "B1").WellSetup.Name);
        Assert.Equal("B1", PyroSmartDOServices.CreatePyroSmartDOWellSetup(dataRun, "B5").WellSetup.Name);
        // The dispensation moved with its well from B1 to B5.
        Assert.Equal(new[] { 'A' }, RunDataServices.GetDispensationOrder(dataRun.RunData, "B5"));
        Assert.Empty(RunDataServices.GetDispensationOrder(dataRun.RunData, "H12"));
    }

    [Fact]
    public void EnzymeAndSubstrateStayApartFromTheNucleotideDispensations()
    {
        CRunData runData = new CRunData();
        foreach (char substance in "ESACGT")
            RunDataServices.AddDispensation(ref runData, 100 * ("ESACGT".IndexOf(substance) + 1), substance, "A1");
        // A substance outside E, S, A, C, G and T is refused with AddRunDataException.
        Assert.Throws<Sellezo.PyroSmart.DataLayer.Exceptions.AddRunDataException>(() => RunDataServices.AddDispensation(ref runData, 700, 'N', "A1"));

        // The order and moments hold only the nucleotides; E and S each have their own moment.
        Assert.Equal("ACGT".ToCharArray(), RunDataServices.GetDispensationOrder(runData, "A1"));
        Assert.Equal(new long[] { 300, 400, 500, 600 }, RunDataServices.GetDispensationMoments(runData, "A1"));
        Assert.Equal(100, RunDataServices.GetEDispensationMoment(runData, "A1"));
        Assert.Equal(200, RunDataServices.GetSDispensationMoment(runData, "A1"));

        // Dispensations after the last picture are dropped.
        RunDataServices.RemoveDispensations(ref runData, 400);
        // A at 300 and C at 400 remain, so a dispensation at exactly the limit is kept, while G
        // and T are dropped.
        Assert.Equal("AC".ToCharArray(), RunDataServices.GetDispensationOrder(runData, "A1"));
        // A well with no dispensations gives a null S moment rather than an exception.
        Assert.Null(RunDataServices.GetSDispensationMoment(runData, "B1"));
    }
}

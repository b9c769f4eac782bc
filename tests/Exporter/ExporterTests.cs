/*
 * Checks the run exporter against the sample run database, with all queries going through
 * PSQDataExporter's static connection, which the constructor opens. The folder test walks both
 * root folders the way the program's tree does and compares the sorted run paths. The conversion
 * tests export a run, save it to a temporary file, load it back and check its wells, setups, data
 * and instrument values. The last test adds a second area of interest to one assay for the
 * duration of an export and removes it in a finally block, so the other tests see the database
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.OracleClient;
using System.IO;
using DataExporter;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Xunit;

/// <summary>
/// The exporter against the sample run database (stubs/db, made by setup.sh): one class, since all
/// queries share PSQDataExporter's one connection.
/// </summary>
public class ExporterTests
{
    public ExporterTests()
    {
        // As PSQDataExporter.OpenDBConnection does, without its wait cursor (no display here).
        PSQDataExporter.DBConnection.ConnectionString = "User Id=sample_user;Password=PASSWORD_PLACEHOLDER;Data Source=localhost/orcl";
        PSQDataExporter.DBConnection.Open();
    }

    /// <summary>The runs under folder as the program's tree shows them (MainForm.treeView1_BeforeExpand).</summary>
    private static void AddRuns(PlateRunDA plateRunDA, PyroGuid folder, string path, List<string> runs)
    {
        // Runs of this folder are added before its subfolders are walked, each named by the folder
        // path plus the run name.
        foreach (NameIdDS.NameIdRow run in plateRunDA.GetAllAnalysedPlateRuns(folder).NameId)
            runs.Add(path + "/" + run.NAME);
        foreach (NameIdDS.NameIdRow child in plateRunDA.GetCaseBookChildrens(folder).NameId)
        {
            PyroGuid id = new PyroGuid(child.ID);
            // A child is descended into only when HasCaseBookChildren reports true for it;
            // otherwise none of its runs are collected.
            if (plateRunDA.HasCaseBookChildren(id))
                AddRuns(plateRunDA, id, path + "/" + child.NAME, runs);
        }
    }

    [Fact]
    public void FolderTreeHoldsTheAnalysedRunsOfBothRoots()
    {
        PlateRunDA plateRunDA = new PlateRunDA();
        List<string> runs = new List<string>();
        AddRuns(plateRunDA, plateRunDA.GetSNPRootCaseBook(), "SNP Runs", runs);
        AddRuns(plateRunDA, plateRunDA.GetSQARootCaseBook(), "SQA Runs", runs);
        // An ordinal sort compares character codes, so the order matches the expected array
        // whatever the current culture.
        runs.Sort(StringComparer.Ordinal);
        // GT 2011-05-13 is not analysed (STATUS_TEMP 2, no timestamps).
        Assert.Equal(new[] { "SNP Runs/2011-05/CpG 2011-05-10", "SNP Runs/2011-05/GT 2011-05-11", "SNP Runs/AQ 2011-05-12",
            "SQA Runs/2011-06/SQA 2011-06-01", "SQA Runs/2011-06/SQA 2011/06/02" }, runs);
    }

    /// <summary>
    /// A run of the SNP folder (AssayType.None) gets the analysis setups its plate run type names, a
    /// run of the SQA folder SQA setups; an SNP Multiplex entry (GT run, well 12) is left out.
    /// </summary>
    [Theory]
    [InlineData("CpG 2011-05-10", AssayType.None, "CpG", new[] { 0, 1, 2 }, "CpG_Promoter1", 14, "2011-05-10 09:12")]
    [InlineData("GT 2011-05-11", AssayType.None, "GT", new[] { 0, 1, 2 }, "GT_SNP1", 8, "2011-05-11 13:30")]
    [InlineData("AQ 2011-05-12", AssayType.None, "AQ", new[] { 5, 17 }, "AQ_SNP2", 8, "2011-05-12 10:45")]
    [InlineData("SQA 2011-06-01", AssayType.SQA, "SQA", new[] { 0, 95 }, "SQA_Seq1", 24, "2011-06-01 11:00")]
    public void ConvertedRunIsSavedAndLoadsBackWithItsWellsAndSetups(string plateId, AssayType folder, string type, int[] wells,
        string assay, int dispensations, string started)
    {
        string path = Path.Combine(Path.GetTempPath(), plateId + ".pyrorun");
        // MultiplexEntries is static and a previous case may have set it, so it is reset before
        // each export; the check below expects only the GT run to set it.
        PSQDataExporter.MultiplexEntries = false;
        IRunDataExporter converted = new PSQDataExporter().CreateRun(plateId, folder);
        // Save reports success as a bool, so a failed write fails the test here rather than at
        // Load.
        Assert.True(converted.Save(path));
        converted.Dispose();
        // The run is checked as read back from the file, and the file is deleted before any
        // assertion so a failure leaves nothing behind.
        RunBO run = (RunBO)PyroSmartBOFactory.Instance().Load(path);
        File.Delete(path);

        Assert.Equal(type == "GT", PSQDataExporter.MultiplexEntries);
        Assert.Equal(wells, run.GetActiveWells());
        foreach (int well in wells)
        {
            IWellSetup wellSetup = run.GetWellSetup(well);
            Assert.Equal(assay, wellSetup.Name);
            Assert.Equal(type, wellSetup.GetWellAnalysisSetup(0).Type);
            IWellData data = run.GetWellData(well);
            Assert.Equal(dispensations, data.GetDispensationOrder().Length);
            // Every intensity must have a matching timestamp.
            Assert.Equal(data.GetIntensityTimestamps().Length, data.GetInstensities().Length);
            Assert.False(double.IsNaN(data.GetInstensities()[0]));
        }
        Assert.Equal(RunState.Analyzed, run.State);
        Assert.Equal(DateTime.Parse(started), run.StartDate);
        Assert.StartsWith("Converted from the run database by Data Converter", run.Note);
        Assert.Equal(new[] { "RK-0457", "Lab 2 instrument", "96-1123", "10.0.0.21" },
            new[] { run.ReagentID, run.InstrumentName, run.SerialNumber, run.IPNumber });
        IInstrumentSetup instrument = run.GetInstrumentSetup();
        // Boxed values are compared with Equals, so the literal types must match the property
        // types: decimal 28, int 20, float 9. ESFlag is expected true for every run type except
        // SQA.
        Assert.Equal(new object[] { 28.0m, 20, 9.0f, type != "SQA" },
            new object[] { instrument.BlockTemperature, instrument.CycleTime, instrument.SubstratePulseTime, instrument.ESFlag });
    }

    private static void Execute(string sql, byte[] area)
    {
        // The area parameter is always bound, and entry only when the text uses it, so the DELETE
        // statements bind one parameter.
        OracleCommand command = new OracleCommand(sql, PSQDataExporter.DBConnection);
        command.Parameters.AddWithValue("area", area);
        if (sql.Contains(":entry"))
            command.Parameters.AddWithValue("entry", "AQ_SNP2");
        // The reader is closed at once; the statements are run only for their effect on the data.
        command.ExecuteReader().Close();
    }

    /// <summary>An assay with two areas of interest gives the run-data query two rows per well.</summary>
    [Fact]
    public void WellsOfAnAssayWithTwoAreasOfInterestGetTheirDispensationsOnce()
    {
        // A fresh Guid is the new area id, so the deletes below match only the rows this test
        // adds.
        byte[] area = Guid.NewGuid().ToByteArray();
        // Copies the item and index range of each existing area of AQ_SNP2 under the new id.
        Execute("INSERT INTO AREA_OF_INTEREST SELECT :area, AI.PYRO_ITEM_ID, AI.LOW_INDEX, AI.HIGH_INDEX " +
            "FROM AREA_OF_INTEREST AI, ENTRY_S2A S2A, ENTRY E WHERE E.ID = :entry AND S2A.ENTRY_ID = E.ENTRY_ID " +
            "AND AI.AREA_OF_INTEREST_ID = S2A.AREA_OF_INTEREST_ID", area);
        // Links the entry to the new area, which gives the run-data query a second row per well.
        Execute("INSERT INTO ENTRY_S2A SELECT E.ENTRY_ID, :area FROM ENTRY E WHERE E.ID = :entry", area);
        try
        {
            string path = Path.Combine(Path.GetTempPath(), "AQ two areas.pyrorun");
            IRunDataExporter converted = new PSQDataExporter().CreateRun("AQ 2011-05-12", AssayType.None);
            Assert.True(converted.Save(path));
            converted.Dispose();
            RunBO run = (RunBO)PyroSmartBOFactory.Instance().Load(path);
            File.Delete(path);
            Assert.Equal(new[] { 5, 17 }, run.GetActiveWells());
            foreach (int well in run.GetActiveWells())
                Assert.Equal("CTCAGTGA", new string(run.GetDispensationOrder(well)));
        }
        finally
        {
            // The link is removed before the area, the reverse of the insert order.
            Execute("DELETE FROM ENTRY_S2A WHERE AREA_OF_INTEREST_ID = :area", area);
            Execute("DELETE FROM AREA_OF_INTEREST WHERE AREA_OF_INTEREST_ID = :area", area);
        }
    }
}

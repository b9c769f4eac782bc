using System.Collections.Generic;
using DataExporter;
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
        foreach (NameIdDS.NameIdRow run in plateRunDA.GetAllAnalysedPlateRuns(folder).NameId)
            runs.Add(path + "/" + run.NAME);
        foreach (NameIdDS.NameIdRow child in plateRunDA.GetCaseBookChildrens(folder).NameId)
        {
            PyroGuid id = new PyroGuid(child.ID);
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
        runs.Sort();
        // GT 2011-05-13 is not analysed (STATUS_TEMP 2, no timestamps).
        Assert.Equal(new[] { "SNP Runs/2011-05/CpG 2011-05-10", "SNP Runs/2011-05/GT 2011-05-11", "SNP Runs/AQ 2011-05-12",
            "SQA Runs/2011-06/SQA 2011-06-01" }, runs);
    }
}

/*
 * Exercises the Pyret text exchange. A 24-well run with a Pyret instrument setup is exported to a
 * run instruction, a tab-separated instrument log is imported back into that run, and a saved
 * 96-well run is split into 24-well parts. Each test instance gets its own temporary folder, made
 * in the constructor and deleted with its contents in Dispose, which xUnit calls after every test.
 * NewPyretRun combines NewInstrument with assays from RunDocumentTests.NewAssay, and Ccd writes
 * the picture lines that the import turns into intensities.
 */
using System;
using System.IO;
using System.Linq;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.DataLayer.Services;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.Instrument;
using Xunit;

public class PyretFileTests : IDisposable
{
    /// <summary>
    /// The Guid in "N" form has no dashes, so each instance gets a distinct folder and parallel
    /// tests never share files.
    /// </summary>
    private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "PyretFileTests" + Guid.NewGuid().ToString("N"));
    private readonly PyroSmartBOFactory m_Factory = PyroSmartBOFactory.Instance();

    public PyretFileTests() { Directory.CreateDirectory(m_Folder); }

    public void Dispose() { Directory.Delete(m_Folder, true); }

    private static InstrumentSetupBO NewInstrument(SystemType type)
    {
        PyroSmartDO document = new PyroSmartDO();
        CInstrumentSetup setup = document.InstrumentSetup;
        InstrumentSetupServices.SetDataToInstrumentSetup(ref setup, type, "instrument", "tester", "");
        InstrumentSetupBO instrument = new InstrumentSetupBO(new PyroSmartFA(document));
        // These values come back in the exported instruction: 28.5 as "BlockTemperature 28.5" and
        // 12.5 as "PulseTime 12.5".
        instrument.BlockTemperature = 28.5m;
        instrument.ESFlag = true;
        instrument.NucleotidePulseTime = 12.5f;
        return instrument;
    }

    /// <summary>A 24-well run for a Pyret instrument, with assays in A1 and B2 (wells 0 and 9).</summary>
    private IRun NewPyretRun()
    {
        IRun run = m_Factory.CreateRun(PlateFormats.Format_24Wells);
        run.Name = "plate1";
        // The 24-well layout has eight columns, so index 0 is A1 and B2 is 1*8+1 = 9; the "Well
        // A1"/"Well B2" lines and GetInstensities(9) depend on this.
        run.SetWellSetup(RunDocumentTests.NewAssay("one", "ACGT", "<SQA xmlns='SQA_1_0'/>"), 0);
        run.SetWellSetup(RunDocumentTests.NewAssay("two", "TGCA", "<SQA xmlns='SQA_1_0'/>"), 9);
        // SetInstrumentSetup reports success; the export and import expectations below hold only
        // with a Pyret setup in place.
        Assert.True(run.SetInstrumentSetup(NewInstrument(SystemType.Pyret)));
        return run;
    }

    /// <summary>
    /// Builds one picture line: the tick, the tag CCD, then count values "n.5" joined by
    /// semicolons, with n running from offset to offset+count-1. For example, Ccd(300, 24, 100)
    /// gives "300\tCCD\t100.5;...;123.5".
    /// </summary>
    private static string Ccd(int tick, int count, int offset)
    {
        return tick + "\tCCD\t" + string.Join(";", Enumerable.Range(0, count).Select(well => (well + offset) + ".5"));
    }

    [Fact]
    public void RunInstructionExportsAndTheInstrumentLogImports()
    {
        IRun run = NewPyretRun();
        string instruction = Path.Combine(m_Folder, "plate1.run");
        new PyretImportExport(true).Export(instruction, run);
        string[] lines = File.ReadAllLines(instruction);
        Assert.Equal("Version 0.3", lines[0]);
        Assert.Contains("Instrument Pyret", lines);
        Assert.Contains("BlockTemperature 28.5", lines);
        Assert.Contains("PulseTime 12.5", lines);
        // Only the assay wells' lines are kept. Their order shows that every well's "e" line comes
        // before the "s" lines, which come before the lower-cased dispensation orders, so ACGT
        // becomes acgt.
        Assert.Equal(new[] { "Well A1 e", "Well B2 e", "Well A1 s", "Well B2 s", "Well A1 acgt", "Well B2 tgca" },
            lines.Where(line => line.StartsWith("Well A1") || line.StartsWith("Well B2")).ToArray());
        Assert.Equal("run", lines.Last());

        string log = Path.Combine(m_Folder, "plate1.dat");
        // The log has picture lines, environment readings, per-well "Disp" lines with a lower-case
        // base, and Information/Fatal event lines whose last field uses underscores.
        File.WriteAllLines(log, new[]
        {
            "pyret /home/pyret/tmp/plate1.run started",
            Ccd(100, 24, 0),
            "150\tMixer\t1200", "150\tHeater\t28.4", "150\tCooler\t10", "150\tModule\t22", "150\tChamber\t35", "150\tPress\t400",
            "200\tDisp\tA1 a", "200\tDisp\tB2 t", "250\tDisp\tB2 g",
            "300\tInformation\tLid\t0\tLid_closed",
            "300\tFatal\tRecovery\t0\tPump_recovered",
            Ccd(300, 24, 100),
            Ccd(400, 23, 200),
        });
        new PyretImportExport(true).Import(run, log);

        RunBO data = (RunBO)run;
        Assert.Equal(RunState.Finished, run.State);
        Assert.Equal(SystemType.Pyret, run.InstrumentType);
        // The picture at tick 400 has only 23 values for a 24-well plate and does not appear among
        // the timestamps.
        Assert.Equal(new long[] { 100, 300 }, data.GetIntensityTimestamps());
        // Well 9 takes the tenth value of each kept picture: 9 + 0.5 from offset 0, then 109.5
        // from offset 100.
        Assert.Equal(new[] { 9.5m, 109.5m }, data.GetInstensities(9));
        // Dispensations are kept per well and read back upper-cased: B2 got t at 200 and g at 250,
        // and A1 only its a.
        Assert.Equal("TG", new string(data.GetDispensationOrder(9)));
        Assert.Equal(new long[] { 200, 250 }, data.GetDispensationMoments(9));
        Assert.Equal("A", new string(data.GetDispensationOrder(0)));
        // Each environment tag maps to one type: Mixer, Heater, Cooler, Module, Chamber and Press
        // map in turn to the six types checked here.
        Assert.Equal(new[] { 1200.0 }, data.GetEnvironmentData(EnvironmentDataType.MixerSpeed).SignalValues);
        Assert.Equal(new[] { 28.4 }, data.GetEnvironmentData(EnvironmentDataType.BlockTemperature).SignalValues);
        Assert.Equal(new[] { 10.0 }, data.GetEnvironmentData(EnvironmentDataType.CoolerTemperature).SignalValues);
        Assert.Equal(new[] { 22.0 }, data.GetEnvironmentData(EnvironmentDataType.EnvironmentTemperature).SignalValues);
        Assert.Equal(new[] { 35.0 }, data.GetEnvironmentData(EnvironmentDataType.ProcessChamberLidTemperature).SignalValues);
        Assert.Equal(new[] { 400.0 }, data.GetEnvironmentData(EnvironmentDataType.Pressure).SignalValues);
        IEvent[] events = data.GetEvents();
        // Information becomes Info/Informational and Fatal becomes Warning/HighPriority;
        // underscores in the message become spaces.
        Assert.Equal(new[] { "Lid closed", "Pump recovered" }, events.Select(e => e.Message).ToArray());
        Assert.Equal(new[] { EventType.Info, EventType.Warning }, events.Select(e => e.Type).ToArray());
        Assert.Equal(new[] { EventSeverity.Informational, EventSeverity.HighPriority }, events.Select(e => e.Severity).ToArray());
    }

    [Fact]
    public void RunInstructionIsMadeOnlyForAPyretOnA24WellPlate()
    {
        RunBO run = (RunBO)NewPyretRun();
        // At instrument version 1 the instruction starts with "Version 0.1" and has no FanSpeed
        // line, unlike the "Version 0.3" export above.
        run.ChangeInstrumentVersion(1);
        Assert.StartsWith("Version 0.1", run.RunInstruction);
        Assert.DoesNotContain("FanSpeed", run.RunInstruction);

        // Another system type gives an empty instruction, and so does a Pyret setup on the default
        // 96-well plate below.
        run.SetInstrumentSetup(NewInstrument(SystemType.PririRaID));
        Assert.Equal(string.Empty, run.RunInstruction);

        IRun plate96 = m_Factory.CreateRun();
        plate96.SetWellSetup(RunDocumentTests.NewAssay("one", "ACGT", "<SQA xmlns='SQA_1_0'/>"), 0);
        plate96.SetInstrumentSetup(NewInstrument(SystemType.Pyret));
        Assert.Equal(string.Empty, plate96.RunInstruction);
    }

    [Fact]
    public void A96WellRunSplitsIntoFive24WellRuns()
    {
        IRun run = m_Factory.CreateRun();
        foreach (int well in new[] { 0, 30, 95 })
            run.SetWellSetup(RunDocumentTests.NewAssay("assay " + well, "ACGT", "<SQA xmlns='SQA_1_0'/>"), well);
        string path = Path.Combine(m_Folder, "plate96.pyrorun");
        // The run is saved and disposed first because ConvertToPyretRunFile reads the saved file.
        m_Factory.Save(run, path);
        run.Dispose();

        IPyroSmartBO[] parts = PyroSmartDataTransforms.ConvertToPyretRunFile(path);
        Assert.Equal(5, parts.Length);
        // Entry i describes part i. A source well can land in more than one part (assay 0 in parts
        // 0 and 1, assay 30 in parts 0 and 2), and part 3 holds no wells.
        int[][] wells = { new[] { 0, 22 }, new[] { 0 }, new[] { 6 }, new int[0], new[] { 23 } };
        string[][] names = { new[] { "assay 0", "assay 30" }, new[] { "assay 0" }, new[] { "assay 30" }, new string[0], new[] { "assay 95" } };
        for (int i = 0; i < 5; i++)
        {
            IRun part = (IRun)parts[i];
            Assert.Equal(PlateFormats.Format_24Wells, part.PlateFormat);
            Assert.Equal(24, part.NrWells);
            Assert.Equal(wells[i], part.GetActiveWells());
            Assert.Equal(names[i], part.GetActiveWells().Select(well => part.GetWellSetup(well).Name).ToArray());
        }
    }
}

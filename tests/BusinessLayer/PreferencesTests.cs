/*
 * Checks that instrument preferences, instrument settings and text report options survive a save:
 * values are set, saved, then read through a newly built object. Each test gets its own temporary
 * folder, made in the constructor and deleted with its contents in Dispose.
 */
using System;
using System.IO;
using Sellezo.PyroSmart.BusinessLayer.Preferences;
using Sellezo.PyroSmart.Utils.Instrument;
using Xunit;

public class PreferencesTests : IDisposable
{
    /// <summary>
    /// A new GUID in the name keeps the folders of different test instances apart.
    /// </summary>
    private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "PreferencesTests" + Guid.NewGuid().ToString("N"));

    public PreferencesTests() { Directory.CreateDirectory(m_Folder); }

    public void Dispose() { Directory.Delete(m_Folder, true); }

    [Fact]
    public void InstrumentPreferencesAreSavedInTheUserFolderAndReadBack()
    {
        Preferences preferences = new Preferences(m_Folder);
        Assert.Equal(string.Empty, preferences.Name);
        Assert.Equal(SystemType.None, preferences.Type);
        preferences.Name = "Pyret 1";
        preferences.SerialNumber = "S-42";
        preferences.Url = "http://pyret1";
        preferences.Type = SystemType.Pyret;
        preferences.Save();

        // A second object on the same folder can only see these values through what Save wrote.
        IInstrumentPreferences read = new Preferences(m_Folder);
        Assert.Equal(new object[] { "Pyret 1", "S-42", "http://pyret1", SystemType.Pyret }, new object[] { read.Name, read.SerialNumber, read.Url, read.Type });
    }

    [Fact]
    public void InstrumentSettingsAndTextReportOptionsAreSavedForTheUserAndReadBack()
    {
        InstrumentSettings.Value.Name = "Q24";
        InstrumentSettings.Value.Type = SystemType.PririRaQ24;
        InstrumentSettings.Value.Save();
        InstrumentSettings instrument = new InstrumentSettings();
        Assert.Equal("Q24", instrument.Name);
        Assert.Equal(SystemType.PririRaQ24, instrument.Type);

        // Both values are tried, with the two flags always opposite, so a flag stuck at a default
        // could not pass both rounds.
        foreach (bool include in new[] { false, true })
        {
            TextReportOptions.Value.IncludeAnalysisVersionNumber = include;
            TextReportOptions.Value.IncludeWellNoteColumn = !include;
            TextReportOptions.Value.Save();
            ITextReportOptions options = new TextReportOptions();
            Assert.Equal(include, options.IncludeAnalysisVersionNumber);
            Assert.Equal(!include, options.IncludeWellNoteColumn);
        }
    }
}

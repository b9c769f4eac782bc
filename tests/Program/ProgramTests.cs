/*
 * Tests the program's main window with xUnit. Each test's job runs through Run on a new STA
 * thread, which builds the MainForm, starts a timer that answers modal boxes, and afterwards
 * closes the database connection and disposes every open form. Private controls and fields are
 * reached by reflection through Field and ButtonOf, and tree nodes are reached by path through
 * Node. AnswerBoxes records and closes plain message boxes and hands any other box to m_Answer,
 * which a test sets before the click that opens that box. The constructor resets the saved
 * settings and makes a fresh result folder, which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DataExporter;
using EvdaNo;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Gui.Forms;
using Sellezo.PyroSmart.Interfaces;
using Xunit;

/// <summary>
/// The program's jobs done in its window (Xvfb, Mono) against the sample run database (stubs/db):
/// buttons, menus and tree nodes are used as a person would; the boxes the program shows are
/// answered by a timer, as a person would answer them.
/// </summary>
public class ProgramTests : IDisposable
{
    /// <summary>
    /// Binding flags for the private instance members reached by reflection: the forms' control
    /// fields, the message box text, OnDeactivate and MainForm's own members.
    /// </summary>
    private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    /// <summary>The result folder: in the home folder, where Mono's folder dialog can select it.</summary>
    private readonly string m_Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
        "ProgramTests" + Guid.NewGuid().ToString("N"));
    /// <summary>The texts of the message boxes shown, in order.</summary>
    private readonly List<string> m_Messages = new List<string>();
    /// <summary>Answers a box other than a plain message box; true when it did.</summary>
    private Func<Form, bool> m_Answer = delegate { return false; };
    /// <summary>
    /// Boxes already handled, so a box still listed in OpenForms on a later tick is not recorded or
    /// answered a second time.
    /// </summary>
    private readonly HashSet<Form> m_Answered = new HashSet<Form>();
    /// <summary>
    /// Set by Run on the window's thread, so Field&lt;T&gt;(name) only works inside a job.
    /// </summary>
    private MainForm m_Form;

    public ProgramTests()
    {
        // The folder must exist before a test selects it in the folder dialog, and before Dispose
        // deletes it.
        Directory.CreateDirectory(m_Folder);
        // Each test starts from the settings' defaults, whatever an earlier run saved (Mono's Reset keeps it).
        ApplicationSettings settings = new ApplicationSettings();
        foreach (SettingsProperty property in settings.Properties)
            settings[property.Name] = property.DefaultValue;
        // Saving writes the defaults to the user's stored settings, so the MainForm that Run
        // builds later starts from them.
        settings.Save();
    }

    public void Dispose()
    {
        // A recursive delete removes the run files, their subfolders and the export log written
        // into the folder.
        Directory.Delete(m_Folder, true);
    }

    /// <summary>Starts the program's window on a thread of its own, does the job in it, and closes it.</summary>
    private void Run(Action job)
    {
        // An exception is caught on the window's thread and thrown again on the test thread after
        // Join, so that it fails the test.
        Exception error = null;
        Thread thread = new Thread(delegate ()
        {
            // A Windows Forms timer ticks on this thread's message loop. AnswerBoxes therefore
            // runs while a modal box pumps messages, which is exactly when that box waits for an
            // answer. It checks every 100 ms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate { AnswerBoxes(); };
            timer.Start();
            try
            {
                m_Form = new MainForm();
                m_Form.Show();
                // Processes the messages queued by Show before the job touches the window's
                // controls.
                Application.DoEvents();
                job();
            }
            catch (Exception e)
            {
                error = e;
            }
            finally
            {
                // The timer is stopped first so that no box is answered during teardown. The
                // static database connection is then closed so the next test starts unconnected.
                // ToArray copies OpenForms because disposing a form removes it from the
                // collection.
                timer.Dispose();
                PSQDataExporter.CloseDBConnection();
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    form.Dispose();
            }
        });
        // Windows Forms windows and the common dialogs need a single-threaded apartment.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        // Capture keeps the original stack trace of the exception thrown in the job.
        if (error != null)
            ExceptionDispatchInfo.Capture(error).Throw();
    }

    private void AnswerBoxes()
    {
        // Only modal forms count as boxes, so the main window and the non-modal settings dialog
        // and about box are skipped. ToArray copies the list because closing a box changes
        // OpenForms.
        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !m_Answered.Contains(f)).ToArray())
        {
            // Mono shows MessageBox as a form of this type, matched here by name. Its text is read
            // from the private field msgbox_text.
            if (box.GetType().Name == "MessageBoxForm")
            {
                m_Messages.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
                box.Close();
                m_Answered.Add(box);
            }
            else if (m_Answer(box))
            {
                // A box that m_Answer declines by returning false stays open and is offered to it
                // again on the next tick.
                m_Answered.Add(box);
            }
        }
    }

    /// <summary>
    /// GetField returns null for an unknown name, which ends in a NullReferenceException. A field
    /// of another type throws InvalidCastException.
    /// </summary>
    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, Private).GetValue(owner);
    }

    private T Field<T>(string name)
    {
        return Field<T>(m_Form, name);
    }

    private static Button ButtonOf(Form box, string text)
    {
        // Searches only the box's controls and their direct children. First throws if no button
        // has exactly this text.
        return box.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>()))
            .OfType<Button>().First(b => b.Text == text);
    }

    /// <summary>Connect, and the settings dialog's entries; the dialog stays open if the connection fails.</summary>
    private DatabaseSettingsForm Connect(string password)
    {
        // With no connection, ButtonConnect opens the settings dialog. Because PerformClick
        // returns while the dialog is still open, the dialog is shown without blocking.
        Field<Button>("ButtonConnect").PerformClick();
        // Single requires exactly one open settings dialog, so an earlier dialog must be closed
        // first.
        DatabaseSettingsForm dialog = Application.OpenForms.OfType<DatabaseSettingsForm>().Single();
        Field<TextBox>(dialog, "textBoxPassword").Text = password;
        Field<Button>(dialog, "buttonConnect").PerformClick();
        // The window manager deactivates the dialog when it closes (Xvfb has none).
        typeof(Form).GetMethod("OnDeactivate", Private).Invoke(dialog, new object[] { EventArgs.Empty });
        return dialog;
    }

    /// <summary>The tree node of a path (node texts joined by the tree's separator), expanded with the nodes above it.</summary>
    private TreeNode Node(string path)
    {
        TreeNodeCollection nodes = Field<TreeView>("treeView1").Nodes;
        while (true)
        {
            // At each level exactly one node must be the path itself or one of its ancestors. The
            // added backslash stops "Runs\SNP" from matching "Runs\SNP Runs". For example,
            // "Runs\SNP Runs\2011-05" matches "Runs", then "Runs\SNP Runs", then itself. Expanding
            // each node before descending matters, because folders load their runs when they are
            // expanded.
            TreeNode node = nodes.Cast<TreeNode>().Single(n => path == n.FullPath || path.StartsWith(n.FullPath + "\\"));
            node.Expand();
            if (node.FullPath == path)
                return node;
            nodes = node.Nodes;
        }
    }

    private static string[] Texts(TreeNode node)
    {
        return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
    }

    /// <summary>"..." and the folder chosen in the folder dialog.</summary>
    private void ChooseResultFolder(string folder)
    {
        // The answer is set before the click, because the folder dialog is modal and PerformClick
        // only returns after the timer has answered it. The path is set on the dialog's tree view
        // through its public or private SelectedPath property.
        m_Answer = delegate (Form box)
        {
            Control tree = box.Controls.Cast<Control>().Single(c => c is TreeView);
            tree.GetType().GetProperty("SelectedPath", Private | BindingFlags.Public).SetValue(tree, folder);
            ButtonOf(box, "OK").PerformClick();
            return true;
        };
        Field<Button>("ButtonResultDirectory").PerformClick();
    }

    /// <summary>The analysed runs of the sample database (stubs/db) in the tree.</summary>
    private static readonly string[] Runs = { @"Runs\SNP Runs\2011-05\CpG 2011-05-10", @"Runs\SNP Runs\2011-05\GT 2011-05-11",
        @"Runs\SNP Runs\AQ 2011-05-12", @"Runs\SQA Runs\2011-06\SQA 2011-06-01", @"Runs\SQA Runs\2011-06\SQA 2011/06/02" };

    /// <summary>The run file of a run in the result folder, a character a file name cannot hold made a blank.</summary>
    private string RunFile(string run)
    {
        // '/' is replaced first, and only then do the tree separators become '/'. For example,
        // "Runs\SQA Runs\2011-06\SQA 2011/06/02" becomes m_Folder/Runs/SQA Runs/2011-06/SQA 2011
        // 06 02.pyrorun.
        return Path.Combine(m_Folder, run.Replace('/', ' ').Replace('\\', '/') + ".pyrorun");
    }

    [Fact]
    public void StartRestoresTheLastResultFolder()
    {
        // Saved before Run so that the new window reads this folder when it starts.
        ApplicationSettings settings = new ApplicationSettings();
        settings.Path = m_Folder;
        settings.Save();
        Run(delegate
        {
            Assert.Equal(m_Folder, Field<TextBox>("TextBoxResultDirectory").Text);
            Assert.Equal("Not connected", Field<Label>("labelConnectionState").Text);
            Assert.False(Field<Button>("ButtonExport").Enabled);
        });
    }

    [Fact]
    public void ConnectTestAndDisconnectThroughTheSettingsDialog()
    {
        Run(delegate
        {
            // A wrong password gives exactly one message and leaves the dialog open.
            DatabaseSettingsForm dialog = Connect("wrong");
            Assert.Equal(new[] { "Username or Password is invalid. Please check your entry." }, m_Messages);
            Assert.False(dialog.IsDisposed);
            Assert.Equal("Not connected", Field<Label>("labelConnectionState").Text);

            Field<TextBox>(dialog, "textBoxPassword").Text = "PASSWORD_PLACEHOLDER";
            Field<Button>(dialog, "buttonTest").PerformClick();
            Assert.Equal("Connection is possible.", m_Messages.Last());
            // Closed because Connect needs exactly one open settings dialog.
            dialog.Close();

            dialog = Connect("PASSWORD_PLACEHOLDER");
            Assert.Equal("Connected to database: localhost/orcl", Field<Label>("labelConnectionState").Text);
            // The dialog losing the focus once more builds no second tree.
            typeof(Form).GetMethod("OnDeactivate", Private).Invoke(dialog, new object[] { EventArgs.Empty });
            // Single on the root fails if deactivating the dialog again added another tree.
            Assert.Equal(new[] { "SNP Runs", "SQA Runs" }, Texts(Field<TreeView>("treeView1").Nodes.Cast<TreeNode>().Single()));
            ApplicationSettings saved = new ApplicationSettings();
            // The Password property gives back the typed text, while the raw stored setting holds
            // a different value.
            Assert.Equal("PASSWORD_PLACEHOLDER", saved.Password);
            Assert.NotEqual("PASSWORD_PLACEHOLDER", saved["Password"]);

            // Clicking ButtonConnect while connected disconnects and empties the tree.
            Field<Button>("ButtonConnect").PerformClick();
            Assert.Equal("Not connected", Field<Label>("labelConnectionState").Text);
            Assert.Empty(Field<TreeView>("treeView1").Nodes);
        });
    }

    [Fact]
    public void FoldersLoadTheirRunsWhenExpanded()
    {
        Run(delegate
        {
            Connect("PASSWORD_PLACEHOLDER");
            // Node expands each folder, so these lists are the runs loaded on expanding, in tree
            // order.
            Assert.Equal(new[] { "2011-05", "AQ 2011-05-12" }, Texts(Node(@"Runs\SNP Runs")));
            Assert.Equal(new[] { "CpG 2011-05-10", "GT 2011-05-11" }, Texts(Node(@"Runs\SNP Runs\2011-05")));
            Assert.Equal(new[] { "2011-06" }, Texts(Node(@"Runs\SQA Runs")));
            Assert.Equal(new[] { "SQA 2011-06-01", "SQA 2011/06/02" }, Texts(Node(@"Runs\SQA Runs\2011-06")));
        });
    }

    [Fact]
    public void RunsAreTickedOneByOneOrAllAtOnce()
    {
        Run(delegate
        {
            Connect("PASSWORD_PLACEHOLDER");
            // Ticking a run ticks each folder above it, but not the other branch.
            Node(@"Runs\SNP Runs\2011-05\GT 2011-05-11").Checked = true;
            Assert.True(Node(@"Runs\SNP Runs\2011-05").Checked);
            Assert.True(Node(@"Runs\SNP Runs").Checked);
            Assert.False(Node(@"Runs\SQA Runs").Checked);
            // A ticked folder keeps its ticks when it is collapsed and expanded again.
            Node(@"Runs\SNP Runs\2011-05").Collapse();
            Assert.True(Node(@"Runs\SNP Runs\2011-05\GT 2011-05-11").Checked);
            Assert.False(Node(@"Runs\SNP Runs\2011-05\CpG 2011-05-10").Checked);

            Field<Button>("ButtonDeselectAllRuns").PerformClick();
            // Node expands every path on the way, so folders loaded only now are checked as well.
            Assert.DoesNotContain(Runs, run => Node(run).Checked);
            Field<Button>("ButtonSelectAllRuns").PerformClick();
            Assert.True(Runs.All(run => Node(run).Checked));
        });
    }

    [Fact]
    public void ResultFolderIsChosenAndKept()
    {
        Run(delegate
        {
            ChooseResultFolder(m_Folder);
            Assert.Equal(m_Folder, Field<TextBox>("TextBoxResultDirectory").Text);
        });
        // Read after the window is gone, so choosing a folder must have saved it to the settings.
        Assert.Equal(m_Folder, new ApplicationSettings().Path);
    }

    /// <summary>
    /// Every run a file in its folders, with the setups of its type; the invalid character of
    /// "SQA 2011/06/02" is asked about and made a blank.
    /// </summary>
    [Fact]
    public void TickedRunsBecomeRunFilesInTheFolderTreeWithALog()
    {
        List<string> asked = new List<string>();
        Run(delegate
        {
            Connect("PASSWORD_PLACEHOLDER");
            ChooseResultFolder(m_Folder);
            // Replaces the folder-dialog answer once the folder is chosen, so every box the export
            // asks is answered Yes and its label text is recorded.
            m_Answer = delegate (Form box)
            {
                asked.Add(box.Controls.OfType<Label>().Single().Text);
                ButtonOf(box, "Yes").PerformClick();
                return true;
            };
            Field<Button>("ButtonSelectAllRuns").PerformClick();
            Field<Button>("ButtonExport").PerformClick();
        });
        Assert.Equal(new[] { "The filename <SQA 2011/06/02> contains an invalid char. This will be replaced through a blank." }, asked);
        Assert.StartsWith("Conversion is finished.", m_Messages.Single());
        // Expected analysis types, one for each entry of Runs in the same order.
        string[] types = { "CpG", "GT", "AQ", "SQA", "SQA" };
        for (int i = 0; i < Runs.Length; i++)
        {
            // Each run file is loaded back, and the type of its first active well's first analysis
            // setup is checked.
            IRun loaded = (IRun)PyroSmartBOFactory.Instance().Load(RunFile(Runs[i]));
            Assert.Equal(types[i], loaded.GetWellSetup(loaded.GetActiveWells()[0]).GetWellAnalysisSetup(0).Type);
            loaded.Dispose();
        }
        string log = File.ReadAllText(Path.Combine(m_Folder, "DataConverterExport.log"));
        // Counts the occurrences of the text: five occurrences split the log into six parts.
        Assert.Equal(Runs.Length, log.Split(new[] { "Sucessfully converted run:" }, StringSplitOptions.None).Length - 1);
        Assert.Contains("EXPORT finished successfully", log);
    }

    [Fact]
    public void NoToAllKeepsTheRunFilesThatExist()
    {
        // Only the first run's file exists before the export, so a single overwrite question is
        // expected, and "No to all" must leave its content as it was.
        string file = RunFile(Runs[0]);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, "kept");
        int asked = 0;
        Run(delegate
        {
            Connect("PASSWORD_PLACEHOLDER");
            ChooseResultFolder(m_Folder);
            m_Answer = delegate (Form box)
            {
                asked++;
                ButtonOf(box, "No to all").PerformClick();
                return true;
            };
            Node(Runs[0]).Checked = true;
            Node(Runs[1]).Checked = true;
            Field<Button>("ButtonExport").PerformClick();
            // A second export into a folder that is gone reports that alone, not a finished conversion.
            Directory.Move(m_Folder, m_Folder + "gone");
            Field<Button>("ButtonExport").PerformClick();
            Directory.Move(m_Folder + "gone", m_Folder);
        });
        // One message for the finished first export and one for the missing folder.
        Assert.Equal(2, m_Messages.Count);
        Assert.StartsWith("Result directory does not exist.", m_Messages[1]);
        Assert.Equal(1, asked);
        Assert.Equal("kept", File.ReadAllText(file));
        Assert.True(File.Exists(RunFile(Runs[1])));
    }

    [Fact]
    public void InvalidCharactersBecomeBlanksOnceYesToAllIsChosen()
    {
        Run(delegate
        {
            // Setting the flag directly stands for an earlier "Yes to all", so both kinds of
            // separator become blanks without a box.
            typeof(MainForm).GetField("flagInvalidCharYesToAll", Private).SetValue(m_Form, true);
            string name = (string)typeof(MainForm).GetMethod("ReplaceInvalidChars", Private).Invoke(m_Form, new object[] { "a/b\\c" });
            Assert.Equal("a b c", name);
        });
    }

    [Fact]
    public void AboutBoxAndUserManual()
    {
        Run(delegate
        {
            Field<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick();
            AboutBox about = Application.OpenForms.OfType<AboutBox>().Single();
            Assert.Equal("PririRa Data Converter\r\nVersion 1.0.0.0", about.Controls.OfType<Label>().Single().Text);

            Field<ToolStripMenuItem>("userManualToolStripMenuItem").PerformClick();
            // Either no message or only the no-reader message is accepted, since that depends on
            // whether the machine has a PDF reader.
            Assert.True(m_Messages.Count == 0 || m_Messages.Single() == "There is no pdf reader installed.");
            string manual = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Manual PririRa Data Converter.pdf");
            // The manual must lie next to the program's assembly and begin with the PDF header.
            Assert.StartsWith("%PDF", File.ReadAllText(manual));
        });
    }

    [Fact]
    public void CloseDisconnectsAndClosesTheWindow()
    {
        Run(delegate
        {
            Connect("PASSWORD_PLACEHOLDER");
            Field<Button>("ButtonClose").PerformClick();
            // Processes the messages from closing, so that Visible has changed before it is
            // checked.
            Application.DoEvents();
            Assert.False(PSQDataExporter.DatabaseConnected);
            Assert.False(m_Form.Visible);
        });
    }
}

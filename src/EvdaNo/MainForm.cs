/*
 * Lists analysed runs from a database in a checkable tree and writes each ticked run as a .pyrorun
 * file below a chosen result directory, following the run's path in the tree. The tree loads
 * lazily: InitializeTreeView adds two top folders, each holding a dummy child, and
 * treeView1_BeforeExpand swaps a folder's dummy for its sub-folders that hold analysed runs,
 * followed by its runs. treeView1_AfterCheck, UpdateChildrenNodes and UpdateParentNode keep ticks
 * consistent down and up the tree and mirror them in selectedNodesList, which together with the
 * connection state and Path enables Convert. ButtonExport_Click calls ExportSelectedPlateRuns,
 * which opens a log, counts ticked runs for the progress bar and walks the tree through the
 * recursive Export. Answers to the overwrite and invalid-name prompts are kept in form-wide flags
 * that later runs follow until Reset clears them after the export.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DataExporter;
using System.IO;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.Forms;
using Sellezo.PyroSmart.Gui.Utils;
using System.Text;
using System.Text.RegularExpressions;
using PSQDataExporter = DataExporter.PSQDataExporter;
using System.Diagnostics;
using ElnoMex.Properties;

namespace EvdaNo
{
  #region Using
   
  #endregion Using

  /// <summary>
  /// Main window for converting runs from the database into run files.
  /// </summary>
  public partial class MainForm : Form
  {
    #region fields

    /// <summary>
    /// Creates each run in ExportPlate; its PlateExportProgress event is wired in the constructor.
    /// Connection state and closing go through static members of PSQDataExporter, not this
    /// instance.
    /// </summary>
    PSQDataExporter dataExporter = new PSQDataExporter();

    string messageBoxCaption = "PririRa Data Converter";
    /// <summary>
    /// Created again each time the connect command runs while disconnected; RenameButton reads its
    /// Server for the status label.
    /// </summary>
    DatabaseSettingsForm databaseSettings;
    Graphics graph;
    private AboutBox aboutBox;
    private ApplicationSettings applicationSettingsPath;
    /// <summary>
    /// Holds ticked nodes, folders as well as runs, kept in step by UpdateChildrenNodes and
    /// UpdateParentNode. Only whether it is empty matters to the button logic; Export reads the
    /// tree's Checked states instead.
    /// </summary>
    private ArrayList selectedNodesList = new ArrayList();
    private string pathDirectory;
    /// <summary>
    /// Used both when checking for an existing file and when saving, so both places build the same
    /// file name.
    /// </summary>
    private const string fileSuffix = "pyrorun";

    /// <summary>
    /// Whole percent (0 to 100) reached by the runs finished so far; PlateProgressEventHandler adds
    /// the share of the run in progress on top.
    /// </summary>
    private int currentProgress;
    /// <summary>
    /// Runs handled so far in this export, including runs whose old file could not be deleted.
    /// </summary>
    private int countRunsForProgressBar;
    /// <summary>
    /// Ticked run count filled by AllSelectedNodes before Export starts; the divisor in every
    /// progress calculation.
    /// </summary>
    private int allSelectedNodesforProgressBar;
    /// <summary>
    /// Set while the tick handler changes Checked on other nodes, because each such change raises
    /// AfterCheck again.
    /// </summary>
    private bool supressAfterCheckEvents;
    /// <summary>
    /// Answers from the overwrite prompt that hold for all later runs of the export until Reset
    /// clears them.
    /// </summary>
    private bool flagYesToAll;
    private bool flagNoToAll;
    /// <summary>
    /// "No" for the current run only; Export clears it at the start of each run.
    /// </summary>
    private bool flagNo;
    /// <summary>
    /// Set by Cancel in either prompt; Export then stops writing files but still walks the rest of
    /// the tree.
    /// </summary>
    private bool flagCancel;
    private bool flagInvalidCharYesToAll;
    private TreeNode root;
    /// <summary>
    /// Scratch fields for treeView1_BeforeExpand; methods with a parameter or loop variable of the
    /// same name use that instead.
    /// </summary>
    private TreeNode node;
    private TreeNode child;
    private TreeNode dummy;
    /// <summary>
    /// Set when Export writes a run or creates a folder directory; cleared by CancelExport, by
    /// IsWriteProtected for a read-only or unusable directory, and after the finish message.
    /// </summary>
    private bool flagShowMessageBox;
    #endregion fields


    /// <summary>
    /// Initializes a new instance of the MainForm class.
    /// </summary>
    public MainForm()
    {

      // Must come first, since the lines below use the controls it creates.
      InitializeComponent();
        
      applicationSettingsPath = new ApplicationSettings();

      // Binds the form's Path property to the Path of the stored settings.
      DataBindings.Add(new Binding("Path", applicationSettingsPath, "Path"));

      TextBoxResultDirectory.Text = applicationSettingsPath.Path;
      // EnableExportButton tests Path, not the text box, so both start with the stored directory.
      Path = TextBoxResultDirectory.Text;

      // Sets labels and button states for the current connection state; when disconnected it also
      // empties the tree.
      RenameButton();
      Colors.SetButtonColor(ButtonSelectAllRuns);
      Colors.SetButtonColor(ButtonDeselectAllRuns);
      Colors.SetButtonColor(ButtonExport);

      // The exporter reports per-run progress through this event while a run is created or saved.
      dataExporter.PlateExportProgress += PlateProgressEventHandler;

      // Matches currentProgress, which Export keeps as a whole percent.
      progressBar1.Minimum = 0;
      progressBar1.Maximum = 100;

    }


    #region form methods

    /// <summary>
    /// Loads a folder's contents from the database when it is expanded. Only nodes with a
    /// NodeTypeInfo Tag are handled, so the tagless root keeps what InitializeTreeView gave it.
    /// </summary>
    private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;

            node = e.Node;
            if (node != null && node.Tag != null)
            {
                NodeTypeInfo nodeInfo = (NodeTypeInfo)node.Tag;

                // A ticked folder that is loaded already keeps its listing, and with it the ticks
                // below it.
                if (nodeInfo.Type == NodeTypeInfo.NodeType.Folder && (!node.Checked || node.FirstNode == null
                    || ((NodeTypeInfo)node.FirstNode.Tag).Type == NodeTypeInfo.NodeType.Dummy))
                {
                    // The dummy child, or the listing of an unticked folder, is discarded so that
                    // children are reloaded from the database.
                    node.Nodes.Clear();
                    // Image 1 is the opened-folder icon; treeView1_AfterCollapse puts back the
                    // closed one.
                    node.ImageIndex = 1;
                    node.SelectedImageIndex = 1;

                    //------------------- list childrens -----------------------
                    PlateRunDA plateRunDA = new PlateRunDA();
                    // Sub-folders are listed before runs, so they appear first under the node.
                    NameIdDS nameIdDS = plateRunDA.GetCaseBookChildrens(nodeInfo.Guid);
                    foreach (NameIdDS.NameIdRow nameIdRow in nameIdDS.NameId)
                    {
                        PyroGuid id = new PyroGuid(nameIdRow.ID);
                        // A sub-folder is shown only if it has children of its own and, below, at
                        // least one analysed run, so empty branches never appear.
                        if (plateRunDA.HasCaseBookChildren(id))
                        {
                            TreeNode treeNode = new TreeNode(nameIdRow.NAME, 0, 0);
                            treeNode.Tag = new NodeTypeInfo(id, NodeTypeInfo.NodeType.Folder);

                            // Each candidate sub-folder triggers its own recursive database search
                            // before it is added.
                            if (ContainsAnyChildAnalyzedRuns(treeNode))
                            {
                                //create a dummy node so that the + sign is displayed
                                dummy = new TreeNode("");
                                dummy.Tag = new NodeTypeInfo(new PyroGuid(), NodeTypeInfo.NodeType.Dummy);
                                treeNode.Nodes.Add(dummy);


                                node.Nodes.Add(treeNode);
                            }
                        }
                    }
                    nameIdDS.NameId.Rows.Clear();

                    // Runs at this level get image 2 and no children, so they show no expand sign.
                    nameIdDS = plateRunDA.GetAllAnalysedPlateRuns(nodeInfo.Guid);
                    foreach (NameIdDS.NameIdRow nameIdRow in nameIdDS.NameId)
                    {
                        child = new TreeNode(nameIdRow.NAME, 2, 2);
                        child.Tag = new NodeTypeInfo(new PyroGuid(nameIdRow.ID), NodeTypeInfo.NodeType.Run);
                        node.Nodes.Add((TreeNode)child);
                    }


                }
            }

            // Reached only on the success path.
            Cursor.Current = Cursors.Arrow;

        }
        catch (System.Exception)
        {
            // Any failure while loading ends here; children added before the failure remain under
            // the node.
            MessageBox.Show(this, "Unable to expand node.", messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Checks recursively, if folder contains any child analysed runs.
    /// </summary>
    /// <param name="treeNode">folder node to search for analysed runs.</param>
    /// <returns>
    /// True if a child analysed run was found.
    /// </returns>
    private bool ContainsAnyChildAnalyzedRuns(TreeNode treeNode)
    {
        if (treeNode != null && treeNode.Tag != null)
        {
            bool found = false;
            NodeTypeInfo nodeInfo = (NodeTypeInfo)treeNode.Tag;
            if (nodeInfo.Type == NodeTypeInfo.NodeType.Folder)
            {
                PlateRunDA plateRunDA = new PlateRunDA();

                NameIdDS nameIdDS = plateRunDA.GetAllAnalysedPlateRuns(nodeInfo.Guid);
                if (nameIdDS.NameId.Count > 0)
                {
                    found = true;
                }

                // Only when this level has no runs does the search go down into sub-folders.
                if (!found)
                {
                    nameIdDS.NameId.Rows.Clear();
                    nameIdDS = plateRunDA.GetCaseBookChildrens(nodeInfo.Guid);
                    if (nameIdDS.NameId.Count > 0)
                    {
                        foreach (NameIdDS.NameIdRow nameIdRow in nameIdDS.NameId)
                        {
                            PyroGuid id = new PyroGuid(nameIdRow.ID);

                            // Sub-folders for which HasCaseBookChildren returns false are not
                            // searched.
                            if (plateRunDA.HasCaseBookChildren(id))
                            {
                                // The temporary node only carries the Tag into the recursive call
                                // and is never added to the tree.
                                TreeNode tmpTreeNode = new TreeNode(nameIdRow.NAME);
                                tmpTreeNode.Tag = new NodeTypeInfo(id, NodeTypeInfo.NodeType.Folder);
                                found = ContainsAnyChildAnalyzedRuns(tmpTreeNode);
                                if (found)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                return found;

            }

            // A tagged node that is not a folder counts as having no runs.
            return false;
        }
        return false;
    }

    private void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
    {
      // Only the unselected image changes; the loaded children stay in place.
      e.Node.ImageIndex = 0;
    }

    private void ButtonExport_Click(object sender, EventArgs e)
    {
        string logFileStatement = "";
        // The read-only text box is set only together with Path, so it holds the chosen directory.
        ExportSelectedPlateRuns(TextBoxResultDirectory.Text, AssayType.None, ref logFileStatement);

        // True only if at least one run was written or folder directory created and no cancel
        // followed.
        if (flagShowMessageBox)
        {
            // MultiplexEntries is a static flag on the exporter that this method clears after
            // reporting it.
            if (PSQDataExporter.MultiplexEntries)
            {
                MessageBox.Show("Conversion is finished. \r\n\r\nInformation: \r\nSome runs have wells with multiplexed assays. " +
                    "These wells are not converted." + logFileStatement,messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, "Conversion is finished." + logFileStatement, messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Progress and selection are reset here only when the finish message was shown;
            // CancelExport resets progress on a cancel.
            progressBar1.Value = 0;
            allSelectedNodesforProgressBar = 0;
            countRunsForProgressBar = 0;
            currentProgress = 0;
            selectedNodesList.Clear();
            flagShowMessageBox = false;
            PSQDataExporter.MultiplexEntries = false;
        }
        // Runs on every path, so answers given to the prompts hold for one export only.
        Reset();

    }

    /// <summary>
    /// Example: 4 runs ticked, one finished so currentProgress is 25; a run reporting 60 percent
    /// gives 25 + floor(60 / 4) = 40.
    /// </summary>
    private void PlateProgressEventHandler(int percentage)
    {
      progressBar1.Value = currentProgress + (int)System.Math.Floor(((double)percentage)/((double) allSelectedNodesforProgressBar));
      // Repaints the bar at once, as the export runs inside the Convert click handler.
      this.Refresh();
    }


    private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
    {
      // Ignores the AfterCheck events raised by the Checked changes made below.
      if (supressAfterCheckEvents)
      {
        return;
      }
      supressAfterCheckEvents = true;

      // Expanding first lets BeforeExpand load folders that hold only their dummy, so the tick
      // copied down next reaches their real children.
      e.Node.ExpandAll();
      UpdateChildrenNodes(e.Node);
      UpdateParentNode(e.Node);
      // Button states follow the selection just updated.
      EnableSelectButton();
      EnableExportButton();

      supressAfterCheckEvents = false;
    }

    private void MainForm_Paint(object sender, PaintEventArgs e)
    {
      // Draws with a Graphics from CreateGraphics; the wide pens turn rectangles into bands: blue
      // at the top, red 1-pixel lines at y 82 and 618, blue at the bottom.
      graph = CreateGraphics();
      graph.DrawRectangle(new Pen(Colors.RalsatraBlue, 55), 0, 0, 600, 55);
      graph.DrawRectangle(new Pen(Colors.RalsatraRed, 1), 0, 82, 600, 1);
      graph.DrawRectangle(new Pen(Colors.RalsatraRed, 1), 0, 618, 600, 1);
      graph.DrawRectangle(new Pen(Colors.RalsatraBlue, 60), 0, 650, 600, 20);
    }

    private void AboutToolStripMenuItem_Click_1(object sender, EventArgs e)
    {
      // A new About window is shown without blocking each time.
      aboutBox = new AboutBox();
      aboutBox.Show();
    }

    private void userManualToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // The manual is expected in the executable's folder; Process.Start opens it with the
            // application registered for the file type.
            string path = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            string fileName = "Manual PririRa Data Converter.pdf";
            string fullName = path + @"\" + fileName;

            Process.Start(fullName);
        }
        catch (System.ComponentModel.Win32Exception)
        {
            // Only Win32Exception is caught and reported as a missing reader; other exceptions are
            // not handled here.
            MessageBox.Show("There is no pdf reader installed.", messageBoxCaption);
        }
    }

    #endregion

    #region button methods

    private void ButtonResultDirectory_Click(object sender, System.EventArgs e)
    {
      FolderBrowserDialog resultDirectory = new FolderBrowserDialog();
      // On Cancel nothing changes.
      if (resultDirectory.ShowDialog() == DialogResult.OK)
      {
        Path = resultDirectory.SelectedPath;
        TextBoxResultDirectory.Text = Path;

        applicationSettingsPath.Path = Path;
        // Saved so the constructor reads this directory at the next start.
        applicationSettingsPath.Save();

        // A directory may be the last missing condition for Convert.
        EnableExportButton();
      }
    }

    private void ButtonClose_Click(object sender, EventArgs e)
    {
      CloseApplication();
    }

    private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      CloseApplication();
    }

    private void DatabaseSettingsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The menu item and the connect button both toggle the connection.
      DatabaseConnection();
    }

    private void ButtonConnect_Click(object sender, EventArgs e)
    {
      DatabaseConnection();
    }

    private void databaseSettings_Deactivate(object sender, EventArgs e)
    {
      // When the settings window loses focus, buttons, label and tree are brought in line with
      // whatever connection state it left.
      RenameButton();
    }

    private void ButtonSelectAllRuns_Click(object sender, EventArgs e)
    {
      // Repainting is held while the whole tree is expanded and ticked.
      treeView1.BeginUpdate();

      ButtonSelectAllRuns.Enabled = false;
      Colors.SetButtonColor(ButtonSelectAllRuns);
      ButtonDeselectAllRuns.Enabled = true;
      Colors.SetButtonColor(ButtonDeselectAllRuns);
      SelectAllRuns();
      treeView1.EndUpdate();
    }


    private void ButtonDeselectAllRuns_Click(object sender, EventArgs e)
    {
      treeView1.BeginUpdate();

      ButtonSelectAllRuns.Enabled = true;
      Colors.SetButtonColor(ButtonSelectAllRuns);
      ButtonDeselectAllRuns.Enabled = false;
      Colors.SetButtonColor(ButtonDeselectAllRuns);
      DeselectAllRuns();
      // Cleared explicitly once all ticks are off, so Convert and Select follow.
      selectedNodesList.Clear();

      treeView1.EndUpdate();
    }

    private void DatabaseSettings_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Reconnecting is allowed again only after the settings window closes; it is disabled while
      // that window is active.
      ButtonConnect.Enabled = true;
      Colors.SetButtonColor(ButtonConnect);

    }

    private void DatabaseSettings_Activated(object sender, EventArgs e)
    {
      ButtonConnect.Enabled = false;
      Colors.SetButtonColor(ButtonConnect);
    }

    #endregion button methods

    #region helper methods

    private void CloseApplication()
    {

      // The tree is emptied and the static connection closed before the application exits.
      UnloadTreeView();

      DataExporter.PSQDataExporter.CloseDBConnection();
      Application.Exit();

    }

    private void DeselectAllRuns()
    {
      foreach (TreeNode node in treeView1.Nodes)
      {
        // Setting Checked raises AfterCheck, which propagates the change and updates buttons; the
        // call below repeats the downward propagation.
        node.Checked = false;
        UpdateChildrenNodes(node);
      }
    }

    private void SelectAllRuns()
    {
      // Expanding everything makes BeforeExpand load each folder, which can query the whole folder
      // hierarchy, so every run exists before it is ticked.
      treeView1.ExpandAll();
      foreach (TreeNode node in treeView1.Nodes)
      {
        node.Checked = true;
        UpdateChildrenNodes(node);

      }
    }

    /// <summary>
    /// Copies the node's state to every descendant and keeps selectedNodesList equal to the ticked
    /// descendants.
    /// </summary>
    private void UpdateChildrenNodes(TreeNode node)
    {
      foreach (TreeNode child in node.Nodes)
      {
        child.Checked = node.Checked;

        if (child.Checked)
        {
          // The Contains test keeps each node in the list once; Remove on a node not in the list
          // does nothing.
          if (!selectedNodesList.Contains(child))
          {
            selectedNodesList.Add(child);
          }
        }
        else
        {
          selectedNodesList.Remove(child);
        }
        UpdateChildrenNodes(child);
      }
    }

    /// <summary>
    /// Walks up to the root, ticking each ancestor if any of its children is ticked. Example: a
    /// folder with children unticked and ticked becomes ticked; with both unticked it becomes
    /// unticked.
    /// </summary>
    private void UpdateParentNode(TreeNode node)
    {
      for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
      {
        // Cleared first so the loop below can OR in each child's state.
        parent.Checked = false;

        foreach (TreeNode sibling in parent.Nodes)
        {
          // The root itself never enters selectedNodesList, since it has no parent whose child
          // loop would add it.
          parent.Checked = parent.Checked || sibling.Checked;

          if (sibling.Checked)
          {
            if (!selectedNodesList.Contains(sibling))
            {
              selectedNodesList.Add(sibling);
            }
          }
          else
          {
            selectedNodesList.Remove(sibling);
          }
        }
      }
    }

    private void RenameButton()
    {
      if (DataExporter.PSQDataExporter.DatabaseConnected)
      {
        ButtonConnect.Text = "Disconnect";
        this.menuItemConnect.Text = "Disconnect";
        // The server name comes from the settings window that made the connection.
        labelConnectionState.Text = "Connected to database: " + databaseSettings.Server;
        ButtonDeselectAllRuns.Enabled = false;
        ButtonSelectAllRuns.Enabled = true;
        Colors.SetButtonColor(ButtonDeselectAllRuns);
        Colors.SetButtonColor(ButtonSelectAllRuns);
        // The tree is built once per connection; a later report keeps it, with its ticks.
        if (treeView1.Nodes.Count == 0)
        {
          InitializeTreeView();
        }
      }
      else
      {
        ButtonConnect.Text = "Connect";
        this.menuItemConnect.Text = "Connect";
        labelConnectionState.Text = "Not connected";
        ButtonDeselectAllRuns.Enabled = false;
        ButtonSelectAllRuns.Enabled = false;
        Colors.SetButtonColor(ButtonDeselectAllRuns);
        Colors.SetButtonColor(ButtonSelectAllRuns);
        // Disconnecting drops the tree with its loaded folders and ticks.
        UnloadTreeView();
      }
      EnableExportButton();
    }

    private void EnableExportButton()
    {
      // Convert needs a connection, a directory and at least one ticked node.
      if (DataExporter.PSQDataExporter.DatabaseConnected && Path != "" && selectedNodesList.Count > 0)
      {
        ButtonExport.Enabled = true;
        Colors.SetButtonColor(ButtonExport);
      }
      else
      {
        ButtonExport.Enabled = false;
        Colors.SetButtonColor(ButtonExport);
      }
    }

    private void EnableSelectButton()
    {
      // With anything ticked only Deselect is offered; otherwise only Select.
      if (DataExporter.PSQDataExporter.DatabaseConnected && selectedNodesList.Count > 0)
      {
        ButtonDeselectAllRuns.Enabled = true;
        ButtonSelectAllRuns.Enabled = false;
        Colors.SetButtonColor(ButtonDeselectAllRuns);
        Colors.SetButtonColor(ButtonSelectAllRuns);
      }
      else
      {
        ButtonDeselectAllRuns.Enabled = false;
        ButtonSelectAllRuns.Enabled = true;
        Colors.SetButtonColor(ButtonDeselectAllRuns);
        Colors.SetButtonColor(ButtonSelectAllRuns);
      }
    }

    private void DatabaseConnection()
    {
      // Not connected: show the settings window; connected: disconnect at once.
      if (!DataExporter.PSQDataExporter.DatabaseConnected)
      {
        databaseSettings = new DatabaseSettingsForm();

        databaseSettings.Activated += new EventHandler(DatabaseSettings_Activated);
        databaseSettings.FormClosed += new FormClosedEventHandler(DatabaseSettings_FormClosed);
        // Shown without blocking, owned by this form.
        databaseSettings.Show(this);
        // Subscribed after Show, so RenameButton runs on each later loss of focus of the window.
        databaseSettings.Deactivate += new EventHandler(databaseSettings_Deactivate);
      }
      else//disconnect
      {
        DataExporter.PSQDataExporter.CloseDBConnection();
        RenameButton();
      }
    }

    /// <summary>
    /// Builds the fixed top of the tree; everything below the two folders is loaded by
    /// BeforeExpand.
    /// </summary>
    private void InitializeTreeView()
    {

      treeView1.BeginUpdate();
      // Checkboxes are turned on only once a tree exists.
      treeView1.CheckBoxes = true;

      // The root has no Tag, and its text is the first part of every FullPath, so exported files
      // land under a "Runs" directory inside the result directory.
      root = new TreeNode("Runs");
      root.ImageIndex = 0;
      root.SelectedImageIndex = 0;
      treeView1.Nodes.Add(root);

      PlateRunDA plateRunDA_SNP = new PlateRunDA();
      // The top folders are tagged with the root folder ids from the database, which BeforeExpand
      // uses to list their contents.
      PyroGuid guidSNP = plateRunDA_SNP.GetSNPRootCaseBook();

      // Export also matches the texts "SNP Runs" and "SQA Runs" to choose the assay type, so
      // changing them changes the export.
      TreeNode treeNodeSNP = new TreeNode("SNP Runs");
      treeNodeSNP.Tag = new NodeTypeInfo(guidSNP, NodeTypeInfo.NodeType.Folder);
      treeNodeSNP.ImageIndex = 0;
      treeNodeSNP.SelectedImageIndex = 0;
      root.Nodes.Add((TreeNode)treeNodeSNP);

      PlateRunDA plateRunDA_SQA = new PlateRunDA();
      PyroGuid guidSQA = plateRunDA_SQA.GetSQARootCaseBook();

      TreeNode treeNodeSQA = new TreeNode("SQA Runs");
      treeNodeSQA.Tag = new NodeTypeInfo(guidSQA, NodeTypeInfo.NodeType.Folder);
      treeNodeSQA.ImageIndex = 0;
      treeNodeSQA.SelectedImageIndex = 0;
      root.Nodes.Add((TreeNode)treeNodeSQA);

      //create a dummy node so that the + sign is displayed
      TreeNode dummySQA = new TreeNode("");
      // The Dummy type lets BeforeExpand tell a folder not yet loaded from a loaded one.
      dummySQA.Tag = new NodeTypeInfo(new PyroGuid(), NodeTypeInfo.NodeType.Dummy);
      treeNodeSQA.Nodes.Add((TreeNode)dummySQA);

      //create a dummy node so that the + sign is displayed
      TreeNode dummySNP = new TreeNode("");
      dummySNP.Tag = new NodeTypeInfo(new PyroGuid(), NodeTypeInfo.NodeType.Dummy);
      treeNodeSNP.Nodes.Add((TreeNode)dummySNP);

      treeView1.EndUpdate();
    }

    private void UnloadTreeView()
    {
      treeView1.BeginUpdate();
      treeView1.Nodes.Clear();

      treeView1.EndUpdate();
    }

    /// <summary>
    /// Adds the ticked runs below the node to allSelectedNodesforProgressBar, walking unticked
    /// branches too; folders are not counted. Example: a ticked folder with 3 runs and a ticked
    /// sub-folder with 2 adds 5.
    /// </summary>
    private void AllSelectedNodes(TreeNode node)
    {

      foreach (TreeNode child in node.Nodes)
      {
        if (child.Checked)
        {
          NodeTypeInfo nodeInfo = (NodeTypeInfo)child.Tag;
          if (nodeInfo.Type == NodeTypeInfo.NodeType.Run)
          {
            allSelectedNodesforProgressBar++;
          }
        }
        AllSelectedNodes(child);
      }

    }

    /// <summary>
    /// Walks the children of node depth first, exporting ticked runs and creating directories for
    /// ticked folders. Returns false if any run failed to convert.
    /// </summary>
    private bool Export(TreeNode node, string resultDirectory, AssayType assayType, TextWriter logFile)
    {

      string selectionPath = "";
      
      bool allSuccessful = true;

      
      if (node != null)
      {
        foreach (TreeNode child in node.Nodes)
        {
          // The assay type is set when the walk passes a top folder and flows down through the
          // argument to every run below it.
          if (child.Text == "SNP Runs")
          {
            // The exporter takes a run's type (CpG, GT or AQ) from its plate run type.
            assayType = AssayType.None;
          }

          if (child.Text == "SQA Runs")
          {
            assayType = AssayType.SQA;
          }

          // After a cancel the walk continues below without writing.
          if (!flagCancel)
          {
            // Unticked children are not entered; a ticked run is still reached because
            // UpdateParentNode ticks every ancestor of a ticked node.
            if (child.Checked)
            {

                NodeTypeInfo nodeInfo = (NodeTypeInfo)child.Tag;

                // Any other ticked node is handled as a folder.
                if (nodeInfo.Type == NodeTypeInfo.NodeType.Run)
              {

                  flagNo = false;

                  // The original name is used as plate id in ExportPlate and restored later; the
                  // node's text is replaced for now so FullPath yields the cleaned file name.
                  string tmp_name = child.Text;
                  child.Text = ReplaceInvalidChars(child.Text);

                  if (!flagCancel)
                  {
                      try
                      {
                          // May prompt and set flagNo, flagYesToAll, flagNoToAll or flagCancel, or
                          // throw IOException if an old file cannot be deleted.
                          DeleteExistingFiles(child, resultDirectory);
                      }
                      catch (IOException)
                      {
                          countRunsForProgressBar += 1;
                          // A run whose existing file could not be deleted still counts toward
                          // progress. Its name is restored and the export goes on with the next
                          // run.
                          currentProgress = (int)System.Math.Floor(100d * countRunsForProgressBar / allSelectedNodesforProgressBar);

                          child.Text = tmp_name;
                          continue;
                      }

                      // Example: run R1 in folder F under "SNP Runs" has FullPath "Runs\SNP
                      // Runs\F\R1", giving resultDirectory\Runs\SNP Runs\F\R1.pyrorun.
                      string pyroRunName = child.FullPath + "." + fileSuffix;							// Name of run to be exported (do nor confuse with spelling in PririRa Software)

                      string completeFileName = System.IO.Path.Combine(resultDirectory, pyroRunName);		// Compose complete file name
                      // Skipped without progress when "No to all" was chosen and the file exists.
                      if ((!flagNoToAll || !System.IO.File.Exists(completeFileName)))
                      {															// No need to convert matching files "No to all"-option specified

                          if (!flagCancel)
                          {
                              // A "No" for this run skips it without progress.
                              if (!flagNo)
                              {
                                  

                                  // The folder part of the path: the path of the run's parent.
                                  selectionPath = child.Parent.FullPath;

                                  // Built from the parent's path, so it names the same directory
                                  // as completeFileName.
                                  string plateDirectory = System.IO.Path.Combine(resultDirectory, selectionPath);
                                  if (!System.IO.Directory.Exists(plateDirectory))
                                  {
                                      System.IO.Directory.CreateDirectory(plateDirectory);
                                  }

                                  // Original name as plate id, cleaned name as file name; &= keeps
                                  // any earlier failure.
                                  allSuccessful &= ExportPlate(tmp_name, child.Text, plateDirectory, assayType, logFile);
            
                                  flagShowMessageBox = true;

                                  //progress begin
                                  countRunsForProgressBar += 1;
                                  // Example: 3 runs ticked, after the second run floor(200 / 3) =
                                  // 66.
                                  currentProgress = (int)System.Math.Floor((100d * countRunsForProgressBar) / allSelectedNodesforProgressBar);
                                  //progress end


                              }
                          }
                          else
                          {
                              // Reached when the overwrite prompt set flagCancel.
                              CancelExport();
                          }
                      }
                  }
                  else
                  {
                      // Reached when the invalid-name prompt set flagCancel.
                      CancelExport();
                  }

                  // Restores the name on every path but the IOException one, which restores it
                  // itself.
                  child.Text = tmp_name;

                  allSuccessful &= Export(child, resultDirectory, assayType, logFile);

                }

              else//Folder
              {

                  // A ticked folder becomes a directory even if no run below it is written.
                  selectionPath = child.FullPath;

                  string folderDirectory = System.IO.Path.Combine(resultDirectory, selectionPath);
                  // Creates any missing parent directories and does nothing if the directory
                  // exists.
                  System.IO.Directory.CreateDirectory(folderDirectory);
                  // So ticking only empty folders still leads to the finish message.
                  flagShowMessageBox = true;
                  allSuccessful &= Export(child, resultDirectory, assayType, logFile);

              }

            }

          }
          else
          {
            allSuccessful &= Export(child, resultDirectory, assayType, logFile);
            // After a cancel the rest of the tree is walked without exporting, and the finished
            // message stays off.
            flagShowMessageBox = false;
          }

        }
      }

      return allSuccessful;
    }

    private void CancelExport()
    {
        // Keeps the finish message off and resets progress for the next export.
        flagShowMessageBox = false;
        //reset progress
        progressBar1.Value = 0;
        allSelectedNodesforProgressBar = 0;
        countRunsForProgressBar = 0;
        currentProgress = 0;

        MessageBox.Show("Conversion is cancelled.", messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Removes or keeps an existing run file as the user or an earlier "to all" answer decides.
    /// Throws IOException after telling the user when a deletion fails; Export catches it.
    /// </summary>
    private void DeleteExistingFiles(TreeNode node, string resultDirectory)
    {
        // Built the same way as in Export, so both look at the same file.
        string pyroRunName = node.FullPath + "." + fileSuffix;                      // Name of run to be exported (do nor confuse with spelling in PririRa Software)
        string completeFileName = System.IO.Path.Combine(resultDirectory, pyroRunName);         // Compose complete file name   

        // Check, if files already exist.
        if (System.IO.File.Exists(completeFileName))
        {
            //Delete existing own generated Files with Yes to all option
            if (flagYesToAll)
            {
                // With "Yes to all" the file is deleted without asking.
                try
                {
                    // Overwrite file

                    System.IO.File.Delete(completeFileName);

                }
                catch (IOException)
                {
                    StringBuilder message = new StringBuilder();
                    message.AppendFormat(Resources.CannotOverwriteFile, node.Text);
                    MessageBox.Show(message.ToString(), messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Rethrown so that Export can count this run and go on with the next one.
                    throw new IOException();
                }
            }
            else if (!flagNoToAll)
            {

                // Not asked once "No to all" was chosen; Export then skips the existing file.
                PyroSmartButtonMessageBoxDataExporter button = new PyroSmartButtonMessageBoxDataExporter(true);
                button.ShowDialog("The file " + node.Text + "." + fileSuffix + " already exists. \r\nDo you want to replace it?", messageBoxCaption);

                try
                {
                    if (button.Result == PyroSmartMessageBoxResult.Yes)
                    {
                        System.IO.File.Delete(completeFileName);								// Overwrite only this file
                    }
                    // After this answer the later existing files are deleted without asking.
                    if (button.Result == PyroSmartMessageBoxResult.YesToAll)				
                    {
                        System.IO.File.Delete(completeFileName);								// Overwrite current file and all following
                        flagYesToAll = true;
                    }
                }																	
                catch (IOException)
                {
                    StringBuilder message = new StringBuilder();
                    message.AppendFormat(Resources.CannotOverwriteFile, node.Text);
                    MessageBox.Show(message.ToString(), messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    throw new IOException();
                }

                // No, Cancel and No to all leave the file in place and only set flags for Export.
                if (button.Result == PyroSmartMessageBoxResult.No)
                {																			// "No"-Button pressed
                    flagNo = true;
                }													
                if (button.Result == PyroSmartMessageBoxResult.Cancel)                          // Cross of the upper right corner pressed
                {
                    flagCancel = true;
                }
                if (button.Result == PyroSmartMessageBoxResult.NoToAll)
                {
                    flagNoToAll = true;
                }
            }
        }
    }

    /// <summary>
    /// Convert the selected runs into run file(s).
    /// </summary>
    /// <param name="resultDirectory"> result directory for export</param>
    /// <param name="assayType"> assay type to start the export with</param>
    /// <param name="sLogFileStatement"> receives the log file note for the final message</param>
    
      private void ExportSelectedPlateRuns(string resultDirectory, AssayType assayType, ref string sLogFileStatement)
    {


      // Cleared first so the caller gets an empty note when a check fails; each failed check shows
      // its own error instead.
      sLogFileStatement = "";
      // Check requested result directory exists
      if (System.IO.Directory.Exists(resultDirectory))
      {
        // Returns true for a directory that cannot be written.
        if (!IsWriteProtected(resultDirectory))
        {
          /// check requested database settings ok
          if (DataExporter.PSQDataExporter.DatabaseConnected)
          {
            bool allSuccessful = true;

            /// Set up log output
            string logFileName = "DataConverterExport";
            string logSuffix = ".log";
            string fullLogName = logFileName + logSuffix;
            // Parts are appended without zero padding; this name is used only if the default log
            // cannot be opened.
            System.DateTime currentTime = DateTime.Now;
            string nameDate = "_";
            nameDate += currentTime.Year;
            nameDate += currentTime.Month;
            nameDate += currentTime.Day;
            nameDate += "_";
            nameDate += currentTime.Hour;
            nameDate += currentTime.Minute;
            nameDate += currentTime.Second;
            nameDate += "_";
            nameDate += currentTime.Millisecond;
            //Open a new log file if an old one in the export folder may be locked
            string filePath = System.IO.Path.Combine(resultDirectory, fullLogName);

            StreamWriter logFile = null;
            try
            {
                // Opened in append mode, so successive exports add to one log.
                logFile = new StreamWriter(filePath, true);

            }
            catch
            {
                // Fallback to a timestamped name when the default log cannot be opened.
                fullLogName = logFileName + nameDate + logSuffix;
                filePath = System.IO.Path.Combine(resultDirectory, fullLogName);
                logFile = new StreamWriter(filePath, true);
            }
            try
            {
              logFile.WriteLine(System.DateTime.Now.ToString() + " : " + "================================================");
              logFile.WriteLine(System.DateTime.Now.ToString() + " : " + "=             EXPORT started                   =");
              logFile.WriteLine(System.DateTime.Now.ToString() + " : " + "================================================");

              // Counted before the walk, since Export divides by this count.
              AllSelectedNodes(root);

              // Starts at the root, so only its children and their subtrees are exported.
              allSuccessful = Export(root, resultDirectory,assayType,logFile);
            }
            catch (Exception)
            {
              // An exception ends the walk; runs not reached are not exported.
              allSuccessful = false;
              logFile.WriteLine(System.DateTime.Now.ToString() + ": "+ "Errors occured during the export.");
            }
            finally
            {
              // The closing banner is written whether or not the walk succeeded.
              if (logFile != null)
              {
                logFile.WriteLine(System.DateTime.Now.ToString() + " : " + "================================================");
                if (allSuccessful)
                {
                  logFile.WriteLine(System.DateTime.Now.ToString() + " : " + "=             EXPORT finished successfully     =");
                }
                else
                {
                  logFile.WriteLine(System.DateTime.Now.ToString() + " : " + "=             EXPORT finished with errors      =");
                }
                logFile.WriteLine(System.DateTime.Now.ToString() + " : " + "================================================");

                
                logFile.Close();
              }

              // Appended by ButtonExport_Click to the finish message.
              if (allSuccessful)
              {
                sLogFileStatement = "\r\n\r\n For detailed export information see log file: " + fullLogName + " in the export folder.";
              }
              else
              {
                sLogFileStatement = "\r\n\r\nSome errors occurred. \r\nFor detailed export information see log file: \r\n"+ fullLogName + "\r\nin the export folder.";
              }
            }

          }
          else
          {
            MessageBox.Show(this, "The database connection is not established.", messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
        }
        else
        {
          MessageBox.Show(this, "The directory " + resultDirectory + " is write protected. Please select another result directory ", messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
      }
      else {
        MessageBox.Show("Result directory does not exist. Please select another result directory.", messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }     
    }

    /// <summary>
    /// Returns false when CreateRun throws or saving fails, logging one line per run.
    /// </summary>
    private bool ExportPlate(string plateId, string runFileName, string resultDir, AssayType assayType, TextWriter logFile)
    {
      // The plate id is passed as it is: the exporter binds it as a parameter.
      bool success = true;

      DataExporter.IRunDataExporter dataExporterRun = null;
      
      try
      {
          // Creates the run from the original tree name and the assay type chosen in Export.
          dataExporterRun = dataExporter.CreateRun(plateId, assayType);
      }
      catch (System.Exception)
      {
            logFile.WriteLine(System.DateTime.Now.ToString() + " : Error, failed to convert run:" + runFileName + " of directory:" + resultDir);
            success = false;
      }

      // If CreateRun returns null without throwing, success stays true and nothing is logged.
      if (dataExporterRun!=null)
      {
        if (success)
        {
            
        success &= SaveAsQ96Run(dataExporterRun, runFileName, resultDir, logFile);

            if (success)
            {
                logFile.WriteLine(System.DateTime.Now.ToString() + " :        Sucessfully converted run:" + runFileName + " of directory:" + resultDir);
            }
            else
            {
                logFile.WriteLine(System.DateTime.Now.ToString() + " : Error, failed to convert run:" + runFileName + " of directory:" + resultDir);
            }

          // Disposed only after the save attempt.
          dataExporterRun.Dispose();
        }
      }

      return success;
      
    }

    /// <summary>
    /// Saves a converted run as the run file runFileName.pyrorun in resultDir.
    /// </summary>
    /// <returns>true if the file was written; a failure is logged</returns>
    private bool SaveAsQ96Run(IRunDataExporter run, string runFileName, string resultDir, TextWriter logFile)
    {
      string fileName = System.IO.Path.Combine(resultDir, runFileName + "." + fileSuffix);
      try
      {
        return run.Save(fileName);
      }
      catch (Exception exc)
      {
        // The save error is logged with the file name; ExportPlate then logs the failed conversion
        // as well.
        logFile.WriteLine(System.DateTime.Now.ToString() + " : Error, could not save " + fileName + ": " + exc.Message);
        return false;
      }
    }

    /// <summary>
    /// Clears the prompt answers so the next export asks again.
    /// </summary>
    private void Reset()
    {
      flagInvalidCharYesToAll = false;
      flagNoToAll = false;
      flagYesToAll = false;
      flagNo = false;
      flagCancel = false;
    }

    /// <summary>
    /// Replaces each invalid file-name character with a blank if the user agrees. Example:
    /// "Run:1/2" becomes "Run 1 2". Cancel sets flagCancel; any other answer returns the name
    /// unchanged.
    /// </summary>
    private string ReplaceInvalidChars(string name)
    {
      	char[] invalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
		if(name.IndexOfAny(invalidFileNameChars) !=-1)							// Invalid char found
		{
			  // Turns the invalid characters into one regex character class.
			  string s_invalidFileNameChars = (new string(invalidFileNameChars));
			  s_invalidFileNameChars = ("[" + s_invalidFileNameChars + "]");


		  if(!flagInvalidCharYesToAll)											// Skip due to yesToAll flag
		  {
				PyroSmartButtonMessageBoxDataExporter button = new PyroSmartButtonMessageBoxDataExporter(false);
				button.ShowDialog("The filename <"+ name + ">" + " contains an invalid char. This will be replaced through a blank.",messageBoxCaption);
	                
				if(button.Result == PyroSmartMessageBoxResult.Yes)
				{														// Replace chars in this file
					// A backslash inside the bracket expression acts as a regex escape, not a
					// literal, so backslashes are replaced with a plain string replace first.
					name = name.Replace("\\", " ");
					return Regex.Replace(name, s_invalidFileNameChars, " ");
				}														
				if(button.Result == PyroSmartMessageBoxResult.YesToAll)
				{
					flagInvalidCharYesToAll = true;
					name = name.Replace("\\", " ");
					return Regex.Replace(name, s_invalidFileNameChars, " ");							
				}														

				// Falls through to return the name unchanged; Export sees flagCancel and stops.
				if(button.Result == PyroSmartMessageBoxResult.Cancel)	// Cross of the upper right corner pressed
				{
					flagCancel = true;
				}															
				}
				else
				{														// Replace chars in all files
					// "Yes to all" was chosen earlier, so characters are replaced without asking.
					name = name.Replace("\\", " ");
					return Regex.Replace(name, s_invalidFileNameChars, " ");
				}
        }
		return name;
	}

    /// <summary>
    /// Returns true when the directory cannot be written. The local isWriteProtected holds true
    /// when the directory passed every check, and the method returns its negation.
    /// </summary>
    private bool IsWriteProtected(string resultDirectory)
    {
        bool isWriteProtected = false;

        try
        {
            // First check that the directory exists and is not write protected by attributes
            DirectoryInfo dirInfo = new DirectoryInfo(resultDirectory);

            if (dirInfo.Exists)
            {
                // True when the ReadOnly attribute is absent.
                isWriteProtected = (dirInfo.Attributes & FileAttributes.ReadOnly) == 0;

                if (isWriteProtected)
                {
                    // Now lets actually check that we have write access
                    string tempFile = Guid.NewGuid().ToString();

                    // A new file with a random name is created to prove write access; failure
                    // throws and is caught below.
                    FileStream fs = new FileStream(resultDirectory + "\\" + tempFile, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.Read);
                    try
                    {

                        // Exception thrown if directory is write protected
                        fs.Close();
                    }
                    finally
                    {
                        if (fs != null)
                        ((IDisposable)fs).Dispose();
                    }

                    // The probe file is removed again.
                    File.Delete(resultDirectory + "\\" + tempFile);
                }
                else
                {
                    // A read-only directory also keeps the finish message off.
                    flagShowMessageBox = false;
                }
            }

            

        }
        catch (Exception)
        {
            // Any failure in the probe counts as write protected.
            flagShowMessageBox = false;
            isWriteProtected = false;
        }

        // Cases: writable directory gives false; read-only attribute, failed probe or missing
        // directory give true.
        return !isWriteProtected;

    }

    #endregion helper methods

    #region accessor methods
    /// <summary>
    /// Directory for sample sheet files
    /// </summary>
    public string Path
    {
      // Bound in the constructor to the Path of the stored settings.
      get { return pathDirectory; }
      set { pathDirectory = value; }
    }

    #endregion accessor methods

  }//MainForm
}

namespace EvdaNo
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.ButtonConnect = new System.Windows.Forms.Button();
      this.ButtonSelectAllRuns = new System.Windows.Forms.Button();
      this.ButtonDeselectAllRuns = new System.Windows.Forms.Button();
      this.ButtonResultDirectory = new System.Windows.Forms.Button();
      this.ButtonExport = new System.Windows.Forms.Button();
      this.ButtonClose = new System.Windows.Forms.Button();
      this.TextBoxResultDirectory = new System.Windows.Forms.TextBox();
      this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItemConnect = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.userManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.labelConnectionState = new System.Windows.Forms.Label();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.treeView1 = new System.Windows.Forms.TreeView();
      this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.toolTipConect = new System.Windows.Forms.ToolTip(this.components);
      this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
      this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
      this.toolTip4 = new System.Windows.Forms.ToolTip(this.components);
      this.toolTip5 = new System.Windows.Forms.ToolTip(this.components);
      this.toolTip6 = new System.Windows.Forms.ToolTip(this.components);
      this.toolTip7 = new System.Windows.Forms.ToolTip(this.components);
      this.toolTip8 = new System.Windows.Forms.ToolTip(this.components);
      this.toolTip9 = new System.Windows.Forms.ToolTip(this.components);
      this.MenuStrip1.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // ButtonConnect
      // 
      this.ButtonConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(224)))), ((int)(((byte)(243)))));
      this.ButtonConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonConnect.ForeColor = System.Drawing.Color.Black;
      this.ButtonConnect.Location = new System.Drawing.Point(7, 23);
      this.ButtonConnect.Name = "ButtonConnect";
      this.ButtonConnect.Size = new System.Drawing.Size(107, 24);
      this.ButtonConnect.TabIndex = 2;
      this.ButtonConnect.Text = ".";
      this.toolTipConect.SetToolTip(this.ButtonConnect, "Connect/Disconnect the database");
      this.ButtonConnect.UseVisualStyleBackColor = false;
      this.ButtonConnect.Click += new System.EventHandler(this.ButtonConnect_Click);
      // 
      // ButtonSelectAllRuns
      // 
      this.ButtonSelectAllRuns.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(224)))), ((int)(((byte)(243)))));
      this.ButtonSelectAllRuns.Enabled = false;
      this.ButtonSelectAllRuns.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonSelectAllRuns.ForeColor = System.Drawing.Color.Black;
      this.ButtonSelectAllRuns.Location = new System.Drawing.Point(7, 284);
      this.ButtonSelectAllRuns.Name = "ButtonSelectAllRuns";
      this.ButtonSelectAllRuns.Size = new System.Drawing.Size(107, 24);
      this.ButtonSelectAllRuns.TabIndex = 1;
      this.ButtonSelectAllRuns.Text = "Select all data";
      this.toolTip2.SetToolTip(this.ButtonSelectAllRuns, "Select all listed data");
      this.ButtonSelectAllRuns.UseVisualStyleBackColor = false;
      this.ButtonSelectAllRuns.Click += new System.EventHandler(this.ButtonSelectAllRuns_Click);
      // 
      // ButtonDeselectAllRuns
      // 
      this.ButtonDeselectAllRuns.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(224)))), ((int)(((byte)(243)))));
      this.ButtonDeselectAllRuns.Enabled = false;
      this.ButtonDeselectAllRuns.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonDeselectAllRuns.ForeColor = System.Drawing.Color.Black;
      this.ButtonDeselectAllRuns.Location = new System.Drawing.Point(120, 284);
      this.ButtonDeselectAllRuns.Name = "ButtonDeselectAllRuns";
      this.ButtonDeselectAllRuns.Size = new System.Drawing.Size(107, 24);
      this.ButtonDeselectAllRuns.TabIndex = 1;
      this.ButtonDeselectAllRuns.Text = "Deselect all data";
      this.toolTip3.SetToolTip(this.ButtonDeselectAllRuns, "Deselect all listed Data");
      this.ButtonDeselectAllRuns.UseVisualStyleBackColor = false;
      this.ButtonDeselectAllRuns.Click += new System.EventHandler(this.ButtonDeselectAllRuns_Click);
      // 
      // ButtonResultDirectory
      // 
      this.ButtonResultDirectory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(224)))), ((int)(((byte)(243)))));
      this.ButtonResultDirectory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonResultDirectory.ForeColor = System.Drawing.Color.Black;
      this.ButtonResultDirectory.Location = new System.Drawing.Point(405, 21);
      this.ButtonResultDirectory.Name = "ButtonResultDirectory";
      this.ButtonResultDirectory.Size = new System.Drawing.Size(31, 24);
      this.ButtonResultDirectory.TabIndex = 4;
      this.ButtonResultDirectory.Text = "...";
      this.toolTip4.SetToolTip(this.ButtonResultDirectory, "Choose a directory to save the selected data.");
      this.ButtonResultDirectory.UseVisualStyleBackColor = false;
      this.ButtonResultDirectory.Click += new System.EventHandler(this.ButtonResultDirectory_Click);
      // 
      // ButtonExport
      // 
      this.ButtonExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(224)))), ((int)(((byte)(243)))));
      this.ButtonExport.Enabled = false;
      this.ButtonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonExport.ForeColor = System.Drawing.Color.Black;
      this.ButtonExport.Location = new System.Drawing.Point(246, 579);
      this.ButtonExport.Name = "ButtonExport";
      this.ButtonExport.Size = new System.Drawing.Size(107, 24);
      this.ButtonExport.TabIndex = 4;
      this.ButtonExport.Text = "Convert";
      this.toolTip8.SetToolTip(this.ButtonExport, "Convert all selected data.");
      this.ButtonExport.UseVisualStyleBackColor = false;
      this.ButtonExport.Click += new System.EventHandler(this.ButtonExport_Click);
      // 
      // ButtonClose
      // 
      this.ButtonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(224)))), ((int)(((byte)(243)))));
      this.ButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonClose.ForeColor = System.Drawing.Color.Black;
      this.ButtonClose.Location = new System.Drawing.Point(359, 579);
      this.ButtonClose.Name = "ButtonClose";
      this.ButtonClose.Size = new System.Drawing.Size(107, 24);
      this.ButtonClose.TabIndex = 5;
      this.ButtonClose.Text = "Close";
      this.toolTip9.SetToolTip(this.ButtonClose, "Close the application.");
      this.ButtonClose.UseVisualStyleBackColor = false;
      this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
      // 
      // TextBoxResultDirectory
      // 
      this.TextBoxResultDirectory.Location = new System.Drawing.Point(8, 24);
      this.TextBoxResultDirectory.Name = "TextBoxResultDirectory";
      this.TextBoxResultDirectory.ReadOnly = true;
      this.TextBoxResultDirectory.Size = new System.Drawing.Size(391, 20);
      this.TextBoxResultDirectory.TabIndex = 0;
      this.TextBoxResultDirectory.TabStop = false;
      // 
      // MenuStrip1
      // 
      this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
      this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
      this.MenuStrip1.Name = "MenuStrip1";
      this.MenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.MenuStrip1.Size = new System.Drawing.Size(478, 24);
      this.MenuStrip1.TabIndex = 1;
      this.MenuStrip1.Text = "menuStrip1";
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemConnect,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(35, 20);
      this.toolStripMenuItem1.Text = "File";
      // 
      // menuItemConnect
      // 
      this.menuItemConnect.Name = "menuItemConnect";
      this.menuItemConnect.Size = new System.Drawing.Size(103, 22);
      this.menuItemConnect.Click += new System.EventHandler(this.DatabaseSettingsToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(100, 6);
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
      this.exitToolStripMenuItem.Text = "Exit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userManualToolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem});
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(40, 20);
      this.toolStripMenuItem2.Text = "Help";
      // 
      // userManualToolStripMenuItem
      // 
      this.userManualToolStripMenuItem.Image = global::ElnoMex.Resource1._109_AllAnnotations_Help_16x16_72;
      this.userManualToolStripMenuItem.Name = "userManualToolStripMenuItem";
      this.userManualToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
      this.userManualToolStripMenuItem.Text = "User Manual";
      this.userManualToolStripMenuItem.Click += new System.EventHandler(this.userManualToolStripMenuItem_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(141, 6);
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
      this.aboutToolStripMenuItem.Text = "About";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click_1);
      // 
      // groupBox1
      // 
      this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
      this.groupBox1.Controls.Add(this.labelConnectionState);
      this.groupBox1.Controls.Add(this.ButtonConnect);
      this.groupBox1.Location = new System.Drawing.Point(12, 100);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(454, 56);
      this.groupBox1.TabIndex = 2;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Step 1 - Establish Database Connection";
      // 
      // labelConnectionState
      // 
      this.labelConnectionState.AutoSize = true;
      this.labelConnectionState.Location = new System.Drawing.Point(130, 27);
      this.labelConnectionState.Name = "labelConnectionState";
      this.labelConnectionState.Size = new System.Drawing.Size(0, 13);
      this.labelConnectionState.TabIndex = 0;
      // 
      // groupBox2
      // 
      this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
      this.groupBox2.Controls.Add(this.treeView1);
      this.groupBox2.Controls.Add(this.ButtonSelectAllRuns);
      this.groupBox2.Controls.Add(this.ButtonDeselectAllRuns);
      this.groupBox2.Location = new System.Drawing.Point(12, 162);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(454, 315);
      this.groupBox2.TabIndex = 2;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Step 2 - Select Data";
      // 
      // treeView1
      // 
      this.treeView1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.treeView1.HotTracking = true;
      this.treeView1.ImageIndex = 0;
      this.treeView1.ImageList = this.imageListTreeView;
      this.treeView1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(48)))), ((int)(((byte)(103)))));
      this.treeView1.Location = new System.Drawing.Point(7, 19);
      this.treeView1.Name = "treeView1";
      this.treeView1.SelectedImageIndex = 0;
      this.treeView1.Size = new System.Drawing.Size(429, 256);
      this.treeView1.TabIndex = 1;
      this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
      this.treeView1.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCollapse);
      this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
      // 
      // imageListTreeView
      // 
      this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
      this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
      this.imageListTreeView.Images.SetKeyName(0, "Folder_Closed_16x16.png");
      this.imageListTreeView.Images.SetKeyName(1, "Folder_Opened_16x16.png");
      this.imageListTreeView.Images.SetKeyName(2, "Old_Run.png");
      // 
      // groupBox3
      // 
      this.groupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
      this.groupBox3.Controls.Add(this.TextBoxResultDirectory);
      this.groupBox3.Controls.Add(this.ButtonResultDirectory);
      this.groupBox3.Location = new System.Drawing.Point(12, 487);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(454, 56);
      this.groupBox3.TabIndex = 3;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Step 3 - Specify Directory";
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = global::ElnoMex.Resource1.RalsatraLogo;
      this.pictureBox1.Location = new System.Drawing.Point(409, 25);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(71, 57);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBox1.TabIndex = 5;
      this.pictureBox1.TabStop = false;
      // 
      // progressBar1
      // 
      this.progressBar1.BackColor = System.Drawing.Color.WhiteSmoke;
      this.progressBar1.Location = new System.Drawing.Point(12, 553);
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Size = new System.Drawing.Size(454, 20);
      this.progressBar1.TabIndex = 0;
      // 
      // toolTipConect
      // 
      this.toolTipConect.Tag = "";
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(478, 657);
      this.Controls.Add(this.progressBar1);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.ButtonClose);
      this.Controls.Add(this.ButtonExport);
      this.Controls.Add(this.MenuStrip1);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.groupBox2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.MenuStrip1;
      this.MaximizeBox = false;
      this.Name = "MainForm";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "PririRa Data Converter";
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
      this.MenuStrip1.ResumeLayout(false);
      this.MenuStrip1.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button ButtonConnect;
        private System.Windows.Forms.Button ButtonSelectAllRuns;
        private System.Windows.Forms.Button ButtonDeselectAllRuns;
        private System.Windows.Forms.Button ButtonResultDirectory;
        private System.Windows.Forms.Button ButtonExport;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.TextBox TextBoxResultDirectory;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.MenuStrip MenuStrip1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuItemConnect;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem userManualToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.Label labelConnectionState;
    private System.Windows.Forms.TreeView treeView1;
    private System.Windows.Forms.ToolTip toolTipConect;
    private System.Windows.Forms.ToolTip toolTip2;
    private System.Windows.Forms.ToolTip toolTip3;
    private System.Windows.Forms.ToolTip toolTip4;
    private System.Windows.Forms.ToolTip toolTip5;
    private System.Windows.Forms.ToolTip toolTip6;
    private System.Windows.Forms.ToolTip toolTip7;
    private System.Windows.Forms.ToolTip toolTip8;
    private System.Windows.Forms.ToolTip toolTip9;
    private System.Windows.Forms.ImageList imageListTreeView;

    }
}

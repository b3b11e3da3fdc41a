namespace neurosimulator
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLoadTrainedNetwork = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveTrainedNetwork = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabBasicSettings = new System.Windows.Forms.TabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnUpdateCaptions = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dgvCaptions = new System.Windows.Forms.DataGridView();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numOutputs = new System.Windows.Forms.NumericUpDown();
            this.numInputs = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageTrainDataset = new System.Windows.Forms.TabPage();
            this.dgvTrain = new System.Windows.Forms.DataGridView();
            this.tabPageGeneralizationDataset = new System.Windows.Forms.TabPage();
            this.dgvGeneralization = new System.Windows.Forms.DataGridView();
            this.tabPageValidationDataset = new System.Windows.Forms.TabPage();
            this.dgvValidation = new System.Windows.Forms.DataGridView();
            this.tabPageNetwork = new System.Windows.Forms.TabPage();
            this.pan1 = new System.Windows.Forms.Panel();
            this.panArchitecture = new System.Windows.Forms.Panel();
            this.lblArchitecture = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.numIterationsBetweenReports = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtError = new System.Windows.Forms.TextBox();
            this.txtEpoch = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnTrainNetwork = new System.Windows.Forms.Button();
            this.btnCreateNeuralNetwork = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtDesiredError = new System.Windows.Forms.TextBox();
            this.numMaxEpochs = new System.Windows.Forms.NumericUpDown();
            this.numMomentum = new System.Windows.Forms.NumericUpDown();
            this.numLearningRate = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numAlpha = new System.Windows.Forms.NumericUpDown();
            this.cboActivationFunction = new System.Windows.Forms.ComboBox();
            this.numHidden = new System.Windows.Forms.NumericUpDown();
            this.chkUseBias = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPageTests = new System.Windows.Forms.TabPage();
            this.txtResults = new System.Windows.Forms.TextBox();
            this.tabPageCalculation = new System.Windows.Forms.TabPage();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.dgvOutputs = new System.Windows.Forms.DataGridView();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.dgvInputs = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabBasicSettings.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCaptions)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOutputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInputs)).BeginInit();
            this.tabPageTrainDataset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrain)).BeginInit();
            this.tabPageGeneralizationDataset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGeneralization)).BeginInit();
            this.tabPageValidationDataset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValidation)).BeginInit();
            this.tabPageNetwork.SuspendLayout();
            this.pan1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIterationsBetweenReports)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxEpochs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMomentum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLearningRate)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHidden)).BeginInit();
            this.tabPageTests.SuspendLayout();
            this.tabPageCalculation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutputs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInputs)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.pomocToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(792, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuOpen,
            this.toolStripSeparator,
            this.mnuSave,
            this.mnuSaveAs,
            this.toolStripSeparator2,
            this.mnuLoadTrainedNetwork,
            this.mnuSaveTrainedNetwork,
            this.toolStripSeparator1,
            this.mnuClose,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "File";
            // 
            // mnuNew
            // 
            this.mnuNew.Image = ((System.Drawing.Image)(resources.GetObject("mnuNew.Image")));
            this.mnuNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuNew.Size = new System.Drawing.Size(194, 22);
            this.mnuNew.Text = "New";
            this.mnuNew.Click += new System.EventHandler(this.MnuNewClick);
            // 
            // mnuOpen
            // 
            this.mnuOpen.Image = ((System.Drawing.Image)(resources.GetObject("mnuOpen.Image")));
            this.mnuOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuOpen.Size = new System.Drawing.Size(194, 22);
            this.mnuOpen.Text = "Open";
            this.mnuOpen.Click += new System.EventHandler(this.MnuOpenClick);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // mnuSave
            // 
            this.mnuSave.Enabled = false;
            this.mnuSave.Image = ((System.Drawing.Image)(resources.GetObject("mnuSave.Image")));
            this.mnuSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuSave.Size = new System.Drawing.Size(194, 22);
            this.mnuSave.Text = "Save";
            this.mnuSave.Click += new System.EventHandler(this.MnuSaveClick);
            // 
            // mnuSaveAs
            // 
            this.mnuSaveAs.Enabled = false;
            this.mnuSaveAs.Name = "mnuSaveAs";
            this.mnuSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.mnuSaveAs.Size = new System.Drawing.Size(194, 22);
            this.mnuSaveAs.Text = "Save as";
            this.mnuSaveAs.Click += new System.EventHandler(this.MnuSaveAsClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(191, 6);
            // 
            // mnuLoadTrainedNetwork
            // 
            this.mnuLoadTrainedNetwork.Enabled = false;
            this.mnuLoadTrainedNetwork.Name = "mnuLoadTrainedNetwork";
            this.mnuLoadTrainedNetwork.Size = new System.Drawing.Size(194, 22);
            this.mnuLoadTrainedNetwork.Text = "Load trained network";
            this.mnuLoadTrainedNetwork.Click += new System.EventHandler(this.MnuLoadTrainedNetworkClick);
            // 
            // mnuSaveTrainedNetwork
            // 
            this.mnuSaveTrainedNetwork.Enabled = false;
            this.mnuSaveTrainedNetwork.Name = "mnuSaveTrainedNetwork";
            this.mnuSaveTrainedNetwork.Size = new System.Drawing.Size(194, 22);
            this.mnuSaveTrainedNetwork.Text = "Save trained network";
            this.mnuSaveTrainedNetwork.Click += new System.EventHandler(this.MnuSaveTrainedNetworkClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(191, 6);
            // 
            // mnuClose
            // 
            this.mnuClose.Enabled = false;
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.mnuClose.Size = new System.Drawing.Size(194, 22);
            this.mnuClose.Text = "Close";
            this.mnuClose.Click += new System.EventHandler(this.MnuCloseClick);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.mnuExit.Size = new System.Drawing.Size(194, 22);
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.MnuExitClick);
            // 
            // pomocToolStripMenuItem
            // 
            this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.mnuAbout});
            this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
            this.pomocToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.pomocToolStripMenuItem.Text = "Help";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(152, 22);
            this.mnuAbout.Text = "About...";
            this.mnuAbout.Click += new System.EventHandler(this.MnuAboutClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabBasicSettings);
            this.tabControl1.Controls.Add(this.tabPageTrainDataset);
            this.tabControl1.Controls.Add(this.tabPageGeneralizationDataset);
            this.tabControl1.Controls.Add(this.tabPageValidationDataset);
            this.tabControl1.Controls.Add(this.tabPageNetwork);
            this.tabControl1.Controls.Add(this.tabPageTests);
            this.tabControl1.Controls.Add(this.tabPageCalculation);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(792, 544);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Visible = false;
            // 
            // tabBasicSettings
            // 
            this.tabBasicSettings.Controls.Add(this.label16);
            this.tabBasicSettings.Controls.Add(this.label15);
            this.tabBasicSettings.Controls.Add(this.btnUpdateCaptions);
            this.tabBasicSettings.Controls.Add(this.groupBox5);
            this.tabBasicSettings.Controls.Add(this.label14);
            this.tabBasicSettings.Controls.Add(this.groupBox1);
            this.tabBasicSettings.Location = new System.Drawing.Point(4, 22);
            this.tabBasicSettings.Name = "tabBasicSettings";
            this.tabBasicSettings.Size = new System.Drawing.Size(784, 518);
            this.tabBasicSettings.TabIndex = 6;
            this.tabBasicSettings.Text = "Basic settings";
            this.tabBasicSettings.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label16.Location = new System.Drawing.Point(50, 325);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(699, 23);
            this.label16.TabIndex = 5;
            this.label16.Text = "Datasets will automatically cleared after update captions, so You should update captions before defining datasets.";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label15.Location = new System.Drawing.Point(24, 265);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 23);
            this.label15.TabIndex = 4;
            this.label15.Text = "WARNING";
            // 
            // btnUpdateCaptions
            // 
            this.btnUpdateCaptions.Location = new System.Drawing.Point(628, 211);
            this.btnUpdateCaptions.Name = "btnUpdateCaptions";
            this.btnUpdateCaptions.Size = new System.Drawing.Size(145, 23);
            this.btnUpdateCaptions.TabIndex = 3;
            this.btnUpdateCaptions.Text = "Update captions";
            this.btnUpdateCaptions.UseVisualStyleBackColor = true;
            this.btnUpdateCaptions.Click += new System.EventHandler(this.BtnUpdateCaptionsClick);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.dgvCaptions);
            this.groupBox5.Location = new System.Drawing.Point(8, 105);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(768, 100);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Input and output captions";
            // 
            // dgvCaptions
            // 
            this.dgvCaptions.AllowUserToAddRows = false;
            this.dgvCaptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCaptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCaptions.Location = new System.Drawing.Point(3, 16);
            this.dgvCaptions.Name = "dgvCaptions";
            this.dgvCaptions.Size = new System.Drawing.Size(762, 81);
            this.dgvCaptions.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(50, 302);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(477, 23);
            this.label14.TabIndex = 1;
            this.label14.Text = "Dataset input and output values will be automatically normalized to <-1,0;1,0>.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numOutputs);
            this.groupBox1.Controls.Add(this.numInputs);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(291, 87);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datasets";
            // 
            // numOutputs
            // 
            this.numOutputs.Location = new System.Drawing.Point(148, 48);
            this.numOutputs.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numOutputs.Name = "numOutputs";
            this.numOutputs.Size = new System.Drawing.Size(120, 20);
            this.numOutputs.TabIndex = 3;
            this.numOutputs.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numOutputs.ValueChanged += new System.EventHandler(this.NumInputsValueChanged);
            // 
            // numInputs
            // 
            this.numInputs.Location = new System.Drawing.Point(148, 25);
            this.numInputs.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numInputs.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numInputs.Name = "numInputs";
            this.numInputs.Size = new System.Drawing.Size(120, 20);
            this.numInputs.TabIndex = 2;
            this.numInputs.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numInputs.ValueChanged += new System.EventHandler(this.NumInputsValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "Number of outputs:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Number of inputs:";
            // 
            // tabPageTrainDataset
            // 
            this.tabPageTrainDataset.Controls.Add(this.dgvTrain);
            this.tabPageTrainDataset.Location = new System.Drawing.Point(4, 22);
            this.tabPageTrainDataset.Name = "tabPageTrainDataset";
            this.tabPageTrainDataset.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTrainDataset.Size = new System.Drawing.Size(784, 518);
            this.tabPageTrainDataset.TabIndex = 0;
            this.tabPageTrainDataset.Text = "Training dataset";
            this.tabPageTrainDataset.UseVisualStyleBackColor = true;
            // 
            // dgvTrain
            // 
            this.dgvTrain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTrain.Location = new System.Drawing.Point(0, 0);
            this.dgvTrain.Name = "dgvTrain";
            this.dgvTrain.Size = new System.Drawing.Size(786, 494);
            this.dgvTrain.TabIndex = 3;
            this.dgvTrain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvTrainCellValueChanged);
            // 
            // tabPageGeneralizationDataset
            // 
            this.tabPageGeneralizationDataset.Controls.Add(this.dgvGeneralization);
            this.tabPageGeneralizationDataset.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneralizationDataset.Name = "tabPageGeneralizationDataset";
            this.tabPageGeneralizationDataset.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneralizationDataset.Size = new System.Drawing.Size(784, 518);
            this.tabPageGeneralizationDataset.TabIndex = 1;
            this.tabPageGeneralizationDataset.Text = "Generalization dataset";
            this.tabPageGeneralizationDataset.UseVisualStyleBackColor = true;
            // 
            // dgvGeneralization
            // 
            this.dgvGeneralization.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGeneralization.Location = new System.Drawing.Point(0, 0);
            this.dgvGeneralization.Name = "dgvGeneralization";
            this.dgvGeneralization.Size = new System.Drawing.Size(786, 494);
            this.dgvGeneralization.TabIndex = 3;
            this.dgvGeneralization.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvTrainCellValueChanged);
            // 
            // tabPageValidationDataset
            // 
            this.tabPageValidationDataset.Controls.Add(this.dgvValidation);
            this.tabPageValidationDataset.Location = new System.Drawing.Point(4, 22);
            this.tabPageValidationDataset.Name = "tabPageValidationDataset";
            this.tabPageValidationDataset.Size = new System.Drawing.Size(784, 518);
            this.tabPageValidationDataset.TabIndex = 2;
            this.tabPageValidationDataset.Text = "Validation dataset";
            this.tabPageValidationDataset.UseVisualStyleBackColor = true;
            // 
            // dgvValidation
            // 
            this.dgvValidation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvValidation.Location = new System.Drawing.Point(0, 0);
            this.dgvValidation.Name = "dgvValidation";
            this.dgvValidation.Size = new System.Drawing.Size(786, 494);
            this.dgvValidation.TabIndex = 3;
            this.dgvValidation.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvTrainCellValueChanged);
            // 
            // tabPageNetwork
            // 
            this.tabPageNetwork.Controls.Add(this.pan1);
            this.tabPageNetwork.Controls.Add(this.lblArchitecture);
            this.tabPageNetwork.Controls.Add(this.groupBox6);
            this.tabPageNetwork.Controls.Add(this.groupBox4);
            this.tabPageNetwork.Controls.Add(this.btnTrainNetwork);
            this.tabPageNetwork.Controls.Add(this.btnCreateNeuralNetwork);
            this.tabPageNetwork.Controls.Add(this.groupBox3);
            this.tabPageNetwork.Controls.Add(this.groupBox2);
            this.tabPageNetwork.Location = new System.Drawing.Point(4, 22);
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.Size = new System.Drawing.Size(784, 518);
            this.tabPageNetwork.TabIndex = 3;
            this.tabPageNetwork.Text = "Network & Trainer settings";
            this.tabPageNetwork.UseVisualStyleBackColor = true;
            // 
            // pan1
            // 
            this.pan1.Controls.Add(this.panArchitecture);
            this.pan1.Location = new System.Drawing.Point(335, 39);
            this.pan1.Name = "pan1";
            this.pan1.Size = new System.Drawing.Size(441, 304);
            this.pan1.TabIndex = 7;
            this.pan1.Paint += new System.Windows.Forms.PaintEventHandler(this.Pan1Paint);
            // 
            // panArchitecture
            // 
            this.panArchitecture.Location = new System.Drawing.Point(1, 1);
            this.panArchitecture.Name = "panArchitecture";
            this.panArchitecture.Size = new System.Drawing.Size(440, 303);
            this.panArchitecture.TabIndex = 0;
            this.panArchitecture.Paint += new System.Windows.Forms.PaintEventHandler(this.PanArchitecturePaint);
            // 
            // lblArchitecture
            // 
            this.lblArchitecture.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblArchitecture.Location = new System.Drawing.Point(440, 13);
            this.lblArchitecture.Name = "lblArchitecture";
            this.lblArchitecture.Size = new System.Drawing.Size(259, 23);
            this.lblArchitecture.TabIndex = 6;
            this.lblArchitecture.Text = "Architecture: 1-2-1";
            this.lblArchitecture.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.numIterationsBetweenReports);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Location = new System.Drawing.Point(8, 277);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(321, 66);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Other";
            // 
            // numIterationsBetweenReports
            // 
            this.numIterationsBetweenReports.Location = new System.Drawing.Point(149, 24);
            this.numIterationsBetweenReports.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numIterationsBetweenReports.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numIterationsBetweenReports.Name = "numIterationsBetweenReports";
            this.numIterationsBetweenReports.Size = new System.Drawing.Size(151, 20);
            this.numIterationsBetweenReports.TabIndex = 1;
            this.numIterationsBetweenReports.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(6, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(135, 37);
            this.label17.TabIndex = 0;
            this.label17.Text = "Iterations between show results:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtError);
            this.groupBox4.Controls.Add(this.txtEpoch);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Location = new System.Drawing.Point(8, 349);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(321, 100);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Training results";
            // 
            // txtError
            // 
            this.txtError.Location = new System.Drawing.Point(149, 45);
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtError.Size = new System.Drawing.Size(151, 20);
            this.txtError.TabIndex = 3;
            this.txtError.Text = "0";
            // 
            // txtEpoch
            // 
            this.txtEpoch.Location = new System.Drawing.Point(149, 22);
            this.txtEpoch.Name = "txtEpoch";
            this.txtEpoch.ReadOnly = true;
            this.txtEpoch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtEpoch.Size = new System.Drawing.Size(151, 20);
            this.txtEpoch.TabIndex = 2;
            this.txtEpoch.Text = "0";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 23);
            this.label11.TabIndex = 1;
            this.label11.Text = "Mean square error:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 23);
            this.label10.TabIndex = 0;
            this.label10.Text = "Training rounds:";
            // 
            // btnTrainNetwork
            // 
            this.btnTrainNetwork.Location = new System.Drawing.Point(629, 397);
            this.btnTrainNetwork.Name = "btnTrainNetwork";
            this.btnTrainNetwork.Size = new System.Drawing.Size(147, 23);
            this.btnTrainNetwork.TabIndex = 3;
            this.btnTrainNetwork.Text = "Train";
            this.btnTrainNetwork.UseVisualStyleBackColor = true;
            this.btnTrainNetwork.Visible = false;
            this.btnTrainNetwork.Click += new System.EventHandler(this.BtnTrainNetworkClick);
            // 
            // btnCreateNeuralNetwork
            // 
            this.btnCreateNeuralNetwork.Location = new System.Drawing.Point(629, 368);
            this.btnCreateNeuralNetwork.Name = "btnCreateNeuralNetwork";
            this.btnCreateNeuralNetwork.Size = new System.Drawing.Size(147, 23);
            this.btnCreateNeuralNetwork.TabIndex = 2;
            this.btnCreateNeuralNetwork.Text = "Create neural network";
            this.btnCreateNeuralNetwork.UseVisualStyleBackColor = true;
            this.btnCreateNeuralNetwork.Click += new System.EventHandler(this.BtnCreateNeuralNetworkClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtDesiredError);
            this.groupBox3.Controls.Add(this.numMaxEpochs);
            this.groupBox3.Controls.Add(this.numMomentum);
            this.groupBox3.Controls.Add(this.numLearningRate);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Location = new System.Drawing.Point(8, 144);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(321, 127);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Trainer";
            // 
            // txtDesiredError
            // 
            this.txtDesiredError.Location = new System.Drawing.Point(149, 91);
            this.txtDesiredError.Name = "txtDesiredError";
            this.txtDesiredError.Size = new System.Drawing.Size(151, 20);
            this.txtDesiredError.TabIndex = 7;
            this.txtDesiredError.Text = "0,01";
            this.txtDesiredError.TextChanged += new System.EventHandler(this.NumLearningRateValueChanged);
            // 
            // numMaxEpochs
            // 
            this.numMaxEpochs.Location = new System.Drawing.Point(149, 69);
            this.numMaxEpochs.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numMaxEpochs.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMaxEpochs.Name = "numMaxEpochs";
            this.numMaxEpochs.Size = new System.Drawing.Size(151, 20);
            this.numMaxEpochs.TabIndex = 6;
            this.numMaxEpochs.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numMaxEpochs.ValueChanged += new System.EventHandler(this.NumLearningRateValueChanged);
            // 
            // numMomentum
            // 
            this.numMomentum.DecimalPlaces = 2;
            this.numMomentum.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numMomentum.Location = new System.Drawing.Point(149, 46);
            this.numMomentum.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numMomentum.Name = "numMomentum";
            this.numMomentum.Size = new System.Drawing.Size(151, 20);
            this.numMomentum.TabIndex = 5;
            this.numMomentum.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numMomentum.ValueChanged += new System.EventHandler(this.NumLearningRateValueChanged);
            // 
            // numLearningRate
            // 
            this.numLearningRate.DecimalPlaces = 2;
            this.numLearningRate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numLearningRate.Location = new System.Drawing.Point(149, 23);
            this.numLearningRate.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numLearningRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numLearningRate.Name = "numLearningRate";
            this.numLearningRate.Size = new System.Drawing.Size(151, 20);
            this.numLearningRate.TabIndex = 4;
            this.numLearningRate.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numLearningRate.ValueChanged += new System.EventHandler(this.NumLearningRateValueChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 94);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 23);
            this.label9.TabIndex = 3;
            this.label9.Text = "Desired mean square error:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 23);
            this.label8.TabIndex = 2;
            this.label8.Text = "Max. training rounds:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 23);
            this.label7.TabIndex = 1;
            this.label7.Text = "Momentum:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 23);
            this.label6.TabIndex = 0;
            this.label6.Text = "Learning rate:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numAlpha);
            this.groupBox2.Controls.Add(this.cboActivationFunction);
            this.groupBox2.Controls.Add(this.numHidden);
            this.groupBox2.Controls.Add(this.chkUseBias);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(8, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(321, 125);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Neural network";
            // 
            // numAlpha
            // 
            this.numAlpha.DecimalPlaces = 1;
            this.numAlpha.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAlpha.Location = new System.Drawing.Point(149, 69);
            this.numAlpha.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numAlpha.Name = "numAlpha";
            this.numAlpha.Size = new System.Drawing.Size(151, 20);
            this.numAlpha.TabIndex = 6;
            this.numAlpha.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAlpha.ValueChanged += new System.EventHandler(this.NumHiddenValueChanged);
            // 
            // cboActivationFunction
            // 
            this.cboActivationFunction.FormattingEnabled = true;
            this.cboActivationFunction.Items.AddRange(new object[] {
            "linear",
            "sigmoid",
            "bipolar sigmoid"});
            this.cboActivationFunction.Location = new System.Drawing.Point(149, 45);
            this.cboActivationFunction.Name = "cboActivationFunction";
            this.cboActivationFunction.Size = new System.Drawing.Size(151, 21);
            this.cboActivationFunction.TabIndex = 5;
            this.cboActivationFunction.Text = "sigmoid";
            this.cboActivationFunction.TextChanged += new System.EventHandler(this.NumHiddenValueChanged);
            // 
            // numHidden
            // 
            this.numHidden.Location = new System.Drawing.Point(149, 23);
            this.numHidden.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numHidden.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHidden.Name = "numHidden";
            this.numHidden.Size = new System.Drawing.Size(151, 20);
            this.numHidden.TabIndex = 4;
            this.numHidden.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numHidden.ValueChanged += new System.EventHandler(this.NumHiddenValueChanged);
            // 
            // chkUseBias
            // 
            this.chkUseBias.Location = new System.Drawing.Point(17, 95);
            this.chkUseBias.Name = "chkUseBias";
            this.chkUseBias.Size = new System.Drawing.Size(124, 24);
            this.chkUseBias.TabIndex = 3;
            this.chkUseBias.Text = "Use bias neurons";
            this.chkUseBias.UseVisualStyleBackColor = true;
            this.chkUseBias.CheckedChanged += new System.EventHandler(this.NumHiddenValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 23);
            this.label5.TabIndex = 2;
            this.label5.Text = "Alpha value:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 23);
            this.label4.TabIndex = 1;
            this.label4.Text = "Activation function:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 23);
            this.label3.TabIndex = 0;
            this.label3.Text = "Hidden neurons count:";
            // 
            // tabPageTests
            // 
            this.tabPageTests.Controls.Add(this.txtResults);
            this.tabPageTests.Location = new System.Drawing.Point(4, 22);
            this.tabPageTests.Name = "tabPageTests";
            this.tabPageTests.Size = new System.Drawing.Size(784, 518);
            this.tabPageTests.TabIndex = 4;
            this.tabPageTests.Text = "Tests";
            this.tabPageTests.UseVisualStyleBackColor = true;
            // 
            // txtResults
            // 
            this.txtResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtResults.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtResults.Location = new System.Drawing.Point(0, 0);
            this.txtResults.Multiline = true;
            this.txtResults.Name = "txtResults";
            this.txtResults.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResults.Size = new System.Drawing.Size(784, 518);
            this.txtResults.TabIndex = 1;
            // 
            // tabPageCalculation
            // 
            this.tabPageCalculation.Controls.Add(this.btnCalculate);
            this.tabPageCalculation.Controls.Add(this.dgvOutputs);
            this.tabPageCalculation.Controls.Add(this.label13);
            this.tabPageCalculation.Controls.Add(this.label12);
            this.tabPageCalculation.Controls.Add(this.dgvInputs);
            this.tabPageCalculation.Location = new System.Drawing.Point(4, 22);
            this.tabPageCalculation.Name = "tabPageCalculation";
            this.tabPageCalculation.Size = new System.Drawing.Size(784, 518);
            this.tabPageCalculation.TabIndex = 5;
            this.tabPageCalculation.Text = "Calculations";
            this.tabPageCalculation.UseVisualStyleBackColor = true;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(620, 465);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(156, 23);
            this.btnCalculate.TabIndex = 4;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Visible = false;
            this.btnCalculate.Click += new System.EventHandler(this.BtnCalculateClick);
            // 
            // dgvOutputs
            // 
            this.dgvOutputs.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvOutputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOutputs.Location = new System.Drawing.Point(0, 267);
            this.dgvOutputs.Name = "dgvOutputs";
            this.dgvOutputs.ReadOnly = true;
            this.dgvOutputs.Size = new System.Drawing.Size(784, 180);
            this.dgvOutputs.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label13.Location = new System.Drawing.Point(303, 241);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(165, 23);
            this.label13.TabIndex = 2;
            this.label13.Text = "Calculated output values";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.Location = new System.Drawing.Point(323, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(145, 23);
            this.label12.TabIndex = 1;
            this.label12.Text = "Enter input values";
            // 
            // dgvInputs
            // 
            this.dgvInputs.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInputs.Location = new System.Drawing.Point(0, 38);
            this.dgvInputs.Name = "dgvInputs";
            this.dgvInputs.Size = new System.Drawing.Size(784, 180);
            this.dgvInputs.TabIndex = 0;
            this.dgvInputs.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DgvInputsRowsAdded);
            this.dgvInputs.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.DgvInputsRowsRemoved);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 546);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(792, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "nsm";
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "nsm";
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.DefaultExt = "net";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.DefaultExt = "net";
            this.openFileDialog2.FileName = "openFileDialog2";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(792, 568);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Neuro simulator";
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFormFormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabBasicSettings.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCaptions)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numOutputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInputs)).EndInit();
            this.tabPageTrainDataset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrain)).EndInit();
            this.tabPageGeneralizationDataset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGeneralization)).EndInit();
            this.tabPageValidationDataset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvValidation)).EndInit();
            this.tabPageNetwork.ResumeLayout(false);
            this.pan1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numIterationsBetweenReports)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxEpochs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMomentum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLearningRate)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHidden)).EndInit();
            this.tabPageTests.ResumeLayout(false);
            this.tabPageTests.PerformLayout();
            this.tabPageCalculation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutputs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInputs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblArchitecture;
        private System.Windows.Forms.Panel panArchitecture;
        private System.Windows.Forms.Panel pan1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numIterationsBetweenReports;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnUpdateCaptions;
        private System.Windows.Forms.DataGridView dgvCaptions;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.ToolStripMenuItem mnuLoadTrainedNetwork;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveTrainedNetwork;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ToolStripMenuItem mnuClose;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.DataGridView dgvInputs;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DataGridView dgvOutputs;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtResults;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.DataGridView dgvTrain;
        private System.Windows.Forms.DataGridView dgvGeneralization;
        private System.Windows.Forms.DataGridView dgvValidation;
        private System.Windows.Forms.NumericUpDown numAlpha;
        private System.Windows.Forms.NumericUpDown numOutputs;
        private System.Windows.Forms.TabPage tabPageTrainDataset;
        private System.Windows.Forms.TabPage tabPageGeneralizationDataset;
        private System.Windows.Forms.TabPage tabPageValidationDataset;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.TabPage tabPageTests;
        private System.Windows.Forms.Button btnCreateNeuralNetwork;
        private System.Windows.Forms.Button btnTrainNetwork;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtEpoch;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtDesiredError;
        private System.Windows.Forms.NumericUpDown numLearningRate;
        private System.Windows.Forms.NumericUpDown numMomentum;
        private System.Windows.Forms.NumericUpDown numMaxEpochs;
        private System.Windows.Forms.NumericUpDown numHidden;
        private System.Windows.Forms.ComboBox cboActivationFunction;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkUseBias;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numInputs;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tabBasicSettings;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabPage tabPageCalculation;
        private System.Windows.Forms.TabPage tabPageNetwork;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAs;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuNew;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.MenuStrip menuStrip1;
    }
}

namespace U_HID
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.plugIDDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.boardsAvail = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ledCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.messages = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileAssignID = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileAssign1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileAssign2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileAssign3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileAssign4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileAssign5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileAssign6 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileAssign7 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileAssign8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileUpgrade = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewSwitch = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutUHIDConfigurationUtilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boardSelector = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.NickName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.uhidPanel = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.comboPin = new System.Windows.Forms.ComboBox();
            this.function = new System.Windows.Forms.GroupBox();
            this.radioGnd = new System.Windows.Forms.RadioButton();
            this.fcnAxis = new System.Windows.Forms.GroupBox();
            this.axisNumber = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.fcnLED = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ledPC = new System.Windows.Forms.ComboBox();
            this.ledInternal = new System.Windows.Forms.ComboBox();
            this.ledButtonLabel = new System.Windows.Forms.Label();
            this.radio5Volts = new System.Windows.Forms.RadioButton();
            this.radioLed = new System.Windows.Forms.RadioButton();
            this.fcnMouse = new System.Windows.Forms.GroupBox();
            this.quadratureButtonRadio = new System.Windows.Forms.RadioButton();
            this.quadratureMouseRadio = new System.Windows.Forms.RadioButton();
            this.quadratureButtonBox = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.quadratureButtonList = new System.Windows.Forms.ComboBox();
            this.quadratureMouseBox = new System.Windows.Forms.GroupBox();
            this.quadZBtn = new System.Windows.Forms.RadioButton();
            this.quadYBtn = new System.Windows.Forms.RadioButton();
            this.quadXBtn = new System.Windows.Forms.RadioButton();
            this.checkPin1 = new System.Windows.Forms.CheckBox();
            this.fcnSwitch = new System.Windows.Forms.GroupBox();
            this.secondaryText = new System.Windows.Forms.ComboBox();
            this.primaryText = new System.Windows.Forms.ComboBox();
            this.swSecondaryClear = new System.Windows.Forms.Button();
            this.primaryCombo = new System.Windows.Forms.ComboBox();
            this.secondaryCombo = new System.Windows.Forms.ComboBox();
            this.secondaryNumeric = new System.Windows.Forms.NumericUpDown();
            this.secondaryLabel = new System.Windows.Forms.Label();
            this.swopKey = new System.Windows.Forms.CheckBox();
            this.radioMouse = new System.Windows.Forms.RadioButton();
            this.radioKey = new System.Windows.Forms.RadioButton();
            this.radioGamepad = new System.Windows.Forms.RadioButton();
            this.swUpLabel = new System.Windows.Forms.Label();
            this.swDownLabel = new System.Windows.Forms.Label();
            this.swUpAction = new System.Windows.Forms.ComboBox();
            this.swDownAction = new System.Windows.Forms.ComboBox();
            this.primaryNumeric = new System.Windows.Forms.NumericUpDown();
            this.primaryLabel = new System.Windows.Forms.Label();
            this.radioAnalogAxis = new System.Windows.Forms.RadioButton();
            this.radioDisabled = new System.Windows.Forms.RadioButton();
            this.radioQuadMouse = new System.Windows.Forms.RadioButton();
            this.radioSwitch = new System.Windows.Forms.RadioButton();
            this.btnApply = new System.Windows.Forms.Button();
            this.tabCalibration = new System.Windows.Forms.TabPage();
            this.quadDelayBox = new System.Windows.Forms.GroupBox();
            this.quadDelayUpDown = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.analogAxisGroup = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.axisCalibrationID = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.offsetUpDown = new System.Windows.Forms.NumericUpDown();
            this.offsetBar = new System.Windows.Forms.TrackBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.scaleUpDown = new System.Windows.Forms.NumericUpDown();
            this.scaleBar = new System.Windows.Forms.TrackBar();
            this.calibrationDefaultBtn = new System.Windows.Forms.Button();
            this.calibrationApplyBtn = new System.Windows.Forms.Button();
            this.tabMacro = new System.Windows.Forms.TabPage();
            this.btnDeleteMacro = new System.Windows.Forms.Button();
            this.btnNewMacro = new System.Windows.Forms.Button();
            this.addMacroBox = new System.Windows.Forms.GroupBox();
            this.clearAll = new System.Windows.Forms.Button();
            this.clearEntry = new System.Windows.Forms.Button();
            this.addEntry = new System.Windows.Forms.Button();
            this.addMacroListBox = new System.Windows.Forms.ComboBox();
            this.macroText = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAddMacro = new System.Windows.Forms.Button();
            this.macroList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boardSelector)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.function.SuspendLayout();
            this.fcnAxis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axisNumber)).BeginInit();
            this.fcnLED.SuspendLayout();
            this.fcnMouse.SuspendLayout();
            this.quadratureButtonBox.SuspendLayout();
            this.quadratureMouseBox.SuspendLayout();
            this.fcnSwitch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondaryNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryNumeric)).BeginInit();
            this.tabCalibration.SuspendLayout();
            this.quadDelayBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quadDelayUpDown)).BeginInit();
            this.analogAxisGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axisCalibrationID)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offsetUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetBar)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scaleUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleBar)).BeginInit();
            this.tabMacro.SuspendLayout();
            this.addMacroBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plugIDDisplay,
            this.toolStripStatusLabel1,
            this.boardsAvail,
            this.toolStripStatusLabel4,
            this.ledCount,
            this.toolStripStatusLabel2,
            this.messages});
            this.statusStrip1.Location = new System.Drawing.Point(0, 542);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(790, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // plugIDDisplay
            // 
            this.plugIDDisplay.AutoSize = false;
            this.plugIDDisplay.Name = "plugIDDisplay";
            this.plugIDDisplay.Size = new System.Drawing.Size(80, 17);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(4, 17);
            this.toolStripStatusLabel1.Text = " ";
            // 
            // boardsAvail
            // 
            this.boardsAvail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.boardsAvail.Name = "boardsAvail";
            this.boardsAvail.Size = new System.Drawing.Size(139, 17);
            this.boardsAvail.Text = "Boards attached: None. ";
            this.boardsAvail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.AutoSize = false;
            this.toolStripStatusLabel4.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(4, 17);
            // 
            // ledCount
            // 
            this.ledCount.Name = "ledCount";
            this.ledCount.Size = new System.Drawing.Size(87, 17);
            this.ledCount.Text = "LED Count = 0";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(4, 17);
            // 
            // messages
            // 
            this.messages.Name = "messages";
            this.messages.Size = new System.Drawing.Size(457, 17);
            this.messages.Spring = true;
            this.messages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem1,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(790, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileNew,
            this.mnuFileOpen,
            this.toolStripSeparator4,
            this.mnuFileSave,
            this.mnuFileSaveAs,
            this.toolStripSeparator3,
            this.mnuFileImport,
            this.mnuFileExport,
            this.toolStripSeparator1,
            this.mnuFileAssignID,
            this.mnuFileProgram,
            this.mnuFileUpgrade,
            this.toolStripSeparator2,
            this.mnuFileExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // mnuFileNew
            // 
            this.mnuFileNew.Name = "mnuFileNew";
            this.mnuFileNew.Size = new System.Drawing.Size(186, 22);
            this.mnuFileNew.Text = "&New";
            this.mnuFileNew.Click += new System.EventHandler(this.mnuFileNew_Click);
            // 
            // mnuFileOpen
            // 
            this.mnuFileOpen.Name = "mnuFileOpen";
            this.mnuFileOpen.Size = new System.Drawing.Size(186, 22);
            this.mnuFileOpen.Text = "&Open";
            this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(183, 6);
            // 
            // mnuFileSave
            // 
            this.mnuFileSave.Enabled = false;
            this.mnuFileSave.Name = "mnuFileSave";
            this.mnuFileSave.Size = new System.Drawing.Size(186, 22);
            this.mnuFileSave.Text = "&Save";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            // 
            // mnuFileSaveAs
            // 
            this.mnuFileSaveAs.Name = "mnuFileSaveAs";
            this.mnuFileSaveAs.Size = new System.Drawing.Size(186, 22);
            this.mnuFileSaveAs.Text = "Save &As...";
            this.mnuFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(183, 6);
            // 
            // mnuFileImport
            // 
            this.mnuFileImport.Name = "mnuFileImport";
            this.mnuFileImport.Size = new System.Drawing.Size(186, 22);
            this.mnuFileImport.Text = "&Import...";
            this.mnuFileImport.Click += new System.EventHandler(this.mnuFileImport_Click);
            // 
            // mnuFileExport
            // 
            this.mnuFileExport.Name = "mnuFileExport";
            this.mnuFileExport.Size = new System.Drawing.Size(186, 22);
            this.mnuFileExport.Text = "&Export...";
            this.mnuFileExport.Click += new System.EventHandler(this.mnuFileExport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(183, 6);
            // 
            // mnuFileAssignID
            // 
            this.mnuFileAssignID.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileAssign1,
            this.mnuFileAssign2,
            this.mnuFileAssign3,
            this.mnuFileAssign4,
            this.mnuFileAssign5,
            this.mnuFileAssign6,
            this.mnuFileAssign7,
            this.mnuFileAssign8});
            this.mnuFileAssignID.Name = "mnuFileAssignID";
            this.mnuFileAssignID.Size = new System.Drawing.Size(186, 22);
            this.mnuFileAssignID.Text = "Assign ID";
            // 
            // mnuFileAssign1
            // 
            this.mnuFileAssign1.Name = "mnuFileAssign1";
            this.mnuFileAssign1.Size = new System.Drawing.Size(105, 22);
            this.mnuFileAssign1.Tag = "1";
            this.mnuFileAssign1.Text = "ID 1";
            this.mnuFileAssign1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuFileAssign1.Click += new System.EventHandler(this.mnuFileAssign1_Click);
            // 
            // mnuFileAssign2
            // 
            this.mnuFileAssign2.Name = "mnuFileAssign2";
            this.mnuFileAssign2.Size = new System.Drawing.Size(105, 22);
            this.mnuFileAssign2.Tag = "2";
            this.mnuFileAssign2.Text = "ID 2";
            this.mnuFileAssign2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuFileAssign2.Click += new System.EventHandler(this.mnuFileAssign1_Click);
            // 
            // mnuFileAssign3
            // 
            this.mnuFileAssign3.Name = "mnuFileAssign3";
            this.mnuFileAssign3.Size = new System.Drawing.Size(105, 22);
            this.mnuFileAssign3.Tag = "3";
            this.mnuFileAssign3.Text = "ID 3";
            this.mnuFileAssign3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuFileAssign3.Click += new System.EventHandler(this.mnuFileAssign1_Click);
            // 
            // mnuFileAssign4
            // 
            this.mnuFileAssign4.Name = "mnuFileAssign4";
            this.mnuFileAssign4.Size = new System.Drawing.Size(105, 22);
            this.mnuFileAssign4.Tag = "4";
            this.mnuFileAssign4.Text = "ID 4";
            this.mnuFileAssign4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuFileAssign4.Click += new System.EventHandler(this.mnuFileAssign1_Click);
            // 
            // mnuFileAssign5
            // 
            this.mnuFileAssign5.Name = "mnuFileAssign5";
            this.mnuFileAssign5.Size = new System.Drawing.Size(105, 22);
            this.mnuFileAssign5.Tag = "5";
            this.mnuFileAssign5.Text = "ID 5";
            this.mnuFileAssign5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuFileAssign5.Click += new System.EventHandler(this.mnuFileAssign1_Click);
            // 
            // mnuFileAssign6
            // 
            this.mnuFileAssign6.Name = "mnuFileAssign6";
            this.mnuFileAssign6.Size = new System.Drawing.Size(105, 22);
            this.mnuFileAssign6.Tag = "6";
            this.mnuFileAssign6.Text = "ID 6";
            this.mnuFileAssign6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuFileAssign6.Click += new System.EventHandler(this.mnuFileAssign1_Click);
            // 
            // mnuFileAssign7
            // 
            this.mnuFileAssign7.Name = "mnuFileAssign7";
            this.mnuFileAssign7.Size = new System.Drawing.Size(105, 22);
            this.mnuFileAssign7.Tag = "7";
            this.mnuFileAssign7.Text = "ID 7";
            this.mnuFileAssign7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuFileAssign7.Click += new System.EventHandler(this.mnuFileAssign1_Click);
            // 
            // mnuFileAssign8
            // 
            this.mnuFileAssign8.Name = "mnuFileAssign8";
            this.mnuFileAssign8.Size = new System.Drawing.Size(105, 22);
            this.mnuFileAssign8.Tag = "8";
            this.mnuFileAssign8.Text = "ID 8";
            this.mnuFileAssign8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuFileAssign8.Click += new System.EventHandler(this.mnuFileAssign1_Click);
            // 
            // mnuFileProgram
            // 
            this.mnuFileProgram.Name = "mnuFileProgram";
            this.mnuFileProgram.Size = new System.Drawing.Size(186, 22);
            this.mnuFileProgram.Text = "&Program Boards";
            this.mnuFileProgram.Click += new System.EventHandler(this.mnuFileProgram_Click);
            // 
            // mnuFileUpgrade
            // 
            this.mnuFileUpgrade.Name = "mnuFileUpgrade";
            this.mnuFileUpgrade.Size = new System.Drawing.Size(186, 22);
            this.mnuFileUpgrade.Text = "Firmware Upgrade";
            this.mnuFileUpgrade.Click += new System.EventHandler(this.mnuFileUpgrade_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(183, 6);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Size = new System.Drawing.Size(186, 22);
            this.mnuFileExit.Text = "E&xit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewSwitch});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(45, 20);
            this.toolStripMenuItem1.Text = "&View";
            // 
            // mnuViewSwitch
            // 
            this.mnuViewSwitch.CheckOnClick = true;
            this.mnuViewSwitch.Name = "mnuViewSwitch";
            this.mnuViewSwitch.Size = new System.Drawing.Size(213, 22);
            this.mnuViewSwitch.Text = "Show UHID Shift Option";
            this.mnuViewSwitch.CheckedChanged += new System.EventHandler(this.mnuViewSwitch_CheckedChanged);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutUHIDConfigurationUtilityToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutUHIDConfigurationUtilityToolStripMenuItem
            // 
            this.aboutUHIDConfigurationUtilityToolStripMenuItem.Name = "aboutUHIDConfigurationUtilityToolStripMenuItem";
            this.aboutUHIDConfigurationUtilityToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            this.aboutUHIDConfigurationUtilityToolStripMenuItem.Text = "About U_HID Configuration Utility";
            this.aboutUHIDConfigurationUtilityToolStripMenuItem.Click += new System.EventHandler(this.aboutUHIDConfigurationUtilityToolStripMenuItem_Click);
            // 
            // boardSelector
            // 
            this.boardSelector.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boardSelector.Location = new System.Drawing.Point(404, 29);
            this.boardSelector.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.boardSelector.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.boardSelector.Name = "boardSelector";
            this.boardSelector.Size = new System.Drawing.Size(34, 26);
            this.boardSelector.TabIndex = 0;
            this.boardSelector.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.boardSelector.ValueChanged += new System.EventHandler(this.boardSelector_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(344, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Board";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabCalibration);
            this.tabControl.Controls.Add(this.tabMacro);
            this.tabControl.Location = new System.Drawing.Point(12, 56);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(772, 485);
            this.tabControl.TabIndex = 1;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.NickName);
            this.tabGeneral.Controls.Add(this.label3);
            this.tabGeneral.Controls.Add(this.uhidPanel);
            this.tabGeneral.Controls.Add(this.label11);
            this.tabGeneral.Controls.Add(this.comboPin);
            this.tabGeneral.Controls.Add(this.function);
            this.tabGeneral.Controls.Add(this.btnApply);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(764, 459);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // NickName
            // 
            this.NickName.Location = new System.Drawing.Point(273, 14);
            this.NickName.MaxLength = 20;
            this.NickName.Name = "NickName";
            this.NickName.Size = new System.Drawing.Size(141, 20);
            this.NickName.TabIndex = 17;
            this.NickName.TextChanged += new System.EventHandler(this.NickName_TextChanged);
            this.NickName.Enter += new System.EventHandler(this.NickName_Enter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(213, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Nickname";
            // 
            // uhidPanel
            // 
            this.uhidPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uhidPanel.BackgroundImage")));
            this.uhidPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uhidPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uhidPanel.Location = new System.Drawing.Point(19, 46);
            this.uhidPanel.Name = "uhidPanel";
            this.uhidPanel.Size = new System.Drawing.Size(439, 350);
            this.uhidPanel.TabIndex = 15;
            this.uhidPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.u_HIDImage_Paint);
            this.uhidPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.u_HIDImage_MouseMove);
            this.uhidPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.u_HIDImage_MouseClick);
            this.uhidPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uhidPanel_MouseDown);
            this.uhidPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uhidPanel_MouseUp);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(72, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(25, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "PIN";
            // 
            // comboPin
            // 
            this.comboPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPin.FormattingEnabled = true;
            this.comboPin.Items.AddRange(new object[] {
            "Plug 1 Pin 3",
            "Plug 1 Pin 4",
            "Plug 1 Pin 5",
            "Plug 1 Pin 6",
            "Plug 1 Pin 7",
            "Plug 1 Pin 8",
            "Plug 1 Pin 9",
            "Plug 1 Pin 10",
            "Plug 2 Pin 3",
            "Plug 2 Pin 4",
            "Plug 2 Pin 5",
            "Plug 2 Pin 6",
            "Plug 2 Pin 7",
            "Plug 2 Pin 8",
            "Plug 2 Pin 9",
            "Plug 2 Pin 10",
            "Plug 3 Pin 3",
            "Plug 3 Pin 4",
            "Plug 3 Pin 5",
            "Plug 3 Pin 6",
            "Plug 3 Pin 7",
            "Plug 3 Pin 8",
            "Plug 3 Pin 9",
            "Plug 3 Pin 10",
            "Plug 4 Pin 3",
            "Plug 4 Pin 4",
            "Plug 4 Pin 5",
            "Plug 4 Pin 6",
            "Plug 4 Pin 7",
            "Plug 4 Pin 8",
            "Plug 4 Pin 9",
            "Plug 4 Pin 10",
            "Plug 5 Pin 3",
            "Plug 5 Pin 4",
            "Plug 5 Pin 5",
            "Plug 5 Pin 6",
            "Plug 5 Pin 7",
            "Plug 5 Pin 8",
            "Plug 5 Pin 9",
            "Plug 5 Pin 10",
            "Plug 6 Pin 3",
            "Plug 6 Pin 4",
            "Plug 6 Pin 5",
            "Plug 6 Pin 6",
            "Plug 6 Pin 7",
            "Plug 6 Pin 8",
            "Plug 6 Pin 9",
            "Plug 6 Pin 10",
            "Plug 7 Pin 9",
            "Plug 7 Pin 10"});
            this.comboPin.Location = new System.Drawing.Point(103, 12);
            this.comboPin.Name = "comboPin";
            this.comboPin.Size = new System.Drawing.Size(101, 21);
            this.comboPin.TabIndex = 2;
            this.comboPin.SelectedIndexChanged += new System.EventHandler(this.comboPin_SelectedIndexChanged);
            // 
            // function
            // 
            this.function.Controls.Add(this.radioGnd);
            this.function.Controls.Add(this.fcnAxis);
            this.function.Controls.Add(this.fcnLED);
            this.function.Controls.Add(this.radio5Volts);
            this.function.Controls.Add(this.radioLed);
            this.function.Controls.Add(this.fcnMouse);
            this.function.Controls.Add(this.fcnSwitch);
            this.function.Controls.Add(this.radioAnalogAxis);
            this.function.Controls.Add(this.radioDisabled);
            this.function.Controls.Add(this.radioQuadMouse);
            this.function.Controls.Add(this.radioSwitch);
            this.function.Location = new System.Drawing.Point(476, 6);
            this.function.Name = "function";
            this.function.Size = new System.Drawing.Size(276, 447);
            this.function.TabIndex = 11;
            this.function.TabStop = false;
            this.function.Tag = "0";
            this.function.Text = "Function";
            // 
            // radioGnd
            // 
            this.radioGnd.AutoSize = true;
            this.radioGnd.Location = new System.Drawing.Point(19, 426);
            this.radioGnd.Name = "radioGnd";
            this.radioGnd.Size = new System.Drawing.Size(60, 17);
            this.radioGnd.TabIndex = 9;
            this.radioGnd.Tag = "8";
            this.radioGnd.Text = "Ground";
            this.radioGnd.UseVisualStyleBackColor = true;
            this.radioGnd.CheckedChanged += new System.EventHandler(this.radioDisabled_CheckedChanged);
            // 
            // fcnAxis
            // 
            this.fcnAxis.Controls.Add(this.axisNumber);
            this.fcnAxis.Controls.Add(this.label7);
            this.fcnAxis.Enabled = false;
            this.fcnAxis.ForeColor = System.Drawing.Color.Black;
            this.fcnAxis.Location = new System.Drawing.Point(40, 321);
            this.fcnAxis.Name = "fcnAxis";
            this.fcnAxis.Size = new System.Drawing.Size(224, 34);
            this.fcnAxis.TabIndex = 11;
            this.fcnAxis.TabStop = false;
            this.fcnAxis.Validating += new System.ComponentModel.CancelEventHandler(this.fcnSwitch_Validating);
            // 
            // axisNumber
            // 
            this.axisNumber.Location = new System.Drawing.Point(111, 10);
            this.axisNumber.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.axisNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.axisNumber.Name = "axisNumber";
            this.axisNumber.Size = new System.Drawing.Size(37, 20);
            this.axisNumber.TabIndex = 0;
            this.axisNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.axisNumber.ValueChanged += new System.EventHandler(this.gamepadNumber_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(63, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Number";
            // 
            // fcnLED
            // 
            this.fcnLED.Controls.Add(this.label5);
            this.fcnLED.Controls.Add(this.ledPC);
            this.fcnLED.Controls.Add(this.ledInternal);
            this.fcnLED.Controls.Add(this.ledButtonLabel);
            this.fcnLED.Enabled = false;
            this.fcnLED.ForeColor = System.Drawing.Color.Black;
            this.fcnLED.Location = new System.Drawing.Point(40, 371);
            this.fcnLED.Name = "fcnLED";
            this.fcnLED.Size = new System.Drawing.Size(224, 34);
            this.fcnLED.TabIndex = 10;
            this.fcnLED.TabStop = false;
            this.fcnLED.Validating += new System.ComponentModel.CancelEventHandler(this.fcnSwitch_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Switch";
            // 
            // ledPC
            // 
            this.ledPC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ledPC.FormattingEnabled = true;
            this.ledPC.Items.AddRange(new object[] {
            "No",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "NUM",
            "CAPS",
            "SCRL"});
            this.ledPC.Location = new System.Drawing.Point(153, 10);
            this.ledPC.Name = "ledPC";
            this.ledPC.Size = new System.Drawing.Size(52, 21);
            this.ledPC.TabIndex = 1;
            this.ledPC.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ledPC_DrawItem);
            this.ledPC.SelectedIndexChanged += new System.EventHandler(this.gamepadNumber_ValueChanged);
            // 
            // ledInternal
            // 
            this.ledInternal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ledInternal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ledInternal.FormattingEnabled = true;
            this.ledInternal.Items.AddRange(new object[] {
            "No",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.ledInternal.Location = new System.Drawing.Point(44, 10);
            this.ledInternal.Name = "ledInternal";
            this.ledInternal.Size = new System.Drawing.Size(83, 21);
            this.ledInternal.TabIndex = 0;
            this.ledInternal.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ledInternal_DrawItem);
            this.ledInternal.SelectedIndexChanged += new System.EventHandler(this.gamepadNumber_ValueChanged);
            // 
            // ledButtonLabel
            // 
            this.ledButtonLabel.AutoSize = true;
            this.ledButtonLabel.Location = new System.Drawing.Point(130, 13);
            this.ledButtonLabel.Name = "ledButtonLabel";
            this.ledButtonLabel.Size = new System.Drawing.Size(21, 13);
            this.ledButtonLabel.TabIndex = 0;
            this.ledButtonLabel.Text = "PC";
            // 
            // radio5Volts
            // 
            this.radio5Volts.AutoSize = true;
            this.radio5Volts.Location = new System.Drawing.Point(19, 408);
            this.radio5Volts.Name = "radio5Volts";
            this.radio5Volts.Size = new System.Drawing.Size(44, 17);
            this.radio5Volts.TabIndex = 8;
            this.radio5Volts.Tag = "7";
            this.radio5Volts.Text = "+5V";
            this.radio5Volts.UseVisualStyleBackColor = true;
            this.radio5Volts.CheckedChanged += new System.EventHandler(this.radioDisabled_CheckedChanged);
            // 
            // radioLed
            // 
            this.radioLed.AutoSize = true;
            this.radioLed.Location = new System.Drawing.Point(19, 357);
            this.radioLed.Name = "radioLed";
            this.radioLed.Size = new System.Drawing.Size(46, 17);
            this.radioLed.TabIndex = 7;
            this.radioLed.Tag = "6";
            this.radioLed.Text = "LED";
            this.radioLed.UseVisualStyleBackColor = true;
            this.radioLed.CheckedChanged += new System.EventHandler(this.radioDisabled_CheckedChanged);
            // 
            // fcnMouse
            // 
            this.fcnMouse.Controls.Add(this.quadratureButtonRadio);
            this.fcnMouse.Controls.Add(this.quadratureMouseRadio);
            this.fcnMouse.Controls.Add(this.quadratureButtonBox);
            this.fcnMouse.Controls.Add(this.quadratureMouseBox);
            this.fcnMouse.Enabled = false;
            this.fcnMouse.ForeColor = System.Drawing.Color.Black;
            this.fcnMouse.Location = new System.Drawing.Point(40, 231);
            this.fcnMouse.Name = "fcnMouse";
            this.fcnMouse.Size = new System.Drawing.Size(224, 76);
            this.fcnMouse.TabIndex = 7;
            this.fcnMouse.TabStop = false;
            this.fcnMouse.Validating += new System.ComponentModel.CancelEventHandler(this.fcnSwitch_Validating);
            // 
            // quadratureButtonRadio
            // 
            this.quadratureButtonRadio.AutoSize = true;
            this.quadratureButtonRadio.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.quadratureButtonRadio.Location = new System.Drawing.Point(108, 13);
            this.quadratureButtonRadio.Name = "quadratureButtonRadio";
            this.quadratureButtonRadio.Size = new System.Drawing.Size(61, 17);
            this.quadratureButtonRadio.TabIndex = 8;
            this.quadratureButtonRadio.TabStop = true;
            this.quadratureButtonRadio.Text = "Buttons";
            this.quadratureButtonRadio.UseVisualStyleBackColor = true;
            // 
            // quadratureMouseRadio
            // 
            this.quadratureMouseRadio.AutoSize = true;
            this.quadratureMouseRadio.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.quadratureMouseRadio.Checked = true;
            this.quadratureMouseRadio.Location = new System.Drawing.Point(31, 13);
            this.quadratureMouseRadio.Name = "quadratureMouseRadio";
            this.quadratureMouseRadio.Size = new System.Drawing.Size(57, 17);
            this.quadratureMouseRadio.TabIndex = 7;
            this.quadratureMouseRadio.TabStop = true;
            this.quadratureMouseRadio.Text = "Mouse";
            this.quadratureMouseRadio.UseVisualStyleBackColor = true;
            this.quadratureMouseRadio.CheckedChanged += new System.EventHandler(this.quadratureMouseRadio_CheckedChanged);
            // 
            // quadratureButtonBox
            // 
            this.quadratureButtonBox.Controls.Add(this.label4);
            this.quadratureButtonBox.Controls.Add(this.quadratureButtonList);
            this.quadratureButtonBox.Location = new System.Drawing.Point(9, 32);
            this.quadratureButtonBox.Name = "quadratureButtonBox";
            this.quadratureButtonBox.Size = new System.Drawing.Size(207, 38);
            this.quadratureButtonBox.TabIndex = 6;
            this.quadratureButtonBox.TabStop = false;
            this.quadratureButtonBox.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Button Pairs";
            // 
            // quadratureButtonList
            // 
            this.quadratureButtonList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.quadratureButtonList.FormattingEnabled = true;
            this.quadratureButtonList.Items.AddRange(new object[] {
            " 1 - 2",
            " 3 - 4",
            " 5 - 6",
            " 7 - 8",
            " 9 -10",
            "11 - 12",
            "13 - 14",
            "15 - 16"});
            this.quadratureButtonList.Location = new System.Drawing.Point(105, 11);
            this.quadratureButtonList.Name = "quadratureButtonList";
            this.quadratureButtonList.Size = new System.Drawing.Size(63, 21);
            this.quadratureButtonList.TabIndex = 6;
            this.quadratureButtonList.SelectedIndexChanged += new System.EventHandler(this.quadratureButtonList_SelectedIndexChanged);
            // 
            // quadratureMouseBox
            // 
            this.quadratureMouseBox.Controls.Add(this.quadZBtn);
            this.quadratureMouseBox.Controls.Add(this.quadYBtn);
            this.quadratureMouseBox.Controls.Add(this.quadXBtn);
            this.quadratureMouseBox.Controls.Add(this.checkPin1);
            this.quadratureMouseBox.Location = new System.Drawing.Point(9, 31);
            this.quadratureMouseBox.Name = "quadratureMouseBox";
            this.quadratureMouseBox.Size = new System.Drawing.Size(207, 38);
            this.quadratureMouseBox.TabIndex = 5;
            this.quadratureMouseBox.TabStop = false;
            // 
            // quadZBtn
            // 
            this.quadZBtn.AutoSize = true;
            this.quadZBtn.Location = new System.Drawing.Point(80, 14);
            this.quadZBtn.Name = "quadZBtn";
            this.quadZBtn.Size = new System.Drawing.Size(32, 17);
            this.quadZBtn.TabIndex = 4;
            this.quadZBtn.Tag = "4";
            this.quadZBtn.Text = "Z";
            this.quadZBtn.UseVisualStyleBackColor = true;
            this.quadZBtn.CheckedChanged += new System.EventHandler(this.quadXBtn_CheckedChanged);
            // 
            // quadYBtn
            // 
            this.quadYBtn.AutoSize = true;
            this.quadYBtn.Location = new System.Drawing.Point(46, 14);
            this.quadYBtn.Name = "quadYBtn";
            this.quadYBtn.Size = new System.Drawing.Size(32, 17);
            this.quadYBtn.TabIndex = 3;
            this.quadYBtn.Tag = "2";
            this.quadYBtn.Text = "Y";
            this.quadYBtn.UseVisualStyleBackColor = true;
            this.quadYBtn.CheckedChanged += new System.EventHandler(this.quadXBtn_CheckedChanged);
            // 
            // quadXBtn
            // 
            this.quadXBtn.AutoSize = true;
            this.quadXBtn.Checked = true;
            this.quadXBtn.Location = new System.Drawing.Point(13, 14);
            this.quadXBtn.Name = "quadXBtn";
            this.quadXBtn.Size = new System.Drawing.Size(32, 17);
            this.quadXBtn.TabIndex = 2;
            this.quadXBtn.TabStop = true;
            this.quadXBtn.Tag = "0";
            this.quadXBtn.Text = "X";
            this.quadXBtn.UseVisualStyleBackColor = true;
            this.quadXBtn.CheckedChanged += new System.EventHandler(this.quadXBtn_CheckedChanged);
            // 
            // checkPin1
            // 
            this.checkPin1.AutoSize = true;
            this.checkPin1.Location = new System.Drawing.Point(125, 15);
            this.checkPin1.Name = "checkPin1";
            this.checkPin1.Size = new System.Drawing.Size(66, 17);
            this.checkPin1.TabIndex = 1;
            this.checkPin1.Tag = "4";
            this.checkPin1.Text = "Reverse";
            this.checkPin1.UseVisualStyleBackColor = true;
            this.checkPin1.CheckedChanged += new System.EventHandler(this.gamepadNumber_ValueChanged);
            // 
            // fcnSwitch
            // 
            this.fcnSwitch.Controls.Add(this.secondaryText);
            this.fcnSwitch.Controls.Add(this.primaryText);
            this.fcnSwitch.Controls.Add(this.swSecondaryClear);
            this.fcnSwitch.Controls.Add(this.primaryCombo);
            this.fcnSwitch.Controls.Add(this.secondaryCombo);
            this.fcnSwitch.Controls.Add(this.secondaryNumeric);
            this.fcnSwitch.Controls.Add(this.secondaryLabel);
            this.fcnSwitch.Controls.Add(this.swopKey);
            this.fcnSwitch.Controls.Add(this.radioMouse);
            this.fcnSwitch.Controls.Add(this.radioKey);
            this.fcnSwitch.Controls.Add(this.radioGamepad);
            this.fcnSwitch.Controls.Add(this.swUpLabel);
            this.fcnSwitch.Controls.Add(this.swDownLabel);
            this.fcnSwitch.Controls.Add(this.swUpAction);
            this.fcnSwitch.Controls.Add(this.swDownAction);
            this.fcnSwitch.Controls.Add(this.primaryNumeric);
            this.fcnSwitch.Controls.Add(this.primaryLabel);
            this.fcnSwitch.Enabled = false;
            this.fcnSwitch.ForeColor = System.Drawing.Color.Black;
            this.fcnSwitch.Location = new System.Drawing.Point(40, 50);
            this.fcnSwitch.Name = "fcnSwitch";
            this.fcnSwitch.Size = new System.Drawing.Size(224, 164);
            this.fcnSwitch.TabIndex = 6;
            this.fcnSwitch.TabStop = false;
            this.fcnSwitch.Validating += new System.ComponentModel.CancelEventHandler(this.fcnSwitch_Validating);
            // 
            // secondaryText
            // 
            this.secondaryText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secondaryText.FormattingEnabled = true;
            this.secondaryText.Location = new System.Drawing.Point(80, 69);
            this.secondaryText.MaxLength = 1;
            this.secondaryText.Name = "secondaryText";
            this.secondaryText.Size = new System.Drawing.Size(80, 21);
            this.secondaryText.TabIndex = 16;
            this.secondaryText.Visible = false;
            this.secondaryText.SelectedIndexChanged += new System.EventHandler(this.secondaryText_SelectedIndexChanged);
            // 
            // primaryText
            // 
            this.primaryText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.primaryText.FormattingEnabled = true;
            this.primaryText.Location = new System.Drawing.Point(80, 41);
            this.primaryText.MaxLength = 1;
            this.primaryText.Name = "primaryText";
            this.primaryText.Size = new System.Drawing.Size(80, 21);
            this.primaryText.TabIndex = 15;
            this.primaryText.Visible = false;
            this.primaryText.SelectedIndexChanged += new System.EventHandler(this.primaryText_SelectedIndexChanged);
            // 
            // swSecondaryClear
            // 
            this.swSecondaryClear.Location = new System.Drawing.Point(169, 70);
            this.swSecondaryClear.Name = "swSecondaryClear";
            this.swSecondaryClear.Size = new System.Drawing.Size(42, 20);
            this.swSecondaryClear.TabIndex = 14;
            this.swSecondaryClear.Text = "Clear";
            this.swSecondaryClear.UseVisualStyleBackColor = true;
            this.swSecondaryClear.Click += new System.EventHandler(this.swSecondaryClear_Click);
            // 
            // primaryCombo
            // 
            this.primaryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.primaryCombo.FormattingEnabled = true;
            this.primaryCombo.Items.AddRange(new object[] {
            "Double",
            "Left",
            "Middle",
            "Right"});
            this.primaryCombo.Location = new System.Drawing.Point(80, 41);
            this.primaryCombo.MaxLength = 1;
            this.primaryCombo.Name = "primaryCombo";
            this.primaryCombo.Size = new System.Drawing.Size(80, 21);
            this.primaryCombo.TabIndex = 4;
            this.primaryCombo.Visible = false;
            this.primaryCombo.TextChanged += new System.EventHandler(this.gamepadNumber_ValueChanged);
            // 
            // secondaryCombo
            // 
            this.secondaryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secondaryCombo.FormattingEnabled = true;
            this.secondaryCombo.Items.AddRange(new object[] {
            "Double",
            "Left",
            "Middle",
            "Right"});
            this.secondaryCombo.Location = new System.Drawing.Point(80, 69);
            this.secondaryCombo.MaxLength = 1;
            this.secondaryCombo.Name = "secondaryCombo";
            this.secondaryCombo.Size = new System.Drawing.Size(80, 21);
            this.secondaryCombo.TabIndex = 5;
            this.secondaryCombo.Visible = false;
            this.secondaryCombo.TextChanged += new System.EventHandler(this.gamepadNumber_ValueChanged);
            // 
            // secondaryNumeric
            // 
            this.secondaryNumeric.Location = new System.Drawing.Point(80, 70);
            this.secondaryNumeric.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.secondaryNumeric.Name = "secondaryNumeric";
            this.secondaryNumeric.Size = new System.Drawing.Size(35, 20);
            this.secondaryNumeric.TabIndex = 11;
            this.secondaryNumeric.ValueChanged += new System.EventHandler(this.gamepadNumber_ValueChanged);
            // 
            // secondaryLabel
            // 
            this.secondaryLabel.AutoSize = true;
            this.secondaryLabel.Location = new System.Drawing.Point(10, 73);
            this.secondaryLabel.Name = "secondaryLabel";
            this.secondaryLabel.Size = new System.Drawing.Size(58, 13);
            this.secondaryLabel.TabIndex = 10;
            this.secondaryLabel.Text = "Secondary";
            // 
            // swopKey
            // 
            this.swopKey.AutoSize = true;
            this.swopKey.Location = new System.Drawing.Point(9, 154);
            this.swopKey.Name = "swopKey";
            this.swopKey.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.swopKey.Size = new System.Drawing.Size(110, 17);
            this.swopKey.TabIndex = 3;
            this.swopKey.Text = "UHID Shift Key    ";
            this.swopKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.swopKey.UseVisualStyleBackColor = true;
            this.swopKey.Visible = false;
            this.swopKey.CheckedChanged += new System.EventHandler(this.swopKey_CheckedChanged);
            // 
            // radioMouse
            // 
            this.radioMouse.AutoSize = true;
            this.radioMouse.Location = new System.Drawing.Point(121, 16);
            this.radioMouse.Name = "radioMouse";
            this.radioMouse.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioMouse.Size = new System.Drawing.Size(91, 17);
            this.radioMouse.TabIndex = 2;
            this.radioMouse.Tag = "3";
            this.radioMouse.Text = "Mouse Button";
            this.radioMouse.UseVisualStyleBackColor = true;
            this.radioMouse.CheckedChanged += new System.EventHandler(this.radioGamepad_CheckedChanged);
            // 
            // radioKey
            // 
            this.radioKey.AutoSize = true;
            this.radioKey.Location = new System.Drawing.Point(78, 16);
            this.radioKey.Name = "radioKey";
            this.radioKey.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioKey.Size = new System.Drawing.Size(43, 17);
            this.radioKey.TabIndex = 1;
            this.radioKey.Tag = "2";
            this.radioKey.Text = "Key";
            this.radioKey.UseVisualStyleBackColor = true;
            this.radioKey.CheckedChanged += new System.EventHandler(this.radioGamepad_CheckedChanged);
            // 
            // radioGamepad
            // 
            this.radioGamepad.AutoSize = true;
            this.radioGamepad.Checked = true;
            this.radioGamepad.Location = new System.Drawing.Point(5, 16);
            this.radioGamepad.Name = "radioGamepad";
            this.radioGamepad.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioGamepad.Size = new System.Drawing.Size(71, 17);
            this.radioGamepad.TabIndex = 0;
            this.radioGamepad.TabStop = true;
            this.radioGamepad.Tag = "1";
            this.radioGamepad.Text = "Gamepad";
            this.radioGamepad.UseVisualStyleBackColor = true;
            this.radioGamepad.CheckedChanged += new System.EventHandler(this.radioGamepad_CheckedChanged);
            // 
            // swUpLabel
            // 
            this.swUpLabel.AutoSize = true;
            this.swUpLabel.Location = new System.Drawing.Point(10, 130);
            this.swUpLabel.Name = "swUpLabel";
            this.swUpLabel.Size = new System.Drawing.Size(54, 13);
            this.swUpLabel.TabIndex = 5;
            this.swUpLabel.Text = "Up Action";
            // 
            // swDownLabel
            // 
            this.swDownLabel.AutoSize = true;
            this.swDownLabel.Location = new System.Drawing.Point(10, 100);
            this.swDownLabel.Name = "swDownLabel";
            this.swDownLabel.Size = new System.Drawing.Size(68, 13);
            this.swDownLabel.TabIndex = 4;
            this.swDownLabel.Text = "Down Action";
            // 
            // swUpAction
            // 
            this.swUpAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.swUpAction.FormattingEnabled = true;
            this.swUpAction.Items.AddRange(new object[] {
            "Clear",
            "Normal Primary",
            "Normal Secondary",
            "Pulse Primary",
            "Pulse Secondary"});
            this.swUpAction.Location = new System.Drawing.Point(80, 127);
            this.swUpAction.Name = "swUpAction";
            this.swUpAction.Size = new System.Drawing.Size(130, 21);
            this.swUpAction.TabIndex = 7;
            this.swUpAction.SelectedIndexChanged += new System.EventHandler(this.gamepadNumber_ValueChanged);
            // 
            // swDownAction
            // 
            this.swDownAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.swDownAction.FormattingEnabled = true;
            this.swDownAction.Items.AddRange(new object[] {
            "Clear",
            "Normal Primary",
            "Normal Secondary",
            "Pulse Primary",
            "Pulse Secondary"});
            this.swDownAction.Location = new System.Drawing.Point(80, 97);
            this.swDownAction.Name = "swDownAction";
            this.swDownAction.Size = new System.Drawing.Size(131, 21);
            this.swDownAction.TabIndex = 6;
            this.swDownAction.SelectedIndexChanged += new System.EventHandler(this.gamepadNumber_ValueChanged);
            // 
            // primaryNumeric
            // 
            this.primaryNumeric.Location = new System.Drawing.Point(80, 42);
            this.primaryNumeric.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.primaryNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.primaryNumeric.Name = "primaryNumeric";
            this.primaryNumeric.Size = new System.Drawing.Size(35, 20);
            this.primaryNumeric.TabIndex = 1;
            this.primaryNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.primaryNumeric.ValueChanged += new System.EventHandler(this.gamepadNumber_ValueChanged);
            // 
            // primaryLabel
            // 
            this.primaryLabel.AutoSize = true;
            this.primaryLabel.Location = new System.Drawing.Point(10, 45);
            this.primaryLabel.Name = "primaryLabel";
            this.primaryLabel.Size = new System.Drawing.Size(41, 13);
            this.primaryLabel.TabIndex = 0;
            this.primaryLabel.Text = "Primary";
            // 
            // radioAnalogAxis
            // 
            this.radioAnalogAxis.AutoSize = true;
            this.radioAnalogAxis.Location = new System.Drawing.Point(20, 307);
            this.radioAnalogAxis.Name = "radioAnalogAxis";
            this.radioAnalogAxis.Size = new System.Drawing.Size(80, 17);
            this.radioAnalogAxis.TabIndex = 6;
            this.radioAnalogAxis.Tag = "5";
            this.radioAnalogAxis.Text = "Analog Axis";
            this.radioAnalogAxis.UseVisualStyleBackColor = true;
            this.radioAnalogAxis.CheckedChanged += new System.EventHandler(this.radioDisabled_CheckedChanged);
            // 
            // radioDisabled
            // 
            this.radioDisabled.AutoSize = true;
            this.radioDisabled.Checked = true;
            this.radioDisabled.Location = new System.Drawing.Point(19, 17);
            this.radioDisabled.Name = "radioDisabled";
            this.radioDisabled.Size = new System.Drawing.Size(66, 17);
            this.radioDisabled.TabIndex = 3;
            this.radioDisabled.TabStop = true;
            this.radioDisabled.Tag = "0";
            this.radioDisabled.Text = "Disabled";
            this.radioDisabled.UseVisualStyleBackColor = true;
            this.radioDisabled.CheckedChanged += new System.EventHandler(this.radioDisabled_CheckedChanged);
            // 
            // radioQuadMouse
            // 
            this.radioQuadMouse.AutoSize = true;
            this.radioQuadMouse.Location = new System.Drawing.Point(20, 218);
            this.radioQuadMouse.Name = "radioQuadMouse";
            this.radioQuadMouse.Size = new System.Drawing.Size(78, 17);
            this.radioQuadMouse.TabIndex = 5;
            this.radioQuadMouse.Tag = "4";
            this.radioQuadMouse.Text = "Quadrature";
            this.radioQuadMouse.UseVisualStyleBackColor = true;
            this.radioQuadMouse.CheckedChanged += new System.EventHandler(this.radioDisabled_CheckedChanged);
            // 
            // radioSwitch
            // 
            this.radioSwitch.AutoSize = true;
            this.radioSwitch.Location = new System.Drawing.Point(19, 36);
            this.radioSwitch.Name = "radioSwitch";
            this.radioSwitch.Size = new System.Drawing.Size(57, 17);
            this.radioSwitch.TabIndex = 4;
            this.radioSwitch.Tag = "1";
            this.radioSwitch.Text = "Switch";
            this.radioSwitch.UseVisualStyleBackColor = true;
            this.radioSwitch.CheckedChanged += new System.EventHandler(this.radioDisabled_CheckedChanged);
            // 
            // btnApply
            // 
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(401, 408);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(53, 24);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // tabCalibration
            // 
            this.tabCalibration.Controls.Add(this.quadDelayBox);
            this.tabCalibration.Controls.Add(this.analogAxisGroup);
            this.tabCalibration.Controls.Add(this.calibrationDefaultBtn);
            this.tabCalibration.Controls.Add(this.calibrationApplyBtn);
            this.tabCalibration.Location = new System.Drawing.Point(4, 22);
            this.tabCalibration.Name = "tabCalibration";
            this.tabCalibration.Size = new System.Drawing.Size(764, 459);
            this.tabCalibration.TabIndex = 2;
            this.tabCalibration.Text = "Calibration";
            this.tabCalibration.UseVisualStyleBackColor = true;
            // 
            // quadDelayBox
            // 
            this.quadDelayBox.Controls.Add(this.quadDelayUpDown);
            this.quadDelayBox.Controls.Add(this.label12);
            this.quadDelayBox.Location = new System.Drawing.Point(14, 373);
            this.quadDelayBox.Name = "quadDelayBox";
            this.quadDelayBox.Size = new System.Drawing.Size(264, 70);
            this.quadDelayBox.TabIndex = 16;
            this.quadDelayBox.TabStop = false;
            this.quadDelayBox.Text = "Quadrature Buttons Pulse Lengh";
            // 
            // quadDelayUpDown
            // 
            this.quadDelayUpDown.Location = new System.Drawing.Point(121, 26);
            this.quadDelayUpDown.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.quadDelayUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.quadDelayUpDown.Name = "quadDelayUpDown";
            this.quadDelayUpDown.Size = new System.Drawing.Size(43, 20);
            this.quadDelayUpDown.TabIndex = 14;
            this.quadDelayUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.quadDelayUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.quadDelayUpDown.ValueChanged += new System.EventHandler(this.quadDelayUpDown_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(78, 29);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Length";
            // 
            // analogAxisGroup
            // 
            this.analogAxisGroup.Controls.Add(this.label2);
            this.analogAxisGroup.Controls.Add(this.axisCalibrationID);
            this.analogAxisGroup.Controls.Add(this.groupBox4);
            this.analogAxisGroup.Controls.Add(this.groupBox3);
            this.analogAxisGroup.Location = new System.Drawing.Point(14, 17);
            this.analogAxisGroup.Name = "analogAxisGroup";
            this.analogAxisGroup.Size = new System.Drawing.Size(730, 344);
            this.analogAxisGroup.TabIndex = 15;
            this.analogAxisGroup.TabStop = false;
            this.analogAxisGroup.Text = "Analog Axis";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(321, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "Axis";
            // 
            // axisCalibrationID
            // 
            this.axisCalibrationID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.axisCalibrationID.Location = new System.Drawing.Point(366, 19);
            this.axisCalibrationID.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.axisCalibrationID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.axisCalibrationID.Name = "axisCalibrationID";
            this.axisCalibrationID.Size = new System.Drawing.Size(34, 26);
            this.axisCalibrationID.TabIndex = 6;
            this.axisCalibrationID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.axisCalibrationID.ValueChanged += new System.EventHandler(this.axisCalibrationID_ValueChanged);
            this.axisCalibrationID.Validating += new System.ComponentModel.CancelEventHandler(this.axisCalibrationID_Validating);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.offsetUpDown);
            this.groupBox4.Controls.Add(this.offsetBar);
            this.groupBox4.Location = new System.Drawing.Point(13, 52);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(703, 102);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Offset";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.SystemColors.Control;
            this.label8.Location = new System.Drawing.Point(604, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "255";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.Location = new System.Drawing.Point(25, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "0";
            // 
            // offsetUpDown
            // 
            this.offsetUpDown.Location = new System.Drawing.Point(647, 45);
            this.offsetUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.offsetUpDown.Name = "offsetUpDown";
            this.offsetUpDown.Size = new System.Drawing.Size(38, 20);
            this.offsetUpDown.TabIndex = 1;
            this.offsetUpDown.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.offsetUpDown.ValueChanged += new System.EventHandler(this.offsetUpDown_ValueChanged);
            // 
            // offsetBar
            // 
            this.offsetBar.Location = new System.Drawing.Point(18, 34);
            this.offsetBar.Maximum = 255;
            this.offsetBar.Name = "offsetBar";
            this.offsetBar.Size = new System.Drawing.Size(612, 45);
            this.offsetBar.TabIndex = 0;
            this.offsetBar.TickFrequency = 4;
            this.offsetBar.Value = 128;
            this.offsetBar.ValueChanged += new System.EventHandler(this.offsetBar_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.scaleUpDown);
            this.groupBox3.Controls.Add(this.scaleBar);
            this.groupBox3.Location = new System.Drawing.Point(13, 205);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(703, 106);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Scale Factor";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.SystemColors.Control;
            this.label10.Location = new System.Drawing.Point(607, 61);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "32";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.SystemColors.Control;
            this.label9.Location = new System.Drawing.Point(25, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "1";
            // 
            // scaleUpDown
            // 
            this.scaleUpDown.Location = new System.Drawing.Point(647, 43);
            this.scaleUpDown.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.scaleUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scaleUpDown.Name = "scaleUpDown";
            this.scaleUpDown.Size = new System.Drawing.Size(38, 20);
            this.scaleUpDown.TabIndex = 1;
            this.scaleUpDown.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.scaleUpDown.ValueChanged += new System.EventHandler(this.scaleUpDown_ValueChanged);
            // 
            // scaleBar
            // 
            this.scaleBar.Location = new System.Drawing.Point(18, 29);
            this.scaleBar.Maximum = 32;
            this.scaleBar.Minimum = 1;
            this.scaleBar.Name = "scaleBar";
            this.scaleBar.Size = new System.Drawing.Size(612, 45);
            this.scaleBar.TabIndex = 0;
            this.scaleBar.Value = 16;
            this.scaleBar.ValueChanged += new System.EventHandler(this.scaleBar_ValueChanged);
            // 
            // calibrationDefaultBtn
            // 
            this.calibrationDefaultBtn.Location = new System.Drawing.Point(508, 397);
            this.calibrationDefaultBtn.Name = "calibrationDefaultBtn";
            this.calibrationDefaultBtn.Size = new System.Drawing.Size(80, 24);
            this.calibrationDefaultBtn.TabIndex = 12;
            this.calibrationDefaultBtn.Text = "Defaults";
            this.calibrationDefaultBtn.UseVisualStyleBackColor = true;
            this.calibrationDefaultBtn.Click += new System.EventHandler(this.calibrationDefaultBtn_Click);
            // 
            // calibrationApplyBtn
            // 
            this.calibrationApplyBtn.Enabled = false;
            this.calibrationApplyBtn.Location = new System.Drawing.Point(622, 397);
            this.calibrationApplyBtn.Name = "calibrationApplyBtn";
            this.calibrationApplyBtn.Size = new System.Drawing.Size(80, 24);
            this.calibrationApplyBtn.TabIndex = 11;
            this.calibrationApplyBtn.Text = "Apply";
            this.calibrationApplyBtn.UseVisualStyleBackColor = true;
            this.calibrationApplyBtn.Click += new System.EventHandler(this.calibrationApplyBtn_Click);
            // 
            // tabMacro
            // 
            this.tabMacro.Controls.Add(this.btnDeleteMacro);
            this.tabMacro.Controls.Add(this.btnNewMacro);
            this.tabMacro.Controls.Add(this.addMacroBox);
            this.tabMacro.Controls.Add(this.macroList);
            this.tabMacro.Location = new System.Drawing.Point(4, 22);
            this.tabMacro.Name = "tabMacro";
            this.tabMacro.Size = new System.Drawing.Size(764, 459);
            this.tabMacro.TabIndex = 3;
            this.tabMacro.Text = "Macros";
            this.tabMacro.UseVisualStyleBackColor = true;
            // 
            // btnDeleteMacro
            // 
            this.btnDeleteMacro.Enabled = false;
            this.btnDeleteMacro.Location = new System.Drawing.Point(601, 385);
            this.btnDeleteMacro.Name = "btnDeleteMacro";
            this.btnDeleteMacro.Size = new System.Drawing.Size(118, 46);
            this.btnDeleteMacro.TabIndex = 3;
            this.btnDeleteMacro.Text = "Delete";
            this.btnDeleteMacro.UseVisualStyleBackColor = true;
            this.btnDeleteMacro.Click += new System.EventHandler(this.btnDeleteMacro_Click);
            // 
            // btnNewMacro
            // 
            this.btnNewMacro.Location = new System.Drawing.Point(460, 385);
            this.btnNewMacro.Name = "btnNewMacro";
            this.btnNewMacro.Size = new System.Drawing.Size(118, 46);
            this.btnNewMacro.TabIndex = 2;
            this.btnNewMacro.Text = "New";
            this.btnNewMacro.UseVisualStyleBackColor = true;
            this.btnNewMacro.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // addMacroBox
            // 
            this.addMacroBox.Controls.Add(this.clearAll);
            this.addMacroBox.Controls.Add(this.clearEntry);
            this.addMacroBox.Controls.Add(this.addEntry);
            this.addMacroBox.Controls.Add(this.addMacroListBox);
            this.addMacroBox.Controls.Add(this.macroText);
            this.addMacroBox.Controls.Add(this.btnCancel);
            this.addMacroBox.Controls.Add(this.btnAddMacro);
            this.addMacroBox.Location = new System.Drawing.Point(37, 222);
            this.addMacroBox.Name = "addMacroBox";
            this.addMacroBox.Size = new System.Drawing.Size(682, 131);
            this.addMacroBox.TabIndex = 1;
            this.addMacroBox.TabStop = false;
            this.addMacroBox.Text = "New Macro";
            this.addMacroBox.Visible = false;
            // 
            // clearAll
            // 
            this.clearAll.Enabled = false;
            this.clearAll.Location = new System.Drawing.Point(345, 90);
            this.clearAll.Name = "clearAll";
            this.clearAll.Size = new System.Drawing.Size(67, 23);
            this.clearAll.TabIndex = 19;
            this.clearAll.Text = "Clear All";
            this.clearAll.UseVisualStyleBackColor = true;
            this.clearAll.Click += new System.EventHandler(this.clearAll_Click);
            // 
            // clearEntry
            // 
            this.clearEntry.Enabled = false;
            this.clearEntry.Location = new System.Drawing.Point(270, 90);
            this.clearEntry.Name = "clearEntry";
            this.clearEntry.Size = new System.Drawing.Size(67, 23);
            this.clearEntry.TabIndex = 18;
            this.clearEntry.Text = "Clear Entry";
            this.clearEntry.UseVisualStyleBackColor = true;
            this.clearEntry.Click += new System.EventHandler(this.clearEntry_Click);
            // 
            // addEntry
            // 
            this.addEntry.Enabled = false;
            this.addEntry.Location = new System.Drawing.Point(196, 90);
            this.addEntry.Name = "addEntry";
            this.addEntry.Size = new System.Drawing.Size(67, 23);
            this.addEntry.TabIndex = 17;
            this.addEntry.Text = "Add Entry";
            this.addEntry.UseVisualStyleBackColor = true;
            this.addEntry.Click += new System.EventHandler(this.addEntry_Click);
            // 
            // addMacroListBox
            // 
            this.addMacroListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.addMacroListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addMacroListBox.FormattingEnabled = true;
            this.addMacroListBox.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "0",
            "Enter",
            "Esc",
            "Back",
            "Tab",
            "Space",
            "Minus",
            "Equal",
            "[",
            "]",
            "\\",
            "Non US #",
            "Apostrophe",
            "Grave",
            ",",
            ".",
            "/",
            "Caps Lock",
            "F1",
            "F2",
            "F3",
            "F4",
            "F5",
            "F6",
            "F7",
            "F8",
            "F9",
            "F10",
            "F11",
            "F12",
            "Print Screen",
            "Scroll Lock",
            "Pause",
            "Insert",
            "Home",
            "Page Up",
            "Del",
            "End",
            "Page Down",
            "Right",
            "Left",
            "Down",
            "Up",
            "Num Lock",
            "Num /",
            "Num *",
            "Num -",
            "Num +",
            "Num Enter",
            "Num 1",
            "Num 2",
            "Num 3",
            "Num 4",
            "Num 5",
            "Num 6",
            "Num 7",
            "Num 8",
            "Num 9",
            "Num 0",
            "Num Del",
            "Non US \\",
            "Application",
            "Power",
            "Num =",
            "L Ctrl",
            "L Shift",
            "L Alt",
            "L Win",
            "R Ctrl",
            "R Shift",
            "R Alt",
            "R Win",
            "L Mouse Dble",
            "L Mouse",
            "Middle Mouse",
            "R Mouse",
            "Gamepad 1",
            "Gamepad 2",
            "Gamepad 3",
            "Gamepad 4",
            "Gamepad 5",
            "Gamepad 6",
            "Gamepad 7",
            "Gamepad 8",
            "Gamepad 9",
            "Gamepad 10",
            "Gamepad 11",
            "Gamepad 12",
            "Gamepad 13",
            "Gamepad 14",
            "Gamepad 15",
            "Gamepad 16",
            "Gamepad 17",
            "Gamepad 18",
            "Gamepad 19",
            "Gamepad 20",
            "Gamepad 21",
            "Gamepad 22",
            "Gamepad 23",
            "Gamepad 24",
            "Gamepad 25",
            "Gamepad 26",
            "Gamepad 27",
            "Gamepad 28",
            "Gamepad 29",
            "Gamepad 30",
            "Gamepad 31",
            "Gamepad 32"});
            this.addMacroListBox.Location = new System.Drawing.Point(47, 85);
            this.addMacroListBox.MaxLength = 1;
            this.addMacroListBox.Name = "addMacroListBox";
            this.addMacroListBox.Size = new System.Drawing.Size(143, 32);
            this.addMacroListBox.TabIndex = 16;
            this.addMacroListBox.SelectedIndexChanged += new System.EventHandler(this.addMacroListBox_SelectedIndexChanged);
            // 
            // macroText
            // 
            this.macroText.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.macroText.Location = new System.Drawing.Point(47, 31);
            this.macroText.MaxLength = 21;
            this.macroText.Name = "macroText";
            this.macroText.ReadOnly = true;
            this.macroText.Size = new System.Drawing.Size(604, 31);
            this.macroText.TabIndex = 2;
            this.macroText.TextChanged += new System.EventHandler(this.macroText_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(576, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAddMacro
            // 
            this.btnAddMacro.Enabled = false;
            this.btnAddMacro.Location = new System.Drawing.Point(480, 85);
            this.btnAddMacro.Name = "btnAddMacro";
            this.btnAddMacro.Size = new System.Drawing.Size(75, 32);
            this.btnAddMacro.TabIndex = 0;
            this.btnAddMacro.Text = "Add Macro";
            this.btnAddMacro.UseVisualStyleBackColor = true;
            this.btnAddMacro.Click += new System.EventHandler(this.btnAdd_Click_1);
            // 
            // macroList
            // 
            this.macroList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.macroList.FullRowSelect = true;
            this.macroList.Location = new System.Drawing.Point(37, 47);
            this.macroList.MultiSelect = false;
            this.macroList.Name = "macroList";
            this.macroList.Size = new System.Drawing.Size(683, 145);
            this.macroList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.macroList.TabIndex = 0;
            this.macroList.UseCompatibleStateImageBehavior = false;
            this.macroList.View = System.Windows.Forms.View.Details;
            this.macroList.SelectedIndexChanged += new System.EventHandler(this.macroList_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Number";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Macro";
            this.columnHeader2.Width = 619;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "hid";
            this.saveFileDialog.SupportMultiDottedExtensions = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            this.openFileDialog.Filter = "U_HID Files(*.hid)|*.hid";
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            this.toolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip_Popup);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 564);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.boardSelector);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "U_HID Configuration Utility";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boardSelector)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.function.ResumeLayout(false);
            this.function.PerformLayout();
            this.fcnAxis.ResumeLayout(false);
            this.fcnAxis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axisNumber)).EndInit();
            this.fcnLED.ResumeLayout(false);
            this.fcnLED.PerformLayout();
            this.fcnMouse.ResumeLayout(false);
            this.fcnMouse.PerformLayout();
            this.quadratureButtonBox.ResumeLayout(false);
            this.quadratureButtonBox.PerformLayout();
            this.quadratureMouseBox.ResumeLayout(false);
            this.quadratureMouseBox.PerformLayout();
            this.fcnSwitch.ResumeLayout(false);
            this.fcnSwitch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondaryNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryNumeric)).EndInit();
            this.tabCalibration.ResumeLayout(false);
            this.quadDelayBox.ResumeLayout(false);
            this.quadDelayBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quadDelayUpDown)).EndInit();
            this.analogAxisGroup.ResumeLayout(false);
            this.analogAxisGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axisCalibrationID)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offsetUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetBar)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scaleUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleBar)).EndInit();
            this.tabMacro.ResumeLayout(false);
            this.addMacroBox.ResumeLayout(false);
            this.addMacroBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region Data Members
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel plugIDDisplay;
        private System.Windows.Forms.ToolStripStatusLabel messages;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.NumericUpDown boardSelector;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TabPage tabCalibration;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown offsetUpDown;
        private System.Windows.Forms.TrackBar offsetBar;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown scaleUpDown;
        private System.Windows.Forms.TrackBar scaleBar;
        private System.Windows.Forms.ComboBox comboPin;
        private System.Windows.Forms.GroupBox function;
        private System.Windows.Forms.RadioButton radioAnalogAxis;
        private System.Windows.Forms.RadioButton radioDisabled;
        private System.Windows.Forms.RadioButton radioQuadMouse;
        private System.Windows.Forms.RadioButton radioSwitch;
        private System.Windows.Forms.GroupBox fcnSwitch;
        private System.Windows.Forms.GroupBox fcnMouse;
        private System.Windows.Forms.RadioButton radio5Volts;
        private System.Windows.Forms.RadioButton radioLed;
        private System.Windows.Forms.NumericUpDown primaryNumeric;
        private System.Windows.Forms.Label primaryLabel;
        private System.Windows.Forms.GroupBox fcnAxis;
        private System.Windows.Forms.NumericUpDown axisNumber;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox fcnLED;
        private System.Windows.Forms.Label ledButtonLabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton radioGnd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button calibrationDefaultBtn;
        private System.Windows.Forms.Button calibrationApplyBtn;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSaveAs;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutUHIDConfigurationUtilityToolStripMenuItem;
        private System.Windows.Forms.Panel uhidPanel;
        private System.Windows.Forms.ComboBox swDownAction;
        private System.Windows.Forms.ComboBox swUpAction;
        private System.Windows.Forms.Label swUpLabel;
        private System.Windows.Forms.Label swDownLabel;
        private System.Windows.Forms.RadioButton radioMouse;
        private System.Windows.Forms.RadioButton radioKey;
        private System.Windows.Forms.RadioButton radioGamepad;
        private System.Windows.Forms.ComboBox ledInternal;
        private System.Windows.Forms.ComboBox ledPC;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileProgram;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuFileImport;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.CheckBox swopKey;
        private System.Windows.Forms.NumericUpDown secondaryNumeric;
        private System.Windows.Forms.Label secondaryLabel;
        private System.Windows.Forms.ComboBox secondaryCombo;
        private System.Windows.Forms.ComboBox primaryCombo;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem mnuFileNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Button swSecondaryClear;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuViewSwitch;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.NumericUpDown axisCalibrationID;
        private System.Windows.Forms.ToolStripMenuItem mnuFileAssignID;
        private System.Windows.Forms.ToolStripMenuItem mnuFileAssign1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileAssign2;
        private System.Windows.Forms.ToolStripMenuItem mnuFileAssign3;
        private System.Windows.Forms.ToolStripMenuItem mnuFileAssign4;
        private System.Windows.Forms.ToolStripMenuItem mnuFileAssign5;
        private System.Windows.Forms.ToolStripMenuItem mnuFileAssign6;
        private System.Windows.Forms.ToolStripMenuItem mnuFileAssign7;
        private System.Windows.Forms.ToolStripMenuItem mnuFileAssign8;
        private System.Windows.Forms.ToolStripStatusLabel boardsAvail;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ComboBox primaryText;
        private System.Windows.Forms.ComboBox secondaryText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox NickName;
        private System.Windows.Forms.ToolStripMenuItem mnuFileUpgrade;
        private System.Windows.Forms.CheckBox checkPin1;
        private System.Windows.Forms.TabPage tabMacro;
        private System.Windows.Forms.ListView macroList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnDeleteMacro;
        private System.Windows.Forms.Button btnNewMacro;
        private System.Windows.Forms.GroupBox addMacroBox;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAddMacro;
        private System.Windows.Forms.TextBox macroText;
        private System.Windows.Forms.ComboBox addMacroListBox;
        private System.Windows.Forms.Button clearAll;
        private System.Windows.Forms.Button clearEntry;
        private System.Windows.Forms.Button addEntry;
        private System.Windows.Forms.RadioButton quadXBtn;
        private System.Windows.Forms.RadioButton quadZBtn;
        private System.Windows.Forms.RadioButton quadYBtn;
        private System.Windows.Forms.ToolStripStatusLabel ledCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.GroupBox quadratureButtonBox;
        private System.Windows.Forms.GroupBox quadratureMouseBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton quadratureButtonRadio;
        private System.Windows.Forms.RadioButton quadratureMouseRadio;
        private System.Windows.Forms.ComboBox quadratureButtonList;
        private System.Windows.Forms.NumericUpDown quadDelayUpDown;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox analogAxisGroup;
        private System.Windows.Forms.GroupBox quadDelayBox;
        #endregion
    }
}

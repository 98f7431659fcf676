namespace Galviren
{
  partial class fGGA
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fGGA));
      this.lvGGAGames = new System.Windows.Forms.ListView();
      this.chGame = new System.Windows.Forms.ColumnHeader();
      this.bOk = new System.Windows.Forms.Button();
      this.bCancel = new System.Windows.Forms.Button();
      this.tvGGA = new System.Windows.Forms.TreeView();
      this.cmstvGGA = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiExcludeFromGGA = new System.Windows.Forms.ToolStripMenuItem();
      this.dtpYear = new System.Windows.Forms.DateTimePicker();
      this.tbNotes = new System.Windows.Forms.TextBox();
      this.nudGGAKingOfHeartsValidGames = new System.Windows.Forms.NumericUpDown();
      this.nudKingOfHeartsPlayoff = new System.Windows.Forms.NumericUpDown();
      this.nudKingOfSpadesPlayoff = new System.Windows.Forms.NumericUpDown();
      this.nudKingOfClubsPlayoff = new System.Windows.Forms.NumericUpDown();
      this.nudKingOfDiamondsPlayoff = new System.Windows.Forms.NumericUpDown();
      this.lGGAKingOfSpadesValidGames = new System.Windows.Forms.Label();
      this.nudGGAKingOfSpadesValidGames = new System.Windows.Forms.NumericUpDown();
      this.lGGAKingOfClubsValidGames = new System.Windows.Forms.Label();
      this.nudGGAKingOfClubsValidGames = new System.Windows.Forms.NumericUpDown();
      this.lGGAKingOfDiamondsValidGames = new System.Windows.Forms.Label();
      this.nudGGAKingOfDiamondsValidGames = new System.Windows.Forms.NumericUpDown();
      this.lGGAKingOfHeartsValidGames = new System.Windows.Forms.Label();
      this.nudStatusPlayoff = new System.Windows.Forms.NumericUpDown();
      this.tcTabber = new System.Windows.Forms.TabControl();
      this.tpGeneral = new System.Windows.Forms.TabPage();
      this.dtpPreviousYear = new System.Windows.Forms.DateTimePicker();
      this.lSeason = new System.Windows.Forms.Label();
      this.lDescription = new System.Windows.Forms.Label();
      this.lStatus = new System.Windows.Forms.Label();
      this.cbStatus = new System.Windows.Forms.ComboBox();
      this.tpGames = new System.Windows.Forms.TabPage();
      this.tpGGA = new System.Windows.Forms.TabPage();
      this.cbKingOfSpadesSeparateRanking = new System.Windows.Forms.CheckBox();
      this.gbKingOfSpadesBonus = new System.Windows.Forms.GroupBox();
      this.nudKingOfSpadesBonus3 = new System.Windows.Forms.NumericUpDown();
      this.lKingOfSpadesBonus3 = new System.Windows.Forms.Label();
      this.lKingOfSpadesBonus2 = new System.Windows.Forms.Label();
      this.nudKingOfSpadesBonus2 = new System.Windows.Forms.NumericUpDown();
      this.lKingOfSpadesBonus1 = new System.Windows.Forms.Label();
      this.nudKingOfSpadesBonus1 = new System.Windows.Forms.NumericUpDown();
      this.cbJoinDiamondsClubs = new System.Windows.Forms.CheckBox();
      this.lStatusPlayoff = new System.Windows.Forms.Label();
      this.gbStatusPlayoffScores = new System.Windows.Forms.GroupBox();
      this.lvStatusPlayoffScores = new System.Windows.Forms.ListView();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.gbGGAStartPlayoffScores = new System.Windows.Forms.GroupBox();
      this.lvGGAStartPlayoffScores = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.gbGGAValidGames = new System.Windows.Forms.GroupBox();
      this.tpBranches = new System.Windows.Forms.TabPage();
      this.gbBranchesPlayoffSemifinalScores = new System.Windows.Forms.GroupBox();
      this.lvBranchesSemifinalPlayoffScores = new System.Windows.Forms.ListView();
      this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
      this.gbBranchesValidGames = new System.Windows.Forms.GroupBox();
      this.nudBranchesKingOfClubsValidGames = new System.Windows.Forms.NumericUpDown();
      this.lBranchesKingOfClubsValidGames = new System.Windows.Forms.Label();
      this.lBranchesKingOfDiamondsValidGames = new System.Windows.Forms.Label();
      this.nudBranchesKingOfSpadesValidGames = new System.Windows.Forms.NumericUpDown();
      this.nudBranchesKingOfDiamondsValidGames = new System.Windows.Forms.NumericUpDown();
      this.lBranchesKingOfHeartsValidGames = new System.Windows.Forms.Label();
      this.lBranchesKingOfSpadesValidGames = new System.Windows.Forms.Label();
      this.nudBranchesKingOfHeartsValidGames = new System.Windows.Forms.NumericUpDown();
      this.gbBranchesPlayoff = new System.Windows.Forms.GroupBox();
      this.lKingOfClubsPlayoff = new System.Windows.Forms.Label();
      this.lKingOfDiamondsPlayoff = new System.Windows.Forms.Label();
      this.lKingOfHeartsPlayoff = new System.Windows.Forms.Label();
      this.lKingOfSpadesPlayoff = new System.Windows.Forms.Label();
      this.gbBranchesPlayoffScores = new System.Windows.Forms.GroupBox();
      this.lvBranchesPlayoffScores = new System.Windows.Forms.ListView();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
      this.gbBranchesStartPlayoffScores = new System.Windows.Forms.GroupBox();
      this.lvBranchesStartPlayoffScores = new System.Windows.Forms.ListView();
      this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
      this.tpScores = new System.Windows.Forms.TabPage();
      this.gbScores = new System.Windows.Forms.GroupBox();
      this.rbScoresKoS = new System.Windows.Forms.RadioButton();
      this.rbScoresKoC = new System.Windows.Forms.RadioButton();
      this.rbScoresKoD = new System.Windows.Forms.RadioButton();
      this.rbScoresKoH = new System.Windows.Forms.RadioButton();
      this.rbScoresGGA = new System.Windows.Forms.RadioButton();
      this.bClearStandardScores = new System.Windows.Forms.Button();
      this.bLoadStandardScores = new System.Windows.Forms.Button();
      this.rbScoresAll = new System.Windows.Forms.RadioButton();
      this.cbDifferentBranchesScores = new System.Windows.Forms.CheckBox();
      this.gbGGAKoHScores = new System.Windows.Forms.GroupBox();
      this.lvGGAKoHScores = new System.Windows.Forms.ListView();
      this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
      this.gbGGAScores = new System.Windows.Forms.GroupBox();
      this.lvGGAScores = new System.Windows.Forms.ListView();
      this.chRanking = new System.Windows.Forms.ColumnHeader();
      this.chScore = new System.Windows.Forms.ColumnHeader();
      this.gbGGAKoCScores = new System.Windows.Forms.GroupBox();
      this.lvGGAKoCScores = new System.Windows.Forms.ListView();
      this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
      this.gbGGAKoSScores = new System.Windows.Forms.GroupBox();
      this.lvGGAKoSScores = new System.Windows.Forms.ListView();
      this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
      this.gbGGAKoDScores = new System.Windows.Forms.GroupBox();
      this.lvGGAKoDScores = new System.Windows.Forms.ListView();
      this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
      this.bLoadHalfStandardScores = new System.Windows.Forms.Button();
      this.cmstvGGA.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudGGAKingOfHeartsValidGames)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfHeartsPlayoff)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfSpadesPlayoff)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfClubsPlayoff)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfDiamondsPlayoff)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudGGAKingOfSpadesValidGames)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudGGAKingOfClubsValidGames)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudGGAKingOfDiamondsValidGames)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudStatusPlayoff)).BeginInit();
      this.tcTabber.SuspendLayout();
      this.tpGeneral.SuspendLayout();
      this.tpGames.SuspendLayout();
      this.tpGGA.SuspendLayout();
      this.gbKingOfSpadesBonus.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfSpadesBonus3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfSpadesBonus2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfSpadesBonus1)).BeginInit();
      this.gbStatusPlayoffScores.SuspendLayout();
      this.gbGGAStartPlayoffScores.SuspendLayout();
      this.gbGGAValidGames.SuspendLayout();
      this.tpBranches.SuspendLayout();
      this.gbBranchesPlayoffSemifinalScores.SuspendLayout();
      this.gbBranchesValidGames.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudBranchesKingOfClubsValidGames)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudBranchesKingOfSpadesValidGames)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudBranchesKingOfDiamondsValidGames)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudBranchesKingOfHeartsValidGames)).BeginInit();
      this.gbBranchesPlayoff.SuspendLayout();
      this.gbBranchesPlayoffScores.SuspendLayout();
      this.gbBranchesStartPlayoffScores.SuspendLayout();
      this.tpScores.SuspendLayout();
      this.gbScores.SuspendLayout();
      this.gbGGAKoHScores.SuspendLayout();
      this.gbGGAScores.SuspendLayout();
      this.gbGGAKoCScores.SuspendLayout();
      this.gbGGAKoSScores.SuspendLayout();
      this.gbGGAKoDScores.SuspendLayout();
      this.SuspendLayout();
      // 
      // lvGGAGames
      // 
      this.lvGGAGames.AllowDrop = true;
      this.lvGGAGames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvGGAGames.BackColor = System.Drawing.Color.White;
      this.lvGGAGames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chGame});
      this.lvGGAGames.FullRowSelect = true;
      this.lvGGAGames.GridLines = true;
      this.lvGGAGames.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvGGAGames.HideSelection = false;
      this.lvGGAGames.Location = new System.Drawing.Point(276, 6);
      this.lvGGAGames.MultiSelect = false;
      this.lvGGAGames.Name = "lvGGAGames";
      this.lvGGAGames.Size = new System.Drawing.Size(388, 451);
      this.lvGGAGames.TabIndex = 1;
      this.lvGGAGames.UseCompatibleStateImageBehavior = false;
      this.lvGGAGames.View = System.Windows.Forms.View.Tile;
      this.lvGGAGames.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvGGAGames_MouseDoubleClick);
      // 
      // chGame
      // 
      this.chGame.Text = "Game";
      this.chGame.Width = 240;
      // 
      // bOk
      // 
      this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.bOk.Location = new System.Drawing.Point(821, 12);
      this.bOk.Name = "bOk";
      this.bOk.Size = new System.Drawing.Size(75, 23);
      this.bOk.TabIndex = 100;
      this.bOk.Text = "Ok";
      this.bOk.UseVisualStyleBackColor = true;
      this.bOk.Click += new System.EventHandler(this.bOk_Click);
      // 
      // bCancel
      // 
      this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.bCancel.Location = new System.Drawing.Point(821, 41);
      this.bCancel.Name = "bCancel";
      this.bCancel.Size = new System.Drawing.Size(75, 23);
      this.bCancel.TabIndex = 101;
      this.bCancel.Text = "Annulla";
      this.bCancel.UseVisualStyleBackColor = true;
      this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
      // 
      // tvGGA
      // 
      this.tvGGA.AllowDrop = true;
      this.tvGGA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.tvGGA.ContextMenuStrip = this.cmstvGGA;
      this.tvGGA.FullRowSelect = true;
      this.tvGGA.Location = new System.Drawing.Point(6, 6);
      this.tvGGA.Name = "tvGGA";
      this.tvGGA.Size = new System.Drawing.Size(264, 451);
      this.tvGGA.TabIndex = 0;
      this.tvGGA.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGGA_NodeMouseClick);
      this.tvGGA.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvGGA_MouseDoubleClick);
      // 
      // cmstvGGA
      // 
      this.cmstvGGA.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.cmstvGGA.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExcludeFromGGA});
      this.cmstvGGA.Name = "cmstvGGA";
      this.cmstvGGA.Size = new System.Drawing.Size(215, 34);
      // 
      // tsmiExcludeFromGGA
      // 
      this.tsmiExcludeFromGGA.Image = ((System.Drawing.Image)(resources.GetObject("tsmiExcludeFromGGA.Image")));
      this.tsmiExcludeFromGGA.Name = "tsmiExcludeFromGGA";
      this.tsmiExcludeFromGGA.Size = new System.Drawing.Size(214, 30);
      this.tsmiExcludeFromGGA.Text = "Escludi da Classifica GGA";
      this.tsmiExcludeFromGGA.Click += new System.EventHandler(this.tsmiExcludeFromGGA_Click);
      // 
      // dtpYear
      // 
      this.dtpYear.CustomFormat = "yyyy";
      this.dtpYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpYear.Location = new System.Drawing.Point(58, 22);
      this.dtpYear.Name = "dtpYear";
      this.dtpYear.ShowUpDown = true;
      this.dtpYear.Size = new System.Drawing.Size(50, 22);
      this.dtpYear.TabIndex = 2;
      this.dtpYear.ValueChanged += new System.EventHandler(this.dtpYear_ValueChanged);
      this.dtpYear.Validating += new System.ComponentModel.CancelEventHandler(this.dtpYear_Validating);
      // 
      // tbNotes
      // 
      this.tbNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tbNotes.Location = new System.Drawing.Point(6, 69);
      this.tbNotes.Multiline = true;
      this.tbNotes.Name = "tbNotes";
      this.tbNotes.Size = new System.Drawing.Size(657, 63);
      this.tbNotes.TabIndex = 6;
      this.tbNotes.TextChanged += new System.EventHandler(this.tbNotes_TextChanged);
      // 
      // nudGGAKingOfHeartsValidGames
      // 
      this.nudGGAKingOfHeartsValidGames.Location = new System.Drawing.Point(115, 22);
      this.nudGGAKingOfHeartsValidGames.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nudGGAKingOfHeartsValidGames.Name = "nudGGAKingOfHeartsValidGames";
      this.nudGGAKingOfHeartsValidGames.Size = new System.Drawing.Size(40, 22);
      this.nudGGAKingOfHeartsValidGames.TabIndex = 2;
      this.nudGGAKingOfHeartsValidGames.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudGGAKingOfHeartsValidGames.ValueChanged += new System.EventHandler(this.GenericValue_Changed);
      // 
      // nudKingOfHeartsPlayoff
      // 
      this.nudKingOfHeartsPlayoff.Location = new System.Drawing.Point(115, 22);
      this.nudKingOfHeartsPlayoff.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
      this.nudKingOfHeartsPlayoff.Name = "nudKingOfHeartsPlayoff";
      this.nudKingOfHeartsPlayoff.Size = new System.Drawing.Size(40, 22);
      this.nudKingOfHeartsPlayoff.TabIndex = 11;
      this.nudKingOfHeartsPlayoff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudKingOfHeartsPlayoff.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
      this.nudKingOfHeartsPlayoff.ValueChanged += new System.EventHandler(this.nudBranchesPlayoff_ValueChanged);
      // 
      // nudKingOfSpadesPlayoff
      // 
      this.nudKingOfSpadesPlayoff.Location = new System.Drawing.Point(115, 120);
      this.nudKingOfSpadesPlayoff.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
      this.nudKingOfSpadesPlayoff.Name = "nudKingOfSpadesPlayoff";
      this.nudKingOfSpadesPlayoff.Size = new System.Drawing.Size(40, 22);
      this.nudKingOfSpadesPlayoff.TabIndex = 17;
      this.nudKingOfSpadesPlayoff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudKingOfSpadesPlayoff.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudKingOfSpadesPlayoff.ValueChanged += new System.EventHandler(this.nudBranchesPlayoff_ValueChanged);
      // 
      // nudKingOfClubsPlayoff
      // 
      this.nudKingOfClubsPlayoff.Location = new System.Drawing.Point(115, 86);
      this.nudKingOfClubsPlayoff.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
      this.nudKingOfClubsPlayoff.Name = "nudKingOfClubsPlayoff";
      this.nudKingOfClubsPlayoff.Size = new System.Drawing.Size(40, 22);
      this.nudKingOfClubsPlayoff.TabIndex = 15;
      this.nudKingOfClubsPlayoff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudKingOfClubsPlayoff.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudKingOfClubsPlayoff.ValueChanged += new System.EventHandler(this.nudBranchesPlayoff_ValueChanged);
      // 
      // nudKingOfDiamondsPlayoff
      // 
      this.nudKingOfDiamondsPlayoff.Location = new System.Drawing.Point(115, 54);
      this.nudKingOfDiamondsPlayoff.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
      this.nudKingOfDiamondsPlayoff.Name = "nudKingOfDiamondsPlayoff";
      this.nudKingOfDiamondsPlayoff.Size = new System.Drawing.Size(40, 22);
      this.nudKingOfDiamondsPlayoff.TabIndex = 13;
      this.nudKingOfDiamondsPlayoff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudKingOfDiamondsPlayoff.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudKingOfDiamondsPlayoff.ValueChanged += new System.EventHandler(this.nudBranchesPlayoff_ValueChanged);
      // 
      // lGGAKingOfSpadesValidGames
      // 
      this.lGGAKingOfSpadesValidGames.AutoSize = true;
      this.lGGAKingOfSpadesValidGames.Location = new System.Drawing.Point(40, 122);
      this.lGGAKingOfSpadesValidGames.Name = "lGGAKingOfSpadesValidGames";
      this.lGGAKingOfSpadesValidGames.Size = new System.Drawing.Size(68, 13);
      this.lGGAKingOfSpadesValidGames.TabIndex = 7;
      this.lGGAKingOfSpadesValidGames.Text = "Re di Picche";
      // 
      // nudGGAKingOfSpadesValidGames
      // 
      this.nudGGAKingOfSpadesValidGames.Location = new System.Drawing.Point(115, 118);
      this.nudGGAKingOfSpadesValidGames.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nudGGAKingOfSpadesValidGames.Name = "nudGGAKingOfSpadesValidGames";
      this.nudGGAKingOfSpadesValidGames.Size = new System.Drawing.Size(40, 22);
      this.nudGGAKingOfSpadesValidGames.TabIndex = 8;
      this.nudGGAKingOfSpadesValidGames.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudGGAKingOfSpadesValidGames.ValueChanged += new System.EventHandler(this.GenericValue_Changed);
      // 
      // lGGAKingOfClubsValidGames
      // 
      this.lGGAKingOfClubsValidGames.AutoSize = true;
      this.lGGAKingOfClubsValidGames.Location = new System.Drawing.Point(49, 90);
      this.lGGAKingOfClubsValidGames.Name = "lGGAKingOfClubsValidGames";
      this.lGGAKingOfClubsValidGames.Size = new System.Drawing.Size(59, 13);
      this.lGGAKingOfClubsValidGames.TabIndex = 5;
      this.lGGAKingOfClubsValidGames.Text = "Re di Fiori";
      // 
      // nudGGAKingOfClubsValidGames
      // 
      this.nudGGAKingOfClubsValidGames.Location = new System.Drawing.Point(115, 86);
      this.nudGGAKingOfClubsValidGames.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nudGGAKingOfClubsValidGames.Name = "nudGGAKingOfClubsValidGames";
      this.nudGGAKingOfClubsValidGames.Size = new System.Drawing.Size(40, 22);
      this.nudGGAKingOfClubsValidGames.TabIndex = 6;
      this.nudGGAKingOfClubsValidGames.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudGGAKingOfClubsValidGames.ValueChanged += new System.EventHandler(this.GenericValue_Changed);
      // 
      // lGGAKingOfDiamondsValidGames
      // 
      this.lGGAKingOfDiamondsValidGames.AutoSize = true;
      this.lGGAKingOfDiamondsValidGames.Location = new System.Drawing.Point(38, 58);
      this.lGGAKingOfDiamondsValidGames.Name = "lGGAKingOfDiamondsValidGames";
      this.lGGAKingOfDiamondsValidGames.Size = new System.Drawing.Size(70, 13);
      this.lGGAKingOfDiamondsValidGames.TabIndex = 3;
      this.lGGAKingOfDiamondsValidGames.Text = "Re di Denari";
      // 
      // nudGGAKingOfDiamondsValidGames
      // 
      this.nudGGAKingOfDiamondsValidGames.Location = new System.Drawing.Point(115, 54);
      this.nudGGAKingOfDiamondsValidGames.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nudGGAKingOfDiamondsValidGames.Name = "nudGGAKingOfDiamondsValidGames";
      this.nudGGAKingOfDiamondsValidGames.Size = new System.Drawing.Size(40, 22);
      this.nudGGAKingOfDiamondsValidGames.TabIndex = 4;
      this.nudGGAKingOfDiamondsValidGames.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudGGAKingOfDiamondsValidGames.ValueChanged += new System.EventHandler(this.GenericValue_Changed);
      // 
      // lGGAKingOfHeartsValidGames
      // 
      this.lGGAKingOfHeartsValidGames.AutoSize = true;
      this.lGGAKingOfHeartsValidGames.Location = new System.Drawing.Point(44, 26);
      this.lGGAKingOfHeartsValidGames.Name = "lGGAKingOfHeartsValidGames";
      this.lGGAKingOfHeartsValidGames.Size = new System.Drawing.Size(64, 13);
      this.lGGAKingOfHeartsValidGames.TabIndex = 1;
      this.lGGAKingOfHeartsValidGames.Text = "Re di Cuori";
      // 
      // nudStatusPlayoff
      // 
      this.nudStatusPlayoff.Location = new System.Drawing.Point(121, 175);
      this.nudStatusPlayoff.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
      this.nudStatusPlayoff.Name = "nudStatusPlayoff";
      this.nudStatusPlayoff.Size = new System.Drawing.Size(40, 22);
      this.nudStatusPlayoff.TabIndex = 14;
      this.nudStatusPlayoff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudStatusPlayoff.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
      this.nudStatusPlayoff.ValueChanged += new System.EventHandler(this.nudStatusPlayoff_ValueChanged);
      // 
      // tcTabber
      // 
      this.tcTabber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tcTabber.Controls.Add(this.tpGeneral);
      this.tcTabber.Controls.Add(this.tpGames);
      this.tcTabber.Controls.Add(this.tpGGA);
      this.tcTabber.Controls.Add(this.tpBranches);
      this.tcTabber.Controls.Add(this.tpScores);
      this.tcTabber.Location = new System.Drawing.Point(6, 6);
      this.tcTabber.Name = "tcTabber";
      this.tcTabber.SelectedIndex = 0;
      this.tcTabber.Size = new System.Drawing.Size(802, 489);
      this.tcTabber.TabIndex = 0;
      // 
      // tpGeneral
      // 
      this.tpGeneral.Controls.Add(this.dtpPreviousYear);
      this.tpGeneral.Controls.Add(this.lSeason);
      this.tpGeneral.Controls.Add(this.tbNotes);
      this.tpGeneral.Controls.Add(this.lDescription);
      this.tpGeneral.Controls.Add(this.dtpYear);
      this.tpGeneral.Controls.Add(this.lStatus);
      this.tpGeneral.Controls.Add(this.cbStatus);
      this.tpGeneral.Location = new System.Drawing.Point(4, 22);
      this.tpGeneral.Name = "tpGeneral";
      this.tpGeneral.Size = new System.Drawing.Size(794, 463);
      this.tpGeneral.TabIndex = 3;
      this.tpGeneral.Text = "Generali";
      this.tpGeneral.UseVisualStyleBackColor = true;
      // 
      // dtpPreviousYear
      // 
      this.dtpPreviousYear.CustomFormat = "yyyy";
      this.dtpPreviousYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dtpPreviousYear.Location = new System.Drawing.Point(6, 22);
      this.dtpPreviousYear.Name = "dtpPreviousYear";
      this.dtpPreviousYear.ShowUpDown = true;
      this.dtpPreviousYear.Size = new System.Drawing.Size(50, 22);
      this.dtpPreviousYear.TabIndex = 1;
      this.dtpPreviousYear.ValueChanged += new System.EventHandler(this.dtpPreviousYear_ValueChanged);
      this.dtpPreviousYear.Validating += new System.ComponentModel.CancelEventHandler(this.dtpPreviousYear_Validating);
      // 
      // lSeason
      // 
      this.lSeason.AutoSize = true;
      this.lSeason.Location = new System.Drawing.Point(6, 6);
      this.lSeason.Name = "lSeason";
      this.lSeason.Size = new System.Drawing.Size(53, 13);
      this.lSeason.TabIndex = 0;
      this.lSeason.Text = "Stagione";
      // 
      // lDescription
      // 
      this.lDescription.AutoSize = true;
      this.lDescription.Location = new System.Drawing.Point(6, 53);
      this.lDescription.Name = "lDescription";
      this.lDescription.Size = new System.Drawing.Size(66, 13);
      this.lDescription.TabIndex = 5;
      this.lDescription.Text = "Descrizione";
      // 
      // lStatus
      // 
      this.lStatus.AutoSize = true;
      this.lStatus.Location = new System.Drawing.Point(114, 6);
      this.lStatus.Name = "lStatus";
      this.lStatus.Size = new System.Drawing.Size(34, 13);
      this.lStatus.TabIndex = 3;
      this.lStatus.Text = "Stato";
      // 
      // cbStatus
      // 
      this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbStatus.FormattingEnabled = true;
      this.cbStatus.Items.AddRange(new object[] {
            "In corso",
            "Playoff",
            "Terminato"});
      this.cbStatus.Location = new System.Drawing.Point(114, 22);
      this.cbStatus.Name = "cbStatus";
      this.cbStatus.Size = new System.Drawing.Size(169, 21);
      this.cbStatus.TabIndex = 4;
      this.cbStatus.SelectedIndexChanged += new System.EventHandler(this.cbStatus_SelectedIndexChanged);
      // 
      // tpGames
      // 
      this.tpGames.Controls.Add(this.tvGGA);
      this.tpGames.Controls.Add(this.lvGGAGames);
      this.tpGames.Location = new System.Drawing.Point(4, 22);
      this.tpGames.Name = "tpGames";
      this.tpGames.Padding = new System.Windows.Forms.Padding(3);
      this.tpGames.Size = new System.Drawing.Size(794, 463);
      this.tpGames.TabIndex = 1;
      this.tpGames.Text = "Giochi";
      this.tpGames.UseVisualStyleBackColor = true;
      // 
      // tpGGA
      // 
      this.tpGGA.Controls.Add(this.cbKingOfSpadesSeparateRanking);
      this.tpGGA.Controls.Add(this.gbKingOfSpadesBonus);
      this.tpGGA.Controls.Add(this.cbJoinDiamondsClubs);
      this.tpGGA.Controls.Add(this.lStatusPlayoff);
      this.tpGGA.Controls.Add(this.gbStatusPlayoffScores);
      this.tpGGA.Controls.Add(this.gbGGAStartPlayoffScores);
      this.tpGGA.Controls.Add(this.gbGGAValidGames);
      this.tpGGA.Controls.Add(this.nudStatusPlayoff);
      this.tpGGA.Location = new System.Drawing.Point(4, 22);
      this.tpGGA.Name = "tpGGA";
      this.tpGGA.Padding = new System.Windows.Forms.Padding(3);
      this.tpGGA.Size = new System.Drawing.Size(794, 463);
      this.tpGGA.TabIndex = 0;
      this.tpGGA.Text = "GGA";
      this.tpGGA.UseVisualStyleBackColor = true;
      // 
      // cbKingOfSpadesSeparateRanking
      // 
      this.cbKingOfSpadesSeparateRanking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cbKingOfSpadesSeparateRanking.Location = new System.Drawing.Point(9, 281);
      this.cbKingOfSpadesSeparateRanking.Name = "cbKingOfSpadesSeparateRanking";
      this.cbKingOfSpadesSeparateRanking.Size = new System.Drawing.Size(151, 46);
      this.cbKingOfSpadesSeparateRanking.TabIndex = 23;
      this.cbKingOfSpadesSeparateRanking.Text = "Classifica femminle separata per i giochi del Re di Picche";
      this.cbKingOfSpadesSeparateRanking.UseVisualStyleBackColor = true;
      this.cbKingOfSpadesSeparateRanking.CheckedChanged += new System.EventHandler(this.cbKingOfSpadesSeparateRanking_CheckedChanged);
      // 
      // gbKingOfSpadesBonus
      // 
      this.gbKingOfSpadesBonus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.gbKingOfSpadesBonus.Controls.Add(this.nudKingOfSpadesBonus3);
      this.gbKingOfSpadesBonus.Controls.Add(this.lKingOfSpadesBonus3);
      this.gbKingOfSpadesBonus.Controls.Add(this.lKingOfSpadesBonus2);
      this.gbKingOfSpadesBonus.Controls.Add(this.nudKingOfSpadesBonus2);
      this.gbKingOfSpadesBonus.Controls.Add(this.lKingOfSpadesBonus1);
      this.gbKingOfSpadesBonus.Controls.Add(this.nudKingOfSpadesBonus1);
      this.gbKingOfSpadesBonus.Location = new System.Drawing.Point(6, 333);
      this.gbKingOfSpadesBonus.Name = "gbKingOfSpadesBonus";
      this.gbKingOfSpadesBonus.Size = new System.Drawing.Size(169, 124);
      this.gbKingOfSpadesBonus.TabIndex = 15;
      this.gbKingOfSpadesBonus.TabStop = false;
      this.gbKingOfSpadesBonus.Text = "Punteggio bonus femminile per i giochi del Re di Picche";
      // 
      // nudKingOfSpadesBonus3
      // 
      this.nudKingOfSpadesBonus3.Location = new System.Drawing.Point(115, 94);
      this.nudKingOfSpadesBonus3.Name = "nudKingOfSpadesBonus3";
      this.nudKingOfSpadesBonus3.Size = new System.Drawing.Size(40, 22);
      this.nudKingOfSpadesBonus3.TabIndex = 21;
      this.nudKingOfSpadesBonus3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudKingOfSpadesBonus3.ValueChanged += new System.EventHandler(this.nudKingOfSpadesBonus3_ValueChanged);
      // 
      // lKingOfSpadesBonus3
      // 
      this.lKingOfSpadesBonus3.AutoSize = true;
      this.lKingOfSpadesBonus3.Location = new System.Drawing.Point(76, 98);
      this.lKingOfSpadesBonus3.Name = "lKingOfSpadesBonus3";
      this.lKingOfSpadesBonus3.Size = new System.Drawing.Size(33, 13);
      this.lKingOfSpadesBonus3.TabIndex = 20;
      this.lKingOfSpadesBonus3.Text = "Terza";
      // 
      // lKingOfSpadesBonus2
      // 
      this.lKingOfSpadesBonus2.AutoSize = true;
      this.lKingOfSpadesBonus2.Location = new System.Drawing.Point(57, 66);
      this.lKingOfSpadesBonus2.Name = "lKingOfSpadesBonus2";
      this.lKingOfSpadesBonus2.Size = new System.Drawing.Size(51, 13);
      this.lKingOfSpadesBonus2.TabIndex = 18;
      this.lKingOfSpadesBonus2.Text = "Seconda";
      // 
      // nudKingOfSpadesBonus2
      // 
      this.nudKingOfSpadesBonus2.Location = new System.Drawing.Point(115, 62);
      this.nudKingOfSpadesBonus2.Name = "nudKingOfSpadesBonus2";
      this.nudKingOfSpadesBonus2.Size = new System.Drawing.Size(40, 22);
      this.nudKingOfSpadesBonus2.TabIndex = 19;
      this.nudKingOfSpadesBonus2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudKingOfSpadesBonus2.ValueChanged += new System.EventHandler(this.nudKingOfSpadesBonus2_ValueChanged);
      // 
      // lKingOfSpadesBonus1
      // 
      this.lKingOfSpadesBonus1.AutoSize = true;
      this.lKingOfSpadesBonus1.Location = new System.Drawing.Point(73, 34);
      this.lKingOfSpadesBonus1.Name = "lKingOfSpadesBonus1";
      this.lKingOfSpadesBonus1.Size = new System.Drawing.Size(35, 13);
      this.lKingOfSpadesBonus1.TabIndex = 16;
      this.lKingOfSpadesBonus1.Text = "Prima";
      // 
      // nudKingOfSpadesBonus1
      // 
      this.nudKingOfSpadesBonus1.Location = new System.Drawing.Point(115, 30);
      this.nudKingOfSpadesBonus1.Name = "nudKingOfSpadesBonus1";
      this.nudKingOfSpadesBonus1.Size = new System.Drawing.Size(40, 22);
      this.nudKingOfSpadesBonus1.TabIndex = 17;
      this.nudKingOfSpadesBonus1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudKingOfSpadesBonus1.ValueChanged += new System.EventHandler(this.nudKingOfSpadesBonus1_ValueChanged);
      // 
      // cbJoinDiamondsClubs
      // 
      this.cbJoinDiamondsClubs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cbJoinDiamondsClubs.AutoSize = true;
      this.cbJoinDiamondsClubs.Location = new System.Drawing.Point(187, 440);
      this.cbJoinDiamondsClubs.Name = "cbJoinDiamondsClubs";
      this.cbJoinDiamondsClubs.Size = new System.Drawing.Size(341, 17);
      this.cbJoinDiamondsClubs.TabIndex = 22;
      this.cbJoinDiamondsClubs.Text = "Punteggio unico per i giochi del Re di Denari e del Re di Fiori";
      this.cbJoinDiamondsClubs.UseVisualStyleBackColor = true;
      this.cbJoinDiamondsClubs.CheckedChanged += new System.EventHandler(this.cbJoinDiamondsClubs_CheckedChanged);
      // 
      // lStatusPlayoff
      // 
      this.lStatusPlayoff.AutoSize = true;
      this.lStatusPlayoff.Location = new System.Drawing.Point(9, 179);
      this.lStatusPlayoff.Name = "lStatusPlayoff";
      this.lStatusPlayoff.Size = new System.Drawing.Size(105, 13);
      this.lStatusPlayoff.TabIndex = 13;
      this.lStatusPlayoff.Text = "Giocatori ai playoff";
      // 
      // gbStatusPlayoffScores
      // 
      this.gbStatusPlayoffScores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.gbStatusPlayoffScores.Controls.Add(this.lvStatusPlayoffScores);
      this.gbStatusPlayoffScores.Location = new System.Drawing.Point(402, 6);
      this.gbStatusPlayoffScores.Name = "gbStatusPlayoffScores";
      this.gbStatusPlayoffScores.Size = new System.Drawing.Size(215, 428);
      this.gbStatusPlayoffScores.TabIndex = 11;
      this.gbStatusPlayoffScores.TabStop = false;
      this.gbStatusPlayoffScores.Text = "Punteggio playoff";
      // 
      // lvStatusPlayoffScores
      // 
      this.lvStatusPlayoffScores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvStatusPlayoffScores.BackColor = System.Drawing.Color.White;
      this.lvStatusPlayoffScores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
      this.lvStatusPlayoffScores.FullRowSelect = true;
      this.lvStatusPlayoffScores.GridLines = true;
      this.lvStatusPlayoffScores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvStatusPlayoffScores.HideSelection = false;
      this.lvStatusPlayoffScores.Location = new System.Drawing.Point(6, 18);
      this.lvStatusPlayoffScores.MultiSelect = false;
      this.lvStatusPlayoffScores.Name = "lvStatusPlayoffScores";
      this.lvStatusPlayoffScores.Size = new System.Drawing.Size(203, 403);
      this.lvStatusPlayoffScores.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvStatusPlayoffScores.TabIndex = 12;
      this.lvStatusPlayoffScores.UseCompatibleStateImageBehavior = false;
      this.lvStatusPlayoffScores.View = System.Windows.Forms.View.Details;
      this.lvStatusPlayoffScores.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvStatusPlayoffScores_MouseDoubleClick);
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "Posizione";
      this.columnHeader3.Width = 90;
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "Punteggio";
      this.columnHeader4.Width = 90;
      // 
      // gbGGAStartPlayoffScores
      // 
      this.gbGGAStartPlayoffScores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.gbGGAStartPlayoffScores.Controls.Add(this.lvGGAStartPlayoffScores);
      this.gbGGAStartPlayoffScores.Location = new System.Drawing.Point(181, 6);
      this.gbGGAStartPlayoffScores.Name = "gbGGAStartPlayoffScores";
      this.gbGGAStartPlayoffScores.Size = new System.Drawing.Size(215, 428);
      this.gbGGAStartPlayoffScores.TabIndex = 9;
      this.gbGGAStartPlayoffScores.TabStop = false;
      this.gbGGAStartPlayoffScores.Text = "Punteggio playoff (Regular season)";
      // 
      // lvGGAStartPlayoffScores
      // 
      this.lvGGAStartPlayoffScores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvGGAStartPlayoffScores.BackColor = System.Drawing.Color.White;
      this.lvGGAStartPlayoffScores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
      this.lvGGAStartPlayoffScores.FullRowSelect = true;
      this.lvGGAStartPlayoffScores.GridLines = true;
      this.lvGGAStartPlayoffScores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvGGAStartPlayoffScores.HideSelection = false;
      this.lvGGAStartPlayoffScores.Location = new System.Drawing.Point(6, 18);
      this.lvGGAStartPlayoffScores.MultiSelect = false;
      this.lvGGAStartPlayoffScores.Name = "lvGGAStartPlayoffScores";
      this.lvGGAStartPlayoffScores.Size = new System.Drawing.Size(203, 403);
      this.lvGGAStartPlayoffScores.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvGGAStartPlayoffScores.TabIndex = 10;
      this.lvGGAStartPlayoffScores.UseCompatibleStateImageBehavior = false;
      this.lvGGAStartPlayoffScores.View = System.Windows.Forms.View.Details;
      this.lvGGAStartPlayoffScores.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvGGAStartPlayoffScores_MouseDoubleClick);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Posizione";
      this.columnHeader1.Width = 90;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Punteggio";
      this.columnHeader2.Width = 90;
      // 
      // gbGGAValidGames
      // 
      this.gbGGAValidGames.Controls.Add(this.nudGGAKingOfClubsValidGames);
      this.gbGGAValidGames.Controls.Add(this.lGGAKingOfClubsValidGames);
      this.gbGGAValidGames.Controls.Add(this.lGGAKingOfDiamondsValidGames);
      this.gbGGAValidGames.Controls.Add(this.nudGGAKingOfSpadesValidGames);
      this.gbGGAValidGames.Controls.Add(this.nudGGAKingOfDiamondsValidGames);
      this.gbGGAValidGames.Controls.Add(this.lGGAKingOfHeartsValidGames);
      this.gbGGAValidGames.Controls.Add(this.lGGAKingOfSpadesValidGames);
      this.gbGGAValidGames.Controls.Add(this.nudGGAKingOfHeartsValidGames);
      this.gbGGAValidGames.Location = new System.Drawing.Point(6, 6);
      this.gbGGAValidGames.Name = "gbGGAValidGames";
      this.gbGGAValidGames.Size = new System.Drawing.Size(169, 153);
      this.gbGGAValidGames.TabIndex = 0;
      this.gbGGAValidGames.TabStop = false;
      this.gbGGAValidGames.Text = "Giochi validi per la classifica";
      // 
      // tpBranches
      // 
      this.tpBranches.Controls.Add(this.gbBranchesPlayoffSemifinalScores);
      this.tpBranches.Controls.Add(this.gbBranchesValidGames);
      this.tpBranches.Controls.Add(this.gbBranchesPlayoff);
      this.tpBranches.Controls.Add(this.gbBranchesPlayoffScores);
      this.tpBranches.Controls.Add(this.gbBranchesStartPlayoffScores);
      this.tpBranches.Location = new System.Drawing.Point(4, 22);
      this.tpBranches.Name = "tpBranches";
      this.tpBranches.Size = new System.Drawing.Size(794, 463);
      this.tpBranches.TabIndex = 2;
      this.tpBranches.Text = "Specialità";
      this.tpBranches.UseVisualStyleBackColor = true;
      // 
      // gbBranchesPlayoffSemifinalScores
      // 
      this.gbBranchesPlayoffSemifinalScores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.gbBranchesPlayoffSemifinalScores.Controls.Add(this.lvBranchesSemifinalPlayoffScores);
      this.gbBranchesPlayoffSemifinalScores.Location = new System.Drawing.Point(402, 6);
      this.gbBranchesPlayoffSemifinalScores.Name = "gbBranchesPlayoffSemifinalScores";
      this.gbBranchesPlayoffSemifinalScores.Size = new System.Drawing.Size(215, 195);
      this.gbBranchesPlayoffSemifinalScores.TabIndex = 20;
      this.gbBranchesPlayoffSemifinalScores.TabStop = false;
      this.gbBranchesPlayoffSemifinalScores.Text = "Punteggio semifinali";
      // 
      // lvBranchesSemifinalPlayoffScores
      // 
      this.lvBranchesSemifinalPlayoffScores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvBranchesSemifinalPlayoffScores.BackColor = System.Drawing.Color.White;
      this.lvBranchesSemifinalPlayoffScores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10});
      this.lvBranchesSemifinalPlayoffScores.FullRowSelect = true;
      this.lvBranchesSemifinalPlayoffScores.GridLines = true;
      this.lvBranchesSemifinalPlayoffScores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvBranchesSemifinalPlayoffScores.HideSelection = false;
      this.lvBranchesSemifinalPlayoffScores.Location = new System.Drawing.Point(6, 18);
      this.lvBranchesSemifinalPlayoffScores.MultiSelect = false;
      this.lvBranchesSemifinalPlayoffScores.Name = "lvBranchesSemifinalPlayoffScores";
      this.lvBranchesSemifinalPlayoffScores.Size = new System.Drawing.Size(203, 173);
      this.lvBranchesSemifinalPlayoffScores.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvBranchesSemifinalPlayoffScores.TabIndex = 21;
      this.lvBranchesSemifinalPlayoffScores.UseCompatibleStateImageBehavior = false;
      this.lvBranchesSemifinalPlayoffScores.View = System.Windows.Forms.View.Details;
      this.lvBranchesSemifinalPlayoffScores.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvBranchesSemifinalPlayoffScores_MouseDoubleClick);
      // 
      // columnHeader9
      // 
      this.columnHeader9.Text = "Posizione";
      this.columnHeader9.Width = 90;
      // 
      // columnHeader10
      // 
      this.columnHeader10.Text = "Punteggio";
      this.columnHeader10.Width = 90;
      // 
      // gbBranchesValidGames
      // 
      this.gbBranchesValidGames.Controls.Add(this.nudBranchesKingOfClubsValidGames);
      this.gbBranchesValidGames.Controls.Add(this.lBranchesKingOfClubsValidGames);
      this.gbBranchesValidGames.Controls.Add(this.lBranchesKingOfDiamondsValidGames);
      this.gbBranchesValidGames.Controls.Add(this.nudBranchesKingOfSpadesValidGames);
      this.gbBranchesValidGames.Controls.Add(this.nudBranchesKingOfDiamondsValidGames);
      this.gbBranchesValidGames.Controls.Add(this.lBranchesKingOfHeartsValidGames);
      this.gbBranchesValidGames.Controls.Add(this.lBranchesKingOfSpadesValidGames);
      this.gbBranchesValidGames.Controls.Add(this.nudBranchesKingOfHeartsValidGames);
      this.gbBranchesValidGames.Location = new System.Drawing.Point(6, 6);
      this.gbBranchesValidGames.Name = "gbBranchesValidGames";
      this.gbBranchesValidGames.Size = new System.Drawing.Size(169, 153);
      this.gbBranchesValidGames.TabIndex = 0;
      this.gbBranchesValidGames.TabStop = false;
      this.gbBranchesValidGames.Text = "Giochi validi per la classifica";
      // 
      // nudBranchesKingOfClubsValidGames
      // 
      this.nudBranchesKingOfClubsValidGames.Location = new System.Drawing.Point(115, 86);
      this.nudBranchesKingOfClubsValidGames.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nudBranchesKingOfClubsValidGames.Name = "nudBranchesKingOfClubsValidGames";
      this.nudBranchesKingOfClubsValidGames.Size = new System.Drawing.Size(40, 22);
      this.nudBranchesKingOfClubsValidGames.TabIndex = 6;
      this.nudBranchesKingOfClubsValidGames.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lBranchesKingOfClubsValidGames
      // 
      this.lBranchesKingOfClubsValidGames.AutoSize = true;
      this.lBranchesKingOfClubsValidGames.Location = new System.Drawing.Point(49, 90);
      this.lBranchesKingOfClubsValidGames.Name = "lBranchesKingOfClubsValidGames";
      this.lBranchesKingOfClubsValidGames.Size = new System.Drawing.Size(59, 13);
      this.lBranchesKingOfClubsValidGames.TabIndex = 5;
      this.lBranchesKingOfClubsValidGames.Text = "Re di Fiori";
      // 
      // lBranchesKingOfDiamondsValidGames
      // 
      this.lBranchesKingOfDiamondsValidGames.AutoSize = true;
      this.lBranchesKingOfDiamondsValidGames.Location = new System.Drawing.Point(38, 58);
      this.lBranchesKingOfDiamondsValidGames.Name = "lBranchesKingOfDiamondsValidGames";
      this.lBranchesKingOfDiamondsValidGames.Size = new System.Drawing.Size(70, 13);
      this.lBranchesKingOfDiamondsValidGames.TabIndex = 3;
      this.lBranchesKingOfDiamondsValidGames.Text = "Re di Denari";
      // 
      // nudBranchesKingOfSpadesValidGames
      // 
      this.nudBranchesKingOfSpadesValidGames.Location = new System.Drawing.Point(115, 120);
      this.nudBranchesKingOfSpadesValidGames.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nudBranchesKingOfSpadesValidGames.Name = "nudBranchesKingOfSpadesValidGames";
      this.nudBranchesKingOfSpadesValidGames.Size = new System.Drawing.Size(40, 22);
      this.nudBranchesKingOfSpadesValidGames.TabIndex = 8;
      this.nudBranchesKingOfSpadesValidGames.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // nudBranchesKingOfDiamondsValidGames
      // 
      this.nudBranchesKingOfDiamondsValidGames.Location = new System.Drawing.Point(115, 54);
      this.nudBranchesKingOfDiamondsValidGames.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nudBranchesKingOfDiamondsValidGames.Name = "nudBranchesKingOfDiamondsValidGames";
      this.nudBranchesKingOfDiamondsValidGames.Size = new System.Drawing.Size(40, 22);
      this.nudBranchesKingOfDiamondsValidGames.TabIndex = 4;
      this.nudBranchesKingOfDiamondsValidGames.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lBranchesKingOfHeartsValidGames
      // 
      this.lBranchesKingOfHeartsValidGames.AutoSize = true;
      this.lBranchesKingOfHeartsValidGames.Location = new System.Drawing.Point(44, 26);
      this.lBranchesKingOfHeartsValidGames.Name = "lBranchesKingOfHeartsValidGames";
      this.lBranchesKingOfHeartsValidGames.Size = new System.Drawing.Size(64, 13);
      this.lBranchesKingOfHeartsValidGames.TabIndex = 1;
      this.lBranchesKingOfHeartsValidGames.Text = "Re di Cuori";
      // 
      // lBranchesKingOfSpadesValidGames
      // 
      this.lBranchesKingOfSpadesValidGames.AutoSize = true;
      this.lBranchesKingOfSpadesValidGames.Location = new System.Drawing.Point(40, 124);
      this.lBranchesKingOfSpadesValidGames.Name = "lBranchesKingOfSpadesValidGames";
      this.lBranchesKingOfSpadesValidGames.Size = new System.Drawing.Size(68, 13);
      this.lBranchesKingOfSpadesValidGames.TabIndex = 7;
      this.lBranchesKingOfSpadesValidGames.Text = "Re di Picche";
      // 
      // nudBranchesKingOfHeartsValidGames
      // 
      this.nudBranchesKingOfHeartsValidGames.Location = new System.Drawing.Point(115, 22);
      this.nudBranchesKingOfHeartsValidGames.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nudBranchesKingOfHeartsValidGames.Name = "nudBranchesKingOfHeartsValidGames";
      this.nudBranchesKingOfHeartsValidGames.Size = new System.Drawing.Size(40, 22);
      this.nudBranchesKingOfHeartsValidGames.TabIndex = 2;
      this.nudBranchesKingOfHeartsValidGames.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // gbBranchesPlayoff
      // 
      this.gbBranchesPlayoff.Controls.Add(this.nudKingOfSpadesPlayoff);
      this.gbBranchesPlayoff.Controls.Add(this.nudKingOfHeartsPlayoff);
      this.gbBranchesPlayoff.Controls.Add(this.nudKingOfClubsPlayoff);
      this.gbBranchesPlayoff.Controls.Add(this.nudKingOfDiamondsPlayoff);
      this.gbBranchesPlayoff.Controls.Add(this.lKingOfClubsPlayoff);
      this.gbBranchesPlayoff.Controls.Add(this.lKingOfDiamondsPlayoff);
      this.gbBranchesPlayoff.Controls.Add(this.lKingOfHeartsPlayoff);
      this.gbBranchesPlayoff.Controls.Add(this.lKingOfSpadesPlayoff);
      this.gbBranchesPlayoff.Location = new System.Drawing.Point(6, 170);
      this.gbBranchesPlayoff.Name = "gbBranchesPlayoff";
      this.gbBranchesPlayoff.Size = new System.Drawing.Size(169, 153);
      this.gbBranchesPlayoff.TabIndex = 12;
      this.gbBranchesPlayoff.TabStop = false;
      this.gbBranchesPlayoff.Text = "Giocatori ai playoff";
      // 
      // lKingOfClubsPlayoff
      // 
      this.lKingOfClubsPlayoff.AutoSize = true;
      this.lKingOfClubsPlayoff.Location = new System.Drawing.Point(49, 90);
      this.lKingOfClubsPlayoff.Name = "lKingOfClubsPlayoff";
      this.lKingOfClubsPlayoff.Size = new System.Drawing.Size(59, 13);
      this.lKingOfClubsPlayoff.TabIndex = 14;
      this.lKingOfClubsPlayoff.Text = "Re di Fiori";
      // 
      // lKingOfDiamondsPlayoff
      // 
      this.lKingOfDiamondsPlayoff.AutoSize = true;
      this.lKingOfDiamondsPlayoff.Location = new System.Drawing.Point(38, 58);
      this.lKingOfDiamondsPlayoff.Name = "lKingOfDiamondsPlayoff";
      this.lKingOfDiamondsPlayoff.Size = new System.Drawing.Size(70, 13);
      this.lKingOfDiamondsPlayoff.TabIndex = 3;
      this.lKingOfDiamondsPlayoff.Text = "Re di Denari";
      // 
      // lKingOfHeartsPlayoff
      // 
      this.lKingOfHeartsPlayoff.AutoSize = true;
      this.lKingOfHeartsPlayoff.Location = new System.Drawing.Point(44, 26);
      this.lKingOfHeartsPlayoff.Name = "lKingOfHeartsPlayoff";
      this.lKingOfHeartsPlayoff.Size = new System.Drawing.Size(64, 13);
      this.lKingOfHeartsPlayoff.TabIndex = 10;
      this.lKingOfHeartsPlayoff.Text = "Re di Cuori";
      // 
      // lKingOfSpadesPlayoff
      // 
      this.lKingOfSpadesPlayoff.AutoSize = true;
      this.lKingOfSpadesPlayoff.Location = new System.Drawing.Point(40, 124);
      this.lKingOfSpadesPlayoff.Name = "lKingOfSpadesPlayoff";
      this.lKingOfSpadesPlayoff.Size = new System.Drawing.Size(68, 13);
      this.lKingOfSpadesPlayoff.TabIndex = 16;
      this.lKingOfSpadesPlayoff.Text = "Re di Picche";
      // 
      // gbBranchesPlayoffScores
      // 
      this.gbBranchesPlayoffScores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.gbBranchesPlayoffScores.Controls.Add(this.lvBranchesPlayoffScores);
      this.gbBranchesPlayoffScores.Location = new System.Drawing.Point(402, 207);
      this.gbBranchesPlayoffScores.Name = "gbBranchesPlayoffScores";
      this.gbBranchesPlayoffScores.Size = new System.Drawing.Size(215, 252);
      this.gbBranchesPlayoffScores.TabIndex = 22;
      this.gbBranchesPlayoffScores.TabStop = false;
      this.gbBranchesPlayoffScores.Text = "Punteggio finali";
      // 
      // lvBranchesPlayoffScores
      // 
      this.lvBranchesPlayoffScores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvBranchesPlayoffScores.BackColor = System.Drawing.Color.White;
      this.lvBranchesPlayoffScores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
      this.lvBranchesPlayoffScores.FullRowSelect = true;
      this.lvBranchesPlayoffScores.GridLines = true;
      this.lvBranchesPlayoffScores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvBranchesPlayoffScores.HideSelection = false;
      this.lvBranchesPlayoffScores.Location = new System.Drawing.Point(6, 18);
      this.lvBranchesPlayoffScores.MultiSelect = false;
      this.lvBranchesPlayoffScores.Name = "lvBranchesPlayoffScores";
      this.lvBranchesPlayoffScores.Size = new System.Drawing.Size(203, 227);
      this.lvBranchesPlayoffScores.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvBranchesPlayoffScores.TabIndex = 23;
      this.lvBranchesPlayoffScores.UseCompatibleStateImageBehavior = false;
      this.lvBranchesPlayoffScores.View = System.Windows.Forms.View.Details;
      this.lvBranchesPlayoffScores.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvBranchesPlayoffScores_MouseDoubleClick);
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "Posizione";
      this.columnHeader5.Width = 90;
      // 
      // columnHeader6
      // 
      this.columnHeader6.Text = "Punteggio";
      this.columnHeader6.Width = 90;
      // 
      // gbBranchesStartPlayoffScores
      // 
      this.gbBranchesStartPlayoffScores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.gbBranchesStartPlayoffScores.Controls.Add(this.lvBranchesStartPlayoffScores);
      this.gbBranchesStartPlayoffScores.Location = new System.Drawing.Point(181, 6);
      this.gbBranchesStartPlayoffScores.Name = "gbBranchesStartPlayoffScores";
      this.gbBranchesStartPlayoffScores.Size = new System.Drawing.Size(215, 453);
      this.gbBranchesStartPlayoffScores.TabIndex = 18;
      this.gbBranchesStartPlayoffScores.TabStop = false;
      this.gbBranchesStartPlayoffScores.Text = "Punteggio (Regular season)";
      // 
      // lvBranchesStartPlayoffScores
      // 
      this.lvBranchesStartPlayoffScores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvBranchesStartPlayoffScores.BackColor = System.Drawing.Color.White;
      this.lvBranchesStartPlayoffScores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8});
      this.lvBranchesStartPlayoffScores.FullRowSelect = true;
      this.lvBranchesStartPlayoffScores.GridLines = true;
      this.lvBranchesStartPlayoffScores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvBranchesStartPlayoffScores.HideSelection = false;
      this.lvBranchesStartPlayoffScores.Location = new System.Drawing.Point(6, 18);
      this.lvBranchesStartPlayoffScores.MultiSelect = false;
      this.lvBranchesStartPlayoffScores.Name = "lvBranchesStartPlayoffScores";
      this.lvBranchesStartPlayoffScores.Size = new System.Drawing.Size(203, 428);
      this.lvBranchesStartPlayoffScores.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvBranchesStartPlayoffScores.TabIndex = 19;
      this.lvBranchesStartPlayoffScores.UseCompatibleStateImageBehavior = false;
      this.lvBranchesStartPlayoffScores.View = System.Windows.Forms.View.Details;
      this.lvBranchesStartPlayoffScores.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvBranchesStartPlayoffScores_MouseDoubleClick);
      // 
      // columnHeader7
      // 
      this.columnHeader7.Text = "Posizione";
      this.columnHeader7.Width = 90;
      // 
      // columnHeader8
      // 
      this.columnHeader8.Text = "Punteggio";
      this.columnHeader8.Width = 90;
      // 
      // tpScores
      // 
      this.tpScores.Controls.Add(this.gbScores);
      this.tpScores.Controls.Add(this.cbDifferentBranchesScores);
      this.tpScores.Controls.Add(this.gbGGAKoHScores);
      this.tpScores.Controls.Add(this.gbGGAScores);
      this.tpScores.Controls.Add(this.gbGGAKoCScores);
      this.tpScores.Controls.Add(this.gbGGAKoSScores);
      this.tpScores.Controls.Add(this.gbGGAKoDScores);
      this.tpScores.Location = new System.Drawing.Point(4, 22);
      this.tpScores.Name = "tpScores";
      this.tpScores.Size = new System.Drawing.Size(794, 463);
      this.tpScores.TabIndex = 5;
      this.tpScores.Text = "Punteggi";
      this.tpScores.UseVisualStyleBackColor = true;
      // 
      // gbScores
      // 
      this.gbScores.Controls.Add(this.bLoadHalfStandardScores);
      this.gbScores.Controls.Add(this.rbScoresKoS);
      this.gbScores.Controls.Add(this.rbScoresKoC);
      this.gbScores.Controls.Add(this.rbScoresKoD);
      this.gbScores.Controls.Add(this.rbScoresKoH);
      this.gbScores.Controls.Add(this.rbScoresGGA);
      this.gbScores.Controls.Add(this.bClearStandardScores);
      this.gbScores.Controls.Add(this.bLoadStandardScores);
      this.gbScores.Controls.Add(this.rbScoresAll);
      this.gbScores.Location = new System.Drawing.Point(670, 6);
      this.gbScores.Name = "gbScores";
      this.gbScores.Size = new System.Drawing.Size(107, 438);
      this.gbScores.TabIndex = 16;
      this.gbScores.TabStop = false;
      this.gbScores.Text = "Punteggi";
      // 
      // rbScoresKoS
      // 
      this.rbScoresKoS.AutoSize = true;
      this.rbScoresKoS.Location = new System.Drawing.Point(6, 108);
      this.rbScoresKoS.Name = "rbScoresKoS";
      this.rbScoresKoS.Size = new System.Drawing.Size(86, 17);
      this.rbScoresKoS.TabIndex = 24;
      this.rbScoresKoS.Text = "Re di Picche";
      this.rbScoresKoS.UseVisualStyleBackColor = true;
      // 
      // rbScoresKoC
      // 
      this.rbScoresKoC.AutoSize = true;
      this.rbScoresKoC.Location = new System.Drawing.Point(6, 90);
      this.rbScoresKoC.Name = "rbScoresKoC";
      this.rbScoresKoC.Size = new System.Drawing.Size(77, 17);
      this.rbScoresKoC.TabIndex = 23;
      this.rbScoresKoC.Text = "Re di Fiori";
      this.rbScoresKoC.UseVisualStyleBackColor = true;
      // 
      // rbScoresKoD
      // 
      this.rbScoresKoD.AutoSize = true;
      this.rbScoresKoD.Location = new System.Drawing.Point(6, 72);
      this.rbScoresKoD.Name = "rbScoresKoD";
      this.rbScoresKoD.Size = new System.Drawing.Size(88, 17);
      this.rbScoresKoD.TabIndex = 22;
      this.rbScoresKoD.Text = "Re di Denari";
      this.rbScoresKoD.UseVisualStyleBackColor = true;
      // 
      // rbScoresKoH
      // 
      this.rbScoresKoH.AutoSize = true;
      this.rbScoresKoH.Location = new System.Drawing.Point(6, 54);
      this.rbScoresKoH.Name = "rbScoresKoH";
      this.rbScoresKoH.Size = new System.Drawing.Size(82, 17);
      this.rbScoresKoH.TabIndex = 21;
      this.rbScoresKoH.Text = "Re di Cuori";
      this.rbScoresKoH.UseVisualStyleBackColor = true;
      // 
      // rbScoresGGA
      // 
      this.rbScoresGGA.AutoSize = true;
      this.rbScoresGGA.Location = new System.Drawing.Point(6, 36);
      this.rbScoresGGA.Name = "rbScoresGGA";
      this.rbScoresGGA.Size = new System.Drawing.Size(48, 17);
      this.rbScoresGGA.TabIndex = 20;
      this.rbScoresGGA.Text = "GGA";
      this.rbScoresGGA.UseVisualStyleBackColor = true;
      // 
      // bClearStandardScores
      // 
      this.bClearStandardScores.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.bClearStandardScores.Location = new System.Drawing.Point(13, 131);
      this.bClearStandardScores.Name = "bClearStandardScores";
      this.bClearStandardScores.Size = new System.Drawing.Size(75, 23);
      this.bClearStandardScores.TabIndex = 25;
      this.bClearStandardScores.Text = "Azzera";
      this.bClearStandardScores.UseVisualStyleBackColor = true;
      this.bClearStandardScores.Click += new System.EventHandler(this.bClearStandardScores_Click);
      // 
      // bLoadStandardScores
      // 
      this.bLoadStandardScores.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.bLoadStandardScores.Location = new System.Drawing.Point(13, 160);
      this.bLoadStandardScores.Name = "bLoadStandardScores";
      this.bLoadStandardScores.Size = new System.Drawing.Size(75, 23);
      this.bLoadStandardScores.TabIndex = 26;
      this.bLoadStandardScores.Text = "32-27-22 ...";
      this.bLoadStandardScores.UseVisualStyleBackColor = true;
      this.bLoadStandardScores.Click += new System.EventHandler(this.bLoadStandardScores_Click);
      // 
      // rbScoresAll
      // 
      this.rbScoresAll.AutoSize = true;
      this.rbScoresAll.Checked = true;
      this.rbScoresAll.Location = new System.Drawing.Point(6, 18);
      this.rbScoresAll.Name = "rbScoresAll";
      this.rbScoresAll.Size = new System.Drawing.Size(49, 17);
      this.rbScoresAll.TabIndex = 19;
      this.rbScoresAll.TabStop = true;
      this.rbScoresAll.Text = "Tutti";
      this.rbScoresAll.UseVisualStyleBackColor = true;
      // 
      // cbDifferentBranchesScores
      // 
      this.cbDifferentBranchesScores.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cbDifferentBranchesScores.AutoSize = true;
      this.cbDifferentBranchesScores.Location = new System.Drawing.Point(12, 427);
      this.cbDifferentBranchesScores.Name = "cbDifferentBranchesScores";
      this.cbDifferentBranchesScores.Size = new System.Drawing.Size(188, 17);
      this.cbDifferentBranchesScores.TabIndex = 11;
      this.cbDifferentBranchesScores.Text = "Punteggi separati per specialità";
      this.cbDifferentBranchesScores.UseVisualStyleBackColor = true;
      // 
      // gbGGAKoHScores
      // 
      this.gbGGAKoHScores.Controls.Add(this.lvGGAKoHScores);
      this.gbGGAKoHScores.Location = new System.Drawing.Point(228, 6);
      this.gbGGAKoHScores.Name = "gbGGAKoHScores";
      this.gbGGAKoHScores.Size = new System.Drawing.Size(215, 222);
      this.gbGGAKoHScores.TabIndex = 12;
      this.gbGGAKoHScores.TabStop = false;
      this.gbGGAKoHScores.Text = "GGA: punteggio Re di Cuori";
      // 
      // lvGGAKoHScores
      // 
      this.lvGGAKoHScores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvGGAKoHScores.BackColor = System.Drawing.Color.White;
      this.lvGGAKoHScores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader16});
      this.lvGGAKoHScores.FullRowSelect = true;
      this.lvGGAKoHScores.GridLines = true;
      this.lvGGAKoHScores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvGGAKoHScores.HideSelection = false;
      this.lvGGAKoHScores.Location = new System.Drawing.Point(6, 18);
      this.lvGGAKoHScores.MultiSelect = false;
      this.lvGGAKoHScores.Name = "lvGGAKoHScores";
      this.lvGGAKoHScores.Size = new System.Drawing.Size(203, 197);
      this.lvGGAKoHScores.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvGGAKoHScores.TabIndex = 4;
      this.lvGGAKoHScores.UseCompatibleStateImageBehavior = false;
      this.lvGGAKoHScores.View = System.Windows.Forms.View.Details;
      this.lvGGAKoHScores.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvGGAKoHScores_MouseDoubleClick);
      // 
      // columnHeader15
      // 
      this.columnHeader15.Text = "Posizione";
      this.columnHeader15.Width = 90;
      // 
      // columnHeader16
      // 
      this.columnHeader16.Text = "Punteggio";
      this.columnHeader16.Width = 90;
      // 
      // gbGGAScores
      // 
      this.gbGGAScores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.gbGGAScores.Controls.Add(this.lvGGAScores);
      this.gbGGAScores.Location = new System.Drawing.Point(6, 6);
      this.gbGGAScores.Name = "gbGGAScores";
      this.gbGGAScores.Size = new System.Drawing.Size(215, 408);
      this.gbGGAScores.TabIndex = 10;
      this.gbGGAScores.TabStop = false;
      this.gbGGAScores.Text = "GGA";
      // 
      // lvGGAScores
      // 
      this.lvGGAScores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvGGAScores.BackColor = System.Drawing.Color.White;
      this.lvGGAScores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chRanking,
            this.chScore});
      this.lvGGAScores.FullRowSelect = true;
      this.lvGGAScores.GridLines = true;
      this.lvGGAScores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvGGAScores.HideSelection = false;
      this.lvGGAScores.Location = new System.Drawing.Point(6, 18);
      this.lvGGAScores.MultiSelect = false;
      this.lvGGAScores.Name = "lvGGAScores";
      this.lvGGAScores.Size = new System.Drawing.Size(203, 383);
      this.lvGGAScores.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvGGAScores.TabIndex = 1;
      this.lvGGAScores.UseCompatibleStateImageBehavior = false;
      this.lvGGAScores.View = System.Windows.Forms.View.Details;
      this.lvGGAScores.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvGGAScores_MouseDoubleClick);
      // 
      // chRanking
      // 
      this.chRanking.Text = "Posizione";
      this.chRanking.Width = 90;
      // 
      // chScore
      // 
      this.chScore.Text = "Punteggio";
      this.chScore.Width = 90;
      // 
      // gbGGAKoCScores
      // 
      this.gbGGAKoCScores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.gbGGAKoCScores.Controls.Add(this.lvGGAKoCScores);
      this.gbGGAKoCScores.Location = new System.Drawing.Point(233, 238);
      this.gbGGAKoCScores.Name = "gbGGAKoCScores";
      this.gbGGAKoCScores.Size = new System.Drawing.Size(215, 216);
      this.gbGGAKoCScores.TabIndex = 14;
      this.gbGGAKoCScores.TabStop = false;
      this.gbGGAKoCScores.Text = "GGA: punteggio Re di Fiori";
      // 
      // lvGGAKoCScores
      // 
      this.lvGGAKoCScores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvGGAKoCScores.BackColor = System.Drawing.Color.White;
      this.lvGGAKoCScores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14});
      this.lvGGAKoCScores.FullRowSelect = true;
      this.lvGGAKoCScores.GridLines = true;
      this.lvGGAKoCScores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvGGAKoCScores.HideSelection = false;
      this.lvGGAKoCScores.Location = new System.Drawing.Point(1, 15);
      this.lvGGAKoCScores.MultiSelect = false;
      this.lvGGAKoCScores.Name = "lvGGAKoCScores";
      this.lvGGAKoCScores.Size = new System.Drawing.Size(203, 191);
      this.lvGGAKoCScores.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvGGAKoCScores.TabIndex = 8;
      this.lvGGAKoCScores.UseCompatibleStateImageBehavior = false;
      this.lvGGAKoCScores.View = System.Windows.Forms.View.Details;
      this.lvGGAKoCScores.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvGGAKoCScores_MouseDoubleClick);
      // 
      // columnHeader13
      // 
      this.columnHeader13.Text = "Posizione";
      this.columnHeader13.Width = 90;
      // 
      // columnHeader14
      // 
      this.columnHeader14.Text = "Punteggio";
      this.columnHeader14.Width = 90;
      // 
      // gbGGAKoSScores
      // 
      this.gbGGAKoSScores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.gbGGAKoSScores.Controls.Add(this.lvGGAKoSScores);
      this.gbGGAKoSScores.Location = new System.Drawing.Point(449, 235);
      this.gbGGAKoSScores.Name = "gbGGAKoSScores";
      this.gbGGAKoSScores.Size = new System.Drawing.Size(215, 216);
      this.gbGGAKoSScores.TabIndex = 15;
      this.gbGGAKoSScores.TabStop = false;
      this.gbGGAKoSScores.Text = "GGA: punteggio Re di Picche";
      // 
      // lvGGAKoSScores
      // 
      this.lvGGAKoSScores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvGGAKoSScores.BackColor = System.Drawing.Color.White;
      this.lvGGAKoSScores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12});
      this.lvGGAKoSScores.FullRowSelect = true;
      this.lvGGAKoSScores.GridLines = true;
      this.lvGGAKoSScores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvGGAKoSScores.HideSelection = false;
      this.lvGGAKoSScores.Location = new System.Drawing.Point(6, 18);
      this.lvGGAKoSScores.MultiSelect = false;
      this.lvGGAKoSScores.Name = "lvGGAKoSScores";
      this.lvGGAKoSScores.Size = new System.Drawing.Size(203, 191);
      this.lvGGAKoSScores.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvGGAKoSScores.TabIndex = 10;
      this.lvGGAKoSScores.UseCompatibleStateImageBehavior = false;
      this.lvGGAKoSScores.View = System.Windows.Forms.View.Details;
      this.lvGGAKoSScores.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvGGAKoSScores_MouseDoubleClick);
      // 
      // columnHeader11
      // 
      this.columnHeader11.Text = "Posizione";
      this.columnHeader11.Width = 90;
      // 
      // columnHeader12
      // 
      this.columnHeader12.Text = "Punteggio";
      this.columnHeader12.Width = 90;
      // 
      // gbGGAKoDScores
      // 
      this.gbGGAKoDScores.Controls.Add(this.lvGGAKoDScores);
      this.gbGGAKoDScores.Location = new System.Drawing.Point(449, 6);
      this.gbGGAKoDScores.Name = "gbGGAKoDScores";
      this.gbGGAKoDScores.Size = new System.Drawing.Size(215, 222);
      this.gbGGAKoDScores.TabIndex = 13;
      this.gbGGAKoDScores.TabStop = false;
      this.gbGGAKoDScores.Text = "GGA: punteggio Re di Denari";
      // 
      // lvGGAKoDScores
      // 
      this.lvGGAKoDScores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvGGAKoDScores.BackColor = System.Drawing.Color.White;
      this.lvGGAKoDScores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18});
      this.lvGGAKoDScores.FullRowSelect = true;
      this.lvGGAKoDScores.GridLines = true;
      this.lvGGAKoDScores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvGGAKoDScores.HideSelection = false;
      this.lvGGAKoDScores.Location = new System.Drawing.Point(6, 18);
      this.lvGGAKoDScores.MultiSelect = false;
      this.lvGGAKoDScores.Name = "lvGGAKoDScores";
      this.lvGGAKoDScores.Size = new System.Drawing.Size(203, 197);
      this.lvGGAKoDScores.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvGGAKoDScores.TabIndex = 6;
      this.lvGGAKoDScores.UseCompatibleStateImageBehavior = false;
      this.lvGGAKoDScores.View = System.Windows.Forms.View.Details;
      this.lvGGAKoDScores.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvGGAKoDScores_MouseDoubleClick);
      // 
      // columnHeader17
      // 
      this.columnHeader17.Text = "Posizione";
      this.columnHeader17.Width = 90;
      // 
      // columnHeader18
      // 
      this.columnHeader18.Text = "Punteggio";
      this.columnHeader18.Width = 90;
      // 
      // bLoadHalfStandardScores
      // 
      this.bLoadHalfStandardScores.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.bLoadHalfStandardScores.Location = new System.Drawing.Point(13, 189);
      this.bLoadHalfStandardScores.Name = "bLoadHalfStandardScores";
      this.bLoadHalfStandardScores.Size = new System.Drawing.Size(75, 23);
      this.bLoadHalfStandardScores.TabIndex = 27;
      this.bLoadHalfStandardScores.Text = "16-13-11 ...";
      this.bLoadHalfStandardScores.UseVisualStyleBackColor = true;
      this.bLoadHalfStandardScores.Click += new System.EventHandler(this.bLoadHalfStandardScores_Click);
      // 
      // fGGA
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(908, 501);
      this.Controls.Add(this.tcTabber);
      this.Controls.Add(this.bCancel);
      this.Controls.Add(this.bOk);
      this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "fGGA";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "GGA";
      this.cmstvGGA.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudGGAKingOfHeartsValidGames)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfHeartsPlayoff)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfSpadesPlayoff)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfClubsPlayoff)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfDiamondsPlayoff)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudGGAKingOfSpadesValidGames)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudGGAKingOfClubsValidGames)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudGGAKingOfDiamondsValidGames)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudStatusPlayoff)).EndInit();
      this.tcTabber.ResumeLayout(false);
      this.tpGeneral.ResumeLayout(false);
      this.tpGeneral.PerformLayout();
      this.tpGames.ResumeLayout(false);
      this.tpGGA.ResumeLayout(false);
      this.tpGGA.PerformLayout();
      this.gbKingOfSpadesBonus.ResumeLayout(false);
      this.gbKingOfSpadesBonus.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfSpadesBonus3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfSpadesBonus2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudKingOfSpadesBonus1)).EndInit();
      this.gbStatusPlayoffScores.ResumeLayout(false);
      this.gbGGAStartPlayoffScores.ResumeLayout(false);
      this.gbGGAValidGames.ResumeLayout(false);
      this.gbGGAValidGames.PerformLayout();
      this.tpBranches.ResumeLayout(false);
      this.gbBranchesPlayoffSemifinalScores.ResumeLayout(false);
      this.gbBranchesValidGames.ResumeLayout(false);
      this.gbBranchesValidGames.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudBranchesKingOfClubsValidGames)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudBranchesKingOfSpadesValidGames)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudBranchesKingOfDiamondsValidGames)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudBranchesKingOfHeartsValidGames)).EndInit();
      this.gbBranchesPlayoff.ResumeLayout(false);
      this.gbBranchesPlayoff.PerformLayout();
      this.gbBranchesPlayoffScores.ResumeLayout(false);
      this.gbBranchesStartPlayoffScores.ResumeLayout(false);
      this.tpScores.ResumeLayout(false);
      this.tpScores.PerformLayout();
      this.gbScores.ResumeLayout(false);
      this.gbScores.PerformLayout();
      this.gbGGAKoHScores.ResumeLayout(false);
      this.gbGGAScores.ResumeLayout(false);
      this.gbGGAKoCScores.ResumeLayout(false);
      this.gbGGAKoSScores.ResumeLayout(false);
      this.gbGGAKoDScores.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.ListView lvGGAGames;
    private System.Windows.Forms.ColumnHeader chGame;
    private System.Windows.Forms.Button bOk;
    private System.Windows.Forms.Button bCancel;
    private System.Windows.Forms.TreeView tvGGA;
    private System.Windows.Forms.DateTimePicker dtpYear;
    private System.Windows.Forms.TextBox tbNotes;
    private System.Windows.Forms.NumericUpDown nudGGAKingOfHeartsValidGames;
    private System.Windows.Forms.Label lGGAKingOfSpadesValidGames;
    private System.Windows.Forms.NumericUpDown nudGGAKingOfSpadesValidGames;
    private System.Windows.Forms.Label lGGAKingOfClubsValidGames;
    private System.Windows.Forms.NumericUpDown nudGGAKingOfClubsValidGames;
    private System.Windows.Forms.Label lGGAKingOfDiamondsValidGames;
    private System.Windows.Forms.NumericUpDown nudGGAKingOfDiamondsValidGames;
    private System.Windows.Forms.Label lGGAKingOfHeartsValidGames;
    private System.Windows.Forms.NumericUpDown nudStatusPlayoff;
    private System.Windows.Forms.NumericUpDown nudKingOfSpadesPlayoff;
    private System.Windows.Forms.NumericUpDown nudKingOfClubsPlayoff;
    private System.Windows.Forms.NumericUpDown nudKingOfDiamondsPlayoff;
    private System.Windows.Forms.NumericUpDown nudKingOfHeartsPlayoff;
    private System.Windows.Forms.TabControl tcTabber;
    private System.Windows.Forms.TabPage tpGGA;
    private System.Windows.Forms.Label lDescription;
    private System.Windows.Forms.GroupBox gbGGAValidGames;
    private System.Windows.Forms.TabPage tpGames;
    private System.Windows.Forms.TabPage tpBranches;
    private System.Windows.Forms.ComboBox cbStatus;
    private System.Windows.Forms.Label lStatus;
    private System.Windows.Forms.GroupBox gbStatusPlayoffScores;
    private System.Windows.Forms.ListView lvStatusPlayoffScores;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.GroupBox gbGGAStartPlayoffScores;
    private System.Windows.Forms.ListView lvGGAStartPlayoffScores;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.GroupBox gbBranchesPlayoffScores;
    private System.Windows.Forms.ListView lvBranchesPlayoffScores;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.ColumnHeader columnHeader6;
    private System.Windows.Forms.GroupBox gbBranchesStartPlayoffScores;
    private System.Windows.Forms.ListView lvBranchesStartPlayoffScores;
    private System.Windows.Forms.ColumnHeader columnHeader7;
    private System.Windows.Forms.ColumnHeader columnHeader8;
    private System.Windows.Forms.Label lStatusPlayoff;
    private System.Windows.Forms.GroupBox gbBranchesPlayoff;
    private System.Windows.Forms.Label lKingOfClubsPlayoff;
    private System.Windows.Forms.Label lKingOfDiamondsPlayoff;
    private System.Windows.Forms.Label lKingOfHeartsPlayoff;
    private System.Windows.Forms.Label lKingOfSpadesPlayoff;
    private System.Windows.Forms.GroupBox gbBranchesValidGames;
    private System.Windows.Forms.NumericUpDown nudBranchesKingOfClubsValidGames;
    private System.Windows.Forms.Label lBranchesKingOfClubsValidGames;
    private System.Windows.Forms.Label lBranchesKingOfDiamondsValidGames;
    private System.Windows.Forms.NumericUpDown nudBranchesKingOfSpadesValidGames;
    private System.Windows.Forms.NumericUpDown nudBranchesKingOfDiamondsValidGames;
    private System.Windows.Forms.Label lBranchesKingOfHeartsValidGames;
    private System.Windows.Forms.Label lBranchesKingOfSpadesValidGames;
    private System.Windows.Forms.NumericUpDown nudBranchesKingOfHeartsValidGames;
    private System.Windows.Forms.CheckBox cbJoinDiamondsClubs;
    private System.Windows.Forms.ContextMenuStrip cmstvGGA;
    private System.Windows.Forms.ToolStripMenuItem tsmiExcludeFromGGA;
    private System.Windows.Forms.GroupBox gbKingOfSpadesBonus;
    private System.Windows.Forms.NumericUpDown nudKingOfSpadesBonus3;
    private System.Windows.Forms.Label lKingOfSpadesBonus3;
    private System.Windows.Forms.Label lKingOfSpadesBonus2;
    private System.Windows.Forms.NumericUpDown nudKingOfSpadesBonus2;
    private System.Windows.Forms.Label lKingOfSpadesBonus1;
    private System.Windows.Forms.NumericUpDown nudKingOfSpadesBonus1;
    private System.Windows.Forms.TabPage tpGeneral;
    private System.Windows.Forms.CheckBox cbKingOfSpadesSeparateRanking;
    private System.Windows.Forms.GroupBox gbBranchesPlayoffSemifinalScores;
    private System.Windows.Forms.ListView lvBranchesSemifinalPlayoffScores;
    private System.Windows.Forms.ColumnHeader columnHeader9;
    private System.Windows.Forms.ColumnHeader columnHeader10;
    private System.Windows.Forms.DateTimePicker dtpPreviousYear;
    private System.Windows.Forms.Label lSeason;
    private System.Windows.Forms.TabPage tpScores;
    private System.Windows.Forms.CheckBox cbDifferentBranchesScores;
    private System.Windows.Forms.GroupBox gbGGAKoHScores;
    private System.Windows.Forms.ListView lvGGAKoHScores;
    private System.Windows.Forms.ColumnHeader columnHeader15;
    private System.Windows.Forms.ColumnHeader columnHeader16;
    private System.Windows.Forms.GroupBox gbGGAScores;
    private System.Windows.Forms.ListView lvGGAScores;
    private System.Windows.Forms.ColumnHeader chRanking;
    private System.Windows.Forms.ColumnHeader chScore;
    private System.Windows.Forms.GroupBox gbGGAKoCScores;
    private System.Windows.Forms.ListView lvGGAKoCScores;
    private System.Windows.Forms.ColumnHeader columnHeader13;
    private System.Windows.Forms.ColumnHeader columnHeader14;
    private System.Windows.Forms.GroupBox gbGGAKoSScores;
    private System.Windows.Forms.ListView lvGGAKoSScores;
    private System.Windows.Forms.ColumnHeader columnHeader11;
    private System.Windows.Forms.ColumnHeader columnHeader12;
    private System.Windows.Forms.GroupBox gbGGAKoDScores;
    private System.Windows.Forms.ListView lvGGAKoDScores;
    private System.Windows.Forms.ColumnHeader columnHeader17;
    private System.Windows.Forms.ColumnHeader columnHeader18;
    private System.Windows.Forms.GroupBox gbScores;
    private System.Windows.Forms.RadioButton rbScoresKoS;
    private System.Windows.Forms.RadioButton rbScoresKoC;
    private System.Windows.Forms.RadioButton rbScoresKoD;
    private System.Windows.Forms.RadioButton rbScoresKoH;
    private System.Windows.Forms.RadioButton rbScoresGGA;
    private System.Windows.Forms.Button bClearStandardScores;
    private System.Windows.Forms.Button bLoadStandardScores;
    private System.Windows.Forms.RadioButton rbScoresAll;
    private System.Windows.Forms.Button bLoadHalfStandardScores;
  }
}

namespace Galviren
{
    partial class fMain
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
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRegressionTest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPlayers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatistics = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsGeneral = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsGames = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsGamesYears = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsPlayers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsPlayersGames = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsResults = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsResultsGGA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsResultsKingOfHearts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsResultsKingOfDiamonds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsResultsKingOfClubs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsResultsKingOfSpades = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsRanking = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsRankingGGA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsRankingKingOfHearts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsRankingKingOfDiamonds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsRankingKingOfClubs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatisticsRankingKingOfSpades = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHallOfFame = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPlayoff = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.tvGGA = new System.Windows.Forms.TreeView();
            this.tsmiGGAs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGames = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRankings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRankingGGA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRankingKingOfHearts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRankingKingOfDiamonds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRankingKingOfClubs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRankingKingOfSpades = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailGeneric = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMailGGA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailKingOfHearts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailKingOfDiamonds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailKingOfClubs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailKingOfSpades = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailPlayoffSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMailPlayoffGGA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailPlayoffKingOfHearts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailPlayoffKingOfDiamonds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailPlayoffKingOfClubs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailPlayoffKingOfSpades = new System.Windows.Forms.ToolStripMenuItem();
            this.msMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiGGAs,
            this.tsmiGames,
            this.tsmiPlayers,
            this.tsmiRankings,
            this.tsmiPlayoff,
            this.tsmiStatistics,
            this.tsmiHallOfFame,
            this.tsmiMail,
            this.tsmiUpdates,
            this.tsmiSettings,
            this.tsmiInfo});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(784, 24);
            this.msMain.TabIndex = 0;
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Text = "&File";
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Text = "&Esci";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmiInfo
            // 
            this.tsmiInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRegressionTest,
            this.tsmiAbout});
            this.tsmiInfo.Name = "tsmiInfo";
            this.tsmiInfo.Text = "&?";
            // 
            // tsmiRegressionTest
            // 
            this.tsmiRegressionTest.Name = "tsmiRegressionTest";
            this.tsmiRegressionTest.Text = "&Test di regressione";
            this.tsmiRegressionTest.Click += new System.EventHandler(this.tsmiRegressionTest_Click);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Text = "&Informazioni";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // tsmiPlayers
            // 
            this.tsmiPlayers.Name = "tsmiPlayers";
            this.tsmiPlayers.Text = "&Giocatori";
            this.tsmiPlayers.Click += new System.EventHandler(this.tsmiPlayers_Click);
            // msMain
            // 
            // 
            // tsmiStatistics
            // 
            this.tsmiStatistics.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStatisticsGeneral,
            this.tsmiStatisticsGames,
            this.tsmiStatisticsGamesYears,
            this.tsmiStatisticsPlayers,
            this.tsmiStatisticsPlayersGames,
            this.tsmiStatisticsResults,
            this.tsmiStatisticsRanking});
            this.tsmiStatistics.Name = "tsmiStatistics";
            this.tsmiStatistics.Text = "&Statistiche";
            // 
            // tsmiStatisticsGeneral
            // 
            this.tsmiStatisticsGeneral.Name = "tsmiStatisticsGeneral";
            this.tsmiStatisticsGeneral.Tag = Galviren.StatisticType.General;
            this.tsmiStatisticsGeneral.Text = "Generali";
            this.tsmiStatisticsGeneral.Click += new System.EventHandler(this.tsmiStatisticsView_Click);
            // 
            // tsmiStatisticsGames
            // 
            this.tsmiStatisticsGames.Name = "tsmiStatisticsGames";
            this.tsmiStatisticsGames.Tag = Galviren.StatisticType.Games;
            this.tsmiStatisticsGames.Text = "Tornei";
            this.tsmiStatisticsGames.Click += new System.EventHandler(this.tsmiStatisticsView_Click);
            // 
            // tsmiStatisticsGamesYears
            // 
            this.tsmiStatisticsGamesYears.Name = "tsmiStatisticsGamesYears";
            this.tsmiStatisticsGamesYears.Tag = Galviren.StatisticType.GamesYears;
            this.tsmiStatisticsGamesYears.Text = "Partecipazioni tornei";
            this.tsmiStatisticsGamesYears.Click += new System.EventHandler(this.tsmiStatisticsView_Click);
            // 
            // tsmiStatisticsPlayers
            // 
            this.tsmiStatisticsPlayers.Name = "tsmiStatisticsPlayers";
            this.tsmiStatisticsPlayers.Tag = Galviren.StatisticType.Players;
            this.tsmiStatisticsPlayers.Text = "Giocatori";
            this.tsmiStatisticsPlayers.Click += new System.EventHandler(this.tsmiStatisticsView_Click);
            // 
            // tsmiStatisticsPlayersGames
            // 
            this.tsmiStatisticsPlayersGames.Name = "tsmiStatisticsPlayersGames";
            this.tsmiStatisticsPlayersGames.Tag = Galviren.StatisticType.PlayersGames;
            this.tsmiStatisticsPlayersGames.Text = "Partecipazioni giocatori";
            this.tsmiStatisticsPlayersGames.Click += new System.EventHandler(this.tsmiStatisticsView_Click);
            // 
            // tsmiStatisticsResults
            // 
            this.tsmiStatisticsResults.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStatisticsResultsGGA,
            this.tsmiStatisticsResultsKingOfHearts,
            this.tsmiStatisticsResultsKingOfDiamonds,
            this.tsmiStatisticsResultsKingOfClubs,
            this.tsmiStatisticsResultsKingOfSpades});
            this.tsmiStatisticsResults.Name = "tsmiStatisticsResults";
            this.tsmiStatisticsResults.Text = "Risultati per anno";
            // 
            // tsmiStatisticsResultsGGA
            // 
            this.tsmiStatisticsResultsGGA.Name = "tsmiStatisticsResultsGGA";
            this.tsmiStatisticsResultsGGA.Tag = Galviren.RankingType.GGA;
            this.tsmiStatisticsResultsGGA.Text = "GGA";
            this.tsmiStatisticsResultsGGA.Click += new System.EventHandler(this.tsmiStatisticsResults_Click);
            // 
            // tsmiStatisticsResultsKingOfHearts
            // 
            this.tsmiStatisticsResultsKingOfHearts.Name = "tsmiStatisticsResultsKingOfHearts";
            this.tsmiStatisticsResultsKingOfHearts.Tag = Galviren.RankingType.KingOfHearts;
            this.tsmiStatisticsResultsKingOfHearts.Text = "Re di Cuori";
            this.tsmiStatisticsResultsKingOfHearts.Click += new System.EventHandler(this.tsmiStatisticsResults_Click);
            // 
            // tsmiStatisticsResultsKingOfDiamonds
            // 
            this.tsmiStatisticsResultsKingOfDiamonds.Name = "tsmiStatisticsResultsKingOfDiamonds";
            this.tsmiStatisticsResultsKingOfDiamonds.Tag = Galviren.RankingType.KingOfDiamonds;
            this.tsmiStatisticsResultsKingOfDiamonds.Text = "Re di Denari";
            this.tsmiStatisticsResultsKingOfDiamonds.Click += new System.EventHandler(this.tsmiStatisticsResults_Click);
            // 
            // tsmiStatisticsResultsKingOfClubs
            // 
            this.tsmiStatisticsResultsKingOfClubs.Name = "tsmiStatisticsResultsKingOfClubs";
            this.tsmiStatisticsResultsKingOfClubs.Tag = Galviren.RankingType.KingOfClubs;
            this.tsmiStatisticsResultsKingOfClubs.Text = "Re di Fiori";
            this.tsmiStatisticsResultsKingOfClubs.Click += new System.EventHandler(this.tsmiStatisticsResults_Click);
            // 
            // tsmiStatisticsResultsKingOfSpades
            // 
            this.tsmiStatisticsResultsKingOfSpades.Name = "tsmiStatisticsResultsKingOfSpades";
            this.tsmiStatisticsResultsKingOfSpades.Tag = Galviren.RankingType.KingOfSpades;
            this.tsmiStatisticsResultsKingOfSpades.Text = "Re di Picche";
            this.tsmiStatisticsResultsKingOfSpades.Click += new System.EventHandler(this.tsmiStatisticsResults_Click);
            // 
            // tsmiStatisticsRanking
            // 
            this.tsmiStatisticsRanking.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStatisticsRankingGGA,
            this.tsmiStatisticsRankingKingOfHearts,
            this.tsmiStatisticsRankingKingOfDiamonds,
            this.tsmiStatisticsRankingKingOfClubs,
            this.tsmiStatisticsRankingKingOfSpades});
            this.tsmiStatisticsRanking.Name = "tsmiStatisticsRanking";
            this.tsmiStatisticsRanking.Text = "Classifica pluriennale";
            // 
            // tsmiStatisticsRankingGGA
            // 
            this.tsmiStatisticsRankingGGA.Name = "tsmiStatisticsRankingGGA";
            this.tsmiStatisticsRankingGGA.Tag = Galviren.RankingType.GGA;
            this.tsmiStatisticsRankingGGA.Text = "GGA";
            this.tsmiStatisticsRankingGGA.Click += new System.EventHandler(this.tsmiStatisticsRanking_Click);
            // 
            // tsmiStatisticsRankingKingOfHearts
            // 
            this.tsmiStatisticsRankingKingOfHearts.Name = "tsmiStatisticsRankingKingOfHearts";
            this.tsmiStatisticsRankingKingOfHearts.Tag = Galviren.RankingType.KingOfHearts;
            this.tsmiStatisticsRankingKingOfHearts.Text = "Re di Cuori";
            this.tsmiStatisticsRankingKingOfHearts.Click += new System.EventHandler(this.tsmiStatisticsRanking_Click);
            // 
            // tsmiStatisticsRankingKingOfDiamonds
            // 
            this.tsmiStatisticsRankingKingOfDiamonds.Name = "tsmiStatisticsRankingKingOfDiamonds";
            this.tsmiStatisticsRankingKingOfDiamonds.Tag = Galviren.RankingType.KingOfDiamonds;
            this.tsmiStatisticsRankingKingOfDiamonds.Text = "Re di Denari";
            this.tsmiStatisticsRankingKingOfDiamonds.Click += new System.EventHandler(this.tsmiStatisticsRanking_Click);
            // 
            // tsmiStatisticsRankingKingOfClubs
            // 
            this.tsmiStatisticsRankingKingOfClubs.Name = "tsmiStatisticsRankingKingOfClubs";
            this.tsmiStatisticsRankingKingOfClubs.Tag = Galviren.RankingType.KingOfClubs;
            this.tsmiStatisticsRankingKingOfClubs.Text = "Re di Fiori";
            this.tsmiStatisticsRankingKingOfClubs.Click += new System.EventHandler(this.tsmiStatisticsRanking_Click);
            // 
            // tsmiStatisticsRankingKingOfSpades
            // 
            this.tsmiStatisticsRankingKingOfSpades.Name = "tsmiStatisticsRankingKingOfSpades";
            this.tsmiStatisticsRankingKingOfSpades.Tag = Galviren.RankingType.KingOfSpades;
            this.tsmiStatisticsRankingKingOfSpades.Text = "Re di Picche";
            this.tsmiStatisticsRankingKingOfSpades.Click += new System.EventHandler(this.tsmiStatisticsRanking_Click);
            // 
            // tsmiHallOfFame
            // 
            this.tsmiHallOfFame.Name = "tsmiHallOfFame";
            this.tsmiHallOfFame.Text = "&Albo d'oro";
            this.tsmiHallOfFame.Click += new System.EventHandler(this.tsmiHallOfFame_Click);
            // 
            // tsmiPlayoff
            // 
            this.tsmiPlayoff.Name = "tsmiPlayoff";
            this.tsmiPlayoff.Text = "&Playoff";
            // tsmiUpdates
            // 
            this.tsmiUpdates.Name = "tsmiUpdates";
            this.tsmiUpdates.Text = "&Aggiornamenti";
            this.tsmiUpdates.Click += new System.EventHandler(this.tsmiUpdates_Click);
            // tsmiGGAs
            // 
            this.tsmiGGAs.Name = "tsmiGGAs";
            this.tsmiGGAs.Text = "&Stagioni";
            this.tsmiGGAs.Click += new System.EventHandler(this.tsmiGGAs_Click);
            // 
            // tsmiGames
            // 
            this.tsmiGames.Name = "tsmiGames";
            this.tsmiGames.Text = "&Giochi";
            this.tsmiGames.Click += new System.EventHandler(this.tsmiGames_Click);
            // 
            // tsmiSettings
            // 
            this.tsmiSettings.Name = "tsmiSettings";
            this.tsmiSettings.Text = "&Impostazioni";
            this.tsmiSettings.Click += new System.EventHandler(this.tsmiSettings_Click);
            // 
            // tsmiRankings
            // 
            this.tsmiRankings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRankingGGA,
            this.tsmiRankingKingOfHearts,
            this.tsmiRankingKingOfDiamonds,
            this.tsmiRankingKingOfClubs,
            this.tsmiRankingKingOfSpades});
            this.tsmiRankings.Name = "tsmiRankings";
            this.tsmiRankings.Text = "&Classifiche";
            this.tsmiRankingGGA.Name = "tsmiRankingGGA";
            this.tsmiRankingGGA.Tag = Galviren.RankingType.GGA;
            this.tsmiRankingGGA.Text = "GGA";
            this.tsmiRankingGGA.Click += new System.EventHandler(this.tsmiRanking_Click);
            this.tsmiRankingKingOfHearts.Name = "tsmiRankingKingOfHearts";
            this.tsmiRankingKingOfHearts.Tag = Galviren.RankingType.KingOfHearts;
            this.tsmiRankingKingOfHearts.Text = "Re di Cuori";
            this.tsmiRankingKingOfHearts.Click += new System.EventHandler(this.tsmiRanking_Click);
            this.tsmiRankingKingOfDiamonds.Name = "tsmiRankingKingOfDiamonds";
            this.tsmiRankingKingOfDiamonds.Tag = Galviren.RankingType.KingOfDiamonds;
            this.tsmiRankingKingOfDiamonds.Text = "Re di Denari";
            this.tsmiRankingKingOfDiamonds.Click += new System.EventHandler(this.tsmiRanking_Click);
            this.tsmiRankingKingOfClubs.Name = "tsmiRankingKingOfClubs";
            this.tsmiRankingKingOfClubs.Tag = Galviren.RankingType.KingOfClubs;
            this.tsmiRankingKingOfClubs.Text = "Re di Fiori";
            this.tsmiRankingKingOfClubs.Click += new System.EventHandler(this.tsmiRanking_Click);
            this.tsmiRankingKingOfSpades.Name = "tsmiRankingKingOfSpades";
            this.tsmiRankingKingOfSpades.Tag = Galviren.RankingType.KingOfSpades;
            this.tsmiRankingKingOfSpades.Text = "Re di Picche";
            this.tsmiRankingKingOfSpades.Click += new System.EventHandler(this.tsmiRanking_Click);
            // tsmiMail
            // 
            this.tsmiMail.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMailGeneric,
            this.tsmiMailSeparator,
            this.tsmiMailGGA,
            this.tsmiMailKingOfHearts,
            this.tsmiMailKingOfDiamonds,
            this.tsmiMailKingOfClubs,
            this.tsmiMailKingOfSpades,
            this.tsmiMailAll,
            this.tsmiMailPlayoffSeparator,
            this.tsmiMailPlayoffGGA,
            this.tsmiMailPlayoffKingOfHearts,
            this.tsmiMailPlayoffKingOfDiamonds,
            this.tsmiMailPlayoffKingOfClubs,
            this.tsmiMailPlayoffKingOfSpades});
            this.tsmiMail.Name = "tsmiMail";
            this.tsmiMail.Text = "&Mail";
            this.tsmiMail.DropDownOpening += new System.EventHandler(this.tsmiMail_DropDownOpening);
            // 
            // tsmiMailGeneric
            // 
            this.tsmiMailGeneric.Name = "tsmiMailGeneric";
            this.tsmiMailGeneric.Text = "Mail generica";
            this.tsmiMailGeneric.Click += new System.EventHandler(this.tsmiMailGeneric_Click);
            // 
            // tsmiMailGGA
            // 
            this.tsmiMailGGA.Name = "tsmiMailGGA";
            this.tsmiMailGGA.Tag = Galviren.RankingType.GGA;
            this.tsmiMailGGA.Text = "Classifica GGA";
            this.tsmiMailGGA.Click += new System.EventHandler(this.tsmiMailRanking_Click);
            // 
            // tsmiMailKingOfHearts
            // 
            this.tsmiMailKingOfHearts.Name = "tsmiMailKingOfHearts";
            this.tsmiMailKingOfHearts.Tag = Galviren.RankingType.KingOfHearts;
            this.tsmiMailKingOfHearts.Text = "Classifica Re di Cuori";
            this.tsmiMailKingOfHearts.Click += new System.EventHandler(this.tsmiMailRanking_Click);
            // 
            // tsmiMailKingOfDiamonds
            // 
            this.tsmiMailKingOfDiamonds.Name = "tsmiMailKingOfDiamonds";
            this.tsmiMailKingOfDiamonds.Tag = Galviren.RankingType.KingOfDiamonds;
            this.tsmiMailKingOfDiamonds.Text = "Classifica Re di Denari";
            this.tsmiMailKingOfDiamonds.Click += new System.EventHandler(this.tsmiMailRanking_Click);
            // 
            // tsmiMailKingOfClubs
            // 
            this.tsmiMailKingOfClubs.Name = "tsmiMailKingOfClubs";
            this.tsmiMailKingOfClubs.Tag = Galviren.RankingType.KingOfClubs;
            this.tsmiMailKingOfClubs.Text = "Classifica Re di Fiori";
            this.tsmiMailKingOfClubs.Click += new System.EventHandler(this.tsmiMailRanking_Click);
            // 
            // tsmiMailKingOfSpades
            // 
            this.tsmiMailKingOfSpades.Name = "tsmiMailKingOfSpades";
            this.tsmiMailKingOfSpades.Tag = Galviren.RankingType.KingOfSpades;
            this.tsmiMailKingOfSpades.Text = "Classifica Re di Picche";
            this.tsmiMailKingOfSpades.Click += new System.EventHandler(this.tsmiMailRanking_Click);
            // 
            // tsmiMailAll
            // 
            this.tsmiMailAll.Name = "tsmiMailAll";
            this.tsmiMailAll.Tag = Galviren.RankingType.All;
            this.tsmiMailAll.Text = "Tutte le classifiche";
            this.tsmiMailAll.Click += new System.EventHandler(this.tsmiMailRanking_Click);
            // 
            // tsmiMailPlayoffGGA
            // 
            this.tsmiMailPlayoffGGA.Name = "tsmiMailPlayoffGGA";
            this.tsmiMailPlayoffGGA.Tag = Galviren.RankingType.GGA;
            this.tsmiMailPlayoffGGA.Text = "Classifica playoff GGA";
            this.tsmiMailPlayoffGGA.Click += new System.EventHandler(this.tsmiMailPlayoff_Click);
            // 
            // tsmiMailPlayoffKingOfHearts
            // 
            this.tsmiMailPlayoffKingOfHearts.Name = "tsmiMailPlayoffKingOfHearts";
            this.tsmiMailPlayoffKingOfHearts.Tag = Galviren.RankingType.KingOfHearts;
            this.tsmiMailPlayoffKingOfHearts.Text = "Classifica playoff Re di Cuori";
            this.tsmiMailPlayoffKingOfHearts.Click += new System.EventHandler(this.tsmiMailPlayoff_Click);
            // 
            // tsmiMailPlayoffKingOfDiamonds
            // 
            this.tsmiMailPlayoffKingOfDiamonds.Name = "tsmiMailPlayoffKingOfDiamonds";
            this.tsmiMailPlayoffKingOfDiamonds.Tag = Galviren.RankingType.KingOfDiamonds;
            this.tsmiMailPlayoffKingOfDiamonds.Text = "Classifica playoff Re di Denari";
            this.tsmiMailPlayoffKingOfDiamonds.Click += new System.EventHandler(this.tsmiMailPlayoff_Click);
            // 
            // tsmiMailPlayoffKingOfClubs
            // 
            this.tsmiMailPlayoffKingOfClubs.Name = "tsmiMailPlayoffKingOfClubs";
            this.tsmiMailPlayoffKingOfClubs.Tag = Galviren.RankingType.KingOfClubs;
            this.tsmiMailPlayoffKingOfClubs.Text = "Classifica playoff Re di Fiori";
            this.tsmiMailPlayoffKingOfClubs.Click += new System.EventHandler(this.tsmiMailPlayoff_Click);
            // 
            // tsmiMailPlayoffKingOfSpades
            // 
            this.tsmiMailPlayoffKingOfSpades.Name = "tsmiMailPlayoffKingOfSpades";
            this.tsmiMailPlayoffKingOfSpades.Tag = Galviren.RankingType.KingOfSpades;
            this.tsmiMailPlayoffKingOfSpades.Text = "Classifica playoff Re di Picche";
            this.tsmiMailPlayoffKingOfSpades.Click += new System.EventHandler(this.tsmiMailPlayoff_Click);
            // 
            // tvGGA
            // 
            this.tvGGA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGGA.HideSelection = false;
            this.tvGGA.Location = new System.Drawing.Point(0, 24);
            this.tvGGA.Name = "tvGGA";
            this.tvGGA.Size = new System.Drawing.Size(784, 537);
            this.tvGGA.TabIndex = 1;
            this.tvGGA.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGGA_PlayoffGameDoubleClick);
            this.tvGGA.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGGA_NodeMouseDoubleClick);
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 660);
            this.Controls.Add(this.tvGGA);
            this.Controls.Add(this.msMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.msMain;
            this.Name = "fMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Galviren";
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmiRegressionTest;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmiPlayers;
        private System.Windows.Forms.ToolStripMenuItem tsmiPlayoff;
        private System.Windows.Forms.ToolStripMenuItem tsmiUpdates;
        private System.Windows.Forms.TreeView tvGGA;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatistics;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsGeneral;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsGames;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsGamesYears;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsPlayers;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsPlayersGames;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsResults;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsResultsGGA;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsResultsKingOfHearts;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsResultsKingOfDiamonds;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsResultsKingOfClubs;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsResultsKingOfSpades;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsRanking;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsRankingGGA;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsRankingKingOfHearts;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsRankingKingOfDiamonds;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsRankingKingOfClubs;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatisticsRankingKingOfSpades;
        private System.Windows.Forms.ToolStripMenuItem tsmiHallOfFame;
        private System.Windows.Forms.ToolStripMenuItem tsmiGGAs;
        private System.Windows.Forms.ToolStripMenuItem tsmiGames;
        private System.Windows.Forms.ToolStripMenuItem tsmiSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmiRankings;
        private System.Windows.Forms.ToolStripMenuItem tsmiRankingGGA;
        private System.Windows.Forms.ToolStripMenuItem tsmiRankingKingOfHearts;
        private System.Windows.Forms.ToolStripMenuItem tsmiRankingKingOfDiamonds;
        private System.Windows.Forms.ToolStripMenuItem tsmiRankingKingOfClubs;
        private System.Windows.Forms.ToolStripMenuItem tsmiRankingKingOfSpades;
        private System.Windows.Forms.ToolStripMenuItem tsmiMail;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailGeneric;
        private System.Windows.Forms.ToolStripSeparator tsmiMailSeparator;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailGGA;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailKingOfHearts;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailKingOfDiamonds;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailKingOfClubs;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailKingOfSpades;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailAll;
        private System.Windows.Forms.ToolStripSeparator tsmiMailPlayoffSeparator;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailPlayoffGGA;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailPlayoffKingOfHearts;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailPlayoffKingOfDiamonds;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailPlayoffKingOfClubs;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailPlayoffKingOfSpades;
    }
}

using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Galviren.Properties;

namespace Galviren
{
    /// <summary>
    /// The main window: the current season with its games by branch; it opens every other window.
    /// </summary>
    public partial class fMain : Form
    {
        private bool mbIsAdmin;
        private ImageList milImages = new ImageList();
        private Settings mcSettings;
        private Games mcGames;
        private GGA mcGGA;
        private string msFilesPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Files");
        private string msGGAFilesPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Files\\GGA");
        private string msCircuitsFilesPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Files\\Circuits");
        private string msTempPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Temp");
        private string msSettingsFilename;
        private string msGamesFilename;
        private string msPlayersFilename;
        private static readonly string[] masBranches = { Resources.KingOfHearts, Resources.KingOfDiamonds, Resources.KingOfClubs, Resources.KingOfSpades };
        private static readonly string[] masBranchCodes = { Resources.KoH, Resources.KoD, Resources.KoC, Resources.KoS };

        public fMain()
        {
            InitializeComponent();

            mbIsAdmin = Array.Exists(Environment.GetCommandLineArgs(), s => s.Equals("/admin", StringComparison.OrdinalIgnoreCase));
            tsmiRegressionTest.Visible = mbIsAdmin;
            msSettingsFilename = Path.Combine(msFilesPath, Resources.Settings);
            msGamesFilename = Path.Combine(msFilesPath, "Games.xml");
            msPlayersFilename = Path.Combine(msFilesPath, "Players.xml");

            // Blank images for the indices the windows use (0-26)
            milImages.ImageSize = new Size(16, 16);
            for (int iImage = 0; iImage < 27; iImage++)
            {
                milImages.Images.Add(new Bitmap(16, 16));
            }
            tvGGA.ImageList = milImages;

            foreach (string sPath in new string[] { msFilesPath, msGGAFilesPath, msCircuitsFilesPath, msTempPath })
            {
                Directory.CreateDirectory(sPath);
            }

            mcSettings = LoadFile<Settings>(msSettingsFilename);
            if (mcSettings == null)
            {
                mcSettings = new Settings();
                SaveSettings();
            }
            ProtectionManager cProtectionManager = new ProtectionManager();
            mcSettings.sMailSMTPPassword = cProtectionManager.DeCrypt(mcSettings.sMailSMTPPassword);
            mcSettings.sWebsitePassword = cProtectionManager.DeCrypt(mcSettings.sWebsitePassword);
            mcPlayersManager = new PlayersManager(msGGAFilesPath, msPlayersFilename);
            ReloadData();
            CheckUpdates();
        }

        #region File names

        /// <summary>
        /// A margin, threshold or fallback size of the dialogs, in pixels, proportional to dValue.
        /// </summary>
        public static int GetBorder(double dValue)
        {
            return (int)(dValue * 50);
        }

        public static string GetExtension()
        {
            return ".xml";
        }

        public static string GetBackupExtension()
        {
            return ".bak";
        }

        public static string GetGGAFilenameRoot()
        {
            return "Galviren.";
        }

        public static string GetGGAFilename(string sPath, int iYear)
        {
            return Path.Combine(sPath, GetGGAFilenameRoot() + iYear.ToString("0000") + GetExtension());
        }

        public static string GetPlayoffFilenameRoot()
        {
            return GetGGAFilenameRoot() + "Playoff.";
        }

        public static string GetPlayoffFilenameRoot(RankingType rtRankingType)
        {
            return GetPlayoffFilenameRoot() + rtRankingType + ".";
        }

        public static string GetPlayoffFilename(string sPath, int iYear, RankingType rtRankingType)
        {
            return Path.Combine(sPath, GetPlayoffFilenameRoot(rtRankingType) + iYear + GetExtension());
        }

        #endregion

        #region Load and save

        private static T LoadFile<T>(string sFilename) where T : class
        {
            if (!File.Exists(sFilename))
            {
                return null;
            }
            try
            {
                using (TextReader cReader = new StreamReader(sFilename))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(cReader);
                }
            }
            catch (Exception cException)
            {
                MessageBox.Show(cException.Message);
                return null;
            }
        }

        private static void SaveFile<T>(string sFilename, T cObject)
        {
            try
            {
                using (TextWriter cWriter = new StreamWriter(sFilename))
                {
                    new XmlSerializer(typeof(T)).Serialize(cWriter, cObject);
                }
            }
            catch (Exception cException)
            {
                MessageBox.Show(cException.Message);
            }
        }

        private void SaveSettings()
        {
            // The passwords are stored encrypted and stay plain in memory
            ProtectionManager cProtectionManager = new ProtectionManager();
            string sMailSMTPPassword = mcSettings.sMailSMTPPassword;
            string sWebsitePassword = mcSettings.sWebsitePassword;
            mcSettings.sMailSMTPPassword = cProtectionManager.Crypt(sMailSMTPPassword);
            mcSettings.sWebsitePassword = cProtectionManager.Crypt(sWebsitePassword);
            SaveFile(msSettingsFilename, mcSettings);
            mcSettings.sMailSMTPPassword = sMailSMTPPassword;
            mcSettings.sWebsitePassword = sWebsitePassword;
        }

        #endregion

        #region Season

        /// <summary>
        /// Reloads the games, the players and the current season (the newest when there was none).
        /// </summary>
        private void ReloadData()
        {
            mcGames = LoadFile<Games>(msGamesFilename) ?? new Games();
            mcPlayersManager.LoadPlayers(ref mcPlayers);
            ReloadGGA(mcGGA != null ? mcGGA.iYear : 0);
        }

        /// <summary>
        /// Shows the current season: its years and status in the title, its games under their branches.
        /// </summary>
        private void ShowGGA()
        {
            tvGGA.BeginUpdate();
            tvGGA.Nodes.Clear();
            Text = Resources.Galviren;
            if (mcGGA != null)
            {
                int iStartYear = mcGGA.iStartYear != 0 ? mcGGA.iStartYear : mcGGA.iYear - 1;
                Text += " - " + iStartYear.ToString("0000") + "-" + mcGGA.iYear.ToString("0000") + " - " + mcGGA.sStatus;

                for (int iBranch = 0; iBranch < masBranches.Length; iBranch++)
                {
                    TreeNode tnBranch = tvGGA.Nodes.Add(masBranches[iBranch], masBranches[iBranch], iBranch + 1, iBranch + 1);
                    foreach (GGAGame cGGAGame in mcGGA.lGGAGames)
                    {
                        if (cGGAGame.sBranch == masBranchCodes[iBranch])
                        {
                            TreeNode tnGame = tnBranch.Nodes.Add(cGGAGame.sName, cGGAGame.sName, iBranch + 10, iBranch + 10);
                            tnGame.Tag = cGGAGame;
                        }
                    }
                }
                tvGGA.ExpandAll();
            }
            ShowPlayoffs();
            tvGGA.EndUpdate();
        }

        #endregion

        #region Regression test and About

        private void tsmiRegressionTest_Click(object sender, EventArgs e)
        {
            new RegressionTest(mcSettings, mcPlayers, msFilesPath, msGGAFilesPath).Execute();
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Resources.AboutText + "\n\n" + Resources.WrittenBy + "\nVersione " + Assembly.GetExecutingAssembly().GetName().Version,
                Resources.About, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Players

        /// <summary>
        /// The players list, new Players() when the players file is absent, and its manager
        /// (GGA folder without a trailing separator: ModifiedPlayers looks beside it).
        /// </summary>
        private Players mcPlayers = new Players();
        private PlayersManager mcPlayersManager;

        private void tsmiPlayers_Click(object sender, EventArgs e)
        {
            // Renames rewrite the season files, so the current season is read again.
            if (mcPlayersManager.OpenPlayers(this, ref mcPlayers, mcGGA ?? new GGA(), milImages, Width, Height) && mcGGA != null)
            {
                ReloadGGA(mcGGA.iYear);
            }
        }

        #endregion

        #region Statistics and hall of fame

        private void tsmiStatisticsView_Click(object sender, EventArgs e)
        {
            ShowStatistics((StatisticType)((ToolStripItem)sender).Tag, RankingType.GGA);
        }

        private void tsmiStatisticsResults_Click(object sender, EventArgs e)
        {
            ShowStatistics(StatisticType.PlayersYears, (RankingType)((ToolStripItem)sender).Tag);
        }

        private void tsmiStatisticsRanking_Click(object sender, EventArgs e)
        {
            // Other is fStatistics' own type for the multi-year ranking of its second constructor.
            ShowStatistics(StatisticType.Other, (RankingType)((ToolStripItem)sender).Tag);
        }

        /// <summary>
        /// Shows a statistics view of the seasons in Files\GGA; on closing it writes its filters back
        /// into the settings, which are saved afterwards.
        /// </summary>
        private void ShowStatistics(StatisticType stType, RankingType rtRankingType)
        {
            using (fStatistics f = stType == StatisticType.Other
                ? new fStatistics(milImages, mcSettings, mcPlayers, msGGAFilesPath, rtRankingType, Width, Height)
                : new fStatistics(milImages, mcSettings, mcPlayers, msGGAFilesPath, stType, rtRankingType, Width, Height))
            {
                f.ShowDialog(this);
            }
            SaveSettings();
        }

        private void tsmiHallOfFame_Click(object sender, EventArgs e)
        {
            using (fHallOfFame f = new fHallOfFame(milImages, mcSettings, mcPlayers, msGGAFilesPath, Width, Height))
            {
                f.ShowDialog(this);
            }
        }

        #endregion

        #region Playoff

        private static readonly RankingType[] martPlayoffTypes = { RankingType.GGA, RankingType.KingOfHearts, RankingType.KingOfDiamonds, RankingType.KingOfClubs, RankingType.KingOfSpades };

        /// <summary>
        /// Adds to the tree each playoff of the season whose file exists, with its games, and fills
        /// the Playoff menu: the administrator's choice of the games of each type with more than one
        /// playoff player, and the playoff ranking of each type with a file.
        /// </summary>
        private void ShowPlayoffs()
        {
            tsmiPlayoff.DropDownItems.Clear();
            if (mcGGA == null)
            {
                return;
            }
            string[] asTypes = { Resources.GGA, Resources.KingOfHearts, Resources.KingOfDiamonds, Resources.KingOfClubs, Resources.KingOfSpades };
            int[] aiPlayoffPlayers = { mcGGA.iStatusPlayoffPlayers, mcGGA.iKingOfHeartsPlayoffPlayers, mcGGA.iKingOfDiamondsPlayoffPlayers,
                mcGGA.iKingOfClubsPlayoffPlayers, mcGGA.iKingOfSpadesPlayoffPlayers };
            ToolStripMenuItem tsmiPlayoffRankings = new ToolStripMenuItem(Resources.PlayoffRanking);
            for (int iType = 0; iType < martPlayoffTypes.Length; iType++)
            {
                RankingType rtRankingType = martPlayoffTypes[iType];
                if (mbIsAdmin && aiPlayoffPlayers[iType] > 1)
                {
                    tsmiPlayoff.DropDownItems.Add(asTypes[iType], null, (o, e) => ChoosePlayoffGames(rtRankingType));
                }
                Playoff cPlayoff = LoadPlayoff(rtRankingType);
                if (cPlayoff == null)
                {
                    continue;
                }
                tsmiPlayoffRankings.DropDownItems.Add(asTypes[iType], null, (o, e) =>
                {
                    using (fGGARanking f = new fGGARanking(milImages, mcSettings, mcPlayers, mcGGA, cPlayoff, rtRankingType, Width, Height, true))
                    {
                        f.ShowDialog(this);
                    }
                });

                // The playoff node holds its type; its game nodes follow the order of the file's games.
                TreeNode tnPlayoff = tvGGA.Nodes.Add(Resources.ToPlayoff + asTypes[iType], Resources.ToPlayoff + asTypes[iType], iType == 0 ? 5 : iType, iType == 0 ? 5 : iType);
                tnPlayoff.Tag = rtRankingType;
                foreach (GGAGame cGame in cPlayoff.lPlayoffGames)
                {
                    int iImage = Array.IndexOf(masBranchCodes, cGame.sBranch) + 10;
                    tnPlayoff.Nodes.Add(cGame.sName, cGame.sName, iImage, iImage);
                }
                tnPlayoff.Expand();
            }
            if (tsmiPlayoffRankings.DropDownItems.Count > 0)
            {
                if (tsmiPlayoff.DropDownItems.Count > 0)
                {
                    tsmiPlayoff.DropDownItems.Add(new ToolStripSeparator());
                }
                tsmiPlayoff.DropDownItems.Add(tsmiPlayoffRankings);
            }
        }

        private void ChoosePlayoffGames(RankingType rtRankingType)
        {
            using (fPlayoff fForm = new fPlayoff(milImages, rtRankingType, mcGames, msGGAFilesPath, mcGGA.iYear, Width, Height))
            {
                if (fForm.ShowDialog(this) == DialogResult.OK)
                {
                    ShowGGA();
                }
            }
        }

        /// <summary>
        /// A playoff game opens its results; afterwards the season and the playoff are reloaded.
        /// </summary>
        private void tvGGA_PlayoffGameDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Parent == null || !(e.Node.Parent.Tag is RankingType))
            {
                return;
            }
            RankingType rtRankingType = (RankingType)e.Node.Parent.Tag;
            Playoff cPlayoff = LoadPlayoff(rtRankingType);
            GGAGame cGame = cPlayoff.lPlayoffGames[e.Node.Index];
            // fResults matches the game by the long name of its branch, which in the GGA playoff
            // differs from game to game.
            string sBranch = masBranches[Array.IndexOf(masBranchCodes, cGame.sBranch)];
            using (fResults fForm = new fResults(mbIsAdmin, milImages, msGGAFilesPath, mcSettings, mcPlayers, mcPlayersManager, mcGGA, cPlayoff, sBranch,
                cGame.sName, cGame.bPlayoffSemifinalOnly, rtRankingType, Width, Height))
            {
                fForm.ShowDialog(this);
            }
            ReloadGGA(mcGGA.iYear);
        }

        #endregion

        #region Updates

        /// <summary>
        /// Version of each file on the server (file name → date, or a program's version); fUpdates records its uploads here.
        /// </summary>
        private Hashtable mhtFilesVersion = new Hashtable();

        /// <summary>
        /// At start: fetches the server's listing; then downloads without showing anything when the data
        /// are updated automatically, or else offers the updates window when the server holds newer files.
        /// </summary>
        private void CheckUpdates()
        {
            if (!mcSettings.bCheckProgramUpdates || !SearchUpdates())
            {
                return;
            }

            if (mcSettings.bAutomaticDataUpdates)
            {
                using (fUpdates fAuto = NewUpdates(true))
                {
                    fAuto.SetVisible(false);
                    fAuto.ShowDialog();
                }
                ReloadData();
                return;
            }

            foreach (DictionaryEntry deFile in mhtFilesVersion)
            {
                DateTime dtVersion;
                string sPath = Array.Find(new string[] { msGGAFilesPath, msCircuitsFilesPath, msFilesPath }, s => File.Exists(Path.Combine(s, deFile.Key.ToString())));
                if (DateTime.TryParse(deFile.Value.ToString(), out dtVersion) && (sPath == null || File.GetLastWriteTime(Path.Combine(sPath, deFile.Key.ToString())) < dtVersion))
                {
                    if (MessageBox.Show(Resources.MsgUpdateFound, Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ShowUpdates();
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Fills mhtFilesVersion from the server's listing; false, after saying so, when that fails.
        /// </summary>
        private bool SearchUpdates()
        {
            try
            {
                mhtFilesVersion.Clear();
                foreach (Labyrinth.DocumentVersion cDocument in new Labyrinth.WSGalviren().GetDocumentsVersion())
                {
                    mhtFilesVersion[cDocument.Name] = cDocument.Version;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.UpdateSearchError);
                return false;
            }
            return true;
        }

        private fUpdates NewUpdates(bool bAuto)
        {
            return new fUpdates("Galviren", mbIsAdmin, mhtFilesVersion, milImages, mcSettings, mcPlayers, msGamesFilename, msPlayersFilename, mcGGA != null ? mcGGA.iYear : 0, Width, Height, bAuto);
        }

        private void ShowUpdates()
        {
            using (fUpdates fUpdate = NewUpdates(false))
            {
                if (fUpdate.ShowDialog() == DialogResult.OK)
                {
                    ReloadData();
                }
            }
        }

        private void tsmiUpdates_Click(object sender, EventArgs e)
        {
            if (SearchUpdates())
            {
                ShowUpdates();
            }
        }

        #endregion

        #region Seasons, games and settings

        private void tsmiGGAs_Click(object sender, EventArgs e)
        {
            int iYear = mcGGA != null ? mcGGA.iYear : 0;
            using (fGGAs f = new fGGAs(milImages, mcSettings, mcGames, msGGAFilesPath, iYear, !mbIsAdmin, Width, Height))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    iYear = f.GetGGAYear();
                }
            }
            // Add, edit and delete change the files while the dialog is open, so the season is
            // read again whatever the answer.
            ReloadGGA(iYear);
        }

        /// <summary>
        /// Reads the season of the year, or the newest one when that year has no file.
        /// </summary>
        private void ReloadGGA(int iYear)
        {
            mcGGA = LoadFile<GGA>(GetGGAFilename(msGGAFilesPath, iYear));
            if (mcGGA == null)
            {
                string[] asGGAFiles = Directory.GetFiles(msGGAFilesPath, GetGGAFilenameRoot() + "????" + GetExtension());
                Array.Sort(asGGAFiles);
                if (asGGAFiles.Length > 0)
                {
                    mcGGA = LoadFile<GGA>(asGGAFiles[asGGAFiles.Length - 1]);
                }
            }
            ShowGGA();
        }

        /// <summary>
        /// The current season's playoff of the type, or null when it has no file.
        /// </summary>
        private Playoff LoadPlayoff(RankingType rtRankingType)
        {
            return LoadFile<Playoff>(GetPlayoffFilename(msGGAFilesPath, mcGGA.iYear, rtRankingType));
        }

        private void tsmiGames_Click(object sender, EventArgs e)
        {
            ModifiedGames cModifiedGames = new ModifiedGames();
            using (fGames f = new fGames(milImages, mcGames, cModifiedGames, Width, Height))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    mcGames = f.GetGames();
                    SaveFile(msGamesFilename, mcGames);
                    UpdateGames(cModifiedGames);
                    ReloadGGA(mcGGA != null ? mcGGA.iYear : 0);
                }
            }
        }

        /// <summary>
        /// Hands renamed or moved games on to every season and playoff file: a game whose old name
        /// and old branch match a change takes the new ones, the changes applied in their order.
        /// </summary>
        private void UpdateGames(ModifiedGames cModifiedGames)
        {
            foreach (string sFilename in Directory.GetFiles(msGGAFilesPath, GetGGAFilenameRoot() + "*" + GetExtension()))
            {
                bool bPlayoff = Path.GetFileName(sFilename).StartsWith(GetPlayoffFilenameRoot());
                GGA cGGA = bPlayoff ? null : LoadFile<GGA>(sFilename);
                Playoff cPlayoff = bPlayoff ? LoadFile<Playoff>(sFilename) : null;
                bool bUpdate = false;
                foreach (ModifiedGame cModifiedGame in cModifiedGames.lModifiedGames)
                {
                    foreach (GGAGame cGGAGame in bPlayoff ? cPlayoff.lPlayoffGames : cGGA.lGGAGames)
                    {
                        if (cGGAGame.sName == cModifiedGame.sOldName && cGGAGame.sBranch == cModifiedGame.sOldBranch)
                        {
                            cGGAGame.sName = cModifiedGame.sName;
                            cGGAGame.sBranch = cModifiedGame.sBranch;
                            bUpdate = true;
                        }
                    }
                }
                if (bUpdate && bPlayoff)
                {
                    SaveFile(sFilename, cPlayoff);
                }
                else if (bUpdate)
                {
                    SaveFile(sFilename, cGGA);
                }
            }
        }

        private void tsmiSettings_Click(object sender, EventArgs e)
        {
            using (fSettings f = new fSettings(mbIsAdmin, mcSettings, Width, Height))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    mcSettings = f.GetSettings();
                    SaveSettings();
                }
            }
        }

        #endregion

        #region Results and rankings

        /// <summary>
        /// A game opens its results; fResults saves the season and players files itself, so both are read again.
        /// </summary>
        private void tvGGA_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            GGAGame cGGAGame = e.Node.Tag as GGAGame;
            if (cGGAGame == null)
            {
                return;
            }
            using (fResults fForm = new fResults(mbIsAdmin, milImages, msGGAFilesPath, msPlayersFilename, mcSettings, mcPlayers,
                mcPlayersManager, mcGGA, e.Node.Parent.Text, cGGAGame.sName, Width, Height))
            {
                fForm.ShowDialog(this);
            }
            mcPlayersManager.LoadPlayers(ref mcPlayers);
            ReloadGGA(mcGGA.iYear);
        }

        /// <summary>
        /// Shows the ranking of the type in the menu item's Tag, with the season's playoff of that type when its file exists.
        /// </summary>
        private void tsmiRanking_Click(object sender, EventArgs e)
        {
            if (mcGGA == null)
            {
                return;
            }
            RankingType rtRankingType = (RankingType)((ToolStripItem)sender).Tag;
            Playoff cPlayoff = LoadPlayoff(rtRankingType) ?? new Playoff();
            using (fGGARanking fForm = new fGGARanking(milImages, mcSettings, mcPlayers, mcGGA, cPlayoff, rtRankingType, Width, Height))
            {
                fForm.ShowDialog(this);
            }
        }

        #endregion

        #region Mail

        /// <summary>
        /// Rankings need a season; a playoff ranking is offered only for the types with a playoff file.
        /// </summary>
        private void tsmiMail_DropDownOpening(object sender, EventArgs e)
        {
            foreach (ToolStripItem tsiItem in tsmiMail.DropDownItems)
            {
                if (tsiItem.Tag is RankingType)
                {
                    tsiItem.Enabled = mcGGA != null;
                }
            }
            foreach (ToolStripItem tsiItem in new ToolStripItem[] { tsmiMailPlayoffGGA, tsmiMailPlayoffKingOfHearts, tsmiMailPlayoffKingOfDiamonds, tsmiMailPlayoffKingOfClubs, tsmiMailPlayoffKingOfSpades })
            {
                tsiItem.Visible = mcGGA != null && File.Exists(GetPlayoffFilename(msGGAFilesPath, mcGGA.iYear, (RankingType)tsiItem.Tag));
            }
        }

        private void tsmiMailGeneric_Click(object sender, EventArgs e)
        {
            using (fMail f = new fMail(mcSettings, mcSettings.sMailToSMTPAddress, string.Empty, new MailManager(mcSettings).CheckSMTPEMailParameters(), Width, Height))
            {
                f.ShowDialog(this);
            }
        }

        private void tsmiMailRanking_Click(object sender, EventArgs e)
        {
            ShowRankingMail((RankingType)((ToolStripItem)sender).Tag, false);
        }

        private void tsmiMailPlayoff_Click(object sender, EventArgs e)
        {
            ShowRankingMail((RankingType)((ToolStripItem)sender).Tag, true);
        }

        private void ShowRankingMail(RankingType rtRankingType, bool bPlayoff)
        {
            Playoff cPlayoff = LoadPlayoff(rtRankingType) ?? new Playoff();
            using (fMail f = new fMail(mcSettings, mcPlayers, mcGGA, cPlayoff, rtRankingType, new MailManager(mcSettings).CheckSMTPEMailParameters(), Width, Height, bPlayoff))
            {
                f.ShowDialog(this);
            }
        }

        #endregion

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

using System;
using System.Drawing;
using System.IO;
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

        public fMain()
        {
            InitializeComponent();

            mbIsAdmin = Array.Exists(Environment.GetCommandLineArgs(), s => s.Equals("/admin", StringComparison.OrdinalIgnoreCase));
            msSettingsFilename = Path.Combine(msFilesPath, Resources.Settings);
            msGamesFilename = Path.Combine(msFilesPath, "Games.xml");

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
            mcGames = LoadFile<Games>(msGamesFilename) ?? new Games();
            mcPlayersManager = new PlayersManager(msGGAFilesPath, Path.Combine(msFilesPath, "Players.xml"));
            mcPlayersManager.LoadPlayers(ref mcPlayers);

            string[] asGGAFiles = Directory.GetFiles(msGGAFilesPath, GetGGAFilenameRoot() + "????" + GetExtension());
            Array.Sort(asGGAFiles);
            if (asGGAFiles.Length > 0)
            {
                mcGGA = LoadFile<GGA>(asGGAFiles[asGGAFiles.Length - 1]);
            }
            ShowGGA();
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
            SaveFile(msSettingsFilename, mcSettings);
        }

        #endregion

        #region Season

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

                string[] asBranches = { Resources.KingOfHearts, Resources.KingOfDiamonds, Resources.KingOfClubs, Resources.KingOfSpades };
                string[] asCodes = { Resources.KoH, Resources.KoD, Resources.KoC, Resources.KoS };
                for (int iBranch = 0; iBranch < asBranches.Length; iBranch++)
                {
                    TreeNode tnBranch = tvGGA.Nodes.Add(asBranches[iBranch], asBranches[iBranch], iBranch + 1, iBranch + 1);
                    foreach (GGAGame cGGAGame in mcGGA.lGGAGames)
                    {
                        if (cGGAGame.sBranch == asCodes[iBranch])
                        {
                            TreeNode tnGame = tnBranch.Nodes.Add(cGGAGame.sName, cGGAGame.sName, iBranch + 10, iBranch + 10);
                            tnGame.Tag = cGGAGame;
                        }
                    }
                }
                tvGGA.ExpandAll();
            }
            tvGGA.EndUpdate();
        }

        #endregion

        #region Players (issue 4)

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
                mcGGA = LoadFile<GGA>(GetGGAFilename(msGGAFilesPath, mcGGA.iYear));
                ShowGGA();
            }
        }

        #endregion

        #region Results and rankings (issue 5)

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
            using (fResults fForm = new fResults(mbIsAdmin, milImages, msGGAFilesPath, Path.Combine(msFilesPath, "Players.xml"), mcSettings, mcPlayers,
                mcPlayersManager, mcGGA, e.Node.Parent.Text, cGGAGame.sName, Width, Height))
            {
                fForm.ShowDialog(this);
            }
            mcGGA = LoadFile<GGA>(GetGGAFilename(msGGAFilesPath, mcGGA.iYear));
            mcPlayersManager.LoadPlayers(ref mcPlayers);
            ShowGGA();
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
            Playoff cPlayoff = LoadFile<Playoff>(GetPlayoffFilename(msGGAFilesPath, mcGGA.iYear, rtRankingType)) ?? new Playoff();
            using (fGGARanking fForm = new fGGARanking(milImages, mcSettings, mcPlayers, mcGGA, cPlayoff, rtRankingType, Width, Height))
            {
                fForm.ShowDialog(this);
            }
        }

        #endregion

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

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

        #region Mail (issue 8)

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
            // fMain does not keep the players yet: the mail reads them from the players file.
            Players cMailPlayers = LoadFile<Players>(Path.Combine(msFilesPath, "Players.xml")) ?? new Players();
            Playoff cPlayoff = LoadFile<Playoff>(GetPlayoffFilename(msGGAFilesPath, mcGGA.iYear, rtRankingType)) ?? new Playoff();
            using (fMail f = new fMail(mcSettings, cMailPlayers, mcGGA, cPlayoff, rtRankingType, new MailManager(mcSettings).CheckSMTPEMailParameters(), Width, Height, bPlayoff))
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

/*
 * Fills two tree views, one headed "Uomini" and one "Donne", with the winner of each of five
 * rankings for every season file found in a folder, and titles the form with the span of seasons
 * shown. The constructor sizes the form, creates five fixed root nodes per tree and then calls
 * LoadGames. LoadGames walks the season files newest first and loads each one that has ended. For
 * each season it runs LoadRanking once per ranking type, reruns a ranking with its playoff file
 * when the first pass reports a pending playoff, and then calls SetNotAssigned. The ten per-season
 * flags tie these steps together: LoadGames clears them, LoadRanking sets them and SetNotAssigned
 * reads them, so that order must hold.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Galviren
{
    public partial class fHallOfFame : Form
    {
        /// <summary>
        /// The Settings and Players objects are handed unchanged to every CalculateGGARanking.
        /// msFilesPath is the folder searched for both season and playoff files, and it must be set
        /// before LoadGames runs.
        /// </summary>
        private Settings mcSettings;
        private Players mcPlayers;
        private string msFilesPath = String.Empty;

        /// <summary>
        /// These are the root nodes, five per tree, created in the constructor. LoadRanking and
        /// SetNotAssigned add exactly one child per loaded season under each of them, either a
        /// winner or a placeholder.
        /// </summary>
        private TreeNode mtnMenGGANode;
        private TreeNode mtnMenHeartsNode;
        private TreeNode mtnMenDiamondsNode;
        private TreeNode mtnMenClubsNode;
        private TreeNode mtnMenSpadesNode;
        private TreeNode mtnWomenGGANode;
        private TreeNode mtnWomenHeartsNode;
        private TreeNode mtnWomenDiamondsNode;
        private TreeNode mtnWomenClubsNode;
        private TreeNode mtnWomenSpadesNode;

        /// <summary>
        /// There is one flag per ranking type and tree for the season being processed. LoadRanking
        /// sets a flag when it adds a winner node, and SetNotAssigned adds a placeholder wherever a
        /// flag is still false. The flags are not cleared between the normal and playoff passes, so
        /// a playoff pass can only fill a slot the first pass left empty.
        /// </summary>
        private bool mbGGAMenFound;
        private bool mbGGAWomenFound;
        private bool mbKingOfHeartsMenFound;
        private bool mbKingOfHeartsWomenFound;
        private bool mbKingOfDiamondsMenFound;
        private bool mbKingOfDiamondsWomenFound;
        private bool mbKingOfClubsMenFound;
        private bool mbKingOfClubsWomenFound;
        private bool mbKingOfSpadesMenFound;
        private bool mbKingOfSpadesWomenFound;

        /// <summary>
        /// ilImages is shared by both trees, so every image index below is a position in that one
        /// list. The indices used are 1 to 7 and 17.
        /// </summary>
        public fHallOfFame(ImageList ilImages, Settings cSettings, Players cPlayers, string sFilesPath, int iWidth, int iHeight)
        {
            InitializeComponent();

            // The requested size is reduced by a border amount from fMain.GetBorder when it
            // exceeds a threshold; otherwise a fixed fallback size is used. Width compares against
            // GetBorder(6) and height against GetBorder(3).
            if (iWidth > fMain.GetBorder(6)) { this.Width = iWidth - fMain.GetBorder(3); } else { this.Width = fMain.GetBorder(2); };
            if (iHeight > fMain.GetBorder(3)) { this.Height = iHeight - fMain.GetBorder(2); } else { this.Height = fMain.GetBorder(1); }

            mcSettings = cSettings;
            mcPlayers = cPlayers;
            msFilesPath = sFilesPath;

            tvMen.ImageList = ilImages;
            tvWomen.ImageList = ilImages;

            // Roots are added in the same order in both trees: overall, hearts, diamonds, clubs,
            // spades. Each pair of matching roots shares the same image index, 5 for the overall
            // ranking and 1 to 4 for the suits.
            mtnMenGGANode = tvMen.Nodes.Add(Properties.Resources.GGA);
            mtnMenGGANode.ImageIndex = mtnMenGGANode.SelectedImageIndex = 5;
            mtnMenHeartsNode = tvMen.Nodes.Add(Properties.Resources.KingOfHearts);
            mtnMenHeartsNode.ImageIndex = mtnMenHeartsNode.SelectedImageIndex = 1;
            mtnMenDiamondsNode = tvMen.Nodes.Add(Properties.Resources.KingOfDiamonds);
            mtnMenDiamondsNode.ImageIndex = mtnMenDiamondsNode.SelectedImageIndex = 2;
            mtnMenClubsNode = tvMen.Nodes.Add(Properties.Resources.KingOfClubs);
            mtnMenClubsNode.ImageIndex = mtnMenClubsNode.SelectedImageIndex = 3;
            mtnMenSpadesNode = tvMen.Nodes.Add(Properties.Resources.KingOfSpades);
            mtnMenSpadesNode.ImageIndex = mtnMenSpadesNode.SelectedImageIndex = 4;
            mtnWomenGGANode = tvWomen.Nodes.Add(Properties.Resources.GGAFemale);
            mtnWomenGGANode.ImageIndex = mtnWomenGGANode.SelectedImageIndex = 5;
            mtnWomenHeartsNode = tvWomen.Nodes.Add(Properties.Resources.QueenOfHearts);
            mtnWomenHeartsNode.ImageIndex = mtnWomenHeartsNode.SelectedImageIndex = 1;
            mtnWomenDiamondsNode = tvWomen.Nodes.Add(Properties.Resources.QueenOfDiamonds);
            mtnWomenDiamondsNode.ImageIndex = mtnWomenDiamondsNode.SelectedImageIndex = 2;
            mtnWomenClubsNode = tvWomen.Nodes.Add(Properties.Resources.QueenOfClubs);
            mtnWomenClubsNode.ImageIndex = mtnWomenClubsNode.SelectedImageIndex = 3;
            mtnWomenSpadesNode = tvWomen.Nodes.Add(Properties.Resources.QueenOfSpades);
            mtnWomenSpadesNode.ImageIndex = mtnWomenSpadesNode.SelectedImageIndex = 4;

            // LoadGames must run after the roots exist, because it only adds children to them.
            LoadGames();

            // Only the two overall roots are expanded; the suit roots stay collapsed until the
            // user opens them.
            mtnMenGGANode.ExpandAll();
            mtnWomenGGANode.ExpandAll();

            // The form cursor is reset once the loading work above has finished.
            this.Cursor = Cursors.Default;
        }

        private void LoadGames()
        {
            // A single cPlayoff variable is reused for every ranking type in a season; it is
            // reassigned before each use.
            GGA cGGA = null;
            Playoff cPlayoff = null;
            List<string> cYears = new List<string>();
            // The sentinels start outside any four-digit year range. If no season loads, iMaxYear
            // stays 0 and the title block at the end is skipped, leaving the designer title in
            // place.
            int iMinYear = 10000;
            int iMaxYear = 0;
            int iMinStartYear = 10000;
            int iMaxStartYear = 0;

            // Each file is matched by the season root name, four wildcard characters and the
            // extension. The last four characters of the name without its extension become the
            // year string.
            foreach (string sGGAFilename in Directory.GetFiles(msFilesPath, fMain.GetGGAFilenameRoot() + "????" + fMain.GetExtension()))
            {
                string year = Path.GetFileNameWithoutExtension(sGGAFilename);
                year = year.Substring(year.Length - 4, 4);
                cYears.Add(year);
            }

            // Four-digit strings sort the same way as the numbers they hold. After Reverse the
            // newest season is processed first, so every root lists its children newest first.
            cYears.Sort((x, y) => x.CompareTo(y));
            cYears.Reverse();

            foreach (string sYear in cYears)
            {
                cGGA = LoadGGA(sYear);
                // LoadGGA returns null for an unreadable file and for a season that has not ended.
                // Such a season adds nothing to the trees, not even placeholders.
                if (cGGA != null)
                {
                    if (cGGA.iYear < iMinYear) { iMinYear = cGGA.iYear; }
                    if (cGGA.iYear > iMaxYear) { iMaxYear = cGGA.iYear; }

                    if (cGGA.iStartYear < iMinStartYear) { iMinStartYear = cGGA.iStartYear; }
                    if (cGGA.iStartYear > iMaxStartYear) { iMaxStartYear = cGGA.iStartYear; }

                    // The flags are cleared per season so that each season gets its own winner or
                    // placeholder under every root.
                    mbGGAMenFound = false;
                    mbGGAWomenFound = false;
                    mbKingOfHeartsMenFound = false;
                    mbKingOfHeartsWomenFound = false;
                    mbKingOfDiamondsMenFound = false;
                    mbKingOfDiamondsWomenFound = false;
                    mbKingOfClubsMenFound = false;
                    mbKingOfClubsWomenFound = false;
                    mbKingOfSpadesMenFound = false;
                    mbKingOfSpadesWomenFound = false;

                    // This first pass runs without playoff data. Each call returns true if a
                    // scanned player's notes carry the to-playoff marker.
                    bool bGGAPlayoff = LoadRanking(cGGA, null, RankingType.GGA);
                    bool bKingOfHeartsPlayoff = LoadRanking(cGGA, null, RankingType.KingOfHearts);
                    bool bKingOfDiamondsPlayoff = LoadRanking(cGGA, null, RankingType.KingOfDiamonds);
                    bool bKingOfClubsPlayoff = LoadRanking(cGGA, null, RankingType.KingOfClubs);
                    bool bKingOfSpadesPlayoff = LoadRanking(cGGA, null, RankingType.KingOfSpades);

                    // The ranking is recomputed only when the first pass saw that marker and a
                    // playoff file exists for this season and type. Passing true selects the
                    // CalculateGGARanking constructor that takes the playoff.
                    if (bGGAPlayoff)
                    {
                        cPlayoff = LoadPlayoff(sYear, RankingType.GGA);
                        if (cPlayoff != null)
                        {
                            LoadRanking(cGGA, cPlayoff, RankingType.GGA, true);
                        }
                    }
                    if (bKingOfHeartsPlayoff)
                    {
                        cPlayoff = LoadPlayoff(sYear, RankingType.KingOfHearts);
                        if (cPlayoff != null)
                        {
                            LoadRanking(cGGA, cPlayoff, RankingType.KingOfHearts, true);
                        }
                    }
                    if (bKingOfDiamondsPlayoff)
                    {
                        cPlayoff = LoadPlayoff(sYear, RankingType.KingOfDiamonds);
                        if (cPlayoff != null)
                        {
                            LoadRanking(cGGA, cPlayoff, RankingType.KingOfDiamonds, true);
                        }
                    }
                    if (bKingOfClubsPlayoff)
                    {
                        cPlayoff = LoadPlayoff(sYear, RankingType.KingOfClubs);
                        if (cPlayoff != null)
                        {
                            LoadRanking(cGGA, cPlayoff, RankingType.KingOfClubs, true);
                        }
                    }
                    if (bKingOfSpadesPlayoff)
                    {
                        cPlayoff = LoadPlayoff(sYear, RankingType.KingOfSpades);
                        if (cPlayoff != null)
                        {
                            LoadRanking(cGGA, cPlayoff, RankingType.KingOfSpades, true);
                        }
                    }

                    // This call must follow every pass for the season, since it reads the flags
                    // those passes set.
                    SetNotAssigned(cGGA);
                }
            }

            // When only one season loaded, the title shows a single label. Otherwise it shows a
            // range; for example, seasons 2018 and 2020 with start year 0 give "[Dal 2017-2018 al
            // 2019-2020]". The minimum and maximum start years are tracked separately from the
            // years, so each end of the range pairs the extreme year with the extreme start year
            // found.
            if (iMinYear > 0 && iMaxYear > 0)
            {
                if (iMinYear == iMaxYear)
                {
                    this.Text = Properties.Resources.HallOfFame + " [" + GetSeason(iMinYear, iMinStartYear) + "]";
                }
                else
                {
                    this.Text = Properties.Resources.HallOfFame + " [Dal " + GetSeason(iMinYear, iMinStartYear) + " al " + GetSeason(iMaxYear, iMaxStartYear) + "]";
                }
            }
        }

        /// <summary>
        /// Formats a season label from its start year, or the year before iYear when that is 0; for
        /// example, iYear 2019 gives "2018-2019". The "0000" format pads short years with zeros.
        /// </summary>
        public string GetSeason(int iYear, int iStartYear)
        {
            string sStartYear;
            string sSeparator = "-";
            string sEndYear;

            sStartYear = (iStartYear != 0 ? iStartYear : iYear - 1).ToString("0000");
            sEndYear = iYear.ToString("0000");

            // LoadRanking and SetNotAssigned build this same label inline instead of calling this
            // method, so any change to the format must be made in all three places.
            return sStartYear + sSeparator + sEndYear;
        }

        private GGA LoadGGA(string sYear)
        {
            // Convert.ToInt16 throws on a year string that is not numeric. Because this call sits
            // outside the try, such an exception leaves the constructor.
            string sFilename = fMain.GetGGAFilename(msFilesPath, Convert.ToInt16(sYear));
            GGA cGGA = null;
            // Any read or XML error is shown in a message box and then swallowed, leaving cGGA
            // null.
            try
            {
                System.Xml.Serialization.XmlSerializer cXmlSerializerFromFile = new System.Xml.Serialization.XmlSerializer(typeof(GGA));
                using (TextReader cReader = new StreamReader(sFilename))
                {
                    cGGA = (GGA)cXmlSerializerFromFile.Deserialize(cReader);
                    cReader.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            };

            // Only seasons whose status equals the "ended" resource string are returned, so a
            // season still in progress is left out of the hall of fame.
            if (cGGA == null || cGGA.sStatus != Properties.Resources.StatusEnded) { return null; }
            return cGGA;
        }

        private Playoff LoadPlayoff(string sYear, RankingType rtRankingType)
        {
            string sFilename = fMain.GetPlayoffFilename(msFilesPath, Convert.ToInt16(sYear), rtRankingType);
            // A missing playoff file is not an error here: the method returns null without a
            // message. LoadGGA has no such check because its file names come from the directory
            // listing.
            if (!File.Exists(sFilename)) { return null; }

            Playoff cPlayoff = null;
            try
            {
                System.Xml.Serialization.XmlSerializer cXmlSerializerFromFile = new System.Xml.Serialization.XmlSerializer(typeof(Playoff));
                using (TextReader cReader = new StreamReader(sFilename))
                {
                    cPlayoff = (Playoff)cXmlSerializerFromFile.Deserialize(cReader);
                    cReader.Close();
                }
            }
            catch (Exception e)
            {
                // A file that exists but fails to parse shows the message, and the method returns
                // null as it does for a missing file.
                MessageBox.Show(e.Message);
            };

            return cPlayoff;
        }

        /// <summary>
        /// The label puts the last name first, followed by a single space and the first name.
        /// </summary>
        private string GetPlayer(string sLastName, string sName)
        {
            return sLastName + " " + sName;
        }

        /// <summary>
        /// Adds at most one winner node per tree for the given ranking type, taken from the first
        /// player in score-list order whose notes carry that tree's marker. It also sets the
        /// matching per-season flag. It returns whether a to-playoff marker was seen among the
        /// players it scanned.
        /// </summary>
        private bool LoadRanking(GGA cGGA, Playoff cPlayoff, RankingType rtRankingType, bool bPlayoff = false)
        {
            CalculateGGARanking cCalculateGGARanking = null;
            if (bPlayoff)
            {
                cCalculateGGARanking = new CalculateGGARanking(mcSettings, mcPlayers, cGGA, cPlayoff, rtRankingType);
            }
            else
            {
                cCalculateGGARanking = new CalculateGGARanking(mcSettings, mcPlayers, cGGA, rtRankingType);
            }

            // The season label is computed the same way as in GetSeason. For example, iYear 2020
            // with iStartYear 0 gives "2019-2020", and with iStartYear 2019 it gives the same
            // label.
            int iYear = cGGA.iYear - 1;
            string sStartYear = iYear.ToString("0000");
            if (cGGA.iStartYear != 0)
            {
                iYear = cGGA.iStartYear;
                sStartYear = iYear.ToString("0000");
            }
            string sSeparator = "-";
            iYear = cGGA.iYear;
            string sEndYear = iYear.ToString("0000");

            string sYearName = sStartYear + sSeparator + sEndYear;

            bool bPlayoffFound = false;
            bool bMenFound = false;
            bool bWomenFound = false;
            List<GGARankingPlayer> cGGARankingPlayers = cCalculateGGARanking.GetScores(rtRankingType);
            // The bound is GetScoreCount rather than the list's Count. The loop stops once both
            // trees received a node in this call, so players after that point are not checked for
            // the playoff marker. If an earlier pass already set a flag, the local flag for that
            // tree stays false and the whole list is scanned.
            for (int iPlayer = 0; iPlayer < cCalculateGGARanking.GetScoreCount() && (!bMenFound || !bWomenFound); iPlayer++)
            {
                // Contains is an ordinal, case-sensitive substring test, so a notes string that
                // holds several markers matches each of them.
                if (cGGARankingPlayers[iPlayer].sNotes.Contains(Properties.Resources.ToPlayoff)) { bPlayoffFound = true; }

                // For each suit the men tree matches the King resource string and the women tree
                // the Queen one. Winner nodes get image 6 in the men tree and 7 in the women tree.
                switch (rtRankingType)
                {
                    case RankingType.KingOfHearts:
                        {
                            if (cGGARankingPlayers[iPlayer].sNotes.Contains(Properties.Resources.KingOfHearts) && !mbKingOfHeartsMenFound)
                            {
                                TreeNode kingOfHeartsNode = mtnMenHeartsNode.Nodes.Add(sYearName + " " + GetPlayer(cGGARankingPlayers[iPlayer].sLastName, cGGARankingPlayers[iPlayer].sName));
                                kingOfHeartsNode.SelectedImageIndex = kingOfHeartsNode.ImageIndex = 6;
                                mbKingOfHeartsMenFound = true;
                                bMenFound = true;
                            }
                            if (cGGARankingPlayers[iPlayer].sNotes.Contains(Properties.Resources.QueenOfHearts) && !mbKingOfHeartsWomenFound)
                            {
                                TreeNode kingOfHeartsNode = mtnWomenHeartsNode.Nodes.Add(sYearName + " " + GetPlayer(cGGARankingPlayers[iPlayer].sLastName, cGGARankingPlayers[iPlayer].sName));
                                kingOfHeartsNode.SelectedImageIndex = kingOfHeartsNode.ImageIndex = 7;
                                mbKingOfHeartsWomenFound = true;
                                bWomenFound = true;
                            }
                        };
                        break;
                    case RankingType.KingOfDiamonds:
                        {
                            if (cGGARankingPlayers[iPlayer].sNotes.Contains(Properties.Resources.KingOfDiamonds) && !mbKingOfDiamondsMenFound)
                            {
                                TreeNode kingOfDiamondsNode = mtnMenDiamondsNode.Nodes.Add(sYearName + " " + GetPlayer(cGGARankingPlayers[iPlayer].sLastName, cGGARankingPlayers[iPlayer].sName));
                                kingOfDiamondsNode.SelectedImageIndex = kingOfDiamondsNode.ImageIndex = 6;
                                mbKingOfDiamondsMenFound = true;
                                bMenFound = true;
                            }
                            if (cGGARankingPlayers[iPlayer].sNotes.Contains(Properties.Resources.QueenOfDiamonds) && !mbKingOfDiamondsWomenFound)
                            {
                                TreeNode kingOfDiamondsNode = mtnWomenDiamondsNode.Nodes.Add(sYearName + " " + GetPlayer(cGGARankingPlayers[iPlayer].sLastName, cGGARankingPlayers[iPlayer].sName));
                                kingOfDiamondsNode.SelectedImageIndex = kingOfDiamondsNode.ImageIndex = 7;
                                mbKingOfDiamondsWomenFound = true;
                                bWomenFound = true;
                            }
                        };
                        break;
                    case RankingType.KingOfClubs:
                        {
                            if (cGGARankingPlayers[iPlayer].sNotes.Contains(Properties.Resources.KingOfClubs) && !mbKingOfClubsMenFound)
                            {
                                TreeNode kingOfClubsNode = mtnMenClubsNode.Nodes.Add(sYearName + " " + GetPlayer(cGGARankingPlayers[iPlayer].sLastName, cGGARankingPlayers[iPlayer].sName));
                                kingOfClubsNode.SelectedImageIndex = kingOfClubsNode.ImageIndex = 6;
                                mbKingOfClubsMenFound = true;
                                bMenFound = true;
                            }
                            if (cGGARankingPlayers[iPlayer].sNotes.Contains(Properties.Resources.QueenOfClubs) && !mbKingOfClubsWomenFound)
                            {
                                TreeNode kingOfClubsNode = mtnWomenClubsNode.Nodes.Add(sYearName + " " + GetPlayer(cGGARankingPlayers[iPlayer].sLastName, cGGARankingPlayers[iPlayer].sName));
                                kingOfClubsNode.SelectedImageIndex = kingOfClubsNode.ImageIndex = 7;
                                mbKingOfClubsWomenFound = true;
                                bWomenFound = true;
                            }
                        };
                        break;
                    case RankingType.KingOfSpades:
                        {
                            if (cGGARankingPlayers[iPlayer].sNotes.Contains(Properties.Resources.KingOfSpades) && !mbKingOfSpadesMenFound)
                            {
                                TreeNode kingOfSpadesNode = mtnMenSpadesNode.Nodes.Add(sYearName + " " + GetPlayer(cGGARankingPlayers[iPlayer].sLastName, cGGARankingPlayers[iPlayer].sName));
                                kingOfSpadesNode.SelectedImageIndex = kingOfSpadesNode.ImageIndex = 6;
                                mbKingOfSpadesMenFound = true;
                                bMenFound = true;
                            }
                            if (cGGARankingPlayers[iPlayer].sNotes.Contains(Properties.Resources.QueenOfSpades) && !mbKingOfSpadesWomenFound)
                            {
                                TreeNode kingOfSpadesNode = mtnWomenSpadesNode.Nodes.Add(sYearName + " " + GetPlayer(cGGARankingPlayers[iPlayer].sLastName, cGGARankingPlayers[iPlayer].sName));
                                kingOfSpadesNode.SelectedImageIndex = kingOfSpadesNode.ImageIndex = 7;
                                mbKingOfSpadesWomenFound = true;
                                bWomenFound = true;
                            }
                        };
                        break;
                    // The default branch serves RankingType.GGA and any other value. It matches
                    // the GGA marker for the men tree and GGAFemale for the women tree.
                    default:
                        {
                            if (cGGARankingPlayers[iPlayer].sNotes.Contains(Properties.Resources.GGA) && !mbGGAMenFound)
                            {
                                TreeNode cGGANode = mtnMenGGANode.Nodes.Add(sYearName + " " + GetPlayer(cGGARankingPlayers[iPlayer].sLastName, cGGARankingPlayers[iPlayer].sName));
                                cGGANode.SelectedImageIndex = cGGANode.ImageIndex = 6;
                                mbGGAMenFound = true;
                                bMenFound = true;
                            }
                            if (cGGARankingPlayers[iPlayer].sNotes.Contains(Properties.Resources.GGAFemale) && !mbGGAWomenFound)
                            {
                                TreeNode cGGANode = mtnWomenGGANode.Nodes.Add(sYearName + " " + GetPlayer(cGGARankingPlayers[iPlayer].sLastName, cGGARankingPlayers[iPlayer].sName));
                                cGGANode.SelectedImageIndex = cGGANode.ImageIndex = 7;
                                mbGGAWomenFound = true;
                                bWomenFound = true;
                            }
                        };
                        break;
                }
            }

            return bPlayoffFound;
        }

        /// <summary>
        /// Adds a placeholder child with image 17 under every root whose flag is still false for
        /// this season. This keeps one entry per season under each root.
        /// </summary>
        private void SetNotAssigned(GGA cGGA)
        {
            // The season label is built exactly as in LoadRanking, so placeholders and winners for
            // the same season carry identical prefixes.
            int iYear = cGGA.iYear - 1;
            string sStartYear = iYear.ToString("0000");
            if (cGGA.iStartYear != 0)
            {
                iYear = cGGA.iStartYear;
                sStartYear = iYear.ToString("0000");
            }
            string sSeparator = "-";
            iYear = cGGA.iYear;
            string sEndYear = iYear.ToString("0000");

            string sYearName = sStartYear + sSeparator + sEndYear;

            if (!mbKingOfHeartsMenFound)
            {
                TreeNode kingOfHeartsNode = mtnMenHeartsNode.Nodes.Add(sYearName + " " + Properties.Resources.NotAssigned);
                kingOfHeartsNode.SelectedImageIndex = kingOfHeartsNode.ImageIndex = 17;
            }
            if (!mbKingOfHeartsWomenFound)
            {
                TreeNode kingOfHeartsNode = mtnWomenHeartsNode.Nodes.Add(sYearName + " " + Properties.Resources.NotAssigned);
                kingOfHeartsNode.SelectedImageIndex = kingOfHeartsNode.ImageIndex = 17;
            }
            if (!mbKingOfDiamondsMenFound)
            {
                TreeNode kingOfDiamondsNode = mtnMenDiamondsNode.Nodes.Add(sYearName + " " + Properties.Resources.NotAssigned);
                kingOfDiamondsNode.SelectedImageIndex = kingOfDiamondsNode.ImageIndex = 17;
            }
            if (!mbKingOfDiamondsWomenFound)
            {
                TreeNode kingOfDiamondsNode = mtnWomenDiamondsNode.Nodes.Add(sYearName + " " + Properties.Resources.NotAssigned);
                kingOfDiamondsNode.SelectedImageIndex = kingOfDiamondsNode.ImageIndex = 17;
            }
            if (!mbKingOfClubsMenFound)
            {
                TreeNode kingOfClubsNode = mtnMenClubsNode.Nodes.Add(sYearName + " " + Properties.Resources.NotAssigned);
                kingOfClubsNode.SelectedImageIndex = kingOfClubsNode.ImageIndex = 17;
            }
            if (!mbKingOfClubsWomenFound)
            {
                TreeNode kingOfClubsNode = mtnWomenClubsNode.Nodes.Add(sYearName + " " + Properties.Resources.NotAssigned);
                kingOfClubsNode.SelectedImageIndex = kingOfClubsNode.ImageIndex = 17;
            }
            if (!mbKingOfSpadesMenFound)
            {
                TreeNode kingOfSpadesNode = mtnMenSpadesNode.Nodes.Add(sYearName + " " + Properties.Resources.NotAssigned);
                kingOfSpadesNode.SelectedImageIndex = kingOfSpadesNode.ImageIndex = 17;
            }
            if (!mbKingOfSpadesWomenFound)
            {
                TreeNode kingOfSpadesNode = mtnWomenSpadesNode.Nodes.Add(sYearName + " " + Properties.Resources.NotAssigned);
                kingOfSpadesNode.SelectedImageIndex = kingOfSpadesNode.ImageIndex = 17;
            }
            if (!mbGGAMenFound)
            {
                TreeNode cGGANode = mtnMenGGANode.Nodes.Add(sYearName + " " + Properties.Resources.NotAssigned);
                cGGANode.SelectedImageIndex = cGGANode.ImageIndex = 17;
            }
            if (!mbGGAWomenFound)
            {
                TreeNode cGGANode = mtnWomenGGANode.Nodes.Add(sYearName + " " + Properties.Resources.NotAssigned);
                cGGANode.SelectedImageIndex = cGGANode.ImageIndex = 17;
            }
        }
    }
}

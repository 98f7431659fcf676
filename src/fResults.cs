/*
 * Shows one game's results in a list view where an admin assigns each player a finishing position,
 * then writes the edited rankings back to an XML file with XmlSerializer. One constructor edits a
 * regular GGA game and the other edits a playoff game for one ranking type; both store their
 * inputs in fields and then call Init, which loads the list through LoadData and LoadGames. The
 * fields mhAssignedRankings and mbModified are shared between loading, SetResult, CheckResult and
 * the save methods. A ranking cell holds either " " for no ranking, Properties.Resources.ToAssign,
 * or a number that Convert.ToInt16 can parse. On OK the rankings are checked, saved, and the
 * dialog closes; closing with unsaved edits asks for confirmation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Galviren
{
    /// <summary>
    /// Form of results page
    /// </summary>
    public class fResults : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each item's text (sub-item 0) is the ranking; sub-item 1 is "LastName Name", sub-item 2
        /// the last name and sub-item 3 the name, and players are matched by sub-items 2 and 3.
        /// </summary>
        private System.Windows.Forms.ListView lvResults;
        private System.Windows.Forms.ColumnHeader chPosition;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.ColumnHeader chPlayer;
        private System.Windows.Forms.ColumnHeader chLastname;
        private System.Windows.Forms.CheckBox cbAllPlayers;
        private System.Windows.Forms.Button bSearch;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.Button bPlayers;

        /// <summary>
        /// Editing is possible only when this is true and the GGA status is not StatusEnded.
        /// </summary>
        private bool mbIsAdmin;
        /// <summary>
        /// Set by SetResult when a ranking actually changes; cleared after loading and after a
        /// successful OK save, and read by Exit to ask before closing.
        /// </summary>
        private bool mbModified;
        /// <summary>
        /// Set only by the playoff constructor; selects mcPlayoff over mcGGA in LoadData, and
        /// SavePlayoff over SaveGGA.
        /// </summary>
        private bool mbPlayoff;
        /// <summary>
        /// Stays GGA in the regular constructor; in playoff mode it selects the playoff player
        /// count and the playoff file name.
        /// </summary>
        private RankingType mrtRankingType = RankingType.GGA;
        private string msPath = string.Empty;
        /// <summary>
        /// Holds the short branch code (KoH, KoD, KoC or KoS) that Init derives, because games
        /// store their branch in that form.
        /// </summary>
        private string msBranch = string.Empty;
        private string msGame = string.Empty;
        private string msPlayersFilename = string.Empty;
        private Players mcPlayers;
        private PlayersManager mcPlayersManager;
        private GGA mcGGA;
        private Playoff mcPlayoff;
        private Settings mcSettings;
        /// <summary>
        /// Maps each numeric ranking to the number of list items that currently hold it; rebuilt by
        /// LoadGames, kept up to date by SetResult and handed to fScore.
        /// </summary>
        private Hashtable mhAssignedRankings = new Hashtable();
        /// <summary>
        /// Keys are "LastName Name" strings of players to draw in OrangeRed; the values are unused
        /// empty strings.
        /// </summary>
        private Hashtable mhtPlayers = new Hashtable();
        private ImageList milImages;
        /// <summary>
        /// Created only in playoff mode; supplies the ordered scores that IsPlayerValid checks.
        /// </summary>
        private CalculateGGARanking mcrRating;
        private List<GGARankingPlayer> mlRankingPlayer;

        /// <summary>
        /// Constructor of page used for modification by admin
        /// </summary>
        /// <param name="bIsAdmin">Whether or not current user is admin</param>
        /// <param name="ilImages">Image list containing pictures of game status, gender and deletion</param>
        /// <param name="sPath">Directory where the local files are saved</param>
        /// <param name="sPlayersFilename">File of the players list</param>
        /// <param name="cPlayers">Players present in the local tournament</param>
        /// <param name="cPlayersManager">Used for modifying database of players</param>
        /// <param name="cSettings">Page settings for modification falgs and setting</param>
        /// <param name="cGGA">GGA open with the selected game</param>
        /// <param name="sBranch">Selected game's branch</param>
        /// <param name="sGame">Selected game's name</param>
        /// <param name="iWidth">Width of this form</param>
        /// <param name="iHeight">Height of this form</param>
        public fResults(bool bIsAdmin, ImageList ilImages, string sPath, string sPlayersFilename, Settings cSettings, Players cPlayers,
            PlayersManager cPlayersManager, GGA cGGA, string sBranch, string sGame, int iWidth, int iHeight)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The fields must be set before Init, because Init calls LoadData, which reads them.
            mbIsAdmin = bIsAdmin;
            msGame = sGame;
            mcGGA = cGGA;
            mcSettings = cSettings;
            mcPlayers = cPlayers;
            mcPlayersManager = cPlayersManager;
            msPlayersFilename = sPlayersFilename;
            // Collects every player ranked in any game of the same branch. GetBranch turns the
            // game's short code into the full name that sBranch uses; for example a game with KoD
            // becomes KingOfDiamonds and matches an sBranch of KingOfDiamonds.
            if (mcSettings.bHighlightPlayersSameBranch)
                foreach (GGAGame game in mcGGA.lGGAGames)
                    if (GetBranch(game.sBranch) == sBranch)
                        foreach (GGAGameRanking ranking in game.lGGAGameRankings)
                            if (!mhtPlayers.Contains(ranking.sLastName + " " + ranking.sName))
                                mhtPlayers.Add(ranking.sLastName + " " + ranking.sName, string.Empty);

            // Without edit rights the checkbox is hidden, so the list view moves up 27 pixels and
            // grows by 27 to fill its place; Checked stays false.
            if (!mbIsAdmin || mcGGA.sStatus == Properties.Resources.StatusEnded)
            {
                cbAllPlayers.Checked = false;
                lvResults.Top -= 27;
                lvResults.Height += 27;
            }

            // Init runs after the layout change above, so its sizing uses the final layout.
            Init(ilImages, sPath, sBranch, sGame, iWidth, iHeight);

            // A width of -2 makes WinForms size the column to fit; a width of 0 hides the
            // last-name and name columns, and lvResults_ColumnWidthChanging keeps them at zero.
            lvResults.View = mcSettings.bResultsShowAsDetails ? System.Windows.Forms.View.Details : System.Windows.Forms.View.Tile;
            chPosition.Width = -2;
            chPlayer.Width = -2;
            chLastname.Width = 0;
            chName.Width = 0;

            // In the read-only case LoadData lists no players from mcPlayers, so the checkbox and
            // the players button would have nothing to act on.
            cbAllPlayers.Visible = mbIsAdmin && mcGGA.sStatus != Properties.Resources.StatusEnded;
            bPlayers.Visible = mbIsAdmin && mcGGA.sStatus != Properties.Resources.StatusEnded;

            // form's title
            string sStartYear = (mcGGA.iYear - 1).ToString("0000");
            // The start year defaults to one before iYear; with iYear 5 and iStartYear 0 the title
            // shows "0004-0005", because each year is padded to four digits.
            if (mcGGA.iStartYear != 0)
                sStartYear = mcGGA.iStartYear.ToString("0000");
            string sGGAYear = sStartYear + "-" + mcGGA.iYear.ToString("0000");
            this.Text = Properties.Resources.Results + " " + Properties.Resources.GGA + " " + sGGAYear + " (" + sBranch + "): " + sGame;
        }

        /// <summary>
        /// Maps a short branch code to its full name. Any value that is not KoH, KoD or KoC,
        /// including an unknown one, maps to KingOfSpades.
        /// </summary>
        private string GetBranch(string sBranch)
        {
            return sBranch == Properties.Resources.KoH ? Properties.Resources.KingOfHearts
                : sBranch == Properties.Resources.KoD ? Properties.Resources.KingOfDiamonds
                : sBranch == Properties.Resources.KoC ? Properties.Resources.KingOfClubs
                : Properties.Resources.KingOfSpades;
        }

        /// <summary>
        /// Constructor of page used for modification by provider
        /// </summary>
        /// <param name="bIsAdmin">Whether or not current user is admin</param>
        /// <param name="ilImages">Image list containing pictures of game status, gender and deletion</param>
        /// <param name="sPath">Directory where the local files are saved</param>
        /// <param name="cPlayers">Players present in the local tournament</param>
        /// <param name="cPlayersManager">Used for modifying database of players</param>
        /// <param name="cSettings">Page settings for modification falgs and setting</param>
        /// <param name="cGGA">GGA open with the selected game</param>
        /// <param name="cPlayoff">Playoff related to the selected game</param>
        /// <param name="sBranch">Selected game's branch</param>
        /// <param name="sGame">Selected game's name</param>
        /// <param name="bSemifinal">Semifinal playoff or final playoff flag</param>
        /// <param name="rtRankingType">Type of ranking of specific player</param>
        /// <param name="iWidth">Width of this form</param>
        /// <param name="iHeight">Height of this form</param>
        public fResults(bool bIsAdmin, ImageList ilImages, string sPath, Settings cSettings, Players cPlayers, PlayersManager cPlayersManager,
            GGA cGGA, Playoff cPlayoff, string sBranch, string sGame, bool bSemifinal, RankingType rtRankingType, int iWidth, int iHeight)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            mbIsAdmin = bIsAdmin;
            msGame = sGame;
            // This must be set before Init, so that LoadData reads playoff games and IsPlayerValid
            // filters players.
            mbPlayoff = true;
            mcGGA = cGGA;
            mcPlayoff = cPlayoff;
            mcSettings = cSettings;
            mcPlayers = cPlayers;
            mcPlayersManager = cPlayersManager;
            mrtRankingType = rtRankingType;

            string sLevel = bSemifinal ? Properties.Resources.Semifinal : Properties.Resources.Final;
            // The scores must exist before Init, because LoadData calls IsPlayerValid, which
            // indexes mlRankingPlayer.
            mcrRating = new CalculateGGARanking(mcSettings, mcPlayers, mcGGA, rtRankingType, false);
            mlRankingPlayer = mcrRating.GetScores(rtRankingType, null);

            // Same layout change as in the regular constructor: when the checkbox is hidden, its
            // 27 pixels go to the list view.
            if (!mbIsAdmin || mcGGA.sStatus == Properties.Resources.StatusEnded)
            {
                cbAllPlayers.Checked = false;
                lvResults.Top -= 27;
                lvResults.Height += 27;
            }

            Init(ilImages, sPath, sBranch, sGame, iWidth, iHeight);
            lvResults.View = mcSettings.bResultsShowAsDetails ? System.Windows.Forms.View.Details : System.Windows.Forms.View.Tile;
            cbAllPlayers.Visible = mbIsAdmin && mcGGA.sStatus != Properties.Resources.StatusEnded;
            bPlayers.Visible = mbIsAdmin && mcGGA.sStatus != Properties.Resources.StatusEnded;

            // form's title
            string sStartYear = (mcPlayoff.iYear - 1).ToString("0000");
            // With iYear 5 and iStartYear 0 the playoff year becomes "0004-0005".
            if (mcPlayoff.iStartYear != 0)
                sStartYear = mcPlayoff.iStartYear.ToString("0000");
            string sPlayoffYear = sStartYear + "-" + mcPlayoff.iYear.ToString("0000");
            this.Text = Properties.Resources.Results + " " + sLevel + " " + Properties.Resources.ToPlayoff + " "
                + GetType(rtRankingType) + " " + sPlayoffYear + ": " + sGame;
        }

        /// <summary>
        /// Gives the display name of a ranking type for the title; any type other than the four
        /// suits falls back to the GGA label.
        /// </summary>
        private string GetType(RankingType rtRankingType)
        {
            return
                rtRankingType == RankingType.KingOfHearts ? Properties.Resources.KingOfHearts :
                rtRankingType == RankingType.KingOfDiamonds ? Properties.Resources.KingOfDiamonds :
                rtRankingType == RankingType.KingOfClubs ? Properties.Resources.KingOfClubs :
                rtRankingType == RankingType.KingOfSpades ? Properties.Resources.KingOfSpades :
                Properties.Resources.GGA;
        }

        /// <summary>
        /// Common initilization code shared for both constructors 
        /// </summary>
        /// <param name="ilImages">Image list containing pictures of game status, gender and deletion</param>
        /// <param name="sPath">Directory where the local files are saved</param>
        /// <param name="sBranch">Selected game's branch</param>
        /// <param name="sGame">Selected game's name</param>
        /// <param name="iWidth">Width of this form</param>
        /// <param name="iHeight">Height of this form</param>
        public void Init(ImageList ilImages, string sPath, string sBranch, string sGame, int iWidth, int iHeight)
        {
            // Sizes the form from the requested size minus a border from fMain.GetBorder when the
            // request exceeds a threshold; otherwise it uses a fixed fallback from the same
            // helper.
            if (iWidth > fMain.GetBorder(6.0))
                Width = iWidth - fMain.GetBorder(3.0);
            else
                Width = fMain.GetBorder(2.0);
            if (iHeight > fMain.GetBorder(3.0))
                Height = iHeight - fMain.GetBorder(2.0);
            else
                Height = fMain.GetBorder(1.0);

            milImages = ilImages;
            lvResults.SmallImageList = milImages;
            lvResults.LargeImageList = milImages;
            msPath = sPath;

            msBranch = sBranch;
            // Converts the full branch name to the short code that games store; any name other
            // than the first three becomes KoS.
            if (sBranch == Properties.Resources.KingOfHearts)
                msBranch = Properties.Resources.KoH;
            else if (sBranch == Properties.Resources.KingOfDiamonds)
                msBranch = Properties.Resources.KoD;
            else if (sBranch == Properties.Resources.KingOfClubs)
                msBranch = Properties.Resources.KoC;
            else
                msBranch = Properties.Resources.KoS;

            // Groups[0] is Attendees (players holding a ranking) and Groups[1] is Absentees; the
            // rest of the code uses these two indexes.
            lvResults.Groups.Add(new ListViewGroup(Properties.Resources.Attendees, System.Windows.Forms.HorizontalAlignment.Left));
            lvResults.Groups.Add(new ListViewGroup(Properties.Resources.Absentees, System.Windows.Forms.HorizontalAlignment.Left));

            // Sorts the shared players list in place by last name, which sets the order in which
            // LoadData adds items and in which LoadGames finds players.
            mcPlayers.lPlayers.Sort(delegate (Player x, Player y) { return x.sLastName.CompareTo(y.sLastName); });
            // If no player is both visible and enabled, the filtered list would be empty, so the
            // checkbox is turned on. Setting Checked raises CheckedChanged, whose handler also
            // reloads; mbModified is still false, so that handler saves nothing.
            if (!LoadData() && !cbAllPlayers.Checked)
            {
                cbAllPlayers.Checked = true;
                LoadData();
            }
            // Filling the list is not an edit, so it must not trigger the unsaved-changes prompt.
            mbModified = false;
        }
        
        /// <summary>
        /// Rebuilds the list from scratch and returns true when at least one player is neither
        /// hidden nor disabled. That check runs only in the editable case, so a read-only form
        /// always gets false.
        /// </summary>
        private bool LoadData()
        {
            bool bDisplayAllPlayers = false;
            lvResults.Items.Clear();
            mhAssignedRankings.Clear();
            // In editable mode every non-hidden player is first added unranked to Absentees; with
            // the checkbox off, only enabled players that pass IsPlayerValid are added. LoadGames
            // then moves ranked players to Attendees.
            if (mbIsAdmin && mcGGA.sStatus != Properties.Resources.StatusEnded)
            {
                ListViewItem item = null;
                foreach (Player player in mcPlayers.lPlayers)
                {
                    if (!bDisplayAllPlayers && !player.bHidden && !player.bDisabled)
                        bDisplayAllPlayers = true;
                    if (!player.bHidden)
                        if (cbAllPlayers.Checked || (!player.bDisabled && IsPlayerValid(player.sLastName, player.sName)))
                        {
                            item = lvResults.Items.Add(" ");
                            item.SubItems.Add(player.sLastName + " " + player.sName);
                            item.SubItems.Add(player.sLastName);
                            item.SubItems.Add(player.sName);
                            item.ImageIndex = GetImage(player.bMan, player.bDisabled);
                            item.Group = lvResults.Groups[1];
                            if (mhtPlayers.Contains(player.sLastName + " " + player.sName))
                                item.ForeColor = Color.OrangeRed;
                        }
                }
            }
            // Rankings come from the playoff games or from the GGA games; LoadGames ignores every
            // game except the one selected.
            if (mbPlayoff)
            {
                foreach (GGAGame game in mcPlayoff.lPlayoffGames)
                    LoadGames(game);
            }
            else
            {
                foreach (GGAGame game in mcGGA.lGGAGames)
                    LoadGames(game);
            }
            
            // Ascending sorting compares item text, which is the ranking cell.
            lvResults.Sort();
            return bDisplayAllPlayers;
        }

        /// <summary>
        /// Picks the image index from gender and disabled state: male gives 6, or 8 if disabled;
        /// otherwise 7, or 9 if disabled. LoadGames relies on 6 and 8 being the male indexes.
        /// </summary>
        private int GetImage(bool bMale, bool bDisabled)
        {
            return bMale ? (bDisabled ? 8 : 6) : (bDisabled ? 9 : 7);
        }

        /// <summary>
        /// Returns the number of playoff places that mcGGA stores for the ranking type; types other
        /// than the four suits use iStatusPlayoffPlayers.
        /// </summary>
        private int GetPlayoffPlayers(RankingType rtRankingType)
        {
            return rtRankingType == RankingType.KingOfHearts ? mcGGA.iKingOfHeartsPlayoffPlayers :
                rtRankingType == RankingType.KingOfDiamonds ? mcGGA.iKingOfDiamondsPlayoffPlayers :
                rtRankingType == RankingType.KingOfClubs ? mcGGA.iKingOfClubsPlayoffPlayers :
                rtRankingType == RankingType.KingOfSpades ? mcGGA.iKingOfSpadesPlayoffPlayers :
                mcGGA.iStatusPlayoffPlayers;
        }

        /// <summary>
        /// Outside playoff mode, or without a playoff, every player counts as valid. In playoff
        /// mode a player is valid only if they appear among the top entries of the scores and have
        /// not withdrawn.
        /// </summary>
        private bool IsPlayerValid(string sLastName, string sName)
        {
            if (!mbPlayoff || mcPlayoff == null)
                return true;
            // The window widens by the number of withdrawals so that the places they leave are
            // filled. With 8 places and 2 withdrawals, the first 10 score entries are checked, and
            // a withdrawn player among them is still rejected; the loop also stops at
            // GetScoreCount.
            for (int i = 0; i < mcrRating.GetScoreCount() && i < (GetPlayoffPlayers(mrtRankingType) + mcPlayoff.lWithdrawalPlayers.Count); i++)
                if (mlRankingPlayer[i].sLastName == sLastName && mlRankingPlayer[i].sName == sName
                    && !IsWithdrawal(mlRankingPlayer[i], mcPlayoff.lWithdrawalPlayers))
                {
                    return true;
                }
            return false ;
        }

        /// <summary>
        /// Matches a withdrawal by both last name and name; a null list means no withdrawals.
        /// </summary>
        private bool IsWithdrawal(GGARankingPlayer cRankingPlayer, List<WithdrawalPlayer> liWithdrawal)
        {
            if (liWithdrawal == null)
                return false;
            foreach (WithdrawalPlayer withdrawal in liWithdrawal)
            {
                if (withdrawal.sLastName == cRankingPlayer.sLastName && withdrawal.sName == cRankingPlayer.sName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Applies the stored rankings of the game whose branch code and name match the selection;
        /// all other games are skipped.
        /// </summary>
        private void LoadGames(GGAGame game)
        {
            int iScore = 0;
            bool isFound;
            ListViewItem item = null;
            if (game.sBranch == msBranch && game.sName == msGame)
            {
                foreach (GGAGameRanking result in game.lGGAGameRankings)
                {
                    isFound = false;
                    // Looks for a player already listed by LoadData; in read-only mode the list
                    // starts empty, so every ranking goes to the not-found branch below.
                    foreach (ListViewItem itemFound in lvResults.Items)
                        if (itemFound.SubItems[2].Text == result.sLastName && itemFound.SubItems[3].Text == result.sName)
                        {
                            isFound = true;
                            itemFound.SubItems[0].Text = result.sRanking;
                            // Only numeric rankings are counted in mhAssignedRankings; " " and
                            // ToAssign are left out.
                            if (result.sRanking != " " && result.sRanking != Properties.Resources.ToAssign)
                            {
                                iScore = Convert.ToInt16(result.sRanking);
                                if (mhAssignedRankings.Contains(iScore))
                                    mhAssignedRankings[iScore] = Convert.ToInt16(mhAssignedRankings[iScore]) + 1;
                                else
                                    mhAssignedRankings.Add(iScore, 1);
                            }
                            // A ranked player is shown as enabled but keeps their gender: index 8
                            // (disabled male) becomes 6, and 9 becomes 7.
                            itemFound.ImageIndex = GetImage(itemFound.ImageIndex == 6 || itemFound.ImageIndex == 8, false);
                            itemFound.Group = lvResults.Groups[0];
                            if (mhtPlayers.Contains(result.sLastName + " " + result.sName))
                            {
                                itemFound.ForeColor = Color.OrangeRed;
                                break;
                            }
                            break;
                        }
                    // A ranking whose player is not in the list is added from mcPlayers; if no
                    // player in mcPlayers matches, that ranking is not shown.
                    if (!isFound)
                        foreach (Player player in mcPlayers.lPlayers)
                            if (player.sLastName == result.sLastName && player.sName == result.sName)
                            {
                                item = lvResults.Items.Add(result.sRanking);
                                item.SubItems.Add(player.sLastName + " " + player.sName);
                                item.SubItems.Add(player.sLastName);
                                item.SubItems.Add(player.sName);
                                item.ImageIndex = GetImage(player.bMan, false);
                                item.Group = lvResults.Groups[0];
                                if (mhtPlayers.Contains(player.sLastName + " " + player.sName))
                                {
                                    item.ForeColor = Color.OrangeRed;
                                    break;
                                }
                                break;
                            }
                }
            }
        }

        /// <summary>
        /// The form stays open if the check is declined or if the save fails.
        /// </summary>
        private void bOk_Click(object sender, System.EventArgs e)
        {
            if (CheckResult())
            {
                if (mbPlayoff ? !SavePlayoff() : !SaveGGA())
                    return;
                // Cleared first, since under Mono setting DialogResult closes the form at once, and
                // FormClosing must not ask about unsaved changes.
                mbModified = false;
                DialogResult = DialogResult.OK;
            }
        }

        private void bCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs for every close path, including DialogResult being set; Exit decides whether the
        /// close goes ahead.
        /// </summary>
        private void fResults_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!Exit())
                e.Cancel = true;
        }

        /// <summary>
        /// Asks only when there are unsaved edits; the default button is No, so pressing Enter
        /// keeps the form open.
        /// </summary>
        private bool Exit()
        {
            if (mbModified)
                if (MessageBox.Show(Properties.Resources.MsgQuitEditing, Properties.Resources.MsgWarning, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    return false;
            return true;
        }

        /// <summary>
        /// Replaces the selected game's rankings with every list item whose ranking is not " ",
        /// which includes ToAssign items, then writes the whole GGA. The players file is also
        /// rewritten when a ranked player was found in mcPlayers.
        /// </summary>
        private bool SaveGGA()
        {
            bool bPlayersModified = false;
            string sFilename = fMain.GetGGAFilename(msPath, mcGGA.iYear);
            foreach (GGAGame game in mcGGA.lGGAGames)
                if (game.sBranch == msBranch && game.sName == msGame)
                {
                    game.lGGAGameRankings.Clear();
                    foreach (ListViewItem item in lvResults.Items)
                        if (item.SubItems[0].Text != " ")
                        {
                            GGAGameRanking rank = new GGAGameRanking();
                            rank.sRanking = item.SubItems[0].Text;
                            rank.sLastName = item.SubItems[2].Text;
                            rank.sName = item.SubItems[3].Text;
                            // A player who holds a ranking is marked enabled again, so the players
                            // file has to be saved as well.
                            foreach (Player player in mcPlayers.lPlayers)
                                if (player.sLastName == rank.sLastName && player.sName == rank.sName)
                                {
                                    player.bDisabled = false;
                                    bPlayersModified = true;
                                    break;
                                }
                            game.lGGAGameRankings.Add(rank);
                        }
                    break;
                }
            
            // Errors are shown in a message box and not rethrown; false tells the caller that a
            // file was not written. StreamWriter overwrites any existing file.
            try
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(GGA));
                using (TextWriter writer = new StreamWriter(sFilename))
                {
                    mySerializer.Serialize(writer, mcGGA);
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            // The GGA file is already written at this point, so a failure here returns false with
            // the GGA changes saved but the players file not updated.
            if (bPlayersModified)
                try
                {
                    XmlSerializer mySerializer = new XmlSerializer(typeof(Players));
                    using (TextWriter writer = new StreamWriter(msPlayersFilename))
                    {
                        mySerializer.Serialize(writer, mcPlayers);
                        writer.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
            return true;
        }

        /// <summary>
        /// Works like SaveGGA for the playoff game, but does not touch the players' enabled flags
        /// or the players file.
        /// </summary>
        private bool SavePlayoff()
        {
            string sPlayoffFilename = fMain.GetPlayoffFilename(msPath, mcPlayoff.iYear, mrtRankingType);
            foreach (GGAGame game in mcPlayoff.lPlayoffGames)
                if (game.sBranch == msBranch && game.sName == msGame)
                {
                    game.lGGAGameRankings.Clear();
                    foreach (ListViewItem item in lvResults.Items)
                        if (item.SubItems[0].Text != " ")
                        {
                            GGAGameRanking rank = new GGAGameRanking();
                            rank.sRanking = item.SubItems[0].Text;
                            rank.sLastName = item.SubItems[2].Text;
                            rank.sName = item.SubItems[3].Text;
                            game.lGGAGameRankings.Add(rank);
                        }
                    break;
                }
            
            try
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(Playoff));
                using (TextWriter writer = new StreamWriter(sPlayoffFilename))
                {
                    mySerializer.Serialize(writer, mcPlayoff);
                    writer.Close();
                }

                // Gives the GGA file the same last-write time as the playoff file just written, so
                // the two files carry the same timestamp.
                DateTime time = File.GetLastWriteTime(sPlayoffFilename);
                File.SetLastWriteTime(fMain.GetGGAFilename(msPath, mcPlayoff.iYear), time);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The bQuickResult setting picks which gesture opens the score dialog: a double click when
        /// it is off, a single click when it is on.
        /// </summary>
        private void lvResults_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (mcSettings.bQuickResult)
                return;
            SetResult();
            lvResults.Sort();
        }

        private void lvResults_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!mcSettings.bQuickResult)
                return;
            SetResult();
            lvResults.Sort();
        }

        /// <summary>
        /// Edits the selected item's ranking. Nothing happens without edit rights, for an ended
        /// GGA, or for a GGA in playoff status when this form is not in playoff mode.
        /// </summary>
        private void SetResult()
        {
            if (lvResults.SelectedItems.Count <= 0)
                return;

            if (!mbIsAdmin)
                return;

            if (mcGGA.sStatus == Properties.Resources.StatusEnded)
                return;

            if (mcGGA.sStatus == Properties.Resources.StatusPlayoff && !mbPlayoff)
                return;

            ListViewItem item = lvResults.SelectedItems[0];
            string sOldRanking = item.SubItems[0].Text;
            int iOldScore;
            // The current value is passed to fScore as 0 for no ranking, -1 for ToAssign, and
            // otherwise as the number.
            if (sOldRanking == " ")
                iOldScore = 0;
            else if (sOldRanking == Properties.Resources.ToAssign)
                iOldScore = -1;
            else
                iOldScore = Convert.ToInt16(sOldRanking);

            using fScore fForm = new fScore(item.SubItems[1].Text, Left + lvResults.Left + item.Bounds.X,
                Top + lvResults.Top + item.Bounds.Y + item.Bounds.Height, iOldScore, mhAssignedRankings);
            // The dialog opens just below the clicked item and receives the usage counts so it can
            // show which positions are already taken.
            if (fForm.ShowDialog(this) == DialogResult.OK)
            {
                item.SubItems[0].Text = fForm.GetRanking();
                // An unchanged value leaves the counts and mbModified as they are.
                if (sOldRanking == item.SubItems[0].Text)
                    return;
                mbModified = true;
                // The counts move from the old value to the new one; for example, changing an item
                // from 3 to 5 when two items held 3 lowers the count for 3 to 1 and adds one for
                // 5. A count of 1 is removed instead of being set to 0.
                if (sOldRanking != " " && sOldRanking != Properties.Resources.ToAssign)
                {
                    iOldScore = Convert.ToInt16(sOldRanking);
                    if (mhAssignedRankings.Contains(iOldScore))
                    {
                        if (Convert.ToDouble(mhAssignedRankings[iOldScore]) > 1)
                            mhAssignedRankings[iOldScore] = Convert.ToDouble(mhAssignedRankings[iOldScore]) - 1;
                        else
                            mhAssignedRankings.Remove(iOldScore);
                    }
                }
                if (item.SubItems[0].Text != " " && item.SubItems[0].Text != Properties.Resources.ToAssign)
                {
                    iOldScore = Convert.ToInt16(item.SubItems[0].Text);
                    if (mhAssignedRankings.Contains(iOldScore))
                        mhAssignedRankings[iOldScore] = Convert.ToInt16(mhAssignedRankings[iOldScore]) + 1;
                    else
                        mhAssignedRankings.Add(iOldScore, 1);
                }
                // Clearing a ranking moves the player back to Absentees; any other value, ToAssign
                // included, puts them in Attendees.
                item.Group = item.SubItems[0].Text == " " ? lvResults.Groups[1] : lvResults.Groups[0];
                lvResults.Sort();
            }
        }

        /// <summary>
        /// Finds the highest numeric ranking and compares it with the number of Attendees. For
        /// rankings 1, 2 and 5 among 3 attendees, 5 &gt; 3, so it asks; only Yes lets the save go
        /// ahead.
        /// </summary>
        private bool CheckResult()
        {
            int iScore;
            int iMaxScore = 0;
            foreach (ListViewItem item in lvResults.Items)
                if (item.SubItems[0].Text != " " && item.SubItems[0].Text != Properties.Resources.ToAssign)
                {
                    iScore = Convert.ToInt16(item.SubItems[0].Text);
                    if (iScore > iMaxScore)
                        iMaxScore = iScore;
                }
            if (iMaxScore > lvResults.Groups[0].Items.Count)
                if (MessageBox.Show(string.Format(Properties.Resources.MsgNotEnoughRankings, iMaxScore, lvResults.Groups[0].Items.Count),
                    Properties.Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                    return false;
            return true;
        }

        /// <summary>
        /// LoadData rebuilds the list from mcGGA or mcPlayoff, and pending edits exist only in the
        /// list items, so they are written out first.
        /// </summary>
        private void cbAllPlayers_CheckedChanged(object sender, System.EventArgs e)
        {
            if (mbModified)
            {
                if (mbPlayoff)
                    SavePlayoff();
                else
                    SaveGGA();
            }
            LoadData();
        }

        /// <summary>
        /// Upper-cases and trims both search terms and selects the first item whose name contains
        /// them. With only one term, only that field is compared; with both empty, nothing matches.
        /// </summary>
        private void bSearch_Click(object sender, System.EventArgs e)
        {
            using fSearchPlayer fForm = new fSearchPlayer(false);
            if (fForm.ShowDialog(this) == DialogResult.OK)
            {
                string sLastName = fForm.GetLastName().Trim().ToUpper();
                string sName = fForm.GetName().Trim().ToUpper();
                int iPosition = -1;
                ListViewItem item = null;
                for (int i = 0; i < lvResults.Items.Count && iPosition == -1; i++)
                {
                    item = lvResults.Items[i];
                    if (string.IsNullOrEmpty(sLastName))
                    {
                        if (!string.IsNullOrEmpty(sName) && item.SubItems[3].Text.ToUpper().Contains(sName))
                            iPosition = i;
                    }
                    else if (string.IsNullOrEmpty(sName))
                    {
                        if (item.SubItems[2].Text.ToUpper().Contains(sLastName))
                            iPosition = i;
                    }
                    else if (item.SubItems[2].Text.ToUpper().Contains(sLastName) && item.SubItems[3].Text.ToUpper().Contains(sName))
                        iPosition = i;
                }
                if (iPosition != -1)
                {
                    lvResults.Items[iPosition].Selected = true;
                    lvResults.EnsureVisible(iPosition);
                    // Focuses the list view so the selected item is shown as highlighted.
                    lvResults.Select();
                }
            }
        }

        /// <summary>
        /// Saves pending edits before opening the players manager; mcPlayers is passed by ref and
        /// the list is rebuilt only when the manager returns true.
        /// </summary>
        private void bPlayers_Click(object sender, System.EventArgs e)
        {
            if (mbModified)
            {
                if (mbPlayoff)
                    SavePlayoff();
                else
                    SaveGGA();
            }
            if (mcPlayersManager.OpenPlayers(this, ref mcPlayers, mcGGA, milImages, Width, Height))
                LoadData();
        }
        
        /// <summary>
        /// Cancels any resize of the last two columns (last name and name), so they stay hidden at
        /// width 0.
        /// </summary>
        private void lvResults_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            ListView lvSource = (ListView)sender;
            if (e.ColumnIndex == lvSource.Columns.Count - 1 || e.ColumnIndex == lvSource.Columns.Count - 2)
            {
                e.Cancel = true;
                e.NewWidth = 0;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container along with the form.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fResults));
            this.lvResults = new System.Windows.Forms.ListView();
            this.chPosition = new System.Windows.Forms.ColumnHeader();
            this.chPlayer = new System.Windows.Forms.ColumnHeader();
            this.chLastname = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.cbAllPlayers = new System.Windows.Forms.CheckBox();
            this.bSearch = new System.Windows.Forms.Button();
            this.bPlayers = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvResults
            // 
            this.lvResults.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvResults.BackColor = System.Drawing.Color.White;
            this.lvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPosition,
            this.chPlayer,
            this.chLastname,
            this.chName});
            this.lvResults.FullRowSelect = true;
            this.lvResults.GridLines = true;
            this.lvResults.Location = new System.Drawing.Point(3, 35);
            this.lvResults.MultiSelect = false;
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(688, 314);
            this.lvResults.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvResults.TabIndex = 1;
            this.lvResults.UseCompatibleStateImageBehavior = false;
            this.lvResults.View = System.Windows.Forms.View.Tile;
            this.lvResults.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvResults_ColumnWidthChanging);
            this.lvResults.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvResults_MouseClick);
            this.lvResults.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvResults_MouseDoubleClick);
            // 
            // chPosition
            // 
            this.chPosition.Text = "Posizione";
            this.chPosition.Width = 75;
            // 
            // chPlayer
            // 
            this.chPlayer.Text = "Giocatore";
            this.chPlayer.Width = 300;
            // 
            // chLastname
            // 
            this.chLastname.Text = "Cognome";
            this.chLastname.Width = 120;
            // 
            // chName
            // 
            this.chName.Text = "Nome";
            this.chName.Width = 120;
            // 
            // bOk
            // 
            this.bOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bOk.Location = new System.Drawing.Point(697, 12);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.TabIndex = 2;
            this.bOk.Text = "Ok";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bCancel.Location = new System.Drawing.Point(697, 41);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Annulla";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // cbAllPlayers
            // 
            this.cbAllPlayers.AutoSize = true;
            this.cbAllPlayers.Location = new System.Drawing.Point(3, 12);
            this.cbAllPlayers.Name = "cbAllPlayers";
            this.cbAllPlayers.Size = new System.Drawing.Size(156, 17);
            this.cbAllPlayers.TabIndex = 0;
            this.cbAllPlayers.Text = "Visualizza tutti i giocatori";
            this.cbAllPlayers.UseVisualStyleBackColor = true;
            this.cbAllPlayers.CheckedChanged += new System.EventHandler(this.cbAllPlayers_CheckedChanged);
            // 
            // bSearch
            // 
            this.bSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bSearch.Location = new System.Drawing.Point(697, 99);
            this.bSearch.Name = "bSearch";
            this.bSearch.Size = new System.Drawing.Size(75, 23);
            this.bSearch.TabIndex = 4;
            this.bSearch.Text = "Cerca";
            this.bSearch.UseVisualStyleBackColor = true;
            this.bSearch.Click += new System.EventHandler(this.bSearch_Click);
            // 
            // bPlayers
            // 
            this.bPlayers.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bPlayers.Location = new System.Drawing.Point(697, 326);
            this.bPlayers.Name = "bPlayers";
            this.bPlayers.Size = new System.Drawing.Size(75, 23);
            this.bPlayers.TabIndex = 5;
            this.bPlayers.TabStop = false;
            this.bPlayers.Text = "Giocatori";
            this.bPlayers.UseVisualStyleBackColor = true;
            this.bPlayers.Visible = false;
            this.bPlayers.Click += new System.EventHandler(this.bPlayers_Click);
            // 
            // fResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 361);
            this.Controls.Add(this.bPlayers);
            this.Controls.Add(this.bSearch);
            this.Controls.Add(this.cbAllPlayers);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.lvResults);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "fResults";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Risultati";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fResults_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

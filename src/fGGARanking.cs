/*
 * Builds a ranking window from the season's games. For the chosen ranking type it fills a
 * regular-season ListView, a playoff ListView or both, with one column per game, score columns, a
 * notes column and three hidden columns counting first, second and third places. The constructors
 * place the lists and call Init, which creates one row per player, fills per-game values, takes
 * totals from CalculateGGARanking and sorts the rows. On first activation LVActivated numbers the
 * sorted rows, explains ties, marks playoff places and the title holders, reading the column
 * fields that Init wrote through ref.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Galviren
{
    public partial class fGGARanking : Form
    {
        /// <summary>
        /// Init overwrites this with its rtRankingType argument, so any code that reads it,
        /// including the title switch of the playoff-only constructor, must run after Init.
        /// </summary>
        private RankingType mrtRankingType = RankingType.GGA;

        /// <summary>
        /// Set by the first Activated event so numbering, notes and colours are applied once; a
        /// second pass would append the tie notes again.
        /// </summary>
        private bool mbActivated;
        /// <summary>
        /// Each Init call creates a new sorter and stores it here, so the field holds the last
        /// list's sorter while each ListView keeps its own.
        /// </summary>
        private ListViewColumnSorter lvSorter;
        private Settings mcSettings;
        private Players mcPlayers;
        private GGA mcGGA;
        private Playoff mcPlayoff;
        /// <summary>
        /// Games feeding the two lists; each becomes a column only if it passes the branch filter
        /// in Init.
        /// </summary>
        private List<GGAGame> mlGGAGames;
        private List<GGAGame> mlPlayoffGames;
        private ImageList milImages;
        /// <summary>
        /// Index of the last per-game column in the regular-season list; the other miGGA fields are
        /// offsets added to it. With three games and the GGA ranking, games sit in columns 3-5, so
        /// this is 5, score is 6, total 7, notes 8 and the hidden counts 9-11.
        /// </summary>
        private int miGGALastColumn;
        private int miGGAGGAColumn = 1;
        private int miGGATotalColumn = 2;
        private int miGGANotesColumn = 3;
        private int miGGAFirstColumn = 4;
        private int miGGASecondColumn = 5;
        private int miGGAThirdColumn = 6;
        /// <summary>
        /// Same layout for the playoff list, where column 3 holds the regular-season result so
        /// games start at 4; with a single score column Init sets the total offset to 1, equal to
        /// the score offset.
        /// </summary>
        private int miPlayoffLastColumn;
        private int miPlayoffGGAColumn = 1;
        private int miPlayoffTotalColumn = 2;
        private int miPlayoffNotesColumn = 3;
        private int miPlayoffFirstColumn = 4;
        private int miPlayoffSecondColumn = 5;
        private int miPlayoffThirdColumn = 6;
        /// <summary>
        /// Playoff places of the chosen branch; the first constructor shows the playoff list only
        /// when this is above one.
        /// </summary>
        private int miPlayoffPlayers;

        /// <summary>
        /// Regular-season view for rtRankingType; the playoff list appears above it only with more
        /// than one playoff place and a season status other than the to-play status.
        /// </summary>
        public fGGARanking(ImageList ilImages,
                    Settings cSettings, Players cPlayers, GGA cGGA, Playoff cPlayoff,
                    RankingType rtRankingType, int iWidth, int iHeight)
        {
            mcGGA = cGGA;
            mcPlayoff = cPlayoff;
            mlGGAGames = mcGGA.lGGAGames;

            // Controls must exist before the code below moves, hides or fills them.
            InitializeComponent();

            // Season label: the start year is the year before iYear unless iStartYear is set; both
            // are zero-padded to four digits and joined by a dash.
            var sStartYear = (mcGGA.iYear - 1).ToString("0000");
            if (mcGGA.iStartYear != 0)
            {
                sStartYear = mcGGA.iStartYear.ToString("0000");
            }
            var sYear = sStartYear + "-" + mcGGA.iYear.ToString("0000");

            switch (rtRankingType)
            {
                case RankingType.GGA:

                    // The overall title depends on whether the season status is ended; the branch
                    // cases ask IsBranchEnded for their branch instead.
                    this.Text = Ranking.GetRanking(mcGGA.sStatus == Galviren.Properties.Resources.StatusEnded) + " " + Galviren.Properties.Resources.GGA + " " + sYear;

                    miPlayoffPlayers = mcGGA.iStatusPlayoffPlayers;

                    break;

                case RankingType.KingOfHearts:
                    this.Text = Ranking.GetRanking(mcGGA.IsBranchEnded(rtRankingType)) + " " + Galviren.Properties.Resources.KingOfHearts + " " + sYear;

                    miPlayoffPlayers = mcGGA.iKingOfHeartsPlayoffPlayers;

                    break;

                case RankingType.KingOfDiamonds:
                    this.Text = Ranking.GetRanking(mcGGA.IsBranchEnded(rtRankingType)) + " " + Galviren.Properties.Resources.KingOfDiamonds + " " + sYear;

                    miPlayoffPlayers = mcGGA.iKingOfDiamondsPlayoffPlayers;

                    break;
                case RankingType.KingOfClubs:

                    this.Text = Ranking.GetRanking(mcGGA.IsBranchEnded(rtRankingType)) + " " + Galviren.Properties.Resources.KingOfClubs + " " + sYear;

                    miPlayoffPlayers = mcGGA.iKingOfClubsPlayoffPlayers;

                    break;

                case RankingType.KingOfSpades:
                    this.Text = Ranking.GetRanking(mcGGA.IsBranchEnded(rtRankingType)) + " " + Galviren.Properties.Resources.KingOfSpades + " " + sYear;

                    miPlayoffPlayers = mcGGA.iKingOfSpadesPlayoffPlayers;

                    break;
            }

            // Each playoff place takes 21 pixels: with 4 places the playoff list grows by 84, and
            // the regular-season label and list move down 84 while the list shrinks by 84, keeping
            // its bottom edge.
            if (miPlayoffPlayers > 1 && mcGGA.sStatus != Galviren.Properties.Resources.StatusToPlay)
            {
                lvStatusPlayoff.Height = lvStatusPlayoff.Height + (miPlayoffPlayers * 21);

                lGGARanking.Top = lGGARanking.Top + (miPlayoffPlayers * 21);
                lvGGARanking.Top = lvGGARanking.Top + (miPlayoffPlayers * 21);
                lvGGARanking.Height = lvGGARanking.Height - (miPlayoffPlayers * 21);

                // Offsets are reset before each Init because Init writes them back through ref
                // and, for lists with one score column, lowers them by one.
                miGGALastColumn = 0;

                miGGAGGAColumn = 1;
                miGGATotalColumn = 2;
                miGGANotesColumn = 3;
                miGGAFirstColumn = 4;
                miGGASecondColumn = 5;
                miGGAThirdColumn = 6;

                Init(lvGGARanking, ilImages, cSettings, cPlayers, mlGGAGames, rtRankingType, iWidth, iHeight, ref miGGALastColumn, ref miGGAGGAColumn, ref miGGATotalColumn, ref miGGANotesColumn, ref miGGAFirstColumn, ref miGGASecondColumn, ref miGGAThirdColumn);

                mcPlayoff = cPlayoff;
                mlPlayoffGames = mcPlayoff.lPlayoffGames;

                miPlayoffLastColumn = 0;

                miPlayoffGGAColumn = 1;
                miPlayoffTotalColumn = 2;
                miPlayoffNotesColumn = 3;
                miPlayoffFirstColumn = 4;
                miPlayoffSecondColumn = 5;
                miPlayoffThirdColumn = 6;

                // Built with bPlayoff set, which adds the regular-season column and reads points
                // from the playoff score tables.
                Init(lvStatusPlayoff, ilImages, cSettings, cPlayers, mlPlayoffGames, rtRankingType, iWidth, iHeight, ref miPlayoffLastColumn, ref miPlayoffGGAColumn, ref miPlayoffTotalColumn, ref miPlayoffNotesColumn, ref miPlayoffFirstColumn, ref miPlayoffSecondColumn, ref miPlayoffThirdColumn, true);
            }
            else
            { // solo regular season
                // Without a playoff section the list moves from top 99 to 3 and grows by the same
                // 96 pixels, taking the space of the hidden label and playoff list.
                lvGGARanking.Top = lvGGARanking.Top - 96;
                lvGGARanking.Height = lvGGARanking.Height + 96;

                lPlayoffRanking.Visible = false;
                lGGARanking.Visible = false;
                lvStatusPlayoff.Visible = false;

                miGGALastColumn = 0;

                miGGAGGAColumn = 1;
                miGGATotalColumn = 2;
                miGGANotesColumn = 3;
                miGGAFirstColumn = 4;
                miGGASecondColumn = 5;
                miGGAThirdColumn = 6;

                Init(lvGGARanking, ilImages, cSettings, cPlayers, mlGGAGames, rtRankingType, iWidth, iHeight, ref miGGALastColumn, ref miGGAGGAColumn, ref miGGATotalColumn, ref miGGANotesColumn, ref miGGAFirstColumn, ref miGGASecondColumn, ref miGGAThirdColumn);
            }
        }

        /// <summary>
        /// Playoff-only view: the bPlayoff argument is not read and only selects this overload; the
        /// playoff list fills the form and the regular-season controls are hidden.
        /// </summary>
        public fGGARanking(ImageList ilImages,
            Settings cSettings, Players cPlayers, GGA cGGA, Playoff cPlayoff,
            RankingType rtRankingType, int iWidth, int iHeight, bool bPlayoff)
        {
            mcGGA = cGGA;

            mcPlayoff = cPlayoff;
            mlPlayoffGames = mcPlayoff.lPlayoffGames;

            InitializeComponent();

            var sStartYear = (mcGGA.iYear - 1).ToString("0000");
            if (mcGGA.iStartYear != 0)
            {
                sStartYear = mcGGA.iStartYear.ToString("0000");
            }
            var sYear = sStartYear + "-" + mcGGA.iYear.ToString("0000");

            // Adding Bottom to the anchor lets the enlarged list stretch with the form; top 19 -
            // 16 gives 3 and height 60 + 373 gives 433.
            lvStatusPlayoff.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                            | System.Windows.Forms.AnchorStyles.Left
                                            | System.Windows.Forms.AnchorStyles.Right;
            lvStatusPlayoff.Top = lvStatusPlayoff.Top - 16;
            lvStatusPlayoff.Height = lvStatusPlayoff.Height + 373;

            lPlayoffRanking.Visible = false;
            lGGARanking.Visible = false;
            lvGGARanking.Visible = false;

            miPlayoffLastColumn = 0;

            miPlayoffGGAColumn = 1;
            miPlayoffTotalColumn = 2;
            miPlayoffNotesColumn = 3;
            miPlayoffFirstColumn = 4;
            miPlayoffSecondColumn = 5;
            miPlayoffThirdColumn = 6;

            Init(lvStatusPlayoff, ilImages, cSettings, cPlayers, mlPlayoffGames, rtRankingType, iWidth, iHeight, ref miPlayoffLastColumn, ref miPlayoffGGAColumn, ref miPlayoffTotalColumn, ref miPlayoffNotesColumn, ref miPlayoffFirstColumn, ref miPlayoffSecondColumn, ref miPlayoffThirdColumn, true);

            // Reads mrtRankingType, which Init has just set from rtRankingType; before Init it
            // would still hold the GGA default.
            switch (mrtRankingType)
            {
                case RankingType.GGA:

                    this.Text = Galviren.Properties.Resources.RankingPlayoffOf + " " + Galviren.Properties.Resources.GGA + " " + sYear;
                    break;

                case RankingType.KingOfHearts:
                    this.Text = Galviren.Properties.Resources.RankingPlayoffOf + " " + Galviren.Properties.Resources.KingOfHearts + " " + sYear;

                    break;

                case RankingType.KingOfDiamonds:
                    this.Text = Galviren.Properties.Resources.RankingPlayoffOf + " " + Galviren.Properties.Resources.KingOfDiamonds + " " + sYear;

                    break;
                case RankingType.KingOfClubs:

                    this.Text = Galviren.Properties.Resources.RankingPlayoffOf + " " + Galviren.Properties.Resources.KingOfClubs + " " + sYear;

                    break;

                case RankingType.KingOfSpades:
                    this.Text = Galviren.Properties.Resources.RankingPlayoffOf + " " + Galviren.Properties.Resources.KingOfSpades + " " + sYear;

                    break;
            }
        }

        /// <summary>
        /// Fills one ListView: sizes the form, adds game columns and player rows, appends score,
        /// notes and hidden place-count columns, fills totals and sorts. On return iLastColumn is
        /// the last game column and the other ref values are offsets from it.
        /// </summary>
        public void Init(ListView lv, ImageList ilImages,
            Settings cSettings, Players cPlayers, List<GGAGame> lGames,
            RankingType rtRankingType, int iWidth, int iHeight,
            ref int iLastColumn, ref int iGGAColumn, ref int iTotalColumn, ref int iNotesColumn, ref int iFirstColumn, ref int iSecondColumn, ref int iThirdColumn,
            bool bPlayoff = false)
        {
            // The form takes the caller's size minus a border from fMain.GetBorder, or a fixed
            // GetBorder size when the given size is not above the threshold.
            if (iWidth > fMain.GetBorder(6))
            {
                this.Width = iWidth - fMain.GetBorder(3);
            }
            else
            {
                this.Width = fMain.GetBorder(2);
            }

            if (iHeight > fMain.GetBorder(3))
            {
                this.Height = iHeight - fMain.GetBorder(2);
            }
            else
            {
                this.Height = fMain.GetBorder(1);
            }

            // Kept for GetScore, GetPoints and SearchMale, which run during this method.
            mcSettings = cSettings;
            mcPlayers = cPlayers;

            mrtRankingType = rtRankingType;

            // The row images 5, 6, 7 and 14-16 set later are indexes into this list.
            lv.SmallImageList = ilImages;
            lv.LargeImageList = ilImages;
            milImages = ilImages;

            ColumnHeader chHeaderColumn;
            ListViewItem lviItem;
            ListViewItem.ListViewSubItem lsiSubItem;

            // Posizione classifica
            lv.Columns[0].TextAlign = HorizontalAlignment.Center;

            // Playoff lists get column 3 for the regular-season result, filled later from
            // CalculateGGARanking.
            if (bPlayoff)
            {
                chHeaderColumn = new ColumnHeader();
                chHeaderColumn.Text = Galviren.Properties.Resources.RegularSeason;
                chHeaderColumn.TextAlign = HorizontalAlignment.Center;
                lv.Columns.Add(chHeaderColumn);
            }

            RankingType rtGameRankingType;
            foreach (var cGame in lGames)
            {
                chHeaderColumn = new ColumnHeader();
                chHeaderColumn.Text = cGame.sName;

                // A branch ranking keeps only games of its own branch, so the hearts ranking skips
                // a game of any other branch; the overall GGA ranking keeps every game.
                if (!(mrtRankingType == RankingType.KingOfHearts && cGame.sBranch != Galviren.Properties.Resources.KoH
                    || mrtRankingType == RankingType.KingOfDiamonds && cGame.sBranch != Galviren.Properties.Resources.KoD
                    || mrtRankingType == RankingType.KingOfClubs && cGame.sBranch != Galviren.Properties.Resources.KoC
                    || mrtRankingType == RankingType.KingOfSpades && cGame.sBranch != Galviren.Properties.Resources.KoS)
                )
                {
                    // Picks the points table for this game from its branch; a game with no
                    // matching branch uses the GGA table.
                    rtGameRankingType = RankingType.GGA;
                    if (cGame.sBranch == Galviren.Properties.Resources.KoH)
                    {
                        rtGameRankingType = RankingType.KingOfHearts;
                    }
                    else if (cGame.sBranch == Galviren.Properties.Resources.KoD)
                    {
                        rtGameRankingType = RankingType.KingOfDiamonds;
                    }
                    else if (cGame.sBranch == Galviren.Properties.Resources.KoC)
                    {
                        rtGameRankingType = RankingType.KingOfClubs;
                    }
                    else if (cGame.sBranch == Galviren.Properties.Resources.KoS)
                    {
                        rtGameRankingType = RankingType.KingOfSpades;
                    }

                    chHeaderColumn.Tag = cGame.sBranch;
                    chHeaderColumn.TextAlign = HorizontalAlignment.Center;
                    lv.Columns.Add(chHeaderColumn);

                    foreach (var cGameRanking in cGame.lGGAGameRankings)
                    {
                        // A player already listed, matched by last name and name, reuses the row,
                        // so a player of several games has one row with a cell under each game.
                        lviItem = AddListViewItem(lv, cGameRanking.sLastName, cGameRanking.sName);

                        // Pads the row so its value lands under the column just added: for a new
                        // row (3 subitems) when the second game column is index 4, one empty cell
                        // goes at 3 and the value at 4.
                        for (int i = lviItem.SubItems.Count; i < lv.Columns.Count - 1; i++)
                        {
                            lviItem.SubItems.Add(string.Empty);
                        }

                        lviItem.UseItemStyleForSubItems = false;

                        // Shows the game points when settings ask for scores, otherwise the raw
                        // position text; text equal to the to-assign marker is drawn in red.
                        lsiSubItem = lviItem.SubItems.Add(mcSettings.bGGAShowScore ? string.Format("{0,3:##.##}", GetScore(cGame.lGGAGameRankings, rtGameRankingType, cGameRanking.sRanking, bPlayoff)) : cGameRanking.sRanking);
                        if (lsiSubItem.Text == Galviren.Properties.Resources.ToAssign)
                        {
                            lsiSubItem.ForeColor = Color.Red;
                        }
                    }
                }
            }

            // Punteggi
            iLastColumn = lv.Columns.Count - 1;

            // iLastColumn was fixed before any score column, so it is the last game column, or 3
            // in a playoff list with no games. Only the overall regular-season list gets two score
            // columns, GGA points and total; every other list gets one.
            if (mrtRankingType == RankingType.GGA && !bPlayoff)
            {
                chHeaderColumn = new ColumnHeader();
                chHeaderColumn.Text = Galviren.Properties.Resources.GGAShort;
                chHeaderColumn.TextAlign = HorizontalAlignment.Center;
                lv.Columns.Add(chHeaderColumn);

                chHeaderColumn = new ColumnHeader();
                chHeaderColumn.Text = Galviren.Properties.Resources.TotalScore;
                chHeaderColumn.TextAlign = HorizontalAlignment.Center;
                lv.Columns.Add(chHeaderColumn);
            }
            else
            {
                chHeaderColumn = new ColumnHeader();
                chHeaderColumn.Text = Galviren.Properties.Resources.Score;
                chHeaderColumn.TextAlign = HorizontalAlignment.Center;
                lv.Columns.Add(chHeaderColumn);
            }

            //colonna Note
            chHeaderColumn = new ColumnHeader();
            // Filled by LVActivated with tie, withdrawal, playoff and title notes.
            chHeaderColumn.Text = Galviren.Properties.Resources.Notes;
            chHeaderColumn.Width = 200;
            lv.Columns.Add(chHeaderColumn);

            // Colonne colori finali
            chHeaderColumn = new ColumnHeader();
            // The three place-count columns stay at width 0: lv_ColumnWidthChanging blocks
            // resizing and the autosize loops skip the last three columns.
            chHeaderColumn.Text = Galviren.Properties.Resources.Wins;
            chHeaderColumn.Width = 0;
            chHeaderColumn.TextAlign = HorizontalAlignment.Center;
            lv.Columns.Add(chHeaderColumn);

            chHeaderColumn = new ColumnHeader();
            chHeaderColumn.Text = Galviren.Properties.Resources.SecondPlaces;
            chHeaderColumn.Width = 0;
            chHeaderColumn.TextAlign = HorizontalAlignment.Center;
            lv.Columns.Add(chHeaderColumn);

            chHeaderColumn = new ColumnHeader();
            chHeaderColumn.Text = Galviren.Properties.Resources.ThirdPlaces;
            chHeaderColumn.Width = 0;
            chHeaderColumn.TextAlign = HorizontalAlignment.Center;
            lv.Columns.Add(chHeaderColumn);

            foreach (ListViewItem lvi in lv.Items)
            {
                // Rows missing later games are padded up to iLastColumn so score cells start at
                // iLastColumn + 1 on every row.
                for (int i = lvi.SubItems.Count; i <= iLastColumn; i++)
                {
                    lvi.SubItems.Add(string.Empty);
                }

                lvi.UseItemStyleForSubItems = false;

                // GGA, GdC, GdQ e Punteggio finale
                if (mrtRankingType == RankingType.GGA && !bPlayoff)
                {
                    lsiSubItem = lvi.SubItems.Add("0");
                    lsiSubItem.ForeColor = Color.Navy;
                }
                else
                {
                    // With one score column the offsets shift down: score and total both become 1,
                    // notes 2, counts 3-5. This runs only if the list has rows.
                    iTotalColumn = 1;
                    iNotesColumn = 2;
                    iFirstColumn = 3;
                    iSecondColumn = 4;
                    iThirdColumn = 5;
                }

                // Total (or only) score, then an empty notes cell and three zero counts; this
                // order must match the offsets.
                lsiSubItem = lvi.SubItems.Add("0");
                lsiSubItem.ForeColor = Color.Navy;

                lvi.SubItems.Add(string.Empty);

                lsiSubItem = lvi.SubItems.Add("0");
                lsiSubItem = lvi.SubItems.Add("0");
                lsiSubItem = lvi.SubItems.Add("0");
            }

            CalculateGGARanking cGGACalculateRanking = null;
            if (bPlayoff)
            {
                // The playoff calculator also receives the Playoff object; the regular-season one
                // works from the GGA data.
                cGGACalculateRanking = new CalculateGGARanking(mcSettings, mcPlayers, mcGGA, mcPlayoff, mrtRankingType);
            }
            else
            {
                cGGACalculateRanking = new CalculateGGARanking(mcSettings, mcPlayers, mcGGA, mrtRankingType);
            }


            for (int i = 0; i < lv.Items.Count; i++)
            {
                if (bPlayoff)
                {
                    // Column 3 shows the regular-season score or, when scores are hidden, the
                    // regular-season position as two digits, looked up by last name and name.
                    lv.Items[i].SubItems[3].Text = mcSettings.bGGAShowScore ? string.Format("{0,3:##.##}", cGGACalculateRanking.GetPlayoffRegularSeasonScores(lv.Items[i].SubItems[1].Text, lv.Items[i].SubItems[2].Text)) : cGGACalculateRanking.GetPlayoffRegularSeasonRanking(lv.Items[i].SubItems[1].Text, lv.Items[i].SubItems[2].Text).ToString("00");
                }

                // GetScores returns a three-item tuple; which item is shown depends on ranking
                // type and list.
                var t = cGGACalculateRanking.GetScores(lv.Items[i].SubItems[1].Text, lv.Items[i].SubItems[2].Text);

                if (mrtRankingType == RankingType.GGA)
                {
                    // Item2 goes to the score column and Item1 to the total; in a GGA playoff list
                    // both offsets are 1, so Item1 overwrites Item2 in the same cell.
                    lv.Items[i].SubItems[iLastColumn + iGGAColumn].Text = string.Format("{0,3:##.##}", t.Item2);
                    lv.Items[i].SubItems[iLastColumn + iTotalColumn].Text = string.Format("{0,3:##.##}", t.Item1);
                }
                else
                {
                    // Branch lists show Item1 in the playoff list and Item3 in the regular-season
                    // list.
                    if (bPlayoff)
                    {
                        lv.Items[i].SubItems[iLastColumn + iGGAColumn].Text = string.Format("{0,3:##.##}", t.Item1);
                    }
                    else
                    {
                        lv.Items[i].SubItems[iLastColumn + iGGAColumn].Text = string.Format("{0,3:##.##}", t.Item3);
                    }
                }

                // The place counts feed both the tie check in LVActivated and the sort below.
                lv.Items[i].SubItems[iLastColumn + iFirstColumn].Text = cGGACalculateRanking.GetRankingFirstPosition(lv.Items[i].SubItems[1].Text, lv.Items[i].SubItems[2].Text).ToString("0");
                lv.Items[i].SubItems[iLastColumn + iSecondColumn].Text = cGGACalculateRanking.GetRankingSecondPosition(lv.Items[i].SubItems[1].Text, lv.Items[i].SubItems[2].Text).ToString("0");
                lv.Items[i].SubItems[iLastColumn + iThirdColumn].Text = cGGACalculateRanking.GetRankingThirdPosition(lv.Items[i].SubItems[1].Text, lv.Items[i].SubItems[2].Text).ToString("0");
            }

            // Width -2 sizes each visible column to fit its header and content; the three hidden
            // columns keep width 0.
            for (int i = 0; i < lv.Columns.Count - 3; i++)
            {
                lv.Columns[i].Width = -2;
            }

            lvSorter = new ListViewColumnSorter();

            lv.ListViewItemSorter = lvSorter;

            // Columns are handed to the sorter as keys one onward: score, total (GGA only), wins,
            // second places, third places, then last name and name, all descending.
            if (mrtRankingType == RankingType.GGA)
            {
                lvSorter.SortColumn1 = iLastColumn + iGGAColumn;
                lvSorter.SortColumn2 = iLastColumn + iTotalColumn;
                lvSorter.SortColumn3 = iLastColumn + iFirstColumn;
                lvSorter.SortColumn4 = iLastColumn + iSecondColumn;
                lvSorter.SortColumn5 = iLastColumn + iThirdColumn;
                lvSorter.SortColumn6 = 1;
                lvSorter.SortColumn7 = 2;

                lvSorter.Order1 = SortOrder.Descending;
                lvSorter.Order2 = SortOrder.Descending;
                lvSorter.Order3 = SortOrder.Descending;
                lvSorter.Order4 = SortOrder.Descending;
                lvSorter.Order5 = SortOrder.Descending;
                lvSorter.Order6 = SortOrder.Descending;
                lvSorter.Order7 = SortOrder.Descending;
            }
            else
            {
                lvSorter.SortColumn1 = iLastColumn + iGGAColumn;
                lvSorter.SortColumn2 = iLastColumn + iFirstColumn;
                lvSorter.SortColumn3 = iLastColumn + iSecondColumn;
                lvSorter.SortColumn4 = iLastColumn + iThirdColumn;
                lvSorter.SortColumn5 = 1;
                lvSorter.SortColumn6 = 2;

                lvSorter.Order1 = SortOrder.Descending;
                lvSorter.Order2 = SortOrder.Descending;
                lvSorter.Order3 = SortOrder.Descending;
                lvSorter.Order4 = SortOrder.Descending;
                lvSorter.Order5 = SortOrder.Descending;
                lvSorter.Order6 = SortOrder.Descending;
            }

            // Gives LVActivated the final row order it numbers and marks.
            lv.Sort();
        }

        /// <summary>
        /// Returns the row for this name pair or appends one; a new row's position cell starts as a
        /// red 0, renumbered on activation. Tag keeps the gender flag and the image is 6 for men, 7
        /// otherwise.
        /// </summary>
        private ListViewItem AddListViewItem(ListView lv, string sLastName, string sName)
        {
            foreach (ListViewItem lvi in lv.Items)
            {
                if (lvi.SubItems[1].Text == sLastName && lvi.SubItems[2].Text == sName)
                {
                    return lvi;
                }
            }

            ListViewItem lviListViewItem = lv.Items.Add("0");
            lviListViewItem.UseItemStyleForSubItems = false;
            lviListViewItem.SubItems[0].ForeColor = Color.Red;

            lviListViewItem.SubItems.Add(sLastName);
            lviListViewItem.SubItems.Add(sName);

            var bMale = SearchMale(sLastName, sName);
            lviListViewItem.Tag = bMale;
            lviListViewItem.ImageIndex = bMale ? 6 : 7;

            return lviListViewItem;
        }

        /// <summary>
        /// Finds the gender by exact last name and name; a name not in the player list counts as
        /// male.
        /// </summary>
        private bool SearchMale(string sLastName, string sName)
        {
            foreach (var player in mcPlayers.lPlayers)
            {
                if (player.sLastName == sLastName && player.sName == sName)
                {
                    return player.bMan;
                }
            }

            return true;
        }

        /// <summary>
        /// Joins last name and name with one space.
        /// </summary>
        private string GetName(string sLastName, string sName)
        {
            return sLastName + " " + sName;
        }

        /// <summary>
        /// Playoff places of the current branch; the GGA ranking and any other value use the
        /// overall status count.
        /// </summary>
        private int GetPlayoff()
        {
            switch (mrtRankingType)
            {
                case RankingType.KingOfHearts:

                    return mcGGA.iKingOfHeartsPlayoffPlayers;

                case RankingType.KingOfDiamonds:

                    return mcGGA.iKingOfDiamondsPlayoffPlayers;

                case RankingType.KingOfClubs:

                    return mcGGA.iKingOfClubsPlayoffPlayers;

                case RankingType.KingOfSpades:

                    return mcGGA.iKingOfSpadesPlayoffPlayers;
            }

            return mcGGA.iStatusPlayoffPlayers;
        }

        /// <summary>
        /// Title text for the top man or woman of the current branch; the default case covers the
        /// overall ranking.
        /// </summary>
        private string GetType(bool bMale = true)
        {
            switch (mrtRankingType)
            {
                case RankingType.KingOfHearts:

                    if (bMale)
                    {
                        return Galviren.Properties.Resources.KingOfHearts;
                    }
                    else
                    {
                        return Galviren.Properties.Resources.QueenOfHearts;
                    }

                case RankingType.KingOfDiamonds:

                    if (bMale)
                    {
                        return Galviren.Properties.Resources.KingOfDiamonds;
                    }
                    else
                    {
                        return Galviren.Properties.Resources.QueenOfDiamonds;
                    }

                case RankingType.KingOfClubs:

                    if (bMale)
                    {
                        return Galviren.Properties.Resources.KingOfClubs;
                    }
                    else
                    {
                        return Galviren.Properties.Resources.QueenOfClubs;
                    }

                case RankingType.KingOfSpades:

                    if (bMale)
                    {
                        return Galviren.Properties.Resources.KingOfSpades;
                    }
                    else
                    {
                        return Galviren.Properties.Resources.QueenOfSpades;
                    }
                default:

                    if (bMale)
                    {
                        return Galviren.Properties.Resources.GGA;
                    }
                    else
                    {
                        return Galviren.Properties.Resources.GGAFemale;
                    }
            }
        }

        /// <summary>
        /// The first activation numbers and marks both lists, a hidden one included; later
        /// activations return at once.
        /// </summary>
        private void fGGARanking_Activated(object sender, EventArgs e)
        {
            if (mbActivated == true)
            {
                return;
            }

            mbActivated = true;

            LVActivated(lvGGARanking, miGGALastColumn, miGGAGGAColumn, miGGATotalColumn, miGGANotesColumn, miGGAFirstColumn, miGGASecondColumn, miGGAThirdColumn);
            LVActivated(lvStatusPlayoff, miPlayoffLastColumn, miPlayoffGGAColumn, miPlayoffTotalColumn, miPlayoffNotesColumn, miPlayoffFirstColumn, miPlayoffSecondColumn, miPlayoffThirdColumn, true);
        }

        /// <summary>
        /// Works on the sorted rows of one list: numbers them, explains ties, marks playoff places
        /// and titles. Layout and drawing are suspended until the end.
        /// </summary>
        private void LVActivated(ListView lv, int iLastColumn, int iGGAColumn, int iTotalColumn, int iNotesColumn, int iFirstColumn, int iSecondColumn, int iThirdColumn, bool bPlayoff = false)
        {
            lv.SuspendLayout();
            lv.BeginUpdate();

            int iPlayoffMaleCount = 0;
            int iPlayoffFemaleCount = 0;
            // The playoff list itself gets no qualifier marking, since its cutoff is 0.
            int iPlayoffPlayers = bPlayoff == false ? GetPlayoff() : 0;

            string sPosition = string.Empty, sGGA = string.Empty, sTotal = string.Empty, sFirst = string.Empty, sSecond = string.Empty, sThird = string.Empty;

            for (int i = 0; i < lv.Items.Count; i++)
            {
                // Each row first takes its place in order, 01, 02 and so on; a full tie then
                // replaces it with the previous row's shown position.
                lv.Items[i].SubItems[0].Text = (i + 1).ToString("00");

                // Compares with the previous row, whose values are saved at the end of each pass;
                // the first row compares with empty strings. Only rows equal in score and total go
                // on to wins, seconds and thirds.
                if (lv.Items[i].SubItems[iLastColumn + iGGAColumn].Text == sGGA && lv.Items[i].SubItems[iLastColumn + iTotalColumn].Text == sTotal)
                {
                    // Each deeper check runs only when the previous counts match, so a row gets at
                    // most one of the three reason notes.
                    if (lv.Items[i].SubItems[iLastColumn + iFirstColumn].Text == sFirst)
                    {
                        if (lv.Items[i].SubItems[iLastColumn + iSecondColumn].Text == sSecond)
                        {
                            if (lv.Items[i].SubItems[iLastColumn + iThirdColumn].Text == sThird)
                            {
                                // Sono ex aequo
                                lv.Items[i].SubItems[0].Text = sPosition;
                            }
                            else
                            {
                                // Minore Classifica terza posizione
                                if (string.IsNullOrEmpty(lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text))
                                {
                                    lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text = Galviren.Properties.Resources.MinorThirdPlace;
                                }
                                else
                                {
                                    lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text += " " + Galviren.Properties.Resources.MinorThirdPlace;
                                }
                            }
                        }
                        else
                        {
                            // Minore Classifica seconda posizione
                            if (string.IsNullOrEmpty(lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text))
                            {
                                lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text = Galviren.Properties.Resources.MinorSecondPlace;
                            }
                            else
                            {
                                lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text += " " + Galviren.Properties.Resources.MinorSecondPlace;
                            }
                        }
                    }
                    else
                    {
                        // Minore Classifica prima posizione
                        if (string.IsNullOrEmpty(lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text))
                        {
                            lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text = Galviren.Properties.Resources.MinorFirstPlace;
                        }
                        else
                        {
                            lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text += " " + Galviren.Properties.Resources.MinorFirstPlace;
                        }
                    }
                }

                // Within the playoff cutoff a withdrawn player is noted and the cutoff moves down
                // one row: with 4 places and one withdrawal among them, the fifth row also
                // qualifies.
                if (i < iPlayoffPlayers)
                {
                    if (IsWithdrawal(lv.Items[i], mcPlayoff == null ? null : mcPlayoff.lWithdrawalPlayers))
                    {
                        // Scrive una nota
                        lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text = Galviren.Properties.Resources.WithdrawalPlayoff + lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text;

                        iPlayoffPlayers += 1;
                    }
                    else
                    {
                        // Qualifiers are coloured orange only when the branch has more than one
                        // place, and their note is replaced by the playoff note, dropping any tie
                        // note.
                        for (int j = 0; j < lv.Items[i].SubItems.Count; j++)
                        {
                            if (GetPlayoff() > 1)
                            {
                                lv.Items[i].SubItems[j].BackColor = Color.FromArgb(243, 156, 18);
                            }
                        }

                        lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text = Galviren.Properties.Resources.ToPlayoff;

                        // Tag holds the flag from SearchMale, so qualifiers are counted by gender.
                        if (Convert.ToBoolean(lv.Items[i].Tag))
                        {
                            iPlayoffMaleCount += 1;
                        }
                        else
                        {
                            iPlayoffFemaleCount += 1;
                        }
                    }
                }

                // sPosition keeps the position actually shown, so a chain of ties shares the first
                // number: three fully tied rows after row 3 all show 04.
                sPosition = lv.Items[i].SubItems[0].Text;
                sGGA = lv.Items[i].SubItems[iLastColumn + iGGAColumn].Text;
                sTotal = lv.Items[i].SubItems[iLastColumn + iTotalColumn].Text;
                sFirst = lv.Items[i].SubItems[iLastColumn + iFirstColumn].Text;
                sSecond = lv.Items[i].SubItems[iLastColumn + iSecondColumn].Text;
                sThird = lv.Items[i].SubItems[iLastColumn + iThirdColumn].Text;
            }


            // The first three rows get images 14, 15 and 16 whatever their tie status.
            if (lv.Items.Count > 0)
            {
                lv.Items[0].ImageIndex = 14;
            }

            if (lv.Items.Count > 1)
            {
                lv.Items[1].ImageIndex = 15;
            }

            if (lv.Items.Count > 2)
            {
                lv.Items[2].ImageIndex = 16;
            }

            // With two or more qualified men and two or more women no title is marked and the
            // method ends here.
            if (iPlayoffMaleCount > 1 && iPlayoffFemaleCount > 1)
            {
                lv.EndUpdate();
                lv.ResumeLayout();
                return;
            }

            // A gender with no qualifier is set to 1 so its best-placed row still gets the title;
            // a gender with two or more keeps its count and is never matched below.
            if (iPlayoffMaleCount == 0)
            {
                iPlayoffMaleCount = 1;
            }

            if (iPlayoffFemaleCount == 0)
            {
                iPlayoffFemaleCount = 1;
            }

            // Walks rows in sorted order, marks the first row of each gender whose counter is 1,
            // then zeroes that counter; the loop ends once both are 0 or the rows run out.
            for (int i = 0; i < lv.Items.Count && (iPlayoffMaleCount > 0 || iPlayoffFemaleCount > 0); i++)
            {
                if (iPlayoffMaleCount == 1 && Convert.ToBoolean(lv.Items[i].Tag))
                {
                    // Colora la riga
                    for (int j = 0; j < lv.Items[i].SubItems.Count; j++)
                    {
                        lv.Items[i].SubItems[j].BackColor = Color.FromArgb(52, 152, 219);
                        lv.Items[i].SubItems[j].ForeColor = Color.FromArgb(255, 255, 128);
                    }

                    // The title replaces the note on the first row or an empty note, otherwise it
                    // is appended after a dash.
                    if (string.IsNullOrEmpty(lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text) || i == 0)
                    {
                        lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text = GetType(true);
                    }
                    else
                    {
                        lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text += " - " + GetType(true);
                    }

                    // Image 5 replaces the medal or gender image on a title row.
                    lv.Items[i].ImageIndex = 5;

                    iPlayoffMaleCount = 0;
                }

                if (iPlayoffFemaleCount == 1 && !Convert.ToBoolean(lv.Items[i].Tag))
                {
                    // Colora la riga
                    for (int j = 0; j < lv.Items[i].SubItems.Count; j++)
                    {
                        lv.Items[i].SubItems[j].BackColor = Color.FromArgb(231, 76, 90);
                        lv.Items[i].SubItems[j].ForeColor = Color.FromArgb(255, 255, 128);
                    }

                    if (string.IsNullOrEmpty(lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text) || i == 0)
                    {
                        lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text = GetType(false);
                    }
                    else
                    {
                        lv.Items[i].SubItems[iLastColumn + iNotesColumn].Text += " - " + GetType(false);
                    }

                    lv.Items[i].ImageIndex = 5;

                    iPlayoffFemaleCount = 0;
                }
            }

            for (int i = 0; i < lv.Columns.Count - 3; i++)
            {
                lv.Columns[i].Width = -2;
            }

            lv.EndUpdate();
            lv.ResumeLayout();
        }

        /// <summary>
        /// Matches the row's last name and name against the withdrawal list; a null list means no
        /// withdrawal.
        /// </summary>
        private bool IsWithdrawal(ListViewItem lvi, List<WithdrawalPlayer> liWithdrawal)
        {
            if (liWithdrawal == null)
            {
                return false;
            }

            foreach (WithdrawalPlayer p in liWithdrawal)
            {
                if (p.sLastName == lvi.SubItems[1].Text && p.sName == lvi.SubItems[2].Text)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Cancels resizing of the three place-count columns and keeps them at width 0; other
        /// columns resize freely.
        /// </summary>
        private void lv_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            var lv = (ListView)sender;

            if (e.ColumnIndex == lv.Columns.Count - 3 || e.ColumnIndex == lv.Columns.Count - 2 || e.ColumnIndex == lv.Columns.Count - 1)
            {
                e.Cancel = true;
                e.NewWidth = 0;
            }
        }

        /// <summary>
        /// Points for a game position. A to-assign position gets the best points of that game. Tied
        /// players share the average of the places they fill: two players at 3 each get (points for
        /// 3 + points for 4) / 2.
        /// </summary>
        private double GetScore(List<GGAGameRanking> lGGAGameRanking, RankingType rtType, string sRanking, bool bPlayoff = false)
        {
            if (sRanking == Galviren.Properties.Resources.ToAssign)
            {
                return CalculatePointsToAssign(lGGAGameRanking, rtType, sRanking, bPlayoff);
            }

            int iIndex = 0;
            int iValue = 0;
            double dPoints = 0.0f;

            foreach (var cGameRanking in lGGAGameRanking)
            {
                if (cGameRanking.sRanking == sRanking)
                {
                    // Convert.ToInt16 throws on position text that is not a number; the to-assign
                    // marker was handled above.
                    iValue = Convert.ToInt16(sRanking) + iIndex;
                    dPoints += GetPoints(rtType, iValue, bPlayoff);
                    iIndex += 1;
                }
            }

            return iIndex > 0 ? dPoints / iIndex : 0.0d;
        }

        /// <summary>
        /// Highest points among the game's assigned positions; 0 when none is assigned.
        /// </summary>
        private double CalculatePointsToAssign(List<GGAGameRanking> lGGAGameRanking, RankingType rtType, string sRanking, bool bPlayoff)
        {
            double dPointsMax = 0.0f;
            double dPoints = 0.0f;

            foreach (var cGameRanking in lGGAGameRanking)
            {
                if (cGameRanking.sRanking != Galviren.Properties.Resources.ToAssign)
                {
                    dPoints = GetPoints(rtType, Convert.ToInt16(cGameRanking.sRanking), bPlayoff);
                    if (dPoints > dPointsMax)
                    {
                        dPointsMax = dPoints;
                    }
                }
            }

            return dPointsMax;
        }

        /// <summary>
        /// Positions above 20 use the entry for 20, so 25 reads 20. Playoff points come from the
        /// GGA playoff table for the overall ranking, else the shared branch playoff table, chosen
        /// by the form's ranking type rather than rtType; a rank absent from the table gives 0.
        /// </summary>
        private double GetPoints(RankingType rtType, int iRanking, bool bPlayoff = false)
        {
            int iRank = iRanking;
            if (iRank > 20)
            {
                iRank = 20;
            }

            if (bPlayoff)
            {
                List<GGAScore> lGGAScore = null;
                if (mrtRankingType == RankingType.GGA)
                {
                    lGGAScore = mcGGA.lGGAPlayoffScores;
                }
                else
                {
                    lGGAScore = mcGGA.lBranchesPlayoffScores;
                }

                foreach (var score in lGGAScore)
                {
                    if (score.iRanking == iRank)
                    {
                        return score.dValue;
                    }
                }
            }
            else
            {
                foreach (var score in GetGGAScore(rtType))
                {
                    if (score.iRanking == iRank)
                    {
                        return score.dValue;
                    }
                }
            }

            return 0.0d;
        }

        /// <summary>
        /// The shared GGA table unless branches have their own scores, then the table of rtType;
        /// GGA and other values fall back to the shared table.
        /// </summary>
        private List<GGAScore> GetGGAScore(RankingType rtType)
        {
            if (mcGGA.bDifferentBranchesScores == false)
            {
                return mcGGA.lGGAScores;
            }

            switch (rtType)
            {
                case RankingType.KingOfHearts:

                    return mcGGA.lKingOfHeartsScores;

                case RankingType.KingOfDiamonds:

                    return mcGGA.lKingOfDiamondsScores;

                case RankingType.KingOfClubs:

                    return mcGGA.lKingOfClubsScores;

                case RankingType.KingOfSpades:

                    return mcGGA.lKingOfSpadesScores;
            }

            return mcGGA.lGGAScores;
        }
    }
}

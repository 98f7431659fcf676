/*
 * Builds statistics views from the yearly GGA files found in msFilesPath and shows them in one
 * ListView. The first constructor picks columns, rows and colours from its StatisticType, while
 * the second builds the filterable ranking view and leaves mstType at Other. Each loader lists the
 * files, reads them through LoadGGA and folds the results into hashtables such as mhtValues, then
 * a Load*Grid method turns those entries into rows. A ListViewColumnSorter is attached after
 * loading, and SetPosition and SetTitle read its column and order. The mbLoading flag keeps
 * control handlers idle during construction, and FormClosing copies filter and sort choices back
 * into mcSettings.cStatisticFilters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Galviren
{
    public partial class fStatistics : Form
    {
        #region Form Variables
        /// <summary>
        /// Shared with the caller: its cStatisticFilters member supplies the saved filters and sort
        /// settings during construction and receives them again in fStatistics_FormClosing when
        /// bSaveStatisticFiltersValue is set.
        /// </summary>
        private Settings mcSettings;                        // The program settings
        /// <summary>
        /// Passed to every CalculateGGARanking built by LoadRanking, and searched by SearchMale to
        /// choose a player's gender icon in the players/games grid.
        /// </summary>
        private Players mcPlayers;                          // The player archive
        /// <summary>
        /// Set by the constructors or by CreateGGAGrid; SetTitle appends the season range and, when
        /// a sorter exists, the sort description to it.
        /// </summary>
        private string msTitle = string.Empty;              // The form title
        /// <summary>
        /// Null until a loader creates it after the rows are in place. The General view never
        /// creates one, so SetTitle skips its sort suffix there; SetPosition,
        /// lvStatistics_ColumnClick and fStatistics_FormClosing dereference it and must only run in
        /// views that have one.
        /// </summary>
        private ListViewColumnSorter lvSorter;              // The class that sorts the rows
        /// <summary>
        /// Folder searched for GGA files by every loader; LoadGGA and LoadPlayoff build full file
        /// names from it through fMain.
        /// </summary>
        private string msFilesPath = string.Empty;          // The path where the files are located

        /// <summary>
        /// These ten flags are cleared for each GGA in LoadGGAStatistics and set by GetGGAWins and
        /// GetBranchesWins, so within one GGA only the first ranking row carrying a given title in
        /// its notes is credited with that win.
        /// </summary>
        private bool mbGGAMenFound;                         // GGA men winner found flag
        private bool mbGGAWomenFound;                       // GGA women winner found flag
        private bool mbKingOfHeartsMenFound;                // King of Hearts men winner found flag
        private bool mbKingOfHeartsWomenFound;              // King of Hearts women winner found flag
        private bool mbKingOfDiamondsMenFound;              // King of Diamonds men winner found flag
        private bool mbKingOfDiamondsWomenFound;            // King of Diamonds women winner found flag
        private bool mbKingOfClubsMenFound;                 // King of Clubs men winner found flag
        private bool mbKingOfClubsWomenFound;               // King of Clubs women winner found flag
        private bool mbKingOfSpadesMenFound;                // King of Spades men winner found flag
        private bool mbKingOfSpadesWomenFound;              // King of Spades women winner found flag

        /// <summary>
        /// Starts at 0 and only grows as GGAs load; SetTitle shows no season while it is still 0,
        /// which is the case when no GGA could be loaded.
        /// </summary>
        private int miMaxYear;                              // The max GGA year for the filter
        /// <summary>
        /// Paired with miMaxYear in SetTitle when formatting the last season of the range.
        /// </summary>
        private int miStartMaxYear;                         // The max GGA start year for the filter
        /// <summary>
        /// Index of the Note column added by the list overload of CreateYearsRankingGrid;
        /// lvStatistics_ColumnClick ignores clicks on it in the year grids.
        /// </summary>
        private int miNotesColumn;                          // The index position of notes column
        /// <summary>
        /// Decides which rankings LoadGGAStatistics loads with full detail, how CreateGGAGrid
        /// labels and drops columns, and which saved per-ranking settings are read at construction
        /// and written at closing.
        /// </summary>
        private RankingType mrtRankingType = RankingType.GGA;   // The type of ranking (GGA or some king)
        /// <summary>
        /// Keyed by last name and name joined with a space. It holds GGAPlayerGGAStatistics in the
        /// ranking view and GGAPlayerStatistics in the Players and PlayersYears views, so each
        /// loader casts to the type its own view stores. Two players sharing both names share one
        /// entry.
        /// </summary>
        private Hashtable mhtValues = new Hashtable();          // The hash table that saves player - values
        /// <summary>
        /// Only the ranking constructor leaves this true, so fStatistics_Activated does its
        /// one-time SetPosition and saved-name search only in that view.
        /// </summary>
        private bool mbStartup = true;                          // Startup flag
        /// <summary>
        /// Other is kept by the ranking constructor; the first constructor overwrites it with its
        /// stType argument before loading anything.
        /// </summary>
        private StatisticType mstType = StatisticType.Other;    // The changeable controls filter
        /// <summary>
        /// Starts above any four-digit year so the first loaded GGA always replaces it.
        /// </summary>
        private int miMinYear = 10000;                          // The min GGA year for the filter
        private int miStartMinYear = 10000;                     // The min GGA start year for the filter
        /// <summary>
        /// While true, the filter, presence and absolute-ranking handlers return at once, so
        /// assigning control values during construction does not trigger a rebuild of the grid.
        /// </summary>
        private bool mbLoading = true;                          // The loading flag
        /// <summary>
        /// Toggled by bExpand_Click to switch the ellipsis cells between "..." and their full text.
        /// </summary>
        private bool mbExpanded = false;                        // The expand flag for list view rows
        /// <summary>
        /// Filled in load order, which is newest year first, and read as the left-to-right order of
        /// the season columns in the PlayersYears and GamesYears grids.
        /// </summary>
        private List<int> mliGGAYears = new List<int>();        // The GGA years
        /// <summary>
        /// Created on the first mouse move over the list and reused afterwards.
        /// </summary>
        private ToolTip mttTooltip;                             // The component that displays a tooltip
        /// <summary>
        /// Starts outside the list so the first mouse move always counts as a new position.
        /// </summary>
        private Point mpLastPos = new Point(-1, -1);            // The last position of the mouse
        #endregion

        /// <summary>
        /// Initializes a new instance of the<see cref="fStatistics"/>class.
        /// </summary>
        /// <param name="ilImages">The image list</param>
        /// <param name="cSettings">The program settings</param>
        /// <param name="cPlayers">The player archive</param>
        /// <param name="sFilesPath">The files path</param>
        /// <param name="stType">The changeable controls filter</param>
        /// <param name="rtRankingType">The type of ranking (GGA or some king)</param>
        /// <param name="iWidth">The width</param>
        /// <param name="iHeight">The height</param>
        public fStatistics(ImageList ilImages, Settings cSettings, Players cPlayers, string sFilesPath, StatisticType stType,
                           RankingType rtRankingType, int iWidth, int iHeight)
        {
            // Initializes the form
            Init(ilImages, cSettings, cPlayers, sFilesPath, iWidth, iHeight);
            // Clearing the startup flag here keeps fStatistics_Activated from running SetPosition
            // and the saved-name search, which belong only to the ranking view built by the other
            // constructor.
            mbStartup = false;

            // Stored before the switch because LoadGGAStatistics, LoadGamesStatistics, the grid
            // builders and the event handlers all branch on mstType.
            mstType = stType;

            // Each case builds its own columns and rows. Players, PlayersGames and PlayersYears
            // attach the sorter and set the title here; the general and games loaders do both
            // inside themselves, and the General view gets no sorter at all.
            switch (mstType)
            {
                case StatisticType.General:
                    // General statistics
                    msTitle = Properties.Resources.GeneralStatistics;

                    // General rows come in a fixed order that GeneralToolTip and bExpand_Click
                    // rely on by row index, so sorting is switched off and headers cannot be
                    // clicked; that also keeps lvStatistics_ColumnClick from running while
                    // lvSorter is null.
                    lvStatistics.Sorting = SortOrder.None;
                    lvStatistics.HeaderStyle = ColumnHeaderStyle.Nonclickable;

                    // bSearch stays hidden in this view, so bExpand moves into its slot: 785 + 81
                    // = 866, the left edge bSearch has in the designer.
                    bExpand.Left += 81;
                    bExpand.Visible = true;

                    LoadGeneralStatistics();

                    break;

                case StatisticType.Games:
                    // Games statistics
                    msTitle = Properties.Resources.Statistics + " tornei";

                    // Same shift into the hidden search button's place as in the general view.
                    bExpand.Left += 81;
                    bExpand.Visible = true;

                    // The saved column and order are used only when saving of filters is enabled;
                    // otherwise the list starts sorted by column 1, the tournament name,
                    // ascending.
                    LoadGamesStatistics(mcSettings.bSaveStatisticFiltersValue ? mcSettings.cStatisticFilters.iGamesColumnGeneral : 1,
                                        mcSettings.bSaveStatisticFiltersValue ? mcSettings.cStatisticFilters.soGamesOrderGeneral : SortOrder.Ascending);

                    break;

                case StatisticType.GamesYears:
                    // Games/years presence statistics
                    lvStatistics.Top -= 27;
                    lvStatistics.Height += 27;

                    msTitle = Properties.Resources.Statistics + " partecipazioni tornei";
                                        
                    // Uses its own saved column and order pair, kept separately from the general
                    // games view.
                    LoadGamesStatistics(mcSettings.bSaveStatisticFiltersValue ? mcSettings.cStatisticFilters.iGamesColumnPresences : 1,
                                        mcSettings.bSaveStatisticFiltersValue ? mcSettings.cStatisticFilters.soGamesOrderPresences : SortOrder.Ascending);

                    break;

                case StatisticType.Players:
                    // Players statistics
                    this.cbFilter.Items.Add("Tutti i risultati");
                    this.cbFilter.Items.Add("Solo risultati migliori");
                    this.cbFilter.Items.Add("Solo risultati peggiori");

                    // On a DropDownList combo, assigning Text selects the matching item, so
                    // SelectedIndex is set before LoadGGAStatistics calls SetPlayersGridColumns.
                    // The saved index must be 0 to 2 or the Items indexer throws. mbLoading is
                    // still true, so the change handler does nothing here.
                    this.cbFilter.Text = mcSettings.bSaveStatisticFiltersValue ? this.cbFilter.Items[mcSettings.cStatisticFilters.iPlayersFilter].ToString() :
                                                                                 this.cbFilter.Items[0].ToString();

                    // The filter, expand and search controls start hidden in the designer and are
                    // shown only for the views that use them.
                    this.cbFilter.Visible = true;
                    this.bExpand.Visible = true;
                    this.bSearch.Visible = true;

                    msTitle = Properties.Resources.Statistics + " giocatori";

                    // Because mstType is Players, this builds the players columns, aggregates
                    // every GGA into GGAPlayerStatistics entries, fills one row per player and
                    // applies the column filter.
                    LoadGGAStatistics();

                    // The sorter is attached only after all rows exist, so the single Sort call
                    // orders the finished list.
                    lvSorter = new ListViewColumnSorter();
                    lvStatistics.ListViewItemSorter = lvSorter;
                    // Defaults to column 1, the last name, ascending.
                    lvSorter.SortColumn1 = mcSettings.bSaveStatisticFiltersValue ? mcSettings.cStatisticFilters.iPlayersColumn : 1;
                    lvSorter.Order1 = mcSettings.bSaveStatisticFiltersValue ? mcSettings.cStatisticFilters.soPlayersOrder : SortOrder.Ascending;
                    lvStatistics.Sort();

                    // Processes pending window messages before the title is computed from the
                    // sorter.
                    Application.DoEvents();
                    SetTitle();

                    break;

                case StatisticType.PlayersGames:
                    // Players/presences games statistics
                    this.cbFilter.Visible = false;
                    this.bSearch.Visible = true;

                    msTitle = Properties.Resources.Statistics + " partecipazioni giocatori";

                    // Builds one column per tournament name and counts each player's entries in
                    // it.
                    LoadPlayerGamesStatistics();

                    lvSorter = new ListViewColumnSorter();
                    lvStatistics.ListViewItemSorter = lvSorter;
                    // Reads the Players view's saved column and order; fStatistics_FormClosing
                    // writes nothing back for this view.
                    lvSorter.SortColumn1 = mcSettings.bSaveStatisticFiltersValue ? mcSettings.cStatisticFilters.iPlayersColumn : 1;
                    lvSorter.Order1 = mcSettings.bSaveStatisticFiltersValue ? mcSettings.cStatisticFilters.soPlayersOrder : SortOrder.Ascending;
                    lvStatistics.Sort();

                    Application.DoEvents();
                    SetTitle();

                    break;

                case StatisticType.PlayersYears:
                    // Players/years results statistics
                    this.bSearch.Visible = true;
                    // Set before LoadGGAStatistics because that method chooses from it which
                    // rankings to load with full detail, and GetBranch turns it into the title
                    // text.
                    mrtRankingType = rtRankingType;
                    
                    msTitle = Properties.Resources.Statistics + " " + GetBranch(mrtRankingType) + ": risultati per anno";
                   
                    // With mstType PlayersYears this creates the name columns, aggregates the
                    // results, then adds one column per season and fills the ranking cells.
                    LoadGGAStatistics();

                    lvSorter = new ListViewColumnSorter();
                    lvStatistics.ListViewItemSorter = lvSorter;

                    int iColumn = 0;
                    SortOrder soOrder = SortOrder.Ascending;

                    // Each ranking type keeps its own saved column and order for this per-year
                    // view.
                    if (mcSettings.bSaveStatisticFiltersValue)
                    {
                        switch (mrtRankingType)
                        {
                            case RankingType.KingOfHearts:
                                iColumn = mcSettings.cStatisticFilters.iKingOfHeartsColumnResults;
                                soOrder = mcSettings.cStatisticFilters.soKingOfHeartsOrderResults;
                                break;

                            case RankingType.KingOfDiamonds:
                                iColumn = mcSettings.cStatisticFilters.iKingOfDiamondsColumnResults;
                                soOrder = mcSettings.cStatisticFilters.soKingOfDiamondsOrderResults;
                                break;

                            case RankingType.KingOfClubs:
                                iColumn = mcSettings.cStatisticFilters.iKingOfClubsColumnResults;
                                soOrder = mcSettings.cStatisticFilters.soKingOfClubsOrderResults;
                                break;

                            case RankingType.KingOfSpades:
                                iColumn = mcSettings.cStatisticFilters.iKingOfSpadesColumnResults;
                                soOrder = mcSettings.cStatisticFilters.soKingOfSpadesOrderResults;
                                break;

                            default:
                                iColumn = mcSettings.cStatisticFilters.iGGAColumnResults;
                                soOrder = mcSettings.cStatisticFilters.soGGAOrderResults;
                                break;
                        }
                    }
                    else
                    {
                        // Default is the last name column, ascending.
                        iColumn = 1;
                        soOrder = SortOrder.Ascending;
                    }

                    lvSorter.SortColumn1 = iColumn;
                    lvSorter.Order1 = soOrder;
                    lvStatistics.Sort();

                    Application.DoEvents();
                    SetTitle();

                    break;
            }                       

            // Cleared only after every control value is in place, so later filter changes come
            // from the user.
            mbLoading = false;

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Initializes a new instance of the<see cref="fStatistics"/>class.
        /// </summary>
        /// <param name="ilImages">The image list</param>
        /// <param name="cSettings">The program settings</param>
        /// <param name="cPlayers">The player archive</param>
        /// <param name="sFilesPath">The files path</param>
        /// <param name="rtRankingType">The type of ranking (GGA or some king)</param>
        /// <param name="iWidth">The width</param>
        /// <param name="iHeight">The height</param>
        public fStatistics(ImageList ilImages, Settings cSettings, Players cPlayers, string sFilesPath, RankingType rtRankingType, 
                           int iWidth, int iHeight)
        {
            // Initializes the form
            Init(ilImages, cSettings, cPlayers, sFilesPath, iWidth, iHeight);

            // Sets the global variables
            mrtRankingType = rtRankingType;

            // Index 1 keeps only men and index 2 only women when LoadGGAGrid filters the rows;
            // index 0 keeps everyone.
            this.cbFilter.Items.Add("Tutti i giocatori");
            this.cbFilter.Items.Add("Solo uomini");
            this.cbFilter.Items.Add("Solo donne");

            // This view shows every toolbar control except the expand button.
            this.cbFilter.Visible = true;
            this.bSearch.Visible = true;
            this.lPresences.Visible = true;
            this.nudPresences.Visible = true;
            this.cbAbsoluteRanking.Visible = true;
            // Restored from settings even when saving of filters is disabled; CheckedChanged does
            // nothing yet because mbLoading is true. The value later reaches CalculateGGARanking
            // and the women's highlight in SetPosition.
            this.cbAbsoluteRanking.Checked = this.mcSettings.cStatisticFilters.bAbsoluteRanking;

            int iColumn = 0;
            SortOrder soOrder = SortOrder.Ascending;

            // Each ranking type has its own saved filter index, presence minimum, column and
            // order. The index must be 0 to 2 and the presence value within 0 to 10000, the range
            // of nudPresences, or the assignment throws.
            if (mcSettings.bSaveStatisticFiltersValue)
            {
                switch (mrtRankingType)
                {
                    case RankingType.KingOfHearts:
                        cbFilter.Text = cbFilter.Items[mcSettings.cStatisticFilters.iKingOfHeartsFilter].ToString();
                        nudPresences.Value = mcSettings.cStatisticFilters.iKingOfHeartsPresences;
                        iColumn = mcSettings.cStatisticFilters.iKingOfHeartsColumnGeneral;
                        soOrder = mcSettings.cStatisticFilters.soKingOfHeartsOrderGeneral;
                        break;

                    case RankingType.KingOfDiamonds:
                        cbFilter.Text = cbFilter.Items[mcSettings.cStatisticFilters.iKingOfDiamondsFilter].ToString();
                        nudPresences.Value = mcSettings.cStatisticFilters.iKingOfDiamondsPresences;
                        iColumn = mcSettings.cStatisticFilters.iKingOfDiamondsColumnGeneral;
                        soOrder = mcSettings.cStatisticFilters.soKingOfDiamondsOrderGeneral;
                        break;

                    case RankingType.KingOfClubs:
                        cbFilter.Text = cbFilter.Items[mcSettings.cStatisticFilters.iKingOfClubsFilter].ToString();
                        nudPresences.Value = mcSettings.cStatisticFilters.iKingOfClubsPresences;
                        iColumn = mcSettings.cStatisticFilters.iKingOfClubsColumnGeneral;
                        soOrder = mcSettings.cStatisticFilters.soKingOfClubsOrderGeneral;
                        break;

                    case RankingType.KingOfSpades:
                        cbFilter.Text = cbFilter.Items[mcSettings.cStatisticFilters.iKingOfSpadesFilter].ToString();
                        nudPresences.Value = mcSettings.cStatisticFilters.iKingOfSpadesPresences;
                        iColumn = mcSettings.cStatisticFilters.iKingOfSpadesColumnGeneral;
                        soOrder = mcSettings.cStatisticFilters.soKingOfSpadesOrderGeneral;
                        break;

                    default:
                        cbFilter.Text = cbFilter.Items[mcSettings.cStatisticFilters.iGGAFilter].ToString();
                        nudPresences.Value = mcSettings.cStatisticFilters.iGGAPresences;
                        iColumn = mcSettings.cStatisticFilters.iGGAColumnGeneral;
                        soOrder = mcSettings.cStatisticFilters.soGGAOrderGeneral;
                        break;
                }
            }
            else
            {
                // Defaults are everyone, no presence minimum and column 3 descending, which is the
                // GGA wins column in the GGA view and the king wins column in a king view.
                cbFilter.Text = cbFilter.Items[0].ToString();
                nudPresences.Value = 0;
                iColumn = 3;
                soOrder = SortOrder.Descending;
            }

            // Builds, sorts and ranks the grid; SetTitle and the reset of mbLoading happen inside.
            GGAStatistics(iColumn, soOrder);            

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Build the GGA statistics list view
        /// </summary>
        /// <param name="iColumn">The column to order</param>
        /// <param name="soOrder">The order to use</param>
        private void GGAStatistics(int iColumn, SortOrder soOrder)
        {
            // Removes the columns and the rows of the list view
            for (int i = lvStatistics.Columns.Count - 1; i >= 0; i--) lvStatistics.Columns.RemoveAt(i);
            // Removing from the last index down leaves the lower indices unchanged while the
            // collection shrinks; both columns and rows go because CreateGGAGrid adds the full
            // column set again on every rebuild.
            lvStatistics.Items.Clear();

            // Loads the GGA statistics
            lvStatistics.ListViewItemSorter = null;
            // The previous sorter is detached just before this, so rows are appended in load order
            // without being compared during the fill.
            LoadGGAStatistics();

            // A fresh sorter is attached after the fill and given the requested column and order.
            lvSorter = new ListViewColumnSorter();
            lvStatistics.ListViewItemSorter = lvSorter;

            // Orders the entries
            lvSorter.SortColumn1 = iColumn;
            lvSorter.Order1 = soOrder;
            lvStatistics.Sort();
            Application.DoEvents();

            // Finishes the loading itself
            SetPosition();
            // SetPosition runs just before this, after the sort, because ranks and highlights are
            // read from the sorted row order; the title then names the sort column.
            SetTitle();
            // Cleared here as well, which is how the ranking constructor ends its loading phase.
            mbLoading = false;

            // Resets the cursor
            Cursor = Cursors.Default;
        }

        #region Methods

        /// <summary>
        /// Initializes the form
        /// </summary>
        /// <param name="ilImages">The image list</param>
        /// <param name="cSettings">The program configuration</param>
        /// <param name="cPlayers">The player archive</param>
        /// <param name="sFilesPath">The files path</param>
        /// <param name="iWidth">The width</param>
        /// <param name="iHeight">The height</param>
        private void Init(ImageList ilImages, Settings cSettings, Players cPlayers, string sFilesPath, int iWidth, int iHeight)
        {
            // Calls the Windows Forms Designer-generated code
            InitializeComponent();

            // Uses the caller's width less a border amount from fMain.GetBorder when it exceeds a
            // threshold from the same method; otherwise it falls back to a fixed width from it.
            if (iWidth > fMain.GetBorder(6))
                Width = iWidth - fMain.GetBorder(3);
            else
                Width = fMain.GetBorder(2);

            // The height follows the same pattern with its own GetBorder arguments.
            if (iHeight > fMain.GetBorder(3))
                Height = iHeight - fMain.GetBorder(2);
            else
                Height = fMain.GetBorder(1);

            // Sets the list view images
            lvStatistics.SmallImageList = ilImages;
            lvStatistics.LargeImageList = ilImages;

            // Saves configuration, player archive and files path
            mcSettings = cSettings;
            mcPlayers = cPlayers;
            // Stored for the loaders; Init must come first in both constructors because it also
            // calls InitializeComponent, which creates lvStatistics and the toolbar controls.
            msFilesPath = sFilesPath;
        }        
        
        /// <summary>
        /// Gets the season of a GGA
        /// </summary>
        /// <param name="iYear">The end GGA year</param>
        /// <param name="iStartYear">The start GGA year</param>
        /// <returns>The string containing the season of a GGA</returns>
        public string GetSeason(int iYear, int iStartYear = 0)
        {
            // With no start year, the season runs from the previous year to iYear, each padded to
            // four digits: GetSeason(12) gives "0011-0012"; with iStartYear 10 it gives
            // "0010-0012".
            if (iStartYear == 0)
                return (iYear - 1).ToString("0000") + "-" + iYear.ToString("0000");
            else
                return iStartYear.ToString("0000") + "-" + iYear.ToString("0000");
        }

        /// <summary>
        /// Sets the title of the form
        /// </summary>
        private void SetTitle()
        {
            string sSeason = string.Empty;

            // miMinYear starts at 10000 and miMaxYear at 0, so no season is shown unless at least
            // one GGA was loaded.
            if (miMinYear > 0 && miMaxYear > 0)
            {
                // Equal years show one season; otherwise, for example, min 11 with start 10 and
                // max 12 with start 11 give " [Dal 0010-0011 al 0011-0012]".
                if (miMinYear == miMaxYear)
                    sSeason = " [" + GetSeason(miMinYear, miStartMinYear) + "]";
                else
                    sSeason = " [Dal " + GetSeason(miMinYear, miStartMinYear) + " al " + GetSeason(miMaxYear, miStartMaxYear) + "]";
            }

            Text = msTitle + sSeason;

            // Views without a sorter, such as General, end the title at the season.
            if (lvSorter != null)
            {
                // SortColumn1 must be a valid column index here; its header text names the sort in
                // the title.
                Text += ": " + lvStatistics.Columns[lvSorter.SortColumn1].Text;

                if (lvSorter.Order1 == SortOrder.Descending)
                    Text += " (In ordine descrescente)";
                else
                    Text += " (In ordine crescente)";
            }
        }

        /// <summary>
        /// Updates the position of a player
        /// </summary>
        private void SetPosition()
        {
            // Walks the rows in their current sorted order and rewrites column 0 as a rank, so it
            // must run after every sort of the ranking view; lvSorter must not be null.
            string sLastText = string.Empty;
            string sLastRank = string.Empty;
            ListViewItem lviItem = null;

            bool bMenFound = false;
            bool bWomenFound = false;

            // Rows whose sort-column text equals the previous row's share its rank, so values 10,
            // 10, 8 give ranks 1, 1, 3; ranks use the {0,4:##} format, e.g. "   3".
            for (int i = 0; i < lvStatistics.Items.Count; i++)
            {
                // Gets the row
                lviItem = lvStatistics.Items[i];

                // Resets the colors
                lviItem.ImageIndex = Convert.ToInt16(lviItem.Tag);
                // Colours from a previous ordering are cleared so only the current leaders stay
                // highlighted.
                for (int j = 0; j < lviItem.SubItems.Count; j++)
                {
                    lviItem.SubItems[j].BackColor = Color.White;
                    lviItem.SubItems[j].ForeColor = SystemColors.WindowText;
                }

                // Only the first man in the current order gets the blue highlight.
                if (!bMenFound && lviItem.ImageIndex == 6)
                {
                    bMenFound = true;
                    for (int j = 0; j < lviItem.SubItems.Count; j++)
                    {
                        lviItem.SubItems[j].BackColor = Color.FromArgb(52, 152, 219);
                        lviItem.SubItems[j].ForeColor = Color.FromArgb(255, 255, 128);
                    }
                }
                // The first woman gets the red highlight unless the absolute ranking is checked.
                if (!bWomenFound && lviItem.ImageIndex == 7 && !cbAbsoluteRanking.Checked)
                {
                    bWomenFound = true;
                    for (int j = 0; j < lviItem.SubItems.Count; j++)
                    {
                        lviItem.SubItems[j].BackColor = Color.FromArgb(231, 76, 90);
                        lviItem.SubItems[j].ForeColor = Color.FromArgb(255, 255, 128);
                    }
                }

                // Gets the column value, to sort
                if (lviItem.SubItems[lvSorter.SortColumn1].Text == sLastText)
                    lviItem.SubItems[0].Text = sLastRank;
                else
                    lviItem.SubItems[0].Text = string.Format("{0,4:##}", i + 1);

                // Updates the icon
                if (!string.IsNullOrEmpty(lviItem.SubItems[0].Text))
                {
                    // Convert.ToInt16 accepts the leading spaces of the padded rank; tied leaders
                    // all receive icon 14, and ranks past 3 keep the gender icon.
                    switch (Convert.ToInt16(lviItem.SubItems[0].Text))
                    {
                        case 1:
                            lviItem.ImageIndex = 14;
                            break;

                        case 2:
                            lviItem.ImageIndex = 15;
                            break;

                        case 3:
                            lviItem.ImageIndex = 16;
                            break;
                    }
                }

                // Updates last value and last rank
                sLastText = lviItem.SubItems[lvSorter.SortColumn1].Text;
                // The previous row's sort value and rank are carried forward for the tie test on
                // the next row.
                sLastRank = lviItem.SubItems[0].Text;
            }
        }

        /// <summary>
        /// Gets the name of the player from the last and name
        /// </summary>
        /// <param name="sLastName">The last name of the player</param>
        /// <param name="sName">The name of the player</param>
        /// <returns>The name of the player from the last and name</returns>
        private string GetPlayer(string sLastName, string sName)
        {
            // Produces the key used by mhtValues and the same format the general and games loaders
            // build inline; two players sharing both names map to the same key.
            return sLastName + " " + sName;
        }

        /// <summary>
        /// Gets the maximum value of a collection and the winner(s)
        /// </summary>
        /// <param name="htWinners">The collection of the values</param>
        /// <returns>The maximum value of a collection and the winner(s)</returns>
        private Tuple<int, string> GetWinners(Hashtable htWinners)
        {
            // The first pass finds the highest win count and the second collects who holds it; an
            // empty table gives (0, "").
            int iWins = 0;

            IDictionaryEnumerator iDEnum = htWinners.GetEnumerator();

            while (iDEnum.MoveNext())
            {
                if (Convert.ToInt16(iDEnum.Value.ToString()) > iWins)
                    iWins = Convert.ToInt16(iDEnum.Value.ToString());
            }

            string sName = string.Empty;

            // Reset lets the same enumerator run the second pass from the start.
            iDEnum.Reset();
            while (iDEnum.MoveNext())
            {
                if (Convert.ToInt16(iDEnum.Value.ToString()) == iWins)
                {
                    // A second holder of the maximum stops the search and returns "...", which
                    // LoadGamesGeneralGrid shows as an expandable cell: counts {A: 2, B: 3, C: 3}
                    // give (3, "...").
                    if (string.IsNullOrEmpty(sName)) 
                        sName = iDEnum.Key.ToString();
                    else
                    {
                        sName = "...";
                        break;
                    }
                }
            }

            return new Tuple<int, string>(iWins, sName);
        }

        /// <summary>
        /// Gets the descriptive name of a ranking
        /// </summary>
        /// <param name="rtRankingType">The ranking type</param>
        /// <returns>The descriptive name of a ranking</returns>
        private string GetBranch(RankingType rtRankingType)
        {
            // King rankings get their resource names; any other type, such as GGA, shows its enum
            // name.
            switch (rtRankingType)
            {
                case RankingType.KingOfHearts:
                    return Properties.Resources.KingOfHearts;

                case RankingType.KingOfDiamonds:
                    return Properties.Resources.KingOfDiamonds;

                case RankingType.KingOfClubs:
                    return Properties.Resources.KingOfClubs;

                case RankingType.KingOfSpades:
                    return Properties.Resources.KingOfSpades;

                default:
                    return rtRankingType.ToString();
            }
        }

        /// <summary>
        /// Gets the descriptive name of a ranking code
        /// </summary>
        /// <param name="sBranch">The ranking type</param>
        /// <returns>The descriptive name of a ranking code</returns>
        private string GetBranch(string sBranch)
        {
            // Maps the short branch codes stored in a game to their full names; any other value,
            // including the marker set for merged branches by LoadGamesStatistics, passes through
            // unchanged.
            if (sBranch == Properties.Resources.KoH)
                return Properties.Resources.KingOfHearts;
            else if (sBranch == Properties.Resources.KoD)
                return Properties.Resources.KingOfDiamonds;
            else if (sBranch == Properties.Resources.KoC)
                return Properties.Resources.KingOfClubs;
            else if (sBranch == Properties.Resources.KoS)
                return Properties.Resources.KingOfSpades;
            else
                return sBranch;
        }

        /// <summary>
        /// Gets an image index of a ranking type
        /// </summary>
        /// <param name="sBranch">The ranking type code</param>
        /// <returns>An image index of a ranking type</returns>
        private int GetBranchImage(string sBranch)
        {
            // Icons 1 to 4 mark the four branch codes and 19 everything else.
            if (sBranch == Properties.Resources.KoH)
                return 1;
            else if (sBranch == Properties.Resources.KoD)
                return 2;
            else if (sBranch == Properties.Resources.KoC)
                return 3;
            else if (sBranch == Properties.Resources.KoS)
                return 4;
            else
                return 19;
        }

        /// <summary>
        /// Gets the number of King of hearts, diamonds, clubs or spades wins
        /// </summary>
        /// <param name="rp">The player of the ranking</param>
        /// <returns>The number of King of hearts, diamonds, clubs or spades wins</returns>
        private int GetBranchesWins(GGARankingPlayer rp)
        {
            // Checks the notes for each king and queen title in a fixed order and credits at most
            // one title per call. A title already credited in this GGA is skipped, so a later row
            // with the same note text gets 0 for it; LoadGGAStatistics clears the flags for each
            // GGA.
            if (rp.sNotes.Contains(Properties.Resources.KingOfHearts) && !mbKingOfHeartsMenFound)
            {
                mbKingOfHeartsMenFound = true;
                return 1;
            }
            else if (rp.sNotes.Contains(Properties.Resources.QueenOfHearts) && !mbKingOfHeartsWomenFound)
            {
                mbKingOfHeartsWomenFound = true;
                return 1;
            }
            else if (rp.sNotes.Contains(Properties.Resources.KingOfDiamonds) && !mbKingOfDiamondsMenFound)
            {
                mbKingOfDiamondsMenFound = true;
                return 1;
            }
            else if (rp.sNotes.Contains(Properties.Resources.QueenOfDiamonds) && !mbKingOfDiamondsWomenFound)
            {
                mbKingOfDiamondsWomenFound = true;
                return 1;
            }
            else if (rp.sNotes.Contains(Properties.Resources.KingOfClubs) && !mbKingOfClubsMenFound)
            {
                mbKingOfClubsMenFound = true;
                return 1;
            }
            else if (rp.sNotes.Contains(Properties.Resources.QueenOfClubs) && !mbKingOfClubsWomenFound)
            {
                mbKingOfClubsWomenFound = true;
                return 1;
            }
            else if (rp.sNotes.Contains(Properties.Resources.KingOfSpades) && !mbKingOfSpadesMenFound)
            {
                mbKingOfSpadesMenFound = true;
                return 1;
            }
            else if (rp.sNotes.Contains(Properties.Resources.QueenOfSpades) && !mbKingOfSpadesWomenFound)
            {
                mbKingOfSpadesWomenFound = true;
                return 1;
            }
            else return 0;
        }

        /// <summary>
        /// Gets the number of GGA wins
        /// </summary>
        /// <param name="rp">The player of the ranking</param>
        /// <returns>The number of GGA wins</returns>
        private int GetGGAWins(GGARankingPlayer rp)
        {
            // Credits one GGA win to the first row whose notes hold the men's or women's GGA title
            // in the current GGA; the call also sets the flag, so AddPlayersStatistics' own calls
            // consume the same credit.
            if (rp.sNotes.Contains(Properties.Resources.GGA) && !mbGGAMenFound)
            {
                mbGGAMenFound = true;
                return 1;
            }
            else if (rp.sNotes.Contains(Properties.Resources.GGAFemale) && !mbGGAWomenFound)
            {
                mbGGAWomenFound = true;
                return 1;
            }
            else return 0;
        }

        /// <summary>
        /// Sorting once the column header is clicked
        /// </summary>
        /// <param name="sender">The component that called the function</param>
        /// <param name="e">The event arguments</param>
        private void lvStatistics_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sets the global variables
            ListView lv = (ListView)sender;

            // In the ranking view only the statistic columns sort: 3 to 11 in the GGA grid and 3
            // to 9 in a king grid, which leaves out the position, the names and the notes.
            if (mstType == StatisticType.Other)
            {
                if (mrtRankingType == RankingType.GGA)
                {
                    if (e.Column < 3 || e.Column > 11) return;
                }
                else
                {
                    if (e.Column < 3 || e.Column > 9) return;
                }
            }
            // The notes column of a year grid is never a sort key.
            if (mstType == StatisticType.PlayersYears || mstType == StatisticType.GamesYears)
            {
                if (e.Column == miNotesColumn) return;
            }
            // The winner column of the games view is not sortable.
            if (mstType == StatisticType.Games && e.Column == 10)
                return;

            // Column 2 of the players grid is not sortable.
            if (mstType == StatisticType.Players && e.Column == 2)
                return;

            // The column changes before the order is decided, so the toggle below flips whatever
            // order was last used even when a new column is chosen.
            lvSorter.SortColumn1 = e.Column;
            // The listed views flip between ascending and descending on each click; the ranking
            // view always sorts descending, so the highest values come first and take rank 1.
            if (mstType == StatisticType.Games || mstType == StatisticType.Players || mstType == StatisticType.PlayersYears ||
                mstType == StatisticType.GamesYears || mstType == StatisticType.PlayersGames)
                if (lvSorter.Order1 == SortOrder.Descending)
                    lvSorter.Order1 = SortOrder.Ascending;
                else
                    lvSorter.Order1 = SortOrder.Descending;
            else
                lvSorter.Order1 = SortOrder.Descending;

            // Order the entries
            lv.Sort();

            // Sets the position
            if (mstType == StatisticType.Other) SetPosition();

            // Adds the sorting to the title
            SetTitle();
        }

        /// <summary>
        /// Displays a tooltip when the mouse is over a cell on the ranking list view
        /// </summary>
        /// <param name="sender">The component that called the function</param>
        /// <param name="e">The event arguments</param>
        private void lvStatistics_MouseMove(object sender, MouseEventArgs e)
        {
            // HitTest gives the row and cell under the pointer, either of which can be null
            // between cells or below the last row.
            ListViewHitTestInfo hInfo = lvStatistics.HitTest(e.X, e.Y);

            // Created lazily on first use and reused for every later tooltip.
            if (mttTooltip == null) mttTooltip = new ToolTip();

            // Repeated events at the same point are ignored, so a shown tooltip is not rebuilt
            // while the mouse rests.
            if (mpLastPos != e.Location)
            {
                // Only cells reading "..." have a tooltip, built from the row's Tag; any other
                // cell clears the tooltip text.
                if (hInfo.Item != null && hInfo.SubItem != null && hInfo.SubItem.Text == "...")
                {
                    switch (mstType)
                    {
                        case StatisticType.General:
                            GeneralToolTip(hInfo, e.X, e.Y);
                            break;

                        case StatisticType.Players:
                            PlayerToolTip(hInfo, e.X, e.Y);
                            break;

                        case StatisticType.Games:
                            GameToolTip(hInfo, e.X, e.Y);
                            break;

                        // Views without tooltip builders return before mpLastPos is updated.
                        default:
                            return;
                    }
                }
                else mttTooltip.SetToolTip(lvStatistics, string.Empty);
            }

            mpLastPos = e.Location;
        }

        /// <summary>
        /// Displays the tooltip for general statistics
        /// </summary>
        /// <param name="info">The cell information</param>
        /// <param name="iX">The abscissa position of the mouse pointer</param>
        /// <param name="iY">The ordinate position of the mouse pointer</param>
        private void GeneralToolTip(ListViewHitTestInfo info, int iX, int iY)
        {
            // The cell's column index selects the header used as the tooltip title and is passed
            // on to choose between the year and tournament lists.
            int iColumn = info.Item.SubItems.IndexOf(info.SubItem);

            mttTooltip.ToolTipTitle = lvStatistics.Columns[iColumn].Text;
            mttTooltip.Show(GeneralToolTip(info.Item, info.Item.Index, iColumn), info.Item.ListView, iX, iY);
        }

        /// <summary>
        /// Gets the text of a row on the general grid
        /// </summary>
        /// <param name="lviItem">The select list view row</param>
        /// <param name="iRow">The index row</param>
        /// <param name="iColumn">The index column</param>
        /// <returns>The text of a row on the general grid</returns>
        private string GeneralToolTip(ListViewItem lviItem, int iRow, int iColumn)
        {
            // Rows are identified by their index in LoadGeneralStatistics' fixed order: 6 to 9 are
            // the GGA participation records, 10 and 11 the single-tournament records, 12 and 13
            // the tournament counts, 14 and 15 the averages. Column 2 lists seasons and column 3
            // of rows 10 and 11 tournament names.
            GGAGeneralStatistics ggags = (GGAGeneralStatistics)lviItem.Tag;

            string sRow = string.Empty;

            switch (iRow)
            {
                case 6:
                    sRow = GetYears(ggags.liMaxGGAPlayers);
                    break;

                case 7:
                    sRow = GetYears(ggags.liMinGGAPlayers);
                    break;

                case 8:
                    sRow = GetYears(ggags.liDistinctMaxGGAPlayers);
                    break;

                case 9:
                    sRow = GetYears(ggags.liDistinctMinGGAPlayers);
                    break;

                case 10:
                    if (iColumn == 2)
                        sRow = GetYears(ggags.liMaxGamePlayers);
                    else
                        sRow += GetGames(ggags.lsMaxGamePlayersGame);
                    break;

                case 11:
                    if (iColumn == 2)
                        sRow = GetYears(ggags.liMinGamePlayers);
                    else
                        sRow = GetGames(ggags.lsMinGamePlayersGame);
                    break;

                case 12:
                    sRow = GetYears(ggags.liMaxGames);
                    break;

                case 13:
                    sRow = GetYears(ggags.liMinGames);
                    break;

                case 14:
                    sRow = GetYears(ggags.liMaxAveragePlayers);
                    break;

                case 15:
                    sRow = GetYears(ggags.liMinAveragePlayers);
                    break;
            }

            return sRow;
        }

        /// <summary>
        /// Displays the tooltip for players statistics
        /// </summary>
        /// <param name="info">The cell information</param>
        /// <param name="iX">The abscissa position of the mouse pointer</param>
        /// <param name="iY">The ordinate position of the mouse pointer</param>
        private void PlayerToolTip(ListViewHitTestInfo info, int iX, int iY)
        {
            // Same lookup as the general tooltip, but the text comes from the player statistics in
            // the row's Tag.
            int iColumn = info.Item.SubItems.IndexOf(info.SubItem);

            mttTooltip.ToolTipTitle = lvStatistics.Columns[iColumn].Text;
            mttTooltip.Show(PlayerToolTip(info.Item, iColumn), info.Item.ListView, iX, iY);
        }

        /// <summary>
        /// Gets the text of a row on the player statistics
        /// </summary>
        /// <param name="lviItem">The select list view row</param>
        /// <param name="iColumn">The index column</param>
        /// <returns>The text of a row on the player statistics</returns>
        private string PlayerToolTip(ListViewItem lviItem, int iColumn)
        {
            // Tag is the GGAPlayerStatistics object stored by LoadPlayersGrid; column numbers
            // follow CreatePlayersGrid, so adding or moving a column there must be mirrored here.
            GGAPlayerStatistics pgs = (GGAPlayerStatistics)lviItem.Tag;
            string sRow = string.Empty;

            // The even columns from 6 to 24 hold best and worst years, and the odd column after
            // each holds the position.
            switch (iColumn)
            {
                case 6:
                    sRow = GetYears(pgs.liBestGGAYear);
                    break;

                case 8:
                    sRow = GetYears(pgs.liWorstGGAYear);
                    break;

                case 10:
                    sRow = GetYears(pgs.liBestKingOfHeartsYear);
                    break;

                case 12:
                    sRow = GetYears(pgs.liWorstKingOfHeartsYear);
                    break;

                case 14:
                    sRow = GetYears(pgs.liBestKingOfDiamondsYear);
                    break;

                case 16:
                    sRow = GetYears(pgs.liWorstKingOfDiamondsYear);
                    break;

                case 18:
                    sRow = GetYears(pgs.liBestKingOfClubsYear);
                    break;

                case 20:
                    sRow = GetYears(pgs.liWorstKingOfClubsYear);
                    break;

                case 22:
                    sRow = GetYears(pgs.liBestKingOfSpadesYear);
                    break;

                case 24:
                    sRow = GetYears(pgs.liWorstKingOfSpadesYear);
                    break;
            }

            return sRow;
        }

        /// <summary>
        /// Displays the tooltip for games statistics
        /// </summary>
        /// <param name="info">The cell information</param>
        /// <param name="iX">The abscissa position of the mouse pointer</param>
        /// <param name="iY">The ordinate position of the mouse pointer</param>
        private void GameToolTip(ListViewHitTestInfo info, int iX, int iY)
        {
            // Only the winner column, index 10, carries a tooltip in the games view.
            int iColumn = info.Item.SubItems.IndexOf(info.SubItem);
            if (iColumn != 10) return;

            mttTooltip.ToolTipTitle = lvStatistics.Columns[iColumn].Text;
            mttTooltip.Show(GameToolTip(info.Item, iColumn), info.Item.ListView, iX, iY);
        }

        /// <summary>
        /// Gets the text of a row on the game statistics
        /// </summary>
        /// <param name="lviItem">The select list view row</param>
        /// <param name="iColumn">The index column</param>
        /// <returns>The text of a row on the game statistics</returns>
        private string GameToolTip(ListViewItem lviItem, int iColumn)
        {
            // Tag is the GGAGameStatistics object stored by LoadGamesGeneralGrid.
            GGAGameStatistics gggs = (GGAGameStatistics)lviItem.Tag;
            int iValue = 0;
            string sRow = string.Empty;

            // Reads the top win count from column 9; int.TryParse tolerates the padding written by
            // the {0,4:##} format.
            int.TryParse(lviItem.SubItems[9].Text, out iValue);
            IDictionaryEnumerator iDEnum = gggs.htWinners.GetEnumerator();
            // Lists every winner whose count equals it, one per line: a count of 2 with winners
            // {A: 2, B: 2, C: 1} gives A and B in hashtable order.
            while (iDEnum.MoveNext())
            {
                if (Convert.ToInt16(iDEnum.Value.ToString()) == iValue)
                    sRow += iDEnum.Key.ToString() + "\r\n";
            }

            return sRow;
        }

        /// <summary>
        /// Gets the GGA years in a string
        /// </summary>
        /// <param name="liYears">The list of GGA years</param>
        /// <returns>The GGA years in a string</returns>
        private string GetYears(List<int> liYears)
        {
            // Only repeats next to each other are skipped, which suffices because years are
            // appended while scanning newest to oldest: [12, 12, 10] gives "0011-0012" and
            // "0009-0010", each followed by a line break.
            string sRow = string.Empty;
            // Starts at 0 so the first year is always written.
            int iLastYear = 0;

            foreach (int iYear in liYears)
            {
                if (iYear != iLastYear)
                    sRow += GetSeason(iYear) + "\r\n";

                iLastYear = iYear;
            }

            return sRow;
        }

        /// <summary>
        /// Gets a string from the list of games
        /// </summary>
        /// <param name="lsGames">The list of games</param>
        /// <returns>A string from the list of games</returns>
        private string GetGames(List<string> lsGames)
        {
            // Unlike GetYears, names are not de-duplicated, so a tournament that holds the record
            // twice appears twice.
            string sRow = string.Empty;

            foreach (string sGame in lsGames)
                sRow += sGame + "\r\n";

            return sRow;
        }

        /// <summary>
        /// Resets the focus to the list view
        /// </summary>
        /// <param name="sender">The component that called the function</param>
        /// <param name="e">The event arguments</param>
        private void fStatistics_Activated(object sender, EventArgs e)
        {
            // Runs once, on the first activation of the ranking view only, because the other
            // constructor has already cleared mbStartup.
            if (mbStartup)
            {
                mbStartup = false;
                // Ranks and highlights need the finished, sorted rows, which exist by the time the
                // form is first activated.
                SetPosition();

                // The last searched player stored in the settings is selected again whenever the
                // search button is shown.
                if (bSearch.Visible)
                    SearchNameAndSetRow(mcSettings.cStatisticFilters.sPlayerLastName, mcSettings.cStatisticFilters.sPlayerName);
            }
        }
        #endregion

        #region General GGA Statistics
        /// <summary>
        /// Create the GGA grid with the columns
        /// </summary>
        private void CreateGGAGrid()
        {
            // Adds header to list view
            lvStatistics.Sorting = SortOrder.Descending;
            lvStatistics.HeaderStyle = ColumnHeaderStyle.Clickable;

            lvStatistics.Columns.Add("Posizione").TextAlign = HorizontalAlignment.Left;
            lvStatistics.Columns.Add("Cognome").TextAlign = HorizontalAlignment.Left;
            lvStatistics.Columns.Add("Nome").TextAlign = HorizontalAlignment.Left;
            // The GGA-only columns shift every later index by two: in the GGA grid the total score
            // is column 5 and the notes column 12, in a king grid they are 3 and 10.
            if (mrtRankingType == RankingType.GGA)
            {
                lvStatistics.Columns.Add("GGA vinti").TextAlign = HorizontalAlignment.Center;
                lvStatistics.Columns.Add("Punteggio GGA").TextAlign = HorizontalAlignment.Center;
            }
            // In a king grid this header is renamed to the king's wins and the next one to the
            // score, matching the values LoadGGAGrid writes into columns 3 and 4 there.
            ColumnHeader chTotal = lvStatistics.Columns.Add("Punteggio totale");
            chTotal.TextAlign = HorizontalAlignment.Center;
            ColumnHeader chBranchesWins = lvStatistics.Columns.Add("Specialità vinte");
            chBranchesWins.TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Vittorie").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Secondi posti").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Terzi posti").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Punteggio medio").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Presenze").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Note").TextAlign = HorizontalAlignment.Left;

            // msTitle is set here, so every rebuild through GGAStatistics refreshes it for the
            // current ranking type.
            switch (mrtRankingType)
            {
                case RankingType.KingOfHearts:
                    msTitle = Properties.Resources.Statistics + " " + Properties.Resources.KingOfHearts;
                    chTotal.Text = Properties.Resources.KingOfHearts + " " + Properties.Resources.win;
                    chBranchesWins.Text = Properties.Resources.Score;
                    break;

                case RankingType.KingOfDiamonds:                   
                    msTitle = Properties.Resources.Statistics + " " + Properties.Resources.KingOfDiamonds;
                    chTotal.Text = Properties.Resources.KingOfDiamonds + " " + Properties.Resources.win;
                    chBranchesWins.Text = Properties.Resources.Score;
                    break;

                case RankingType.KingOfClubs:
                    msTitle = Properties.Resources.Statistics + " " + Properties.Resources.KingOfClubs;
                    chTotal.Text = Properties.Resources.KingOfClubs + " " + Properties.Resources.win;
                    chBranchesWins.Text = Properties.Resources.Score;
                    break;

                case RankingType.KingOfSpades:
                    msTitle = Properties.Resources.Statistics + " " + Properties.Resources.KingOfSpades;
                    chTotal.Text = Properties.Resources.KingOfSpades + " " + Properties.Resources.win;
                    chBranchesWins.Text = Properties.Resources.Score;
                    break;

                default:
                    msTitle = Properties.Resources.Statistics + " " + Properties.Resources.GGA;
                    break;
            }
        }
        #endregion

        #region Load GGA statistics
        /// <summary>
        /// Loads the GGA statistics
        /// </summary>
        private void LoadGGAStatistics()
        {
            // Column creation depends on mstType: Players and PlayersYears get their own leading
            // columns, the ranking view gets CreateGGAGrid.
            if (mstType == StatisticType.Players)
                CreatePlayersGrid();
            else if (mstType == StatisticType.PlayersYears)
                CreateYearsRankingGrid();
            else
                CreateGGAGrid();

            GGA cGGA = null;
            Playoff cPlayoff = null;
            // Cleared so a rebuild after a filter change does not add the same GGAs twice.
            mhtValues.Clear();
            
            List<string> lsYears = new List<string>();
            // GGA files are matched by the root name, four wildcard characters and the extension,
            // and the year is read from the last four characters of each file name.
            string[] dfDir = Directory.GetFiles(msFilesPath, fMain.GetGGAFilenameRoot() + "????" + fMain.GetExtension());

            foreach (string s in dfDir)
            {
                string sValue = Path.GetFileNameWithoutExtension(s);

                // A matching name is taken to end in the four-digit year; Substring throws on a
                // name shorter than four characters.
                sValue = sValue.Substring(sValue.Length - 4, 4);
                lsYears.Add(sValue);
            }

            // String sort then reverse gives newest first, e.g. "0012", "0010", "0011" become
            // "0012", "0011", "0010"; the first and last season logic in the loaders depends on
            // this order.
            lsYears.Sort((x, y) => x.CompareTo(y));
            lsYears.Reverse();

            bool bGGAFound = false;
            bool bKingOfHeartsFound = false;
            bool bKingOfDiamondsFound = false;
            bool bKingOfClubsFound = false;
            bool bKingOfSpadesFound = false;

            foreach (string sYear in lsYears)
            {
                // Searches the ranking
                cGGA = LoadGGA(sYear);

                // LoadGGA returns null for unreadable files and for unfinished GGAs when those are
                // excluded, so such years add nothing.
                if (cGGA != null)
                {
                    // Assigns the min and the max year
                    if (cGGA.iYear < miMinYear) miMinYear = cGGA.iYear;
                    if (cGGA.iYear > miMaxYear) miMaxYear = cGGA.iYear;
                    // Start years are tracked separately because SetTitle formats each end of the
                    // range with its own start year.
                    if (cGGA.iStartYear < miStartMinYear) miStartMinYear = cGGA.iStartYear;
                    if (cGGA.iStartYear > miStartMaxYear) miStartMaxYear = cGGA.iStartYear;
                    // Recorded newest first and used later for the season columns.
                    mliGGAYears.Add(cGGA.iYear);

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

                    // Track whether a ranking of this GGA marks any player for a playoff.
                    bGGAFound = false;
                    bKingOfHeartsFound = false;
                    bKingOfDiamondsFound = false;
                    bKingOfClubsFound = false;
                    bKingOfSpadesFound = false;

                    // In the GGA view the GGA ranking is loaded with full detail and the four king
                    // rankings only for wins and best results; in a king view only that king's
                    // ranking is loaded, with full detail.
                    if (mrtRankingType == RankingType.GGA)
                        bGGAFound = LoadRanking(cGGA, null, RankingType.GGA, false, true);
                    if (mrtRankingType == RankingType.GGA || mrtRankingType == RankingType.KingOfHearts)
                        bKingOfHeartsFound = LoadRanking(cGGA, null, RankingType.KingOfHearts, false, mrtRankingType == RankingType.KingOfHearts);
                    if (mrtRankingType == RankingType.GGA || mrtRankingType == RankingType.KingOfDiamonds)
                        bKingOfDiamondsFound = LoadRanking(cGGA, null, RankingType.KingOfDiamonds, false, mrtRankingType == RankingType.KingOfDiamonds);
                    if (mrtRankingType == RankingType.GGA || mrtRankingType == RankingType.KingOfClubs)
                        bKingOfClubsFound = LoadRanking(cGGA, null, RankingType.KingOfClubs, false, mrtRankingType == RankingType.KingOfClubs);
                    if (mrtRankingType == RankingType.GGA || mrtRankingType == RankingType.KingOfSpades)
                        bKingOfSpadesFound = LoadRanking(cGGA, null, RankingType.KingOfSpades, false, mrtRankingType == RankingType.KingOfSpades);

                    // A ranking that marks playoff entries is loaded a second time together with
                    // its playoff file; when no playoff file exists the second pass is skipped.
                    if (bGGAFound)
                    {
                        cPlayoff = LoadPlayoff(sYear, RankingType.GGA);
                        if (cPlayoff != null) LoadRanking(cGGA, cPlayoff, RankingType.GGA, true, true);
                    }
                    if (bKingOfHeartsFound)
                    {
                        cPlayoff = LoadPlayoff(sYear, RankingType.KingOfHearts);
                        if (cPlayoff != null) LoadRanking(cGGA, cPlayoff, RankingType.KingOfHearts, true, mrtRankingType == RankingType.KingOfHearts);
                    }
                    if (bKingOfDiamondsFound)
                    {
                        cPlayoff = LoadPlayoff(sYear, RankingType.KingOfDiamonds);
                        if (cPlayoff != null) LoadRanking(cGGA, cPlayoff, RankingType.KingOfDiamonds, true, mrtRankingType == RankingType.KingOfDiamonds);
                    }
                    if (bKingOfClubsFound)
                    {
                        cPlayoff = LoadPlayoff(sYear, RankingType.KingOfClubs);
                        if (cPlayoff != null) LoadRanking(cGGA, cPlayoff, RankingType.KingOfClubs, true, mrtRankingType == RankingType.KingOfClubs);
                    }
                    if (bKingOfSpadesFound)
                    {
                        cPlayoff = LoadPlayoff(sYear, RankingType.KingOfSpades);
                        if (cPlayoff != null) LoadRanking(cGGA, cPlayoff, RankingType.KingOfSpades, true, mrtRankingType == RankingType.KingOfSpades);
                    }
                }
            }

            // Rows are produced only after every year has been aggregated.
            if (mstType == StatisticType.Players)
                LoadPlayersGrid();
            else if (mstType == StatisticType.PlayersYears)
            {
                // Season columns can only be added now, once mliGGAYears holds all loaded years.
                CreateYearsRankingGrid(mliGGAYears);

                LoadYearsRankingGrid();
            }
            else
                LoadGGAGrid();

            // Customizes grid
            for (int iColumn = 0; iColumn < lvStatistics.Columns.Count; iColumn++)
            {
                // Autofits the column
                lvStatistics.Columns[iColumn].Width = -2;
            }

            // Width -2 is the ListView autosize setting; the players filter then zeroes the hidden
            // columns, so it must come after the autosize loop or its widths would be overwritten.
            if (mstType == StatisticType.Players) SetPlayersGridColumns();
        }

        /// <summary>
        /// Loads the GGA view for the statistics
        /// </summary>
        private void LoadGGAGrid()
        {
            // Hashtable order is arbitrary, so this running position is provisional; SetPosition
            // rewrites it after sorting.
            int iPosition = 0;
            ListViewItem lviItem = null;

            IDictionaryEnumerator iDEnum = mhtValues.GetEnumerator();
            while (iDEnum.MoveNext())
            {
                GGAPlayerGGAStatistics pggas = (GGAPlayerGGAStatistics)iDEnum.Value;
                // Entries with no presences are skipped; in the GGA view these are players met
                // only through the king rankings, whose calls run without bAddAll and never add
                // presences.
                if (pggas.iPresences != 0)
                {
                    // A minimum of 0 disables the presence filter; otherwise a player needs at
                    // least that many presences, e.g. 3 keeps players with 3 or more.
                    if (nudPresences.Value == 0 || pggas.iPresences >= nudPresences.Value)
                    {
                        // Filter index 1 drops women and index 2 drops men.
                        if (cbFilter.SelectedIndex != 1 || pggas.bMale)
                        {
                            if (cbFilter.SelectedIndex != 2 || !pggas.bMale)
                            {
                                iPosition++;
                                lviItem = lvStatistics.Items.Add(string.Format("{0,4:##}", iPosition));
                                lviItem.SubItems.Add(pggas.sLastName);
                                lviItem.SubItems.Add(pggas.sName);
                                // The layout must match CreateGGAGrid: the GGA view writes GGA
                                // wins, GGA score, total score and branch wins into columns 3 to
                                // 6, a king view writes wins then score into columns 3 and 4.
                                if (mrtRankingType == RankingType.GGA)
                                {
                                    // The {0,4:#0.##} format pads to four characters and keeps up
                                    // to two decimals, so 7.333 shows as "7.33" and 0 as "   0".
                                    lviItem.SubItems.Add(string.Format("{0,4:#0.##}", pggas.iGGAs));
                                    lviItem.SubItems.Add(string.Format("{0,4:#0.##}", pggas.dGGAScore));
                                    lviItem.SubItems.Add(string.Format("{0,4:#0.##}", pggas.dTotalScore));
                                    lviItem.SubItems.Add(string.Format("{0,4:#0.##}", pggas.iBranches));
                                }
                                else
                                {
                                    lviItem.SubItems.Add(string.Format("{0,4:#0.##}", pggas.iBranches));
                                    lviItem.SubItems.Add(string.Format("{0,4:#0.##}", pggas.dTotalScore));
                                }
                                lviItem.SubItems.Add(string.Format("{0,4:#0.##}", pggas.iFirsts));
                                lviItem.SubItems.Add(string.Format("{0,4:#0.##}", pggas.iSeconds));
                                lviItem.SubItems.Add(string.Format("{0,4:#0.##}", pggas.iThirds));
                                // iPresences is non-zero here, so the average never divides by
                                // zero: a total of 50 over 2 presences shows "  25".
                                if (mrtRankingType == RankingType.GGA)
                                    lviItem.SubItems.Add(string.Format("{0,4:#0.##}", pggas.dTotalScore / pggas.iPresences));
                                else
                                    lviItem.SubItems.Add(string.Format("{0,4:#0.##}", pggas.dTotalScore / pggas.iPresences));
                                lviItem.SubItems.Add(string.Format("{0,4:#0.##}", pggas.iPresences));
                                // The gender icon is also kept in Tag so SetPosition can restore
                                // it after replacing it with a podium icon.
                                lviItem.ImageIndex = pggas.bMale ? 6 : 7;
                                lviItem.Tag = lviItem.ImageIndex;
                            }
                        }
                    }
                }
            }
        }      

        /// <summary>
        /// Loads a GGA file
        /// </summary>
        /// <param name="sYear">The GGA year</param>
        /// <returns>The GGA</returns>
        private GGA LoadGGA(string sYear)
        {
            // The year string is converted to Int16 and fMain builds the file name from the
            // number.
            string sFilename = fMain.GetGGAFilename(msFilesPath, Convert.ToInt16(sYear));
            GGA cGGA = null;

            // Loads the GGA
            try
            {
                // Reads the file
                XmlSerializer xserializer = new XmlSerializer(typeof(GGA));

                // It's not empty, reads it
                using (TextReader reader = new StreamReader(sFilename))
                {
                    // Any read or deserialization failure is caught below, shows the exception
                    // message and leaves cGGA null.
                    cGGA = (GGA)xserializer.Deserialize(reader);

                    reader.Close();
                }
            }
            catch (Exception e)
            {
                // Loading continues with the remaining years after the message.
                MessageBox.Show(e.Message);
            }

            // If it couldn't be read, the function exits
            if (cGGA == null) return null;

            // If it's not ended and also note ended isn't allowed, the function exits
            if (cGGA.sStatus != Properties.Resources.StatusEnded && !mcSettings.bAlsoNoteEndedGGAInGameStatistics)
                return null;

            // Reaching here means the file was read and is either ended or unfinished GGAs are
            // allowed by the settings.
            return cGGA;
        }

        /// <summary>
        /// Loads a playoff file
        /// </summary>
        /// <param name="sYear">The GGA year</param>
        /// <param name="rtRankingType">The ranking type</param>
        /// <returns>The playoff</returns>
        private Playoff LoadPlayoff(string sYear, RankingType rtRankingType)
        {
            // A missing playoff file is normal and returns null silently; only a failing read
            // shows a message.
            string sFilename = fMain.GetPlayoffFilename(msFilesPath, Convert.ToInt16(sYear), rtRankingType);
            
            // If it doesn't exist, it's not necessary to proceed
            if (!File.Exists(sFilename)) return null;

            Playoff cPlayoff = null;

            // Loads the playoff
            try
            {
                // Reads the file
                XmlSerializer xserializer = new XmlSerializer(typeof(Playoff));

                // It's not empty, reads it
                using (TextReader reader = new StreamReader(sFilename))
                {
                    cPlayoff = (Playoff)xserializer.Deserialize(reader);

                    reader.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            // Null when the file could not be read.
            return cPlayoff;
        }

        /// <summary>
        /// Loads a ranking
        /// </summary>
        /// <param name="cGGA">The GGA</param>
        /// <param name="cPlayoff">The playoff</param>
        /// <param name="rtRankingType">The ranking type to process</param>
        /// <param name="bPlayoff">The playoff flag</param>
        /// <returns>True or false, depending if the ranking has the playoff or not</returns>
        private bool LoadRanking(GGA cGGA, Playoff cPlayoff, RankingType rtRankingType, bool bPlayoff = false, bool bAddAll = false)
        {
            // Loads the ranking
            CalculateGGARanking cggar = null;
            // The playoff pass uses the CalculateGGARanking overload that takes the playoff; both
            // pass the absolute-ranking choice.
            if (bPlayoff)
            {
                cggar = new CalculateGGARanking(mcSettings, mcPlayers, cGGA, cPlayoff, rtRankingType, cbAbsoluteRanking.Checked);
            }
            else
            {
                cggar = new CalculateGGARanking(mcSettings, mcPlayers, cGGA, rtRankingType, cbAbsoluteRanking.Checked);
            }
            // Returned so LoadGGAStatistics knows whether to run a playoff pass for this ranking.
            bool bPlayoffFound = false;
            List<GGARankingPlayer> gaRanking = cggar.GetScores(rtRankingType);

            // Only the first GetScoreCount entries of the score list are read.
            for (int i = 0; i < cggar.GetScoreCount(); i++)
            {
                // Any row marked for the playoff makes the result true.
                if (gaRanking[i].sNotes.Contains(Properties.Resources.ToPlayoff))
                    bPlayoffFound = true;

                // The ranking view feeds every row into AddGGAStatistics; the player views skip
                // rows marked for the playoff on the regular pass, so those players take their
                // result from the playoff pass.
                if (mstType == StatisticType.Other)
                    AddGGAStatistics(GetPlayer(gaRanking[i].sLastName, gaRanking[i].sName), gaRanking[i], bPlayoff, bAddAll);
                else
                {
                    if (bPlayoff || !gaRanking[i].sNotes.Contains(Properties.Resources.ToPlayoff))
                        AddPlayersStatistics(cGGA, GetPlayer(gaRanking[i].sLastName, gaRanking[i].sName), gaRanking[i], rtRankingType, bPlayoff, bAddAll);
                }
            }

            // Returns true or false
            return bPlayoffFound;
        }

        /// <summary>
        /// Adds all the values of a GGA ranking player to a collection of them, in a hash table
        /// </summary>
        /// <param name="sPlayer">The name and the last name of a player</param>
        /// <param name="rp">The GGA ranking in which this player is</param>
        /// <param name="bPlayoff">The playoff flag</param>
        private void AddGGAStatistics(string sPlayer, GGARankingPlayer rp, bool bPlayoff, bool bAddAll)
        {
            // Scores and presences accumulate only when bAddAll is set, that is for the ranking
            // the view is about. Example: total scores 30 and 20 in two GGAs give dTotalScore 50
            // and iPresences 2, shown as an average of 25.
            if (mhtValues.Contains(sPlayer))
            {
                GGAPlayerGGAStatistics pggas = (GGAPlayerGGAStatistics)mhtValues[sPlayer];

                if (bAddAll)
                {
                    pggas.dGGAScore += rp.dGGAScore;
                    pggas.dTotalScore += rp.dTotalScore;
                    
                    // Podium places are counted only on the regular pass, not on the playoff pass.
                    if (!bPlayoff)
                    {
                        pggas.iFirsts += rp.iFirst;
                        pggas.iSeconds += rp.iSecond;
                        pggas.iThirds += rp.iThird;
                    }

                    pggas.iPresences += rp.iPresence;
                }
                // Tried on every call, so wins from king rankings loaded without bAddAll still
                // count; the per-GGA flags stop a second credit for the same title.
                pggas.iGGAs += GetGGAWins(rp);
                pggas.iBranches += GetBranchesWins(rp);
            }
            else
            {
                // First sighting: name and gender come from this row and the tallies are assigned
                // rather than added.
                GGAPlayerGGAStatistics pggas = new GGAPlayerGGAStatistics();
                pggas.sLastName = rp.sLastName;
                pggas.sName = rp.sName;
                pggas.bMale = rp.bMale;

                if (bAddAll)
                {
                    pggas.dGGAScore = rp.dGGAScore;
                    pggas.dTotalScore = rp.dTotalScore;

                    if (!bPlayoff)
                    {
                        pggas.iFirsts = rp.iFirst;
                        pggas.iSeconds = rp.iSecond;
                        pggas.iThirds = rp.iThird;
                    }

                    pggas.iPresences = rp.iPresence;
                }
                pggas.iGGAs = GetGGAWins(rp);
                pggas.iBranches = GetBranchesWins(rp);

                mhtValues.Add(sPlayer, pggas);
            }
        }
        #endregion

        #region Load general statistics
        /// <summary>
        /// Loads the statistics page of the general statistics
        /// </summary>
        private void LoadGeneralStatistics()
        {
            // Four columns: description, value, season year and tournament name; the tooltip and
            // expand code read the year and tournament from columns 2 and 3.
            lvStatistics.Columns.Add(Properties.Resources.Type).TextAlign = HorizontalAlignment.Left;
            lvStatistics.Columns.Add(Properties.Resources.Value).TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add(Properties.Resources.Year).TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add(Properties.Resources.Tournament).TextAlign = HorizontalAlignment.Left;

            GGA cGGA = null;
            // One aggregate object collects every record across all GGAs and is stored as the Tag
            // of every row for the tooltips.
            GGAGeneralStatistics ggags = new GGAGeneralStatistics();
                        
            List<string> lsYears = new List<string>();
            // Same file scan and newest-first year order as LoadGGAStatistics.
            string[] dfDir = Directory.GetFiles(msFilesPath, fMain.GetGGAFilenameRoot() + "????" + fMain.GetExtension());

            foreach (string s in dfDir)
            {
                string sValue = Path.GetFileNameWithoutExtension(s);

                sValue = sValue.Substring(sValue.Length - 4, 4);
                lsYears.Add(sValue);
            }

            lsYears.Sort((x, y) => x.CompareTo(y));
            lsYears.Reverse();

            // Distinct sets keyed by text: games by branch and name, players and winners by last
            // name and name, plus the players of the current GGA only.
            Hashtable htAllGames = new Hashtable();
            Hashtable htAllPlayers = new Hashtable();
            Hashtable htAllWinners = new Hashtable();
            Hashtable htThisGGAPlayers = new Hashtable();
            int iThisGGAPlayersCount = 0;
            int iThisGameInGGAPlayersCount = 0;
            int iThisRanking = 0;
            double dThisGGATotalPlayers = 0.0;

            foreach (string sYear in lsYears)
            {
                cGGA = LoadGGA(sYear);

                if (cGGA != null)
                {
                    // Counts only GGAs that LoadGGA accepted.
                    ggags.iGGA++;

                    // Same season range bookkeeping as the other loaders, used by SetTitle.
                    if (cGGA.iYear < miMinYear) miMinYear = cGGA.iYear;
                    if (cGGA.iYear > miMaxYear) miMaxYear = cGGA.iYear;
                    if (cGGA.iStartYear < miStartMinYear) miStartMinYear = cGGA.iStartYear;
                    if (cGGA.iStartYear > miStartMaxYear) miStartMaxYear = cGGA.iStartYear;

                    // Each record keeps a value and the list of years holding it: a strictly
                    // better value replaces the list and an equal one appends the year, so ties
                    // list every year.
                    if (cGGA.lGGAGames.Count < ggags.iMinGames)
                    {
                        ggags.iMinGames = cGGA.lGGAGames.Count;
                        ggags.liMinGames.Clear();
                        ggags.liMinGames.Add(cGGA.iYear);
                    }
                    else if (cGGA.lGGAGames.Count == ggags.iMinGames)
                    {                       
                        ggags.liMinGames.Add(cGGA.iYear);
                    }                    

                    // The tournament count per GGA follows the same replace-or-append rule.
                    if (cGGA.lGGAGames.Count > ggags.iMaxGames)
                    {
                        ggags.iMaxGames = cGGA.lGGAGames.Count;
                        ggags.liMaxGames.Clear();
                        ggags.liMaxGames.Add(cGGA.iYear);
                    }
                    else if (cGGA.lGGAGames.Count == ggags.iMaxGames)
                    {
                        ggags.liMaxGames.Add(cGGA.iYear);
                    }

                    // Per-GGA counters restart for each GGA.
                    iThisGameInGGAPlayersCount = 0;
                    iThisGGAPlayersCount = 0;
                    htThisGGAPlayers.Clear();

                    foreach (GGAGame cGGAGame in cGGA.lGGAGames)
                    {
                        ggags.iTotalGames++;

                        // The same tournament name in another branch counts as a distinct
                        // tournament.
                        if (!htAllGames.Contains(cGGAGame.sBranch + " " + cGGAGame.sName))
                        {
                            htAllGames.Add(cGGAGame.sBranch + " " + cGGAGame.sName, string.Empty);
                            ggags.iDistinctGames++;
                        }

                        // Years and tournament names are appended in pairs, so index i of both
                        // lists describes the same tournament.
                        if (cGGAGame.lGGAGameRankings.Count > ggags.iMaxGamePlayers)
                        {
                            ggags.iMaxGamePlayers = cGGAGame.lGGAGameRankings.Count;
                            ggags.liMaxGamePlayers.Clear();
                            ggags.lsMaxGamePlayersGame.Clear();
                            ggags.liMaxGamePlayers.Add(cGGA.iYear);
                            ggags.lsMaxGamePlayersGame.Add(cGGAGame.sName);
                        }
                        else if (cGGAGame.lGGAGameRankings.Count == ggags.iMaxGamePlayers)
                        {
                            ggags.liMaxGamePlayers.Add(cGGA.iYear);
                            ggags.lsMaxGamePlayersGame.Add(cGGAGame.sName);
                        }

                        // The smallest field of a single tournament keeps its years and names
                        // paired in the same way.
                        if (cGGAGame.lGGAGameRankings.Count < ggags.iMinGamePlayers)
                        {
                            ggags.iMinGamePlayers = cGGAGame.lGGAGameRankings.Count;
                            ggags.liMinGamePlayers.Clear();
                            ggags.lsMinGamePlayersGame.Clear();
                            ggags.liMinGamePlayers.Add(cGGA.iYear);
                            ggags.lsMinGamePlayersGame.Add(cGGAGame.sName);
                        }
                        else if (cGGAGame.lGGAGameRankings.Count == ggags.iMinGamePlayers)
                        {
                            ggags.liMinGamePlayers.Add(cGGA.iYear);
                            ggags.lsMinGamePlayersGame.Add(cGGAGame.sName);
                        }                        

                        // Entries are summed across tournaments, so a player in three tournaments
                        // counts three times here, while the distinct count below counts that
                        // player once per GGA.
                        iThisGameInGGAPlayersCount += cGGAGame.lGGAGameRankings.Count;

                        foreach (GGAGameRanking cGGAGameRanking in cGGAGame.lGGAGameRankings)
                        {
                            // Every entry counts, so one player adds one for each tournament
                            // played.
                            ggags.iTotalPlayers++;

                            if (!htAllPlayers.Contains(cGGAGameRanking.sLastName + " " + cGGAGameRanking.sName))
                            {
                                htAllPlayers.Add(cGGAGameRanking.sLastName + " " + cGGAGameRanking.sName, string.Empty);
                                ggags.iDistinctPlayers++;
                            }

                            // Distinct players of this GGA only; the set is cleared when the next
                            // GGA starts.
                            if (!htThisGGAPlayers.Contains(cGGAGameRanking.sLastName + " " + cGGAGameRanking.sName))
                            {
                                htThisGGAPlayers.Add(cGGAGameRanking.sLastName + " " + cGGAGameRanking.sName, string.Empty);
                                iThisGGAPlayersCount++;
                            }
                            
                            // A non-numeric ranking makes TryParse set 0, which is not counted as
                            // a win.
                            int.TryParse(cGGAGameRanking.sRanking, out iThisRanking);
                            // Each player is counted once as a winner, however many tournaments
                            // they won.
                            if (iThisRanking == 1 && !htAllWinners.Contains(cGGAGameRanking.sLastName + " " + cGGAGameRanking.sName))
                            {
                                htAllWinners.Add(cGGAGameRanking.sLastName + " " + cGGAGameRanking.sName, string.Empty);
                                ggags.iBranchesWinners++;
                            }
                        }
                    }

                    // Average entries per tournament in this GGA: 8 entries over 2 tournaments
                    // give 4.0. A GGA with no tournaments yields NaN, which fails every comparison
                    // below and so changes neither average record.
                    dThisGGATotalPlayers = (double)iThisGameInGGAPlayersCount / cGGA.lGGAGames.Count;
                    if (dThisGGATotalPlayers < ggags.dMinAveragePlayers)
                    {
                        ggags.dMinAveragePlayers = dThisGGATotalPlayers;
                        ggags.liMinAveragePlayers.Clear();
                        ggags.liMinAveragePlayers.Add(cGGA.iYear);
                    }
                    else if (dThisGGATotalPlayers == ggags.dMinAveragePlayers)
                    {
                        ggags.liMinAveragePlayers.Add(cGGA.iYear);
                    }

                    if (dThisGGATotalPlayers > ggags.dMaxAveragePlayers)
                    {
                        ggags.dMaxAveragePlayers = dThisGGATotalPlayers;
                        ggags.liMaxAveragePlayers.Clear();
                        ggags.liMaxAveragePlayers.Add(cGGA.iYear);
                    }
                    else if (dThisGGATotalPlayers == ggags.dMaxAveragePlayers)
                    {
                        ggags.liMaxAveragePlayers.Add(cGGA.iYear);
                    }

                    // Distinct-player records use iThisGGAPlayersCount; the entry records below
                    // use the summed count.
                    if (iThisGGAPlayersCount > ggags.iDistinctMaxGGAPlayers)
                    {
                        ggags.iDistinctMaxGGAPlayers = iThisGGAPlayersCount;
                        ggags.liDistinctMaxGGAPlayers.Clear();
                        ggags.liDistinctMaxGGAPlayers.Add(cGGA.iYear);
                    }
                    else if (iThisGGAPlayersCount == ggags.iDistinctMaxGGAPlayers)
                    {
                        ggags.liDistinctMaxGGAPlayers.Add(cGGA.iYear);
                    }

                    if (iThisGGAPlayersCount < ggags.iDistinctMinGGAPlayers)
                    {
                        ggags.iDistinctMinGGAPlayers = iThisGGAPlayersCount;
                        ggags.liDistinctMinGGAPlayers.Clear();
                        ggags.liDistinctMinGGAPlayers.Add(cGGA.iYear);
                    }
                    else if (iThisGGAPlayersCount == ggags.iDistinctMinGGAPlayers)
                    {
                        ggags.liDistinctMinGGAPlayers.Add(cGGA.iYear);
                    }

                    // Summed entries of this GGA are compared against the records across all GGAs.
                    if (iThisGameInGGAPlayersCount > ggags.iMaxGGAPlayers)
                    {
                        ggags.iMaxGGAPlayers = iThisGameInGGAPlayersCount;
                        ggags.liMaxGGAPlayers.Clear();
                        ggags.liMaxGGAPlayers.Add(cGGA.iYear);
                    }
                    else if (iThisGameInGGAPlayersCount == ggags.iMaxGGAPlayers)
                    {
                        ggags.liMaxGGAPlayers.Add(cGGA.iYear);
                    }

                    if (iThisGameInGGAPlayersCount < ggags.iMinGGAPlayers)
                    {
                        ggags.iMinGGAPlayers = iThisGameInGGAPlayersCount;
                        ggags.liMinGGAPlayers.Clear();
                        ggags.liMinGGAPlayers.Add(cGGA.iYear);
                    }
                    else if (iThisGameInGGAPlayersCount == ggags.iMinGGAPlayers)
                    {
                        ggags.liMinGGAPlayers.Add(cGGA.iYear);
                    }
                }
            }

            // Adds the row of the GGAs
            ListViewItem lviItem = null;
            // Row order is fixed and must stay aligned with the row indices in GeneralToolTip.
            lviItem = lvStatistics.Items.Add("GGA effettuati");
            // The {0,4:##} format leaves zero blank, so an empty archive shows no number.
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iGGA));
            // Per-cell colours only show with item styling turned off, which the LightCyan
            // ellipsis cells need.
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 5;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Numero totale di partecipazioni (iscrizioni)");
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iTotalPlayers));
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 18;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Numero totale di partecipanti");
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iDistinctPlayers));
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 18;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Numero totale di tornei giocati");
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iTotalGames));
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 10;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Tipi diversi di tornei giocati");
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iDistinctGames));
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 10;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Giocatori vincitori di almeno una specialità");
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iBranchesWinners));
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 14;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Maggior numero di partecipazioni (iscrizioni) ad un GGA");
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iMaxGGAPlayers));
            // Several tied years show "..." with a matching Tag, which marks the cell for the
            // tooltip and for bExpand_Click; a single year is shown as is and none as "0".
            if (ggags.liMaxGGAPlayers.Count > 1)
            {
                ListViewItem.ListViewSubItem lviSI = lviItem.SubItems.Add("...");
                lviSI.Tag = lviSI.Text;
                lviSI.BackColor = Color.LightCyan;
            }
            else if (ggags.liMaxGGAPlayers.Count == 1)
                lviItem.SubItems.Add(ggags.liMaxGGAPlayers[0].ToString());
            else
                lviItem.SubItems.Add("0");
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 18;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Minor numero di partecipazioni (iscrizioni) ad un GGA");
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iMinGGAPlayers));
            if (ggags.liMinGGAPlayers.Count > 1)
            {
                ListViewItem.ListViewSubItem lviSI = lviItem.SubItems.Add("...");
                lviSI.Tag = lviSI.Text;
                lviSI.BackColor = Color.LightCyan;
            }
            else if (ggags.liMinGGAPlayers.Count == 1)
                lviItem.SubItems.Add(ggags.liMinGGAPlayers[0].ToString());
            else
                lviItem.SubItems.Add("0");
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 18;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Maggior numero di partecipanti ad un GGA");
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iDistinctMaxGGAPlayers));
            if (ggags.liDistinctMaxGGAPlayers.Count > 1)
            {
                ListViewItem.ListViewSubItem lviSI = lviItem.SubItems.Add("...");
                lviSI.Tag = lviSI.Text;
                lviSI.BackColor = Color.LightCyan;
            }
            else if (ggags.liDistinctMaxGGAPlayers.Count == 1)
                lviItem.SubItems.Add(ggags.liDistinctMaxGGAPlayers[0].ToString());
            else
                lviItem.SubItems.Add("0");
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 18;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Minor numero di partecipanti ad un GGA");
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iDistinctMinGGAPlayers));
            if (ggags.liDistinctMinGGAPlayers.Count > 1)
            {
                ListViewItem.ListViewSubItem lviSI = lviItem.SubItems.Add("...");
                lviSI.Tag = lviSI.Text;
                lviSI.BackColor = Color.LightCyan;
            }
            else if (ggags.liDistinctMinGGAPlayers.Count == 1)
                lviItem.SubItems.Add(ggags.liDistinctMinGGAPlayers[0].ToString());
            else
                lviItem.SubItems.Add("0");
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 18;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Maggior numero di partecipanti ad un torneo");
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iMaxGamePlayers));
            if (ggags.liMaxGamePlayers.Count > 1)
            {
                ListViewItem.ListViewSubItem lviSI = lviItem.SubItems.Add("...");
                lviSI.Tag = lviSI.Text;
                lviSI.BackColor = Color.LightCyan;
            }
            else if (ggags.liMaxGamePlayers.Count == 1)
                lviItem.SubItems.Add(ggags.liMaxGamePlayers[0].ToString());
            else
                lviItem.SubItems.Add("0");
            // A second ellipsis cell, in column 3, stands for the tournament names of the tied
            // records.
            if (ggags.lsMaxGamePlayersGame.Count > 1)
            {
                ListViewItem.ListViewSubItem lviSI = lviItem.SubItems.Add("...");
                lviSI.Tag = lviSI.Text;
                lviSI.BackColor = Color.LightCyan;
            }
            else if (ggags.lsMaxGamePlayersGame.Count == 1)
                lviItem.SubItems.Add(ggags.lsMaxGamePlayersGame[0].ToString());
            else
                lviItem.SubItems.Add(string.Empty);
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 18;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Minor numero di partecipanti ad un torneo");
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iMinGamePlayers));
            if (ggags.liMinGamePlayers.Count > 1)
            {
                ListViewItem.ListViewSubItem lviSI = lviItem.SubItems.Add("...");
                lviSI.Tag = lviSI.Text;
                lviSI.BackColor = Color.LightCyan;
            }
            else if (ggags.liMinGamePlayers.Count == 1)
                lviItem.SubItems.Add(ggags.liMinGamePlayers[0].ToString());
            else
                lviItem.SubItems.Add("0");
            if (ggags.lsMinGamePlayersGame.Count > 1)
            {
                ListViewItem.ListViewSubItem lviSI = lviItem.SubItems.Add("...");
                lviSI.Tag = lviSI.Text;
                lviSI.BackColor = Color.LightCyan;
            }
            else if (ggags.lsMinGamePlayersGame.Count == 1)
                lviItem.SubItems.Add(ggags.lsMinGamePlayersGame[0].ToString());
            else
                lviItem.SubItems.Add(string.Empty);
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 18;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Maggior numero di tornei in un GGA");
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iMaxGames));
            if (ggags.liMaxGames.Count > 1)
            {
                ListViewItem.ListViewSubItem lviSI = lviItem.SubItems.Add("...");
                lviSI.Tag = lviSI.Text;
                lviSI.BackColor = Color.LightCyan;
            }
            else if (ggags.liMaxGames.Count == 1)
                lviItem.SubItems.Add(ggags.liMaxGames[0].ToString());
            else
                lviItem.SubItems.Add("0");
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 10;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Minor numero di tornei in un GGA");
            lviItem.SubItems.Add(string.Format("{0,4:##}", ggags.iMinGames));
            if (ggags.liMinGames.Count > 1)
            {
                ListViewItem.ListViewSubItem lviSI = lviItem.SubItems.Add("...");
                lviSI.Tag = lviSI.Text;
                lviSI.BackColor = Color.LightCyan;
            }
            else if (ggags.liMinGames.Count == 1)
                lviItem.SubItems.Add(ggags.liMinGames[0].ToString());
            else
                lviItem.SubItems.Add("0");
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 10;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Maggior media partecipanti ad un GGA");
            // Averages use the {0,4:#0.##} format, so 4.5 shows as " 4.5" and 0 as "   0".
            lviItem.SubItems.Add(string.Format("{0,4:#0.##}", ggags.dMaxAveragePlayers));
            if (ggags.liMaxAveragePlayers.Count > 1)
            {
                ListViewItem.ListViewSubItem lviSI = lviItem.SubItems.Add("...");
                lviSI.Tag = lviSI.Text;
                lviSI.BackColor = Color.LightCyan;
            }
            else if (ggags.liMaxAveragePlayers.Count == 1)
                lviItem.SubItems.Add(ggags.liMaxAveragePlayers[0].ToString());
            else
                lviItem.SubItems.Add("0");
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 18;
            lviItem.Tag = ggags;

            lviItem = lvStatistics.Items.Add("Minor media partecipanti ad un GGA");
            lviItem.SubItems.Add(string.Format("{0,4:#0.##}", ggags.dMinAveragePlayers));
            if (ggags.liMinAveragePlayers.Count > 1)
            {
                ListViewItem.ListViewSubItem lviSI = lviItem.SubItems.Add("...");
                lviSI.Tag = lviSI.Text;
                lviSI.BackColor = Color.LightCyan;
            }
            else if (ggags.liMinAveragePlayers.Count == 1)
                lviItem.SubItems.Add(ggags.liMinAveragePlayers[0].ToString());
            else
                lviItem.SubItems.Add("0");
            lviItem.UseItemStyleForSubItems = false;
            lviItem.ImageIndex = 18;
            lviItem.Tag = ggags;

            // Autofits the column
            for (int iColumn = 0; iColumn < lvStatistics.Columns.Count; iColumn++)
            {
                // Columns are sized once all rows exist.
                lvStatistics.Columns[iColumn].Width = -2;
            }

            // lvSorter is null in this view, so only the season range is added to the title.
            SetTitle();
        }
        #endregion

        #region Load games statistics
        /// <summary>
        /// Loads the games statistics
        /// </summary>
        private void LoadGamesStatistics(int iColumn, SortOrder soOrder)
        {
            // The games view starts with eleven fixed columns; the years view starts with branch
            // and name and gets its season columns after the scan.
            if (mstType == StatisticType.Games)
                CreateGamesGeneralGrid();
            else
                CreateGamesYearsGrid();

            GGA cGGA = null;

            // Reads the year
            List<string> lsYears = new List<string>();
            // Same file scan and newest-first year order as the other loaders.
            string[] dfDir = Directory.GetFiles(msFilesPath, fMain.GetGGAFilenameRoot() + "????" + fMain.GetExtension());

            foreach (string s in dfDir)
            {
                string sValue = Path.GetFileNameWithoutExtension(s);

                sValue = sValue.Substring(sValue.Length - 4, 4);
                lsYears.Add(sValue);
            }

            lsYears.Sort((x, y) => x.CompareTo(y));
            lsYears.Reverse();

            // Creates the hash tables
            Hashtable htGames = new Hashtable();
            int iRanking = 0;
            string sDescription = string.Empty;

            foreach (string sYear in lsYears)
            {
                // Loads the GGA
                cGGA = LoadGGA(sYear);

                if (cGGA != null)
                {
                    // Assigns the year
                    if (cGGA.iYear < miMinYear) miMinYear = cGGA.iYear;
                    if (cGGA.iYear > miMaxYear) miMaxYear = cGGA.iYear;
                    if (cGGA.iStartYear < miStartMinYear) miStartMinYear = cGGA.iStartYear;
                    if (cGGA.iStartYear > miStartMaxYear) miStartMaxYear = cGGA.iStartYear;
                    // Years collected for the season columns of the games-years grid.
                    mliGGAYears.Add(cGGA.iYear);

                    // Searches all the games
                    GGAGameStatistics gggs = null;
                    foreach (GGAGame cGGAGame in cGGA.lGGAGames)
                    {
                        iRanking = 0;

                        // With bSumBranchInGameStatistics set, games sharing a name are merged
                        // across branches; otherwise the branch is part of the key.
                        if (mcSettings.bSumBranchInGameStatistics)
                            sDescription = cGGAGame.sName;
                        else
                            sDescription = cGGAGame.sBranch + " " + cGGAGame.sName;

                        if (htGames.Contains(sDescription))
                        {
                            gggs = (GGAGameStatistics)htGames[sDescription];

                            // A merged game whose branches differ gets the Many resource value,
                            // which GetBranch and GetBranchImage then receive in place of a branch
                            // code.
                            if (cGGAGame.sBranch != gggs.sBranch) gggs.sBranch = Properties.Resources.Many;
                            gggs.iPlayed++;
                            // Years arrive newest first, so overwriting iFirstTime on each
                            // sighting leaves the oldest year, while iLastTime keeps the newest
                            // year set at creation.
                            gggs.iFirstTime = cGGA.iYear;
                            // Running total, minimum and maximum of entries per edition of the
                            // game.
                            gggs.iTotalPlayers += cGGAGame.lGGAGameRankings.Count;
                            if (cGGAGame.lGGAGameRankings.Count < gggs.iMinPlayers)
                                gggs.iMinPlayers = cGGAGame.lGGAGameRankings.Count;
                            if (cGGAGame.lGGAGameRankings.Count > gggs.iMaxPlayers)
                                gggs.iMaxPlayers = cGGAGame.lGGAGameRankings.Count;
                            // liPlayers and liGGAYears grow in step, so index i of each describes
                            // one edition; LoadGamesYearsGrid depends on this pairing.
                            gggs.liPlayers.Add(cGGAGame.lGGAGameRankings.Count);
                            gggs.liGGAYears.Add(cGGA.iYear);
                        }
                        else
                        {
                            // First sighting sets first and last edition to this year and every
                            // player tally to this edition's entry count.
                            gggs = new GGAGameStatistics();
                            gggs.sBranch = cGGAGame.sBranch;
                            gggs.sName = cGGAGame.sName;
                            gggs.iPlayed = 1;
                            gggs.iFirstTime = cGGA.iYear;
                            gggs.iLastTime = cGGA.iYear;
                            gggs.iTotalPlayers = cGGAGame.lGGAGameRankings.Count;
                            gggs.iMaxPlayers = cGGAGame.lGGAGameRankings.Count;
                            gggs.iMinPlayers = cGGAGame.lGGAGameRankings.Count;
                            gggs.liPlayers.Add(cGGAGame.lGGAGameRankings.Count);
                            gggs.liGGAYears.Add(cGGA.iYear);
                            htGames.Add(sDescription, gggs);
                        }

                        // Every ranking-1 entry of this edition adds a win for that player.
                        foreach (GGAGameRanking cGGAGameRanking in cGGAGame.lGGAGameRankings)
                        {
                            // Unparsable rankings become 0 and are ignored.
                            int.TryParse(cGGAGameRanking.sRanking, out iRanking);

                            if (iRanking == 1)
                            {
                                // Win counts are stored boxed in the hashtable, so the current
                                // value is converted, incremented and stored back.
                                if (gggs.htWinners.Contains(cGGAGameRanking.sLastName + " " + cGGAGameRanking.sName))
                                    gggs.htWinners[cGGAGameRanking.sLastName + " " + cGGAGameRanking.sName] = Convert.ToInt16(gggs.htWinners[cGGAGameRanking.sLastName + " " + cGGAGameRanking.sName]) + 1;
                                else
                                    gggs.htWinners.Add(cGGAGameRanking.sLastName + " " + cGGAGameRanking.sName, 1);
                            }
                        }
                    }
                }
            }

            if (mstType == StatisticType.Games)
                LoadGamesGeneralGrid(htGames);
            else
            {
                // Season columns are added after the scan, when mliGGAYears is complete.
                CreateYearsRankingGrid(mliGGAYears);
                LoadGamesYearsGrid(htGames);
            }

            // Customizes grid
            for (int i = 0; i < lvStatistics.Columns.Count; i++)
            {
                // Autofits the column
                lvStatistics.Columns[i].Width = -2;
            }

            // The sorter comes after the fill and sorts by the saved or default column and order.
            lvSorter = new ListViewColumnSorter();
            lvStatistics.ListViewItemSorter = lvSorter;

            // Orders the entries
            lvSorter.SortColumn1 = iColumn;
            lvSorter.Order1 = soOrder;
            lvStatistics.Sort();
            Application.DoEvents();

            // Sets the title
            SetTitle();
        }

        /// <summary>
        /// Creates the games general grid with the columns
        /// </summary>
        private void CreateGamesGeneralGrid()
        {
            // Adds header to list view
            lvStatistics.Columns.Add("Specialità").TextAlign = HorizontalAlignment.Left;
            // Indices matter elsewhere: column 9 holds the highest win count read by GameToolTip
            // and column 10 the winner, which is excluded from sorting and is the only expandable
            // cell.
            lvStatistics.Columns.Add("Torneo").TextAlign = HorizontalAlignment.Left;
            lvStatistics.Columns.Add("Disputato").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Prima volta").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Ultima volta").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Totale partecipanti").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Media partecipanti").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Max. partecipanti").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Min. Partecipanti").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Max. vittorie").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Vincitore").TextAlign = HorizontalAlignment.Left;
        }

        /// <summary>
        /// Creates the games years grid with the columns
        /// </summary>
        private void CreateGamesYearsGrid()
        {
            // Adds header to list view
            lvStatistics.Columns.Add("Specialità").TextAlign = HorizontalAlignment.Left;
            lvStatistics.Columns.Add("Torneo").TextAlign = HorizontalAlignment.Left;
        }

        /// <summary>
        /// Loads the Games view for the statistics
        /// </summary>
        private void LoadGamesGeneralGrid(Hashtable HTGames)
        {
            // One row per game entry, in arbitrary hashtable order that the sorter fixes
            // afterwards.
            IDictionaryEnumerator HTEnum = HTGames.GetEnumerator();
            double dTotalPlayers = 0;
            double dPlayed = 0;
            while (HTEnum.MoveNext())
            {
                GGAGameStatistics gggs = (GGAGameStatistics)HTEnum.Value;

                if (gggs.iPlayed != 0)
                {
                    // Add a new row to the list
                    ListViewItem lviItem = lvStatistics.Items.Add(GetBranch(gggs.sBranch));
                    lviItem.SubItems.Add(gggs.sName);
                    lviItem.SubItems.Add(string.Format("{0,4:##}", gggs.iPlayed));
                    // First and last editions are shown as seasons, e.g. 12 becomes "0011-0012".
                    lviItem.SubItems.Add(GetSeason(gggs.iFirstTime));
                    lviItem.SubItems.Add(GetSeason(gggs.iLastTime));
                    lviItem.SubItems.Add(string.Format("{0,4:##}", gggs.iTotalPlayers));
                    // Copied to doubles so the average keeps decimals: 23 entries over 4 editions
                    // give 5.75.
                    dTotalPlayers = gggs.iTotalPlayers;
                    dPlayed = gggs.iPlayed;
                    lviItem.SubItems.Add(string.Format("{0,4:#0.##}", dTotalPlayers / dPlayed));
                    lviItem.SubItems.Add(string.Format("{0,4:##}", gggs.iMaxPlayers));
                    lviItem.SubItems.Add(string.Format("{0,4:##}", gggs.iMinPlayers));
                    // The highest number of wins shows blank when nobody won, because 0 formats as
                    // empty with ##; a tie for the most wins yields "..." with the expandable
                    // styling and Tag.
                    Tuple<int, string> result = GetWinners(gggs.htWinners);
                    lviItem.SubItems.Add(string.Format("{0,4:##}", result.Item1));
                    ListViewItem.ListViewSubItem lviSI = lviItem.SubItems.Add(result.Item2);
                    if (result.Item2 == "...")
                    {
                        lviSI.BackColor = Color.LightCyan;
                        lviSI.Tag = lviSI.Text;
                    }
                    lviItem.UseItemStyleForSubItems = false;

                    // The row icon follows the stored branch code, not the displayed name.
                    lviItem.ImageIndex = GetBranchImage(gggs.sBranch);
                    lviItem.Tag = gggs;
                }
            }
        }

        /// <summary>
        /// Loads the Games view for the statistics
        /// </summary>
        private void LoadGamesYearsGrid(Hashtable HTGames)
        {
            // Writes, for each game, one cell per season column in mliGGAYears order, leaving a
            // blank where the game was not played.
            ListViewItem lviItem = null;
            ListViewItem.ListViewSubItem lviSI = null;

            IDictionaryEnumerator HTEnum = HTGames.GetEnumerator();

            bool bFound = false;
            int iIterator = 0;

            while (HTEnum.MoveNext())
            {
                GGAGameStatistics gggs = (GGAGameStatistics)HTEnum.Value;

                if (gggs.iPlayed != 0)
                {
                    // Add a new row to the list
                    lviItem = lvStatistics.Items.Add(GetBranch(gggs.sBranch));
                    lviItem.SubItems.Add(gggs.sName);

                    lviItem.UseItemStyleForSubItems = false;

                    // Gets the maximum and the minimum
                    int iMax = gggs.liPlayers.Max();
                    // Each entry is created with one edition, so these lists are never empty; the
                    // largest edition count is shown green and the smallest pink, and when all are
                    // equal they all show green because the maximum is tested first.
                    int iMin = gggs.liPlayers.Min();

                    // Adds the years
                    for (int iColumn = 0; iColumn < mliGGAYears.Count; iColumn++)
                    {
                        bFound = false;
                        iIterator = 0;
                        // Linear search for the season among the game's years; on a match
                        // iIterator has already moved one past it, hence the index iIterator - 1.
                        while (iIterator < gggs.liGGAYears.Count && !bFound)
                        {
                            bFound = mliGGAYears[iColumn] == gggs.liGGAYears[iIterator];
                            iIterator++;
                        }

                        if (bFound)
                        {
                            lviSI = lviItem.SubItems.Add(string.Format("{0,4:##}", gggs.liPlayers[iIterator - 1]));
                            // Example: entries [8, 5, 8] colour both 8s green and the 5 pink.
                            if (iMax > 0 && gggs.liPlayers[iIterator - 1] == iMax)
                            {
                                lviSI.BackColor = Color.LawnGreen;
                                lviSI.ForeColor = Color.Navy;
                            }
                            else if (iMin > 0 && gggs.liPlayers[iIterator - 1] == iMin)
                            {
                                lviSI.BackColor = Color.FromArgb(253, 210, 210);
                                lviSI.ForeColor = Color.Navy;
                            }
                        }
                        else
                        {
                            // A season without this game keeps an empty cell so later cells stay
                            // under their columns.
                            lviSI = lviItem.SubItems.Add("");
                        }
                    }

                    lviItem.ImageIndex = GetBranchImage(gggs.sBranch);
                    lviItem.Tag = gggs;
                }
            }
        }
        #endregion

        #region Player games statistics
        /// <summary>
        /// Creates the player/games grid, populating the player based on the data from the
        /// personal GGAs
        /// </summary>
        private void LoadPlayerGamesStatistics()
        {
            // Starts with icon, last name and name columns; AddGamePlayer adds one column per
            // tournament name as it is met, and the files are read in the order GetFiles returns
            // them.
            lvStatistics.Columns.Add("").TextAlign = HorizontalAlignment.Left;
            lvStatistics.Columns.Add("Cognome").TextAlign = HorizontalAlignment.Left;
            lvStatistics.Columns.Add("Nome").TextAlign = HorizontalAlignment.Left;

            GGA cGGA = null;

            string[] dfDir = Directory.GetFiles(msFilesPath, fMain.GetGGAFilenameRoot() + "????" + fMain.GetExtension());
            foreach (string sFilename in dfDir)
            {
                string sValue = Path.GetFileNameWithoutExtension(sFilename);

                sValue = sValue.Substring(sValue.Length - 4, 4);                    // YYYY
                cGGA = LoadGGA(sValue);

                if (cGGA != null)
                {
                    foreach (GGAGame cGGAGame in cGGA.lGGAGames)
                    {
                        // Adds the players of the game
                        foreach (GGAGameRanking cGGAGameRanking in cGGAGame.lGGAGameRankings)
                        {
                            // Counts by tournament name only, so same-named tournaments of
                            // different branches share a column.
                            AddGamePlayer(cGGAGame.sName, cGGAGameRanking.sLastName, cGGAGameRanking.sName);
                        }
                    }
                }
            }

            // Autofits the column
            for (int i = 0; i < lvStatistics.Columns.Count; i++)
            {
                lvStatistics.Columns[i].Width = -2;
            }

            List<int> liValues = new List<int>();
            int iMin = 0;
            int iMax = 0;
            int iValue = 0;

            for (int i = 0; i < lvStatistics.Items.Count; i++)
            {
                // Rows added before later columns appeared are padded with empty cells so every
                // row has a cell in every column.
                for (int j = lvStatistics.Items[i].SubItems.Count; j < lvStatistics.Columns.Count; j++)
                {
                    lvStatistics.Items[i].SubItems.Add(string.Empty);
                }

                liValues.Clear();
                // Collects the positive counts of the row, starting after the three name columns.
                for (int j = 3; j < lvStatistics.Columns.Count; j++)
                {
                    if (!string.IsNullOrEmpty(lvStatistics.Items[i].SubItems[j].Text))
                        iValue = Convert.ToInt16(lvStatistics.Items[i].SubItems[j].Text);
                    else
                        iValue = 0;

                    if (iValue > 0) liValues.Add(iValue);
                }
                // Each row was created while recording a count of at least 1, so the list is never
                // empty and Min and Max do not throw.
                iMin = liValues.Min();
                iMax = liValues.Max();

                for (int j = 3; j < lvStatistics.Columns.Count; j++)
                {
                    if (!string.IsNullOrEmpty(lvStatistics.Items[i].SubItems[j].Text))
                        iValue = Convert.ToInt16(lvStatistics.Items[i].SubItems[j].Text);
                    else
                        iValue = 0;

                    // The minimum is highlighted only when it differs from the maximum: counts 3,
                    // 1, 3 colour the 1 pink and both 3s green, while counts all equal to 2 are
                    // all green.
                    if (iMin > 0 && iMin != iMax && iMin == iValue)
                    {
                        lvStatistics.Items[i].SubItems[j].BackColor = Color.FromArgb(253, 210, 210);
                        lvStatistics.Items[i].SubItems[j].ForeColor = Color.Navy;
                    }
                    else if (iMax > 0 && iMax == iValue)
                    {
                        lvStatistics.Items[i].SubItems[j].BackColor = Color.LawnGreen;
                        lvStatistics.Items[i].SubItems[j].ForeColor = Color.Navy;
                    }
                }
            }
        }

        /// <summary>
        /// Searches a player by his name and last name, in order to increase the number of presences for a game
        /// </summary>
        /// <param name="sGame">The game</param>
        /// <param name="sLastName">The player's last name</param>
        /// <param name="sName">The player's name</param>
        private void AddGamePlayer(string sGame, string sLastName, string sName)
        {
            // Finds or creates the column for the tournament and the row for the player, then
            // increments the cell where they meet.
            ListViewItem lviItem = null;
            bool bFound = false;
            bool bPlayerFound = false;
            int iColumn = 0;
            int iRow = 0;

            // Checks if the game is still into the list, otherwise adds it
            iColumn = 3;
            // The loop leaves iColumn one past the matching column, hence the decrement when
            // found.
            while (iColumn < lvStatistics.Columns.Count && !bFound)
            {
                bFound = lvStatistics.Columns[iColumn].Text == sGame;
                iColumn++;
            }

            if (!bFound)
            {
                // A new tournament becomes the last column, whose index is the new count minus
                // one.
                lvStatistics.Columns.Add(sGame).TextAlign = HorizontalAlignment.Center;
                iColumn = lvStatistics.Columns.Count - 1;
            }
            else iColumn--;

            // Checks if the player is into the grid
            iRow = 0;
            // Rows match on exact last name and name text, just as columns match on exact
            // tournament text.
            while (iRow < lvStatistics.Items.Count && !bPlayerFound)
            {
                bPlayerFound = lvStatistics.Items[iRow].SubItems[1].Text == sLastName &&
                               lvStatistics.Items[iRow].SubItems[2].Text == sName;
                iRow++;
            }

            // Adds the new player
            if (bPlayerFound)
                lviItem = lvStatistics.Items[iRow - 1];
            else
            {
                // A new row starts with an empty column 0 and then the names; missing cells up to
                // the tournament column are filled below, and counts are written with the {0,2}
                // format, e.g. " 1", then raised by one per entry.
                lviItem = lvStatistics.Items.Add(string.Empty);
                // Item styling is off so LoadPlayerGamesStatistics can colour single cells later.
                lviItem.UseItemStyleForSubItems = false;
                lviItem.SubItems.Add(sLastName);
                lviItem.SubItems.Add(sName);
                // Players missing from the archive get the male icon, because SearchMale defaults
                // to true.
                lviItem.ImageIndex = SearchMale(sLastName, sName) ? 6 : 7;
            }

            // Adds the missing columns
            for (int i = lviItem.SubItems.Count; i <= iColumn; i++)
                lviItem.SubItems.Add(string.Empty);

            // Increments the value
            if (string.IsNullOrEmpty(lviItem.SubItems[iColumn].Text))
                lviItem.SubItems[iColumn].Text = string.Format("{0,2}", 1);
            else
                lviItem.SubItems[iColumn].Text = string.Format("{0,2}", Convert.ToInt16(lviItem.SubItems[iColumn].Text) + 1);            
        }

        /// <summary>
        /// Searches a player male flag from his last name and name
        /// </summary>
        /// <param name="sLastName">The player last name</param>
        /// <param name="sName">The player name</param>
        /// <returns>True if the player is male, false otherwise</returns>
        private bool SearchMale(string sLastName, string sName)
        {
            // Exact, case-sensitive comparison on both names; the first archive match decides.
            foreach (Player p in mcPlayers.lPlayers)
            {
                if (p.sLastName == sLastName && p.sName == sName) return p.bMan;
            }
            // Unknown players count as male.
            return true;
        }
        #endregion

        #region Players statistics
        /// <summary>
        /// Create the player grid with the columns
        /// </summary>
        private void CreatePlayersGrid()
        {
            // Twenty-seven columns: icon, last name, name, presences, first and last season, then
            // for the GGA and each of the four kings a best season, its position, a worst season
            // and its position in columns 6 to 25, and notes in 26. LoadPlayersGrid, PlayerToolTip
            // and SetPlayersGridColumns all rely on these indices.
            lvStatistics.Columns.Add("").TextAlign = HorizontalAlignment.Left;
            lvStatistics.Columns.Add("Cognome").TextAlign = HorizontalAlignment.Left;
            lvStatistics.Columns.Add("Nome").TextAlign = HorizontalAlignment.Left;
            lvStatistics.Columns.Add("Partecipazioni GGA").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Prima volta").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Ultima volta").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Migliore GGA").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Posizione").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Peggiore GGA").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Posizione").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Migliore Re di Cuori").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Posizione").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Peggiore Re di Cuori").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Posizione").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Migliore Re di Denari").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Posizione").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Peggiore Re di Denari").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Posizione").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Migliore Re di Fiori").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Posizione").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Peggiore Re di Fiori").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Posizione").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Migliore Re di Picche").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Posizione").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Peggiore Re di Picche").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Posizione").TextAlign = HorizontalAlignment.Center;
            lvStatistics.Columns.Add("Note").TextAlign = HorizontalAlignment.Left;
        }
        #endregion

        #region Load players statistics
        /// <summary>
        /// Loads the Player view for the statistics
        /// </summary>
        private void LoadPlayersGrid()
        {
            // Builds one row per player; every best and worst block adds exactly two cells, a
            // season and a position, so the cells line up with CreatePlayersGrid's columns.
            ListViewItem lviItem = null;
            ListViewItem.ListViewSubItem lviSI = null;

            IDictionaryEnumerator iDEnum = mhtValues.GetEnumerator();

            while (iDEnum.MoveNext())
            {
                GGAPlayerStatistics pstats = (GGAPlayerStatistics)iDEnum.Value;

                // Add a new row to the list
                lviItem = lvStatistics.Items.Add(string.Empty);
                lviItem.UseItemStyleForSubItems = false;
                lviItem.SubItems.Add(pstats.sLastName);
                lviItem.SubItems.Add(pstats.sName);
                lviItem.SubItems.Add(string.Format("{0,4:##}", pstats.iGGAPresences));
                lviItem.SubItems.Add(GetSeason(pstats.iFirstGGA));
                lviItem.SubItems.Add(GetSeason(pstats.iLastGGA));
                // Several tied seasons show "..." for expansion and tooltip, a single season is
                // shown directly, and no season leaves the cell blank.
                if (pstats.liBestGGAYear.Count > 1)
                {
                    lviSI = lviItem.SubItems.Add("...");
                    lviSI.Tag = lviSI.Text;
                    lviSI.BackColor = Color.LightCyan;
                }
                else if (pstats.liBestGGAYear.Count > 0)
                    lviSI = lviItem.SubItems.Add(GetSeason(pstats.liBestGGAYear[0]));
                else
                    lviSI = lviItem.SubItems.Add(string.Empty);
                // A best GGA position of 0 is the win marker set by AddPlayersStatistics; it is
                // shown as position 1 and both cells turn green.
                if (pstats.iBestGGARanking == 0)
                {
                    ListViewItem.ListViewSubItem lviSII = lviItem.SubItems.Add(string.Format("{0,4:##}", 1));
                    lviSI.BackColor = Color.LawnGreen;
                    lviSI.ForeColor = Color.Navy;
                    lviSII.BackColor = Color.LawnGreen;
                    lviSII.ForeColor = Color.Navy;
                }
                else
                    lviItem.SubItems.Add(string.Format("{0,4:##}", pstats.iBestGGARanking));
                if (pstats.liWorstGGAYear.Count > 1)
                {
                    lviSI = lviItem.SubItems.Add("...");
                    lviSI.Tag = lviSI.Text;
                    lviSI.BackColor = Color.LightCyan;
                }
                else if (pstats.liWorstGGAYear.Count > 0)
                    lviSI = lviItem.SubItems.Add(GetSeason(pstats.liWorstGGAYear[0]));
                else
                    lviSI = lviItem.SubItems.Add(string.Empty);
                if (pstats.iWorstGGARanking == 0)
                {
                    ListViewItem.ListViewSubItem lviSII = lviItem.SubItems.Add(string.Format("{0,4:##}", 1));
                    lviSI.BackColor = Color.LawnGreen;
                    lviSI.ForeColor = Color.Navy;
                    lviSII.BackColor = Color.LawnGreen;
                    lviSII.ForeColor = Color.Navy;
                }
                else
                    lviItem.SubItems.Add(string.Format("{0,4:##}", pstats.iWorstGGARanking));
                if (pstats.liBestKingOfHeartsYear.Count > 1)
                {
                    lviSI = lviItem.SubItems.Add("...");
                    lviSI.Tag = lviSI.Text;
                    lviSI.BackColor = Color.LightCyan;
                }
                else if (pstats.liBestKingOfHeartsYear.Count > 0)
                    lviSI = lviItem.SubItems.Add(GetSeason(pstats.liBestKingOfHeartsYear[0]));
                else
                    lviSI = lviItem.SubItems.Add(string.Empty);
                // For kings the position value 10000 is handled like 0: with a season recorded,
                // the cells show position 1 in green; with none, the position stays blank.
                if (pstats.iBestKingOfHeartsRanking == 0 || pstats.iBestKingOfHeartsRanking == 10000)
                {
                    if (pstats.liBestKingOfHeartsYear.Count > 0)
                    {
                        ListViewItem.ListViewSubItem lviSII = lviItem.SubItems.Add(string.Format("{0,4:##}", 1));
                        lviSI.BackColor = Color.LawnGreen;
                        lviSI.ForeColor = Color.Navy;
                        lviSII.BackColor = Color.LawnGreen;
                        lviSII.ForeColor = Color.Navy;
                    }
                    else
                        lviItem.SubItems.Add(string.Empty);
                }
                else
                    lviSI = lviItem.SubItems.Add(string.Format("{0,4:##}", pstats.iBestKingOfHeartsRanking));
                if (pstats.liWorstKingOfHeartsYear.Count > 1)
                {
                    lviSI = lviItem.SubItems.Add("...");
                    lviSI.Tag = lviSI.Text;
                    lviSI.BackColor = Color.LightCyan;
                }
                else if (pstats.liWorstKingOfHeartsYear.Count > 0)
                    lviSI = lviItem.SubItems.Add(GetSeason(pstats.liWorstKingOfHeartsYear[0]));
                else
                    lviItem.SubItems.Add(string.Empty);
                // A worst position of 0 with a season recorded is likewise shown as 1 in green.
                if (pstats.iWorstKingOfHeartsRanking == 0)
                {
                    if (pstats.liWorstKingOfHeartsYear.Count > 0)
                    {
                        ListViewItem.ListViewSubItem lviSII = lviItem.SubItems.Add(string.Format("{0,4:##}", 1));
                        lviSI.BackColor = Color.LawnGreen;
                        lviSI.ForeColor = Color.Navy;
                        lviSII.BackColor = Color.LawnGreen;
                        lviSII.ForeColor = Color.Navy;
                    }
                    else
                        lviItem.SubItems.Add(string.Empty);
                }
                else
                    lviItem.SubItems.Add(string.Format("{0,4:##}", pstats.iWorstKingOfHeartsRanking));
                if (pstats.liBestKingOfDiamondsYear.Count > 1)
                {
                    lviSI = lviItem.SubItems.Add("...");
                    lviSI.Tag = lviSI.Text;
                    lviSI.BackColor = Color.LightCyan;
                }
                else if (pstats.liBestKingOfDiamondsYear.Count > 0)
                    lviSI = lviItem.SubItems.Add(GetSeason(pstats.liBestKingOfDiamondsYear[0]));
                else
                    lviSI = lviItem.SubItems.Add(string.Empty);
                if (pstats.iBestKingOfDiamondsRanking == 0 || pstats.iBestKingOfDiamondsRanking == 10000)
                {
                    if (pstats.liBestKingOfDiamondsYear.Count > 0)
                    {
                        ListViewItem.ListViewSubItem lviSII = lviItem.SubItems.Add(string.Format("{0,4:##}", 1));
                        lviSI.BackColor = Color.LawnGreen;
                        lviSI.ForeColor = Color.Navy;
                        lviSII.BackColor = Color.LawnGreen;
                        lviSII.ForeColor = Color.Navy;
                    }
                    else
                        lviItem.SubItems.Add(string.Empty);
                }
                else
                    lviSI = lviItem.SubItems.Add(string.Format("{0,4:##}", pstats.iBestKingOfDiamondsRanking));
                if (pstats.liWorstKingOfDiamondsYear.Count > 1)
                {
                    lviSI = lviItem.SubItems.Add("...");
                    lviSI.Tag = lviSI.Text;
                    lviSI.BackColor = Color.LightCyan;
                }
                else if (pstats.liWorstKingOfDiamondsYear.Count > 0)
                    lviSI = lviItem.SubItems.Add(GetSeason(pstats.liWorstKingOfDiamondsYear[0]));
                else
                    lviSI = lviItem.SubItems.Add(string.Empty);
                if (pstats.iWorstKingOfDiamondsRanking == 0)
                {
                    if (pstats.liWorstKingOfDiamondsYear.Count > 0)
                    {
                        ListViewItem.ListViewSubItem lviSII = lviItem.SubItems.Add(string.Format("{0,4:##}", 1));
                        lviSI.BackColor = Color.LawnGreen;
                        lviSI.ForeColor = Color.Navy;
                        lviSII.BackColor = Color.LawnGreen;
                        lviSII.ForeColor = Color.Navy;
                    }
                    else
                        lviItem.SubItems.Add(string.Empty);
                }
                else
                    lviItem.SubItems.Add(string.Format("{0,4:##}", pstats.iWorstKingOfDiamondsRanking));
                if (pstats.liBestKingOfClubsYear.Count > 1)
                {
                    lviSI = lviItem.SubItems.Add("...");
                    lviSI.Tag = lviSI.Text;
                    lviSI.BackColor = Color.LightCyan;
                }
                else if (pstats.liBestKingOfClubsYear.Count > 0)
                    lviSI = lviItem.SubItems.Add(GetSeason(pstats.liBestKingOfClubsYear[0]));
                else
                    lviSI = lviItem.SubItems.Add(string.Empty);
                if (pstats.iBestKingOfClubsRanking == 0 || pstats.iBestKingOfClubsRanking == 10000)
                {
                    if (pstats.liBestKingOfClubsYear.Count > 0)
                    {
                        ListViewItem.ListViewSubItem lviSII = lviItem.SubItems.Add(string.Format("{0,4:##}", 1));
                        lviSI.BackColor = Color.LawnGreen;
                        lviSI.ForeColor = Color.Navy;
                        lviSII.BackColor = Color.LawnGreen;
                        lviSII.ForeColor = Color.Navy;
                    }
                    else
                        lviItem.SubItems.Add(string.Empty);
                }
                else
                    lviSI = lviItem.SubItems.Add(string.Format("{0,4:##}", pstats.iBestKingOfClubsRanking));
                if (pstats.liWorstKingOfClubsYear.Count > 1)
                {
                    lviSI = lviItem.SubItems.Add("...");
                    lviSI.Tag = lviSI.Text;
                    lviSI.BackColor = Color.LightCyan;
                }
                else if (pstats.liWorstKingOfClubsYear.Count > 0)
                    lviSI = lviItem.SubItems.Add(GetSeason(pstats.liWorstKingOfClubsYear[0]));
                else
                    lviSI = lviItem.SubItems.Add(string.Empty);
                if (pstats.iWorstKingOfClubsRanking == 0)
                {
                    if (pstats.liWorstKingOfClubsYear.Count > 0)
                    {
                        ListViewItem.ListViewSubItem lviSII = lviItem.SubItems.Add(string.Format("{0,4:##}", 1));
                        lviSI.BackColor = Color.LawnGreen;
                        lviSI.ForeColor = Color.Navy;
                        lviSII.BackColor = Color.LawnGreen;
                        lviSII.ForeColor = Color.Navy;
                    }
                    else
                        lviItem.SubItems.Add(string.Empty);
                }
                else
                    lviItem.SubItems.Add(string.Format("{0,4:##}", pstats.iWorstKingOfClubsRanking));
                if (pstats.liBestKingOfSpadesYear.Count > 1)
                {
                    lviSI = lviItem.SubItems.Add("...");
                    lviSI.Tag = lviSI.Text;
                    lviSI.BackColor = Color.LightCyan;
                }
                else if (pstats.liBestKingOfSpadesYear.Count > 0)
                    lviSI = lviItem.SubItems.Add(GetSeason(pstats.liBestKingOfSpadesYear[0]));
                else
                    lviSI = lviItem.SubItems.Add(string.Empty);
                if (pstats.iBestKingOfSpadesRanking == 0 || pstats.iBestKingOfSpadesRanking == 10000)
                {
                    if (pstats.liBestKingOfSpadesYear.Count > 0)
                    {
                        ListViewItem.ListViewSubItem lviSII = lviItem.SubItems.Add(string.Format("{0,4:##}", 1));
                        lviSI.BackColor = Color.LawnGreen;
                        lviSI.ForeColor = Color.Navy;
                        lviSII.BackColor = Color.LawnGreen;
                        lviSII.ForeColor = Color.Navy;
                    }
                    else
                        lviItem.SubItems.Add(string.Empty);
                }
                else
                    lviSI = lviItem.SubItems.Add(string.Format("{0,4:##}", pstats.iBestKingOfSpadesRanking));
                if (pstats.liWorstKingOfSpadesYear.Count > 1)
                {
                    lviSI = lviItem.SubItems.Add("...");
                    lviSI.Tag = lviSI.Text;
                    lviSI.BackColor = Color.LightCyan;
                }
                else if (pstats.liWorstKingOfSpadesYear.Count > 0)
                    lviSI = lviItem.SubItems.Add(GetSeason(pstats.liWorstKingOfSpadesYear[0]));
                else
                    lviSI = lviItem.SubItems.Add(string.Empty);
                if (pstats.iWorstKingOfSpadesRanking == 0)
                {
                    if (pstats.liWorstKingOfSpadesYear.Count > 0)
                    {
                        ListViewItem.ListViewSubItem lviSII = lviItem.SubItems.Add(string.Format("{0,4:##}", 1));
                        lviSI.BackColor = Color.LawnGreen;
                        lviSI.ForeColor = Color.Navy;
                        lviSII.BackColor = Color.LawnGreen;
                        lviSII.ForeColor = Color.Navy;
                    }
                    else
                        lviItem.SubItems.Add(string.Empty);
                }
                else
                    lviItem.SubItems.Add(string.Format("{0,4:##}", pstats.iWorstKingOfSpadesRanking));

                // Tag keeps the statistics object for PlayerToolTip and bExpand_Click.
                lviItem.ImageIndex = pstats.bMale ? 6 : 7;
                lviItem.Tag = pstats;
            }
        }

        /// <summary>
        /// Set the players filter
        /// </summary>
        private void SetPlayersGridColumns()
        {
            // Hides columns by setting width 0 and shows them again with the -2 autosize setting;
            // filter 1 keeps the best pairs (6-7, 10-11, 14-15, 18-19, 22-23) and filter 2 the
            // worst pairs (8-9, 12-13, 16-17, 20-21, 24-25).
            lvStatistics.SuspendLayout();

            lvStatistics.Columns[6].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 1) ? -2 : 0;
            lvStatistics.Columns[7].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 1) ? -2 : 0;

            lvStatistics.Columns[8].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 2) ? -2 : 0;
            lvStatistics.Columns[9].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 2) ? -2 : 0;

            lvStatistics.Columns[10].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 1) ? -2 : 0;
            lvStatistics.Columns[11].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 1) ? -2 : 0;

            lvStatistics.Columns[12].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 2) ? -2 : 0;
            lvStatistics.Columns[13].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 2) ? -2 : 0;

            lvStatistics.Columns[14].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 1) ? -2 : 0;
            lvStatistics.Columns[15].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 1) ? -2 : 0;

            lvStatistics.Columns[16].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 2) ? -2 : 0;
            lvStatistics.Columns[17].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 2) ? -2 : 0;

            lvStatistics.Columns[18].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 1) ? -2 : 0;
            lvStatistics.Columns[19].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 1) ? -2 : 0;

            lvStatistics.Columns[20].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 2) ? -2 : 0;
            lvStatistics.Columns[21].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 2) ? -2 : 0;

            lvStatistics.Columns[22].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 1) ? -2 : 0;
            lvStatistics.Columns[23].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 1) ? -2 : 0;

            lvStatistics.Columns[24].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 2) ? -2 : 0;
            lvStatistics.Columns[25].Width = (cbFilter.SelectedIndex == 0 || cbFilter.SelectedIndex == 2) ? -2 : 0;

            lvStatistics.ResumeLayout();
        }

        /// <summary>
        /// Adds all the values of a GGA ranking player to a collection of them, in a hash table
        /// </summary>
        /// <param name="sPlayer">The fullname of a player</param>
        /// <param name="rp">The GGA ranking in which this player is</param>
        /// <param name="rtRankingType">The ranking type in which</param>
        /// <param name="bPlayoff">The playoff flag</param>
        private void AddPlayersStatistics(GGA cGGA, string sPlayer, GGARankingPlayer rp, RankingType rtRankingType, bool bPlayoff = false, bool bAddAll = false)
        {
            // Existing entry: with bAddAll the result counts as a presence for the ranking being
            // viewed, which is the GGA in the Players view and the chosen ranking in PlayersYears;
            // without it only a king's best and worst positions change.
            if (mhtValues.Contains(sPlayer))
            {
                GGAPlayerStatistics pstats = (GGAPlayerStatistics)mhtValues[sPlayer];

                if (bAddAll)
                {
                    // Year and ranking are appended in step, so LoadYearsRankingGrid can read the
                    // ranking at the index where it finds the year.
                    pstats.liGGAYears.Add(cGGA.iYear);
                    pstats.liGGARanking.Add(rp.iRanking);
                    pstats.iGGAPresences += 1;
                    // The first season is the lowest year seen.
                    if (cGGA.iYear < pstats.iFirstGGA || pstats.iFirstGGA == 0)
                        pstats.iFirstGGA = cGGA.iYear;
                    // Years arrive newest first, so the first recorded year stays as the last
                    // season.
                    if (pstats.iLastGGA == 0) pstats.iLastGGA = cGGA.iYear;
                    // Lower ranking numbers are better: a strictly better position replaces the
                    // list of best years and an equal one adds the year; the worst position works
                    // the other way round.
                    if (rp.iRanking < pstats.iBestGGARanking)
                    {
                        pstats.liBestGGAYear.Clear();
                        pstats.liBestGGAYear.Add(cGGA.iYear);
                        pstats.iBestGGARanking = rp.iRanking;
                    }
                    else if (rp.iRanking == pstats.iBestGGARanking)
                        pstats.liBestGGAYear.Add(cGGA.iYear);
                    if (rp.iRanking > pstats.iWorstGGARanking)
                    {
                        pstats.liWorstGGAYear.Clear();
                        pstats.liWorstGGAYear.Add(cGGA.iYear);
                        pstats.iWorstGGARanking = rp.iRanking;
                    }
                    else if (rp.iRanking == pstats.iWorstGGARanking)
                        pstats.liWorstGGAYear.Add(cGGA.iYear);
                }
                else
                {
                    // King rankings loaded without full detail only update that king's best and
                    // worst positions.
                    switch (rtRankingType)
                    {
                        case RankingType.KingOfHearts:
                            if (rp.iRanking < pstats.iBestKingOfHeartsRanking)
                            {
                                pstats.liBestKingOfHeartsYear.Clear();
                                pstats.liBestKingOfHeartsYear.Add(cGGA.iYear);
                                pstats.iBestKingOfHeartsRanking = rp.iRanking;
                            }
                            else if (rp.iRanking == pstats.iBestKingOfHeartsRanking)
                                pstats.liBestKingOfHeartsYear.Add(cGGA.iYear);
                            if (rp.iRanking > pstats.iWorstKingOfHeartsRanking)
                            {
                                pstats.liWorstKingOfHeartsYear.Clear();
                                pstats.liWorstKingOfHeartsYear.Add(cGGA.iYear);
                                pstats.iWorstKingOfHeartsRanking = rp.iRanking;
                            }
                            else if (rp.iRanking == pstats.iWorstKingOfHeartsRanking)
                                pstats.liWorstKingOfHeartsYear.Add(cGGA.iYear);
                            break;

                        case RankingType.KingOfDiamonds:
                            if (rp.iRanking < pstats.iBestKingOfDiamondsRanking)
                            {
                                pstats.liBestKingOfDiamondsYear.Clear();
                                pstats.liBestKingOfDiamondsYear.Add(cGGA.iYear);
                                pstats.iBestKingOfDiamondsRanking = rp.iRanking;
                            }
                            else if (rp.iRanking == pstats.iBestKingOfDiamondsRanking)
                                pstats.liBestKingOfDiamondsYear.Add(cGGA.iYear);
                            if (rp.iRanking > pstats.iWorstKingOfDiamondsRanking)
                            {
                                pstats.liWorstKingOfDiamondsYear.Clear();
                                pstats.liWorstKingOfDiamondsYear.Add(cGGA.iYear);
                                pstats.iWorstKingOfDiamondsRanking = rp.iRanking;
                            }
                            else if (rp.iRanking == pstats.iWorstKingOfDiamondsRanking)
                                pstats.liWorstKingOfDiamondsYear.Add(cGGA.iYear);
                            break;

                        case RankingType.KingOfClubs:
                            if (rp.iRanking < pstats.iBestKingOfClubsRanking)
                            {
                                pstats.liBestKingOfClubsYear.Clear();
                                pstats.liBestKingOfClubsYear.Add(cGGA.iYear);
                                pstats.iBestKingOfClubsRanking = rp.iRanking;
                            }
                            else if (rp.iRanking == pstats.iBestKingOfClubsRanking)
                                pstats.liBestKingOfClubsYear.Add(cGGA.iYear);
                            if (rp.iRanking > pstats.iWorstKingOfClubsRanking)
                            {
                                pstats.liWorstKingOfClubsYear.Clear();
                                pstats.liWorstKingOfClubsYear.Add(cGGA.iYear);
                                pstats.iWorstKingOfClubsRanking = rp.iRanking;
                            }
                            else if (rp.iRanking == pstats.iWorstKingOfClubsRanking)
                                pstats.liWorstKingOfClubsYear.Add(cGGA.iYear);
                            break;

                        case RankingType.KingOfSpades:
                            if (rp.iRanking < pstats.iBestKingOfSpadesRanking)
                            {
                                pstats.liBestKingOfSpadesYear.Clear();
                                pstats.liBestKingOfSpadesYear.Add(cGGA.iYear);
                                pstats.iBestKingOfSpadesRanking = rp.iRanking;
                            }
                            else if (rp.iRanking == pstats.iBestKingOfSpadesRanking)
                                pstats.liBestKingOfSpadesYear.Add(cGGA.iYear);
                            if (rp.iRanking > pstats.iWorstKingOfSpadesRanking)
                            {
                                pstats.liWorstKingOfSpadesYear.Clear();
                                pstats.liWorstKingOfSpadesYear.Add(cGGA.iYear);
                                pstats.iWorstKingOfSpadesRanking = rp.iRanking;
                            }
                            else if (rp.iRanking == pstats.iWorstKingOfSpadesRanking)
                                pstats.liWorstKingOfSpadesYear.Add(cGGA.iYear);
                            break;
                    }
                }

                // A GGA title in the notes marks the best GGA position as 0, the win marker; the
                // first win replaces the best-year list and later wins add their years. GetGGAWins
                // also consumes the per-GGA credit.
                if (GetGGAWins(rp) > 0)
                {
                    if (pstats.iBestGGARanking > 0)
                    {
                        pstats.liBestGGAYear.Clear();
                        pstats.liBestGGAYear.Add(cGGA.iYear);
                        pstats.iBestGGARanking = 0;
                    }
                    else
                        pstats.liBestGGAYear.Add(cGGA.iYear);
                }
                // A king or queen title in the notes does the same for that king's best position.
                if (rp.sNotes.Contains(Properties.Resources.KingOfHearts) || rp.sNotes.Contains(Properties.Resources.QueenOfHearts))
                {
                    if (pstats.iBestKingOfHeartsRanking > 0)
                    {
                        pstats.liBestKingOfHeartsYear.Clear();
                        pstats.liBestKingOfHeartsYear.Add(cGGA.iYear);
                        pstats.iBestKingOfHeartsRanking = 0;
                    }
                    else
                        pstats.liBestKingOfHeartsYear.Add(cGGA.iYear);
                }
                if (rp.sNotes.Contains(Properties.Resources.KingOfDiamonds) || rp.sNotes.Contains(Properties.Resources.QueenOfDiamonds))
                {
                    if (pstats.iBestKingOfDiamondsRanking > 0)
                    {
                        pstats.liBestKingOfDiamondsYear.Clear();
                        pstats.liBestKingOfDiamondsYear.Add(cGGA.iYear);
                        pstats.iBestKingOfDiamondsRanking = 0;
                    }
                    else
                        pstats.liBestKingOfDiamondsYear.Add(cGGA.iYear);
                }
                if (rp.sNotes.Contains(Properties.Resources.KingOfClubs) || rp.sNotes.Contains(Properties.Resources.QueenOfClubs))
                {
                    if (pstats.iBestKingOfClubsRanking > 0)
                    {
                        pstats.liBestKingOfClubsYear.Clear();
                        pstats.liBestKingOfClubsYear.Add(cGGA.iYear);
                        pstats.iBestKingOfClubsRanking = 0;
                    }
                    else
                        pstats.liBestKingOfClubsYear.Add(cGGA.iYear);
                }
                if (rp.sNotes.Contains(Properties.Resources.KingOfSpades) || rp.sNotes.Contains(Properties.Resources.QueenOfSpades))
                {
                    if (pstats.iBestKingOfSpadesRanking > 0)
                    {
                        pstats.liBestKingOfSpadesYear.Clear();
                        pstats.liBestKingOfSpadesYear.Add(cGGA.iYear);
                        pstats.iBestKingOfSpadesRanking = 0;
                    }
                    else
                        pstats.liBestKingOfSpadesYear.Add(cGGA.iYear);
                }
            }
            else
            {
                // New entry: seeded from this row, with the presence data when bAddAll is set and
                // a king block otherwise.
                GGAPlayerStatistics pstats = new GGAPlayerStatistics();
                pstats.sLastName = rp.sLastName;
                pstats.sName = rp.sName;
                pstats.bMale = rp.bMale;
                if (bAddAll)
                {
                    pstats.liGGAYears.Add(cGGA.iYear);
                    pstats.liGGARanking.Add(rp.iRanking);
                    pstats.iGGAPresences = 1;
                    // First and last season both start at this year.
                    pstats.iFirstGGA = cGGA.iYear;
                    pstats.iLastGGA = cGGA.iYear;
                    pstats.liBestGGAYear.Add(cGGA.iYear);
                    pstats.iBestGGARanking = rp.iRanking;
                    pstats.liWorstGGAYear.Add(cGGA.iYear);
                    pstats.iWorstGGARanking = rp.iRanking;
                }
                else
                {
                    switch (rtRankingType)
                    {
                        case RankingType.KingOfHearts:
                            pstats.liBestKingOfHeartsYear.Add(cGGA.iYear);
                            pstats.iBestKingOfHeartsRanking = rp.iRanking;
                            pstats.liWorstKingOfHeartsYear.Add(cGGA.iYear);
                            pstats.iWorstKingOfHeartsRanking = rp.iRanking;
                            break;

                        case RankingType.KingOfDiamonds:
                            pstats.liBestKingOfDiamondsYear.Add(cGGA.iYear);
                            pstats.iBestKingOfDiamondsRanking = rp.iRanking;
                            pstats.liWorstKingOfDiamondsYear.Add(cGGA.iYear);
                            pstats.iWorstKingOfDiamondsRanking = rp.iRanking;
                            break;

                        case RankingType.KingOfClubs:
                            pstats.liBestKingOfClubsYear.Add(cGGA.iYear);
                            pstats.iBestKingOfClubsRanking = rp.iRanking;
                            pstats.liWorstKingOfClubsYear.Add(cGGA.iYear);
                            pstats.iWorstKingOfClubsRanking = rp.iRanking;
                            break;

                        case RankingType.KingOfSpades:
                            pstats.liBestKingOfSpadesYear.Add(cGGA.iYear);
                            pstats.iBestKingOfSpadesRanking = rp.iRanking;
                            pstats.liWorstKingOfSpadesYear.Add(cGGA.iYear);
                            pstats.iWorstKingOfSpadesRanking = rp.iRanking;
                            break;
                    }
                }

                // Win markers apply from the first sighting too, overriding the position just
                // seeded.
                if (GetGGAWins(rp) > 0)
                {
                    pstats.liBestGGAYear.Clear();
                    pstats.liBestGGAYear.Add(cGGA.iYear);
                    pstats.iBestGGARanking = 0;
                }
                if (rp.sNotes.Contains(Properties.Resources.KingOfHearts) || rp.sNotes.Contains(Properties.Resources.QueenOfHearts))
                {
                    pstats.liBestKingOfHeartsYear.Clear();
                    pstats.liBestKingOfHeartsYear.Add(cGGA.iYear);
                    pstats.iBestKingOfHeartsRanking = 0;
                }
                if (rp.sNotes.Contains(Properties.Resources.KingOfDiamonds) || rp.sNotes.Contains(Properties.Resources.QueenOfDiamonds))
                {
                    pstats.liBestKingOfDiamondsYear.Clear();
                    pstats.liBestKingOfDiamondsYear.Add(cGGA.iYear);
                    pstats.iBestKingOfDiamondsRanking = 0;
                }
                if (rp.sNotes.Contains(Properties.Resources.KingOfClubs) || rp.sNotes.Contains(Properties.Resources.QueenOfClubs))
                {
                    pstats.liBestKingOfClubsYear.Clear();
                    pstats.liBestKingOfClubsYear.Add(cGGA.iYear);
                    pstats.iBestKingOfClubsRanking = 0;
                }
                if (rp.sNotes.Contains(Properties.Resources.KingOfSpades) || rp.sNotes.Contains(Properties.Resources.QueenOfSpades))
                {
                    pstats.liBestKingOfSpadesYear.Clear();
                    pstats.liBestKingOfSpadesYear.Add(cGGA.iYear);
                    pstats.iBestKingOfSpadesRanking = 0;
                }

                mhtValues.Add(sPlayer, pstats);
            }
        }
        #endregion

        #region Player GGAs years results Statistics
        /// <summary>
        /// Create the general grid with the columns
        /// </summary>
        private void CreateYearsRankingGrid()
        {
            // Adds header to list view
            lvStatistics.Columns.Add("").TextAlign = HorizontalAlignment.Left;
            // Leading columns for the year grids; the season columns come later from the list
            // overload.
            lvStatistics.Columns.Add("Cognome").TextAlign = HorizontalAlignment.Left;
            lvStatistics.Columns.Add("Nome").TextAlign = HorizontalAlignment.Left;
        }

        /// <summary>
        /// Adds the year columns and the notes column
        /// </summary>
        private void CreateYearsRankingGrid(List<int> liGGAYears)
        {
            // Adds the years
            for (int i = 0; i < liGGAYears.Count; i++)
            {
                // One column per loaded season, in mliGGAYears order, newest first.
                lvStatistics.Columns.Add(GetSeason(liGGAYears[i])).TextAlign = HorizontalAlignment.Center;
            }

            // Captured before adding, so it holds the Note column's index.
            miNotesColumn = lvStatistics.Columns.Count;
            lvStatistics.Columns.Add("Note").TextAlign = HorizontalAlignment.Left;
        }

        /// <summary>
        /// Loads the Years view for the player statistics
        /// </summary>
        private void LoadYearsRankingGrid()
        {
            // Rows are rebuilt from scratch with no sorter attached, so additions are not compared
            // during the fill; the constructor attaches one afterwards.
            lvStatistics.Items.Clear();
            lvStatistics.ListViewItemSorter = null;

            ListViewItem lviItem = null;
            ListViewItem.ListViewSubItem lviSI = null;

            IDictionaryEnumerator iDEnum = mhtValues.GetEnumerator();

            while (iDEnum.MoveNext())
            {
                GGAPlayerStatistics pstats = (GGAPlayerStatistics)iDEnum.Value;

                // Adds a new row to the list
                lviItem = lvStatistics.Items.Add(string.Empty);
                lviItem.UseItemStyleForSubItems = false;
                lviItem.SubItems.Add(pstats.sLastName);
                lviItem.SubItems.Add(pstats.sName);

                bool bFound = false;
                int iIterator = 0;
                int iValue = 0;
                // The best (lowest) and worst (highest) ranking over the player's seasons drive
                // the colours below.
                int iMin = pstats.liGGARanking.Min();
                int iMax = pstats.liGGARanking.Max();

                // Adds the years
                for (int iColumn = 0; iColumn < mliGGAYears.Count; iColumn++)
                {
                    bFound = false;
                    iIterator = 0;
                    // Same linear season lookup as LoadGamesYearsGrid; iIterator ends one past the
                    // match.
                    while (iIterator < pstats.liGGAYears.Count && !bFound)
                    {
                        bFound = mliGGAYears[iColumn] == pstats.liGGAYears[iIterator];
                        iIterator++;
                    }
                    // The value is shown only when the season was found, at index iIterator - 1.
                    iValue = pstats.liGGARanking[iIterator - 1];

                    if (bFound)
                    {
                        lviSI = lviItem.SubItems.Add(string.Format("{0,4:##}", iValue));
                        // Position 1 is green, the best position above 1 light green and the worst
                        // above 1 pink: rankings [3, 7, 1] colour the 1 green and the 7 pink, and
                        // the 3 stays plain because the best is 1.
                        if (iValue == 1)
                        {
                            lviSI.BackColor = Color.LawnGreen;
                            lviSI.ForeColor = Color.Navy;
                        }
                        else if (iMin > 1 && iValue == iMin)
                        {
                            lviSI.BackColor = Color.FromArgb(210, 253, 210);
                            lviSI.ForeColor = Color.Navy;
                        }
                        else if (iMax > 1 && iValue == iMax)
                        {
                            lviSI.BackColor = Color.FromArgb(253, 210, 210);
                            lviSI.ForeColor = Color.Navy;
                        }
                    }
                    else
                    {
                        // A season the player missed keeps an empty cell so later cells stay under
                        // their columns.
                        lviItem.SubItems.Add("");
                    }
                }

                // Gender icon, plus the statistics object in Tag.
                lviItem.ImageIndex = pstats.bMale ? 6 : 7;
                lviItem.Tag = pstats;
            }
        }
        #endregion

        #region Controls
        /// <summary>
        /// Occurs when the value of a combo box has been changed
        /// </summary>
        /// <param name="sender">The component that called the function</param>
        /// <param name="e">The event arguments</param>
        private void cbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while a constructor is still setting the controls.
            if (mbLoading) return;

            Cursor = Cursors.WaitCursor;

            // Layout and drawing stay suspended until the list is rebuilt or its columns resized.
            lvStatistics.SuspendLayout();
            lvStatistics.BeginUpdate();

            switch (mstType)
            {
                // The players view only shows or hides its best and worst columns; no data is
                // reloaded.
                case StatisticType.Players:
                    // Check which columns to show
                    SetPlayersGridColumns();
                    break;

                // The ranking view filters by gender while building rows, so the whole grid is
                // rebuilt, keeping the current sort column and order or falling back to column 1
                // descending.
                case StatisticType.Other:
                    // Recalculate the ranking
                    Cursor = Cursors.WaitCursor;

                    if (lvSorter == null)
                        GGAStatistics(1, SortOrder.Descending);
                    else
                        GGAStatistics(lvSorter.SortColumn1, lvSorter.Order1);

                    break;
            }

            lvStatistics.EndUpdate();
            lvStatistics.ResumeLayout();
            // Focus returns to the list.
            lvStatistics.Select();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Occurs when the value of a numeric up down has been changed
        /// </summary>
        /// <param name="sender">The component that called the function</param>
        /// <param name="e">The event arguments</param>
        private void nudPresences_ValueChanged(object sender, EventArgs e)
        {
            // Recalculate the ranking
            if (mbLoading) return;

            // Rebuilds the ranking so LoadGGAGrid applies the new presence minimum; only the
            // ranking view shows this control.
            Cursor = Cursors.WaitCursor;

            lvStatistics.SuspendLayout();
            lvStatistics.BeginUpdate();

            if (lvSorter == null)
                GGAStatistics(1, SortOrder.Descending);
            else
                GGAStatistics(lvSorter.SortColumn1, lvSorter.Order1);

            lvStatistics.EndUpdate();
            lvStatistics.ResumeLayout();
            lvStatistics.Select();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Occurs when the value of absolute ranking checkbox has been changed
        /// </summary>
        /// <param name="sender">The component that called the function</param>
        /// <param name="e">The event arguments</param>
        private void cbAbsoluteRanking_CheckedChanged(object sender, EventArgs e)
        {
            // Recalculate the ranking
            if (mbLoading) return;

            // The flag changes the rankings CalculateGGARanking produces and the women's highlight
            // in SetPosition, so the whole grid is recomputed.
            Cursor = Cursors.WaitCursor;

            lvStatistics.SuspendLayout();
            lvStatistics.BeginUpdate();

            if (lvSorter == null)
                GGAStatistics(1, SortOrder.Descending);
            else
                GGAStatistics(lvSorter.SortColumn1, lvSorter.Order1);

            lvStatistics.EndUpdate();
            lvStatistics.ResumeLayout();
            lvStatistics.Select();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Searches the player
        /// </summary>
        /// <param name="sender">The component that called the function</param>
        /// <param name="e">The event arguments</param>
        private void bSearch_Click(object sender, System.EventArgs e)
        {
            using fSearchPlayer fsp = new fSearchPlayer(false);
            // The dialog is disposed at the end of the method by the using declaration; on OK the
            // trimmed names are searched, otherwise focus simply returns to the list.
            if (fsp.ShowDialog(this) == DialogResult.OK)
            {
                SearchNameAndSetRow(fsp.GetLastName().Trim(), fsp.GetName().Trim());
            }
            else lvStatistics.Select();
        }

        /// <summary>
        /// Searches the player and selects the row on the list view
        /// </summary>
        /// <param name="sLastName">The last name of the player</param>
        /// <param name="sName">The name of the player</param>
        private void SearchNameAndSetRow(string sLastName, string sName)
        {
            // Exits if there is nothing to search
            if (string.IsNullOrEmpty(sLastName) && string.IsNullOrEmpty(sName)) return;

            // Upper-casing both sides makes the match case-insensitive; a partial match counts, so
            // "abc" finds "XABCY".
            sLastName = sLastName.ToUpper();
            sName = sName.ToUpper();

            int iRow = -1;
            ListViewItem lviItem = null;
            // Stops at the first matching row in the current display order.
            for (int i = 0; i < lvStatistics.Items.Count && iRow == -1; i++)
            {
                lviItem = lvStatistics.Items[i];

                // With only a first name column 2 is searched, with only a last name column 1, and
                // with both, both must match; columns 1 and 2 hold last name and name in every
                // grid that shows the search button.
                if (string.IsNullOrEmpty(sLastName) && !string.IsNullOrEmpty(sName))
                {
                    // Searches for name
                    if (lviItem.SubItems[2].Text.ToUpper().Contains(sName))
                        iRow = i;
                }
                else if (!string.IsNullOrEmpty(sLastName) && string.IsNullOrEmpty(sName))
                {
                    // Searches for last name
                    if (lviItem.SubItems[1].Text.ToUpper().Contains(sLastName))
                        iRow = i;
                }
                else
                {
                    // Searches for both last name and name
                    if (lviItem.SubItems[1].Text.ToUpper().Contains(sLastName) && lviItem.SubItems[2].Text.ToUpper().Contains(sName))
                        iRow = i;
                }
            }

            if (iRow != -1)
            {
                // With MultiSelect off, selecting this row replaces any previous selection;
                // EnsureVisible scrolls it into view.
                lvStatistics.Items[iRow].Selected = true;
                lvStatistics.EnsureVisible(iRow);
            }

            lvStatistics.Select();
        }

        /// <summary>
        /// Handles event occurs before form is closing
        /// </summary>
        /// <param name="sender">The form that called the event</param>
        /// <param name="e">The event arguments</param>
        private void fStatistics_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is saved unless the settings ask for it.
            if (!mcSettings.bSaveStatisticFiltersValue) return;

            // The ranking view saves the absolute-ranking choice plus, per ranking type, filter
            // index, presence minimum and sort; Int16 holds the presence value because the
            // control's maximum is 10000.
            if (mstType == StatisticType.Other)
            {
                mcSettings.cStatisticFilters.bAbsoluteRanking = this.cbAbsoluteRanking.Checked;

                switch (mrtRankingType)
                {
                    case RankingType.KingOfHearts:
                        mcSettings.cStatisticFilters.iKingOfHeartsFilter = cbFilter.SelectedIndex;
                        mcSettings.cStatisticFilters.iKingOfHeartsPresences = Convert.ToInt16(nudPresences.Value);
                        mcSettings.cStatisticFilters.iKingOfHeartsColumnGeneral = lvSorter.SortColumn1;
                        mcSettings.cStatisticFilters.soKingOfHeartsOrderGeneral = lvSorter.Order1;
                        break;

                    case RankingType.KingOfDiamonds:
                        mcSettings.cStatisticFilters.iKingOfDiamondsFilter = cbFilter.SelectedIndex;
                        mcSettings.cStatisticFilters.iKingOfDiamondsPresences = Convert.ToInt16(nudPresences.Value);
                        mcSettings.cStatisticFilters.iKingOfDiamondsColumnGeneral = lvSorter.SortColumn1;
                        mcSettings.cStatisticFilters.soKingOfDiamondsOrderGeneral = lvSorter.Order1;
                        break;

                    case RankingType.KingOfClubs:
                        mcSettings.cStatisticFilters.iKingOfClubsFilter = cbFilter.SelectedIndex;
                        mcSettings.cStatisticFilters.iKingOfClubsPresences = Convert.ToInt16(nudPresences.Value);
                        mcSettings.cStatisticFilters.iKingOfClubsColumnGeneral = lvSorter.SortColumn1;
                        mcSettings.cStatisticFilters.soKingOfClubsOrderGeneral = lvSorter.Order1;
                        break;

                    case RankingType.KingOfSpades:
                        mcSettings.cStatisticFilters.iKingOfSpadesFilter = cbFilter.SelectedIndex;
                        mcSettings.cStatisticFilters.iKingOfSpadesPresences = Convert.ToInt16(nudPresences.Value);
                        mcSettings.cStatisticFilters.iKingOfSpadesColumnGeneral = lvSorter.SortColumn1;
                        mcSettings.cStatisticFilters.soKingOfSpadesOrderGeneral = lvSorter.Order1;
                        break;

                    default:
                        mcSettings.cStatisticFilters.iGGAFilter = cbFilter.SelectedIndex;
                        mcSettings.cStatisticFilters.iGGAPresences = Convert.ToInt16(nudPresences.Value);
                        mcSettings.cStatisticFilters.iGGAColumnGeneral = lvSorter.SortColumn1;
                        mcSettings.cStatisticFilters.soGGAOrderGeneral = lvSorter.Order1;
                        break;
                }
            }
            else if (mstType == StatisticType.Games)
            {
                // The games and games-years views keep separate sort settings.
                mcSettings.cStatisticFilters.iGamesColumnGeneral = lvSorter.SortColumn1;
                mcSettings.cStatisticFilters.soGamesOrderGeneral = lvSorter.Order1;
            }
            else if (mstType == StatisticType.GamesYears)
            {
                mcSettings.cStatisticFilters.iGamesColumnPresences = lvSorter.SortColumn1;
                mcSettings.cStatisticFilters.soGamesOrderPresences = lvSorter.Order1;
            }
            else if (mstType == StatisticType.Players)
            {
                // The players view saves its filter and sort; the players-games view, which reads
                // the same sort settings, saves nothing.
                mcSettings.cStatisticFilters.iPlayersFilter = cbFilter.SelectedIndex;
                mcSettings.cStatisticFilters.iPlayersColumn = lvSorter.SortColumn1;
                mcSettings.cStatisticFilters.soPlayersOrder = lvSorter.Order1;
            }
            else if (mstType == StatisticType.PlayersYears)
            {
                // The per-year results view saves its sort per ranking type.
                switch (mrtRankingType)
                {
                    case RankingType.KingOfHearts:
                        mcSettings.cStatisticFilters.iKingOfHeartsColumnResults = lvSorter.SortColumn1;
                        mcSettings.cStatisticFilters.soKingOfHeartsOrderResults = lvSorter.Order1;
                        break;

                    case RankingType.KingOfDiamonds:
                        mcSettings.cStatisticFilters.iKingOfDiamondsColumnResults = lvSorter.SortColumn1;
                        mcSettings.cStatisticFilters.soKingOfDiamondsOrderResults = lvSorter.Order1;
                        break;

                    case RankingType.KingOfClubs:
                        mcSettings.cStatisticFilters.iKingOfClubsColumnResults = lvSorter.SortColumn1;
                        mcSettings.cStatisticFilters.soKingOfClubsOrderResults = lvSorter.Order1;
                        break;

                    case RankingType.KingOfSpades:
                        mcSettings.cStatisticFilters.iKingOfSpadesColumnResults = lvSorter.SortColumn1;
                        mcSettings.cStatisticFilters.soKingOfSpadesOrderResults = lvSorter.Order1;
                        break;

                    default:
                        mcSettings.cStatisticFilters.iGGAColumnResults = lvSorter.SortColumn1;
                        mcSettings.cStatisticFilters.soGGAOrderResults = lvSorter.Order1;
                        break;
                }
            }
        }

        /// <summary>
        /// Expand all the cells with ellipsis inside
        /// </summary>
        /// <param name="sender">The component that called the function</param>
        /// <param name="e">The event arguments</param>
        private void bExpand_Click(object sender, EventArgs e)
        {
            // Each click flips between expanded and collapsed; the caption comes from the Close
            // and Open resources.
            mbExpanded = !mbExpanded;
            bExpand.Text = mbExpanded ? Properties.Resources.Close : Properties.Resources.Open;

            Cursor = Cursors.WaitCursor;

            lvStatistics.SuspendLayout();
            lvStatistics.BeginUpdate();

            ListViewItem lviItem = null;
            ListViewItem.ListViewSubItem lviSI = null;

            for (int i = 0; i < lvStatistics.Items.Count; i++)
            {
                lviItem = lvStatistics.Items[i];
                // Cells before column 2 never carry the ellipsis Tag.
                for (int j = 2; j < lviItem.SubItems.Count; j++)
                {
                    lviSI = lviItem.SubItems[j];
                    // The Tag stays "..." after expansion, so the next click finds the cell again
                    // and restores its ellipsis.
                    if (lviSI.Tag != null && lviSI.Tag.ToString() == "...")
                    {
                        if (lviSI.Text == "...")
                        {
                            switch (mstType)
                            {
                                case StatisticType.General:
                                    // The general view passes the row index, which is valid
                                    // because its rows are never sorted.
                                    lviSI.Text = GeneralToolTip(lviItem, i, j).Replace("\r\n", ", ");
                                    // The tooltip text ends with a line break, which becomes a
                                    // trailing ", " and is cut off: "0011-0012\r\n0009-0010\r\n"
                                    // becomes "0011-0012, 0009-0010"; empty text is left as it is.
                                    if (lviSI.Text.Length > 1)
                                        lviSI.Text = lviSI.Text.Substring(0, lviSI.Text.Length - 2);
                                    break;

                                case StatisticType.Players:
                                    lviSI.Text = PlayerToolTip(lviItem, j).Replace("\r\n", ", ");
                                    if (lviSI.Text.Length > 1)
                                        lviSI.Text = lviSI.Text.Substring(0, lviSI.Text.Length - 2);
                                    break;

                                case StatisticType.Games:
                                    // Only the winner column holds an expandable list in the games
                                    // view.
                                    if (j == 10)
                                    {
                                        lviSI.Text = GameToolTip(lviItem, j).Replace("\r\n", ", ");
                                        if (lviSI.Text.Length > 1)
                                            lviSI.Text = lviSI.Text.Substring(0, lviSI.Text.Length - 2);
                                    }
                                    break;
                            }
                        }
                        else
                            lviSI.Text = "...";
                    }
                }
            }

            // Columns are sized again because the cell texts changed length.
            for (int i = 0; i < lvStatistics.Columns.Count; i++)
            {
                lvStatistics.Columns[i].Width = -2;
            }

            lvStatistics.EndUpdate();
            lvStatistics.ResumeLayout();
            
            Cursor = Cursors.Default;
        }
        #endregion
    }
}

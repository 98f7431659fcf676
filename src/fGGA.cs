/*
 * Edits one season's GGA settings in a dialog and stores them as an XML file named after the
 * season year. The constructor lists the game catalogue in lvGGAGames, grouped by branch, and
 * calls LoadGGA. LoadGGA reads an existing season file and moves each saved game into the branch
 * tree through AddGame. The constructor then copies the loaded GGA values into the spinners and
 * fills the score lists by ranking. AddGame and RemoveGame move games between the list and the
 * tree and keep each valid-game spinner's maximum equal to the number of games in its branch. Edit
 * handlers raise mbModified, which Cancel checks before discarding; Ok calls SaveGGA, which
 * rebuilds the GGA object from the controls and the tree and serializes it over the file after
 * making a backup copy.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;

namespace Galviren
{
  public partial class fGGA : Form
  {
    /// <summary>
    /// Game catalogue passed in by the caller; only its lGames list is read, to fill lvGGAGames in
    /// the constructor.
    /// </summary>
    private Games mcGames;
    /// <summary>
    /// Season data being edited. It stays this fresh instance when no file is loaded or
    /// deserialization fails, and is replaced by the deserialized object otherwise; SaveGGA writes
    /// the control values back into it before serializing.
    /// </summary>
    private GGA mcGGA = new GGA();
    /// <summary>
    /// Folder holding the season files; used both to build the file name and to scan for existing
    /// years in SearchYear.
    /// </summary>
    private string msPath = String.Empty;
    /// <summary>
    /// Branch root nodes of tvGGA. Their text comes from the same resources as the list view group
    /// headers, which is how RemoveGame, SaveGGA and ExistGameInTree map a tree game back to its
    /// branch.
    /// </summary>
    private TreeNode mtnHeartsNode,
                     mtnDiamondsNode,
                     mtnClubsNode,
                     mtnSpadesNode;    
    /// <summary>
    /// True when the dialog was opened with year 0, that is for a new season; only then can the two
    /// year pickers be changed.
    /// </summary>
    private bool mbNew;
    /// <summary>
    /// Dirty flag read by bCancel_Click. Control assignments in the constructor set it as a side
    /// effect, so it is cleared as the constructor's last step.
    /// </summary>
    private bool mbModified;

		/// <summary>
		/// An iYear of 0 means a new season; any other value loads the file for that year if it
		/// exists.
		/// </summary>
		public fGGA(ImageList ilImages, Settings cSettings, Games cGames, string sPath, int iYear, int iWidth, int iHeight)
		{
      InitializeComponent();

      // Form position and size
      if (iWidth > fMain.GetBorder(3)) { this.Width = iWidth - fMain.GetBorder(2); } else { this.Width = fMain.GetBorder(1); }
      if (iHeight > fMain.GetBorder(1.5)) { this.Height = iHeight - fMain.GetBorder(1); } else { this.Height = fMain.GetBorder(0.5); }

      // ListView/TreeView Images
      lvGGAGames.SmallImageList = ilImages;
      lvGGAGames.LargeImageList = ilImages;
      tvGGA.ImageList = ilImages;

      // Global variables
      mcGames = cGames;
      msPath = sPath;
      mbNew = (iYear == 0);

      // Dates
      dtpYear.Enabled = mbNew;
      dtpPreviousYear.Enabled = mbNew;
      // Setting the season year fires dtpYear_ValueChanged when the value changes, which also
      // moves the previous-year picker; the next line sets it anyway, so it ends up one year
      // behind even when no event fires.
      dtpYear.Value = SearchYear(iYear);
      dtpPreviousYear.Value = GetPreviousYear();

      // TreeView
      mtnHeartsNode = tvGGA.Nodes.Add(Galviren.Properties.Resources.KingOfHearts);
      // Root nodes use image indexes 1 to 4, while game nodes use 10 to 13; tvGGA_MouseDoubleClick
      // relies on this split to ignore double clicks on roots.
      mtnHeartsNode.ImageIndex = mtnHeartsNode.SelectedImageIndex = 1;
      mtnDiamondsNode = tvGGA.Nodes.Add(Galviren.Properties.Resources.KingOfDiamonds);
      mtnDiamondsNode.ImageIndex = mtnDiamondsNode.SelectedImageIndex = 2;
      mtnClubsNode = tvGGA.Nodes.Add(Galviren.Properties.Resources.KingOfClubs);
      mtnClubsNode.ImageIndex = mtnClubsNode.SelectedImageIndex = 3;
      mtnSpadesNode = tvGGA.Nodes.Add(Galviren.Properties.Resources.KingOfSpades);
      mtnSpadesNode.ImageIndex = mtnSpadesNode.SelectedImageIndex = 4;

      // ListView
      lvGGAGames.Groups.Add(new ListViewGroup(Galviren.Properties.Resources.KingOfHearts, HorizontalAlignment.Left));
      lvGGAGames.Groups.Add(new ListViewGroup(Galviren.Properties.Resources.KingOfDiamonds, HorizontalAlignment.Left));
      lvGGAGames.Groups.Add(new ListViewGroup(Galviren.Properties.Resources.KingOfClubs, HorizontalAlignment.Left));
      lvGGAGames.Groups.Add(new ListViewGroup(Galviren.Properties.Resources.KingOfSpades, HorizontalAlignment.Left));
      foreach (Game cGame in mcGames.lGames)
      {
        ListViewItem lviGame = lvGGAGames.Items.Add(cGame.sName);
        // A game whose branch code matches none of the four stays in the list with no group and no
        // image, and AddGame ignores it.
        if (cGame.sBranch == Galviren.Properties.Resources.KoH)
        {
          lviGame.Group = lvGGAGames.Groups[0];
          lviGame.ImageIndex = 10;
        }
        else if (cGame.sBranch == Galviren.Properties.Resources.KoD)
        {
          lviGame.Group = lvGGAGames.Groups[1];
          lviGame.ImageIndex = 11;
        }
        else if (cGame.sBranch == Galviren.Properties.Resources.KoC)
        {
          lviGame.Group = lvGGAGames.Groups[2];
          lviGame.ImageIndex = 12;
        }
        else if (cGame.sBranch == Galviren.Properties.Resources.KoS)
        {
          lviGame.Group = lvGGAGames.Groups[3];
          lviGame.ImageIndex = 13;
        }
      }
      // LoadGGA must run after the list is filled, because it finds each saved game among these
      // items and moves it into the tree.
      LoadGGA(iYear);
      tvGGA.ExpandAll();
      // Restores the saved start year, because setting dtpYear above recomputed the previous-year
      // picker as the season year minus one.
      if (mcGGA.iStartYear > 0) dtpPreviousYear.Value = new DateTime(mcGGA.iStartYear, 1, 1, 0, 0, 0);

      // Data from cGGA
      nudGGAKingOfHeartsValidGames.Value = mcGGA.iGGAKingOfHeartsValidGames;
      nudGGAKingOfDiamondsValidGames.Value = mcGGA.iGGAKingOfDiamondsValidGames;
      nudGGAKingOfClubsValidGames.Value = mcGGA.iGGAKingOfClubsValidGames;
      nudGGAKingOfSpadesValidGames.Value = mcGGA.iGGAKingOfSpadesValidGames;
      nudBranchesKingOfHeartsValidGames.Value = mcGGA.iBranchesKingOfHeartsValidGames;
      nudBranchesKingOfDiamondsValidGames.Value = mcGGA.iBranchesKingOfDiamondsValidGames;
      nudBranchesKingOfClubsValidGames.Value = mcGGA.iBranchesKingOfClubsValidGames;
      nudBranchesKingOfSpadesValidGames.Value = mcGGA.iBranchesKingOfSpadesValidGames;
      // Playoff player counts are set before any score rows exist. A change here fires the playoff
      // ValueChanged handlers, and the explicit SetStatusPlayoffRows and SetBranchesPlayoffRows
      // calls below size the lists even when no event fires.
      nudStatusPlayoff.Value = mcGGA.iStatusPlayoffPlayers;
      nudKingOfHeartsPlayoff.Value = mcGGA.iKingOfHeartsPlayoffPlayers;
      nudKingOfDiamondsPlayoff.Value = mcGGA.iKingOfDiamondsPlayoffPlayers;
      nudKingOfClubsPlayoff.Value = mcGGA.iKingOfClubsPlayoffPlayers;
      nudKingOfSpadesPlayoff.Value = mcGGA.iKingOfSpadesPlayoffPlayers;
      nudKingOfSpadesBonus1.Value = Convert.ToDecimal(mcGGA.dKingOfSpadesWomenBonus1);
      nudKingOfSpadesBonus2.Value = Convert.ToDecimal(mcGGA.dKingOfSpadesWomenBonus2);
      nudKingOfSpadesBonus3.Value = Convert.ToDecimal(mcGGA.dKingOfSpadesWomenBonus3);
      // Setting Checked fires cbKingOfSpadesSeparateRanking_CheckedChanged only when the state
      // changes; the block below applies the same zeroing and locking for the case where it does
      // not.
      cbKingOfSpadesSeparateRanking.Checked = mcGGA.bKingOfSpadeSeparateRanking;
      if (cbKingOfSpadesSeparateRanking.Checked)
      {
        nudKingOfSpadesBonus1.Value = 0;
        nudKingOfSpadesBonus2.Value = 0;
        nudKingOfSpadesBonus3.Value = 0;
      }
      nudKingOfSpadesBonus1.Enabled = !cbKingOfSpadesSeparateRanking.Checked;
      nudKingOfSpadesBonus2.Enabled = !cbKingOfSpadesSeparateRanking.Checked;
      nudKingOfSpadesBonus3.Enabled = !cbKingOfSpadesSeparateRanking.Checked;
      // A new season, or a file with an empty status, starts with the to-play status.
      if (String.IsNullOrEmpty(cbStatus.Text)) cbStatus.Text = Galviren.Properties.Resources.StatusToPlay;

      // Dati presenti, aggiorno interfaccia utente
      int row;

      // Playoff rows by default
      for (row = 1; row <= 20; row++)
      {
        // The three branch playoff lists start with twenty rows, the spinners' maximum, and
        // SetBranchesPlayoffRows below trims them. Ranks have two digits so that the ascending
        // text sort of these lists matches rank order, for example 02 before 10.
        lvBranchesStartPlayoffScores.Items.Add(row.ToString("00")).SubItems.Add("0");
        lvBranchesSemifinalPlayoffScores.Items.Add(row.ToString("00")).SubItems.Add("0");
        lvBranchesPlayoffScores.Items.Add(row.ToString("00")).SubItems.Add("0");
      }
      // The two GGA playoff lists start empty, so this adds rows from 01 up to the player count;
      // with the default of 4, AddGGAListViewItems(0, 4) adds 01 to 04.
      SetStatusPlayoffRows();
      // Trims the branch lists to the largest of the four branch counts; with the defaults 4, 1,
      // 1, 1 it removes indexes 19 down to 4, leaving 01 to 04.
      SetBranchesPlayoffRows();

      // Assegnazione punteggi speciali  
      foreach (GGAScore cScore in mcGGA.lGGAStartPlayoffScores)
      {
        // Each saved score is written into the row whose two-digit text parses to the same
        // ranking. A saved ranking beyond the rows now shown has no row, so it is dropped and
        // SaveGGA will not write it back.
        foreach (ListViewItem lviScore in lvGGAStartPlayoffScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }
      foreach (GGAScore cScore in mcGGA.lGGAPlayoffScores)
      {
        foreach (ListViewItem lviScore in lvStatusPlayoffScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }

      foreach (GGAScore cScore in mcGGA.lBranchesStartPlayoffScores)
      {
        foreach (ListViewItem lviScore in lvBranchesStartPlayoffScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }
      foreach (GGAScore cScore in mcGGA.lBranchesSemifinalPlayoffScores)
      {
        foreach (ListViewItem lviScore in lvBranchesSemifinalPlayoffScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }
      foreach (GGAScore cScore in mcGGA.lBranchesPlayoffScores)
      {
        foreach (ListViewItem lviScore in lvBranchesPlayoffScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }
      // With Diamonds and Clubs joined, Clubs games count on the Diamonds spinner, so the Clubs
      // GGA count is held at 0 and locked, as cbJoinDiamondsClubs_CheckedChanged also does.
      if (cbJoinDiamondsClubs.Checked)
      {
        nudGGAKingOfClubsValidGames.Value = 0;
        nudGGAKingOfClubsValidGames.Enabled = false;
      }
      // Score
      cbDifferentBranchesScores.Checked = mcGGA.bDifferentBranchesScores;
      // Each standard score list holds exactly twenty rows, which SetScore relies on when it
      // indexes rows 0 to 19.
      for (row = 1; row <= 20; row++)
      {
        lvGGAScores.Items.Add(row.ToString("00")).SubItems.Add("0");
        lvGGAKoHScores.Items.Add(row.ToString("00")).SubItems.Add("0");
        lvGGAKoDScores.Items.Add(row.ToString("00")).SubItems.Add("0");
        lvGGAKoCScores.Items.Add(row.ToString("00")).SubItems.Add("0");
        lvGGAKoSScores.Items.Add(row.ToString("00")).SubItems.Add("0");
      }
      // Uses the same ranking match as the playoff lists; because these lists keep all twenty
      // rows, only saved rankings above 20 find no row.
      foreach (GGAScore cScore in mcGGA.lGGAScores)
      {
        foreach (ListViewItem lviScore in lvGGAScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }
      foreach (GGAScore cScore in mcGGA.lKingOfHeartsScores)
      {
        foreach (ListViewItem lviScore in lvGGAKoHScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }
      foreach (GGAScore cScore in mcGGA.lKingOfDiamondsScores)
      {
        foreach (ListViewItem lviScore in lvGGAKoDScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }
      foreach (GGAScore cScore in mcGGA.lKingOfClubsScores)
      {
        foreach (ListViewItem lviScore in lvGGAKoCScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }
      foreach (GGAScore cScore in mcGGA.lKingOfSpadesScores)
      {
        foreach (ListViewItem lviScore in lvGGAKoSScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }
      foreach (GGAScore cScore in mcGGA.lGGAStartPlayoffScores)
      {
        foreach (ListViewItem lviScore in lvGGAStartPlayoffScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }
      foreach (GGAScore cScore in mcGGA.lGGAPlayoffScores)
      {
        foreach (ListViewItem lviScore in lvStatusPlayoffScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }
      foreach (GGAScore cScore in mcGGA.lBranchesStartPlayoffScores)
      {
        foreach (ListViewItem lviScore in lvBranchesStartPlayoffScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }
      foreach (GGAScore cScore in mcGGA.lBranchesPlayoffScores)
      {
        foreach (ListViewItem lviScore in lvBranchesPlayoffScores.Items)
          if (cScore.iRanking == Convert.ToUInt16(lviScore.SubItems[0].Text))
          {
            lviScore.SubItems[1].Text = cScore.dValue.ToString();
            break;
          }
      }

      // Form modificato
      mbModified = false;

    } // fGGA()

    private void bOk_Click(object sender, EventArgs e)
    {
      // The year pickers hold full dates, and only their Year parts are saved. SaveGGA reports its
      // own errors in a message box and does not return them here, so the dialog still closes with
      // OK.
      SaveGGA(Convert.ToInt16(dtpYear.Value.Year), Convert.ToInt16(dtpPreviousYear.Value.Year));
      DialogResult = DialogResult.OK;
    } // bOk_Click()

    private void bCancel_Click(object sender, EventArgs e)
    {
      // Asks only when something changed; No is the default button, and answering No keeps the
      // dialog open.
      if (mbModified && MessageBox.Show(Galviren.Properties.Resources.MsgQuitEditing, Galviren.Properties.Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
        return;
      DialogResult = DialogResult.Cancel;
    } // bCancel_Click()

    public int GetGGAYear()
    {
      // Lets the caller read the season year after the dialog closes, including a year chosen for
      // a new season.
      return Convert.ToInt16(dtpYear.Value.Year);
    } // GetGGAYear()

    /// <summary>
    /// Moves a catalogue item into the tree under its branch root and raises that branch's
    /// valid-game maximums by one. Each count is set to the new maximum, so the added game counts
    /// as valid: with Hearts at 2 of 2 the spinners become 3 of 3, and a count of 1 of 2 also jumps
    /// to 3 of 3. Excluded games are drawn red, the flag SaveGGA reads back.
    /// </summary>
    private void AddGame(ListViewItem lviGame, bool bExcludeFromGGA = false)
    {
      mbModified = true;

      if (lviGame.Group == lvGGAGames.Groups[0])
      {
        TreeNode tnGame = mtnHeartsNode.Nodes.Add(lviGame.SubItems[0].Text);
        tnGame.ImageIndex = tnGame.SelectedImageIndex = 10;
        tnGame.ForeColor = (bExcludeFromGGA ? Color.Red : SystemColors.WindowText);
        nudGGAKingOfHeartsValidGames.Maximum++;
        nudGGAKingOfHeartsValidGames.Value = nudGGAKingOfHeartsValidGames.Maximum;
        nudBranchesKingOfHeartsValidGames.Maximum++;
        nudBranchesKingOfHeartsValidGames.Value = nudBranchesKingOfHeartsValidGames.Maximum;
      }
      else if (lviGame.Group == lvGGAGames.Groups[1])
      {
        TreeNode tnGame = mtnDiamondsNode.Nodes.Add(lviGame.SubItems[0].Text);
        tnGame.ImageIndex = tnGame.SelectedImageIndex = 11;
        tnGame.ForeColor = (bExcludeFromGGA ? Color.Red : SystemColors.WindowText);
        nudGGAKingOfDiamondsValidGames.Maximum++;
        nudGGAKingOfDiamondsValidGames.Value = nudGGAKingOfDiamondsValidGames.Maximum;
        nudBranchesKingOfDiamondsValidGames.Maximum++;
        nudBranchesKingOfDiamondsValidGames.Value = nudBranchesKingOfDiamondsValidGames.Maximum;
      }
      else if (lviGame.Group == lvGGAGames.Groups[2])
      {
        TreeNode tnGame = mtnClubsNode.Nodes.Add(lviGame.SubItems[0].Text);
        tnGame.ImageIndex = tnGame.SelectedImageIndex = 12;
        tnGame.ForeColor = (bExcludeFromGGA ? Color.Red : SystemColors.WindowText);
        // While joined, a Clubs game widens the Diamonds GGA spinner instead, while the Clubs
        // branch spinner counts it as usual.
        if (cbJoinDiamondsClubs.Checked) { 
          nudGGAKingOfDiamondsValidGames.Maximum++;
          nudGGAKingOfDiamondsValidGames.Value = nudGGAKingOfDiamondsValidGames.Maximum;
        }
        else
        {
          nudGGAKingOfClubsValidGames.Maximum++;
          nudGGAKingOfClubsValidGames.Value = nudGGAKingOfClubsValidGames.Maximum;
        }
        nudBranchesKingOfClubsValidGames.Maximum++;
        nudBranchesKingOfClubsValidGames.Value = nudBranchesKingOfClubsValidGames.Maximum;
      }
      else if (lviGame.Group == lvGGAGames.Groups[3])
      {
        TreeNode tnGame = mtnSpadesNode.Nodes.Add(lviGame.SubItems[0].Text);
        tnGame.ImageIndex = tnGame.SelectedImageIndex = 13;
        tnGame.ForeColor = (bExcludeFromGGA ? Color.Red : SystemColors.WindowText);
        nudGGAKingOfSpadesValidGames.Maximum++;
        nudGGAKingOfSpadesValidGames.Value = nudGGAKingOfSpadesValidGames.Maximum;
        nudBranchesKingOfSpadesValidGames.Maximum++;
        nudBranchesKingOfSpadesValidGames.Value = nudBranchesKingOfSpadesValidGames.Maximum;
      }
      else return;

      // Items with no recognised group have already returned above and stay in the list.
      lvGGAGames.Items.Remove(lviGame);
      tvGGA.ExpandAll();
    } // AddGame

    /// <summary>
    /// Returns false only when the season already holds a game of this name with recorded rankings;
    /// unknown games and games without rankings return true. The match uses the name alone and
    /// stops at the first hit.
    /// </summary>
    private bool CheckGame(string sGame)
    {
      foreach (GGAGame cGGAGame in mcGGA.lGGAGames)
      {
        if (cGGAGame.sName == sGame)
          return (cGGAGame.lGGAGameRankings.Count == 0);
      }
      return true;
    } // CheckGame()

    /// <summary>
    /// Reverse of AddGame. It asks before dropping a game that has rankings, puts the item back in
    /// the catalogue under the group whose header equals the parent node's text, and lowers that
    /// branch's maximums by one. It returns false when the user declines.
    /// </summary>
    private bool RemoveGame(TreeNode tnGGAGame)
    {
      // Checking for message box
      if (CheckGame(tnGGAGame.Text) == false)
        if (MessageBox.Show(Galviren.Properties.Resources.MsgDeleteGame, Galviren.Properties.Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return false;

      mbModified = true;

      // Returning to the right list view
      ListViewItem lviGGAGame = lvGGAGames.Items.Add(tnGGAGame.Text);

      if (tnGGAGame.Parent.Text == lvGGAGames.Groups[0].Header)
      {
        // The count is lowered first when it sits at the maximum, so it stays within the smaller
        // range: 3 of 3 becomes 2 of 2, while 1 of 3 becomes 1 of 2.
        if (nudGGAKingOfHeartsValidGames.Value == nudGGAKingOfHeartsValidGames.Maximum)
          nudGGAKingOfHeartsValidGames.Value--;
        nudGGAKingOfHeartsValidGames.Maximum--;
        if (nudBranchesKingOfHeartsValidGames.Value == nudBranchesKingOfHeartsValidGames.Maximum)
          nudBranchesKingOfHeartsValidGames.Value--;
        nudBranchesKingOfHeartsValidGames.Maximum--;
        lviGGAGame.Group = lvGGAGames.Groups[0];
        lviGGAGame.ImageIndex = 10;
      }
      else if (tnGGAGame.Parent.Text == lvGGAGames.Groups[1].Header)
      {
        if (nudGGAKingOfDiamondsValidGames.Value == nudGGAKingOfDiamondsValidGames.Maximum)
          nudGGAKingOfDiamondsValidGames.Value--;
        nudGGAKingOfDiamondsValidGames.Maximum--;
        if (nudBranchesKingOfDiamondsValidGames.Value == nudBranchesKingOfDiamondsValidGames.Maximum)
          nudBranchesKingOfDiamondsValidGames.Value--;
        nudBranchesKingOfDiamondsValidGames.Maximum--;
        lviGGAGame.Group = lvGGAGames.Groups[1];
        lviGGAGame.ImageIndex = 11;
      }
      else if (tnGGAGame.Parent.Text == lvGGAGames.Groups[2].Header)
      {
        // Mirrors AddGame: while joined, a Clubs game was counted on the Diamonds GGA spinner, so
        // that is the spinner reduced.
        if (cbJoinDiamondsClubs.Checked)
        { 
          if (nudGGAKingOfDiamondsValidGames.Value == nudGGAKingOfDiamondsValidGames.Maximum)
            nudGGAKingOfDiamondsValidGames.Value--;
          nudGGAKingOfDiamondsValidGames.Maximum--;
        }
        else
        { 
          if (nudGGAKingOfClubsValidGames.Value == nudGGAKingOfClubsValidGames.Maximum)
            nudGGAKingOfClubsValidGames.Value--;
          nudGGAKingOfClubsValidGames.Maximum--;
        }
        if (nudBranchesKingOfClubsValidGames.Value == nudBranchesKingOfClubsValidGames.Maximum)
          nudBranchesKingOfClubsValidGames.Value--;
        nudBranchesKingOfClubsValidGames.Maximum--;
        lviGGAGame.Group = lvGGAGames.Groups[2];
        lviGGAGame.ImageIndex = 12;
      }
      else if (tnGGAGame.Parent.Text == lvGGAGames.Groups[3].Header)
      {
        if (nudGGAKingOfSpadesValidGames.Value == nudGGAKingOfSpadesValidGames.Maximum)
          nudGGAKingOfSpadesValidGames.Value--;
        nudGGAKingOfSpadesValidGames.Maximum--;
        if (nudBranchesKingOfSpadesValidGames.Value == nudBranchesKingOfSpadesValidGames.Maximum)
          nudBranchesKingOfSpadesValidGames.Value--;
        nudBranchesKingOfSpadesValidGames.Maximum--;
        lviGGAGame.Group = lvGGAGames.Groups[3];
        lviGGAGame.ImageIndex = 13;
      }
      else return false;
      
      // The node is removed last, because its Parent is read above to find the branch.
      tnGGAGame.Remove();
      
      return true;
    } // RemoveGame()

    private void lvGGAGames_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // MultiSelect is off, so at most one item can be selected.
      if (lvGGAGames.SelectedItems.Count <= 0) return;
      AddGame(lvGGAGames.SelectedItems[0]);
      lvGGAGames.Sort();
    } // lvGGAGames_MouseDoubleClick()

    private void tvGGA_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Ignores root nodes, whose image index is below 10, and re-sorts the catalogue only when a
      // game was actually moved back.
      if (tvGGA.SelectedNode == null || tvGGA.SelectedNode.ImageIndex < 10) return;
      if (RemoveGame(tvGGA.SelectedNode)) lvGGAGames.Sort();
    } // tvGGA_MouseDoubleClick()

    /// <summary>
    /// Refuses a season year that already has a file, so a new season cannot overwrite one; this
    /// runs only for new seasons, since the picker is disabled otherwise. mbModified is set whether
    /// or not the year passes.
    /// </summary>
    private void dtpYear_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Controlla l'esistenza della GGA
      if (File.Exists(fMain.GetGGAFilename(msPath, Convert.ToInt16(dtpYear.Value.Year))))
      {
        MessageBox.Show(Galviren.Properties.Resources.MsgGGAAlreadyPresent, Galviren.Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        e.Cancel = true;
      }
      mbModified = true;
    } // dtpYear_Validating()

    private void dtpPreviousYear_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // The start year cannot follow the season year
      if (Convert.ToInt16(dtpPreviousYear.Value.Year) > Convert.ToInt16(dtpYear.Value.Year))
      {
        // Equal years pass; cancelling the Validating event keeps focus on the picker until the
        // year is corrected.
        MessageBox.Show(Galviren.Properties.Resources.YearError, Galviren.Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        e.Cancel = true;
      }
      mbModified = true;
    } // dtpPreviousYear_Validating()

    /// <summary>
    /// Wired in the designer to the four GGA valid-games spinners; the branch valid-games spinners
    /// have no change handler.
    /// </summary>
    private void GenericValue_Changed(object sender, EventArgs e)
    {
      mbModified = true;
    } // GenericValue_Changed()

    private void tbNotes_TextChanged(object sender, EventArgs e)
    {
      mbModified = true;
    } // tbNotes_TextChanged()

    private void cbStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
      mbModified = true;
    } // cbStatus_SelectedIndexChanged()

    /// <summary>
    /// Chooses the initial season date: the given year when it is nonzero, otherwise the year after
    /// the highest one found among existing season files, otherwise a year based on today's date.
    /// </summary>
    private DateTime SearchYear(int iYear)
    {
      int iFoundedYear = 0, iCheckYear = 0;

      // A known year is used as is, without checking for its file.
      if (iYear > 0) return new DateTime(iYear, 1, 1, 0, 0, 0);

      // If exist, increments last file year
      string sFile = String.Empty;
      // Takes the last four characters of each matching file name as its year and keeps the
      // largest; files for years Y and Y+1 lead to Y+2 below.
      foreach (string s in Directory.GetFiles(msPath, fMain.GetGGAFilenameRoot()+"????"+fMain.GetExtension()))
      {
        sFile = Path.GetFileNameWithoutExtension(s);
        iCheckYear = Convert.ToInt16(sFile.Substring(sFile.Length - 4, 4)); // takes the last 4 chars
        if (iCheckYear > iFoundedYear) iFoundedYear = iCheckYear; // Last found year
      }
      if (iFoundedYear > 0) return new DateTime(++iFoundedYear, 1, 1, 0, 0, 0);

      // Else proposes an year
      if (DateTime.Now.Month >= 9) return new DateTime(DateTime.Now.Year+1, 1, 1, 0, 0, 0);
      // Reached only with no season file. From September onward the line above proposes the next
      // year, and earlier months fall through to the current one, so October of year N gives N+1
      // and March gives N.
      return new DateTime(DateTime.Now.Year, 1, 1, 0, 0, 0);

    } // SearchYear()

    /// <summary>
    /// Default start year: January 1 of the year before the season picker's year.
    /// </summary>
    DateTime GetPreviousYear()
    {
      return new DateTime(dtpYear.Value.Year - 1, 1, 1, 0, 0, 0);
    } // GetPreviousYear()

    /// <summary>
    /// Does nothing for a new season or a missing file. A read or parse error is shown in a message
    /// box and leaves mcGGA as the fresh default, and the steps after the try block still run on
    /// that default.
    /// </summary>
    private void LoadGGA(int iYear)
    {
      if (iYear == 0) return;

      string sFileName = fMain.GetGGAFilename(msPath, iYear);
      if (!File.Exists(sFileName)) return;

      XmlSerializer xmlSerializer;
      try
      {
        xmlSerializer = new XmlSerializer(typeof(GGA));
        using (TextReader textReader = new StreamReader(sFileName))
        {
          // mcGGA is replaced only when deserialization succeeds.
          mcGGA = (GGA)xmlSerializer.Deserialize(textReader);
          textReader.Close();
        }
      } catch (Exception e) { MessageBox.Show(e.Message); }

      // The join flag is applied before any game is added. Its CheckedChanged handler then runs on
      // an empty Clubs branch, and AddGame afterwards puts Clubs games on the Diamonds spinner.
      cbJoinDiamondsClubs.Checked = mcGGA.bJoinGGAKingOfDiamondsWithClubs;

      string sBranch = String.Empty;
      // For each saved game, the catalogue item with the same branch and name is moved into the
      // tree. A saved game missing from the catalogue never reaches the tree, so the next SaveGGA
      // drops it from lGGAGames.
      foreach (GGAGame cGGAGame in mcGGA.lGGAGames)
      {
        foreach (ListViewItem lviGame in lvGGAGames.Items)
        {
          // The group header is mapped back to its branch code; any header other than the first
          // three, or no group at all, is taken as King of Spades.
          if (lviGame.Group?.Header == Galviren.Properties.Resources.KingOfHearts) sBranch = Galviren.Properties.Resources.KoH;
          else if (lviGame.Group?.Header == Galviren.Properties.Resources.KingOfDiamonds) sBranch = Galviren.Properties.Resources.KoD;
          else if (lviGame.Group?.Header == Galviren.Properties.Resources.KingOfClubs) sBranch = Galviren.Properties.Resources.KoC;
          else sBranch = Galviren.Properties.Resources.KoS;
          if (cGGAGame.sBranch == sBranch && cGGAGame.sName == lviGame.SubItems[0].Text)
          {
            // AddGame removes lviGame from the collection this loop is enumerating, and the loop
            // stops right after.
            AddGame(lviGame, cGGAGame.bExcludeFromGGA);
            break;
          }
        }
      }

      tbNotes.Text = mcGGA.sNotes;
      cbStatus.Text = mcGGA.sStatus;
      // An empty status falls back to StatusToPlay, as the constructor does for new seasons.
      if (String.IsNullOrEmpty(cbStatus.Text)) cbStatus.Text = Galviren.Properties.Resources.StatusToPlay;
    } // LoadGGA()

    /// <summary>
    /// Writes the season file for iYear from the controls in this order: scalar settings, then each
    /// score list rebuilt from its rows, then the game list synced with the tree, and finally XML
    /// serialization over the file.
    /// </summary>
    private void SaveGGA(int iYear, int iStartYear)
    {
      if (iYear == 0) return;

      // The previous file, if there is one, is first copied next to itself with the backup
      // extension, overwriting any older backup.
      string sFileName = fMain.GetGGAFilename(msPath, iYear);

      // Backup file if present
      if (File.Exists(sFileName)) File.Copy(sFileName, sFileName + fMain.GetBackupExtension(), true);     

      // Dati correnti
      mcGGA.bJoinGGAKingOfDiamondsWithClubs = cbJoinDiamondsClubs.Checked;
      mcGGA.bKingOfSpadeSeparateRanking = cbKingOfSpadesSeparateRanking.Checked;
      // Convert.ToInt16 fits these counts, whose spinners are bounded by the number of games or by
      // 20.
      mcGGA.iGGAKingOfHeartsValidGames = Convert.ToInt16(nudGGAKingOfHeartsValidGames.Value);
      mcGGA.iGGAKingOfDiamondsValidGames = Convert.ToInt16(nudGGAKingOfDiamondsValidGames.Value);
      mcGGA.iGGAKingOfClubsValidGames = Convert.ToInt16(nudGGAKingOfClubsValidGames.Value);
      mcGGA.iGGAKingOfSpadesValidGames = Convert.ToInt16(nudGGAKingOfSpadesValidGames.Value);
      mcGGA.iBranchesKingOfHeartsValidGames = Convert.ToInt16(nudBranchesKingOfHeartsValidGames.Value);
      mcGGA.iBranchesKingOfDiamondsValidGames = Convert.ToInt16(nudBranchesKingOfDiamondsValidGames.Value);
      mcGGA.iBranchesKingOfClubsValidGames = Convert.ToInt16(nudBranchesKingOfClubsValidGames.Value);
      mcGGA.iBranchesKingOfSpadesValidGames = Convert.ToInt16(nudBranchesKingOfSpadesValidGames.Value);
      mcGGA.iStatusPlayoffPlayers = Convert.ToInt16(nudStatusPlayoff.Value);
      mcGGA.iKingOfHeartsPlayoffPlayers = Convert.ToInt16(nudKingOfHeartsPlayoff.Value);
      mcGGA.iKingOfDiamondsPlayoffPlayers = Convert.ToInt16(nudKingOfDiamondsPlayoff.Value);
      mcGGA.iKingOfClubsPlayoffPlayers = Convert.ToInt16(nudKingOfClubsPlayoff.Value);
      mcGGA.iKingOfSpadesPlayoffPlayers = Convert.ToInt16(nudKingOfSpadesPlayoff.Value);
      mcGGA.dKingOfSpadesWomenBonus1 = Convert.ToDouble(nudKingOfSpadesBonus1.Value);
      mcGGA.dKingOfSpadesWomenBonus2 = Convert.ToDouble(nudKingOfSpadesBonus2.Value);
      mcGGA.dKingOfSpadesWomenBonus3 = Convert.ToDouble(nudKingOfSpadesBonus3.Value);
      mcGGA.sNotes = tbNotes.Text;
      mcGGA.iYear = iYear;
      mcGGA.iStartYear = iStartYear;
      mcGGA.sStatus = cbStatus.Text;

      // Special scores
      mcGGA.lGGAStartPlayoffScores.Clear();
      // Score lists are emptied and refilled from the visible rows, so a GGA playoff list shown
      // with 4 rows is saved with rankings 1 to 4 only.
      mcGGA.lGGAPlayoffScores.Clear();
      mcGGA.lBranchesStartPlayoffScores.Clear();
      mcGGA.lBranchesSemifinalPlayoffScores.Clear();
      mcGGA.lBranchesPlayoffScores.Clear();

      // Scores
      mcGGA.bDifferentBranchesScores = cbDifferentBranchesScores.Checked;
      mcGGA.lGGAScores.Clear();
      mcGGA.lKingOfHeartsScores.Clear();
      mcGGA.lKingOfDiamondsScores.Clear();
      mcGGA.lKingOfClubsScores.Clear();
      mcGGA.lKingOfSpadesScores.Clear();

      // Each row becomes one GGAScore. Rank text such as 07 parses to 7, and the value text parses
      // with the current culture, the same culture ToString used when EditScore or SetScore wrote
      // it.
      foreach (ListViewItem lviScore in lvGGAScores.Items)
      {
        GGAScore cScore = new GGAScore();
        cScore.iRanking = Convert.ToUInt16(lviScore.SubItems[0].Text);
        cScore.dValue = Convert.ToDouble(lviScore.SubItems[1].Text);
        mcGGA.lGGAScores.Add(cScore);
      }

      foreach (ListViewItem lviScore in lvGGAKoHScores.Items)
      {
        GGAScore cScore = new GGAScore();
        cScore.iRanking = Convert.ToUInt16(lviScore.SubItems[0].Text);
        cScore.dValue = Convert.ToDouble(lviScore.SubItems[1].Text);
        mcGGA.lKingOfHeartsScores.Add(cScore);
      }

      foreach (ListViewItem lviScore in lvGGAKoDScores.Items)
      {
        GGAScore cScore = new GGAScore();
        cScore.iRanking = Convert.ToUInt16(lviScore.SubItems[0].Text);
        cScore.dValue = Convert.ToDouble(lviScore.SubItems[1].Text);
        mcGGA.lKingOfDiamondsScores.Add(cScore);
      }
      
      foreach (ListViewItem lviScore in lvGGAKoCScores.Items)
      {
        GGAScore cScore = new GGAScore();
        cScore.iRanking = Convert.ToUInt16(lviScore.SubItems[0].Text);
        cScore.dValue = Convert.ToDouble(lviScore.SubItems[1].Text);
        mcGGA.lKingOfClubsScores.Add(cScore);
      }

      foreach (ListViewItem lviScore in lvGGAKoSScores.Items)
      {
        GGAScore cScore = new GGAScore();
        cScore.iRanking = Convert.ToUInt16(lviScore.SubItems[0].Text);
        cScore.dValue = Convert.ToDouble(lviScore.SubItems[1].Text);
        mcGGA.lKingOfSpadesScores.Add(cScore);
      }

      foreach (ListViewItem lviScore in lvGGAStartPlayoffScores.Items)
      {
        GGAScore cScore = new GGAScore();
        cScore.iRanking = Convert.ToUInt16(lviScore.SubItems[0].Text);
        cScore.dValue = Convert.ToDouble(lviScore.SubItems[1].Text);
        mcGGA.lGGAStartPlayoffScores.Add(cScore);
      }
      foreach (ListViewItem lviScore in lvStatusPlayoffScores.Items)
      {
        GGAScore cScore = new GGAScore();
        cScore.iRanking = Convert.ToUInt16(lviScore.SubItems[0].Text);
        cScore.dValue = Convert.ToDouble(lviScore.SubItems[1].Text);
        mcGGA.lGGAPlayoffScores.Add(cScore);
      }
      foreach (ListViewItem lviScore in lvBranchesStartPlayoffScores.Items)
      {
        GGAScore cScore = new GGAScore();
        cScore.iRanking = Convert.ToUInt16(lviScore.SubItems[0].Text);
        cScore.dValue = Convert.ToDouble(lviScore.SubItems[1].Text);
        mcGGA.lBranchesStartPlayoffScores.Add(cScore);
      }
      foreach (ListViewItem lviScore in lvBranchesSemifinalPlayoffScores.Items)
      {
        GGAScore cScore = new GGAScore();
        cScore.iRanking = Convert.ToUInt16(lviScore.SubItems[0].Text);
        cScore.dValue = Convert.ToDouble(lviScore.SubItems[1].Text);
        mcGGA.lBranchesSemifinalPlayoffScores.Add(cScore);
      }
      foreach (ListViewItem lviScore in lvBranchesPlayoffScores.Items)
      {
        GGAScore cScore = new GGAScore();
        cScore.iRanking = Convert.ToUInt16(lviScore.SubItems[0].Text);
        cScore.dValue = Convert.ToDouble(lviScore.SubItems[1].Text);
        mcGGA.lBranchesPlayoffScores.Add(cScore);
      }

      // Fill in new game and update changes
      string branch = String.Empty;
      // Games are gathered from the tree. A game already in the season keeps its object, and so
      // its recorded rankings, and only its exclusion flag is refreshed from the red colour; a new
      // game gets a fresh entry.
      foreach (TreeNode tnHead in tvGGA.Nodes)
      {
        foreach (TreeNode tnGame in tnHead.Nodes)
        {
          if (tnHead.Text == Galviren.Properties.Resources.KingOfHearts) branch = Galviren.Properties.Resources.KoH;
          else if (tnHead.Text == Galviren.Properties.Resources.KingOfDiamonds) branch = Galviren.Properties.Resources.KoD;
          else if (tnHead.Text == Galviren.Properties.Resources.KingOfClubs) branch = Galviren.Properties.Resources.KoC;
          else branch = Galviren.Properties.Resources.KoS;
          GGAGame cGGAGame = ExistGameInGGA(branch, tnGame.Text);
          if (cGGAGame == null)
          {
            cGGAGame = new GGAGame();
            cGGAGame.sBranch = branch;
            cGGAGame.sName = tnGame.Text;
            cGGAGame.bExcludeFromGGA = (tnGame.ForeColor == Color.Red);
            mcGGA.lGGAGames.Add(cGGAGame);
          }
          else cGGAGame.bExcludeFromGGA = (tnGame.ForeColor == Color.Red);
        }
      }

      // Removing deselected games
      GGAGame cCheckGame = null;
      // Iterates backwards so that removing an entry does not shift the ones still to be checked.
      // Entries whose branch and name are no longer in the tree, that is removed games, are
      // dropped together with their rankings.
      for (int i = mcGGA.lGGAGames.Count - 1; i >= 0; i--)
      {
        cCheckGame = mcGGA.lGGAGames[i];
        if (!ExistGameInTree(cCheckGame.sBranch, cCheckGame.sName))
          mcGGA.lGGAGames.Remove(cCheckGame);
      }

      // Saving file
      XmlSerializer xmlSerializer;
      try
      {
        xmlSerializer = new XmlSerializer(typeof(GGA));
        // StreamWriter replaces the file contents; after a serialization error the message is
        // shown and the backup copied above remains.
        using (TextWriter textWriter = new StreamWriter(sFileName))
        {
          xmlSerializer.Serialize(textWriter, mcGGA);
          textWriter.Close();
        }
      }
      catch (Exception e) { MessageBox.Show(e.Message); }
    } // SaveGGA()

    /// <summary>
    /// Linear search by branch code and name; it returns null when the game is absent, which
    /// SaveGGA treats as a new game.
    /// </summary>
    private GGAGame ExistGameInGGA(string sBranch, string sName)
    {
      foreach (GGAGame cGGAGame in mcGGA.lGGAGames)
        if (cGGAGame.sBranch == sBranch && cGGAGame.sName == sName)
          return cGGAGame;
      return null;
    } // ExistGameInGGA

    /// <summary>
    /// Uses the same root-text-to-branch mapping as SaveGGA, where any root other than Hearts,
    /// Diamonds or Clubs counts as Spades.
    /// </summary>
    private bool ExistGameInTree(string sBranch, string sName)
    {
      string branch = String.Empty;

      foreach (TreeNode tnHead in tvGGA.Nodes)
        foreach (TreeNode tnGame in tnHead.Nodes)
        {
          if (tnHead.Text == Galviren.Properties.Resources.KingOfHearts) branch = Galviren.Properties.Resources.KoH;
          else if (tnHead.Text == Galviren.Properties.Resources.KingOfDiamonds) branch = Galviren.Properties.Resources.KoD;
          else if (tnHead.Text == Galviren.Properties.Resources.KingOfClubs) branch = Galviren.Properties.Resources.KoC;
          else branch = Galviren.Properties.Resources.KoS;
          if (branch == sBranch && tnGame.Text == sName)
            return true;
        }
      return false;
    } // ExistGameInTree()

    private void lvGGAStartPlayoffScores_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Editing point
      EditScore(lvGGAStartPlayoffScores);
    } // lvGGAStartPlayoffScores_MouseDoubleClick()

    private void lvStatusPlayoffScores_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Editing point
      EditScore(lvStatusPlayoffScores);
    } // lvStatusPlayoffScores_MouseDoubleClick()

    private void lvBranchesStartPlayoffScores_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Editing point
      EditScore(lvBranchesStartPlayoffScores);
    } // lvBranchesStartPlayoffScores_MouseDoubleClick()

    private void lvBranchesSemifinalPlayoffScores_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Editing point
      EditScore(lvBranchesSemifinalPlayoffScores);
    } // lvBranchesSemifinalPlayoffScores_MouseDoubleClick()

    private void lvBranchesPlayoffScores_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Editing point
      EditScore(lvBranchesPlayoffScores);
    } // lvBranchesPlayoffScores_MouseDoubleClick()

    /// <summary>
    /// Edits the selected row of any score list through fSettingsScore, which receives the row's
    /// rank and current value; only the returned value is used. The using declaration disposes the
    /// dialog when the method ends.
    /// </summary>
    private void EditScore(ListView lv)
    {
      if (lv.SelectedItems.Count == 0) return;

      ListViewItem lviScore = lv.SelectedItems[0];
      using fSettingsScore cTmp = new fSettingsScore(Convert.ToInt16(lviScore.SubItems[0].Text), Convert.ToDouble(lviScore.SubItems[1].Text));

      if (cTmp.ShowDialog(this) == DialogResult.OK)
      {
        mbModified = true;
        Tuple<int, double> tScore = cTmp.GetScore();
        lviScore.SubItems[1].Text = tScore.Item2.ToString();

        // If the score is zeroed, deletes all lower scores
        if (tScore.Item2 == 0)
        {
          // Rows are in rank order, so zeroing rank 3 in a list of 6 also sets rows 4 to 6 to 0.
          int iRow = lv.SelectedIndices[0];
          for (int i = iRow; i < lv.Items.Count; i++)
            lv.Items[i].SubItems[1].Text = "0";
        }
      }
    } // EditScore()

    /// <summary>
    /// Appends ranks iFrom+1 through iTo, each with score 0, to both GGA playoff lists; (2, 5) adds
    /// 03, 04 and 05. Both lists are always resized together, which lets SetStatusPlayoffRows size
    /// them by the first list's count.
    /// </summary>
    private void AddGGAListViewItems(int iFrom, int iTo)
    {
      for (int i = iFrom+1; i <= iTo; i++)
      {
        lvGGAStartPlayoffScores.Items.Add(i.ToString("00")).SubItems.Add("0");
        lvStatusPlayoffScores.Items.Add(i.ToString("00")).SubItems.Add("0");
      }
    } // AddGGAListViewItems()

    /// <summary>
    /// Keeps the first iTo rows of both lists by removing indexes iFrom-1 down to iTo; (5, 3)
    /// removes indexes 4 and 3, that is ranks 05 and 04. Removing from the end keeps the lower
    /// indexes valid.
    /// </summary>
    private void SubtractGGAListViewItems(int iFrom, int iTo)
    {
      for (int i = iFrom-1; i >= iTo; i--)
      {
        lvGGAStartPlayoffScores.Items.RemoveAt(i);
        lvStatusPlayoffScores.Items.RemoveAt(i);
      }
    } // SubtractGGAListViewItems()

    /// <summary>
    /// Works like AddGGAListViewItems for the three branch playoff lists, which share one row
    /// count.
    /// </summary>
    private void AddBranchesListViewItems(int iFrom, int iTo)
    {
      for (int i = iFrom+1; i <= iTo; i++)
      {
        lvBranchesStartPlayoffScores.Items.Add(i.ToString("00")).SubItems.Add("0");
        lvBranchesSemifinalPlayoffScores.Items.Add(i.ToString("00")).SubItems.Add("0");
        lvBranchesPlayoffScores.Items.Add(i.ToString("00")).SubItems.Add("0");
      }
    } // AddBranchesListViewItems()

    /// <summary>
    /// Works like SubtractGGAListViewItems for the three branch playoff lists.
    /// </summary>
    private void SubtractBranchesListViewItems(int iFrom, int iTo)
    {
      for (int i = iFrom-1; i >= iTo; i--)
      {
        lvBranchesStartPlayoffScores.Items.RemoveAt(i);
        lvBranchesSemifinalPlayoffScores.Items.RemoveAt(i);
        lvBranchesPlayoffScores.Items.RemoveAt(i);
      }
    } // SubtractBranchesListViewItems()

    /// <summary>
    /// Grows or shrinks both GGA playoff lists to the current player count. Shrinking drops the
    /// scores of the removed ranks, and growing again brings those ranks back at 0.
    /// </summary>
    private void SetStatusPlayoffRows()
    {
      int iRowTo = Convert.ToInt16(nudStatusPlayoff.Value);
      if (iRowTo > lvGGAStartPlayoffScores.Items.Count)
        AddGGAListViewItems(lvGGAStartPlayoffScores.Items.Count, iRowTo);
      else if (iRowTo < lvGGAStartPlayoffScores.Items.Count)
        SubtractGGAListViewItems(lvGGAStartPlayoffScores.Items.Count, iRowTo);
    } // SetStatusPlayoffRows()

    /// <summary>
    /// One row count serves all four branches: the lists get as many rows as the largest branch
    /// count, so Hearts at 4 and the others at 1 give 4 rows, and Spades at 6 would give 6.
    /// </summary>
    private void SetBranchesPlayoffRows()
    {
      short iRowKoH = Convert.ToInt16(nudKingOfHeartsPlayoff.Value);
      int iRowKoD = Convert.ToInt16(nudKingOfDiamondsPlayoff.Value);
      int iRowKoC = Convert.ToInt16(nudKingOfClubsPlayoff.Value);
      int iRowKoS = Convert.ToInt16(nudKingOfSpadesPlayoff.Value);
      int iRowMax = Math.Max(iRowKoH, Math.Max(iRowKoD, Math.Max(iRowKoC, iRowKoS)));

      if (iRowMax > lvBranchesStartPlayoffScores.Items.Count)
        AddBranchesListViewItems(lvBranchesStartPlayoffScores.Items.Count, iRowMax);
      else if (iRowMax < lvBranchesStartPlayoffScores.Items.Count)
        SubtractBranchesListViewItems(lvBranchesStartPlayoffScores.Items.Count, iRowMax);
    } // SetBranchesPlayoffRows()

    private void nudStatusPlayoff_ValueChanged(object sender, EventArgs e)
    {
      SetStatusPlayoffRows();
      mbModified = true;
    } // nudStatusPlayoff_ValueChanged()

    private void nudBranchesPlayoff_ValueChanged(object sender, EventArgs e)
    {
      SetBranchesPlayoffRows();
      mbModified = true;
    } // nudBranchesPlayoff_ValueChanged()

    /// <summary>
    /// While joined, AddGame and RemoveGame use the Diamonds spinner for Clubs games, so the Clubs
    /// games already in the tree move to it and the Clubs GGA count is zeroed and locked; unjoined,
    /// they move back and the Clubs count is free again and counts every Clubs game.
    /// </summary>
    private void cbJoinDiamondsClubs_CheckedChanged(object sender, EventArgs e)
    {
      mbModified = true;
      int iClubsGames = mtnClubsNode.Nodes.Count;
      if (cbJoinDiamondsClubs.Checked)
      {
        // Joining with Diamonds at 2 of 3 and two Clubs games gives 4 of 5; unjoining only lowers
        // the Diamonds maximum back by the Clubs count.
        nudGGAKingOfDiamondsValidGames.Maximum += iClubsGames;
        nudGGAKingOfDiamondsValidGames.Value += iClubsGames;
      }
      else
        nudGGAKingOfDiamondsValidGames.Maximum -= iClubsGames;
      // The Clubs spinner is reset from the tree: with two Clubs games it becomes 0 of 2 when
      // joined and 2 of 2 when unjoined.
      nudGGAKingOfClubsValidGames.Maximum = iClubsGames;
      nudGGAKingOfClubsValidGames.Value = cbJoinDiamondsClubs.Checked ? 0 : nudGGAKingOfClubsValidGames.Maximum;
      nudGGAKingOfClubsValidGames.Enabled = !cbJoinDiamondsClubs.Checked;
    } // cbJoinDiamondsClubs_CheckedChanged()

    /// <summary>
    /// Toggles the red exclusion colour of the selected node, which SaveGGA stores as
    /// bExcludeFromGGA. AddGame always sets ForeColor explicitly on game nodes, so the comparison
    /// with SystemColors.WindowText matches for them.
    /// </summary>
    private void tsmiExcludeFromGGA_Click(object sender, EventArgs e)
    {
      TreeNode tnGame = tvGGA.SelectedNode;
      if (tnGame == null) return;
      if (tnGame.ForeColor == SystemColors.WindowText)
        tnGame.ForeColor = Color.Red;
      else
        tnGame.ForeColor = SystemColors.WindowText;
    } // tsmiExcludeFromGGA_Click()

    /// <summary>
    /// A right click does not select a TreeView node by itself, so it is selected here for the
    /// context menu's exclude command, which acts on SelectedNode.
    /// </summary>
    private void tvGGA_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        tvGGA.SelectedNode = e.Node;
      }
    } // tvGGA_NodeMouseClick()

    /// <summary>
    /// A separate ranking and the bonus points exclude each other: checking the box zeroes the
    /// three bonuses and locks them, while unchecking only unlocks them and leaves them at 0.
    /// </summary>
    private void cbKingOfSpadesSeparateRanking_CheckedChanged(object sender, EventArgs e)
    {
      if (cbKingOfSpadesSeparateRanking.Checked)
      {
        nudKingOfSpadesBonus1.Value = 0;
        nudKingOfSpadesBonus2.Value = 0;
        nudKingOfSpadesBonus3.Value = 0;
      }
      nudKingOfSpadesBonus1.Enabled = !cbKingOfSpadesSeparateRanking.Checked;
      nudKingOfSpadesBonus2.Enabled = !cbKingOfSpadesSeparateRanking.Checked;
      nudKingOfSpadesBonus3.Enabled = !cbKingOfSpadesSeparateRanking.Checked;
      mbModified = true;
    } // cbKingOfSpadesSeparateRanking_CheckedChanged()

    private void nudKingOfSpadesBonus1_ValueChanged(object sender, EventArgs e)
    {
      mbModified = true;
    } // nudKingOfSpadesBonus1_ValueChanged()

    private void nudKingOfSpadesBonus2_ValueChanged(object sender, EventArgs e)
    {
      mbModified = true;
    } // nudKingOfSpadesBonus2_ValueChanged()

    private void nudKingOfSpadesBonus3_ValueChanged(object sender, EventArgs e)
    {
      mbModified = true;
    } // nudKingOfSpadesBonus3_ValueChanged()

    private void dtpYear_ValueChanged(object sender, EventArgs e)
    {
      mbModified = true;
      // Keeps the start year one behind the season: choosing season Y sets Y-1, replacing any
      // start year chosen before.
      dtpPreviousYear.Value = GetPreviousYear();
    } // dtpYear_ValueChanged()

    private void dtpPreviousYear_ValueChanged(object sender, EventArgs e)
    {
      mbModified = true;
    } // dtpPreviousYear_ValueChanged()

    private void lvGGAScores_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Editing point
      EditScore(lvGGAScores);
    } // lvGGAScores_MouseDoubleClick()

    private void lvGGAKoHScores_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      EditScore(lvGGAKoHScores);
    } // lvGGAKoHScores_MouseDoubleClick()

    private void lvGGAKoDScores_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      EditScore(lvGGAKoDScores);
    } // lvGGAKoDScores_MouseDoubleClick()

    private void lvGGAKoCScores_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      EditScore(lvGGAKoCScores);
    } // lvGGAKoCScores_MouseDoubleClick()

    private void lvGGAKoSScores_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      EditScore(lvGGAKoSScores);
    } // lvGGAKoSScores_MouseDoubleClick()

    /// <summary>
    /// Fills the list or lists picked by the radio buttons with the standard table: 32, 27, 22, 17,
    /// then 16 down to 1.
    /// </summary>
    private void bLoadStandardScores_Click(object sender, EventArgs e)
    {
      if (rbScoresAll.Checked)
      {
        SetScore(lvGGAScores);
        SetScore(lvGGAKoHScores);
        SetScore(lvGGAKoDScores);
        SetScore(lvGGAKoCScores);
        SetScore(lvGGAKoSScores);
      }
      else if (rbScoresGGA.Checked) SetScore(lvGGAScores);
      else if (rbScoresKoH.Checked) SetScore(lvGGAKoHScores);
      else if (rbScoresKoD.Checked) SetScore(lvGGAKoDScores);
      else if (rbScoresKoC.Checked) SetScore(lvGGAKoCScores);
      else if (rbScoresKoS.Checked) SetScore(lvGGAKoSScores);

    } // bLoadStandardScores_Click()

    /// <summary>
    /// Uses the same selection as bLoadStandardScores_Click, with the half table: 16, 13, 11, 9,
    /// then 8 down to 1.
    /// </summary>
    private void bLoadHalfStandardScores_Click(object sender, EventArgs e)
    {
      if (rbScoresAll.Checked)
      {
        SetScore(lvGGAScores, false, true);
        SetScore(lvGGAKoHScores, false, true);
        SetScore(lvGGAKoDScores, false, true);
        SetScore(lvGGAKoCScores, false, true);
        SetScore(lvGGAKoSScores, false, true);
      }
      else if (rbScoresGGA.Checked) SetScore(lvGGAScores, false, true);
      else if (rbScoresKoH.Checked) SetScore(lvGGAKoHScores, false, true);
      else if (rbScoresKoD.Checked) SetScore(lvGGAKoDScores, false, true);
      else if (rbScoresKoC.Checked) SetScore(lvGGAKoCScores, false, true);
      else if (rbScoresKoS.Checked) SetScore(lvGGAKoSScores, false, true);
    }

    /// <summary>
    /// Uses the same selection and sets every row to 0.
    /// </summary>
    private void bClearStandardScores_Click(object sender, EventArgs e)
    {
      if (rbScoresAll.Checked)
      {
        SetScore(lvGGAScores, true);
        SetScore(lvGGAKoHScores, true);
        SetScore(lvGGAKoDScores, true);
        SetScore(lvGGAKoCScores, true);
        SetScore(lvGGAKoSScores, true);
      }
      else if (rbScoresGGA.Checked) SetScore(lvGGAScores, true);
      else if (rbScoresKoH.Checked) SetScore(lvGGAKoHScores, true);
      else if (rbScoresKoD.Checked) SetScore(lvGGAKoDScores, true);
      else if (rbScoresKoC.Checked) SetScore(lvGGAKoCScores, true);
      else if (rbScoresKoS.Checked) SetScore(lvGGAKoSScores, true);
    } // bClearStandardScores_Click()

    /// <summary>
    /// Writes rows 0 to 19, so the list must hold at least twenty rows, as each standard score list
    /// does. Standard rows 0 to 3 give 37 minus 5 times the rank, that is 32, 27, 22 and 17; half
    /// rows 0 to 3 are fixed at 16, 13, 11 and 9.
    /// </summary>
    private void SetScore(ListView lv, bool bClear = false, bool bHalf = false)
    {
      for (int row = 0; row < 20; row++)
      {
        if (bClear)
        {  
          lv.Items[row].SubItems[1].Text = "0";
          continue;
        }
        if (row < 4)
        {
          if (bHalf)
          {  
            switch (row)
            {
              case 0 : lv.Items[row].SubItems[1].Text = "16"; break;
              case 1 : lv.Items[row].SubItems[1].Text = "13"; break;
              case 2 : lv.Items[row].SubItems[1].Text = "11"; break;
              case 3 : lv.Items[row].SubItems[1].Text = "9"; break;
            }
          }
          else
            lv.Items[row].SubItems[1].Text = (37 - (row + 1) * 5).ToString();
        }
        else
        {

          // Later rows give the table maximum minus the row index. The standard table runs from 16
          // at row 4 to exactly 1 at row 19. The half table runs from 8 at row 4 to 1 at row 11,
          // and rows 12 to 19 would reach 0 or below, so the floor holds them at 1.
          int iMax = bHalf ? 12 : 20;
          int iPoints = iMax - row;
          if (iPoints < 1) iPoints = 1;
          lv.Items[row].SubItems[1].Text = iPoints.ToString();
        }
      }
    } // SetScore()

  }
}

/*
 * Lets the user pick which games belong to a year's playoff. The available games sit in a list on
 * the right and the chosen ones in a tree on the left. The constructor builds one root node and
 * list group for a single-branch ranking type, or four of each for GGA, and fills the list with
 * the games of the matching branch. It then calls LoadPlayoff, which moves each game saved in the
 * XML playoff file from the list into the tree through AddGame. Double-clicks move games between
 * list and tree, Ok calls SavePlayoff to sync mcPlayoff with the tree and write it, and Cancel
 * asks first when mbModified is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using Galviren.Properties;

namespace Galviren
{
    public partial class fPlayoff : Form
    {
        // Members
        private bool mbModified;
        /// <summary>
        /// Holds the playoff as read from the file; SavePlayoff updates this same object rather
        /// than building a new one, so entries keep any other fields they were loaded with.
        /// </summary>
        private Playoff mcPlayoff = new Playoff();
        private Games mcGames;
        private int miYear;
        private RankingType mrtRankingType = RankingType.GGA;
        /// <summary>
        /// mtnNode is the single root used when the ranking type is one branch; the four suit nodes
        /// are set only in the GGA (default) case, so each mode reads just its own fields.
        /// </summary>
        private TreeNode mtnNode, mtnHeartsNode, mtnDiamondsNode, mtnClubsNode, mtnSpadesNode;
        private string msPath = string.Empty;

        // Constructors
        public fPlayoff(ImageList ilImages, RankingType rtRankingType, Games cGames, string sPath, int iYear, int iWidth, int iHeight)
        {
            InitializeComponent();
            miYear = iYear;
            // The dialog takes the passed size less a margin from fMain, and falls back to a fixed
            // fMain value when the passed size is not larger than the threshold.
            if (iWidth > fMain.GetBorder(6))
            {
                Width = iWidth - fMain.GetBorder(4);
            }
            else
            {
                Width = fMain.GetBorder(2);
            }
            if (iHeight > fMain.GetBorder(3))
            {
                Height = iHeight - fMain.GetBorder(2);
            }
            else
            {
                Height = fMain.GetBorder(1);
            }

            lvPlayoffGames.SmallImageList = ilImages;
            lvPlayoffGames.LargeImageList = ilImages;
            tvPlayoff.ImageList = ilImages;
            mrtRankingType = rtRankingType;
            mcGames = cGames;
            msPath = sPath;
            // Root nodes get image indexes 1 to 4 and games get 10 to 13, and AddGame relies on
            // that gap of 9. The list groups are created in the same hearts, diamonds, clubs,
            // spades order as the tree roots, so group index and root match.
            switch (mrtRankingType)
            {
                case RankingType.KingOfHearts:
                    mtnNode = tvPlayoff.Nodes.Add(Resources.KingOfHearts);
                    mtnNode.ImageIndex = mtnNode.SelectedImageIndex = 1;
                    lvPlayoffGames.Groups.Add(new ListViewGroup(Resources.KingOfHearts, HorizontalAlignment.Left));
                    break;
                case RankingType.KingOfDiamonds:
                    mtnNode = tvPlayoff.Nodes.Add(Resources.KingOfDiamonds);
                    mtnNode.ImageIndex = mtnNode.SelectedImageIndex = 2;
                    lvPlayoffGames.Groups.Add(new ListViewGroup(Resources.KingOfDiamonds, HorizontalAlignment.Left));
                    break;
                case RankingType.KingOfClubs:
                    mtnNode = tvPlayoff.Nodes.Add(Resources.KingOfClubs);
                    mtnNode.ImageIndex = mtnNode.SelectedImageIndex = 3;
                    lvPlayoffGames.Groups.Add(new ListViewGroup(Resources.KingOfClubs, HorizontalAlignment.Left));
                    break;
                case RankingType.KingOfSpades:
                    mtnNode = tvPlayoff.Nodes.Add(Resources.KingOfSpades);
                    mtnNode.ImageIndex = mtnNode.SelectedImageIndex = 4;
                    lvPlayoffGames.Groups.Add(new ListViewGroup(Resources.KingOfSpades, HorizontalAlignment.Left));
                    break;
                default:
                    // The semifinal menu is removed in the GGA view, so only single-branch
                    // playoffs can mark games as semifinal only.
                    tvPlayoff.ContextMenuStrip = null;
                    mtnHeartsNode = tvPlayoff.Nodes.Add(Resources.KingOfHearts);
                    mtnHeartsNode.ImageIndex = mtnHeartsNode.SelectedImageIndex = 1;
                    mtnDiamondsNode = tvPlayoff.Nodes.Add(Resources.KingOfDiamonds);
                    mtnDiamondsNode.ImageIndex = mtnDiamondsNode.SelectedImageIndex = 2;
                    mtnClubsNode = tvPlayoff.Nodes.Add(Resources.KingOfClubs);
                    mtnClubsNode.ImageIndex = mtnClubsNode.SelectedImageIndex = 3;
                    mtnSpadesNode = tvPlayoff.Nodes.Add(Resources.KingOfSpades);
                    mtnSpadesNode.ImageIndex = mtnSpadesNode.SelectedImageIndex = 4;
                    lvPlayoffGames.Groups.Add(new ListViewGroup(Resources.KingOfHearts, HorizontalAlignment.Left));
                    lvPlayoffGames.Groups.Add(new ListViewGroup(Resources.KingOfDiamonds, HorizontalAlignment.Left));
                    lvPlayoffGames.Groups.Add(new ListViewGroup(Resources.KingOfClubs, HorizontalAlignment.Left));
                    lvPlayoffGames.Groups.Add(new ListViewGroup(Resources.KingOfSpades, HorizontalAlignment.Left));
                    break;
            }

            // In a single-branch view, games of other branches are skipped; in GGA every game is
            // listed.
            foreach (Game cGame in mcGames.lGames)
            {
                if ((mrtRankingType == RankingType.KingOfHearts) && (cGame.sBranch != Resources.KoH))
                    continue;
                if ((mrtRankingType == RankingType.KingOfDiamonds) && (cGame.sBranch != Resources.KoD))
                    continue;
                if ((mrtRankingType == RankingType.KingOfClubs) && (cGame.sBranch != Resources.KoC))
                    continue;
                if ((mrtRankingType == RankingType.KingOfSpades) && (cGame.sBranch != Resources.KoS))
                    continue;


                ListViewItem lviItem = lvPlayoffGames.Items.Add(cGame.sName);
                // The branch is kept in the Tag so LoadPlayoff can match saved games by name and
                // branch together.
                lviItem.Tag = cGame.sBranch;
                // Every item starts in the first group. In GGA, a game whose branch matches none
                // of the four keeps that group and gets no image index.
                lviItem.Group = lvPlayoffGames.Groups[0];
                if (mrtRankingType == RankingType.GGA)
                {
                    if (cGame.sBranch == Resources.KoH)
                    {
                        lviItem.Group = lvPlayoffGames.Groups[0];
                        lviItem.ImageIndex = 10;
                    }
                    else if (cGame.sBranch == Resources.KoD)
                    {
                        lviItem.Group = lvPlayoffGames.Groups[1];
                        lviItem.ImageIndex = 11;
                    }
                    else if (cGame.sBranch == Resources.KoC)
                    {
                        lviItem.Group = lvPlayoffGames.Groups[2];
                        lviItem.ImageIndex = 12;
                    }
                    else if (cGame.sBranch == Resources.KoS)
                    {
                        lviItem.Group = lvPlayoffGames.Groups[3];
                        lviItem.ImageIndex = 13;
                    }
                }
                else if (mrtRankingType == RankingType.KingOfHearts)
                {
                    lviItem.ImageIndex = 10;
                }
                else if (mrtRankingType == RankingType.KingOfDiamonds)
                {
                    lviItem.ImageIndex = 11;
                }
                else if (mrtRankingType == RankingType.KingOfClubs)
                {
                    lviItem.ImageIndex = 12;
                }
                else if (mrtRankingType == RankingType.KingOfSpades)
                {
                    lviItem.ImageIndex = 13;
                }
            }
            // Loading runs after the list is filled because it works by moving existing list items
            // into the tree. mbModified is reset afterwards since AddGame sets it for every loaded
            // game.
            LoadPlayoff();
            tvPlayoff.ExpandAll();
            mbModified = false;
        }

        // Methods
        private void bOk_Click(object sender, EventArgs e)
        {
            // Save errors are only shown in a message box, and the dialog still closes with OK.
            SavePlayoff();
            DialogResult = DialogResult.OK;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            if (mbModified)
            {
                // The default button is No, so pressing Enter keeps the dialog open with the
                // edits.
                if (MessageBox.Show(Resources.MsgQuitEditing, Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                    DialogResult.No)
                {
                    return;
                }
            }
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Moves a list item into the tree under the root for its group, then deletes it from the
        /// list. In GGA the item's group picks the suit node; otherwise the game goes under
        /// mtnNode. bSemifinal is honoured only in the single-branch case.
        /// </summary>
        private void AddGame(ListViewItem lviGame, bool bSemifinal = false)
        {
            mbModified = true;
            if (mrtRankingType == RankingType.GGA)
            {
                if (lviGame.Group == lvPlayoffGames.Groups[0])
                {
                    TreeNode tnPlayoffGame = mtnHeartsNode.Nodes.Add(lviGame.SubItems[0].Text);
                    tnPlayoffGame.ImageIndex = tnPlayoffGame.SelectedImageIndex = 10;
                }
                else if (lviGame.Group == lvPlayoffGames.Groups[1])
                {
                    TreeNode tnPlayoffGame = mtnDiamondsNode.Nodes.Add(lviGame.SubItems[0].Text);
                    tnPlayoffGame.ImageIndex = tnPlayoffGame.SelectedImageIndex = 11;
                }
                else if (lviGame.Group == lvPlayoffGames.Groups[2])
                {
                    TreeNode tnPlayoffGame = mtnClubsNode.Nodes.Add(lviGame.SubItems[0].Text);
                    tnPlayoffGame.ImageIndex = tnPlayoffGame.SelectedImageIndex = 12;
                }
                else if (lviGame.Group == lvPlayoffGames.Groups[3])
                {
                    TreeNode tnPlayoffGame = mtnSpadesNode.Nodes.Add(lviGame.SubItems[0].Text);
                    tnPlayoffGame.ImageIndex = tnPlayoffGame.SelectedImageIndex = 13;
                }
                else
                {
                    return;
                }
            }
            else
            {
                TreeNode tnPlayoffGame = mtnNode.Nodes.Add(lviGame.SubItems[0].Text);
                // Derives the game image from the root image: for KingOfClubs the root has 3, so
                // the game gets 12.
                tnPlayoffGame.ImageIndex = tnPlayoffGame.SelectedImageIndex = mtnNode.ImageIndex + 9;
                // Red is the only marker of a semifinal-only game; SavePlayoff reads it back by
                // comparing ForeColor with Color.Red.
                tnPlayoffGame.ForeColor = bSemifinal ? Color.Red : SystemColors.WindowText;
            }
            // Removing the item drops it from the list's Items collection, which is why
            // LoadPlayoff must break out of its inner loop after each AddGame.
            lvPlayoffGames.Items.Remove(lviGame);
            tvPlayoff.ExpandAll();
        }

        /// <summary>
        /// The reverse of AddGame: re-creates a list item from the tree node and then deletes the
        /// node.
        /// </summary>
        private void RemoveGame(TreeNode tnPlayoffGame)
        {
            mbModified = true;
            ListViewItem lviItem = lvPlayoffGames.Items.Add(tnPlayoffGame.Text);
            if (mrtRankingType == RankingType.GGA)
            {
                // Parent texts match group headers because both were built from the same KingOf
                // resource strings in the constructor.
                if (tnPlayoffGame.Parent.Text == lvPlayoffGames.Groups[0].Header)
                {
                    lviItem.Group = lvPlayoffGames.Groups[0];
                    lviItem.ImageIndex = 10;
                }
                else if (tnPlayoffGame.Parent.Text == lvPlayoffGames.Groups[1].Header)
                {
                    lviItem.Group = lvPlayoffGames.Groups[1];
                    lviItem.ImageIndex = 11;
                }
                else if (tnPlayoffGame.Parent.Text == lvPlayoffGames.Groups[2].Header)
                {
                    lviItem.Group = lvPlayoffGames.Groups[2];
                    lviItem.ImageIndex = 12;
                }
                else if (tnPlayoffGame.Parent.Text == lvPlayoffGames.Groups[3].Header)
                {
                    lviItem.Group = lvPlayoffGames.Groups[3];
                    lviItem.ImageIndex = 13;
                }
                else
                {
                    return;
                }
            }
            else
            {
                lviItem.Group = lvPlayoffGames.Groups[0];
                // Copies the node's 10 to 13 image, so the item looks the same as when it was
                // first listed.
                lviItem.ImageIndex = tnPlayoffGame.ImageIndex;
            }
            tnPlayoffGame.Remove();
        }

        private void lvPlayoffGames_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvPlayoffGames.SelectedItems.Count <= 0)
            {
                return;
            }
            AddGame(lvPlayoffGames.SelectedItems[0]);
            // The list is re-sorted after each move in either direction.
            lvPlayoffGames.Sort();
        }

        private void tvPlayoff_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (tvPlayoff.SelectedNode == null)
            {
                return;
            }
            // Root nodes carry images 1 to 4, so this stops a double-click on a root from removing
            // a whole branch node.
            if (tvPlayoff.SelectedNode.ImageIndex < 10)
            {
                return;
            }
            RemoveGame(tvPlayoff.SelectedNode);
            lvPlayoffGames.Sort();
        }

        private void LoadPlayoff()
        {
            // The file name depends on path, year and ranking type, so each single-branch view and
            // the GGA view have their own playoff file.
            string sFilename = fMain.GetPlayoffFilename(msPath, miYear, mrtRankingType);
            if (!File.Exists(sFilename))
            {
                // With no file yet, the tree starts empty and every game stays in the list.
                return;
            }
            try
            {
                XmlSerializer xsSerializer = new XmlSerializer(typeof(Playoff));
                using (TextReader trReader = new StreamReader(sFilename))
                {
                    mcPlayoff = (Playoff)xsSerializer.Deserialize(trReader);
                    trReader.Close();
                }
            }
            catch (Exception eError)
            {
                // On a read error the message is shown and mcPlayoff keeps its earlier value,
                // which the loop below then walks.
                MessageBox.Show(eError.Message);
            }
            // A saved game with no matching list item, for example one of another branch in a
            // single-branch view, is skipped and stays in mcPlayoff untouched until saving.
            foreach (GGAGame cPlayoffGame in mcPlayoff.lPlayoffGames)
            {
                foreach (ListViewItem lviItem in lvPlayoffGames.Items)
                {
                    if (cPlayoffGame.sName == lviItem.SubItems[0].Text && cPlayoffGame.sBranch == (string)lviItem.Tag)
                    {
                        // AddGame removes the item from lvPlayoffGames.Items, so the break is
                        // needed to stop the foreach before it goes on over the changed
                        // collection. Names are matched with the branch, so in the GGA view a game
                        // of the same name in another branch is not taken.
                        AddGame(lviItem, cPlayoffGame.bPlayoffSemifinalOnly);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the tree back to the playoff file in three passes. It first copies the old file
        /// to a backup, then adds or updates an mcPlayoff entry for each tree game, then drops any
        /// entry no longer in the tree, and finally serializes.
        /// </summary>
        private void SavePlayoff()
        {
            string sFilename = fMain.GetPlayoffFilename(msPath, miYear, mrtRankingType);
            if (File.Exists(sFilename))
            {
                File.Copy(sFilename, sFilename + fMain.GetBackupExtension(), true);
            }
            string sBranch = string.Empty;
            mcPlayoff.iYear = miYear;
            foreach (TreeNode tnRankingType in tvPlayoff.Nodes)
            {
                foreach (TreeNode tnPlayoffGame in tnRankingType.Nodes)
                {
                    // Any root text that is not hearts, diamonds or clubs maps to KoS;
                    // ExistGameInTree uses the same mapping, and the two must stay in step.
                    if (tnRankingType.Text == Resources.KingOfHearts)
                    {
                        sBranch = Resources.KoH;
                    }
                    else if (tnRankingType.Text == Resources.KingOfDiamonds)
                    {
                        sBranch = Resources.KoD;
                    }
                    else if (tnRankingType.Text == Resources.KingOfClubs)
                    {
                        sBranch = Resources.KoC;
                    }
                    else
                    {
                        sBranch = Resources.KoS;
                    }

                    // Reusing a matching entry avoids duplicates when a game was loaded from the
                    // file and is saved again.
                    GGAGame cPlayoffGameSerial = ExistGameInPlayoff(sBranch, tnPlayoffGame.Text);
                    if (cPlayoffGameSerial == null)
                    {
                        cPlayoffGameSerial = new GGAGame();
                        cPlayoffGameSerial.sBranch = sBranch;
                        cPlayoffGameSerial.sName = tnPlayoffGame.Text;
                        cPlayoffGameSerial.bPlayoffSemifinalOnly = (tnPlayoffGame.ForeColor == Color.Red);
                        mcPlayoff.lPlayoffGames.Add(cPlayoffGameSerial);
                    }
                    else
                    {
                        cPlayoffGameSerial.bPlayoffSemifinalOnly = (tnPlayoffGame.ForeColor == Color.Red);
                    }
                }
            }

            GGAGame cPlayoffGame = null;
            // Walks backwards so that removing an entry does not shift the ones still to be
            // visited.
            for (int i = mcPlayoff.lPlayoffGames.Count - 1; i >= 0; i--)
            {
                cPlayoffGame = mcPlayoff.lPlayoffGames[i];
                // In a single-branch view the tree holds only one branch, so saved entries of
                // other branches are removed here as well.
                if (!ExistGameInTree(cPlayoffGame.sBranch, cPlayoffGame.sName))
                {
                    mcPlayoff.lPlayoffGames.Remove(cPlayoffGame);
                }
            }

            try
            {
                XmlSerializer xsSerializer = new XmlSerializer(typeof(Playoff));
                using (TextWriter twWriter = new StreamWriter(sFilename))
                {
                    xsSerializer.Serialize(twWriter, mcPlayoff);
                    twWriter.Close();
                }
                // Gives the GGA file the same last-write time as the playoff file just written.
                DateTime dtWriteTime = System.IO.File.GetLastWriteTime(sFilename);
                File.SetLastWriteTime(fMain.GetGGAFilename(msPath, miYear), dtWriteTime);
            }
            catch (Exception eError)
            {
                MessageBox.Show(eError.Message);
            }
        }

        /// <summary>
        /// Linear search by branch and name; returns the first match or null when none.
        /// </summary>
        private GGAGame ExistGameInPlayoff(string sBranch, string sName)
        {
            foreach (GGAGame cPlayoffGameSerial in mcPlayoff.lPlayoffGames)
            {
                if (cPlayoffGameSerial.sBranch != sBranch)
                {
                    continue;
                }
                if (cPlayoffGameSerial.sName != sName)
                {
                    continue;
                }
                return cPlayoffGameSerial;
            }
            return null;
        }

        /// <summary>
        /// Scans every game node under every root, deriving the branch from the root text the same
        /// way SavePlayoff does, and returns true on the first match of both branch and name.
        /// </summary>
        private bool ExistGameInTree(string sBranch, string sName)
        {
            string sNodeBranch = string.Empty;
            foreach (TreeNode tnRankingType in tvPlayoff.Nodes)
            {
                foreach (TreeNode tnPlayoffGame in tnRankingType.Nodes)
                {
                    if (tnRankingType.Text == Resources.KingOfHearts)
                    {
                        sNodeBranch = Resources.KoH;
                    }
                    else if (tnRankingType.Text == Resources.KingOfDiamonds)
                    {
                        sNodeBranch = Resources.KoD;
                    }
                    else if (tnRankingType.Text == Resources.KingOfClubs)
                    {
                        sNodeBranch = Resources.KoC;
                    }
                    else
                    {
                        sNodeBranch = Resources.KoS;
                    }

                    if ((sBranch == sNodeBranch) && (tnPlayoffGame.Text == sName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void tsmiSemifinal_Click(object sender, EventArgs e)
        {
            TreeNode tnNode = tvPlayoff.SelectedNode;
            if (tnNode == null)
            {
                return;
            }

            // Toggles between the default text colour and red; a node with any other colour turns
            // back to the default on the first click.
            if (tnNode.ForeColor == SystemColors.WindowText)
            {
                tnNode.ForeColor = Color.Red;
            }
            else
            {
                tnNode.ForeColor = SystemColors.WindowText;
            }
        }

        private void tvPlayoff_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click does not change the TreeView's selection by itself, so the node under
            // the cursor is selected here for tsmiSemifinal_Click to act on.
            if (e.Button == MouseButtons.Right)
            {
                tvPlayoff.SelectedNode = e.Node;
            }
        }
    }
}

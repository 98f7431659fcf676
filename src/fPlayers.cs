using System;
using System.Windows.Forms;
using Galviren.Properties;

namespace Galviren
{
    /// <summary>
    /// The players list: add, edit and delete a player; renames are recorded in the
    /// ModifiedPlayers given, so that the caller can rewrite the saved files.
    /// </summary>
    public partial class fPlayers : Form
    {
        Players mcPlayers;
        ModifiedPlayers mcModifiedPlayers;
        bool mbModified;

        /// <summary>
        /// The GGA files path and the year are taken as PlayersManager passes them; the list does
        /// not use them.
        /// </summary>
        public fPlayers(ImageList ilImages, Players cPlayers, ModifiedPlayers cModifiedPlayers, string sGGAFilesPath, int iYear, int iWidth, int iHeight)
        {
            // Inizializzazione componenti
            InitializeComponent();

            if (iWidth > fMain.GetBorder(6))
            {
                Width = iWidth - fMain.GetBorder(3);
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

            // Inizializza
            lvPlayers.SmallImageList = ilImages;
            lvPlayers.LargeImageList = ilImages;
            mcPlayers = cPlayers;
            mcModifiedPlayers = cModifiedPlayers;

            // Elenco dei giocatori: each row keeps a copy, so the caller's players change only
            // through GetPlayers.
            foreach (Player cPlayer in mcPlayers.lPlayers)
            {
                SetPlayer(lvPlayers.Items.Add(new ListViewItem(new string[2])), new Player { sLastName = cPlayer.sLastName, sName = cPlayer.sName, bMan = cPlayer.bMan, bDisabled = cPlayer.bDisabled, bHidden = cPlayer.bHidden });
            }
            lvPlayers.Sort();
            mbModified = false;
        }

        /// <summary>
        /// Shows the player in the row: last name, name and the image 6/7 (man/woman), 8/9 when
        /// disabled; hidden players are greyed.
        /// </summary>
        private void SetPlayer(ListViewItem lviPlayer, Player cPlayer)
        {
            lviPlayer.Tag = cPlayer;
            lviPlayer.SubItems[0].Text = cPlayer.sLastName;
            lviPlayer.SubItems[1].Text = cPlayer.sName;
            lviPlayer.ImageIndex = cPlayer.bMan ? (cPlayer.bDisabled ? 8 : 6) : (cPlayer.bDisabled ? 9 : 7);
            lviPlayer.ForeColor = cPlayer.bHidden ? System.Drawing.SystemColors.GrayText : System.Drawing.SystemColors.WindowText;
        }

        /// <summary>
        /// Rebuilds the Players given to the constructor from the list and returns it.
        /// </summary>
        public Players GetPlayers()
        {
            mcPlayers.lPlayers.Clear();
            foreach (ListViewItem lviPlayer in lvPlayers.Items)
            {
                mcPlayers.lPlayers.Add((Player)lviPlayer.Tag);
            }
            return mcPlayers;
        }

        /// <summary>
        /// The player in the fields, or null (after telling why) when a name is empty or another
        /// row than lviSkip holds the same last name and name.
        /// </summary>
        private Player GetPlayer(ListViewItem lviSkip)
        {
            Player cPlayer = new Player { sLastName = tbLastName.Text.Trim(), sName = tbName.Text.Trim(), bMan = rbMan.Checked, bDisabled = cbDisabled.Checked, bHidden = cbHidden.Checked };
            string sMessage = null;
            if (cPlayer.sLastName.Length == 0 && cPlayer.sName.Length == 0)
            {
                sMessage = Resources.MsgEmptyNameLastName;
            }
            else if (cPlayer.sLastName.Length == 0)
            {
                sMessage = Resources.MsgEmptyLastName;
            }
            else if (cPlayer.sName.Length == 0)
            {
                sMessage = Resources.MsgEmptyName;
            }
            else
            {
                foreach (ListViewItem lviPlayer in lvPlayers.Items)
                {
                    Player cOther = (Player)lviPlayer.Tag;
                    if (lviPlayer != lviSkip && cOther.sLastName == cPlayer.sLastName && cOther.sName == cPlayer.sName)
                    {
                        sMessage = Resources.MsgPlayerAlreadyPresent;
                    }
                }
            }
            if (sMessage != null)
            {
                MessageBox.Show(sMessage, Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return cPlayer;
        }

        private void lvPlayers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvPlayers.SelectedItems.Count > 0)
            {
                Player cPlayer = (Player)lvPlayers.SelectedItems[0].Tag;
                tbLastName.Text = cPlayer.sLastName;
                tbName.Text = cPlayer.sName;
                rbMan.Checked = cPlayer.bMan;
                rbWoman.Checked = !cPlayer.bMan;
                cbDisabled.Checked = cPlayer.bDisabled;
                cbHidden.Checked = cPlayer.bHidden;
            }
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            Player cPlayer = GetPlayer(null);
            if (cPlayer != null)
            {
                mbModified = true;
                ListViewItem lviPlayer = lvPlayers.Items.Add(new ListViewItem(new string[2]));
                SetPlayer(lviPlayer, cPlayer);
                lvPlayers.Sort();
                lviPlayer.Selected = true;
            }
        }

        private void bEdit_Click(object sender, EventArgs e)
        {
            if (lvPlayers.SelectedItems.Count <= 0)
            {
                return;
            }
            ListViewItem lviPlayer = lvPlayers.SelectedItems[0];
            Player cOld = (Player)lviPlayer.Tag;
            Player cPlayer = GetPlayer(lviPlayer);
            if (cPlayer != null)
            {
                mbModified = true;
                // A rename is recorded as old and new names, in order, for ModifiedPlayers.Update.
                if (cPlayer.sLastName != cOld.sLastName || cPlayer.sName != cOld.sName)
                {
                    mcModifiedPlayers.lModifiedPlayers.Add(new ModifiedPlayer { sOldLastName = cOld.sLastName, sOldName = cOld.sName, sLastName = cPlayer.sLastName, sName = cPlayer.sName });
                }
                SetPlayer(lviPlayer, cPlayer);
                lvPlayers.Sort();
            }
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            if (lvPlayers.SelectedItems.Count > 0)
            {
                mbModified = true;
                lvPlayers.SelectedItems[0].Remove();
            }
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            if (mbModified)
            {
                if (MessageBox.Show(Resources.MsgQuitEditing, Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            DialogResult = DialogResult.Cancel;
        }
    }
}

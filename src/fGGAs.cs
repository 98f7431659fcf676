/*
 * Lists the season files found in a folder, one row per file, and lets the user pick one or,
 * unless in selection-only mode, add, edit or delete them through the fGGA dialog. The constructor
 * scans the folder and reads each file through GetNotes to fill the rows, and bAdd_Click and
 * EditGGA build or refresh one row the same way after the child dialog returns OK. Row labels are
 * built as the start year, a dash and the end year, each padded to four digits, and GetGGAYear,
 * EditGGA and bDelete_Click read the end year back from characters 5 to 8 of that label.
 * mbModified records any accepted child edit so that cancelling asks before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Galviren.Properties;

namespace Galviren
{
    public partial class fGGAs : Form
    {
        /// <summary>
        /// Image list shared by the list view and passed on to every fGGA dialog this form opens.
        /// </summary>
        ImageList milImages = null;
        Settings mcSettings;
        Games mcGames;
        /// <summary>
        /// Folder scanned for season files and passed to the fMain file-name helpers and to fGGA.
        /// </summary>
        string msPath = string.Empty;
        /// <summary>
        /// Year to preselect; GetGGAYear also returns it when nothing is selected.
        /// </summary>
        int miYear;
        /// <summary>
        /// mbModified turns true once a child dialog returns OK and makes bCancel_Click ask before
        /// closing; mbSelectionOnly hides the add, edit and delete buttons and lets a single click
        /// confirm the choice.
        /// </summary>
        bool mbModified, mbSelectionOnly;

        public fGGAs(ImageList ilImages, Settings cSettings, Games cGames, string sPath, int iYear, bool bSelectionOnly, int iWidth, int iHeight)
        {
            // Inizializzazione componenti
            InitializeComponent();
            // As CancelButton, bCancel gets DialogResult.Cancel, which closes the dialog even when
            // bCancel_Click returns to keep it open; without it Escape still clicks bCancel.
            bCancel.DialogResult = DialogResult.None;

            // A passed width above GetBorder(6) is reduced by GetBorder(3), otherwise the form
            // falls back to GetBorder(2); the height follows the same pattern with other border
            // values.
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
            lvGGAs.SmallImageList = ilImages;
            lvGGAs.LargeImageList = ilImages;
            milImages = ilImages;
            mcSettings = cSettings;
            mcGames = cGames;
            msPath = sPath;
            miYear = iYear;
            mbSelectionOnly = bSelectionOnly;
            // The view chosen here also decides how the subitems of every row are laid out below
            // and in bAdd_Click and EditGGA.
            lvGGAs.View = mcSettings.bGGAShowAsDetails ? View.Details : View.Tile;
            bAdd.Visible = !mbSelectionOnly;
            bEdit.Visible = !mbSelectionOnly;
            bDelete.Visible = !mbSelectionOnly;

            // Elenco delle GGA disponibili
            string sYear = string.Empty;
            int iEndYear = 0;
            bool bYearSet = false;
            // Each file matching the root, four wildcard characters and the extension becomes one
            // row; a folder with no match leaves the list empty and nothing selected.
            foreach (string sFilename in Directory.GetFiles(msPath, fMain.GetGGAFilenameRoot() + "????" + fMain.GetExtension()))
            {
                sYear = Path.GetFileNameWithoutExtension(sFilename);
                // The year is the text after the last dot of the name without its extension, so a
                // stem ending in .2024 gives "2024"; text that is not a number makes
                // Convert.ToInt16 throw here.
                sYear = Path.GetExtension(sYear).Replace(".", string.Empty);
                iEndYear = Convert.ToInt16(sYear);
                Tuple<string, string, int> cNotes = GetNotes(sYear);
                // The start year defaults to the year before the end year unless the file stores a
                // non-zero one: end 2024 gives "2023-2024", or "2022-2024" when 2022 is stored.
                string sStartYear = (iEndYear - 1).ToString("0000");
                if (cNotes.Item3 != 0)
                {
                    sStartYear = cNotes.Item3.ToString("0000");
                }
                var lviToBeAdded = lvGGAs.Items.Add(sStartYear + "-" + iEndYear.ToString("0000"));
                // Details shows status and notes in two columns; Tile joins them as "status -
                // notes" (status alone when notes are empty) and adds an empty third subitem, so
                // each row has three subitems in both views, which EditGGA relies on when it
                // writes indexes 1 and 2.
                if (lvGGAs.View == View.Details)
                {
                    lviToBeAdded.SubItems.Add(cNotes.Item1);
                    lviToBeAdded.SubItems.Add(cNotes.Item2);
                }
                else
                {
                    if (string.IsNullOrEmpty(cNotes.Item2))
                    {
                        lviToBeAdded.SubItems.Add(cNotes.Item1);
                    }
                    else
                    {
                        lviToBeAdded.SubItems.Add(cNotes.Item1 + " - " + cNotes.Item2);
                    }
                    lviToBeAdded.SubItems.Add(string.Empty);
                }
                // Every row gets the fixed image index 5 from the shared image list.
                lviToBeAdded.ImageIndex = 5;
                // The row whose end year matches the requested year is selected; MultiSelect is
                // off, so a later match would take the selection.
                if (iEndYear == miYear)
                {
                    lviToBeAdded.Selected = true;
                    bYearSet = true;
                }
                // StatusToPlay is shown in orange-red, StatusPlayoff in blue and anything else in
                // the default text colour; bAdd_Click and EditGGA repeat this choice and must stay
                // in step with it.
                if (cNotes.Item1 == Resources.StatusToPlay)
                {
                    lviToBeAdded.ForeColor = System.Drawing.Color.OrangeRed;
                }
                else if (cNotes.Item1 == Resources.StatusPlayoff)
                {
                    lviToBeAdded.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    lviToBeAdded.ForeColor = System.Drawing.SystemColors.WindowText;
                }
            }
            // With Sorting set to Descending the items are kept in descending label order, so the
            // last item is the one whose label sorts lowest.
            if (!bYearSet && lvGGAs.Items.Count > 0)
            {
                lvGGAs.Items[lvGGAs.Items.Count - 1].Selected = true;
            }

            // Visualizza le informazioni
            for (int iPos = 0; iPos < lvGGAs.Columns.Count; iPos++)
            {
                // A width of -2 makes the list view size each column automatically.
                lvGGAs.Columns[iPos].Width = -2;
            }
            // Filling the list does not count as a change; only accepted child edits set this
            // flag.
            mbModified = false;
        }

        /// <summary>
        /// Reads the season file for the year and returns its status, notes and start year, where 0
        /// means no start year is stored; a file that cannot be read gives empty ones.
        /// </summary>
        private Tuple<string, string, int> GetNotes(string sYear)
        {
            // Nome file
            string sFilename = fMain.GetGGAFilename(msPath, Convert.ToInt16(sYear));

            // Legge il file
            GGA cGGA = null;
            // The year conversion happens before this block, so only opening and deserializing
            // failures are shown and turned into empty values.
            try
            {
                XmlSerializer cSerializer = new XmlSerializer(typeof(GGA));
                using (TextReader cTextReader = new StreamReader(sFilename))
                {
                    cGGA = (GGA)cSerializer.Deserialize(cTextReader);
                    cTextReader.Close();
                }
            }
            catch (Exception cException)
            {
                MessageBox.Show(cException.Message);
                return new Tuple<string, string, int>(string.Empty, string.Empty, 0);
            }

            // Ritorna i valori
            return new Tuple<string, string, int>(cGGA.sStatus, cGGA.sNotes, cGGA.iStartYear);
        }

        /// <summary>
        /// Reads the season file for the year and tells whether its game list has any entry; a file
        /// that cannot be read shows the error and counts as having no games, so bDelete_Click then
        /// skips its second confirmation.
        /// </summary>
        private bool HasGames(string sYear)
        {
            // Nome file
            string sFilename = fMain.GetGGAFilename(msPath, Convert.ToInt16(sYear));

            // Legge il file
            GGA cGGA = null;
            try
            {
                XmlSerializer cSerializer = new XmlSerializer(typeof(GGA));
                using (TextReader cTextReader = new StreamReader(sFilename))
                {
                    cGGA = (GGA)cSerializer.Deserialize(cTextReader);
                    cTextReader.Close();
                }
            }
            catch (Exception cException)
            {
                MessageBox.Show(cException.Message);
                return false;
            }

            // Ritorna i valori
            return cGGA.lGGAGames.Count > 0;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it; the caller then reads the choice through
        /// GetGGAYear.
        /// </summary>
        private void bOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            if (mbModified)
            {
                // Button2 makes No the default, and answering No returns without setting
                // DialogResult, which keeps the dialog open.
                if (MessageBox.Show(Resources.MsgQuitEditing, Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Returns the end year of the selected row from characters 5 to 8 of its label, so
        /// "2023-2024" gives 2024; with no selection it returns the year the form was opened with.
        /// </summary>
        public int GetGGAYear()
        {
            if (lvGGAs.SelectedItems.Count > 0)
            {
                return Convert.ToInt16(lvGGAs.SelectedItems[0].SubItems[0].Text.Substring(5, 4));
            }
            else
            {
                return miYear;
            }
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            using fGGA f = new fGGA(milImages, mcSettings, mcGames, msPath, 0, this.Width, this.Height);

            // The child dialog is opened with year 0; on OK its year is read back and a row is
            // built the same way as in the constructor.
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                mbModified = true;
                int iYear = Convert.ToInt16(f.GetGGAYear());
                Tuple<string, string, int> cNotes = GetNotes(iYear.ToString("0000"));
                string sYear = (iYear - 1).ToString("0000");
                if (cNotes.Item3 != 0)
                {
                    sYear = cNotes.Item3.ToString("0000");
                }
                var lviToBeAdded = lvGGAs.Items.Add(sYear + "-" + iYear.ToString("0000"));
                if (lvGGAs.View == View.Details)
                {
                    lviToBeAdded.SubItems.Add(cNotes.Item1);
                    lviToBeAdded.SubItems.Add(cNotes.Item2);
                }
                else
                {
                    if (string.IsNullOrEmpty(cNotes.Item2))
                    {
                        lviToBeAdded.SubItems.Add(cNotes.Item1);
                    }
                    else
                    {
                        lviToBeAdded.SubItems.Add(cNotes.Item1 + " - " + cNotes.Item2);
                    }
                    lviToBeAdded.SubItems.Add(string.Empty);
                }
                lviToBeAdded.ImageIndex = 5;
                if (cNotes.Item1 == Resources.StatusToPlay)
                {
                    lviToBeAdded.ForeColor = System.Drawing.Color.OrangeRed;
                }
                else if (cNotes.Item1 == Resources.StatusPlayoff)
                {
                    lviToBeAdded.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    lviToBeAdded.ForeColor = System.Drawing.SystemColors.WindowText;
                }
                // Sort moves the new row to its place in descending label order.
                lvGGAs.Sort();
            } 
        }

        private void bEdit_Click(object sender, EventArgs e)
        {
            EditGGA();
        }

        private void lvGGAs_MouseClick(object sender, MouseEventArgs e)
        {
            // In selection-only mode a click on the list closes the dialog with OK, and the caller
            // reads the clicked row through GetGGAYear.
            if (mbSelectionOnly)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void lvGGAs_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!mbSelectionOnly)
            {
                EditGGA();
            }
        }

        /// <summary>
        /// Opens fGGA for the end year of the selected row and, on OK, reloads that file through
        /// GetNotes to rewrite the row in place; with no selection it does nothing.
        /// </summary>
        private void EditGGA()
        {
            if (lvGGAs.SelectedItems.Count <= 0)
            {
                return;
            }
            var lvSelectedItem = lvGGAs.SelectedItems[0];
            using fGGA f = new fGGA(milImages, mcSettings, mcGames, msPath, Convert.ToInt16(lvSelectedItem.SubItems[0].Text.Substring(5, 4)), this.Width, this.Height);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                mbModified = true;
                Tuple<string, string, int> cNotes = GetNotes(lvSelectedItem.SubItems[0].Text.Substring(5, 4));
                // Only the status and notes subitems and the colour are rewritten; the label in
                // the first column keeps its text.
                if (lvGGAs.View == View.Details)
                {
                    lvSelectedItem.SubItems[1].Text = cNotes.Item1;
                    lvSelectedItem.SubItems[2].Text = cNotes.Item2;
                }
                else
                {
                    if (string.IsNullOrEmpty(cNotes.Item2))
                    {
                        lvSelectedItem.SubItems[1].Text = cNotes.Item1;
                    }
                    else
                    {
                        lvSelectedItem.SubItems[1].Text = cNotes.Item1 + " - " + cNotes.Item2;
                    }
                    lvSelectedItem.SubItems[2].Text = string.Empty;
                }
                if (cNotes.Item1 == Resources.StatusToPlay)
                {
                    lvSelectedItem.ForeColor = System.Drawing.Color.OrangeRed;
                }
                else if (cNotes.Item1 == Resources.StatusPlayoff)
                {
                    lvSelectedItem.ForeColor = System.Drawing.Color.Blue;
                }
                else
                {
                    lvSelectedItem.ForeColor = System.Drawing.SystemColors.WindowText;
                }
            }
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            // Selezione valida
            if (lvGGAs.SelectedItems.Count <= 0)
            {
                return;
            }

            // Conferma cancellazione
            string sYear = lvGGAs.SelectedItems[0].SubItems[0].Text.Substring(5, 4);
            // Both confirmations default to No: one asks about the deletion itself and, when the
            // season file holds games, a second asks about losing them.
            if (MessageBox.Show(Resources.MsgDeleteGGA, Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            if (HasGames(sYear))
            {
                if (MessageBox.Show(Resources.MsgDeleteGGAGames, Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
            }

            // Cancella la GGA
            string sFilename = fMain.GetGGAFilename(msPath, Convert.ToInt16(sYear));
            if (System.IO.File.Exists(sFilename))
            {
                // Each existing file, first the season file and then the five playoff ranking
                // files, is copied to a backup name, overwriting any earlier backup, and only then
                // deleted; if the copy throws, the delete is not reached.
                System.IO.File.Copy(sFilename, sFilename + fMain.GetBackupExtension(), true);
                System.IO.File.Delete(sFilename);
            }
            // Cancella i play off classifica
            sFilename = fMain.GetPlayoffFilename(msPath, Convert.ToInt16(sYear), RankingType.GGA);
            if (System.IO.File.Exists(sFilename))
            {
                System.IO.File.Copy(sFilename, sFilename + fMain.GetBackupExtension(), true);
                System.IO.File.Delete(sFilename);
            }
            sFilename = fMain.GetPlayoffFilename(msPath, Convert.ToInt16(sYear), RankingType.KingOfHearts);
            if (System.IO.File.Exists(sFilename))
            {
                System.IO.File.Copy(sFilename, sFilename + fMain.GetBackupExtension(), true);
                System.IO.File.Delete(sFilename);
            }
            sFilename = fMain.GetPlayoffFilename(msPath, Convert.ToInt16(sYear), RankingType.KingOfDiamonds);
            if (System.IO.File.Exists(sFilename))
            {
                System.IO.File.Copy(sFilename, sFilename + fMain.GetBackupExtension(), true);
                System.IO.File.Delete(sFilename);
            }
            sFilename = fMain.GetPlayoffFilename(msPath, Convert.ToInt16(sYear), RankingType.KingOfClubs);
            if (System.IO.File.Exists(sFilename))
            {
                System.IO.File.Copy(sFilename, sFilename + fMain.GetBackupExtension(), true);
                System.IO.File.Delete(sFilename);
            }
            sFilename = fMain.GetPlayoffFilename(msPath, Convert.ToInt16(sYear), RankingType.KingOfSpades);
            if (System.IO.File.Exists(sFilename))
            {
                System.IO.File.Copy(sFilename, sFilename + fMain.GetBackupExtension(), true);
                System.IO.File.Delete(sFilename);
            }

            // Cancella dall'elenco
            (lvGGAs.SelectedItems[0]).Remove();
        }
    }
}

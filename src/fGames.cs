/*
 * Two Windows Forms dialogs edit a list of games, each a branch code paired with a name. fGames
 * shows the list in a ListView with one group per branch, and opens fGame to add or edit a single
 * entry. fGame converts between displayed branch names and branch codes through GetGame. Each
 * dialog keeps a modified flag, set by change events, and its Cancel button asks before discarding
 * changes when that flag is set. After fGames closes with OK the caller reads the edited list
 * through GetGames, while EditGame has already appended each rename to the shared ModifiedGames
 * object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Galviren
{
    /// <summary>
    /// Modal dialog for one game; on OK the caller reads the entered values with GetGame.
    /// </summary>
    public class fGame : Form
    {
        /// <summary>
        /// sBranch is a displayed branch name, not a code, because it is matched against the combo
        /// items; if the combo text is still empty afterwards, the first item is chosen.
        /// </summary>
        public fGame(string sBranch, string sName)
        {
            InitializeComponent();
            cbBranch.Items.Add(Properties.Resources.KingOfHearts);
            cbBranch.Items.Add(Properties.Resources.KingOfDiamonds);
            cbBranch.Items.Add(Properties.Resources.KingOfClubs);
            cbBranch.Items.Add(Properties.Resources.KingOfSpades);
            cbBranch.Text = sBranch;
            if (string.IsNullOrEmpty(cbBranch.Text))
            {
                cbBranch.Text = cbBranch.Items[0].ToString();
            }
            tbName.Text = sName;
            // Reset last because assigning cbBranch.Text and tbName.Text above fires the change
            // handlers, which would otherwise mark a fresh dialog as modified.
            mbModified = false;
        }
        /// <summary>
        /// Set by the change handlers and read by bCancel_Click to decide whether to ask before
        /// discarding.
        /// </summary>
        private bool mbModified;
        private void bOk_Click(object sender, EventArgs e)
        {
            // bOk carries no DialogResult of its own, so returning here leaves the dialog open for
            // the user to fix the name.
            if (string.IsNullOrEmpty(tbName.Text))
            {
                MessageBox.Show(Properties.Resources.MsgEmptyName, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
        private void bCancel_Click(object sender, EventArgs e)
        {
            // The designer gives bCancel a Cancel result, and WinForms applies it before this
            // handler runs, so closing is the default outcome.
            if (mbModified)
                if (MessageBox.Show(Properties.Resources.MsgQuitEditing, Properties.Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // Overrides that preset result so the dialog stays open when the user declines
                    // to discard the changes.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                else
                    this.DialogResult = DialogResult.Cancel;
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Maps the displayed branch back to its code; any text matching none of the first three
        /// names yields KoS. Example: the combo showing the KingOfClubs name with name box
        /// "Solitario" gives (KoC, "Solitario").
        /// </summary>
        public Tuple<string, string> GetGame()
        {
            if (cbBranch.Text == Properties.Resources.KingOfHearts)
                return new Tuple<string, string>(Properties.Resources.KoH, tbName.Text);
            if (cbBranch.Text == Properties.Resources.KingOfDiamonds)
                return new Tuple<string, string>(Properties.Resources.KoD, tbName.Text);
            if (cbBranch.Text == Properties.Resources.KingOfClubs)
                return new Tuple<string, string>(Properties.Resources.KoC, tbName.Text);
            return new Tuple<string, string>(Properties.Resources.KoS, tbName.Text);
        }
        private void cbBranch_SelectedIndexChanged(object sender, EventArgs e) => mbModified = true;
        private void tbName_TextChanged(object sender, EventArgs e) => mbModified = true;
        /// <summary>
        /// Runs when the name box is validated: each dot and each character invalid in a file name
        /// becomes an underscore, so "a.b/c" becomes "a_b_c". Each assignment also fires
        /// TextChanged and marks the dialog modified.
        /// </summary>
        private void tbName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            tbName.Text = tbName.Text.Replace('.', '_');
            foreach (char cPathChar in Path.GetInvalidFileNameChars())
            {
                tbName.Text = tbName.Text.Replace(cPathChar, '_');
            }
        }

        private System.ComponentModel.IContainer components;
        private TextBox tbName;
        private Label lName;
        private Button bCancel;
        private Button bOk;
        private Label lBranch;
        private ComboBox cbBranch;

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// bOk has no preset DialogResult, so OK closes the dialog only via bOk_Click; bCancel has
        /// a preset Cancel result and is the CancelButton, so Escape also goes through
        /// bCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fGame));
            tbName = new TextBox();
            lName = new Label();
            bCancel = new Button();
            bOk = new Button();
            lBranch = new Label();
            cbBranch = new ComboBox();
            this.SuspendLayout();
            tbName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbName.BorderStyle = BorderStyle.FixedSingle;
            tbName.Location = new Point(71, 48);
            tbName.Name = "tbName";
            tbName.Size = new Size(208, 22);
            tbName.TabIndex = 3;
            tbName.TextChanged += new EventHandler(tbName_TextChanged);
            tbName.Validating += new System.ComponentModel.CancelEventHandler(tbName_Validating);
            lName.AutoSize = true;
            lName.ForeColor = Color.Black;
            lName.ImeMode = ImeMode.NoControl;
            lName.Location = new Point(29, 52);
            lName.Name = "lName";
            lName.Size = new Size(37, 13);
            lName.TabIndex = 2;
            lName.Text = "Nome";
            bCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bCancel.DialogResult = DialogResult.Cancel;
            bCancel.Location = new Point(297, 41);
            bCancel.Name = "bCancel";
            bCancel.Size = new Size(75, 23);
            bCancel.TabIndex = 5;
            bCancel.Text = "Annulla";
            bCancel.UseVisualStyleBackColor = true;
            bCancel.Click += new EventHandler(bCancel_Click);
            bOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bOk.Location = new Point(297, 12);
            bOk.Name = "bOk";
            bOk.Size = new Size(75, 23);
            bOk.TabIndex = 4;
            bOk.Text = "Ok";
            bOk.UseVisualStyleBackColor = true;
            bOk.Click += new EventHandler(bOk_Click);
            lBranch.AutoSize = true;
            lBranch.ForeColor = Color.Black;
            lBranch.ImeMode = ImeMode.NoControl;
            lBranch.Location = new Point(9, 16);
            lBranch.Name = "lBranch";
            lBranch.Size = new Size(56, 13);
            lBranch.TabIndex = 0;
            lBranch.Text = "Specialità";
            cbBranch.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBranch.FormattingEnabled = true;
            cbBranch.Location = new Point(71, 12);
            cbBranch.Name = "cbBranch";
            cbBranch.Size = new Size(208, 21);
            cbBranch.TabIndex = 1;
            cbBranch.SelectedIndexChanged += new EventHandler(cbBranch_SelectedIndexChanged);
            this.AcceptButton = bOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = bCancel;
            this.ClientSize = new Size(384, 81);
            this.Controls.Add(cbBranch);
            this.Controls.Add(lBranch);
            this.Controls.Add(bCancel);
            this.Controls.Add(bOk);
            this.Controls.Add(tbName);
            this.Controls.Add(lName);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "fGame";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Gioco";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class fGames : Form
    {
        /// <summary>
        /// When the requested width or height exceeds a threshold from fMain.GetBorder, it is
        /// reduced by another GetBorder amount; otherwise a fixed GetBorder value is used.
        /// </summary>
        public fGames(ImageList ilImages, Games cGames, ModifiedGames cModifiedGames, int iWidth, int iHeight)
        {
            InitializeComponent();
            if (iWidth > fMain.GetBorder(6))
                Width = iWidth - fMain.GetBorder(3);
            else
                Width = fMain.GetBorder(2);
            if (iHeight > fMain.GetBorder(3))
                Height = iHeight - fMain.GetBorder(2);
            else
                Height = fMain.GetBorder(1);
            lvGames.SmallImageList = ilImages;
            lvGames.LargeImageList = ilImages;
            mcGames = cGames;
            mcModifiedGames = cModifiedGames;
            // Group order is fixed: SetBranch and GetBranch address the groups by index 0 to 3 in
            // exactly this order.
            lvGames.Groups.Add(new ListViewGroup(Properties.Resources.KingOfHearts, HorizontalAlignment.Left));
            lvGames.Groups.Add(new ListViewGroup(Properties.Resources.KingOfDiamonds, HorizontalAlignment.Left));
            lvGames.Groups.Add(new ListViewGroup(Properties.Resources.KingOfClubs, HorizontalAlignment.Left));
            lvGames.Groups.Add(new ListViewGroup(Properties.Resources.KingOfSpades, HorizontalAlignment.Left));
            // Each stored game becomes an item whose text is its name; SetBranch then places it in
            // its group.
            foreach (Game cGame in mcGames.lGames)
            {
                ListViewItem lviGame = lvGames.Items.Add(cGame.sName);
                SetBranch(lviGame, cGame.sBranch);
            }
            mbModified = false;
        }
        /// <summary>
        /// The Games instance passed in; GetGames refills this same object and returns it.
        /// </summary>
        private Games mcGames;
        /// <summary>
        /// Shared log that EditGame appends rename records to; this form never reads or clears it.
        /// </summary>
        private ModifiedGames mcModifiedGames;
        /// <summary>
        /// Set by add, edit and delete; read by bCancel_Click.
        /// </summary>
        private bool mbModified;
        /// <summary>
        /// Items with an unknown branch go to the last group, which GetGames saves as KoS, and keep
        /// their image index.
        /// Indexes 10 to 13 must exist in the image list given to the constructor.
        /// </summary>
        private void SetBranch(ListViewItem lviGame, string sBranch)
        {
            if (sBranch == Properties.Resources.KoH)
            {
                lviGame.Group = lvGames.Groups[0];
                lviGame.ImageIndex = 10;
            }
            else if (sBranch == Properties.Resources.KoD)
            {
                lviGame.Group = lvGames.Groups[1];
                lviGame.ImageIndex = 11;
            }
            else if (sBranch == Properties.Resources.KoC)
            {
                lviGame.Group = lvGames.Groups[2];
                lviGame.ImageIndex = 12;
            }
            else if (sBranch == Properties.Resources.KoS)
            {
                lviGame.Group = lvGames.Groups[3];
                lviGame.ImageIndex = 13;
            }
            else
                lviGame.Group = lvGames.Groups[3];
            // Re-sorts by item text after every placement, so the list stays in the ascending
            // order set in InitializeComponent.
            lvGames.Sort();
        }
        private void bOk_Click(object sender, EventArgs e) => this.DialogResult = DialogResult.OK;
        private void bCancel_Click(object sender, EventArgs e)
        {
            // Unlike in fGame, this button has no preset result, so returning on No leaves the
            // dialog open without resetting DialogResult.
            if (mbModified)
                if (MessageBox.Show(Properties.Resources.MsgQuitEditing, Properties.Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
                else
                    this.DialogResult = DialogResult.Cancel;
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Clears and refills the list inside the Games object from the constructor, so the
        /// caller's instance changes in place. Each branch code comes from the item's group header,
        /// and a header matching none of the first three names becomes KoS.
        /// </summary>
        public Games GetGames()
        {
            mcGames.lGames.Clear();
            foreach (ListViewItem lvi in lvGames.Items)
            {
                Game cGame = new Game();
                if (lvi.Group.Header == Properties.Resources.KingOfHearts)
                    cGame.sBranch = Properties.Resources.KoH;
                else if (lvi.Group.Header == Properties.Resources.KingOfDiamonds)
                    cGame.sBranch= Properties.Resources.KoD;
                else if (lvi.Group.Header == Properties.Resources.KingOfClubs)
                    cGame.sBranch = Properties.Resources.KoC;
                else
                    cGame.sBranch = Properties.Resources.KoS;
                // SubItems[0] is the item's own text, which holds the name.
                cGame.sName = lvi.SubItems[0].Text;
                mcGames.lGames.Add(cGame);
            }
            return mcGames;
        }
        /// <summary>
        /// Passing an empty branch makes fGame preselect its first branch. An entry whose code and
        /// name equal an existing item is rejected.
        /// </summary>
        private void bAdd_Click(object sender, EventArgs e)
        {
            using fGame cGame = new fGame(string.Empty, string.Empty);
            if (cGame.ShowDialog(this) == DialogResult.OK)
            {
                Tuple<string, string> tuGame = cGame.GetGame();
                if (CheckGame(tuGame.Item1, tuGame.Item2))
                {
                    MessageBox.Show(Properties.Resources.MsgGameAlreadyPresent, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Marked modified only after the duplicate check passes.
                mbModified = true;
                ListViewItem lviGame = lvGames.Items.Add(tuGame.Item2);
                SetBranch(lviGame, tuGame.Item1);
            }
        }
        private void bEdit_Click(object sender, EventArgs e) => EditGame();
        private void lvGames_MouseDoubleClick(object sender, MouseEventArgs e) => EditGame();
        /// <summary>
        /// Edits only the first selected item; MultiSelect is off, so at most one is selected.
        /// </summary>
        private void EditGame()
        {
            if (lvGames.SelectedItems.Count > 0)
            {
                ListViewItem lviGame = lvGames.SelectedItems[0];
                // The old values are kept as a code and a name for comparison with GetGame's
                // result, while fGame receives the group header, the display name it can match in
                // its combo.
                string sOldBranch = GetBranch(lviGame);
                string sOldName = lviGame.SubItems[0].Text;
                using fGame cGame = new fGame(lviGame.Group.Header, sOldName);
                if (cGame.ShowDialog(this) == DialogResult.OK)
                {
                    Tuple<string, string> tuGame = cGame.GetGame();
                    // The duplicate check runs only when something changed, since an unchanged
                    // entry would match itself.
                    if (tuGame.Item1 != sOldBranch || tuGame.Item2 != sOldName)
                    {
                        if (CheckGame(tuGame.Item1, tuGame.Item2))
                        {
                            MessageBox.Show(Properties.Resources.MsgGameAlreadyPresent, Properties.Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // Set on every OK, even when nothing changed.
                    mbModified = true;
                    lviGame.SubItems[0].Text = tuGame.Item2;
                    SetBranch(lviGame, tuGame.Item1);
                    // A record of old and new values is appended only for a real change; each edit
                    // adds its own entry, so renaming one game twice gives two records.
                    if (tuGame.Item1 != sOldBranch || tuGame.Item2 != sOldName)
                    {
                        mcModifiedGames.lModifiedGames.Add(new ModifiedGame { sOldBranch = sOldBranch, sOldName = sOldName, sBranch = tuGame.Item1, sName = tuGame.Item2 });
                    }
                }
            }
        }
        private void bDelete_Click(object sender, EventArgs e)
        {
            if (lvGames.SelectedItems.Count > 0)
            {
                mbModified = true;
                // Removal appends nothing to mcModifiedGames.
                lvGames.SelectedItems[0].Remove();
            }
        }
        /// <summary>
        /// Returns true when an item's branch code and name both equal the arguments. Comparison
        /// is exact and case-sensitive.
        /// </summary>
        private bool CheckGame(string sBranch, string sName)
        {
            foreach (ListViewItem lvi in lvGames.Items)
            {
                if (GetBranch(lvi) == sBranch && lvi.SubItems[0].Text == sName)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The branch code of the item's group, as fGame.GetGame returns it.
        /// </summary>
        private string GetBranch(ListViewItem lviGame)
        {
            // Array position matches the group order in the constructor, so the group index
            // selects the code: an item in group 2 yields KoC.
            string[] asBranches = { Properties.Resources.KoH, Properties.Resources.KoD, Properties.Resources.KoC, Properties.Resources.KoS };
            return asBranches[lvGames.Groups.IndexOf(lviGame.Group)];
        }

        private System.ComponentModel.IContainer components;
        private ListView lvGames;
        private ColumnHeader chName;
        private Button bOk;
        private Button bCancel;
        private Button bDelete;
        private Button bEdit;
        private Button bAdd;
        private ColumnHeader chBranch;

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// This form sets neither AcceptButton nor CancelButton, and its buttons carry no
        /// DialogResult, so it closes only when a click handler sets one. The Tile view shows
        /// groups, and ascending Sorting is the order that lvGames.Sort in SetBranch applies.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fGames));
            lvGames = new ListView();
            chBranch = new ColumnHeader();
            chName = new ColumnHeader();
            bOk = new Button();
            bCancel = new Button();
            bDelete = new Button();
            bEdit = new Button();
            bAdd = new Button();
            this.SuspendLayout();
            lvGames.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvGames.BackColor = Color.White;
            lvGames.Columns.AddRange(new ColumnHeader[] { chBranch, chName });
            lvGames.FullRowSelect = true;
            lvGames.GridLines = true;
            lvGames.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvGames.Location = new Point(3, 12);
            lvGames.MultiSelect = false;
            lvGames.Name = "lvGames";
            lvGames.Size = new Size(688, 337);
            lvGames.Sorting = SortOrder.Ascending;
            lvGames.TabIndex = 0;
            lvGames.UseCompatibleStateImageBehavior = false;
            lvGames.View = View.Tile;
            lvGames.MouseDoubleClick += new MouseEventHandler(lvGames_MouseDoubleClick);
            chBranch.Text = "Branch";
            chBranch.Width = 120;
            chName.Text = "Name";
            chName.Width = 360;
            bOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bOk.Location = new Point(697, 12);
            bOk.Name = "bOk";
            bOk.Size = new Size(75, 23);
            bOk.TabIndex = 1;
            bOk.Text = "Ok";
            bOk.UseVisualStyleBackColor = true;
            bOk.Click += new EventHandler(bOk_Click);
            bCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bCancel.Location = new Point(697, 41);
            bCancel.Name = "bCancel";
            bCancel.Size = new Size(75, 23);
            bCancel.TabIndex = 2;
            bCancel.Text = "Annulla";
            bCancel.UseVisualStyleBackColor = true;
            bCancel.Click += new EventHandler(bCancel_Click);
            bDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bDelete.Location = new Point(697, 326);
            bDelete.Name = "bDelete";
            bDelete.Size = new Size(75, 23);
            bDelete.TabIndex = 5;
            bDelete.Text = "Cancella";
            bDelete.UseVisualStyleBackColor = true;
            bDelete.Click += new EventHandler(bDelete_Click);
            bEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bEdit.Location = new Point(697, 297);
            bEdit.Name = "bEdit";
            bEdit.Size = new Size(75, 23);
            bEdit.TabIndex = 4;
            bEdit.Text = "Modifica";
            bEdit.UseVisualStyleBackColor = true;
            bEdit.Click += new EventHandler(bEdit_Click);
            bAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bAdd.Location = new Point(697, 268);
            bAdd.Name = "bAdd";
            bAdd.Size = new Size(75, 23);
            bAdd.TabIndex = 3;
            bAdd.Text = "Aggiungi";
            bAdd.UseVisualStyleBackColor = true;
            bAdd.Click += new EventHandler(bAdd_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 361);
            this.Controls.Add(bAdd);
            this.Controls.Add(bEdit);
            this.Controls.Add(bDelete);
            this.Controls.Add(bCancel);
            this.Controls.Add(bOk);
            this.Controls.Add(lvGames);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "fGames";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Elenco giochi";
            this.ResumeLayout(false);
        }
    }
}

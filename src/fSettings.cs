/*
 * A settings dialog that shows the values of a Settings instance in controls, lets the user edit
 * them and writes them back. The constructor loads every control from mcSettings, then hides or
 * removes parts of the form depending on the admin flag and the passed GGA label. Every edit goes
 * through a change handler that raises mbModified, which Cancel reads to ask for confirmation. OK
 * only closes the form; the caller then calls GetSettings, which copies the control values back
 * into mcSettings and returns it.
 */
using System;
using System.Windows.Forms;

namespace Galviren
{
    public class fSettings : Form
    {
        /// <summary>
        /// Set once in the constructor; SetReadOnly uses it to hide the admin-only checkboxes and
        /// the Mail tab.
        /// </summary>
        private bool mbIsAdmin;
        /// <summary>
        /// Holds the settings passed to the constructor; it fills the controls at load time and
        /// GetSettings writes the edits back into it.
        /// </summary>
        private Settings mcSettings;
        /// <summary>
        /// Raised by every change handler and cleared at the end of the constructor, so only edits
        /// the user makes afterwards count when Cancel asks for confirmation.
        /// </summary>
        private bool mbModified;
        #region generate
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.CheckBox cbQuickResults;
        private System.Windows.Forms.GroupBox gbMail;
        private System.Windows.Forms.Label lToMailAddress;
        private System.Windows.Forms.TextBox tbToMailAddress;
        private System.Windows.Forms.Label lFromMailAddress;
        private System.Windows.Forms.TextBox tbFromMailAddress;
        private System.Windows.Forms.CheckBox cbMailEnableSSL;
        private System.Windows.Forms.CheckBox cbMailUseDefaultCredential;
        private System.Windows.Forms.Label lMailSMTPPassword;
        private System.Windows.Forms.MaskedTextBox mtbMailSMTPPassword;
        private System.Windows.Forms.Label lMailSMTPAccount;
        private System.Windows.Forms.TextBox tbMailSMTPAccount;
        /// <summary>
        /// The designer gives this box the mask "999", so it holds at most three digits (0 to 999),
        /// which keeps the Int16 conversion in GetSettings in range.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mtbMailSMTPPort;
        private System.Windows.Forms.Label lMailSMTPPort;
        private System.Windows.Forms.Label lMailSMTPHost;
        private System.Windows.Forms.TextBox tbMailSMTPHost;
        private System.Windows.Forms.CheckBox cbMailHTML;
        /// <summary>
        /// The designer adds tpGeneral at index 0 and tpMail at index 1, and the constructor's
        /// RemoveAt(1) relies on that order.
        /// </summary>
        private System.Windows.Forms.TabControl tcTabber;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.TabPage tpMail;
        private System.Windows.Forms.Label lMailSignature;
        private System.Windows.Forms.TextBox tbMailSignature;
        private System.Windows.Forms.GroupBox gbResults;
        private System.Windows.Forms.CheckBox cbHighlightPlayers;
        private System.Windows.Forms.GroupBox gbStatistics;
        private System.Windows.Forms.CheckBox cbSumBranchInGameStatistics;
        private System.Windows.Forms.CheckBox cbResultsShowAsDetails;
        private System.Windows.Forms.CheckBox cbSaveStatisticsFilter;
        private System.Windows.Forms.GroupBox gbGGA;
        private System.Windows.Forms.CheckBox cbGGAShowAsDetails;
        private System.Windows.Forms.GroupBox gbWebsite;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox mtbWebsitePassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbWebsiteUser;
        private System.Windows.Forms.GroupBox gbOther;
        private System.Windows.Forms.CheckBox cbNews;
        private System.Windows.Forms.Label lNewsSeconds;
        /// <summary>
        /// The designer limits this box to 1 to 3600, with a default of 4; the label next to it
        /// reads as seconds.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudNewsUpdatingTime;
        private System.Windows.Forms.CheckBox cbCheckProgramUpdates;
        private System.Windows.Forms.CheckBox cbShowGenericMail;
        private System.Windows.Forms.CheckBox cbAlsoNotEndedGGAInStatistics;
        private System.Windows.Forms.CheckBox cbAutomaticDataUpdate;
        private System.Windows.Forms.GroupBox gbStatisticsHighlight;
        private System.Windows.Forms.Label lStatisticsHighlightName;
        private System.Windows.Forms.TextBox tbStatisticsHighlightName;
        private System.Windows.Forms.Label lStatisticsHighlightLastName;
        private System.Windows.Forms.TextBox tbStatisticsHighlightLastName;
        private System.Windows.Forms.CheckBox cbGGAShowScore;
        #endregion

        // se non viene passato nulla, è il GGA
        private string msGGA = "GGA";

        /// <summary>
        /// Width and height are the caller's size; sGGA is compared with the GGAShort resource and
        /// used as the GGA group title, and sGGAs fills the placeholder in the "not ended" checkbox
        /// text.
        /// </summary>
        public fSettings(bool bIsAdmin, Settings cSettings, int iWidth, int iHeight, string sGGA = "GGA", string sGGAs = "GGA")
        {
            InitializeComponent();
            mbIsAdmin = bIsAdmin;
            msGGA = sGGA;

            // If iWidth is above fMain.GetBorder(6), the width is reduced by GetBorder(3),
            // otherwise GetBorder(2) is used; the height follows the same pattern with its own
            // indices.
            if (iWidth > fMain.GetBorder(6))
                Width = iWidth - fMain.GetBorder(3);
            else
                Width = fMain.GetBorder(2);
            if (iHeight > fMain.GetBorder(2))
                Height = iHeight - fMain.GetBorder(1);
            else
                Height = fMain.GetBorder(0);

            mcSettings = cSettings;
            // solo per GGA
            if (msGGA != Properties.Resources.GGAShort)
            {
                cbSumBranchInGameStatistics.Visible = false;
                // This runs before SetReadOnly, so index 1 is still tpMail here: any label other
                // than GGAShort drops the Mail tab and relabels the highlight checkbox.
                tcTabber.TabPages.RemoveAt(1);
                cbHighlightPlayers.Text = Properties.Resources.HighlightCircuit;
            }

            // The resource text is a format string, so the plural label passed in sGGAs replaces
            // its placeholder.
            cbAlsoNotEndedGGAInStatistics.Text = string.Format(Properties.Resources.cbAlsoNotEndedGGAInStatisticsText, sGGAs);
            gbGGA.Text = msGGA;

            // Each assignment below can fire a TextChanged, CheckedChanged or ValueChanged handler
            // and set mbModified, which is why the constructor resets the flag at the end.
            cbResultsShowAsDetails.Checked = mcSettings.bResultsShowAsDetails;
            cbGGAShowAsDetails.Checked = mcSettings.bGGAShowAsDetails;
            cbGGAShowScore.Checked = mcSettings.bGGAShowScore;
            cbQuickResults.Checked = mcSettings.bQuickResult;
            cbHighlightPlayers.Checked = mcSettings.bHighlightPlayersSameBranch;
            cbSumBranchInGameStatistics.Checked = mcSettings.bSumBranchInGameStatistics;
            cbSaveStatisticsFilter.Checked = mcSettings.bSaveStatisticFiltersValue;
            cbAlsoNotEndedGGAInStatistics.Checked = mcSettings.bAlsoNoteEndedGGAInGameStatistics;

            tbMailSMTPHost.Text = mcSettings.sMailSMTPHost;
            mtbMailSMTPPort.Text = mcSettings.iMailSMTPPort.ToString();
            tbMailSMTPAccount.Text = mcSettings.sMailSMTPAccount;
            mtbMailSMTPPassword.Text = mcSettings.sMailSMTPPassword;
            cbMailUseDefaultCredential.Checked = mcSettings.bMailSMTPUseDefaultCredentials;
            cbMailEnableSSL.Checked = mcSettings.bMailSMTPEnableSsl;
            tbFromMailAddress.Text = mcSettings.sMailFromSMTPAddress;
            tbToMailAddress.Text = mcSettings.sMailToSMTPAddress;
            cbMailHTML.Checked = mcSettings.bMailHTML;
            tbMailSignature.Text = mcSettings.sMailSignature;
            cbShowGenericMail.Checked = mcSettings.bShowGenericMail;

            cbNews.Checked = mcSettings.bShowNews;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a stored value outside
            // the 1 to 3600 range set by the designer.
            nudNewsUpdatingTime.Value = mcSettings.iNewsUpdatingTime;
            // Setting Checked to false on a box that is already unchecked fires no CheckedChanged
            // event, so this line sets the enabled state for that case directly.
            nudNewsUpdatingTime.Enabled = cbNews.Checked;
            cbCheckProgramUpdates.Checked = mcSettings.bCheckProgramUpdates;
            cbAutomaticDataUpdate.Checked = mcSettings.bAutomaticDataUpdates;

            tbWebsiteUser.Text = mcSettings.sWebsiteUsername;
            mtbWebsitePassword.Text = mcSettings.sWebsitePassword;

            tbStatisticsHighlightLastName.Text = mcSettings.cStatisticFilters.sPlayerLastName;
            tbStatisticsHighlightName.Text = mcSettings.cStatisticFilters.sPlayerName;

            // Runs after loading so that the hidden checkboxes still carry their stored values,
            // which GetSettings writes back unchanged.
            SetReadOnly();
            mbModified = false;
        }

        private void bOk_Click(System.Object sender, System.EventArgs e)
        {

            // Setting DialogResult on a modal form closes it; the caller reads the edits
            // afterwards through GetSettings.
            DialogResult = DialogResult.OK;
        }

        private void bCancel_Click(System.Object sender, System.EventArgs e)
        {
            // Se ho modificato chiedo conferma
            if (mbModified && MessageBox.Show(Properties.Resources.MsgQuitEditing, Properties.Resources.MsgWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // Reached when nothing was modified or the user answered Yes. The default button is
            // No, so pressing Enter at the prompt keeps the dialog open.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Copies every control back into mcSettings, including controls that are hidden or on a
        /// removed tab, so their loaded values come back unchanged. It must run while the controls
        /// still exist, that is, before the form is disposed.
        /// </summary>
        public Settings GetSettings()
        {
            mcSettings.bResultsShowAsDetails = cbResultsShowAsDetails.Checked;
            mcSettings.bGGAShowAsDetails = cbGGAShowAsDetails.Checked;
            mcSettings.bGGAShowScore = cbGGAShowScore.Checked;
            mcSettings.bQuickResult = cbQuickResults.Checked;
            mcSettings.bHighlightPlayersSameBranch = cbHighlightPlayers.Checked;
            mcSettings.bSumBranchInGameStatistics = cbSumBranchInGameStatistics.Checked;
            mcSettings.bSaveStatisticFiltersValue = cbSaveStatisticsFilter.Checked;
            mcSettings.bAlsoNoteEndedGGAInGameStatistics = cbAlsoNotEndedGGAInStatistics.Checked;

            mcSettings.sMailSMTPHost = tbMailSMTPHost.Text;
            // With the default TextMaskFormat, unfilled mask positions are left out of Text, so an
            // empty box gives "" and the port is stored as 0. A value such as "25" converts to 25,
            // and the three-digit mask keeps it far below the Int16 limit.
            if (string.IsNullOrEmpty(mtbMailSMTPPort.Text))
                mcSettings.iMailSMTPPort = 0;
            else
                mcSettings.iMailSMTPPort = Convert.ToInt16(mtbMailSMTPPort.Text);
            mcSettings.sMailSMTPAccount = tbMailSMTPAccount.Text;
            mcSettings.sMailSMTPPassword = mtbMailSMTPPassword.Text;
            mcSettings.bMailSMTPUseDefaultCredentials = cbMailUseDefaultCredential.Checked;
            mcSettings.bMailSMTPEnableSsl = cbMailEnableSSL.Checked;
            mcSettings.sMailFromSMTPAddress = tbFromMailAddress.Text;
            mcSettings.sMailToSMTPAddress = tbToMailAddress.Text;
            mcSettings.bMailHTML = cbMailHTML.Checked;
            mcSettings.sMailSignature = tbMailSignature.Text;
            mcSettings.bShowGenericMail = cbShowGenericMail.Checked;

            mcSettings.bShowNews = cbNews.Checked;
            // The box's maximum of 3600 keeps this conversion from decimal to Int16 in range.
            mcSettings.iNewsUpdatingTime = Convert.ToInt16(nudNewsUpdatingTime.Value);
            mcSettings.bCheckProgramUpdates = cbCheckProgramUpdates.Checked;
            mcSettings.bAutomaticDataUpdates = cbAutomaticDataUpdate.Checked;

            mcSettings.sWebsiteUsername = tbWebsiteUser.Text;
            mcSettings.sWebsitePassword = mtbWebsitePassword.Text;

            // The highlight name fields live inside the nested cStatisticFilters object rather
            // than directly on the settings.
            mcSettings.cStatisticFilters.sPlayerLastName = tbStatisticsHighlightLastName.Text;
            mcSettings.cStatisticFilters.sPlayerName = tbStatisticsHighlightName.Text;

            return mcSettings;
        }

        private void EditScore(ListView lv)
        {
            if (lv.SelectedItems.Count <= 0)
                return;

            ListViewItem cRow = lv.SelectedItems[0];

            using fSettingsScore cTmp = new fSettingsScore(Convert.ToInt16(cRow.SubItems[0].Text), Convert.ToInt16(cRow.SubItems[1].Text));

            if (cTmp.ShowDialog(this) == DialogResult.OK)
            {
                mbModified = true;

                Tuple<int, double> tTmp = cTmp.GetScore();
                cRow.SubItems[1].Text = tTmp.Item2.ToString();

                // Se sto impostando il punteggio a 0 devo cancellare tutti i punteggi superiori
                if (tTmp.Item2 == 0)
                {
                    for (int i = lv.SelectedIndices[0]; i < lv.Items.Count; i++)
                        lv.Items[i].SubItems[1].Text = "0";
                }
            }
        }

        /// <summary>
        /// Attached to TextChanged and ValueChanged of the text, masked and numeric boxes in
        /// InitializeComponent.
        /// </summary>
        private void GenericValue_Changed(object sender, System.EventArgs e)
        {
            mbModified = true;
        }

        /// <summary>
        /// Attached to CheckedChanged of every checkbox except cbNews, which has its own handler.
        /// </summary>
        private void GenericChecked_Changed(object sender, System.EventArgs e)
        {
            mbModified = true;
        }

        /// <summary>
        /// For non-admin users this hides and disables the quick-result and highlight checkboxes
        /// and removes the Mail tab. Because the two checkboxes disappear, gbResults shrinks from
        /// its designer height of 95 to gbGGA's height of 52.
        /// </summary>
        private void SetReadOnly()
        {
            // SOlo gli admin sono abilitati a cambiare i valori di HighlightPLayersSameBranch e QuickResult
            // per default sono abilitati
            cbHighlightPlayers.Visible = mbIsAdmin;
            cbQuickResults.Visible = mbIsAdmin;

            if (!mbIsAdmin)
            {
                gbResults.Height = gbGGA.Height;
                tcTabber.TabPages.Remove(tpMail);
            }
            cbHighlightPlayers.Enabled = mbIsAdmin;
            cbQuickResults.Enabled = mbIsAdmin;
        }

        /// <summary>
        /// Besides marking the form modified, this keeps the interval box usable only while news
        /// display is checked.
        /// </summary>
        private void cbNews_CheckedChanged(object sender, System.EventArgs e)
        {
            mbModified = true;

            nudNewsUpdatingTime.Enabled = cbNews.Checked;
        }

        #region Generate

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose and only when one
            // was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSettings));
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.cbQuickResults = new System.Windows.Forms.CheckBox();
            this.gbMail = new System.Windows.Forms.GroupBox();
            this.cbMailEnableSSL = new System.Windows.Forms.CheckBox();
            this.cbMailUseDefaultCredential = new System.Windows.Forms.CheckBox();
            this.lMailSMTPPassword = new System.Windows.Forms.Label();
            this.mtbMailSMTPPassword = new System.Windows.Forms.MaskedTextBox();
            this.lMailSMTPAccount = new System.Windows.Forms.Label();
            this.tbMailSMTPAccount = new System.Windows.Forms.TextBox();
            this.mtbMailSMTPPort = new System.Windows.Forms.MaskedTextBox();
            this.lMailSMTPPort = new System.Windows.Forms.Label();
            this.lMailSMTPHost = new System.Windows.Forms.Label();
            this.tbMailSMTPHost = new System.Windows.Forms.TextBox();
            this.cbMailHTML = new System.Windows.Forms.CheckBox();
            this.lToMailAddress = new System.Windows.Forms.Label();
            this.tbToMailAddress = new System.Windows.Forms.TextBox();
            this.lFromMailAddress = new System.Windows.Forms.Label();
            this.tbFromMailAddress = new System.Windows.Forms.TextBox();
            this.tcTabber = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.gbOther = new System.Windows.Forms.GroupBox();
            this.lNewsSeconds = new System.Windows.Forms.Label();
            this.nudNewsUpdatingTime = new System.Windows.Forms.NumericUpDown();
            this.cbNews = new System.Windows.Forms.CheckBox();
            this.gbWebsite = new System.Windows.Forms.GroupBox();
            this.cbAutomaticDataUpdate = new System.Windows.Forms.CheckBox();
            this.cbCheckProgramUpdates = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mtbWebsitePassword = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbWebsiteUser = new System.Windows.Forms.TextBox();
            this.gbGGA = new System.Windows.Forms.GroupBox();
            this.cbGGAShowScore = new System.Windows.Forms.CheckBox();
            this.cbGGAShowAsDetails = new System.Windows.Forms.CheckBox();
            this.gbStatistics = new System.Windows.Forms.GroupBox();
            this.gbStatisticsHighlight = new System.Windows.Forms.GroupBox();
            this.lStatisticsHighlightName = new System.Windows.Forms.Label();
            this.tbStatisticsHighlightName = new System.Windows.Forms.TextBox();
            this.lStatisticsHighlightLastName = new System.Windows.Forms.Label();
            this.tbStatisticsHighlightLastName = new System.Windows.Forms.TextBox();
            this.cbAlsoNotEndedGGAInStatistics = new System.Windows.Forms.CheckBox();
            this.cbSaveStatisticsFilter = new System.Windows.Forms.CheckBox();
            this.cbSumBranchInGameStatistics = new System.Windows.Forms.CheckBox();
            this.gbResults = new System.Windows.Forms.GroupBox();
            this.cbResultsShowAsDetails = new System.Windows.Forms.CheckBox();
            this.cbHighlightPlayers = new System.Windows.Forms.CheckBox();
            this.tpMail = new System.Windows.Forms.TabPage();
            this.cbShowGenericMail = new System.Windows.Forms.CheckBox();
            this.lMailSignature = new System.Windows.Forms.Label();
            this.tbMailSignature = new System.Windows.Forms.TextBox();
            this.gbMail.SuspendLayout();
            this.tcTabber.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.gbOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNewsUpdatingTime)).BeginInit();
            this.gbWebsite.SuspendLayout();
            this.gbGGA.SuspendLayout();
            this.gbStatistics.SuspendLayout();
            this.gbStatisticsHighlight.SuspendLayout();
            this.gbResults.SuspendLayout();
            this.tpMail.SuspendLayout();
            this.SuspendLayout();
            // 
            // bOk
            // 
            this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bOk.Location = new System.Drawing.Point(697, 12);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.TabIndex = 1;
            this.bOk.Text = "Ok";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.Location = new System.Drawing.Point(697, 41);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "Annulla";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // cbQuickResults
            // 
            this.cbQuickResults.AutoSize = true;
            this.cbQuickResults.Location = new System.Drawing.Point(19, 44);
            this.cbQuickResults.Name = "cbQuickResults";
            this.cbQuickResults.Size = new System.Drawing.Size(256, 17);
            this.cbQuickResults.TabIndex = 25;
            this.cbQuickResults.Text = "Assegna risultati con un solo click del mouse";
            this.cbQuickResults.UseVisualStyleBackColor = true;
            this.cbQuickResults.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // gbMail
            // 
            this.gbMail.Controls.Add(this.cbMailEnableSSL);
            this.gbMail.Controls.Add(this.cbMailUseDefaultCredential);
            this.gbMail.Controls.Add(this.lMailSMTPPassword);
            this.gbMail.Controls.Add(this.mtbMailSMTPPassword);
            this.gbMail.Controls.Add(this.lMailSMTPAccount);
            this.gbMail.Controls.Add(this.tbMailSMTPAccount);
            this.gbMail.Controls.Add(this.mtbMailSMTPPort);
            this.gbMail.Controls.Add(this.lMailSMTPPort);
            this.gbMail.Controls.Add(this.lMailSMTPHost);
            this.gbMail.Controls.Add(this.tbMailSMTPHost);
            this.gbMail.Location = new System.Drawing.Point(6, 6);
            this.gbMail.Name = "gbMail";
            this.gbMail.Size = new System.Drawing.Size(423, 142);
            this.gbMail.TabIndex = 0;
            this.gbMail.TabStop = false;
            this.gbMail.Text = "Parametri mail";
            // 
            // cbMailEnableSSL
            // 
            this.cbMailEnableSSL.AutoSize = true;
            this.cbMailEnableSSL.Location = new System.Drawing.Point(215, 109);
            this.cbMailEnableSSL.Name = "cbMailEnableSSL";
            this.cbMailEnableSSL.Size = new System.Drawing.Size(79, 17);
            this.cbMailEnableSSL.TabIndex = 10;
            this.cbMailEnableSSL.Text = "Abilita SSL";
            this.cbMailEnableSSL.UseVisualStyleBackColor = true;
            this.cbMailEnableSSL.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // cbMailUseDefaultCredential
            // 
            this.cbMailUseDefaultCredential.AutoSize = true;
            this.cbMailUseDefaultCredential.Location = new System.Drawing.Point(6, 109);
            this.cbMailUseDefaultCredential.Name = "cbMailUseDefaultCredential";
            this.cbMailUseDefaultCredential.Size = new System.Drawing.Size(156, 17);
            this.cbMailUseDefaultCredential.TabIndex = 9;
            this.cbMailUseDefaultCredential.Text = "Usa credenziali di default";
            this.cbMailUseDefaultCredential.UseVisualStyleBackColor = true;
            this.cbMailUseDefaultCredential.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // lMailSMTPPassword
            // 
            this.lMailSMTPPassword.AutoSize = true;
            this.lMailSMTPPassword.Location = new System.Drawing.Point(212, 62);
            this.lMailSMTPPassword.Name = "lMailSMTPPassword";
            this.lMailSMTPPassword.Size = new System.Drawing.Size(56, 13);
            this.lMailSMTPPassword.TabIndex = 7;
            this.lMailSMTPPassword.Text = "Password";
            // 
            // mtbMailSMTPPassword
            // 
            this.mtbMailSMTPPassword.Location = new System.Drawing.Point(212, 78);
            this.mtbMailSMTPPassword.Name = "mtbMailSMTPPassword";
            this.mtbMailSMTPPassword.Size = new System.Drawing.Size(200, 22);
            this.mtbMailSMTPPassword.TabIndex = 8;
            this.mtbMailSMTPPassword.UseSystemPasswordChar = true;
            this.mtbMailSMTPPassword.TextChanged += new System.EventHandler(this.GenericValue_Changed);
            // 
            // lMailSMTPAccount
            // 
            this.lMailSMTPAccount.AutoSize = true;
            this.lMailSMTPAccount.Location = new System.Drawing.Point(6, 62);
            this.lMailSMTPAccount.Name = "lMailSMTPAccount";
            this.lMailSMTPAccount.Size = new System.Drawing.Size(42, 13);
            this.lMailSMTPAccount.TabIndex = 5;
            this.lMailSMTPAccount.Text = "Utente";
            // 
            // tbMailSMTPAccount
            // 
            this.tbMailSMTPAccount.Location = new System.Drawing.Point(6, 78);
            this.tbMailSMTPAccount.Name = "tbMailSMTPAccount";
            this.tbMailSMTPAccount.Size = new System.Drawing.Size(200, 22);
            this.tbMailSMTPAccount.TabIndex = 6;
            this.tbMailSMTPAccount.TextChanged += new System.EventHandler(this.GenericValue_Changed);
            // 
            // mtbMailSMTPPort
            // 
            this.mtbMailSMTPPort.Location = new System.Drawing.Point(212, 34);
            this.mtbMailSMTPPort.Mask = "999";
            this.mtbMailSMTPPort.Name = "mtbMailSMTPPort";
            this.mtbMailSMTPPort.Size = new System.Drawing.Size(100, 22);
            this.mtbMailSMTPPort.TabIndex = 4;
            this.mtbMailSMTPPort.TextChanged += new System.EventHandler(this.GenericValue_Changed);
            // 
            // lMailSMTPPort
            // 
            this.lMailSMTPPort.AutoSize = true;
            this.lMailSMTPPort.Location = new System.Drawing.Point(212, 18);
            this.lMailSMTPPort.Name = "lMailSMTPPort";
            this.lMailSMTPPort.Size = new System.Drawing.Size(34, 13);
            this.lMailSMTPPort.TabIndex = 3;
            this.lMailSMTPPort.Text = "Porta";
            // 
            // lMailSMTPHost
            // 
            this.lMailSMTPHost.AutoSize = true;
            this.lMailSMTPHost.Location = new System.Drawing.Point(6, 18);
            this.lMailSMTPHost.Name = "lMailSMTPHost";
            this.lMailSMTPHost.Size = new System.Drawing.Size(31, 13);
            this.lMailSMTPHost.TabIndex = 1;
            this.lMailSMTPHost.Text = "Host";
            // 
            // tbMailSMTPHost
            // 
            this.tbMailSMTPHost.Location = new System.Drawing.Point(6, 34);
            this.tbMailSMTPHost.Name = "tbMailSMTPHost";
            this.tbMailSMTPHost.Size = new System.Drawing.Size(200, 22);
            this.tbMailSMTPHost.TabIndex = 2;
            this.tbMailSMTPHost.TextChanged += new System.EventHandler(this.GenericValue_Changed);
            // 
            // cbMailHTML
            // 
            this.cbMailHTML.AutoSize = true;
            this.cbMailHTML.Location = new System.Drawing.Point(12, 210);
            this.cbMailHTML.Name = "cbMailHTML";
            this.cbMailHTML.Size = new System.Drawing.Size(191, 17);
            this.cbMailHTML.TabIndex = 15;
            this.cbMailHTML.Text = "Usa HTML per il corpo della mail";
            this.cbMailHTML.UseVisualStyleBackColor = true;
            this.cbMailHTML.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // lToMailAddress
            // 
            this.lToMailAddress.AutoSize = true;
            this.lToMailAddress.Location = new System.Drawing.Point(218, 155);
            this.lToMailAddress.Name = "lToMailAddress";
            this.lToMailAddress.Size = new System.Drawing.Size(117, 13);
            this.lToMailAddress.TabIndex = 13;
            this.lToMailAddress.Text = "Invia mail all\'indirizzo";
            // 
            // tbToMailAddress
            // 
            this.tbToMailAddress.Location = new System.Drawing.Point(218, 171);
            this.tbToMailAddress.Name = "tbToMailAddress";
            this.tbToMailAddress.Size = new System.Drawing.Size(200, 22);
            this.tbToMailAddress.TabIndex = 14;
            this.tbToMailAddress.TextChanged += new System.EventHandler(this.GenericValue_Changed);
            // 
            // lFromMailAddress
            // 
            this.lFromMailAddress.AutoSize = true;
            this.lFromMailAddress.Location = new System.Drawing.Point(12, 155);
            this.lFromMailAddress.Name = "lFromMailAddress";
            this.lFromMailAddress.Size = new System.Drawing.Size(124, 13);
            this.lFromMailAddress.TabIndex = 11;
            this.lFromMailAddress.Text = "Invia mail dall\'indirizzo";
            // 
            // tbFromMailAddress
            // 
            this.tbFromMailAddress.Location = new System.Drawing.Point(12, 171);
            this.tbFromMailAddress.Name = "tbFromMailAddress";
            this.tbFromMailAddress.Size = new System.Drawing.Size(200, 22);
            this.tbFromMailAddress.TabIndex = 12;
            this.tbFromMailAddress.TextChanged += new System.EventHandler(this.GenericValue_Changed);
            // 
            // tcTabber
            // 
            this.tcTabber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcTabber.Controls.Add(this.tpGeneral);
            this.tcTabber.Controls.Add(this.tpMail);
            this.tcTabber.Location = new System.Drawing.Point(6, 6);
            this.tcTabber.Name = "tcTabber";
            this.tcTabber.SelectedIndex = 0;
            this.tcTabber.Size = new System.Drawing.Size(678, 489);
            this.tcTabber.TabIndex = 0;
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.gbOther);
            this.tpGeneral.Controls.Add(this.gbWebsite);
            this.tpGeneral.Controls.Add(this.gbGGA);
            this.tpGeneral.Controls.Add(this.gbStatistics);
            this.tpGeneral.Controls.Add(this.gbResults);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(670, 463);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "Generali";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // gbOther
            // 
            this.gbOther.Controls.Add(this.lNewsSeconds);
            this.gbOther.Controls.Add(this.nudNewsUpdatingTime);
            this.gbOther.Controls.Add(this.cbNews);
            this.gbOther.Location = new System.Drawing.Point(6, 304);
            this.gbOther.Name = "gbOther";
            this.gbOther.Size = new System.Drawing.Size(327, 52);
            this.gbOther.TabIndex = 16;
            this.gbOther.TabStop = false;
            this.gbOther.Text = "Altro";
            // 
            // lNewsSeconds
            // 
            this.lNewsSeconds.AutoSize = true;
            this.lNewsSeconds.Location = new System.Drawing.Point(271, 22);
            this.lNewsSeconds.Name = "lNewsSeconds";
            this.lNewsSeconds.Size = new System.Drawing.Size(47, 13);
            this.lNewsSeconds.TabIndex = 19;
            this.lNewsSeconds.Text = "secondi";
            // 
            // nudNewsUpdatingTime
            // 
            this.nudNewsUpdatingTime.Location = new System.Drawing.Point(210, 20);
            this.nudNewsUpdatingTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudNewsUpdatingTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNewsUpdatingTime.Name = "nudNewsUpdatingTime";
            this.nudNewsUpdatingTime.Size = new System.Drawing.Size(60, 22);
            this.nudNewsUpdatingTime.TabIndex = 18;
            this.nudNewsUpdatingTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudNewsUpdatingTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudNewsUpdatingTime.ValueChanged += new System.EventHandler(this.GenericValue_Changed);
            // 
            // cbNews
            // 
            this.cbNews.AutoSize = true;
            this.cbNews.Location = new System.Drawing.Point(19, 21);
            this.cbNews.Name = "cbNews";
            this.cbNews.Size = new System.Drawing.Size(192, 17);
            this.cbNews.TabIndex = 17;
            this.cbNews.Text = "Visualizza notizie nel menu ogni";
            this.cbNews.UseVisualStyleBackColor = true;
            this.cbNews.CheckedChanged += new System.EventHandler(this.cbNews_CheckedChanged);
            // 
            // gbWebsite
            // 
            this.gbWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbWebsite.Controls.Add(this.cbAutomaticDataUpdate);
            this.gbWebsite.Controls.Add(this.cbCheckProgramUpdates);
            this.gbWebsite.Controls.Add(this.label1);
            this.gbWebsite.Controls.Add(this.mtbWebsitePassword);
            this.gbWebsite.Controls.Add(this.label2);
            this.gbWebsite.Controls.Add(this.tbWebsiteUser);
            this.gbWebsite.Location = new System.Drawing.Point(6, 6);
            this.gbWebsite.Name = "gbWebsite";
            this.gbWebsite.Size = new System.Drawing.Size(658, 116);
            this.gbWebsite.TabIndex = 0;
            this.gbWebsite.TabStop = false;
            this.gbWebsite.Text = "Credenziali di accesso al sito del Circolo Ventaglio";
            // 
            // cbAutomaticDataUpdate
            // 
            this.cbAutomaticDataUpdate.AutoSize = true;
            this.cbAutomaticDataUpdate.Location = new System.Drawing.Point(19, 91);
            this.cbAutomaticDataUpdate.Name = "cbAutomaticDataUpdate";
            this.cbAutomaticDataUpdate.Size = new System.Drawing.Size(210, 17);
            this.cbAutomaticDataUpdate.TabIndex = 6;
            this.cbAutomaticDataUpdate.Text = "Aggiornamento automatico dei dati";
            this.cbAutomaticDataUpdate.UseVisualStyleBackColor = true;
            this.cbAutomaticDataUpdate.Visible = false;
            this.cbAutomaticDataUpdate.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // cbCheckProgramUpdates
            // 
            this.cbCheckProgramUpdates.AutoSize = true;
            this.cbCheckProgramUpdates.Location = new System.Drawing.Point(19, 68);
            this.cbCheckProgramUpdates.Name = "cbCheckProgramUpdates";
            this.cbCheckProgramUpdates.Size = new System.Drawing.Size(352, 17);
            this.cbCheckProgramUpdates.TabIndex = 5;
            this.cbCheckProgramUpdates.Text = "Controlla la presenza di aggiornamenti all’avvio del programma";
            this.cbCheckProgramUpdates.UseVisualStyleBackColor = true;
            this.cbCheckProgramUpdates.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(225, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Password";
            // 
            // mtbWebsitePassword
            // 
            this.mtbWebsitePassword.Location = new System.Drawing.Point(225, 35);
            this.mtbWebsitePassword.Name = "mtbWebsitePassword";
            this.mtbWebsitePassword.Size = new System.Drawing.Size(200, 22);
            this.mtbWebsitePassword.TabIndex = 4;
            this.mtbWebsitePassword.UseSystemPasswordChar = true;
            this.mtbWebsitePassword.TextChanged += new System.EventHandler(this.GenericValue_Changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Utente";
            // 
            // tbWebsiteUser
            // 
            this.tbWebsiteUser.Location = new System.Drawing.Point(19, 35);
            this.tbWebsiteUser.Name = "tbWebsiteUser";
            this.tbWebsiteUser.Size = new System.Drawing.Size(200, 22);
            this.tbWebsiteUser.TabIndex = 2;
            this.tbWebsiteUser.TextChanged += new System.EventHandler(this.GenericValue_Changed);
            // 
            // gbGGA
            // 
            this.gbGGA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGGA.Controls.Add(this.cbGGAShowScore);
            this.gbGGA.Controls.Add(this.cbGGAShowAsDetails);
            this.gbGGA.Location = new System.Drawing.Point(337, 304);
            this.gbGGA.Name = "gbGGA";
            this.gbGGA.Size = new System.Drawing.Size(327, 52);
            this.gbGGA.TabIndex = 20;
            this.gbGGA.TabStop = false;
            this.gbGGA.Text = "GGA";
            // 
            // cbGGAShowScore
            // 
            this.cbGGAShowScore.AutoSize = true;
            this.cbGGAShowScore.Location = new System.Drawing.Point(185, 21);
            this.cbGGAShowScore.Name = "cbGGAShowScore";
            this.cbGGAShowScore.Size = new System.Drawing.Size(134, 17);
            this.cbGGAShowScore.TabIndex = 22;
            this.cbGGAShowScore.Text = "Visualizza punteggio";
            this.cbGGAShowScore.UseVisualStyleBackColor = true;
            this.cbGGAShowScore.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // cbGGAShowAsDetails
            // 
            this.cbGGAShowAsDetails.AutoSize = true;
            this.cbGGAShowAsDetails.Location = new System.Drawing.Point(19, 21);
            this.cbGGAShowAsDetails.Name = "cbGGAShowAsDetails";
            this.cbGGAShowAsDetails.Size = new System.Drawing.Size(157, 17);
            this.cbGGAShowAsDetails.TabIndex = 21;
            this.cbGGAShowAsDetails.Text = "Visualizzazione ad elenco";
            this.cbGGAShowAsDetails.UseVisualStyleBackColor = true;
            this.cbGGAShowAsDetails.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // gbStatistics
            // 
            this.gbStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbStatistics.Controls.Add(this.gbStatisticsHighlight);
            this.gbStatistics.Controls.Add(this.cbAlsoNotEndedGGAInStatistics);
            this.gbStatistics.Controls.Add(this.cbSaveStatisticsFilter);
            this.gbStatistics.Controls.Add(this.cbSumBranchInGameStatistics);
            this.gbStatistics.Location = new System.Drawing.Point(6, 132);
            this.gbStatistics.Name = "gbStatistics";
            this.gbStatistics.Size = new System.Drawing.Size(658, 166);
            this.gbStatistics.TabIndex = 7;
            this.gbStatistics.TabStop = false;
            this.gbStatistics.Text = "Statistiche";
            // 
            // gbStatisticsHighlight
            // 
            this.gbStatisticsHighlight.Controls.Add(this.lStatisticsHighlightName);
            this.gbStatisticsHighlight.Controls.Add(this.tbStatisticsHighlightName);
            this.gbStatisticsHighlight.Controls.Add(this.lStatisticsHighlightLastName);
            this.gbStatisticsHighlight.Controls.Add(this.tbStatisticsHighlightLastName);
            this.gbStatisticsHighlight.Location = new System.Drawing.Point(19, 90);
            this.gbStatisticsHighlight.Name = "gbStatisticsHighlight";
            this.gbStatisticsHighlight.Size = new System.Drawing.Size(434, 70);
            this.gbStatisticsHighlight.TabIndex = 11;
            this.gbStatisticsHighlight.TabStop = false;
            this.gbStatisticsHighlight.Text = "All\'apertura delle statistiche posizionati sul giocatore";
            // 
            // lStatisticsHighlightName
            // 
            this.lStatisticsHighlightName.AutoSize = true;
            this.lStatisticsHighlightName.Location = new System.Drawing.Point(221, 21);
            this.lStatisticsHighlightName.Name = "lStatisticsHighlightName";
            this.lStatisticsHighlightName.Size = new System.Drawing.Size(37, 13);
            this.lStatisticsHighlightName.TabIndex = 14;
            this.lStatisticsHighlightName.Text = "Nome";
            // 
            // tbStatisticsHighlightName
            // 
            this.tbStatisticsHighlightName.Location = new System.Drawing.Point(221, 37);
            this.tbStatisticsHighlightName.Name = "tbStatisticsHighlightName";
            this.tbStatisticsHighlightName.Size = new System.Drawing.Size(200, 22);
            this.tbStatisticsHighlightName.TabIndex = 15;
            this.tbStatisticsHighlightName.TextChanged += new System.EventHandler(this.GenericValue_Changed);
            // 
            // lStatisticsHighlightLastName
            // 
            this.lStatisticsHighlightLastName.AutoSize = true;
            this.lStatisticsHighlightLastName.Location = new System.Drawing.Point(15, 21);
            this.lStatisticsHighlightLastName.Name = "lStatisticsHighlightLastName";
            this.lStatisticsHighlightLastName.Size = new System.Drawing.Size(57, 13);
            this.lStatisticsHighlightLastName.TabIndex = 12;
            this.lStatisticsHighlightLastName.Text = "Cognome";
            // 
            // tbStatisticsHighlightLastName
            // 
            this.tbStatisticsHighlightLastName.Location = new System.Drawing.Point(15, 37);
            this.tbStatisticsHighlightLastName.Name = "tbStatisticsHighlightLastName";
            this.tbStatisticsHighlightLastName.Size = new System.Drawing.Size(200, 22);
            this.tbStatisticsHighlightLastName.TabIndex = 13;
            this.tbStatisticsHighlightLastName.TextChanged += new System.EventHandler(this.GenericValue_Changed);
            // 
            // cbAlsoNotEndedGGAInStatistics
            // 
            this.cbAlsoNotEndedGGAInStatistics.AutoSize = true;
            this.cbAlsoNotEndedGGAInStatistics.Location = new System.Drawing.Point(19, 67);
            this.cbAlsoNotEndedGGAInStatistics.Name = "cbAlsoNotEndedGGAInStatistics";
            this.cbAlsoNotEndedGGAInStatistics.Size = new System.Drawing.Size(220, 17);
            this.cbAlsoNotEndedGGAInStatistics.TabIndex = 10;
            this.cbAlsoNotEndedGGAInStatistics.Text = "Considera anche i GGA non terminati ";
            this.cbAlsoNotEndedGGAInStatistics.UseVisualStyleBackColor = true;
            this.cbAlsoNotEndedGGAInStatistics.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // cbSaveStatisticsFilter
            // 
            this.cbSaveStatisticsFilter.AutoSize = true;
            this.cbSaveStatisticsFilter.Location = new System.Drawing.Point(19, 44);
            this.cbSaveStatisticsFilter.Name = "cbSaveStatisticsFilter";
            this.cbSaveStatisticsFilter.Size = new System.Drawing.Size(177, 17);
            this.cbSaveStatisticsFilter.TabIndex = 9;
            this.cbSaveStatisticsFilter.Text = "Memorizza impostazione filtri";
            this.cbSaveStatisticsFilter.UseVisualStyleBackColor = true;
            this.cbSaveStatisticsFilter.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // cbSumBranchInGameStatistics
            // 
            this.cbSumBranchInGameStatistics.AutoSize = true;
            this.cbSumBranchInGameStatistics.Location = new System.Drawing.Point(19, 21);
            this.cbSumBranchInGameStatistics.Name = "cbSumBranchInGameStatistics";
            this.cbSumBranchInGameStatistics.Size = new System.Drawing.Size(314, 17);
            this.cbSumBranchInGameStatistics.TabIndex = 8;
            this.cbSumBranchInGameStatistics.Text = "Somma tornei dello stesso gioco ma di specialità diverse";
            this.cbSumBranchInGameStatistics.UseVisualStyleBackColor = true;
            this.cbSumBranchInGameStatistics.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // gbResults
            // 
            this.gbResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbResults.Controls.Add(this.cbResultsShowAsDetails);
            this.gbResults.Controls.Add(this.cbHighlightPlayers);
            this.gbResults.Controls.Add(this.cbQuickResults);
            this.gbResults.Location = new System.Drawing.Point(6, 361);
            this.gbResults.Name = "gbResults";
            this.gbResults.Size = new System.Drawing.Size(658, 95);
            this.gbResults.TabIndex = 23;
            this.gbResults.TabStop = false;
            this.gbResults.Text = "Risultati";
            // 
            // cbResultsShowAsDetails
            // 
            this.cbResultsShowAsDetails.AutoSize = true;
            this.cbResultsShowAsDetails.Location = new System.Drawing.Point(19, 21);
            this.cbResultsShowAsDetails.Name = "cbResultsShowAsDetails";
            this.cbResultsShowAsDetails.Size = new System.Drawing.Size(157, 17);
            this.cbResultsShowAsDetails.TabIndex = 24;
            this.cbResultsShowAsDetails.Text = "Visualizzazione ad elenco";
            this.cbResultsShowAsDetails.UseVisualStyleBackColor = true;
            this.cbResultsShowAsDetails.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // cbHighlightPlayers
            // 
            this.cbHighlightPlayers.AutoSize = true;
            this.cbHighlightPlayers.Location = new System.Drawing.Point(19, 67);
            this.cbHighlightPlayers.Name = "cbHighlightPlayers";
            this.cbHighlightPlayers.Size = new System.Drawing.Size(532, 17);
            this.cbHighlightPlayers.TabIndex = 26;
            this.cbHighlightPlayers.Text = "Evidenzia i giocatori che nel corso della stagione hanno partecipato a giochi dell" +
    "a stessa specialità";
            this.cbHighlightPlayers.UseVisualStyleBackColor = true;
            this.cbHighlightPlayers.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // tpMail
            // 
            this.tpMail.Controls.Add(this.cbShowGenericMail);
            this.tpMail.Controls.Add(this.lMailSignature);
            this.tpMail.Controls.Add(this.tbMailSignature);
            this.tpMail.Controls.Add(this.cbMailHTML);
            this.tpMail.Controls.Add(this.gbMail);
            this.tpMail.Controls.Add(this.lToMailAddress);
            this.tpMail.Controls.Add(this.lFromMailAddress);
            this.tpMail.Controls.Add(this.tbToMailAddress);
            this.tpMail.Controls.Add(this.tbFromMailAddress);
            this.tpMail.Location = new System.Drawing.Point(4, 22);
            this.tpMail.Name = "tpMail";
            this.tpMail.Size = new System.Drawing.Size(670, 463);
            this.tpMail.TabIndex = 2;
            this.tpMail.Text = "Mail";
            this.tpMail.UseVisualStyleBackColor = true;
            // 
            // cbShowGenericMail
            // 
            this.cbShowGenericMail.AutoSize = true;
            this.cbShowGenericMail.Location = new System.Drawing.Point(221, 210);
            this.cbShowGenericMail.Name = "cbShowGenericMail";
            this.cbShowGenericMail.Size = new System.Drawing.Size(147, 17);
            this.cbShowGenericMail.TabIndex = 16;
            this.cbShowGenericMail.Text = "Visualizza mail generica";
            this.cbShowGenericMail.UseVisualStyleBackColor = true;
            this.cbShowGenericMail.CheckedChanged += new System.EventHandler(this.GenericChecked_Changed);
            // 
            // lMailSignature
            // 
            this.lMailSignature.AutoSize = true;
            this.lMailSignature.Location = new System.Drawing.Point(12, 237);
            this.lMailSignature.Name = "lMailSignature";
            this.lMailSignature.Size = new System.Drawing.Size(35, 13);
            this.lMailSignature.TabIndex = 17;
            this.lMailSignature.Text = "Firma";
            // 
            // tbMailSignature
            // 
            this.tbMailSignature.Location = new System.Drawing.Point(12, 253);
            this.tbMailSignature.Multiline = true;
            this.tbMailSignature.Name = "tbMailSignature";
            this.tbMailSignature.Size = new System.Drawing.Size(406, 66);
            this.tbMailSignature.TabIndex = 18;
            this.tbMailSignature.TextChanged += new System.EventHandler(this.GenericValue_Changed);
            // 
            // fSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 501);
            this.Controls.Add(this.tcTabber);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOk);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Impostazioni generali";
            this.gbMail.ResumeLayout(false);
            this.gbMail.PerformLayout();
            this.tcTabber.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.gbOther.ResumeLayout(false);
            this.gbOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNewsUpdatingTime)).EndInit();
            this.gbWebsite.ResumeLayout(false);
            this.gbWebsite.PerformLayout();
            this.gbGGA.ResumeLayout(false);
            this.gbGGA.PerformLayout();
            this.gbStatistics.ResumeLayout(false);
            this.gbStatistics.PerformLayout();
            this.gbStatisticsHighlight.ResumeLayout(false);
            this.gbStatisticsHighlight.PerformLayout();
            this.gbResults.ResumeLayout(false);
            this.gbResults.PerformLayout();
            this.tpMail.ResumeLayout(false);
            this.tpMail.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}

namespace Galviren
{
    partial class fStatistics
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fStatistics));
            this.lvStatistics = new System.Windows.Forms.ListView();
            this.cbFilter = new System.Windows.Forms.ComboBox();
            this.lPresences = new System.Windows.Forms.Label();
            this.nudPresences = new System.Windows.Forms.NumericUpDown();
            this.bSearch = new System.Windows.Forms.Button();
            this.bExpand = new System.Windows.Forms.Button();
            this.cbAbsoluteRanking = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudPresences)).BeginInit();
            this.SuspendLayout();
            // 
            // lvStatistics
            // 
            this.lvStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvStatistics.BackColor = System.Drawing.Color.White;
            this.lvStatistics.FullRowSelect = true;
            this.lvStatistics.GridLines = true;
            this.lvStatistics.Location = new System.Drawing.Point(3, 33);
            this.lvStatistics.MultiSelect = false;
            this.lvStatistics.Name = "lvStatistics";
            this.lvStatistics.ShowGroups = false;
            this.lvStatistics.Size = new System.Drawing.Size(938, 405);
            this.lvStatistics.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvStatistics.TabIndex = 6;
            this.lvStatistics.UseCompatibleStateImageBehavior = false;
            this.lvStatistics.View = System.Windows.Forms.View.Details;
            this.lvStatistics.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvStatistics_ColumnClick);
            this.lvStatistics.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvStatistics_MouseMove);
            // 
            // cbFilter
            // 
            this.cbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilter.FormattingEnabled = true;
            this.cbFilter.Location = new System.Drawing.Point(3, 6);
            this.cbFilter.Name = "cbFilter";
            this.cbFilter.Size = new System.Drawing.Size(200, 21);
            this.cbFilter.TabIndex = 0;
            this.cbFilter.Visible = false;
            this.cbFilter.SelectedIndexChanged += new System.EventHandler(this.cbFilter_SelectedIndexChanged);
            // 
            // lPresences
            // 
            this.lPresences.AutoSize = true;
            this.lPresences.Location = new System.Drawing.Point(208, 10);
            this.lPresences.Name = "lPresences";
            this.lPresences.Size = new System.Drawing.Size(92, 13);
            this.lPresences.TabIndex = 1;
            this.lPresences.Text = "Presenze minime";
            this.lPresences.Visible = false;
            // 
            // nudPresences
            // 
            this.nudPresences.Location = new System.Drawing.Point(306, 6);
            this.nudPresences.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudPresences.Name = "nudPresences";
            this.nudPresences.Size = new System.Drawing.Size(68, 22);
            this.nudPresences.TabIndex = 2;
            this.nudPresences.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPresences.Visible = false;
            this.nudPresences.ValueChanged += new System.EventHandler(this.nudPresences_ValueChanged);
            // 
            // bSearch
            // 
            this.bSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bSearch.Location = new System.Drawing.Point(866, 6);
            this.bSearch.Name = "bSearch";
            this.bSearch.Size = new System.Drawing.Size(75, 23);
            this.bSearch.TabIndex = 5;
            this.bSearch.Text = "Cerca";
            this.bSearch.UseVisualStyleBackColor = true;
            this.bSearch.Visible = false;
            this.bSearch.Click += new System.EventHandler(this.bSearch_Click);
            // 
            // bExpand
            // 
            this.bExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bExpand.Location = new System.Drawing.Point(785, 6);
            this.bExpand.Name = "bExpand";
            this.bExpand.Size = new System.Drawing.Size(75, 23);
            this.bExpand.TabIndex = 4;
            this.bExpand.Text = "Apri ...";
            this.bExpand.UseVisualStyleBackColor = true;
            this.bExpand.Visible = false;
            this.bExpand.Click += new System.EventHandler(this.bExpand_Click);
            // 
            // cbAbsoluteRanking
            // 
            this.cbAbsoluteRanking.AutoSize = true;
            this.cbAbsoluteRanking.Location = new System.Drawing.Point(386, 10);
            this.cbAbsoluteRanking.Name = "cbAbsoluteRanking";
            this.cbAbsoluteRanking.Size = new System.Drawing.Size(119, 17);
            this.cbAbsoluteRanking.TabIndex = 3;
            this.cbAbsoluteRanking.Text = "Classifica assoluta";
            this.cbAbsoluteRanking.UseVisualStyleBackColor = true;
            this.cbAbsoluteRanking.Visible = false;
            this.cbAbsoluteRanking.CheckedChanged += new System.EventHandler(this.cbAbsoluteRanking_CheckedChanged);
            // 
            // fStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 441);
            this.Controls.Add(this.cbAbsoluteRanking);
            this.Controls.Add(this.bExpand);
            this.Controls.Add(this.bSearch);
            this.Controls.Add(this.nudPresences);
            this.Controls.Add(this.lPresences);
            this.Controls.Add(this.cbFilter);
            this.Controls.Add(this.lvStatistics);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fStatistics";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Statistiche";
            this.Activated += new System.EventHandler(this.fStatistics_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fStatistics_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudPresences)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvStatistics;
        private System.Windows.Forms.ComboBox cbFilter;
        private System.Windows.Forms.Label lPresences;
        private System.Windows.Forms.NumericUpDown nudPresences;
        private System.Windows.Forms.Button bSearch;
        private System.Windows.Forms.Button bExpand;
        private System.Windows.Forms.CheckBox cbAbsoluteRanking;
    }
}

namespace Galviren
{
    partial class fGGARanking
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fGGARanking));
            this.lvGGARanking = new System.Windows.Forms.ListView();
            this.chGGARanking = new System.Windows.Forms.ColumnHeader();
            this.chGGALastName = new System.Windows.Forms.ColumnHeader();
            this.chGGAName = new System.Windows.Forms.ColumnHeader();
            this.lGGARanking = new System.Windows.Forms.Label();
            this.lvStatusPlayoff = new System.Windows.Forms.ListView();
            this.chPlayoffRanking = new System.Windows.Forms.ColumnHeader();
            this.chPlayoffLastName = new System.Windows.Forms.ColumnHeader();
            this.chPlayoffName = new System.Windows.Forms.ColumnHeader();
            this.lPlayoffRanking = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvGGARanking
            // 
            this.lvGGARanking.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvGGARanking.BackColor = System.Drawing.Color.White;
            this.lvGGARanking.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chGGARanking,
            this.chGGALastName,
            this.chGGAName});
            this.lvGGARanking.FullRowSelect = true;
            this.lvGGARanking.GridLines = true;
            this.lvGGARanking.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvGGARanking.HideSelection = false;
            this.lvGGARanking.Location = new System.Drawing.Point(3, 99);
            this.lvGGARanking.MultiSelect = false;
            this.lvGGARanking.Name = "lvGGARanking";
            this.lvGGARanking.ShowGroups = false;
            this.lvGGARanking.Size = new System.Drawing.Size(938, 338);
            this.lvGGARanking.TabIndex = 3;
            this.lvGGARanking.UseCompatibleStateImageBehavior = false;
            this.lvGGARanking.View = System.Windows.Forms.View.Details;
            this.lvGGARanking.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lv_ColumnWidthChanging);
            // 
            // chGGARanking
            // 
            this.chGGARanking.Text = "Posizione";
            this.chGGARanking.Width = 80;
            // 
            // chGGALastName
            // 
            this.chGGALastName.Text = "Cognome";
            this.chGGALastName.Width = 240;
            // 
            // chGGAName
            // 
            this.chGGAName.Text = "Nome";
            this.chGGAName.Width = 240;
            // 
            // lGGARanking
            // 
            this.lGGARanking.AutoSize = true;
            this.lGGARanking.Location = new System.Drawing.Point(3, 83);
            this.lGGARanking.Name = "lGGARanking";
            this.lGGARanking.Size = new System.Drawing.Size(86, 13);
            this.lGGARanking.TabIndex = 2;
            this.lGGARanking.Text = "Regular season";
            // 
            // lvStatusPlayoff
            // 
            this.lvStatusPlayoff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvStatusPlayoff.BackColor = System.Drawing.Color.White;
            this.lvStatusPlayoff.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPlayoffRanking,
            this.chPlayoffLastName,
            this.chPlayoffName});
            this.lvStatusPlayoff.FullRowSelect = true;
            this.lvStatusPlayoff.GridLines = true;
            this.lvStatusPlayoff.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvStatusPlayoff.Location = new System.Drawing.Point(3, 19);
            this.lvStatusPlayoff.MultiSelect = false;
            this.lvStatusPlayoff.Name = "lvStatusPlayoff";
            this.lvStatusPlayoff.ShowGroups = false;
            this.lvStatusPlayoff.Size = new System.Drawing.Size(938, 60);
            this.lvStatusPlayoff.TabIndex = 1;
            this.lvStatusPlayoff.UseCompatibleStateImageBehavior = false;
            this.lvStatusPlayoff.View = System.Windows.Forms.View.Details;
            this.lvStatusPlayoff.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lv_ColumnWidthChanging);
            // 
            // chPlayoffRanking
            // 
            this.chPlayoffRanking.Text = "Posizione";
            this.chPlayoffRanking.Width = 80;
            // 
            // chPlayoffLastName
            // 
            this.chPlayoffLastName.Text = "Cognome";
            this.chPlayoffLastName.Width = 240;
            // 
            // chPlayoffName
            // 
            this.chPlayoffName.Text = "Nome";
            this.chPlayoffName.Width = 240;
            // 
            // lPlayoffRanking
            // 
            this.lPlayoffRanking.AutoSize = true;
            this.lPlayoffRanking.Location = new System.Drawing.Point(3, 3);
            this.lPlayoffRanking.Name = "lPlayoffRanking";
            this.lPlayoffRanking.Size = new System.Drawing.Size(42, 13);
            this.lPlayoffRanking.TabIndex = 0;
            this.lPlayoffRanking.Text = "Playoff";
            // 
            // fGGARanking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 441);
            this.Controls.Add(this.lPlayoffRanking);
            this.Controls.Add(this.lvStatusPlayoff);
            this.Controls.Add(this.lGGARanking);
            this.Controls.Add(this.lvGGARanking);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fGGARanking";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Classifica";
            this.Activated += new System.EventHandler(this.fGGARanking_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lvGGARanking;
        private System.Windows.Forms.ColumnHeader chGGAName;
        private System.Windows.Forms.ColumnHeader chGGALastName;
        private System.Windows.Forms.ColumnHeader chGGARanking;
        private System.Windows.Forms.Label lGGARanking;
        private System.Windows.Forms.ListView lvStatusPlayoff;
        private System.Windows.Forms.ColumnHeader chPlayoffRanking;
        private System.Windows.Forms.ColumnHeader chPlayoffLastName;
        private System.Windows.Forms.ColumnHeader chPlayoffName;
        private System.Windows.Forms.Label lPlayoffRanking;
    }
}

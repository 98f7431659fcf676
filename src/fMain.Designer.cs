namespace Galviren
{
    partial class fMain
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
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tvGGA = new System.Windows.Forms.TreeView();
            this.tsmiMail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailGeneric = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMailGGA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailKingOfHearts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailKingOfDiamonds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailKingOfClubs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailKingOfSpades = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailPlayoffSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMailPlayoffGGA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailPlayoffKingOfHearts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailPlayoffKingOfDiamonds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailPlayoffKingOfClubs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMailPlayoffKingOfSpades = new System.Windows.Forms.ToolStripMenuItem();
            this.msMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile});
            this.msMain.Items.Add(this.tsmiMail);
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(784, 24);
            this.msMain.TabIndex = 0;
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Text = "&File";
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Text = "&Esci";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmiMail
            // 
            this.tsmiMail.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMailGeneric,
            this.tsmiMailSeparator,
            this.tsmiMailGGA,
            this.tsmiMailKingOfHearts,
            this.tsmiMailKingOfDiamonds,
            this.tsmiMailKingOfClubs,
            this.tsmiMailKingOfSpades,
            this.tsmiMailAll,
            this.tsmiMailPlayoffSeparator,
            this.tsmiMailPlayoffGGA,
            this.tsmiMailPlayoffKingOfHearts,
            this.tsmiMailPlayoffKingOfDiamonds,
            this.tsmiMailPlayoffKingOfClubs,
            this.tsmiMailPlayoffKingOfSpades});
            this.tsmiMail.Name = "tsmiMail";
            this.tsmiMail.Text = "&Mail";
            this.tsmiMail.DropDownOpening += new System.EventHandler(this.tsmiMail_DropDownOpening);
            // 
            // tsmiMailGeneric
            // 
            this.tsmiMailGeneric.Name = "tsmiMailGeneric";
            this.tsmiMailGeneric.Text = "Mail generica";
            this.tsmiMailGeneric.Click += new System.EventHandler(this.tsmiMailGeneric_Click);
            // 
            // tsmiMailGGA
            // 
            this.tsmiMailGGA.Name = "tsmiMailGGA";
            this.tsmiMailGGA.Tag = Galviren.RankingType.GGA;
            this.tsmiMailGGA.Text = "Classifica GGA";
            this.tsmiMailGGA.Click += new System.EventHandler(this.tsmiMailRanking_Click);
            // 
            // tsmiMailKingOfHearts
            // 
            this.tsmiMailKingOfHearts.Name = "tsmiMailKingOfHearts";
            this.tsmiMailKingOfHearts.Tag = Galviren.RankingType.KingOfHearts;
            this.tsmiMailKingOfHearts.Text = "Classifica Re di Cuori";
            this.tsmiMailKingOfHearts.Click += new System.EventHandler(this.tsmiMailRanking_Click);
            // 
            // tsmiMailKingOfDiamonds
            // 
            this.tsmiMailKingOfDiamonds.Name = "tsmiMailKingOfDiamonds";
            this.tsmiMailKingOfDiamonds.Tag = Galviren.RankingType.KingOfDiamonds;
            this.tsmiMailKingOfDiamonds.Text = "Classifica Re di Denari";
            this.tsmiMailKingOfDiamonds.Click += new System.EventHandler(this.tsmiMailRanking_Click);
            // 
            // tsmiMailKingOfClubs
            // 
            this.tsmiMailKingOfClubs.Name = "tsmiMailKingOfClubs";
            this.tsmiMailKingOfClubs.Tag = Galviren.RankingType.KingOfClubs;
            this.tsmiMailKingOfClubs.Text = "Classifica Re di Fiori";
            this.tsmiMailKingOfClubs.Click += new System.EventHandler(this.tsmiMailRanking_Click);
            // 
            // tsmiMailKingOfSpades
            // 
            this.tsmiMailKingOfSpades.Name = "tsmiMailKingOfSpades";
            this.tsmiMailKingOfSpades.Tag = Galviren.RankingType.KingOfSpades;
            this.tsmiMailKingOfSpades.Text = "Classifica Re di Picche";
            this.tsmiMailKingOfSpades.Click += new System.EventHandler(this.tsmiMailRanking_Click);
            // 
            // tsmiMailAll
            // 
            this.tsmiMailAll.Name = "tsmiMailAll";
            this.tsmiMailAll.Tag = Galviren.RankingType.All;
            this.tsmiMailAll.Text = "Tutte le classifiche";
            this.tsmiMailAll.Click += new System.EventHandler(this.tsmiMailRanking_Click);
            // 
            // tsmiMailPlayoffGGA
            // 
            this.tsmiMailPlayoffGGA.Name = "tsmiMailPlayoffGGA";
            this.tsmiMailPlayoffGGA.Tag = Galviren.RankingType.GGA;
            this.tsmiMailPlayoffGGA.Text = "Classifica playoff GGA";
            this.tsmiMailPlayoffGGA.Click += new System.EventHandler(this.tsmiMailPlayoff_Click);
            // 
            // tsmiMailPlayoffKingOfHearts
            // 
            this.tsmiMailPlayoffKingOfHearts.Name = "tsmiMailPlayoffKingOfHearts";
            this.tsmiMailPlayoffKingOfHearts.Tag = Galviren.RankingType.KingOfHearts;
            this.tsmiMailPlayoffKingOfHearts.Text = "Classifica playoff Re di Cuori";
            this.tsmiMailPlayoffKingOfHearts.Click += new System.EventHandler(this.tsmiMailPlayoff_Click);
            // 
            // tsmiMailPlayoffKingOfDiamonds
            // 
            this.tsmiMailPlayoffKingOfDiamonds.Name = "tsmiMailPlayoffKingOfDiamonds";
            this.tsmiMailPlayoffKingOfDiamonds.Tag = Galviren.RankingType.KingOfDiamonds;
            this.tsmiMailPlayoffKingOfDiamonds.Text = "Classifica playoff Re di Denari";
            this.tsmiMailPlayoffKingOfDiamonds.Click += new System.EventHandler(this.tsmiMailPlayoff_Click);
            // 
            // tsmiMailPlayoffKingOfClubs
            // 
            this.tsmiMailPlayoffKingOfClubs.Name = "tsmiMailPlayoffKingOfClubs";
            this.tsmiMailPlayoffKingOfClubs.Tag = Galviren.RankingType.KingOfClubs;
            this.tsmiMailPlayoffKingOfClubs.Text = "Classifica playoff Re di Fiori";
            this.tsmiMailPlayoffKingOfClubs.Click += new System.EventHandler(this.tsmiMailPlayoff_Click);
            // 
            // tsmiMailPlayoffKingOfSpades
            // 
            this.tsmiMailPlayoffKingOfSpades.Name = "tsmiMailPlayoffKingOfSpades";
            this.tsmiMailPlayoffKingOfSpades.Tag = Galviren.RankingType.KingOfSpades;
            this.tsmiMailPlayoffKingOfSpades.Text = "Classifica playoff Re di Picche";
            this.tsmiMailPlayoffKingOfSpades.Click += new System.EventHandler(this.tsmiMailPlayoff_Click);
            // 
            // tvGGA
            // 
            this.tvGGA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGGA.HideSelection = false;
            this.tvGGA.Location = new System.Drawing.Point(0, 24);
            this.tvGGA.Name = "tvGGA";
            this.tvGGA.Size = new System.Drawing.Size(784, 537);
            this.tvGGA.TabIndex = 1;
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.tvGGA);
            this.Controls.Add(this.msMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.msMain;
            this.Name = "fMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Galviren";
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.TreeView tvGGA;
        private System.Windows.Forms.ToolStripMenuItem tsmiMail;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailGeneric;
        private System.Windows.Forms.ToolStripSeparator tsmiMailSeparator;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailGGA;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailKingOfHearts;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailKingOfDiamonds;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailKingOfClubs;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailKingOfSpades;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailAll;
        private System.Windows.Forms.ToolStripSeparator tsmiMailPlayoffSeparator;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailPlayoffGGA;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailPlayoffKingOfHearts;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailPlayoffKingOfDiamonds;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailPlayoffKingOfClubs;
        private System.Windows.Forms.ToolStripMenuItem tsmiMailPlayoffKingOfSpades;
    }
}

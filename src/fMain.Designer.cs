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
            this.tsmiPlayers = new System.Windows.Forms.ToolStripMenuItem();
            this.tvGGA = new System.Windows.Forms.TreeView();
            this.tsmiRankings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRankingGGA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRankingKingOfHearts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRankingKingOfDiamonds = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRankingKingOfClubs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRankingKingOfSpades = new System.Windows.Forms.ToolStripMenuItem();
            this.msMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile});
            this.msMain.Items.Add(this.tsmiPlayers);
            this.msMain.Items.Add(this.tsmiRankings);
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
            // tsmiPlayers
            // 
            this.tsmiPlayers.Name = "tsmiPlayers";
            this.tsmiPlayers.Text = "&Giocatori";
            this.tsmiPlayers.Click += new System.EventHandler(this.tsmiPlayers_Click);
            // 
            // tsmiRankings
            // 
            this.tsmiRankings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRankingGGA,
            this.tsmiRankingKingOfHearts,
            this.tsmiRankingKingOfDiamonds,
            this.tsmiRankingKingOfClubs,
            this.tsmiRankingKingOfSpades});
            this.tsmiRankings.Name = "tsmiRankings";
            this.tsmiRankings.Text = "&Classifiche";
            this.tsmiRankingGGA.Name = "tsmiRankingGGA";
            this.tsmiRankingGGA.Tag = Galviren.RankingType.GGA;
            this.tsmiRankingGGA.Text = "GGA";
            this.tsmiRankingGGA.Click += new System.EventHandler(this.tsmiRanking_Click);
            this.tsmiRankingKingOfHearts.Name = "tsmiRankingKingOfHearts";
            this.tsmiRankingKingOfHearts.Tag = Galviren.RankingType.KingOfHearts;
            this.tsmiRankingKingOfHearts.Text = "Re di Cuori";
            this.tsmiRankingKingOfHearts.Click += new System.EventHandler(this.tsmiRanking_Click);
            this.tsmiRankingKingOfDiamonds.Name = "tsmiRankingKingOfDiamonds";
            this.tsmiRankingKingOfDiamonds.Tag = Galviren.RankingType.KingOfDiamonds;
            this.tsmiRankingKingOfDiamonds.Text = "Re di Denari";
            this.tsmiRankingKingOfDiamonds.Click += new System.EventHandler(this.tsmiRanking_Click);
            this.tsmiRankingKingOfClubs.Name = "tsmiRankingKingOfClubs";
            this.tsmiRankingKingOfClubs.Tag = Galviren.RankingType.KingOfClubs;
            this.tsmiRankingKingOfClubs.Text = "Re di Fiori";
            this.tsmiRankingKingOfClubs.Click += new System.EventHandler(this.tsmiRanking_Click);
            this.tsmiRankingKingOfSpades.Name = "tsmiRankingKingOfSpades";
            this.tsmiRankingKingOfSpades.Tag = Galviren.RankingType.KingOfSpades;
            this.tsmiRankingKingOfSpades.Text = "Re di Picche";
            this.tsmiRankingKingOfSpades.Click += new System.EventHandler(this.tsmiRanking_Click);
            // 
            // tvGGA
            // 
            this.tvGGA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGGA.HideSelection = false;
            this.tvGGA.Location = new System.Drawing.Point(0, 24);
            this.tvGGA.Name = "tvGGA";
            this.tvGGA.Size = new System.Drawing.Size(784, 537);
            this.tvGGA.TabIndex = 1;
            this.tvGGA.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGGA_NodeMouseDoubleClick);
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
        private System.Windows.Forms.ToolStripMenuItem tsmiPlayers;
        private System.Windows.Forms.TreeView tvGGA;
        private System.Windows.Forms.ToolStripMenuItem tsmiRankings;
        private System.Windows.Forms.ToolStripMenuItem tsmiRankingGGA;
        private System.Windows.Forms.ToolStripMenuItem tsmiRankingKingOfHearts;
        private System.Windows.Forms.ToolStripMenuItem tsmiRankingKingOfDiamonds;
        private System.Windows.Forms.ToolStripMenuItem tsmiRankingKingOfClubs;
        private System.Windows.Forms.ToolStripMenuItem tsmiRankingKingOfSpades;
    }
}

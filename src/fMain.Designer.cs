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
            this.tsmiGGAs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGames = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.msMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile});
            this.msMain.Items.Add(this.tsmiGGAs);
            this.msMain.Items.Add(this.tsmiGames);
            this.msMain.Items.Add(this.tsmiSettings);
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
            // tsmiGGAs
            // 
            this.tsmiGGAs.Name = "tsmiGGAs";
            this.tsmiGGAs.Text = "&Stagioni";
            this.tsmiGGAs.Click += new System.EventHandler(this.tsmiGGAs_Click);
            // 
            // tsmiGames
            // 
            this.tsmiGames.Name = "tsmiGames";
            this.tsmiGames.Text = "&Giochi";
            this.tsmiGames.Click += new System.EventHandler(this.tsmiGames_Click);
            // 
            // tsmiSettings
            // 
            this.tsmiSettings.Name = "tsmiSettings";
            this.tsmiSettings.Text = "&Impostazioni";
            this.tsmiSettings.Click += new System.EventHandler(this.tsmiSettings_Click);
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
        private System.Windows.Forms.ToolStripMenuItem tsmiGGAs;
        private System.Windows.Forms.ToolStripMenuItem tsmiGames;
        private System.Windows.Forms.ToolStripMenuItem tsmiSettings;
    }
}

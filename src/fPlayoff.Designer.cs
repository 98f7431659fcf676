namespace Galviren
{
    partial class fPlayoff
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvPlayoffGames;
        private System.Windows.Forms.ColumnHeader chGame;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.TreeView tvPlayoff;
        private System.Windows.Forms.ContextMenuStrip cmstvPlayoff;
        private System.Windows.Forms.ToolStripMenuItem tsmiSemifinal;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fPlayoff));
            this.lvPlayoffGames = new System.Windows.Forms.ListView();
            this.chGame = new System.Windows.Forms.ColumnHeader();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.tvPlayoff = new System.Windows.Forms.TreeView();
            this.cmstvPlayoff = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSemifinal = new System.Windows.Forms.ToolStripMenuItem();
            this.cmstvPlayoff.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvPlayoffGames
            // 
            this.lvPlayoffGames.AllowDrop = true;
            this.lvPlayoffGames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPlayoffGames.BackColor = System.Drawing.Color.White;
            this.lvPlayoffGames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chGame});
            this.lvPlayoffGames.FullRowSelect = true;
            this.lvPlayoffGames.GridLines = true;
            this.lvPlayoffGames.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPlayoffGames.Location = new System.Drawing.Point(276, 12);
            this.lvPlayoffGames.MultiSelect = false;
            this.lvPlayoffGames.Name = "lvPlayoffGames";
            this.lvPlayoffGames.Size = new System.Drawing.Size(415, 337);
            this.lvPlayoffGames.TabIndex = 1;
            this.lvPlayoffGames.UseCompatibleStateImageBehavior = false;
            this.lvPlayoffGames.View = System.Windows.Forms.View.Tile;
            this.lvPlayoffGames.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvPlayoffGames_MouseDoubleClick);
            // 
            // chGame
            // 
            this.chGame.Text = "Game";
            this.chGame.Width = 240;
            // 
            // bOk
            // 
            this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bOk.Location = new System.Drawing.Point(697, 12);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.TabIndex = 100;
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
            this.bCancel.TabIndex = 101;
            this.bCancel.Text = "Annulla";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // tvPlayoff
            // 
            this.tvPlayoff.AllowDrop = true;
            this.tvPlayoff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvPlayoff.ContextMenuStrip = this.cmstvPlayoff;
            this.tvPlayoff.FullRowSelect = true;
            this.tvPlayoff.Location = new System.Drawing.Point(6, 12);
            this.tvPlayoff.Name = "tvPlayoff";
            this.tvPlayoff.Size = new System.Drawing.Size(264, 337);
            this.tvPlayoff.TabIndex = 0;
            this.tvPlayoff.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvPlayoff_NodeMouseClick);
            this.tvPlayoff.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvPlayoff_MouseDoubleClick);
            // 
            // cmstvPlayoff
            // 
            this.cmstvPlayoff.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmstvPlayoff.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSemifinal});
            this.cmstvPlayoff.Name = "cmstvGGA";
            this.cmstvPlayoff.Size = new System.Drawing.Size(138, 34);
            // 
            // tsmiSemifinal
            // 
            this.tsmiSemifinal.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSemifinal.Image")));
            this.tsmiSemifinal.Name = "tsmiSemifinal";
            this.tsmiSemifinal.Size = new System.Drawing.Size(137, 30);
            this.tsmiSemifinal.Text = "Semifinale";
            this.tsmiSemifinal.Click += new System.EventHandler(this.tsmiSemifinal_Click);
            // 
            // fPlayoff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 361);
            this.Controls.Add(this.tvPlayoff);
            this.Controls.Add(this.lvPlayoffGames);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOk);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fPlayoff";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Playoff";
            this.cmstvPlayoff.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}

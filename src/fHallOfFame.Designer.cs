namespace Galviren
{
    partial class fHallOfFame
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fHallOfFame));
            this.tvMen = new System.Windows.Forms.TreeView();
            this.tvWomen = new System.Windows.Forms.TreeView();
            this.lMen = new System.Windows.Forms.Label();
            this.lWomen = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tvMen
            // 
            this.tvMen.AllowDrop = true;
            this.tvMen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvMen.FullRowSelect = true;
            this.tvMen.Location = new System.Drawing.Point(6, 26);
            this.tvMen.Name = "tvMen";
            this.tvMen.Size = new System.Drawing.Size(464, 409);
            this.tvMen.TabIndex = 1;
            // 
            // tvWomen
            // 
            this.tvWomen.AllowDrop = true;
            this.tvWomen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvWomen.FullRowSelect = true;
            this.tvWomen.Location = new System.Drawing.Point(476, 26);
            this.tvWomen.Name = "tvWomen";
            this.tvWomen.Size = new System.Drawing.Size(464, 409);
            this.tvWomen.TabIndex = 2;
            // 
            // lMen
            // 
            this.lMen.AutoSize = true;
            this.lMen.Location = new System.Drawing.Point(6, 6);
            this.lMen.Name = "lMen";
            this.lMen.Size = new System.Drawing.Size(44, 13);
            this.lMen.TabIndex = 3;
            this.lMen.Text = "Uomini";
            // 
            // lWomen
            // 
            this.lWomen.AutoSize = true;
            this.lWomen.Location = new System.Drawing.Point(476, 6);
            this.lWomen.Name = "lWomen";
            this.lWomen.Size = new System.Drawing.Size(42, 13);
            this.lWomen.TabIndex = 4;
            this.lWomen.Text = "Donne";
            // 
            // fHallOfFame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 441);
            this.Controls.Add(this.lWomen);
            this.Controls.Add(this.lMen);
            this.Controls.Add(this.tvWomen);
            this.Controls.Add(this.tvMen);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fHallOfFame";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Albo d'Oro";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView tvMen;
        private System.Windows.Forms.TreeView tvWomen;
        private System.Windows.Forms.Label lMen;
        private System.Windows.Forms.Label lWomen;
    }
}

namespace Galviren
{
    partial class fSettingsScore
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
            this.lRanking = new System.Windows.Forms.Label();
            this.tbRanking = new System.Windows.Forms.TextBox();
            this.lScore = new System.Windows.Forms.Label();
            this.nudScore = new System.Windows.Forms.NumericUpDown();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudScore)).BeginInit();
            this.SuspendLayout();
            // 
            // lRanking
            // 
            this.lRanking.AutoSize = true;
            this.lRanking.Location = new System.Drawing.Point(12, 15);
            this.lRanking.Name = "lRanking";
            this.lRanking.Text = "Posizione";
            // 
            // tbRanking
            // 
            this.tbRanking.Location = new System.Drawing.Point(90, 12);
            this.tbRanking.Name = "tbRanking";
            this.tbRanking.ReadOnly = true;
            this.tbRanking.Size = new System.Drawing.Size(100, 20);
            this.tbRanking.TabStop = false;
            // 
            // lScore
            // 
            this.lScore.AutoSize = true;
            this.lScore.Location = new System.Drawing.Point(12, 41);
            this.lScore.Name = "lScore";
            this.lScore.Text = "Punteggio";
            // 
            // nudScore
            // 
            this.nudScore.DecimalPlaces = 2;
            this.nudScore.Location = new System.Drawing.Point(90, 38);
            this.nudScore.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudScore.Name = "nudScore";
            this.nudScore.Size = new System.Drawing.Size(100, 20);
            this.nudScore.TabIndex = 0;
            // 
            // bOk
            // 
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.Location = new System.Drawing.Point(34, 70);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.TabIndex = 1;
            this.bOk.Text = "Ok";
            this.bOk.UseVisualStyleBackColor = true;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(115, 70);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "Annulla";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // fSettingsScore
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(204, 105);
            this.Controls.Add(this.lRanking);
            this.Controls.Add(this.tbRanking);
            this.Controls.Add(this.lScore);
            this.Controls.Add(this.nudScore);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSettingsScore";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Punteggio";
            ((System.ComponentModel.ISupportInitialize)(this.nudScore)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lRanking;
        private System.Windows.Forms.TextBox tbRanking;
        private System.Windows.Forms.Label lScore;
        private System.Windows.Forms.NumericUpDown nudScore;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancel;
    }
}

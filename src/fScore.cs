/*
 * Lets the user choose a player's placement. The choices are "to assign" (-1), absent (0), a
 * position from 1 to 20 clicked on a grid of labels, or any number up to 1000 on a spinner. The
 * constructor copies a table of how many times each position is already used, then colours the
 * labels: the current choice light blue and used positions light green. Spinner changes move one
 * count from the old position to the new one and recolour both. Clicking a label stores its value
 * and ends the dialog with OK, and GetRanking turns the stored value into display text.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace Galviren {
    public class fScore : System.Windows.Forms.Form {
        /// <summary>
        /// Current choice: -1 means to assign, 0 means absent, and 1 or more is a position.
        /// </summary>
        private int miRanking = 0;
        /// <summary>
        /// Maps a position to how many players hold it. Entries are copied in from the caller's
        /// table, so changes made here stay in this form's table.
        /// </summary>
        private Hashtable mhAssignedRankings = new Hashtable();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lAbsentee;
        /// <summary>
        /// The labels l01 to l20 are reached by number through GetLabel, and Ranking_Click parses
        /// their Text, so each Text must stay the bare number.
        /// </summary>
        private System.Windows.Forms.Label l20;
        private System.Windows.Forms.Label l19;
        private System.Windows.Forms.Label l18;
        private System.Windows.Forms.Label l17;
        private System.Windows.Forms.Label l16;
        private System.Windows.Forms.Label l15;
        private System.Windows.Forms.Label l14;
        private System.Windows.Forms.Label l13;
        private System.Windows.Forms.Label l12;
        private System.Windows.Forms.Label l11;
        private System.Windows.Forms.Label l10;
        private System.Windows.Forms.Label l09;
        private System.Windows.Forms.Label l08;
        private System.Windows.Forms.Label l07;
        private System.Windows.Forms.Label l06;
        private System.Windows.Forms.Label l05;
        private System.Windows.Forms.Label l04;
        private System.Windows.Forms.Label l03;
        private System.Windows.Forms.Label l02;
        private System.Windows.Forms.Label l01;
        private System.Windows.Forms.Label lToAssign;
        private System.Windows.Forms.NumericUpDown nudRanking;
        private System.Windows.Forms.Label lOK;

        /// <summary>
        /// iX and iY take effect because StartPosition is Manual.
        /// </summary>
        public fScore(string sPlayer, int iX, int iY, int iRanking, Hashtable hAssignedRankings) {
            InitializeComponent();
            this.Text = Galviren.Properties.Resources.ScoreOf + " " + sPlayer;
            this.Left = iX;
            this.Top = iY;
            IDictionaryEnumerator Enumerator = hAssignedRankings.GetEnumerator();
            while (Enumerator.MoveNext()) {
                mhAssignedRankings.Add(Enumerator.Key, Enumerator.Value);
            }
            // miRanking is set before the spinner. Any ValueChanged event raised by setting
            // nudRanking.Value then sees the old and new ranking as equal, so it adds one and
            // removes one on the same key rather than shifting a count to another position.
            miRanking = iRanking;
            // The spinner's range is 0 to 1000. Negative rankings show as 0, and the control
            // raises ArgumentOutOfRangeException for values above 1000.
            if (iRanking >= 0) {
                nudRanking.Value = iRanking;
            }
            else {
                nudRanking.Value = 0;
            }
            // Colours every selectable label once: -1 and 0 for the two wide labels, 1 to 20 for
            // the grid.
            for (int iIndex = -1; iIndex <= 20; iIndex++) {
                HighlightLabel(iIndex);
            }
        }

        /// <summary>
        /// The current choice takes priority over used status. The two wide labels are never shown
        /// green.
        /// </summary>
        private void HighlightLabel(int iIndex) {
            if (iIndex == -1) {
                if (iIndex == miRanking) {
                    lToAssign.BackColor = System.Drawing.Color.LightBlue;
                }
                else {
                    lToAssign.BackColor = System.Drawing.SystemColors.Control;
                }
            }
            else if (iIndex == 0) {
                if (iIndex == miRanking) {
                    lAbsentee.BackColor = System.Drawing.Color.LightBlue;
                }
                else {
                    lAbsentee.BackColor = System.Drawing.SystemColors.Control;
                }
            }
            else {
                // Rankings above 20 have no label, so GetLabel returns null and nothing is
                // coloured.
                System.Windows.Forms.Label lControl = this.GetLabel(iIndex);
                if (lControl != null) {
                    if (iIndex == miRanking) {
                        lControl.BackColor = System.Drawing.Color.LightBlue;
                    }
                    else if (mhAssignedRankings.Contains(iIndex)) {
                        lControl.BackColor = System.Drawing.Color.LightGreen;
                    }
                    else {
                        lControl.BackColor = System.Drawing.SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the label for positions 1 to 20 and null for any other value.
        /// </summary>
        public Label GetLabel(int iIndex) {
            switch (iIndex) {
                case 1: {
                        return l01;
                    }
                case 2: {
                        return l02;
                    }
                case 3: {
                        return l03;
                    }
                case 4: {
                        return l04;
                    }
                case 5: {
                        return l05;
                    }
                case 6: {
                        return l06;
                    }
                case 7: {
                        return l07;
                    }
                case 8: {
                        return l08;
                    }
                case 9: {
                        return l09;
                    }
                case 10: {
                        return l10;
                    }
                case 11: {
                        return l11;
                    }
                case 12: {
                        return l12;
                    }
                case 13: {
                        return l13;
                    }
                case 14: {
                        return l14;
                    }
                case 15: {
                        return l15;
                    }
                case 16: {
                        return l16;
                    }
                case 17: {
                        return l17;
                    }
                case 18: {
                        return l18;
                    }
                case 19: {
                        return l19;
                    }
                case 20: {
                        return l20;
                    }
                default: {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Examples: 0 gives a single space, -1 gives the ToAssign resource text, 7 gives "07", and
        /// 123 gives "123".
        /// </summary>
        public string GetRanking() {
            if (miRanking == 0) {
                return " ";
            }
            else if (miRanking == -1) {
                return Galviren.Properties.Resources.ToAssign;
            }
            else {
                return miRanking.ToString("00");
            }
        }

        private void lToAssign_Click(object sender, System.EventArgs e) {
            miRanking = -1;
            // Setting DialogResult on a form shown with ShowDialog closes it.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void lAbsentee_Click(object sender, System.EventArgs e) {
            miRanking = 0;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Ranking_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.Label lControl = (System.Windows.Forms.Label)sender;
            // The label's Text gives the value, so l09 with Text "9" yields 9.
            miRanking = System.Convert.ToInt16(lControl.Text);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Swaps foreground and background. MouseLeave performs the same swap, so each enter and
        /// leave pair restores the original colours.
        /// </summary>
        private void Ranking_MouseEnter(object sender, System.EventArgs e) {
            System.Windows.Forms.Label lControl = (System.Windows.Forms.Label)sender;
            Color c = lControl.BackColor;
            lControl.BackColor = lControl.ForeColor;
            lControl.ForeColor = c;
        }

        private void Ranking_MouseLeave(object sender, System.EventArgs e) {
            System.Windows.Forms.Label lControl = (System.Windows.Forms.Label)sender;
            Color c = lControl.BackColor;
            lControl.BackColor = lControl.ForeColor;
            lControl.ForeColor = c;
        }

        private void nudRanking_ValueChanged(object sender, System.EventArgs e) {
            // Example: with {5: 2}, moving from 5 to 6 leaves {5: 1, 6: 1}. A count that drops
            // from 1 removes its key entirely.
            int iOldRanking = miRanking;
            miRanking = System.Convert.ToInt16(nudRanking.Value);
            if (mhAssignedRankings.Contains(iOldRanking)) {
                // Counts may be boxed as int or double, because the decrement stores a double, so
                // they are read through Convert.
                double dInstances = System.Convert.ToDouble(mhAssignedRankings[iOldRanking]);
                if (dInstances == 1) {
                    mhAssignedRankings.Remove(iOldRanking);
                }
                else {
                    mhAssignedRankings[iOldRanking] = dInstances - 1;
                }
            }
            if (mhAssignedRankings.Contains(miRanking)) {
                mhAssignedRankings[miRanking] = System.Convert.ToInt16(mhAssignedRankings[miRanking]) + 1;
            }
            else {
                mhAssignedRankings.Add(miRanking, 1);
            }
            // Only the old and new labels can change colour, so only those two are repainted.
            HighlightLabel(iOldRanking);
            HighlightLabel(miRanking);
        }

        private void lOK_Click(object sender, System.EventArgs e) {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid has positions 1 to 10 on the row at y 28 and 11 to 20 on the row at y 54, in
        /// 24-pixel cells spaced 26 pixels apart. The spinner's Maximum is set to 1000 here.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fScore));
            this.lAbsentee = new System.Windows.Forms.Label();
            this.l20 = new System.Windows.Forms.Label();
            this.l19 = new System.Windows.Forms.Label();
            this.l18 = new System.Windows.Forms.Label();
            this.l17 = new System.Windows.Forms.Label();
            this.l16 = new System.Windows.Forms.Label();
            this.l15 = new System.Windows.Forms.Label();
            this.l14 = new System.Windows.Forms.Label();
            this.l13 = new System.Windows.Forms.Label();
            this.l12 = new System.Windows.Forms.Label();
            this.l11 = new System.Windows.Forms.Label();
            this.l10 = new System.Windows.Forms.Label();
            this.l09 = new System.Windows.Forms.Label();
            this.l08 = new System.Windows.Forms.Label();
            this.l07 = new System.Windows.Forms.Label();
            this.l06 = new System.Windows.Forms.Label();
            this.l05 = new System.Windows.Forms.Label();
            this.l04 = new System.Windows.Forms.Label();
            this.l03 = new System.Windows.Forms.Label();
            this.l02 = new System.Windows.Forms.Label();
            this.l01 = new System.Windows.Forms.Label();
            this.lToAssign = new System.Windows.Forms.Label();
            this.nudRanking = new System.Windows.Forms.NumericUpDown();
            this.lOK = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudRanking)).BeginInit();
            this.SuspendLayout();
            // 
            // lAbsentee
            //
            this.lAbsentee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lAbsentee.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAbsentee.Location = new System.Drawing.Point(106, 2);
            this.lAbsentee.Name = "lAbsentee";
            this.lAbsentee.Size = new System.Drawing.Size(50, 24);
            this.lAbsentee.TabIndex = 1;
            this.lAbsentee.Text = "Assente";
            this.lAbsentee.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lAbsentee.Click += new System.EventHandler(this.lAbsentee_Click);
            this.lAbsentee.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.lAbsentee.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l20
            //
            this.l20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l20.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l20.Location = new System.Drawing.Point(236, 54);
            this.l20.Name = "l20";
            this.l20.Size = new System.Drawing.Size(24, 24);
            this.l20.TabIndex = 21;
            this.l20.Text = "20";
            this.l20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l20.Click += new System.EventHandler(this.Ranking_Click);
            this.l20.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l20.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l19
            //
            this.l19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l19.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l19.Location = new System.Drawing.Point(210, 54);
            this.l19.Name = "l19";
            this.l19.Size = new System.Drawing.Size(24, 24);
            this.l19.TabIndex = 20;
            this.l19.Text = "19";
            this.l19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l19.Click += new System.EventHandler(this.Ranking_Click);
            this.l19.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l19.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l18
            //
            this.l18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l18.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l18.Location = new System.Drawing.Point(184, 54);
            this.l18.Name = "l18";
            this.l18.Size = new System.Drawing.Size(24, 24);
            this.l18.TabIndex = 19;
            this.l18.Text = "18";
            this.l18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l18.Click += new System.EventHandler(this.Ranking_Click);
            this.l18.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l18.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l17
            //
            this.l17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l17.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l17.Location = new System.Drawing.Point(158, 54);
            this.l17.Name = "l17";
            this.l17.Size = new System.Drawing.Size(24, 24);
            this.l17.TabIndex = 18;
            this.l17.Text = "17";
            this.l17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l17.Click += new System.EventHandler(this.Ranking_Click);
            this.l17.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l17.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l16
            //
            this.l16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l16.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l16.Location = new System.Drawing.Point(132, 54);
            this.l16.Name = "l16";
            this.l16.Size = new System.Drawing.Size(24, 24);
            this.l16.TabIndex = 17;
            this.l16.Text = "16";
            this.l16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l16.Click += new System.EventHandler(this.Ranking_Click);
            this.l16.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l16.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l15
            //
            this.l15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l15.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l15.Location = new System.Drawing.Point(106, 54);
            this.l15.Name = "l15";
            this.l15.Size = new System.Drawing.Size(24, 24);
            this.l15.TabIndex = 16;
            this.l15.Text = "15";
            this.l15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l15.Click += new System.EventHandler(this.Ranking_Click);
            this.l15.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l15.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l14
            //
            this.l14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l14.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l14.Location = new System.Drawing.Point(80, 54);
            this.l14.Name = "l14";
            this.l14.Size = new System.Drawing.Size(24, 24);
            this.l14.TabIndex = 15;
            this.l14.Text = "14";
            this.l14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l14.Click += new System.EventHandler(this.Ranking_Click);
            this.l14.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l14.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l13
            //
            this.l13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l13.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l13.Location = new System.Drawing.Point(54, 54);
            this.l13.Name = "l13";
            this.l13.Size = new System.Drawing.Size(24, 24);
            this.l13.TabIndex = 14;
            this.l13.Text = "13";
            this.l13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l13.Click += new System.EventHandler(this.Ranking_Click);
            this.l13.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l13.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l12
            //
            this.l12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l12.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l12.Location = new System.Drawing.Point(28, 54);
            this.l12.Name = "l12";
            this.l12.Size = new System.Drawing.Size(24, 24);
            this.l12.TabIndex = 13;
            this.l12.Text = "12";
            this.l12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l12.Click += new System.EventHandler(this.Ranking_Click);
            this.l12.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l12.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l11
            //
            this.l11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l11.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l11.Location = new System.Drawing.Point(2, 54);
            this.l11.Name = "l11";
            this.l11.Size = new System.Drawing.Size(24, 24);
            this.l11.TabIndex = 12;
            this.l11.Text = "11";
            this.l11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l11.Click += new System.EventHandler(this.Ranking_Click);
            this.l11.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l11.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l10
            //
            this.l10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l10.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l10.Location = new System.Drawing.Point(236, 28);
            this.l10.Name = "l10";
            this.l10.Size = new System.Drawing.Size(24, 24);
            this.l10.TabIndex = 11;
            this.l10.Text = "10";
            this.l10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l10.Click += new System.EventHandler(this.Ranking_Click);
            this.l10.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l10.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l09
            //
            this.l09.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l09.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l09.Location = new System.Drawing.Point(210, 28);
            this.l09.Name = "l09";
            this.l09.Size = new System.Drawing.Size(24, 24);
            this.l09.TabIndex = 10;
            this.l09.Text = "9";
            this.l09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l09.Click += new System.EventHandler(this.Ranking_Click);
            this.l09.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l09.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l08
            //
            this.l08.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l08.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l08.Location = new System.Drawing.Point(184, 28);
            this.l08.Name = "l08";
            this.l08.Size = new System.Drawing.Size(24, 24);
            this.l08.TabIndex = 9;
            this.l08.Text = "8";
            this.l08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l08.Click += new System.EventHandler(this.Ranking_Click);
            this.l08.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l08.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l07
            //
            this.l07.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l07.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l07.Location = new System.Drawing.Point(158, 28);
            this.l07.Name = "l07";
            this.l07.Size = new System.Drawing.Size(24, 24);
            this.l07.TabIndex = 8;
            this.l07.Text = "7";
            this.l07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l07.Click += new System.EventHandler(this.Ranking_Click);
            this.l07.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l07.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l06
            //
            this.l06.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l06.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l06.Location = new System.Drawing.Point(132, 28);
            this.l06.Name = "l06";
            this.l06.Size = new System.Drawing.Size(24, 24);
            this.l06.TabIndex = 7;
            this.l06.Text = "6";
            this.l06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l06.Click += new System.EventHandler(this.Ranking_Click);
            this.l06.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l06.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l05
            //
            this.l05.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l05.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l05.Location = new System.Drawing.Point(106, 28);
            this.l05.Name = "l05";
            this.l05.Size = new System.Drawing.Size(24, 24);
            this.l05.TabIndex = 6;
            this.l05.Text = "5";
            this.l05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l05.Click += new System.EventHandler(this.Ranking_Click);
            this.l05.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l05.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l04
            //
            this.l04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l04.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l04.Location = new System.Drawing.Point(80, 28);
            this.l04.Name = "l04";
            this.l04.Size = new System.Drawing.Size(24, 24);
            this.l04.TabIndex = 5;
            this.l04.Text = "4";
            this.l04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l04.Click += new System.EventHandler(this.Ranking_Click);
            this.l04.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l04.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l03
            //
            this.l03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l03.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l03.Location = new System.Drawing.Point(54, 28);
            this.l03.Name = "l03";
            this.l03.Size = new System.Drawing.Size(24, 24);
            this.l03.TabIndex = 4;
            this.l03.Text = "3";
            this.l03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l03.Click += new System.EventHandler(this.Ranking_Click);
            this.l03.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l03.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l02
            //
            this.l02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l02.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l02.Location = new System.Drawing.Point(28, 28);
            this.l02.Name = "l02";
            this.l02.Size = new System.Drawing.Size(24, 24);
            this.l02.TabIndex = 3;
            this.l02.Text = "2";
            this.l02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l02.Click += new System.EventHandler(this.Ranking_Click);
            this.l02.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l02.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // l01
            //
            this.l01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l01.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l01.Location = new System.Drawing.Point(2, 28);
            this.l01.Name = "l01";
            this.l01.Size = new System.Drawing.Size(24, 24);
            this.l01.TabIndex = 2;
            this.l01.Text = "1";
            this.l01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l01.Click += new System.EventHandler(this.Ranking_Click);
            this.l01.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.l01.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // lToAssign
            //
            this.lToAssign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lToAssign.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lToAssign.Location = new System.Drawing.Point(2, 2);
            this.lToAssign.Name = "lToAssign";
            this.lToAssign.Size = new System.Drawing.Size(102, 24);
            this.lToAssign.TabIndex = 0;
            this.lToAssign.Text = "Da assegnare";
            this.lToAssign.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lToAssign.Click += new System.EventHandler(this.lToAssign_Click);
            this.lToAssign.MouseEnter += new System.EventHandler(this.Ranking_MouseEnter);
            this.lToAssign.MouseLeave += new System.EventHandler(this.Ranking_MouseLeave);
            // 
            // nudRanking
            //
            this.nudRanking.Location = new System.Drawing.Point(158, 3);
            this.nudRanking.Maximum = new decimal(new int[] {1000,0,0,0});
            this.nudRanking.Name = "nudRanking";
            this.nudRanking.Size = new System.Drawing.Size(50, 22);
            this.nudRanking.TabIndex = 22;
            this.nudRanking.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudRanking.ValueChanged += new System.EventHandler(this.nudRanking_ValueChanged);
            // 
            // lOK
            //
            this.lOK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lOK.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOK.Location = new System.Drawing.Point(210, 2);
            this.lOK.Name = "lOK";
            this.lOK.Size = new System.Drawing.Size(50, 24);
            this.lOK.TabIndex = 23;
            this.lOK.Text = "Ok";
            this.lOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lOK.Click += new System.EventHandler(this.lOK_Click);
            // 
            // fScore
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 81);
            this.Controls.Add(this.lOK);
            this.Controls.Add(this.nudRanking);
            this.Controls.Add(this.lAbsentee);
            this.Controls.Add(this.l20);
            this.Controls.Add(this.l19);
            this.Controls.Add(this.l18);
            this.Controls.Add(this.l17);
            this.Controls.Add(this.l16);
            this.Controls.Add(this.l15);
            this.Controls.Add(this.l14);
            this.Controls.Add(this.l13);
            this.Controls.Add(this.l12);
            this.Controls.Add(this.l11);
            this.Controls.Add(this.l10);
            this.Controls.Add(this.l09);
            this.Controls.Add(this.l08);
            this.Controls.Add(this.l07);
            this.Controls.Add(this.l06);
            this.Controls.Add(this.l05);
            this.Controls.Add(this.l04);
            this.Controls.Add(this.l03);
            this.Controls.Add(this.l02);
            this.Controls.Add(this.l01);
            this.Controls.Add(this.lToAssign);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fScore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Posizione";
            ((System.ComponentModel.ISupportInitialize)(this.nudRanking)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

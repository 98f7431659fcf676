using System;
using System.Windows.Forms;

namespace Galviren
{
    /// <summary>
    /// Edits one row of a score table: the position is shown read only, the points can be changed.
    /// </summary>
    public partial class fSettingsScore : Form
    {
        private int miRanking;

        public fSettingsScore(int iRanking, double dScore)
        {
            InitializeComponent();

            miRanking = iRanking;
            tbRanking.Text = iRanking.ToString("00");
            nudScore.Value = Convert.ToDecimal(dScore);
        }

        /// <summary>
        /// The position as given to the constructor and the points entered.
        /// </summary>
        public Tuple<int, double> GetScore()
        {
            return new Tuple<int, double>(miRanking, Convert.ToDouble(nudScore.Value));
        }
    }
}

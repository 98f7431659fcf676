using System;
using System.Windows.Forms;

namespace Galviren
{
    /// <summary>
    /// Asks for parts of a last name and a name to look for; the caller matches them in its own list.
    /// </summary>
    public partial class fSearchPlayer : Form
    {
        /// <summary>
        /// The flag is taken as the callers pass it; no caller gives it a meaning.
        /// </summary>
        public fSearchPlayer(bool bOption)
        {
            InitializeComponent();
        }

        public string GetLastName()
        {
            return tbLastName.Text;
        }

        public string GetName()
        {
            return tbName.Text;
        }
    }
}

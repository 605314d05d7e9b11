/*
 * A modal notice with an OK button; after it closes, DontShowAgain reports whether its checkbox
 * was ticked.
 */
using System.Windows.Forms;

namespace Agilent.SoldaTor.Util
{
    public partial class frmReprocCopy : Form
    {
        public bool DontShowAgain
        {
            get { return cbDontShowAgain.Checked; }
        }

        public frmReprocCopy()
        {
            InitializeComponent();
        }
    }
}

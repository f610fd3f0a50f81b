using System;
using System.Windows.Forms;

namespace DalvaVel
{
    public partial class MutateForm : Form
    {
        /// <summary>
        /// Main window whose channels are mutated.
        /// </summary>
        Form1 theParent;

        public MutateForm(Form1 theParentForm)
        {
            InitializeComponent();
            theParent = theParentForm;
        }

        public bool DontDriftChecked
        {
            get { return chkDontDrift.Checked; }
        }

        /// <summary>
        /// How far each value may move, in percent of its control's range.
        /// </summary>
        public int Percentage
        {
            get { return (int)ctrAmount.Value; }
        }

        public bool CurrentChannelOnly
        {
            get { return rdoCurrentChannel.Checked; }
        }

        private void btnMutate_Click(object sender, EventArgs e)
        {
            theParent.Mutate(true, DontDriftChecked);
        }

        private void btnBatch_Click(object sender, EventArgs e)
        {
            new BatchMutate(theParent).ShowDialog(this);
        }

        private void chkDontDrift_CheckedChanged(object sender, EventArgs e)
        {
            // Turning it off drops the sound the mutations started from.
            if (!chkDontDrift.Checked)
                theParent.DropMutateRestorePoint();
        }

        /// <summary>
        /// The window is created once, so closing only hides it.
        /// </summary>
        private void MutateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}

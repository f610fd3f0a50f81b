/*
 * Repeatedly asks the parent form to mutate its sound and saves each result under a numbered base
 * name, as an .lch file, a .wav file, or both. The range controls and the amount label are kept
 * consistent by the ValueChanged handlers. The check box handlers re-check one box whenever both
 * would be cleared. btnSave_Click disables the inputs and sets inProgress for a run, and
 * RestoreFunction undoes both. The loop reads inProgress before each iteration, so clearing it in
 * BatchMutate_FormClosing stops the run at its next step.
 */
using System;
using System.Windows.Forms;

namespace DalvaVel
{
    public partial class BatchMutate : Form
    {
        /// <summary>
        /// Parent form that performs each mutation and each save.
        /// </summary>
        Form1 theParent;
        /// <summary>
        /// Set by btnSave_Click; cleared by RestoreFunction or by confirming the cancel prompt when
        /// closing.
        /// </summary>
        bool inProgress;

        public BatchMutate(Form1 theParentForm)
        {
            InitializeComponent();
            theParent = theParentForm;
        }

        /// <summary>
        /// Clearing Save LCH while Export WAV is already clear checks Export WAV again, so at least
        /// one output stays selected.
        /// </summary>
        private void chkSaveLch_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkSaveLch.Checked && !chkExportWav.Checked)
                chkExportWav.Checked = true;
        }

        private void chkExportWav_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkExportWav.Checked && !chkSaveLch.Checked)
                chkSaveLch.Checked = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfdExport = new SaveFileDialog();
            // The chosen name is only a base, and each numbered file gets its own replace prompt
            // inside the loop.
            sfdExport.OverwritePrompt = false;
            sfdExport.Filter = "All files (*.*) | *.*";
            sfdExport.Title = "Base file name";

            if (sfdExport.ShowDialog() == DialogResult.OK)
            {
                // The range is inclusive, and the ValueChanged handlers keep First at or below
                // Last, so this is at least 1; First 1 and Last 10 give 10 runs.
                int iterations = System.Convert.ToInt32(numLast.Value - numFirst.Value + 1);
                lblProgress.Text = "0/" + iterations;
                lblProgress.Visible = true;
                numLast.Enabled = false;
                numFirst.Enabled = false;
                btnSave.Enabled = false;
                chkSaveLch.Enabled = false;
                chkExportWav.Enabled = false;
                inProgress = true;
                // Pads the index to three digits, matching the 999 maximum: base name snd with
                // index 7 gives snd_007.lch and snd_007.wav.
                string padding = "000";

                try
                {
                    for (int i = 0; i < iterations; i++)
                    {
                        int fileIndex = System.Convert.ToInt32(numFirst.Value) + i;
                        if (inProgress)
                        {
                            // The mutation runs before the existence checks, so an iteration whose
                            // files are skipped with No still performs its mutation.
                            theParent.Mutate(false, theParent.mutateForm.DontDriftChecked);
                            if (chkSaveLch.Checked)
                            {
                                string lchName = sfdExport.FileName + "_" + fileIndex.ToString(padding) + ".lch";
                                bool doSave = true;
                                if (System.IO.File.Exists(lchName))
                                {
                                    // Yes replaces the file, No skips only this file and
                                    // continues, and Cancel abandons the run without the Done
                                    // message.
                                    DialogResult dr = MessageBox.Show(lchName + " already exists. Do you want to replace it?", "DalvaVel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                                    if (dr == DialogResult.No)
                                        doSave = false;
                                    if (dr == DialogResult.Cancel)
                                    {
                                        // The return bypasses the RestoreFunction call after the
                                        // try block, so it is called here.
                                        RestoreFunction();
                                        return;
                                    }
                                }
                                if (doSave)
                                    theParent.SaveLch(lchName, false, null, null, true);
                            }
                            if (chkExportWav.Checked)
                            {
                                string wavName = sfdExport.FileName + "_" + fileIndex.ToString(padding) + ".wav";
                                bool doSave = true;
                                if (System.IO.File.Exists(wavName))
                                {
                                    DialogResult dr = MessageBox.Show(wavName + " already exists. Do you want to replace it?", "DalvaVel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                                    if (dr == DialogResult.No)
                                        doSave = false;
                                    if (dr == DialogResult.Cancel)
                                    {
                                        RestoreFunction();
                                        return;
                                    }
                                }
                                if (doSave)
                                    theParent.SaveFromOutside(null, null ,wavName, true);
                            }
                            // Multiplying before dividing keeps integer division from truncating
                            // to zero; with the default Maximum of 100 and 3 runs, the bar reads
                            // 33, 66, then exactly 100.
                            prgProgress.Value = (i + 1) * prgProgress.Maximum / iterations;
                            lblProgress.Text = (i + 1) + "/" + iterations;
                        }
                        else
                        {
                            RestoreFunction();
                            return;
                        }
                    }
                    MessageBox.Show("Done!", "DalvaVel");
                }
                catch(Exception exc)
                {
                    // Files already written stay in place, and the controls are restored below.
                    MessageBox.Show("An error occured.\n" + exc.Message, "DalvaVel");
                }
                RestoreFunction();
            }
        }

        /// <summary>
        /// Every path out of a started run reaches this once, including the early returns.
        /// </summary>
        private void RestoreFunction()
        {
            lblProgress.Visible = false;
            prgProgress.Value = 0;
            numLast.Enabled = true;
            numFirst.Enabled = true;
            btnSave.Enabled = true;
            chkSaveLch.Enabled = true;
            chkExportWav.Enabled = true;
            inProgress = false;
        }

        private void BatchMutate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes clears inProgress so the loop stops at its next check; No cancels the close and
            // the run continues.
            if (inProgress)
            {
                if (MessageBox.Show("Cancel batch save?", "DalvaVel", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    inProgress = false;
                else
                    e.Cancel = true;
            }
            else
            {
                RestoreFunction();
                this.Update();
            }
        }

        /// <summary>
        /// Raising First past Last drags Last up to match: First 12 with Last 10 sets Last to 12,
        /// its handler finds nothing to fix, and Amount shows 1.
        /// </summary>
        private void UpdateMin(NumericUpDown min, NumericUpDown max)
        {
            if (min.Value > max.Value)
                max.Value = min.Value;
        }

        private void UpdateMax(NumericUpDown min, NumericUpDown max)
        {
            if (max.Value < min.Value)
                min.Value = max.Value;
        }

        private void numFirst_ValueChanged(object sender, EventArgs e)
        {
            UpdateMin(numFirst, numLast);
            UpdateAmountLabel();
        }

        private void numLast_ValueChanged(object sender, EventArgs e)
        {
            UpdateMax(numFirst, numLast);
            UpdateAmountLabel();
        }

        private void UpdateAmountLabel()
        {
            lblAmount.Text = (numLast.Value - numFirst.Value + 1).ToString();
        }
    }
}

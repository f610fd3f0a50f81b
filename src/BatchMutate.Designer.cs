namespace DalvaVel
{
    partial class BatchMutate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProgress = new System.Windows.Forms.Label();
            this.prgProgress = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkExportWav = new System.Windows.Forms.CheckBox();
            this.chkSaveLch = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numLast = new MonoNumericUpDown();
            this.numFirst = new MonoNumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFirst)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(120, 119);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(75, 13);
            this.lblProgress.TabIndex = 18;
            this.lblProgress.Text = "999/999";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblProgress.Visible = false;
            // 
            // prgProgress
            // 
            this.prgProgress.Location = new System.Drawing.Point(9, 138);
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Size = new System.Drawing.Size(189, 12);
            this.prgProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prgProgress.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 26);
            this.label1.TabIndex = 16;
            this.label1.Text = "Mutates the sound several times and \r\nsaves each iteration.";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(123, 156);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(9, 156);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save...";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkExportWav
            // 
            this.chkExportWav.AutoSize = true;
            this.chkExportWav.Checked = true;
            this.chkExportWav.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExportWav.Location = new System.Drawing.Point(12, 115);
            this.chkExportWav.Name = "chkExportWav";
            this.chkExportWav.Size = new System.Drawing.Size(84, 17);
            this.chkExportWav.TabIndex = 13;
            this.chkExportWav.Text = "Export WAV";
            this.chkExportWav.UseVisualStyleBackColor = true;
            this.chkExportWav.CheckedChanged += new System.EventHandler(this.chkExportWav_CheckedChanged);
            // 
            // chkSaveLch
            // 
            this.chkSaveLch.AutoSize = true;
            this.chkSaveLch.Checked = true;
            this.chkSaveLch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaveLch.Location = new System.Drawing.Point(12, 92);
            this.chkSaveLch.Name = "chkSaveLch";
            this.chkSaveLch.Size = new System.Drawing.Size(75, 17);
            this.chkSaveLch.TabIndex = 12;
            this.chkSaveLch.Text = "Save LCH";
            this.chkSaveLch.UseVisualStyleBackColor = true;
            this.chkSaveLch.CheckedChanged += new System.EventHandler(this.chkSaveLch_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 46);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "First:";
            // 
            // numLast
            // 
            this.numLast.Location = new System.Drawing.Point(70, 62);
            this.numLast.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.numLast.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numLast.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLast.Name = "numLast";
            this.numLast.Size = new System.Drawing.Size(46, 20);
            this.numLast.TabIndex = 11;
            this.numLast.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numLast.ValueChanged += new System.EventHandler(this.numLast_ValueChanged);
            // 
            // numFirst
            // 
            this.numFirst.Location = new System.Drawing.Point(12, 62);
            this.numFirst.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.numFirst.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numFirst.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFirst.Name = "numFirst";
            this.numFirst.Size = new System.Drawing.Size(46, 20);
            this.numFirst.TabIndex = 10;
            this.numFirst.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFirst.ValueChanged += new System.EventHandler(this.numFirst_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(67, 46);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Last:";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(161, 69);
            this.lblAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(19, 13);
            this.lblAmount.TabIndex = 19;
            this.lblAmount.Text = "10";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(119, 69);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Amount:";
            // 
            // BatchMutate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(207, 188);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.prgProgress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkExportWav);
            this.Controls.Add(this.chkSaveLch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numFirst);
            this.Controls.Add(this.numLast);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchMutate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Batch save";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BatchMutate_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFirst)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.ProgressBar prgProgress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkExportWav;
        private System.Windows.Forms.CheckBox chkSaveLch;
        private System.Windows.Forms.Label label2;
        private MonoNumericUpDown numLast;
        private MonoNumericUpDown numFirst;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label label4;
    }
}

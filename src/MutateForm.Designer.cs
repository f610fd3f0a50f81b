namespace DalvaVel
{
    partial class MutateForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.ctrAmount = new DalvaVel.ConvenientTrackbar();
            this.rdoAllChannels = new System.Windows.Forms.RadioButton();
            this.rdoCurrentChannel = new System.Windows.Forms.RadioButton();
            this.chkDontDrift = new System.Windows.Forms.CheckBox();
            this.btnMutate = new System.Windows.Forms.Button();
            this.btnBatch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Amount:";
            // 
            // ctrAmount
            // 
            this.ctrAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrAmount.DecimalPlaces = ((uint)(0u));
            this.ctrAmount.LargeChange = 10;
            this.ctrAmount.Location = new System.Drawing.Point(6, 25);
            this.ctrAmount.MaxSliderValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrAmount.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrAmount.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrAmount.Name = "ctrAmount";
            this.ctrAmount.Size = new System.Drawing.Size(300, 29);
            this.ctrAmount.TabIndex = 1;
            this.ctrAmount.TickFrequency = 10;
            this.ctrAmount.Unit = "%";
            this.ctrAmount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // rdoAllChannels
            // 
            this.rdoAllChannels.AutoSize = true;
            this.rdoAllChannels.Checked = true;
            this.rdoAllChannels.Location = new System.Drawing.Point(12, 62);
            this.rdoAllChannels.Name = "rdoAllChannels";
            this.rdoAllChannels.Size = new System.Drawing.Size(126, 17);
            this.rdoAllChannels.TabIndex = 2;
            this.rdoAllChannels.TabStop = true;
            this.rdoAllChannels.Text = "All enabled channels";
            this.rdoAllChannels.UseVisualStyleBackColor = true;
            // 
            // rdoCurrentChannel
            // 
            this.rdoCurrentChannel.AutoSize = true;
            this.rdoCurrentChannel.Location = new System.Drawing.Point(12, 85);
            this.rdoCurrentChannel.Name = "rdoCurrentChannel";
            this.rdoCurrentChannel.Size = new System.Drawing.Size(102, 17);
            this.rdoCurrentChannel.TabIndex = 3;
            this.rdoCurrentChannel.Text = "Current channel";
            this.rdoCurrentChannel.UseVisualStyleBackColor = true;
            // 
            // chkDontDrift
            // 
            this.chkDontDrift.AutoSize = true;
            this.chkDontDrift.Location = new System.Drawing.Point(12, 110);
            this.chkDontDrift.Name = "chkDontDrift";
            this.chkDontDrift.Size = new System.Drawing.Size(75, 17);
            this.chkDontDrift.TabIndex = 4;
            this.chkDontDrift.Text = "Don\'t drift";
            this.chkDontDrift.UseVisualStyleBackColor = true;
            this.chkDontDrift.CheckedChanged += new System.EventHandler(this.chkDontDrift_CheckedChanged);
            // 
            // btnMutate
            // 
            this.btnMutate.Location = new System.Drawing.Point(150, 136);
            this.btnMutate.Name = "btnMutate";
            this.btnMutate.Size = new System.Drawing.Size(75, 23);
            this.btnMutate.TabIndex = 5;
            this.btnMutate.Text = "Mutate!";
            this.btnMutate.UseVisualStyleBackColor = true;
            this.btnMutate.Click += new System.EventHandler(this.btnMutate_Click);
            // 
            // btnBatch
            // 
            this.btnBatch.Location = new System.Drawing.Point(231, 136);
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Size = new System.Drawing.Size(75, 23);
            this.btnBatch.TabIndex = 6;
            this.btnBatch.Text = "Batch...";
            this.btnBatch.UseVisualStyleBackColor = true;
            this.btnBatch.Click += new System.EventHandler(this.btnBatch_Click);
            // 
            // MutateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 170);
            this.Controls.Add(this.btnBatch);
            this.Controls.Add(this.btnMutate);
            this.Controls.Add(this.chkDontDrift);
            this.Controls.Add(this.rdoCurrentChannel);
            this.Controls.Add(this.rdoAllChannels);
            this.Controls.Add(this.ctrAmount);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MutateForm";
            this.ShowInTaskbar = false;
            this.Text = "Mutate";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MutateForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ConvenientTrackbar ctrAmount;
        private System.Windows.Forms.RadioButton rdoAllChannels;
        private System.Windows.Forms.RadioButton rdoCurrentChannel;
        private System.Windows.Forms.CheckBox chkDontDrift;
        private System.Windows.Forms.Button btnMutate;
        private System.Windows.Forms.Button btnBatch;
    }
}

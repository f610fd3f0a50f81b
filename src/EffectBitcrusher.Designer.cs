namespace DalvaVel
{
    partial class EffectBitcrusher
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrDepth = new DalvaVel.ConvenientTrackbar();
            this.ctrSampleRate = new DalvaVel.ConvenientTrackbar();
            this.chkDither = new System.Windows.Forms.CheckBox();
            this.chkCenter = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 109;
            this.label1.Text = "Depth:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 110;
            this.label2.Text = "Sample rate:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ctrDepth
            // 
            this.ctrDepth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrDepth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrDepth.DecimalPlaces = ((uint)(2u));
            this.ctrDepth.LabelWidth = 50;
            this.ctrDepth.LargeChange = 50;
            this.ctrDepth.Location = new System.Drawing.Point(78, 27);
            this.ctrDepth.MaxSliderValue = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.ctrDepth.MaxValue = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.ctrDepth.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrDepth.Name = "ctrDepth";
            this.ctrDepth.Size = new System.Drawing.Size(319, 29);
            this.ctrDepth.TabIndex = 6;
            this.ctrDepth.TickFrequency = 100;
            this.ctrDepth.Unit = "bit";
            this.ctrDepth.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.ctrDepth.UndoSuggested += new System.EventHandler(this.ctrDepth_UndoSuggested);
            this.ctrDepth.ValueChanged += new System.EventHandler(this.ctrDepth_ValueChanged);
            // 
            // ctrSampleRate
            // 
            this.ctrSampleRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrSampleRate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrSampleRate.DecimalPlaces = ((uint)(0u));
            this.ctrSampleRate.LabelWidth = 50;
            this.ctrSampleRate.LargeChange = 500;
            this.ctrSampleRate.Location = new System.Drawing.Point(78, 60);
            this.ctrSampleRate.MaxSliderValue = new decimal(new int[] {
            44100,
            0,
            0,
            0});
            this.ctrSampleRate.MaxValue = new decimal(new int[] {
            44100,
            0,
            0,
            0});
            this.ctrSampleRate.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrSampleRate.Name = "ctrSampleRate";
            this.ctrSampleRate.Size = new System.Drawing.Size(319, 29);
            this.ctrSampleRate.TabIndex = 7;
            this.ctrSampleRate.TickFrequency = 1024;
            this.ctrSampleRate.Unit = "Hz";
            this.ctrSampleRate.Value = new decimal(new int[] {
            11025,
            0,
            0,
            0});
            this.ctrSampleRate.UndoSuggested += new System.EventHandler(this.ctrDepth_UndoSuggested);
            // 
            // chkDither
            // 
            this.chkDither.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDither.AutoSize = true;
            this.chkDither.Checked = true;
            this.chkDither.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDither.Location = new System.Drawing.Point(396, 28);
            this.chkDither.Name = "chkDither";
            this.chkDither.Size = new System.Drawing.Size(54, 17);
            this.chkDither.TabIndex = 8;
            this.chkDither.Text = "Dither";
            this.chkDither.UseVisualStyleBackColor = true;
            this.chkDither.Click += new System.EventHandler(this.chkDither_Click);
            // 
            // chkCenter
            // 
            this.chkCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCenter.AutoSize = true;
            this.chkCenter.Location = new System.Drawing.Point(396, 44);
            this.chkCenter.Name = "chkCenter";
            this.chkCenter.Size = new System.Drawing.Size(57, 17);
            this.chkCenter.TabIndex = 9;
            this.chkCenter.Text = "Center";
            this.chkCenter.UseVisualStyleBackColor = true;
            this.chkCenter.Click += new System.EventHandler(this.chkDither_Click);
            // 
            // EffectBitcrusher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkCenter);
            this.Controls.Add(this.chkDither);
            this.Controls.Add(this.ctrSampleRate);
            this.Controls.Add(this.ctrDepth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.EffectsId = 5;
            this.EffectsName = "Bitcrusher";
            this.Name = "EffectBitcrusher";
            this.Size = new System.Drawing.Size(542, 96);
            this.Load += new System.EventHandler(this.EffectBitcrusher_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.ctrDepth, 0);
            this.Controls.SetChildIndex(this.ctrSampleRate, 0);
            this.Controls.SetChildIndex(this.chkDither, 0);
            this.Controls.SetChildIndex(this.chkCenter, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ConvenientTrackbar ctrDepth;
        private ConvenientTrackbar ctrSampleRate;
        private System.Windows.Forms.CheckBox chkDither;
        private System.Windows.Forms.CheckBox chkCenter;
    }
}

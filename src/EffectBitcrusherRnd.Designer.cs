namespace DalvaVel
{
    partial class EffectBitcrusherRnd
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
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.mmtDepth = new DalvaVel.MinMaxTrackBar();
            this.mmtSampleRate = new DalvaVel.MinMaxTrackBar();
            this.numDither = new DalvaVel.MonoNumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numCenter = new DalvaVel.MonoNumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numDither)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCenter)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Depth:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Sample rate:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Dither:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtDepth
            // 
            this.mmtDepth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtDepth.DecimalPlaces = ((uint)(2u));
            this.mmtDepth.LargeChange = 0;
            this.mmtDepth.Location = new System.Drawing.Point(76, 28);
            this.mmtDepth.MaxValue = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.mmtDepth.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mmtDepth.Name = "mmtDepth";
            this.mmtDepth.Size = new System.Drawing.Size(261, 24);
            this.mmtDepth.SmallChange = 0;
            this.mmtDepth.TabIndex = 9;
            this.mmtDepth.TickCount = 15;
            this.mmtDepth.ValueMax = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.mmtDepth.ValueMin = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mmtDepth.ValueChanged += new System.EventHandler(this.mmtDepth_ValueChanged);
            // 
            // mmtSampleRate
            // 
            this.mmtSampleRate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtSampleRate.DecimalPlaces = ((uint)(0u));
            this.mmtSampleRate.LargeChange = 0;
            this.mmtSampleRate.Location = new System.Drawing.Point(76, 58);
            this.mmtSampleRate.MaxValue = new decimal(new int[] {
            44100,
            0,
            0,
            0});
            this.mmtSampleRate.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mmtSampleRate.Name = "mmtSampleRate";
            this.mmtSampleRate.Size = new System.Drawing.Size(261, 24);
            this.mmtSampleRate.SmallChange = 0;
            this.mmtSampleRate.TabIndex = 10;
            this.mmtSampleRate.TickCount = 21;
            this.mmtSampleRate.ValueMax = new decimal(new int[] {
            11050,
            0,
            0,
            0});
            this.mmtSampleRate.ValueMin = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.mmtSampleRate.ValueChanged += new System.EventHandler(this.mmtDepth_ValueChanged);
            // 
            // numDither
            // 
            this.numDither.Location = new System.Drawing.Point(76, 88);
            this.numDither.Name = "numDither";
            this.numDither.Size = new System.Drawing.Size(39, 20);
            this.numDither.TabIndex = 11;
            this.toolTip1.SetToolTip(this.numDither, "Probability of Dither being active");
            this.numDither.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numDither.ValueChanged += new System.EventHandler(this.mmtDepth_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(118, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "%";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(139, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Center:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numCenter
            // 
            this.numCenter.Location = new System.Drawing.Point(209, 88);
            this.numCenter.Name = "numCenter";
            this.numCenter.Size = new System.Drawing.Size(39, 20);
            this.numCenter.TabIndex = 13;
            this.toolTip1.SetToolTip(this.numCenter, "Probability of Center being active");
            this.numCenter.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numCenter.ValueChanged += new System.EventHandler(this.mmtDepth_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(251, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "%";
            // 
            // EffectBitcrusherRnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numCenter);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numDither);
            this.Controls.Add(this.mmtSampleRate);
            this.Controls.Add(this.mmtDepth);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.EffectsId = 5;
            this.EffectsName = "Bitcrusher";
            this.Name = "EffectBitcrusherRnd";
            this.Size = new System.Drawing.Size(340, 111);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.mmtDepth, 0);
            this.Controls.SetChildIndex(this.mmtSampleRate, 0);
            this.Controls.SetChildIndex(this.numDither, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.numCenter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numDither)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCenter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private MinMaxTrackBar mmtDepth;
        private MinMaxTrackBar mmtSampleRate;
        private MonoNumericUpDown numDither;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private MonoNumericUpDown numCenter;
        private System.Windows.Forms.Label label6;
    }
}

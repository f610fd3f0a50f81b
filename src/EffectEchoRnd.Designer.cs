namespace DalvaVel
{
    partial class EffectEchoRnd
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
            this.mmtDelay = new DalvaVel.MinMaxTrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.mmtVolume = new DalvaVel.MinMaxTrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.numCountMin = new DalvaVel.MonoNumericUpDown();
            this.numCountMax = new DalvaVel.MonoNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numCountMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountMax)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Delay (ms):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtDelay
            // 
            this.mmtDelay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtDelay.DecimalPlaces = ((uint)(0u));
            this.mmtDelay.LargeChange = 0;
            this.mmtDelay.Location = new System.Drawing.Point(76, 28);
            this.mmtDelay.MaxValue = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.mmtDelay.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mmtDelay.Name = "mmtDelay";
            this.mmtDelay.Size = new System.Drawing.Size(261, 24);
            this.mmtDelay.SmallChange = 0;
            this.mmtDelay.TabIndex = 9;
            this.mmtDelay.TickCount = 10;
            this.mmtDelay.Tooltip = "Delay in milliseconds";
            this.mmtDelay.ValueMax = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.mmtDelay.ValueMin = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtDelay.ValueChanged += new System.EventHandler(this.mmtDelay_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Volume:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtVolume
            // 
            this.mmtVolume.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtVolume.DecimalPlaces = ((uint)(1u));
            this.mmtVolume.LargeChange = 0;
            this.mmtVolume.Location = new System.Drawing.Point(76, 58);
            this.mmtVolume.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtVolume.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtVolume.Name = "mmtVolume";
            this.mmtVolume.Size = new System.Drawing.Size(261, 24);
            this.mmtVolume.SmallChange = 0;
            this.mmtVolume.TabIndex = 11;
            this.mmtVolume.TickCount = 10;
            this.mmtVolume.Tooltip = "Volume of the echoes";
            this.mmtVolume.ValueMax = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.mmtVolume.ValueMin = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.mmtVolume.ValueChanged += new System.EventHandler(this.mmtDelay_ValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Echoes:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numCountMin
            // 
            this.numCountMin.Location = new System.Drawing.Point(76, 88);
            this.numCountMin.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numCountMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountMin.Name = "numCountMin";
            this.numCountMin.Size = new System.Drawing.Size(39, 20);
            this.numCountMin.TabIndex = 13;
            this.toolTip1.SetToolTip(this.numCountMin, "Fewest echoes");
            this.numCountMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountMin.ValueChanged += new System.EventHandler(this.mmtDelay_ValueChanged);
            // 
            // numCountMax
            // 
            this.numCountMax.Location = new System.Drawing.Point(120, 88);
            this.numCountMax.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numCountMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCountMax.Name = "numCountMax";
            this.numCountMax.Size = new System.Drawing.Size(39, 20);
            this.numCountMax.TabIndex = 14;
            this.toolTip1.SetToolTip(this.numCountMax, "Most echoes");
            this.numCountMax.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numCountMax.ValueChanged += new System.EventHandler(this.mmtDelay_ValueChanged);
            // 
            // EffectEchoRnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numCountMax);
            this.Controls.Add(this.numCountMin);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mmtVolume);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mmtDelay);
            this.Controls.Add(this.label1);
            this.EffectsId = 0;
            this.EffectsName = "Echo";
            this.Name = "EffectEchoRnd";
            this.Size = new System.Drawing.Size(340, 121);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.mmtDelay, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.mmtVolume, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.numCountMin, 0);
            this.Controls.SetChildIndex(this.numCountMax, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numCountMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCountMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private MinMaxTrackBar mmtDelay;
        private System.Windows.Forms.Label label2;
        private MinMaxTrackBar mmtVolume;
        private System.Windows.Forms.Label label3;
        private MonoNumericUpDown numCountMin;
        private MonoNumericUpDown numCountMax;
    }
}

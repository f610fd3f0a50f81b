namespace DalvaVel
{
    partial class EffectFlangerRnd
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
            this.mmtSpeed = new DalvaVel.MinMaxTrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.mmtOffset = new DalvaVel.MinMaxTrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.mmtStrength = new DalvaVel.MinMaxTrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.numInverted = new DalvaVel.MonoNumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numInverted)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Speed:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtSpeed
            // 
            this.mmtSpeed.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtSpeed.DecimalPlaces = ((uint)(1u));
            this.mmtSpeed.LargeChange = 0;
            this.mmtSpeed.Location = new System.Drawing.Point(76, 28);
            this.mmtSpeed.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtSpeed.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.mmtSpeed.Name = "mmtSpeed";
            this.mmtSpeed.Size = new System.Drawing.Size(261, 24);
            this.mmtSpeed.SmallChange = 0;
            this.mmtSpeed.TabIndex = 9;
            this.mmtSpeed.TickCount = 10;
            this.mmtSpeed.Tooltip = "Speed";
            this.mmtSpeed.ValueMax = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.mmtSpeed.ValueMin = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.mmtSpeed.ValueChanged += new System.EventHandler(this.mmtSpeed_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Offset:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtOffset
            // 
            this.mmtOffset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtOffset.DecimalPlaces = ((uint)(1u));
            this.mmtOffset.LargeChange = 0;
            this.mmtOffset.Location = new System.Drawing.Point(76, 58);
            this.mmtOffset.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtOffset.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtOffset.Name = "mmtOffset";
            this.mmtOffset.Size = new System.Drawing.Size(261, 24);
            this.mmtOffset.SmallChange = 0;
            this.mmtOffset.TabIndex = 11;
            this.mmtOffset.TickCount = 10;
            this.mmtOffset.Tooltip = "Offset";
            this.mmtOffset.ValueMax = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.mmtOffset.ValueMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtOffset.ValueChanged += new System.EventHandler(this.mmtSpeed_ValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Strength:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtStrength
            // 
            this.mmtStrength.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtStrength.DecimalPlaces = ((uint)(1u));
            this.mmtStrength.LargeChange = 0;
            this.mmtStrength.Location = new System.Drawing.Point(76, 88);
            this.mmtStrength.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtStrength.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtStrength.Name = "mmtStrength";
            this.mmtStrength.Size = new System.Drawing.Size(261, 24);
            this.mmtStrength.SmallChange = 0;
            this.mmtStrength.TabIndex = 13;
            this.mmtStrength.TickCount = 10;
            this.mmtStrength.Tooltip = "Strength";
            this.mmtStrength.ValueMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtStrength.ValueMin = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.mmtStrength.ValueChanged += new System.EventHandler(this.mmtSpeed_ValueChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Inverted:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numInverted
            // 
            this.numInverted.Location = new System.Drawing.Point(76, 118);
            this.numInverted.Name = "numInverted";
            this.numInverted.Size = new System.Drawing.Size(39, 20);
            this.numInverted.TabIndex = 15;
            this.toolTip1.SetToolTip(this.numInverted, "Probability of Inverted being active");
            this.numInverted.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numInverted.ValueChanged += new System.EventHandler(this.mmtSpeed_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(118, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "%";
            // 
            // EffectFlangerRnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numInverted);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.mmtStrength);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mmtOffset);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mmtSpeed);
            this.Controls.Add(this.label1);
            this.EffectsId = 3;
            this.EffectsName = "Flanger";
            this.Name = "EffectFlangerRnd";
            this.Size = new System.Drawing.Size(340, 151);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.mmtSpeed, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.mmtOffset, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.mmtStrength, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.numInverted, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numInverted)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private MinMaxTrackBar mmtSpeed;
        private System.Windows.Forms.Label label2;
        private MinMaxTrackBar mmtOffset;
        private System.Windows.Forms.Label label3;
        private MinMaxTrackBar mmtStrength;
        private System.Windows.Forms.Label label4;
        private MonoNumericUpDown numInverted;
        private System.Windows.Forms.Label label5;
    }
}

namespace DalvaVel
{
    partial class EffectOverdriveRnd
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
            this.mmtAmount = new DalvaVel.MinMaxTrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.numSoft = new DalvaVel.MonoNumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numSoft)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Amount:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtAmount
            // 
            this.mmtAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtAmount.DecimalPlaces = ((uint)(1u));
            this.mmtAmount.LargeChange = 0;
            this.mmtAmount.Location = new System.Drawing.Point(76, 28);
            this.mmtAmount.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtAmount.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtAmount.Name = "mmtAmount";
            this.mmtAmount.Size = new System.Drawing.Size(261, 24);
            this.mmtAmount.SmallChange = 0;
            this.mmtAmount.TabIndex = 9;
            this.mmtAmount.TickCount = 10;
            this.mmtAmount.Tooltip = "Amount";
            this.mmtAmount.ValueMax = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.mmtAmount.ValueMin = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mmtAmount.ValueChanged += new System.EventHandler(this.mmtAmount_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Soft:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numSoft
            // 
            this.numSoft.Location = new System.Drawing.Point(76, 58);
            this.numSoft.Name = "numSoft";
            this.numSoft.Size = new System.Drawing.Size(39, 20);
            this.numSoft.TabIndex = 11;
            this.toolTip1.SetToolTip(this.numSoft, "Probability of Soft being active");
            this.numSoft.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numSoft.ValueChanged += new System.EventHandler(this.mmtAmount_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(118, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "%";
            // 
            // EffectOverdriveRnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numSoft);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mmtAmount);
            this.Controls.Add(this.label1);
            this.EffectsId = 2;
            this.EffectsName = "Overdrive";
            this.Name = "EffectOverdriveRnd";
            this.Size = new System.Drawing.Size(340, 91);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.mmtAmount, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.numSoft, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numSoft)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private MinMaxTrackBar mmtAmount;
        private System.Windows.Forms.Label label2;
        private MonoNumericUpDown numSoft;
        private System.Windows.Forms.Label label3;
    }
}

namespace DalvaVel
{
    partial class EffectReverbRnd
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
            this.mmtRoomSize = new DalvaVel.MinMaxTrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.mmtWetDry = new DalvaVel.MinMaxTrackBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Room size:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtRoomSize
            // 
            this.mmtRoomSize.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtRoomSize.DecimalPlaces = ((uint)(1u));
            this.mmtRoomSize.LargeChange = 0;
            this.mmtRoomSize.Location = new System.Drawing.Point(76, 28);
            this.mmtRoomSize.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtRoomSize.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtRoomSize.Name = "mmtRoomSize";
            this.mmtRoomSize.Size = new System.Drawing.Size(261, 24);
            this.mmtRoomSize.SmallChange = 0;
            this.mmtRoomSize.TabIndex = 9;
            this.mmtRoomSize.TickCount = 10;
            this.mmtRoomSize.Tooltip = "Room size";
            this.mmtRoomSize.ValueMax = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.mmtRoomSize.ValueMin = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.mmtRoomSize.ValueChanged += new System.EventHandler(this.mmtRoomSize_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Wet/dry:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtWetDry
            // 
            this.mmtWetDry.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtWetDry.DecimalPlaces = ((uint)(1u));
            this.mmtWetDry.LargeChange = 0;
            this.mmtWetDry.Location = new System.Drawing.Point(76, 58);
            this.mmtWetDry.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtWetDry.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtWetDry.Name = "mmtWetDry";
            this.mmtWetDry.Size = new System.Drawing.Size(261, 24);
            this.mmtWetDry.SmallChange = 0;
            this.mmtWetDry.TabIndex = 11;
            this.mmtWetDry.TickCount = 10;
            this.mmtWetDry.Tooltip = "Wet/dry";
            this.mmtWetDry.ValueMax = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.mmtWetDry.ValueMin = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.mmtWetDry.ValueChanged += new System.EventHandler(this.mmtRoomSize_ValueChanged);
            // 
            // EffectReverbRnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mmtWetDry);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mmtRoomSize);
            this.Controls.Add(this.label1);
            this.EffectsId = 1;
            this.EffectsName = "Reverb";
            this.Name = "EffectReverbRnd";
            this.Size = new System.Drawing.Size(340, 91);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.mmtRoomSize, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.mmtWetDry, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private MinMaxTrackBar mmtRoomSize;
        private System.Windows.Forms.Label label2;
        private MinMaxTrackBar mmtWetDry;
    }
}

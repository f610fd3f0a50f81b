namespace DalvaVel
{
    partial class EffectChordRnd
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
            this.mmtVoice1Note = new DalvaVel.MinMaxTrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.mmtVoice1Amplitude = new DalvaVel.MinMaxTrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.mmtVoice2Note = new DalvaVel.MinMaxTrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.mmtVoice2Amplitude = new DalvaVel.MinMaxTrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.mmtVoice3Note = new DalvaVel.MinMaxTrackBar();
            this.label6 = new System.Windows.Forms.Label();
            this.mmtVoice3Amplitude = new DalvaVel.MinMaxTrackBar();
            this.label7 = new System.Windows.Forms.Label();
            this.mmtVoice4Note = new DalvaVel.MinMaxTrackBar();
            this.label8 = new System.Windows.Forms.Label();
            this.mmtVoice4Amplitude = new DalvaVel.MinMaxTrackBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Note 1:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtVoice1Note
            // 
            this.mmtVoice1Note.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtVoice1Note.DecimalPlaces = ((uint)(2u));
            this.mmtVoice1Note.LargeChange = 0;
            this.mmtVoice1Note.Location = new System.Drawing.Point(76, 28);
            this.mmtVoice1Note.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtVoice1Note.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.mmtVoice1Note.Name = "mmtVoice1Note";
            this.mmtVoice1Note.Size = new System.Drawing.Size(261, 24);
            this.mmtVoice1Note.SmallChange = 0;
            this.mmtVoice1Note.TabIndex = 9;
            this.mmtVoice1Note.TickCount = 10;
            this.mmtVoice1Note.Tooltip = "Voice 1 note in semitones";
            this.mmtVoice1Note.ValueMax = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtVoice1Note.ValueMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtVoice1Note.ValueChanged += new System.EventHandler(this.mmtVoice1Note_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Volume 1:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtVoice1Amplitude
            // 
            this.mmtVoice1Amplitude.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtVoice1Amplitude.DecimalPlaces = ((uint)(1u));
            this.mmtVoice1Amplitude.LargeChange = 0;
            this.mmtVoice1Amplitude.Location = new System.Drawing.Point(76, 58);
            this.mmtVoice1Amplitude.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtVoice1Amplitude.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtVoice1Amplitude.Name = "mmtVoice1Amplitude";
            this.mmtVoice1Amplitude.Size = new System.Drawing.Size(261, 24);
            this.mmtVoice1Amplitude.SmallChange = 0;
            this.mmtVoice1Amplitude.TabIndex = 11;
            this.mmtVoice1Amplitude.TickCount = 10;
            this.mmtVoice1Amplitude.Tooltip = "Voice 1 volume";
            this.mmtVoice1Amplitude.ValueMax = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtVoice1Amplitude.ValueMin = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.mmtVoice1Amplitude.ValueChanged += new System.EventHandler(this.mmtVoice1Note_ValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Note 2:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtVoice2Note
            // 
            this.mmtVoice2Note.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtVoice2Note.DecimalPlaces = ((uint)(2u));
            this.mmtVoice2Note.LargeChange = 0;
            this.mmtVoice2Note.Location = new System.Drawing.Point(76, 88);
            this.mmtVoice2Note.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtVoice2Note.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.mmtVoice2Note.Name = "mmtVoice2Note";
            this.mmtVoice2Note.Size = new System.Drawing.Size(261, 24);
            this.mmtVoice2Note.SmallChange = 0;
            this.mmtVoice2Note.TabIndex = 13;
            this.mmtVoice2Note.TickCount = 10;
            this.mmtVoice2Note.Tooltip = "Voice 2 note in semitones";
            this.mmtVoice2Note.ValueMax = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.mmtVoice2Note.ValueMin = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.mmtVoice2Note.ValueChanged += new System.EventHandler(this.mmtVoice1Note_ValueChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Volume 2:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtVoice2Amplitude
            // 
            this.mmtVoice2Amplitude.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtVoice2Amplitude.DecimalPlaces = ((uint)(1u));
            this.mmtVoice2Amplitude.LargeChange = 0;
            this.mmtVoice2Amplitude.Location = new System.Drawing.Point(76, 118);
            this.mmtVoice2Amplitude.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtVoice2Amplitude.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtVoice2Amplitude.Name = "mmtVoice2Amplitude";
            this.mmtVoice2Amplitude.Size = new System.Drawing.Size(261, 24);
            this.mmtVoice2Amplitude.SmallChange = 0;
            this.mmtVoice2Amplitude.TabIndex = 15;
            this.mmtVoice2Amplitude.TickCount = 10;
            this.mmtVoice2Amplitude.Tooltip = "Voice 2 volume";
            this.mmtVoice2Amplitude.ValueMax = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.mmtVoice2Amplitude.ValueMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtVoice2Amplitude.ValueChanged += new System.EventHandler(this.mmtVoice1Note_ValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(3, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Note 3:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtVoice3Note
            // 
            this.mmtVoice3Note.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtVoice3Note.DecimalPlaces = ((uint)(2u));
            this.mmtVoice3Note.LargeChange = 0;
            this.mmtVoice3Note.Location = new System.Drawing.Point(76, 148);
            this.mmtVoice3Note.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtVoice3Note.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.mmtVoice3Note.Name = "mmtVoice3Note";
            this.mmtVoice3Note.Size = new System.Drawing.Size(261, 24);
            this.mmtVoice3Note.SmallChange = 0;
            this.mmtVoice3Note.TabIndex = 17;
            this.mmtVoice3Note.TickCount = 10;
            this.mmtVoice3Note.Tooltip = "Voice 3 note in semitones";
            this.mmtVoice3Note.ValueMax = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.mmtVoice3Note.ValueMin = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.mmtVoice3Note.ValueChanged += new System.EventHandler(this.mmtVoice1Note_ValueChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 180);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Volume 3:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtVoice3Amplitude
            // 
            this.mmtVoice3Amplitude.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtVoice3Amplitude.DecimalPlaces = ((uint)(1u));
            this.mmtVoice3Amplitude.LargeChange = 0;
            this.mmtVoice3Amplitude.Location = new System.Drawing.Point(76, 178);
            this.mmtVoice3Amplitude.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtVoice3Amplitude.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtVoice3Amplitude.Name = "mmtVoice3Amplitude";
            this.mmtVoice3Amplitude.Size = new System.Drawing.Size(261, 24);
            this.mmtVoice3Amplitude.SmallChange = 0;
            this.mmtVoice3Amplitude.TabIndex = 19;
            this.mmtVoice3Amplitude.TickCount = 10;
            this.mmtVoice3Amplitude.Tooltip = "Voice 3 volume";
            this.mmtVoice3Amplitude.ValueMax = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.mmtVoice3Amplitude.ValueMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtVoice3Amplitude.ValueChanged += new System.EventHandler(this.mmtVoice1Note_ValueChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 210);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Note 4:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtVoice4Note
            // 
            this.mmtVoice4Note.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtVoice4Note.DecimalPlaces = ((uint)(2u));
            this.mmtVoice4Note.LargeChange = 0;
            this.mmtVoice4Note.Location = new System.Drawing.Point(76, 208);
            this.mmtVoice4Note.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtVoice4Note.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.mmtVoice4Note.Name = "mmtVoice4Note";
            this.mmtVoice4Note.Size = new System.Drawing.Size(261, 24);
            this.mmtVoice4Note.SmallChange = 0;
            this.mmtVoice4Note.TabIndex = 21;
            this.mmtVoice4Note.TickCount = 10;
            this.mmtVoice4Note.Tooltip = "Voice 4 note in semitones";
            this.mmtVoice4Note.ValueMax = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.mmtVoice4Note.ValueMin = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.mmtVoice4Note.ValueChanged += new System.EventHandler(this.mmtVoice1Note_ValueChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(3, 240);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Volume 4:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mmtVoice4Amplitude
            // 
            this.mmtVoice4Amplitude.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mmtVoice4Amplitude.DecimalPlaces = ((uint)(1u));
            this.mmtVoice4Amplitude.LargeChange = 0;
            this.mmtVoice4Amplitude.Location = new System.Drawing.Point(76, 238);
            this.mmtVoice4Amplitude.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mmtVoice4Amplitude.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtVoice4Amplitude.Name = "mmtVoice4Amplitude";
            this.mmtVoice4Amplitude.Size = new System.Drawing.Size(261, 24);
            this.mmtVoice4Amplitude.SmallChange = 0;
            this.mmtVoice4Amplitude.TabIndex = 23;
            this.mmtVoice4Amplitude.TickCount = 10;
            this.mmtVoice4Amplitude.Tooltip = "Voice 4 volume";
            this.mmtVoice4Amplitude.ValueMax = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.mmtVoice4Amplitude.ValueMin = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mmtVoice4Amplitude.ValueChanged += new System.EventHandler(this.mmtVoice1Note_ValueChanged);
            // 
            // EffectChordRnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mmtVoice4Amplitude);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.mmtVoice4Note);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.mmtVoice3Amplitude);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.mmtVoice3Note);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.mmtVoice2Amplitude);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.mmtVoice2Note);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mmtVoice1Amplitude);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mmtVoice1Note);
            this.Controls.Add(this.label1);
            this.EffectsId = 4;
            this.EffectsName = "Chord";
            this.Name = "EffectChordRnd";
            this.Size = new System.Drawing.Size(340, 271);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.mmtVoice1Note, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.mmtVoice1Amplitude, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.mmtVoice2Note, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.mmtVoice2Amplitude, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.mmtVoice3Note, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.mmtVoice3Amplitude, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.mmtVoice4Note, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.mmtVoice4Amplitude, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private MinMaxTrackBar mmtVoice1Note;
        private System.Windows.Forms.Label label2;
        private MinMaxTrackBar mmtVoice1Amplitude;
        private System.Windows.Forms.Label label3;
        private MinMaxTrackBar mmtVoice2Note;
        private System.Windows.Forms.Label label4;
        private MinMaxTrackBar mmtVoice2Amplitude;
        private System.Windows.Forms.Label label5;
        private MinMaxTrackBar mmtVoice3Note;
        private System.Windows.Forms.Label label6;
        private MinMaxTrackBar mmtVoice3Amplitude;
        private System.Windows.Forms.Label label7;
        private MinMaxTrackBar mmtVoice4Note;
        private System.Windows.Forms.Label label8;
        private MinMaxTrackBar mmtVoice4Amplitude;
    }
}

namespace DalvaVel
{
    partial class EffectChord
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.numVoice1Note = new DalvaVel.NumericUpDownUndo();
            this.ctrVoice1Amplitude = new DalvaVel.ConvenientTrackbar();
            this.label3 = new System.Windows.Forms.Label();
            this.numVoice2Note = new DalvaVel.NumericUpDownUndo();
            this.ctrVoice2Amplitude = new DalvaVel.ConvenientTrackbar();
            this.label1 = new System.Windows.Forms.Label();
            this.numVoice3Note = new DalvaVel.NumericUpDownUndo();
            this.ctrVoice3Amplitude = new DalvaVel.ConvenientTrackbar();
            this.label2 = new System.Windows.Forms.Label();
            this.numVoice4Note = new DalvaVel.NumericUpDownUndo();
            this.ctrVoice4Amplitude = new DalvaVel.ConvenientTrackbar();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numVoice1Note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVoice2Note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVoice3Note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVoice4Note)).BeginInit();
            this.SuspendLayout();
            // 
            // numVoice1Note
            // 
            this.numVoice1Note.DecimalPlaces = 2;
            this.numVoice1Note.Location = new System.Drawing.Point(82, 36);
            this.numVoice1Note.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numVoice1Note.Name = "numVoice1Note";
            this.numVoice1Note.Size = new System.Drawing.Size(59, 20);
            this.numVoice1Note.TabIndex = 6;
            this.toolTip1.SetToolTip(this.numVoice1Note, "Relative note");
            this.numVoice1Note.UndoSuggested += new System.EventHandler(this.numVoice1Note_UndoSuggested);
            // 
            // ctrVoice1Amplitude
            // 
            this.ctrVoice1Amplitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrVoice1Amplitude.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrVoice1Amplitude.DecimalPlaces = ((uint)(1u));
            this.ctrVoice1Amplitude.LargeChange = 50;
            this.ctrVoice1Amplitude.Location = new System.Drawing.Point(147, 27);
            this.ctrVoice1Amplitude.MaxSliderValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrVoice1Amplitude.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrVoice1Amplitude.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrVoice1Amplitude.Name = "ctrVoice1Amplitude";
            this.ctrVoice1Amplitude.Size = new System.Drawing.Size(311, 29);
            this.ctrVoice1Amplitude.TabIndex = 7;
            this.ctrVoice1Amplitude.TickFrequency = 50;
            this.ctrVoice1Amplitude.Tooltip = "Volume";
            this.ctrVoice1Amplitude.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
            this.ctrVoice1Amplitude.UndoSuggested += new System.EventHandler(this.numVoice1Note_UndoSuggested);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 112;
            this.label3.Text = "Voice 1:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numVoice2Note
            // 
            this.numVoice2Note.DecimalPlaces = 2;
            this.numVoice2Note.Location = new System.Drawing.Point(82, 69);
            this.numVoice2Note.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numVoice2Note.Name = "numVoice2Note";
            this.numVoice2Note.Size = new System.Drawing.Size(59, 20);
            this.numVoice2Note.TabIndex = 8;
            this.toolTip1.SetToolTip(this.numVoice2Note, "Relative note");
            this.numVoice2Note.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numVoice2Note.UndoSuggested += new System.EventHandler(this.numVoice1Note_UndoSuggested);
            // 
            // ctrVoice2Amplitude
            // 
            this.ctrVoice2Amplitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrVoice2Amplitude.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrVoice2Amplitude.DecimalPlaces = ((uint)(1u));
            this.ctrVoice2Amplitude.LargeChange = 50;
            this.ctrVoice2Amplitude.Location = new System.Drawing.Point(147, 60);
            this.ctrVoice2Amplitude.MaxSliderValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrVoice2Amplitude.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrVoice2Amplitude.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrVoice2Amplitude.Name = "ctrVoice2Amplitude";
            this.ctrVoice2Amplitude.Size = new System.Drawing.Size(311, 29);
            this.ctrVoice2Amplitude.TabIndex = 9;
            this.ctrVoice2Amplitude.TickFrequency = 50;
            this.ctrVoice2Amplitude.Tooltip = "Volume";
            this.ctrVoice2Amplitude.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.ctrVoice2Amplitude.UndoSuggested += new System.EventHandler(this.numVoice1Note_UndoSuggested);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 112;
            this.label1.Text = "Voice 2:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numVoice3Note
            // 
            this.numVoice3Note.DecimalPlaces = 2;
            this.numVoice3Note.Location = new System.Drawing.Point(82, 102);
            this.numVoice3Note.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numVoice3Note.Name = "numVoice3Note";
            this.numVoice3Note.Size = new System.Drawing.Size(59, 20);
            this.numVoice3Note.TabIndex = 10;
            this.toolTip1.SetToolTip(this.numVoice3Note, "Relative note");
            this.numVoice3Note.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numVoice3Note.UndoSuggested += new System.EventHandler(this.numVoice1Note_UndoSuggested);
            // 
            // ctrVoice3Amplitude
            // 
            this.ctrVoice3Amplitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrVoice3Amplitude.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrVoice3Amplitude.DecimalPlaces = ((uint)(1u));
            this.ctrVoice3Amplitude.LargeChange = 50;
            this.ctrVoice3Amplitude.Location = new System.Drawing.Point(147, 93);
            this.ctrVoice3Amplitude.MaxSliderValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrVoice3Amplitude.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrVoice3Amplitude.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrVoice3Amplitude.Name = "ctrVoice3Amplitude";
            this.ctrVoice3Amplitude.Size = new System.Drawing.Size(311, 29);
            this.ctrVoice3Amplitude.TabIndex = 11;
            this.ctrVoice3Amplitude.TickFrequency = 50;
            this.ctrVoice3Amplitude.Tooltip = "Volume";
            this.ctrVoice3Amplitude.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.ctrVoice3Amplitude.UndoSuggested += new System.EventHandler(this.numVoice1Note_UndoSuggested);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 112;
            this.label2.Text = "Voice 3:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numVoice4Note
            // 
            this.numVoice4Note.DecimalPlaces = 2;
            this.numVoice4Note.Location = new System.Drawing.Point(82, 135);
            this.numVoice4Note.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numVoice4Note.Name = "numVoice4Note";
            this.numVoice4Note.Size = new System.Drawing.Size(59, 20);
            this.numVoice4Note.TabIndex = 12;
            this.toolTip1.SetToolTip(this.numVoice4Note, "Relative note");
            this.numVoice4Note.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numVoice4Note.UndoSuggested += new System.EventHandler(this.numVoice1Note_UndoSuggested);
            // 
            // ctrVoice4Amplitude
            // 
            this.ctrVoice4Amplitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrVoice4Amplitude.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrVoice4Amplitude.DecimalPlaces = ((uint)(1u));
            this.ctrVoice4Amplitude.LargeChange = 50;
            this.ctrVoice4Amplitude.Location = new System.Drawing.Point(147, 126);
            this.ctrVoice4Amplitude.MaxSliderValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrVoice4Amplitude.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrVoice4Amplitude.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrVoice4Amplitude.Name = "ctrVoice4Amplitude";
            this.ctrVoice4Amplitude.Size = new System.Drawing.Size(311, 29);
            this.ctrVoice4Amplitude.TabIndex = 13;
            this.ctrVoice4Amplitude.TickFrequency = 50;
            this.ctrVoice4Amplitude.Tooltip = "Volume";
            this.ctrVoice4Amplitude.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrVoice4Amplitude.UndoSuggested += new System.EventHandler(this.numVoice1Note_UndoSuggested);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 112;
            this.label4.Text = "Voice 4:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // EffectChord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrVoice4Amplitude);
            this.Controls.Add(this.numVoice4Note);
            this.Controls.Add(this.ctrVoice3Amplitude);
            this.Controls.Add(this.numVoice3Note);
            this.Controls.Add(this.ctrVoice2Amplitude);
            this.Controls.Add(this.numVoice2Note);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ctrVoice1Amplitude);
            this.Controls.Add(this.numVoice1Note);
            this.EffectsId = 4;
            this.EffectsName = "Chord";
            this.Name = "EffectChord";
            this.Size = new System.Drawing.Size(542, 161);
            this.Controls.SetChildIndex(this.numVoice1Note, 0);
            this.Controls.SetChildIndex(this.ctrVoice1Amplitude, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.numVoice2Note, 0);
            this.Controls.SetChildIndex(this.ctrVoice2Amplitude, 0);
            this.Controls.SetChildIndex(this.numVoice3Note, 0);
            this.Controls.SetChildIndex(this.ctrVoice3Amplitude, 0);
            this.Controls.SetChildIndex(this.numVoice4Note, 0);
            this.Controls.SetChildIndex(this.ctrVoice4Amplitude, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numVoice1Note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVoice2Note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVoice3Note)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVoice4Note)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private NumericUpDownUndo numVoice1Note;
        private ConvenientTrackbar ctrVoice1Amplitude;
        private System.Windows.Forms.Label label3;
        private NumericUpDownUndo numVoice2Note;
        private ConvenientTrackbar ctrVoice2Amplitude;
        private System.Windows.Forms.Label label1;
        private NumericUpDownUndo numVoice3Note;
        private ConvenientTrackbar ctrVoice3Amplitude;
        private System.Windows.Forms.Label label2;
        private NumericUpDownUndo numVoice4Note;
        private ConvenientTrackbar ctrVoice4Amplitude;
        private System.Windows.Forms.Label label4;
    }
}

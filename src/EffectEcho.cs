/*
 * Adds decaying, delayed copies of a sound to itself and saves its three settings in a small byte
 * record. ApplyEffect reads the controls directly, GetSaveData and SetupFromSaveData mirror each
 * other's layout, and all three controls share one undo handler.
 */
using System;
using System.Windows.Forms;


namespace DalvaVel
{
    public class EffectEcho : EffectsPanel
    {

        #region WindowsFormsDesignerVariables
        private System.ComponentModel.IContainer components;
        private ConvenientTrackbar ctrDelay;
        private ConvenientTrackbar ctrVolume;
        private NumericUpDownUndo numCount;
        private Label label1;
        private Label label2;
        private Label label3;
        #endregion


        public EffectEcho()
        {
            InitializeComponent();
        }



        #region Overrides
        public override int[] ApplyEffect(int[] soundData, int hzmulti)
        {
            // The length is kept; the k-th echo starts k delays in, scaled by volume^k.
            double delay = (double)ctrDelay.Value * 22.05 * hzmulti;
            double volume = (double)ctrVolume.Value / 100;
            int[] echoed = new int[soundData.Length];
            soundData.CopyTo(echoed, 0);
            for (int k = 1; k <= (int)numCount.Value; k++)
            {
                // With delay 250 and hzmulti 1, delay is 5512.5, so echo 1 starts at 5512 and echo
                // 2 at 11025; an echo starting past the end adds nothing.
                int offset = (int)(k * delay);
                // A volume of 50 gives 0.5, so echo 1 is at half level and echo 2 at a quarter.
                double factor = Math.Pow(volume, k);
                // Reading from soundData rather than echoed keeps echoes from being echoed again.
                for (int i = offset; i < echoed.Length; i++)
                    echoed[i] += (int)(soundData[i - offset] * factor);
            }
            return echoed;
        }

        public override byte[] GetSaveData()
        {
            byte[] ret = new byte[8];
            // Bytes 3 to 6 hold the delay and volume raw values, high byte first, and byte 7 the
            // count, which its 1 to 50 range keeps within one byte.
            GetSaveDataBasePopulate(ref ret);
            int ctrDelayValue = ctrDelay.GetRawValue();
            int ctrVolumeValue = ctrVolume.GetRawValue();
            ret[3] = (byte)(ctrDelayValue / 256 % 256);
            ret[4] = (byte)(ctrDelayValue % 256);
            ret[5] = (byte)(ctrVolumeValue / 256 % 256);
            ret[6] = (byte)(ctrVolumeValue % 256);
            ret[7] = (byte)numCount.Value;
            return ret;
        }

        public override void SetupFromSaveData(byte[] saveData, int version)
        {
            base.SetupFromSaveData(saveData, version);
            // Inverse of GetSaveData; saveData needs at least 8 bytes.
            int ctrDelayValue = saveData[3] * 256 + saveData[4];
            int ctrVolumeValue = saveData[5] * 256 + saveData[6];
            ctrDelay.SetRawValue(ctrDelayValue);
            ctrVolume.SetRawValue(ctrVolumeValue);
            numCount.SetValue(saveData[7]);
        }
        #endregion



        #region DesignerCode
        private void ctrDelay_UndoSuggested(object sender, EventArgs e)
        {
            SaveUndoMaybe();
        }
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
            this.ctrDelay = new DalvaVel.ConvenientTrackbar();
            this.ctrVolume = new DalvaVel.ConvenientTrackbar();
            this.numCount = new DalvaVel.NumericUpDownUndo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrDelay
            // 
            this.ctrDelay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrDelay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrDelay.DecimalPlaces = ((uint)(0u));
            this.ctrDelay.LargeChange = 50;
            this.ctrDelay.Location = new System.Drawing.Point(78, 27);
            this.ctrDelay.MaxSliderValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.ctrDelay.MaxValue = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.ctrDelay.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrDelay.Name = "ctrDelay";
            this.ctrDelay.Size = new System.Drawing.Size(312, 29);
            this.ctrDelay.TabIndex = 6;
            this.ctrDelay.TickFrequency = 100;
            this.ctrDelay.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.ctrDelay.UndoSuggested += new System.EventHandler(this.ctrDelay_UndoSuggested);
            // 
            // ctrVolume
            // 
            this.ctrVolume.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrVolume.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrVolume.DecimalPlaces = ((uint)(1u));
            this.ctrVolume.LargeChange = 50;
            this.ctrVolume.Location = new System.Drawing.Point(78, 60);
            this.ctrVolume.MaxSliderValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrVolume.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrVolume.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrVolume.Name = "ctrVolume";
            this.ctrVolume.Size = new System.Drawing.Size(312, 29);
            this.ctrVolume.TabIndex = 7;
            this.ctrVolume.TickFrequency = 50;
            this.ctrVolume.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.ctrVolume.UndoSuggested += new System.EventHandler(this.ctrDelay_UndoSuggested);
            // 
            // numCount
            // 
            this.numCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numCount.Location = new System.Drawing.Point(396, 31);
            this.numCount.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCount.Name = "numCount";
            this.numCount.Size = new System.Drawing.Size(45, 20);
            this.numCount.TabIndex = 8;
            this.toolTip1.SetToolTip(this.numCount, "Number of echoes");
            this.numCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numCount.UndoSuggested += new System.EventHandler(this.ctrDelay_UndoSuggested);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Delay (ms):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Volume:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(396, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Echoes";
            // 
            // EffectEcho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numCount);
            this.Controls.Add(this.ctrVolume);
            this.Controls.Add(this.ctrDelay);
            this.EffectsId = 0;
            this.EffectsName = "Echo";
            this.Name = "EffectEcho";
            this.Size = new System.Drawing.Size(542, 96);
            this.Controls.SetChildIndex(this.ctrDelay, 0);
            this.Controls.SetChildIndex(this.ctrVolume, 0);
            this.Controls.SetChildIndex(this.numCount, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


    }
}

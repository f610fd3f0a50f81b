/*
 * Distorts a sample buffer in place, using the buffer's own positive and negative peaks as limits.
 * It either hard-clips an amplified signal or softly pulls samples toward those peaks. The amount
 * trackbar and the Soft checkbox are the only settings. ApplyEffect reads them on each call,
 * GetSaveData packs them after the base header, and SetupFromSaveData restores them from the same
 * byte positions. A user change to either control asks the base panel for an undo snapshot.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace DalvaVel
{
    public class EffectOverdrive : EffectsPanel
    {

        #region WindowsFormsDesignerVariables
        private System.ComponentModel.IContainer components;
        private Label label1;
        private CheckBox chkSoft;
        private ConvenientTrackbar ctrAmount;
        #endregion


        public EffectOverdrive()
        {
            InitializeComponent();
        }



        #region Overrides
        public override int[] ApplyEffect(int[] soundData, int hzmulti)
        {
            // Both peaks start at zero, so yMax is never negative and yMin is never positive; an
            // all-negative buffer keeps yMax at zero.
            int yMax = 0, yMin = 0;
            for (int i = 0; i < soundData.Length; i++)
            {
                if (soundData[i] > yMax)
                    yMax = soundData[i];
                if (soundData[i] < yMin)
                    yMin = soundData[i];
            }
            int value = ctrAmount.GetRawValue();
            // Hard-mode gain grows with the square of the raw amount: a raw value of 100 gives 10
            // * 0.01 * 10 + 1 = 2, and zero gives a gain of 1.
            float valueFactorHard = (value / 10f) * 0.01f * (value / 10f) + 1;
            if (chkSoft.Checked)
            {
                float valueFactorSoft = value * 0.001f;
                for (int i = 0; i < soundData.Length; i++)
                {
                    // Peak samples are left unchanged. This also keeps the divisions below away
                    // from a zero peak, since a positive sample implies yMax > 0, and a zero yMin
                    // only meets samples equal to it.
                    if (soundData[i] == yMax || soundData[i] == yMin)
                        continue;

                    if (soundData[i] > 0)
                    {
                        // delf grows as the sample nears the peak, up to valueFactorSoft. The ten
                        // blends leave yMax - (yMax - s) * (1 - delf)^10; with yMax 1000, s 500
                        // and a raw amount of 100, delf is 0.05 and the result rounds to 701.
                        float delf = ((float)soundData[i] / yMax) * valueFactorSoft;
                        float n = soundData[i];
                        n = n * (1 - delf) + yMax * delf;
                        n = n * (1 - delf) + yMax * delf;
                        n = n * (1 - delf) + yMax * delf;
                        n = n * (1 - delf) + yMax * delf;
                        n = n * (1 - delf) + yMax * delf;
                        n = n * (1 - delf) + yMax * delf;
                        n = n * (1 - delf) + yMax * delf;
                        n = n * (1 - delf) + yMax * delf;
                        n = n * (1 - delf) + yMax * delf;
                        n = n * (1 - delf) + yMax * delf;
                        soundData[i] = (int)(n + 0.5f);
                    }
                    else
                    {
                        // Mirrors the positive branch: s / yMin is positive for negative samples,
                        // and n is pulled toward yMin.
                        float delf = ((float)soundData[i] / yMin) * valueFactorSoft;
                        float n = soundData[i];
                        n = n * (1 - delf) + yMin * delf;
                        n = n * (1 - delf) + yMin * delf;
                        n = n * (1 - delf) + yMin * delf;
                        n = n * (1 - delf) + yMin * delf;
                        n = n * (1 - delf) + yMin * delf;
                        n = n * (1 - delf) + yMin * delf;
                        n = n * (1 - delf) + yMin * delf;
                        n = n * (1 - delf) + yMin * delf;
                        n = n * (1 - delf) + yMin * delf;
                        n = n * (1 - delf) + yMin * delf;
                        soundData[i] = (int)(n + 0.5f);
                    }
                }
            }
            else
            {
                long amplified = 0;
                for (int i = 0; i < soundData.Length; i++)
                {
                    // Amplified samples are clamped back to the original peaks, so the output
                    // never leaves the input's range.
                    amplified = (long)(soundData[i] * valueFactorHard + 0.5f);
                    if (amplified > yMax)
                        amplified = yMax;
                    if (amplified < yMin)
                        amplified = yMin;
                    soundData[i] = (int)amplified;
                }
            }
            return soundData;
        }

        /// <summary>
        /// Bytes before index 3 are left to GetSaveDataBasePopulate. Bytes 3-4 hold the raw amount,
        /// high byte first and limited to 16 bits, and bit 0 of byte 5 holds the Soft flag.
        /// </summary>
        public override byte[] GetSaveData()
        {
            byte[] ret = new byte[6];
            GetSaveDataBasePopulate(ref ret);
            int ctrValue = ctrAmount.GetRawValue();
            ret[3] = (byte)(ctrValue / 256 % 256);
            ret[4] = (byte)(ctrValue % 256);
            // The OR sets bit 0 without clearing any other bits already in byte 5.
            ret[5] |= (byte)(chkSoft.Checked ? 1 : 0);
            return ret;
        }

        /// <summary>
        /// Reads the layout written by GetSaveData, so saveData needs at least 6 bytes; the base
        /// restores its own part first.
        /// </summary>
        public override void SetupFromSaveData(byte[] saveData, int version)
        {
            base.SetupFromSaveData(saveData, version);
            int ctrValue = saveData[3] * 256 + saveData[4];
            bool isSoftChecked = (saveData[5] & 1) == 1;
            ctrAmount.SetRawValue(ctrValue);
            chkSoft.Checked = isSoftChecked;
        }
        #endregion



        #region DesignerCode
        private void ctrAmount_ValueChanged(object sender, EventArgs e)
        {
            SaveUndoMaybe();
        }

        /// <summary>
        /// Hooked to Click rather than a checked-changed event, so setting Checked in
        /// SetupFromSaveData does not request an undo snapshot.
        /// </summary>
        private void chkSoft_Click(object sender, EventArgs e)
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

        /// <summary>
        /// EffectsId 2 and EffectsName are set on the base panel here; undo for the trackbar is
        /// driven by its UndoSuggested event.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.chkSoft = new System.Windows.Forms.CheckBox();
            this.ctrAmount = new DalvaVel.ConvenientTrackbar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Amount:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkSoft
            // 
            this.chkSoft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSoft.AutoSize = true;
            this.chkSoft.Location = new System.Drawing.Point(396, 28);
            this.chkSoft.Name = "chkSoft";
            this.chkSoft.Size = new System.Drawing.Size(45, 17);
            this.chkSoft.TabIndex = 7;
            this.chkSoft.Text = "Soft";
            this.chkSoft.UseVisualStyleBackColor = true;
            this.chkSoft.Click += new System.EventHandler(this.chkSoft_Click);
            // 
            // ctrAmount
            // 
            this.ctrAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrAmount.DecimalPlaces = ((uint)(1u));
            this.ctrAmount.LargeChange = 50;
            this.ctrAmount.Location = new System.Drawing.Point(78, 27);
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
            this.ctrAmount.Size = new System.Drawing.Size(312, 29);
            this.ctrAmount.TabIndex = 6;
            this.ctrAmount.TickFrequency = 50;
            this.ctrAmount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ctrAmount.UndoSuggested += new System.EventHandler(this.ctrAmount_ValueChanged);
            // 
            // EffectOverdrive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkSoft);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ctrAmount);
            this.EffectsId = 2;
            this.EffectsName = "Overdrive";
            this.Name = "EffectOverdrive";
            this.Size = new System.Drawing.Size(542, 96);
            this.Controls.SetChildIndex(this.ctrAmount, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.chkSoft, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}

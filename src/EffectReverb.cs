/*
 * Builds a reverb tail from a sample buffer and returns a new, longer buffer that mixes it with
 * the dry signal. The input is high-pass filtered and padded with a silent tail. For each of 100
 * pseudo-random delays, a decaying feedback echo with a random sign is added to a reflection sum,
 * and the wet/dry setting then scales both parts. The random generator has a fixed seed, so the
 * same settings and input always give the same output. Room size and wet/dry are the only stored
 * settings, saved as two 16-bit values after the base header.
 */
using System;
using System.Windows.Forms;


namespace DalvaVel
{
    public class EffectReverb : EffectsPanel
    {

        #region WindowsFormsDesignerVariables
        private System.ComponentModel.IContainer components;
        private ConvenientTrackbar ctrRoomSize;
        private MonoNumericUpDown numericUpDown1;
        private ConvenientTrackbar ctrWetDry;
        private Label label1;
        private Label label2;
        #endregion


        public EffectReverb()
        {
            InitializeComponent();
        }



        #region Overrides
        public override int[] ApplyEffect(int[] soundData, int hzmulti)
        {
            float roomSize = ctrRoomSize.GetRawValue();
            roomSize *= 0.1f * 3;
            float amountModifier = 0.8f;
            Random rand = new Random(1002);
            // This section simulates pinpoint reflections.
            float del = roomSize * 5 * hzmulti;
            // All 200 delays are drawn, and del ends as the largest of them, which sizes the
            // buffers below; the reflection loop uses the first 100.
            float[] delays = new float[200];
            for (int i = 0; i < delays.Length; i++)
            {
                // With roomSize 3 (a raw value of 10) and hzmulti 1, Next gets 31 and 80, the
                // upper bound exclusive, so each step adds 0.62 to 1.58 samples.
                del += rand.Next((int)(roomSize * 10) + 1, (int)(roomSize * 25) + 5) * 0.02f * hzmulti;
                delays[i] = del;
            }
            // Output length is the input length plus twice the largest delay, leaving room for the
            // first repeat of each echo.
            int[] reflections = new int[soundData.Length + (int)(del * 2d)];
            // tempInpArr gets a silent tail of 2500 * hzmulti samples so echoes can ring past the
            // input's end; tempOutputData also holds the doubled delay.
            int[] tempOutputData = new int[soundData.Length + 2500 * hzmulti + (int)(del * 2d)];
            int[] tempInpArr = new int[soundData.Length + 2500 * hzmulti];
            int phaseChange;
            // The running average starts at the first sample, so the buffer must not be empty, and
            // the first filtered value is zero.
            int iavr = soundData[0];
            // The mix factor is 0.995 at hzmulti 1 and 0.9975 at hzmulti 2, so the average spans
            // about 200 * hzmulti samples.
            float avrMixFactor = 1 - 0.005f / hzmulti;
            for (int i = 0; i < soundData.Length; i++)
            {
                iavr = System.Convert.ToInt32(iavr * avrMixFactor + soundData[i] * (1f - avrMixFactor));
                tempInpArr[i] = soundData[i] - iavr; // high pass filter the data
            }

            // In the tail the input is zero, so the average decays and its negation continues the
            // filter output instead of jumping to zero.
            for (int i = soundData.Length; i < soundData.Length + 2500 * hzmulti; i++)
            {
                iavr = System.Convert.ToInt32(iavr * avrMixFactor);
                tempInpArr[i] = 0 - iavr;
            }
            for (int delInd = 0; delInd < delays.Length - 100; delInd++)
            {
                int del2 = (int)delays[delInd];
                // The gain shrinks by 0.9725 per reflection, so longer delays are quieter: about
                // 0.778 for the first and about 0.049 after 100.
                amountModifier = amountModifier * 0.9725f;
                // emptying the temporary array
                Array.Clear(tempOutputData, 0, tempOutputData.Length);
                // adding the actual delay
                for (int k = del2; k < tempInpArr.Length + del2; k++)
                    tempOutputData[k] = (int)(tempInpArr[k - del2] * amountModifier);
                // randomize phase of the actual refletion
                phaseChange = rand.Next(2) == 0 ? -1 : 1;   
                // These weights blend two neighbouring past samples in the feedback; at hzmulti 1
                // they are 0.75 and 0.25, a mild low-pass on each repeat.
                float avrFilterFactor = 0.25f * hzmulti;
                // The first feedback sample is handled on its own, so the loop below never reads z
                // - del2 - 1 below index 0, even when del2 is zero.
                tempOutputData[del2 * 2] += (int)(tempOutputData[del2 * 2 - del2] * amountModifier);
                // The loop runs forward and reads values it has already updated, so each repeat
                // feeds the next, giving echoes every del2 samples that decay by amountModifier
                // each time.
                for (int z = del2 * 2 + 1; z < tempOutputData.Length; z++)
                {
                    tempOutputData[z] += (int)((tempOutputData[z - del2] * amountModifier) * (1 - avrFilterFactor) + (tempOutputData[z - del2 - 1] * amountModifier) * avrFilterFactor); // echo effect, add delay every time
                }
                for (int f = 0; f < reflections.Length; f++)
                {
                    // Only the first reflections.Length samples are summed; the rest of the padded
                    // tail is cut off.
                    reflections[f] += (int)(tempOutputData[f] * phaseChange * 0.5); // final reflections with balanced volume
                }
            }


            // wet - dry
            float backFactor = ctrWetDry.GetRawValue() * 0.002f;
            // Both factors are capped at 1: a raw value of 250 gives 0.5 dry and full wet, while
            // 750 gives full dry and 0.5 wet. The wet part is then halved below.
            float inFactor = 2 - ctrWetDry.GetRawValue() * 0.002f;
            if (backFactor > 1)
                backFactor = 1;
            if (inFactor > 1)
                inFactor = 1;
            for (int i = 0; i < reflections.Length; i++)
                reflections[i] = (int)(reflections[i] * inFactor * 0.5f);
            // The dry signal is added only over the input's length; the extra samples hold reverb
            // alone.
            for (int i = 0; i < soundData.Length; i++)
            {
                reflections[i] += (int)(soundData[i] * backFactor);
            }
            // A new array is returned, and soundData itself is not modified.
            return reflections;
        }

        /// <summary>
        /// Linear interpolation between the two samples around point: point 2.25 with neighbours
        /// 100 and 200 gives 100 * 0.75 + 200 * 0.25 + 0.5, truncated to 125. point + 1 must lie
        /// inside the array.
        /// </summary>
        private int GetValueAtFloatPoint(int[] soundData, float point)
        {
            int i1 = soundData[(int)point];
            int i2 = soundData[(int)point + 1];
            float val2 = point - (int)point;
            return (int)(i1 * (1 - val2) + i2 * val2 + 0.5f);
        }

        public override byte[] GetSaveData()
        {
            // Room size goes in bytes 3-4 and wet/dry in bytes 5-6, each high byte first and
            // limited to 16 bits. SetupFromSaveData reads the same positions, so saveData needs at
            // least 7 bytes.
            byte[] ret = new byte[7];
            GetSaveDataBasePopulate(ref ret);
            int ctrRoomSizeValue = ctrRoomSize.GetRawValue();
            int ctrWetDryValue = ctrWetDry.GetRawValue();
            ret[3] = (byte)(ctrRoomSizeValue / 256 % 256);
            ret[4] = (byte)(ctrRoomSizeValue % 256);
            ret[5] = (byte)(ctrWetDryValue / 256 % 256);
            ret[6] = (byte)(ctrWetDryValue % 256);
            return ret;
        }

        public override void SetupFromSaveData(byte[] saveData, int version)
        {
            base.SetupFromSaveData(saveData, version);
            int ctrRoomSizeValue = saveData[3] * 256 + saveData[4];
            int ctrWetDryValue = saveData[5] * 256 + saveData[6];
            ctrRoomSize.SetRawValue(ctrRoomSizeValue);
            ctrWetDry.SetRawValue(ctrWetDryValue);

        }
        #endregion



        #region DesignerCode
        /// <summary>
        /// Shared by the UndoSuggested events of both trackbars.
        /// </summary>
        private void ctrRoomSize_UndoSuggested(object sender, EventArgs e)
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
        /// EffectsId 1 and EffectsName are set on the base panel here, along with the default
        /// values of both trackbars.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrRoomSize = new DalvaVel.ConvenientTrackbar();
            this.ctrWetDry = new DalvaVel.ConvenientTrackbar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ctrRoomSize
            // 
            this.ctrRoomSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrRoomSize.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrRoomSize.DecimalPlaces = ((uint)(1u));
            this.ctrRoomSize.LargeChange = 50;
            this.ctrRoomSize.Location = new System.Drawing.Point(78, 27);
            this.ctrRoomSize.MaxSliderValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrRoomSize.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrRoomSize.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrRoomSize.Name = "ctrRoomSize";
            this.ctrRoomSize.Size = new System.Drawing.Size(380, 29);
            this.ctrRoomSize.TabIndex = 6;
            this.ctrRoomSize.TickFrequency = 50;
            this.ctrRoomSize.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.ctrRoomSize.UndoSuggested += new System.EventHandler(this.ctrRoomSize_UndoSuggested);
            // 
            // ctrWetDry
            // 
            this.ctrWetDry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrWetDry.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrWetDry.DecimalPlaces = ((uint)(1u));
            this.ctrWetDry.LargeChange = 50;
            this.ctrWetDry.Location = new System.Drawing.Point(78, 60);
            this.ctrWetDry.MaxSliderValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrWetDry.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ctrWetDry.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrWetDry.Name = "ctrWetDry";
            this.ctrWetDry.Size = new System.Drawing.Size(380, 29);
            this.ctrWetDry.TabIndex = 7;
            this.ctrWetDry.TickFrequency = 50;
            this.ctrWetDry.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
            this.ctrWetDry.UndoSuggested += new System.EventHandler(this.ctrRoomSize_UndoSuggested);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Room size:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Wet/dry:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // EffectReverb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ctrWetDry);
            this.Controls.Add(this.ctrRoomSize);
            this.EffectsId = 1;
            this.EffectsName = "Reverb";
            this.Name = "EffectReverb";
            this.Size = new System.Drawing.Size(542, 96);
            this.Controls.SetChildIndex(this.ctrRoomSize, 0);
            this.Controls.SetChildIndex(this.ctrWetDry, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


    }
}

/*
 * Applies a bitcrusher effect to integer sample data. It first averages the input down to a lower
 * sample rate. It then quantizes those averages to a chosen number of levels, with optional dither
 * and centering, and finally interpolates linearly back to the original length. ApplyEffect drives
 * this path, using GetBetweenAverage for the downsampling and GetValueAtFloatPoint for both the
 * averaging and the final resampling. The depth and sample-rate trackbars and the two checkboxes
 * hold every setting, which GetSaveData packs into eight bytes and SetupFromSaveData reads back.
 */
using System;
using System.Windows.Forms;

namespace DalvaVel
{
    public partial class EffectBitcrusher : EffectsPanel
    {
        public EffectBitcrusher()
        {
            InitializeComponent();

            // Sets the starting tooltip for the designer default of 4 bits, which gives 2^4 = 16
            // values; ctrDepth_ValueChanged repeats this on later changes.
            int valuesPerDepth = (int)Math.Pow(2, (double)ctrDepth.Value);
            ctrDepth.Tooltip = ctrDepth.Value.ToString("0.00") + " bits = " + valuesPerDepth + " values";
        }
        
        public override int[] ApplyEffect(int[] soundData, int hzmulti)
        {
            int[] newData = new int[soundData.Length];
            // Ratio of reduced samples per input sample: 11025 Hz with hzmulti 1 gives 0.5, so
            // every two input samples become one reduced sample.
            double lerpAmount = (int)ctrSampleRate.Value / 22050.0;
            lerpAmount = lerpAmount / hzmulti;
            // The two spare slots hold the rounded-down length plus the clamped final average that
            // is written when the loop breaks.
            int[] bcReady = new int[(int)(soundData.Length * lerpAmount) + 2];
            int curPoint = 0; //0->bcReady.length

            // Step 1: Get sample rate reduction
            double nextAverageStep = ((1.0 / lerpAmount) * 0.5);
            // The first window ends half a step in, at 1.0 when lerpAmount is 0.5, and each later
            // window is a full step of 2.0 input samples wide.
            double lastAverageStep = 0.0;
            while (nextAverageStep <= (double)(soundData.Length - 1.0))
            {
                bcReady[curPoint] = Convert.ToInt32(GetBetweenAverage(soundData, lastAverageStep, nextAverageStep));
                curPoint++;
                lastAverageStep = nextAverageStep;
                nextAverageStep += ((1.0 / lerpAmount));

                // When the next window would run past the last sample, it is clamped to the final
                // index, so the tail of the input still yields one shorter average before the loop
                // stops.
                if (nextAverageStep > soundData.Length - 1)
                {
                    nextAverageStep = soundData.Length - 1;
                    bcReady[curPoint] = Convert.ToInt32(GetBetweenAverage(soundData, lastAverageStep, nextAverageStep));
                    break;
                }
            }

            // Step 2: Get bit depth
            int valuesPerDepth = (int)Math.Pow(2, (double)ctrDepth.Value) - 1;
            // Width of one quantization level in the range 0..65536, using integer division, so 4
            // bits gives 15 steps of 4369.
            double depthMultiplier = 65536 / valuesPerDepth;

            // 2a: Get the max value in all, so we know we can scale it up. This is great for Files that are below max volume.
            int maxValue = 0;
            for (int i=0; i<bcReady.Length; i++)
            {
                if (Math.Abs(bcReady[i]) > maxValue)
                    maxValue = Math.Abs(bcReady[i]);
            }
            // Peaks are capped at 32768000, the half-range the quantizer works in; dividing by
            // multiplier later stretches the loudest sample to that full half-range.
            if (maxValue > 32768000)
            {
                maxValue = 32768000;
            }
            double multiplier = maxValue / 32768000.0;

            // 2b: Stuff for rounding into selected depth
            int evenOrOdd = valuesPerDepth - ((valuesPerDepth / 2) * 2); //0->even; 1->odd
            // Odd step counts shift the grid by half a level, depthMultiplier*500 against a level
            // width of depthMultiplier*1000, which is 2184500 for 4 bits; checking Center removes
            // the shift.
            double depthCenterOffset = (double)evenOrOdd;
            depthCenterOffset *= depthMultiplier;
            depthCenterOffset *= (int)500;
            if (chkCenter.Checked == true)
                depthCenterOffset = 0; // Allow center removal

            // The fixed seed makes the dither pattern the same on every call, so the same input
            // always gives the same output.
            Random r = new Random(999);

            // Step 2c: Do it
            double ditherOffset = (double)0.0;
            int ditherDirectionSafety = 1;
            // An all-zero reduced signal skips quantizing, which also keeps a zero multiplier from
            // being used as a divisor.
            if (maxValue != 0)
            {
                for (int i = 0; i < bcReady.Length; i++)
                {
                    // Dither is suppressed for a sample equal to its successor; the last sample
                    // keeps the setting from the one before it.
                    if (i < bcReady.Length - 1)
                    {
                        if (bcReady[i] != bcReady[i + 1])
                            ditherDirectionSafety = 1;
                        else
                            ditherDirectionSafety = 0;
                    }

                    // r.Next(998) yields 0..997, so the offset spans -499..498 times
                    // depthMultiplier, just under half a level in either direction.
                    if (chkDither.Checked == true)
                        ditherOffset = (double)((r.Next(998) - 499) * depthMultiplier);

                    bcReady[i] = Convert.ToInt32(bcReady[i] / multiplier);
                    // Shifting by 32768000 makes the signal non-negative, so the level grid starts
                    // at zero.
                    bcReady[i] = Convert.ToInt32(bcReady[i]) + 32768000;
                    // Dividing by depthMultiplier*1000 and rounding with Convert.ToInt32 picks the
                    // nearest level; multiplying back and removing the center offset returns the
                    // value to the scaled range.
                    bcReady[i] = Convert.ToInt32(Convert.ToInt32((bcReady[i] + depthCenterOffset + ditherOffset * ditherDirectionSafety) / depthMultiplier / 1000) * depthMultiplier * 1000 - depthCenterOffset);

                    // Cut off
                    if (bcReady[i] > 65535000 - depthCenterOffset)
                        bcReady[i] = Convert.ToInt32(65535000 - depthCenterOffset);
                    // Together with the upper clamp, this keeps the quantized value inside
                    // 0..65535000 minus the center offset before it is shifted back and rescaled.
                    if (bcReady[i] < 0)
                        bcReady[i] = 0;
                    bcReady[i] = bcReady[i] - 32768000;

                    bcReady[i] = Convert.ToInt32(bcReady[i] * multiplier);
                }
            }

            // Step 3: Final step, map it back to the original data (but segmented)
            nextAverageStep = 0.0;
            for (int i = 0; i < soundData.Length; i++)
            {
                // Each output index maps to position i*lerpAmount in the reduced data, clamped to
                // its last index, so at 0.5 the outputs 0, 1 and 2 read positions 0, 0.5 and 1.0.
                nextAverageStep = lerpAmount * i;

                if (nextAverageStep > bcReady.Length-1)
                    nextAverageStep = bcReady.Length-1;

                newData[i] = Convert.ToInt32(GetValueAtFloatPoint(bcReady, nextAverageStep));
            }

            return newData;
        }
        /// <summary>
        /// Writes a linear ramp into soundData from firstValue at firstPoint toward secondValue,
        /// stopping before secondPoint; when the two points are equal nothing is written.
        /// </summary>
        void interpolateValues(ref int[] soundData, float firstValue, float secondValue, int firstPoint, int secondPoint)
        {
            int dist = secondPoint - firstPoint;

            for (int j = firstPoint; j < secondPoint; j++)
            {
                int curDist = j - firstPoint;
                float percentage = 1.0f - (curDist / (float)dist);

                soundData[j] = Convert.ToInt32((firstValue * percentage) + (secondValue * (1.0f - percentage)));
            }
        }
        /// <summary>
        /// Averages soundData across the fractional span firstPoint..lastPoint. Whole samples
        /// inside the span are summed, partial samples at each end are weighted by the fraction
        /// covered, and the total is divided by range + 1. For 1.0..3.0 both fractions are zero, so
        /// the result is the mean of samples 1, 2 and 3.
        /// </summary>
        double GetBetweenAverage(int[] soundData, double firstPoint, double lastPoint)
        {
            double range = lastPoint - firstPoint;

            double firstValue = GetValueAtFloatPoint(soundData, firstPoint);
            double lastValue = GetValueAtFloatPoint(soundData, lastPoint);

            double firstDif = (1.0 - (firstPoint % 1.0)) % 1.0;
            double lastDif = lastPoint % 1.0;

            double ret = 0.0;
            ret += ((firstValue + (soundData[(int)firstPoint])) * 0.5 * firstDif);
            for (int i = (int)Math.Ceiling(firstPoint); i < (int)lastPoint+1; i++)
            {
                ret += soundData[i];
            }
            // Reads the sample after floor(lastPoint), so a fractional lastPoint must lie below
            // the last index.
            if (lastDif > 0.0)
                ret += ((lastValue + (soundData[(int)lastPoint + 1])) * 0.5 * lastDif);
            ret /= (range + 1.0);

            return ret;
        }
        /// <summary>
        /// Interpolates linearly between neighbours, so point 2.25 gives 0.75 of sample 2 plus 0.25
        /// of sample 3; whole-number points return the sample directly and never read past the
        /// array end.
        /// </summary>
        double GetValueAtFloatPoint(int[] soundData, double point)
        {
            if (point == Math.Floor(point))
                return soundData[(int)point];

            int valOne = soundData[(int)point];
            int valTwo = soundData[(int)point + 1];

            double percentage = point - (int)point;

            double ret = valOne * (1 - percentage) + valTwo * percentage;
            return ret;
        }
        /// <summary>
        /// Bytes 3..6 hold the two raw trackbar values as high byte then low byte, keeping only
        /// their low 16 bits, and byte 7 carries Dither in bit 0 and Center in bit 1.
        /// </summary>
        public override byte[] GetSaveData()
        {
            byte[] r = new byte[8];
            GetSaveDataBasePopulate(ref r);

            int raw1 = ctrDepth.GetRawValue();
            int raw2 = ctrSampleRate.GetRawValue();

            r[3] = (byte)((raw1 / 256) % 256);
            r[4] = (byte)((raw1) % 256);
            r[5] = (byte)((raw2 / 256) % 256);
            r[6] = (byte)((raw2) % 256);
            r[7] |= (byte)((chkDither.Checked == true) ? (1) : (0));
            r[7] |= (byte)((chkCenter.Checked == true) ? (2) : (0));

            return r;
        }
        public override void SetupFromSaveData(byte[] saveData, int version)
        {
            // Lets the base class read its own fields, then reads the layout written by
            // GetSaveData.
            base.SetupFromSaveData(saveData, version);

            int raw1 = saveData[3] * 256 + saveData[4];
            int raw2 = saveData[5] * 256 + saveData[6];
            bool chkDitherState = (saveData[7] & 0x01) == 0x01;
            bool chkCenterState = ((saveData[7]>>1) & 0x01) == 0x01;

            ctrDepth.SetRawValue(raw1);
            ctrSampleRate.SetRawValue(raw2);
            chkDither.Checked = chkDitherState;
            chkCenter.Checked = chkCenterState;
        }

        /// <summary>
        /// The tooltip counts 2^depth values, truncated for fractional depths, so 4.50 bits shows
        /// 22 values.
        /// </summary>
        private void ctrDepth_ValueChanged(object sender, EventArgs e)
        {
            int valuesPerDepth = (int)Math.Pow(2, (double)ctrDepth.Value);
            ctrDepth.Tooltip = ctrDepth.Value.ToString("0.00") + " bits = " + valuesPerDepth + " values";
        }
        /// <summary>
        /// This handler is shared by both checkboxes, and ctrDepth_UndoSuggested by both trackbars,
        /// so any settings change offers an undo point.
        /// </summary>
        private void chkDither_Click(object sender, EventArgs e)
        {
            SaveUndoMaybe();
        }
        private void ctrDepth_UndoSuggested(object sender, EventArgs e)
        {
            SaveUndoMaybe();
        }
        private void EffectBitcrusher_Load(object sender, EventArgs e)
        {

        }
    }
}

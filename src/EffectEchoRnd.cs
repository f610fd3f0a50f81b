/*
 * Randomizes echo settings: the user picks ranges for delay and volume and a fewest/most echo
 * count, and GenerateRandomizedEffect draws one value from each range with a seeded Random. It
 * packs those values into an echo save record and builds the effect from it, or returns null when
 * the first draw rules the effect out. GetRndSaveData and SetupRndFromSaveData write and read the
 * ranges themselves as a 12-byte record with the same big-endian byte split, so the two must keep
 * the same offsets.
 */
using System;
using System.Windows.Forms;

namespace DalvaVel
{
    public partial class EffectEchoRnd : EffectsPanelRnd
    {
        public EffectEchoRnd() : base()
        {
            InitializeComponent();
        }

        public override EffectsPanel GenerateRandomizedEffect(int seed)
        {
            // The same seed always gives the same draws, so the order of the r.Next calls below
            // fixes which draw feeds which value; reordering them changes every result for a given
            // seed.
            Random r = new Random(seed);

            bool shouldIGenerateEffect = ShouldGenerateEffect(r.Next(0, 100 + 1));

            if (shouldIGenerateEffect == true)
            {
                // The layout of bytes 3 to 7 matches EffectEcho.GetSaveData.
                byte[] saveDataEffect = { 0, 0x01, 0, 0, 0, 0, 0, 0 };

                // Random.Next excludes its upper bound, hence the + 1 that lets the slider's
                // maximum itself be drawn.
                int raw1 = r.Next(mmtDelay.GetRawValueMin(), mmtDelay.GetRawValueMax() + 1);
                int raw2 = r.Next(mmtVolume.GetRawValueMin(), mmtVolume.GetRawValueMax() + 1);

                // Each 16-bit value is split into a high and a low byte: a raw 1234 gives 4 and
                // 210, since 4 * 256 + 210 = 1234.
                saveDataEffect[3] = (byte)((raw1 / 256) % 256);
                saveDataEffect[4] = (byte)((raw1) % 256);
                saveDataEffect[5] = (byte)((raw2 / 256) % 256);
                saveDataEffect[6] = (byte)((raw2) % 256);
                saveDataEffect[7] = (byte)r.Next((int)numCountMin.Value, (int)numCountMax.Value + 1);

                return EffectsPanel.CreateNewFromSaveData(saveDataEffect, 0x68);
            }
            else
                return null;
        }
        public override byte[] GetRndSaveData()
        {
            // Bytes 2 to 9 hold four 16-bit big-endian raw bounds. Bytes 10 and 11 hold the
            // fewest and most echoes.
            byte[] r = new byte[12];
            GetRndSaveDataBasePopulate(ref r);

            int val1 = mmtDelay.GetRawValueMin();
            int val2 = mmtDelay.GetRawValueMax();
            int val3 = mmtVolume.GetRawValueMin();
            int val4 = mmtVolume.GetRawValueMax();

            r[2] = (byte)((val1 / 256) % 256);
            r[3] = (byte)((val1) % 256);
            r[4] = (byte)((val2 / 256) % 256);
            r[5] = (byte)((val2) % 256);
            r[6] = (byte)((val3 / 256) % 256);
            r[7] = (byte)((val3) % 256);
            r[8] = (byte)((val4 / 256) % 256);
            r[9] = (byte)((val4) % 256);
            r[10] = (byte)numCountMin.Value;
            r[11] = (byte)numCountMax.Value;

            return r;
        }
        public override void SetupRndFromSaveData(byte[] saveData, int version)
        {
            base.SetupRndFromSaveData(saveData, version);

            mmtDelay.SetRawValueMinMax(saveData[2] * 256 + saveData[3], saveData[4] * 256 + saveData[5]);
            mmtVolume.SetRawValueMinMax(saveData[6] * 256 + saveData[7], saveData[8] * 256 + saveData[9]);
            numCountMax.Value = saveData[11];
            numCountMin.Value = saveData[10];
        }

        private void mmtDelay_ValueChanged(object sender, EventArgs e)
        {
            // The count boxes share this handler, and whichever of them changed is passed with its
            // partner to UpdateMin or UpdateMax; every change, from any sender, then reaches
            // SignalParametersChanged.
            if (sender == numCountMin)
                UpdateMin(numCountMin, numCountMax);
            if (sender == numCountMax)
                UpdateMax(numCountMin, numCountMax);
            SignalParametersChanged();
        }
    }
}

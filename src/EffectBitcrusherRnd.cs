/*
 * Holds ranges and probabilities for generating random bitcrusher effects.
 * GenerateRandomizedEffect draws depth and sample rate within the two min/max trackbars, turns
 * Dither and Center on according to the two percentages, and builds the effect from an eight-byte
 * save record. GetRndSaveData and SetupRndFromSaveData store and restore these ranges and
 * percentages as twelve bytes.
 */
using System;
using System.Windows.Forms;

namespace DalvaVel
{
    public partial class EffectBitcrusherRnd : EffectsPanelRnd
    {
        public EffectBitcrusherRnd() : base()
        {
            InitializeComponent();
        }

        public override EffectsPanel GenerateRandomizedEffect(int seed)
        {
            // Seeding means a given seed always produces the same effect, as long as the draws
            // below keep this order.
            Random r = new Random(seed);

            bool shouldIGenerateEffect = ShouldGenerateEffect(r.Next(0, 100 + 1));

            if (shouldIGenerateEffect == true)
            {
                // Follows EffectBitcrusher's save layout, with 5 matching its EffectsId; bytes
                // 3..7 are filled in below.
                byte[] saveDataEffect = { 5, 0x01, 0, 0, 0, 0, 0, 0 };

                int raw1 = r.Next(mmtDepth.GetRawValueMin(), mmtDepth.GetRawValueMax()+1);
                int raw2 = r.Next(mmtSampleRate.GetRawValueMin(), mmtSampleRate.GetRawValueMax() + 1);

                saveDataEffect[3] = (byte)((raw1 / 256) % 256);
                saveDataEffect[4] = (byte)((raw1) % 256);
                saveDataEffect[5] = (byte)((raw2 / 256) % 256);
                saveDataEffect[6] = (byte)((raw2) % 256);
                // r.Next(0, 101) gives 0..100, so a setting of 50 turns Dither on for 51 of the
                // 101 outcomes, and a setting of 0 still turns it on for one.
                saveDataEffect[7] |= (byte)((r.Next(0, 100 + 1) <= (int)(numDither.Value)) ? (1) : (0));
                saveDataEffect[7] |= (byte)((r.Next(0, 100 + 1) <= (int)(numCenter.Value)) ? (2) : (0));

                return EffectsPanel.CreateNewFromSaveData(saveDataEffect, 0x68);
            }
            else
                return null;
        }
        /// <summary>
        /// Bytes 2..9 hold the depth and sample-rate minima and maxima as high byte then low byte,
        /// and bytes 10 and 11 hold the two percentages.
        /// </summary>
        public override byte[] GetRndSaveData()
        {
            byte[] r = new byte[12];
            GetRndSaveDataBasePopulate(ref r);

            int val1 = mmtDepth.GetRawValueMin();
            int val2 = mmtDepth.GetRawValueMax();
            int val3 = mmtSampleRate.GetRawValueMin();
            int val4 = mmtSampleRate.GetRawValueMax();
            int val5 = (int)numDither.Value;
            int val6 = (int)numCenter.Value;

            r[2] = (byte)((val1 / 256) % 256);
            r[3] = (byte)((val1) % 256);
            r[4] = (byte)((val2 / 256) % 256);
            r[5] = (byte)((val2) % 256);
            r[6] = (byte)((val3 / 256) % 256);
            r[7] = (byte)((val3) % 256);
            r[8] = (byte)((val4 / 256) % 256);
            r[9] = (byte)((val4) % 256);
            r[10] = (byte)((val5) % 256);
            r[11] = (byte)((val6) % 256);

            return r;
        }
        public override void SetupRndFromSaveData(byte[] saveData, int version)
        {
            base.SetupRndFromSaveData(saveData, version);

            int raw1 = saveData[2] * 256 + saveData[3];
            int raw2 = saveData[4] * 256 + saveData[5];
            int raw3 = saveData[6] * 256 + saveData[7];
            int raw4 = saveData[8] * 256 + saveData[9];
            int val5 = saveData[10];
            int val6 = saveData[11];

            mmtDepth.SetRawValueMinMax(raw1, raw2);
            mmtSampleRate.SetRawValueMinMax(raw3, raw4);
            numDither.Value = val5;
            numCenter.Value = val6;
        }

        /// <summary>
        /// Shared by all four inputs, so a change to any of them signals that the parameters
        /// changed.
        /// </summary>
        private void mmtDepth_ValueChanged(object sender, EventArgs e)
        {
            SignalParametersChanged();
        }
    }
}

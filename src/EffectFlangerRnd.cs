/*
 * Randomizes flanger settings from user ranges for speed, offset and strength, plus a percentage
 * chance of the Inverted flag. GenerateRandomizedEffect uses a seeded Random whose first draw
 * decides whether any effect is made, then packs the drawn values into a flanger save record and
 * builds the effect from it. GetRndSaveData and SetupRndFromSaveData store the ranges as 16-bit
 * big-endian pairs, adding 1000 to speeds on write and subtracting it on read. Reading falls back
 * to an older layout for presets up to version 103.
 */
using System;
using System.Windows.Forms;

namespace DalvaVel
{
    public partial class EffectFlangerRnd : EffectsPanelRnd
    {
        public EffectFlangerRnd() : base()
        {
            InitializeComponent();
        }

        public override EffectsPanel GenerateRandomizedEffect(int seed)
        {
            Random r = new Random(seed);

            bool shouldIGenerateEffect = ShouldGenerateEffect(r.Next(0, 100 + 1));

            if (shouldIGenerateEffect == true)
            {
                // The layout of bytes 3 to 9 matches EffectFlanger.GetSaveData, the speed plus 1000.
                byte[] saveDataEffect = { 3, 0x01, 0, 0, 0, 0, 0, 0, 0, 0 };

                // Speed is stored plus 1000: a raw speed of -250 becomes 750, which is written as
                // bytes 2 and 238.
                int raw1 = r.Next(mmtSpeed.GetRawValueMin(), mmtSpeed.GetRawValueMax() + 1) + 1000;
                int raw2 = r.Next(mmtOffset.GetRawValueMin(), mmtOffset.GetRawValueMax() + 1);
                int raw3 = r.Next(mmtStrength.GetRawValueMin(), mmtStrength.GetRawValueMax() + 1);

                saveDataEffect[3] = (byte)((raw1 / 256) % 256);
                saveDataEffect[4] = (byte)((raw1) % 256);
                saveDataEffect[5] = (byte)((raw2 / 256) % 256);
                saveDataEffect[6] = (byte)((raw2) % 256);
                saveDataEffect[7] = (byte)((raw3 / 256) % 256);
                saveDataEffect[8] = (byte)((raw3) % 256);
                // Inverted is set when a draw from 0 to 100 does not exceed the percentage: at 50
                // that means draws 0 to 50, which is 51 of the 101 outcomes.
                saveDataEffect[9] |= (byte)((r.Next(0, 100 + 1) <= (int)(numInverted.Value)) ? (1) : (0));

                return EffectsPanel.CreateNewFromSaveData(saveDataEffect, 0x68);
            }
            else
                return null;
        }
        public override byte[] GetRndSaveData()
        {
            // Bytes 2 to 13 hold six 16-bit big-endian raw bounds, the speeds plus 1000 as the
            // flanger stores them. Byte 14 holds the Inverted percentage.
            byte[] r = new byte[15];
            GetRndSaveDataBasePopulate(ref r);

            int val1 = mmtSpeed.GetRawValueMin() + 1000;
            int val2 = mmtSpeed.GetRawValueMax() + 1000;
            int val3 = mmtOffset.GetRawValueMin();
            int val4 = mmtOffset.GetRawValueMax();
            int val5 = mmtStrength.GetRawValueMin();
            int val6 = mmtStrength.GetRawValueMax();

            r[2] = (byte)((val1 / 256) % 256);
            r[3] = (byte)((val1) % 256);
            r[4] = (byte)((val2 / 256) % 256);
            r[5] = (byte)((val2) % 256);
            r[6] = (byte)((val3 / 256) % 256);
            r[7] = (byte)((val3) % 256);
            r[8] = (byte)((val4 / 256) % 256);
            r[9] = (byte)((val4) % 256);
            r[10] = (byte)((val5 / 256) % 256);
            r[11] = (byte)((val5) % 256);
            r[12] = (byte)((val6 / 256) % 256);
            r[13] = (byte)((val6) % 256);
            r[14] = (byte)numInverted.Value;

            return r;
        }
        public override void SetupRndFromSaveData(byte[] saveData, int version)
        {
            base.SetupRndFromSaveData(saveData, version);

            // Subtracting 1000 undoes the shift made on save: bytes 2 and 238 give 750, which
            // becomes -250 again.
            mmtSpeed.SetRawValueMinMax(saveData[2] * 256 + saveData[3] - 1000, saveData[4] * 256 + saveData[5] - 1000);
            mmtOffset.SetRawValueMinMax(saveData[6] * 256 + saveData[7], saveData[8] * 256 + saveData[9]);
            // Presets up to version 103 have no strength bounds and keep the percentage in byte 10.
            if (version <= 103)
            {
                // In this older layout mmtStrength is left untouched and keeps whatever bounds it
                // already had.
                numInverted.Value = saveData[10];
            }
            else
            {
                mmtStrength.SetRawValueMinMax(saveData[10] * 256 + saveData[11], saveData[12] * 256 + saveData[13]);
                numInverted.Value = saveData[14];
            }
        }

        /// <summary>
        /// Speed, offset, strength and the Inverted box are all wired to this handler, which only
        /// reports the change.
        /// </summary>
        private void mmtSpeed_ValueChanged(object sender, EventArgs e)
        {
            SignalParametersChanged();
        }
    }
}

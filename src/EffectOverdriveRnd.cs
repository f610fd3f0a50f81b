/*
 * Randomizes overdrive settings from a user range for amount and a percentage chance of the Soft
 * flag. GenerateRandomizedEffect draws from a seeded Random, where the first draw decides whether
 * an effect is made at all. It then packs the amount as a big-endian pair, plus the flag bit, into
 * an overdrive save record. GetRndSaveData and SetupRndFromSaveData write and read the range and
 * percentage as a 7-byte record at matching offsets.
 */
using System;
using System.Windows.Forms;

namespace DalvaVel
{
    public partial class EffectOverdriveRnd : EffectsPanelRnd
    {
        public EffectOverdriveRnd() : base()
        {
            InitializeComponent();
        }

        public override EffectsPanel GenerateRandomizedEffect(int seed)
        {
            Random r = new Random(seed);

            bool shouldIGenerateEffect = ShouldGenerateEffect(r.Next(0, 100 + 1));

            if (shouldIGenerateEffect == true)
            {
                // The layout of bytes 3 to 5 matches EffectOverdrive.GetSaveData.
                byte[] saveDataEffect = { 2, 0x01, 0, 0, 0, 0 };

                int raw1 = r.Next(mmtAmount.GetRawValueMin(), mmtAmount.GetRawValueMax() + 1);

                saveDataEffect[3] = (byte)((raw1 / 256) % 256);
                saveDataEffect[4] = (byte)((raw1) % 256);
                // Soft is set when a draw from 0 to 100 is at most the percentage, so a value of
                // 100 always sets it.
                saveDataEffect[5] |= (byte)((r.Next(0, 100 + 1) <= (int)(numSoft.Value)) ? (1) : (0));

                return EffectsPanel.CreateNewFromSaveData(saveDataEffect, 0x68);
            }
            else
                return null;
        }
        public override byte[] GetRndSaveData()
        {
            // Bytes 2 to 5 hold two 16-bit big-endian raw bounds; byte 6 the Soft percentage.
            byte[] r = new byte[7];
            GetRndSaveDataBasePopulate(ref r);

            int val1 = mmtAmount.GetRawValueMin();
            int val2 = mmtAmount.GetRawValueMax();

            r[2] = (byte)((val1 / 256) % 256);
            r[3] = (byte)((val1) % 256);
            r[4] = (byte)((val2 / 256) % 256);
            r[5] = (byte)((val2) % 256);
            r[6] = (byte)numSoft.Value;

            return r;
        }
        public override void SetupRndFromSaveData(byte[] saveData, int version)
        {
            base.SetupRndFromSaveData(saveData, version);

            mmtAmount.SetRawValueMinMax(saveData[2] * 256 + saveData[3], saveData[4] * 256 + saveData[5]);
            numSoft.Value = saveData[6];
        }

        /// <summary>
        /// Both the amount range and the Soft box are wired to this handler, which only reports the
        /// change.
        /// </summary>
        private void mmtAmount_ValueChanged(object sender, EventArgs e)
        {
            SignalParametersChanged();
        }
    }
}

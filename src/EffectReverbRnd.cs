/*
 * Picks random reverb settings within user-set raw bounds for room size and wet/dry, and saves and
 * restores those bounds. GenerateRandomizedEffect draws everything from a Random seeded by its
 * argument, so the same seed and bounds always give the same effect or null. GetRndSaveData and
 * SetupRndFromSaveData are inverses: both use bytes 2 to 9 for the four bounds.
 */
using System;
using System.Windows.Forms;

namespace DalvaVel
{
    public partial class EffectReverbRnd : EffectsPanelRnd
    {
        public EffectReverbRnd() : base()
        {
            InitializeComponent();
        }

        public override EffectsPanel GenerateRandomizedEffect(int seed)
        {
            Random r = new Random(seed);

            // This draw must come first; moving it would change every later value for a given
            // seed. Next(0, 101) yields 0 to 100 inclusive.
            bool shouldIGenerateEffect = ShouldGenerateEffect(r.Next(0, 100 + 1));

            if (shouldIGenerateEffect == true)
            {
                // The layout of bytes 3 to 6 matches EffectReverb.GetSaveData.
                byte[] saveDataEffect = { 1, 0x01, 0, 0, 0, 0, 0 };

                // The +1 is needed because Random.Next excludes its upper bound; without it the
                // max could never be picked.
                int raw1 = r.Next(mmtRoomSize.GetRawValueMin(), mmtRoomSize.GetRawValueMax() + 1);
                int raw2 = r.Next(mmtWetDry.GetRawValueMin(), mmtWetDry.GetRawValueMax() + 1);

                // Each value is split into a high and a low byte, so raw1 = 300 gives 1 and 44.
                saveDataEffect[3] = (byte)((raw1 / 256) % 256);
                saveDataEffect[4] = (byte)((raw1) % 256);
                saveDataEffect[5] = (byte)((raw2 / 256) % 256);
                saveDataEffect[6] = (byte)((raw2) % 256);

                return EffectsPanel.CreateNewFromSaveData(saveDataEffect, 0x68);
            }
            else
                return null;
        }
        public override byte[] GetRndSaveData()
        {
            // Bytes 2 to 9 hold four 16-bit big-endian raw bounds.
            byte[] r = new byte[10];
            GetRndSaveDataBasePopulate(ref r);

            int val1 = mmtRoomSize.GetRawValueMin();
            int val2 = mmtRoomSize.GetRawValueMax();
            int val3 = mmtWetDry.GetRawValueMin();
            int val4 = mmtWetDry.GetRawValueMax();

            r[2] = (byte)((val1 / 256) % 256);
            r[3] = (byte)((val1) % 256);
            r[4] = (byte)((val2 / 256) % 256);
            r[5] = (byte)((val2) % 256);
            r[6] = (byte)((val3 / 256) % 256);
            r[7] = (byte)((val3) % 256);
            r[8] = (byte)((val4 / 256) % 256);
            r[9] = (byte)((val4) % 256);

            return r;
        }
        public override void SetupRndFromSaveData(byte[] saveData, int version)
        {
            base.SetupRndFromSaveData(saveData, version);

            // Rebuilds each bound as high*256+low, so 1 and 44 give 300 again. saveData must hold
            // at least 10 bytes.
            mmtRoomSize.SetRawValueMinMax(saveData[2] * 256 + saveData[3], saveData[4] * 256 + saveData[5]);
            mmtWetDry.SetRawValueMinMax(saveData[6] * 256 + saveData[7], saveData[8] * 256 + saveData[9]);
        }

        private void mmtRoomSize_ValueChanged(object sender, EventArgs e)
        {
            SignalParametersChanged();
        }
    }
}

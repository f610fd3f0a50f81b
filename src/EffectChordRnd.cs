/*
 * Holds a lower and upper bound for each of four voices' note and volume, draws one concrete chord
 * from those bounds, and saves and restores the bounds themselves. GenerateRandomizedEffect picks
 * each value inside its bounds with a seeded Random and passes the resulting byte record to
 * EffectsPanel.CreateNewFromSaveData. GetRndSaveData and SetupRndFromSaveData share one byte
 * layout built from GetTrackBars' order, so they must change together.
 */
using System;
using System.Windows.Forms;

namespace DalvaVel
{
    public partial class EffectChordRnd : EffectsPanelRnd
    {
        public EffectChordRnd() : base()
        {
            InitializeComponent();
        }

        MinMaxTrackBar[] GetTrackBars()
        {
            // Per voice: the note, then the volume, in the order of EffectChord's save data.
            return new MinMaxTrackBar[] { mmtVoice1Note, mmtVoice1Amplitude, mmtVoice2Note, mmtVoice2Amplitude, mmtVoice3Note, mmtVoice3Amplitude, mmtVoice4Note, mmtVoice4Amplitude };
        }

        public override EffectsPanel GenerateRandomizedEffect(int seed)
        {
            // One Random per call, seeded by the caller, makes the same seed give the same
            // decision and values; the order of the draws below is part of that.
            Random r = new Random(seed);

            bool shouldIGenerateEffect = ShouldGenerateEffect(r.Next(0, 100 + 1));

            if (shouldIGenerateEffect == true)
            {
                // The layout of bytes 3 to 18 matches EffectChord.GetSaveData, each note times 100
                // plus 10000.
                byte[] saveDataEffect = new byte[19];
                // Same value as this panel's EffectsId.
                saveDataEffect[0] = 4;
                saveDataEffect[1] = 0x01;

                MinMaxTrackBar[] trackBars = GetTrackBars();
                for (int i = 0; i < trackBars.Length; i++)
                {
                    // Next's upper bound is exclusive, hence the +1 so the maximum can be drawn;
                    // equal bounds always give that value, and a note raw of -1200 becomes 8800,
                    // stored as 34 and 96.
                    int raw = r.Next(trackBars[i].GetRawValueMin(), trackBars[i].GetRawValueMax() + 1) + (i % 2 == 0 ? 10000 : 0);
                    saveDataEffect[3 + i * 2] = (byte)((raw / 256) % 256);
                    saveDataEffect[4 + i * 2] = (byte)((raw) % 256);
                }

                return EffectsPanel.CreateNewFromSaveData(saveDataEffect, 0x68);
            }
            else
                return null;
        }
        public override byte[] GetRndSaveData()
        {
            // Bytes 2 to 33 hold each voice's note bounds (times 100 plus 10000) and volume
            // bounds, minimum then maximum, 16-bit big-endian.
            byte[] r = new byte[34];
            GetRndSaveDataBasePopulate(ref r);

            MinMaxTrackBar[] trackBars = GetTrackBars();
            for (int i = 0; i < trackBars.Length; i++)
            {
                // The offset keeps note raws, which run from -10000 to 10000, inside an unsigned
                // 16-bit pair.
                int offset = (i % 2 == 0 ? 10000 : 0);
                int valMin = trackBars[i].GetRawValueMin() + offset;
                int valMax = trackBars[i].GetRawValueMax() + offset;
                r[2 + i * 4] = (byte)((valMin / 256) % 256);
                r[3 + i * 4] = (byte)((valMin) % 256);
                r[4 + i * 4] = (byte)((valMax / 256) % 256);
                r[5 + i * 4] = (byte)((valMax) % 256);
            }

            return r;
        }
        public override void SetupRndFromSaveData(byte[] saveData, int version)
        {
            base.SetupRndFromSaveData(saveData, version);

            MinMaxTrackBar[] trackBars = GetTrackBars();
            for (int i = 0; i < trackBars.Length; i++)
            {
                int offset = (i % 2 == 0 ? 10000 : 0);
                // saveData needs at least 34 bytes; each bound is read back as high byte times 256
                // plus low byte, then the note offset is removed.
                trackBars[i].SetRawValueMinMax(saveData[2 + i * 4] * 256 + saveData[3 + i * 4] - offset, saveData[4 + i * 4] * 256 + saveData[5 + i * 4] - offset);
            }
        }

        /// <summary>
        /// All eight track bars are wired to this handler.
        /// </summary>
        private void mmtVoice1Note_ValueChanged(object sender, EventArgs e)
        {
            SignalParametersChanged();
        }
    }
}

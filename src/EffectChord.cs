/*
 * Mixes up to four pitch-shifted copies of a sample into a chord and stores the four voice
 * settings. ApplyEffect turns each voice's relative note into a speed offset and hands it, with a
 * per-voice loudness, to AddPitchShift. AddPitchShift adds into one shared float buffer, so the
 * voices sum, and the total is then converted back to int. GetSaveData and SetupFromSaveData write
 * and read the same 19-byte layout, with the base class handling the leading bytes.
 */
using System;
using System.Windows.Forms;

namespace DalvaVel
{
    public partial class EffectChord : EffectsPanel
    {
        public EffectChord()
        {
            // InitializeComponent sets the voices to relative notes 0, 4, 7 and 12 with volumes
            // 75, 50, 50 and 0, so the fourth voice is skipped until its volume is raised.
            InitializeComponent();
        }

        public override int[] ApplyEffect(int[] soundData, int hzmulti)
        {
            int[] returnData = new int[soundData.Length];
            // addToData starts at zero and is the running mix shared by all voices; if every
            // volume is 0 the result is all zeros.
            float[] addToData = new float[soundData.Length];

            float speed = 0;
            if (ctrVoice1Amplitude.Value > 0)
            {
                // Speed is the pitch ratio minus one. Note 0 gives 2^3/8 - 1 = 0 (unchanged), note
                // 12 gives 2^4/8 - 1 = 1 (double rate), and note -12 gives 2^2/8 - 1 = -0.5.
                // Loudness maps volume 0..100 to 0..1.
                speed = (float)(Math.Pow(2, (((float)numVoice1Note.Value)+36) / 12) / 8) -1;
                addToData = AddPitchShift(soundData, addToData, speed, 2400 * hzmulti, hzmulti, ((float)ctrVoice1Amplitude.Value) * 0.01f);
            }

            if (ctrVoice2Amplitude.Value > 0)
            {
                speed = (float)(Math.Pow(2, (((float)numVoice2Note.Value)+36) / 12) / 8) - 1;
                addToData = AddPitchShift(soundData, addToData, speed, 2400 * hzmulti, hzmulti, ((float)ctrVoice2Amplitude.Value) * 0.01f);
            }
            if (ctrVoice3Amplitude.Value > 0)
            {
                speed = (float)(Math.Pow(2, (((float)numVoice3Note.Value)+36) / 12) / 8) - 1;
                addToData = AddPitchShift(soundData, addToData, speed, 2400 * hzmulti, hzmulti, ((float)ctrVoice3Amplitude.Value) * 0.01f);
            }
            if (ctrVoice4Amplitude.Value > 0)
            {
                speed = (float)(Math.Pow(2, (((float)numVoice4Note.Value)+36) / 12) / 8) - 1;
                addToData = AddPitchShift(soundData, addToData, speed, 2400 * hzmulti, hzmulti, ((float)ctrVoice4Amplitude.Value) * 0.01f);
            }

            for (int i = 0; i < returnData.Length; i++)
            {
                // Adding 0.5 and then casting truncates toward zero, so non-negative sums round to
                // nearest: 10.6 becomes 11.
                returnData[i] = (int)(addToData[i] + 0.5f);
            }


            return returnData;
        }

        private float[] AddPitchShift(int[] soundData, float[] addToData, float speed, int segmentSize, int hzmulti, float loudness)
        {
            // returnData only supplies the loop bound below.
            int[] returnData = new int[soundData.Length];

            // If speed is 0, just add it to the returned data and move on
            if (speed == 0)
            {
                for (int i = 0; i < soundData.Length; i++)
                {
                    addToData[i] += (soundData[i] * loudness);
                }
                return addToData;
            }
            // Otherwise
            
            // Adjusting for speed - the higher the speed, the shorter the segment, so a little less
            // stuttering and echoing
            segmentSize = (int)(segmentSize / (1f + (speed * 0.5f)));

            // Number of TAKEN segments 
            float segmentCount;
            float waveFadeA;
            float waveFadeB;
            float waveA;
            float waveB;
            float waveStatic;
            float waveMoving;

            segmentCount = segmentSize / 2f;
            waveFadeA = 0;
            waveFadeB = 1;
            waveA = segmentCount;
            waveB = 0;

            // Two read heads advance 1 + speed input samples per output sample. Each wraps back
            // every segmentSize outputs, and B wraps half a cycle out of step with A. With
            // segmentSize 2400 and speed 1, segmentSize is now 1600.
            for (int i = 0; i < returnData.Length; i++)
            {
                if (speed > 0)
                {
                    // With L = segmentSize * speed, the modulo yields a sawtooth offset in [-L/2,
                    // L/2) that grows by speed per sample, and adding i gives the read position.
                    // C#'s % keeps the dividend's sign, so a negative speed gives the mirrored
                    // range.
                    waveA = ((i * speed + ((segmentSize * speed) * 0.5f)) % (segmentSize * speed)) - ((segmentSize * speed) * 0.5f) + i;
                    waveB = ((i * speed + ((segmentSize * speed) * 1f)) % (segmentSize * speed)) - ((segmentSize * speed) * 0.5f) + i;
                }
                else
                {
                    waveA = ((i * speed + ((segmentSize * speed) * 0.5f)) % (segmentSize * speed)) - ((segmentSize * speed) * 0.5f) + i;
                    waveB = ((i * speed + ((segmentSize * speed) * 1f)) % (segmentSize * speed)) - ((segmentSize * speed) * 0.5f) + i;
                }

                // ((waveA + L/2) - i) / L is A's phase in [0, 1). The fade is 1 while |phase -
                // 0.5| is at most 0.225 and 0 from 0.275 up, with a linear crossfade between. It
                // reads waveA before the clamps, so it must stay above them.
                waveFadeA = 1f - ((Math.Abs((((waveA + ((segmentSize * speed) * 0.5f)) - i) / (segmentSize * speed)) - 0.5f) - 0.25f) * 20f + 0.5f);
                if (waveFadeA < 0) { waveFadeA = 0; }
                if (waveFadeA > 1) { waveFadeA = 1; }
                waveFadeB = 1f - waveFadeA;

                // Capping at Length - 2 keeps index + 1 inside the array for interpolation.
                if (waveA < 0) { waveA = 0; }
                if (waveA > soundData.Length - 2) { waveA = soundData.Length - 2; }
                if (waveB < 0) { waveB = 0; }
                if (waveB > soundData.Length - 2) { waveB = soundData.Length - 2; }

                // waveStatic weights the lower sample: waveA 10.25 gives 0.75*s[10] + 0.25*s[11].
                waveStatic = 1f - (waveA % 1);
                waveMoving = 1f - (waveB % 1);

                // We add to the initial data, because we may have multiple voices.
                addToData[i] += (  ((soundData[(int)waveA] * (waveStatic)) + (soundData[((int)waveA) + 1] * (1 - waveStatic)))      *  waveFadeA
                                 + ((soundData[(int)waveB] * (waveMoving)) + (soundData[((int)waveB) + 1] * (1 - waveMoving)))      *  waveFadeB
                                   ) * loudness;
            }

            return addToData;
        }

        public override byte[] GetSaveData()
        {
            // Get the common parts
            byte[] returnData = new byte[19];
            // The base fills the common leading bytes; bytes 3..18 hold four bytes per voice.
            base.GetSaveDataBasePopulate(ref returnData);


            // Add our stuff
            int value = (int)(numVoice1Note.Value * 100 + 10000);
            int value2 = ctrVoice1Amplitude.GetRawValue();

            // The note is stored big-endian as note*100 + 10000, so -100..100 maps to 0..20000.
            // Note 4 gives 10400, which is bytes 40 and 160. The raw volume follows in the next
            // two bytes.
            returnData[3] = (byte)((value / 256) % 256);
            returnData[4] = (byte)(value % 256);
            returnData[5] = (byte)((value2 / 256) % 256);
            returnData[6] = (byte)(value2 % 256);

            value = (int)(numVoice2Note.Value * 100 + 10000);
            value2 = ctrVoice2Amplitude.GetRawValue();

            returnData[7] = (byte)((value / 256) % 256);
            returnData[8] = (byte)(value % 256);
            returnData[9] = (byte)((value2 / 256) % 256);
            returnData[10] = (byte)(value2 % 256);

            value = (int)(numVoice3Note.Value * 100 + 10000);
            value2 = ctrVoice3Amplitude.GetRawValue();

            returnData[11] = (byte)((value / 256) % 256);
            returnData[12] = (byte)(value % 256);
            returnData[13] = (byte)((value2 / 256) % 256);
            returnData[14] = (byte)(value2 % 256);

            value = (int)(numVoice4Note.Value * 100 + 10000);
            value2 = ctrVoice4Amplitude.GetRawValue();

            returnData[15] = (byte)((value / 256) % 256);
            returnData[16] = (byte)(value % 256);
            returnData[17] = (byte)((value2 / 256) % 256);
            returnData[18] = (byte)(value2 % 256);

            return returnData;
        }

        public override void SetupFromSaveData(byte[] saveData, int version)
        {
            // saveData must hold at least 19 bytes.
            base.SetupFromSaveData(saveData, version);

            // This reverses the encoding: bytes 40 and 160 give 10400 - 10000 = 400, which becomes
            // note 4.00.
            int value = saveData[3] * 256 + saveData[4] - 10000;
            int value2 = saveData[5] * 256 + saveData[6];

            numVoice1Note.SetValue((decimal)(value / 100f));
            ctrVoice1Amplitude.SetRawValue(value2);

            value = saveData[7] * 256 + saveData[8] - 10000;
            value2 = saveData[9] * 256 + saveData[10];

            numVoice2Note.SetValue((decimal)(value / 100f));
            ctrVoice2Amplitude.SetRawValue(value2);

            value = saveData[11] * 256 + saveData[12] - 10000;
            value2 = saveData[13] * 256 + saveData[14];

            numVoice3Note.SetValue((decimal)(value / 100f));
            ctrVoice3Amplitude.SetRawValue(value2);

            value = saveData[15] * 256 + saveData[16] - 10000;
            value2 = saveData[17] * 256 + saveData[18];

            numVoice4Note.SetValue((decimal)(value / 100f));
            ctrVoice4Amplitude.SetRawValue(value2);
        }

        private void numVoice1Note_UndoSuggested(object sender, EventArgs e)
        {
            // The designer wires all four note and four volume controls to this handler.
            SaveUndoMaybe();
        }
    }
}

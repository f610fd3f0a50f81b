/*
 * Renders one channel into an integer array in fixed point times 1000, where 128000 is the
 * midpoint. The constructor picks three Soundwave objects from the channel's wave names and then,
 * for each sample, chains them. A volume control wave sets the main amplitude, a frequency control
 * wave sets how far the main phase advances, and the main wave is evaluated at that phase,
 * optionally averaged over sub-steps. The channel's envelopes are prepared once and then read in
 * increasing position order. fakeSamples is static, so the generator built last sets it for all.
 */
using System;

namespace DalvaVel
{
    class SoundGenerator
    {
        public bool generating = true;
        /// <summary>
        /// Holds the delay samples followed by the rendered samples; stays null when the channel is
        /// disabled or has zero length.
        /// </summary>
        public int[] data;
        /// <summary>
        /// Passed as the prev argument to the main wave after scaling by 0.001; previousF and
        /// previousV go unscaled to the frequency and volume waves.
        /// </summary>
        public int previous = 1337000;
        public int previousF = 1337;
        /// <summary>
        /// Set to 2, 1 and 0 just before the volume, frequency and main wave calls, each of which
        /// is handed this generator.
        /// </summary>
        public int prevselection;
        public int previousV = 1337;
        /// <summary>
        /// Every constructor overwrites this with 22050 times the oversampling factor.
        /// </summary>
        public static float fakeSamples;

        /// <summary>
        /// Main, volume control and frequency control waveforms, assigned by the Update methods
        /// before rendering starts.
        /// </summary>
        private Soundwave waveform_c;
        private Soundwave waveform_v;
        private Soundwave waveform_f;
        //Creates a soundGenerator object based on the options the user has configured, the channel that should be rendered and ratio between the sample rate and the users output device

        public SoundGenerator(Channel chan, int hzmulti, int bitmulti, int interpolationType)
        {
            generating = true;
            fakeSamples = 22050 * hzmulti;
            // Length and delay are counted at 22050 Hz and scaled by hzmulti, so length 22050 with
            // hzmulti 2 gives 44100 samples.
            int samples = chan.lengthvalue * hzmulti;
            int prepend = chan.delayvalue * hzmulti;
            // With a disabled channel or zero length nothing is rendered, which also keeps samples
            // positive for the 1f / samples steps below.
            if (samples > 0 && chan.Enabled)
            {
                UpdateSoundWave(chan.Mwavevalue, chan);
                UpdateFSoundWave(chan.Pwavevalue, chan);
                UpdateVSoundWave(chan.Vwavevalue, chan);
                //Define a an Array with the users specified capacity
                data = new int[samples + prepend];
                //Declare all variables that are regularly used, as alterations through these values are mostly constant thoughout the generation, we can just store them in a variable instead of calling the property each time
                int mvolvalue = (int)(chan.Mvolvalue * 1.28);
                double vfreqvalue = chan.Vfreqvalue;
                // The jam flags scale a frequency by Form1.tone; a tone of 2 doubles it.
                if (Form1.jamAM)
                {
                    vfreqvalue = chan.Vfreqvalue * Form1.tone;
                }
                int vvolvalue = (int)chan.Vvolvalue;
                double mfreqvalue = chan.Mfreqvalue;
                if (Form1.jamMain)
                {
                    mfreqvalue = chan.Mfreqvalue * Form1.tone;
                }
                double pfreqvalue = chan.Pfreqvalue;
                if (Form1.jamFM)
                {
                    pfreqvalue = chan.Pfreqvalue * Form1.tone;
                }
                int pvolvalue = (int)chan.Pvolvalue;
                // Offsets are in degrees and become fractions of a cycle, so 90 gives 0.25, which
                // Sinus turns into a shift of pi/2.
                double moffset = (chan.Moffset / 360d);
                double voffset = (chan.Voffset / 360d);
                double poffset = (chan.Poffset / 360d);

                // lastPitchValue, lastPitchSinValue and lastPitchWaveValue are the running phases
                // of the main, frequency and volume waves, each advanced by its partner increment.
                double lastPitchValue = 0.0;
                double previousPitchValue = 0.0;
                double lastPitchValuei = 0.0;
                double lastPitchSinValue = 0.0;
                double lastPitchSinValuei = 0.0;
                double lastPitchValueWavefactor = 0.0;

                double lastPitchWaveValue = 0.0;
                double lastPitchWaveSinValue = 0.0;

                // These starting values are overwritten on the first sample before any use.
                double volumeEnvelopeValue = 100.0;
                double pitchEnvelopeValue = 50.0;
                double pitchEnvelopeValuei = 50.0;
                double FMAMEnvelopeValue = 1.0;
                double FMFMEnvelopeValue = 50.0;
                double FMFMEnvelopeValuei = 50.0;
                double AMAMEnvelopeValue = 100.0;
                double AMFMEnvelopeValue = 50.0;
                double AMFMEnvelopeValuei = 50.0;
                // *** Apply fake offset, so it has been buffered prior triggering and kind of stretches for a longer amount of time
                for (int i = 0; i < prepend; i++)
                {
                    // Delay samples hold the midpoint 128 in the same times-1000 scale as rendered
                    // samples.
                    data[i] = 128000;
                }
                // Each envelope is prepared with the step 1/samples before its sequential reads
                // begin.
                chan.freqAmpModEnvelope.getValueAtXPrepare(1f / samples);
                chan.freqFreqModEnvelope.getValueAtXPrepare(1f / samples);
                chan.pitchEnvelope.getValueAtXPrepare(1f / samples);
                chan.pitchWaveEnvelope.getValueAtXPrepare(1f / samples);
                chan.waveEnvelope.getValueAtXPrepare(1f / samples);
                chan.volumeAmpModEnvelope.getValueAtXPrepare(1f / samples);
                chan.volumeEnvelope.getValueAtXPrepare(1f / samples);
                chan.volumeFreqModEnvelope.getValueAtXPrepare(1f / samples);
                chan.volumeWaveEnvelope.getValueAtXPrepare(1f / samples);
                for (int j = 0; j < samples; j++)
                {
                    //***Implement EnvelopeStuf***
                    //***No longer uses the value of one frame and Linearly interpolates all values in between***
                    //***Now instead get the exact value of a point in relativity thanks to class.getValueAtXSequence for the volume***
                    volumeEnvelopeValue = (chan.volumeEnvelope.getValueAtXSequence((j * 1.0f) / samples, samples) / 100.0);
                    //pitch is multiplaid with 2, therefore 50 would just equal the set frequency at most)
                    //***Same as Volume***
                    if (j == 0)
                    {
                        // Pitch-type envelopes are scaled by 0.02, so 50 maps to 1.0 and 100 to
                        // 2.0; only the first sample reads position j, later ones reuse the value
                        // read for j + 1 on the previous pass.
                        pitchEnvelopeValue = chan.pitchEnvelope.getValueAtXSequence((j * 1.0f) / samples, samples) * 0.02;
                    }
                    else
                    {
                        pitchEnvelopeValue = pitchEnvelopeValuei;
                    }
                    // Reads the next position ahead of time; on the last sample this is position
                    // 1.0.
                    pitchEnvelopeValuei = (chan.pitchEnvelope.getValueAtXSequence(((j+ 1) * 1.0f) / samples, samples) * 0.02);
                    //freqAM modifier
                    //***Same as Volume***
                    FMAMEnvelopeValue = (chan.freqAmpModEnvelope.getValueAtXSequence((j * 1.0f) / samples, samples) / 100.0);
                    //freqFM modifier
                    //***Same as Volume***
                    if (j == 0)
                    {
                        FMFMEnvelopeValue = (chan.freqFreqModEnvelope.getValueAtXSequence((j * 1.0f) / samples, samples) * 0.02);
                    }
                    else
                    {
                        FMFMEnvelopeValue = FMFMEnvelopeValuei;
                    }
                    FMFMEnvelopeValuei = (chan.freqFreqModEnvelope.getValueAtXSequence(((j + 1) * 1.0f) / samples, samples) * 0.02);
                    //volumeAM modifier
                    //***Same as Volume***
                    AMAMEnvelopeValue = (chan.volumeAmpModEnvelope.getValueAtXSequence((j * 1.0f) / samples, samples) / 100.0);
                    //volumeFM modifier
                    //***Same as Volume***
                    if (j == 0)
                    {
                        AMFMEnvelopeValue = (chan.volumeFreqModEnvelope.getValueAtXSequence((j * 1.0f) / samples, samples) * 0.02);
                    }
                    else
                    {
                        AMFMEnvelopeValue = AMFMEnvelopeValuei;
                    }
                    AMFMEnvelopeValuei = (chan.volumeFreqModEnvelope.getValueAtXSequence(((j + 1) * 1.0f) / samples, samples) * 0.02);
                    //Generate the Volume control wave
                    //***Slightly Edited for the Clairoid Method***
                    lastPitchWaveValue += lastPitchWaveSinValue;
                    // The phase moves by the previous sample's increment before the increment is
                    // replaced, so a new envelope value takes effect one sample later.
                    lastPitchWaveSinValue = AMFMEnvelopeValue;
                    prevselection = 2;
                    // Subtracting 127 from a wave centred on 128 leaves 1 plus the modulation, so
                    // with zero depth fvol is 1; dividing phase and increment by hzmulti keeps
                    // pitch unchanged under oversampling.
                    double fvol = waveform_v.Wave(((lastPitchWaveValue / hzmulti)), (vfreqvalue) * 0.01, (vvolvalue) * 0.0001 * AMAMEnvelopeValue, voffset, previousV, ((lastPitchWaveSinValue / hzmulti)), this) - 127d;
                    // With Mvolvalue 100 (mvolvalue 128) and a full volume envelope, an
                    // unmodulated fvol becomes 128 * 0.0001 * 0.5 * 128 * 1.28, about 1.05.
                    fvol *= (mvolvalue) * 0.0001 * volumeEnvelopeValue * 0.5 * 128 * 1.28;
                    //Generate the Frequency control wave
                    //***Slightly Edited for the Clairoid Method***
                    lastPitchSinValue += lastPitchSinValuei;
                    lastPitchSinValuei = FMFMEnvelopeValue;
                    prevselection = 1;
                    double ffreqdelta = waveform_f.Wave(((lastPitchSinValue / hzmulti)), (pfreqvalue) * 0.01, (pvolvalue) * 0.0001 * FMAMEnvelopeValue, poffset, previousF, ((lastPitchSinValuei / hzmulti)), this) - 127d;
                    // As with the volume wave, the main phase advances by the previous increment
                    // first.
                    lastPitchValue += lastPitchValuei;
                    // The main phase increment is the frequency wave's output times the pitch
                    // envelope; unmodulated with pitch 50 it is 1 per sample.
                    lastPitchValuei = (ffreqdelta) * pitchEnvelopeValue;
                    prevselection = 0;
                    //Generate the actual wave
                    //*** Edited For Interpolation stuff ***
                    if (interpolationType <= 0)
                    { 
                        // The main wave output is stored in fixed point times 1000;
                        // Convert.ToInt32 rounds to nearest, with ties to even.
                        data[j + prepend] = (Convert.ToInt32((waveform_c.Wave(((lastPitchValue / hzmulti)), (mfreqvalue) * 0.01, fvol * bitmulti, moffset, (previous * 0.001), ((lastPitchValuei / hzmulti)), this) * 1000)));
                    }
                    else
                    {
                        // Type 2 averages 20 sub-steps, type 3 averages 40, and any other positive
                        // type 6.
                        byte interpolationSamples = 6;
                        if (interpolationType == 2)
                        {
                            interpolationSamples = 20;
                        }
                        if (interpolationType == 3)
                        {
                            interpolationSamples = 40;
                        }
                        double average = 0;
                        byte clipper = 0;
                        if (j == 0)
                        {
                            // The first sample has no previous phase, so the first half of the
                            // sub-steps is skipped.
                            clipper += (byte)(interpolationSamples / 2);
                        }
                        
                        double frequency = mfreqvalue * 0.01;
                        double amp = (fvol) * bitmulti;
                        
                        double prevFactor = previous * 0.001;
                        double factor = 0;
                        for (int sam = clipper; sam < interpolationSamples / 2; sam++)
                        {
                            prevFactor = previous * 0.001;
                            // The first half covers the later half of the step from the previous
                            // phase to the current one; with 6 sub-steps and a step of 1, sam 0, 1
                            // and 2 give previous + 0.5, 0.667 and 0.833.
                            factor = previousPitchValue + ((lastPitchValue - previousPitchValue) / 2) + (((lastPitchValue - previousPitchValue) / (interpolationSamples / 2)) * (sam / 2f));
                            // dif here is still the sub-step size from the previous sample, since
                            // it is updated only after this loop.
                            average += waveform_c.Wave(((factor / hzmulti)), frequency, amp, moffset, prevFactor, ((lastPitchValueWavefactor / hzmulti)), this);
                           
                        }
                        // The sub-step size is the next increment split into interpolationSamples
                        // parts.
                        lastPitchValueWavefactor = lastPitchValuei / interpolationSamples;
                        for (int sam = 0; sam < interpolationSamples / 2; sam++)
                        {
                            prevFactor = previous * 0.001;
                            // The second half looks ahead from the current phase; with 6 sub-steps
                            // and an increment of 1 it uses current + 0, 0.167 and 0.333.
                            factor = lastPitchValue + (lastPitchValueWavefactor * sam);
                            average += waveform_c.Wave(((factor / hzmulti)), frequency, amp, moffset, prevFactor, ((lastPitchValueWavefactor / hzmulti)), this);
                            
                        }
                        // Divides by the number of evaluations actually made, which is 3 instead
                        // of 6 on the first sample.
                        average = average / (interpolationSamples - clipper);
                        
                        data[j + prepend] = Convert.ToInt32(average * 1000);
                    }
                    // Kept as the previous phase for the next sample's first half.
                    previousPitchValue = lastPitchValue;
                }



            }

        }
        /// <summary>
        /// Leaves data null and the waveforms unset.
        /// </summary>
        public SoundGenerator()
        {

        }
        /// <summary>
        /// Maps a wave name to a waveform; Custom takes its shape from the channel's waveEnvelope,
        /// and an unknown name falls back to the base Soundwave, which outputs 0.
        /// </summary>
        private void UpdateSoundWave(String wave, Channel kanal)
        {
            if (wave == "Sine")
            {
                waveform_c = new Sinus();
            }
            else if (wave == "Saw Up")
            {
                waveform_c = new SawUp();
            }
            else if (wave == "Saw Down")
            {
                waveform_c = new SawDown();
            }
            else if (wave == "Triangle")
            {
                waveform_c = new Triangle();
            }
            else if (wave == "Square")
            {
                waveform_c = new Square();
            }
            else if (wave == "Noise")
            {
                waveform_c = new Noise();
            }
            else if (wave == "Noise2")
            {
                waveform_c = new Noise2();
            }
            else if (wave == "Custom")
            {
                waveform_c = new Custom(kanal.waveEnvelope);
            }
            else
            {
                waveform_c = new Soundwave();
            }
        }

        /// <summary>
        /// Same mapping for the volume control wave, with Custom using volumeWaveEnvelope.
        /// </summary>
        private void UpdateVSoundWave(String wave, Channel kanal)
        {
            if (wave == "Sine")
            {
                waveform_v = new Sinus();
            }
            else if (wave == "Saw Up")
            {
                waveform_v = new SawUp();
            }
            else if (wave == "Saw Down")
            {
                waveform_v = new SawDown();
            }
            else if (wave == "Triangle")
            {
                waveform_v = new Triangle();
            }
            else if (wave == "Square")
            {
                waveform_v = new Square();
            }
            else if (wave == "Noise")
            {
                waveform_v = new Noise();
            }
            else if (wave == "Noise2")
            {
                waveform_v = new Noise2();
            }
            else if (wave == "Custom")
            {
                waveform_v = new Custom(kanal.volumeWaveEnvelope);
            }
            else
            {
                waveform_v = new Soundwave();
            }
        }

        /// <summary>
        /// Same mapping for the frequency control wave, with Custom using pitchWaveEnvelope.
        /// </summary>
        private void UpdateFSoundWave(String wave, Channel kanal)
        {
            if (wave == "Sine")
            {
                waveform_f = new Sinus();
            }
            else if (wave == "Saw Up")
            {
                waveform_f = new SawUp();
            }
            else if (wave == "Saw Down")
            {
                waveform_f = new SawDown();
            }
            else if (wave == "Triangle")
            {
                waveform_f = new Triangle();
            }
            else if (wave == "Square")
            {
                waveform_f = new Square();
            }
            else if (wave == "Noise")
            {
                waveform_f = new Noise();
            }
            else if (wave == "Noise2")
            {
                waveform_f = new Noise2();
            }
            else if (wave == "Custom")
            {
                waveform_f = new Custom(kanal.pitchWaveEnvelope);
            }
            else
            {
                waveform_f = new Soundwave();
            }
        }


    }
}

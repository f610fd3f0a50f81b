/*
 * Produces stepped noise by drawing a random byte each time the scaled phase crosses a whole
 * number, then holding that byte until the next crossing. The held byte lives on the
 * SoundGenerator in one of three fields, picked by prevselection. A prev of 1337 resets the state:
 * the random source is reseeded from offset, and the held value is set to 128.
 */
using System;

namespace DalvaVel
{
    class Noise : Soundwave
    {
        Random rand = new Random(1337);
        static double frequencyAdjust = 0.0002849517146113191;
        public Noise() : base() { }
        public override double Wave(double i, double freq, double Volume, double offset, double prev, double dif, SoundGenerator soundGen)
        {
            freq *= frequencyAdjust;
            if (prev == 1337)
            {
                // Seeding from offset means the same offset replays the same noise sequence.
                rand = new Random((int)(offset * 360 * 0.70833333 * 10));
                if (soundGen.prevselection == 0)
                    soundGen.previous = 128;
                if (soundGen.prevselection == 1)
                    soundGen.previousF = 128;
                if (soundGen.prevselection == 2)
                    soundGen.previousV = 128;
                return 128;
            }

            dif = dif * freq * 1.20d;
            i = i * freq * 1.20d;

            // When one step spans a cycle or more, the skipped draws are consumed so the sequence
            // stays aligned. Setting i=0.9 and dif=0.2 then forces exactly one new draw below.
            if (dif > 0.999999999999999)
            {
                while (dif >= 2)
                {
                    dif -= 1;
                    rand.Next(0, 255);
                }
                if ((i % 1) > ((i + dif) % 1))
                {
                    while (dif > 0.999999999999999)
                    {
                        dif -= 1;
                        rand.Next(0, 255);
                    }
                }

                i = 0.9;
                dif = 0.2;
            }

            if (soundGen.prevselection == 1 || soundGen.prevselection == 2)
                dif += 0.000000000000001;

            // This is a wrap test. For example, i=0.9 and dif=0.2 give 0.9 > 0.1, so a new value
            // is drawn.
            if ((i % 1) > ((i + dif) % 1))
            {
                int r = rand.Next(0, 255);
                if (soundGen.prevselection == 0)
                    soundGen.previous = r;
                if (soundGen.prevselection == 1)
                    soundGen.previousF = r;
                if (soundGen.prevselection == 2)
                    soundGen.previousV = r;

                // An r of 0 maps to 128−Volume, and an r of 255 maps to about 128+Volume.
                return (128 + (double)r / 128 * (double)Volume) - (double)Volume;
            }
            if (soundGen.prevselection == 0)
                return (128 + (double)soundGen.previous / 128 * (double)Volume) - (double)Volume;
            if (soundGen.prevselection == 1)
                return (128 + (double)soundGen.previousF / 128 * (double)Volume) - (double)Volume;
            return (128 + (double)soundGen.previousV / 128 * (double)Volume) - (double)Volume;
        }

    }
}

using System;

namespace DalvaVel
{
    /// <summary>
    /// Sloped noise: random bytes are drawn as Noise draws them, one each time the scaled phase
    /// crosses a whole number, and the wave moves linearly from one value to the next.
    /// </summary>
    class Noise2 : Soundwave
    {
        Random rand = new Random(1337);
        static double frequencyAdjust = 0.0002849517146113191;
        int from = 128;
        int to = 128;
        double step = double.NaN;
        public Noise2() : base() { }
        public override double Wave(double i, double freq, double Volume, double offset, double prev, double dif, SoundGenerator soundGen)
        {
            freq *= frequencyAdjust;
            // 1337 in prev is the reset signal, as for Noise: reseed from offset and mark the
            // generator so the reset happens once.
            if (prev == 1337)
            {
                rand = new Random((int)(offset * 360 * 0.70833333 * 10));
                if (soundGen.prevselection == 0)
                    soundGen.previous = 128;
                if (soundGen.prevselection == 1)
                    soundGen.previousF = 128;
                if (soundGen.prevselection == 2)
                    soundGen.previousV = 128;
                from = 128;
                to = rand.Next(0, 255);
                step = double.NaN;
            }

            double phase = i * freq * 1.20d;
            double whole = Math.Floor(phase);
            if (double.IsNaN(step))
                step = whole;
            // Each whole number crossed since the last call moves on to the next random value.
            while (step < whole)
            {
                from = to;
                to = rand.Next(0, 255);
                step++;
            }

            double r = from + (to - from) * (phase - whole);
            return (128 + r / 128 * Volume) - Volume;
        }
    }
}

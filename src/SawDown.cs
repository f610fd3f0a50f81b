namespace DalvaVel
{
    class SawDown : Soundwave
    {
        // wavelength: 
        //    1 / 22050 hz - (1 * 1) reciprocal frequency * 2 (the ramp spans a period of 2, as the triangle does) (in s) 
        private static double frequencyAdjust = 2 / 22050d;
        private static double offsetAdjust = 2;
        public SawDown()
        {
        }

        public override double Wave(double i, double freq, double Volume, double offset, double prev, double dif, SoundGenerator soundGen)
        {
            // Falls from 128 + Volume to 128 - Volume over each cycle, then jumps back up.
            return 128d + Volume - ((offset * offsetAdjust + i * freq * frequencyAdjust) % 2) * Volume;
        }
    }
}

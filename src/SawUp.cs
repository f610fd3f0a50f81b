namespace DalvaVel
{
    class SawUp : Soundwave
    {
        // wavelength: 
        //    1 / 22050 hz - (1 * 1) reciprocal frequency * 2 (the ramp spans a period of 2, as the triangle does) (in s) 
        private static double frequencyAdjust = 2 / 22050d;
        private static double offsetAdjust = 2;
        public SawUp()
        {
        }

        public override double Wave(double i, double freq, double Volume, double offset, double prev, double dif, SoundGenerator soundGen)
        {
            // Rises from 128 - Volume to 128 + Volume over each cycle, then drops back.
            return 128d + ((offset * offsetAdjust + i * freq * frequencyAdjust) % 2) * Volume - Volume;
        }
    }
}

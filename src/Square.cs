namespace DalvaVel
{
    class Square : Soundwave
    {
        // wavelength: 
        //    1 / 22050 hz - (1 * x) reciprocal frequency * 2 (as the square is twice the size of the other things) (in s) 
        private static double frequencyAdjust = 2 / 22050d;
        /// <summary>
        /// Offsets are fractions of a cycle and the period here is 2, so 0.5 swaps the high and low
        /// halves.
        /// </summary>
        private static double offsetAdjust = 2;
        public Square()
        {
        }

        public override double Wave(double i, double freq, double Volume, double offset, double prev, double dif, SoundGenerator soundGen)
        {
            // High for the first half of each cycle and low for the second; at 441 Hz each half
            // lasts 25 samples.
            if (((1 +  offset * offsetAdjust + i * freq * frequencyAdjust) % 2) - 1 >= 0)
            {
                return 128d + Volume;
            }
            else
            {
                return 128d - Volume;
            }
        }
    }
}

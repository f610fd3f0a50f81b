using System;

namespace DalvaVel
{
    class Triangle : Soundwave
    {
        // wavelength: 
        //    1 / 22050 hz - (1 * 1) reciprocal frequency * 2 (as the triangle is twice the size of the other things) (in s) 
        private static double frequencyAdjust = 2 / 22050d;
        private static double offsetAdjust = 2;
        public Triangle()
        {
        }
        //An even simpler math
        public override double Wave(double i, double freq, double Volume, double offset, double prev, double dif, SoundGenerator soundGen)
        {
            // The 1.5 start puts phase 0 at the centre and rising, so like the sine it peaks at
            // 128 + Volume a quarter cycle in.
            return 128d + System.Math.Abs((1.5 + offset * offsetAdjust + i * freq * frequencyAdjust) % 2 - 1)*Volume*2d - Volume;
        }
    }
}

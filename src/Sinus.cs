/*
 * Sine waveform centred on 128.
 */
using System;

namespace DalvaVel
{
    class Sinus : Soundwave
    {
        // wavelength:
        //    1 / 22050 Hz * ((2 * pi) / x-time)
        private static double frequencyAdjust = 00001 / 22050d
                                                * ((2 * Math.PI) / 1);
        private static double offsetAdjust = (2 * Math.PI);
        public Sinus()
        {
        }

        public override double Wave(double i, double freq, double Volume, double offset, double prev, double dif, SoundGenerator soundGen)
        {
            // The phase is i*freq/22050 cycles plus the offset fraction, times 2*pi; with freq 441
            // a full cycle takes 50 steps of i.
            return 128d + (Math.Sin(i*freq* frequencyAdjust + offset * offsetAdjust))*Volume;
        }
    }
}

/*
 * Base waveform: Wave returns zero unless a subclass overrides it.
 */
namespace DalvaVel
{
    class Soundwave
    {
        public virtual double Wave(double i, double freq, double Volume, double offset, double prev, double dif, SoundGenerator soundGen)
        {
            return 0;
        }
    }
}

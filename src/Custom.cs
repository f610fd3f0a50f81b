/*
 * Produces one waveform sample by reading the envelope at the current phase within a single cycle,
 * scaled by volume around 128.
 */
namespace DalvaVel {
	class Custom : Soundwave {
		public Envelope punkt = new Envelope();
		private static double frequencyAdjust = 0.0000453514739229024950;
		public Custom(Envelope punktlista) {
			punkt = punktlista;
			punkt.getValueAtXPrepare(1.0f / SoundGenerator.fakeSamples);
		}
		public override double Wave(double i, double freq, double Volume, double offset, double prev, double dif, SoundGenerator soundGen) {
			freq *= frequencyAdjust;
			i = ((i * freq) + offset) % 1.0;
			// C# % keeps the dividend's sign, so a negative phase is clamped to 0.
			if ((float)i < 0) {
				i = 0;
			}
			return 128 + (punkt.getValueAtXWave((float)i, soundGen.data.Length, (float)freq) * Volume);
		}
	}
}

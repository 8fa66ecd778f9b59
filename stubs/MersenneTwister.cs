// Stand-in for the free Mersenne Twister of CenterSpace (CenterSpace.Free.MersenneTwister): MT19937
// of Matsumoto and Nishimura, written from the algorithm's definition. Its callers pass the last
// value they want as the upper bound (Next(0, Count - 1) for an index), so upper bounds are included.
using System;

namespace CenterSpace.Free
{
	public class MersenneTwister : Random
	{
		private const int N = 624, M = 397;
		private readonly uint[] mt = new uint[N];
		private int mti;

		public MersenneTwister(int seed) : base(seed)
		{
			this.mt[0] = (uint)seed;
			for (this.mti = 1; this.mti < N; this.mti++)
				this.mt[this.mti] = 1812433253U * (this.mt[this.mti - 1] ^ (this.mt[this.mti - 1] >> 30)) + (uint)this.mti;
		}

		/// <summary>
		/// In [minValue, maxValue]: a 32-bit draw scaled by the span stays within it for every
		/// span up to the whole int range.
		/// </summary>
		public override int Next(int minValue, int maxValue)
		{
			if (minValue > maxValue)
				throw new ArgumentOutOfRangeException("minValue");
			return (int)(minValue + (long)(((ulong)this.genrand() * (ulong)((long)maxValue - minValue + 1)) >> 32));
		}

		public override int Next(int maxValue)
		{
			if (maxValue < 0)
				throw new ArgumentOutOfRangeException("maxValue");
			return this.Next(0, maxValue);
		}

		/// <summary>
		/// In [0, 1) with 53 random bits.
		/// </summary>
		public override double NextDouble()
		{
			return ((this.genrand() >> 5) * 67108864.0 + (this.genrand() >> 6)) / 9007199254740992.0;
		}

		/// <summary>
		/// In (0, 1): never 0, which the date draw adds as a fraction of a day.
		/// </summary>
		public double NextDoublePositive()
		{
			return (this.genrand() + 0.5) / 4294967296.0;
		}

		private uint genrand()
		{
			if (this.mti >= N)
			{
				for (int k = 0; k < N; k++)
				{
					uint y = (this.mt[k] & 0x80000000U) | (this.mt[(k + 1) % N] & 0x7fffffffU);
					this.mt[k] = this.mt[(k + M) % N] ^ (y >> 1) ^ ((y & 1U) * 0x9908b0dfU);
				}
				this.mti = 0;
			}
			uint x = this.mt[this.mti++];
			x ^= x >> 11;
			x ^= (x << 7) & 0x9d2c5680U;
			x ^= (x << 15) & 0xefc60000U;
			return x ^ (x >> 18);
		}
	}
}

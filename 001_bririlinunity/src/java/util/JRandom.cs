// Stand-in for java.util.Random: Java's 48-bit linear congruential generator, same sequence.
using System.Diagnostics;
using System.Threading;

namespace java.util{
    public class JRandom{
        private const long MULTIPLIER = 0x5DEECE66DL;
        private const long ADDEND = 0xBL;
        private const long MASK = (1L << 48) - 1;

        private static long seedUniquifier_ = 8682522807148012L;

        private long seed_;

        /// <summary>Seeded, as in Java, from a per-instance uniquifier mixed with a high-resolution clock.</summary>
        public JRandom(){
            long seed = NextSeedUniquifier() ^ Stopwatch.GetTimestamp();
            seed_ = (seed ^ MULTIPLIER) & MASK;
        }

        private static long NextSeedUniquifier(){
            while (true) {
                long current = Interlocked.Read(ref seedUniquifier_);
                long next = unchecked(current * 1181783497276652981L);
                if (Interlocked.CompareExchange(ref seedUniquifier_, next, current) == current) {
                    return next;
                }
            }
        }

        /// <summary>Java's next(bits): steps the generator and returns its top bits.</summary>
        private int Next(int bits){
            long seed = unchecked(seed_ * MULTIPLIER + ADDEND) & MASK;
            seed_ = seed;
            return unchecked((int)(seed >> (48 - bits)));
        }

        /// <summary>Any int, all 2^32 values about equally likely.</summary>
        public int NextInt(){
            return Next(32);
        }
    }
}

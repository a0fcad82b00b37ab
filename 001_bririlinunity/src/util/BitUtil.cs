namespace bririlin.unity.util{
    /// <summary>An int seen as two 16-bit halves.</summary>
    public static class BitUtil{
        /// <summary>[0] = high 16 bits, [1] = low 16 bits.</summary>
        public static short[] Split(int value){
            return new short[] { (short)(value >> 16), (short)value };
        }

        public static int Join(short high, short low){
            return (high << 16) | (low & 0xFFFF);
        }
    }
}

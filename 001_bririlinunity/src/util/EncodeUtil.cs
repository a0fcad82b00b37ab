namespace bririlin.unity.util{
    public static class EncodeUtil{
        /// <summary>The 8 bytes of value, most significant first when bigEndian.</summary>
        public static byte[] LongToByteAry(long value, bool bigEndian){
            byte[] ret = new byte[8];
            for (int i = 0; i < 8; i++) {
                ret[bigEndian ? 7 - i : i] = (byte)(value >> (8 * i));
            }
            return ret;
        }

        /// <summary>The long held in the first 8 bytes of data.</summary>
        public static long ByteAryToLong(byte[] data, bool bigEndian){
            long v = 0;
            for (int i = 0; i < 8; i++) {
                v |= (long)data[bigEndian ? 7 - i : i] << (8 * i);
            }
            return v;
        }
    }
}

namespace bririlin.unity.util{
    /// <summary>
    /// In-place byte cipher: each byte is xored with a key stream and chained to the previous
    /// cipher byte, so a changed byte also changes what follows. Decode reverses Encode with the
    /// same key; without a key the built-in one is used.
    /// </summary>
    public static class Encrypter{
        private static readonly byte[] DEFAULT_KEY = { 0x3A, 0x91, 0x5C, 0xE7, 0x12, 0xB8, 0x6F, 0x24, 0xD3, 0x4E, 0x89, 0x07, 0xF5, 0x60, 0xAB, 0x1D };

        public static void Encode(byte[] data){
            Encode(data, DEFAULT_KEY);
        }

        public static void Encode(byte[] data, byte[] key){
            byte[] ks = KeyStream(key, data.Length);
            byte prev = 0;
            for (int i = 0; i < data.Length; i++) {
                data[i] = (byte)((data[i] ^ ks[i]) + prev);
                prev = data[i];
            }
        }

        public static void Decode(byte[] data){
            Decode(data, DEFAULT_KEY);
        }

        public static void Decode(byte[] data, byte[] key){
            byte[] ks = KeyStream(key, data.Length);
            byte prev = 0;
            for (int i = 0; i < data.Length; i++) {
                byte c = data[i];
                data[i] = (byte)((byte)(c - prev) ^ ks[i]);
                prev = c;
            }
        }

        /// <summary>xorshift32 seeded with the FNV-1a hash of the key, mixed with the key bytes.</summary>
        private static byte[] KeyStream(byte[] key, int length){
            if (key == null || key.Length == 0) {
                key = DEFAULT_KEY;
            }
            uint s = 2166136261;
            foreach (byte b in key) {
                s = (s ^ b) * 16777619;
            }
            if (s == 0) {
                s = 1;
            }
            byte[] ks = new byte[length];
            for (int i = 0; i < length; i++) {
                s ^= s << 13;
                s ^= s >> 17;
                s ^= s << 5;
                ks[i] = (byte)(s ^ key[i % key.Length]);
            }
            return ks;
        }
    }
}

using System;
using System.IO;
using System.Text;
using java.io;

namespace bririlin.unity.util{
    /// <summary>Big-endian reads in the formats of Java's DataInputStream.</summary>
    public static class StreamUtil{
        private static int ReadByte(InputStream s){
            int b = s.Read();
            if (b < 0) {
                throw new EndOfStreamException();
            }
            return b;
        }

        public static int ReadInt(InputStream s){
            int v = 0;
            for (int i = 0; i < 4; i++) {
                v = (v << 8) | ReadByte(s);
            }
            return v;
        }

        public static float ReadFloat(InputStream s){
            return BitConverter.Int32BitsToSingle(ReadInt(s));
        }

        /// <summary>An unsigned 16-bit byte count, then UTF-8 bytes (DataInputStream.readUTF).</summary>
        public static string ReadString(InputStream s){
            int len = (ReadByte(s) << 8) | ReadByte(s);
            return Encoding.UTF8.GetString(ReadBytes(s, len));
        }

        /// <summary>
        /// With withLength, an int byte count and then that many bytes; otherwise every byte up to
        /// the end of the stream.
        /// </summary>
        public static byte[] Read(InputStream s, bool withLength = false){
            if (withLength) {
                return ReadBytes(s, ReadInt(s));
            }
            MemoryStream ms = new MemoryStream();
            byte[] buf = new byte[4096];
            int n;
            while ((n = s.Read(buf, 0, buf.Length)) > 0) {
                ms.Write(buf, 0, n);
            }
            return ms.ToArray();
        }

        private static byte[] ReadBytes(InputStream s, int len){
            byte[] buf = new byte[len];
            int off = 0;
            while (off < len) {
                int n = s.Read(buf, off, len - off);
                if (n <= 0) {
                    throw new EndOfStreamException();
                }
                off += n;
            }
            return buf;
        }
    }
}

// Stand-in for java.lang.System.
using System;
using System.IO;

namespace java.lang{
    public static class JSystem{
        public static long CurrentTimeMillis(){
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// A few standard Java properties taken from this runtime; any other key (such as MIDP's
        /// "microedition.platform") is not defined here and gives null, as in Java.
        /// </summary>
        public static string GetProperty(string key){
            switch (key) {
                case "line.separator": return Environment.NewLine;
                case "file.separator": return Path.DirectorySeparatorChar.ToString();
                case "path.separator": return Path.PathSeparator.ToString();
                case "user.dir": return Environment.CurrentDirectory;
                default: return null;
            }
        }

        /// <summary>
        /// Copies length elements, overlapping ranges included. Primitive arrays of different
        /// element types but the same size (byte[] and sbyte[], both Java's byte[]) are copied bit
        /// for bit; everything else goes through Array.Copy.
        /// </summary>
        public static void Arraycopy(object src, int srcPos, object dest, int destPos, int length){
            Array s = (Array)src;
            Array d = (Array)dest;
            Type st = s.GetType().GetElementType();
            Type dt = d.GetType().GetElementType();
            if (st == dt || !st.IsPrimitive || !dt.IsPrimitive) {
                Array.Copy(s, srcPos, d, destPos, length);
                return;
            }
            if (srcPos < 0 || destPos < 0 || length < 0
                || (long)srcPos + length > s.Length || (long)destPos + length > d.Length) {
                throw new ArgumentOutOfRangeException(nameof(length), "arraycopy: last source or destination index out of bounds");
            }
            if (length == 0) {
                return;
            }
            int size = Buffer.ByteLength(s) / s.Length;
            if (size != Buffer.ByteLength(d) / d.Length) {
                throw new ArrayTypeMismatchException("arraycopy: element sizes differ");
            }
            Buffer.BlockCopy(s, srcPos * size, d, destPos * size, length * size);
        }
    }
}

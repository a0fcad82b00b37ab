// Stand-in for java.io.DataInputStream: big-endian values, ReadUTF in Java's modified UTF-8.
using System.IO;

namespace java.io{
    public class DataInputStream : InputStream{
        private readonly InputStream in_;

        public DataInputStream(InputStream input){
            in_ = input;
        }

        public override int Read(){
            return in_.Read();
        }

        public override int Read(byte[] b, int off, int len){
            return in_.Read(b, off, len);
        }

        /// <summary>The next byte, or EndOfStreamException (Java's EOFException) at the end.</summary>
        private int Next(){
            // Read gives 0 to 255 or a negative value at the end, so only the negative case needs
            // the check.
            int c = in_.Read();
            if (c < 0) {
                throw new EndOfStreamException();
            }
            return c;
        }

        /// <summary>Java's byte is signed.</summary>
        public sbyte ReadByte(){
            // The cast turns 0xFF into -1.
            return (sbyte)Next();
        }

        public short ReadShort(){
            // Big-endian: bytes 0x12 then 0x34 give 0x1234; 0xFF 0xFE give -2 after the cast to
            // short.
            int hi = Next();
            return (short)((hi << 8) | Next());
        }

        public int ReadInt(){
            int v = 0;
            for (int i = 0; i < 4; i++) {
                // Each step shifts the earlier bytes up by one byte: 00 00 01 02 gives 258, and FF
                // FF FF FF ends with the top byte in the sign bit, giving -1.
                v = (v << 8) | Next();
            }
            return v;
        }

        public long ReadLong(){
            long v = 0;
            for (int i = 0; i < 8; i++) {
                // The long cast keeps the shift and OR in 64 bits, so all eight bytes survive.
                v = (v << 8) | (long)Next();
            }
            return v;
        }

        /// <summary>Reads what WriteUTF writes; malformed bytes raise IOException (Java's UTFDataFormatException).</summary>
        public string ReadUTF(){
            int hi = Next();
            // The length counts encoded bytes, not chars, so it runs from 0 to 65535.
            int utflen = (hi << 8) | Next();
            byte[] bytes = new byte[utflen];
            for (int i = 0; i < utflen; i++) {
                bytes[i] = (byte)Next();
            }
            // Each char takes one to three bytes, so utflen chars is always enough; n counts the
            // chars made.
            char[] chars = new char[utflen];
            int count = 0;
            int n = 0;
            while (count < utflen) {
                int c = bytes[count];
                // The top four bits of the lead byte choose the form: 0 to 7 one byte, 12 and 13
                // two bytes, 14 three bytes; 8 to 11 (continuation bytes) and 15 are refused.
                switch (c >> 4) {
                    case 0: case 1: case 2: case 3: case 4: case 5: case 6: case 7:
                        count++;
                        chars[n++] = (char)c;
                        break;
                    // The bytes C3 A9 give (0x03 << 6) | 0x29 = 0xE9, and C0 80 gives char 0.
                    case 12: case 13: {
                        count += 2;
                        // Checked before the bytes are read, so a lead byte at the very end fails
                        // instead of reading past utflen.
                        if (count > utflen) {
                            throw new IOException("malformed input: partial character at end");
                        }
                        int c2 = bytes[count - 1];
                        // A continuation byte must have the form 10xxxxxx.
                        if ((c2 & 0xC0) != 0x80) {
                            throw new IOException("malformed input around byte " + count);
                        }
                        chars[n++] = (char)(((c & 0x1F) << 6) | (c2 & 0x3F));
                        break;
                    }
                    case 14: {
                        count += 3;
                        if (count > utflen) {
                            throw new IOException("malformed input: partial character at end");
                        }
                        int c2 = bytes[count - 2];
                        int c3 = bytes[count - 1];
                        if ((c2 & 0xC0) != 0x80 || (c3 & 0xC0) != 0x80) {
                            throw new IOException("malformed input around byte " + (count - 1));
                        }
                        // The bytes E2 82 AC give 0x2000 | 0x80 | 0x2C = 0x20AC.
                        chars[n++] = (char)(((c & 0x0F) << 12) | ((c2 & 0x3F) << 6) | (c3 & 0x3F));
                        break;
                    }
                    default:
                        throw new IOException("malformed input around byte " + count);
                }
            }
            return new string(chars, 0, n);
        }

        /// <summary>Closes the underlying stream.</summary>
        public override void Close(){
            in_.Close();
        }
    }
}

// Stand-in for java.io.DataOutputStream: big-endian values, WriteUTF in Java's modified UTF-8.
using System.IO;

namespace java.io{
    public class DataOutputStream : OutputStream{
        private readonly OutputStream out_;
        private readonly byte[] buf_ = new byte[8];

        public DataOutputStream(OutputStream output){
            out_ = output;
        }

        public override void Write(int b){
            out_.Write(b);
        }

        public override void Write(byte[] b, int off, int len){
            out_.Write(b, off, len);
        }

        public void WriteByte(int v){
            out_.Write(v & 0xFF);
        }

        public void WriteShort(int v){
            buf_[0] = (byte)(v >> 8);
            buf_[1] = (byte)v;
            out_.Write(buf_, 0, 2);
        }

        public void WriteInt(int v){
            buf_[0] = (byte)(v >> 24);
            buf_[1] = (byte)(v >> 16);
            buf_[2] = (byte)(v >> 8);
            buf_[3] = (byte)v;
            out_.Write(buf_, 0, 4);
        }

        public void WriteLong(long v){
            for (int i = 0; i < 8; i++) {
                buf_[i] = (byte)(v >> (56 - 8 * i));
            }
            out_.Write(buf_, 0, 8);
        }

        /// <summary>
        /// A 2-byte big-endian length, then each char in modified UTF-8: U+0001..U+007F in one
        /// byte, U+0000 and U+0080..U+07FF in two, the rest (surrogates one by one) in three.
        /// A null string (a name not given yet in the game's tables) is written as the empty one.
        /// </summary>
        public void WriteUTF(string str){
            str = str ?? string.Empty;
            int utflen = 0;
            foreach (char c in str) {
                utflen += (c >= 0x0001 && c <= 0x007F) ? 1 : (c > 0x07FF ? 3 : 2);
            }
            if (utflen > 65535) {
                throw new IOException("encoded string too long: " + utflen + " bytes");
            }
            byte[] bytes = new byte[utflen + 2];
            int n = 0;
            bytes[n++] = (byte)(utflen >> 8);
            bytes[n++] = (byte)utflen;
            foreach (char c in str) {
                if (c >= 0x0001 && c <= 0x007F) {
                    bytes[n++] = (byte)c;
                } else if (c > 0x07FF) {
                    bytes[n++] = (byte)(0xE0 | ((c >> 12) & 0x0F));
                    bytes[n++] = (byte)(0x80 | ((c >> 6) & 0x3F));
                    bytes[n++] = (byte)(0x80 | (c & 0x3F));
                } else {
                    bytes[n++] = (byte)(0xC0 | ((c >> 6) & 0x1F));
                    bytes[n++] = (byte)(0x80 | (c & 0x3F));
                }
            }
            out_.Write(bytes, 0, n);
        }

        public override void Flush(){
            out_.Flush();
        }

        /// <summary>Flushes, then closes the underlying stream.</summary>
        public override void Close(){
            Flush();
            out_.Close();
        }
    }
}

// Stand-in for java.io.ByteArrayOutputStream.
using System.IO;

namespace java.io{
    public class ByteArrayOutputStream : OutputStream{
        private readonly MemoryStream buf_ = new MemoryStream();

        public override void Write(int b){
            buf_.WriteByte((byte)b);
        }

        public override void Write(byte[] b, int off, int len){
            buf_.Write(b, off, len);
        }

        /// <summary>A copy of the bytes written so far.</summary>
        public byte[] ToByteArray(){
            return buf_.ToArray();
        }

        /// <summary>No effect, as in Java: ToByteArray still works after Close.</summary>
        public override void Close(){
        }
    }
}

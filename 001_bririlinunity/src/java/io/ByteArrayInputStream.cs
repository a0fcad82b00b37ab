// Stand-in for java.io.ByteArrayInputStream.
using System;

namespace java.io{
    /// <summary>
    /// Reads from buf_ in order; pos_ is the next byte to hand out and never passes buf_.Length, so
    /// reads after the end return -1.
    /// </summary>
    public class ByteArrayInputStream : InputStream{
        private readonly byte[] buf_;
        private int pos_;

        public ByteArrayInputStream(byte[] buf){
            buf_ = buf;
            pos_ = 0;
        }

        public override int Read(){
            // A C# byte is unsigned, so each byte comes back as 0 to 255 and -1 can only mean the
            // end.
            return pos_ < buf_.Length ? buf_[pos_++] : -1;
        }

        public override int Read(byte[] b, int off, int len){
            // Bad off or len throw before the end check, so they throw even when nothing is left
            // to read.
            if (off < 0 || len < 0 || len > b.Length - off) {
                throw new ArgumentOutOfRangeException(nameof(len));
            }
            if (pos_ >= buf_.Length) {
                return -1;
            }
            // With 10 bytes, pos_ 8 and len 5, n is 2; the next call returns -1.
            int n = Math.Min(len, buf_.Length - pos_);
            Buffer.BlockCopy(buf_, pos_, b, off, n);
            pos_ += n;
            return n;
        }

        public override long Skip(long n){
            // A negative n skips nothing, and n is cut to what is left.
            long k = Math.Max(0, Math.Min(n, buf_.Length - pos_));
            pos_ += (int)k;
            return k;
        }

        /// <summary>No effect, as in Java: the bytes stay readable.</summary>
        public override void Close(){
        }
    }
}

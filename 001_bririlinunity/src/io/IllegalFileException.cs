using System;

namespace bririlin.unity.io{
    /// <summary>A record whose content fails its check (CRC mismatch).</summary>
    public class IllegalFileException : Exception{
        public IllegalFileException() : base("illegal file"){
        }
    }
}

using System;

namespace bririlin.unity.system{
    /// <summary>A failed device attestation, carrying the platform's result code.</summary>
    public class SafetyNetException : Exception{
        public enum ErrorCode{
            None = 0,
        }

        public ErrorCode Code { get; }

        public SafetyNetException(ErrorCode code, string message, Exception inner) : base(message, inner){
            Code = code;
        }
    }
}

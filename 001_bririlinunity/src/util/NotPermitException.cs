/*
 * An exception that records which permission was refused, along with the message and inner
 * exception it passes to the base constructor.
 */
using System;

namespace bririlin.unity.util{
    /// <summary>Access refused for want of a permission.</summary>
    public class NotPermitException : Exception{
        public enum PermissionType{
            Storage,
        }

        public PermissionType Permission { get; }

        public NotPermitException(PermissionType permission, string message, Exception inner) : base(message, inner){
            Permission = permission;
        }
    }
}

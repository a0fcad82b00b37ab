/*
 * Calls a static Java method on a new thread and blocks the caller until it finishes. It then
 * returns the method's string result on the caller's thread, or rethrows the error it raised
 * there.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using UnityEngine;

namespace bririlin.unity.native.util{
    /// <summary>Runs a Java call on a worker thread and waits for its result.</summary>
    public static class AsyncThread{
        public static string CallStatic(AndroidJavaClass cls, string method, object[] args){
            string result = null;
            Exception error = null;
            Thread t = new Thread(() => {
                try {
                    result = cls.CallStatic<string>(method, args);
                } catch (Exception e) {
                    error = e;
                }
            });
            t.Start();
            // Join waits for the worker, so the call stays synchronous for the caller, and result
            // and error are read only after the worker has written them.
            t.Join();
            if (error != null) {
                // Capture keeps the worker's stack trace when the error is rethrown here.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return result;
        }
    }
}

/*
 * Static scratch-pad interface addressed by pad id, position and length. Every method here returns
 * null or zero, or does nothing, so callers receive no streams or data and must handle those
 * results.
 */
using UnityEngine;

using System;

namespace bririlin.unity.io{
    public class ScratchPad{
        /// <summary>
        /// Protected, so the class cannot be created outside itself or its subclasses.
        /// </summary>
        protected ScratchPad(){

        }

        public static java.io.DataInputStream OpenDataInputStream(int spid, int pos, int length){
            return null;
        }

        public static java.io.DataOutputStream OpenDataOutputStream(int spid, int pos, int length){
            return null;
        }

        public static System.Object Open(int spid, int pos, int length, int mode){
            return null;
        }

        public static byte[] ReadByteArray(int spid, int pos, int length){
            return null;
        }

        public static void WriteByteArray(int spid, int pos, byte[] data){
        }

        public static int ReadInt(int spid, int pos){
            return 0;
        }
        
        public static void WriteInt(int spid, int pos, int data){
        }

        public static long ReadLong(int spid, int pos){
            return 0;
        }
        
        public static void WriteLong(int spid, int pos, long data){
        }

        public static int GetSPSize(int spid){
            return 0;
        }


    }
}

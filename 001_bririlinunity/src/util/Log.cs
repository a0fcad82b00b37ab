using System;
using System.Collections.Generic;

namespace bririlin.unity.util{
    /// <summary>Log output through Debug.Log.</summary>
    public static class Log{
        /// <summary>One mesh drawn in the frame being logged.</summary>
        public class MeshLog{
            public float X;
            public float Y;
            public float Z;
            public string Image;
        }

        public static bool IsLoggingDrawCall;
        public static bool IsLoggingMesh;

        private static Dictionary<string, int> drawCalls_ = new Dictionary<string, int>();
        private static List<MeshLog> meshes_ = new List<MeshLog>();

        public static void Info(object message, Exception e = null){
            UnityEngine.Debug.Log(e == null ? message : message + "\n" + e);
        }

        /// <summary>Stops the draw-call log and hands over what it collected.</summary>
        public static Dictionary<string, int> EndLogDrawCall(){
            IsLoggingDrawCall = false;
            Dictionary<string, int> ret = drawCalls_;
            drawCalls_ = new Dictionary<string, int>();
            return ret;
        }

        /// <summary>Stops the mesh log and hands over what it collected.</summary>
        public static List<MeshLog> EndLogMesh(){
            IsLoggingMesh = false;
            List<MeshLog> ret = meshes_;
            meshes_ = new List<MeshLog>();
            return ret;
        }
    }
}

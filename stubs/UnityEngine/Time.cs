// Stand-in for the Unity engine: UnityEngine.Time, advanced by the host.
namespace UnityEngine{
    public static class Time{
        public static float time { get; set; }
        public static float deltaTime { get; set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; set; }

        /// <summary>One frame of dt seconds has passed.</summary>
        public static void Advance(float dt){
            time += dt;
            deltaTime = dt;
            frameCount++;
        }
    }
}

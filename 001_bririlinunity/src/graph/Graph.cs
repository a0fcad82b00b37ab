using System;

namespace bririlin.unity.graph{
    public static class Graph{
        /// <summary>
        /// The value between from and to at frame of duration frames. ease runs from -100 to 100:
        /// 0 is linear, below 0 starts slowly (ease in), above 0 ends slowly (ease out); the
        /// strength blends linear with a quadratic curve.
        /// </summary>
        public static int Easing(int from, int to, int duration, int frame, int ease){
            float t = duration <= 0 ? 1f : Math.Clamp((float)frame / duration, 0f, 1f);
            float e = Math.Clamp(ease, -100, 100) / 100f;
            float p;
            if (e < 0){
                p = t + (-e) * (t * t - t);
            } else {
                p = t + e * (t * (2f - t) - t);
            }
            return from + (int)Math.Round((to - from) * p);
        }
    }
}

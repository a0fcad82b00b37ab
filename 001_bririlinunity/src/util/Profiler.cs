/*
 * Counts frames and how many times each named sample ends; samples nest, because each EndSample
 * closes the latest BeginSample still open.
 */
using System.Collections.Generic;

namespace bririlin.unity.util{
    /// <summary>Counts frames and named samples (no timing).</summary>
    public static class Profiler{
        private static long frames_;
        private static readonly Stack<string> open_ = new Stack<string>();
        private static readonly Dictionary<string, long> counts_ = new Dictionary<string, long>();

        public static void FrameUpdate(){
            frames_++;
        }

        public static void BeginSample(string name){
            open_.Push(name);
        }

        public static void EndSample(){
            // An EndSample with no open sample is ignored, so Pop never runs on an empty stack.
            if (open_.Count == 0) {
                return;
            }
            string name = open_.Pop();
            // On a name's first close, n stays 0, so its count starts at 1.
            counts_.TryGetValue(name, out long n);
            counts_[name] = n + 1;
        }
    }
}

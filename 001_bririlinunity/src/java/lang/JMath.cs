// Stand-in for java.lang.Math (Abs only).
namespace java.lang{
    public static class JMath{
        /// <summary>As in Java, Abs(int.MinValue) is int.MinValue rather than an overflow error.</summary>
        public static int Abs(int a){
            return a < 0 ? unchecked(-a) : a;
        }

        public static float Abs(float a){
            return System.MathF.Abs(a);
        }
    }
}

namespace bririlin.unity.graph{
    /// <summary>
    /// A scale-and-move transform for Graphics.PushMatrix: x' = sx * x + tx, y' = sy * y + ty.
    /// </summary>
    public class Matrix{
        internal static readonly Matrix Identity = new Matrix(1f, 1f, 0f, 0f);

        internal readonly float sx;
        internal readonly float sy;
        internal readonly float tx;
        internal readonly float ty;

        internal Matrix(float sx, float sy, float tx, float ty){
            this.sx = sx;
            this.sy = sy;
            this.tx = tx;
            this.ty = ty;
        }

        /// <summary>A scale by (sx, sy) about the point (cx, cy).</summary>
        public static Matrix ScaleTemporary(float sx, float sy, float cx, float cy){
            return new Matrix(sx, sy, cx - cx * sx, cy - cy * sy);
        }

        /// <summary>This transform applied after m.</summary>
        internal Matrix Multiply(Matrix m){
            return new Matrix(sx * m.sx, sy * m.sy, sx * m.tx + tx, sy * m.ty + ty);
        }
    }
}

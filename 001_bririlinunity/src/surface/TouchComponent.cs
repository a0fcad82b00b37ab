namespace bririlin.unity.surface{
    /// <summary>
    /// One touch area of a surface, in the surface's own units. Surfaces register their areas
    /// again each time they draw.
    /// </summary>
    public class TouchComponent{
        public int id;
        public int x;
        public int y;
        public int w;
        public int h;
        public int value;
        public TouchOption option;

        /// <summary>Where the component was drawn; int.MaxValue while SetPaint has not been called.</summary>
        public int paintX = int.MaxValue;
        public int paintY = int.MaxValue;

        public TouchComponent(int id, int x, int y, int w, int h, int value, TouchOption option){
            this.id = id;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.value = value;
            this.option = option;
        }

        public void SetPaint(int x, int y){
            paintX = x;
            paintY = y;
        }

        /// <summary>Whether the point lies in the box grown by the option's margins.</summary>
        internal bool Contains(float px, float py){
            int[] m = (option != null) ? option.margin : null;
            float left = x - ((m != null) ? m[0] : 0);
            float right = x + w + ((m != null) ? m[1] : 0);
            float top = y - ((m != null) ? m[2] : 0);
            float bottom = y + h + ((m != null) ? m[3] : 0);
            return left <= px && px < right && top <= py && py < bottom;
        }

        /// <summary>Areas are made anew each frame, so the same area is known by its id and value.</summary>
        internal bool IsSame(TouchComponent c){
            return c != null && c.id == id && c.value == value;
        }
    }
}

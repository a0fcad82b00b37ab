namespace bririlin.unity.surface{
    /// <summary>
    /// A touch on a component. A press sends DOWN then SELECT; a move sends SELECT when the
    /// touch comes onto another component, then HOLD; while held, HOLD comes once a frame too; a
    /// release on the pressed component sends CLICK then DECIDE, and every press ends with UP (or
    /// CANCEL) to the pressed component.
    /// </summary>
    public class TouchEvent{
        public const int TYPE_DOWN = 0;
        public const int TYPE_DECIDE = 1;
        public const int TYPE_SELECT = 2;
        public const int TYPE_CLICK = 5;
        public const int TYPE_UP = 6;
        public const int TYPE_CANCEL = 10;
        public const int TYPE_HOLD = 13;

        public TouchComponent component;
        public int type;

        /// <summary>Touch position in the surface's units.</summary>
        public int x;
        public int y;

        public TouchEvent(TouchComponent component, int type, int x, int y){
            this.component = component;
            this.type = type;
            this.x = x;
            this.y = y;
        }
    }
}

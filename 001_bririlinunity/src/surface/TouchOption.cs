namespace bririlin.unity.surface{
    /// <summary>
    /// Options of one touch component. Every setter returns the option so calls can be chained.
    /// </summary>
    public class TouchOption{
        /// <summary>Flag bits of the component, read by the surface that owns it.</summary>
        public int flag;

        /// <summary>{left, right, top, bottom}: how far the hit box reaches past the component.</summary>
        public int[] margin;

        /// <summary>Key masks a decision on the component clicks; the first one is used.</summary>
        public int[] keys;

        /// <summary>Touch values set together with the component's own value.</summary>
        public int[] extendValues;

        /// <summary>Numbers given to Create(int[]), such as a list length and the rows shown.</summary>
        public int[] args;

        /// <summary>The area given to Drag. A component with one keeps the touch while it moves.</summary>
        public int[] drag;

        public TouchOption(){
        }

        public static TouchOption Create(){
            return new TouchOption();
        }

        public static TouchOption Create(int flag){
            TouchOption option = new TouchOption();
            option.flag = flag;
            return option;
        }

        public static TouchOption Create(int arg0, int arg1){
            return Create(new int[]{ arg0, arg1 });
        }

        public static TouchOption Create(int[] args){
            TouchOption option = new TouchOption();
            option.args = args;
            return option;
        }

        public static TouchOption Drag(params int[] area){
            TouchOption option = new TouchOption();
            option.drag = area;
            return option;
        }

        public TouchOption Margin(int left, int right, int top, int bottom){
            margin = new int[]{ left, right, top, bottom };
            return this;
        }

        public TouchOption Flag(int flag){
            this.flag = flag;
            return this;
        }
    }
}

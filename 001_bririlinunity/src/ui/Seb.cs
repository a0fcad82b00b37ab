namespace bririlin.unity.ui{
    /// <summary>
    /// A sprite set: frames of sprites. A sprite is an int array: [0] image index, [1] source x,
    /// [2] source y, [4] width, [5] height, [6] x and [7] y offset from the draw point ([3] is not
    /// read). Frame() steps the set's own animation, which ResourceManager.DrawSeb shows.
    /// </summary>
    public class Seb{
        private readonly int[][][] frames_;
        private int frame_;

        internal Seb(int[][][] frames){
            frames_ = frames;
        }

        /// <summary>
        /// Called when a render follows an update. Sets animate only through Frame(), so no
        /// set steps here.
        /// </summary>
        public static void ThisFrameRenderAnimation(){
        }

        /// <summary>Called before each render. Drawing keeps no per-render state to reset.</summary>
        public static void ResetThisFrameRender(){
        }

        /// <summary>{x, y, width, height} around the sprites of every frame.</summary>
        public int[] GetBoundingRect(){
            bool any = false;
            int left = 0, top = 0, right = 0, bottom = 0;
            foreach (int[][] frame in frames_){
                foreach (int[] sprite in frame){
                    int l = sprite[6], t = sprite[7], r = sprite[6] + sprite[4], b = sprite[7] + sprite[5];
                    if (!any || l < left) left = l;
                    if (!any || t < top) top = t;
                    if (!any || r > right) right = r;
                    if (!any || b > bottom) bottom = b;
                    any = true;
                }
            }
            return new int[] { left, top, right - left, bottom - top };
        }

        public int[] GetSprite(int frame, int sprite){
            return frames_[frame][sprite];
        }

        /// <summary>Steps the animation to the next frame, back to the first after the last.</summary>
        public void Frame(){
            if (frames_.Length > 0){
                frame_ = (frame_ + 1) % frames_.Length;
            }
        }

        internal int GetCurrentFrame(){
            return frame_;
        }

        /// <summary>Draws one sprite of the frame, or all of them when sprite is -1.</summary>
        public void DrawFrame(Graphics g, float x, float y, Image[] images, int frame, int sprite){
            int[][] sprites = frames_[frame];
            for (int i = 0; i < sprites.Length; i++){
                if (sprite != -1 && sprite != i){
                    continue;
                }
                int[] s = sprites[i];
                Image image = images != null && s[0] >= 0 && s[0] < images.Length ? images[s[0]] : null;
                g.DrawImage(image, x + s[6], y + s[7], s[1], s[2], s[4], s[5]);
            }
        }
    }
}

namespace bririlin.unity.ui{
    /// <summary>
    /// A picture: a texture of the stand-in, which keeps its size only. Images draw nothing.
    /// </summary>
    public class Image{
        public enum Format{
            ARGB32,
            PIXEL_FORMAT_RGBA_8888,
            PIXEL_FORMAT_RGB_888,
        }

        public enum Filter{
            Default,
            FILTER_NEAREST,
            FILTER_LINEAR,
        }

        /// <summary>Time spent this frame on images loaded in the background; the app resets it each frame.</summary>
        public static int asyncImageTime_;

        private readonly UnityEngine.Texture2D texture_;
        private Graphics graphics_;
        private bool expire_;
        private int expireSeconds_;

        private Image(UnityEngine.Texture2D texture){
            texture_ = texture;
        }

        /// <summary>Reads a PNG; returns null for null or unreadable data.</summary>
        public static Image Load(byte[] data){
            UnityEngine.Texture2D texture = new UnityEngine.Texture2D(2, 2);
            if (data == null || !texture.LoadImage(data)){
                return null;
            }
            return new Image(texture);
        }

        public static Image CreateImage(int width, int height, Format format, Filter filter){
            return new Image(new UnityEngine.Texture2D(width, height));
        }

        public int GetWidth(){
            return texture_.width;
        }

        public int GetHeight(){
            return texture_.height;
        }

        /// <summary>The Graphics that draws into this image (its text is not shown on screen).</summary>
        public Graphics GetGraphics(){
            if (graphics_ == null){
                graphics_ = new Graphics(this);
            }
            return graphics_;
        }

        /// <summary>Lets the image be released after it has gone unused for the given seconds.</summary>
        public void SetExpiration(bool expire, int seconds){
            expire_ = expire;
            expireSeconds_ = seconds;
        }

        public void SetNativePixels(int x, int y, int width, int height, UnityEngine.Color[] pixels){
            texture_.SetPixels(x, y, width, height, pixels);
        }

        public void Apply(){
            texture_.Apply();
        }

        public void Dispose(){
            graphics_ = null;
        }
    }
}

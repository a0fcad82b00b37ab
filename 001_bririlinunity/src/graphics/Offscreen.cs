using bririlin.unity.ui;

namespace bririlin.unity.graphics{
    /// <summary>
    /// An image drawn by a callback. Reading Image lays it out (making a new image when the size
    /// changes) and, once every interval update frames, runs the render callback on the image's
    /// Graphics. A callback returns true when it drew a new picture and false to keep the last
    /// one; IsEmpty stays true until the first new picture.
    /// </summary>
    public class Offscreen{
        public delegate bool RenderCallback(Graphics g, Offscreen offscreen);
        public delegate void LayoutCallback(out int width, out int height, out Image.Format format, out Image.Filter filter);

        private static int rendering_;

        private readonly RenderCallback render_;
        private readonly RenderCallback renderStatics_;
        private readonly LayoutCallback layout_;
        private readonly int depth_;
        private readonly int interval_;
        private Image image_;
        private bool empty_ = true;
        private int lastFrame_ = int.MinValue;

        private Offscreen(RenderCallback render, RenderCallback renderStatics, LayoutCallback layout, int depth, int interval){
            render_ = render;
            renderStatics_ = renderStatics;
            layout_ = layout;
            depth_ = depth;
            interval_ = interval;
        }

        /// <summary>
        /// render draws the picture; renderStatics (may be null) draws its static layer at
        /// RenderStatics; depth is the mesh depth each render starts at; interval is the number of
        /// update frames between renders.
        /// </summary>
        public static Offscreen CreateOffscreen(RenderCallback render, RenderCallback renderStatics, LayoutCallback layout, int depth, int interval){
            return new Offscreen(render, renderStatics, layout, depth, interval);
        }

        /// <summary>True while an offscreen callback draws.</summary>
        public static bool IsRendering(){
            return rendering_ > 0;
        }

        public bool IsEmpty{
            get { return empty_; }
        }

        public Image Image{
            get {
                int width, height;
                Image.Format format;
                Image.Filter filter;
                layout_(out width, out height, out format, out filter);
                if (image_ == null || image_.GetWidth() != width || image_.GetHeight() != height){
                    if (image_ != null){
                        image_.Dispose();
                    }
                    image_ = Image.CreateImage(width, height, format, filter);
                    empty_ = true;
                    lastFrame_ = int.MinValue;
                }
                IApplication app = IApplication.GetCurrentApp();
                int frame = app != null ? app.GetTotalFrames() : lastFrame_ + interval_;
                if (lastFrame_ == int.MinValue || frame - lastFrame_ >= interval_){
                    lastFrame_ = frame;
                    if (Run(render_)){
                        empty_ = false;
                    }
                }
                return image_;
            }
        }

        /// <summary>Fills the picture with one colour.</summary>
        public void Clear(int r, int g, int b, int a){
            Graphics graphics = image_.GetGraphics();
            int oldColor = graphics.GetColor();
            graphics.SetColor(r, g, b, a);
            graphics.FillRect(0, 0, image_.GetWidth(), image_.GetHeight());
            graphics.SetColor(oldColor);
        }

        /// <summary>Draws the static layer again, through the renderStatics callback if there is one.</summary>
        public void RenderStatics(){
            if (renderStatics_ != null){
                Run(renderStatics_);
            }
        }

        private bool Run(RenderCallback callback){
            Graphics graphics = image_.GetGraphics();
            graphics.GetMeshManager().SetDepth(depth_, false);
            rendering_++;
            try {
                return callback(graphics, this);
            } finally {
                rendering_--;
            }
        }
    }
}

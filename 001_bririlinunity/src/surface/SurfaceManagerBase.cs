using bririlin.unity.ui;

namespace bririlin.unity.surface{
    /// <summary>
    /// The surfaces of the screen, bottom one first. Creating a manager makes it the one Canvas
    /// hands out; the game adds its surfaces with AddSurface and may lay them out itself by
    /// overriding AdjustSurfaceLayout.
    /// </summary>
    public class SurfaceManagerBase{
        /// <summary>The surface being drawn; outside drawing, the first game surface.</summary>
        public static SurfaceBase CurrentSurface { get; set; }

        private readonly java.util.Vector<SurfaceBase> surfaces_ = new java.util.Vector<SurfaceBase>();
        private int layoutWidth_ = -1;
        private int layoutHeight_ = -1;

        public SurfaceManagerBase(){
            Canvas.GetInstance().surfaceManager_ = this;
        }

        /// <summary>Adds a surface above the ones already added.</summary>
        public void AddSurface(SurfaceBase surface){
            surfaces_.AddElement(surface);
            if (CurrentSurface == null && surface.IsGameSurface()) {
                CurrentSurface = surface;
            }
            layoutWidth_ = -1;
        }

        public java.util.Vector<SurfaceBase> GetSurfaceList(){
            return surfaces_;
        }

        /// <summary>
        /// When the screen size has changed (or a surface was added), every surface is given the
        /// whole screen and its touch state is cleared.
        /// </summary>
        public virtual void AdjustSurfaceLayout(){
            Canvas canvas = Canvas.GetInstance();
            int w = canvas.GetWidth();
            int h = canvas.GetHeight();
            if (w == layoutWidth_ && h == layoutHeight_) {
                return;
            }
            layoutWidth_ = w;
            layoutHeight_ = h;
            for (int i = 0; i < surfaces_.Size(); i++) {
                SurfaceBase s = surfaces_.ElementAt(i);
                s.SetBounds(0, 0, w, h);
                s.RotateClear();
            }
        }

        /// <summary>
        /// Draws the surfaces bottom one first. Each one registers its touch areas anew while it
        /// draws, so the old ones are cleared just before; touch effects go on top.
        /// </summary>
        internal void Draw(Graphics g){
            AdjustSurfaceLayout();
            SurfaceBase game = null;
            for (int i = 0; i < surfaces_.Size(); i++) {
                SurfaceBase s = surfaces_.ElementAt(i);
                s.ClearTouchComponent();
                CurrentSurface = s;
                s.Draw(g);
                if (game == null && s.IsGameSurface()) {
                    game = s;
                }
            }
            if (game != null) {
                CurrentSurface = game;
            }
            TouchEffectManager.GetInstance().Draw(g);
        }
    }
}

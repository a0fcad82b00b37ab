/*
 * Keeps a shared list of short-lived touch effects: callers queue them with AddEffect, and
 * SurfaceManagerBase draws them over all surfaces at the end of each of its Draw calls. Each Draw
 * ages every effect by one frame, so an effect is shown EFFECT_FRAMES times and then dropped at
 * the start of the next call. The list is locked only while it is changed or copied, and drawing
 * works on the copy.
 */
using bririlin.unity.ui;

using System.Collections.Generic;

namespace bririlin.unity.surface{
    /// <summary>
    /// Short effects shown where a component was touched. Effect type 0 carries
    /// {Image, float[]{w, h, u, v, uw, vh}}: that part of the image is drawn at the point, in the
    /// surface's units, for EFFECT_FRAMES draws.
    /// </summary>
    public class TouchEffectManager{
        private const int EFFECT_FRAMES = 6;

        private class Effect{
            public SurfaceBase surface;
            public int type;
            public int x;
            public int y;
            public TouchComponent component;
            public object data;
            public int frame;
        }

        private static TouchEffectManager instance_;
        private readonly List<Effect> effects_ = new List<Effect>();

        public static TouchEffectManager GetInstance(){
            if (instance_ == null) {
                instance_ = new TouchEffectManager();
            }
            return instance_;
        }

        public void Clear(){
            lock (effects_) {
                effects_.Clear();
            }
        }

        public void AddEffect(SurfaceBase surface, int type, int x, int y, TouchComponent component, object data){
            Effect e = new Effect();
            e.surface = surface;
            e.type = type;
            e.x = x;
            e.y = y;
            e.component = component;
            e.data = data;
            lock (effects_) {
                effects_.Add(e);
            }
        }

        /// <summary>Draws each effect and drops the ones that have run their frames.</summary>
        internal void Draw(Graphics g){
            Effect[] effects;
            lock (effects_) {
                // An effect added with frame 0 is drawn at frames 0 through 5, reaching 6, and is
                // removed here on the seventh call.
                effects_.RemoveAll(e => e.frame >= EFFECT_FRAMES);
                effects = effects_.ToArray();
            }
            foreach (Effect e in effects) {
                // Counted before the checks, so effects of other types or with bad data still
                // expire.
                e.frame++;
                object[] data = e.data as object[];
                if (e.type != 0 || data == null || data.Length < 2) {
                    continue;
                }
                Image img = data[0] as Image;
                float[] r = data[1] as float[];
                if (img == null || r == null || r.Length < 6) {
                    continue;
                }
                // Clipped and scaled to the effect's own surface; the finally block restores 100
                // percent scale and the full render area even if drawing throws.
                g.SetRenderRect(e.surface.GetX(), e.surface.GetY(), e.surface.GetWidth(), e.surface.GetHeight());
                g.Scale(e.surface.GetScaleRatio());
                try {
                    g.DrawScaledImage(img, e.x, e.y, r[0], r[1], (int)r[2], (int)r[3], (int)r[4], (int)r[5]);
                } finally {
                    g.Scale(100);
                    g.ClearRenderRect();
                }
            }
        }
    }
}

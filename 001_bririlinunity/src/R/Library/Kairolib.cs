using bririlin.unity.ui;

namespace R.Library{
    /// <summary>
    /// The library's shared artwork: window frames, the screen-cursor panel and the mascot. They
    /// are drawn as filled rectangles (which draw nothing); the caller's colour is kept.
    /// </summary>
    public static class Kairolib{
        /// <summary>The library's resource pack (IApplication loads the "kairolib" set into it).</summary>
        public static ResourceManager resource { get; set; }

        private static void Fill(Graphics g, float x, float y, float width, float height, int color){
            int oldColor = g.GetColor();
            g.SetColor(color);
            g.FillRect(x, y, width, height);
            g.SetColor(oldColor);
        }

        public static class Window{
            private const int LAYER_H = 20;

            /// <summary>A window background of width x height; style and variant pick artwork.</summary>
            public static void DrawRectLayer(Graphics g, float x, float y, int width, int height, int style, int variant){
                Fill(g, x, y, width, height, Graphics.GetColorOfRGB(84, 52, 30));
                Fill(g, x + 2, y + 2, width - 4, height - 4, Graphics.GetColorOfRGB(250, 245, 230));
            }

            /// <summary>A bar: style 0 title, 1 button, 2 selected button, 3 current item; variant picks artwork.</summary>
            public static void DrawHorizontalLayer(Graphics g, float x, float y, int width, int style, int variant){
                int color;
                switch (style){
                case 0:
                    color = Graphics.GetColorOfRGB(84, 52, 30);
                    break;
                case 2:
                    color = Graphics.GetColorOfRGB(255, 244, 214);
                    break;
                case 3:
                    color = Graphics.GetColorOfRGB(48, 181, 236);
                    break;
                default:
                    color = Graphics.GetColorOfRGB(240, 228, 200);
                    break;
                }
                Fill(g, x, y, width, LAYER_H, color);
            }
        }

        public static class ScreenCursor{
            /// <summary>kind 0 the cursor-mode panel (310 x 170), 1 the cursor, 2 the button; frame picks the pose.</summary>
            public static void Draw(Graphics g, float x, float y, int frame, int kind){
                switch (kind){
                case 0:
                    Fill(g, x, y, 310, 170, Graphics.GetColorOfRGB(250, 245, 230));
                    break;
                case 1:
                    Fill(g, x, y, 16, 16, Graphics.GetColorOfRGB(255, 255, 255));
                    break;
                default:
                    Fill(g, x, y, 24, 24, Graphics.GetColorOfRGB(48, 181, 236));
                    break;
                }
            }
        }

        public static class Kairokun{
            /// <summary>The mascot (16 x 16), standing with its feet at (x, y).</summary>
            public static void Draw(Graphics g, float x, float y){
                Fill(g, x - 8, y - 16, 16, 16, Graphics.GetColorOfRGB(255, 200, 60));
            }
        }
    }
}

namespace bririlin.unity.ui{
    /// <summary>A speech balloon: a white box with the text in the given colour, at its top-left corner.</summary>
    public class Balloon{
        private const int PADDING = 4;

        private readonly string text_;
        private readonly int color_;

        public Balloon(string text, int color){
            text_ = text;
            color_ = color;
        }

        public void Draw(Graphics g, int x, int y){
            int oldColor = g.GetColor();
            Font font = g.GetFont(null);
            g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
            g.FillRect(x, y, font.StringWidthF(text_) + PADDING * 2, font.GetSize() + PADDING * 2);
            g.SetColor(color_);
            g.DrawString(text_, x + PADDING, y + PADDING);
            g.SetColor(oldColor);
        }
    }
}

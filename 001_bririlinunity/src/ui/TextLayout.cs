using System.Collections.Generic;
using System.Text;

namespace bririlin.unity.ui{
    /// <summary>
    /// Lays text out in lines and draws each line with Graphics. "&lt;br&gt;" breaks a line;
    /// "&lt;btn=...&gt;" is a button icon as wide as the font size, which draws nothing. With
    /// wrapping, a line breaks where the next character would pass the box width; with fitting,
    /// the font shrinks until the lines fit the box. The anchor places the lines in the box (or,
    /// without a box, at the point): HCENTER 2, RIGHT 4, VCENTER 0x20, BOTTOM 0x40.
    /// With a speed, text appears speed/1000 characters per Frame() until Flush().
    /// </summary>
    public class TextLayout{
        // SubForm passes these in the line-space and anchor places of the static Draw: its
        // messages are centred in their box, with the line space of the library dialogs.
        public const int ALIGN_CENTER = 6;
        public const int STRING_ALL_LINE = 0x22;

        private const int HCENTER = 2;
        private const int RIGHT = 4;
        private const int VCENTER = 0x20;
        private const int BOTTOM = 0x40;

        private readonly bool fit_;
        private readonly bool wrap_;
        private float width_;
        private float height_;
        private int lineSpace_;
        private int anchor_;
        private int color_;
        private bool colorSet_;
        private int fontSize_ = new Font().GetSize();
        private int speed_;
        private int shown_ = int.MaxValue;
        private string text_ = "";

        // Each line is a list of pieces: a run of text, or null for an icon.
        private List<List<string>> lines_;
        private int size_;

        public TextLayout(bool fit, bool wrap){
            fit_ = fit;
            wrap_ = wrap;
        }

        public void SetSize(float width, float height){
            width_ = width;
            height_ = height;
            lines_ = null;
        }

        public void SetLineSpace(int lineSpace){
            lineSpace_ = lineSpace;
            lines_ = null;
        }

        public void SetFontSize(int size){
            fontSize_ = size;
            lines_ = null;
        }

        public void SetColor(int color){
            color_ = color;
            colorSet_ = true;
        }

        public void SetAnchor(int anchor){
            anchor_ = anchor;
        }

        /// <summary>Characters shown per Frame(), in thousandths; 0 shows all at once.</summary>
        public void SetSpeed(int speed){
            speed_ = speed;
        }

        public void SetText(string text){
            text_ = text ?? "";
            shown_ = speed_ > 0 ? 0 : int.MaxValue;
            lines_ = null;
        }

        public void Frame(){
            if (speed_ > 0 && shown_ < int.MaxValue - speed_){
                shown_ += speed_;
            }
        }

        /// <summary>Shows the whole text at once.</summary>
        public void Flush(){
            shown_ = int.MaxValue;
        }

        /// <summary>The font size the text is drawn at, after fitting.</summary>
        public int GetRenderingFontSize(){
            Layout();
            return size_;
        }

        public void Draw(Graphics g, float x, float y){
            Layout();
            int oldColor = g.GetColor();
            g.PushFont(size_);
            g.SetColor(colorSet_ ? color_ : oldColor);
            float blockHeight = BlockHeight(lines_, size_);
            float top = y;
            if ((anchor_ & VCENTER) != 0){
                top = height_ > 0 ? y + (height_ - blockHeight) / 2 : y - blockHeight / 2;
            } else if ((anchor_ & BOTTOM) != 0){
                top = height_ > 0 ? y + height_ - blockHeight : y - blockHeight;
            }
            int left = shown_ == int.MaxValue ? int.MaxValue : shown_ / 1000;
            foreach (List<string> line in lines_){
                float lineWidth = LineWidth(line, size_);
                float lx = x;
                if ((anchor_ & HCENTER) != 0){
                    lx = width_ > 0 ? x + (width_ - lineWidth) / 2 : x - lineWidth / 2;
                } else if ((anchor_ & RIGHT) != 0){
                    lx = width_ > 0 ? x + width_ - lineWidth : x - lineWidth;
                }
                foreach (string piece in line){
                    if (left <= 0){
                        break;
                    }
                    if (piece == null){
                        lx += size_;
                        left--;
                        continue;
                    }
                    string shown = left < piece.Length ? piece.Substring(0, left) : piece;
                    g.DrawPlainString(shown, lx, top, 0);
                    lx += PieceWidth(piece, size_);
                    left -= piece.Length;
                }
                top += size_ + lineSpace_;
            }
            g.PopFont();
            g.SetColor(oldColor);
        }

        public static void Draw(Graphics g, string text, float x, float y, float width, float height, int color){
            Draw(g, text, x, y, width, height, color, 0, 0);
        }

        /// <summary>Text fitted into the box (x, y, width, height), wrapped at its width.</summary>
        public static void Draw(Graphics g, string text, float x, float y, float width, float height, int color, int lineSpace, int anchor){
            TextLayout layout = new TextLayout(true, true);
            layout.SetFontSize(g.GetFont(null).GetSize());
            layout.SetSize(width, height);
            layout.SetLineSpace(lineSpace);
            layout.SetColor(color);
            layout.SetAnchor(anchor);
            layout.SetText(text);
            layout.Draw(g, x, y);
        }

        /// <summary>Text placed at a point by the anchor, broken only at "&lt;br&gt;".</summary>
        public static void Draw(Graphics g, string text, float x, float y, int color, int anchor){
            TextLayout layout = new TextLayout(false, false);
            layout.SetFontSize(g.GetFont(null).GetSize());
            layout.SetColor(color);
            layout.SetAnchor(anchor);
            layout.SetText(text);
            layout.Draw(g, x, y);
        }

        private void Layout(){
            if (lines_ != null){
                return;
            }
            size_ = fontSize_;
            lines_ = Break(size_);
            while (fit_ && size_ > 1 && !Fits(lines_, size_)){
                size_--;
                lines_ = Break(size_);
            }
        }

        private bool Fits(List<List<string>> lines, int size){
            if (height_ > 0 && BlockHeight(lines, size) > height_){
                return false;
            }
            if (width_ > 0){
                foreach (List<string> line in lines){
                    if (LineWidth(line, size) > width_){
                        return false;
                    }
                }
            }
            return true;
        }

        private List<List<string>> Break(int size){
            List<List<string>> lines = new List<List<string>>();
            List<string> line = new List<string>();
            StringBuilder run = new StringBuilder();
            float x = 0;
            int i = 0;
            while (i < text_.Length){
                if (string.CompareOrdinal(text_, i, "<br>", 0, 4) == 0){
                    EndRun(line, run);
                    lines.Add(line);
                    line = new List<string>();
                    x = 0;
                    i += 4;
                    continue;
                }
                int end = text_.IndexOf('>', i);
                bool icon = end > 0 && string.CompareOrdinal(text_, i, "<btn=", 0, 5) == 0;
                float w = icon ? size : Font.CharWidth(text_[i], size);
                if (wrap_ && width_ > 0 && x > 0 && x + w > width_){
                    EndRun(line, run);
                    lines.Add(line);
                    line = new List<string>();
                    x = 0;
                }
                if (icon){
                    EndRun(line, run);
                    line.Add(null);
                    i = end + 1;
                } else {
                    run.Append(text_[i]);
                    i++;
                }
                x += w;
            }
            EndRun(line, run);
            lines.Add(line);
            return lines;
        }

        private static void EndRun(List<string> line, StringBuilder run){
            if (run.Length > 0){
                line.Add(run.ToString());
                run.Clear();
            }
        }

        private float BlockHeight(List<List<string>> lines, int size){
            return lines.Count * size + (lines.Count - 1) * lineSpace_;
        }

        private static float LineWidth(List<string> line, int size){
            float width = 0;
            foreach (string piece in line){
                width += PieceWidth(piece, size);
            }
            return width;
        }

        private static float PieceWidth(string piece, int size){
            if (piece == null){
                return size;
            }
            float width = 0;
            foreach (char c in piece){
                width += Font.CharWidth(c, size);
            }
            return width;
        }
    }
}

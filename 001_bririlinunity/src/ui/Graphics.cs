using System.Collections.Generic;
using bririlin.unity.graph;
using bririlin.unity.graphics;
using UnityEngine;

namespace bririlin.unity.ui{
    /// <summary>
    /// Drawing state of the screen or of an image: colour, origin, clip, render rect, scale,
    /// matrices and font. Only text reaches the screen, through GUI.Label inside the group that
    /// InitGUIGroup opens; images, rectangles and lines draw nothing, and text drawn into an
    /// image is not shown.
    /// A point (x, y) is moved by the origin, then by the pushed matrices, then scaled by Scale
    /// (percent) and placed in the render rect.
    /// Anchors: LEFT 1 (or none), HCENTER 2, RIGHT 4; TOP 0x10 (or none), VCENTER 0x20, BOTTOM 0x40.
    /// </summary>
    public class Graphics{
        public const int HCENTER = 2;
        public const int TOP = 0x10;
        private const int RIGHT = 4;
        private const int VCENTER = 0x20;
        private const int BOTTOM = 0x40;

        private static bool groupOpen_;
        private static bool autoTextLayout_;
        private static float outlineWidth_;

        private readonly Image target_;
        private int color_ = GetColorOfRGB(0, 0, 0);
        private float originX_;
        private float originY_;
        private float[] clip_;
        private bool clipEnable_ = true;
        private readonly Stack<float[]> clips_ = new Stack<float[]>();
        private float[] renderRect_;
        private float scale_ = 100f;
        private Matrix matrix_ = Matrix.Identity;
        private readonly Stack<Matrix> matrices_ = new Stack<Matrix>();
        private Font font_ = new Font();
        private readonly Stack<Font> fonts_ = new Stack<Font>();
        private int renderMode_;
        private int renderSrc_ = 255;
        private int renderDst_;
        private readonly MeshManager meshManager_ = new MeshManager();

        /// <summary>A Graphics for the screen.</summary>
        public Graphics() : this(null){
        }

        internal Graphics(Image target){
            target_ = target;
            renderRect_ = DefaultRenderRect();
        }

        public static int GetColorOfRGB(int r, int g, int b){
            return unchecked((int)0xFF000000) | ((r & 0xFF) << 16) | ((g & 0xFF) << 8) | (b & 0xFF);
        }

        public static Color ArgbToColor(int argb){
            return new Color(((argb >> 16) & 0xFF) / 255f, ((argb >> 8) & 0xFF) / 255f, (argb & 0xFF) / 255f, ((argb >> 24) & 0xFF) / 255f);
        }

        /// <summary>Opens the GUI group, the whole screen, that the frame's text is drawn in.</summary>
        public static void InitGUIGroup(){
            GUI.BeginGroup(new Rect(0, 0, Screen.width, Screen.height));
            groupOpen_ = true;
        }

        public static void EndGUIGroup(){
            if (groupOpen_){
                GUI.EndGroup();
                groupOpen_ = false;
            }
        }

        /// <summary>When on, DrawString lays out text with tags ("&lt;br&gt;") through TextLayout.</summary>
        public static void SetAutoTextLayout(bool enable){
            autoTextLayout_ = enable;
        }

        /// <summary>Width of the outline DrawStringBold puts around text.</summary>
        public static void SetOutlineWidth(float width){
            outlineWidth_ = width;
        }

        public void SetColor(int argb){
            color_ = argb;
        }

        public void SetColor(int r, int g, int b){
            color_ = GetColorOfRGB(r, g, b);
        }

        public void SetColor(int r, int g, int b, int a){
            color_ = ((a & 0xFF) << 24) | ((r & 0xFF) << 16) | ((g & 0xFF) << 8) | (b & 0xFF);
        }

        public int GetColor(){
            return color_;
        }

        public Font GetFont(){
            return font_;
        }

        /// <summary>The current font; a font passed in gets a copy of it instead.</summary>
        public Font GetFont(Font font){
            if (font == null){
                return font_;
            }
            font.CopyFrom(font_);
            return font;
        }

        public void SetFont(Font font){
            font_ = font;
        }

        public void PushFont(Font font){
            fonts_.Push(font_);
            font_ = font;
        }

        public void PushFont(int size){
            fonts_.Push(font_);
            font_ = new Font(font_);
            font_.SetSize(size, true);
        }

        public void PopFont(){
            if (fonts_.Count > 0){
                font_ = fonts_.Pop();
            }
        }

        public int StringWidth(string text){
            return font_.StringWidth(text);
        }

        public void SetOrigin(float x, float y){
            originX_ = x;
            originY_ = y;
        }

        public int GetOriginX(){
            return (int)originX_;
        }

        public int GetOriginY(){
            return (int)originY_;
        }

        /// <summary>Nothing pushes origins, so the origin goes back to the first one, (0, 0).</summary>
        public void PopOrigin(){
            originX_ = 0;
            originY_ = 0;
        }

        /// <summary>The clip is given relative to the origin in effect now.</summary>
        public void SetClip(float x, float y, float width, float height){
            clip_ = new float[] { originX_ + x, originY_ + y, width, height };
        }

        public void ClearClip(){
            clip_ = null;
        }

        public void PushClip(float x, float y, float width, float height){
            clips_.Push(clip_);
            SetClip(x, y, width, height);
        }

        public void PopClip(){
            clip_ = clips_.Count > 0 ? clips_.Pop() : null;
        }

        public void SetClipEnable(bool enable){
            clipEnable_ = enable;
        }

        /// <summary>The area, in screen pixels, that drawing is placed in.</summary>
        public void SetRenderRect(float x, float y, float width, float height){
            renderRect_ = new float[] { x, y, width, height };
        }

        public void ClearRenderRect(){
            renderRect_ = DefaultRenderRect();
        }

        public float[] GetRenderRect(){
            return (float[])renderRect_.Clone();
        }

        /// <summary>Scale of drawing in percent (100 = 1:1).</summary>
        public void Scale(float ratio){
            scale_ = ratio;
        }

        public void PushMatrix(Matrix matrix){
            matrices_.Push(matrix_);
            matrix_ = matrix_.Multiply(matrix);
        }

        public void PopMatrix(){
            matrix_ = matrices_.Count > 0 ? matrices_.Pop() : Matrix.Identity;
        }

        /// <summary>Blending: mode 0 plain, 1 with the source and destination weights (0..255).</summary>
        public void SetRenderMode(int mode, int src, int dst){
            renderMode_ = mode;
            renderSrc_ = src;
            renderDst_ = dst;
        }

        public MeshManager GetMeshManager(){
            return meshManager_;
        }

        /// <summary>Drops the saved fonts, clips and matrices.</summary>
        public void Dispose(bool disposeImage){
            fonts_.Clear();
            clips_.Clear();
            matrices_.Clear();
        }

        // Images, rectangles and lines draw nothing.

        public void FillRect(float x, float y, float width, float height){
        }

        public void DrawRect(float x, float y, float width, float height){
        }

        public void DrawLine(float x1, float y1, float x2, float y2, int width){
        }

        public void DrawImage(Image image, float x, float y){
        }

        public void DrawImage(Image image, float x, float y, int sx, int sy, int sw, int sh){
        }

        public void DrawScaledImage(Image image, float dx, float dy, float dw, float dh, int sx, int sy, int sw, int sh){
        }

        public void DrawString(string text, float x, float y){
            DrawString(text, x, y, 0);
        }

        public void DrawString(string text, float x, float y, int anchor){
            if (autoTextLayout_ && text != null && text.IndexOf('<') >= 0){
                TextLayout.Draw(this, text, x, y, color_, anchor);
                return;
            }
            DrawPlainString(text, x, y, anchor);
        }

        /// <summary>Text with an outline in boldColor; the outline is not shown.</summary>
        public void DrawStringBold(string text, float x, float y, int boldColor, int anchor){
            DrawString(text, x, y, anchor);
        }

        /// <summary>Text in a box of the given width; the horizontal anchor applies inside the box.</summary>
        public void DrawText(string text, float x, float y, float width, int anchor){
            if ((anchor & HCENTER) != 0){
                x += width / 2;
            } else if ((anchor & RIGHT) != 0){
                x += width;
            }
            DrawString(text, x, y, anchor);
        }

        /// <summary>
        /// Draws one line of text. Text of an image, and text lying wholly outside the clip, is
        /// not shown.
        /// </summary>
        internal void DrawPlainString(string text, float x, float y, int anchor){
            if (string.IsNullOrEmpty(text)){
                return;
            }
            float width = font_.StringWidthF(text);
            float height = font_.GetSize();
            if ((anchor & HCENTER) != 0){
                x -= width / 2;
            } else if ((anchor & RIGHT) != 0){
                x -= width;
            }
            if ((anchor & VCENTER) != 0){
                y -= height / 2;
            } else if ((anchor & BOTTOM) != 0){
                y -= height;
            }
            x += originX_;
            y += originY_;
            if (target_ != null){
                return;
            }
            if (clipEnable_ && clip_ != null
                && (x >= clip_[0] + clip_[2] || x + width <= clip_[0] || y >= clip_[1] + clip_[3] || y + height <= clip_[1])){
                return;
            }
            float s = scale_ / 100f;
            float sx = matrix_.sx * s;
            float sy = matrix_.sy * s;
            GUI.Label(new Rect(renderRect_[0] + (matrix_.sx * x + matrix_.tx) * s, renderRect_[1] + (matrix_.sy * y + matrix_.ty) * s, width * sx, height * sy), text);
        }

        private float[] DefaultRenderRect(){
            if (target_ != null){
                return new float[] { 0, 0, target_.GetWidth(), target_.GetHeight() };
            }
            return new float[] { 0, 0, Screen.width, Screen.height };
        }
    }
}

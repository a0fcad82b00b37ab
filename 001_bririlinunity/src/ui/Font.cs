using System.Collections.Generic;

namespace bririlin.unity.ui{
    /// <summary>
    /// Face and size of text. Widths are a fixed-width estimate: half the size for a half-width
    /// character (ASCII and half-width kana), the whole size for any other character.
    /// </summary>
    public class Font{
        private const int DEFAULT_SIZE = 12;

        private static readonly Stack<bool> localizeSettings_ = new Stack<bool>();
        private static bool localize_ = true;

        private int face_;
        private int size_ = DEFAULT_SIZE;

        public Font(){
        }

        public Font(Font font){
            CopyFrom(font);
        }

        public void SetFace(int face){
            face_ = face;
        }

        /// <summary>A size of 0 or less is the default size (12). The flag changes nothing here.</summary>
        public void SetSize(int size, bool scaled){
            size_ = size > 0 ? size : DEFAULT_SIZE;
        }

        public int GetSize(){
            return size_;
        }

        public int StringWidth(string text){
            return (int)StringWidthF(text);
        }

        public float StringWidthF(string text){
            float width = 0;
            if (text != null){
                foreach (char c in text){
                    width += CharWidth(c, size_);
                }
            }
            return width;
        }

        /// <summary>The font holds nothing to release.</summary>
        public void Dispose(){
        }

        /// <summary>Saves whether text is localized, and sets it until the matching pop.</summary>
        public static void PushLocalizeSetting(bool localize){
            localizeSettings_.Push(localize_);
            localize_ = localize;
        }

        public static void PopLocalizeSetting(){
            if (localizeSettings_.Count > 0){
                localize_ = localizeSettings_.Pop();
            }
        }

        internal void CopyFrom(Font font){
            face_ = font.face_;
            size_ = font.size_;
        }

        internal static float CharWidth(char c, float size){
            bool half = c < 0x80 || (c >= '\uFF61' && c <= '\uFF9F');
            return half ? size / 2f : size;
        }
    }
}

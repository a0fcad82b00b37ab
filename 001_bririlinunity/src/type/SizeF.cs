namespace bririlin.unity.type{
    /// <summary>A width and height in floats.</summary>
    public class SizeF{
        public float Width;
        public float Height;

        public SizeF(float width, float height){
            Width = width;
            Height = height;
        }
    }
}

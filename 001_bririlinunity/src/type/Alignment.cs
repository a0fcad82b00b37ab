namespace bririlin.unity.type{
    /// <summary>A side of the screen.</summary>
    public enum Alignment{
        None,
        Left,
        Right,
        Top,
    }
}

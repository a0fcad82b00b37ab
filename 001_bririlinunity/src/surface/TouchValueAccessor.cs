namespace bririlin.unity.surface{
    /// <summary>
    /// Holder of touch values. A value is a type in the upper 16 bits and a number in the lower
    /// 16 bits; touching a component sets its value on the accessor.
    /// </summary>
    public interface TouchValueAccessor{
        int GetTouchValue(int type, int index);

        void SetTouchValue(int type, int value);
    }
}

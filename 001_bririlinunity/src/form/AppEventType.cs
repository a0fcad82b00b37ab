namespace bririlin.unity.form{
    /// <summary>Application events passed to the forms by FormManagerBase.ProcessEvent.</summary>
    public enum AppEventType{
        Exit,
        Hidden,
        Resume,
    }
}

namespace bririlin.unity.ui{
    /// <summary>Controls shared by the forms (IApplication.Get/SetCommonControl). This build has none.</summary>
    public class CommonControl{
    }
}

namespace bririlin.unity.ui{
    /// <summary>The application's message handler (IApplication.GetHandler). Nothing posts to it on this build.</summary>
    public class Handler{
    }
}

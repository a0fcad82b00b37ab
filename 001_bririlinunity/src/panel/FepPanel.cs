namespace bririlin.unity.panel{
    /// <summary>
    /// The text-input panel that is open, if any. Text input on this build goes through
    /// IApplication's own panel (Config.GUI_INPUTPANEL), so no FepPanel opens and Current stays null.
    /// </summary>
    public class FepPanel{
        public static FepPanel Current { get; private set; }
    }
}

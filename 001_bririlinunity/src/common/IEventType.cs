namespace bririlin.common{
    /// <summary>Names of the events sent through the event manager.</summary>
    public static class IEventType{
        public const string EVENT_ID_LOGOUT = "EVENT_ID_LOGOUT";
    }
}

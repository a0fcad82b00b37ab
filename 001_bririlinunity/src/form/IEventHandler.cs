namespace bririlin.unity.form{
    /// <summary>
    /// Receiver of named events. A form that implements it also gets the application events
    /// (AppEventType names) from FormManagerBase.ProcessEvent.
    /// </summary>
    public interface IEventHandler{
        void OnEvent(string type, object data);
    }
}

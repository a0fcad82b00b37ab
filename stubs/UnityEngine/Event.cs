// Stand-in for the Unity engine: UnityEngine.Event and EventType; the host sets Event.current per OnGUI call.
namespace UnityEngine{
    public class Event{
        public static Event current { get; set; }

        public EventType type { get; set; }

        /// <summary>Pointer position in pixels, origin top-left.</summary>
        public Vector2 mousePosition { get; set; }
    }

    public enum EventType{
        MouseDown = 0,
        MouseUp = 1,
        MouseDrag = 3,
        Repaint = 7,
    }
}

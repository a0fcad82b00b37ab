namespace form
{
	using System.Collections.Generic;

	using IEventHandler = bririlin.unity.form.IEventHandler;

	/// <summary>
	/// The game's event bus: handlers listen for an event type and are called with the event's
	/// data when it is dispatched.
	/// </summary>
	public class EventManager
	{
		private static EventManager instance_ = null;

		private readonly Dictionary<string, List<IEventHandler>> listeners_ = new Dictionary<string, List<IEventHandler>>();

		public static EventManager GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new EventManager();
			}
			return instance_;
		}

		/// <summary>Adds a handler for the type; the same handler is added only once.</summary>
		public void AddEventListener(string type, IEventHandler handler)
		{
			List<IEventHandler> list;
			if (!listeners_.TryGetValue(type, out list))
			{
				list = new List<IEventHandler>();
				listeners_[type] = list;
			}
			if (!list.Contains(handler))
			{
				list.Add(handler);
			}
		}

		/// <summary>Removes every handler of the type.</summary>
		public void RemoveEventListener(string type)
		{
			listeners_.Remove(type);
		}

		/// <summary>
		/// Calls OnEvent(type, data) on each handler of the type. A copy of the list is used, so a
		/// handler may add or remove listeners while it runs.
		/// </summary>
		public void DispachEvent(string type, object data)
		{
			List<IEventHandler> list;
			if (!listeners_.TryGetValue(type, out list))
			{
				return;
			}
			IEventHandler[] handlers = list.ToArray();
			for (int i = 0; i < handlers.Length; i++)
			{
				handlers[i].OnEvent(type, data);
			}
		}
	}
}

namespace form
{
	/// <summary>
	/// Debug messages.
	/// </summary>
	public class DebugUtil
	{
		/// <summary>Writes the message to the log.</summary>
		public static void ShowMsg(string msg)
		{
			bririlin.unity.util.Log.Info(msg);
		}
	}
}

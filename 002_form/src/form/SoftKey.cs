namespace form
{
	/// <summary>
	/// Soft-key labels, as indexes into AppData.softLabels_ (for AppData.IsPushSoftLabel).
	/// </summary>
	public class SoftKey
	{
		/// <summary>The "back" label.</summary>
		public const int BACK = 3;
	}
}

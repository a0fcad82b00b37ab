namespace form
{
	/// <summary>
	/// Key masks for the Canvas key checks: each key is the bit 1 &lt;&lt; key code.
	/// </summary>
	public class KeyPad
	{
		public const int KEY_NUM3 = 1 << 3;

		public const int KEY_HASH = 1 << 11;

		public const int KEY_LEFT = 1 << 16;

		public const int KEY_UP = 1 << 17;

		public const int KEY_RIGHT = 1 << 18;

		public const int KEY_DOWN = 1 << 19;

		/// <summary>The select (decide) key.</summary>
		public const int KEY_DECIDE = 1 << 20;
	}
}

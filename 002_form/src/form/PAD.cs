namespace form
{
	/// <summary>
	/// The virtual pad's direction buttons, as component ids of surface.GamePad.
	/// </summary>
	public class PAD
	{
		public const int UP = surface.GamePad.ID_UP;

		public const int DOWN = surface.GamePad.ID_DOWN;

		public const int LEFT = surface.GamePad.ID_LEFT;

		public const int RIGHT = surface.GamePad.ID_RIGHT;
	}
}

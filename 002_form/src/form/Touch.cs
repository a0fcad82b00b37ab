namespace form
{
	/// <summary>
	/// Touch value types. A touch value carries its type in the high 16 bits and its value in the
	/// low 16 bits; GetTouchValue and SetTouchValue switch on the type.
	/// </summary>
	public class Touch
	{
		public const int TYPE_SELECT = 0x20000;

		public const int TYPE_GAMESPEED = 0x70000;

		public const int TYPE_YES_NO = 0xC0000;

		public const int TYPE_STATUS_X = 0xD0000;

		public const int TYPE_STATUS_Y = 0xE0000;

		/// <summary>Packed value: bits 8-15 StatusX, bits 0-7 StatusY.</summary>
		public const int TYPE_STATUS_VALUE = 0xF0000;

		public const int TYPE_FORM_Y = 0x100000;

		public const int TYPE_EVENT_YES_NO = 0x110000;

		public const int TYPE_FORM_MODE = 0x120000;

		public const int TYPE_MENU_SUBY2 = 0x130000;

		public const int TYPE_BOTTOMBAR_SCROLL_MODE = 0x140000;

		public const int TYPE_SOUNDVOLUME_BGM = 0x150000;

		public const int TYPE_SOUNDVOLUME_SE = 0x160000;

		public const int TYPE_MAINGAMESCENEEFFECTMODE = 0x170000;

		public const int TYPE_MENU_SUBY = 0x190000;

		/// <summary>The yes/no choice of the share prompt (values 1 and 2).</summary>
		public const int TYPE_YES_NO_X = 0x1A0000;

		public const int TYPE_OPENBROWSER = 0x280000;

		public const int TYPE_RANDOMNAME = 0x290000;

		public const int TYPE_NICK_NEW_START = 0x2A0000;

		public const int TYPE_BACKTITLE = 0x2B0000;
	}
}

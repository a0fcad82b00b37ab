global using cfg;

namespace cfg
{
	using FormBase = bririlin.unity.form.FormBase;
	using Graphics = bririlin.unity.ui.Graphics;
	using Canvas = bririlin.unity.ui.Canvas;
	using IApplication = bririlin.unity.ui.IApplication;
	using TouchEvent = bririlin.unity.surface.TouchEvent;
	using Language = bririlin.unity.util.Language;
	using StringUtil = bririlin.unity.util.StringUtil;
	using AppData = main.AppData;
	using FormManager = form.FormManager;
	using GameView = surface.GameView;
	using GamePad = surface.GamePad;

	/// <summary>
	/// Base of the game's forms: the shared objects every form works with, text helpers
	/// (translation, money and unit formatting) and the touch hook on the game view.
	/// </summary>
	public class MyFormBase : FormBase
	{
		/// <summary>Indexes into the int[] rectangle of a drawn window ({left, top, right, bottom}).</summary>
		public const int WNDRET_BOX_TOP = 1;

		public const int WNDRET_BOX_RIGHT = 2;

		public const int WNDRET_BOX_BOTTOM = 3;

		/// <summary>Touch type of the screen-rotation row: value 0 = automatic, 1 = fixed.</summary>
		private const int TOUCH_ROTATION = 0xB0000;

		protected AppData apdat_;

		protected IApplication app_;

		protected Canvas canvas_;

		protected GameView view_;

		protected FormManager formMan_;

		protected GamePad pad_;

		/// <summary>Frames a second the form asks for (GameForm: 30 at 高速 on the free office); the form loop's target follows it.</summary>
		protected internal int sleepWait_ = 20;

		public MyFormBase(int id) : base(id)
		{
			apdat_ = AppData.GetInstance();
			app_ = IApplication.GetCurrentApp();
			canvas_ = Canvas.GetInstance();
			view_ = GameView.GetInstance();
			formMan_ = FormManager.GetInstance();
			pad_ = GamePad.GetInstance();
		}

		/// <summary>Hooks the form into the game view's touch events.</summary>
		public override bool Init()
		{
			view_.RegistTouchEventHook(this, OnTouchEvent);
			return true;
		}

		public override bool Finish()
		{
			view_.UnregistTouchEventHook(this);
			return true;
		}

		/// <summary>
		/// Sees each touch on the game view before the view handles it; false keeps the event
		/// from the view and the other forms.
		/// </summary>
		public virtual bool OnTouchEvent(TouchEvent e)
		{
			return true;
		}

		/// <summary>True when the form has dealt with the back key itself.</summary>
		public virtual bool ProcessBackKey()
		{
			return false;
		}

		public override void SetTouchValue(int type, int value)
		{
			if ((type & unchecked((int)0xFFFF0000)) == TOUCH_ROTATION)
			{
				// The setting is kept in the system save data: -1 turns with the device, any
				// other value is the orientation the screen stays in.
				if (value == 0)
				{
					apdat_.sysSave_.ints[11] = -1;
					app_.SetOrientation(-1);
				}
				else
				{
					apdat_.sysSave_.ints[11] = app_.GetOrientation();
					app_.SetOrientation(apdat_.sysSave_.ints[11]);
				}
				apdat_.SaveSystem();
				return;
			}
			base.SetTouchValue(type, value);
		}

		// ---------------------------------------------------------------
		// Text
		// ---------------------------------------------------------------

		/// <summary>The text in the display language.</summary>
		public static string LT(string str)
		{
			return Language.TranslateText(str, true);
		}

		/// <summary>The text in the display language with &lt;0&gt;, &lt;1&gt;... filled from the tab-separated arg.</summary>
		public static string LT(string str, string arg)
		{
			return StringUtil.Replace(Language.TranslateText(str, true), arg);
		}

		/// <summary>A sum of money: the number with the unit (such as 万 or 万円); outside Japanese a yen sign leads.</summary>
		public static string YEN(string unit, long v)
		{
			return YEN(unit, v, true);
		}

		/// <summary>As YEN(unit, v); comma false leaves out the thousands separators (narrow columns).</summary>
		public static string YEN(string unit, long v, bool comma)
		{
			string text = UNI(unit, v, comma);
			if (!Jp())
			{
				text = (v < 0) ? ("-¥" + text.Substring(1)) : ("¥" + text);
			}
			return text;
		}

		/// <summary>A count: the number with the unit (本, 人, 万台...).</summary>
		public static string UNI(string unit, long v)
		{
			return UNI(unit, v, true);
		}

		/// <summary>As UNI(unit, v); comma false leaves out the thousands separators.</summary>
		public static string UNI(string unit, long v, bool comma)
		{
			string number = comma ? v.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture) : v.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(unit))
			{
				return number;
			}
			return number + LT(unit);
		}

		/// <summary>Whether the game is shown in Japanese.</summary>
		public static bool Jp()
		{
			return Language.Japanese();
		}

		/// <summary>Whether the game is shown translated (the Western layout of the texts).</summary>
		public static bool En()
		{
			return !Language.Japanese();
		}

		/// <summary>
		/// Whether talk text is drawn line by line as it was broken up (Japanese), rather than
		/// through a TextLayout that wraps it again.
		/// </summary>
		public static bool GetTalkNotTextLayout()
		{
			return Jp();
		}

		// ---------------------------------------------------------------
		// Drawing
		// ---------------------------------------------------------------

		/// <summary>Draws with a font of the given size until BackFontSize.</summary>
		public void PushFontSize(Graphics g, int size)
		{
			g.PushFont(size);
		}

		/// <summary>Goes back to the font used before PushFontSize.</summary>
		public void BackFontSize(Graphics g)
		{
			g.PopFont();
		}
	}
}

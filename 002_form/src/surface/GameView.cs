namespace surface
{
	using Canvas = bririlin.unity.ui.Canvas;
	using Graphics = bririlin.unity.ui.Graphics;
	using FormBase = bririlin.unity.form.FormBase;
	using FormManagerBase = bririlin.unity.form.FormManagerBase;
	using SurfaceBase = bririlin.unity.surface.SurfaceBase;
	using TouchComponent = bririlin.unity.surface.TouchComponent;
	using TouchEffectManager = bririlin.unity.surface.TouchEffectManager;
	using TouchEvent = bririlin.unity.surface.TouchEvent;
	using TouchOption = bririlin.unity.surface.TouchOption;

	/// <summary>
	/// The game's main surface: it shows the forms (in game units, 240 wide at the app's scale)
	/// and turns touches on the areas the forms register into touch values and keys.
	/// </summary>
	public class GameView : SurfaceBase
	{
		/// <summary>Margin of the screen that a bezel-less display keeps free, in game units.</summary>
		public struct SafeArea
		{
			public int Left;
		}

		private const int KEY_SELECT = 20;

		private static GameView instance_ = null;

		private GameView()
		{
		}

		public static GameView GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new GameView();
			}
			return instance_;
		}

		/// <summary>This build's screen has no cut-outs, so nothing is kept free.</summary>
		public SafeArea GetBezellessSafeArea()
		{
			return new SafeArea();
		}

		/// <summary>Takes away the touch marks (effects) when input moves to the keys.</summary>
		public static void ClearMarker()
		{
			TouchEffectManager.GetInstance().Clear();
		}

		// ---------------------------------------------------------------
		// Touch areas. Only the top form registers areas, so a form under a menu cannot be
		// touched. Positions are relative to the Graphics origin.
		// ---------------------------------------------------------------

		/// <summary>An area over the whole view.</summary>
		public static void AddTouch(int id, int value = 0, TouchOption option = null)
		{
			GameView view = GetInstance();
			Add(id, 0, 0, view.GetGameWidth(), view.GetGameHeight(), value, option);
		}

		public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value = 0, TouchOption option = null)
		{
			Add(id, x + g.GetOriginX(), y + g.GetOriginY(), w, h, value, option);
		}

		private static void Add(int id, int x, int y, int w, int h, int value, TouchOption option)
		{
			FormManagerBase fm = FormManagerBase.GetInstance();
			if (fm == null || fm.GetCurrentForm() != fm.GetTopForm())
			{
				return;
			}
			GetInstance().AddTouchComponent(id, x, y, w, h, value, option);
		}

		// ---------------------------------------------------------------
		// Touch events the forms' hooks passed on
		// ---------------------------------------------------------------

		/// <summary>
		/// A value with a type (upper 16 bits) is set on the top form when the touch is decided
		/// (once, as some values are actions). Sliders (Drag with an area and a step count) and scroll bars
		/// (Create with a list length and the rows shown) set the value from the touch position.
		/// On a decision: the option's key is clicked; a value without a type is a key code
		/// (0 = select); menus and commands (ids 2, 8, 9, or option flag 16) click select.
		/// </summary>
		protected override void OnTouchEvent(TouchEvent e)
		{
			FormManagerBase fm = FormManagerBase.GetInstance();
			FormBase top = (fm != null) ? fm.GetTopForm() : null;
			if (top == null)
			{
				return;
			}
			TouchComponent c = e.component;
			TouchOption option = c.option;
			int type = c.value & unchecked((int)0xFFFF0000);
			int value = c.value & 0xFFFF;
			bool press = (e.type == TouchEvent.TYPE_DOWN || e.type == TouchEvent.TYPE_HOLD);

			if (option != null && option.drag != null)
			{
				if (type != 0 && press)
				{
					int[] drag = option.drag;
					if (drag.Length >= 5 && drag[2] > 0 && drag[4] > 0)
					{
						// Drag(x, y, width, height, steps, ...): the touch's x picks a step.
						value = Clamp((e.x - drag[0]) * drag[4] / drag[2], 0, drag[4] - 1);
					}
					top.SetTouchValue(type, value);
				}
				return;
			}
			if (option != null && option.args != null && option.args.Length >= 2 && type != 0)
			{
				if (press && c.h > 0)
				{
					// Scroll bar: the touch's height along the bar picks the first row shown.
					int rows = System.Math.Max(0, option.args[0] - option.args[1]);
					top.SetTouchValue(type, Clamp((e.y - c.y) * (rows + 1) / c.h, 0, rows));
				}
				return;
			}

			if (e.type == TouchEvent.TYPE_DECIDE)
			{
				if (type != 0)
				{
					top.SetTouchValue(type, value);
				}
				if (option != null && option.extendValues != null)
				{
					for (int i = 0; i < option.extendValues.Length; i++)
					{
						int ev = option.extendValues[i];
						top.SetTouchValue(ev & unchecked((int)0xFFFF0000), ev & 0xFFFF);
					}
				}
			}
			if (e.type != TouchEvent.TYPE_DECIDE)
			{
				return;
			}
			Canvas canvas = Canvas.GetInstance();
			if (option != null && option.keys != null && option.keys.Length > 0)
			{
				canvas.KeyClick(option.keys[0]);
			}
			else if (type == 0)
			{
				canvas.KeyClick(1 << ((value != 0 && value < 32) ? value : KEY_SELECT));
			}
			else if (c.id == 2 || c.id == 8 || c.id == 9 || (option != null && (option.flag & 16) != 0))
			{
				canvas.KeyClick(1 << KEY_SELECT);
			}
		}

		private static int Clamp(int v, int min, int max)
		{
			return (v < min) ? min : ((v > max) ? max : v);
		}
	}
}

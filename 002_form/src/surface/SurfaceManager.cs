namespace surface
{
	using Canvas = bririlin.unity.ui.Canvas;
	using IApplication = bririlin.unity.ui.IApplication;
	using SurfaceBase = bririlin.unity.surface.SurfaceBase;
	using SurfaceManagerBase = bririlin.unity.surface.SurfaceManagerBase;

	/// <summary>
	/// The game's two surfaces: the game view on top of the screen and the virtual pad over the
	/// whole screen, its buttons in the strip below the view.
	/// </summary>
	public class SurfaceManager : SurfaceManagerBase
	{
		/// <summary>The game view (the surface the forms are shown on).</summary>
		public static SurfaceBase view_;

		private bool layoutMode_;

		private int[] layout_ = new int[5];

		public SurfaceManager()
		{
			GameView view = GameView.GetInstance();
			view_ = view;
			AddSurface(view);
			AddSurface(GamePad.GetInstance());
		}

		/// <summary>Layout mode (a debug view): the game view takes the whole screen under the pad.</summary>
		public void SetLayoutMode(bool layoutMode)
		{
			layoutMode_ = layoutMode;
		}

		/// <summary>
		/// Lays the surfaces out for the screen size and the pad's mode: the pad strip is SIZE_FULL
		/// or SIZE_PLAIN pad units high (none when the pad overlaps or in layout mode), and the
		/// view gets the rest at the app's scale, made smaller if 240 game units would not fit.
		/// A changed layout drops the touch in progress and the old areas.
		/// </summary>
		public override void AdjustSurfaceLayout()
		{
			Canvas canvas = Canvas.GetInstance();
			GamePad pad = GamePad.GetInstance();
			int w = canvas.GetWidth();
			int h = canvas.GetHeight();
			int padSize = 0;
			if (!layoutMode_)
			{
				if (pad.GetMode() == GamePad.MODE_FULL)
				{
					padSize = GamePad.SIZE_FULL;
				}
				else if (pad.GetMode() == GamePad.MODE_PLAIN)
				{
					padSize = GamePad.SIZE_PLAIN;
				}
			}
			int padH = (int)(padSize * pad.GetScaleRatio() / 100);
			int viewH = System.Math.Max(1, h - padH);
			float scale = IApplication.GetCurrentApp().GetScaleRatio();
			if (viewH * 100 / scale < 240)
			{
				scale = viewH * 100 / 240f;
			}
			int scaleKey = (int)(scale * 100);
			if (layout_[0] == w && layout_[1] == h && layout_[2] == viewH && layout_[3] == scaleKey && layout_[4] == 1)
			{
				return;
			}
			layout_[0] = w;
			layout_[1] = h;
			layout_[2] = viewH;
			layout_[3] = scaleKey;
			layout_[4] = 1;

			GameView view = GameView.GetInstance();
			view.SetBounds(0, 0, w, viewH);
			view.SetScaleRatio(scale);
			view.RotateClear();
			pad.SetBounds(0, 0, w, h);
			pad.RotateClear();
		}
	}
}

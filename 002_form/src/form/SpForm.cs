namespace form
{
	using System;

	using FormBase = bririlin.unity.form.FormBase;
	using Canvas = bririlin.unity.ui.Canvas;
	using Graphics = bririlin.unity.ui.Graphics;
	using IApplication = bririlin.unity.ui.IApplication;
	using StringUtil = bririlin.unity.util.StringUtil;
	using GameView = surface.GameView;

	/// <summary>
	/// Support screen: the device and, when there is one, the exception that stopped the app,
	/// for the player to pass on to support. Select or either soft key closes it; up and down
	/// scroll the text.
	/// </summary>
	public class SpForm : FormBase
	{
		private const int KEYS_CLOSE = (1 << 20) | (1 << 21) | (1 << 22);

		private const int LINE_H = 14;

		private readonly string[] lines_;

		private int scroll_;

		public SpForm() : this(null)
		{
		}

		public SpForm(Exception e) : base(6)
		{
			string text = "サポート情報\n" + "Platform: " + IApplication.GetProperty("Platform");
			if (e != null)
			{
				text += "\n\n" + e.ToString();
			}
			lines_ = StringUtil.Split(text.Replace("\r", string.Empty), "\n");
		}

		public override string ToString()
		{
			return "SpForm";
		}

		public override bool Init()
		{
			SetSoftLabel(null, MyFormBase.LT("戻る"), null, null);
			scroll_ = 0;
			return true;
		}

		public override bool Update()
		{
			Canvas canvas = Canvas.GetInstance();
			if (canvas.CheckKeyPulse(KEYS_CLOSE))
			{
				return Pop();
			}
			if (canvas.CheckKeyRepeat(1 << 17) && scroll_ > 0)
			{
				scroll_--;
			}
			if (canvas.CheckKeyRepeat(1 << 19) && scroll_ < lines_.Length - 1)
			{
				scroll_++;
			}
			return true;
		}

		public override void Draw(Graphics g)
		{
			GameView view = GameView.GetInstance();
			int w = view.GetGameWidth();
			int h = view.GetGameHeight();
			g.SetOrigin(0, 0);
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.FillRect(0, 0, w, h);
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			for (int i = scroll_; i < lines_.Length; i++)
			{
				int y = 4 + (i - scroll_) * LINE_H;
				if (y > h)
				{
					break;
				}
				g.DrawString(lines_[i], 4, y);
			}
			GameView.AddTouch(2);
		}
	}
}

namespace form
{
	using ResourceManager = bririlin.unity.ui.ResourceManager;

	/// <summary>
	/// The title form that boot hands over to. For now it only passes the screen on to the game
	/// form's title mode (MainMode 5); the game's title screen and menus run there.
	/// </summary>
	public class TitleForm : MyFormBase
	{
		public const int STATE_TITLE = 0;

		private const int MAIN_MODE_TITLE = 5;

		/// <summary>The common resource pack the title screens draw from.</summary>
		public ResourceManager resCom_;

		private int state_;

		public TitleForm() : base(1)
		{
		}

		public override string ToString()
		{
			return "TitleForm:" + state_;
		}

		public override bool Init()
		{
			base.Init();
			resCom_ = apdat_.resCom_;
			ChangeState(STATE_TITLE);
			return true;
		}

		public override bool Update()
		{
			base.Update();
			if (state_ == STATE_TITLE && formMan_.GetTopForm() == this)
			{
				// The start button has been passed: the game form takes the screen in title mode.
				GameForm.GameStart = 1;
				formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
			}
			return true;
		}

		/// <summary>STATE_TITLE puts the game back on its title screen.</summary>
		public void ChangeState(int state)
		{
			state_ = state;
			if (state == STATE_TITLE)
			{
				GameForm.MainMode = MAIN_MODE_TITLE;
			}
		}
	}
}

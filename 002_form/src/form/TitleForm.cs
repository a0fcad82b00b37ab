namespace form
{
	using Graphics = bririlin.unity.ui.Graphics;
	using ResourceManager = bririlin.unity.ui.ResourceManager;

	/// <summary>
	/// The title form that boot hands over to (GameForm's title mode, MainMode 5). SELECT (or a
	/// tap) opens the save menu when a save exists (StatusY 1), else the company-name dialog that
	/// SubForm draws as form 122. Continue opens the save choice (form 101) when both the
	/// autosave and the quick save exist, else loads the one there is, which the title lists.
	/// The notices open over the title when it comes up with one not yet read.
	/// </summary>
	public class TitleForm : MyFormBase
	{
		public const int STATE_TITLE = 0;

		private const int MAIN_MODE_TITLE = 5;

		private const int FORM_NEW_GAME = 122;

		private const int FORM_LOAD_GAME = 101;

		/// <summary>The common resource pack the title screens draw from.</summary>
		public ResourceManager resCom_;

		private int state_;

		private MenuForm menu_;

		private SubForm choice_;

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
			OpenNotices();
			return true;
		}

		public override bool Update()
		{
			base.Update();
			if (choice_ != null)
			{
				// Back from the save choice without a load: the title is not started.
				choice_ = null;
				GameForm.GameStart = 0;
			}
			if (menu_ != null)
			{
				// The save menu has closed: 0 is continue, 1 is create, -1 is back.
				int result = menu_.result_;
				menu_ = null;
				if (result == 0)
				{
					GameForm.GameStart = 1;
					int slot = SaveSlot();
					if (slot == 0)
					{
						OpenLoadGame();
					}
					else
					{
						apdat_.frmGame_.GameLoad(GameForm.LOAD_MODE_GAME, slot);
					}
				}
				else if (result == 1)
				{
					OpenNewGame();
				}
			}
			else if (canvas_.CheckKeyPulse(KeyPad.KEY_DECIDE))
			{
				if (GameForm.StatusY == 1)
				{
					menu_ = new MenuForm(MenuForm.TYPE_SLOT_DATA_ACTION);
					Push(menu_);
				}
				else
				{
					OpenNewGame();
				}
			}
			return true;
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			apdat_.frmGame_.SmartBeginPaint(g);
			int slot = SaveSlot();
			if (GameForm.StatusY == 1 && slot != 0)
			{
				bool auto = slot == 2;
				// The autosave is shown a week on, as form 101 shows it.
				int day = auto ? GameForm.KirokuLoadAutoDay + 1 : GameForm.KirokuLoadGameDay;
				string date = (day / GameForm.WEEKS_PER_YEAR + 1) + "\t" + (day / 4 - day / GameForm.WEEKS_PER_YEAR * 12 + 1) + "\t" + (day % 4 + 1);
				int x = view_.GetGameWidth() / 2;
				int y = view_.GetGameHeight() / 2 - 60;
				main.AppData.DrawString(g, auto ? GameForm.KirokuLoadAutoName : GameForm.KirokuLoadGameName, x, y, main.AppData.COLOR_BLACK, 2, 10);
				main.AppData.DrawString(g, bririlin.unity.util.StringUtil.Replace(LT("<0>年 <1>月 <2>週"), date), x, y + 16, main.AppData.COLOR_BLACK, 2, 10);
				main.AppData.DrawString(g, YEN("万円", auto ? GameForm.KirokuLoadAutoMoney : GameForm.KirokuLoadGameMoney), x, y + 32, main.AppData.COLOR_BLACK, 2, 10);
			}
			surface.GameView.AddTouch(2);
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

		/// <summary>The save continue loads: slot 1 (quick save) or slot 2 (autosave), whichever exists; 0 when both do.</summary>
		private int SaveSlot()
		{
			if (GameForm.KirokuLoadAuto == 1)
			{
				return GameForm.KirokuLoadGame == 1 ? 0 : 2;
			}
			return 1;
		}

		/// <summary>Form 101 lists both saves, the autosave first, and loads the one chosen.</summary>
		private void OpenLoadGame()
		{
			GameForm.StatusX = 0;
			GameForm.ModeForm = FORM_LOAD_GAME;
			choice_ = new SubForm(SubForm.TYPE_FORMS);
			Push(choice_);
		}

		/// <summary>Opens the notices over the title when the notice service lists one not yet read.</summary>
		private void OpenNotices()
		{
			LTFramework.NoticeVManager notice = LTFramework.NoticeVManager.Instance;
			System.Collections.Generic.List<LTFramework.NoticeVManager.NoticeValue> list = notice.GetNoticeList();
			if (list.Exists(n => !notice.IsRead(n.index)))
			{
				Push(new NoticeForm(list));
			}
		}

		private void OpenNewGame()
		{
			GameForm.ModeForm = FORM_NEW_GAME;
			Push(new SubForm(SubForm.TYPE_FORMS));
		}
	}
}

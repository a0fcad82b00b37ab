/*
 * Shows a small popup menu whose one or two entries (for types 0 to 2) are built in Init by
 * AddMenu from type_, and reports the pick in result_. Update runs each frame: it clears the hide
 * flag, steps shared animation counters and calls FrameMenu, which moves select_, counts frame_ up
 * to 3 and returns the confirmed entry. Update maps that entry's id to result_ 0 or 1 and pops, or
 * sets -1 on the back soft label. Draw sets a centred origin and _draw decides whether the menu
 * may show, then DrawMenu3 or DrawMenu2 lays out rows and registers touch areas that SetTouchValue
 * turns back into select_.
 */
using System;

using java.lang;

using java.util;

using bririlin.unity;

using bririlin.unity.form;

using bririlin.unity.ui;

using bririlin.unity.surface;

using bririlin.unity.io;


using main;

using surface;

namespace form
{
	/// <summary>
	/// Every constructor passes 4 to the base, the same id _draw tests when it inspects other forms
	/// on the stack.
	/// </summary>
	public class MenuForm : MyFormBase
	{

		public int dialogId_ = -1;
		internal MenuForm dialog_1;
		/// <summary>
		/// Stays -1 until a choice is made; Update sets 0 for the first entry, 1 for the second, or
		/// -1 on the back soft label, before popping.
		/// </summary>
		public int result_ = -1;
		public MenuForm():base(4)
		{
			untilActiveHide_ = true;
		}

		public const int TYPE_DIALOG = 0;
		public const int TYPE_WAIT = 1;
		public const int TYPE_NO_MYMENU = 2;
		public const int TYPE_FORMS = 3;
		public const int TYPE_TWITTED = 4;
		public const int TYPE_UPDATE_DIALOG = 5;
		public const int TYPE_STORE_NONE_ACTION = 0;
		public const int TYPE_STORE_DATA_ACTION = 1;
		public const int TYPE_SLOT_DATA_ACTION = 2;
		public int type_;
		/// <summary>
		/// True from construction until the first Update, so _draw paints nothing before the form
		/// has been updated once.
		/// </summary>
		public bool untilActiveHide_;
		/// <summary>
		/// Index into menus_ of the highlighted row; keys in FrameMenu and touches in SetTouchValue
		/// move it.
		/// </summary>
		public int select_;
		public int chaSelect_;
		public int value1_;
		public int value2_;
		public int value3_;
		/// <summary>
		/// Counts frames up to 3; row text is drawn only once it reaches 3, and confirming forces
		/// it there.
		/// </summary>
		public int frame_;
		public MenuForm(int type):base(4)
		{
			type_ = type;
			select_ = 0;
			untilActiveHide_ = true;
		}

		public MenuForm(int type, int value1):base(4)
		{
			type_ = type;
			select_ = 0;
			untilActiveHide_ = true;
			value1_ = value1;
			// For types 0 and 1, value1 also becomes storeSelect_, which DrawMenu3 uses to push
			// the rows down by whole steps of frame 11's height.
			if (type == 1 || type == 0)
			{
				storeSelect_ = value1;
			}
		}

		public MenuForm(int type, int x, int y):base(4)
		{
			type_ = type;
			x_ = x;
			y_ = y;
			select_ = 0;
			untilActiveHide_ = true;
		}

		public override string ToString()
		{
			return "MenuForm";
		}

		/// <summary>
		/// One row for each of types 0 to 3; the first two values pick the left and right soft
		/// labels from AppData.softLabels_, and the third is not read here.
		/// </summary>
		private static readonly int[][] configData_ = new int[][]{new int[]{0, 3, 13}, new int[]{0, 3, 13}, new int[]{0, 3, 13}, new int[]{0, 3, 13}};
		private int jingle_;
		public override bool Init()
		{
			base.Init();
			jingle_ = -1;
			Vector v = new Vector();
			if (resCom_ != null)
			{
				resCom_.Dispose();
			}
			// Any earlier resource set is disposed first so a repeated Init does not keep two
			// loaded; the new one is filled from record 1,1.
			resCom_ = new ResourceManager(null, null, null, null, null, null, null);
			resCom_.Load(RecordStore.ReadRecord(1, 1), 3);
			int pd = configData_[type_][0];
			int pdm = configData_[type_][1];
			SetSoftLabel(AppData.softLabels_[pd], AppData.softLabels_[pdm], null, null);
			// menus_ is rebuilt on each Init, so the AddMenu order fixes the row order and the ids
			// FrameMenu returns: type 1 gives ids 1 and 2, type 0 gives id 0, type 2 gives ids 3
			// and 4, and other types get no rows.
			menus_ = null;
			if (type_ == 1)
			{
				AddMenu(1, 1);
				AddMenu(2, 1);
			}
			else if (type_ == 0)
			{
				AddMenu(0, 1);
			}
			else if (type_ == 2)
			{
				AddMenu(3, 1);
				AddMenu(4, 1);
			}
			return true;
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			int tmpOrigY = y_;
			if (tmpOrigY == 0)
			{
				tmpOrigY = view_.GetGameHeight() / 2 - 120;
			}
			// Centres a 240 by 240 area; on a 480 by 800 view the origin is (120, 280).
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
			try
			{
				_draw(g);
			}
			catch (System.Exception e)
			{
				throw e;
			}
			finally
			{
				g.SetOrigin(0, 0);
			}
		}
		private void _draw(Graphics g)
		{
			if (untilActiveHide_)
			{
				return;
			}
			// When another form is on top, the menu still draws only if that form has id 4 and is
			// a menu or has the same type_, and every form between it and this one is an id 4
			// menu.
			if (!apdat_.IsTopForm(this))
			{
				FormBase topFormP1 = formMan_.GetTopForm();
				if (topFormP1.GetId() != 4)
				{
					return;
				}
				SubForm subFormP1 = (SubForm)topFormP1;
				if (!subFormP1.IsMenu() && subFormP1.type_ != type_)
				{
					return;
				}
				for (int index = formMan_.GetFormsNum() - 2; index >= 0; index--)
				{
					topFormP1 = formMan_.GetForm(index);
					if (topFormP1 == this)
					{
						break;
					}
					if (topFormP1.GetId() != 4 || !((SubForm)topFormP1).IsMenu())
					{
						return;
					}
				}
			}
			if (!Active())
			{
				return;
			}
			Font oldFontP1 = g.GetFont(null);
			// Types 0 and 1 use the layout anchored on resource frame 10, type 2 uses the
			// fixed-offset layout, and any other type draws nothing.
			if (type_ == 0)
			{
				DrawMenu3(g, 1);
				GameView.AddTouch(4, 22, TouchOption.Create(2));
			}
			else if (type_ == 1)
			{
				DrawMenu3(g, 1);
				GameView.AddTouch(4, 22, TouchOption.Create(2));
			}
			else if (type_ == 2)
			{
				DrawMenu2(g, 1);
				GameView.AddTouch(4, 22, TouchOption.Create(2));
			}
		}

		private static readonly string[] MENU_STR = new string[]{MyFormBase.LT("上传存档"), MyFormBase.LT("下载存档"), MyFormBase.LT("删除存档"), MyFormBase.LT("继续游戏"), MyFormBase.LT("创建游戏")};
		private const int MENU_STORE_UPPER = 0;
		private const int MENU_STORE_LOAD = 1;
		private const int MENU_STORE_DELETE = 2;
		private const int MENU_SLOT_CONTINUE = 3;
		private const int MENU_SLOT_DELETE = 4;
		private static int MAINMENUBAR_ADD = 28;
		private static int[][] WIDTH_DATA = new int[][]{new int[]{63, 84, 42}, new int[]{63 + MAINMENUBAR_ADD, 90, 42}};
		private static int[] WIDTH = new int[3];
		private static readonly int SC_MAINMENU_SELECT = Graphics.GetColorOfRGB(76, 58, 50);
		private static readonly int SC_MAINMENU_NOTSELECT = Graphics.GetColorOfRGB(255, 242, 220);
		public override bool Update()
		{
			base.Update();
			FormManager man = FormManager.GetInstance();
			untilActiveHide_ = false;
			// Counts the four direction keys held; when more than one is down, the key buffer is
			// cleared before FrameMenu reads keys.
			int keyPressCount = 0;
			if (canvas_.CheckKeyState(131072))
			{
				keyPressCount++;
			}
			if (canvas_.CheckKeyState(524288))
			{
				keyPressCount++;
			}
			if (canvas_.CheckKeyState(65536))
			{
				keyPressCount++;
			}
			if (canvas_.CheckKeyState(262144))
			{
				keyPressCount++;
			}
			if (keyPressCount > 1)
			{
				canvas_.ClearKeyBuffer();
			}
			// Wraps before int.MaxValue so the counter stays non-negative; its parity drives the
			// every-other-frame step below.
			loopCounter_ = (loopCounter_ + 1) % (int.MaxValue);
			if (jingle_ != -1)
			{
				apdat_.PlayJingle(jingle_);
			}
			jingle_ = -1;
			int anmW = 0;
			// KeyAnimeT is shared through GameForm and wraps at 100000. It advances every frame in
			// the listed modes or when ModeForm is 0 or below, but only on even loopCounter_
			// values for other positive ModeForm values, which halves its speed there.
			if (GameForm.ModeMenu == 1)
			{
				GameForm.KeyAnimeT++;
				GameForm.KeyAnimeT %= 100000;
			}
			else if (GameForm.ModeForm == 14 || GameForm.ModeForm == 25 || GameForm.ModeForm == 27 || GameForm.ModeForm == 43 || (GameForm.ModeForm == 47 && GameForm.FormPageNow == 1) || GameForm.ModeForm == 49)
			{
				GameForm.KeyAnimeT++;
				GameForm.KeyAnimeT %= 100000;
			}
			else if (GameForm.ModeForm > 0)
			{
				if (loopCounter_ % 2 == 0)
				{
					GameForm.KeyAnimeT++;
					GameForm.KeyAnimeT %= 100000;
				}
			}
			else
			{
				GameForm.KeyAnimeT++;
				GameForm.KeyAnimeT %= 100000;
			}
			if (type_ == 0)
			{
				// A child dialog whose result_ is 0 closes this menu too; any other result only
				// drops the reference.
				if (dialog_1 != null)
				{
					if (dialog_1.result_ == 0)
					{
						return Pop();
					}
					else
					{
						dialog_1 = null;
					}
				}
				// FrameMenu returns {menuId, state} only on confirm; the menu id, not the row
				// index, decides result_.
				int[] selectedMenu = FrameMenu();
				if (selectedMenu != null)
				{
					int menuId = selectedMenu[0];
					int state = selectedMenu[1];
					if (menuId == 0)
					{
						result_ = 0;
						return Pop();
					}
				}
				// The back soft label cancels with -1. FrameMenu also handles this press when no
				// direction key repeats, setting result_ the same way.
				if (apdat_.IsPushSoftLabel(3))
				{
					result_ = -1;
					return Pop();
				}
			}
			else if (type_ == 1)
			{
				if (dialog_1 != null)
				{
					if (dialog_1.result_ == 0)
					{
						return Pop();
					}
					else
					{
						dialog_1 = null;
					}
				}
				int[] selectedMenu = FrameMenu();
				if (selectedMenu != null)
				{
					int menuId = selectedMenu[0];
					int state = selectedMenu[1];
					// For type 1, id 1 maps to result 0 and id 2 maps to result 1.
					if (menuId == 1)
					{
						result_ = 0;
						return Pop();
					}
					else if (menuId == 2)
					{
						result_ = 1;
						return Pop();
					}
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					result_ = -1;
					return Pop();
				}
			}
			else if (type_ == 2)
			{
				if (dialog_1 != null)
				{
					if (dialog_1.result_ == 0)
					{
						return Pop();
					}
					else
					{
						dialog_1 = null;
					}
				}
				int[] selectedMenu = FrameMenu();
				if (selectedMenu != null)
				{
					int menuId = selectedMenu[0];
					int state = selectedMenu[1];
					// For type 2, id 3 maps to result 0 and id 4 maps to result 1.
					if (menuId == 3)
					{
						result_ = 0;
						return Pop();
					}
					else if (menuId == 4)
					{
						result_ = 1;
						return Pop();
					}
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					result_ = -1;
					return Pop();
				}
			}
			return true;
		}

		private int storeSelect_;
		private int x_;
		private int y_;
		/// <summary>
		/// A back press through this overload leaves result_ at -1.
		/// </summary>
		private int[] FrameMenu()
		{
			return FrameMenu(-1);
		}

		private int loopCounter_;
		private int[][] menus_;
		int[] FrameMenu(int backResult)
		{
			int max = 3;
			// frame_ saturates at 3, so after the third call the text is visible and stays
			// visible.
			frame_++;
			if (frame_ > max)
			{
				frame_ = max;
			}
			formMan_.DrawAllForms();
			if (canvas_.CheckKeyRepeat(131072))
			{
				// Adding menus_.Length before subtracting keeps the modulo non-negative; with two
				// rows, select_ 0 moves to 1.
				select_ = (select_ + menus_.Length - 1) % menus_.Length;
			}
			else if (canvas_.CheckKeyRepeat(524288))
			{
				select_ = (select_ + 1) % menus_.Length;
			}
			else
			{
				// Confirm forces a full reveal and a redraw before returning the selected entry,
				// so the label is on screen when the caller pops.
				if (canvas_.CheckKeyPulse(1048576))
				{
					frame_ = max;
					formMan_.DrawAllForms();
					return menus_[select_];
				}
				else
				{
					// Back sets result_ to backResult and pops through the form manager.
					if (apdat_.IsPushSoftLabel(3))
					{
						result_ = backResult;
						formMan_.Pop();
					}
				}
			}
			return null;
		}

		public override bool Finish()
		{
			base.Finish();
			return true;
		}

		public override bool Resume()
		{
			base.Resume();
			return true;
		}

		/// <summary>
		/// Places the rows from resource frame 10. X is half the game width plus half that frame's
		/// width plus its x offset. Y is a fifth of the leftover height plus its y offset, then 23
		/// pixels, then storeSelect_ steps of frame 11's height plus 2. Each row is 28 pixels tall
		/// with a frame 15 background and a touch area coded 131072 | row index.
		/// </summary>
		private void DrawMenu3(Graphics g, int type)
		{
			int textDy = 2;
			int maxFrame = 3;
			int MAINMENU_MENU_H = 28;
			int height = MAINMENU_MENU_H * menus_.Length + 5;
			// WIDTH is static and refilled from the second WIDTH_DATA row on each call, giving
			// {91, 90, 42}, so the type 1 passed by _draw gives a popup width of 90.
			for (int i = 0; i < WIDTH.Length; i++)
			{
				WIDTH[i] = WIDTH_DATA[1][i];
			}
			int[] MAINMENUBAR_TOP;
			MAINMENUBAR_TOP = new int[]{20, 6, 0};
			int WIDTH_POPUP = WIDTH[type];
			int TOP_POPUP = MAINMENUBAR_TOP[type];
			GameView m = GameView.GetInstance();
			int popupX = 0;
			int img_D3_popupmenu_W = resCom_.seb[10].GetBoundingRect()[3];
			int popupBaseW = resCom_.seb[10].GetBoundingRect()[2];
			int img_D3_popupmenu_XSHADOW = resCom_.seb[10].GetBoundingRect()[0];
			int img_D3_popupmenu_YSHADOW = resCom_.seb[10].GetBoundingRect()[1];
			popupX = m.GetGameWidth() / 2 + popupBaseW / 2 + img_D3_popupmenu_XSHADOW;
			int popupY = (m.GetGameHeight() - img_D3_popupmenu_W) / 5 + img_D3_popupmenu_YSHADOW;
			int man_cur_h = resCom_.seb[11].GetBoundingRect()[3];
			int man_draw_pos = popupY + 23 + (man_cur_h + 2) * storeSelect_;
			FormBase topForm = formMan_.GetTopForm();
			for (int i = 0; i < menus_.Length; i++)
			{
				int[] menu = menus_[i];
				int anim = 1000 * frame_ / maxFrame;
				int icon = type * 2 + 1;
				if (i == select_)
				{
					icon--;
				}
				int width = resCom_.seb[15].GetBoundingRect()[2];
				resCom_.seb[15].DrawFrame(g, popupX + 1, man_draw_pos + 1 + MAINMENU_MENU_H * i, resCom_.img, (0), -1);
				GameView.AddTouch(g, 9, popupX, man_draw_pos + MAINMENU_MENU_H * i, width, MAINMENU_MENU_H, 131072 | i);
				// Text starts 10 pixels in (20 for type 0) less 3, and 7 pixels below the row top
				// plus textDy.
				int baseX = popupX + 10;
				if (type == 0)
				{
					baseX += 10;
				}
				int anmY = man_draw_pos + 7 + MAINMENU_MENU_H * i;
				int textX = baseX;
				int textY = anmY;
				textX = textX -= 3;
				g.SetColor(SC_MAINMENU_SELECT);
				if (frame_ >= maxFrame)
				{
					int strWidth = g.GetFont(null).StringWidth(MENU_STR[menu[0]]);
					bool flg = false;
					// For type 1, labels wider than 80 pixels (WIDTH_POPUP - 10) are drawn at size
					// 11, then the size is restored so the following rows are unaffected.
					if (type == 1 && strWidth > (WIDTH_POPUP - 10))
					{
						flg = true;
					}
					if (flg)
					{
						SetFontSize(g, 11);
					}
					g.DrawString(MENU_STR[menu[0]], textX, textY + textDy);
					if (flg)
					{
						ResetFontSize(g);
					}
				}
				if (frame_ < maxFrame)
				{
					continue;
				}
				if (i == select_)
				{
					if (apdat_.IsTopForm(this))
					{
						int iconDiff = 0;
						if (type == 2)
						{
							iconDiff = 3;
						}
						iconDiff += 4;
						int iconX = 0;
						int iconY = man_draw_pos + 5 + MAINMENU_MENU_H * i + 8;
						if (popupX < 120)
						{
							iconX = popupX + WIDTH_POPUP + iconDiff + 2;
							iconX -= 8;
						}
						else
						{
							iconX = popupX - 2;
							iconX += 8;
						}
					}
				}
			}
			GameView.AddTouch(4, 22, TouchOption.Create(2));
		}

		public override void SetTouchValue(int type, int value)
		{
			// Clearing the low 16 bits routes every row code 131072 | i to the first case; other
			// codes reach the base with their low bits also cleared.
			type = (type & unchecked((int)(0xFFFF0000)));
			switch (type)
			{
				case 131072:
				{
					select_ = value;
					break;
				}

				default:
				{
					base.SetTouchValue(type, value);
					break;
				}
			}
		}

		private int fontSize = 12;
		/// <summary>
		/// Does nothing unless En(). It saves the current size for ResetFontSize, so calls must be
		/// paired and not nested.
		/// </summary>
		public void SetFontSize(Graphics g, int size)
		{
			if (!En())
			{
				return;
			}
			Font font = g.GetFont(null);
			fontSize = font.GetSize();
			font.SetSize(size, true);
			g.SetFont(font);
		}

		public void ResetFontSize(Graphics g)
		{
			if (!En())
			{
				return;
			}
			Font font = g.GetFont(null);
			font.SetSize(fontSize, true);
			g.SetFont(font);
		}

		/// <summary>
		/// Grows menus_ by one and copies the existing rows, so the list keeps insertion order.
		/// </summary>
		private void AddMenu(int menuId, int state)
		{
			if (menus_ == null)
			{
				menus_ = new int[0][];
			}
			int[][] newMenus = new int[menus_.Length + 1][];
			if (menus_.Length > 0)
			{
				JSystem.Arraycopy(menus_, 0, newMenus, 0, menus_.Length);
			}
			newMenus[newMenus.Length - 1] = new int[]{menuId, state};
			menus_ = newMenus;
		}

		private void DrawMenu2(Graphics g, int type)
		{
			int textDy = 2;
			int maxFrame = 3;
			int MAINMENU_MENU_H = 28;
			int height = MAINMENU_MENU_H * menus_.Length + 5;
			for (int i = 0; i < WIDTH.Length; i++)
			{
				WIDTH[i] = WIDTH_DATA[1][i];
			}
			int[] MAINMENUBAR_TOP;
			MAINMENUBAR_TOP = new int[]{20, 6, 0};
			int WIDTH_POPUP = WIDTH[type];
			int TOP_POPUP = MAINMENUBAR_TOP[type];
			if (MyFormBase.Jp())
			{
				TOP_POPUP = 0;
			}
			GameView m = GameView.GetInstance();
			// Replaces Draw's origin, using a sixth of the spare height vertically, and Draw's
			// finally resets it afterwards; for 480 by 800 this gives (120, 93).
			g.SetOrigin((m.GetGameWidth() - 240) / 2, (m.GetGameHeight() - 240) / 6);
			int popupX = 0;
			int popupY = 0;
			// X starts at the safe-area left inset plus half the game width, and is pulled left
			// only if origin x plus WIDTH_POPUP passes the game width.
			popupX += m.GetBezellessSafeArea().Left + m.GetGameWidth() / 2;
			if (g.GetOriginX() + WIDTH_POPUP > m.GetGameWidth())
			{
				popupX = m.GetGameWidth() - WIDTH_POPUP - g.GetOriginX();
			}
			if (g.GetOriginY() + height > m.GetGameHeight())
			{
				popupY = m.GetGameHeight() - height - g.GetOriginY();
			}
			// The row top is then set to half the spare height plus 137 (74+6+6+1+20+30); for an
			// 800-high view that is 280 + 137 = 417.
			int diffY = (m.GetGameHeight() - 240) / 2 + 74 + 6 + 6 + 1 + 20 + 30;
			popupY = diffY;
			for (int i = 0; i < menus_.Length; i++)
			{
				int[] menu = menus_[i];
				int anim = 1000 * frame_ / maxFrame;
				int icon = type * 2 + 1;
				if (i == select_)
				{
					icon--;
				}
				resCom_.seb[15].DrawFrame(g, popupX + 1, popupY + 1 + MAINMENU_MENU_H * i, resCom_.img, 0, -1);
				// The touch width here is WIDTH_POPUP (90 for the type 1 passed by _draw) rather
				// than frame 15's width as in DrawMenu3.
				GameView.AddTouch(g, 9, popupX, popupY + MAINMENU_MENU_H * i, WIDTH_POPUP, MAINMENU_MENU_H, 131072 | i);
				int baseX = popupX + 10;
				if (type == 0)
				{
					baseX += 10;
				}
				int anmY = popupY + 7 + MAINMENU_MENU_H * i;
				int textX = baseX;
				int textY = anmY;
				textX = textX -= 3;
				g.SetColor(SC_MAINMENU_SELECT);
				if (frame_ >= maxFrame)
				{
					int strWidth = g.GetFont(null).StringWidth(MENU_STR[menu[0]]);
					bool flg = false;
					if (type == 1 && strWidth > (WIDTH_POPUP - 10))
					{
						flg = true;
					}
					if (flg)
					{
						SetFontSize(g, 11);
					}
					g.DrawString(MENU_STR[menu[0]], textX, textY + textDy);
					if (flg)
					{
						ResetFontSize(g);
					}
				}
				if (frame_ < maxFrame)
				{
					continue;
				}
				if (i == select_)
				{
					if (apdat_.IsTopForm(this))
					{
						int iconDiff = 0;
						if (type == 2)
						{
							iconDiff = 3;
						}
						iconDiff += 4;
						int iconX = 0;
						int iconY = popupY + 5 + MAINMENU_MENU_H * i + 8;
						if (popupX < 120)
						{
							iconX = popupX + WIDTH_POPUP + iconDiff + 2;
							iconX -= 8;
						}
						else
						{
							iconX = popupX - 2;
							iconX += 8;
						}
					}
				}
			}
		}

		/// <summary>
		/// Created and loaded in Init; the drawing methods read bounding rects from its seb frames
		/// and draw them with its img.
		/// </summary>
		public bririlin.unity.ui.ResourceManager resCom_;
	}

}

/*
 * Renders one frame of the game form once GameStart is 1, on a 240-pixel-wide logical screen whose
 * origin is shifted to centre it in the view. MainMode 3 draws the announcement or award ceremony,
 * MainMode 4 the game-show hall, and MainMode 0 the main screen: floor, scaled off-screen game
 * view, company stat, messages, top bar and the scrolling info panel. Most timers advance only
 * when main.AppData.commonFramesUpdate_ is set. The stat block fills the jump and shake tables in
 * main.Anim, and the info panel reads them later in the same call. Mode fields saved at the end
 * let the next call detect a mode change.
 */
using System;
using bririlin;
using bririlin.unity.ui;
using bririlin.unity.util;


namespace form
{
	public partial class GameForm
	{


		public void _draw(bririlin.unity.ui.Graphics g) {
 	Graphics offg = g;
 	int i, j;
 	int k, m;
 	int n, p, q;
 	string str = string.Empty;

 	// VIEW_W and VIEW_H are read again when the off-screen game image is scaled onto the floor, so
 	// they must be set before any drawing.
 	VIEW_W = GetGameWidth();
 	VIEW_H = GetGameHeight();

 	SmartBeginPaint(g);

 	
 	if (GameStart == 1) {

 		g.SetFont(font);

 	g = offg;
 	g.SetClip(0, 0, DisplayX, DisplayY);
 	g.ClearClip();
 	// Centres the 240x240 logical area in the view. For a view 320 wide and 240 high, the origin
 	// becomes (40, 0), so logical x 0 lands at view x 40.
 	g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
 	

 	// 展示会表現

 	if (MainMode == 3) {
 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(0, 0, 0));
 		// The fill starts at minus the origin, so it covers the whole view, including the margins
 		// outside the centred 240 column.
 		FillRect(g, -g.GetOriginX(), -g.GetOriginY(), view_.GetGameWidth() + 1, view_.GetGameHeight() + 1);
 		DrawImage(g, imgEvent, 0, 35, 0, 0, 240, 170);
 		
		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));

		
 		// DexIndex 0 titles the hardware announcement with the maker's name. Any other value
 		// titles the yearly award, numbered TimeDay / WEEKS_PER_YEAR + 1, so the first year is
 		// award number 1.
 		if(DexIndex == 0) {
 			DrawString(g,StringUtil.Replace(MyFormBase.LT("<0> 新ハード発表会"),MakerName(HardMaker[HardIndex])), 120, 24, -1);
 		}
 		else{
 			DrawString(g,StringUtil.Replace(MyFormBase.LT("第 <0>回 日本ゲーム発展大賞"),""+(TimeDay / WEEKS_PER_YEAR + 1)), 120, 24, -1);
 		}
 		// FormTime drives every fade and blink below. It only advances on frames flagged by
 		// commonFramesUpdate_, so repeated draws within one tick do not speed up the animation.
 		if (main.AppData.commonFramesUpdate_) {
			FormTime++;
		}
 		n = 0;

 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
 		if(DexPanelMode >= 1) {
 			
 			String[] awardNames = {"ﾃﾞｻﾞｲﾝ賞","音楽賞","ｸｿｹﾞｰﾑ賞","準ｸﾞﾗﾝﾌﾟﾘ","ｸﾞﾗﾝﾌﾟﾘ"};
 			// j picks one of three 16-pixel icon columns in imgMain2. Award index 4 uses column 0,
 			// index 2 uses column 2, and every other index uses column 1.
 			j = 1;

 			if(DexTaisyoMode == 4) {
 				j = 0;
 			}
 			else if(DexTaisyoMode == 2) {
 				j = 2;
 			}
 			// The two icons flank the centred award name. For a name 60 pixels wide, the left icon
 			// sits at x 68 and the right one at x 156.
 			DrawImage(g, imgMain2, 120 -  font.StringWidth(MyFormBase.LT(awardNames[DexTaisyoMode])) / 2 - 22, 58, j * 16, 176, 16, 17);
 			DrawImage(g, imgMain2, 120 +  font.StringWidth(MyFormBase.LT(awardNames[DexTaisyoMode])) / 2 + 6, 58, j * 16, 176, 16, 17);

 			DrawString(g,MyFormBase.LT(awardNames[DexTaisyoMode]), 120, 74, -1);
 		}
 		if(DexPanelMode == 2) {

 			// While the panel is in roulette mode, a new random candidate is picked each time
 			// FormTime is a multiple of 4, so the name flickers through TaisyoCorpName until the
 			// panel reaches mode 3.
 			if((FormTime % 4) == 0) {
 				DexRndIndex = Rndm(TaisyoCorpMax);
 			}
 			
 			DrawString(g, StringUtil.Replace((MyFormBase.LT("『<0>』")),TaisyoCorpName[DexRndIndex]), 120, 94, -1);

 		}
 		if(DexPanelMode >= 3) {
 			if (main.AppData.commonFramesUpdate_) {
				DexPanelTime++;
			}
 			
 			// Fades the winner in by 20 grey levels per tick. The level is capped at 255, which is
 			// reached on tick 13 (13 x 20 = 260).
 			n = DexPanelTime * 20;
 			if(n > 255) {
 				n = 255;
 			}

 			g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(n, n, n));
 			// A non-negative entry is one of the player's own game titles, shown with KaishaName.
 			// A negative entry encodes a rival candidate as -index - 1, so -1 selects
 			// TaisyoCorpName[0] and -3 selects [2].
 			if(DexZyusyoGame[DexTaisyoMode] >= 0) {
 				DrawString(g, StringUtil.Replace((MyFormBase.LT("『<0>』")),GameTitle[DexZyusyoGame[DexTaisyoMode]]), 120, 94, -1);
 				DrawString(g, KaishaName, 120, 114, -1);
 			}
 			else {
 				j = -DexZyusyoGame[DexTaisyoMode] - 1;
 				DrawString(g, StringUtil.Replace((MyFormBase.LT("『<0>』")), TaisyoCorpName[j]), 120, 94, -1);
 				DrawString(g,TaisyoCorpMaker[j], 120, 114, -1);
 			}
 			
 		}
 		
 		// The memo text fades in faster than the winner, at 26 levels per tick, and reaches full
 		// white on tick 10.
 		n = FormTime * 26;
 		if(n > 255) {
 			n = 255;
 		}

 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(n, n, n));

 		// HardHappyouMemo may hold several lines separated by "<br>". A single line sits at y 228.
 		// Several lines start 7 pixels higher and step down 15 pixels each, so two lines land at
 		// 221 and 236.
 		String[] s = StringUtil.Split(HardHappyouMemo, "<br>");
 		int sizeOld = 0;
 		Font sizeF = new Font();
 		// Outside Japanese, a size-11 font is set for the memo only. The size read from font
 		// beforehand is written back afterwards.
 		if(MyFormBase.Jp() == false) {
	 		sizeOld = font.GetSize();
	 		sizeF.SetSize(11, true);
	 		g.SetFont(sizeF);
	 	}
 		if (s.Length == 1) {
 			DrawString(g,HardHappyouMemo, 120, 228, -1);
 		}
 		else {
 			
 			for (i= 0; i < s.Length; i++) {

 				DrawString(g,s[i], 120, 228 - 7 + (i * 15), -1);
 			}

 		}
 		if(MyFormBase.Jp() == false) {
	 		sizeF.SetSize(sizeOld, true);
	 		g.SetFont(sizeF);
	 	}

 	
 		// Once HardHappyouOpen is non-zero it counts up each tick. It also opens the hardware
 		// panel, whose colour blends over 14 ticks from dark grey (30,30,30) to (255,246,241).
 		if(HardHappyouOpen > 0) {
	 		if (main.AppData.commonFramesUpdate_) {
				HardHappyouOpen++;
			}
	 		n = HardHappyouOpen;
	 		if(n > 14) {
	 			n = 14;
	 		}

 			// At n = 7 the blend gives (142, 138, 135). Integer division truncates each channel.
 			g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30 + (255 - 30) * n / 14, 30 + (246 - 30) * n / 14, 30 + (241 - 30) * n / 14));
	 		FillRect(g, 53, 44, 80 + 53, 86);

	 		// The hardware image only appears after tick 11, when the panel is almost fully lit.
	 		// SetImage_Hardware runs first, so imgHard is filled before it is drawn.
	 		if(HardHappyouOpen > 11) {

		 		SetImage_Hardware(imgHard[HardGraph[HardIndex]], HardGraph[HardIndex]);

		 		DrawImage(g, imgHard[HardGraph[HardIndex]], 79, 55, 0, 0, 80, 64);
		 	}
		 }
	 	// Tick 6 of the opening switches the presenter's hand to the wider 26-pixel sprite. The
	 	// flag stays set after that.
	 	if(HardHappyouOpen == 6) {
	 		HardHappyouHand = 1;
	 	}
	 	if(HardHappyouHand == 1) {
	 		DrawImage(g, imgEvent, 190 - 32, 112, 17, 170, 26, 24);
	 	}
	 	else {
	 		DrawImage(g, imgEvent, 190 - 23, 112, 0, 170, 17, 24);
	 	}
	 	// The small indicator starts at FormTime 7 and then blinks in 8-tick phases. It is shown
	 	// for ticks 7–14, hidden for 15–22, and so on.
	 	if(FormTime >= 7) {
	 		if((FormTime - 7) / 8 % 2 == 0) {
		 		DrawImage(g, imgMain, 224, 230, 60, 4, 6, 3);
		 	}
		 }
	 	// The origin is reset before touch area 4 is registered, so the touch area is given in
	 	// view coordinates.
	 	g.SetOrigin(0, 0);
	 	surface.GameView.AddTouch(4);

	 }
	 if(MainMode == 4) {
 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(0, 0, 0));
 		FillRect(g, -g.GetOriginX(), -g.GetOriginY(), view_.GetGameWidth() + 1, view_.GetGameHeight() + 1);
 		DrawImage(g, imgEvent, 0, 35, 0, 0, 240, 170);

		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));

		DrawString(g,StringUtil.Replace(MyFormBase.LT("第<0>回 ゲームデックス"),""+(TimeDay / WEEKS_PER_YEAR + 1)), 120, 24, -1);

 		// While DexSaikoTime is between 1 and 60, the record message blinks in 10-tick phases:
 		// shown for ticks 1–9, hidden for 10–19. Outside that range, the booth caption with
 		// KaishaName replaces it.
 		if(DexSaikoTime > 0 && DexSaikoTime <= 60) {
 			if (main.AppData.commonFramesUpdate_) {
				DexSaikoTime++;
			}
 			if(DexSaikoTime / 10 % 2 == 0) {
 				DrawString(g, (MyFormBase.LT("最高来場者更新!!")), 16, 230 - 2);
 			}
 		}
 		else {
 			TextLayout.Draw(g, StringUtil.Replace((MyFormBase.LT("<0>ブース前")),KaishaName),16, 230 - 14, 130, 12, g.GetColor(), 0, 32);
 		}

 		DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>人"), MyFormBase.UNI(string.Empty, GameDexHuman)), 224, 228, 1);

 		
 		// DexIndex adds staff to the booth step by step. At 1 or more there is a centre figure, 2
 		// adds two animated people, 3 adds two fixed sprites, and 4 combines both at closer
 		// spacing.
 		if(DexIndex >= 1) {
 			DrawImage(g, imgEvent, 112, 160 - 24, 148, 196, 16, 31);
 		}
 		if(DexIndex == 2) {
 			// KeyAnimeT / 6 % 2 alternates between two animation frames every 6 ticks. The base
 			// values 4 and 8 pick each person's pose pair.
 			DrawHuman(g, 82, 160 - 24, 40, 23, 4 + KeyAnimeT / 6 % 2);
 			DrawHuman(g, 142, 160 - 24, 40, 23, 8 + KeyAnimeT / 6 % 2);
 		}
 		if(DexIndex == 3) {
 			DrawImage(g, imgEvent, 82, 160 - 23, 132, 196, 16, 31);
 			DrawImage(g, imgEvent, 142, 160 - 23, 164, 196, 16, 31);
 		}
 		if(DexIndex == 4) {
 			DrawHuman(g, 76, 160 - 24, 40, 23, 4 + KeyAnimeT / 6 % 2);
 			DrawImage(g, imgEvent, 94, 160 - 23, 132, 196, 16, 31);
 			DrawImage(g, imgEvent, 130, 160 - 23, 164, 196, 16, 31);
 			DrawHuman(g, 148, 160 - 24, 32, 20, 8 + KeyAnimeT / 6 % 2);
 		}
 		// From GameDexTime 20, crowd sprites cycle through three 15-pixel frames at source x 189,
 		// 204 and 219, switching every 20 ticks.
 		if(GameDexTime >= 20) {
 			DrawImage(g, imgEvent, 15, 207 - 64, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
 			DrawImage(g, imgEvent, 45, 207 - 64, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);

 			DrawImage(g, imgEvent, 176, 207 - 64, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
 			DrawImage(g, imgEvent, 206, 207 - 64, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);
 			DrawImage(g, imgEvent, 236, 207 - 64, 189 + GameDexTime / 20 % 3 * 15, 170, 15, 12);

 		}
 		
		// Holds visitor indices, which are then sorted by HumanDexY. Only the first HumanDexMax
		// slots are filled and used.
		int[] HumanDexX_sort = new int[HumanDexX.Length];
 		
	 	for (i = 0; i < HumanDexMax; i++) {
			HumanDexX_sort[i] = i;
		}

	 	// An insertion sort orders the visitors by their y position, so figures lower on screen
	 	// are drawn later and overlap the ones behind them.
	 	for (i = 0; i < HumanDexMax; i++) {
	 		for (j = i; j > 0; j--) {
	 			if (HumanDexY[HumanDexX_sort[j]] < HumanDexY[HumanDexX_sort[j - 1]]) {
	 				k = HumanDexX_sort[j - 1];
	 				HumanDexX_sort[j - 1] = HumanDexX_sort[j];
	 				HumanDexX_sort[j] = k;
	 			} else {
	 				break;
	 			}
	 		}
	 	}
	 	for (i = 0; i < HumanDexMax; i++) {
	 		// Visitor positions are stored at ten times pixel scale. A visitor at (1200, 1500) is
	 		// drawn at (112, 120) after the sprite offsets of -8 and -30.
	 		n = (HumanDexX[HumanDexX_sort[i]] / 10) - 8;
	 		p = (HumanDexY[HumanDexX_sort[i]] / 10) - 30;
	 		DrawHuman(g, n, p,
		 	HumanDexFaceG[HumanDexX_sort[i]], HumanDexBodyG[HumanDexX_sort[i]],
		 	HumanDexAnime[HumanDexX_sort[i]]);

	 		q = HumanDexFukiIndex[HumanDexX_sort[i]];
	 		if(q >= 0) {
	 			// The speech bubble timer is decremented here on every draw call, not only on
	 			// ticks. The bubble rises 15 pixels for visitors whose HumanDexSpot is odd.
	 			if(HumanDexFukiTime[HumanDexX_sort[i]] > 0) {
	 				HumanDexFukiTime[HumanDexX_sort[i]]--;
	 				DrawFukidashi(g, n + 10 - 2, p - 1 - 21 + 16 - HumanDexSpot[HumanDexX_sort[i]] % 2 * 15, q, 0, 0);
	 			}
	 		}
	 	}
	 	
	 	DrawImage(g, imgEvent, 0, 189, 0, 196, 68, 16);
	 	DrawImage(g, imgEvent, 240 - 68, 189, 0, 196, 68, 16);

	 	// The banner slides left 3 pixels per tick from x 210 and stops at x 30. At GameDexTime
	 	// 60, k is exactly 30. At 61 it would be 27, so it is clamped back to 30.
	 	k = 240 - 30 - GameDexTime * 3;
	 	if(k < 240 - 210) {
	 		k = 30;
	 	}

	 	DrawImage(g, imgEvent, k, 69, 0, 170, 188, 26);

	 	g.SetOrigin(0, 0);
	 	int viewWidth = view_.GetGameWidth();
	 	// left is the width of each margin outside the 240 column. For a 320-wide view it is 40,
	 	// so the black bars cover x 0–39 and 280–319. This hides anything drawn past the column.
	 	int left = (viewWidth - 240) / 2;
 		g.PushClip(0, 0, view_.GetGameWidth(), view_.GetGameHeight());
 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(0, 0, 0));
 		g.FillRect(0, 0, left, 240);
 		g.FillRect(240 + left, 0, left, 240);
 		g.PopClip();
 		
	 	surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());

	 }
 	 	if(MainMode == 0) {

 	// The main-screen touch area is registered only when no form, mode or menu is open and this
 	// form is on top of the FormManager stack.
 	if(MainMode == 0 && ModeForm == 0 && ModeMenu == 0) {
		if (FormManager.GetInstance().GetTopForm() == this)
 		surface.GameView.AddTouch(g, 4, 0, -50, 240, view_.GetGameHeight(), 22);
 		
 		}
 	g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);

	// A change of MainMode forces ModeFormZenkai to -1. That makes the ModeForm comparison further
	// down see a change, so RefreshEvent is cleared.
	if(MainModeZenkai != MainMode) {
		ModeFormZenkai = -1;
	}
	
 	// ゲーム画面背景
 	
 	bool cover = false;
	// The floor image is centred in the 240 square and raised 4 pixels.
	int floorx = (240 - imgFloorMain.GetWidth()) / 2;
	int floory = (240 - imgFloorMain.GetHeight()) / 2 - 4;

 	// While EventCall[3] is positive, a flat dark fill replaces the floor. cover stays false, so
 	// no office cover is drawn that frame.
 	if(EventCall[3] > 0) {

 			g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
 			FillRect(g, -g.GetOriginX(), -g.GetOriginY(), view_.GetGameWidth(), view_.GetGameHeight());

 	}
 	else if (cfg.MyConfig.DEBUG == false || cfg.MyConfig.debugFlag_[3] == false) {

 			g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 0, 0));
 			DrawImage(g, imgFloorMain, floorx, floory, 0, 0, imgFloorMain.GetWidth(), imgFloorMain.GetHeight());
 			cover = true;
 			
 	}

	// The off-screen game view is scaled to VIEW_W x VIEW_H and placed just under the 22-pixel top
	// bar.
	g.DrawScaledImage(offGameScreen_.Image, (240 - GetGameWidth()) / 2, 22, VIEW_W, VIEW_H, 0, 0, GetGameWidth(), GetGameHeight());

	if(cover == true) {

		// The cover row is chosen by KaishaOffice modulo the table length, so any office number
		// maps to a row. Each row holds the x and y offsets from the floor, then the source x, y,
		// width and height.
		int[] parameter = COVER_POSTION[KaishaOffice % COVER_POSTION.Length];
		if (parameter != null) {
			DrawImage(g, imgFloorCover, floorx + parameter[0], floory + parameter[1], parameter[2], parameter[3], parameter[4], parameter[5]);
		}
	}
	
	// From here on, y coordinates are measured from the top of the view, while x stays centred.
	g.SetOrigin((view_.GetGameWidth() - 240) / 2, 0);

	if(cfg.MyConfig.DEBUG == false || cfg.MyConfig.debugFlag_[4] == false) {
		// Shifts the stat digits right by the text width of KaishaData scaled by 9/6. The division
		// runs first, so a width of 17 gives 2 x 9 = 18.
		n = font.StringWidth(KaishaData + "") / 6 * 9;
	 	if(main.Anim.TJump_1 == null) {
			// Height curve for a digit jump, one entry per frame over 9 frames. Entries are
			// negated when applied, so the digit rises up to 3 pixels and settles back.
			main.Anim.TJump_1 = new int[] { 2, 3, 3, 3, 2, 1, 0, 0, 0 };
		}
		if(main.Anim.TTop_1 == null) {
			// Seven stats, each with a vertical offset for its ones digit (index 0) and its tens
			// digit (index 1). Slots 0–4 are used by the info panel and slot 6 by the company
			// stat.
			main.Anim.TTop_1 = new int[7][];
			
			for(i = 0; i < 7; i++) {
				main.Anim.TTop_1[i] = new int[2];
				for(j = 0; j < 2; j++) {
				main.Anim.TTop_1[i][j] = 0 ;
				}
			}
			
		}
		else {
			main.Anim.Init(main.Anim.TTop_1);
		}
		if(main.Anim.TPururu_1 == null) {
			main.Anim.TPururu_1 = new int[7];
		}
		else {
			main.Anim.Init(main.Anim.TPururu_1);
		}
		

	 	// Jump and shake offsets are only computed while no form or menu is open. Otherwise the
	 	// tables keep the values left by allocation or by main.Anim.Init.
	 	if(ModeForm == 0 && ModeMenu == 0) {
	 		for(i = 0; i < 7; i++) {
				main.Anim.TTop_1[i][0] = 0;
				main.Anim.TTop_1[i][1] = 0;

	 			// ParaTime[i][0] is a 1-based frame counter that steps on every call. The tens
	 			// digit's jump starts once the counter reaches 3, so it trails the ones digit by
	 			// two frames. Each counter clears after 9 frames.
	 			if(ParaTime[i][0] > 0) {
	 				main.Anim.TTop_1[i][0] = -main.Anim.TJump_1[ParaTime[i][0] - 1];

	 				ParaTime[i][0]++;
	 				if(ParaTime[i][0] == 3) {
	 					ParaTime[i][1] = 1;
	 				}
	 				if(ParaTime[i][0] > 9) {
	 					ParaTime[i][0] = 0;
	 				}
	 			}
	 			if(ParaTime[i][1] > 0) {
	 				main.Anim.TTop_1[i][1] = -main.Anim.TJump_1[ParaTime[i][1] - 1];

	 				ParaTime[i][1]++;
	 				if(ParaTime[i][1] > 9) {
	 					ParaTime[i][1] = 0;
	 				}
	 			}

	 			// A stat flagged in ParaHonou shakes upward in a 5-frame cycle of -1, -2, -2, -1,
	 			// 0 pixels, driven by KeyAnimeT.
	 			if(ParaHonou[i] == 1) {
	 			
	 				if(((KeyAnimeT) % 5) == 0) {
		 				main.Anim.TPururu_1[i] = -(1);
		 			}
		 			if(((KeyAnimeT) % 5) == 1) {
		 				main.Anim.TPururu_1[i] = -(2);
		 			}
		 			if(((KeyAnimeT) % 5) == 2) {
		 				main.Anim.TPururu_1[i] = -(2);
		 			}
		 			if(((KeyAnimeT) % 5) == 3) {
		 				main.Anim.TPururu_1[i] = -(1);
		 			}
		 			if(((KeyAnimeT) % 5) == 4) {
		 				main.Anim.TPururu_1[i] = 0;
		 			}
		 			
	 			}
	 		}
	 	}

	 	// Slot 6 is the company stat. Digit sprites are 10 pixels wide at source x = digit x 10,
	 	// and each higher digit is placed 9 pixels further left. The hundreds digit does not jump.
	 	DrawImage(g, imgMain, 2, 24 + main.Anim.TPururu_1[6], 132, 129, 18, 18);
		DebugDrawMax++;
	 	DrawImage(g, imgMain,
	 		15 + n,
	 		28 + main.Anim.TTop_1[6][0],
	 		(KaishaData % 10) * 10, 139, 10, 11);
		DebugDrawMax++;
		
	 	if(KaishaData >= 10) {
	 		DrawImage(g, imgMain,
	 			6 + n,
	 			28 + main.Anim.TTop_1[6][1],
	 			((KaishaData / 10) % 10) * 10, 139, 10, 11);
			DebugDrawMax++;
			
	 	}
	 	if(KaishaData >= 100) {
	 		DrawImage(g, imgMain,
	 			6 + n - 9,
	 			28, 
	 			((KaishaData / 100) % 10) * 10, 139, 10, 11);
			DebugDrawMax++;
			
	 	}
	 }
	 	
	 	// Clips the message stack to the area below the top bar.
	 	g.SetClip(0, 26, 240, 240 - 26);

	 	int messageY = 38;
	 	// The loop stops at the first inactive slot, so active messages must occupy the first
	 	// slots.
	 	for(i = 0; i < MessageTime.Length; i++) {
	 		if(MessageTime[i] > 0 && MessageMaxTime[i] - MessageTime[i] > 0) {
	 			// The first message slides in during its first 16 ticks and pushes the whole stack
	 			// with it. At MessageTime 10 the stack starts at y 32 instead of 38. Rows are 17
	 			// pixels apart.
	 			if(i == 0 && MessageTime[i] < 16) {
	 				messageY = 38 - (16 - MessageTime[i]);
	 			}
	 			n = 0;
	 			if(MessageGraph[i] >= 0) {
	 				n = 18;
	 			}
	 			if(ModeNoAlpha == 0) {
	 				int alpha = 180;

	 				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(241, 238, 230));
	 				// Blends the box at alpha 180. The render mode is set back to 0 straight after
	 				// the fill, so later drawing is opaque.
	 				g.SetRenderMode(1, alpha, 255 - alpha);
	 				// Each box is right-aligned 4 pixels from the edge and sized to the text plus
	 				// 8, plus 18 when there is an icon. For 100-pixel text with an icon, the box
	 				// is 126 wide and starts at x 110.
	 				g.FillRect(240 - 4 - (font.StringWidth(MessageText[i]) + n + 8), messageY + i * 17 - 14, font.StringWidth(MessageText[i]) + n + 8, 16);
	 				g.SetRenderMode(0, 255, 0);
	 			}
	 			else {
	 				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
		 			FillRect(g, 240 - 4 - (font.StringWidth(MessageText[i]) + n + 8), messageY + i * 17 - 14, font.StringWidth(MessageText[i]) + n + 8, 16);
		 		}
	 			g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
	 			DrawString(g, MessageText[i], 240 + n - (font.StringWidth(MessageText[i]) + n + 8), messageY + i * 17);

	 			if(MessageGraph[i] == 1 || MessageGraph[i] == 2) {
		 			// Icon values 1 and 2 choose the 14-pixel source column 70 or 84. Other values
		 			// still reserve icon space but draw nothing.
		 			DrawImage(g, imgMain, 240 - (font.StringWidth(MessageText[i]) + n + 8), messageY + i * 17 - 12, 70 + 14 * (MessageGraph[i] - 1), 69, 14, 14);
		 		}
	 		}
	 		else {
	 			break;
	 		}
	 	}
	 	g.SetClip(0, 0, GetGameWidth(), view_.GetGameHeight());

	 	// Clears the cached display values when ModeForm changes, or after a MainMode change has
	 	// set ModeFormZenkai to -1.
	 	if(ModeFormZenkai != ModeForm) {
	 		for(i = 0; i < 8; i++) {
	 			RefreshEvent[i] = -1;
	 		}
	 	}

	 	if(cfg.MyConfig.DEBUG == false || cfg.MyConfig.debugFlag_[5] == false) {
	 		// 画面上バー
	 		g.SetOrigin(0, 0);
 			g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(51, 26, 89));
 			g.ClearClip();

	 		// Builds tab-separated year, month and week fields for the template. The month counts
	 		// 4 weeks each, less 12 per completed year, and the week is TimeDay % 4 + 1. So
	 		// TimeDay 5 is week 2 of month 2 in the first year.
	 		str = TimeDay / WEEKS_PER_YEAR + 1 + "\t";
	 		str = str + ((TimeDay / 4) - ((TimeDay / WEEKS_PER_YEAR) * 12) + 1 + "\t");
	 		str = str + ((TimeDay % 4) + 1 + "");


	 		// <0>:年 <1>:月 <2>:週
	 		str = StringUtil.Replace(MyFormBase.LT("<0>年 <1>月 <2>週"), str);

	 		int widthV = view_.GetGameWidth();
	 		int viewWidth = 240;
	 		int left = (widthV - 240) / 2;

	 		
	 		// In a view wider than 240, the side margins get bar decoration. If a margin exceeds
	 		// the 93-pixel cap, an 8-pixel slice is stretched over the outer remainder. Otherwise
	 		// only the caps are drawn, starting at the screen edge.
	 		if(widthV > 240) {
	 			
	 			int width = (widthV - viewWidth) / 2;
	 			if(width > (40 + 53)) {
	 				int leftWidth = (width) - (40 + 53);
	 				g.DrawScaledImage(imgInterface, 0, 0, leftWidth, 22, 0, 0 + 5 * 21, 8, 22);

	 				g.DrawScaledImage(imgInterface, left + viewWidth + (40 + 53), 0, leftWidth + 1, 22, 197, 0 + 5 * 21, 8, 22);

 					g.DrawImage(imgInterface, left - (40 + 53), 0, 8, 0 + 5 * 21, (40 + 53), 22);

	 				g.DrawImage(imgInterface, left + viewWidth, 0, 104, 0 + 5 * 21, (40 + 53), 22);
 					
	 			}
	 			else {
	 				
 					g.DrawImage(imgInterface, left - width, 0, 8, 0 + 5 * 21, (40 + 53), 22);

	 				g.DrawImage(imgInterface, left + viewWidth, 0, 104, 0 + 5 * 21, 94, 22);
	 			}
	 		}

 			// The centre bar is drawn after the margin pieces, so it covers any cap that overlaps
 			// the 240 column. Its middle stretches the 224-pixel source strip between two 8-pixel
 			// ends.
 			g.DrawImage(imgInterface, left, 0, 0, 0, 8, 22);
					
 			g.DrawScaledImage(imgInterface, left + 8, 0, viewWidth - 16, 22, 8, 0 + 0 * (21), 8 * 28, 22);

 			g.DrawImage(imgInterface, left + viewWidth - 8, 0, 8 * 29, 0 + 0 * (21), 8, 22);

	 		g.SetOrigin((view_.GetGameWidth() - 240) / 2, 0);
	 			DrawString(g, str, 8, 17);
	 		
	 		// RefreshEvent slots 3, 2 and 0 record the week, the dot step and the funds that were
	 		// just drawn.
	 		RefreshEvent[3] = TimeDay;
	 		
	 		// The 2x2 time dot moves down one pixel per tenth of TimeDayWidth, placed just right
	 		// of the date text.
	 		FillRect(g,font.StringWidth(str ) + 12, 0 + 6 + TimeHour / (TimeDayWidth / 10), 2, 2);
	 		RefreshEvent[2] = TimeHour / (TimeDayWidth / 10);
	 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(51, 26, 89));
	 		RefreshEvent[0] = Shikin;
	 		str = MyFormBase.YEN("万円", Shikin);
	 		DrawString(g, str, 232, 17, 1);
	 	}
	 	else {
	 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
	 		g.FillRect(0, 0, 240, 22);
 		}
	 	if(cfg.MyConfig.DEBUG == false || cfg.MyConfig.debugFlag_[6] == false) {
	 	k = 0;
	 	// 下バー
	 	
		int widthV = view_.GetGameWidth();
 		int viewWidth = 240;

		// Places the bottom bar against the bottom of the view. Logical y 199 maps to 41 pixels
		// above the view's bottom edge, whatever the view height.
		g.SetOrigin((view_.GetGameWidth() - 240) / 2, view_.GetGameHeight() - 240);
		g.ClearClip();

	 		if(widthV > 240) {
	 			int width = (widthV - viewWidth) / 2;
	 			if(width > (40 + 53)) {
	 				int leftWidth = (width) - (40 + 53);
	 				g.DrawScaledImage(imgInterface, 0 - (width), 240 - (40 + 1), leftWidth, 41, 0, 128, 8, 41);

	 				g.DrawScaledImage(imgInterface, viewWidth + (40 + 53), 240 - (40 + 1), leftWidth + 1, 41, 197, 128, 8, 41);
 					
 					g.DrawImage(imgInterface, 0 - ((40 + 53)), 240 - (40 + 1), 0 + 8, 128, (40 + 53), 41);

	 				g.DrawImage(imgInterface, viewWidth, 240 - (40 + 1), 104, 128, (40 + 53), 41);
 					
	 			}
	 			else {
	 				
 					g.DrawImage(imgInterface, 0 - (width), 240 - (40 + 1), 0 + 8, 128, (40 + 53), 41);

	 				g.DrawImage(imgInterface, viewWidth, 240 - (40 + 1), 104, 128, 94, 41);
 					
	 			}
	 		}

			// ゲームレーダー
			surface.GameView.AddTouch(g, 14, (240 - viewWidth) / 2, 240 - (40 + 1), viewWidth, 41, 0, bririlin.unity.surface.TouchOption.Drag(0, 10, 4));
			g.DrawScaledImage(imgInterface, (240 - viewWidth) / 2, 240 - (40 + 1), viewWidth, 42, 0, 22 + 0 * (24), 8 * 30, 40 + 1 + 1);

	 		// The clip keeps scrolling entries inside the panel, left of the 7-pixel scroll bar.
	 		g.SetClip(0, 202, 240 - 2, 40 - 4);
			if(InfoMax > 0) {
				n = InfoIndex;
				m = InfoTime;
				// While development is running, InfoLock pins the panel to entry 1 with no scroll.
				// Once KikakuSigotoNow reaches 0, the lock is released.
				if(InfoLock == 1) {

					if(KikakuSigotoNow > 0) {
						n = 1;
						m = 0;
					}
					else {
						InfoLock = 0;
					}
				}
				else {
					m = InfoTime;
				}
				q = 0;
				if(m > 0) {
					// Eases the scroll: m counts down the transition frames and BASEY gives the
					// offset for each frame, so m must stay at 7 or below. 7 is the key's own
					// frame, seen when no tick counts it down (an event is queued): 36 is one row,
					// the entries at rest.
					int[] BASEY = {
						0,
						1,
						3,
						8,
						18,
						24,
						32,
						36,
					};
					q = BASEY[m];
				}

			// A tap on the bar that is not a scroll drag draws the pressed image over the whole
			// bar. Otherwise only the scroll bar track is drawn.
			if(touchPanel_.CheckFirstTouch(14) && !bottomBarScrollMode_) {

				DrawImage(g, imgInterface, 0, 240 - (40 + 1), 0, 63, 240, 41);
				
				} else {
	 				
	 				DrawImage(g, imgInterface, 240 - (2 + 5), 240 - (40 + 1), 8 * 29 + 1, 22 + 0 * (24), 5 + 2, 41);
 				}

			DrawScrollBarY(g, 240 - (5 + 2), 240 - (40 + 1) + 8, 26, 1, n, InfoMax, touchPanel_.CheckFirstTouch(14) && bottomBarScrollMode_);
			DrawImage(g, imgMain, 233, 203, 6 * 9, 0 * (24), 6, 3);
			DrawImage(g, imgMain, 233, 234, 6 * 10, 0 * (24), 6, 3);
			
			RefreshEvent[4] = n + InfoMax;
		
			// 情報画面
			for(j = 0; j < (2); j++) {
				// Entry j 0 is always drawn. Entry j 1 is drawn only while a scroll is in progress
				// (m > 0), so two entries can share the panel.
				if((j == 0) || (j > 0 && m > 0)) {

					if(m > 0) {
						if(InfoKeyFlag == 1) {
							// Flag 1 pairs the following entry (j 0) with the current one (j 1).
							// Flag 3 pairs the current one with the previous entry. Adding InfoMax
							// before the modulo keeps index -1 valid, so it wraps to InfoMax - 1.
							n = (InfoIndex + (1 - j) + InfoMax) % InfoMax;
						}
						else if(InfoKeyFlag == 3) {
							n = (InfoIndex + (j - 1) + InfoMax) % InfoMax;
						}
					}

					// Resets the index when the list has become shorter than the stored position.
					if(n >= InfoMax) {
						InfoIndex = 0;
						n = 0;
					}
				
 					p = 0;
					// At rest, the entry sits at y 205. During a scroll with flag 1 and q 18, the
					// entries sit at 223 and 187, and the clip hides whatever falls outside
					// 202–237.
					if(m == 0) {
					p = 240 - 40 + 5;
					}
					else {
						if(InfoKeyFlag == 1) {
							p = 241 - (j * 36) - q;
						}
						else if(InfoKeyFlag == 3) {
							p = 169 + (j * 36) + q;
						}
					}
					if(InfoMode[n] == 2) {
						int balance = 0;
						
						// Yearly profit is the sum of each SyusiList row's first income total
						// minus its first expense total. A negative result is drawn in red.
						for(i = 0; i < SyusiList.Length; i++) {
							balance = balance + (SyusiList[i][0][0]);
							balance = balance - (SyusiList[i][1][0]);
						}
				 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));

				 		TextLayout.Draw(g, MyFormBase.LT("年間販売"),8, p + k, 60, 12, g.GetColor(), 0, 32);
				 		TextLayout.Draw(g, MyFormBase.LT("年間利益"), 8, p + 17 + k, 60, 12, g.GetColor(), 0, 32);

 						if(balance >= 0) {
 							g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
 						}
 						else {
 							g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
 						}
 						
						DrawString(g, MyFormBase.YEN("万", balance), 134, p + 12 + 17 + k, 1);
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
 						if(Language.Japanese()) {
					 		DrawString(g, MyFormBase.UNI("本", SyukkaList[0]), 134, p + 12 + k, 1);
					 	}
					 	else {
					 		DrawString(g, MyFormBase.UNI("本", SyukkaList[0]), 134, p + 12 + k, 1);
					 	}
					 	g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(191, 203, 218));
					 	FillRect(g,140, p, 1, 31);
					 	
					 	if(KikakuSigotoNow == 0) {
					 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					 		TextLayout.Draw(g, MyFormBase.LT("新規開発なし"), 152, p + 8 + k, 71, 12, g.GetColor(), 0, 34);

					 	} 

					 	if(KikakuSigotoNow > 0) {
					 		if(KikakuMode <= 2) {
					 			g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
						 		if(KikakuSeries == -1) {

						 			int shift = 0;
						 			if(!Language.Japanese()) {
					 					shift = -5;
					 				}
						 			DrawString(g, MyFormBase.LT("新作開発中"), 146 + shift, p + 12 + k);
						 		}
						 		else {
								 	int shift = 0;
								 	if(!Language.Japanese()) {
					 					shift = -5;
					 				}
					 				DrawString(g, MyFormBase.LT("続編開発中"), 146 + shift, p + 12 + k);
					 			} 
					 		
								if(KikakuMode == 0) {

									// Progress as a whole percent. The bar's fill width is 50 x
									// percent / 100, so 40% fills 20 of the 52-pixel frame.
									int percent = KikakuSigotoNow * 100 / KikakuSigotoMax;

								 	g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
								 	if(Language.Japanese()) {
								 		DrawString(g, percent + "%", 240 - 10, p + 12 + k, 1);
								 	}
								 	else {
								 		DrawString(g, percent + "%", 234, p + 12 + k, 1);
								 		
								 	}
								 	
								 	int barWidth = 52;
								 	DrawImage(g, imgMain, 149, p + 17 + 3, 52 * 2 + 30, 148, 52, 8);
								 	DrawImage(g, imgMain, 149 + 1, p + 17 + 3, 52 * 2 + 31, 148 + 8, ((barWidth - 2) * (percent)) / 100, 8);
								 }
								 else {
								 	g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
								 		
								 	// Outside normal development (KikakuMode 1 or 2),
								 	// KikakuPara[4] is shown as the remaining count.
								 	String bugText = MyFormBase.LT("残ﾊﾞｸﾞ") + "" + KikakuPara[4];

							 		DrawString(g, bugText, 168, p + 12 + 17 + k);
								}
							}
					 		else if(KikakuMode == 5) {

					 			int shift = 0;
					 			g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
					 			if(!Language.Japanese()) {
					 				shift = -5;
					 			}
						 		TextLayout.Draw(g, MyFormBase.LT("受注"), 146 + shift, p + k, 33, 12, g.GetColor(), 0, 32);
						 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
						 		if(Language.Japanese()) {
							 		shift = 0;
							 	}
							 	else {
							 		shift = 3;
							 	}
						 		
						 		TextLayout.Draw(g, StringUtil.Replace(MyFormBase.LT("納期 <0>週"), ""+ZyuchuSimekiri[KikakuZyuchu]), 240-10-(60) + shift, p, 60, 12, g.GetColor(), 0, 36);
						 		
						 		int required = 0;
						 		int current = 0;
						 		// Only the stats the contract requires (non-zero entries) count
						 		// toward progress. Requirements of 30 and 20 with current values
						 		// of 15 and 10 give 25 * 100 / 50 = 50%.
						 		for(i = 0; i < 4; i++) {
						 			if(ZyuchuPara[KikakuZyuchu][i] > 0) {
						 				required = required + ZyuchuPara[KikakuZyuchu][i];
						 				current = current + KikakuPara[i];
						 			}
						 		}
						 		int percent = (current) * 100 / required;

							 	g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
							 	DrawString(g, percent + "%", 158, p + 12 + 17, -1 + k);

							 	int barWidth = 52;
							 	DrawImage(g, imgMain, 178, p + 17 + 2, 52 * 2 + 30, 148, 52, 8);
							 	DrawImage(g, imgMain, 178 + 1, p + 17 + 2, 52 * 2 + 31, 148 + 8, ((barWidth - 2) * (percent)) / 100, 8);
					 		}
					 		else if(KikakuMode == 7 || KikakuMode == 8) {

					 			g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
						 		
						 		if(KikakuMode == 7) {
							 			DrawString(g, MyFormBase.LT("ﾊｰﾄﾞ 前半工程"), 146, p + 12 + k);
							 		}
							 		else {
							 			
							 			DrawString(g, MyFormBase.LT("ﾊｰﾄﾞ 後半工程"), 146, p + 12 + k);
							 		}
							 		
							 		int required = 0;
							 		int current = 0;
							 		// Hardware phases use the same summed ratio, with
							 		// KikakuNewHardPara as the targets.
							 		for(i = 0; i < 4; i++) {
							 			if(KikakuNewHardPara[i] > 0) {
							 				required = required + KikakuNewHardPara[i];
							 				current = current + KikakuPara[i];
							 			}
							 		}
							 		int percent = (current) * 100 / required;
							 		
							 	g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
							 	DrawString(g, percent + "%", 158, p + 12 + 17 + k, -1);

							 	int barWidth = 52;
							 	DrawImage(g, imgMain, 178, p + 17 + 2, 52 * 2 + 30, 148, 52, 8);
							 	DrawImage(g, imgMain, 178 + 1, p + 17 + 2, 52 * 2 + 31, 148 + 8, ((barWidth - 2) * (percent)) / 100, 8);

					 		}
					 	} 
					}
					else if(InfoMode[n] == 0) {
						if(KikakuMode <= 2) {
							if(KikakuMode == 1) {

								g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
								DrawImage(g, imgMain, 4, p + 12 + 6, 40, 180, 41, 11);
							}
							else {
								
						 		// Percent digits use the same sprite row as the stats. A value of
						 		// 100 or more uses one 20-pixel sprite. Otherwise 47 puts '4' at x
						 		// 8 and '7' at x 18, and the percent sign follows at 28.
						 		int percent = (KikakuSigotoNow) * 100 / KikakuSigotoMax;
						 		
						 		if(percent >= 100) {
						 			DrawImage(g, imgMain, 8, p + 17 + 1, 112, 139, 20, 11);
						 		}
						 		else {
						 			DrawImage(g, imgMain, 18, p + 17 + 1, 10 * ((percent) % 10), 139, 10, 11);
						 			if(percent >= 10) {
						 				DrawImage(g, imgMain, 8, p + 17 + 1, 10 * ((percent / 10) % 10), 139, 10, 11);
						 			}
						 		}
						 		DrawImage(g, imgMain, 28, p + 17 + 1, 101, 139, 11, 11);
						 	}
					 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					 		if(KikakuSeries == -1) {

					 			TextLayout.Draw(g, MyFormBase.LT("新作"), 11, p + 1 + k, 35, 12, g.GetColor(), 0, 32);

					 		}
					 		else {
								if(Language.Japanese()) {
						 			DrawString(g, MyFormBase.LT("続編"), 11, p + 12 + 1 + k);
						 		}
						 		else {
						 			DrawString(g, MyFormBase.LT("続編"), 25, p + 12 + 1 + k, -1);
						 		}
					 		}
					 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
					 		
					 		TextLayout.Draw(g, MyFormBase.LT("期待度"), 52, p + 17 + k, 37, 11, g.GetColor(), 0, 32);
							TextLayout.Draw(g, MyFormBase.LT("知名度"), 118, p + 17 + k, 38, 12, g.GetColor(), 0, 32);

						 	g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
						 	DrawString(g, KikakuPara[5] + "", 106, p + 12 + 17 + k, 1);
						 	DrawString(g, KikakuPara[6] + "", 172, p + 12 + 17 + k, 1);


						 	for(i = 0; i < 4; i++) {

						 		// The four main stats sit 47 pixels apart. Each icon shakes by its
						 		// TPururu_1 slot, and its digits jump with the matching TTop_1
						 		// offsets.
						 		DrawImage(g, imgMain, 48 + 47 * i, p + (0 + 1) - 3 + main.Anim.TPururu_1[i], 132 + 18 * i, 111, 18, 18);

						 		DrawImage(g, imgMain,
						 			52 + 46 * i + 30,
						 			p + 3 + main.Anim.TTop_1[i][0],
						 			(KikakuPara[i] % 10) * 10, 139, 10, 11);
						 		if(KikakuPara[i] >= 10) {
						 			DrawImage(g, imgMain,
						 				52 + 46 * i + 30 - 9,
						 				p + 3 + main.Anim.TTop_1[i][1],
						 				((KikakuPara[i] / 10) % 10) * 10, 139, 10, 11);
						 		}
						 		if(KikakuPara[i] >= 100) {
						 			DrawImage(g, imgMain,
						 				52 + 46 * i + 30 - 18,
						 				p + 3,
						 				((KikakuPara[i] / 100) % 10) * 10, 139, 10, 11);
						 		}
						 	}
						 	// Stat 4 is drawn on its own at the right, using the sprite row at y
						 	// 150 and right-aligned digits at x 220, 211 and 202.
						 	i = 4;

						 		DrawImage(g, imgMain, 190, p - 2 + 17 + main.Anim.TPururu_1[i], 132 + 18 * i, 111, 18, 18);

						 		DrawImage(g, imgMain,
						 			220,
						 			p + 3 + 17 - 1 + main.Anim.TTop_1[i][0],
						 			(KikakuPara[i] % 10) * 10, 150, 10, 11);
						 		if(KikakuPara[i] >= 10) {
						 			DrawImage(g, imgMain,
						 				211,
						 				p + 3 + 17 - 1 + main.Anim.TTop_1[i][1],
						 				((KikakuPara[i] / 10) % 10) * 10, 150, 10, 11);
						 		}
						 		if(KikakuPara[i] >= 100) {
						 			DrawImage(g, imgMain,
						 				202,
						 				p + 3 + 17 - 1,
						 				((KikakuPara[i] / 100) % 10) * 10, 150, 10, 11);
						 		}
	 					
					}
							else if(KikakuMode == 5) {

					 			g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
					 			DrawString(g, MyFormBase.LT("受注開発"),8, p + 12);

						 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
						 		if(Language.Japanese()) {
						 			DrawString(g, MyFormBase.LT("納期"), 8, p + 12 + 17);
						 			DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>週"), ""+ZyuchuSimekiri[KikakuZyuchu]), 56, p + 12 + 17 + k, 1);
						 		}
						 		else {
						 			TextLayout.Draw(g, MyFormBase.LT("納期"), 4, p + 12 + 17 - 13, 32, 13, g.GetColor(), 0, 32);

						 			TextLayout.Draw(g, StringUtil.Replace(MyFormBase.LT("<0>週"), ""+ZyuchuSimekiri[KikakuZyuchu]), 38, p + 12 + 17 + k - 11, 30, 11, g.GetColor(), 0, 36);
						 			
						 		}
							int yCount = 0;
						 		// Lists only the stats the contract requires, one 17-pixel row
						 		// each, counted by yCount. Current digits end at x 106 and
						 		// required digits start after the icon at x 116.
						 		for(i = 0; i < 4; i++) {
						 			if(ZyuchuPara[KikakuZyuchu][i] > 0) {

											DrawImage(g, imgMain, 116, p + 2 + (0 + 17) * yCount, 109, 116, 11, 11);

											DrawImage(g, imgMain,
								 			116 - 10,
								 			p + 2 + (0 + 17) * yCount + main.Anim.TTop_1[i][0],
								 			(KikakuPara[i] % 10) * 10, 139, 10, 11);
							 		if(KikakuPara[i] >= 10) {
							 			DrawImage(g, imgMain,
							 				116 - 10 - 9, 
							 				p + 2 + (0 + 17) * yCount + main.Anim.TTop_1[i][1],
							 			((KikakuPara[i] / 10) % 10) * 10, 139, 10, 11);
							 		}
							 		if(KikakuPara[i] >= 100) {
							 			DrawImage(g, imgMain,
							 				116 - 10 - 9 - 9, 
							 				p + 2 + (0 + 17) * yCount,
							 				((KikakuPara[i] / 100) % 10) * 10, 139, 10, 11);
							 		}
						 					int figure ;
						 					
						 					// figure is the digit count of the target. With 3
						 					// digits the target is drawn at x 145, 136 and 127, so
						 					// it reads left to right from 127.
						 					figure = (ZyuchuPara[KikakuZyuchu][i] + "").Length;
											
								 			DrawImage(g, imgMain,
								 				116 + 29 - 27 + 9 * figure,
								 				p + 2 + (0 + 17) * yCount,
								 				(ZyuchuPara[KikakuZyuchu][i] % 10) * 10, 139, 10, 11);
							 		if(ZyuchuPara[KikakuZyuchu][i] >= 10) {
							 			DrawImage(g, imgMain,
							 				116 + 29 - 27 + 9 * figure - 9, 
							 				p + 2 + (0 + 17) * yCount,
							 			((ZyuchuPara[KikakuZyuchu][i] / 10) % 10) * 10, 139, 10, 11);
							 		}
							 		if(ZyuchuPara[KikakuZyuchu][i] >= 100) {
							 			DrawImage(g, imgMain,
							 				116 + 29 - 27 + 9 * figure - 9 - 9, 
							 				p + 2 + (0 + 17) * yCount,
							 				((ZyuchuPara[KikakuZyuchu][i] / 100) % 10) * 10, 139, 10, 11);
							 			}

											DrawImage(g, imgMain, 69, p + -3 + (0 + 17) * yCount + main.Anim.TPururu_1[i], 132 + 18 * i, 111, 18, 18);

											// Per-stat progress bar. Its fill is 50 x rate / 100
											// pixels, the same scale as the summary bars.
											int rate = (KikakuPara[i]) * 100 / ZyuchuPara[KikakuZyuchu][i];
											int barWidth = 52;
									 		DrawImage(g, imgMain, 166, p + 3 + (0 + 17) * yCount, 52 * 2 + 30, 148, 52, 8);
									 		DrawImage(g, imgMain, 166 + 1, p + 3 + (0 + 17) * yCount, 52 * 2 + 31, 148 + 8, ((barWidth - 2) * (rate)) / 100, 8);
											yCount++;
										}
						 		}
							}
							else if(KikakuMode == 7 || KikakuMode == 8) {

					 			g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
					 			DrawString(g, MyFormBase.LT("ﾊｰﾄﾞ開発"), 8, p + 12 + k);
						 		
						 		if(KikakuMode == 7) {
						 			DrawString(g, MyFormBase.LT("前半工程"), 8, p + 12 + 17 + k);
						 		}
						 		else {
						 			DrawString(g, MyFormBase.LT("後半工程"), 8, p + 12 + 17 + k);
						 		}

							int yCount = 0;
						 		for(i = 0; i < 4; i++) {
						 			if(KikakuNewHardPara[i] > 0) {

											DrawImage(g, imgMain, 116, p + 2 + (0 + 17) * yCount, 109, 116, 11, 11);

											DrawImage(g, imgMain,
								 			116 - 10,
								 			p + 2 + (0 + 17) * yCount + main.Anim.TTop_1[i][0],
								 			(KikakuPara[i] % 10) * 10, 139, 10, 11);
							 		if(KikakuPara[i] >= 10) {
							 			DrawImage(g, imgMain,
							 				116 - 10 - 9, 
							 				p + 2 + (0 + 17) * yCount + main.Anim.TTop_1[i][1],
							 			((KikakuPara[i] / 10) % 10) * 10, 139, 10, 11);
							 		}
							 		if(KikakuPara[i] >= 100) {
							 			DrawImage(g, imgMain,
							 				116 - 10 - 9 - 9, 
							 				p + 2 + (0 + 17) * yCount,
							 				((KikakuPara[i] / 100) % 10) * 10, 139, 10, 11);
							 		}
						 					int figure;
						 					
						 					figure = (KikakuNewHardPara[i] + "").Length;
								 			
								 			DrawImage(g, imgMain,
								 				116 + 29 - 27 + 9 * figure,
								 				p + 2 + (0 + 17) * yCount,
								 				(KikakuNewHardPara[i] % 10) * 10, 139, 10, 11);
							 		if(KikakuNewHardPara[i] >= 10) {
							 			DrawImage(g, imgMain,
							 				116 + 29 - 27 + 9 * figure - 9, 
							 				p + 2 + (0 + 17) * yCount,
							 			((KikakuNewHardPara[i] / 10) % 10) * 10, 139, 10, 11);
							 		}
							 		if(KikakuNewHardPara[i] >= 100) {
							 			DrawImage(g, imgMain,
							 				116 + 29 - 27 + 9 * figure - 9 - 9, 
							 				p + 2 + (0 + 17) * yCount,
							 				((KikakuNewHardPara[i] / 100) % 10) * 10, 139, 10, 11);
							 			}

											DrawImage(g, imgMain, 76 - 10, p + -3 + (0 + 17) * yCount + main.Anim.TPururu_1[i], 132 + 18 * i, 111, 18, 18);

											int rate = (KikakuPara[i]) * 100 / KikakuNewHardPara[i];
											int barWidth = 52;
									 		DrawImage(g, imgMain, 166, p + 3 + (0 + 17) * yCount, 52 * 2 + 30, 148, 52, 8);
									 		DrawImage(g, imgMain, 166 + 1, p + 3 + (0 + 17) * yCount, 52 * 2 + 31, 148 + 8, ((barWidth - 2) * (rate)) / 100, 8);
											yCount++;
										}
						 		}
							}
					}
					else if(InfoMode[n] == 1) {

								g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));

								int iconSpace = 0;
								iconSpace = 18;

								DrawImage(g, imgMain, 6, p + (0 + 16 - 17), 0, 69, 14, 14);
							if(Language.Japanese()) {
						 		DrawString(g, MyFormBase.UNI("本", GameSyukka[HanbaiGame[InfoList[n]]]), 8 + iconSpace + 84, p + 12 + 17, 1);
						 	}
						 	else {
						 		DrawString(g, JG_hon(GameSyukka[HanbaiGame[InfoList[n]]]), 8 + iconSpace + 84, p + 12 + 17, 1);
						 	}
							// The title is fitted into an 87x12 box. If fitting would shrink the
							// font below 8, the title is drawn at size 8 instead, clipped at x 114
							// so it cannot run into the sales figure.
							TextLayout textLayout = new TextLayout(true, true);
							textLayout.SetColor(g.GetColor() );
							textLayout.SetAnchor(32);
							textLayout.SetSize(90 - 2 - 1, 15 - 3);
							textLayout.SetText((GameTitle[HanbaiGame[InfoList[n]]]));
							textLayout.Flush();
							
							int widthFont = textLayout.GetRenderingFontSize();
							if(widthFont < 8) {
								g.PushFont(8);
								g.SetClip(0, 202, 114, 36);
								g.DrawString((GameTitle[HanbaiGame[InfoList[n]]]), 8 + iconSpace, p + k + 6, 32);
								g.ClearClip();
								g.PopFont();
							
							}
							else {
								textLayout.Draw(g, 8 + iconSpace, p + k);
							}


					 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(191, 203, 218));
					 		FillRect(g,8 + iconSpace + 84 + 6, p, 1, 31);

							if(GameEnabled[HanbaiGame[InfoList[n]]] <= 3) {
								
						 		// Scales the 12-week chart to the week with the most sales,
						 		// rounded up to the next fixed step with a minimum of 1000. A peak
						 		// of 2500 becomes 5000, so 2500 copies draw a 15-pixel bar. Peaks
						 		// of one million or more keep their own value.
						 		int peak = 0;
						 		for(i = 0; i < 12; i++) {
						 			if(peak < HanbaiWeekly[GameHanbai[HanbaiGame[InfoList[n]]]][i]) {
						 				peak = HanbaiWeekly[GameHanbai[HanbaiGame[InfoList[n]]]][i];
						 			}
						 		}
						 		if(peak < 1000) peak = 1000;
						 		else if(peak < 5000) peak = 5000;
						 		else if(peak < 10000) peak = 10000;
						 		else if(peak < 50000) peak = 50000;
						 		else if(peak < 100000) peak = 100000;
						 		else if(peak < 300000) peak = 300000;
						 		else if(peak < 500000) peak = 500000;
						 		else if(peak < 750000) peak = 750000;
						 		else if(peak < 1000000) peak = 1000000;
						 		for(i = 0; i < 12; i++) {
						 			int barH = HanbaiWeekly[GameHanbai[HanbaiGame[InfoList[n]]]][i] * 31 / peak;
						 			// Week 0 is the rightmost bar at x 221, and each earlier week
						 			// sits 9 pixels further left.
						 			DrawImage(g, imgMain, 221 - 9 * i, p + 31 - barH, 84, 183, 6, barH);

						 			// A rank r plots at y p - 1 + r, so rank 1 is near the top of
						 			// the 31-pixel box. A line joins a week to the next bar to its
						 			// right only when both weeks have a rank.
						 			barH = (31 - HanbaiChart[GameHanbai[HanbaiGame[InfoList[n]]]][i]);
						 			if(HanbaiChart[GameHanbai[HanbaiGame[InfoList[n]]]][i] > 0 && i - 1 >= 0 && HanbaiChart[GameHanbai[HanbaiGame[InfoList[n]]]][i - 1] > 0) {

						 				int prevH = (31 - HanbaiChart[GameHanbai[HanbaiGame[InfoList[n]]]][i - 1]);
						 				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(5, 255, 5));

						 				g.DrawLine(
											221 - 9 * i + 3, 
											p + 30 - barH,
											221 - 9 * i + 3 + 9 + 1,
											p + 30 - prevH,
											1);
						 			}
						 		}
						 		// The rank dots are drawn in a second pass so they sit on top of
						 		// the connecting lines.
						 		for(i = 0; i < 12; i++) {
						 			int barH = (31 - HanbaiChart[GameHanbai[HanbaiGame[InfoList[n]]]][i]);
						 			if(HanbaiChart[GameHanbai[HanbaiGame[InfoList[n]]]][i] > 0) {
						 				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(40, 185, 40));
										FillRect(g,221 - 9 * i + 1,p + 30 - barH - 1, 4, 3);

						 				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
						 				FillRect(g,221 - 9 * i + 2,p + 30 - barH, 2, 1);
						 			}
						 		}

								if(GameEnabled[HanbaiGame[InfoList[n]]] <= 2) {
									g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
									// Shows "--" when the current rank is 0, or when EventCall[0]
									// is clear and the game came out within a week. A rank above
									// 30 is shown as outside the chart.
									if(HanbaiChart[GameHanbai[HanbaiGame[InfoList[n]]]][1] == 0 || (EventCall[0] == 0 && TimeDay - GameDay[HanbaiGame[InfoList[n]]] <= 1)) {
										DrawString(g, MyFormBase.LT("ﾁｬｰﾄ --位"), 122, p + 12 + k);
									}
									else if(HanbaiChart[GameHanbai[HanbaiGame[InfoList[n]]]][1] > 30) {
										DrawString(g, MyFormBase.LT("ﾁｬｰﾄ 圏外"), 122, p + 12 + k);
									}
									else {
										DrawString(g, StringUtil.Replace(MyFormBase.LT("ﾁｬｰﾄ <0>位"), ""+HanbaiChart[GameHanbai[HanbaiGame[InfoList[n]]]][1]), 122, p + 12 + k);
										
									}
								}
								else {
									// GameEnabled 3 still shows the chart, but the rank text is
									// replaced by the end-of-sale label.
									g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
									TextLayout.Draw(g, MyFormBase.LT("販売終了"), 122, p + k, 100, 12, g.GetColor(), 0, 32);

								}
							}
					}
					else if(InfoMode[n] == 3) {

								g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
								int iconSpace = 0;
								iconSpace = 18;

								DrawImage(g, imgMain, 6, p + (0 + 16 - 17), 98, 69, 14, 14);
								
								DrawString(g, StringUtil.Replace(MyFormBase.LT("<0>台"), MyFormBase.UNI(string.Empty, HardSyukka[HardPointIndex[MyHardPoint]])), 8 + iconSpace + 84, p + 12 + 17 + k, 1);
								
						 		DrawString(g, HardName[HardPointIndex[MyHardPoint]], 8 + iconSpace, p + 12 + k);

					 		g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(191, 203, 218));
					 		FillRect(g,8 + iconSpace + 84 + 6, p, 1, 31);

						 		// The player's hardware uses the same scale steps. Any week with
						 		// sales gets at least a 1-pixel bar, so small sales remain
						 		// visible.
						 		int peak = 0;
						 		for(i = 0; i < 12; i++) {
						 			if(peak < HanbaiWeekly[MyHardHanbai][i]) {
						 				peak = HanbaiWeekly[MyHardHanbai][i];
						 			}
						 		}
						 		if(peak < 1000) peak = 1000;
						 		else if(peak < 5000) peak = 5000;
						 		else if(peak < 10000) peak = 10000;
						 		else if(peak < 50000) peak = 50000;
						 		else if(peak < 100000) peak = 100000;
						 		else if(peak < 300000) peak = 300000;
						 		else if(peak < 500000) peak = 500000;
						 		else if(peak < 750000) peak = 750000;
						 		else if(peak < 1000000) peak = 1000000;
						 		for(i = 0; i < 12; i++) {

						 			int barH = HanbaiWeekly[MyHardHanbai][i] * 31 / peak;
						 			if(HanbaiWeekly[MyHardHanbai][i] > 0 && barH == 0) {
						 				barH = 1;
						 			}
						 			DrawImage(g, imgMain, 221 - 9 * i, p + 31 - barH, 84, 183, 6, barH);
						 		}
					}
				}
			}


			}


	 	}
	 	g.SetClip(0, 0, GetGameWidth(), view_.GetGameHeight());
 	}
 	
 	// Saved for the next call, which compares them to detect a change of mode.
 	ModeFormZenkai = ModeForm;
 	MainModeZenkai = MainMode;
 	
 	PaintNow = 0;
 	
 	// When DM_On[1] is set, an overlay shows the update, draw and cycle times, the measured fps
 	// and the target fps.
 	if(DM_On[1] == 1) {
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
				
 				g.FillRect(7, 39, 18, 62);
 				
 				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(0, 0, 0));
 				
				g.DrawString( "" + update_time, 22, 40, 4);
				g.DrawString( "" + draw_time, 22, 52, 4);
				g.DrawString( "" + cycle_time, 22, 64, 4);
				g.DrawString( "" + formMan_.GetFps(), 22, 76, 4);
				g.DrawString( "" + target_fps, 22, 88, 4);
 			}
 	// sleepWait_ is set to 20 whenever the speed differs from 1 or any mode or menu is open.
 	if(GameSpeed != 1 || ModeForm != 0 || MainMode != 0 || ModeMenu != 0) {
 		sleepWait_ = 20;
 	}
 	g.ClearClip();
 	errLine_ = 0;
 	g.SetOrigin(0, 0);
 	}
 	// The origin is reset even when GameStart is not 1, so the caller always gets back the
 	// Graphics with origin (0, 0).
 	g.SetOrigin(0, 0);
 		
 		g = offg;
 		}
		
	}
}

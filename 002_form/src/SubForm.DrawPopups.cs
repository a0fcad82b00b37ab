/*
 * Draws the modal popups that sit over the game screen, picking one by the value of
 * GameForm.ModeForm: 14 is a talk window whose text is revealed a few characters at a time, 15 is
 * a message box with an OK button or a yes/no pair, 16 is a paged six-row selection list, 17 is a
 * development-status panel, and 18 is a four-entry menu. Every mode reads its data from static
 * GameForm fields and draws through apdat_.frmGame_, TextLayout and the Graphics object. Alongside
 * the drawing it registers touch regions with surface.GameView.AddTouch, so the hit areas are
 * rebuilt on every draw. The mode checks are separate if blocks, but ModeForm holds one value, so
 * at most one popup is drawn per call. The talk window also changes state: it advances
 * GameForm.KaiwaTime on frames flagged by commonFramesUpdate_.
 */
using System;

using bririlin.unity.util;
using java.lang;

using bririlin.unity.ui;
using bririlin.unity.surface;

namespace form{
	public partial class SubForm : MyFormBase{
		public void _drawPopups(Graphics g){
			// i is the shared loop counter; b, c and d are only used by the contract-development
			// rows in mode 17.
			int i, b, c, d;

			if(GameForm.ModeForm == 14){
				// The reveal only moves on frames where commonFramesUpdate_ is set, so its speed
				// follows that flag rather than the number of draw calls.
				if(main.AppData.commonFramesUpdate_){
					// A talk page is the four strings at KaiwaLine[KaiwaPage*4] to
					// [KaiwaPage*4+3], and KaiwaTime counts how many characters of their
					// concatenation are visible. Japanese text gains 3 characters per update and
					// other languages gain 5.
					if(GameForm.KaiwaTime < StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3])){
						if(Language.Japanese()){
							GameForm.KaiwaTime += 3;
						}else{
							GameForm.KaiwaTime += 5;
						}
					}
					// Clamp to the page total. For example, with 22 characters on the page and
					// KaiwaTime at 20, one non-Japanese step gives 25, which is cut back to 22.
					// The later "fully shown" test then holds exactly.
					if(GameForm.KaiwaTime > StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3])){
						GameForm.KaiwaTime = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]);
					}
				}
				DrawWindow(g, 204, 132, 0, LT("会話ウィンドウ"));
				DrawBox(g, 25, 81, 214, 158);
				// Touch id 2 covers the full 240 width from y -30 down to the game height, so a
				// tap anywhere reaches the talk window.
				surface.GameView.AddTouch(g, 2, 0, -30, 240, view_.GetGameHeight());

				// A portrait is drawn when either the face or the body index is non-negative. Its
				// last argument alternates between 8 and 9 every 6 ticks of KeyAnimeT. A face
				// index of -2 draws a fixed sprite instead, and any other negative value draws no
				// portrait.
				if(GameForm.KaiwaFaceG >= 0 || GameForm.KaiwaBodyG >= 0){
					apdat_.frmGame_.DrawHuman(g, 182, 150, GameForm.KaiwaFaceG, GameForm.KaiwaBodyG, 8 + GameForm.KeyAnimeT / 6 % 2);
				}else if(GameForm.KaiwaFaceG == -2){
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 182, 161, 189, 0, 27, 21);
				}
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 170, 155, 115, 0, 7, 6);

				// kl[n] is the number of characters shown on line n. It is filled by finding the
				// line that KaiwaTime currently falls in. For example, with line lengths 10, 8, 0
				// and 0 and KaiwaTime 14, the first test fails (14 > 10) and the second passes (14
				// <= 18). That gives kl = {10, 4, 0, 0}.
				int[] kl = new int[4];
				if(GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4])){
					kl[0] = GameForm.KaiwaTime;
				}else if(GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1])){
					kl[0] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					kl[1] = GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
				}else if(GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2])){
					kl[0] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					kl[1] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
					kl[2] = GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
				}else{
					kl[0] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					kl[1] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
					kl[2] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]);
					kl[3] = GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
				// Japanese text draws each line cut to kl[i] characters. Otherwise, when
				// GetTalkNotTextLayout() is false the pre-built GameForm.textLay_ is drawn whole
				// and kl is ignored; when it is true each line is cut to kl[i] and drawn with
				// DrawStringS.
				if(Language.Japanese()){
					for(i = 0;i <= 3;i++){
						apdat_.frmGame_.DrawString(g, StringEx.SubstringJ(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + i], 0, kl[i]), 36, 102 + 16 * i);
					}
				}else if(!MyFormBase.GetTalkNotTextLayout()){
					GameForm.textLay_.Draw(g, 36, 90);
				}else{
					g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
					for(i = 0;i <= 3;i++){
						apdat_.frmGame_.DrawStringS(g, StringEx.SubstringJ(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + i], 0, kl[i]), 36, 102 + 16 * i);
					}
				}
				// The prompt sprite appears only after the whole page is shown. Its source height
				// switches between 0 and 3 every 8 ticks, so it blinks.
				if(StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]) <= GameForm.KaiwaTime){
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 197, 149, 60, 0, 6, 3 * (GameForm.KeyAnimeT / 8 % 2));
				}

				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				apdat_.frmGame_.DrawString(g, GameForm.KaiwaName, 104, 178, -1);
			}

			// The message box picks its text from GameForm.ModeCaption. Two-line captions sit at y
			// 117 and 133 or 135, and one-line captions at y 125 or 126. A code matched by none of
			// these tests still gets the window and its buttons, but no text.
			if(GameForm.ModeForm == 15){
				DrawWindow(g, 200, 110, 0, LT("メッセージ"));
				DrawBox(g, 26, 90, 213, 148);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				if(GameForm.ModeCaption == 1){
					apdat_.frmGame_.DrawString(g, LT("このデータは既に"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("登録されています"), 120, 133, -1);
				}
				if(GameForm.ModeCaption == 2){
					apdat_.frmGame_.DrawString(g, LT("ランキングに登録を"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("先に行って下さい"), 120, 133, -1);
				}
				if(GameForm.ModeCaption == 3){
					apdat_.frmGame_.DrawString(g, LT("通信を許可し電波状況"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("を確認して下さい"), 120, 133, -1);
				}
				if(GameForm.ModeCaption == 4){
					apdat_.frmGame_.DrawString(g, LT("ロードできるデータ"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("がありません"), 120, 133, -1);
				}
				if(GameForm.ModeCaption == 6){
					apdat_.frmGame_.DrawString(g, LT("ファンレター"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("が届きました"), 120, 133, -1);
				}
				if(GameForm.ModeCaption == 7){
					apdat_.frmGame_.DrawString(g, LT("最後の一人は"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("解雇できません"), 120, 133, -1);
				}
				if(GameForm.ModeCaption == 8){
					apdat_.frmGame_.DrawString(g, LT("ピコゲーマガジン最新号"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("が発行されました"), 120, 133, -1);
				}
				if(GameForm.ModeCaption == 50){
					apdat_.frmGame_.DrawString(g, LT("ゲームセーブ中"), 120, 125, -1);
				}
				if(GameForm.ModeCaption == 51){
					apdat_.frmGame_.DrawString(g, LT("ゲームセーブ完了"), 120, 125, -1);
				}
				if(GameForm.ModeCaption == 52){
					apdat_.frmGame_.DrawString(g, LT("資金が足りません"), 120, 125, -1);
				}
				if(GameForm.ModeCaption == 53){
					apdat_.frmGame_.DrawString(g, LT("雇用できる人がいません"), 120, 125, -1);
				}
				if(GameForm.ModeCaption == 54){
					apdat_.frmGame_.DrawString(g, LT("これ以上雇えません"), 120, 125, -1);
				}
				if(GameForm.ModeCaption == 55){
					apdat_.frmGame_.DrawString(g, LT("開発が開始されました"), 120, 125, -1);
				}
				if(GameForm.ModeCaption == 56){
					apdat_.frmGame_.DrawString(g, LT("完成しました"), 120, 125, -1);
				}
				if(GameForm.ModeCaption == 57){
					apdat_.frmGame_.DrawString(g, LT("バグはありません"), 120, 125, -1);
				}
				if(GameForm.ModeCaption == 58){
					apdat_.frmGame_.DrawString(g, LT("0本は登録できません"), 120, 125, -1);
				}
				if(GameForm.ModeCaption == 59){
					apdat_.frmGame_.DrawString(g, LT("0万円は登録できません"), 120, 125, -1);
				}
				if(GameForm.ModeCaption == 60){
					apdat_.frmGame_.DrawString(g, LT("自社ハードを開発中です"), 120, 125, -1);
				}
				if(GameForm.ModeCaption == 61){
					apdat_.frmGame_.DrawString(g, LT("ファンレターが届きました"), 120, 125, -1);
				}
				if(GameForm.ModeCaption == 150){
					apdat_.frmGame_.DrawString(g, LT("ゲームを終了します"), 120, 126, -1);
				}
				if(GameForm.ModeCaption == 151){
					apdat_.frmGame_.DrawString(g, LT("ゲームを終了して"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("カイロパークへ接続します"), 120, 135, -1);
				}
				if(GameForm.ModeCaption == 152){
					apdat_.frmGame_.DrawString(g, LT("雇用を終了します"), 120, 126, -1);
				}
				if(GameForm.ModeCaption == 153){
					apdat_.frmGame_.DrawString(g, LT("本当にこのゲームの"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("開発を中止しますか"), 120, 135, -1);
				}
				if(GameForm.ModeCaption == 154){
					apdat_.frmGame_.DrawString(g, LT("まだバグがありますが"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("出荷しますか？"), 120, 135, -1);
				}
				if(GameForm.ModeCaption == 155){
					apdat_.frmGame_.DrawString(g, LT("新ハードの開発を"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("開始しますか？"), 120, 135, -1);
				}
				if(GameForm.ModeCaption == 156){
					apdat_.frmGame_.DrawString(g, LT("ゲームを終了して"), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("アプリ紹介画面へ接続します"), 120, 135, -1);
				}
				if(GameForm.ModeCaption == 200){
					// StringUtil.Replace puts the employee name at SyainIndex into the <0>
					// placeholder of the localized template.
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>さんを"), GameForm.SyainName[GameForm.SyainIndex]), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("解雇しますか"), 120, 135, -1);
				}
				if(GameForm.ModeCaption == 201){
					// The <0> placeholder is filled with the hardware name at HardIndex.
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>の"), GameForm.HardName[GameForm.HardIndex]), 120, 117, -1);
					apdat_.frmGame_.DrawString(g, LT("ライセンス交渉に向かいます"), 120, 133, -1);
				}
				// Codes below 150 get a single button, and touch id 2 spans the whole screen so
				// any tap answers it. Codes of 150 and above get a yes/no pair.
				if(GameForm.ModeCaption < 150){
					g.SetColor(Graphics.GetColorOfRGB(175, 175, 255));
					apdat_.frmGame_.FillRect(g, 101, 155, 38, 14);
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					TextLayout.Draw(g, LT("了解"), 101, 155, 38, 14, g.GetColor(), 0, 34);
					surface.GameView.AddTouch(g, 2, 0, 0, 240, view_.GetGameHeight());
				}else{
					g.SetColor(Graphics.GetColorOfRGB(175, 175, 255));
					// The highlight x is 88 + YesNoX*64 - 25, which gives 63 for YesNoX 0 and 127
					// for YesNoX 1. Each is a 50-pixel bar centred on its label at x 88 or 152.
					apdat_.frmGame_.FillRect(g, 88 + GameForm.YesNoX * 64 - 25, 155, 50, 14);
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					apdat_.frmGame_.DrawString(g, LT("はい"), 88, 168, -1);
					apdat_.frmGame_.DrawString(g, LT("いいえ"), 152, 168, -1);
					// The two 64x32 hit boxes span x 56 to 120 and x 120 to 184, and their ids
					// differ by one so the handler can tell yes from no.
					surface.GameView.AddTouch(g, 3, 56, 147, 64, 32, 786432);
					surface.GameView.AddTouch(g, 3, 120, 147, 64, 32, 786433);
				}
			}

			// The window title depends on FormPageNow. Pages 2, 3, 4, 5 and 7 add "page/pages",
			// where pages = (ListMax-1)/6 + 1 because each page holds six rows. ListMax 12 gives
			// 11/6+1 = 2 pages and ListMax 13 gives 3. ListMax 0 gives -1/6, which C# truncates to
			// 0, so 1 page.
			if(GameForm.ModeForm == 16){
				if(GameForm.FormPageNow == 0){
					DrawWindow(g, 218, 170, 11, LT("商品選択"));
				}else if(GameForm.FormPageNow == 1){
					DrawWindow(g, 218, 170, 11, LT("対象ﾊｰﾄﾞ"));
				}else if(GameForm.FormPageNow == 2){
					DrawWindow(g, 218, 170, 11, LT("ジャンル選択 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
				}else if(GameForm.FormPageNow == 3){
					DrawWindow(g, 218, 170, 11, LT("ゲーム内容選択 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
				}else if(GameForm.FormPageNow == 4){
					DrawWindow(g, 218, 170, 11, LT("企画一覧 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
				}else if(GameForm.FormPageNow == 5){
					DrawWindow(g, 218, 170, 11, LT("過去製品 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
				}else if(GameForm.FormPageNow == 6){
					DrawWindow(g, 218, 170, 11, LT("何で探しますか"));
				}else if(GameForm.FormPageNow == 7){
					DrawWindow(g, 218, 170, 11, LT("宣伝方法 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
				}else if(GameForm.FormPageNow == 8){
					DrawWindow(g, 218, 170, 11, LT("自社ハードのCPU"));
				}else if(GameForm.FormPageNow == 9){
					DrawWindow(g, 218, 170, 11, LT("自社ハードのメディア"));
				}else if(GameForm.FormPageNow == 10){
					DrawWindow(g, 218, 170, 11, LT("自社ハードの形態"));
				}
				DrawBox(g, 18, 85, 220, 195);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				// Page 2 lists genres. Touch ids 16 and 18 are the left and right page arrows.
				// Their x moves by KeyAnimeT/2%3, a 0 to 2 pixel bob, and TouchOption margins
				// widen their hit areas beyond the 4x8 box.
				if(GameForm.FormPageNow == 2){
					TextLayout.Draw(g, LT("ﾉｳﾊｳ"), 102, 70, 31, 12, g.GetColor(), 0, 34);
					if(Language.Japanese()){
						apdat_.frmGame_.DrawString(g, LT("人気"), 142, 82);
					}else{
						apdat_.frmGame_.DrawString(g, LT("人気"), 139, 82);
					}
					apdat_.frmGame_.DrawString(g, LT("費用"), 178, 82);
					surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
					surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));

					// The rating words are indexed by the values stored in KumiZyanruNaiyo, so
					// those values must lie in 0..5.
					string[] str = new string[]{"何もなし", "まあ良い", "傑作です", "微妙だな", "悪いです", "独創的だ"};
					// When DebugMode[0] is at least 1, the rating of the highlighted pairing is
					// printed in red on a white patch at the top left.
					if(GameForm.DebugMode[0] >= 1){
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						apdat_.frmGame_.FillRect(g, 8, 0, 60, 14);
						g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
						// The cursor index FormX*6+StatusY is checked against 0 and ListMax before
						// it indexes List, because the last page may have fewer than six rows.
						if(GameForm.FormX * 6 + GameForm.StatusY >= 0 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax){
							apdat_.frmGame_.DrawString(g, LT(str[GameForm.KumiZyanruNaiyo[GameForm.ZyanruPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]]]), 8, 14);
						}
					}

					if(GameForm.FormX * 6 + GameForm.StatusY >= 0 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax){
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						g.DrawText(StringUtil.Replace(LT("<0>と組合せ ="), GameForm.NaiyoName[GameForm.KikakuNaiyo]), 24, 204, 130, 32);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// A zero in KumiKakoZyanruNaiyo for this genre/content pair shows the
						// "first attempt" label; otherwise the stored rating word is shown. On
						// page 2 the highlighted row supplies the genre and KikakuNaiyo supplies
						// the content.
						if(GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]] == 0){
							TextLayout.Draw(g, LT("初挑戦"), 155, 198, 55, 12, g.GetColor(), 0, 36);
						}else{
							string str2 = LT(str[GameForm.KumiZyanruNaiyo[GameForm.ZyanruPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]]]);
							TextLayout.Draw(g, str2, 155, 198, 55, 12, g.GetColor(), 0, 36);
						}
					}
				}else if(GameForm.FormPageNow == 3){
					// Page 3 lists contents, with the same arrows as page 2 except that the right
					// one sits at x 210 instead of 206.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 29, 70, 84, 69, 14, 14);
					TextLayout.Draw(g, LT("ﾉｳﾊｳ"), 106, 70, 28, 12, g.GetColor(), 0, 32);
					if(Language.Japanese()){
						apdat_.frmGame_.DrawString(g, LT("人気"), 142, 82);
					}else{
						TextLayout.Draw(g, LT("人気"), 139, 70, 35, 12, g.GetColor(), 0, 32);
					}
					apdat_.frmGame_.DrawString(g, LT("費用"), 178, 82);
					surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
					surface.GameView.AddTouch(g, 1, 210 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));

					string[] str = new string[]{"何もなし", "まあ良い", "傑作です", "微妙だな", "悪いです", "独創的だ"};

					if(GameForm.FormX * 6 + GameForm.StatusY >= 0 && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax){
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						g.DrawText(StringUtil.Replace(LT("<0>と組合せ ="), GameForm.ZyanruName[GameForm.KikakuZyanru]), 24, 204, 130, 32);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// The lookup mirrors page 2 with the roles swapped: the chosen
						// KikakuZyanru gives the genre and the highlighted row gives the content.
						if(GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]] == 0){
							TextLayout.Draw(g, LT("初挑戦"), 155, 198, 55, 12, g.GetColor(), 0, 36);
						}else{
							string str2 = LT(str[GameForm.KumiZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]]]]);
							TextLayout.Draw(g, str2, 155, 198, 55, 12, g.GetColor(), 0, 36);
						}
					}
				}else if(GameForm.FormPageNow == 4){
					// Page 4 only adds a column header; each row's percentage is drawn in the row
					// loop.
					apdat_.frmGame_.DrawString(g, LT("完成度"), 164, 82);
				}else if(GameForm.FormPageNow == 5){
					surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
					surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));

					apdat_.frmGame_.DrawString(g, LT("タイトル"), 32, 82);
					apdat_.frmGame_.DrawString(g, LT("出荷本数"), 208, 82, 1);
					// The footer reports how many past titles are kept, taken from the length of
					// GameForm.GameEnabled.
					TextLayout.Draw(g, StringUtil.Replace(LT("過去 <0>作品まで記録されます"), JString.ValueOf(GameForm.GameEnabled.Length)), 20, 198, 200, 12, g.GetColor(), 0, 34);
				}else if(GameForm.FormPageNow == 6){
					// Page 6 has an icon that alternates between two frames 17 pixels apart in the
					// source image every 8 ticks.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 27, 65, 196 + 17 * (GameForm.KeyAnimeT / 8 % 2), 0, 17, 19);
					apdat_.frmGame_.DrawString(g, LT("募集方法"), 56, 82);
					apdat_.frmGame_.DrawString(g, LT("費用"), 184, 82);
					// The note for the highlighted entry is drawn only while the cursor index is
					// below ListMax; this check has no lower bound.
					if(GameForm.ListMax > GameForm.FormX * 6 + GameForm.StatusY){
						apdat_.frmGame_.DrawString(g, GameForm.BosyuMemo[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]], 120, 210, -1);
					}
				}else if(GameForm.FormPageNow == 7){
					surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
					surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));

					if(Language.Japanese()){
						// The badge sprite sits at x 85 for Japanese and at x 101 for other
						// languages.
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 85, 68, 0, 84, 30, 14);
					}else{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 101, 68, 0, 84, 30, 14);
					}
					apdat_.frmGame_.DrawString(g, LT("宣伝方法"), 32, 82);
					apdat_.frmGame_.DrawString(g, LT("費用"), 184, 82);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					TextLayout.Draw(g, LT("知名度と自社ファンが変化します"), 20, 198, 200, 12, g.GetColor(), 0, 34);
				}else if(GameForm.FormPageNow == 8 || GameForm.FormPageNow == 9 || GameForm.FormPageNow == 10){
					// Pages 8, 9 and 10 share the cost header and footer and differ only in the
					// arrays drawn in the row loop.
					apdat_.frmGame_.DrawString(g, LT("費用"), 184, 82);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, LT("自社ハードの設計"), 120, 210, -1);
				}
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// The cursor bar follows StatusY: y = 106 + 16*StatusY - 13, so row 0 starts at 93
				// and row 5 at 173.
				apdat_.frmGame_.FillRect(g, 27, 106 + 16 * GameForm.StatusY - 13, 186, 14);

				int q;
				// q only shifts the page 7 cost column: its x is 203 for Japanese and 209
				// otherwise.
				if(Language.Japanese()){
					q = 0;
				}else{
					q = 6;
				}

				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// Each of the six visible rows registers touch id 0x0E0000|i. The option from
				// TouchOption.Create(16) is attached only when FormX*6+i is a real entry, and null
				// is passed for empty rows. p is then the List value for that entry, an index into
				// the page's own arrays.
				for(i = 0;i < 6;i++){
					surface.GameView.AddTouch(g, 10, 27, 106 + 16 * i - 13, 184, 14, 0x0E0000 | i, GameForm.FormX * 6 + i < GameForm.ListMax ? TouchOption.Create(16) : null);
					int p = 0;
					if(GameForm.FormX * 6 + i < GameForm.ListMax){
						p = GameForm.List[GameForm.FormX * 6 + i];
						g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));

						if(GameForm.FormPageNow == 2){
							// A genre level under 10 shows a red marker. Otherwise a sprite and a
							// level glyph are drawn, with the glyph source at x = level/10*10 and
							// y = 139 - level/10/5*11. Level 37 gives (30, 139) and level 57 gives
							// (50, 128).
							if(GameForm.ZyanruLevel[p] < 10){
								g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
								if(Language.Japanese()){
									apdat_.frmGame_.DrawString(g, LT("初"), 112, 106 + 16 * i);
								}else{
									apdat_.frmGame_.DrawStringS(g, LT("初"), 119, 106 + 16 * i, -1);
								}
							}else{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 104, 106 + 16 * i - 12 + 2, 73, 84, 16, 10);
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 122, 106 + 16 * i - 12 + 1, GameForm.ZyanruLevel[p] / 10 * 10, 139 - GameForm.ZyanruLevel[p] / 10 / 5 * 11, 10, 11);
							}
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							apdat_.frmGame_.DrawString(g, GameForm.ZyanruName[p], 31, 106 + 16 * i);
							// Popularity is banded into up to 20, 21 to 35, and above 35. The
							// label x is 154 for Japanese and 149 otherwise.
							if(GameForm.ZyanruNinkiNow[p] <= 20){
								if(Language.Japanese()){
									apdat_.frmGame_.DrawString(g, LT("低"), 154, 106 + 16 * i, -1);
								}else{
									apdat_.frmGame_.DrawString(g, LT("低"), 149, 106 + 16 * i, -1);
								}
							}else if(GameForm.ZyanruNinkiNow[p] <= 35){
								if(Language.Japanese()){
									apdat_.frmGame_.DrawString(g, LT("中"), 154, 106 + 16 * i, -1);
								}else{
									apdat_.frmGame_.DrawString(g, LT("中"), 149, 106 + 16 * i, -1);
								}
							}else{
								if(Language.Japanese()){
									apdat_.frmGame_.DrawString(g, LT("高"), 154, 106 + 16 * i, -1);
								}else{
									apdat_.frmGame_.DrawString(g, LT("高"), 149, 106 + 16 * i, -1);
								}
							}
							if(Language.Japanese()){
								// The genre cost is ZyanruHiyou[p] scaled by the chosen hardware's
								// HardHiyouKeisu divided by 100, then cast to long for YEN.
								apdat_.frmGame_.DrawString(g, YEN("万", (long)(GameForm.ZyanruHiyou[p] * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100))), 210, 106 + 16 * i, 1);
							}else{
								apdat_.frmGame_.DrawString(g, YEN("万", (long)(GameForm.ZyanruHiyou[p] * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100))), 210, 106 + 16 * i, 1);
							}
						}else if(GameForm.FormPageNow == 3){
							TextLayout.Draw(g, GameForm.NaiyoName[p], 31, 106 + 16 * i - 13, 62, 13, g.GetColor(), 0, 32);
							if(GameForm.NaiyoLevel[p] < 10){
								g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
								if(Language.Japanese()){
									apdat_.frmGame_.DrawString(g, LT("初"), 112, 106 + 16 * i);
								}else{
									apdat_.frmGame_.DrawStringS(g, LT("初"), 119, 106 + 16 * i, -1);
								}
							}else{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 104, 106 + 16 * i - 12 + 2, 73, 84, 16, 10);
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 122, 106 + 16 * i - 12 + 1, GameForm.NaiyoLevel[p] / 10 * 10, 139 - GameForm.NaiyoLevel[p] / 10 / 5 * 11, 10, 11);
							}
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							if(GameForm.NaiyoNinkiNow[p] <= 20){
								if(Language.Japanese()){
									apdat_.frmGame_.DrawString(g, LT("低"), 154, 106 + 16 * i, -1);
								}else{
									apdat_.frmGame_.DrawString(g, LT("低"), 149, 106 + 16 * i, -1);
								}
							}else if(GameForm.NaiyoNinkiNow[p] <= 35){
								if(Language.Japanese()){
									apdat_.frmGame_.DrawString(g, LT("中"), 154, 106 + 16 * i, -1);
								}else{
									apdat_.frmGame_.DrawString(g, LT("中"), 149, 106 + 16 * i, -1);
								}
							}else{
								if(Language.Japanese()){
									apdat_.frmGame_.DrawString(g, LT("高"), 154, 106 + 16 * i, -1);
								}else{
									apdat_.frmGame_.DrawString(g, LT("高"), 149, 106 + 16 * i, -1);
								}
							}
							if(Language.Japanese()){
								// Content cost adds five times the current popularity before the
								// hardware factor. For example, a base of 100 with popularity 30
								// gives 250, which is then scaled.
								apdat_.frmGame_.DrawString(g, YEN("万", (long)((GameForm.NaiyoHiyou[p] + GameForm.NaiyoNinkiNow[p] * 5) * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100))), 210, 106 + 16 * i, 1);
							}else{
								apdat_.frmGame_.DrawString(g, YEN("万", (long)((GameForm.NaiyoHiyou[p] + GameForm.NaiyoNinkiNow[p] * 5) * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100))), 210, 106 + 16 * i, 1);
							}
						}else if(GameForm.FormPageNow == 4){
							// Every row on page 4 shows the same integer percentage,
							// KikakuSigotoNow*100/KikakuSigotoMax. For example, 45 of 120 shows
							// 37%.
							apdat_.frmGame_.DrawString(g, GameForm.KikakuSigotoNow * 100 / GameForm.KikakuSigotoMax + "%", 210, 106 + 16 * i, 1);
						}else if(GameForm.FormPageNow == 5){
							if(Language.Japanese()){
								// The Japanese font pushed here is popped once the row is
								// drawn.
								g.PushFont(10);
							}
							if(Language.Japanese()){
								// The shipped count is right-aligned near x 208, drawn with
								// DrawString_ under the pushed font for Japanese and with
								// DrawString for other languages.
								apdat_.frmGame_.DrawString_(g, GameForm.JG_hon(GameForm.GameSyukka[p]), 208, 106 + 16 * i + 1, 5);
							}else{
								apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.GameSyukka[p]), 208, 106 + 16 * i, 1);
							}
							// The title may use the width left after the shipped count: w = 206
							// minus that count's width, measured with the current font. The layout
							// box is w - 30 wide and 12 high.
							int x = g.StringWidth(GameForm.JG_hon(GameForm.GameSyukka[p]));
							int w = 206 - x;
							TextLayout t = new TextLayout(true, true);
							t.SetColor(g.GetColor());
							t.SetAnchor(32);
							t.SetSize(w - 30, 12);
							t.SetText(GameForm.GameTitle[p]);
							t.Flush();
							int size = t.GetRenderingFontSize();
							// When the layout would shrink the title below 8 points, it is instead
							// drawn at 8 points, clipped to x < 132 so it cannot run into the
							// count. The clip and the font are undone straight after.
							if(size < 8){
								g.PushFont(8);
								g.SetClip(0, 0, 132, 240);
								g.DrawString(GameForm.GameTitle[p], 32, (100 + 16 * i), 32);
								g.ClearClip();
								g.PopFont();
							}else{
								t.Draw(g, 32, (94 + 16 * i));
							}
							if(Language.Japanese()){
								g.PopFont();
							}
						}else if(GameForm.FormPageNow == 6){
							apdat_.frmGame_.DrawString(g, GameForm.BosyuName[p], 32, 106 + 16 * i);
							apdat_.frmGame_.DrawString(g, YEN("万", (long)GameForm.BosyuHiyou[p]), 208, 106 + 16 * i, 1);
						}else if(GameForm.FormPageNow == 7){
							// Advertising names are fitted into a 130x14 box, and their cost is
							// offset by q.
							TextLayout.Draw(g, GameForm.SendenName[p], 32, 106 + 16 * i - 13, 130, 14, g.GetColor(), 0, 32);
							apdat_.frmGame_.DrawString(g, YEN("万", (long)GameForm.SendenHiyou[p]), 208 + q - 5, 106 + 16 * i, 1);
						}else if(GameForm.FormPageNow == 8){
							apdat_.frmGame_.DrawString(g, GameForm.CPUName[p], 32, 106 + 16 * i);
							apdat_.frmGame_.DrawString(g, YEN("万", (long)GameForm.CPUHiyou[p]), 208, 106 + 16 * i, 1);
						}else if(GameForm.FormPageNow == 9){
							apdat_.frmGame_.DrawString(g, GameForm.MediaName[p], 32, 106 + 16 * i);
							apdat_.frmGame_.DrawString(g, YEN("万", (long)GameForm.MediaHiyou[p]), 208, 106 + 16 * i, 1);
						}else if(GameForm.FormPageNow == 10){
							apdat_.frmGame_.DrawString(g, GameForm.KeitaiName[p], 32, 106 + 16 * i);
							apdat_.frmGame_.DrawString(g, YEN("万", (long)GameForm.KeitaiHiyou[p]), 208, 106 + 16 * i, 1);
						}
					}
				}
			}

			// KikakuMode selects the panel: 2 is a finished game, 5 is contract work, and values
			// below 2 are a game in progress. Any other value draws neither button pair and falls
			// to the five-parameter list below.
			if(GameForm.ModeForm == 17){
				if(GameForm.KikakuMode == 2){
					if(GameForm.KikakuSeries == -1){
						DrawWindow(g, 220, 170, 11, LT("ゲームソフトが完成"));
					}else{
						// KikakuSeries -1 marks a new title; otherwise it indexes the game whose
						// sequel this is.
						DrawWindow(g, 220, 170, 11, StringUtil.Replace(LT("<0>の続編が完成"), GameForm.GameTitle[GameForm.KikakuSeries]));
					}
				}else if(GameForm.KikakuMode == 5){
					DrawWindow(g, 220, 170, 11, LT("受注開発中"));
				}else{
					DrawWindow(g, 220, 170, 11, LT("開発中のｹﾞｰﾑ情報"));
				}
				DrawBox(g, 17, 85, 223, 195);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if(GameForm.KikakuMode == 2){
					// The same HardGraph index picks the image passed to SetImage_Hardware and the
					// one drawn, and the draw uses that image's full width and height.
					apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]], GameForm.HardGraph[GameForm.KikakuHard]);
					apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]], 26, 92, 0, 0, GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]].GetWidth(), GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]].GetHeight());
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					int u = 0;
					if(Language.Japanese()){
						// The button highlight sits at x = 60 + 72*StatusX - 8, which is 52 or 124
						// and matches the touch boxes below. In other languages the left button is
						// 6 pixels further left and 10 wider, and u = 5 moves the arrow to match.
						apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2 - 6, 197, 64, 14);
					}else{
						if(GameForm.StatusX == 0){
							u = 5;
							apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2 - 6 - 6, 197, 74, 14);
						}else{
							apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2 - 6, 197, 64, 14);
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					if(Language.Japanese()){
						apdat_.frmGame_.DrawString(g, LT("ﾀｲﾄﾙ変更"), 84, 210, -1);
						apdat_.frmGame_.DrawString(g, LT("出荷する"), 156, 210, -1);
					}else{
						TextLayout.Draw(g, LT("ﾀｲﾄﾙ変更"), 46, 197, 74, 14, g.GetColor(), 0, 34);
						TextLayout.Draw(g, LT("出荷する"), 124, 197, 64, 14, g.GetColor(), 0, 34);
					}
					// The left and right buttons have consecutive touch ids, in the same way as
					// the yes/no pair.
					surface.GameView.AddTouch(g, 3, 52, 191, 64, 26, 851968);
					surface.GameView.AddTouch(g, 3, 124, 191, 64, 26, 851969);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					TextLayout.Draw(g, GameForm.HardName[GameForm.KikakuHard] + " " + GameForm.GameTitle[GameForm.GameIndex], 20, 70, 200, 12, g.GetColor(), 0, 34);
					// The arrow x is 120 + 72*StatusX - 6 plus u, minus a 0 or 1 pixel bob every 3
					// ticks.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120 + 72 * GameForm.StatusX - 6 - GameForm.KeyAnimeT / 3 % 2 + u, 200, 66, 0, 16, 10);
				}else if(GameForm.KikakuMode < 2){
					apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]], GameForm.HardGraph[GameForm.KikakuHard]);
					apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]], 26, 92, 0, 0, GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]].GetWidth(), GameForm.imgHard[GameForm.HardGraph[GameForm.KikakuHard]].GetHeight());
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2 - 6, 197, 64, 14);
					g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
					apdat_.frmGame_.DrawString(g, LT("開発中止"), 84, 210, -1);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, LT("出荷する"), 156, 210, -1);
					surface.GameView.AddTouch(g, 3, 52, 191, 64, 26, 851968);
					surface.GameView.AddTouch(g, 3, 124, 191, 64, 26, 851969);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					if(GameForm.KikakuSeries == -1){
						apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.KikakuHard] + LT(" 新作ｹﾞｰﾑ"), 120, 82, -1);
					}else{
						apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.KikakuHard] + StringUtil.Replace(LT(" <0>の続編"), GameForm.GameTitle[GameForm.KikakuSeries]), 120, 82, -1);
					}
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 108 + 72 * GameForm.StatusX - GameForm.KeyAnimeT / 3 % 2, 200, 66, 0, 16, 10);
				}

				// Contract work shows a row only for parameters whose target ZyuchuPara is above
				// 0. y counts the rows drawn, so they pack 34 pixels apart with no gaps.
				if(GameForm.KikakuMode == 5){
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], 120, 82, -1);
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("残り納期 <0>週"), JString.ValueOf(GameForm.ZyuchuSimekiri[GameForm.KikakuZyuchu])), 120, 188, -1);

					c = 108;
					d = 100;
					int y = 0;
					for(b = 0;b < 4;b++){
						if(GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] > 0){
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c, d + 2 + 34 * y + 17, 109, 116, 11, 11);
							g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
							apdat_.frmGame_.DrawString(g, LT("残り工程"), 98, d + 2 + 34 * y + 12 - 1);
							// The current value is drawn one digit glyph at a time from the right,
							// up to four digits. The ones digit is at c-10 and each higher digit
							// is 9 pixels further left; a digit's source x is its value times 10.
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 10, d + 2 + 34 * y + 17, GameForm.KikakuPara[b] % 10 * 10, 139, 10, 11);
							if(GameForm.KikakuPara[b] >= 10){
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 10 - 9, d + 2 + 34 * y + 17, GameForm.KikakuPara[b] / 10 % 10 * 10, 139, 10, 11);
							}
							if(GameForm.KikakuPara[b] >= 100){
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 10 - 18, d + 2 + 34 * y + 17, GameForm.KikakuPara[b] / 100 % 10 * 10, 139, 10, 11);
							}
							if(GameForm.KikakuPara[b] >= 1000){
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 10 - 27, d + 2 + 34 * y + 17, GameForm.KikakuPara[b] / 1000 % 10 * 10, 139, 10, 11);
							}
							// The target is placed by its digit count so that it grows leftwards
							// from a fixed start. With c = 108 and a target of 250 (3 digits), the
							// ones digit is at 137, the tens at 128 and the hundreds at 119. At
							// most three digits are drawn.
							int digits = StringEx.Length(GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] + "");
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c + 29 - 27 + 9 * digits, d + 2 + 34 * y + 17, GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] % 10 * 10, 139, 10, 11);
							if(GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] >= 10){
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c + 29 - 27 + 9 * digits - 9, d + 2 + 34 * y + 17, GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] / 10 % 10 * 10, 139, 10, 11);
							}
							if(GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] >= 100){
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c + 29 - 27 + 9 * digits - 18, d + 2 + 34 * y + 17, GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b] / 100 % 10 * 10, 139, 10, 11);
							}
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 26, d - 3 + 34 * y, 132 + 18 * b, 111, 18, 18);
							TextLayout.Draw(g, dev_category[b], 48, d - 3 + 34 * y + 5 + 5 - 6, 45, 12, g.GetColor(), 0, 32);
							// h is the percent done, and the inner bar fills (52-2)*h/100 pixels.
							// For example, 30 of 120 gives h = 25 and 12 pixels.
							int h = GameForm.KikakuPara[b] * 100 / GameForm.ZyuchuPara[GameForm.KikakuZyuchu][b];
							int barWidth = 52;
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c + 50, d + 34 * y + 3 + 17, 134, 148, 52, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c + 50 + 1, d + 34 * y + 3 + 17, 135, 156, (barWidth - 2) * h / 100, 8);
							y++;
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, LT("受注開発は中止できません"), 120, 210, -1);
				}else{
					// The five parameters form a column. The fifth (i == 4) is drawn in red and
					// its digit glyphs come from the source row 11 pixels lower.
					c = 120;
					for(i = 0;i < 5;i++){
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c, 95 + 19 * i, 132 + 18 * i, 111, 18, 18);
						// The label font is set to size 10 and then back to the size a newly
						// created Font reports.
						Font font = new Font();
						int cm = font.GetSize();
						font.SetSize(10, true);
						g.SetFont(font);
						g.SetColor(60, 100, 200);
						TextLayout.Draw(g, LT(dev_category[i]), c + 22, 99 + 19 * i + 1, 50, 10, g.GetColor(), 0, 32);
						font.SetSize(cm, true);
						g.SetFont(font);
						int cs = 0;
						if(i == 4){
							g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
							cs = 1;
						}else{
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						}
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 24 + 108, 100 + 19 * i, GameForm.KikakuPara[i] % 10 * 10, 139 + cs * 11, 10, 11);
						if(GameForm.KikakuPara[i] >= 10){
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 24 + 108 - 9, 100 + 19 * i, GameForm.KikakuPara[i] / 10 % 10 * 10, 139 + cs * 11, 10, 11);
						}
						if(GameForm.KikakuPara[i] >= 100){
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 24 + 108 - 18, 100 + 19 * i, GameForm.KikakuPara[i] / 100 % 10 * 10, 139 + cs * 11, 10, 11);
						}
						if(GameForm.KikakuPara[i] >= 1000){
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c - 24 + 108 - 27, 100 + 19 * i, GameForm.KikakuPara[i] / 1000 % 10 * 10, 139 + cs * 11, 10, 11);
						}
						// On a finished game, any parameter flagged in NewParaBest gets a badge
						// that blinks on and off every 10 ticks.
						if(GameForm.KikakuMode == 2){
							if(GameForm.NewParaBest[i] == 1){
								if(GameForm.KeyAnimeT / 10 % 2 == 0){
									apdat_.frmGame_.DrawImage(g, GameForm.imgMain, c + 22, 99 + 19 * i, 0, 125, 49, 12);
								}
							}
						}
					}
					// Two icons and the chosen genre and content names are drawn below the
					// parameter column.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 26, 158, 70, 69, 14, 14);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 26, 174, 84, 69, 14, 14);
					g.SetColor(Graphics.GetColorOfRGB(114, 51, 15));
					TextLayout.Draw(g, GameForm.ZyanruName[GameForm.KikakuZyanru], 44, 159, 70, 12, g.GetColor(), 0, 32);
					TextLayout.Draw(g, GameForm.NaiyoName[GameForm.KikakuNaiyo], 44, 175, 70, 12, g.GetColor(), 0, 32);
				}
			}

			// Mode 18 is a four-entry menu whose top moves with MenuSubY in 25-pixel steps, with
			// StatusY as its cursor.
			if(GameForm.ModeForm == 18){
				string[] strMenu = new string[]{LT("過去製品"), LT("社員一覧"), LT("市場ﾘｻｰﾁ"), LT("受賞ﾄﾛﾌｨｰ")};
				DrawMenu(g, strMenu, 84, 25 + GameForm.MenuSubY * 25, GameForm.StatusY, 75);
			}
		}
	}
}

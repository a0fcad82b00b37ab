/*
 * Draws the form and menu layer for one frame from the static GameForm state, then hands the same
 * Graphics to _drawPopups, _drawInfoScreens, _drawOfficeScreens and _drawResultScreens in that
 * order. A PaintNow flag wraps the body, so a call that arrives while PaintNow is non-zero draws
 * nothing and only clears the flag. The side menu is drawn whenever ModeMenu is non-zero, and
 * separate blocks keyed on ModeForm (5, 6, 7, 8, 60, 9, 11 and 13) draw over it: submenus, the
 * help pages, settings, the staff list and the new-plan sheet. Each block reads cursor fields such
 * as MenuSubY, StatusY, FormX, FormY and HelpX, and registers touch regions whose codes put a
 * screen id in the high bits and a row or value in the low bits. The only game state written here
 * is the animation counters (MenuTime, EventJumpY, EventJumpPower), the PaintNow flag and the two
 * Zenkai fields recorded at the end.
 */
using bririlin.unity.util;
using bririlin.common.cfg;
using bririlin.unity.ui;
using java.lang;
using System.IO;
using System.Collections.Generic;

using bririlin.unity.surface;

namespace form
{

	public partial class SubForm : MyFormBase {

		/// <summary>
		/// Draws one frame of the form layer for the current GameForm.ModeForm, then chains to
		/// _drawPopups, _drawInfoScreens, _drawOfficeScreens and _drawResultScreens. Each mode
		/// block adds its own touch regions while drawing, so a region exists only in the frames
		/// where its block is drawn.
		/// </summary>
		public void _drawMenus(Graphics g)
		{

			JRuntime jRuntimeInstance = JRuntime.GetRuntime();
			// PaintNow works as a reentry guard. It is set to 1 before any drawing and cleared at
			// the end, so a nested call made during the chained draw methods skips the whole body
			// instead of drawing the layer twice.
			if (GameForm.PaintNow == 0)
			{
				GameForm.PaintNow = 1;
				int j2;
				string str = string.Empty;
				int originx = g.GetOriginX();
				// The clip widens by the horizontal origin on both sides so margins on wide
				// screens can be drawn. With originx = 30 the clip runs from x = -30 with width
				// 300.
				g.SetClip(-originx, 0, 240 + (originx * 2), 240);
				// The side menu draws whenever ModeMenu is non-zero, whatever ModeForm is, so the
				// ModeForm blocks below draw on top of it.
				if (GameForm.ModeMenu != 0)
				{
					// MenuTime[0] drives the menu's opening animation. It rises by one per drawn
					// frame and stops at 3, and every scaled size below is multiplied by it and
					// divided by 3. For example, the frame width is 26, then 52, then 78 px.
					GameForm.MenuTime[0]++;
					if (GameForm.MenuTime[0] > 3)
					{
						GameForm.MenuTime[0] = 3;
					}
					int menuX = 5;
					int menuY = 25;
					// On wide screens the menu shifts left into the margin. With originx = 30, menuX
					// becomes 5 - 30 + 20 = -5.
					if (originx > 20)
					{
						menuX = (menuX - originx) + 20;
					}
					// This wide touch region covering the game area is registered before the row
					// regions, with code 22.
					surface.GameView.AddTouch(g, 6, 0, -47, 240, view_.GetGameHeight() + 41, 22);
					// The value chosen here never survives, because both branches below overwrite
					// rowCount. The channel check alone decides 5 or 7 rows.
					int rowCount = cfg.MyConfig.SHARE == true ? 6 : 5;

                    // Only this channel check decides the row count: 5 rows on that channel and 7
                    // elsewhere, so the last two rows exist only off that channel.
                    if (main.SDKManager.GetInstance().IsBStationChanel())
                    {
                        rowCount = 5;
                    }
                    else
                    {
                        rowCount = 7;
                    }

					// Two nested rectangles form the frame: an outer dark one and an inner lighter
					// one inset by 1 px and 2 px shorter.
					g.SetColor(Graphics.GetColorOfRGB(72, 76, 79));
					// The frame height follows the row count, at 25 px per row plus 3 px of
					// border. For rowCount = 7 that is 178 px at full size.
					g.DrawRect(menuX, menuY, (78 * GameForm.MenuTime[0]) / 3, ((25 * rowCount + 3) * GameForm.MenuTime[0]) / 3 - 1);
					g.SetColor(Graphics.GetColorOfRGB(135, 147, 156));
					g.DrawRect(menuX + 1, menuY + 1, (76 * GameForm.MenuTime[0]) / 3, ((25 * rowCount + 3 - 2) * GameForm.MenuTime[0]) / 3 - 1);
					j2 = 0;
					// Each row gets a scaled background tile and a touch region with code 0x190000
					// | row. Tapping row 3, for example, reports 0x190003.
					for (; j2 < rowCount; j2++)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, menuX + 1, menuY + 1 + 25 * j2, (76 * GameForm.MenuTime[0]) / 3, (26 * GameForm.MenuTime[0]) / 3, 0, 10, (58 * GameForm.MenuTime[0]) / 3, (20 * GameForm.MenuTime[0]) / 3);
						surface.GameView.AddTouch(g, 8, menuX + 1, menuY + 1 + 25 * j2, (76 * GameForm.MenuTime[0]) / 3, (26 * GameForm.MenuTime[0]) / 3, 0x190000 | j2);
					}
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					// The highlight for the selected row MenuSubY is drawn at full size without
					// MenuTime scaling, so during the first two frames it is larger than the
					// shrunken frame.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, menuX + 1, menuY + 1 + 25 * GameForm.MenuSubY, 76, 26, 0, 30, 58, 20);
					j2 = 0;
					// The second pass draws each row's icon and label on top of the backgrounds
					// and highlight, so the highlight stays behind the text.
					for (; j2 < rowCount; j2++)
					{
						// Rows 5 and 6 take 16x15 icons from source x 14 * (row + 3), which is 112
						// and 126. The other rows take 14x14 icons from x 14 * row, so row 2 reads
						// from x 28.
						if (j2 == 5 || j2 == 6)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, menuX + 1 + 3 + 3, menuY + 1 + 3 + 3 + 25 * j2, 14 * (j2 + 3), 69, 16, 15);
						}
						else
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, menuX + 1 + 3 + 3, menuY + 1 + 3 + 3 + 25 * j2, 14 * j2, 69, 14, 14);
						}
                        if (j2 == 5)
                        {
                            // When MicroState is true, an extra 32x18 image is laid over row 5's
                            // icon, shifted 2 px up and left.
                            if (main.MicroDataManager.GetInstance().MicroState == true)
                            {
                                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, menuX + 1 + 3 + 3-2, menuY + 1 + 3 + 3 + 25 * j2-2, 143, 74, 32, 18);
                            }
                        }
						g.SetColor(Graphics.GetColorOfRGB(23, 40, 91));
                        // The array has exactly 7 entries, so rowCount must never exceed 7 or
                        // menuLabels[j2] throws.
                        string[] menuLabels = new string[] { "開発", "社員", "行動", "情報", "ｼｽﾃﾑ", "社群", "账号" };
						// Japanese text is drawn at a fixed baseline. Other languages go through
						// TextLayout in a 50x20 box placed 20 px higher, so the label can fit the
						// box.
						if (Language.Japanese())
						{
                            if (j2==5)
                            {
                                // In Japanese, row 5 shows a different label from the one in
                                // menuLabels.
                                apdat_.frmGame_.DrawString(g, LT(str: "撮影"), (menuX + 1) + 23 - 18 + 6 + 13 + 10, (menuY - 25) + 42 + 3 + 25 * j2);
                            }
                            else
                            {
                                apdat_.frmGame_.DrawString(g, LT(str: menuLabels[j2]), (menuX + 1) + 23-18 + 6 + 13 +10, (menuY - 25) + 42 + 3 + 25 * j2);
                            }
						}
						else
						{
							TextLayout.Draw(g, LT(menuLabels[j2]), ((menuX + 1) + 23-18 + 6 + 13 +22-25), ((menuY - 25) + 42 + 3 + 25 * j2 - 20), 50f, 20f, g.GetColor(), 0, 64 | 2);
						}
					}
					// The arrow cursor appears only in ModeForm 0. KeyAnimeT / 6 % 2 moves it 1 px
					// right and back every 6 ticks of KeyAnimeT.
					if (GameForm.ModeForm == 0)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, (menuX + 1) + 71 +GameForm.KeyAnimeT/6%2, menuY + 1 + 25 * GameForm.MenuSubY + 6, 66, 0, 16, 10);
					}
				}
				// The submenu's y follows the highlighted side-menu row at a 25 px pitch, so with
				// MenuSubY = 1 it opens at y = 50.
				if (GameForm.ModeForm == 5)
				{
					string[] staffMenu = new string[] { LT("教育する"), LT(str: "ﾚﾍﾞﾙｱｯﾌﾟ"), LT(str: "雇用する"), LT(str: "解雇する") };
					DrawMenu(g, staffMenu, 84, 25 + (GameForm.MenuSubY * 25), GameForm.StatusY, 75);
				}
				if (GameForm.ModeForm == 6)
				{
					// The system submenu sits 11 px higher than the other submenus (base 14
					// instead of 25) and passes 81 where the others pass 75 as the last argument.
					string[] systemMenu = new string[] { LT(str: "設定変更"), LT(str: "遊び方"), LT(str:"切换存档"), LT(str: "ハイスコア") };
					DrawMenu(g, systemMenu, 84, 14 + (GameForm.MenuSubY * 25), GameForm.StatusY, 81);
				}
				if (GameForm.ModeForm == 7)
				{
					// The "/29" in the title matches the 29 pages: 28 text pages in helpPages
					// (HelpX 0..27) plus the about page at HelpX 28.
					DrawWindow(g, 180, 180, 0, StringUtil.Replace(LT(str: "遊び方 <0>/29"), JString.ValueOf(GameForm.HelpX + 1)));
					DrawBox(g, 37, 55, 180 + 7 + 16, 180 + 7 + 15);
					// The left and right page arrows move outward by 0 to 2 px with (KeyAnimeT /
					// 2) % 3. Their wide margins make the tap area much larger than the 4x8 arrow.
					surface.GameView.AddTouch(g, 23, 40 - (GameForm.KeyAnimeT / 2) % 3, 35, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
					surface.GameView.AddTouch(g, 1, 196 + (GameForm.KeyAnimeT / 2) % 3, 35, 4, 8, 0x12, new TouchOption().Margin(35, 35, 30, 30));
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));
					int i3 = 0;
					// HelpX == 28 is the about page and is not in helpPages. Indexing helpPages
					// with 28 would throw.
					if (GameForm.HelpX == 28)
					{
						// The bouncing icon advances only on even loopCounter_ values. Starting at
						// Y 0 with power -24, Y goes -24, -44, -60, -72, -80, -84, -84, -80 and so
						// on until it reaches 0 again, where it resets. Because it is drawn at Y /
						// 10, the peak raises the icon by 8 px.
						if ((loopCounter_ % 2) == 0)
						{
							GameForm.EventJumpY += GameForm.EventJumpPower;
							GameForm.EventJumpPower += 4;
							if (GameForm.EventJumpY >= 0)
							{
								GameForm.EventJumpPower = -24;
								GameForm.EventJumpY = 0;
							}
						}
						// The about page draws a title, a row of five figures with an animated
						// pose from (KeyAnimeT / 3) % 2, the bouncing icon, the game title and a
						// credit line.
						apdat_.frmGame_.DrawString(g, LT(str: "このゲームについて"), 0x78, 0x4f, -1);
						apdat_.frmGame_.DrawHuman(g, 60, 110, 0x29, 4, 4 + (GameForm.KeyAnimeT / 3) % 2);
						apdat_.frmGame_.DrawHuman(g, 80, 106, 0x21, 0x18, 4 + (GameForm.KeyAnimeT / 3) % 2);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 90 + (GameForm.EventJumpY / 10), 0x84, 0x6f, 0x12, 0x12);
						apdat_.frmGame_.DrawHuman(g, 0x6f, 106, 0x20, 20, 4 + (GameForm.KeyAnimeT / 3) % 2);
						apdat_.frmGame_.DrawHuman(g, 142, 106, 40, 0x17, 8 + (GameForm.KeyAnimeT / 3) % 2);
						apdat_.frmGame_.DrawHuman(g, 0xa2, 110, 10, 15, 8 + (GameForm.KeyAnimeT / 3) % 2);
						string gameTitle = LT(str: "ゲーム発展国++");
						// Config.TRIAL_VERSION appends a second localized word to the title,
						// separated by a space.
						if (Config.TRIAL_VERSION)
						{
							gameTitle = gameTitle + " " + LT(str: "Lite");
						}
						apdat_.frmGame_.DrawString(g, gameTitle, 0x78, 0xa9, -1);
						apdat_.frmGame_.DrawString(g, LT(str: "(C)カイロソフト"), 0x78, 0xbb, -1);
					}
					else
					{
						// Each of the 28 pages (HelpX 0 to 27) has exactly 7 lines in the second
						// dimension, which matches the i4 loop from 0 to 6. Page 15 pads its last
						// two lines with empty strings so the grid stays rectangular.
						string[,] helpPages = new string[,]
						{
							{ "　このゲームはゲーム会社", "経営シミュレーションゲー", "ムです。", "　ミリオンヒットするゲー", "ムを開発して日本ゲーム大", "賞グランプリを狙っていき", "ましょう。" },
							{ "▼ゲームの流れ", "　まず社員を増やします。", "　ゲームを開発すれば売上", "が出ますが、最初は受注開", "発でお金を貯めながら、", "社員教育をして会社に力を", "つけるのも良いでしょう。" },
							{ "▼研究データ", "　画面左上のフロッピーの", "数字は研究データです。", "　ゲームの開発やバグつぶ", "しで蓄積され、社員のレベ", "ルアップやテクノロジーに", "使えます。" },
							{ "▼受注開発", "　用意された仕事をこなし", "て報酬と研究データが得ら", "れます。", "　大きな売上には結びつき", "づらいですが、元手をかけ", "ずに売上を得られます。" },
							{ "▼ゲームの開発 1", "　まずはジャンルと内容を", "決定します。この組み合わ", "せはゲームの売れ行きに大", "きく影響します。", "　ﾊｰﾄﾞによっては ﾗｲｾﾝｽが", "必要なこともあります。" },
							{ "▼ゲームの開発 2", "　開発のｽﾀｰﾄ時に企画を考", "えます。ｼﾅﾘｵﾗｲﾀｰの経験者", "か外部に頼めます。", "　頼む人の能力やｹﾞｰﾑの内", "容によって数値が伸びるこ", "とがあります。" },
							{ "▼ゲームの開発 3", "　開発の途中に原画と音楽", "を入れる場面があり、ﾃﾞｻﾞ", "ｲﾅｰとｻｳﾝﾄﾞｸﾘｴｲﾀｰ経験者か", "外部に頼めます。同じ人に", "頼み続けると力を発揮でき", "ないことがあります。" },
							{ "▼ジャンルの増え方", "　職業のレベルによって新", "しく作れるゲームのジャン", "ルが増えます。", "　開発時に割り振る方向性 ", "によってｼﾞｬﾝﾙも ﾚﾍﾞﾙｱｯﾌﾟ", "することがあります。" },
							{ "▼内容の増え方", "　教育時に現在の職業によ", "って作れるｹﾞｰﾑの内容が増", "える場合があります。", "　開発時に割り振る方向性", "によって内容はﾚﾍﾞﾙｱｯﾌﾟす", "ることがあります。" },
							{ "▼ゲームの方向性 1", "　開発するｹﾞｰﾑには方向性", "をつけられます。同じｼﾞｬﾝ", "ﾙ や内容でも売れ行きが変", "動することもあります。", "　この数値は会社に対する", "ｲﾒｰｼﾞとして蓄積され、" },
							{ "▼ゲームの方向性 2", "　ファン層の拡大にも影響", "します。割り振る方向性と", "ジャンルや内容がマッチし", "ているとジャンルや内容が", "レベルアップすることがあ", "ります。" },
							{ "▼ゲームのﾊﾟﾗﾒｰﾀ 1", "　開発するｹﾞｰﾑには各種ﾊﾟ", "ﾗﾒｰﾀがあります。おもしろ", "さが高いと売れやすく独創", "性は ﾋｯﾄの秘訣でもありま", "す。ｸﾞﾗﾌｨｯｸ､ｻｳﾝﾄﾞも 重要", "な要素です。" },
							{ "▼ゲームのﾊﾟﾗﾒｰﾀ 2", "　バグはゲーム開発の大き", "な敵です。残したまま出荷", "すると大きな損害を出して", "しまうかもしれません。バ", "グはつぶすたびに研究デー", "タが手に入ります。" },
							{ "▼社員 レベルアップ", "　研究データを使うと社員", "がレベルアップします。", "　能力が全体的に向上して", "新しいジャンルを発見する", "こともありますが年俸も上", "がってしまいます。" },
							{ "▼社員 パラメータ 1", "■ﾌﾟﾛｸﾞﾗﾑ", "全てに関わる重要なﾊﾟﾗﾒｰﾀ", "です。 開発中のﾎﾟｲﾝﾄや企", "画、原画を描くときも、こ", "の数値が高いほど能力が発", "揮されやすくなります。" },
							{ "▼社員 パラメータ 2", "■ｼﾅﾘｵ", "高いほど研究データを多く", "発見したり、独創的なゲー", "ムを作りやすくなります。", string.Empty, string.Empty },
							{ "▼社員 パラメータ 3", "■ｸﾞﾗﾌｨｯｸ､ｻｳﾝﾄﾞ", "高いほど開発中のｹﾞｰﾑのﾎﾟ", "ｲﾝﾄにも反映されます。", "■体力(POWER)", "開発や教育で減少し、無く", "なると一時帰宅します。" },
							{ "▼社員 職業", "　ﾌﾟﾛｸﾞﾗﾏやﾃﾞｨﾚｸﾀｰなどの", "職業についてます。", "　職種によって社員のパラ", "メータの傾向が変わったり", "教育の時に新しいゲームの", "内容を発見します。" },
							{ "▼社員 転職", "　アイテムで転職の教科書", "を使うと違う職業に転職で", "きます。", "　いくつかの職業をLv.5ま", "でマスターすると就ける上", "級の職業もあります。" },
							{ "▼社員 年俸", "　雇う時には契約金が必要", "になります。その後は毎年", " 3月末に年俸が引かれます", "。社員がレベルアップする", "と年俸が上がるので資金難", "には要注意です。" },
							{ "▼自社のファン", "　年齢別にファンが存在し", "ていて、ゲームの売上にも", "影響します。時間がたつと", "ファンも世代交代するので", "低年齢層から育てる戦略も", "良いと思います。" },
							{ "▼宣伝広告", "　お金をかけてファン層を", "拡大できます。宣伝によっ", "ては途中で効果がなくなる", "こともあります。良いゲー", "ムを出すことが一番のファ", "ン拡大でもあります。" },
							{ "▼アイテムについて", "　たまにアイテム屋さんが", "訪問すると購入できます。", "　各種 ﾃｸﾉﾛｼﾞｰは開発中の", "ｹﾞｰﾑに効果を発揮します。", "ｱｲﾃﾑによっては使うとなく", "なるものもあります。" },
							{ "▼自社ハードの開発", "　会社の規模も大きくなり", "ﾊｰﾄﾞｴﾝｼﾞﾆｱがいれば自社で", "ハードを発売できます。", "　今まで開拓したファンも", "活用してゲーム業界の覇者", "をめざしましょう。" },
							{ "▼ﾋｯﾄｹﾞｰﾑを出すには", " ｼﾞｬﾝﾙと内容の組合わせが", "とても大切です。夏休みや", "冬休みの時期は販売数があ", "がりやすいので、発売のﾀｲ", "ﾐﾝｸﾞを狙うのもいいかもし", "れません。" },
							{ "▼日本ゲーム発展大賞", "　毎年開催され、いくつか", "の賞が設定されています。", "　グランプリを受賞すれば", "あなたの会社も立派に大手", "の仲間入りを果たしたとい", "えるでしょう。" },
							{ "▼エンディング", "　ゲームが20年経過すると", "ｴﾝﾃﾞｨﾝｸﾞを迎えます。ここ", "までの総資産は ハイスコア", "に登録できます。", "　その後もずっとｹﾞｰﾑは続", "けることができます。" },
							{ "▼その他", "　エンディング時のジャン", "ルと内容のレベルは次回プ", "レイにも引継がれます。", "　またｹﾞｰﾑを進めると秘密", "の特別ｷｬﾗｸﾀｰが雇えように", "なるかもしれません。" }
						};
						// When Jp() is false, the help text is drawn at size 11, and the saved
						// size is put back after the loop so later drawing in this frame is
						// unaffected.
						Font helpFont = new Font();
						int savedFontSize = 0;
						if (!Jp())
						{
							savedFontSize = helpFont.GetSize();
							helpFont.SetSize(11, true);
							g.SetFont(helpFont);
						}
						for (int i4 = 0; i4 <= 6; i4++)
						{
							TextLayout.Draw(g, LT(helpPages[GameForm.HelpX, i4]), (float)4f + 44f, (float)(79f + (18f * i4)) + ((float)(-14f)), 150f, 14f, g.GetColor(), 0, 32);
						}
						if (!Jp())
						{
							helpFont.SetSize(savedFontSize, true);
							g.SetFont(helpFont);
						}
					}
					// This touch region with code 4 covers the help body below the title, from y
					// 55 across the full 240 px width.
					surface.GameView.AddTouch(g, 4, 0, 55, 240, 0x93);
				}
				if (GameForm.ModeForm == 8)
				{
					// The development menu builds between 2 and 4 entries in a buffer of 6. The
					// sequel entry appears when KaishaDendou > 0 or KaishaOffice >= 2.
					int itemCount = 0;
					string[] itemBuffer = new string[6];
					itemBuffer[itemCount++] = LT(str: "新規企画");
					itemBuffer[itemCount++] = LT(str: "受注開発");
					if ((GameForm.KaishaDendou > 0) || (GameForm.KaishaOffice >= 2))
					{
						itemBuffer[itemCount++] = LT(str: "続編開発");
					}
					// KaishaOffice >= 2 also satisfies the sequel condition above, so whenever the
					// hardware entry appears it is at index 3, after the sequel entry.
					if (GameForm.KaishaOffice >= 2)
					{
						itemBuffer[itemCount++] = LT(str: "ﾊｰﾄﾞ開発");
					}
					// The filled entries are copied into an array of exactly itemCount, so
					// DrawMenu gets no null slots from the buffer.
					string[] items = new string[itemCount];
					for (j2 = 0; j2 < itemCount; j2++)
					{
						items[j2] = itemBuffer[j2];
					}
					DrawMenu(g, items, 84, 25 + (GameForm.MenuSubY * 25), GameForm.StatusY, 75);
				}

                if (GameForm.ModeForm == 60)
                {
                    // This menu has 1 or 2 entries. On the channel that IsBStationChanel reports,
                    // only the second label exists and it moves to index 0, so MenuSubY indexes
                    // differ between channels.
                    int itemCount = 0;
                    string[] itemBuffer = new string[2];
                    if (main.SDKManager.GetInstance().IsBStationChanel() == false)
                    {
                        itemBuffer[itemCount++] = LT("官方Q群");
                    }
                    itemBuffer[itemCount++] = LT("游戏社区");
                    
                    string[] items = new string[itemCount];
                    for (j2 = 0; j2 < itemCount; j2++)
                    {
                        items[j2] = itemBuffer[j2];
                    }
                    DrawMenu(g, items, 84, 25 + (GameForm.MenuSubY * 25), GameForm.StatusY, 75);
                }



				// The settings window has rows at rowY = 75 and a 24 px pitch: speed 75, BGM 99,
				// sound effects 123, draw priority 147, rotation 171. StatusY selects which row is
				// highlighted and which hint text appears below.
				if (GameForm.ModeForm == 9)
				{
					// showRotation is always true here, so the screen-rotation row is always drawn.
					bool showRotation = true;
					DrawWindow(g, 200, 0xc2, 2, LT(str: "設定変更"));
					DrawBox(g, 0x1c, 0x33, 0xd4, 0xb5);
					g.SetColor(Graphics.GetColorOfRGB(0x9f, 0xbd, 0xff));
					int x = 0x24;
					int rowY = 0x4b;
					// The highlight row is derived from StatusY at a 24 px pitch. Its top for
					// StatusY 0 is 90 - 28 = 62, which matches rowY - 13.
					apdat_.frmGame_.FillRect(g, x, (90 + (0x18 * GameForm.StatusY)) - 13 - 15, 50, 14);
					int color = Graphics.GetColorOfRGB(30, 30, 30);
					g.SetColor(color);
					TextLayout.Draw(g, LT(str: "ｹﾞｰﾑｽﾋﾟｰﾄﾞ"), (float)x, (float)(rowY - 13f), 50f, 14f, color, 0, 32);
					TextLayout.Draw(g, LT(str: "BGM"), (float)x, (float)((rowY + 0x18) - 13), 40f, 14f, color, 0, 32);
					TextLayout.Draw(g, LT(str: "効果音"), (float)x, (float)((rowY + 0x30) - 13), 40f, 14f, color, 0, 32);
					TextLayout.Draw(g, LT(str: "画面"), (float)x, (float)((rowY + 0x48) - 13), 50f, 14f, color, 0, 32);
					if (showRotation)
					{
						TextLayout.Draw(g, LT(str: "画面回転"), (float)x, (float)((rowY + 0x60) - 13), 50f, 14f, color, 0, 32);
					}
					// Each option row has two 54 px cells. The first starts at x 94 and the second
					// at 94 + 60 = 154, and the cell of the current setting is filled before its
					// text is drawn.
					int cellW = 0x36;
					int cellX = 0x94 - cellW;
					int arrowBob = (GameForm.KeyAnimeT / 2) % 3;
					// GameSpeed 0 highlights the first cell, and any other value highlights the
					// second.
					int i = GameForm.GameSpeed == 0 ? 0 : 1;
					g.SetColor(Graphics.GetColorOfRGB(0x9f, 0xbd, 0xff));
					apdat_.frmGame_.FillRect(g, cellX + ((cellW + 6) * i), rowY - 13, cellW, 14);
					TextLayout.Draw(g, LT(str: "普通"), (float)(cellX + ((cellW + 6) * 0)), (float)(rowY - 13f), (float)cellW, 14f, color, 0, 2 | 32);
					TextLayout.Draw(g, LT(str: "高速"), (float)(cellX + (cellW + 6)), (float)(rowY - 13f), (float)cellW, 14f, color, 0, 2 | 32);
					// The two arrows beside each option row move outward with arrowBob (0 to 2
					// px), the same pattern as the help page arrows.
					g.DrawImage(GameForm.imgMain, (float)((cellX - arrowBob) - 5), (float)(rowY - 10f), 20, 0, 4, 8);
					g.DrawImage(GameForm.imgMain, (float)((cellX + arrowBob) + 1 + (cellW + 6) + cellW), (float)(rowY - 11f), 0x10, 0, 4, 8);
					// Tapping the speed row's halves sends 0x70000 or 0x70001, which carry the
					// cell index in the low bits.
					surface.GameView.AddTouch(g, 3, 0x47, (rowY - 12) - 5, 80, 0x16, 0x70000, new TouchOption().Margin(0, 0, 10, 0));
					surface.GameView.AddTouch(g, 3, 0x97, (rowY - 12) - 5, 80, 0x16, 0x70001, new TouchOption().Margin(0, 0, 10, 0));
					int j;
					// sysSave_.ints[14] == 0 highlights the second cell (cell 1), and any other
					// value highlights the first.
					if (apdat_.sysSave_.ints[14] == 0){
						j = 1;
					}
					else{
						j = 0;
					}
					
					int priorityCell = j;
					g.SetColor(Graphics.GetColorOfRGB(0x9f, 0xbd, 0xff));
					apdat_.frmGame_.FillRect(g, cellX + ((cellW + 6) * priorityCell), ((rowY - 13) + 0x48), cellW, 14);
						
					TextLayout.Draw(g, LT(str: "描画優先"), (float)(cellX + ((cellW + 6) * 0)), (float)((rowY - 13f) + 0x48), (float)cellW, 14f, color, 0, 2 | 32);
					TextLayout.Draw(g, LT(str: "速度優先"), (float)(cellX + (cellW + 6)), (float)((rowY - 13f) + 0x48), (float)cellW, 14f, color, 0, 2 | 32);
					g.DrawImage(GameForm.imgMain, (float)((cellX - arrowBob) - 5), (float)((rowY + 0x48) - 10), 20, 0, 4, 8);
					g.DrawImage(GameForm.imgMain, (float)((cellX + arrowBob) + 1 + (cellW + 6) + cellW), (float)((rowY + 0x48) - 0xb), 0x10, 0, 4, 8);
					// These codes are crossed relative to the cells. The left cell sends 0x170001
					// and the right sends 0x170000, which matches the inverted highlight where
					// ints[14] == 0 selects the right cell.
					surface.GameView.AddTouch(g, 3, 0x47, ((rowY - 12) + 0x48) - 5, 80, 0x16, 0x170001, new TouchOption().Margin(0, 0, 0, 0));
					surface.GameView.AddTouch(g, 3, 0x97, ((rowY - 12) + 0x48) - 5, 80, 0x16, 0x170000, new TouchOption().Margin(0, 0, 0, 0));
					if (showRotation)
					{
						// sysSave_.ints[11] == -1 highlights the first rotation cell, and any
						// other value highlights the second.
						int rotationCell = (apdat_.sysSave_.ints[11] == -1) ? 0 : 1;
						g.SetColor(Graphics.GetColorOfRGB(0x9f, 0xbd, 0xff));
						apdat_.frmGame_.FillRect(g, cellX + ((cellW + 6) * rotationCell), ((rowY - 13) + 0x60), cellW, 14);
						TextLayout.Draw(g, LT(str: "自動"), (float)(cellX + ((cellW + 6) * 0)), (float)((rowY - 13f) + 0x60), (float)cellW, 14f, color, 0, 2 | 32);
						TextLayout.Draw(g, LT(str: "固定"), (float)(cellX + (cellW + 6)), (float)((rowY - 13f) + 0x60), (float)cellW, 14f, color, 0, 2 | 32);
						g.DrawImage(GameForm.imgMain, (float)((cellX - arrowBob) - 5), (float)((rowY + 0x60) - 10), 20, 0, 4, 8);
						g.DrawImage(GameForm.imgMain, (float)((cellX + arrowBob) + 1 + (cellW + 6) + cellW), (float)((rowY + 0x60) - 0xb), 0x10, 0, 4, 8);
						surface.GameView.AddTouch(g, 3, 0x47, ((rowY - 12) + 0x60) - 5, 80, 0x16, 0xb0000, new TouchOption().Margin(0, 0, 0, 10));
						surface.GameView.AddTouch(g, 3, 0x97, ((rowY - 12) + 0x60) - 5, 80, 0x16, 0xb0001, new TouchOption().Margin(0, 0, 0, 10));
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 0x1e));
					// Each volume row shows its number at x 82 and gets a 60 px drag region at x
					// 120, coded 0x150000 for BGM (index 0) and 0x160000 for sound effects (index
					// 1).
					for (int i2 = 0; i2 < 2; i2++)
					{
						apdat_.frmGame_.DrawString(g, JString.ValueOf(GameForm.SoundVolume[i2]), 0x52, ((90 + (0x18 * (i2 + 1))) - 13) - 0x2, -1);
						// knobOffset is computed but never read.
						int knobOffset = GameForm.SoundVolume[i2] * 11;
						surface.GameView.AddTouch(g, 0x13, 120, (rowY + (0x18 * (i2 + 1))) - 13, 60, 0x11, (i2 == 0) ? 0x150000 : 0x160000, TouchOption.Drag(g.GetOriginX() + 120, g.GetOriginY(), 60, 0, 6, 0).Flag(4));
					}
					// The minus and plus taps send the neighbouring volume with wraparound over 0
					// to 5. Six is added before % 6 because C# % keeps the sign of the left
					// operand: volume 0 minus gives (0 - 1 + 6) % 6 = 5, and volume 5 plus gives
					// 0.
					surface.GameView.AddTouch(g, 0x15, 0x68, rowY + 0x18 - 13, 0x10, 0x10, 0x150000 | ((((GameForm.SoundVolume[0] - 1) + 6) % 6)), new TouchOption().Margin(40, 6, 4, 2));
					surface.GameView.AddTouch(g, 20, 180, rowY + 0x18 - 13, 0x10, 0x10, 0x150000 | (((GameForm.SoundVolume[0] + 1) + 6) % 6), new TouchOption().Margin(6, 40, 4, 2));
					surface.GameView.AddTouch(g, 0x15, 0x68, rowY + 0x30 - 13, 0x10, 0x10, 0x160000 | ((((GameForm.SoundVolume[1] - 1) + 6) % 6)), new TouchOption().Margin(40, 6, 4, 2));
					surface.GameView.AddTouch(g, 20, 180, rowY + 0x30 - 13, 0x10, 0x10, 0x160000 | (((GameForm.SoundVolume[1] + 1) + 6) % 6), new TouchOption().Margin(6, 40, 4, 2));
					// Full-width row taps use 0xe0000 | row to move StatusY. The rotation row
					// exists only with showRotation.
					surface.GameView.AddTouch(g, 5, 0, (rowY - 12) - 20, 240, 0x2a, 0xe0000, TouchOption.Create(5));
					surface.GameView.AddTouch(g, 5, 0, ((rowY - 12) + 0x18) - 10, 240, 0x20, 0xe0001, TouchOption.Create(5));
					surface.GameView.AddTouch(g, 5, 0, ((rowY - 12) + 0x30) - 10, 240, 0x20, 0xe0002, TouchOption.Create(5));
					surface.GameView.AddTouch(g, 5, 0, ((rowY - 12) + 0x48) - 10, 240, 0x20, 0xe0003, TouchOption.Create(5));
					if (showRotation)
					{
						surface.GameView.AddTouch(g, 5, 0, ((rowY - 12) + 0x60) - 10, 240, 0x2a, 0xe0004, TouchOption.Create(5));
					}
					int tx = 0x27;
					int ty = 0xc6;
					g.SetColor(Graphics.GetColorOfRGB(0x19, 0x19, 120));
					// The hint text follows StatusY. The final else covers StatusY 4, the rotation
					// row, and any other value.
					if (GameForm.StatusY == 0)
					{
						apdat_.frmGame_.DrawString(g, LT(str: "ゲームの動作速度を変更"), tx, ty);
						apdat_.frmGame_.DrawString(g, LT(str: "します"), tx, ty + 15);
					}
					else if ((GameForm.StatusY == 1) || (GameForm.StatusY == 2))
					{
						apdat_.frmGame_.DrawString(g, LT(str: "ゲーム中のボリュームを"), tx, ty);
						apdat_.frmGame_.DrawString(g, LT(str: "設定します"), tx, ty + 15);
					}
					else if (GameForm.StatusY == 3)
					{
						apdat_.frmGame_.DrawStringS(g, LT(str: "速度優先にすると一部の演出や"), tx, ty);
						apdat_.frmGame_.DrawStringS(g, LT(str: "表示が削除されます"), tx, ty + 15);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, LT(str: "本体の向きに合わせて"), tx, ty);
						apdat_.frmGame_.DrawString(g, LT(str: "画面を回転するか設定します"), tx, ty + 15);
					}
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0xb6, 0xbf, 0xbd, 0, 0x1b, 0x15);
				}

                if (GameForm.ModeForm == 11)
                {
                    // The staff list has two pages chosen by FormX: page 0 shows job, level and
                    // salary, and page 1 shows four stats and stamina. The title shows FormX + 1
                    // of 2.
                    DrawWindow(g, 220, 170, 11, StringUtil.Replace(LT(str: "社員一覧 <0>/2"), JString.ValueOf(GameForm.FormX + 1)));
	                surface.GameView.AddTouch(g, 23, 30 - ((GameForm.KeyAnimeT / 2) % 3), 49, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
	                surface.GameView.AddTouch(g, 1, 210 + ((GameForm.KeyAnimeT / 2) % 3), 49, 4, 8, 0x12, new TouchOption().Margin(35, 35, 30, 30));
                    DrawBox(g, 17, 85, 219, 195);
                    // This scrollbar region is built from the list length ListMax and a visible
                    // count of 6, which matches the six rows drawn below.
                    surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, ((1 << 20)), TouchOption.Create(new int[] { GameForm.ListMax, 6 }));
                    g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
                    if (Language.Japanese())
                    {
                        // The row highlight uses a 16 px pitch from y = 93 (0x6a - 13), and its
                        // left edge and width change with Language.Japanese().
                        apdat_.frmGame_.FillRect(g, 0x1b, (0x6a + (0x10 * GameForm.StatusY)) - 13, 0xba, 14);
                    }
                    else
                    {
                        apdat_.frmGame_.FillRect(g, 0x16, (0x6a + (0x10 * GameForm.StatusY)) - 13, 0xbf, 14);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, LT(str: "名前"), 0x2f, 0x52);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, LT(str: "名前"), 0x25, 0x52);
                    }
                    // The totals cover every listed employee, not just the six visible rows. Each
                    // List entry goes through ZisyaSyain to a staff id that indexes the Syain
                    // arrays and ParaData.
                    int[] totals = new int[5];
					for (int i = 0; i < GameForm.ListMax; i++)
					{
					    totals[0] += apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[i]], 0);
						totals[1] += apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[i]], 1);
						totals[2] += apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[i]], 2);
						totals[3] += apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[i]], 3);
						totals[4] += GameForm.SyainKyuryo[GameForm.ZisyaSyain[GameForm.List[i]]];
					}

					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    if (Language.Japanese())
                    {
                        apdat_.frmGame_.DrawString(g, LT(str: "合計"), 0x1b, 210);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, LT(str: "合計"), 21, 210);
                    }
                    // Page 0's footer shows the headcount ListMax and the summed salary totals[4].
                    if (GameForm.FormX == 0)
                    {
                        apdat_.frmGame_.DrawString(g, LT(str: "職業"), 0x53, 0x52);
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0x97, 0x48, 0x49, 0x54, 13, 10);
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, LT(str: "年俸"), 189, 82);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, LT(str: "年俸"), 176, 82);
                        }
                        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT(str: "<0>人"), JString.ValueOf(GameForm.ListMax)), 0x4b, 210, 1);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT(str: "<0>人"), JString.ValueOf(GameForm.ListMax)), 0x67, 210, 1);
                        }
                        apdat_.frmGame_.DrawString(g, YEN("万", totals[4]), 0xd5, 210, 1);
                    }
                    else
                    {
                        if (Language.Japanese())
                        {
                            apdat_.frmGame_.DrawString(g, LT(str: "体力"), 189, 82);
                        }
                        else
                        {
                            apdat_.frmGame_.DrawString(g, LT(str: "体力"), 184, 82);
                        }
                        // Page 1 draws four stat icons at a 28 px pitch from x 81 and puts each
                        // column total under them in the footer.
                        for (int j = 0; j < 4; j++)
                        {
                            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, (0x53 + (0x1c * j)) - 2, 70, 0x36 + (0xf * j), 0x5f, 14, 14);
                            g.SetColor(Graphics.GetColorOfRGB(70, 0x32, 90));
                            apdat_.frmGame_.DrawString(g, totals[j] + string.Empty, 0x5f + (0x1c * j), 210, 1);
                        }
                    }
                    // faceShiftX and nameShiftX pull the face and name columns left for non-Japanese text.
                    int faceShiftX;
                    int nameShiftX;
                    if (Language.Japanese())
                    {
                        faceShiftX = 0;
                        nameShiftX = 0;
                    }
                    else
                    {
                        faceShiftX = -6;
                        nameShiftX = -8;
                    }
                    // The list always has six slots starting at scroll position FormY. A slot is
                    // drawn only when FormY + k < ListMax, so a short list leaves blank rows.
                    for (int k = 0; k < 6; k++)
                    {
                        if ((GameForm.FormY + k) < GameForm.ListMax)
                        {
                            // The clip limits the figure to a 15x16 face crop and is reset right
                            // after, so the name and columns draw unclipped.
                            g.SetClip((float)(0x1b + faceShiftX), (float)((0x5e + (0x10 * k)) - 13 + 12 - 2), 15f, 16f);
                            apdat_.frmGame_.DrawHuman(g, 0x1b + faceShiftX, ((0x5e + (0x10 * k)) - 13) + 12 - 2, (int)GameForm.SyainFaceG[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]]], (int)GameForm.SyainBodyG[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]]], 8);
                            g.SetClip(0, 0, 240, 240);
                            g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                            apdat_.frmGame_.DrawString(g, GameForm.SyainMiniName[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]]], 0x2f + nameShiftX, 0x6a + (0x10 * k));
                            if (GameForm.FormX == 0)
                            {
                                TextLayout.Draw(g, GameForm.JobTypeName[GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]]]], (float)83f, (float)((0x6a + (0x10 * k)) - 12), 65f, 12f, g.GetColor(), 0, 0x20);
                                // The level badge reads from source x 10 * level and y 139 -
                                // (level / 5) * 11. Level 3 reads (30, 139), and level 7 reads
                                // (70, 128) from the row above.
                                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0x98, ((0x6a + (0x10 * k)) - 12) + 1, 10 * GameForm.SyainJobLevel[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]]][GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]]]], 0x8b - (((GameForm.SyainJobLevel[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]]][GameForm.SyainJobType[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]]]] / 5) * 11)), 10, 11);
                                g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                                if (Jp())
                                {
                                    apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKyuryo[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]]]), 0xd5, 0x6a + (0x10 * k), 1);
                                }
                                else
                                {
                                    apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKyuryo[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]]], false), 0xd5, 0x6a + (0x10 * k), 1);
                                }
                            }
                            else
                            {
                                // Stamina is shown as a whole-number percentage of HumanTairyoku
                                // over SyainTaikyu. At 20% or less it turns red, so 30 of 150
                                // shows "20%" in red.
                                int staminaPct = (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]]]] * 100) / GameForm.SyainTaikyu[GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]]];
                                if (staminaPct <= 20)
                                {
                                    g.SetColor(Graphics.GetColorOfRGB(0xff, 30, 30));
                                }
                                else
                                {
                                    g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                                }
                                apdat_.frmGame_.DrawString(g, staminaPct + "%", 0xd5, 0x6a + (0x10 * k), 1);
                                g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
                                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]], 0) + string.Empty, 0x5f, 0x6a + (0x10 * k), 1);
                                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]], 1) + string.Empty, 0x7b, 0x6a + (0x10 * k), 1);
                                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]], 2) + string.Empty, 0x97, 0x6a + (0x10 * k), 1);
                                apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.ZisyaSyain[GameForm.List[GameForm.FormY + k]], 3) + string.Empty, 0xb3, 0x6a + (0x10 * k), 1);
                            }
                        }
                        // Every slot gets a touch region coded 0xe0000 | k. For empty slots the
                        // option argument is null, while filled slots pass an option built from
                        // 0x10 with margins.
                        surface.GameView.AddTouch(g, 11, 0x1b, (0x6a + (0x10 * k)) - 13, 0xba, 14, 0xe0000 | k, ((GameForm.FormY + k) < GameForm.ListMax) ? TouchOption.Create(0x10).Margin(0x1b, 0, 3, 2) : null);
                    }
                }

                if (GameForm.ModeForm == 13)
                {
                    // The new-plan sheet shows the development cost, four fields (hardware, genre,
                    // content, direction) picked by StatusY 0 to 3, and a confirm button at
                    // StatusY 4.
                    DrawWindow(g, 0xda, 170, 11, LT(str: "新規企画書"));
                    // The cost adds the hardware's base cost to the genre and content costs scaled
                    // by the hardware coefficient, then applies the direction's percentage
                    // surcharge.
                    int aKaihatuHi = 0;
                    aKaihatuHi += GameForm.HardKaihatuhi[GameForm.KikakuHard];
                    aKaihatuHi += GameForm.ZyanruHiyou[GameForm.KikakuZyanru] * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100);
                    aKaihatuHi += ((GameForm.NaiyoHiyou[GameForm.KikakuNaiyo] + (GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo] * 5)) * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100));
                    // HousinHiyou is a percentage on top of the subtotal: a subtotal of 1000 with
                    // HousinHiyou 20 gives 1000 * 120 / 100 = 1200.
                    aKaihatuHi = (aKaihatuHi * (100 + GameForm.HousinHiyou[GameForm.KikakuHousin])) / 100;
                    g.SetColor(Graphics.GetColorOfRGB(0xff, 0xf8, 0xf8));
                    apdat_.frmGame_.FillRect(g, 20, 0x56, 200, 50);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 0x13, 0x56, 0, 0, 0xc9, 0x6d);
                    // The clip holds the figures inside the scene image area while they are drawn.
                    g.SetClip(20, 0x57, 0xc7, 0x6b);
                    // Two figures are drawn at fixed spots on the left, and the second uses staff
                    // slot 0's face and body.
                    apdat_.frmGame_.DrawHuman(g, 0x22, 0xac, 10, 15, 4);
                    apdat_.frmGame_.DrawHuman(g, 0x34, 0xac, (int)GameForm.SyainFaceG[0], (int)GameForm.SyainBodyG[0], 4);
                    int staffDrawn = 0;
                    // The other staff slots from index 1 on are drawn right to left at a 16 px
                    // step from x 191. Slots with a negative ZisyaSyain entry are skipped without
                    // leaving a gap.
                    for (int j = 1; j < GameForm.KaishaZisyaMax; j++)
                    {
                        if (GameForm.ZisyaSyain[j] >= 0)
                        {
                            apdat_.frmGame_.DrawHuman(g, 0xbf - (0x10 * staffDrawn), 0xac, (int)GameForm.SyainFaceG[GameForm.ZisyaSyain[j]], (int)GameForm.SyainBodyG[GameForm.ZisyaSyain[j]], 8);
                            staffDrawn++;
                        }
                    }
                    g.SetClip(0, 0, 240, 240);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    // The cost turns red unless Shikin is strictly greater than it, so funds
                    // exactly equal to the cost also show red.
                    if (GameForm.Shikin > aKaihatuHi)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    }
                    else
                    {
                        g.SetColor(Graphics.GetColorOfRGB(0xff, 30, 30));
                    }
                    int labelShiftX = 0;
                    if (Language.Japanese())
                    {
                        labelShiftX = 0;
                        apdat_.frmGame_.DrawString(g, YEN("万", (long)aKaihatuHi), 0xd0, 0x52, 1);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawString(g, YEN("万", (long)aKaihatuHi), 0xd6, 0x52, 1);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                    g.DrawString(LT(str: "開発費"), (float)(0x72 + labelShiftX + 35), (float)70f, 4);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 0x5b, 0, 0x6d, 0xa5, 0x12);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 110, 0, 0x6d, 0xa5, 0x12);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 0x81, 0, 0x6d, 0xa5, 0x12);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 0x94, 0, 0x6d, 165, 0x12);
                    // Each field row has a touch region coded 0xe0000 | row, for rows 0 to 3, at a
                    // 19 px pitch matching the highlight.
                    surface.GameView.AddTouch(g, 3, 30, 0x51, 0xb9, 0x26, 0xe0000);
                    surface.GameView.AddTouch(g, 3, 30, 100, 0xb9, 0x26, 0xe0000 | 1);
                    surface.GameView.AddTouch(g, 3, 30, 0x77, 0xb9, 0x26, 0xe0000 | 2);
                    surface.GameView.AddTouch(g, 3, 30, 0x8a, 0xb9, 0x26, 0xe0000 | 3);
                    g.SetColor(Graphics.GetColorOfRGB(0xe4, 0xed, 0xfc));
                    if (Language.Japanese())
                    {
                        labelShiftX = 0;
                    }
                    else
                    {
                        labelShiftX = -12;
                    }
                    apdat_.frmGame_.DrawString(g, LT(str: "ﾊｰﾄﾞ"), 0x38 + labelShiftX, 0x69);
                    apdat_.frmGame_.DrawString(g, LT(str: "ｼﾞｬﾝﾙ"), 0x38 + labelShiftX, 0x7c);
                    apdat_.frmGame_.DrawString(g, LT(str: "内容"), 0x38 + labelShiftX, 0x8f);
                    apdat_.frmGame_.DrawString(g, LT(str: "方針"), 0x38 + labelShiftX, 0xa2);
                    g.SetColor(Graphics.GetColorOfRGB(0x9f, 0xbd, 0xff));
                    // StatusY 0 to 3 highlights a field at a 19 px pitch from y 93. StatusY 4
                    // highlights the confirm button instead, and any higher value draws no
                    // highlight.
                    if (GameForm.StatusY < 4)
                    {
                        apdat_.frmGame_.FillRect(g, 0x7c, (0x69 + (0x13 * GameForm.StatusY)) - 12, 0x4c, 0xe);
                    }
                    else if (GameForm.StatusY == 4)
                    {
                        apdat_.frmGame_.FillRect(g, 0x58, 0xc5, 0x46, 0xe);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30)); 
                    // The hardware name is clipped at x 197 so a long name cannot run past the
                    // sheet, and the clip is reset before the other fields are drawn.
                    g.SetClip(0, 0, 0xc5, 240);
                    apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.KikakuHard], 0x7e, 0x69);
                    g.SetClip(0, 0, 240, 240);
                    TextLayout.Draw(g, GameForm.ZyanruName[GameForm.KikakuZyanru], (float)126f, (float)111f, (float)68f, (float)14f, g.GetColor(), 0, 0x20);
                    TextLayout.Draw(g, GameForm.NaiyoName[GameForm.KikakuNaiyo], (float)126f, (float)130f, (float)68f, (float)14f, g.GetColor(), 0, 0x20);
                    TextLayout.Draw(g, GameForm.HousinNameOLD[GameForm.KikakuHousin], (float)126f, (float)149f, (float)68f, (float)14f, g.GetColor(), 0, 0x20);
                    // The blinking pointer follows the same StatusY split, beside the selected
                    // field or beside the confirm button.
                    if (GameForm.StatusY <= 3)
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0xc0 + (GameForm.KeyAnimeT / 3) % 2, (0x69 + (0x13 * GameForm.StatusY)) - 12 + 2, 0x42, 0, 0x10, 10);
                    }
                    else
                    {
                        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0x98 + (GameForm.KeyAnimeT / 3) % 2, 200, 0x42, 0, 0x10, 10);
                    }
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0x66, 0x70, 0x46, 0x45, 14, 14);
                    apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 0x66, 0x83, 0x54, 0x45, 14, 14);
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    apdat_.frmGame_.DrawString(g, LT(str: "決定"), 0x78, 210, -1);
                    // The confirm button's region sends 0xe0004, following the 0xe0000 | row codes
                    // of the four fields.
                    surface.GameView.AddTouch(g, 2, 0x58, 0xc5, 0x40, 14, 0xe0004);
                }

                // The other screen layers are drawn after this method's blocks, so they appear on
                // top of the menus drawn here.
                _drawPopups(g);
                _drawInfoScreens(g);
                _drawOfficeScreens(g);
                _drawResultScreens(g);
                // ModeForm and MainMode are saved into their Zenkai fields only after a full draw,
                // not when the PaintNow guard skipped the body.
                GameForm.ModeFormZenkai = GameForm.ModeForm;
                GameForm.MainModeZenkai = GameForm.MainMode;
            }
			// The flag is cleared on every call, including the one that skipped drawing, so the
			// next frame draws normally.
			GameForm.PaintNow = 0;
		}
	}

}

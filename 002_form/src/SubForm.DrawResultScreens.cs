/*
 * Draws one of several modal form screens, chosen by the shared GameForm.ModeForm value: sequel
 * planning, staff training, fan reports, award history, direction points, contract delivery,
 * in-house hardware design and completion, the ending, high scores, save slot choice and a debug
 * window. The single method reads nearly all its data from static GameForm fields and writes back
 * only a few: the FormTime counters, FormUnload, KikakuHiyou and the clamped ZinkoHenka deltas.
 * Each screen is repainted from scratch on every call, and its tap regions are registered again
 * through surface.GameView.AddTouch. Timed screens advance FormTime only on frames flagged by
 * main.AppData.commonFramesUpdate_ and stage their animation by its value, setting FormUnload once
 * the sequence is over.
 */
namespace form
{
	using bririlin.unity.ui;
	using JString = java.lang.JString;
	using LanguageUtil = bririlin.unity.util.Language;
	using StringUtil = bririlin.unity.util.StringUtil;
    using TouchOption = bririlin.unity.surface.TouchOption;

    public partial class SubForm : MyFormBase
    {
		/// <summary>
		/// Each mode block is a separate if statement on ModeForm rather than an else chain.
		/// Wherever a block narrows the clip, it sets the clip back to 0, 0, 240, 240 right after
		/// the clipped drawing so later drawing is not cut off.
		/// </summary>
		public  void _drawResultScreens(Graphics g)
		{
			// Scratch locals shared by all mode blocks, and several are reused for unrelated
			// things. k is a label offset in modes 45 and 55 but a loop index in modes 53 and 99;
			// i becomes a bar length inside the mode 53 loop.
			int count;
			int i;
			int x;
			int y;
			int eduIndex;
			int balloon;
			int k;
			string text = string.Empty;
			// ModeForm 45: the sequel plan sheet, with the estimated development cost, rows for
			// hardware, predecessor title and policy, and a confirm button.
			if (GameForm.ModeForm == 45)
			{
				DrawWindow(g, 218, 170, 11, LT("続編企画書"));
				int cost = 0;
				// Cost starts from the hardware base fee. The genre fee and the content fee are
				// added, each multiplied by the hardware coefficient term; the content fee also
				// grows by five per point of that content's current NaiyoNinkiNow.
				cost += GameForm.HardKaihatuhi[GameForm.KikakuHard];
				cost += GameForm.ZyanruHiyou[GameForm.KikakuZyanru] * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100);
				cost += (GameForm.NaiyoHiyou[GameForm.KikakuNaiyo] + GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo] * 5) * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100);
				// The policy surcharge is applied last as a percentage. A cost of 1000 with
				// HousinHiyou 20 gives 1000 * 120 / 100 = 1200, and a negative HousinHiyou lowers
				// it the same way. Multiplying before dividing keeps the integer result from
				// dropping the fraction early.
				cost = cost
						* (100 + GameForm.HousinHiyou[GameForm.KikakuHousin])
						/ 100;
				g.SetColor(Graphics.GetColorOfRGB(255, 248, 248));
				apdat_.frmGame_.FillRect(g, 20, 86, 200, 50);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 19, 86, 0, 0, 201, 109);
				// Clips to the inside of the event picture so the figures standing along its
				// bottom edge are cut at its border.
				g.SetClip(20f, 87f, 199f, 107f);
				// Two fixed figures stand on the left: one with face 10 and body 15, then staff
				// entry 0 with its own face and body graphics.
				apdat_.frmGame_.DrawHuman(g, 34, 172, 10, 15, 4);
				apdat_.frmGame_.DrawHuman(g, 52, 172, (int)GameForm.SyainFaceG[0], (int)GameForm.SyainBodyG[0], 4);
				count = 0;
				// Staff slots from index 1 are drawn right to left, 16 pixels apart, starting at x
				// 191. Slots with a negative ZisyaSyain value are skipped and take no space,
				// because count advances only for filled slots.
				for (i = 1; i < GameForm.KaishaZisyaMax; i++)
				{
					if (GameForm.ZisyaSyain[i] >= 0)
					{
						apdat_.frmGame_.DrawHuman(g, 191 - 16 * count, 172, (int)GameForm.SyainFaceG[GameForm.ZisyaSyain[i]], (int)GameForm.SyainBodyG[GameForm.ZisyaSyain[i]], 8);
						count++;
					}
				}
				g.SetClip(0f, 0f, 240f, 240f);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// The cost text turns red unless funds strictly exceed the cost, so funds equal to
				// the cost are also shown as short.
				if (GameForm.Shikin > cost)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				}
				else
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
				}
				// With no chosen predecessor (KikakuSeries -1), a placeholder is shown instead of
				// the computed cost.
				if (GameForm.KikakuSeries == -1)
				{
					apdat_.frmGame_.DrawString(g, LT("--万"), 208, 82, 1);
				}
				else
				{
					apdat_.frmGame_.DrawString(g, YEN("万", (long)cost), 208, 82, 1);
				}
				// Three label plates, 23 pixels apart, back the hardware, predecessor and policy
				// rows.
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 94, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 117, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 140, 0, 109, 165, 18);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				// Non-Japanese labels are wider, so they start further left: 14 pixels for the
				// cost heading and 12 pixels for the row labels.
				k = (LanguageUtil.Japanese() ? 0 : (-14));
				apdat_.frmGame_.DrawString(g, LT("開発費"), 114 + k, 82);
				g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
				k = (LanguageUtil.Japanese() ? 0 : (-12));
				apdat_.frmGame_.DrawString(g, LT("ﾊｰﾄﾞ"), 56 + k, 108);
				apdat_.frmGame_.DrawString(g, LT("前作"), 56 + k, 131);
				apdat_.frmGame_.DrawString(g, LT("方針"), 56 + k, 154);
				// Registers the confirm button, then the three rows. The row ids differ only in a
				// low value of 0 to 2, the same range StatusY uses for rows.
				surface.GameView.AddTouch(g, 2, 88, 197, 64, 14, 917507);
				surface.GameView.AddTouch(g, 3, 30, 86, 185, 38, 917504);
				surface.GameView.AddTouch(g, 3, 30, 105, 185, 38, 917505);
				surface.GameView.AddTouch(g, 3, 30, 124, 185, 38, 917506);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// StatusY 0 to 2 highlights a row at y = 108 + 23 * StatusY - 12, which is 119 for
				// row 1. StatusY 3 highlights the confirm button instead.
				if (GameForm.StatusY < 3)
				{
					apdat_.frmGame_.FillRect(g, 106, 108 + 23 * GameForm.StatusY - 12, 88, 14);
				}
				else if (GameForm.StatusY == 3)
				{
					apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// Clips the hardware name at x 192 so a long name stops before the cursor arrow.
				g.SetClip(0f, 0f, 192f, 240f);
				apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.KikakuHard], 114, 108);
				g.SetClip(0f, 0f, 240f, 240f);
				if (GameForm.KikakuSeries >= 0)
				{
					apdat_.frmGame_.DrawString(g, GameForm.GameTitle[GameForm.KikakuSeries], 114, 131);
				}
				else
				{
					apdat_.frmGame_.DrawString(g, LT("なし"), 114, 131);
				}
				apdat_.frmGame_.DrawString(g, GameForm.HousinNameOLD[GameForm.KikakuHousin], 114, 154);
				if (GameForm.StatusY < 3)
				{
					// The arrow nudges one pixel right and back. KeyAnimeT / 3 % 2 is 0 for ticks
					// 0 to 2, 1 for ticks 3 to 5, and so on.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 108 + 23 * GameForm.StatusY - 12 + 2, 66, 0, 16, 10);
				}
				else
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 152 + GameForm.KeyAnimeT / 3 % 2, 200, 66, 0, 16, 10);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("決定"), 120, 210, -1);
			}
			// ModeForm 47: staff training. Page 0 is the course list with a stats preview; page 1
			// plays the training animation and shows the stat changes.
			if (GameForm.ModeForm == 47)
			{
				if (GameForm.FormPageNow == 0)
				{
					// The title shows the current page out of (ListMax - 1) / 6 + 1 pages of six
					// rows. ListMax 13 gives 3 pages, and ListMax 12 gives 2.
					DrawWindow(g, 220, 170, 11, LT("教育方法 ") + (GameForm.FormX + 1) + "/" + ((GameForm.ListMax - 1) / 6 + 1));
					// The left and right page arrows bob 0 to 2 pixels with KeyAnimeT / 2 % 3 and
					// get enlarged tap margins.
					surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
					surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
				}
				else if (GameForm.FormPageNow == 1)
				{
					DrawWindow(g, 220, 170, 11, LT("教育中"));
					// This sound plays once, on the frame where FormTime equals 1.
					if (GameForm.FormTime == 1)
					{
						apdat_.frmGame_.SoundPlay(1, 8);
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// Substitutes the staff member's name into the <0> slot of the localized template.
				apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>さん"), GameForm.SyainName[GameForm.SyainIndex]), 120, 82, -1);
				if (GameForm.FormPageNow == 0)
				{
					// Page 0 layout: the course list box on the left, the stats panel at x 153, y
					// 90 on the right.
					DrawBox(g, 17, 85, 140, 195);
					x = 153;
					y = 90;
					DrawBox(g, x - 8, y - 5, x - 8 + 80 - 2, y - 5 + 77);
					for (i = 0; i < 4; i++)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 2, y + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// The preview is drawn only when the highlighted row maps to a real entry.
					// Index FormX * 6 + StatusY must be below ListMax, otherwise List and EduPlus
					// would be read for an empty row.
					if (GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax)
					{
						for (i = 0; i < 4; i++)
						{
							// Shows the current value of each of the four parameters, right
							// aligned.
							apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) + string.Empty, x + 2 + 84 - 46 + 3, y + 16 * (1 + i), 1);
							// Gain marks come from the selected course's EduPlus row: one mark
							// from 1, a second from 6 and a third from 9. For example, +7 shows
							// two marks.
							if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][i] >= 1)
							{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 45, y + 16 * (1 + i) - 9, 89, 87, 7, 7);
								if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][i] >= 6)
								{
									apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 45 + 6, y + 16 * (1 + i) - 9, 89, 87, 7, 7);
									if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][i] >= 9)
									{
										apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 45 + 12, y + 16 * (1 + i) - 9, 89, 87, 7, 7);
									}
								}
							}
							// Loss marks use a different sprite and the thresholds -1, -3 and -8,
							// so -5 shows two. A value of 0 shows neither gain nor loss marks.
							if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][i] <= -1)
							{
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 45, y + 16 * (1 + i) - 9, 110, 87, 7, 7);
								if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][i] <= -3)
								{
									apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 45 + 6, y + 16 * (1 + i) - 9, 110, 87, 7, 7);
									if (GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][i] <= -8)
									{
										apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 45 + 12, y + 16 * (1 + i) - 9, 110, 87, 7, 7);
									}
								}
							}
						}
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 45, y + 96 - 12, 110, 87, 7, 7);
						// The fifth EduPlus entry is shown as sprite digits of count / 10. A count
						// of 250 shows the ones digit 5, and since 25 >= 10, the tens digit 2
						// seven pixels to its left.
						count = GameForm.EduPlus[GameForm.List[GameForm.FormX * 6 + GameForm.StatusY]][4];
						// Converts the font width of the number into 7-pixel digit cells. When
						// each character measures 6 pixels, one digit sits at x + 53 and two
						// digits start at x + 53 with the ones digit at x + 60.
						int digitOffset = GameForm.font.StringWidth(count / 10 + string.Empty) / 6 * 7;
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 46 + digitOffset, y + 96 - 13, 168 + count / 10 % 10 * 7, 101, 7, 10);
						if (count / 10 >= 10)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 46 - 7 + digitOffset, y + 96 - 13, 168 + count / 10 / 10 % 10 * 7, 101, 7, 10);
						}
					}
					// Draws the highlight bar for the selected row before the list text, so the
					// text sits on top of it.
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					apdat_.frmGame_.FillRect(g, 22, 106 + 16 * GameForm.StatusY - 13, 113, 14);
					// Draws six list rows per page. Rows past ListMax draw no text but still get a
					// tap region.
					for (i = 0; i < 6; i++)
					{
						eduIndex = 0;
						if (GameForm.FormX * 6 + i < GameForm.ListMax)
						{
							eduIndex = GameForm.List[GameForm.FormX * 6 + i];
							g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
							if (LanguageUtil.Japanese())
							{
								apdat_.frmGame_.DrawString(g, GameForm.EduName[eduIndex], 27, 106 + 16 * i);
								apdat_.frmGame_.DrawString(g, YEN("万", (long)GameForm.EduHiyou[eduIndex]), 128, 106 + 16 * i, 1);
							}
							else
							{
								apdat_.frmGame_.DrawString(g, GameForm.EduName[eduIndex], 23, 106 + 16 * i);
								apdat_.frmGame_.DrawString(g, YEN("万", (long)GameForm.EduHiyou[eduIndex]), 133, 106 + 16 * i, 1);
							}
						}
						// Each row's tap id carries its row number 0 to 5 in the low value. The
						// extra TouchOption is attached only when FormY + i is below ListMax.
						surface.GameView.AddTouch(g, 10, 22, 106 + 16 * i - 13, 113, 14, 917504 | i, GameForm.FormY + i < GameForm.ListMax ? TouchOption.Create(16) : null);
					}
					// The portrait alternates between poses 4 and 5 every three ticks.
					apdat_.frmGame_.DrawHuman(g, x + 1, 164, (int)GameForm.SyainFaceG[GameForm.SyainIndex], (int)GameForm.SyainBodyG[GameForm.SyainIndex], 4 + GameForm.KeyAnimeT / 3 % 2, 0);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171, 175, 0, 109, 24, 5);
					// Stamina gauges are 1 + 2 * (value / 10) pixels wide, so a SyainTaikyu of 55
					// gives 11 pixels with its 1-pixel end mark at x 181. HumanTairyoku is drawn
					// over the same spot from a different sprite row.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171, 182, 0, 115, 1 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 5);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 182, 65, 115, 1, 5);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 171, 182, 0, 120, 1 + 2 * (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] / 10), 5);
					// A HumanTairyoku of 20 or less replaces the prompt with a red warning.
					if (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 20)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						apdat_.frmGame_.DrawString(g, LT("体力の限界を迎えてます"), 120, 210, -1);
					}
					else
					{
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, LT("どの教育をさせましょう"), 120, 210, -1);
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					// On page 1, FormTime drives the whole sequence and FormTime2 feeds only the
					// progress bar. Both advance only on frames flagged by commonFramesUpdate_.
					DrawBox(g, 17, 85, 219, 195);
					// balloon stays -1, meaning no speech bubble, until FormTime passes 98.
					balloon = -1;
					if (main.AppData.commonFramesUpdate_)
					{
						GameForm.FormTime++;
						GameForm.FormTime2++;
					}
					// EduGraph picks the course illustration from 64-pixel columns of imgMain2.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 28, 98, 64 * GameForm.EduGraph[GameForm.EduIndex], 32, 64, 64);
					// The progress bar shows while FormTime is below 55 and the form is not
					// unloading. It fills over 40 FormTime2 ticks: FormTime2 20 gives 50 percent,
					// a 25-pixel fill of the 50-pixel interior.
					if (GameForm.FormUnload == 0 && GameForm.FormTime < 55)
					{
						int progress = GameForm.FormTime2 * 100 / 40;
						if (progress > 100)
						{
							progress = 100;
						}
						int barWidth = 52;
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 34, 104, 134, 148, 52, 8);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35, 104, 135, 156, (barWidth - 2) * progress / 100, 8);
					}
					g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
					apdat_.frmGame_.FillRect(g, 98, 98, 112, 64);
					for (i = 0; i < 4; i++)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 100, 98 + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);
						// Each parameter name is drawn twice at size 10, one pixel apart in two
						// colours, giving a shadowed label beside its icon.
						Font font = new Font();
						font.SetSize(10, true);
						int previousSize = font.GetSize();
						g.SetFont(font);
						g.SetColor(164, 255, 226);
						g.DrawString(LT(category[i]), 117f, 98 + 16 * (1 + i) - 14 + 3);
						g.SetColor(82, 125, 236);
						g.DrawString(LT(category[i]), 116f, 98 + 16 * (1 + i) - 14 + 3 - 1);
						font.SetSize(previousSize, true);
						g.SetFont(font);
					}
					// A second sound cue plays at FormTime 64, the tick before the change amounts
					// start to appear.
					if (GameForm.FormTime == 64)
					{
						apdat_.frmGame_.SoundPlay(1, 9);
					}
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					// Until FormTime 76 the old values show. After that, ParaData is passed
					// LevelUpData[i] and returns the value with the change included.
					for (i = 0; i < 4; i++)
					{
						if (GameForm.FormTime > 76)
						{
							g.DrawString(apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.SyainJobType[GameForm.SyainIndex], 0, GameForm.LevelUpData[i]) + string.Empty, 184f, 97 + 16 * (1 + i) - 12, 4);
						}
						else
						{
							g.DrawString(apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) + string.Empty, 184f, 97 + 16 * (1 + i) - 12, 4);
						}
					}
					// After FormTime 64 each change is drawn as text: negative in red, positive in
					// blue with a plus sign, zero in dark grey.
					for (i = 0; i < 4; i++)
					{
						if (GameForm.FormTime > 64)
						{
							text = GameForm.LevelUpData[i] + string.Empty;
							if (GameForm.LevelUpData[i] < 0)
							{
								g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
							}
							else if (GameForm.LevelUpData[i] > 0)
							{
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
								text = "+" + GameForm.LevelUpData[i];
							}
							else
							{
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							}
							// The slide grows 2 pixels per tick, from 0 at FormTime 65 to a cap of
							// 12 at 71. The clip is one row tall, so the moving text never
							// overlaps neighbouring rows.
							int valueSlide = (GameForm.FormTime - 64 - 1) * 2;
							if (valueSlide > 12)
							{
								valueSlide = 12;
							}
							g.SetClip(20f, 97 + 16 * (1 + i) - 12 - 2, 200f, 15f);
							apdat_.frmGame_.DrawString(g, text, 190, 97 + 16 * (1 + i) - 12 + valueSlide);
							g.SetClip(0f, 0f, 240f, 240f);
						}
					}
					// Shows an extra banner for a super increase while FormTime is 56 to 85.
					if (GameForm.FormTime > 55 && GameForm.FormTime < 86 && GameForm.LevelSuperUp == 1)
					{
						g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
						apdat_.frmGame_.DrawString(g, LT("スーパー能力アップ!!"), 120, 186, -1);
					}
					// The result phase starts at FormTime 87. A third sound plays on its first
					// frame, and the message slides down 12 pixels in the same way as the values.
					if (GameForm.FormTime > 86)
					{
						if (GameForm.FormTime == 87)
						{
							apdat_.frmGame_.SoundPlay(1, 10);
						}
						int messageSlide = 0;
						messageSlide = (GameForm.FormTime - 86 - 1) * 2;
						if (messageSlide > 12)
						{
							messageSlide = 12;
						}
						// changed becomes 1 if any of the four stats moved, whatever the sign.
						int changed = 0;
						for (i = 0; i < 4; i++)
						{
							if (GameForm.LevelUpData[i] != 0)
							{
								changed = 1;
							}
						}
						// After FormTime 108 the OK button appears, FormUnload is set on every
						// frame, and a full-screen tap region is added so any tap can close the
						// form.
						if (GameForm.FormTime > 108)
						{
							g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
							apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							TextLayout.Draw(g, LT("了解"), 88f, 197f, 64f, 14f, g.GetColor(), 0, 34);
							GameForm.FormUnload = 1;
							surface.GameView.AddTouch(g, 2, 0, 0, 240, view_.GetGameHeight());
						}
						// The balloon is chosen after FormTime 98. Newly learned content
						// (EduNewNaiyo non-empty) gives 9; otherwise a super increase gives 34, a
						// normal change 21 and no change 23.
						if (GameForm.FormTime > 98)
						{
							if (GameForm.EduNewNaiyo.Equals(string.Empty))
							{
								if (changed == 1)
								{
									balloon = ((GameForm.LevelSuperUp == 1) ? 34 : 21);
								}
								else
								{
									balloon = 23;
								}
							}
							else
							{
								balloon = 9;
							}
						}
						// Clips the result message to one band at y 172, so the text sliding down
						// is cut at the band's edge.
						g.SetClip(20f, 172f, 200f, 18f);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						if (GameForm.EduNewNaiyo.Equals(string.Empty))
						{
							if (changed == 0)
							{
								apdat_.frmGame_.DrawString(g, LT("特に変化がありませんでした…"), 120, 174 + messageSlide, -1);
							}
							else if (GameForm.LevelSuperUp == 1)
							{
								apdat_.frmGame_.DrawString(g, LT("能力がスーパーアップしました!!"), 120, 174 + messageSlide, -1);
							}
							else
							{
								apdat_.frmGame_.DrawString(g, LT("能力がアップしました!!"), 120, 174 + messageSlide, -1);
							}
						}
						else
						{
							// For new content, an icon is placed left of the centred name: half
							// the name's measured width plus 20 pixels before x 132.
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 132 - GameForm.font.StringWidth(GameForm.EduNewNaiyo) / 2 - 20, 174 + messageSlide - 13, 84, 69, 14, 14);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
							apdat_.frmGame_.DrawString(g, GameForm.EduNewNaiyo, 132, 174 + messageSlide, -1);
						}
						g.SetClip(0f, 0f, 240f, 240f);
					}
					// The character's pose follows the balloon: 17 for balloons 9 and 34, 18 for
					// 23, and otherwise poses 8 and 9 alternating every six ticks.
					if (balloon == 9 || balloon == 34)
					{
						apdat_.frmGame_.DrawHuman(g, 52, 128, (int)GameForm.SyainFaceG[GameForm.SyainIndex], (int)GameForm.SyainBodyG[GameForm.SyainIndex], 17, 0);
					}
					else if (balloon == 23)
					{
						apdat_.frmGame_.DrawHuman(g, 52, 128, (int)GameForm.SyainFaceG[GameForm.SyainIndex], (int)GameForm.SyainBodyG[GameForm.SyainIndex], 18, 0);
					}
					else
					{
						apdat_.frmGame_.DrawHuman(g, 52, 128, (int)GameForm.SyainFaceG[GameForm.SyainIndex], (int)GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 6 % 2, 0);
					}
					// For the first 48 ticks, FormTime / 4 % 4 picks one of four 24-pixel frames,
					// changing every 4 ticks.
					if (GameForm.FormTime < 48)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 48, 128, 24 * (GameForm.FormTime / 4 % 4), 0, 24, 32);
					}
					// The in-training label shows from FormTime 2 through 54.
					if (GameForm.FormTime < 55 && GameForm.FormTime != 0 && GameForm.FormTime > 1)
					{
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0> 教育中"), GameForm.EduName[GameForm.EduIndex]), 120, 186, -1);
					}
					// The speech bubble appears only once the OK phase has begun and a balloon has
					// been chosen.
					if (GameForm.FormTime > 108 && balloon >= 0)
					{
						GameForm.DrawFukidashi(g, 60, 123, balloon, 0, 0);
					}
				}
			}
			// ModeForm 49: the yearly fan change report for five rows by two columns of GameZinko,
			// with ZinkoHenka holding the change for each cell.
			if (GameForm.ModeForm == 49)
			{
				// Only the FormX 0 variant advances FormTime here; the FormX 1 variant only
				// changes the title.
				if (GameForm.FormX == 0)
				{
					DrawWindow(g, 218, 170, 11, LT("自社ファンの変化"));
					if (main.AppData.commonFramesUpdate_)
					{
						GameForm.FormTime++;
					}
				}
				else if (GameForm.FormX == 1)
				{
					DrawWindow(g, 218, 170, 11, LT("ファン層の世代交代"));
				}
				// On the first tick, the deltas are clamped so GameZinko + ZinkoHenka stays within
				// 0 to 999. A count of 990 with +30 becomes +9, and 5 with -20 becomes -5. This
				// rewrites the shared ZinkoHenka values themselves, not just what is drawn.
				if (GameForm.FormTime == 1)
				{
					apdat_.frmGame_.SoundPlay(1, 0);
					// i % 5 is the row and i / 5 the column, covering all ten cells.
					for (i = 0; i < 10; i++)
					{
						if (GameForm.ZinkoHenka[i % 5][i / 5] + GameForm.GameZinko[i % 5][i / 5] > 999)
						{
							GameForm.ZinkoHenka[i % 5][i / 5] = 999 - GameForm.GameZinko[i % 5][i / 5];
						}
						if (GameForm.ZinkoHenka[i % 5][i / 5] + GameForm.GameZinko[i % 5][i / 5] < 0)
						{
							GameForm.ZinkoHenka[i % 5][i / 5] = -GameForm.GameZinko[i % 5][i / 5];
						}
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// The total uses the old counts until FormUnload is set, then old plus change,
				// matching the per-cell bars drawn below.
				int fanTotal = 0;
				for (i = 0; i < 10; i++)
				{
					if (GameForm.FormUnload == 0)
					{
						fanTotal += GameForm.GameZinko[i % 5][i / 5];
					}
					else
					{
						fanTotal += GameForm.GameZinko[i % 5][i / 5] + GameForm.ZinkoHenka[i % 5][i / 5];
					}
				}
				// The company name and formatted total are tab separated to fill <0> and <1> in
				// the template.
				string fanText = GameForm.KaishaName + "\t" + UNI(string.Empty, fanTotal);
				TextLayout.Draw(g, StringUtil.Replace(LT("<0>のファン 合計 <1>"), fanText), 15f, 70f, 210f, 12f, g.GetColor(), 0, 34);
				DrawFan(g);
				// Japanese text is drawn on one line; other languages go through TextLayout in a
				// 110-pixel box placed higher.
				if (LanguageUtil.Japanese())
				{
					apdat_.frmGame_.DrawString(g, LT("昨年からの全体の伸び率"), 30, 210);
				}
				else
				{
					TextLayout.Draw(g, LT("昨年からの全体の伸び率"), 30f, 196f, 110f, 12f, g.GetColor(), 0, 32);
				}
				// The growth percent is total * 100 / GameKakoZinko - 100 with integer division.
				// 1200 against 1000 gives +20, 900 gives -10, and 1005 truncates to 0 so the
				// same-value label shows. With GameKakoZinko 0, y stays 0 and the total itself is
				// shown with a plus sign and a unit.
				y = 0;
				if (GameForm.GameKakoZinko > 0)
				{
					y = fanTotal * 100 / GameForm.GameKakoZinko - 100;
				}
				if (y > 0 && GameForm.GameKakoZinko > 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
					if (LanguageUtil.Japanese())
					{
						apdat_.frmGame_.DrawString(g, "+ " + (fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
					}
					else
					{
						// For non-Japanese text this branch calls DrawStringS instead of
						// DrawString.
						apdat_.frmGame_.DrawStringS(g, "+ " + (fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
					}
				}
				else if (y < 0 && GameForm.GameKakoZinko > 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
					if (LanguageUtil.Japanese())
					{
						apdat_.frmGame_.DrawString(g, "- " + -(fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, "- " + -(fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
					}
				}
				else if (y == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					if (GameForm.GameKakoZinko == 0)
					{
						string str = StringUtil.Replace(LT("<0>人"), JString.ValueOf(fanTotal));
						if (LanguageUtil.Japanese())
						{
							apdat_.frmGame_.DrawString(g, "+ " + str, 210, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, "+ " + str, 210, 210, 1);
						}
					}
					else if (LanguageUtil.Japanese())
					{
						apdat_.frmGame_.DrawString(g, LT("同じ"), 204, 210, 1);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, LT("同じ"), 204, 210, 1);
					}
				}
				// hasChange stays 0 only if no cell sets it; in that case a two-line no-change
				// message is drawn in the middle.
				int hasChange = 0;
				for (i = 0; i < 5; i++)
				{
					for (x = 0; x < 2; x++)
					{
						int fans = 0;
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// Up to FormTime 43, each nonzero change is printed beside its cell. It is
						// visible only on ticks 6 to 15 and 23 to 43, so it flashes once and then
						// holds.
						if (GameForm.FormTime <= 43)
						{
							if (GameForm.ZinkoHenka[i][x] != 0)
							{
								hasChange = 1;
								if (GameForm.FormTime >= 6 && GameForm.FormTime <= 15 || GameForm.FormTime >= 23 && GameForm.FormTime <= 43)
								{
									if (GameForm.ZinkoHenka[i][x] > 0)
									{
										g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
										apdat_.frmGame_.DrawString(g, "+" + GameForm.ZinkoHenka[i][x], 32 + 6 * (11 + 11 * x), 106 + 17 * i + 6 + 7, 1);
									}
									else if (GameForm.ZinkoHenka[i][x] < 0)
									{
										g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
										apdat_.frmGame_.DrawString(g, GameForm.ZinkoHenka[i][x] + string.Empty, 32 + 6 * (11 + 11 * x), 106 + 17 * i + 6 + 7, 1);
									}
								}
							}
						}
						else
						{
							// After tick 43 the new count slides into place. Gains start 18 pixels
							// low and rise one pixel per tick; losses start 18 pixels high and
							// drop. Both settle at tick 61, and unchanged cells keep slide 0.
							hasChange = 1;
							int slide = 0;
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							if (GameForm.ZinkoHenka[i][x] > 0)
							{
								g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
								slide = 18 - (GameForm.FormTime - 43);
								if (slide < 0)
								{
									slide = 0;
								}
							}
							else if (GameForm.ZinkoHenka[i][x] < 0)
							{
								g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
								slide = -18 + (GameForm.FormTime - 43);
								if (slide > 0)
								{
									slide = 0;
								}
							}
							// Clips to the cell's row so the sliding number is hidden outside it.
							g.SetClip(0f, 106 + 17 * i + 6 + 7 - 12 - 2, 240f, 16f);
							apdat_.frmGame_.DrawString(g, GameForm.GameZinko[i][x] + GameForm.ZinkoHenka[i][x] + string.Empty, 32 + 6 * (11 + 11 * x), 106 + 17 * i + 6 + 7 + slide, 1);
							g.SetClip(0f, 0f, 240f, 240f);
						}
						if (GameForm.FormUnload == 0)
						{
							fans = GameForm.GameZinko[i][x];
						}
						else
						{
							fans = GameForm.GameZinko[i][x] + GameForm.ZinkoHenka[i][x];
						}
						// Bar length is piecewise: 24 pixels over 0 to 299 fans, 6 more over 300
						// to 499, and 8 more over 500 to 999. For example, 150 gives 12, 400 gives
						// 27 and 999 gives 37.
						int barLength = 0;
						if (fans < 300)
						{
							barLength = 24 * fans / 300;
						}
						else if (fans < 500)
						{
							barLength = 24 + 6 * (fans - 300) / 200;
						}
						else
						{
							barLength = 30 + 8 * (fans - 500) / 499;
						}
						// Any positive count gets at least one pixel, so small fan groups stay
						// visible.
						if (barLength == 0 && fans > 0)
						{
							barLength = 1;
						}
						// The bar is drawn as two layered strips from source rows 148 and 156,
						// plus a 1-pixel end mark right after its length.
						if (barLength > 0)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * x), 110 + 17 * i, 134, 148, barLength, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * x), 110 + 17 * i, 134, 156, barLength, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * x) + barLength, 110 + 17 * i, 185, 148, 1, 8);
						}
					}
				}
				if (hasChange == 0)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, LT("特に変化は"), 146, 143, -1);
					apdat_.frmGame_.DrawString(g, LT("ありませんでした"), 146, 160, -1);
				}
				// 18 - (FormTime - 43) turns negative once FormTime passes 61, the tick the slide
				// ends, and the form is marked for unloading. Past 66 a marker blinks, 3 pixels
				// tall on every other 8-tick span.
				if (18 - (GameForm.FormTime - 43) < 0)
				{
					GameForm.FormUnload = 1;
				}
				if (18 - (GameForm.FormTime - 43) < -5)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 212, 206, 60, 0, 6, 3 * (GameForm.FormTime / 8 % 2));
				}
				// Adds a tap region covering the whole game area, so any tap reaches the handler.
				surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
			}
			// ModeForm 50: award history, one category per page, selected by StatusX 0 to 4.
			if (GameForm.ModeForm == 50)
			{
				DrawWindow(g, 218, 170, 11, LT("受賞トロフィー ") + (GameForm.StatusX + 1) + "/5");
				surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
				surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				if (LanguageUtil.Japanese())
				{
					apdat_.frmGame_.DrawString(g, LT("日本ゲーム発展大賞"), 38, 82);
				}
				else
				{
					TextLayout.Draw(g, LT("日本ゲーム発展大賞"), 22f, 70f, 125f, 12f, g.GetColor(), 0, 32);
				}
				// The category names are localization keys passed through LT. StatusX indexes them
				// directly, so it must stay between 0 and 4.
				string[] awardNames = new string[5]
				{
					"ﾃﾞｻﾞｲﾝ賞",
					"音楽賞",
					"ｸｿｹﾞｰﾑ賞",
					"準ｸﾞﾗﾝﾌﾟﾘ",
					"ｸﾞﾗﾝﾌﾟﾘ"
				};
				TextLayout.Draw(g, LT(awardNames[GameForm.StatusX]), 152f, 70f, 70f, 12f, g.GetColor(), 0, 32);
				DrawBox(g, 18, 85, 220, 195);
				// Lists up to five award entries, 18 pixels apart; the category's TaisyoZyusyoMax
				// limits how many rows are filled.
				for (i = 0; i < 5; i++)
				{
					if (GameForm.TaisyoZyusyoMax[GameForm.StatusX] > i)
					{
						// Categories 0, 1 and 3 share one trophy icon; categories 2 and 4 each use
						// their own.
						switch (GameForm.StatusX)
						{
							case 0:
							case 1:
							case 3:
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 30, 112 + 18 * i - 12 - 4, 16, 176, 16, 17);
								break;
							case 2:
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 30, 112 + 18 * i - 12 - 4, 32, 176, 16, 17);
								break;
							case 4:
								apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 30, 112 + 18 * i - 12 - 4, 0, 176, 16, 17);
								break;
						}
						g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
						// The award year fills the <0> slot, right aligned at x 90, and the title
						// after it is clipped at x 212.
						apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>年目"), JString.ValueOf(GameForm.TaisyoZyusyoYear[GameForm.StatusX][i])), 90, 112 + 18 * i, 1);
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.SetClip(0f, 0f, 212f, 240f);
						apdat_.frmGame_.DrawString(g, GameForm.TaisyoZyusyoName[GameForm.StatusX][i], 96, 112 + 18 * i);
						g.SetClip(0f, 0f, 240f, 240f);
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// With no awards, the footer says so and a two-line description of the category
				// replaces the list.
				if (GameForm.TaisyoZyusyoMax[GameForm.StatusX] == 0)
				{
					apdat_.frmGame_.DrawString(g, LT("まだ受賞していません"), 120, 210, -1);
					g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
					if (GameForm.StatusX == 0)
					{
						apdat_.frmGame_.DrawString(g, LT("すばらしい絵の"), 120, 138, -1);
						string awardText = LT("ｹﾞｰﾑに贈られる賞 ");
						// When Jp() is true, the trailing space in this key's result is trimmed
						// before drawing.
						if (Jp())
						{
							awardText = awardText.Trim();
						}
						apdat_.frmGame_.DrawString(g, awardText, 120, 154, -1);
					}
					else if (GameForm.StatusX == 1)
					{
						apdat_.frmGame_.DrawString(g, LT("すばらしい音楽の"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("ｹﾞｰﾑに贈られる賞"), 120, 154, -1);
					}
					else if (GameForm.StatusX == 2)
					{
						apdat_.frmGame_.DrawString(g, LT("非常に面白くなかった"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("ｹﾞｰﾑに授与される不名誉"), 120, 154, -1);
					}
					else if (GameForm.StatusX == 3)
					{
						apdat_.frmGame_.DrawString(g, LT("年間で優秀なｹﾞｰﾑに"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("授与される賞"), 120, 154, -1);
					}
					else if (GameForm.StatusX == 4)
					{
						apdat_.frmGame_.DrawString(g, LT("年間で最も優れたｹﾞｰﾑ"), 120, 138, -1);
						apdat_.frmGame_.DrawString(g, LT("に授与される難しい賞"), 120, 154, -1);
					}
				}
				else
				{
					// Otherwise the footer shows how many times the award was won.
					apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("過去 <0>回 受賞しました"), JString.ValueOf(GameForm.TaisyoZyusyoMax[GameForm.StatusX])), 120, 210, -1);
				}
			}
			// ModeForm 51: spreading direction points over eight gauges arranged in two columns of
			// four.
			if (GameForm.ModeForm == 51)
			{
				DrawWindow(g, 220, 214, 11, LT("今回のゲームの方向性"));
				DrawBox(g, 16, 64, 224, 198);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				for (i = 0; i < 8; i++)
				{
					// i / 4 chooses the column, 112 pixels apart, and i % 4 the row, 32 pixels
					// apart. Gauge 5, for example, is column 1, row 1.
					apdat_.frmGame_.DrawString(g, GameForm.HoukouName[i], 24 + 112 * (i / 4), 82 + 32 * (i % 4));
					// The gauge background is 60 pixels wide and the fill is 6 pixels per point,
					// so 10 points fill it completely.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 36 + 112 * (i / 4), 94 + 32 * (i % 4) - 9, 60, 11, 114, 234, 60, 15);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 36 + 112 * (i / 4), 94 + 32 * (i % 4) - 9, 6 * GameForm.HoukouPoint[i], 11, 114, 219, 6 * GameForm.HoukouPoint[i], 15);
					// While a type-31 touch is in progress, only the gauge whose id it carries
					// keeps a drag region. With no such touch, all eight gauges get one, and each
					// id carries its gauge index.
					if (!view_.CheckFirstTouch(31) || view_.CheckFirstTouch(31, 917504 | i))
					{
						surface.GameView.AddTouch(g, 31, 36 + 112 * (i / 4), 94 + 32 * (i % 4) - 9, 60, 11, 917504 | i, TouchOption.Drag(8, 0));
					}
				}
				// StatusY 0 to 7 selects a gauge and gets arrows; any higher value selects the
				// confirm button instead.
				if (GameForm.StatusY <= 7)
				{
					// Arrow tap margins depend on the selected gauge's column: StatusY 4 to 7 uses
					// the first literal, 0 to 3 the second. In both, row 0 goes to the left arrow
					// and row 1 to the right arrow.
					int[][] margins = (GameForm.StatusY / 4 != 0) ? new int[2][]
					{
						new int[4]
						{
							12,
							10,
							12,
							12
						},
						new int[4]
						{
							10,
							30,
							12,
							12
						}
					} : new int[2][]
				{
					new int[4]
					{
						30,
						8,
						12,
						12
					},
					new int[4]
					{
						10,
						16,
						12,
						12
					}
				};
					// TouchOption.Create(1) is kept while a type-31 touch is active, otherwise a
					// default Create() is used. The chosen margin row is then copied into a fresh
					// array.
					TouchOption touchOption = TouchOption.Create(1);
					if (!apdat_.frmGame_.touchPanel_.CheckFirstTouch(31))
					{
						touchOption = TouchOption.Create();
					}
					touchOption.margin = new int[4]
				{
					margins[0][0],
					margins[0][1],
					margins[0][2],
					margins[0][3]
				};
					TouchOption touchOption2 = TouchOption.Create(1);
					if (!apdat_.frmGame_.touchPanel_.CheckFirstTouch(31))
					{
						touchOption2 = TouchOption.Create();
					}
					touchOption2.margin = new int[4]
				{
					margins[1][0],
					margins[1][1],
					margins[1][2],
					margins[1][3]
				};
					// The arrows sit 9 pixels before and 68 pixels after the selected gauge's x,
					// bobbing one pixel with KeyAnimeT / 2 % 2.
					surface.GameView.AddTouch(g, 23, 35 + 112 * (GameForm.StatusY / 4) - 9 - GameForm.KeyAnimeT / 2 % 2, 86 + 32 * (GameForm.StatusY % 4), 10, 13, 16, touchOption);
					surface.GameView.AddTouch(g, 1, 35 + 112 * (GameForm.StatusY / 4) + 68 + GameForm.KeyAnimeT / 2 % 2, 86 + 32 * (GameForm.StatusY % 4), 10, 13, 18, touchOption2);
				}
				else
				{
					g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
					apdat_.frmGame_.FillRect(g, 158, 214, 52, 14);
					// With the confirm button selected, it gets the highlight and the bobbing
					// arrow instead.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 206 + GameForm.KeyAnimeT / 3 % 2, 217, 66, 0, 16, 10);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 22, 205, 70, 69, 14, 14);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 22, 221, 84, 69, 14, 14);
				g.DrawText(GameForm.ZyanruName[GameForm.KikakuZyanru], 40f, 211f, 70f, 32);
				g.DrawText(GameForm.NaiyoName[GameForm.KikakuNaiyo], 40f, 227f, 70f, 32);
				// A level below 10 shows a red text marker. From 10 up, the tens digit is drawn as
				// a sprite at source x = level / 10 * 10, so level 35 uses x 30.
				if (GameForm.ZyanruLevel[GameForm.KikakuZyanru] < 10)
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
					g.DrawText(LT("初"), 122f, 211f, 35f, 32);
				}
				else
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 115, 208, 73, 84, 16, 10);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 133, 207, GameForm.ZyanruLevel[GameForm.KikakuZyanru] / 10 * 10, 139, 10, 11);
				}
				if (GameForm.NaiyoLevel[GameForm.KikakuNaiyo] < 10)
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
					g.DrawText(LT("初"), 122f, 227f, 35f, 32);
				}
				else
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 115, 224, 73, 84, 16, 10);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 133, 223, GameForm.NaiyoLevel[GameForm.KikakuNaiyo] / 10 * 10, 139, 10, 11);
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				int labelX = (LanguageUtil.Japanese() ? 48 : 48);
				TextLayout.Draw(g, LT("残りの方向性ポイント"), 120 + labelX - 155, 46f, 155f, 12f, g.GetColor(), 0, 36);
				labelX = (LanguageUtil.Japanese() ? 180 : 180);
				// Remaining points: zero uses the sprite row at 150 instead of 139. From 10 up,
				// the tens digit is drawn 9 pixels left of the ones digit, so 14 puts 4 at x 180
				// and 1 at x 171.
				if (GameForm.HoukouPointNow == 0)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, labelX, 47, GameForm.HoukouPointNow % 10 * 10, 150, 10, 11);
				}
				else
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, labelX, 47, GameForm.HoukouPointNow % 10 * 10, 139, 10, 11);
					if (GameForm.HoukouPointNow >= 10)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, labelX - 9, 47, GameForm.HoukouPointNow / 10 % 10 * 10, 139, 10, 11);
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("決定"), 184, 227, -1);
				// The confirm button's tap region is left out while a type-31 touch is active.
				if (!view_.CheckFirstTouch(31))
				{
					surface.GameView.AddTouch(g, 2, 158, 214, 52, 14, 917512);
				}
			}
			// ModeForm 52: contract delivery result with the reward and the research data gain.
			// Here FormTime supplies the gain number shown in the message and is not advanced.
			if (GameForm.ModeForm == 52)
			{
				// The contract name takes two lookups: KikakuZyuchu picks the order, and
				// ZyuchuAnken maps it to the project.
				DrawWindow(g, 218, 150, 11, StringUtil.Replace(LT("<0> 納品完了"), GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]]));
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 20, 82, 0, 30, 201, 79);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 20, 82, 0, 0, 201, 1);
				g.SetClip(20f, 83f, 199f, 77f);
				apdat_.frmGame_.DrawHuman(g, 58, 138, 10, 15, 4 + GameForm.KeyAnimeT / 3 % 2);
				apdat_.frmGame_.DrawHuman(g, 82, 138, (int)GameForm.SyainFaceG[0], (int)GameForm.SyainBodyG[0], 5 - GameForm.KeyAnimeT / 3 % 2);
				// The client figure's face and body come from the project's own AnkenFace and
				// AnkenBody entries.
				apdat_.frmGame_.DrawHuman(g, 143, 138, GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], 8 + GameForm.KeyAnimeT / 3 % 2);
				g.SetClip(0f, 0f, 240f, 240f);
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 128));
				apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("研究データが <0>ふえました"), JString.ValueOf(GameForm.FormTime)), 120, 178, -1);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 92, 0, 109, 165, 18);
				// The reward is prefixed with a plus sign and right aligned at x 192 on the label
				// plate.
				apdat_.frmGame_.DrawString(g, "+" + YEN("万円", (long)GameForm.ZyuchuHousyu[GameForm.KikakuZyuchu]), 192, 107, 1);
				g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
				apdat_.frmGame_.DrawString(g, LT("報酬"), 69, 107, -1);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 88, 186, 64, 14);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("受け取る"), 120, 199, -1);
				// The receive button's tap region is added without an id argument.
				surface.GameView.AddTouch(g, 2, 88, 186, 64, 14);
			}
			// ModeForm 53: the fan generation change animation, with FormTime advanced on flagged
			// frames.
			if (GameForm.ModeForm == 53)
			{
				if (main.AppData.commonFramesUpdate_)
				{
					GameForm.FormTime++;
				}
				DrawWindow(g, 218, 170, 11, LT("ファンの世代交代"));
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// The total sums ten cells: rows 0 to 4 of each column.
				int fanTotal = 0;
				for (i = 0; i < 10; i++)
				{
					fanTotal += GameForm.GameZinko[i % 5][i / 5];
				}
				DrawFan(g);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// The heading shows the inflow wording until FormTime 32, then switches to the
				// total.
				if (GameForm.FormTime < 32)
				{
					TextLayout.Draw(g, StringUtil.Replace(LT("<0>のファン 流入中"), GameForm.KaishaName), 15f, 70f, 210f, 12f, g.GetColor(), 0, 34);
				}
				else
				{
					string fanText = GameForm.KaishaName + "\t" + UNI(string.Empty, fanTotal);
					TextLayout.Draw(g, StringUtil.Replace(LT("<0>のファン 合計 <1>"), fanText), 15f, 70f, 210f, 12f, g.GetColor(), 0, 34);
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				// The message blinks in 4-tick spans, shown at ticks 0 to 3, 8 to 11, 16 to 19 and
				// 24 to 27. Ticks 28 to 31 show nothing. From tick 32 the form is marked for
				// unloading and the growth percent appears, computed as in mode 49.
				if (GameForm.FormTime >= 0 && GameForm.FormTime < 4 || (GameForm.FormTime >= 8 && GameForm.FormTime < 12 || (GameForm.FormTime >= 16 && GameForm.FormTime < 20 || GameForm.FormTime >= 24 && GameForm.FormTime < 28)))
				{
					apdat_.frmGame_.DrawString(g, LT("世代交代がおきています"), 120, 210, -1);
				}
				else if (GameForm.FormTime >= 32)
				{
					GameForm.FormUnload = 1;
					if (LanguageUtil.Japanese())
					{
						apdat_.frmGame_.DrawString(g, LT("昨年からの全体の伸び率"), 30, 210);
					}
					else
					{
						TextLayout.Draw(g, LT("昨年からの全体の伸び率"), 30f, 196f, 110f, 12f, g.GetColor(), 0, 32);
					}
					y = 0;
					if (GameForm.GameKakoZinko > 0)
					{
						y = fanTotal * 100 / GameForm.GameKakoZinko - 100;
					}
					if (y > 0 && GameForm.GameKakoZinko > 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
						if (LanguageUtil.Japanese())
						{
							apdat_.frmGame_.DrawString(g, "+ " + (fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, "+ " + (fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
					}
					else if (y < 0 && GameForm.GameKakoZinko > 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						if (LanguageUtil.Japanese())
						{
							apdat_.frmGame_.DrawString(g, "- " + -(fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, "- " + -(fanTotal * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
					}
					else if (y == 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						// With no previous total, the raw total is shown with a plus sign, here
						// without a unit and at x 210.
						if (GameForm.GameKakoZinko == 0)
						{
							if (LanguageUtil.Japanese())
							{
								apdat_.frmGame_.DrawString(g, "+ " + fanTotal, 210, 210, 1);
							}
							else
							{
								apdat_.frmGame_.DrawStringS(g, "+ " + fanTotal, 210, 210, 1);
							}
						}
						else if (LanguageUtil.Japanese())
						{
							apdat_.frmGame_.DrawString(g, LT("同じ"), 210, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, LT("同じ"), 210, 210, 1);
						}
					}
				}
				// Rows start shifted up 17 pixels, one row height. From FormTime 10 they move down
				// one pixel per tick and settle at FormTime 27.
				int scroll = 0;
				if (GameForm.FormTime < 10)
				{
					scroll = -17;
				}
				else
				{
					scroll = -17 + (GameForm.FormTime - 10);
					if (scroll > 0)
					{
						scroll = 0;
					}
				}
				// Clips to the list area, 84 pixels tall from y 106, so rows shifted up or down
				// are cut at its edges.
				g.SetClip(0f, 106f, 240f, 84f);
				// k % 6 is the row and k / 6 the column, giving six rows per column. i is reused
				// as the bar length, on the same piecewise scale as mode 49.
				for (k = 0; k < 12; k++)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, GameForm.GameZinko[k % 6][k / 6] + string.Empty, 32 + 6 * (11 + 11 * (k / 6)), 106 + 17 * (k % 6) + 6 + 7 + scroll, 1);
					i = 0;
					if (GameForm.GameZinko[k % 6][k / 6] < 300)
					{
						i = 24 * GameForm.GameZinko[k % 6][k / 6] / 300;
					}
					else if (GameForm.GameZinko[k % 6][k / 6] < 500)
					{
						i = 24 + 6 * (GameForm.GameZinko[k % 6][k / 6] - 300) / 200;
					}
					else
					{
						i = 30 + 8 * (GameForm.GameZinko[k % 6][k / 6] - 500) / 499;
					}
					if (i == 0 && GameForm.GameZinko[k % 6][k / 6] > 0)
					{
						i = 1;
					}
					if (i > 0)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (k / 6)), 110 + 17 * (k % 6) + scroll, 134, 148, i, 8);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (k / 6)), 110 + 17 * (k % 6) + scroll, 134, 156, i, 8);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (k / 6)) + i, 110 + 17 * (k % 6) + scroll, 185, 148, 1, 8);
					}
				}
				g.SetClip(0f, 0f, 240f, 240f);
				surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
			}
			// ModeForm 55: in-house hardware design, with CPU, media and form-factor rows and a
			// confirm button.
			if (GameForm.ModeForm == 55)
			{
				DrawWindow(g, 218, 170, 11, LT("自社ハード開発"));
				// KikakuHiyou is recomputed on every frame as the sum of the three selected parts'
				// costs and written back to the shared field.
				GameForm.KikakuHiyou = 0;
				GameForm.KikakuHiyou += GameForm.CPUHiyou[GameForm.KikakuCPU];
				GameForm.KikakuHiyou += GameForm.MediaHiyou[GameForm.KikakuMedia];
				GameForm.KikakuHiyou += GameForm.KeitaiHiyou[GameForm.KikakuKeitai];
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 19, 86, 0, 0, 201, 109);
				g.SetClip(20f, 87f, 199f, 107f);
				apdat_.frmGame_.DrawHuman(g, 34, 172, 10, 15, 4);
				apdat_.frmGame_.DrawHuman(g, 52, 172, (int)GameForm.SyainFaceG[0], (int)GameForm.SyainBodyG[0], 4);
				count = 0;
				for (i = 1; i < GameForm.KaishaZisyaMax; i++)
				{
					if (GameForm.ZisyaSyain[i] >= 0)
					{
						apdat_.frmGame_.DrawHuman(g, 191 - 16 * count, 172, (int)GameForm.SyainFaceG[GameForm.ZisyaSyain[i]], (int)GameForm.SyainBodyG[GameForm.ZisyaSyain[i]], 8);
						count++;
					}
				}
				g.SetClip(0f, 0f, 240f, 240f);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				// Funds must strictly exceed the cost for the normal colour; otherwise the cost is
				// red.
				if (GameForm.Shikin > GameForm.KikakuHiyou)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				}
				else
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
				}
				apdat_.frmGame_.DrawString(g, YEN("万", (long)GameForm.KikakuHiyou), 214, 82, 1);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 94, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 117, 0, 109, 165, 18);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 40, 140, 0, 109, 165, 18);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				k = (LanguageUtil.Japanese() ? 0 : (-14));
				apdat_.frmGame_.DrawString(g, LT("開発費"), 108 + k, 82);
				g.SetColor(Graphics.GetColorOfRGB(228, 237, 252));
				apdat_.frmGame_.DrawString(g, LT("CPU"), 56, 108);
				apdat_.frmGame_.DrawString(g, LT("ﾒﾃﾞｨｱ"), 56, 131);
				apdat_.frmGame_.DrawString(g, LT("形態"), 56, 154);
				// The three rows and the confirm button get consecutive tap ids, rows first.
				surface.GameView.AddTouch(g, 3, 30, 88, 185, 28, 917504);
				surface.GameView.AddTouch(g, 3, 30, 111, 185, 28, 917505);
				surface.GameView.AddTouch(g, 3, 30, 134, 185, 28, 917506);
				surface.GameView.AddTouch(g, 2, 88, 197, 64, 14, 917507);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// The highlight width follows the selected name: its measured width plus 4 pixels.
				// StatusY 3 highlights the confirm button instead.
				if (GameForm.StatusY == 0)
				{
					apdat_.frmGame_.FillRect(g, 112, 108 + 23 * GameForm.StatusY - 12, GameForm.font.StringWidth(GameForm.CPUName[GameForm.KikakuCPU]) + 4, 14);
				}
				else if (GameForm.StatusY == 1)
				{
					apdat_.frmGame_.FillRect(g, 112, 108 + 23 * GameForm.StatusY - 12, GameForm.font.StringWidth(GameForm.MediaName[GameForm.KikakuMedia]) + 4, 14);
				}
				else if (GameForm.StatusY == 2)
				{
					apdat_.frmGame_.FillRect(g, 112, 108 + 23 * GameForm.StatusY - 12, GameForm.font.StringWidth(GameForm.KeitaiName[GameForm.KikakuKeitai]) + 4, 14);
				}
				else if (GameForm.StatusY == 3)
				{
					apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, GameForm.CPUName[GameForm.KikakuCPU], 114, 108);
				apdat_.frmGame_.DrawString(g, GameForm.MediaName[GameForm.KikakuMedia], 114, 131);
				apdat_.frmGame_.DrawString(g, GameForm.KeitaiName[GameForm.KikakuKeitai], 114, 154);
				// The arrow rows are 23 pixels apart at 98, 121 and 144. Any StatusY above 2 puts
				// the arrow by the confirm button.
				if (GameForm.StatusY == 0)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 98, 66, 0, 16, 10);
				}
				else if (GameForm.StatusY == 1)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 121, 66, 0, 16, 10);
				}
				else if (GameForm.StatusY == 2)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 192 + GameForm.KeyAnimeT / 3 % 2, 144, 66, 0, 16, 10);
				}
				else
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 152 + GameForm.KeyAnimeT / 3 % 2, 200, 66, 0, 16, 10);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("決定"), 120, 210, -1);
			}
			// ModeForm 56: the ending screen, with five figures and a speech bubble.
			if (GameForm.ModeForm == 56)
			{
				DrawWindow(g, 220, 170, 11, LT("エンディング"));
				DrawBox(g, 17, 85, 222, 193);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("ゲーム発展国++"), 120, 82, -1);
				// Poses alternate every three ticks; pairs such as 4 + t and 5 - t move in
				// opposite phase.
				apdat_.frmGame_.DrawHuman(g, 47, 140, 40, 23, 4 + GameForm.KeyAnimeT / 3 % 2);
				apdat_.frmGame_.DrawHuman(g, 79, 140, 33, 24, 5 - GameForm.KeyAnimeT / 3 % 2);
				apdat_.frmGame_.DrawHuman(g, 111, 140, 32, 20, 4 + GameForm.KeyAnimeT / 3 % 2);
				apdat_.frmGame_.DrawHuman(g, 143, 140, 33, 24, 9 - GameForm.KeyAnimeT / 3 % 2);
				apdat_.frmGame_.DrawHuman(g, 175, 140, 40, 23, 8 + GameForm.KeyAnimeT / 3 % 2);
				balloon = 44;
				if (balloon >= 0)
				{
					x = 120;
					y = 130;
					// The bubble anchor works out to x 118, y 124 from x 120, y 130.
					GameForm.DrawFukidashi(g, x - 2, y - 1 - 21 + 16, balloon, 0, 0);
				}
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 94, 197, 52, 14);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("了解"), 120, 210, -1);
				surface.GameView.AddTouch(g, 2, 0, 0, 240, view_.GetGameHeight());
			}
			// ModeForm 57: the finished hardware, with rename and ship buttons selected by StatusX
			// 0 or 1.
			if (GameForm.ModeForm == 57)
			{
				DrawWindow(g, 220, 170, 11, LT("自社ハードが完成"));
				DrawBox(g, 17, 85, 223, 195);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.HardIndex], 120, 82, -1);
				// SetImage_Hardware is called with the imgHard entry before that entry is drawn.
				apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], GameForm.HardGraph[GameForm.HardIndex]);
				apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], 32, 102, 0, 0, 80, 64);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				int cursorOffset = 0;
				// In Japanese, the highlight boxes are 52 pixels wide at x 58 and 130. In other
				// languages the left box widens to 82 pixels, starting 16 pixels further left, and
				// cursorOffset moves its arrow 15 pixels right.
				if (LanguageUtil.Japanese())
				{
					apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2, 197, 52, 14);
				}
				else if (GameForm.StatusX == 0)
				{
					cursorOffset = 15;
					apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2 - 16, 197, 82, 14);
				}
				else
				{
					apdat_.frmGame_.FillRect(g, 60 + 72 * GameForm.StatusX - 2, 197, 52, 14);
				}
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, LT("名前変更"), 84, 210, -1);
				apdat_.frmGame_.DrawString(g, LT("出荷する"), 156, 210, -1);
				surface.GameView.AddTouch(g, 2, 58, 197, 52, 14, 851968);
				surface.GameView.AddTouch(g, 2, 130, 197, 52, 14, 851969);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				apdat_.frmGame_.DrawString(g, LT("CPU"), 128, 106);
				apdat_.frmGame_.DrawString(g, LT("ﾒﾃﾞｨｱ"), 128, 138);
				apdat_.frmGame_.DrawString(g, LT("形態"), 128, 170);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, GameForm.CPUName[GameForm.KikakuCPU], 174, 122, -1);
				apdat_.frmGame_.DrawString(g, GameForm.MediaName[GameForm.KikakuMedia], 174, 154, -1);
				apdat_.frmGame_.DrawString(g, GameForm.KeitaiName[GameForm.KikakuKeitai], 174, 186, -1);
				// KaishaHardMax fills the count slot under the picture.
				apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>台目のｹﾞｰﾑ機"), JString.ValueOf(GameForm.KaishaHardMax)), 72, 186, -1);
				// The arrow sits right of the selected button and nudges left one pixel on
				// alternate 3-tick spans.
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 108 + 72 * GameForm.StatusX - GameForm.KeyAnimeT / 3 % 2 + cursorOffset, 200, 66, 0, 16, 10);
			}
			
			// ModeForm 100 with NetPage 0: two high-score pages, chosen by StatusX 0 or 1.
			if (GameForm.ModeForm == 100 && GameForm.NetPage == 0)
			{
				DrawWindow(g, 180, 140, 0, LT("ハイスコア ") + (GameForm.StatusX + 1) + "/2");
				surface.GameView.AddTouch(g, 23, 42 - GameForm.KeyAnimeT / 2 % 3, 55, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
				surface.GameView.AddTouch(g, 1, 192 + GameForm.KeyAnimeT / 2 % 3, 55, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
				apdat_.frmGame_.DrawHuman(g, 45, 72, 32, 20, 4);
				apdat_.frmGame_.DrawHuman(g, 179, 69, 33, 24, 8);
				DrawBox(g, 39, 93, 201, 182);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 102, 208, 148, 21, 15);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				string[] recordTitles = new string[2]
				{
					"最高売上本数",
					"20年までの最高資産"
				};
				g.DrawString(LT(recordTitles[GameForm.StatusX]), 120f, 77f, 2);
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));
				// A KirokuSuzi of 0 means no record, and the name line shows the no-record text
				// instead. The Japanese and other layouts differ only in vertical position.
				if (GameForm.KirokuSuzi[GameForm.StatusX] == 0)
				{
					if (LanguageUtil.Japanese())
					{
						apdat_.frmGame_.DrawString(g, LT("記録がありません"), 120, 138, -1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, LT("記録がありません"), 120, 134, -1);
					}
				}
				else if (LanguageUtil.Japanese())
				{
					apdat_.frmGame_.DrawString(g, LT(GameForm.KirokuName[GameForm.StatusX]), 120, 138, -1);
				}
				else
				{
					apdat_.frmGame_.DrawString(g, LT(GameForm.KirokuName[GameForm.StatusX]), 120, 134, -1);
				}
				g.SetColor(Graphics.GetColorOfRGB(200, 100, 60));
				// Page 0's value is formatted with JG_hon, page 1's as money with YEN.
				if (GameForm.StatusX == 0)
				{
					if (LanguageUtil.Japanese())
					{
						apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KirokuSuzi[GameForm.StatusX]), 180, 164, 1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KirokuSuzi[GameForm.StatusX]), 180, 170, 1);
					}
				}
				else if (LanguageUtil.Japanese())
				{
					apdat_.frmGame_.DrawString(g, YEN("万円", (long)GameForm.KirokuSuzi[GameForm.StatusX]), 180, 164, 1);
				}
				else
				{
					apdat_.frmGame_.DrawString(g, YEN("万円", (long)GameForm.KirokuSuzi[GameForm.StatusX]), 180, 170, 1);
				}
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				if (LanguageUtil.Japanese())
				{
					apdat_.frmGame_.DrawString(g, LT("ﾊｲｽｺｱ"), 60, 164);
				}
				else
				{
					apdat_.frmGame_.DrawString(g, LT("ハイスコア"), 60, 152);
				}
			}
			
			// ModeForm 101: choosing between two save slots with StatusX 0 or 1.
			if (GameForm.ModeForm == 101)
			{
				DrawWindow(g, 200, 145, 11, LT("セーブデータを選んで下さい"));
				apdat_.frmGame_.DrawHuman(g, 34, 83, 2, 0, 4);
				apdat_.frmGame_.DrawHuman(g, 190, 83, 10, 15, 8);
				DrawBox(g, 27, 102, 213, 146);
				DrawBox(g, 27, 152, 213, 196);
				g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
				string[] loadTitles = new string[2]
				{
					"中断データから再開",
					"セーブデータを読込"
				};
				TextLayout.Draw(g, LT(loadTitles[GameForm.StatusX]), 55f, 86f, 130f, 13f, g.GetColor(), 0, 34);
				g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
				// The highlight and the arrow move 50 pixels per slot.
				apdat_.frmGame_.FillRect(g, 80, 100 + 50 * GameForm.StatusX + 10, 96, 14);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 174 + GameForm.KeyAnimeT / 3 % 2, 100 + 50 * GameForm.StatusX + 12, 66, 0, 16, 10);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 34, 107, 216, 0, 27, 22);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 38, 159, 132, 129, 18, 18);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				for (i = 0; i < 2; i++)
				{
					y = 100 + 50 * i + 23;
					// Slot 0 reads the auto-save fields and slot 1 the regular save fields.
					string saveName = (i == 0) ? GameForm.KirokuLoadAutoName : GameForm.KirokuLoadGameName;
					long saveDay = (i == 0) ? GameForm.KirokuLoadAutoDay : GameForm.KirokuLoadGameDay;
					long saveMoney = (i == 0) ? GameForm.KirokuLoadAutoMoney : GameForm.KirokuLoadGameMoney;
					// Each slot's tap id carries the slot number, and the tap area gets wide
					// margins.
					surface.GameView.AddTouch(g, 10, 80, 100 + 50 * i + 10, 96, 14, 851968 | i, TouchOption.Create(16).Margin(240, 240, 10, 35));
					text = saveName;
					TextLayout.Draw(g, text, 80f, 100 + 50 * i + 10, 96f, 14f, g.GetColor(), 0, 34);
					// The day count converts at 48 per year, 4 per month and 4 weeks per month.
					// Day 53 gives year 53 / 48 + 1 = 2, month 13 - 12 + 1 = 2 and week 53 % 4 + 1
					// = 2. The auto-save day is moved one step ahead first.
					int day = (int)saveDay;
					if (i == 0)
					{
						day++;
					}
					string dateArgs = string.Concat(new object[5]
				{
					day / 48 + 1,
					"\t",
					day / 4 - day / 48 * 12 + 1,
					"\t",
					day % 4 + 1
				});
					string dateText = StringUtil.Replace(LT("<0>年 <1>月 <2>週"), dateArgs);
					apdat_.frmGame_.DrawString(g, dateText, 34, y + 16 + 2, 0);
					text = YEN("万円", saveMoney);
					apdat_.frmGame_.DrawString(g, text, 206, y + 16 + 2, 1);
				}
			}
			// ModeForm 99: a debug window on a 216-pixel square, centred by moving the origin,
			// with its page chosen by DebugFormY.
			if (GameForm.ModeForm == 99)
			{
				apdat_.frmGame_.SetOrigin(g, Canvas.GetInstance().GetWidth() / 2 - 108, Canvas.GetInstance().GetHeight() / 2 - 108);
				g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.FillRect(g, 0, 0, 216, 216);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				apdat_.frmGame_.DrawString(g, "ﾃﾞﾊﾞｯｸﾞｳｨﾝﾄﾞｳ " + (GameForm.DebugFormY + 1), 69, 24);
				// Page 99 draws its own full grid, so no row highlight is drawn for it.
				if (GameForm.DebugFormY != 99)
				{
					g.SetColor(Graphics.GetColorOfRGB(65, 65, 145));
					apdat_.frmGame_.FillRect(g, 10, 35 + 15 * GameForm.DebugStatusY, 196, 15);
				}
				switch (GameForm.DebugFormY)
				{
					case 0:
						{
							for (i = 0; i < 2; i++)
							{
								g.SetColor(Graphics.GetColorOfRGB(145, 65, 65));
								// ON/OFF marker: DM_On[i] of 1 puts the box at x 139 under ON, and
								// 0 puts it at x 175 under OFF.
								apdat_.frmGame_.FillRect(g, 139 + 36 * (1 - GameForm.DM_On[i]), 50 + 15 * i, 24, 15);
								g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
								apdat_.frmGame_.DrawString(g, "ON    OFF", 142, 65 + 15 * i);
							}
							// A value of 0 shows the off label; otherwise the shown index is
							// DM_On[3] - 1, so 1 shows bgm0.
							if (GameForm.DM_On[3] == 0)
							{
								apdat_.frmGame_.DrawString(g, "< 消す >", 70, 95);
							}
							else
							{
								apdat_.frmGame_.DrawString(g, "< bgm" + (GameForm.DM_On[3] - 1) + " >", 70, 95);
							}
							g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
							if (GameForm.DM_On[4] == 0)
							{
								apdat_.frmGame_.DrawString(g, "< 消す >", 70, 110);
							}
							else
							{
								apdat_.frmGame_.DrawString(g, "< se" + (GameForm.DM_On[4] - 1) + " >", 70, 110);
							}
							g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
							apdat_.frmGame_.DrawString(g, "▼画像更新", 20, 50);
							apdat_.frmGame_.DrawString(g, "各種処理", 20, 65);
							apdat_.frmGame_.DrawString(g, "描画系測定", 20, 80);
							apdat_.frmGame_.DrawString(g, "BGM", 20, 95);
							apdat_.frmGame_.DrawString(g, "効果音", 20, 110);
							apdat_.frmGame_.DrawString(g, "組合わせ結果編集ﾓｰﾄﾞ", 20, 125);
							apdat_.frmGame_.DrawString(g, "ｷｬﾗの顔と体確認", 20, 140);
							// These arrow rows show one option label chosen by DebugZougakuX,
							// DebugEventX or DebugHikkosiX. A value outside the listed ones leaves
							// the label blank.
							apdat_.frmGame_.DrawString(g, "<<                      >>", 20, 155);
							if (GameForm.DebugZougakuX == 0)
							{
								apdat_.frmGame_.DrawString(g, "資金増額", 38, 155);
							}
							else if (GameForm.DebugZougakuX == 1)
							{
								apdat_.frmGame_.DrawString(g, "研究データ最大", 38, 155);
							}
							else if (GameForm.DebugZougakuX == 2)
							{
								apdat_.frmGame_.DrawString(g, "アイテム全部所持", 38, 155);
							}
							else if (GameForm.DebugZougakuX == 3)
							{
								apdat_.frmGame_.DrawString(g, "次のゲームを殿堂入り", 38, 155);
							}
							else if (GameForm.DebugZougakuX == 4)
							{
								apdat_.frmGame_.DrawString(g, "資金マイナス", 38, 155);
							}
							else if (GameForm.DebugZougakuX == 5)
							{
								apdat_.frmGame_.DrawString(g, "ｼﾞｬﾝﾙと内容を全表示", 38, 155);
							}
							else if (GameForm.DebugZougakuX == 6)
							{
								apdat_.frmGame_.DrawString(g, "ハードを全部発売", 38, 155);
							}
							else if (GameForm.DebugZougakuX == 7)
							{
								apdat_.frmGame_.DrawString(g, "作っているゲーム最強に", 38, 155);
							}
							else if (GameForm.DebugZougakuX == 8)
							{
								apdat_.frmGame_.DrawString(g, "方向性ポイント最大", 38, 155);
							}
							else if (GameForm.DebugZougakuX == 9)
							{
								apdat_.frmGame_.DrawString(g, "ファン最大", 38, 155);
							}
							apdat_.frmGame_.DrawString(g, "募集で全員出現", 20, 170);
							apdat_.frmGame_.DrawString(g, "<<                      >>", 20, 185);
							if (GameForm.DebugEventX == 0)
							{
								apdat_.frmGame_.DrawString(g, "喜びイベント表示", 38, 185);
							}
							else if (GameForm.DebugEventX == 1)
							{
								apdat_.frmGame_.DrawString(g, "ちょっと喜びイベント表示", 38, 185);
							}
							else if (GameForm.DebugEventX == 2)
							{
								apdat_.frmGame_.DrawString(g, "悲しみイベント表示", 38, 185);
							}
							else if (GameForm.DebugEventX == 3)
							{
								apdat_.frmGame_.DrawString(g, "ハード発表会", 38, 185);
							}
							else if (GameForm.DebugEventX == 4)
							{
								apdat_.frmGame_.DrawString(g, "おもしろアップ挑戦", 38, 185);
							}
							else if (GameForm.DebugEventX == 5)
							{
								apdat_.frmGame_.DrawString(g, "移動用座標の表示", 38, 185);
							}
							else if (GameForm.DebugEventX == 6)
							{
								apdat_.frmGame_.DrawString(g, "アイテム購入", 38, 185);
							}
							else if (GameForm.DebugEventX == 7)
							{
								apdat_.frmGame_.DrawString(g, "ゲームデックス", 38, 185);
							}
							else if (GameForm.DebugEventX == 8)
							{
								apdat_.frmGame_.DrawString(g, "引っ越しイベント", 38, 185);
							}
							else if (GameForm.DebugEventX == 9)
							{
								apdat_.frmGame_.DrawString(g, "停電発生", 38, 185);
							}
							else if (GameForm.DebugEventX == 10)
							{
								apdat_.frmGame_.DrawString(g, "バグ回収　小", 38, 185);
							}
							else if (GameForm.DebugEventX == 11)
							{
								apdat_.frmGame_.DrawString(g, "バグ回収　大", 38, 185);
							}
							else if (GameForm.DebugEventX == 12)
							{
								apdat_.frmGame_.DrawString(g, "雑誌紹介", 38, 185);
							}
							else if (GameForm.DebugEventX == 13)
							{
								apdat_.frmGame_.DrawString(g, "日本ゲーム発展大賞", 38, 185);
							}
							else if (GameForm.DebugEventX == 14)
							{
								apdat_.frmGame_.DrawString(g, "年俸が引かれる", 38, 185);
							}
							else if (GameForm.DebugEventX == 15)
							{
								apdat_.frmGame_.DrawString(g, "ファンの世代交代", 38, 185);
							}
							else if (GameForm.DebugEventX == 16)
							{
								apdat_.frmGame_.DrawString(g, "行列が発生する", 38, 185);
							}
							else if (GameForm.DebugEventX == 17)
							{
								apdat_.frmGame_.DrawString(g, "エンディング突入", 38, 185);
							}
							apdat_.frmGame_.DrawString(g, "<<                      >>", 20, 200);
							if (GameForm.DebugHikkosiX == 0)
							{
								apdat_.frmGame_.DrawString(g, "引っ越し 小オフィス", 38, 200);
							}
							else if (GameForm.DebugHikkosiX == 1)
							{
								apdat_.frmGame_.DrawString(g, "引っ越し 中オフィス", 38, 200);
							}
							else if (GameForm.DebugHikkosiX == 2)
							{
								apdat_.frmGame_.DrawString(g, "引っ越し 大オフィス", 38, 200);
							}
							break;
						}
					case 1:
						{
							g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
							apdat_.frmGame_.DrawString(g, "嘘ゲーム商品情報追加？", 20, 50);
							apdat_.frmGame_.DrawString(g, "全社員を帰らせる？", 20, 65);
							apdat_.frmGame_.DrawString(g, "全社員をデスクに戻す？", 20, 80);
							apdat_.frmGame_.DrawString(g, "ゲーム商品をログ出力？", 20, 95);
							// The bubble preview shows fukiDebugId + 1 out of 45 and draws that
							// bubble beside the text.
							apdat_.frmGame_.DrawString(g, "フキダシ確認" + (fukiDebugId + 1) + "/45", 20, 110);
							GameForm.DrawFukidashi(g, 180, 113, fukiDebugId, 0, 0);
							break;
						}
					default:
						{
							// In the default branch only page 99 draws anything; other unlisted
							// pages show just the header.
							if (GameForm.DebugFormY != 99)
							{
								break;
							}
							// The grid page moves the origin to centre a 240-pixel square and
							// clears it.
							apdat_.frmGame_.SetOrigin(g, Canvas.GetInstance().GetWidth() / 2 - 120, Canvas.GetInstance().GetHeight() / 2 - 120);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							apdat_.frmGame_.FillRect(g, 0, 0, 240, 240);
							// In the grid, columns are genres (i) and rows are up to 48 contents
							// starting at DebugKumiFormY. Each cell is 5 pixels, coloured by its
							// KumiZyanruNaiyo value 0 to 5; any other value keeps the previous
							// colour.
							for (k = 0; k < 48; k++)
							{
								for (i = 0; i < GameForm.ZyanruMax; i++)
								{
									if (i < GameForm.ZyanruMax && k + GameForm.DebugKumiFormY < GameForm.NaiyoMax)
									{
										switch (GameForm.KumiZyanruNaiyo[i][k + GameForm.DebugKumiFormY])
										{
											case 0:
												g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
												break;
											case 1:
												g.SetColor(Graphics.GetColorOfRGB(30, 30, 160));
												break;
											case 2:
												g.SetColor(Graphics.GetColorOfRGB(0, 0, 255));
												break;
											case 3:
												g.SetColor(Graphics.GetColorOfRGB(160, 30, 30));
												break;
											case 4:
												g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
												break;
											case 5:
												g.SetColor(Graphics.GetColorOfRGB(0, 255, 0));
												break;
										}
										apdat_.frmGame_.FillRect(g, i * 5, k * 5, 5, 5);
									}
								}
							}
							g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
							// Outlines the cursor cell. The labels name the genre and content at
							// the cursor through the ZyanruPointIndex and NaiyoPointIndex
							// mappings.
							g.DrawRect(GameForm.DebugKumiX * 5, GameForm.DebugKumiY * 5, 5f, 5f);
							apdat_.frmGame_.DrawString(g, GameForm.DebugKumiX + " " + GameForm.ZyanruName[GameForm.ZyanruPointIndex[GameForm.DebugKumiX]], 120, 14);
							apdat_.frmGame_.DrawString(g, GameForm.DebugKumiY + GameForm.DebugKumiFormY + " " + GameForm.NaiyoName[GameForm.NaiyoPointIndex[GameForm.DebugKumiY + GameForm.DebugKumiFormY]], 120, 29);
							string[] resultNames = new string[6]
						{
							"何もなし",
							"まあ良い",
							"傑作です",
							"微妙だな",
							"悪いです",
							"独創的だ"
						};
							// The cell value indexes resultNames directly, so it must be between 0
							// and 5.
							apdat_.frmGame_.DrawString(g, string.Concat(new object[3]
						{
							GameForm.KumiZyanruNaiyo[GameForm.DebugKumiX][GameForm.DebugKumiY + GameForm.DebugKumiFormY],
							" ",
							resultNames[(int)GameForm.KumiZyanruNaiyo[GameForm.DebugKumiX][GameForm.DebugKumiY + GameForm.DebugKumiFormY]]
						}), 120, 44);
							break;
						}
				}
				// After the debug window, the origin is left centred for a 240-pixel square.
				apdat_.frmGame_.SetOrigin(g, Canvas.GetInstance().GetWidth() / 2 - 120, Canvas.GetInstance().GetHeight() / 2 - 120);
			}
		}
    }
}

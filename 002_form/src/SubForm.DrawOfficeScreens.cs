/*
 * Renders, in a single call, the one screen that GameForm.ModeForm currently selects. The choices
 * are a character sprite viewer, a three-page company and market report, a desk seating editor, a
 * paged reading window, an event cut-in, an item page, a policy list, a contract detail, a
 * company-naming dialog, an employee training screen and a booth option list. Every block reads
 * shared static state on GameForm: cursor fields StatusX/StatusY, page fields
 * FormX/FormY/FormPageNow, the tick counter KeyAnimeT and per-screen timers. It draws through
 * apdat_.frmGame_ helpers and registers touch rectangles with surface.GameView.AddTouch, whose
 * numeric ids are left for input code to interpret. Several blocks also advance shared state while
 * drawing: some timers move only when main.AppData.commonFramesUpdate_ is set, others on every
 * call. Some blocks set GameForm.FormUnload to 1, which later blocks in the same mode read to show
 * a blinking continue marker.
 */
using System;
using System.Collections.Generic;
using java.lang;
using bririlin.unity;
using bririlin.unity.surface;
using bririlin.unity.system;
using bririlin.unity.ui;
using bririlin.unity.util;
using UnityEngine;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// The mode checks are separate ifs rather than an else-if chain, but no shown block
		/// changes ModeForm, so at most one block draws per call. Many blocks narrow the clip and
		/// then restore it with SetClip(0,0,240,240), so the code assumes a 240-by-240 logical
		/// canvas; a block that forgets to restore the clip would also clip everything drawn after
		/// it.
		/// </summary>
		public void _drawOfficeScreens(bririlin.unity.ui.Graphics g)
		{
			
			// Mode 30 is a sprite viewer with two layouts chosen by DebugHumanMode. Layout 0 shows
			// one face/body pair in every pose next to a settings panel; layout 1 shows a
			// scrollable grid of every face against every body. Any other DebugHumanMode value
			// draws only the framed background.
			if (GameForm.ModeForm == 30)
			{
				// Three nested filled rectangles (white, blue, white), each inset by one pixel,
				// leave a one-pixel blue border at 11..228 inside a white outer edge.
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
				apdat_.frmGame_.FillRect(g, 10, 10, 220, 220);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(55, 55, 255));
				apdat_.frmGame_.FillRect(g, 11, 11, 218, 218);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
				apdat_.frmGame_.FillRect(g, 12, 12, 216, 216);
				// x and y anchor the settings panel at (180,148); both are later reused as scratch
				// coordinates for the sprite cells, so their values after this panel no longer
				// refer to it.
				int x = 180;
				int y = 148;
				if (GameForm.DebugHumanMode == 0)
				{
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(175, 175, 255));
					// The highlight bar follows the selected settings row; rows are 15 pixels
					// apart, so DebugStatusY 2 puts the bar top at 148+30=178.
					apdat_.frmGame_.FillRect(g, x - 2, y + GameForm.DebugStatusY * 15, 40, 14);
					// The two arrow markers sit on either side of the highlighted row and drift
					// outward by KeyAnimeT/2%3 pixels. For example, KeyAnimeT 5 gives 2, which
					// places the left arrow at 180-8-2=170 and the right one at 180+40+2=222.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x - 4 - 4 - GameForm.KeyAnimeT / 2 % 3, y + 2 + GameForm.DebugStatusY * 15, 20, 0, 4, 8);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 36 + 4 + GameForm.KeyAnimeT / 2 % 3, y + 2 + GameForm.DebugStatusY * 15, 16, 0, 4, 8);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(0, 0, 0));
					// Six text rows are drawn 15 pixels apart, each with its baseline 12 below the
					// row top: face index, body index, direction and three on/off flags. They line
					// up with the highlight rows above.
					apdat_.frmGame_.DrawString(g, "顔 " + GameForm.DebugFaceIndex, x, y + 12);
					apdat_.frmGame_.DrawString(g, "体 " + GameForm.DebugBodyIndex, x, y + 15 + 12);
					apdat_.frmGame_.DrawString(g, "向き " + GameForm.DebugHumanDirec, x, y + 30 + 12);
					// Each flag is treated as off only when it equals zero; any non-zero value
					// prints the ON text.
					if (GameForm.DebugVisKage == 0)
					{
						apdat_.frmGame_.DrawString(g, "影  ｵﾌ", x, y + 45 + 12);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, "影  ON", x, y + 45 + 12);
					}
					if (GameForm.DebugVisNumber == 0)
					{
						apdat_.frmGame_.DrawString(g, "数字ｵﾌ", x, y + 60 + 12);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, "数字ON", x, y + 60 + 12);
					}
					// DebugVisSyurui also decides further down whether poses 16-41 or only 16-17
					// are drawn, so this label and the pose set always agree.
					if (GameForm.DebugVisSyurui == 0)
					{
						apdat_.frmGame_.DrawString(g, " 社員", x, y + 75 + 12);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, " 受付", x, y + 75 + 12);
					}
					// Paints grey 16x32 cell backgrounds for a 4x4 grid with an 18-pixel column
					// pitch and a 34-pixel row pitch from (30,20). Cell i sits at column i%4 and
					// row i/4; for example i=5 lands at (48,54). The loop leaves x and y at the
					// last cell, and the calls below overwrite them.
					for (int i = 0; i < 16; i++)
					{
						x = 30 + i % 4 * 18;
						y = 20 + i / 4 * 34;
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(230, 230, 230));
						apdat_.frmGame_.FillRect(g, x, y, 16, 32);
					}
					// Poses 0-15 go into the prepared cells in row-major order. The assignments
					// inside the argument lists only move x and y; both are reset at the end of
					// the list before the next layout uses them.
					apdat_.frmGame_.DrawHuman(g, x = 30, y = 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 0);
					apdat_.frmGame_.DrawHuman(g, x = 48, y = 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 1);
					apdat_.frmGame_.DrawHuman(g, x = 66, y = 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 2);
					apdat_.frmGame_.DrawHuman(g, x = 84, y = 20, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 3);
					apdat_.frmGame_.DrawHuman(g, x = 30, y = 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 4);
					apdat_.frmGame_.DrawHuman(g, x = 48, y = 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 5);
					apdat_.frmGame_.DrawHuman(g, x = 66, y = 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 6);
					apdat_.frmGame_.DrawHuman(g, x = 84, y = 54, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 7);
					apdat_.frmGame_.DrawHuman(g, x = 30, y = 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 8);
					apdat_.frmGame_.DrawHuman(g, x = 48, y = 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 9);
					apdat_.frmGame_.DrawHuman(g, x = 66, y = 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 10);
					apdat_.frmGame_.DrawHuman(g, x = 84, y = 88, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 11);
					apdat_.frmGame_.DrawHuman(g, x = 30, y = 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 12);
					apdat_.frmGame_.DrawHuman(g, x = 48, y = 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 13);
					apdat_.frmGame_.DrawHuman(g, x = 66, y = 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 14);
					apdat_.frmGame_.DrawHuman(g, x = 84, y = 122, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 15);
					x = 30;
					y = 20;
					// With DebugVisSyurui zero, poses 16-41 are laid out from x=106 (x+76) in rows
					// 20 pixels apart, followed by a two-column stack for poses 34-41 at 22-pixel
					// steps. With any other value, only poses 16 and 17 are drawn.
					if (GameForm.DebugVisSyurui == 0)
					{
						apdat_.frmGame_.DrawHuman(g, x + 76, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 16);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 17);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 40, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 18);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 60, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 19);
						apdat_.frmGame_.DrawHuman(g, x + 76, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 20);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 21);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 40, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 22);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 60, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 23);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 80, y + 34, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 24);
						apdat_.frmGame_.DrawHuman(g, x + 76, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 25);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 26);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 40, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 27);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 60, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 28);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 80, y + 62, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 29);
						apdat_.frmGame_.DrawHuman(g, x + 76, y + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 30);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 31);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 40, y + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 32);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 60, y + 96, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 33);
						// This animated preview at (76,170) uses base pose 20 when DebugHumanDirec
						// is even and 25 when odd, adding 1 on alternate 6-tick intervals. For
						// example, direction 3 with KeyAnimeT 7 gives 20+5+1=26.
						apdat_.frmGame_.DrawHuman(g, x + 46, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 20 + GameForm.DebugHumanDirec % 2 * 5 + GameForm.KeyAnimeT / 6 % 2);
						apdat_.frmGame_.DrawHuman(g, x + 76, y + 124, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 34);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 124, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 35);
						apdat_.frmGame_.DrawHuman(g, x + 76, y + 124 + 22, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 36);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 124 + 22, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 37);
						apdat_.frmGame_.DrawHuman(g, x + 76, y + 124 + 44, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 38);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 124 + 44, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 39);
						apdat_.frmGame_.DrawHuman(g, x + 76, y + 124 + 66, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 40);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y + 124 + 66, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 41);
					}
					else
					{
						apdat_.frmGame_.DrawHuman(g, x + 76, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 16);
						apdat_.frmGame_.DrawHuman(g, x + 76 + 20, y, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 17);
					}
					// The left walking preview at (30,170) uses four poses per direction and
					// toggles between the first two every 6 ticks. For example, direction 2 with
					// KeyAnimeT 13 gives 8+(13/6%2)=8+0=8.
					apdat_.frmGame_.DrawHuman(g, x, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4 + GameForm.KeyAnimeT / 6 % 2);
					// The right preview at (54,170) cycles a four-step sequence every 2 ticks:
					// offsets 0, 2, 0, 3 within the direction's group of four. Offset 1 therefore
					// appears only in the left preview.
					if (GameForm.KeyAnimeT / 2 % 4 == 0)
					{
						apdat_.frmGame_.DrawHuman(g, x + 24, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4);
					}
					if (GameForm.KeyAnimeT / 2 % 4 == 1)
					{
						apdat_.frmGame_.DrawHuman(g, x + 24, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4 + 2);
					}
					if (GameForm.KeyAnimeT / 2 % 4 == 2)
					{
						apdat_.frmGame_.DrawHuman(g, x + 24, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4);
					}
					if (GameForm.KeyAnimeT / 2 % 4 == 3)
					{
						apdat_.frmGame_.DrawHuman(g, x + 24, y + 150, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 4 + 3);
					}
				}
				else if (GameForm.DebugHumanMode == 1)
				{
					// In layout 1 the grid origin is shifted left 18 pixels per StatusX step and
					// up 34 pixels per StatusY step from (30,20). This is how the cursor fields
					// scroll the 25x48 sheet.
					x = 30 - GameForm.StatusX * 18;
					y = 20 - GameForm.StatusY * 34;
					for (int i = 0; i < 25; i++)
					{
						for (int j = 0; j < 48; j++)
						{
							// Body i selects the column and face j selects the row. All cells
							// share one walking frame derived from DebugHumanDirec and KeyAnimeT.
							apdat_.frmGame_.DrawHuman(g, x + i * 18, y + j * 32, j, i, GameForm.DebugHumanDirec * 4 + GameForm.KeyAnimeT / 6 % 2);
						}
					}
					// Column numbers are pinned at y 14 while following the horizontal scroll.
					// Each is drawn four times in white at one-pixel offsets and then in red on
					// top, giving an outline that stays readable over the sprites.
					for (int i = 0; i < 25; i++)
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
						apdat_.frmGame_.DrawString(g, i + string.Empty, x + i * 18 + 4 - 1, 14);
						apdat_.frmGame_.DrawString(g, i + string.Empty, x + i * 18 + 4 + 1, 14);
						apdat_.frmGame_.DrawString(g, i + string.Empty, x + i * 18 + 4, 13);
						apdat_.frmGame_.DrawString(g, i + string.Empty, x + i * 18 + 4, 15);
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
						apdat_.frmGame_.DrawString(g, i + string.Empty, x + i * 18 + 4, 14);
					}
					// Row numbers are pinned at x 4 while following the vertical scroll. The +20
					// offset places each label inside its 32-pixel row, and the same
					// white-outline-then-red technique is used.
					for (int i = 0; i < 48; i++)
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
						apdat_.frmGame_.DrawString(g, i + string.Empty, 3, y + i * 32 + 12 + 8);
						apdat_.frmGame_.DrawString(g, i + string.Empty, 5, y + i * 32 + 12 + 8);
						apdat_.frmGame_.DrawString(g, i + string.Empty, 4, y + i * 32 + 12 + 8 - 1);
						apdat_.frmGame_.DrawString(g, i + string.Empty, 4, y + i * 32 + 12 + 8 + 1);
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
						apdat_.frmGame_.DrawString(g, i + string.Empty, 4, y + i * 32 + 12 + 8);
					}
				}
			}
			// Mode 32 is a three-page report paged by FormX: 0 company figures, 1 fan counts per
			// group, 2 hardware market share. The title shows FormX+1 out of 3.
			if (GameForm.ModeForm == 32)
			{
				DrawWindow(g, 218, 170, 11, MyFormBase.LT("市場リサーチ ") + (GameForm.FormX + 1) + "/3");
				DrawBox(g, 18, 85, 219, 195);
				// These page-turn touch regions use ids 16 (left) and 18 (right) with 35/30-pixel
				// margins that enlarge the hit area. Their x positions wobble with KeyAnimeT/2%3
				// like the other arrow markers.
				surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				// order receives the indices 0..BestListMax-1 sorted by KaishaBestHonsu in
				// descending order using an insertion sort. The fixed size of 10 means BestListMax
				// must not exceed 10. A swap happens only on strictly greater values, so ties keep
				// the lower index first. For example, values [5,9,7] give order [1,2,0]. If
				// BestListMax is 0, order[0] stays 0.
				int[] order = new int[10];
				for (int i = 0; i < GameForm.BestListMax; i++)
				{
					order[i] = i;
				}
				for (int i = 0; i < GameForm.BestListMax; i++)
				{
					for (int j = i; j > 0; j--)
					{
						// The inner loop moves the new element left only while it is larger than
						// its neighbour, then stops; the prefix is already sorted, so nothing
						// further left needs to be compared.
						if (GameForm.KaishaBestHonsu[order[j]] > GameForm.KaishaBestHonsu[order[j - 1]])
						{
							int tmp = order[j - 1];
							order[j - 1] = order[j];
							order[j] = tmp;
						}
						else
						{
							break;
						}
					}
				}
				// Page 0 lists company figures in two columns on rows 19 pixels apart (108, 127,
				// 146, 165, 184), with the record row at 210.
				if (GameForm.FormX == 0)
				{
					// Only genres and contents whose enabled level is 2 or more are counted;
					// entries at lower levels are not included in either total.
					int genreCount = 0;
					int contentCount = 0;
					for (int i = 0; i < GameForm.ZyanruMax; i++)
					{
						if (GameForm.ZyanruEnabled[i] >= 2)
						{
							genreCount++;
						}
					}
					for (int i = 0; i < GameForm.NaiyoMax; i++)
					{
						if (GameForm.NaiyoEnabled[i] >= 2)
						{
							contentCount++;
						}
					}
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					// The company name replaces the <0> placeholder of the translated heading.
					// Here and below, strings anchored at x 120 pass -1 as the final argument,
					// while values ending at the right-hand columns (120, 208) pass 1.
					apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0> 会社情報"), GameForm.KaishaName), 120, 82, -1);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("会社人気"), 30, 108);
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("発売ｹﾞｰﾑ"), 30, 127);
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("殿堂入り"), 30, 146);
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("ﾌｧﾝの数"), 130, 108);
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("ｼﾞｬﾝﾙ"), 148, 127);
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("内容"), 148, 146);
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("最高売上数"), 30, 165);
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("今期の利益"), 30, 184);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 130, 115, 70, 69, 14, 14);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 130, 134, 84, 69, 14, 14);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
					// Japanese text uses DrawString, and other languages use DrawStringS at a
					// shifted x. The same split appears throughout the file wherever translated
					// text could be longer.
					if (bririlin.unity.util.Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("ｹﾞｰﾑﾃﾞｯｸｽ記録"), 32, 210);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, MyFormBase.LT("ｹﾞｰﾑﾃﾞｯｸｽ記録"), 22, 210);
					}
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					if (bririlin.unity.util.Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.YEN("人", (long)GameForm.GameDexSaiko), 208, 210, 1);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>人"), MyFormBase.UNI("人", (long)GameForm.GameDexSaiko)), 218, 210, 1);
					}
					apdat_.frmGame_.DrawString(g, GameForm.KaishaFanMax + string.Empty, 208, 108, 1);
					apdat_.frmGame_.DrawString(g, GameForm.KaishaNinki + string.Empty, 120, 108, 1);
					// In Japanese the game count and hall-of-fame count carry a unit through a <0>
					// template; other languages print the bare number.
					if (bririlin.unity.util.Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>本"), JString.ValueOf(GameForm.GameMax)), 120, 127, 1);
						apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>本"), JString.ValueOf(GameForm.KaishaDendou)), 120, 146, 1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, JString.ValueOf(GameForm.GameMax), 120, 127, 1);
						apdat_.frmGame_.DrawString(g, JString.ValueOf(GameForm.KaishaDendou), 120, 146, 1);
					}
					apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>個"), JString.ValueOf(genreCount)), 208, 127, 1);
					apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>個"), JString.ValueOf(contentCount)), 208, 146, 1);
					// profit adds SyusiList[j][0][0] and subtracts SyusiList[j][1][0] for every
					// entry. For example, entries (120,80) and (50,70) give 40-20=20. A negative
					// result makes the value print in red below.
					int profit = 0;
					for (int j = 0; j < GameForm.SyusiList.Length; j++)
					{
						profit += GameForm.SyusiList[j][0][0];
						profit -= GameForm.SyusiList[j][1][0];
					}
					// Only rows 3 and 4 (best sales and profit) can be highlighted: row 3+StatusY
					// gives a bar top of 108+19*3-13=152 for StatusY 0 and 171 for StatusY 1.
					// These match the two touch regions at y 147 and 166, whose ids differ only in
					// the low bit (917504 and 917505).
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(180, 200, 255));
					if (bririlin.unity.util.Language.Japanese())
					{
						apdat_.frmGame_.FillRect(g, 104, 108 + 19 * (3 + GameForm.StatusY) - 12 - 1, 106, 14);
					}
					else
					{
						apdat_.frmGame_.FillRect(g, 119, 108 + 19 * (3 + GameForm.StatusY) - 12 - 1, 91, 14);
					}
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					// order[0] is the entry with the highest KaishaBestHonsu, so only the best
					// single result is shown.
					apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KaishaBestHonsu[order[0]]), 208, 165, 1);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					if (profit < 0)
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 0, 0));
					}
					apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", (long)profit), 208, 184, 1);
					// The cursor arrow sits at the right end of the highlighted row and drifts
					// with KeyAnimeT/2%3.
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 210 - GameForm.KeyAnimeT / 2 % 3, 108 + 19 * (3 + GameForm.StatusY) - 12 + 2, 66, 0, 16, 10);
					surface.GameView.AddTouch(g, 3, 104, 147, 106, 24, 917504);
					surface.GameView.AddTouch(g, 3, 104, 166, 106, 24, 917505);
				}
				else if (GameForm.FormX == 1)
				{
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					// The company name and the formatted fan total are joined with a tab into one
					// argument for the two-placeholder template <0>/<1>.
					string text = GameForm.KaishaName + "\t" + MyFormBase.UNI(string.Empty, (long)GameForm.KaishaFanMax);
					TextLayout.Draw(g, bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>のファン 合計 <1>"), text), 15f, 70f, 210f, 12f, g.GetColor(), 0, 34);
					DrawFan(g);
					if (bririlin.unity.util.Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("昨年からの全体の伸び率"), 30, 210);
					}
					else
					{
						TextLayout.Draw(g, MyFormBase.LT("昨年からの全体の伸び率"), 30f, 196f, 110f, 12f, g.GetColor(), 0, 32);
					}
					// growth is the percentage change: fans*100/previous-100, using integer
					// division. For example, 1500 fans against 1200 gives 125-100=25, printed as
					// "+ 25%". 900 against 1200 gives -25, printed as "- 25%". When GameKakoZinko
					// is 0, growth stays 0, and the equal branch prints the raw fan count with a
					// plus sign instead of a percentage.
					int growth = 0;
					if (GameForm.GameKakoZinko > 0)
					{
						growth = GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100;
					}
					if (growth > 0 && GameForm.GameKakoZinko > 0)
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 255));
						if (bririlin.unity.util.Language.Japanese())
						{
							apdat_.frmGame_.DrawString(g, "+ " + (GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, "+ " + (GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
					}
					else if (growth < 0 && GameForm.GameKakoZinko > 0)
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
						if (bririlin.unity.util.Language.Japanese())
						{
							apdat_.frmGame_.DrawString(g, "- " + -(GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, "- " + -(GameForm.KaishaFanMax * 100 / GameForm.GameKakoZinko - 100) + "%", 204, 210, 1);
						}
					}
					else if (growth == 0)
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
						if (GameForm.GameKakoZinko == 0)
						{
							if (bririlin.unity.util.Language.Japanese())
							{
								apdat_.frmGame_.DrawString(g, "+ " + GameForm.KaishaFanMax, 210, 210, 1);
							}
							else
							{
								apdat_.frmGame_.DrawStringS(g, "+ " + GameForm.KaishaFanMax, 210, 210, 1);
							}
						}
						else if (bririlin.unity.util.Language.Japanese())
						{
							apdat_.frmGame_.DrawString(g, MyFormBase.LT("同じ"), 210, 210, 1);
						}
						else
						{
							apdat_.frmGame_.DrawStringS(g, MyFormBase.LT("同じ"), 210, 210, 1);
						}
					}
					// Ten cells are laid out as two columns of five: i%5 is the row and i/5 the
					// column, and GameZinko is indexed [row][column]. Numbers end at x 98 (column
					// 0) or 164 (column 1), and rows are 17 pixels apart.
					for (int i = 0; i < 10; i++)
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
						apdat_.frmGame_.DrawString(g, GameForm.GameZinko[i % 5][i / 5] + string.Empty, 32 + 6 * (11 + 11 * (i / 5)), 106 + 17 * (i % 5) + 6 + 7, 1);
						int barWidth = 0;
						// The bar width is piecewise so that large counts stay short. Values 0-299
						// map to 0-23 pixels, 300-499 add up to 6 more, and 500 and above add 8
						// per 499. For example, 150 gives 12, 400 gives 24+3=27 and 999 gives
						// 30+8=38; larger values keep growing past 38.
						if (GameForm.GameZinko[i % 5][i / 5] < 300)
						{
							barWidth = 24 * GameForm.GameZinko[i % 5][i / 5] / 300;
						}
						else if (GameForm.GameZinko[i % 5][i / 5] < 500)
						{
							barWidth = 24 + 6 * (GameForm.GameZinko[i % 5][i / 5] - 300) / 200;
						}
						else
						{
							barWidth = 30 + 8 * (GameForm.GameZinko[i % 5][i / 5] - 500) / 499;
						}
						// Any positive count below the first step (for example 10, where 24*10/300
						// is 0) is forced to a 1-pixel bar so that it remains visible.
						if (barWidth == 0 && GameForm.GameZinko[i % 5][i / 5] > 0)
						{
							barWidth = 1;
						}
						if (barWidth > 0)
						{
							// The bar is drawn as two image strips of the same width at the same
							// spot (source rows 148 and 156), then a 1-pixel end cap at
							// x+barWidth. Zero counts draw nothing.
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (i / 5)), 110 + 17 * (i % 5), 134, 148, barWidth, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (i / 5)), 110 + 17 * (i % 5), 134, 156, barWidth, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 35 + 6 * (11 + 11 * (i / 5)) + barWidth, 110 + 17 * (i % 5), 185, 148, 1, 8);
						}
					}
				}
				else if (GameForm.FormX == 2)
				{
					// This tall, 3-pixel-wide touch strip at x 219 covers the list area; its
					// option carries the list length and the six visible rows.
					surface.GameView.AddTouch(g, 12, 219, 86, 3, 108, 1048576, bririlin.unity.surface.TouchOption.Create(new int[]
					{
						GameForm.HardListMax,
						6
					}));
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("発売中のゲーム機 市場シェア"), 120, 82, -1);
					// total feeds the share percentages, and maxSales is the reference for the bar
					// length: hardware shipping maxSales gets the full 38-pixel bar.
					int total = 0;
					int maxSales = 0;
					for (int i = 0; i < GameForm.HardListMax; i++)
					{
						total += GameForm.HardSyukka[GameForm.HardList[i]];
						if (maxSales < GameForm.HardSyukka[GameForm.HardList[i]])
						{
							maxSales = GameForm.HardSyukka[GameForm.HardList[i]];
						}
					}
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(180, 200, 255));
					// The highlight follows StatusY within the visible window; rows are 16 pixels
					// apart, starting with a bar top of 93.
					apdat_.frmGame_.FillRect(g, 25, 106 + 16 * GameForm.StatusY - 13, 187, 14);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					// Six visible rows start at the scroll offset FormY. Rows past HardListMax
					// draw nothing, but they still receive a touch region, with a null option.
					for (int i = 0; i < 6; i++)
					{
						int hard = 0;
						if (GameForm.FormY + i < GameForm.HardListMax)
						{
							hard = GameForm.HardList[GameForm.FormY + i];
							g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(70, 50, 90));
							// The hardware name is clipped to x below 98 so that long names cannot
							// run into the shipment column. The full 240x240 clip is restored
							// before the numbers are drawn.
							g.SetClip(1f, 0f, 97f, 240f);
							apdat_.frmGame_.DrawString(g, GameForm.HardName[hard], 26, 106 + 16 * i);
							g.SetClip(0f, 0f, 240f, 240f);
							// Shipments are shown in units of 10000 after long division. For
							// example, 2,345,678 displays as 234.
							apdat_.frmGame_.DrawString(g, MyFormBase.UNI("万", (long)GameForm.HardSyukka[hard] / 10000L, false), 143, 106 + 16 * i, 1);
							g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
							// The share is truncated to whole percent, and the bar is scaled to 38
							// pixels. For example, shipments 500, 300 and 200 give 50%, 30% and
							// 20%, with widths 38, 22 and 15. Widths below 3 are raised to 3.
							apdat_.frmGame_.DrawString(g, GameForm.HardSyukka[hard] * 100L / (long)total + "%", 211, 106 + 16 * i, 1);
							int barWidth = (int)(GameForm.HardSyukka[hard] * 38L / maxSales);
							if (barWidth < 3)
							{
								barWidth = 3;
							}
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 147, 96 + 16 * i, 134, 148, barWidth, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 147, 96 + 16 * i, 134, 156, barWidth, 8);
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 147 + barWidth, 96 + 16 * i, 185, 148, 1, 8);
						}
						surface.GameView.AddTouch(g, 11, 25, 106 + 16 * i - 13, 187, 14, 917504 | i, (GameForm.FormY + i < GameForm.HardListMax) ? bririlin.unity.surface.TouchOption.Create(16).Margin(25, 0, 3, 2) : null);
					}
					// The past development count of the highlighted hardware (FormY+StatusY) ends
					// at x 210. The label is placed to its left by measuring that same formatted
					// string, so the pair stays adjacent at any count width.
					if (GameForm.FormY + GameForm.StatusY < GameForm.HardListMax)
					{
						apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>回"), JString.ValueOf(GameForm.HardDevelop[GameForm.FormY + GameForm.StatusY])), 210, 210, 1);
					}
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
					int countWidth = g.StringWidth(bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>回"), JString.ValueOf(GameForm.HardDevelop[GameForm.FormY + GameForm.StatusY])));
					g.DrawString(MyFormBase.LT("過去開発"), (float)(200 - countWidth), 210f, 68);
				}
			}
			// Mode 33 is the seating editor. deskX/deskY give each desk's top-left corner for
			// office size KaishaOffice 0, 1 or 2, which have 4, 6 and 8 filled slots. Index 0 is
			// unused, and the tables have 9 columns, so KaishaZisyaMax must not exceed 9.
			if (GameForm.ModeForm == 33)
			{
				int[][] deskX = new int[][]
				{
					new int[]
					{
						0,
						111,
						40,
						133,
						62,
						0,
						0,
						0,
						0
					},
					new int[]
					{
						0,
						97,
						26,
						119,
						48,
						169,
						98,
						0,
						0
					},
					new int[]
					{
						0,
						71,
						0,
						93,
						22,
						147,
						76,
						169,
						98
					}
				};
				int[][] deskY = new int[][]
				{
					new int[]
					{
						0,
						66,
						79,
						103,
						116,
						0,
						0,
						0,
						0
					},
					new int[]
					{
						0,
						40,
						53,
						77,
						90,
						128,
						141,
						0,
						0
					},
					new int[]
					{
						0,
						26,
						39,
						63,
						76,
						114,
						127,
						151,
						164
					}
				};
				// Desks come in pairs: odd slots form the right column and even slots the left.
				// For example, office 0 slot 1 is at (111,66) and slot 2 at (40,79).
				for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
				{
					int left = deskX[GameForm.KaishaOffice][i];
					int top = deskY[GameForm.KaishaOffice][i];
					// In the second phase (FormTime 1), the source desk DeskMoto (zero-based,
					// hence i-1) is raised 2 pixels, given a thicker border and a touch area 36
					// pixels tall.
					if (GameForm.FormTime == 1 && GameForm.DeskMoto == i - 1)
					{
						top -= 2;
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
						g.DrawRect((float)left, (float)top, 69f, 35f);
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(64, 64, 255));
						g.DrawRect((float)(left + 1), (float)(top + 1), 67f, 31f);
						g.DrawRect((float)(left + 1), (float)(top + 1), 67f, 32f);
						g.DrawRect((float)(left + 1), (float)(top + 1), 67f, 33f);
						// The touch id packs the column into bit 8 and the pair number into the
						// low bits, using (i%2)<<8 and (i-1)/2 modulo half the desk count. For
						// example, with KaishaZisyaMax 5, slot 3 gives 983040|256|1 and slot 4
						// gives 983040|0|1. This mirrors the cursor formula below, where StatusX 1
						// means an odd slot and StatusY means the pair.
						surface.GameView.AddTouch(g, 3, left, top, 70, 36, 983040 | i % 2 << 8 | (i - 1) / 2 % ((GameForm.KaishaZisyaMax - 1) / 2));
					}
					else
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
						g.DrawRect((float)left, (float)top, 69f, 33f);
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(64, 64, 255));
						g.DrawRect((float)(left + 1), (float)(top + 1), 67f, 31f);
						surface.GameView.AddTouch(g, 3, left, top, 69, 33, 983040 | i % 2 << 8 | (i - 1) / 2 % ((GameForm.KaishaZisyaMax - 1) / 2));
					}
					// The cursor slot is 1-StatusX+StatusY*2+1. For example, StatusX 0 and StatusY
					// 1 give slot 4, which is outlined in green.
					if (1 - GameForm.StatusX + GameForm.StatusY * 2 == i - 1)
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(56, 255, 56));
						g.DrawRect((float)(left + 1), (float)(top + 1), 67f, 31f);
					}
					// Normally the card is filled with a cream colour in blend mode 1 using
					// weights 220 and 35, and the render mode is reset to 0 so later drawing is
					// not blended. When ModeNoAlpha is non-zero, an opaque white fill is used
					// instead.
					if (GameForm.ModeNoAlpha == 0)
					{
						int alpha = 0;
						alpha = 220;
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(241, 238, 230));
						g.SetRenderMode(1, alpha, 255 - alpha);
						g.FillRect((float)(left + 2), (float)(top + 2), 66f, 30f);
						g.SetRenderMode(0, 255, 0);
					}
					else
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
						apdat_.frmGame_.FillRect(g, left + 2, top + 2, 66, 30);
					}
					// A negative DeskSyain entry marks an empty seat. For an occupied seat the
					// portrait is clipped to 16x16 so only the head shows, and the name and job
					// type are drawn beside and below it.
					if (GameForm.DeskSyain[i] >= 0)
					{
						g.SetClip((float)(left + 12), (float)(top + 1), 16f, 16f);
						apdat_.frmGame_.DrawHuman(g, left + 12, top + 1, (int)GameForm.SyainFaceG[GameForm.DeskSyain[i]], (int)GameForm.SyainBodyG[GameForm.DeskSyain[i]], 8);
						g.SetClip(0f, 0f, 240f, 240f);
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 255));
						apdat_.frmGame_.DrawString(g, GameForm.SyainMiniName[GameForm.DeskSyain[i]], left + 16 + 21 - 5, top + 15);
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
						TextLayout.Draw(g, GameForm.JobTypeName[GameForm.SyainJobType[GameForm.DeskSyain[i]]], (float)(left + 2 + 33 - 30), (float)(top + 30 - 12), 60f, 12f, g.GetColor(), 0, 34);
					}
					else
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(64, 64, 64));
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("空席"), left + 2 + 33, top + 22, -1);
					}
				}
				g.ClearClip();
				// x is reused here as the cursor's slot index. The pointer is drawn at that desk's
				// right edge (+64) and bobs one pixel on alternate 3-tick intervals.
				int x = 1 - GameForm.StatusX + GameForm.StatusY * 2 + 1;
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, deskX[GameForm.KaishaOffice][x] + 64 + GameForm.KeyAnimeT / 3 % 2, deskY[GameForm.KaishaOffice][x] + 18, 66, 0, 16, 10);
				// The origin moves to the bottom 240 rows of the actual view, centred
				// horizontally. For example, a width of 320 gives an x offset of 40, so the bar
				// image at y 199 sits at the bottom of the screen.
				g.SetOrigin((float)((view_.GetGameWidth() - 240) / 2), (float)(view_.GetGameHeight() - 240));
				apdat_.frmGame_.DrawImage(g, GameForm.imgInterface, 0, 199, 0, 22, 240, 41);
				if (bririlin.unity.util.Language.Japanese())
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 180, 208, 189, 0, 27, 21);
				}
				else
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 190, 208, 189, 0, 27, 21);
				}
				// While FormTime2 is positive, a confirmation message shows and counts down once
				// per update frame. Otherwise the prompt depends on the phase: FormTime 0 asks
				// which person to move, and FormTime 1 asks which seat to swap with.
				if (GameForm.FormTime2 > 0)
				{
					if (main.AppData.commonFramesUpdate_)
					{
						GameForm.FormTime2--;
					}
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 255));
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("席替えをしました"), 108, 226, -1);
				}
				else
				{
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
					if (GameForm.FormTime == 0)
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("誰を移動しますか"), 108, 226, -1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("どの席と交換しますか"), 108, 226, -1);
						// On even ticks a marker blinks above the source desk. The origin is first
						// reset to vertical centring, because desk coordinates belong to the
						// centred 240 area; for example, a height of 400 gives an offset of 80.
						if (GameForm.KeyAnimeT % 2 == 0)
						{
							g.SetOrigin((float)((view_.GetGameWidth() - 240) / 2), (float)((view_.GetGameHeight() - 240) / 2));
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, deskX[GameForm.KaishaOffice][GameForm.DeskMoto + 1] + 64, deskY[GameForm.KaishaOffice][GameForm.DeskMoto + 1] + 18 - 12, 66, 0, 16, 10);
						}
					}
				}
			}
			// Mode 35 is a paged reader showing six lines per page. Which header and badge are
			// used depends on whether EventSuzi is below 40. The page count is (KaiwaMax-1)/6+1,
			// so 13 lines give 3 pages and 12 give 2; integer division truncating toward zero
			// makes 0 lines show 1 page.
			if (GameForm.ModeForm == 35)
			{
				if (GameForm.EventSuzi < 40)
				{
					DrawWindow(g, 192, 186, 11, string.Concat(new object[]
					{
						MyFormBase.LT("ピコゲーマガジン "),
						GameForm.KaiwaPage + 1,
						"/",
						(GameForm.KaiwaMax - 1) / 6 + 1
					}));
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 31, 61, 0, 193, 178, 25);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 178, 60, 139, 137, 29, 23);
				}
				else
				{
					DrawWindow(g, 192, 186, 11, string.Concat(new object[]
					{
						MyFormBase.LT("ファンレター "),
						GameForm.KaiwaPage + 1,
						"/",
						(GameForm.KaiwaMax - 1) / 6 + 1
					}));
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 31, 61, 0, 193, 178, 25);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 178, 60, 168, 137, 29, 23);
				}
				// These page-turn touch regions use ids 16 and 18 at y 44, placed 4 pixels further
				// in than mode 32's.
				surface.GameView.AddTouch(g, 23, 34 - GameForm.KeyAnimeT / 2 % 3, 44, 4, 8, 16, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				surface.GameView.AddTouch(g, 1, 202 + GameForm.KeyAnimeT / 2 % 3, 44, 4, 8, 18, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
				if (bririlin.unity.util.Language.Japanese())
				{
					apdat_.frmGame_.DrawString(g, GameForm.NewsTitle, 108, 80, -1);
				}
				else
				{
					TextLayout.Draw(g, GameForm.NewsTitle, 43f, 67f, 130f, 13f, g.GetColor(), 0, 34);
				}
				DrawBox(g, 31, 90, 209, 216);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(0, 0, 60));
				if (bririlin.unity.util.Language.Japanese())
				{
					// Only lines with an index below KaiwaMax are drawn, so the last page can be
					// partly empty. Rows are 18 pixels apart, starting at 114.
					for (int i = 0; i < 6; i++)
					{
						if (GameForm.KaiwaMax > GameForm.KaiwaPage * 6 + i)
						{
							apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 6 + i], 42, 114 + 18 * i);
						}
					}
				}
				else
				{
					for (int i = 0; i < 6; i++)
					{
						if (GameForm.KaiwaMax > GameForm.KaiwaPage * 6 + i)
						{
							apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 6 + i], 42, 114 + 18 * i);
						}
					}
				}
				// A full-width touch area with id 20 covers the text box.
				surface.GameView.AddTouch(g, 4, 0, 90, 240, 126, 20);
			}

			// Mode 37 is an event cut-in: a row of characters animates inside a clipped 198x82
			// picture, and the text below is revealed gradually.
			if (GameForm.ModeForm == 37)
			{
				DrawWindow(g, 218, 170, 11, MyFormBase.LT("イベント"));
				DrawBox(g, 18, 70, 220, 209);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 20, 72, 0, 0, 198, 82);
				g.SetClip(20f, 72f, 198f, 82f);
				// Each character has its own HumanDexTime counter, advanced only on update frames,
				// which alternates poses 8 and 9 every 3 counts. The characters are placed 18
				// pixels apart from x 10.
				for (int i = 0; i < GameForm.HumanDexMax; i++)
				{
					if (main.AppData.commonFramesUpdate_)
					{
						GameForm.HumanDexTime[i]++;
					}
					apdat_.frmGame_.DrawHuman(g, 10 + i * 18, 120, GameForm.HumanDexFaceG[i], GameForm.HumanDexBodyG[i], 8 + GameForm.HumanDexTime[i] / 3 % 2);
				}
				// This image follows the last character at 16+HumanDexMax*18-28. For example, 5
				// characters put it at x 78.
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 16 + GameForm.HumanDexMax * 18 - 28, 105, 198, 0, 35, 47);
				g.SetClip(0f, 0f, 240f, 240f);
				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 58, 141, 0, 82, 160, 13);
				// The text clip grows 3 pixels per update frame and is capped at 49; after 17
				// updates (51) it is capped and FormUnload becomes 1. From then on, a blinking
				// continue marker appears.
				if (main.AppData.commonFramesUpdate_)
				{
					GameForm.EventTextTime++;
				}
				int clipHeight = GameForm.EventTextTime * 3;
				if (clipHeight >= 49)
				{
					clipHeight = 49;
					GameForm.FormUnload = 1;
				}
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(231, 248, 255));
				apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[0], 120, 90, -1);
				g.SetClip(28f, 154f, 182f, (float)clipHeight);
				// Each page shows three lines from KaiwaLine[page*3..page*3+2]. When the third
				// line is empty, the block starts 8 pixels lower (177) so that two lines sit
				// centred. Each line is drawn first in a light colour one pixel lower as a shadow,
				// then in dark blue.
				int lineY = 169;
				if (GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 2] == string.Empty)
				{
					lineY = 177;
				}
				for (int i = 0; i < 3; i++)
				{
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(220, 240, 255));
					if (bririlin.unity.util.Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, lineY + 16 * i + 1, -1);
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 70, 170));
						apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, lineY + 16 * i, -1);
					}
					else
					{
						apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, lineY + 16 * i + 1, -1);
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 70, 170));
						apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i], 120, lineY + 16 * i, -1);
					}
				}
				g.SetClip(0f, 0f, 240f, 240f);
				if (GameForm.FormUnload == 1 && GameForm.KeyAnimeT / 3 % 2 == 0)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 202, 197, 60, 0, 6, 3);
				}
				// A touch region with id 4 spans the full view height, so a tap anywhere reaches
				// it.
				surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
			}
			// Mode 40 shows one item per page: StatusX indexes List, and the title shows that
			// position out of ListMax.
			if (GameForm.ModeForm == 40)
			{
				DrawWindow(g, 208, 138, 11, MyFormBase.LT("アイテム一覧 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, GameForm.ItemName[GameForm.List[GameForm.StatusX]], 120, 98, -1);
				DrawBox(g, 23, 101, 215, 179);
				surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3 + 5, 66, 4, 8, 16, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3 - 5, 66, 4, 8, 18, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(241, 248, 240));
				// The item icon comes from a sheet of 46x40 cells with 5 columns. For example,
				// item 7 is column 2, row 1, at source (92,136).
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 35, 112, 46 * (GameForm.List[GameForm.StatusX] % 5), 96 + 40 * (GameForm.List[GameForm.StatusX] / 5), 46, 40);
				// FormPageNow 0 is the use view. Items whose CallItemData cost is positive show
				// that cost, in red when KaishaData is below it; items with no cost show a note
				// instead. FormPageNow 1 shows the price from CallItemHiyou.
				if (GameForm.FormPageNow == 0)
				{
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 63, 171));
					if (apdat_.frmGame_.CallItemData(GameForm.List[GameForm.StatusX]) > 0)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 96, 155, 132, 129, 18, 18);
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
						TextLayout.Draw(g, MyFormBase.LT("消費データ "), 119f, 158f, 60f, 12f, g.GetColor(), 0, 32);
						if (GameForm.KaishaData < apdat_.frmGame_.CallItemData(GameForm.List[GameForm.StatusX]))
						{
							g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
						}
						else
						{
							g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
						}
						apdat_.frmGame_.DrawString(g, apdat_.frmGame_.CallItemData(GameForm.List[GameForm.StatusX]) + string.Empty, 204, 170, 1);
					}
					else
					{
						TextLayout.Draw(g, MyFormBase.LT("使うと数が減ります "), 96f, 158f, 115f, 12f, g.GetColor(), 0, 32);
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					TextLayout.Draw(g, MyFormBase.LT("代金"), 93f, 158f, 30f, 12f, g.GetColor(), 0, 34);
					apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万円", (long)apdat_.frmGame_.CallItemHiyou(GameForm.List[GameForm.StatusX])), 132, 170);
				}
				bool showOwned = true;
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
				// A count of zero prints the none text (Japanese) or 0. When ItemHeruka is 1, the
				// count prints with a unit. Otherwise the done text is printed, and showOwned is
				// cleared, so the non-Japanese layout hides the owned label.
				if (GameForm.ItemHave[GameForm.List[GameForm.StatusX]] == 0)
				{
					if (bririlin.unity.util.Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("なし"), 83, 170, 1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, JString.ValueOf(0), 83, 170, 1);
					}
				}
				else if (GameForm.ItemHeruka[GameForm.List[GameForm.StatusX]] == 1)
				{
					apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>個"), JString.ValueOf(GameForm.ItemHave[GameForm.List[GameForm.StatusX]])), 83, 170, 1);
				}
				else
				{
					if (bririlin.unity.util.Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("済み"), 83, 170, 1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("済み"), 59, 170, -1);
					}
					showOwned = false;
				}
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
				if (bririlin.unity.util.Language.Japanese())
				{
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("所有"), 35, 170);
				}
				else if (showOwned)
				{
					TextLayout.Draw(g, MyFormBase.LT("所有"), 33f, 158f, 40f, 12f, g.GetColor(), 0, 32);
				}
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
				// AddKaiwa receives the item memo with arguments 15 and 2. The first two KaiwaLine
				// entries are then joined with <br> and laid out in the 115x28 box.
				apdat_.frmGame_.AddKaiwa(GameForm.ItemMemo[GameForm.List[GameForm.StatusX]], 0, 0, 15, 2);
				string text = string.Empty;
				for (int i = 0; i < 2; i++)
				{
					text += GameForm.KaiwaLine[i];
					if (i == 0)
					{
						text += "<br>";
					}
				}
				TextLayout.Draw(g, text, 96f, 119f, 115f, 28f, g.GetColor(), 3, 32);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 94, 181, 52, 14);
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 144 + GameForm.KeyAnimeT / 3 % 2, 184, 66, 0, 16, 10);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
				if (GameForm.FormPageNow == 0)
				{
					TextLayout.Draw(g, MyFormBase.LT("使う"), 94f, 181f, 52f, 14f, g.GetColor(), 0, 34);
				}
				else if (GameForm.FormPageNow == 1)
				{
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("購入"), 120, 194, -1);
				}
				// Touch id 2 covers the action button, whose caption is the use or buy text
				// depending on FormPageNow.
				surface.GameView.AddTouch(g, 2, 94, 181, 52, 14);
			}
			// Mode 41 is a policy list paged in groups of five. Entry FormX*5+i is shown in row i.
			// Rows past ListMax are blank but still registered as touchable, with a null option.
			if (GameForm.ModeForm == 41)
			{
				DrawWindow(g, 218, 170, 11, MyFormBase.LT("どの方針にしますか"));
				DrawBox(g, 18, 85, 220, 179);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
				apdat_.frmGame_.DrawString(g, MyFormBase.LT("開発方針"), 31, 82);
				apdat_.frmGame_.DrawString(g, MyFormBase.LT("費用"), 198, 82, 1);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 27, 93 + 16 * GameForm.StatusY, 184, 14);
				int i;
				for (i = 0; i < 5; i++)
				{
					surface.GameView.AddTouch(g, 10, 27, 93 + 16 * i, 184, 14, 917504 | i, (GameForm.FormX * 5 + i < GameForm.ListMax) ? bririlin.unity.surface.TouchOption.Create(16) : null);
					int housin = 0;
					if (GameForm.FormX * 5 + i < GameForm.ListMax)
					{
						housin = GameForm.List[GameForm.FormX * 5 + i];
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
						apdat_.frmGame_.DrawString(g, GameForm.HousinNameOLD[housin], 31, 106 + 16 * i);
						// The cost is shown as a plus percentage taken from HousinHiyou for that
						// policy.
						apdat_.frmGame_.DrawString(g, "+" + GameForm.HousinHiyou[housin] + "％", 210, 106 + 16 * i, 1);
					}
				}
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 190, 188, 189, 0, 27, 21);
				// The memo shown below belongs to the entry under the cursor (FormX*5+StatusY), so
				// the cursor must stay on an existing entry. It is passed to AddKaiwa, and the two
				// resulting lines are centred at x 102.
				apdat_.frmGame_.AddKaiwa(GameForm.HousinMemo[GameForm.List[GameForm.FormX * 5 + GameForm.StatusY]], 0, 0, 15, 2);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
				apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[0], 102, 194, -1);
				apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[1], 102, 210, -1);
			}
			// Mode 42 is a contract detail page. StatusX selects the contract in List, and
			// ZyuchuAnken maps that contract to its AnkenName/AnkenMemo/face/body entries.
			if (GameForm.ModeForm == 42)
			{
				DrawWindow(g, 218, 170, 11, MyFormBase.LT("受注開発-詳細 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
				DrawBox(g, 18, 88, 220, 152);
				surface.GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 16, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50, 4, 8, 18, new bririlin.unity.surface.TouchOption().Margin(35, 35, 30, 30));
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 120, 83, -1);
				// The memo is passed to AddKaiwa with 15 (Japanese) or 13 (other languages) as the
				// third argument and 3 as the fifth.
				if (bririlin.unity.util.Language.Japanese())
				{
					apdat_.frmGame_.AddKaiwa(GameForm.AnkenMemo[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 0, 0, 15, 3);
				}
				else
				{
					apdat_.frmGame_.AddKaiwa(GameForm.AnkenMemo[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 0, 0, 13, 3);
				}
				string text = string.Empty;
				List<string> list = new List<string>();
				// Lines are collected up to the first empty KaiwaLine entry and joined with <br>
				// for the 185x50 text layout.
				for (int i = 0; i < GameForm.KaiwaLine.Length; i++)
				{
					if (GameForm.KaiwaLine[i] == string.Empty)
					{
						break;
					}
					list.Add(GameForm.KaiwaLine[i]);
				}
				for (int i = 0; i < list.Count; i++)
				{
					text += list[i];
					if (list.Count > i)
					{
						text += "<br>";
					}
				}
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 70, 170));
				TextLayout.Draw(g, text, 28f, 98f, 185f, 50f, g.GetColor(), 4, 0);
				// The client's portrait is clipped to the strip y 66..88 so that only the upper
				// part shows beside the title.
				g.SetClip(0f, 66f, 240f, 22f);
				apdat_.frmGame_.DrawHuman(g, 190, 66, GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.List[GameForm.StatusX]]], 8);
				g.SetClip(0f, 0f, 240f, 240f);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
				TextLayout.Draw(g, MyFormBase.LT("納期"), 29f, 159f, 35f, 13f, g.GetColor(), 0, 32);
				TextLayout.Draw(g, MyFormBase.LT("報酬"), 29f, 176f, 30f, 13f, g.GetColor(), 0, 32);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>週"), JString.ValueOf(GameForm.ZyuchuSimekiri[GameForm.List[GameForm.StatusX]])), 101, 172, 1);
				apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", (long)GameForm.ZyuchuHousyu[GameForm.List[GameForm.StatusX]]), 101, 189, 1);
				// Only the four parameter requirements that are positive are shown, and each takes
				// the next row, 17 pixels lower. Digits come from a strip of 10-pixel glyphs,
				// drawn right to left. For example, 123 puts 3 at x 200, 2 at 191 and 1 at 182;
				// values above 999 show only their last three digits.
				int row = 0;
				for (int i = 0; i < 4; i++)
				{
					if (GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][i] > 0)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 179 + 17 * row - 16 - 6, 132 + 18 * i, 111, 18, 18);
						// A new Font is set to size 10 for the category label. It is then set back
						// to the size that the freshly created Font reported and applied to g
						// again.
						bririlin.unity.ui.Font font = new bririlin.unity.ui.Font();
						int size = font.GetSize();
						font.SetSize(10, true);
						g.SetFont(font);
						g.SetColor(60, 100, 200);
						TextLayout.Draw(g, MyFormBase.LT(category[i]), 135f, (float)(179 + 17 * row - 18), 45f, 10f, g.GetColor(), 0, 32);
						font.SetSize(size, true);
						g.SetFont(font);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 183 + 17 * row - 16 - 6, GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][i] % 10 * 10, 139, 10, 11);
						if (GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][i] >= 10)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 191, 183 + 17 * row - 16 - 6, GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][i] / 10 % 10 * 10, 139, 10, 11);
						}
						if (GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][i] >= 100)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 182, 183 + 17 * row - 16 - 6, GameForm.ZyuchuPara[GameForm.List[GameForm.StatusX]][i] / 100 % 10 * 10, 139, 10, 11);
						}
						row++;
					}
				}
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 88, 196, 64, 14);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
				apdat_.frmGame_.DrawString(g, MyFormBase.LT("受注決定"), 120, 209, -1);
				surface.GameView.AddTouch(g, 2, 88, 196, 64, 14);
			}
			// Mode 122 is a naming dialog built from title-screen frame resources. A 230x146 box
			// centred on (120,140) gives boxX 5 and boxY 67.
			if (GameForm.ModeForm == 122)
			{
				int boxWidth = 230;
				int boxHeight = 146;
				int boxX = 120 - boxWidth / 2;
				int boxY = 120 - boxHeight / 2 + 20;
				// frameWidth is the width (bounding rect entry 2) of frame 23. It aligns the close
				// button with the right edge of the frame, centred on the view width, 3 pixels in.
				int frameWidth = apdat_.frmTitle_.resCom_.seb[23].GetBoundingRect()[2];
				int frameY = boxY;
				apdat_.frmTitle_.resCom_.seb[23].DrawFrame(g, (float)boxX, (float)boxY, apdat_.frmTitle_.resCom_.img, 0, -1);
				int[] sprite = apdat_.frmTitle_.resCom_.seb[23].GetSprite(0, 0);
				int titleY = frameY + sprite[7];
				main.AppData.DrawString(g, "开业申请", view_.GetGameWidth() / 2, titleY + 3 + 1, bririlin.unity.ui.Graphics.GetColorOfRGB(0, 0, 0), 2, 10);
				int[] boundingRect = apdat_.frmTitle_.resCom_.seb[18].GetBoundingRect();
				apdat_.frmTitle_.resCom_.seb[18].DrawFrame(g, (float)(view_.GetGameWidth() / 2 + frameWidth / 2 - boundingRect[2] - 3), (float)(titleY + 3 + 1), apdat_.frmTitle_.resCom_.img, 0, -1);
				// The close button's touch area uses the same position and bounding size as the
				// drawn frame 18, so hit area and image coincide.
				surface.GameView.AddTouch(g, 48, view_.GetGameWidth() / 2 + frameWidth / 2 - boundingRect[2] - 3, titleY + 3 + 1, boundingRect[2], boundingRect[3], 2818048);
				main.AppData.DrawString(g, "公司名称", boxX + 25 - 5, boxY + 44, bririlin.unity.ui.Graphics.GetColorOfRGB(0, 0, 0), 1, 10);
				g.SetColor(main.AppData.COLOR_SELECT);
				// The name field is touchable (id 2621440) with zero margins, so only the 85x17
				// field reacts.
				surface.GameView.AddTouch(g, 44, boxX + 100 - 3, boxY + 42 - 2, 85, 17, 2621440, bririlin.unity.surface.TouchOption.Create().Margin(0, 0, 0, 0));
				main.AppData.DrawString(g, GameForm.KaishaName, boxX + 100 - 2, boxY + 44, bririlin.unity.ui.Graphics.GetColorOfRGB(0, 0, 0), 1, 10);
				// When the server setting OpenCustomNick is false, an extra button with touch id
				// 2686976 is drawn after the field. Otherwise only an animated arrow marker is
				// drawn there.
				if (!LTFramework.ServerConfigManager.Instance.OpenCustomNick())
				{
					g.DrawImage(apdat_.frmTitle_.resCom_.img[29], (float)(boxX + 100 - 3 + 85 + 10), (float)(boxY + 42 - 2));
					surface.GameView.AddTouch(g, 45, boxX + 100 - 3 + 85 + 10, boxY + 42 - 2, 20, 20, 2686976, bririlin.unity.surface.TouchOption.Create().Margin(0, 0, 0, 0));
				}
				else
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, boxX + 100 - 3 + 85 + 10 + GameForm.KeyAnimeT / 6 % 2, boxY + 42 - 2 + 3, 66, 0, 16, 10);
				}
				main.AppData.DrawString(g, "提到好游戏一定会想起这家公司", boxX + 75 - 2, boxY + 90 + 1 - 3 - 2, main.AppData.COLOR_BLACK, 1, 8);
				int buttonWidth = apdat_.frmTitle_.resCom_.seb[16].GetBoundingRect()[2];
				g.DrawScaledImage(apdat_.frmTitle_.resCom_.img[21], (float)(view_.GetGameWidth() / 2 - buttonWidth / 2 + 3), (float)(boxY + 120 - 1 - 1), 73f, 21f, 0, 0, 81, 23);
				main.AppData.DrawString(g, "开始游戏", view_.GetGameWidth() / 2, boxY + 120 + 1 + 1, bririlin.unity.ui.Graphics.GetColorOfRGB(0, 0, 0), 2, 10);
				// The start button's touch area (id 2752512) is 70x30, centred using the width of
				// frame 16.
				surface.GameView.AddTouch(g, 46, view_.GetGameWidth() / 2 - buttonWidth / 2, boxY + 120, 70, 30, 2752512, bririlin.unity.surface.TouchOption.Create().Margin(0, 0, 0, 0));
			}
			// Mode 43 is the training screen, staged by FormPageNow. Page 0 shows stats with two
			// choices. Page 1 shows the success rate and the data amount with a start button.
			// Pages 0-2 show the bar animation once FormTime runs, page 3 shows an icon-collecting
			// view and page 4 a single-parameter view.
			if (GameForm.ModeForm == 43)
			{
				DrawWindow(g, 220, 151, 1, bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>さん"), GameForm.SyainName[GameForm.SyainIndex]));
				int balloon = -1;
				DrawBox(g, 17, 85, 222, 172);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
				// For pages 0-2 and 4, the header names the chosen parameter (ChosenMode 0-3) or,
				// when GaichuSyurui is non-zero, the item in use. The icon is placed left of the
				// centred text by measuring it: a text width W puts the icon at 120-W/2-16.
				if (GameForm.FormPageNow <= 2 || GameForm.FormPageNow == 4)
				{
					if (GameForm.GaichuSyurui == 0)
					{
						if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120 - GameForm.font.StringWidth(GameForm.ParaName[GameForm.ChosenMode] + MyFormBase.LT("アップに挑戦")) / 2 - 22 + 6, 67, 132 + 18 * GameForm.ChosenMode, 111, 18, 18);
							apdat_.frmGame_.DrawString(g, GameForm.ParaName[GameForm.ChosenMode] + MyFormBase.LT("アップに挑戦"), 126, 82, -1);
						}
					}
					else
					{
						string text = bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>使用中"), GameForm.ItemName[GameForm.ItemIndex]);
						if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120 - GameForm.font.StringWidth(text) / 2 - 22 + 6, 67, 132 + 18 * GameForm.ChosenMode, 111, 18, 18);
						}
						apdat_.frmGame_.DrawString(g, text, 126, 82, -1);
					}
				}
				else if (GameForm.FormPageNow == 3)
				{
					// On page 3 the header follows FormX (0, 1 or 2); other FormX values leave it
					// blank. The whole screen is touchable with id 4.
					if (GameForm.FormX == 0)
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("企画をまとめ中"), 120, 82, -1);
					}
					else if (GameForm.FormX == 1)
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("原画デザイン中"), 120, 82, -1);
					}
					else if (GameForm.FormX == 2)
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("サウンド制作中"), 120, 82, -1);
					}
					surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
				}
				int x = 42;
				int y = 118;
				// The desk image is raised by 7 pixels for office 0 and by 9 pixels for offices 1
				// and 2; any other value uses 0.
				int deskOffset = 0;
				if (GameForm.KaishaOffice == 0)
				{
					deskOffset = 7;
				}
				else if (GameForm.KaishaOffice == 1)
				{
					deskOffset = 9;
				}
				else if (GameForm.KaishaOffice == 2)
				{
					deskOffset = 9;
				}
				if (GameForm.FormTime > 0)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgBihin_[2], x, y - deskOffset, GameForm.DeskImgData[GameForm.KaishaDesk][1], GameForm.DeskImgData[GameForm.KaishaDesk][0], GameForm.DeskImgData[GameForm.KaishaDesk][3], GameForm.DeskImgData[GameForm.KaishaDesk][2]);
				}
				// ChosenBomb plays a three-frame effect, advancing only on update frames, with 3
				// counts per frame. Values 1-2 show frame 0, 3-5 frame 1 and 6-8 frame 2; from 9
				// nothing is drawn, but the counter keeps increasing. It is started by the failure
				// at FormTime 72 below.
				if (GameForm.ChosenBomb > 0)
				{
					if (GameForm.ChosenBomb / 3 == 0)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x - 2, y - 22, 0, 0, 50, 50);
					}
					if (GameForm.ChosenBomb / 3 == 1)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x - 2, y - 22, 50, 0, 50, 50);
					}
					if (GameForm.ChosenBomb / 3 == 2)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x - 2, y - 22, 100, 0, 50, 50);
					}
					if (main.AppData.commonFramesUpdate_)
					{
						GameForm.ChosenBomb++;
					}
				}
				// On pages 0-2, balloon 22 shows for FormTime 1..26. A work animation runs for
				// FormTime 1..52 through four frames, two ticks each; for example, FormTime 9
				// gives 9/2%4=0, which is source x 108. A sound plays once, at FormTime 2.
				if (GameForm.FormPageNow <= 2)
				{
					if (GameForm.FormTime > 0 && GameForm.FormTime <= 26)
					{
						balloon = 22;
					}
					if (GameForm.FormTime > 0 && GameForm.FormTime <= 52)
					{
						if (GameForm.FormTime == 2)
						{
							apdat_.frmGame_.SoundPlay(1, 7);
						}
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 18, y - 27, 108 + GameForm.FormTime / 2 % 4 * 33, 175, 33, 65);
					}
				}
				if (GameForm.FormTime > 0)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgBihin_[1], x + GameForm.ChairImgData[GameForm.KaishaChair][12], y + GameForm.ChairImgData[GameForm.KaishaChair][13], 0, GameForm.ChairImgData[GameForm.KaishaChair][0], GameForm.ChairImgData[GameForm.KaishaChair][1], GameForm.ChairImgData[GameForm.KaishaChair][2]);
					int anime = 0;
					// The seated employee alternates poses 25 and 26 while working: pages 0-2 up
					// to FormTime 52, or page 3 while KikakuUpTime is positive. The chair back is
					// drawn after the person so that it overlaps them; its offsets and source
					// rectangle come from ChairImgData columns.
					if ((GameForm.FormPageNow <= 2 && GameForm.FormTime <= 52) || (GameForm.FormPageNow == 3 && GameForm.KikakuUpTime > 0))
					{
						anime = GameForm.FormTime / 2 % 2;
					}
					apdat_.frmGame_.DrawHuman(g, x + 24, y + 2, (int)GameForm.SyainFaceG[GameForm.SyainIndex], (int)GameForm.SyainBodyG[GameForm.SyainIndex], 25 + anime);
					apdat_.frmGame_.DrawImage(g, GameForm.imgBihin_[1], x + GameForm.ChairImgData[GameForm.KaishaChair][12] + GameForm.ChairImgData[GameForm.KaishaChair][6], y + GameForm.ChairImgData[GameForm.KaishaChair][13] + GameForm.ChairImgData[GameForm.KaishaChair][7], GameForm.ChairImgData[GameForm.KaishaChair][1] + GameForm.ChairImgData[GameForm.KaishaChair][3] * 2, GameForm.ChairImgData[GameForm.KaishaChair][0], GameForm.ChairImgData[GameForm.KaishaChair][4], GameForm.ChairImgData[GameForm.KaishaChair][5]);
				}
				// Before starting (page 0 or 1 with FormTime 0), a panel shows the cost and the
				// employee's portrait with a job icon. The icon comes from a 4-column sheet of
				// 42x30 cells, so job type 5 is at (42,30).
				if (GameForm.FormPageNow <= 1 && GameForm.FormTime == 0)
				{
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 245, 255));
					apdat_.frmGame_.FillRect(g, 26, 98, 92, 15);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("挑戦費用"), 28, 112);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					if (Jp())
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.UNI("万", (long)GameForm.ChosenHiyou, false), 116, 112, 1);
					}
					else
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", (long)GameForm.ChosenHiyou), 116, 112, 1);
					}
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 245, 255));
					apdat_.frmGame_.FillRect(g, 26, 156, 92, 6);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 245, 255));
					apdat_.frmGame_.FillRect(g, 26, 114, 92, 41);
					apdat_.frmGame_.DrawHuman(g, 74, 122, (int)GameForm.SyainFaceG[GameForm.SyainIndex], (int)GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 6 % 2, 0);
					apdat_.frmGame_.DrawImage(g, GameForm.imgJobType, 54, 122, 42 * (GameForm.SyainJobType[GameForm.SyainIndex] % 4), 30 * (GameForm.SyainJobType[GameForm.SyainIndex] / 4), 42, 30);
				}
				// Page 3 draws the floating icons listed in GaichuUpY: mode 1 at x 56, and mode 2
				// above that parameter's column at 110+para*26. Entries with any other mode are
				// skipped.
				if (GameForm.FormPageNow == 3)
				{
					g.SetClip(0f, 87f, 240f, 83f);
					for (int i = 0; i < GameForm.GaichuUpY.Length; i++)
					{
						if (GameForm.GaichuUpMode[i] == 1)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 56, 116 + GameForm.GaichuUpY[i], 132 + 18 * GameForm.GaichuUpPara[i], 111, 18, 18);
						}
						else if (GameForm.GaichuUpMode[i] == 2)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110 + GameForm.GaichuUpPara[i] * 26, 116 + GameForm.GaichuUpY[i], 132 + 18 * GameForm.GaichuUpPara[i], 111, 18, 18);
						}
					}
					int bounce = 0;
					int[] bounceTable = new int[]
					{
						0,
						1,
						2,
						3,
						3,
						2,
						1,
						0
					};
					// Each parameter icon bounces through GaichuParaTime values 1..8 using the
					// table (0,1,2,3,3,2,1,0), and these updates happen on every draw, not only on
					// update frames. When the timer becomes 4, GaichuParaPlus increments; once it
					// passes 8 it resets to 0. For example, a timer of 3 draws offset 2 and then
					// becomes 4, adding one.
					for (int i = 0; i < 4; i++)
					{
						bounce = 0;
						if (GameForm.GaichuParaTime[i] > 0)
						{
							bounce = bounceTable[GameForm.GaichuParaTime[i] - 1];
							GameForm.GaichuParaTime[i]++;
							if (GameForm.GaichuParaTime[i] == 4)
							{
								GameForm.GaichuParaPlus[i]++;
							}
							if (GameForm.GaichuParaTime[i] > bounceTable.Length)
							{
								GameForm.GaichuParaTime[i] = 0;
							}
						}
						int plus = GameForm.GaichuParaPlus[i];
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110 + i * 26, 124 + bounce, 132 + 18 * i, 111, 18, 18);
						// The ones digit sits at 119+26i and the tens digit 9 pixels to its left;
						// values of 100 and above show only their last two digits.
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 119 + 26 * i, 144, plus % 10 * 10, 139, 10, 11);
						if (plus >= 10)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 119 + 26 * i - 9, 144, plus / 10 % 10 * 10, 139, 10, 11);
						}
					}
					g.SetClip(0f, 0f, 240f, 240f);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, GameForm.GaichuComment, 120, 189, -1);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
					// The page 3 label shows the done text once FormUnload is 1; otherwise, from
					// the second round onward, it shows the round number.
					if (GameForm.FormUnload == 1)
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("完了"), 160, 116, -1);
					}
					else if (GameForm.KikakuUpKaisu >= 2)
					{
						apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>回目"), JString.ValueOf(GameForm.KikakuUpKaisu)), 160, 116, -1);
					}
				}
				// Page 4 animates only parameter KikakuUpPara, using the same bounce table and
				// increment rule. When KikakuUpPara is 4, digitRow selects the second digit row
				// (source y 150), and both GaichuParaTime and GaichuParaPlus are indexed at 4, so
				// they need at least five entries.
				if (GameForm.FormPageNow == 4)
				{
					balloon = GameForm.GaichuFuki;
					g.SetClip(0f, 87f, 240f, 83f);
					int digitRow = 0;
					if (GameForm.KikakuUpPara == 4)
					{
						digitRow = 1;
					}
					for (int i = 0; i < GameForm.GaichuUpY.Length; i++)
					{
						if (GameForm.GaichuUpMode[i] == 1)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 96, 116 + GameForm.GaichuUpY[i], 132 + 18 * GameForm.GaichuUpPara[i], 111, 18, 18);
						}
						else if (GameForm.GaichuUpMode[i] == 2)
						{
							apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 150, 116 + GameForm.GaichuUpY[i], 132 + 18 * GameForm.GaichuUpPara[i], 111, 18, 18);
						}
					}
					int bounce = 0;
					int[] bounceTable = new int[]
					{
						0,
						1,
						2,
						3,
						3,
						2,
						1,
						0
					};
					bounce = 0;
					if (GameForm.GaichuParaTime[GameForm.KikakuUpPara] > 0)
					{
						bounce = bounceTable[GameForm.GaichuParaTime[GameForm.KikakuUpPara] - 1];
						GameForm.GaichuParaTime[GameForm.KikakuUpPara]++;
						if (GameForm.GaichuParaTime[GameForm.KikakuUpPara] == 4)
						{
							GameForm.GaichuParaPlus[GameForm.KikakuUpPara]++;
						}
						if (GameForm.GaichuParaTime[GameForm.KikakuUpPara] > bounceTable.Length)
						{
							GameForm.GaichuParaTime[GameForm.KikakuUpPara] = 0;
						}
					}
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 150, 124 + bounce, 132 + 18 * GameForm.KikakuUpPara, 111, 18, 18);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 159, 144, GameForm.GaichuParaPlus[GameForm.KikakuUpPara] % 10 * 10, 139 + digitRow * 11, 10, 11);
					if (GameForm.GaichuParaPlus[GameForm.KikakuUpPara] >= 10)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 150, 144, GameForm.GaichuParaPlus[GameForm.KikakuUpPara] / 10 % 10 * 10, 139 + digitRow * 11, 10, 11);
					}
					g.SetClip(0f, 0f, 240f, 240f);
					// The comment is coloured red when GaichuColorRed is 1 and dark otherwise, but
					// it is only drawn after FormUnload is set.
					if (GameForm.GaichuColorRed == 1)
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
					}
					else
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					}
					if (GameForm.FormUnload == 1)
					{
						apdat_.frmGame_.DrawString(g, GameForm.GaichuComment, 120, 189, -1);
					}
				}
				// Page 0 lists four category rows, each with an icon, a small label with a
				// one-pixel shadow and the employee's ParaData value right-aligned at 208.
				if (GameForm.FormPageNow == 0)
				{
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(241, 248, 240));
					apdat_.frmGame_.FillRect(g, 122, 98, 88, 64);
					for (int i = 0; i < 4; i++)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 124, 98 + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);
						bririlin.unity.ui.Font font = new bririlin.unity.ui.Font();
						font.SetSize(10, true);
						font.SetSize(10, true);
						int size = font.GetSize();
						g.SetFont(font);
						g.SetColor(164, 255, 226);
						g.DrawString(MyFormBase.LT(category[i]), 141f, (float)(98 + 16 * (1 + i) - 14 + 3));
						g.SetColor(82, 125, 236);
						g.DrawString(MyFormBase.LT(category[i]), 140f, (float)(98 + 16 * (1 + i) - 14 + 3 - 1));
						font.SetSize(size, true);
						g.SetFont(font);
					}
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					for (int i = 0; i < 4; i++)
					{
						apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) + string.Empty, 208, 98 + 16 * (1 + i), 1);
					}
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(159, 189, 255));
					// The choice highlight is 50 pixels wide, centred on 88 or 152:
					// 88+64*StatusX-25 gives x 63 or 127, and the arrow sits at 107 or 167. Touch
					// ids 851968 and 851969 cover the left and right halves.
					apdat_.frmGame_.FillRect(g, 88 + GameForm.StatusX * 64 - 25, 177, 50, 14);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 108 + 60 * GameForm.StatusX - 1 + GameForm.KeyAnimeT / 6 % 2, 180, 66, 0, 16, 10);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("はい"), 88, 190, -1);
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("いいえ"), 152, 190, -1);
					surface.GameView.AddTouch(g, 3, 56, 163, 64, 32, 851968);
					surface.GameView.AddTouch(g, 3, 120, 163, 64, 32, 851969);
				}
				else if (GameForm.FormPageNow == 1 && GameForm.FormTime == 0)
				{
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
					if (bririlin.unity.util.Language.Japanese())
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("使う研究ﾃﾞｰﾀ"), 130, 160);
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("成功率"), 130, 112);
					}
					else
					{
						TextLayout.Draw(g, MyFormBase.LT("使う研究ﾃﾞｰﾀ"), 118f, 148f, 100f, 12f, g.GetColor(), 0, 34);
						apdat_.frmGame_.DrawString(g, MyFormBase.LT("成功率"), 130, 112);
					}
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					// The success rate is red at 20% or below, blue at 80% or above, and dark in
					// between.
					if (GameForm.ChosenSuccessPer <= 20)
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
					}
					else if (GameForm.ChosenSuccessPer >= 80)
					{
						g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 255));
					}
					apdat_.frmGame_.DrawString(g, GameForm.ChosenSuccessPer + "%", 208, 112, 1);
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145, 121, 132, 129, 18, 18);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(159, 189, 255));
					g.DrawRect(138f, 120f, 60f, 20f);
					x = 166;
					y = 136;
					surface.GameView.AddTouch(g, 23, x - 38 - GameForm.KeyAnimeT / 6 % 2, y + 2 - 12, 10, 13, 16, new bririlin.unity.surface.TouchOption().Margin(50, 15, 50, 25));
					surface.GameView.AddTouch(g, 1, x + 38 + GameForm.KeyAnimeT / 6 % 2, y + 2 - 12, 10, 13, 18, new bririlin.unity.surface.TouchOption().Margin(15, 50, 50, 25));
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					// The data amount is printed as three digits, with leading zeros suppressed.
					// For example, 105 prints 1, 0, 5 because 105/10%100 is 10; 7 prints only the
					// ones digit at x+16. The arrows on either side are touch ids 16 and 18, with
					// asymmetric margins that extend outward.
					if (GameForm.ChosenData / 100 % 100 > 0)
					{
						apdat_.frmGame_.DrawString(g, GameForm.ChosenData / 100 % 10 + string.Empty, x, y);
					}
					if (GameForm.ChosenData / 10 % 100 > 0)
					{
						apdat_.frmGame_.DrawString(g, GameForm.ChosenData / 10 % 10 + string.Empty, x + 8, y);
					}
					apdat_.frmGame_.DrawString(g, GameForm.ChosenData % 10 + string.Empty, x + 16, y);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(159, 189, 255));
					apdat_.frmGame_.FillRect(g, 70, 177, 100, 14);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					apdat_.frmGame_.DrawString(g, MyFormBase.LT("挑戦スタート"), 120, 190, -1);
					surface.GameView.AddTouch(g, 2, 76, 177, 88, 14);
				}
				else
				{
					// Once running, progress grows by 2% per FormTime tick after the first and is
					// kept between 0 and 100, so it reaches 100 at FormTime 51. The fill is
					// (52-2)*progress/100 pixels; for example, FormTime 26 gives 50% and 25
					// pixels.
					int progress = 0;
					int elapsed = 0;
					elapsed = GameForm.FormTime - 1;
					progress = elapsed * 2;
					if (progress < 0)
					{
						progress = 0;
					}
					if (progress > 100)
					{
						progress = 100;
					}
					int barMax = 52;
					if (GameForm.FormPageNow <= 2)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 138, 114, 134, 148, 52, 8);
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 139, 114, 135, 156, (barMax - 2) * progress / 100, 8);
					}
					if (GameForm.FormPageNow <= 1)
					{
						// The result appears 21 ticks after the bar fills (FormTime 72). On
						// exactly that tick a sound plays, and a failure also starts the
						// ChosenBomb effect. At FormTime 82 (51+31) FormUnload is set, and success
						// adds balloon 21.
						if (GameForm.FormTime - 51 >= 21)
						{
							if (GameForm.ChosenSuccessOK == 0)
							{
								if (GameForm.FormTime - 51 == 21)
								{
									apdat_.frmGame_.SoundPlay(1, 6);
									GameForm.ChosenBomb = 1;
								}
								g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 30, 30));
								apdat_.frmGame_.DrawString(g, MyFormBase.LT("失敗…"), 164, 140, -1);
							}
							else
							{
								if (GameForm.FormTime - 51 == 21)
								{
									apdat_.frmGame_.SoundPlay(1, 0);
								}
								g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 255));
								apdat_.frmGame_.DrawString(g, MyFormBase.LT("成功!!"), 164, 140, -1);
							}
						}
						else
						{
							g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
							apdat_.frmGame_.DrawString(g, MyFormBase.LT("  挑戦中…"), 120, 190, -1);
						}
						if (GameForm.FormTime - 51 >= 31)
						{
							if (GameForm.ChosenSuccessOK == 1)
							{
								balloon = 21;
							}
							GameForm.FormUnload = 1;
						}
					}
					else if (GameForm.FormPageNow == 2)
					{
						// Page 2 has no failure case: it shows the completion text from FormTime
						// 72 and sets FormUnload at 82.
						if (GameForm.FormTime - 51 >= 21)
						{
							g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 255));
							apdat_.frmGame_.DrawString(g, MyFormBase.LT("完了!!"), 164, 144, -1);
						}
						if (GameForm.FormTime - 51 >= 31)
						{
							GameForm.FormUnload = 1;
						}
					}
					// Once FormUnload is set, a continue marker blinks on alternate 6-tick
					// intervals.
					if (GameForm.FormUnload == 1 && GameForm.KeyAnimeT / 6 % 2 == 0)
					{
						apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 210, 190, 60, 0, 6, 3);
					}
					surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
				}
				// Whenever balloon is set, x and y are still 42 and 118, because only page 1
				// before starting overwrites them. The balloon therefore lands at (74,112).
				if (balloon >= 0)
				{
					GameForm.DrawFukidashi(g, x + 24 + 10 - 2, y - 1 - 21 + 16, balloon, 0, 0);
				}
			}
			// Mode 44 lists five booth options; the first has no cost shown. StatusY moves a
			// highlight over 16-pixel rows starting at bar top 93.
			if (GameForm.ModeForm == 44)
			{
				DrawWindow(g, 218, 170, 11, MyFormBase.LT("ゲームデックス"));
				DrawBox(g, 18, 85, 220, 179);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(60, 100, 200));
				apdat_.frmGame_.DrawString(g, MyFormBase.LT("ブースの内容"), 31, 82);
				apdat_.frmGame_.DrawString(g, MyFormBase.LT("費用"), 178, 82);
				apdat_.frmGame_.DrawString(g, MyFormBase.LT("過去最高の来場者数"), 24, 194);
				apdat_.frmGame_.DrawString(g, bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>人"), MyFormBase.UNI(string.Empty, (long)GameForm.GameDexSaiko)), 132, 210, 1);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(159, 189, 255));
				apdat_.frmGame_.FillRect(g, 27, 106 + 16 * GameForm.StatusY - 13, 184, 14);
				string[] labels = new string[]
				{
					"出展しない",
					"ゲストなし",
					"ぬいぐるみを配置",
					"コンパニオンを配置",
					"豪華ゲストを呼ぶ"
				};
				for (int i = 0; i < 5; i++)
				{
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
					TextLayout.Draw(g, MyFormBase.LT(labels[i]), 31f, (float)(106 + 16 * i - 13), 130f, 14f, g.GetColor(), 0, 32);
					if (i > 0)
					{
						apdat_.frmGame_.DrawString(g, MyFormBase.YEN("万", (long)GameForm.DexHiyou[i]), 210, 106 + 16 * i, 1);
					}
					surface.GameView.AddTouch(g, 10, 27, 106 + 16 * i - 13, 184, 14, 917504 | i, (GameForm.FormY * i < 5) ? bririlin.unity.surface.TouchOption.Create(16) : null);
				}
				// A preview below the list follows StatusY. Option 1 and above show a base image.
				// Option 2 adds two figures, option 3 two images and option 4 a figure plus three
				// images, with each layer drawn at fixed positions.
				if (GameForm.StatusY >= 1)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 170, 181, 148, 196, 16, 31);
				}
				if (GameForm.StatusY == 2)
				{
					apdat_.frmGame_.DrawHuman(g, 150, 181, 40, 23, 4);
					apdat_.frmGame_.DrawHuman(g, 190, 181, 40, 23, 8);
				}
				if (GameForm.StatusY == 3)
				{
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 150, 182, 132, 196, 16, 31);
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 190, 182, 164, 196, 16, 31);
				}
				if (GameForm.StatusY == 4)
				{
					apdat_.frmGame_.DrawHuman(g, 138, 181, 40, 23, 4);
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 154, 182, 132, 196, 16, 31);
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 186, 182, 164, 196, 16, 31);
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 202, 182, 180, 196, 16, 31);
				}
			}
		}
	}
}

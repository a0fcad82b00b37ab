/*
 * Draws menus, framed boxes, centred windows and animated event panels on a 240 by 240 canvas, and
 * turns raw key states into press and release events. Most sizes, animation counters and key
 * results live in static GameForm fields, so these methods read and advance shared state on every
 * call. UpdateKey polls all 32 key bits and compares them with the bits saved on its previous
 * call. For each changed bit it calls ProcessEvent, which sets GameForm.KeyFlag, KeyPress and
 * KeyDown for the rest of the game to read.
 */
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;

using System;

namespace form {
	public partial class SubForm : MyFormBase {

		public void DrawMenu(Graphics g, string[] T_Menu, int tx, int ty, int TStatusY, int width) {
			int rx = 5;
			int ry = 25;
			// In these five modes, if the last touch lies in one of the five row rectangles and
			// key bit 1 << 16 is repeating, the method returns before drawing anything. The
			// rectangle width scales with MenuTime[0] / 3, and the loop stops at the first row
			// hit.
			if(GameForm.ModeForm == 5 || GameForm.ModeForm == 18 || GameForm.ModeForm == 6 || GameForm.ModeForm == 8 || GameForm.ModeForm == 29) {
				for(int j = 0; j < 5; j++) {
					bool TouchCehck = CheckHitPointRect(view_.lastTouchX, view_.lastTouchY, rx + 1, ry + 1 + (25 * j), 76 * GameForm.MenuTime[0] / 3, 26 * GameForm.MenuTime[0] / 3);
					if(TouchCehck) {
						if(canvas_.CheckKeyRepeat(65536)) {
							return;
						}
						break;
					}
				}
			}

			// If the graphics origin X is past 20, tx moves left by the excess. For example,
			// origin 50 and tx 100 give tx 70.
			int TOriginX = g.GetOriginX();
			if(TOriginX > 20) {
				tx = tx - TOriginX + 20;
			}

			// MenuSubTime rises by one per call and caps at 3, so heights grow in thirds as the
			// panel opens. With 4 items, tl is 103, and on the first step the outer frame is 103 *
			// 1 / 3 - 1 = 33 pixels tall.
			GameForm.MenuSubTime++;
			if(GameForm.MenuSubTime > 3) {
				GameForm.MenuSubTime = 3;
			}

			int tl = 3 + (T_Menu.Length * 25);
			g.ClearClip();
			g.SetColor(72, 76, 79);
			g.DrawRect(tx, ty, width * GameForm.MenuTime[0] / 3 - 1, tl * GameForm.MenuSubTime / 3 - 1);
			g.SetColor(135, 147, 156);
			g.DrawRect(tx + 1, ty + 1, (width - 2) * GameForm.MenuTime[0] / 3 - 1, (tl - 2) * GameForm.MenuSubTime / 3 - 1);
			for(int k = 0; k < T_Menu.Length; k++) {
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, tx + 1, ty + 1 + (k * 25), (width - 2) * GameForm.MenuSubTime / 3, 26 * GameForm.MenuSubTime / 3, 58, 10, 73 * GameForm.MenuSubTime / 3, 20 * GameForm.MenuSubTime / 3);

				g.ClearClip();
				// Each row registers a touch area whose id carries 14 in the high 16 bits and the
				// row index k in the low bits.
				surface.GameView.AddTouch(g, 9, tx + 1, ty + 1 + (k * 25), (width - 2) * GameForm.MenuSubTime / 3, 26 * GameForm.MenuSubTime / 3, (14 << 16) | k, TouchOption.Create(8));

				if(GameForm.ModeForm == 60 && k == 1 && main.MicroDataManager.GetInstance().MicroState) {
					apdat_.frmGame_.DrawImage(g, GameForm.imgMain, tx + 1, ty + 1 + (k * 25), 143, 74, 32, 18);
				}
			}

			g.SetColor(159, 189, 255);
			// The selected row TStatusY gets an unscaled highlight tile, whatever the value of
			// MenuSubTime.
			apdat_.frmGame_.DrawImage(g, GameForm.imgMain, tx + 1, ty + 1 + (25 * TStatusY), width - 2, 26, 58, 30, 73, 20);
			g.SetColor(23, 40, 91);
			for(int l = 0; l < T_Menu.Length; l++) {
				// The text y works out to ty + 20 + 25 * l. Japanese text is drawn left-aligned at
				// tx + 10. Other languages go into a 66 by 20 box centred on the menu width, with
				// its top at ty + 25 * l.
				if(Language.Japanese()) {
					apdat_.frmGame_.DrawString(g, T_Menu[l], tx + 10, ty + 20 - 19 + 3 + (25 * l) + 12 + 4);
				} else {
					TextLayout.Draw(g, T_Menu[l], tx + (width) / 2 - 33, ty + 20 - 19 + 3 + (25 * l) + 12 + 4 - 20, 66, 20, g.GetColor(), 0, 66);
				}
			}

			// The cursor x simplifies to tx + width - 7, plus a one-pixel shift that toggles every
			// 9 ticks of KeyAnimeT.
			apdat_.frmGame_.DrawImage(g, GameForm.imgMain, tx - 52 + 120 + ((GameForm.KeyAnimeT / 9) % 2) + (width - 75), ty + 1 + (TStatusY * 25) + 4, 66, 0, 16, 10);
		}

		public void DrawFan(Graphics g) {
			DrawBox(g, 18, 85, 220, 195);

			// Clipping to the 17-pixel strip at y 88 crops both figures to a header row. The full
			// canvas clip is restored right after.
			g.SetClip(0, 88, 240, 17);
			apdat_.frmGame_.DrawHuman(g, 82, 88, 23, 8, 4);
			apdat_.frmGame_.DrawHuman(g, 148, 88, 10, 2, 4);
			g.SetClip(0, 0, 240, 240);

			g.SetColor(60, 100, 200);

			TextLayout.Draw(g, LT("男"), 109, 91, 35, 12, g.GetColor(), 0, 32);
			TextLayout.Draw(g, LT("女"), 175, 91, 35, 12, g.GetColor(), 0, 32);

			g.SetColor(60, 100, 200);
			apdat_.frmGame_.DrawString(g, LT("小学生"), 32, 119);
			apdat_.frmGame_.DrawString(g, LT("中高生"), 32, 136);
			apdat_.frmGame_.DrawString(g, LT("大学生"), 32, 153);
			apdat_.frmGame_.DrawString(g, LT("社会人"), 32, 170);
			apdat_.frmGame_.DrawString(g, LT("熟年層"), 32, 187);
		}

		/// <summary>
		/// The box takes two corner coordinates, not a width and height. It fills white, draws a
		/// border inset by one pixel, then paints over each 4 by 4 corner with a plain fill and a
		/// corner tile from imgMain.
		/// </summary>
		public void DrawBox(Graphics g, int BoxX1, int BoxY1, int BoxX2, int BoxY2) {
			g.SetColor(255, 255, 255);
			g.FillRect(BoxX1, BoxY1, BoxX2 - BoxX1, BoxY2 - BoxY1);
			g.SetColor(202, 212, 244);
			g.DrawRect(BoxX1 + 1, BoxY1 + 1, BoxX2 - BoxX1 - 3, BoxY2 - BoxY1 - 3);
			g.SetColor(240, 242, 250);
			g.FillRect(BoxX1, BoxY1, 4, 4);
			g.FillRect(BoxX2 - 4, BoxY1, 4, 4);
			g.FillRect(BoxX2 - 4, BoxY2 - 4, 4, 4);
			g.FillRect(BoxX1, BoxY2 - 4, 4, 4);

			apdat_.frmGame_.DrawImage(g, GameForm.imgMain, BoxX1, BoxY1, 8, 0, 4, 4);
			apdat_.frmGame_.DrawImage(g, GameForm.imgMain, BoxX2 - 4, BoxY1, 12, 0, 4, 4);
			apdat_.frmGame_.DrawImage(g, GameForm.imgMain, BoxX2 - 4, BoxY2 - 4, 12, 4, 4, 4);
			apdat_.frmGame_.DrawImage(g, GameForm.imgMain, BoxX1, BoxY2 - 4, 8, 4, 4, 4);
		}

		/// <summary>
		/// The window is centred on the canvas and shifted down by GTop, drawn as a dark outer
		/// frame, a light frame, a body, and a divider 16 pixels below the top. For example, GWidth
		/// 100, GHeight 60 and GTop 0 put the body at x 70, y 90.
		/// </summary>
		public void DrawWindow(Graphics g, int GWidth, int GHeight, int GTop, string T_S) {
			int TCanvasWidth = 240;
			int TCanvasHeight = 240;

			g.SetColor(70, 84, 79);
			g.FillRect(TCanvasWidth / 2 - GWidth / 2 - 2, TCanvasHeight / 2 - GHeight / 2 - 2 + GTop, GWidth + 5, GHeight + 5 - 1);
			g.SetColor(160, 177, 240);
			g.FillRect(TCanvasWidth / 2 - GWidth / 2 - 1, TCanvasHeight / 2 - GHeight / 2 - 1 + GTop, GWidth + 2, GHeight + 2 - 1);

			g.SetColor(240, 242, 250);
			g.FillRect(TCanvasWidth / 2 - GWidth / 2, TCanvasHeight / 2 - GHeight / 2 + GTop, GWidth, GHeight - 1);
			g.SetColor(146, 173, 213);
			g.FillRect(TCanvasWidth / 2 - GWidth / 2, TCanvasHeight / 2 - GHeight / 2 + GTop + 16, GWidth + 1, 1);

			apdat_.frmGame_.DrawImage(g, GameForm.imgMain, TCanvasWidth / 2 - GWidth / 2, TCanvasHeight / 2 - GHeight / 2 + GTop, 0, 52, GWidth - 2, 16);
			// When the window is at least 121 pixels wide, a second copy of the title strip
			// starting 120 pixels in covers the rest of the width.
			if(GWidth - 1 >= 120) {
				apdat_.frmGame_.DrawImage(g, GameForm.imgMain, TCanvasWidth / 2 - GWidth / 2 + 120, TCanvasHeight / 2 - GHeight / 2 + GTop, 0, 52, GWidth - 120, 16);
			}

			g.SetColor(0, 0, 100);

			// The title is centred in a 160-pixel box on the canvas centre, so its width does not
			// depend on GWidth.
			TextLayout.Draw(g, T_S, TCanvasWidth / 2 - 80, TCanvasHeight / 2 - GHeight / 2 - 1 + GTop + 9 - 6, 160, 12, g.GetColor(), 0, 34);
			g.SetColor(0, 0, 0);
		}

		/// <summary>
		/// Draws the 200 by 80 event background, clips to it, then draws one of three scenes chosen
		/// by TGraph. Any other value draws only the background.
		/// </summary>
		public void DrawEvent(Graphics g, int x, int y, int TGraph) {
			apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x, y, 0, 0, 200, 80);

			g.SetClip(x, y, 200, 80);

			if(TGraph == 0) {
				// The sprite bounces. On each common frame update, EventJumpY grows by
				// EventJumpPower and the power grows by 3. Once Y returns to 0 or above, both
				// reset. The first step after a reset gives Y -40, which is drawn 4 pixels higher.
				if(main.AppData.commonFramesUpdate_ == true) {
					GameForm.EventJumpY += GameForm.EventJumpPower;
					GameForm.EventJumpPower += 3;
				}
				if(GameForm.EventJumpY >= 0) {
					GameForm.EventJumpPower = -40;
					GameForm.EventJumpY = 0;
				}

				apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 60, y - 62 + 142 - 35 + (GameForm.EventJumpY / 10), 153, 126, 44, 35);

				// For each of four columns, tl is read from TEv[0] at index EventGraphAnime[i] *
				// 30 / 100. A counter of 10 reads index 3. Indexes past the end use the last
				// entry, and negative counters use entry 0. A larger tl lowers the column top and
				// shortens it by the same amount.
				for(int i = 0; i < 4; i++) {
					int tl = 0;
					if(GameForm.EventGraphAnime[i] >= 0) {
						if(apdat_.frmGame_.TEv[0].Length > GameForm.EventGraphAnime[i] * 30 / 100) {
							tl = apdat_.frmGame_.TEv[0][GameForm.EventGraphAnime[i] * 30 / 100];
						} else {
							tl = apdat_.frmGame_.TEv[0][apdat_.frmGame_.TEv[0].Length - 1];
						}
					} else {
						tl = apdat_.frmGame_.TEv[0][0];
					}
					if(i == 0) {
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x, y - 62 + 142 - 45 + tl, 0, 80, 35, 45 - tl);
					}
					if(i == 1) {
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 35, y - 62 + 142 - 45 + tl, 35, 80, 62, 45 - tl);
					}
					if(i == 2) {
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 35 + 62, y - 62 + 142 - 45 + tl, 97, 80, 64, 45 - tl);
					}
					if(i == 3) {
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 35 + 62 + 64, y - 62 + 142 - 45 + tl, 161, 80, 39, 45 - tl);
					}

					// Unlike the jump, these counters advance on every call, not only on common
					// frame updates.
					GameForm.EventGraphAnime[i]++;
				}
			} else if(TGraph == 1) {
				for(int i = 0; i < 4; i++) {
					int tl = 0;
					if(GameForm.EventGraphAnime[i] >= 0) {
						if(apdat_.frmGame_.TEv[0].Length > GameForm.EventGraphAnime[i] * 30 / 100) {
							tl = apdat_.frmGame_.TEv[0][GameForm.EventGraphAnime[i] * 30 / 100];
						} else {
							tl = apdat_.frmGame_.TEv[0][apdat_.frmGame_.TEv[0].Length - 1];
						}
					} else {
						tl = apdat_.frmGame_.TEv[0][0];
					}
					if(i == 0) {
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x, 134 + y - 62 + 12 - 45 + tl, 0, 80, 47, 45 - tl);
						// Four 3 by 5 pieces fall in column 0 with phases 0, 15, 7 and 22 of
						// EventJumpY % 30, so each cycles every 30 steps. In this scene EventJumpY
						// only counts up.
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 22, 134 + y - 62 + 12 - 45 + tl + 27 + (GameForm.EventJumpY % 30), 197, 80, 3, 5);
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 22, 134 + y - 62 + 12 - 45 + tl + 27 + ((GameForm.EventJumpY + 15) % 30), 197, 80, 3, 5);
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 16, 134 + y - 62 + 12 - 45 + tl + 29 + ((GameForm.EventJumpY + 7) % 30), 197, 80, 3, 5);
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 16, 134 + y - 62 + 12 - 45 + tl + 29 + ((GameForm.EventJumpY + 22) % 30), 197, 80, 3, 5);
					}
					if(i == 1) {
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 47, 134 + y - 62 + 12 - 45 + tl, 47, 80, 50, 45 - tl);
					}
					if(i == 2) {
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 47 + 50, 134 + y - 62 + 12 - 45 + tl, 97, 80, 53, 45 - tl);
					}
					if(i == 3) {
						apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, x + 47 + 50 + 53, 134 + y - 62 + 12 - 45 + tl, 150, 80, 47, 45 - tl);
					}
					GameForm.EventGraphAnime[i]++;
				}

				if(main.AppData.commonFramesUpdate_ == true) {
					GameForm.EventJumpY++;
				}
			} else if(TGraph == 2) {
				// These overlays use fixed canvas coordinates, not x and y. A value other than 1
				// or 2 draws no overlay.
				if(GameForm.EventHyouzyou == 1) {
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 48, 115, 0, 80, 200, 16);
				} else if(GameForm.EventHyouzyou == 2) {
					apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 48, 113, 0, 96, 200, 18);
				}
			}
			g.SetClip(0, 0, 240, 240);
		}

		public void UpdateKey() {
			// A pending skip uses up one call and clears oldKey_. Any key still held is then
			// reported as a fresh press on the next call.
			if(skipUpdateKey_ == true) {
				skipUpdateKey_ = false;
				oldKey_ = 0;
				return;
			}

			Canvas s = Canvas.GetInstance();

			int key = 0;
			for(int i = 0; i < 32; i++) {
				bool keyState = s.CheckKeyState(1 << i);
				if(keyState == true) {
					key |= 1 << i;
				}
			}

			for(int i = 0; i < 32; i++) {
				if(i == 31) {
					// 電源ボタンはイベントハンドラへの通知対象外。
					continue;
				}

				int type = -1;
				int param = -1;

				// A bit that differs from the last poll becomes a press (3) or a release (2), with
				// param set to that single bit. Several changes produce separate events in
				// ascending bit order.
				if((key & 1 << i) != (oldKey_ & 1 << i)) {
					if((key & 1 << i) != 0) {
						type = 3;// Canvas.KEY_EVENT_PRESS
						param = 1 << i;
					} else {
						type = 2;// Canvas.KEY_EVENT_RELEASE
						param = 1 << i;
					}
				}

				if(type != -1) {
					ProcessEvent(type, param);
				}
			}

			// Saved so the next call can detect changes.
			oldKey_ = key;
		}

		public void ProcessEvent(int type, int param) {
			surface.GameView.ClearMarker();

			// UpdateKey sends only types 2 and 3, so type 1 comes only from other callers.
			if(type == 1) {
				GameForm.KeyPress = 0;
			}

			if(type == 2) {
				GameForm.KeyPress = 0;
				// Releasing bits 1, 3 or 4 clears the matching KeyDown entry.
				if(param == 2) {
					GameForm.KeyDown[1] = 0;
				}
				if(param == 8) {
					GameForm.KeyDown[3] = 0;
				}
				if(param == 16) {
					GameForm.KeyDown[4] = 0;
				}

				if(param == 512) {
					GameForm.ScratchpadKeyDown = 0;
				}

				// Releasing bit 20 or bit 5 runs SubKeyEvent once with KeyFlag 107, unless
				// KeyNext107 or PanelMode is set. Exceptions are logged and not rethrown.
				// KeyNext107 is cleared either way, so it blocks only one release.
				if(param == 1048576 || param == 32) {
					if(GameForm.KeyNext107 == 0 && GameForm.PanelMode == 0) {
						//キーリピート禁止
						GameForm.KeyFlag = 107;
						try {
							SubKeyEvent();
						} catch(Exception ex) {
							Log.Info(ex);
						}
					}
					GameForm.KeyNext107 = 0;
				}
			}

			if(type == 3) {
				// A press first resets the key timing fields. The bit checks below then set
				// KeyFlag, and since UpdateKey passes one bit at a time, at most one of them
				// matches.
				GameForm.KeyFlag = 0;
				GameForm.KeyTime = 0;
				GameForm.KeyPress = 1;
				GameForm.KeyRunOK = 0;

				if(param == (1 << 17)) {// updown_
					GameForm.KeyFlag = 1;
				}
				if(param == (1 << 18)) {// left_
					GameForm.KeyFlag = 2;
				}
				if(param == (1 << 19)) {// right_
					GameForm.KeyFlag = 3;
				}
				if(param == (1 << 16)) {// fire_
					GameForm.KeyFlag = 4;
				}

				// The numeric mappings apply only while DebugMode[0] is 0. Bits 5 and 20 both map
				// to KeyFlag 7.
				if(GameForm.DebugMode[0] == 0) {
					if(param == (1 << 2)) {// KEY_NUM4 or KEY_LEFT
						GameForm.KeyFlag = 1;
					}
					if(param == (1 << 6)) {// KEY_NUM8
						GameForm.KeyFlag = 2;
					}
					if(param == (1 << 8)) {// KEY_NUM6
						GameForm.KeyFlag = 3;
					}
					if(param == (1 << 4)) {// KEY_NUM5 or KEY_ENTER
						GameForm.KeyFlag = 4;
					}
					if(param == (1 << 5)) {// KEY_NUM7
						GameForm.KeyFlag = 7;
					}
				}

				if(param == (1 << 21)) {// vol+
					GameForm.KeyFlag = 5;
				}
				if(param == (1 << 22)) {// vol-
					GameForm.KeyFlag = 6;
				}
				if(param == (1 << 20)) {// rec_
					GameForm.KeyFlag = 7;
				}

				if(param == (1 << 1)) {
					GameForm.KeyDown[1] = 1;
				}
				if(param == (1 << 3)) {
					GameForm.KeyDown[3] = 1;
				}
			}
		}
	}
}

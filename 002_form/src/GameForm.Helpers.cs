/*
 * Helpers for the game form: drawing a character from body and face sprite tables, drawing a
 * vertical scroll bar, integer angle and distance estimates, and queuing events, messages and
 * conversation text into fixed arrays on the form. The drawing and list methods read and write
 * many shared fields directly. DrawHuman picks rows from BodyFace or BodyFaceUke by mode. AddKaiwa
 * splits text into KaiwaLine and can switch ModeForm. DrawScrollBarY returns a shared static
 * buffer, so its result is overwritten by the next call.
 */
using System;
using bririlin.unity.ui;

namespace form
{
	public partial class GameForm
	{
		/// <summary>
		/// The DrawImage calls show each table row's layout: [0..1] body offset and [2..5] body
		/// source rectangle; [6..7] face offset and [8..11] face source rectangle; [12..13] shadow
		/// offset.
		/// </summary>
		public void DrawHuman(Graphics g, int X, int Y, int TFace, int TBody, int TMode, int TKage)
		{
			// Body 25 reads modes 16 and above from BodyFaceUke at index TMode-16 instead of
			// BodyFace.
			int ukeBody = 0;
			if (TBody == 25)
			{
				ukeBody = 1;
			}
			// The shadow needs both flags at 1. A row whose shadow offsets are both zero draws no
			// shadow. It always uses the 14x4 area at (101,0) of imgMain.
			if (DebugVisKage == 1 && TKage == 1)
			{
				if (ukeBody == 0 || (ukeBody == 1 && TMode < 16))
				{
					if (BodyFace[TMode][12] != 0 || BodyFace[TMode][13] != 0)
					{
						DrawImage(g, imgMain, X + BodyFace[TMode][12], Y + BodyFace[TMode][13], 101, 0, 14, 4);
					}
				}
				else if (ukeBody == 1 && TMode >= 16 && BodyFaceUke.Length > TMode - 16 && (BodyFaceUke[TMode - 16][12] != 0 || BodyFaceUke[TMode - 16][13] != 0))
				{
					// The Length check skips the shadow for modes with no BodyFaceUke row instead
					// of indexing past the end.
					DrawImage(g, imgMain, X + BodyFaceUke[TMode - 16][12], Y + BodyFaceUke[TMode - 16][13], 101, 0, 14, 4);
				}
			}
			// Faces 32, 33 and 40 get small per-mode nudges. The ifs run in order, so later
			// matches override earlier ones: face 32 with mode 34 gets Y=1 from the 34–37 range,
			// then X=2, giving (2,1).
			int faceOffsetX = 0;
			int faceOffsetY = 0;
			if (TFace == 32)
			{
				if (TMode >= 0 && TMode <= 7)
				{
					faceOffsetX = -1;
				}
				if (TMode >= 8 && TMode <= 15)
				{
					faceOffsetX = 1;
				}
				if (TMode >= 0 && TMode <= 15)
				{
					faceOffsetY = 1;
				}
				if (TMode >= 25 && TMode <= 31)
				{
					faceOffsetY = 1;
				}
				if (TMode == 16 || TMode == 17)
				{
					faceOffsetX = 1;
					faceOffsetY = 1;
				}
				if (TMode == 18)
				{
					faceOffsetX = 1;
				}
				if (TMode == 19)
				{
					faceOffsetX = 1;
					// No earlier branch of face 32 sets Y for mode 19, so this yields -5.
					faceOffsetY -= 5;
				}
				if (TMode == 22 || TMode == 37)
				{
					faceOffsetX = 1;
				}
				if (TMode == 28 || TMode == 36)
				{
					faceOffsetX = -1;
				}
				if (TMode == 30 || TMode == 32 || TMode == 33)
				{
					faceOffsetY = 2;
				}
				if (TMode >= 34 && TMode <= 37)
				{
					faceOffsetY = 1;
				}
				if (TMode == 34)
				{
					faceOffsetX = 2;
				}
				if (TMode == 24)
				{
					faceOffsetX = -1;
				}
			}
			if (TFace == 33)
			{
				if (TMode >= 0 && TMode <= 15)
				{
					faceOffsetY = 4;
				}
				if (TMode >= 16 && TMode <= 17)
				{
					faceOffsetY = 4;
				}
				if (TMode >= 20 && TMode <= 24)
				{
					faceOffsetY = 1;
				}
				if (TMode == 18)
				{
					faceOffsetX = 1;
					faceOffsetY = 4;
				}
				if (TMode == 24)
				{
					faceOffsetX = -1;
				}
				if (TMode >= 25 && TMode <= 28)
				{
					faceOffsetX = -1;
					faceOffsetY = 1;
				}
				if (TMode == 29)
				{
					faceOffsetX = 0;
					faceOffsetY = 1;
				}
				if (TMode == 30 || TMode == 32 || TMode == 33)
				{
					faceOffsetY = 1;
				}
				if (TMode == 31)
				{
					faceOffsetX = 1;
					faceOffsetY = 1;
				}
				if (TMode >= 34 && TMode <= 41)
				{
					faceOffsetY = 4;
				}
			}
			if (TFace == 40)
			{
				if (TMode >= 0 && TMode <= 15)
				{
					faceOffsetY = 3;
				}
				if (TMode >= 0 && TMode <= 7)
				{
					faceOffsetX = 0;
				}
				if (TMode >= 8 && TMode <= 15)
				{
					faceOffsetX = 0;
				}
				if (TMode >= 16 && TMode <= 17)
				{
					faceOffsetY = 3;
				}
				if (TMode == 18)
				{
					faceOffsetY = 2;
				}
				if (TMode == 24)
				{
					faceOffsetY = 1;
				}
				if (TMode >= 25 && TMode <= 28)
				{
					faceOffsetX = -1;
					faceOffsetY = 1;
				}
				if (TMode == 29)
				{
					faceOffsetX = 1;
					faceOffsetY = 1;
				}
				if (TMode >= 30 && TMode <= 33)
				{
					faceOffsetY = 1;
				}
				if (TMode >= 34 && TMode <= 41)
				{
					faceOffsetY = 3;
				}
				// Face 40 keeps its own offsets but is drawn with face image 34. Face 41 is drawn
				// with image 35 and no offset.
				TFace = 34;
			}
			if (TFace == 41)
			{
				TFace = 35;
			}
			// Modes 1, 5, 9 and 13 draw the body in two pieces. The row's own slice goes on top,
			// and the previous row's image fills in below it. If BodyFace[5][5] is 6, then 6 pixel
			// rows come from row 5 and row 4's source is drawn 6 rows lower and 6 shorter. Body
			// top and face both shift down by 1.
			if (TMode < 16 && TMode % 4 == 1)
			{
				// In DEBUG builds, debugFlag_[1] hides the body and debugFlag_[2] hides the face.
				if (!cfg.MyConfig.DEBUG || !cfg.MyConfig.debugFlag_[1])
				{
					DrawImage(g, imgBody[TBody], X + BodyFace[TMode][0], Y + BodyFace[TMode][1] + 1, BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
					DrawImage(g, imgBody[TBody], X + BodyFace[TMode - 1][0], Y + BodyFace[TMode - 1][1] + BodyFace[TMode][5], BodyFace[TMode - 1][2], BodyFace[TMode - 1][3] + BodyFace[TMode][5], BodyFace[TMode - 1][4], BodyFace[TMode - 1][5] - BodyFace[TMode][5]);
				}
				if (!cfg.MyConfig.DEBUG || !cfg.MyConfig.debugFlag_[2])
				{
					int faceSrcX = BodyFace[TMode][8];
					int faceSrcY = BodyFace[TMode][9];
					DrawImage(g, imgFace[TFace], X + BodyFace[TMode][6] + faceOffsetX, Y + BodyFace[TMode][7] + 1 + faceOffsetY, faceSrcX, faceSrcY, BodyFace[TMode][10], BodyFace[TMode][11]);
				}
			}
			else if (TMode >= 16 && ukeBody == 1)
			{
				// Modes past the end of BodyFaceUke draw no body or face at all.
				if (TMode - 16 < BodyFaceUke.Length)
				{
					if (!cfg.MyConfig.DEBUG || !cfg.MyConfig.debugFlag_[1])
					{
						DrawImage(g, imgBody[TBody], X + BodyFaceUke[TMode - 16][0], Y + BodyFaceUke[TMode - 16][1], BodyFaceUke[TMode - 16][2], BodyFaceUke[TMode - 16][3], BodyFaceUke[TMode - 16][4], BodyFaceUke[TMode - 16][5]);
					}
					if (!cfg.MyConfig.DEBUG || !cfg.MyConfig.debugFlag_[2])
					{
						int faceSrcX = BodyFaceUke[TMode - 16][8];
						int faceSrcY = BodyFaceUke[TMode - 16][9];
						DrawImage(g, imgFace[TFace], X + BodyFaceUke[TMode - 16][6] + faceOffsetX, Y + BodyFaceUke[TMode - 16][7] + faceOffsetY, faceSrcX, faceSrcY, BodyFaceUke[TMode - 16][10], BodyFaceUke[TMode - 16][11]);
					}
				}
			}
			else
			{
				if (!cfg.MyConfig.DEBUG || !cfg.MyConfig.debugFlag_[1])
				{
					DrawImage(g, imgBody[TBody], X + BodyFace[TMode][0], Y + BodyFace[TMode][1], BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
				}
				if (!cfg.MyConfig.DEBUG || !cfg.MyConfig.debugFlag_[2])
				{
					int faceSrcX = BodyFace[TMode][8];
					int faceSrcY = BodyFace[TMode][9];
					DrawImage(g, imgFace[TFace], X + BodyFace[TMode][6] + faceOffsetX, Y + BodyFace[TMode][7] + faceOffsetY, faceSrcX, faceSrcY, BodyFace[TMode][10], BodyFace[TMode][11]);
				}
			}
			// Drawing white at x-1 and x+1 and then red at x outlines the mode number.
			if (DebugVisNumber == 1)
			{
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				DrawString(g, TMode + string.Empty, X - 1, Y + 12);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				DrawString(g, TMode + string.Empty, X + 1, Y + 12);
				g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
				DrawString(g, TMode + string.Empty, X, Y + 12);
			}
		}

		/// <summary>
		/// The track is h-1 tall, at least 1. maximum is reduced by one but kept at least
		/// largeChange-1, so the bar never exceeds the track. With y=0, h=101, maximum=200,
		/// largeChange=50 and value=100: h=100, maximum=199, barTop=100*100/200=50,
		/// barHeight=50*100/200=25. Returns null when the clipped height is not positive, otherwise
		/// {top, height}.
		/// </summary>
		public static int[] DrawScrollBarY(Graphics g, int x, int y, int h, int largeChange, int value, int maximum, bool locked)
		{
			h--;
			if (h <= 1)
			{
				h = 1;
			}
			g.SetColor(Graphics.GetColorOfRGB(216, 230, 255));
			g.FillRect(x, y, 5f, h);
			maximum--;
			if (maximum < largeChange - 1)
			{
				maximum = largeChange - 1;
			}
			int barTop = y + value * h / (maximum + 1);
			int barHeight = largeChange * h / (maximum + 1);
			if (barTop + barHeight > y + h)
			{
				barHeight = y + h - barTop;
			}
			if (barHeight <= 0)
			{
				return null;
			}
			g.SetColor(Graphics.GetColorOfRGB(161, 210, 255));
			g.FillRect(x, barTop, 5f, barHeight);
			if (locked)
			{
				g.SetColor(Graphics.GetColorOfRGB(47, 246, 95));
			}
			else
			{
				g.SetColor(Graphics.GetColorOfRGB(121, 160, 255));
			}
			g.FillRect(x + 1, barTop, 3f, barHeight);
			g.FillRect(x, barTop + 1, 5f, barHeight - 2);
			DrawScrollBarY_tmp[0] = barTop;
			DrawScrollBarY_tmp[1] = barHeight;
			return DrawScrollBarY_tmp;
		}

		/// <summary>
		/// Only counts calls and remembers the last mode; nothing is drawn here.
		/// </summary>
		public void NowLoadBar(int T_Mode)
		{
			DDCount++;
			load_TMode = T_Mode;
		}

		/// <summary>
		/// Returns an angle in degrees with the y difference negated, so upward on screen counts as
		/// positive. The larger component is scaled to 15, so lookups stay within atantbl[0..15,
		/// 0..15] (rows y, columns x). Table values, on a 4096-per-turn scale, become degrees, and
		/// the other quadrants are mirrored. Equal points return 0, and on an exception the result
		/// stays 0 after logging.
		/// </summary>
		public int Atan2(int tx1, int ty1, int tx2, int ty2)
		{
			int dx = -tx1 + tx2;
			int dy = -(-ty1 + ty2);
			int result = 0;
			try
			{
				if (dx != 0 || dy != 0)
				{
					int absX = dx;
					int absY = dy;
					if (absX < 0)
					{
						absX = -absX;
					}
					if (absY < 0)
					{
						absY = -absY;
					}
					if (absX >= absY)
					{
						dx = dx * 15 / absX;
						dy = dy * 15 / absX;
					}
					else
					{
						dx = dx * 15 / absY;
						dy = dy * 15 / absY;
					}
					if (dx >= 0 && dy >= 0)
					{
						result = atantbl[dy, dx] * 360 / 4096;
					}
					else if (dx < 0 && dy >= 0)
					{
						result = -atantbl[dy, -dx] * 360 / 4096 + 180;
					}
					else if (dx < 0 && dy < 0)
					{
						result = atantbl[-dy, -dx] * 360 / 4096 + 180;
					}
					else if (dx >= 0 && dy < 0)
					{
						result = -atantbl[-dy, dx] * 360 / 4096 + 360;
					}
				}
			}
			catch (Exception e)
			{
				bririlin.unity.util.Log.Info(e);
				bririlin.unity.util.Log.Info("x=" + dx + "y=" + dy);
			}
			return result;
		}

		/// <summary>
		/// Returns the Manhattan distance |dx|+|dy|, not a Euclidean one. (0,0) to (3,-4) gives 7.
		/// </summary>
		public int Distan(int tx1, int ty1, int tx2, int ty2)
		{
			int result = 0;
			int dx = -tx1 + tx2;
			int dy = -(-ty1 + ty2);
			if (dx == 0 && dy == 0)
			{
				return result;
			}
			int absX = dx;
			int absY = dy;
			if (absX < 0)
			{
				absX = -absX;
			}
			if (absY < 0)
			{
				absY = -absY;
			}
			return absX + absY;
		}

		/// <summary>
		/// A zero EventMode marks a free slot, so the first free slot is filled. Adding mode 0
		/// occupies nothing, and nothing is stored when no slot is free.
		/// </summary>
		public void AddEvent(int T_Mode, int T_Temp, int T_Temp2)
		{
			for (int i = 0; i < EventMode.Length; i++)
			{
				if (EventMode[i] == 0)
				{
					EventMode[i] = T_Mode;
					EventTemp[i] = T_Temp;
					EventTemp2[i] = T_Temp2;
					break;
				}
			}
		}

		/// <summary>
		/// The bonus is scaled by the points actually gained after the cap of 20. With [2]=18,
		/// TPlus=5 and bonus 1000, the value caps at 20, the gain is 2, and the bonus becomes
		/// 1000*102/100=1020. Integer division truncates.
		/// </summary>
		public void AddHanbaiSendenNinki(int t, int TPlus)
		{
			if (cfg.MyConfig.PRINT)
			{
				Print("元 " + HanbaiBonus[t]);
			}
			int before = HanbaiEvent[t][2];
			HanbaiEvent[t][2] += TPlus;
			if (HanbaiEvent[t][2] >= 20)
			{
				HanbaiEvent[t][2] = 20;
			}
			int after = HanbaiEvent[t][2];
			HanbaiBonus[t] = HanbaiBonus[t] * (100 + (after - before)) / 100;
			if (cfg.MyConfig.PRINT)
			{
				Print("後 " + HanbaiBonus[t]);
			}
		}

		/// <summary>
		/// Same scaling as the method above, using index 3 and a cap of 30.
		/// </summary>
		public void AddHanbaiSyokaiNinki(int t, int TPlus)
		{
			if (cfg.MyConfig.PRINT)
			{
				Print("元 " + HanbaiBonus[t]);
			}
			int before = HanbaiEvent[t][3];
			HanbaiEvent[t][3] += TPlus;
			if (HanbaiEvent[t][3] >= 30)
			{
				HanbaiEvent[t][3] = 30;
			}
			int after = HanbaiEvent[t][3];
			HanbaiBonus[t] = HanbaiBonus[t] * (100 + (after - before)) / 100;
			if (cfg.MyConfig.PRINT)
			{
				Print("後 " + HanbaiBonus[t]);
			}
		}

		public void AddMessage(string TText)
		{
			AddMessage(TText, -1);
		}

		/// <summary>
		/// A message stays while MessageTime is nonzero. It starts at 96, and MessageMaxTime keeps
		/// that start value. With no free slot the message is dropped.
		/// </summary>
		public void AddMessage(string TText, int TGraph)
		{
			for (int i = 0; i < MessageTime.Length; i++)
			{
				if (MessageTime[i] == 0)
				{
					MessageText[i] = TText;
					MessageTime[i] = 96;
					MessageMaxTime[i] = MessageTime[i];
					MessageGraph[i] = TGraph;
					break;
				}
			}
		}

		/// <summary>
		/// The "-2" name makes the full overload substitute a fixed default name passed through LT.
		/// </summary>
		public void AddKaiwa(string TK, int TModori)
		{
			AddKaiwa(TK, TModori, 1, 14, 4, "-2", -2, -2);
		}

		public void AddKaiwa(string TK, int TModori, int TWindow, int TWidth, int THeight)
		{
			AddKaiwa(TK, TModori, TWindow, TWidth, THeight, string.Empty, -1, -1);
		}

		/// <summary>
		/// Splits TK into KaiwaLine under AddKaiwa_lock. "|" forces a line break. "/" forces a
		/// break and pads with empty lines up to the next multiple of THeight, so the following
		/// text starts a new page. Otherwise a line ends once its rendered width reaches TWidth*12.
		/// For non-Japanese text the width gains 2, and text containing a space wraps at the last
		/// space.
		/// </summary>
		public void AddKaiwa(string TK, int TModori, int TWindow, int TWidth, int THeight, string TName, int TFaceG, int TBodyG)
		{
			int done = 0;
			lock (AddKaiwa_lock)
			{
				KaiwaMax = 0;
				KeyPress = 0;
				KaiwaNextNews = -1;
				KaiwaName = TName;
				if (KaiwaName.Equals("-2"))
				{
					KaiwaName = LT("秘山ひしょ子");
				}
				KaiwaFaceG = TFaceG;
				KaiwaBodyG = TBodyG;
				KaiwaLine = new string[80];
				int pos = 0;
				int lineStart = 0;
				int lastSpace = 0;
				int wordWrap = 0;
				if (!Jp() && TK.IndexOf(" ") >= 0)
				{
					wordWrap = 1;
				}
				if (!Jp())
				{
					TWidth += 2;
				}
				while (done == 0)
				{
					if (pos >= java.lang.StringEx.Length(TK))
					{
						KaiwaLine[KaiwaMax++] = java.lang.StringEx.SubstringJ(TK, lineStart, pos);
						done = 1;
					}
					else
					{
						if (wordWrap == 1 && java.lang.StringEx.SubstringJ(TK, pos, pos + 1).Equals(" "))
						{
							lastSpace = pos;
						}
						if (java.lang.StringEx.SubstringJ(TK, pos, pos + 1).Equals("|"))
						{
							KaiwaLine[KaiwaMax++] = java.lang.StringEx.SubstringJ(TK, lineStart, pos);
							lineStart = pos + 1;
							lastSpace = 0;
						}
						else if (java.lang.StringEx.SubstringJ(TK, pos, pos + 1).Equals("/"))
						{
							KaiwaLine[KaiwaMax++] = java.lang.StringEx.SubstringJ(TK, lineStart, pos);
							if (KaiwaMax % THeight != 0)
							{
								int padding = THeight - KaiwaMax % THeight;
								for (int i = 0; i < padding; i++)
								{
									KaiwaLine[KaiwaMax++] = string.Empty;
								}
							}
							lineStart = pos + 1;
							lastSpace = 0;
						}
						else if (font.StringWidth(java.lang.StringEx.SubstringJ(TK, lineStart, pos)) >= TWidth * 12)
						{
							// Past the limit, the character before pos overflowed, so the line
							// ends before it and that character starts the next line. In word-wrap
							// mode the break falls at the last space, which is skipped.
							if (font.StringWidth(java.lang.StringEx.SubstringJ(TK, lineStart, pos)) > TWidth * 12)
							{
								if (wordWrap == 1 && lastSpace > 0)
								{
									KaiwaLine[KaiwaMax++] = java.lang.StringEx.SubstringJ(TK, lineStart, lastSpace);
									lineStart = lastSpace + 1;
									lastSpace = 0;
								}
								else
								{
									KaiwaLine[KaiwaMax++] = java.lang.StringEx.SubstringJ(TK, lineStart, pos - 1);
									lineStart = pos - 1;
									lastSpace = 0;
								}
							}
							else if (wordWrap == 1 && lastSpace > 0)
							{
								// At exactly the limit the break is at the last space. That space
								// is skipped only when GetTalkNotTextLayout is true.
								KaiwaLine[KaiwaMax++] = java.lang.StringEx.SubstringJ(TK, lineStart, lastSpace);
								lineStart = lastSpace + (GetTalkNotTextLayout() ? 1 : 0);
								lastSpace = 0;
							}
							else
							{
								KaiwaLine[KaiwaMax++] = java.lang.StringEx.SubstringJ(TK, lineStart, pos);
								lineStart = pos;
								lastSpace = 0;
							}
						}
					}
					pos++;
				}
				// THeight trailing empty lines let paging past the last line read empty strings
				// instead of null.
				for (int j = 0; j < THeight; j++)
				{
					KaiwaLine[KaiwaMax + j] = string.Empty;
				}
				KaiwaPage = 0;
				KaiwaMoforiForm = TModori;
				// Window 1 opens the conversation mode (ModeForm 14). Without the not-text-layout
				// setting, the first four lines are joined into the shared text layout, whatever
				// THeight is.
				if (TWindow == 1)
				{
					if (!GetTalkNotTextLayout())
					{
						string msg = string.Empty;
						for (int line = 0; line <= 3; line++)
						{
							msg += KaiwaLine[KaiwaPage * 4 + line];
						}
						ResetTextLayout(msg);
					}
					ModeForm = 14;
				}
			}
		}

		/// <summary>
		/// The first layout only measures the font size the text renders at in a 168x65 area. The
		/// second layout's line spacing is 6 minus the amount that size exceeds 10: 6 at size 10, 8
		/// at size 8. It then replaces the static textLay_.
		/// </summary>
		public static void ResetTextLayout(string text)
		{
			textLay_ = new TextLayout(true, true);
			textLay_.SetFontSize(10);
			textLay_.SetSize(168f, 65f);
			textLay_.SetText(text);
			int renderingFontSize = textLay_.GetRenderingFontSize();
			textLay_ = new TextLayout(false, true);
			textLay_.SetFontSize(10);
			textLay_.SetLineSpace(6 - (renderingFontSize - 10));
			textLay_.SetSize(168f, 60f);
			textLay_.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
			textLay_.SetSpeed(2000);
			textLay_.SetText(text);
		}

		/// <summary>
		/// Rebuilds the offer list. Fewer than 2 live entries adds 3; fewer than 4 adds 1+Rndm(2);
		/// fewer than 6 adds Rndm(2); 6 or more adds none.
		/// </summary>
		public void CallZyuchuList()
		{
			ZyuchuMax = 0;
			for (int i = 0; i < ZyuchuEnabled.Length; i++)
			{
				// Every listed offer loses a week and is removed from the list when none is left.
				if (ZyuchuEnabled[i] == 1 && --ZyuchuNokoriDay[i] <= 0)
				{
					ZyuchuEnabled[i] = 0;
				}
			}
			ZyuchuMax = 0;
			for (int i = 0; i < ZyuchuEnabled.Length; i++)
			{
				if (ZyuchuEnabled[i] != 0)
				{
					ZyuchuMax++;
				}
			}
			int addCount = 0;
			if (ZyuchuMax < 2)
			{
				addCount = 3;
			}
			else if (ZyuchuMax < 4)
			{
				addCount = 1 + Rndm(2);
			}
			else if (ZyuchuMax < 6)
			{
				addCount = Rndm(2);
			}
			// Anken already listed, or with AnkenOffice above KaishaOffice, are marked used, so
			// new entries are distinct anken not yet listed within the office level.
			int[] usedAnken = new int[AnkenMax];
			for (int i = 0; i < ZyuchuEnabled.Length; i++)
			{
				if (ZyuchuEnabled[i] > 0)
				{
					usedAnken[ZyuchuAnken[i]]++;
				}
			}
			for (int i = 0; i < AnkenMax; i++)
			{
				if (AnkenOffice[i] > KaishaOffice)
				{
					usedAnken[i]++;
				}
			}
			for (int i = 0; i < addCount; i++)
			{
				// The slot and candidate list are recomputed every pass because usedAnken changes.
				// With no free slot or no candidate, the pass adds nothing.
				int slot = -1;
				for (int j = 0; j < ZyuchuEnabled.Length; j++)
				{
					if (ZyuchuEnabled[j] == 0)
					{
						slot = j;
						break;
					}
				}
				int candidateCount = 0;
				int[] candidates = new int[AnkenMax];
				for (int j = 0; j < AnkenMax; j++)
				{
					if (usedAnken[j] == 0)
					{
						candidates[candidateCount++] = j;
					}
				}
				int anken = -1;
				if (candidateCount > 0)
				{
					anken = candidates[Rndm(candidateCount)];
				}
				if (slot >= 0 && anken >= 0)
				{
					usedAnken[anken]++;
					ZyuchuEnabled[slot] = 1;
					ZyuchuAnken[slot] = anken;
					// The base reward plus Rndm(3)*100 may be replaced by 200%, 160% or 130% of
					// the base. Each later check draws again only after the earlier one fails, so
					// a base of 1000 can become 2000, 1600 or 1300.
					ZyuchuHousyu[slot] = AnkenHousyu[ZyuchuAnken[slot]] + Rndm(3) * 100;
					if (Rndm(10) == 0)
					{
						ZyuchuHousyu[slot] = AnkenHousyu[ZyuchuAnken[slot]] * 200 / 100;
					}
					else if (Rndm(5) == 0)
					{
						ZyuchuHousyu[slot] = AnkenHousyu[ZyuchuAnken[slot]] * 160 / 100;
					}
					else if (Rndm(5) == 0)
					{
						ZyuchuHousyu[slot] = AnkenHousyu[ZyuchuAnken[slot]] * 130 / 100;
					}
					ZyuchuSimekiri[slot] = AnkenSimekiri[ZyuchuAnken[slot]];
					ZyuchuNokoriDay[slot] = AnkenNokoriDay[ZyuchuAnken[slot]];
					// The entry copies its four parameters from the anken, so later changes to
					// AnkenPara do not affect listed entries.
					ZyuchuPara[slot][0] = AnkenPara[ZyuchuAnken[slot]][0];
					ZyuchuPara[slot][1] = AnkenPara[ZyuchuAnken[slot]][1];
					ZyuchuPara[slot][2] = AnkenPara[ZyuchuAnken[slot]][2];
					ZyuchuPara[slot][3] = AnkenPara[ZyuchuAnken[slot]][3];
				}
			}
		}

		/// <summary>
		/// Shorthand for the three-argument overload with both extra arguments 0.
		/// </summary>
		public void CommonCode(int TIndex)
		{
			CommonCode(TIndex, 0, 0);
		}
	}
}

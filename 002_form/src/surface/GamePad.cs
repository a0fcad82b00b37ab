/*
 * Draws the on-screen controller area around the game view and turns touches on it into canvas key
 * events and debug actions. The static Load must run before the first draw, because every drawing
 * helper reads the shared images_ array. Each Draw pass chooses a layout from mode_ and places
 * buttons through AddTouch, which draws a button and registers its hit box in one step.
 * OnTouchEvent then dispatches on the component id recorded at registration. TEXTURES and
 * COMPONENTS are static tables indexed by the TEX_ and ID_ constants. They tie sprite rectangles,
 * hit padding and key values together.
 */
using System;

using bririlin.unity.ad;
using bririlin.unity.form;
using bririlin.unity.native;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace surface {

	/// <summary>
	/// Single-instance surface obtained through GetInstance. It reports itself as a non-game
	/// surface, so it only frames the game view.
	/// </summary>
	public class GamePad : SurfaceBase {

		// 初期化
		internal static GamePad instance_;
		internal IApplication app_;
		internal Canvas canvas_;
		internal TouchEffectManager effMan_;
		/// <summary>
		/// One entry per FILENAMES slot, indexed by the T_IMG column of TEXTURES. An entry stays
		/// null when the jar lacks that file.
		/// </summary>
		internal static Image[] images_;
		internal static readonly String[] FILENAMES = { "keypad01.png", "keypad02.png" , "battery.png" };
		/// <summary>
		/// Reference widths that the TEXTURES coordinates are written against. The real image width
		/// divided by this value scales every source rectangle. Load may overwrite entries 0 and 1.
		/// </summary>
		internal static readonly int[] IMAGE_WIDTH = { 512, 512 , 128 };
		/// <summary>
		/// Equals the 84-unit width of the TEX_SOFT1_FRAME and TEX_SOFT2_FRAME rows, and is used to
		/// place the right frame in overlap mode.
		/// </summary>
		public const int SOFTKEY_FRAME_W = 84;

		// テクスチャ
		internal const int TEX_BG_SHOW = 0;
		internal const int TEX_BG_HIDE1 = 1;
		internal const int TEX_BG_HIDE2_TOP = 2;
		internal const int TEX_BG_HIDE2_BOTTOM = 3;
		internal const int TEX_BUTTON = 4;
		internal const int TEX_BUTTON_L = 5;
		internal const int TEX_BUTTON_H = 6;
		internal const int TEX_SBUTTON = 7;
		internal const int TEX_SBUTTON_L = 8;
		internal const int TEX_SBUTTON_H = 9;
		internal const int TEX_UP_L = 10;
		internal const int TEX_DOWN_L = 11;
		internal const int TEX_LEFT_L = 12;
		internal const int TEX_RIGHT_L = 13;
		internal const int TEX_SELECT_L = 14;
		internal const int TEX_BRIRILIN1 = 15;
		internal const int TEX_BRIRILIN2 = 16;
		internal const int TEX_COPYLIGHT = 17;
		internal const int TEX_COPYLIGHT_EN = 18;
		internal const int TEX_PAD_ON = 19;
		internal const int TEX_PAD_OFF = 20;
		internal const int TEX_SOFT1_FRAME = 21;
		internal const int TEX_SOFT2_FRAME = 22;
		internal const int TEX_AM = 23;
		internal const int TEX_PM = 24;
		/// <summary>
		/// Digit rows are consecutive, so TEX_0 + n selects the image for digit n in DrawWatch.
		/// </summary>
		internal const int TEX_0 = 25;
		internal const int TEX_1 = 26;
		internal const int TEX_2 = 27;
		internal const int TEX_3 = 28;
		internal const int TEX_4 = 29;
		internal const int TEX_5 = 30;
		internal const int TEX_6 = 31;
		internal const int TEX_7 = 32;
		internal const int TEX_8 = 33;
		internal const int TEX_9 = 34;
		internal const int TEX_COLON = 35;
		/// <summary>
		/// Fourteen consecutive battery levels, so DrawBattery adds a computed level (0 to 13) to
		/// TEX_BATTERY0.
		/// </summary>
		internal const int TEX_BATTERY0 = 36;
		internal const int TEX_BATTERY1 = 37;
		internal const int TEX_BATTERY2 = 38;
		internal const int TEX_BATTERY3 = 39;
		internal const int TEX_BATTERY4 = 40;
		internal const int TEX_BATTERY5 = 41;
		internal const int TEX_BATTERY6 = 42;
		internal const int TEX_BATTERY7 = 43;
		internal const int TEX_BATTERY8 = 44;
		internal const int TEX_BATTERY9 = 45;
		internal const int TEX_BATTERY10 = 46;
		internal const int TEX_BATTERY11 = 47;
		internal const int TEX_BATTERY12 = 48;
		internal const int TEX_BATTERY13 = 49;
		internal const int TEX_BATTERY_CHARGE = 50;
		/// <summary>
		/// Each row holds sheet index, draw offset x and y, source u and v, and width and height,
		/// read through the T_ column constants. For example, the TEX_BUTTON row reads a 73×37
		/// rectangle at (1,161) from sheet 0. The small-button widths halve when Config.DEBUG is
		/// set.
		/// </summary>
		internal static readonly int[][] TEXTURES = {
			new int[]{ 0, 0, 0, 0, 0, 320, 160 },
			new int[]{ 1, 0, 0, 0, 0, 320, 65 },
			new int[]{ 1, 0, 0, 0, 67, 320, 50 },
			new int[]{ 1, 0, 0, 0, 118, 320, 90 },
			new int[]{ 0, 0, 0, 1, 161, 73, 37 },
			new int[]{ 0, -5, -7, 75, 161, 81, 47 },
			new int[]{ 0, -1, 1, 237, 161, 73, 34 },
			new int[]{ 0, 0, 0, 0, 198, bririlin.common.cfg.Config.DEBUG ? 38 : 75, 20 },
			new int[]{ 0, -5, -2, 320, 230, bririlin.common.cfg.Config.DEBUG ? 41 : 82, 22 },
			new int[]{ 0, -1, 0, 237, 196, bririlin.common.cfg.Config.DEBUG ? 37 : 73, 17 },
			new int[]{ 0, 0, 0, 322, 1, 109, 57 },
			new int[]{ 0, 0, 0, 322, 59, 109, 57 },
			new int[]{ 0, 0, 0, 322, 117, 56, 109 },
			new int[]{ 0, 0, 0, 379, 117, 56, 109 },
			new int[]{ 0, 0, 0, 157, 161, 78, 78 },
			new int[]{ 0, 0, 0, 432, 13, 21, 19 },
			new int[]{ 0, 0, 0, 454, 13, 20, 19 },
			new int[]{ 0, 0, 0, 432, 0, 52, 12 },
			new int[]{ 0, 0, 0, 432, 53, 52, 12 },
			new int[]{ 0, 0, 0, 432, 65, 20, 12 },
			new int[]{ 0, 0, 0, 453, 65, 20, 12 },
			new int[]{ 1, -1, 0, 320, 0, 84, 46 },
			new int[]{ 1, 1, 0, 320, 46, 84, 46 },
			new int[]{ 2, 0, 0, 106, 1, 10, 5 },
			new int[]{ 2, 0, 0, 106, 7, 10, 5 },
			new int[]{ 2, 0, 0, 2, 1, 8, 10 },
			new int[]{ 2, 0, 0, 12, 1, 8, 10 },
			new int[]{ 2, 0, 0, 22, 1, 8, 10 },
			new int[]{ 2, 0, 0, 32, 1, 8, 10 },
			new int[]{ 2, 0, 0, 42, 1, 8, 10 },
			new int[]{ 2, 0, 0, 52, 1, 8, 10 },
			new int[]{ 2, 0, 0, 62, 1, 8, 10 },
			new int[]{ 2, 0, 0, 72, 1, 8, 10 },
			new int[]{ 2, 0, 0, 82, 1, 8, 10 },
			new int[]{ 2, 0, 0, 92, 1, 8, 10 },
			new int[]{ 2, 0, 0, 102, 1, 3, 10 },
			new int[]{ 2, 0, 0, 0, 15, 21, 11 },
			new int[]{ 2, 0, 0, 21, 15, 21, 11 },
			new int[]{ 2, 0, 0, 42, 15, 21, 11 },
			new int[]{ 2, 0, 0, 63, 15, 21, 11 },
			new int[]{ 2, 0, 0, 84, 15, 21, 11 },
			new int[]{ 2, 0, 0, 0, 27, 21, 11 },
			new int[]{ 2, 0, 0, 21, 27, 21, 11 },
			new int[]{ 2, 0, 0, 42, 27, 21, 11 },
			new int[]{ 2, 0, 0, 63, 27, 21, 11 },
			new int[]{ 2, 0, 0, 84, 27, 21, 11 },
			new int[]{ 2, 0, 0, 0, 39, 21, 11 },
			new int[]{ 2, 0, 0, 21, 39, 21, 11 },
			new int[]{ 2, 0, 0, 42, 39, 21, 11 },
			new int[]{ 2, 0, 0, 63, 39, 21, 11 },
			new int[]{ 2, 0, 0, 84, 39, 21, 11 }
		};
		internal const int T_IMG = 0;
		internal const int T_X = 1;
		internal const int T_Y = 2;
		internal const int T_U = 3;
		internal const int T_V = 4;
		internal const int T_W = 5;
		internal const int T_H = 6;

		// 画面部品
		internal const int ID_SOFT1 = 0;
		internal const int ID_SOFT2 = 1;
		internal const int ID_SOFT3 = 2;
		internal const int ID_SOFT4 = 3;
		internal const int ID_SOFTM = 4;
		internal const int ID_WEB = 5;
		internal const int ID_UP = 6;
		internal const int ID_DOWN = 7;
		internal const int ID_LEFT = 8;
		internal const int ID_RIGHT = 9;
		internal const int ID_SELECT = 10;
		internal const int ID_DEBUG = 11;
		internal const int ID_SKIP = 12;
		internal const int ID_DIALOG = 13;
		internal const int ID_HITTEST = 14;
		internal const int ID_SLOW = 15;
		internal const int ID_OPTION = 16;
		internal const int ID_LAYOUT = 17;
		internal const int ID_PAUSE = 18;
		internal const int ID_CAPTCHA = 19;
		internal const int ID_HIDE = 20;
		internal const int ID_PAD_ON = 21;
		internal const int ID_PAD_OFF = 22;

		// 画面部品定義
		internal static readonly int[][] COMPONENTS = {
			new int[]{ 10, -7, 10, 10, 4, 5, 6 }, // ID_SOFT1
			new int[]{ -6, 10, 10, 10, 4, 5, 6 }, // ID_SOFT2
			new int[]{ 10, -7, 10, 10, 4, 5, 6 }, // ID_SOFT3
			new int[]{ -6, 10, 10, 10, 4, 5, 6 }, // ID_SOFT4
			new int[]{ 10, 10, 10, 10, 4, 5, 6 }, // ID_SOFTM
			new int[]{ 10, -7, 10, 10, 4, 5, 6 }, // ID_WEB
			new int[]{ 25, 29, 0, -9, 10, 10, -1 }, // ID_UP
			new int[]{ 27, 27, -5, 20, 11, 11, -1 }, // ID_DOWN
			new int[]{ 30, -8, 27, 27, 12, 12, -1 }, // ID_LEFT
			new int[]{ -7, 30, 25, 26, 13, 13, -1 }, // ID_RIGHT
			new int[]{ -16, -15, -16, -15, 14, 14, -1 }, // ID_SELECT
			new int[]{ 1, 1, 0, 0, 7, 8, 9 }, // ID_DEBUG
			new int[]{ 1, 1, 0, 0, 7, 8, 9 }, // ID_SKIP
			new int[]{ 1, 1, 0, 0, 7, 8, 9 }, // ID_DIALOG
			new int[]{ 1, 1, 0, 0, 7, 8, 9 }, // ID_HITTEST
			new int[]{ 1, 1, 0, 0, 7, 8, 9 }, // ID_SLOW
			new int[]{ 1, 1, 0, 0, 7, 8, 9 }, // ID_OPTION
			new int[]{ 1, 1, 0, 0, 7, 8, 9 }, // ID_LAYOUT
			new int[]{ 1, 1, 0, 0, 7, 8, 9 }, // ID_PAUSE
			new int[]{ 1, 1, 0, 0, 7, 8, 9 }, // ID_CAPTCHA
			new int[]{ 1, 1, 0, 0, 7, 8, 9 }, // ID_HIDE
			new int[]{ 10, 10, 10, 10, 7, 8, 9 }, // ID_PAD_ON
			new int[]{ 10, -7, 10, 10, 7, 8, 9 } // ID_PAD_OFF
		};
		/// <summary>
		/// Column indices for COMPONENTS. C_L, C_R, C_T and C_B widen the hit box around the
		/// pressed texture, and a negative value shrinks it. C_TEX, C_TEX_ON and C_TEX_HIDE are the
		/// normal, pressed and disabled TEXTURES rows, where -1 means none.
		/// </summary>
		internal const int C_L = 0;
		internal const int C_R = 1;
		internal const int C_T = 2;
		internal const int C_B = 3;
		internal const int C_TEX = 4;
		internal const int C_TEX_ON = 5;
		internal const int C_TEX_HIDE = 6;
		/// <summary>
		/// Base font set on the graphics at the start of every Draw.
		/// </summary>
		internal Font font_;

		// デバッグ用
		internal bool visibleTouchRange_;
		/// <summary>
		/// Time of the type 0 event on ID_WEB, used for the 5000 ms hold check; zero means no hold
		/// is being timed.
		/// </summary>
		internal long webTouchBegin_;
		/// <summary>
		/// When set, Draw skips the debug buttons; toggled by a long hold on the pad buttons.
		/// </summary>
		internal bool hideDebugButton_;
		/// <summary>
		/// Time of the type 0 event on the pad buttons, used for the 1000 ms hold check; zero means
		/// no hold is being timed.
		/// </summary>
		internal long padTouchBegin_;
		/// <summary>
		/// Current debug button page, cycled modulo optionPageMax_ by ID_OPTION.
		/// </summary>
		internal int optionPage_;
		internal int optionPageMax_ = 2;

		// レイアウト
		internal int layoutMode_;


		// 最小化
		internal bool hide_;


		// ---------------------------------------------------------------
		// 初期化
		// ---------------------------------------------------------------

		public static int SIZE_FULL = 160;
		/// <summary>
		/// SIZE_FULL is compared in Draw against the space left below the ad to decide whether the
		/// pad toggle and soft keys appear.
		/// </summary>
		public static int SIZE_PLAIN = 90;
		public static int SIZE_PLAIN_MIN = 40;

		/// <summary>
		/// Gathers the shared app, canvas and effect manager, then scales this surface so that its
		/// 320-unit layout spans 240 × scaleRatio / 100 pixels.
		/// </summary>
		private GamePad() {
			app_ = IApplication.GetCurrentApp();
			canvas_ = Canvas.GetInstance();
			effMan_ = TouchEffectManager.GetInstance();
			//グーグルのandroid密度独立ピクセル:dpに準じて
			//物理ピクセルをdpに置き換えて,画面表示倍率を調整.
			Single scaleRatio = this.app_.GetScaleRatio(true);

			// For example, a scale ratio of 200 gives scaleW 480, so SetScaleRatio(150), and 320
			// design units draw as 480 pixels.
			float scaleW = 240f * scaleRatio / 100f;

			SetScaleRatio(scaleW * 100f / 320f);

			font_ = new Font();
			font_.SetSize(14, true);

			mode_ = MODE_PLAIN;
			// Reads the first character of the release number as an integer. When it is 3, the
			// outer hit padding of LEFT and RIGHT is removed by writing into the shared static
			// table.
			int t0 = java.lang.JInteger.ParseInt(java.lang.StringEx.SubstringJ(BririlinPlugin.GetReleaseNumber(), 0, 1));
			if (t0 == 3)
			{
				COMPONENTS[ID_LEFT][C_L] = 0;
				COMPONENTS[ID_RIGHT][C_R] = 0;
			}
		}

		/// <summary>
		/// Decodes each sheet that exists in the jar, leaving missing ones null. Any exception,
		/// such as a missing first sheet, is swallowed and leaves images_ partly filled.
		/// </summary>
		public static void Load(bririlin.unity.util.JarInflater jar) {
			try {
				images_ = new Image[FILENAMES.Length];
				for (int i = 0; i < images_.Length; i++) {
					if (jar.GetSize(FILENAMES[i]) != -1) {
						images_[i] = Image.Load(jar.GetData(FILENAMES[i]));
					}
				}

				// 古いイメージを利用する場合は、解像度に合わせて座標をずらす
				int w = images_[0].GetWidth();
				if (w != 384 && w != 512 && w != 576 && w != 768) {
					IMAGE_WIDTH[0] = 484;
					IMAGE_WIDTH[1] = 405;
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Creates the instance lazily on the first call, which needs the current IApplication and
		/// the Canvas to exist already.
		/// </summary>
		public static GamePad GetInstance() {
			if (instance_ == null) {
				instance_ = new GamePad();
			}
			return instance_;
		}
		// ---------------------------------------------------------------
		// 制御
		// ---------------------------------------------------------------
		public const int SOFT_W = 82;
		/// <summary>
		/// Holds one of MODE_FULL, MODE_PLAIN or MODE_OVERLAP. The pad buttons set it to 0 or 1,
		/// and Draw forces MODE_PLAIN for some forms.
		/// </summary>
		internal int mode_;

		public const int MODE_FULL = 0;

		public const int MODE_PLAIN = 1;
		
		public const int MODE_OVERLAP = 2;

		public int GetMode() {
			return mode_;
		}

		public void SetMode(int mode) {
			mode_ = mode;
		}

		public override bool IsGameSurface() {
			return false;
		}

		// ---------------------------------------------------------------
		// タッチパネル
		// ---------------------------------------------------------------
		private void AddTouch(Graphics g, float x, float y, int id) {
			AddTouch(g, x, y, id, 0, true);
		}

		private void AddTouch(Graphics g, float x, float y, int id, int value) {
			AddTouch(g, x, y, id, value, true);
		}

		/// <summary>
		/// Draws one component and registers its hit box. The graphics origin is folded into x and
		/// y, and the origin is reset to 0,0, so drawing and hit-box coordinates share one absolute
		/// space. The finally block restores the origin even after the early return. Passing a null
		/// g registers the hit box without drawing.
		/// </summary>
		private void AddTouch(Graphics g, float x, float y, int id, int value, bool enable) {
			int[] component = COMPONENTS[id];
			int[] tex = TEXTURES[component[C_TEX]];
			int texId = component[C_TEX];

			int ox = 0;
			int oy = 0;
			if (g != null) {
				ox = g.GetOriginX();
				oy = g.GetOriginY();
				x += ox;
				y += oy;
				g.SetOrigin(0, 0);
			}

			try {
				if (g != null) {
					// In the small side view, soft keys are drawn scaled and registered by
					// DrawMiniSoftLabel, so a true result ends this call.
					bool drawMinSoftLabel = DrawMiniSoftLabel(g, x, y, id, value, enable);
					if (drawMinSoftLabel) {
						return;
					}

					// Direction and select keys draw nothing at rest. Their pressed texture
					// appears only while CheckFirstTouch(id) holds.
					switch (id) {
						case ID_UP:
						case ID_DOWN:
						case ID_LEFT:
						case ID_RIGHT:
						case ID_SELECT: {
							if (enable && CheckFirstTouch(id) && component[C_TEX_ON] != -1) {
								DrawImage(g, x, y, component[C_TEX_ON]);
							}
						} break;
						default: {
							if (enable) {
								DrawImage(g, x, y, texId);
								if (CheckFirstTouch(id) && component[C_TEX_ON] != -1) {
									DrawImage(g, x, y, component[C_TEX_ON]);
								}
								// The label comes from the canvas soft-key slots or a fixed debug
								// word. ID_SOFTM uses slot 2 and falls back to slot 3, and
								// ID_OPTION shows the page as "n / max".
								String label = null;
								if (id == ID_SOFT1 || id == ID_WEB) {
									label = canvas_.GetSoftLabelL();
								} else if (id == ID_SOFT2) {
									label = canvas_.GetSoftLabelR();
								} else if (id == ID_SOFT3) {
									label = canvas_.GetSoftLabel(2);
								} else if (id == ID_SOFT4) {
									label = canvas_.GetSoftLabel(3);
								} else if (id == ID_DEBUG) {
									label = "debug";
								} else if (id == ID_SKIP) {
									label = "skip";
								} else if (id == ID_DIALOG) {
									label = "dialog";
								} else if (id == ID_HITTEST) {
									label = "hittest";
								} else if (id == ID_SLOW) {
									label = "slow";
								} else if (id == ID_OPTION) {
									label = (optionPage_ + 1) + " / " + optionPageMax_;
								} else if (id == ID_LAYOUT) {
									label = "layout";
								} else if (id == ID_PAUSE) {
									label = (form.FormManager.GetInstance().IsPause()) ? "play" : "pause";
								} else if (id == ID_CAPTCHA) {
									label = "captcha";
								} else if (id == ID_HIDE) {
									label = "hide";
								} else if (id == ID_SOFTM) {
									label = canvas_.GetSoftLabel(2);
									if (label == null) {
										label = canvas_.GetSoftLabel(3);
									}
								}

                              	// The pad on and off icons shift 17 units further right when DEBUG
                              	// is off, where the small button is 75 wide rather than 38.
                              	if (id == ID_PAD_ON) {
                              		DrawImage(g, x + 10 + (bririlin.common.cfg.Config.DEBUG ? 0 : 17), y + 4, 19);
                              	} else if (id == ID_PAD_OFF) {
                              		DrawImage(g, x + 10 + (bririlin.common.cfg.Config.DEBUG ? 0 : 17), y + 4, 20);
                              	}
								if (label != null) {
									// Centre of the button's image. For TEX_BUTTON (width 73,
									// offset 0) that is x + 35.5; the 60×30 text box is then
									// placed 30 left and 15 up from this centre.
									float lx = x + (tex[T_W] + tex[T_X]) / 2f - 1;
									float ly = y + (tex[T_H] + tex[T_Y]) / 2f - 1;
									if (id == ID_WEB) {
										bool lin = canvas_.IsLinearFilterEnable();
										canvas_.SetLinearFilterEnable(true);
									    // The web icon alternates between two images every 400 ms,
									    // using the clock modulo 800. Linear filtering is forced
									    // on for it and then restored, and the label moves 12
									    // right to make room.
									    DrawImage(g, lx - 27, ly - 10, (java.lang.JSystem.CurrentTimeMillis() % 800 < 400)  ? TEX_BRIRILIN1 : TEX_BRIRILIN2);
										canvas_.SetLinearFilterEnable(lin);
										lx += 12;
									}

									// Small buttons push an 8-point font for the label and pop it
									// afterwards, leaving the surrounding font unchanged.
									if (component[C_TEX] == TEX_SBUTTON) {
										Font font = g.GetFont(null);
										font.SetSize(8, true);
										g.PushFont(font);
									}
									g.SetColor(0, 0, 0);
									TextLayout.Draw(g, Language.TranslateSoftLabel(label), lx - 30, ly - 15, 60, 30, g.GetColor(), 0, TEX_9);
									if (component[C_TEX] == TEX_SBUTTON) {
										g.PopFont();
									}
								}
							} else {
								// Disabled buttons show their hide texture only for soft keys and
								// pad toggles, or outside full mode. SOFT3, SOFT4 and SOFTM show
								// it only when their soft-key slot has a label.
								if (id == ID_SOFT1 || id == ID_SOFT2 || id == ID_SOFT3 || id == ID_SOFT4 || id == ID_SOFTM || id == ID_PAD_ON || id == ID_PAD_OFF || mode_ != MODE_FULL) {
									bool noReplaceEnable = (component[C_TEX_HIDE] == -1) ? false : true;
									if (noReplaceEnable) {
										if (id == ID_SOFT3) {
											noReplaceEnable = (canvas_.GetSoftLabel(2) == null) ? false : true;
										} else if (id == ID_SOFT4) {
											noReplaceEnable = (canvas_.GetSoftLabel(3) == null) ? false : true;
										} else if (id == ID_SOFTM) {
											noReplaceEnable = (canvas_.GetSoftLabel(2) != null || canvas_.GetSoftLabel(3) != null) ? true : false;
										}
									}
									if (noReplaceEnable) {
										DrawImage(g, x, y, component[C_TEX_HIDE]);
									}
								}
							}
						} break;
					}
				}

				// ハザード登録
				if (enable && component[C_TEX_ON] != -1) {
					tex = TEXTURES[component[C_TEX_ON]];
					float w = tex[T_W] + component[C_L] + component[C_R] - tex[T_X];
					float h = tex[T_H] + component[C_T] + component[C_B] - tex[T_Y];
					float hx = x - component[C_L] + tex[T_X];
					float hy = y - component[C_T] + tex[T_Y];
					TouchOption option = null;
					// Direction keys and ID_DIALOG, plus ID_SKIP in full mode, use
					// TouchOption.Create(1); the others use the default option.
					if (id == ID_UP || id == ID_DOWN || id == ID_LEFT || id == ID_RIGHT || id == ID_DIALOG) {
						option = TouchOption.Create(1);
					}

					if (id == ID_SKIP && mode_ == MODE_FULL) { option = TouchOption.Create(1); }
					if (option == null) {
						option = TouchOption.Create();
					}
					// Bit 2 is ORed into the option flag in every mode except overlap.
					if (mode_ != MODE_OVERLAP) {
						option.Flag(option.flag | 2);
					}
					String r = canvas_.GetSoftLabelR();
					FormBase topform = form.FormManager.GetInstance().GetTopForm();
					// In overlap mode, when the right soft key shows softLabels_[3] on top form 3
					// or 4, its hit box grows 10 units left and 30 units up.
					if (mode_ == MODE_OVERLAP && id == ID_SOFT2 && r.Equals(main.AppData.softLabels_[3])) {
						if (topform.GetId() == 4 || topform.GetId() == 3) {
							hx -= 10;
							w += 10;
							hy -= 30;
							h += 30;
						}
					}
					// On top form 5, the same right soft key loses 30 units from the left of its
					// hit box.
					if (id == ID_SOFT2 && r.Equals(main.AppData.softLabels_[3]) && (topform.GetId() == 5)) {
						hx += 30;
						w -= 30;
					}
					TouchComponent touch = AddTouchComponent(id, (int)hx, (int)hy, (int)w, (int)h, value, option);
					if (touch != null) {
						// Records the draw position, which OnTouchEvent later uses to place the
						// press effect.
						touch.SetPaint((Int32)x, (Int32)y);
					}
				}
			} finally {
				if (g != null) {
					g.SetOrigin(ox, oy);
				}
			}
		}

		/// <summary>
		/// Dispatches on the component id and event type. For direction keys, a type 0 event
		/// presses the key, and type 6 or 10 releases it.
		/// </summary>
		protected override void OnTouchEvent(TouchEvent evt) {
			TouchComponent component = evt.component;
			form.FormManager formMan = form.FormManager.GetInstance();

			int id = evt.component.id;
			int type = evt.type;
			switch (id) {
				case ID_UP:
				case ID_DOWN:
				case ID_LEFT:
				case ID_RIGHT: {
					// component.value is the key bit passed to AddTouch in Draw, such as 131072
					// for ID_UP.
					if (type == 0) { canvas_.KeyDown(component.value, true); }
					if (type == 6 || type == 10) { canvas_.KeyUp(component.value); }
				} break;
				case ID_SKIP: {
					// Because && binds tighter than ||, a type 0 event always presses the key. A
					// type 13 event presses it only when the key is not already down and this is
					// the first touch.
					if (type == 0 || type == 13 && !canvas_.CheckKeyState(component.value) && CheckFirstTouch(id)) { canvas_.KeyDown(component.value, true); }
					if (type == 6 || type == 10) { canvas_.KeyUp(component.value); }
				} break;
				case ID_DIALOG: {
					if (type == 0 || type == 13 && !canvas_.CheckKeyState(component.value) && CheckFirstTouch(id)) { canvas_.KeyDown(component.value, true); }
					if (type == 6 || type == 10) { canvas_.KeyUp(component.value); }
				} break;
				case ID_HITTEST: {
					if (type == 5) { visibleTouchRange_ = !visibleTouchRange_; }
				} break;
				case ID_SLOW: {
					if (type == 0 || type == 13 && !canvas_.CheckKeyState(component.value) && CheckFirstTouch(id)) { canvas_.KeyDown(component.value, true); }
					if (type == 6 || type == 10) { canvas_.KeyUp(component.value); }
				} break;
				case ID_PAD_ON:
              	case ID_PAD_OFF: {
              		// In DEBUG builds without PTW, holding a pad button for more than 1000 ms
              		// toggles hideDebugButton_ and clears all touch components. The break then
              		// skips the mode change below.
              		if (bririlin.common.cfg.Config.DEBUG && !bririlin.common.cfg.Config.PTW) {
              			if (type == 0) {
              				padTouchBegin_ = java.lang.JSystem.CurrentTimeMillis();
                          }
                          if (type == 13 && padTouchBegin_ > 0 && CheckFirstTouch(id) && java.lang.JSystem.CurrentTimeMillis() - padTouchBegin_ > 1000) {
                          	padTouchBegin_ = 0;
                          	hideDebugButton_ = !hideDebugButton_;
                          	ClearTouchComponent();
                          	break;
                          }
                          if (type == 6) {
                          	padTouchBegin_ = 0;
                          }
                      }

                      // A type 5 event switches to full mode for PAD_ON or plain mode for PAD_OFF,
                      // and stores the choice in sysSave_.ints[13]. A failed save is ignored, but
                      // the mode still changes.
                      if (type == 5) {
                      	main.AppData mainGame = main.AppData.GetInstance();

                      	int modeVk = (id == ID_PAD_ON) ? 0 : 1;
                      	SetMode(modeVk);
                          
                      	//---本格的に永続化する
                      	mainGame.sysSave_.ints[13] = modeVk;
                      	try {
                      		mainGame.SaveSystem();
                      	} catch (Exception) {
                      	}
                      }
				} break;
				case ID_WEB: {
					if (type == 5) { canvas_.KeyClick(component.value); }
					FormBase func = formMan.GetTopForm();
					if (type == 0) { webTouchBegin_ = java.lang.JSystem.CurrentTimeMillis(); }
					// Holding the web button for more than 5000 ms while the top form has id 1
					// pushes a new SpForm once, because webTouchBegin_ is reset to zero at that
					// point.
					if (type == 13 && webTouchBegin_ > 0 && CheckFirstTouch(id) && func.GetId() == 1 && java.lang.JSystem.CurrentTimeMillis() - webTouchBegin_ > 5000) {
						webTouchBegin_ = 0;
						formMan.Push(new form.SpForm());
					}
					if (type == 10 || type == 6) { webTouchBegin_ = 0; }

				} break;
				case ID_OPTION: {
					// With optionPageMax_ 2, the page goes 0 → 1 → 0.
					if (type == 5) { optionPage_ = (optionPage_ + 1) % optionPageMax_; }
				} break;
				case ID_LAYOUT: {
					if (type == 5) {
						layoutMode_ = (layoutMode_ + 1) % 2;
						SetLayoutMode(layoutMode_);
					}
				} break;
				case ID_PAUSE: {
					// Pause toggles on a type 0 event, and all touch effects are cleared.
					if (type == 0) { formMan.SetPause(!formMan.IsPause()); TouchEffectManager.GetInstance().Clear(); }
				} break;
				case ID_CAPTCHA: {
					if (type == 5) {
						Boolean TABLET_CAPTURE = false;
						// TABLET_CAPTURE is a local false, so Capture always receives null for the
						// size list.
						formMan.Capture(GameView.GetInstance(), TABLET_CAPTURE ? new String[]{
							"1280:720," + "_1280_720_switch"
						} : null, null, false, true);
					}
				} break;
				case ID_HIDE: {
					if (type == 5) { hide_ = !hide_; }
				} break;
				default: {
					if (type == 5) { canvas_.KeyClick(component.value); }
				} break;
			}

			// After any type 5 event on a component that has a pressed texture and a recorded
			// paint position (not Int32.MaxValue), a press effect is spawned. Pad toggles are
			// excluded. The source rectangle is scaled like DrawScaledImage; for example, a
			// 1024-wide sheet with reference width 512 doubles u, v, w and h.
			if (type == 5 && component.paintX != Int32.MaxValue && COMPONENTS[id][C_TEX_ON] != -1 && id != ID_PAD_ON && id != ID_PAD_OFF) {
				int[] texPrm = TEXTURES[COMPONENTS[id][C_TEX_ON]];
				Image img = images_[texPrm[T_IMG]];
				float r = ((float)img.GetWidth()) / IMAGE_WIDTH[texPrm[T_IMG]];
				Object data = new Object[]{ images_[texPrm[T_IMG]], new Single[]{ (float)texPrm[T_W], (float)texPrm[T_H], texPrm[T_U] * r, texPrm[T_V] * r, texPrm[T_W] * r, texPrm[T_H] * r } };
				effMan_.AddEffect(this, 0, component.paintX + texPrm[T_X], component.paintY + texPrm[T_Y], component, data);
			}
		}

		/// <summary>
		/// Paints backgrounds at pixel scale first (Scale 100), then switches to the surface scale
		/// to place buttons in design units. Any exception is swallowed, and finally restores
		/// scale, clip, localization and font.
		/// </summary>
		public override void Draw(Graphics g) {
			SurfaceBase view = SurfaceManager.view_;
			form.FormManager formMan = form.FormManager.GetInstance();

			Font orgFont = g.GetFont(null);
			try {
				Font.PushLocalizeSetting(false);

				g.SetRenderRect(GetX(), GetY(), GetWidth(), GetHeight());
				g.Scale(100);
				g.SetFont(font_);

				// モードチェック
				bool simpleEnable = true;
				// With ads enabled, full mode needs the canvas height minus the ad and minus 240 ×
				// scale / 100 to be at least SIZE_FULL scaled. For example, 1280 - 100 - 480 = 700
				// is at least 160 × 150 / 100 = 240, so simpleEnable stays true.
				if (bririlin.common.cfg.Config.ADMOB_ENABLE) {
					Canvas canvas = Canvas.GetInstance();
					IApplication app = IApplication.GetCurrentApp();
					int ft = canvas.GetHeight() - AdMobView.GetAdHeight();
					Single scaleRatio = app.GetScaleRatio(false);
					int scaleW = (int)(240f * scaleRatio / 100f);
					simpleEnable = (ft - scaleW >= ((SIZE_FULL * GetScaleRatio()) / 100f)) ? true : false;
				}
				FormBase currentForm = form.FormManager.GetInstance().GetCurrentForm();
				Int32 identity = currentForm.GetId();
				// Forms with id 0 or 1, the "MenuForm" with id 4, and some id 4 game states force
				// plain mode and hide the pad toggle and the plain soft keys.
				if (identity == 1 || identity == 0 || (identity == 4 && ((Object)currentForm).ToString() == "MenuForm" || identity == 4 && form.GameForm.ModeForm != 100 && main.AppData.GetInstance().GetGameState() && ((form.SubForm)currentForm).type_ != 6)) {
					simpleEnable = false;
					int modMd = MODE_PLAIN; SetMode(modMd);
				}

				bool urlChange = false;
				String v2 = canvas_.GetSoftLabelL();
				for (int key = 0; key < WEB_NAMES.Length; key++) {
					if (java.lang.StringEx.EqualsIgnoreCase(WEB_NAMES[key], v2)) {
						urlChange = true;
						break;
					}
				}

				// Surface size in design units. For example, 480 pixels at ratio 150 gives 320.
				int w = (int)(GetWidth() * 100 / GetScaleRatio());
				int h = (int)(GetHeight() * 100 / GetScaleRatio());
				// Pixel gaps between this surface and the game view, above and below it.
				int topBgHeight = view.GetY() - GetY();
				int btooomBgHeight = (GetY() + GetHeight()) - (view.GetY() + view.GetHeight());
				if (topBgHeight > 0) {
					int bgH = TEXTURES[TEX_BG_HIDE2_TOP][T_H];
					// A top gap at least as tall as the 50-unit texture stretches the texture to
					// fill it. Otherwise the texture keeps its height and is shifted up, so its
					// bottom meets the view.
					if (bgH <= topBgHeight) {
						DrawScaledImage(g, 0.0f, 0.0f, GetWidth(), topBgHeight, TEX_BG_HIDE2_TOP);
					} else {
						DrawScaledImage(g, 0.0f, topBgHeight - bgH, GetWidth(), bgH, TEX_BG_HIDE2_TOP);
					}
				}
				if (mode_ == MODE_FULL) {
					DrawScaledImage(g, 0, GetHeight() - btooomBgHeight - 0.5f, GetWidth(), btooomBgHeight, TEX_BG_SHOW);
				} else if (mode_ == MODE_PLAIN) {
					if (btooomBgHeight > 0) {
						int bgH = TEXTURES[TEX_BG_HIDE2_BOTTOM][T_H];
						int bgTop = GetHeight() - btooomBgHeight;
						// The bottom background starts one pixel higher and is one pixel taller,
						// overlapping the view edge.
						if (bgH <= btooomBgHeight) {
							DrawScaledImage(g, 0, bgTop - 1, GetWidth(), btooomBgHeight + 1, TEX_BG_HIDE2_BOTTOM);
						} else {
							DrawScaledImage(g, 0, bgTop - 1, GetWidth(), bgH + 1, TEX_BG_HIDE2_BOTTOM);
						}

						FormBase topform = formMan.GetTopForm();
						Int32 topFormId = topform.GetId();
						// For top forms 0 and 2, and form 1 unless sdkFormState_ is 1, three lines
						// of fixed text are drawn in the bottom gap. Their colour depends on the
						// form id.
						if (topFormId == 1 && form.GameForm.sdkFormState_ != 1 || (topFormId == 0 || topFormId == 2)) {
							int labelY = bgTop - 1 + 5;
							Font font = g.GetFont(null);
							font.SetSize(TEX_5, true);
							g.SetFont(font);
							int labelW = GetWidth();
							int labelH = GetHeight();
							int labelHeight = (labelH - labelY) / 4 - 4;
							Int32 labelColor = Graphics.GetColorOfRGB(255, 255, 255);
							if (topFormId == 0) {
								labelColor = Graphics.GetColorOfRGB(213, 194, 152);
							} else if (topFormId == 2) {
								labelColor = Graphics.GetColorOfRGB(84, 103, 137);
							}
							labelY += labelHeight + 5;
							String text = "《健康游戏忠告》";
							TextLayout.Draw(g, text, 0, labelY, labelW, labelHeight - 5, labelColor, 2, TEX_9);
							String renge = "抵制不良游戏，拒绝盗版游戏。注意自我保护，谨防受骗上当。";
							TextLayout.Draw(g, renge, 0, labelY + labelHeight - 5, labelW, labelHeight + 5, labelColor, 0, TEX_9);
							String item = "适度游戏益脑，沉迷游戏伤身。合理安排时间，享受健康生活。";
							int test = labelY + labelHeight - 8 + labelHeight;
							TextLayout.Draw(g, item, 0, test, labelW, labelHeight + 5, labelColor, 0, TEX_9);
							g.PopOrigin();
							font.SetSize(0, true);
							g.SetFont(font);
						}


					}
				}
				g.Scale(GetScaleRatio());
				// The gap heights are converted to design units to match the scale set on the line
				// above.
				topBgHeight = (int)(topBgHeight * 100 / GetScaleRatio());
				btooomBgHeight = (int)(btooomBgHeight * 100 / GetScaleRatio());
				if (mode_ == MODE_FULL) {
					// The origin moves to the top of the bottom area, so the AddTouch coordinates
					// below are relative to it.
					g.SetOrigin(0, h - btooomBgHeight);
					// Each key bit is a distinct power of two, delivered unchanged to
					// canvas_.KeyDown and KeyUp.
					AddTouch(g, 104, 0, ID_UP, 131072);
					AddTouch(g, 106, 107, ID_DOWN, 524288);
					AddTouch(g, 79, 27, ID_LEFT, 65536);
					AddTouch(g, 186, 25, ID_RIGHT, 262144);
					AddTouch(g, 121, 41, ID_SELECT, 1048576);
					if (bririlin.common.cfg.Config.DEBUG && !hideDebugButton_ && !formMan.IsCapturing()) {
						if (bririlin.common.cfg.Config.DEBUG) { AddTouch(g, 5, 80, ID_DEBUG, 1); }
						if (bririlin.common.cfg.Config.DEBUG) { AddTouch(g, 243, 110, ID_SKIP, 16); }
						if (!bririlin.common.cfg.Config.PTW) { AddTouch(g, 243, 90, ID_DIALOG, 64); }
						if (!bririlin.common.cfg.Config.PTW) { AddTouch(g, 243, 64, ID_HITTEST); }
					}
					if (urlChange) {
						AddTouch(g, 5, 7, ID_WEB, 2097152);
						// A soft key is enabled only when its label is non-empty; otherwise
						// AddTouch draws its disabled look and registers no hit box.
						AddTouch(g, 243, 7, ID_SOFT2, 4194304, (java.lang.StringEx.Length(canvas_.GetSoftLabelR()) > 0));
						if (Language.Japanese()) {
							DrawImage(g, 15, 48, TEX_COPYLIGHT);
						} else {
							DrawImage(g, 15, 48, TEX_COPYLIGHT_EN);
						}
					} else {
						AddTouch(g, 5, 7, ID_SOFT1, 2097152, (java.lang.StringEx.Length(canvas_.GetSoftLabelL()) > 0));
						AddTouch(g, 243, 7, ID_SOFT2, 4194304, (java.lang.StringEx.Length(canvas_.GetSoftLabelR()) > 0));
					}
					// The watch's right edge sits at x 320, the full design width, with the
					// battery 28 units to its left.
					DrawWatch(g, 320, 143);
					DrawBattery(g, 292, 142);
					if (simpleEnable) {
						AddTouch(g, 5, btooomBgHeight - 28, ID_PAD_OFF);
					}


					DrawVersion(g, 243, TEX_BATTERY9, false);
				} else if (mode_ == MODE_PLAIN) {
					g.SetOrigin(0, h - btooomBgHeight);
					int softLabelY = 7;
					if (bririlin.common.cfg.Config.DEBUG) {
						softLabelY = 4;
					}
					if (simpleEnable) {
						if (urlChange) {
							AddTouch(g, 5, softLabelY, ID_WEB, 2097152);
							AddTouch(g, 243, softLabelY, ID_SOFT2, 4194304, (java.lang.StringEx.Length(canvas_.GetSoftLabelR()) > 0));
							if (Language.Japanese()) {
								DrawImage(g, 15, 48, TEX_COPYLIGHT);
							} else {
								DrawImage(g, 15, 48, TEX_COPYLIGHT_EN);
							}
						} else {
							AddTouch(g, 5, softLabelY, ID_SOFT1, 2097152, (java.lang.StringEx.Length(canvas_.GetSoftLabelL()) > 0));
							AddTouch(g, 243, softLabelY, ID_SOFT2, 4194304, (java.lang.StringEx.Length(canvas_.GetSoftLabelR()) > 0));
						}
					}
					String lSoftLabel = canvas_.GetSoftLabel(2);
					String rSoftLabel = canvas_.GetSoftLabel(3);
					if (lSoftLabel != null && rSoftLabel != null) {
						// With two extra labels, the range 5..w-5 is split into four columns, and
						// SOFT3 and SOFT4 are centred in columns 1 and 2. For w = 320, column 1
						// spans 82..160 with centre 121, so x = 121 - 36 = 85.
						float[] divckm = GetDivisionArea(5, w - 5, 0, 1, 4);
						AddTouch(g, divckm[2] - TEXTURES[TEX_BUTTON][T_W] / 2, softLabelY, ID_SOFT3, 8388608, (lSoftLabel.Length > 0));
						divckm = GetDivisionArea(5, w - 5, 0, 2, 4);
						AddTouch(g, divckm[2] - TEXTURES[TEX_BUTTON][T_W] / 2, softLabelY, ID_SOFT4, 16777216, (rSoftLabel.Length > 0));
					} else if (lSoftLabel != null || rSoftLabel != null) {
						if (lSoftLabel != null) {
							AddTouch(g, w / 2 - TEXTURES[TEX_BUTTON][T_W] / 2, softLabelY, ID_SOFTM, 8388608, (lSoftLabel.Length > 0));
						} else if (rSoftLabel != null) {
							AddTouch(g, w / 2 - TEXTURES[TEX_BUTTON][T_W] / 2, softLabelY, ID_SOFTM, 16777216, (rSoftLabel.Length > 0));
						}
					}
					if (hide_) {
						// While hidden, nothing is drawn here. Only the ID_HIDE strip is
						// registered, so tapping it toggles hide_ back.
						AddTouchComponent(ID_HIDE, 0, g.GetOriginY() + btooomBgHeight - 30, GetWidth(), TEX_COLON, 0, null);
					} else {
						if (!simpleEnable || bririlin.common.cfg.Config.DEBUG) {
							if (bririlin.common.cfg.Config.DEBUG && !hideDebugButton_ && !formMan.IsCapturing()) {
								// Seven button slots, where -1 leaves a slot empty. Page 0 and
								// page 1 fill different slots.
								int[] debugIds = new int[7];
								for (int i = 0; i < debugIds.Length; i++) {
									debugIds[i] = -1;
								}
								debugIds[0] = ID_OPTION;
								if (optionPage_ == 0) {
									debugIds[1] = ID_HITTEST;
									debugIds[2] = ID_LAYOUT;
									debugIds[3] = ID_DEBUG;
									debugIds[4] = ID_SKIP;
									debugIds[5] = ID_SLOW;
									debugIds[6] = ID_HIDE;
								} else if (optionPage_ == 1) {
									debugIds[1] = ID_CAPTCHA;
									debugIds[2] = ID_PAUSE;
									debugIds[4] = ID_SKIP;
									debugIds[6] = ID_PAD_ON;
								}

								for (int i = 0; i < debugIds.Length; i++) {
									if (debugIds[i] == -1) { continue; }

									// Seven columns span 3..w-3. Slot 0 is left-aligned, slot 3 is
									// right-aligned in its column, and the rest are centred. For w
									// = 320, column 3 spans 137..182.
									float[] divckm = GetDivisionArea(3, w - 3, 0, i, 7);
									int id = debugIds[i];
									float px = divckm[2] - TEXTURES[TEX_SBUTTON][T_W] / 2;
									if (i == 0) {
										px = divckm[0];
									} else if (i == 3) {
										px = divckm[1] - TEXTURES[TEX_SBUTTON][T_W];
									}

									int py = btooomBgHeight - 21;
									int value = -1;
									// Only SLOW, SKIP and DEBUG send a key bit; the others use the
									// four-argument overload, which sends value 0.
									if (id == ID_SLOW) {
										value = 1024;
									}
									if (id == ID_SKIP) {
										value = 16;
									}
									if (id == ID_DEBUG) {
										value = 1;
									}

									if (value == -1) {
										AddTouch(g, px, py, id);
									} else {
										AddTouch(g, px, py, id, value);
									}
								}
							}
						}
					}

					DrawVersion(g, 243, TEX_BATTERY9, false);
				} else if (mode_ == MODE_OVERLAP) {
					// Unless the side view is small, half of the first safe-area inset pads both
					// soft-key frames inward from the screen edges.
					int safeTopSize = 0;
					if (!IsSmallSideView()) {
						int[] insetsl = BririlinPlugin.GetSafeArea(false);
						if (insetsl != null) {
							safeTopSize = insetsl[0] / 2;
						}
					}
					int ctrlL = safeTopSize;
					// The right frame sits one frame width (84) plus the inset from the right
					// edge. Frames are 46 units tall, aligned with the bottom.
					int ctrlR = w - SOFTKEY_FRAME_W - safeTopSize;
					int ctrlH = h - 46;

					if (!IsSmallSideView()) {
						if (canvas_.GetSoftLabelL() != null) {
							if (safeTopSize > 0) {
								// With an inset, each frame is stretched by the inset width so
								// that it reaches the screen edge.
								DrawScaledImage(g, ctrlL - safeTopSize, ctrlH, SOFTKEY_FRAME_W + safeTopSize, 46, TEX_SOFT1_FRAME);
							} else {
								DrawImage(g, ctrlL, ctrlH, TEX_SOFT1_FRAME);
							}
						}
						if (canvas_.GetSoftLabelR() != null) {
							if (safeTopSize > 0) {
								DrawScaledImage(g, ctrlR, ctrlH, SOFTKEY_FRAME_W + safeTopSize, 46, TEX_SOFT2_FRAME);
							} else {
								DrawImage(g, ctrlR, ctrlH, TEX_SOFT2_FRAME);
							}
						}
					}

					// The buttons sit inside the frames: 3 right of the left frame, 9 right of the
					// right frame, and 7 below the frame tops.
					ctrlL += 3;
					ctrlR += 9;
					ctrlH += 7;
					if (urlChange) {
						AddTouch(g, ctrlL, ctrlH, ID_WEB, 2097152);
						AddTouch(g, ctrlR, ctrlH, ID_SOFT2, 4194304, (java.lang.StringEx.Length(canvas_.GetSoftLabelR()) > 0));
						int labelImgX = 10;
						int labelImgY = -20;
						if (IsSmallSideView()) {
							labelImgX = -2;
							labelImgY = -6;
						}
						if (Language.Japanese()) {
							DrawImage(g, ctrlL + labelImgX, ctrlH + labelImgY, TEX_COPYLIGHT);
						} else {
							DrawImage(g, ctrlL + labelImgX, ctrlH + labelImgY, TEX_COPYLIGHT_EN);
						}
					} else {
						AddTouch(g, ctrlL, ctrlH, ID_SOFT1, 2097152, (java.lang.StringEx.Length(canvas_.GetSoftLabelL()) > 0));
						AddTouch(g, ctrlR, ctrlH, ID_SOFT2, 4194304, (java.lang.StringEx.Length(canvas_.GetSoftLabelR()) > 0));
					}
					if (bririlin.common.cfg.Config.DEBUG && !formMan.IsPause() && !formMan.IsCapturing()) {
						AddTouch(g, ctrlR, ctrlH - 30, ID_SKIP, 16);
						AddTouch(g, ctrlR, ctrlH - 60, ID_HITTEST);
						if (bririlin.common.cfg.Config.UNITY_EDITOR) {
							AddTouch(g, ctrlL, ctrlH - 30, ID_CAPTCHA);
						}
					}

					// Watch and battery are drawn only on a SubForm menu (form id 4), placed just
					// above the right soft key.
					if (currentForm.GetId() == 4 && ((form.SubForm)currentForm).IsMenu()) {
						DrawWatch(g, w + 2, ctrlH - 20 + 1);
						DrawBattery(g, w + 2 - 28, ctrlH - 20);
					}

					// On form id 2, the fixed text is drawn as one line above the soft keys at
					// font size 8.
					if (currentForm.GetId() == 2) {
						int labelY = ctrlH - 1 + 5;
						Font font = g.GetFont(null);
						font.SetSize(8, true);
						g.SetFont(font);
						int labelW = GetWidth();
						int labelH = GetHeight();
						int labelHeight = (labelH - labelY) / 4 - 4;
						Int32 labelColor = Graphics.GetColorOfRGB(45, 66, 84);

						String labelText = "健康游戏忠告: 抵制不良游戏，拒绝盗版游戏。注意自我保护，谨防受骗上当。适度游戏益脑，沉迷游戏伤身。合理安排时间，享受健康生活。";
						TextLayout.Draw(g, labelText, ctrlL, ctrlH - 20 + 1 - 2 - 5, w, 10, labelColor, 2, TEX_9);
						g.PopOrigin();
						font.SetSize(0, true);
						g.SetFont(font);
					}


					DrawVersion(g, w - 42 - safeTopSize, ctrlH - 24, true);
				}
			} catch (Exception) {
			} finally {
				g.Scale(100);
				g.ClearRenderRect();
				Font.PopLocalizeSetting();
				g.SetFont(orgFont);
			}
		}

		/** 左右にボタンのあるサイド表示かどうか */
		public Boolean IsSmallSideView() {
			return 0f < GetSideViewRatio();
		}

		public Single GetSideViewRatio() {
			GameView gameView = GameView.GetInstance();
			// For example, a game width of 356 gives 0.8 and a small side view, while 400 gives
			// about 0.98 and returns 0. A width below 164 gives a negative ratio, so
			// IsSmallSideView is false.
			float ratio = (gameView.GetGameWidth() - 164) / 240f;
			bool small = GetMode() == MODE_OVERLAP && ratio < 0.9f;
			if (small) {
				return ratio;
			}
			return 0f;
		}

		/** 各ソフトラベルにカーソルが当たっているか */
		private Boolean DrawMiniSoftLabel(Graphics g, float x, float y, int id, int value, Boolean enable) {
			if (!IsSmallSideView()) {
				return false;
			}
            
			// Buttons left of the game width count as left-side buttons; the rest are right-side
			// buttons.
			Boolean isLeft = x < GameView.GetInstance().GetGameWidth();

			int[] component = COMPONENTS[id];
			int[] tex = TEXTURES[component[C_TEX]];
			int texId = component[C_TEX];

			String label = null;
			if (id == ID_SOFT1 || id == ID_WEB) {
				label = canvas_.GetSoftLabelL();
			} else if (id == ID_SOFT2) {
				label = canvas_.GetSoftLabelR();
			} else if (id == ID_SOFT3) {
				label = canvas_.GetSoftLabel(2);
			} else if (id == ID_SOFT4) {
				label = canvas_.GetSoftLabel(3);
			}
			if (label == null) {
				return false;
			}

			float owx = x;
			float owy = y;

			Single rate = GetSideViewRatio();

			// Scaled size. A right-side button keeps its right edge, and every button keeps its
			// bottom edge. For example, at rate 0.8 a 73×37 button becomes 58×29, with x += 15 and
			// y += 8.
			int w = (int)(tex[T_W] * rate);
			int h = (int)(tex[T_H] * rate);
			if (!isLeft) {
				//後ろ側に持っていきたい.
				x += tex[T_W] - w;
			}
			y += tex[T_H] - h;

			switch (id) {
				case ID_SOFT1:
				case ID_WEB: {
					//ソフトキーの枠を描画する
					DrawMiniSoftLabelImage(g, x - 2, y - 3, TEX_SOFT1_FRAME);
				} break;
				case ID_SOFT2: {
					DrawMiniSoftLabelImage(g, x - 5, y - 3, TEX_SOFT2_FRAME);
				} break;
			}

			if (isLeft) {
				//インデントを入れる
				x += 1;
			}
			// A disabled button shows only its hide texture and registers no hit box.
			if (!enable && component[C_TEX_HIDE] != -1) {
				DrawMiniSoftLabelImage(g, x, y, component[C_TEX_HIDE]);
				return true;
			}
			DrawMiniSoftLabelImage(g, x, y, texId);

			// The pressed overlay is placed from the unshifted position, using its own scaled
			// size.
			if (CheckFirstTouch(id) && component[C_TEX_ON] != -1) {
				int[] tex2 = TEXTURES[component[C_TEX_ON]];

				int w2 = (int)(tex2[T_W] * rate);
				int h2 = (int)(tex2[T_H] * rate);
				if (!isLeft) {
					owx += tex2[T_W] - w2;
				}
				owy += tex2[T_H] - h2;
                
				DrawMiniSoftLabelImage(g, owx, owy, component[C_TEX_ON]);
			}

			float lx = x + (tex[T_W] + tex[T_X]) * rate / 2 -1;
			float ly = y + (tex[T_H] + tex[T_Y]) * rate / 2 -1;
			if (id == ID_WEB) {
				bool lin = canvas_.IsLinearFilterEnable();
             	canvas_.SetLinearFilterEnable(true);
				DrawMiniSoftLabelImage(g, lx - 27 * rate, ly - 10 * rate, (java.lang.JSystem.CurrentTimeMillis() % 800 < 400)  ? TEX_BRIRILIN1 : TEX_BRIRILIN2);
				canvas_.SetLinearFilterEnable(lin);
				lx += 12 * rate;
			}
            
			// The label font is the current size scaled by the side ratio, and it is popped right
			// after the label is drawn.
			g.PushFont((int) (g.GetFont(null).GetSize() * rate));
			
			g.SetColor(0, 0, 0);
			g.DrawString(Language.TranslateSoftLabel(label), lx, ly, TEX_9);
			g.PopFont();
			
			// ハザード登録
			if (enable && component[C_TEX_ON] != -1) {
				tex = TEXTURES[component[C_TEX_ON]];
				float rw = tex[T_W] + component[C_L] + component[C_R] - tex[T_X];
				float rh = tex[T_H] + component[C_T] + component[C_B] - tex[T_Y];
				float hx = (x - component[C_L] + tex[T_X]);
				float hy = (y - component[C_T] + tex[T_Y]);
				
				rw *= rate;
				float buttonOfH = tex[T_H] * (1 - rate);
          		hy -= buttonOfH / 2;
          		rh += buttonOfH / 2;
				TouchComponent tcnp = AddTouchComponent(id, (int)hx, (int)hy, (int)rw, (int)rh, value, null);
				if (tcnp != null) {
					tcnp.SetPaint((Int32)x, (Int32)y);
				}
			}
			return true;
		}

		/// <summary>
		/// Same source-rectangle mapping as DrawScaledImage, but the destination size is multiplied
		/// by the side ratio; the T_X and T_Y offsets are not scaled.
		/// </summary>
		private void DrawMiniSoftLabelImage(Graphics g, float x, float y, int imgId) {
			int[] tex = TEXTURES[imgId];
			Image img = images_[tex[T_IMG]];
			Single rate = GetSideViewRatio();
			int w = (int)(tex[T_W] * rate);
			int h = (int)(tex[T_H] * rate);
			float r = ((float)img.GetWidth()) / IMAGE_WIDTH[tex[T_IMG]];
			g.DrawScaledImage(img, x + tex[T_X], y + tex[T_Y], w, h, (int)(tex[T_U] * r + 0.5f), (int)(tex[T_V] * r + 0.5f), (int)(tex[T_W] * r + 0.5f), (int)(tex[T_H] * r + 0.5f));
		}

        public static Boolean versionVisible_ = true;

		public void DrawVersion(Graphics g, int softX = 243, int softY = 45, Boolean bold = false) {
		}

		/// <summary>
		/// The calendar is set to the current time only when the clock leaves the cached 60 000 ms
		/// window, so the hour and minute come from a calendar refreshed once per window.
		/// </summary>
		private static java.util.JCalendar drawWatch_calendar;
		private static Int64 drawWatch_rangeMin;
		private static Int64 drawWatch_rangeMax;

		internal void DrawWatch(Graphics g, float x, float y) {
			if (drawWatch_calendar == null) {
				drawWatch_calendar = java.util.JCalendar.GetInstance();
			}
			java.util.JCalendar calendar = drawWatch_calendar;

			long now = java.lang.JSystem.CurrentTimeMillis();
			if (now < drawWatch_rangeMin || drawWatch_rangeMax <= now) {
				calendar.SetTimeInMillis(now);
				int second = calendar.Get(13);
				int millisecond = calendar.Get(14);
				drawWatch_rangeMin = now - second * 1000L - millisecond;
				drawWatch_rangeMax = drawWatch_rangeMin + 60000L;
			}

			// 時刻
			int hour = calendar.Get(11);
			int minute = calendar.Get(12);
			java.util.JCalendar nowCalendar = java.util.JCalendar.GetInstance();
			nowCalendar.SetTime(new java.util.JDate());
			String isJapan = nowCalendar.Get(11).ToString();
			if (isJapan == null || isJapan.Equals("12")) {
				// 12時間制
				if (hour < 12) {
					DrawImage(g, x - 81, y, TEX_AM);
				} else {
					DrawImage(g, x - 81, y + 5, TEX_PM);
				}
				hour %= 12;
			}

			// 「時」
			for (int i = 0; i < 2; i++) {
				int n = hour % 10;
				DrawImage(g, x - 63 + 2 - 9 * i, y, (TEX_0 + n));
				hour /= 10;
				if (hour <= 0) {
					break;
				}
			}
			DrawImage(g, x - 54 + 2, y, TEX_COLON);

			// 「分」
			for (int i = 0; i < 2; i++) {
				int n = minute % 10;
				DrawImage(g, x - 40 + 2 - 9 * i, y, (TEX_0 + n));
				minute /= 10;
			}
		}

		internal void DrawBattery(Graphics g, float x, float y) {
			int MARK_MAX = 14;
			if (app_.IsBatteryCharging()) {
				DrawImage(g, x, y, TEX_BATTERY_CHARGE);
			} else {
				// The level is percent × 14 / 100, clamped to 13. For example, 50% gives 7 and
				// 100% gives 14, clamped to 13.
				int battery = app_.GetBattery() * MARK_MAX / 100;
				if (battery >= MARK_MAX) {
					battery = MARK_MAX - 1;
				}
				DrawImage(g, x, y, (TEX_BATTERY0 + battery));
			}
		}

		/// <summary>
		/// Draws the sprite at its natural width and height.
		/// </summary>
		private void DrawImage(Graphics g, float x, float y, int imgId) {
			int[] tex = TEXTURES[imgId];
			DrawScaledImage(g, x, y, tex[T_W], tex[T_H], imgId);
		}

		/// <summary>
		/// Each source coordinate is scaled by the real sheet width over IMAGE_WIDTH and rounded.
		/// For example, a 1024-wide sheet with reference 512 reads TEX_BUTTON from (2,322) at
		/// 146×74. The destination is shifted by the row's T_X and T_Y.
		/// </summary>
		private void DrawScaledImage(Graphics g, float x, float y, float w, float h, int imgId) {
			int[] tex = TEXTURES[imgId];
			Image img = images_[tex[T_IMG]];

			float r = ((float)img.GetWidth()) / IMAGE_WIDTH[tex[T_IMG]];
			g.DrawScaledImage(img, x + tex[T_X], y + tex[T_Y], w, h, (int)(tex[T_U] * r + 0.5f), (int)(tex[T_V] * r + 0.5f), (int)(tex[T_W] * r + 0.5f), (int)(tex[T_H] * r + 0.5f));
		}
		public override void RotateClear() {
		}

		/// <summary>
		/// A single buffer is reused by every GetDivisionArea call, so each result must be read
		/// before the next call.
		/// </summary>
		private Single[] getEvenlyDivisionArea_tmp_ = new float[3];

		/// <summary>
		/// Returns start, end and midpoint of column index when left..right is split into max equal
		/// columns separated by padding. With max 1, the whole range is returned. The +0.1 keeps
		/// float error from truncating a boundary one unit low.
		/// </summary>
		private Single[] GetDivisionArea(float left, float right, float padding, int index, int max) {
			index = main.AppData.ClampMax(index, max - 1);
			if (max == 1) {
				getEvenlyDivisionArea_tmp_[0] = left;
				getEvenlyDivisionArea_tmp_[1] = right;
			} else {
				float divw = (right - left - padding * (max - 1)) / max;
				getEvenlyDivisionArea_tmp_[0] = left + (int)(index * (divw + padding) + 0.1f);
				getEvenlyDivisionArea_tmp_[1] = left + (int)(index * (divw + padding) + divw + 0.1f);
			}
			getEvenlyDivisionArea_tmp_[2] = getEvenlyDivisionArea_tmp_[0] + (getEvenlyDivisionArea_tmp_[1] - getEvenlyDivisionArea_tmp_[0]) / 2;
			return getEvenlyDivisionArea_tmp_;
		}

		/// <summary>
		/// Mode 0 turns the surface manager's layout mode off and passes NaN to the app scale
		/// ratio, and mode 1 turns it on; other values change nothing.
		/// </summary>
		public void SetLayoutMode(int mode) {
			SurfaceManager surfaceMan = (SurfaceManager)Canvas.GetInstance().GetSurfaceManager();
			if (mode == 0) {
				surfaceMan.SetLayoutMode(false);
				app_.SetScaleRatio(float.NaN);
			} else if (mode == 1) {
				surfaceMan.SetLayoutMode(true);
			}
		}

		public int GetLayoutMode() {
			return layoutMode_;
		}

		public void SetOptionPage(int page) {
			optionPage_ = page;
		}

		public int GetOptionPage() {
			return optionPage_;
		}

		/// <summary>
		/// Compared case-insensitively against the left soft label to decide whether the web button
		/// replaces SOFT1.
		/// </summary>
		internal static readonly String[] WEB_NAMES = new String[] { "ｻｲﾄ", "site", "web" };
	}
}

/*
 * Runs the startup screen. Init prepares storage, the loading-screen resources and input, then
 * starts a background thread. That thread's Run walks the boot states, may ask the server for
 * registration, and loads the shared, game and sound resources plus the game's images and
 * settings. Update runs on the form loop and only watches state_, which the thread sets through
 * changeState: it shows an error dialog, or swaps to the title form once the state reaches finish.
 * Meanwhile Draw paints the loading frame and progress bar, and the thread and the loop both read
 * and write state_, error_, e_, bowWait_ and regist_.
 */
namespace form
{
	using System;

	using JThread = java.lang.JThread;

	using GamePad = surface.GamePad;

	using Config = bririlin.common.cfg.Config;

	using Font = bririlin.unity.ui.Font;
	using Graphics = bririlin.unity.ui.Graphics;
	using Image = bririlin.unity.ui.Image;
	using Dialog = bririlin.unity.ui.Dialog;
	using ResourceManager = bririlin.unity.ui.ResourceManager;
	using RecordStore = bririlin.unity.io.RecordStore;
	using Storage = bririlin.unity.io.Storage;
	using MyConfig = cfg.MyConfig;
	using AppData = main.AppData;
	using Log = bririlin.unity.util.Log;
	/// <summary>
	/// Implements JRunnable so that the same instance serves both as the form and as the body of
	/// the loading thread created in Init.
	/// </summary>
	public class BootForm : MyFormBase, java.lang.JRunnable
	{
		private const int WAIT = 4;

		/// <summary>
		/// Animation counter, cycled from 0 to 15 by Update and reset to 0 by every state change.
		/// </summary>
		private int frame_;

		private int loop_;

		/// <summary>
		/// Remaining 50 ms ticks of the pause Run holds before finishing; it is set to 5, or to 0
		/// when the registration reply allows skipping or a key is pressed.
		/// </summary>
		private int bowWait_;

		private int loadMax_;

		private int loadCnt_;

		/// <summary>
		/// Raw registration reply from CgiRegist; it stays null unless the registration state ran,
		/// and Run checks it only when set.
		/// </summary>
		private byte[] regist_;

		/// <summary>
		/// Set once the in-game error dialog has been pushed, so later Updates stop building
		/// another one.
		/// </summary>
		private SubForm dialog_;


		/// <summary>
		/// Message for the error state, written by the thread before it switches to that state.
		/// </summary>
		private string error_;

		private java.lang.JThread th_ = null;



		/// <summary>
		/// Exception behind the error, handed to SpForm while the key with mask 2048 is held on the
		/// error screen.
		/// </summary>
		private Exception e_ = null;

		private const int RESLOAD_SEB_LOAD = 0;

		private const int RESLOAD_IMG_BRIRILIN = 0;

		/// <summary>
		/// Resources from load.dat used only by this form's loading screen; Draw_loadBar draws its
		/// first image and Finish disposes it.
		/// </summary>
		private ResourceManager resLoad_;

		/// <summary>
		/// Boot states, which Run moves through in this order; registration is skipped when no
		/// check is due, and error can follow boot, registration or load.
		/// </summary>
		private const int STATE_BOOT = 0;

		private const int STATE_LOAD = 1;

		private const int STATE_REGIST = 2;

		private const int STATE_ERROR = 3;

		private const int STATE_FINISH = 4;

		/// <summary>
		/// One pair of indices into AppData.softLabels_ per state, looked up by changeState with
		/// the state value as row, so it needs a row for every state constant.
		/// </summary>
		private static readonly int[][] softLabels_ = new int[][]{new int[2], new int[2], new int[2], new int[2], new int[2]};

		private int state_;

		/// <summary>
		/// Shares the font with GameForm, so the font created lazily in Draw_loadBar is reused by
		/// the game form.
		/// </summary>
		internal static Font font { get { return GameForm.font; } set { GameForm.font = value; } }

		public BootForm() : base(0)
		{
		}

		public override string ToString()
		{
			return "BootForm:" + state_;
		}

		public override bool Init()
		{
			base.Init();
			app_.SetOrientation(0);

			//必要ファイル初回生成
			if (!apdat_.LoadSystem())
			{
					// Runs only when no system save could be loaded, so the record store and
					// default data exist before the saved settings below are read.
					initApp();
			}


			canvas_.SetKeyRepeatInterval(10);
			canvas_.SetKeyDoubleInterval(4);

			//リソースロード
			resLoad_ = new ResourceManager(null, null, null, null, null, null, null);
			// Loaded before the thread starts, because Draw_loadBar reads resLoad_.img[0] on every
			// frame of the load and registration states.
			resLoad_.Load(Storage.Read(3, false, "load.dat"), 3);

			loop_ = 0;
			bowWait_ = 0;

			//フォント準備
			Graphics.SetAutoTextLayout(true);
			Graphics.SetOutlineWidth(0.5f);

			//パッドモード設定
			GamePad.GetInstance().SetMode(apdat_.sysSave_.ints[(int) AppData.INTEGER.GAMEPAD_RAPID]);


			// The state must be boot before the thread starts, since Run performs the boot step
			// only when it finds this state.
			changeState(STATE_BOOT);

			// レポーター準備
			if (Config.BUILD_TYPE == 3)
			{
				// Build types 3 and 4 turn sharing off; other build types leave MyConfig.SHARE
				// unchanged.
				MyConfig.SHARE = false;
			}
			if (Config.BUILD_TYPE == 4)
			{
				MyConfig.SHARE = false;
			}

			// Cleared before the thread starts, so an earlier error or reply is not picked up by
			// Update or Run.
			error_ = null;
			regist_ = null;
			//通信スレッド
            th_ = new java.lang.JThread(this);
            // From here Run executes on its own thread while Update keeps running on the form
            // loop.
            th_.Start();

			return true;
		}

		public override bool Update()
		{

			base.Update();

			//デバッグキー
			if (canvas_.CheckKeyPulse(2))
			{
					// The key with mask 2 toggles the debug display on any frame of this form,
					// whatever the state.
					Config.SHOW_DEBUG = !Config.SHOW_DEBUG;
			}


			//アニメーションフレーム
			frame_ = (frame_ + 1) % 16;

			if (state_ == STATE_ERROR)
			{
				// Once the dialog has been pushed, every later Update clears the form stack and,
				// while the key with mask 2048 is held, opens SpForm with the stored exception.
				if (dialog_ != null)
				{
					formMan_.RemoveAllForms();
					if ((canvas_.GetKeypadState() & 2048) != 0)
					{
						formMan_.Push(new SpForm(e_));
					}
					return true;
				}
				else
				{
					// The in-game dialog needs the common resources; if the error came before
					// resCom_ existed, a native Dialog shows the message instead.
					if (apdat_.resCom_ != null)
					{
						dialog_ = SubForm.MakeDialog(error_);
						// Returns the push's result, so this frame ends once the dialog is on the
						// stack.
						return formMan_.Push(dialog_);
					}
					else
					{
						Dialog dialog = new Dialog(0, "ｴﾗｰ");
						dialog.SetText(error_);
						dialog.Show();
						formMan_.RemoveAllForms();
						if ((canvas_.GetKeypadState() & 2048) != 0)
						{
							formMan_.Push(new SpForm(e_));
						}
						return true;
					}

				}

			}
			else if (state_ == STATE_FINISH)
			{
				// When the thread reaches finish, the title form replaces this one.
				formMan_.ChangeCurrentForm(apdat_.frmTitle_, false);
			}

			// Pauses the form loop for 50 ms on every Update, whatever the state.
			java.lang.JThread.Sleep(50);



			return true;
		}

		/// <summary>
		/// Clears the whole game area to white and moves the origin so the 240 by 240 drawing area
		/// is centered; for example, a 480 by 320 area gives origin (120, 40).
		/// </summary>
		public void SmartBeginPaint(Graphics g)
		{
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.FillRect(0, 0, view_.GetGameWidth(), view_.GetGameHeight());
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);

		}

		public override void Draw(Graphics g)
		{
			base.Draw(g); //ソフトボタン表示

			SmartBeginPaint(g);

			// Nothing is drawn during boot, error or finish; load and registration both draw the
			// bar, whose mode comes from load_TMode rather than from state_.
			if (state_ == STATE_BOOT)
			{
					//nop
			}
			else if (state_ == STATE_LOAD)
			{
					string str = LT("ｱﾌﾟﾘ起動中");
					for (int i = 4; (i < frame_) && (bowWait_ == 0); i += 4)
					{
							str += ".";
					}

					Draw_loadBar(g);
			}
			else if (state_ == STATE_REGIST)
			{
					string str = LT("認証中");
					for (int i = 4; (i < frame_) && (bowWait_ == 0); i += 4)
					{
							str += ".";
					}
					
					Draw_loadBar(g);
			}
			

			int bottom = view_.GetGameHeight();
			// Resets the origin so the centering offset affects only the loading graphics of this
			// frame.
			g.SetOrigin(0, 0);
		}

		public override bool Resume()
		{
			base.Resume();

			return true;
		}

		public override bool Finish()
		{
			base.Finish();

			if (resLoad_ != null)
			{
				// Disposes only this form's loading-screen resources; the shared managers in
				// apdat_ stay loaded.
				resLoad_.Dispose();
			}
			resLoad_ = null;

			return true;
		}

		/// <summary>
		/// ロードバー表示
		/// </summary>
		public void Draw_loadBar(Graphics g)
		{
			// load_TMode selects the bar scale: 0 means first load (7 steps, or 102 when
			// BririlinServer is non-zero), 1 means 19 steps, and 2 (registration) draws no bar.
			int mode = apdat_.frmGame_.load_TMode;

			//フォント準備
			if (font == null)
			{
				// Created once and stored through the shared property; any language other than
				// Japanese selects face 2.
				font = new Font();
				if (!bririlin.unity.util.Language.Japanese())
				{
					font.SetFace(2);
				}
			}
			g.SetFont(font);
			// The clip and the fill cover the 240 by 240 area relative to the origin set by
			// SmartBeginPaint.
			g.SetClip(0, 0, 240, 240);

			//背景
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.FillRect(0, 0, 240, 240);

			//枠
			for (int i = 0; i <= 50; i++)
			{
				// Draws 51 one-pixel rows whose color moves linearly from (125,142,168) at i = 0
				// to (20,60,120) at i = 50; at i = 25 integer division gives (73,101,144).
				g.SetColor(Graphics.GetColorOfRGB(125 - 105 * i / 50, 142 - 82 * i / 50, 168 - 48 * i / 50));
				apdat_.frmGame_.FillRect(g, 60, 95 + i, 120, 1);
			}
			g.SetColor(Graphics.GetColorOfRGB(10, 30, 70));
			// Three outlines give the 120 by 50 box a dark outer edge, a light edge and a mid-tone
			// inner edge.
			g.DrawRect(60, 95, 121, 51);
			g.SetColor(Graphics.GetColorOfRGB(125, 145, 185));
			g.DrawRect(61, 96, 118, 48);
			g.SetColor(Graphics.GetColorOfRGB(225, 225, 255));
			g.DrawRect(60, 95, 120, 50);

			//バー最大値
			int barMax;
			if (mode == 0)
			{
				barMax = (GameForm.BririlinServer == 0) ? 7 : 102;
			}
			else
			{
				barMax = 19;
			}

			//バー
			if (mode <= 1)
			{
				// Scales DDCount over barMax onto 72 pixels with integer division; with barMax 19
				// and DDCount 10 the width is 720 / 19 = 37, and DDCount equal to barMax fills all
				// 72.
				int barWidth = GameForm.DDCount * 72 / barMax;
				g.SetColor(Graphics.GetColorOfRGB(64, 40, 50));
				// A dark strip over rows 131 to 134 is overlaid by one-pixel red rows 130 to 133
				// that lighten downward.
				apdat_.frmGame_.FillRect(g, 76, 131, barWidth, 4);
				g.SetColor(Graphics.GetColorOfRGB(234, 63, 60));
				apdat_.frmGame_.FillRect(g, 76, 130, barWidth, 1);
				g.SetColor(Graphics.GetColorOfRGB(235, 82, 80));
				apdat_.frmGame_.FillRect(g, 76, 131, barWidth, 1);
				g.SetColor(Graphics.GetColorOfRGB(235, 110, 107));
				apdat_.frmGame_.FillRect(g, 76, 132, barWidth, 1);
				g.SetColor(Graphics.GetColorOfRGB(237, 139, 138));
				apdat_.frmGame_.FillRect(g, 76, 133, barWidth, 1);
			}

			// Draws the 15 by 27 region at the top-left of the first load.dat image at (154,106),
			// so resLoad_ must still be loaded.
			apdat_.frmGame_.DrawImage(g, resLoad_.img[0], 154, 106, 0, 0, 15, 27);

			//アニメーション
			if (AppData.commonFramesUpdate_)
			{
				// The dot count advances only on frames where AppData.commonFramesUpdate_ is set,
				// cycling from 0 to 3, and the loop below appends that many dots.
				GameForm.loadAnimeCount_ = (GameForm.loadAnimeCount_ + 1) % 4;
			}

			//テキスト
			string label = LT("ｱﾌﾟﾘ起動中");
			if (mode == 2)
			{
				label = LT("認証中");
			}
			for (int i = 0; i < GameForm.loadAnimeCount_; i++)
			{
				label += ".";
			}

			// The label is drawn twice, dark one pixel higher and light below, for a shadow; a
			// mode outside 0 to 2 draws no label.
			if (mode == 0 || mode == 1 || mode == 2)
			{
				g.SetColor(Graphics.GetColorOfRGB(20, 60, 120));
				apdat_.frmGame_.DrawString(g, label, 76, 119);
				g.SetColor(Graphics.GetColorOfRGB(240, 240, 240));
				apdat_.frmGame_.DrawString(g, label, 76, 120);
			}
		}

		private void changeState(int state)
		{
			// The state value indexes softLabels_ directly, so it must be between 0 and 4;
			// resetting frame_ restarts the dot animation for the new state.
			int[] t = softLabels_[state];
			SetSoftLabel(AppData.softLabels_[t[0]], AppData.softLabels_[t[1]], null, null);

			state_ = state;
			frame_ = 0;
		}

		/// <summary>
		/// 未作成のリソースを作る
		/// </summary>
		private void initApp()
		{

			// Creates the record store first, then the default system save data, then the game's
			// default data.
			RecordStore.CreateRecordStore();

			RecordStore rs = null;

			// システムセーブデータ初期化
			apdat_.InitSystemSaveData();

			//アプリデータ初期化
			try
			{
				 apdat_.frmGame_.SystemDataInit();
			}
			finally
			{
					if (rs != null)
					{
					rs.CloseRecordStore();
					}

					rs = null;
			}
		}


		/// <summary>
		/// Each stage runs only if the one before left the matching state. Any failure stores the
		/// exception and message, moves to the error state and returns, so Update can show it.
		/// </summary>
		public void Run()
		{
			loadMax_ = 0;
			loadCnt_ = 0;

			try
			{
				if (state_ == STATE_BOOT)
				{
					try
					{
						// Raises REG_COUNT to at least 202 and saves, then decrements UPD_COUNT
						// and saves again, so each launch counts down toward the next registration
						// check.
						if (apdat_.sysSave_.ints[(int)AppData.INTEGER.REG_COUNT] < 202)
						{
							apdat_.sysSave_.ints[(int)AppData.INTEGER.REG_COUNT] = 202;
							apdat_.SaveSystem();
						}
						apdat_.sysSave_.ints[(int)AppData.INTEGER.UPD_COUNT]--;
						apdat_.SaveSystem();

						// Registration runs when the countdown is at or below zero and Config
						// enables it; otherwise loading starts directly.
						if (apdat_.sysSave_.ints[(int) AppData.INTEGER.UPD_COUNT] <= 0 && Config.REGIST_ENABLE)
						{
								changeState(STATE_REGIST);
						}
						else
						{
								changeState(STATE_LOAD);
						}
					}
					catch (Exception e)
					{
							if (Config.PRINT)
							{
								Log.Info(e);
							}
							e_ = e;
							error_ = "読み込みに失敗しました。";
							changeState(STATE_ERROR);

							return;
					}
				}

				// 認証＆起動回数計測
				if (state_ == STATE_REGIST)
				{
					// Mode 2 makes Draw_loadBar show the registration label without a bar.
					apdat_.frmGame_.load_TMode = 2;

					// 認証リクエスト
					try
					{
						string p = "-1";
						// The reply bytes are kept for the pause check below; on success the
						// countdown restarts at 30 launches.
						regist_ = apdat_.CgiRegist(p, "0");
						apdat_.sysSave_.ints[(int) AppData.INTEGER.UPD_COUNT] = 30;
						apdat_.SaveSystem();

						changeState(STATE_LOAD);
					}
					catch (Exception e)
					{
							if (Config.PRINT)
							{
								Log.Info(e);
							}
							e_ = e;
							// エラー
							error_ = apdat_.GetHttpErrorText();
							changeState(STATE_ERROR);

							return;
					}
				}

				if (state_ == STATE_LOAD)
				{
					try
					{
							// An exception from Load or from the save, including one rethrown by
							// GraphicLoad, ends in the error state with the fixed read-failure
							// message.
							Load();
							apdat_.SaveSystem();
					}
					catch (Exception e)
					{
						if (Config.PRINT)
						{
							Log.Info(e);
						}
						e_ = e;
						error_ = "読み込みに失敗しました。";
						changeState(STATE_ERROR);

						return;
					}
				}

				// 読み込み演出
				try
				{
						// The default pause is 5 ticks of 50 ms, about 250 ms.
						bowWait_ = 5;

					if (regist_ != null)
					{
						//認証データ確認
						string[] data = bririlin.unity.util.StringUtil.Split(java.lang.JString.New(regist_), "\n");
						// Splits the reply on newlines and skips the pause when its second line
						// parses to more than 202; a short or non-numeric reply throws, and the
						// catch also leaves the pause at 0.
						if (java.lang.JInteger.ParseInt(data[1]) > 202)
						{
									bowWait_ = 0;
						}
					}
				}
				catch (Exception)
				{
						bowWait_ = 0;
				}

				// Each pass sleeps 50 ms and counts down; the key with mask 1048576 ends the pause
				// at once.
				while (bowWait_ > 0)
				{
						try
						{
								java.lang.JThread.Sleep(50);
						}
						catch (System.Threading.ThreadAbortException)
						{
						}

						bowWait_--;

						if (canvas_.CheckKeyPulse(1048576))
						{
								bowWait_ = 0;
						}
				}


				//開始
				changeState(STATE_FINISH);
			}
			finally
			{
					// Cleared however Run ends, including after an early return from an error.
					th_ = null;
			}
		}

		/// <summary>
		/// リソースファイルから必要なリソースを読み込み
		/// </summary>
		public void Load()
		{
			// loadMax_ and loadCnt_ only feed the debug log at the end; the counter rises once per
			// stage.
			loadMax_ = 4;
			loadCnt_ = 0;

			// ロードデータ取得
			if (apdat_.resCom_ != null)
			{
				apdat_.resCom_.Dispose();
			}

			RecordStore rs = RecordStore.OpenRecordStore(1);
			byte[] data = rs.ReadRecord(0);
			rs.CloseRecordStore();

			// 共有リソース
			loadCnt_++;
			if (apdat_.resCom_ != null)
			{
				apdat_.resCom_.Dispose();
			}
			// Each manager is disposed before its replacement is built: the common one from record
			// 1 of store 1, the game one from record 2, and sound from a file name in
			// AppData.RSFILENAMESS.
			apdat_.resCom_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resCom_.Load(RecordStore.ReadRecord(1, 1), 3);

			// ゲーム
			loadCnt_++;
			if (apdat_.resGame_ != null)
			{
				apdat_.resGame_.Dispose();
			}
			apdat_.resGame_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resGame_.Load(RecordStore.ReadRecord(1, 2), 3);

			// サウンド
			loadCnt_++;
			if (apdat_.resSound_ != null)
			{
				apdat_.resSound_.Dispose();
			}
			apdat_.resSound_ = null;
			apdat_.resSound_ = new ResourceManager(null, null, null, null, null, null, null);
			apdat_.resSound_.Load(AppData.RSFILENAMESS[1][3], 3);

			// Every BGM entry gets loop -1 and sound type 0, and every SE entry gets type 1; the
			// indices in AppData.BGM and AppData.SE must exist in the sound resource.
			for (int i = 0; i < AppData.BGM.Length; i++)
			{
				apdat_.resSound_.sound[AppData.BGM[i]].SetLoop( - 1);
				apdat_.resSound_.sound[AppData.BGM[i]].SetSoundType(0);
			}

			for (int i = 0; i < AppData.SE.Length; i++)
			{
				apdat_.resSound_.sound[AppData.SE[i]].SetSoundType(1);
			}

			//画像読み込み
			loadCnt_++;
			// GraphicLoad also runs on this thread, so its image loads and save finish before the
			// finish state.
			GraphicLoad();

			loadCnt_++;

			java.lang.JThread.Sleep(100);

			if (Config.PRINT)
			{
					Log.Info("読み込み=" + loadCnt_ + "/" + loadMax_, null);
			}
		}

		/// <summary>
		/// 最初の実行時はシステム変数を調整
		/// 画像関係の処理
		/// </summary>
		public void GraphicLoad()
		{
            // The body runs only while GameInstall is 0 and sets it to 1 at the end, so this
            // preparation happens once; if it throws, GameInstall stays 0.
            if (GameForm.GameInstall == 0)
			{
				// ゲームをロード
				apdat_.frmGame_.GameLoad(GameForm.LOAD_MODE_SYSTEM, -1);

				int k;
                int check = 0;

                if (GameForm.GameDownload == 0)
				{

				}
				else
				{
							check = 0;
							// A pending download flag is cleared here; check is decided again
							// below from ResourceVersion.
							GameForm.GameDownload = 0;
				}


                // Counts this launch and resets DDCount, the progress value that Draw_loadBar
                // scales.
                GameForm.KidouKaisuu++;
                GameForm.DDCount = 0;
				int deb1 = 0;

				try
				{
					int flag = 0;

					//バージョンが異なれば
                    if (GameForm.ResourceVersion < 202)
					{
						check = 0;
					}
					else
					{
						check = 1;
					}
							// With a stored resource version below 202, the download branch runs
							// the Rank calls between NowLoadBar(2) and NowLoadBar(0), sets
							// ResourceVersion to 202 and sets flag so the first-run settings below
							// apply.
							if (check == 0)
							{
								//ダウンロード通信
								apdat_.frmGame_.NowLoadBar(2);

                                if (GameForm.KidouKaisuu != 0)
								{
									apdat_.frmGame_.Rank(1);
								}

								apdat_.frmGame_.Rank(2);
								apdat_.frmGame_.NowLoadBar(0);
								deb1 = 1;

                                GameForm.SoundVolume[0] = 4;
                                GameForm.SoundVolume[1] = 4;

                                GameForm.ResourceVersion = 202;
								flag = 1;
							}

							deb1 = 100;

							deb1 = 101;

                            GameForm.DDCount = 0;

                            int temp1 = 0;
                            int ian;
                            // Loads 36 face images, named face_0.png to face_35.png.
                            GameForm.imgFace = new Image[36];

                            for (int i = 0; i < GameForm.imgFace.Length; i++)
                            {
                                GameForm.imgFace[i] = apdat_.GetImage("face_" + i + ".png");
                            }

							apdat_.frmGame_.NowLoadBar(1);


							apdat_.frmGame_.NowLoadBar(1);
							apdat_.frmGame_.NowLoadBar(1);

							// Loads 25 body images from consecutive IMG_LIST entries starting at
							// DDBody; imgBody must already have at least 25 slots.
							for (k = 0; k < 25; k++)
							{
                                    temp1 = GameForm.DDBody + k;
                                    GameForm.imgBody[k] = apdat_.GetImage(GameForm.IMG_LIST[temp1] + ".png");
							}

                            temp1 = GameForm.DDMain;
                            GameForm.imgMain = apdat_.GetImage(GameForm.IMG_LIST[temp1] + ".png");
							apdat_.frmGame_.NowLoadBar(1);

                            temp1 = GameForm.DDFloor + 4;
							apdat_.frmGame_.NowLoadBar(1);

                            temp1 = GameForm.DDPC;
                            // imgBihin_ slots 0, 1 and 2 take the images at DDPC, DDChair and
                            // DDDesk.
                            GameForm.imgBihin_[0] = apdat_.GetImage(GameForm.IMG_LIST[temp1] + ".png");
							apdat_.frmGame_.NowLoadBar(1);

                            temp1 = GameForm.DDChair;
                            GameForm.imgBihin_[1] = apdat_.GetImage(GameForm.IMG_LIST[temp1] + ".png");
							apdat_.frmGame_.NowLoadBar(1);

                            temp1 = GameForm.DDDesk;
                            GameForm.imgBihin_[2] = apdat_.GetImage(GameForm.IMG_LIST[temp1] + ".png");
							apdat_.frmGame_.NowLoadBar(1);

                            GameForm.bugEff_ = apdat_.GetImage("bugbubble.png");
							apdat_.frmGame_.NowLoadBar(1);

							//気絶
                            temp1 = GameForm.DDMain + 1;
                            // The stunned image is the IMG_LIST entry right after the main one.
                            GameForm.imgMain2 = apdat_.GetImage(GameForm.IMG_LIST[temp1] + ".png");
							apdat_.frmGame_.NowLoadBar(1);

                            temp1 = GameForm.DDJobType;
                            GameForm.imgJobType = apdat_.GetImage(GameForm.IMG_LIST[temp1] + ".png");

							//UI
                            apdat_.frmGame_.NowLoadBar(1);
                            temp1 = GameForm.DDInterface;
                            GameForm.imgInterface = apdat_.GetImage(GameForm.IMG_LIST[temp1] + ".png");
							apdat_.frmGame_.NowLoadBar(1);

							//フロア(外装)
                            temp1 = GameForm.DDTitle;
                            GameForm.imgFloorMain = apdat_.GetImage(GameForm.IMG_LIST[temp1] + ".png");
							apdat_.frmGame_.NowLoadBar(1);

                            temp1 = GameForm.DDTitle + 1;
                            GameForm.imgFloorParts = apdat_.GetImage(GameForm.IMG_LIST[temp1] + ".png");
							apdat_.frmGame_.NowLoadBar(1);

                            GameForm.imgFloorCover = apdat_.GetImage("floorCover.png");
							apdat_.frmGame_.NowLoadBar(1);

							apdat_.frmGame_.NowLoadBar(1);

                            // Default new-game parameters are set only the first time, guarded by
                            // NewGameSet.
                            if (GameForm.NewGameSet == 0)
							{
                                GameForm.NewGameSet = 1;
								apdat_.frmGame_.NewGamePara();
							}
                            string strTempD = "20_81_050103410001054350001001031050000340000003515504045003050000201015141005053040004201050102003030500001010305310010400000101101051043133040003204103400500302500001400404045003030000410550000021000050005032100400030342100001100044430201005000520550050010100000000100030033120005000000010200001003000000020051000003005050004101410100034004000031030400020100500000010205041100334100000200030301000030500042030403001200400000503010430005053030000200040300110012000002003005020200304000113010000010050000000203040030020405000052034004020030005000010505040010003300001010101020001000000000300105001003005000310005201000303000000101030400003001000001010304000030010000001041030100030100000002510300100400000002001305001100525000200203050043000350000050010000000501000000452404000100520000130020040000330150001101201500100052000000005200000050505000013004053301000010004103430402030444500012012014001010005000504350050021004050000203040402120011200000000000505000505000050050050020000500002200050502124040300000200020050000000000401003000010214300004013040500001250000001200504000011500000001000040500120400005005035000010020200000010000000000202000000000050010000020003030050400020000500000010030001000050000304200500001035010000001000100000400200000300002001050102000500501000010000000000501004102010035000001310500000003002000020130024101040010000201030400120000000000015304000210500000500213040021000100000101043500011005000000510000010100505000100144010000030000005201050100120450100001150004000000002000011004003000110020000105100500120052500000000000000000000000000000000000000000000000000000000000000000000000000000000000";

							int[] ian3 = new int[5];
                            int weeknum = 0;
                            int ian6 = 0;

                            string[] tempmo = new string[4];
                            // The first underscore-separated field becomes weeknum and the second
                            // ian6; each character after the second underscore is parsed as one
                            // digit.
                            ian3[0] = strTempD.IndexOf("_");
                            weeknum = java.lang.JInteger.ValueOf(java.lang.StringEx.SubstringJ(strTempD, 0, ian3[0])).IntValue();
                            ian3[1] = strTempD.IndexOf("_", ian3[0] + 1);
                            ian6 = java.lang.JInteger.ValueOf(java.lang.StringEx.SubstringJ(strTempD, ian3[0] + 1, ian3[1])).IntValue();
                            tempmo[0] = java.lang.StringEx.SubstringJ(strTempD, ian3[1] + 1, java.lang.StringEx.Length(strTempD));
                            ian = 0;
                            for (; ian < (java.lang.StringEx.Length(tempmo[0])); ian++)
                            {
                                // Digits fill the table column by column: digit ian goes to [ian %
                                // weeknum][ian / weeknum], so with weeknum 3, digit 7 lands in
                                // [1][2]; the array must hold the whole run.
                                GameForm.KumiZyanruNaiyo[ian % weeknum][ian / weeknum] = java.lang.JByte.ParseByte(java.lang.StringEx.SubstringJ(tempmo[0], ian, ian + 1));
                            }
							apdat_.frmGame_.NowLoadBar(1);
							
							//デフォルトにデバッグモード
							if (Config.DEBUG)
							{
                                GameForm.DebugMode[0] = 1;
							}

                            GameForm.StatusY = 0;
                            // StatusY becomes 1 when either record-load flag is set, otherwise 0.
                            if (GameForm.KirokuLoadGame == 1 || GameForm.KirokuLoadAuto == 1)
							{
                                GameForm.StatusY = 1;
							}

                            // The platform property is read once; null becomes empty so the Equals
                            // and IndexOf calls below cannot throw on it.
                            GameForm.KisyuName = bririlin.unity.ui.IApplication.GetProperty("microedition.platform");
                            if (GameForm.KisyuName == null)
							{
                                GameForm.KisyuName = string.Empty;
							}

							if (flag == 1)
							{
                                // On a run that took the version branch, both volumes end at 3,
                                // replacing the 4 set earlier, and are muted for the two named
                                // platforms; SaveVersion becomes 202 only if it was still 0.
                                GameForm.SoundVolume[0] = 3;
                                GameForm.SoundVolume[1] = 3;

                                if (GameForm.SaveVersion == 0)
								{
                                    GameForm.SaveVersion = 202;
								}
                                if (GameForm.KisyuName.Equals("X900i") || GameForm.KisyuName.Equals("DOJA_INET_CLIENT"))
								{
                                    GameForm.SoundVolume[0] = 0;
                                    GameForm.SoundVolume[1] = 0;
								}
							}
                            if (GameForm.KisyuName.Equals("X900i") || GameForm.KisyuName.Equals("DOJA_INET_CLIENT"))
							{
							}
                            else if (GameForm.KisyuName.IndexOf("900") >= 0)
							{
                                // Other platforms whose name contains 900 switch on ModeNoAlpha;
                                // the empty branch above excludes the two named platforms.
                                GameForm.ModeNoAlpha = 1;
							}

							apdat_.frmGame_.NowLoadBar(1);

                            // Saves the settings gathered above before sound is configured.
                            apdat_.frmGame_.GameSave(0);
							apdat_.frmGame_.NowLoadBar(1);

							//サウンド
                            GameForm.SoundBGM = 0;
							bririlin.unity.ui.SoundPlayer s = bririlin.unity.ui.SoundPlayer.GetInstance();
                            // Channel volumes are the stored levels times VOLUME_UNIT, and a level
                            // of 0 mutes the channel; level 3, for instance, gives 3 *
                            // VOLUME_UNIT.
                            bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(0, GameForm.SoundVolume[0] * main.AppData.VOLUME_UNIT);
                            bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(0, GameForm.SoundVolume[0] == 0);
                            bririlin.unity.ui.SoundPlayer.GetInstance().SetVolume(1, GameForm.SoundVolume[1] * main.AppData.VOLUME_UNIT);
                            bririlin.unity.ui.SoundPlayer.GetInstance().SetMute(1, GameForm.SoundVolume[1] == 0);

                            // With DebugTitleSkip 0, mode 5 is set and BGM 3 starts; any other
                            // value leaves MainMode 0 with no music, and 2 also loads the game
                            // record when KirokuLoadGame is 1.
                            if (GameForm.DebugTitleSkip == 0)
							{
                                GameForm.MainMode = 5;
                                GameForm.SoundBGM = 3;
                                apdat_.frmGame_.SoundPlay(0, GameForm.SoundBGM);
							}
							else
							{
                                GameForm.SoundBGM = 0;
								//BGM無し
                                GameForm.MainMode = 0;
							}

                            if (GameForm.DebugTitleSkip == 2)
							{
                                if (GameForm.KirokuLoadGame == 1)
								{
                                    apdat_.frmGame_.GameLoad(GameForm.LOAD_MODE_GAME, 1);
								}
							}

							apdat_.frmGame_.NowLoadBar(1);

				}
				catch (Exception e)
				{
					// The exception is always logged, logged again with a label when Config.PRINT
					// is set, and then rethrown so Run reaches its error state.
					bririlin.unity.util.Log.Info(e);
					if (Config.PRINT)
					{
							bririlin.unity.util.Log.Info("GraphicLoad " + e, null);
					}

                    throw e;
				}

                GameForm.GameInstall = 1;

				apdat_.frmGame_.SoftKeyChange();

				// Drops the reference to imgBririlin once loading is done.
				if (GameForm.imgBririlin != null)
				{
						GameForm.imgBririlin = null;
				}
			}
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

}

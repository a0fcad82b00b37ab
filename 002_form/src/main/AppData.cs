namespace main
{
	using System;

	using Config = bririlin.common.cfg.Config;
	using IApplication = bririlin.unity.ui.IApplication;
	using Canvas = bririlin.unity.ui.Canvas;
	using Graphics = bririlin.unity.ui.Graphics;
	using Image = bririlin.unity.ui.Image;
	using ResourceManager = bririlin.unity.ui.ResourceManager;
	using SoundPlayer = bririlin.unity.ui.SoundPlayer;
	using TextLayout = bririlin.unity.ui.TextLayout;
	using FormBase = bririlin.unity.form.FormBase;
	using RecordStore = bririlin.unity.io.RecordStore;
	using Storage = bririlin.unity.io.Storage;
	using Http = bririlin.unity.util.Http;
	using JarInflater = bririlin.unity.util.JarInflater;
	using Log = bririlin.unity.util.Log;
	using SDKDataManager = BririlinLibrary.bririlin.unity.ui.SDKDataManager;
	using MyConfig = cfg.MyConfig;
	using PropertyBase = cfg.PropertyBase;
	using BootForm = form.BootForm;
	using FormManager = form.FormManager;
	using GameForm = form.GameForm;
	using SubForm = form.SubForm;
	using TitleForm = form.TitleForm;
	using GamePad = surface.GamePad;
	using SurfaceManager = surface.SurfaceManager;

	/// <summary>
	/// The application: it sets up the form manager, the surfaces and the forms, runs the form
	/// loop each frame, and holds what the forms share (save data, resource packs, sound).
	///
	/// Save data (record store 0): record 0 is the system data (sysSave_), and each save slot s
	/// has record 3s+1 for the game saved by the player and 3s+2 for the autosave (save_). Each
	/// record is a PropertyBase; the game's own data is in its bins[0].
	/// </summary>
	public class AppData : IApplication
	{
		/// <summary>Indexes into sysSave_.ints.</summary>
		public enum INTEGER
		{
			/// <summary>Registration count; raised to the version (202) at every boot.</summary>
			REG_COUNT = 0,
			/// <summary>Boots left until registration is due again (30 after a registration).</summary>
			UPD_COUNT = 1,
			/// <summary>Virtual pad mode (GamePad.MODE_*).</summary>
			GAMEPAD_RAPID = 13,
		}

		// Other sysSave_.ints entries: 6+slot the record last saved in a slot (-1 empty),
		// 11 screen orientation (-1 automatic), 14 scene effect mode, 18 review request state.
		private const int SYSTEM_INTS = 32;
		private const int SYSTEM_STRS = 2;
		private const int SYSTEM_BINS = 1;
		private const int GAME_INTS = 4;
		private const int GAME_STRS = 0;
		private const int GAME_BINS = 1;
		private const int INT_SLOT = 6;
		private const int SLOT_MAX = 5;
		private const int INT_ORIENTATION = 11;

		private const int STORE_SAVE = 0;
		private const int RECORD_SYSTEM = 0;

		/// <summary>Bundled archive with the virtual pad's images.</summary>
		private const string PAD_ARCHIVE = "keypad.jar";

		private static AppData instance_ = null;

		/// <summary>Soft-key labels by index (SoftKey and the forms' label tables); 3 is "back".</summary>
		public static readonly string[] softLabels_ = new string[]
		{
			"", "", "", "戻る", "", "", "", "次へ", "閉じる", "", "説明", "社員", "切替", "", "", "閉じる", "", "改名",
		};

		/// <summary>
		/// Resource file names for each record store: store 1 is the bundled store, whose records
		/// are the text-table archive, the common pack, the game pack and the sound pack.
		/// </summary>
		public static readonly string[][] RSFILENAMESS = new string[][]
		{
			new string[0],
			new string[] { "data", "com", "game", "sound" },
		};

		/// <summary>Sounds of the sound pack played as BGM (looping) and as sound effects.</summary>
		public static readonly int[] BGM = new int[] { 0, 1, 2, 3, 4, 5, 6 };

		public static readonly int[] SE = new int[] { 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17 };

		/// <summary>Player volume per volume step (steps 0..5 give 0..255).</summary>
		public const int VOLUME_UNIT = 51;

		public static readonly int COLOR_SELECT = Graphics.GetColorOfRGB(159, 189, 255);

		public static readonly int COLOR_BLACK = Graphics.GetColorOfRGB(0, 0, 0);

		public PropertyBase sysSave_ = new PropertyBase(SYSTEM_INTS, SYSTEM_STRS, SYSTEM_BINS);

		public PropertyBase save_ = new PropertyBase(GAME_INTS, GAME_STRS, GAME_BINS);

		public ResourceManager resCom_;

		public ResourceManager resGame_;

		public ResourceManager resSound_;

		public GameForm frmGame_;

		public TitleForm frmTitle_;

		public Image imgOffScreen_;

		public Graphics graOffScreen_;

		/// <summary>Set while the share prompt is up (game input waits).</summary>
		public bool captchaFlag;

		public bool captchaFlag2;

		/// <summary>Text of the share prompt.</summary>
		public string capText = "画面を保存して共有しますか？";

		/// <summary>The signed-in user of the publisher's service.</summary>
		public SDKDataManager dataMgr = new SDKDataManager();

		private readonly object saveLock_ = new object();

		private int gameSlot_;

		private Exception httpError_;

		public static AppData GetInstance()
		{
			return instance_;
		}

		// ---------------------------------------------------------------
		// Start and frame loop
		// ---------------------------------------------------------------

		/// <summary>Runs in Awake, before the framework's plugin starts.</summary>
		protected override void OnAwake()
		{
			Init(this);
			instance_ = this;
		}

		/// <summary>
		/// Once the framework is up: the record stores, the form manager, the surfaces (game view
		/// under the virtual pad) and the game and title forms.
		/// </summary>
		protected override void OnCreate()
		{
			RecordStore.Setup();
			RecordStore.SetResourceFiles(RSFILENAMESS[1]);
			FormManager.GetInstance();
			new SurfaceManager();
			byte[] pad = Storage.Read(Storage.MEDIA_RESOURCE, false, PAD_ARCHIVE);
			if (pad != null)
			{
				GamePad.Load(new JarInflater(pad));
			}
			else
			{
				Log.Info("GamePad: " + PAD_ARCHIVE + " not found");
			}
			frmGame_ = new GameForm();
			frmTitle_ = new TitleForm();
		}

		/// <summary>The boot form is on the stack before the first frame.</summary>
		protected override void OnStart()
		{
			// A start after a scene load (switch of save data) finishes the forms left from before.
			FormManager.GetInstance().RemoveAllForms();
			FormManager.GetInstance().Push(new BootForm());
		}

		protected override void OnUpdate()
		{
			FormManager.GetInstance().Update();
		}

		/// <summary>Draws the frame; animations advance once per frame, not per repaint.</summary>
		protected override void OnDraw()
		{
			FormManager.GetInstance().Draw();
			commonFramesUpdate_ = false;
		}

		/// <summary>
		/// Forgets this session's game (on logout, before the scene changes): the loaded game
		/// data and the capture state. The system data stays as saved.
		/// </summary>
		public void ResetInstance()
		{
			lock (saveLock_)
			{
				save_ = new PropertyBase(GAME_INTS, GAME_STRS, GAME_BINS);
				gameSlot_ = 0;
			}
			captchaFlag = false;
			captchaFlag2 = false;
		}

		// ---------------------------------------------------------------
		// Save data
		// ---------------------------------------------------------------

		/// <summary>Reads the system data; false when store 0 has no system record (first launch).</summary>
		public bool LoadSystem()
		{
			lock (saveLock_)
			{
				RecordStore rs = RecordStore.OpenRecordStore(STORE_SAVE);
				try
				{
					if (!rs.ExistRecord(RECORD_SYSTEM))
					{
						return false;
					}
					byte[] data = rs.ReadRecord(RECORD_SYSTEM);
					if (data.Length == 0)
					{
						return false;
					}
					sysSave_.Load(data);
					return true;
				}
				finally
				{
					rs.CloseRecordStore();
				}
			}
		}

		public void SaveSystem()
		{
			lock (saveLock_)
			{
				RecordStore.WriteRecord(STORE_SAVE, RECORD_SYSTEM, sysSave_.ToByteArray());
			}
		}

		/// <summary>
		/// Fresh system data, as on a new install (kept in memory; SaveSystem stores it). Every
		/// count starts at 0, so registration is due on the first boot; the slots are empty.
		/// </summary>
		public void InitSystemSaveData()
		{
			lock (saveLock_)
			{
				sysSave_ = new PropertyBase(SYSTEM_INTS, SYSTEM_STRS, SYSTEM_BINS);
				for (int i = 0; i < SLOT_MAX; i++)
				{
					sysSave_.ints[INT_SLOT + i] = -1;
				}
				sysSave_.ints[INT_ORIENTATION] = 0;
				sysSave_.ints[(int)INTEGER.GAMEPAD_RAPID] = GamePad.MODE_PLAIN;
			}
		}

		/// <summary>Reads a slot's game (the autosave when autosave is set) into save_.</summary>
		public void LoadGame(int slot, bool autosave)
		{
			lock (saveLock_)
			{
				byte[] data = RecordStore.ReadRecord(STORE_SAVE, GameRecord(slot, autosave));
				if (data.Length == 0)
				{
					throw new System.IO.IOException("no saved game in slot " + slot);
				}
				PropertyBase save = new PropertyBase(GAME_INTS, GAME_STRS, GAME_BINS);
				save.Load(data);
				save_ = save;
				gameSlot_ = slot;
			}
		}

		/// <summary>Stores save_ in the current slot (its autosave record when autosave is set).</summary>
		public void SaveGame(bool autosave)
		{
			lock (saveLock_)
			{
				int record = GameRecord(gameSlot_, autosave);
				RecordStore.WriteRecord(STORE_SAVE, record, save_.ToByteArray());
				sysSave_.ints[INT_SLOT + gameSlot_] = record;
				SaveSystem();
			}
		}

		private static int GameRecord(int slot, bool autosave)
		{
			return slot * 3 + (autosave ? 2 : 1);
		}

		/// <summary>Starts a new company of the given name in the current slot.</summary>
		public void NewGame(int chara, string company)
		{
			GameForm game = frmGame_;
			game.NewGamePara();
			GameForm.KaishaName = company;
			GameForm.GameStart = 1;
			// Every seat and desk starts free (-1); the president (staff 0) takes seat and desk 0.
			Array.Fill(GameForm.ZisyaSyain, -1);
			Array.Fill(GameForm.DeskSyain, -1);
			// Every sales slot starts empty (-1), as the save data and CommonCode(9) read it.
			Array.Fill(GameForm.HanbaiGame, -1);
			// Each seat 0..8 has its desk, chair, chair back and PC. A chair's point is its sitter (-1: free),
			// as the sitting code reads it; a PC's point is its seat, as DrawObj reads it.
			for (int i = 0; i < 9; i++)
			{
				GameForm.DeskObjec[i] = game.AddObjec(5, 0, 0, 0, 0, 0, 0, 0);
				GameForm.ChairMainObjec[i] = game.AddObjec(4, 0, 0, 0, 0, 0, 0, 0);
				GameForm.ChairSubObjec[i] = game.AddObjec(4, 0, 0, 0, 0, 0, 0, 0);
				GameForm.PCObjec[i] = game.AddObjec(3, 0, 0, 0, 0, 0, 0, 0);
				GameForm.ObjecPoint[GameForm.ChairMainObjec[i]] = -1;
				GameForm.ObjecPoint[GameForm.ChairSubObjec[i]] = -1;
				GameForm.ObjecPoint[GameForm.PCObjec[i]] = i;
			}
			// The office layout gives the seat count (KaishaZisyaMax) and the targets the president walks
			// to; mode 1 also places each seat's furniture (there is no staff to reseat yet).
			game.CallHikkosi(GameForm.KaishaOffice, 1);
			game.CallSyain(0, 0, 0);
			GameForm.DeskSyain[0] = 0;
			GameForm.SyainMyDesk[0] = 0;
			GameForm.HumanGoalPoint[GameForm.HumanIndex] = 0;
			// The two visitors (staff rows 88 and 89, kind 2) wait outside the door (point 101),
			// where the salesman's visit and the guests start from.
			for (int i = 0; i < GameForm.VisitorHuman.Length; i++)
			{
				game.CallSyain(0, 88 + i, 2);
				GameForm.VisitorHuman[i] = GameForm.HumanIndex;
				GameForm.HumanNowPoint[GameForm.HumanIndex] = 101;
			}
			game.EventGChange(0, GameForm.KaishaOffice);
			game.EventGChange(1, GameForm.DDFloor + 3);
			game.SoundPlay(0, -1);
			game.SoftKeyChange();
		}

		// ---------------------------------------------------------------
		// Registration (licence check)
		// ---------------------------------------------------------------

		/// <summary>
		/// Asks the registration server; returns its reply (lines of text). Throws when the
		/// server cannot be reached or refuses; GetHttpErrorText then describes the failure.
		/// </summary>
		public byte[] CgiRegist(string p, string c)
		{
			string url = MyConfig.URL_REGIST + "?pid=" + Uri.EscapeDataString(MyConfig.PID) + "&p=" + Uri.EscapeDataString(p) + "&c=" + Uri.EscapeDataString(c) + "&ver=202";
			try
			{
				httpError_ = null;
				return Http.Connect(url, null, false);
			}
			catch (Exception e)
			{
				httpError_ = e;
				throw;
			}
		}

		public string GetHttpErrorText()
		{
			string text = "認証に失敗しました。通信環境を確認してください。";
			if (httpError_ != null && Config.DEBUG)
			{
				text += "\n" + httpError_.Message;
			}
			return text;
		}

		// ---------------------------------------------------------------
		// Resources and sound
		// ---------------------------------------------------------------

		/// <summary>A bundled picture (PNG) by file name.</summary>
		public Image GetImage(string name)
		{
			byte[] data = Storage.Read(Storage.MEDIA_RESOURCE, false, name);
			if (data == null)
			{
				throw new System.IO.FileNotFoundException("resource not found: " + name, name);
			}
			Image image = Image.Load(data);
			if (image == null)
			{
				throw new System.IO.IOException("not an image: " + name);
			}
			return image;
		}

		public void PlayBgm(int index)
		{
			if (resSound_ != null)
			{
				SoundPlayer.GetInstance().Play(resSound_.sound[index]);
			}
		}

		public void PlaySe(int index)
		{
			if (resSound_ != null)
			{
				SoundPlayer.GetInstance().Play(resSound_.sound[index]);
			}
		}

		/// <summary>A short tune over the BGM, which is held until it ends.</summary>
		public void PlayJingle(int index)
		{
			if (resSound_ != null)
			{
				SoundPlayer.GetInstance().PlayJingle(resSound_.sound[index]);
			}
		}

		/// <summary>Opens the game's web site.</summary>
		public static void JumpSite()
		{
			Canvas.OpenBrowser(MyConfig.URL_SITE);
		}

		// ---------------------------------------------------------------
		// Forms
		// ---------------------------------------------------------------

		public bool IsTopForm(FormBase form)
		{
			return FormManager.GetInstance().GetTopForm() == form;
		}

		/// <summary>Whether the soft key showing softLabels_[index] was pressed this frame.</summary>
		public bool IsPushSoftLabel(int index)
		{
			string label = softLabels_[index];
			Canvas canvas = Canvas.GetInstance();
			return (label.Equals(canvas.GetSoftLabelL()) && canvas.CheckKeyPulse(1 << 21))
				|| (label.Equals(canvas.GetSoftLabelR()) && canvas.CheckKeyPulse(1 << 22));
		}

		/// <summary>Closes every sub form (menus, dialogs) above the game.</summary>
		public void PopAllSubForms()
		{
			FormManager fm = FormManager.GetInstance();
			FormBase top = fm.GetTopForm();
			while (top != null && top.GetId() == form.FormId.FORM_SUB)
			{
				fm.Pop();
				top = fm.GetTopForm();
			}
		}

		/// <summary>
		/// Whether the pad's soft keys are hidden over the game's sub forms: never on this build, as every
		/// in-game screen gets its soft key labels from SoftKeyChange.
		/// </summary>
		public bool GetGameState()
		{
			return false;
		}

		/// <summary>
		/// No screen capture on this build: a capture the game form is waiting for ends at once and
		/// the game goes back to its normal state.
		/// </summary>
		public void Capture()
		{
			if (frmGame_ != null && (frmGame_.state_ == 1 || frmGame_.state_ == 2))
			{
				frmGame_.ChangeState(0);
				FormManager.GetInstance().DrawAllForms();
			}
		}

		// ---------------------------------------------------------------
		// High scores (KirokuSuzi: 0 best shipments, 1 best funds)
		// ---------------------------------------------------------------

		public long GetHighScore()
		{
			return GameForm.KirokuSuzi[0];
		}

		public long GetMoneyHighScore()
		{
			return GameForm.KirokuSuzi[1];
		}

		/// <summary>The shipment record as registered with the ranking (0 until registered).</summary>
		public long GetNetHighScore()
		{
			return (GameForm.KirokuTouroku[0] != 0) ? GameForm.KirokuSuzi[0] : 0;
		}

		/// <summary>The funds record as registered with the ranking (0 until registered).</summary>
		public long GettMoneyNetHighScore()
		{
			return (GameForm.KirokuTouroku[1] != 0) ? GameForm.KirokuSuzi[1] : 0;
		}

		// ---------------------------------------------------------------
		// Drawing helpers
		// ---------------------------------------------------------------

		public static int Clamp(int v, int min, int max)
		{
			return (v < min) ? min : ((v > max) ? max : v);
		}

		public static int ClampMax(int v, int max)
		{
			return (v > max) ? max : v;
		}

		/// <summary>Text in the colour and font size given; the Graphics colour and font are kept.</summary>
		public static void DrawString(Graphics g, string str, int x, int y, int color, int anchor, int size)
		{
			int old = g.GetColor();
			g.PushFont(size);
			g.SetColor(color);
			g.DrawString(str, x, y, anchor);
			g.SetColor(old);
			g.PopFont();
		}

		/// <summary>A window w x h centred on the 240 x 240 area (moved down by top), with its title.</summary>
		public void DrawWindow(Graphics g, int w, int h, int top, string title)
		{
			int x = 120 - w / 2;
			int y = 120 - h / 2 + top;
			g.SetColor(Graphics.GetColorOfRGB(70, 84, 79));
			g.FillRect(x - 2, y - 2, w + 5, h + 4);
			g.SetColor(Graphics.GetColorOfRGB(160, 177, 240));
			g.FillRect(x - 1, y - 1, w + 2, h + 1);
			g.SetColor(Graphics.GetColorOfRGB(240, 242, 250));
			g.FillRect(x, y, w, h - 1);
			g.SetColor(Graphics.GetColorOfRGB(146, 173, 213));
			g.FillRect(x, y + 16, w + 1, 1);
			TextLayout.Draw(g, title, 40, y + 2, 160, 12, Graphics.GetColorOfRGB(0, 0, 100), 0, 34);
			g.SetColor(COLOR_BLACK);
		}

		/// <summary>
		/// One menu command: the text (grey when not active) at the anchor, with a highlight and a
		/// moving arrow when it has the cursor. Returns its box {x, y, w, h}, margin included.
		/// </summary>
		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor, SubForm form, int loop)
		{
			int w = g.StringWidth(str);
			int h = g.GetFont().GetSize();
			int left = x;
			if ((anchor & Graphics.HCENTER) != 0)
			{
				left = x - w / 2;
			}
			else if ((anchor & 4) != 0)
			{
				left = x - w;
			}
			int[] box = new int[] { left - margin, y - margin, w + margin * 2, h + margin * 2 };
			int old = g.GetColor();
			if (cursor)
			{
				g.SetColor(COLOR_SELECT);
				g.FillRect(box[0], box[1], box[2], box[3]);
				g.SetColor(COLOR_BLACK);
				g.DrawString("▶", box[0] - 10 + (loop / 2) % 3, y);
			}
			g.SetColor(active ? COLOR_BLACK : Graphics.GetColorOfRGB(128, 128, 128));
			g.DrawString(str, left, y);
			g.SetColor(old);
			return box;
		}
	}
}

/*
 * Declares most of GameForm's state: constants, instance fields, and a large set of static fields
 * that every instance shares, plus the constructor and ToString. The constructor passes 2 to the
 * base constructor and caches the AppData, Canvas and FormManager objects. It assigns nothing
 * else, so every other field takes its initializer or the language default. Static fields exist
 * once per class, so a value written through one instance is seen by all others and survives the
 * creation of a new form. Six private lock objects provide separate monitors.
 */
using System.Security.Cryptography;
using bririlin;
using bririlin.unity.graphics;
using bririlin.unity.ui;
using UnityEngine;
using surface;

namespace form
{
	public partial class GameForm
	{
		/// <summary>
		/// Three state codes numbered 0 to 2. ToString prints state_ as a raw number, so a report
		/// beginning "GameForm:2," means STATE_CAPTURE_EXE.
		/// </summary>
		public const int STATE_MAIN = 0;
		public const int STATE_CAPTURE = 1;
		public const int STATE_CAPTURE_EXE = 2;
		/// <summary>
		/// Starts at 0, which equals STATE_MAIN, because the constructor does not set it. Being
		/// public, it can be changed from outside the class.
		/// </summary>
		public int state_;
		/// <summary>
		/// Fixed offset pair (0, 22). As const values they are copied into referencing code at
		/// compile time, so changing them requires rebuilding every assembly that reads them.
		/// </summary>
		public const int VIEW_X = 0;
		public const int VIEW_Y = 22;
		internal SubForm dialog_;
		private int frame_;
		private int camX_;
		private int camY_;
		private int qCamX_;
		private int qCamY_;
		/// <summary>
		/// ToString appends errFunc_ and errLine_ after state_. Both start at 0 because the
		/// constructor sets neither.
		/// </summary>
		private int errFunc_;
		private int errLine_;
		public int result_;
		public int scale_;
		public int pinchScaleValue_;
		public const int PINCH_SACLE_PADDING = 40;
		private Offscreen offGameScreen_;
		private bool resetOffscreen_;
		public bool isBuildTrack_;
		public int buildDownX_;
		public int buildDownY_;
		public bool buildLock_;
		public int touchBuildDragFrame_;
		public bool touchSkip_;
		public bool touchCursorRevision_;
		public bool autoSave_;
		public const int DLGID_TESTLIMIT = 100;
		/// <summary>
		/// The office door's waypoint: people come in and go home through it; 101 lies outside.
		/// </summary>
		public const int POINT_DOOR = 100;
		/// <summary>
		/// The static fields from here on are class-wide: all GameForm instances read and write the
		/// same copies, and the constructor resets none of them. Numeric statics without an
		/// initializer start at 0, and reference statics start at null.
		/// </summary>
		internal static int CameraZenkaiY;
		internal static int DebugEmulator;
		internal static int DebugSave;
		internal static int DebugObjecDraw;
		internal static int DebugDrawFlag;
		internal static int DebugAlphaDraw;
		internal static int DebugDCopyMode;
		internal static int MapDrawFlag;
		internal static int OffScreenMode;
		public static int CameraX;
		public static int CameraY;
		public static int review_Frame_;
		public static int reviewStep_;
		private int oldKey_;
		public int twitted_;
		internal static int GameWidth;
		internal static int GameHeight;
		/// <summary>
		/// Two fixed sizes, 2048 and 39600, totalling 41648 when added together.
		/// </summary>
		public const int RS_SIZE_SYSTEM = 2048;
		public const int RS_SIZE_GAME = 39600;
		public int flg_subKey;
		public int flg_receiveSaveData;
		public int sound_type;
		public int sound_id;
		public int se_happy_start;
		/// <summary>
		/// se_happy_time and se_sad_time are long, unlike their int start fields, so they can hold
		/// values beyond int's 2147483647 limit.
		/// </summary>
		public long se_happy_time;
		public int se_sad_start;
		public long se_sad_time;
		public int flg_gameStartBgm;
		public int load_TMode;
		public int load_loadCnt;
		/// <summary>
		/// The timing fields and target_fps are all long and start at 0, so arithmetic combining
		/// them stays in 64-bit without casts.
		/// </summary>
		public long update_time;
		public long draw_time;
		public long cycle_time;
		public long old_time;
		public long target_fps;
		internal static int ScratchpadKeyDown;
		internal static int ScratchChangeMode;
		internal static int ErrorTime;
		/// <summary>
		/// Has no initializer, so it is null until assigned, and string operations on it before
		/// then must allow for null.
		/// </summary>
		internal static string KisyuName;
		internal static int PaintNow;
		public static int DebugBodyIndex;
		public static int DebugFaceIndex;
		public static int DebugVisNumber;
		public static int DebugVisSyurui;
		public static int DebugHumanMode;
		internal static int DebugTargetPaint;
		internal static int DebugDrawMax;
		internal static int DebugHardTime;
		/// <summary>
		/// With 48 weeks per year, a week count of 100 splits into 100 / 48 = 2 whole years and 100
		/// % 48 = 4 weeks left over.
		/// </summary>
		public const int WEEKS_PER_YEAR = 48;
		internal static int SaveVersion;
		internal static int ResourceVersion;
		public static int GameSpeed;
		internal static int DebugBackForm;
		public static int DebugEventX;
		public static int DebugHikkosiX;
		public static int DebugFormY;
		public static int DebugStatusY;
		public static int DebugZougakuX;
		internal static int DebugNextDendo;
		public static int DebugKumiX;
		public static int DebugKumiY;
		public static int DebugKumiFormY;
		internal static int KirokuHoukouPoint;
		internal static int PanelMode;
		public static int KeyAnimeT;
		internal static int KeyNext107;
		public static TextLayout textLay_;
		internal static int TextMax;
		public static int FormTime;
		public static int FormTime2;
		public static int FormUnload;
		internal static int FukiMax;
		internal static int NewsDay;
		/// <summary>
		/// Null until assigned, like every static string here without an initializer.
		/// </summary>
		public static string NewsTitle;
		internal static int NewsMode;
		internal static int NewsNextMode;
		internal static int KaiwaHumanSetIndex;
		internal static int KaiwaHumanSetMax;
		public static int KaiwaMax;
		internal static int KaiwaTime;
		public static int KaiwaPage;
		internal static int KaiwaFaceG;
		internal static int KaiwaBodyG;
		internal static int KaiwaMoforiForm;
		internal static int KaiwaNextAction;
		internal static int KaiwaNextShikin;
		internal static int KaiwaNextShikinMode;
		internal static string KaiwaName;
		internal static int ObjecMax;
		internal static int ObjecRefresh;
		internal static int ObjecIndex;
		internal static int OfficeObjecMax;
		public static int HoukouPointNow;
		internal static int DexIndex;
		internal static int DexGuest;
		internal static int DexSaikoTime;
		internal static int DexTaisyoMode;
		internal static int DexPanelMode;
		internal static int DexRndIndex;
		internal static int DexPanelTime;
		internal static int TaisyoCorpMax;
		internal static int TaisyoMotoCorpMax;
		internal static int GameDexTime;
		internal static int GameDexEndTime;
		internal static int GameDexHuman;
		internal static int GameDexNinki;
		internal static int GameDexTimeido;
		public static int GameDexSaiko;
		public static int HumanDexMax;
		public static int DeskMoto;
		internal static int DeskSaki;
		internal static int InfoMax;
		internal static int InfoTime;
		internal static int InfoLock;
		internal static int InfoKeyFlag;
		internal static int InfoIndex;
		internal static int KaikoMode;
		internal static int KoyoSyainIndex;
		public static int KoyoListMax;
		internal static int BosyuMax;
		internal static int BosyuIndex;
		internal static int BosyuKetteiIndex;
		internal static int BosyuKetteiDay;
		public static int JobTypeMax;
		internal static int JobLevelMax;
		public static int LevelSuperUp;
		public static int ChosenHiyou;
		public static int ChosenData;
		public static int ChosenMode;
		public static int ChosenSuccessOK;
		public static int ChosenSuccessPer;
		internal static int ChosenPoint;
		public static int ChosenBomb;
		internal static int SyainMax;
		public static int SyainIndex;
		internal static int GaichuUpEnd;
		public static int GaichuColorRed;
		public static int GaichuSyurui;
		public static int GaichuFuki;
		public static string GaichuComment;
		internal static int GaichuMax;
		internal static int ZisyaIndex;
		internal static int ZinkoBackForm;
		public static int GameKakoZinko;
		internal static int HenkaMode;
		internal static int FanHenkaMax;
		/// <summary>
		/// Private, unlike the surrounding public and internal company fields, so code outside
		/// GameForm cannot read or write it directly. It is null until assigned.
		/// </summary>
		private static string kaishaName;
		public static int KaishaZisyaMax;
		internal static int KaishaProjectMax;
		public static int KaishaNinki;
		public static int KaishaOffice;
		internal static int KaishaPC;
		public static int KaishaDesk;
		public static int KaishaChair;
		public static int KaishaData;
		public static int KaishaHardMax;
		public static int KaishaFanMax;
		/// <summary>
		/// One of three static long fields, with KirokuLoadGameMoney and KirokuLoadAutoMoney, so
		/// these totals can exceed int's 2147483647 without overflowing.
		/// </summary>
		internal static long KaishaUriage;
		internal static int KaishaHatubai;
		public static int KaishaDendou;
		internal static int KaishaBestGameHonsu;
		internal static int KaishaBestMax;
		public static int BestListMax;
		internal static int HousinMax;
		internal static int CPUMax;
		internal static int MediaMax;
		internal static int KeitaiMax;
		internal static int KikakuMax;
		public static int KikakuHiyou;
		public static int KikakuHard;
		public static int KikakuZyanru;
		public static int KikakuNaiyo;
		public static int KikakuCPU;
		public static int KikakuMedia;
		public static int KikakuKeitai;
		internal static int KikakuSigotoNow;
		internal static int KikakuProject;
		internal static int KikakuStartDay;
		internal static int KikakuMode;
		public static int KikakuSeries;
		public static int KikakuZyuchu;
		internal static int KikakuNobitaZyuchu;
		public static int KikakuHousin;
		internal static int KikakuStopTime;
		internal static int KikakuDevelop;
		internal static int KikakuHonouYoyaku;
		internal static int KikakuRenzokuZyanru;
		internal static int KikakuRenzokuNaiyo;
		internal static int KikakuRenzokuSyain;
		public static int KikakuUpPara;
		public static int KikakuUpTime;
		internal static int KikakuUpRizumu;
		internal static int KikakuUpWait;
		internal static int KikakuUpEnd;
		public static int KikakuUpKaisu;
		internal static int KikakuUpNext;
		internal static int KikakuUpMode;
		internal static int KikakuUpPower;
		internal static int AnkenMax;
		internal static int SendenMax;
		internal static int SendenIndex;
		internal static int EduMax;
		public static int EduIndex;
		internal static int ItemMax;
		public static int ItemIndex;
		internal static int ItemRaikyakuRndGo;
		internal static int ItemKounyuMax;
		internal static int ZyuchuMax;
		internal static int ZyuchuIndex;
		internal static int MyHardEnabled;
		internal static int MyHardHanbai;
		internal static int MyHardNinkiLong;
		internal static int MyHardBonus;
		internal static int MyHardNinki;
		internal static int MyHardLong;
		internal static int MyHardKingaku;
		internal static int MyHardMaxSyukka;
		public static int GameMax;
		public static int GameIndex;
		/// <summary>
		/// The cross-review total that puts a game in the hall of fame.
		/// </summary>
		public const int CrossDendo = 32;
		internal static int ZyanruNaiyoNextCheck;
		public static int ZyanruMax;
		internal static int ZyanruIndex;
		public static int NaiyoMax;
		internal static int NaiyoIndex;
		internal static int MakerMax;
		public static int HardMax;
		public static int HardIndex;
		internal static int HardHappyouMode;
		internal static int HardHappyouOpen;
		internal static int HardHappyouHand;
		internal static string HardHappyouMemo;
		public static int HardListMax;
		internal static int HumanMax;
		internal static int HumanKaburanai;
		internal static int HumanIndex;
		internal static int HumanDebugIndex;
		internal static int SoundBGM;
		internal static int SoundNextBGM;
		internal static int SoundOffBGM;
		internal static int KirokuLoadGame;
		public static int KirokuLoadGameDay;
		public static long KirokuLoadGameMoney;
		internal static int KirokuLoadAuto;
		public static int KirokuLoadAutoDay;
		public static long KirokuLoadAutoMoney;
		internal static int KidouKaisuu;
		internal static int SaveNowLoad;
		internal static int ResourseDownload;
		internal static int HelpX;
		public static int EventSuzi;
		internal static int EventSuzi2;
		internal static int EventMax;
		internal static int EventModoriForm;
		public static int EventTextTime;
		internal static int EventNextGraph;
		internal static int EventNextShikin;
		internal static int EventNextShikinMode;
		internal static int EventNextLoad;
		internal static int EventActionMode;
		internal static int EventHyouzyou;
		internal static int EventJumpPower;
		internal static int EventJumpY;
		public static int EventStringCenter;
		public static int KeyFlag;
		public static int KeyTime;
		public static int KeyCameraTime;
		public static int KeyPress;
		public static int KeyRunOK;
		public static bririlin.unity.ui.Font font;
		internal static int GameStart;
		internal static int GamenInstall;
		internal static int GameDownload;
		internal static int NewGameSet;
		internal static int DDCount;
		public static int StatusX;
		public static int StatusY;
		internal static int MainStatusTime;
		public static int ListMax;
		public static int JobListMax;
		internal static int TitleTime;
		/// <summary>
		/// These image references and font are static and start at null, so one loaded image is
		/// shared by every GameForm instance. Drawing with one before it is assigned would
		/// dereference null.
		/// </summary>
		internal static bririlin.unity.ui.Image imgBririlin;
		public static bririlin.unity.ui.Image bugEff_;
		public static bririlin.unity.ui.Image imgFloorMain;
		public static bririlin.unity.ui.Image imgFloorParts;
		public static bririlin.unity.ui.Image imgFloorCover;
		public static bririlin.unity.ui.Image imgJobType;
		public static bririlin.unity.ui.Image imgMain;
		public static bririlin.unity.ui.Image imgMain2;
		public static bririlin.unity.ui.Image imgInterface;
		public static bririlin.unity.ui.Image imgEvent;
		internal static int ModeFormBack;
		internal static int MainForm;
		public static int ModeForm;
		public static int ModeNoAlpha;
		internal static int FormPageMax;
		public static int FormPageNow;
		public static int FormX;
		public static int FormY;
		internal static int FormBackY;
		public static int MenuSubY;
		public static int ModeMenu;
		internal static int MenuSubTime;
		internal static int ModeCaption;
		internal static int YesNoX;
		internal static int YesNoX_;
		/// <summary>
		/// A two-element buffer allocated once per instance. Every use shares the same array, so
		/// each use overwrites the contents left by the previous one.
		/// </summary>
		private int[] getScaleRange_tmp = new int[2];
		public static int MainMode;
		internal static string NetRank;
		internal static int NetTime;
		public static int NetPage;
		internal static int NetMode;
		internal static int NetPageNow;
		internal static int NetPageNext;
		internal static int NetPageZibun;
		internal static int NetPageOnZibun;
		internal static int NetPageBackNow;
		internal static int NetPageBackNext;
		internal static int NetPageBackZibun;
		public GameView touchPanel_;
		public static bririlin.unity.ui.Image imgButtonEffect_;
		/// <summary>
		/// Both start at -1 rather than the default 0, so they can be told apart from a stored
		/// value of 0.
		/// </summary>
		private int microTaskId = -1;
		private int _skip = -1;
		/// <summary>
		/// Each of the five slots starts at -1 instead of 0, so a slot never assigned can be told
		/// apart from one holding 0.
		/// </summary>
		public int[] imgHardware_list = new int[]{ -1, -1, -1, -1, -1 };

		/// <summary>
		/// Two rows of 14 values each. Because the rows have equal length, a column index valid for
		/// one row is valid for the other.
		/// </summary>
		internal int[][] BodyFaceUke = new int[][]
		{
			new int[]{ -1, 11, 48, 0, 17, 16, 0, 0, 0, 0, 16, 15, 0, 0 },
			new int[]{ 1, 7, 48, 16, 17, 18, 0, 0, 64, 0, 16, 15, 0, 0 }
		};

		/// <summary>
		/// A jagged table whose rows differ in length, 25 and 34 entries. An index must be bounded
		/// by the length of the row it reads, since an index of 30 works for the second row but is
		/// out of range for the first.
		/// </summary>
		internal int[][] TEv = new int[][]
		{
			new int[]{ 10, 9, 8, 7, 6, 5, 4, 3, 2, 1, 0, 0, 0, 0, 0, 0, 1, 2, 3, 4, 4, 3, 2, 1, 0 },
			new int[]{ 0, 0, 1, 1, 2, 2, 3, 4, 4, 5, 5, 6, 6, 7, 7, 6, 5, 4, 3, 2, 1, 1, 1, 2, 3, 3, 3, 3, 2, 2, 1, 1, 0, 0 }
		};

		/// <summary>
		/// A four-entry sequence with 0 at every other position. Stepping an index through 0 to 3
		/// and wrapping yields 0, 1, 0, 2, 0, 1, and so on.
		/// </summary>
		internal int[] WalkGraphList = new int[]{ 0, 1, 0, 2 };
		/// <summary>
		/// A readonly instance field rather than a const, so each GameForm object carries its own
		/// copy, which is fixed once construction finishes.
		/// </summary>
		private readonly int SIZE = 51200;
		/// <summary>
		/// Starts at -1, which no zero-based index can equal, so it is distinct from selecting the
		/// first item.
		/// </summary>
		public int select_ = -1;
		/// <summary>
		/// The only bool field in this class with an initializer. Every other bool here starts at
		/// false.
		/// </summary>
		public bool saveFlag = true;

		/// <summary>
		/// Passes 2 to the base constructor, then stores the objects returned by the three
		/// GetInstance calls. No other field is set here, so state_ starts at STATE_MAIN and static
		/// fields keep whatever values they already hold.
		/// </summary>
		public GameForm() : base(2)
		{
			this.apdat_ = main.AppData.GetInstance();
			this.canvas_ = bririlin.unity.ui.Canvas.GetInstance();
			this.formMan_ = FormManager.GetInstance();
		}

		/// <summary>
		/// Joins three numbers with commas: state_ 1, errFunc_ 0 and errLine_ 0 give
		/// "GameForm:1,0,0".
		/// </summary>
		public override string ToString()
		{
			return "GameForm:" + this.state_ + "," + this.errFunc_ + "," + this.errLine_;
		}

		private int debugProCheck_;

		private int paintCount_;

		private int sendState_;

		public bool bottomBarScrollMode_;

		private bool captured_;

		private int qualityBackup_;

		private int drawWallBackup_;

		private int adBackup_;

		private bool unlockShare_;

		/// <summary>
		/// Each of the six lock objects is a separate monitor, so code locking on one never waits
		/// for code holding another. Being readonly, a reference cannot be swapped while another
		/// thread is locked on it.
		/// </summary>
		private readonly object EventGChange_lock = new object();

		private readonly object HiScoreSave_lock = new object();

		private readonly object AutoSave_lock = new object();

		private readonly object GameSave_lock = new object();

		private readonly object AddKaiwa_lock = new object();

		private readonly object SubKeyEvent_lock = new object();
	}
}

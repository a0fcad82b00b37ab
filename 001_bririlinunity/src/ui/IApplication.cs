/*
 * Abstract Unity MonoBehaviour base for the application. It keeps a static current instance set by
 * Init, chooses the data path and loads configuration and resources in Awake, then runs each frame
 * through Update, LateUpdate and OnGUI, calling the abstract OnUpdate and OnDraw. Other threads
 * hand work to the UI thread through a locked queue of MethodTask records, which Update,
 * LateUpdate, OnGUI and a UI-thread Wait drain; a second, unlocked queue is drained only inside
 * Update. TerminateCheck runs around every frame phase and shuts the app down once the form
 * manager is missing or holds no forms. Platform queries go through BririlinPlugin, resolution
 * changes are committed only after the screen reports the new size, and a small immediate-mode
 * input or dialog box is driven by the gui* fields.
 */
using bririlin.common.cfg;
using bririlin.unity.analytics;
using bririlin.unity.form;
using bririlin.unity.graphics;
using bririlin.unity.io;
using bririlin.unity.native;
using bririlin.unity.panel;
using bririlin.unity.surface;
using bririlin.unity.system;
using bririlin.unity.system.notification.ui;
using bririlin.unity.ui;
using bririlin.unity.util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using JThread = global::java.lang.JThread;
using JSystem = global::java.lang.JSystem;
using UnityEngine;

namespace bririlin.unity.ui {
	/// <summary>
	/// アプリケーション管理
	/// </summary>
	public abstract class IApplication : MonoBehaviour {
		/// <summary>
		/// Set only by Init and returned by GetCurrentApp, so static helpers such as TotalFrames
		/// and GetRetOfSrvProc need Init to have run first.
		/// </summary>
		private static IApplication instance_;

		public delegate object UIMethod();
		public delegate bool WaitMethod();
		public delegate bool OnRequestPermissionResult(bool permited);

		public enum Permissions {
			WRITE_EXTERNAL_STORAGE,
		}

		/// <summary>
		/// Pending permission request, added by RequestPermission and removed by OnPermit or
		/// OnNotPermit when a result arrives for its name. reboot_ or alwaysReboot_ makes a grant
		/// show a restart dialog; on a refusal only alwaysReboot_ closes the forms.
		/// </summary>
		internal class RequestPermissionRecord {
			public string name_;
			public bool reboot_ = true;
			public bool alwaysReboot_;
			public OnRequestPermissionResult method_;
			public RequestPermissionRecord(string name, bool reboot, OnRequestPermissionResult method, bool alwaysReboot = false) {
				name_ = name;
				reboot_ = reboot;
				method_ = method;
				alwaysReboot_ = alwaysReboot;
			}
		}

		internal Handler handler_ = new Handler();

		/// <summary>
		/// The first list is shared with other threads and touched only under lockUITask_; the
		/// second is filled by RunOnUpdate and drained by ExecuteUpdateMethods inside Update.
		/// </summary>
		private List<MethodTask> uiMethodTasks_ = new List<MethodTask>();
		private List<MethodTask> updateMethodTasks_ = new List<MethodTask>();

		/// <summary>
		/// Both viewport sides start at BOX_W (240) and change only through SetViewport.
		/// </summary>
		private int viewportWidth_ = BOX_W;
		private int viewportHeight_ = BOX_W;
		protected bool termination_;
		protected bool visible_;
		private DisplayMetrics metrics_;
		private ScreenOrientation defaultOrientation_;

		private bool isFocus_;
		private bool isPause_;

		private object lockUITask_ = new object();
		private JThread uiThread_;

		private int totalFrames_;

		private string lastPermitPermissionName_ = "";
		private string lastNotPermitPermissionName_ = "";

		private List<RequestPermissionRecord> requestPermissionTable_ = new List<RequestPermissionRecord>();

		/// <summary>
		/// Number of frames the quit is put off when a browser was opened in the same frame that
		/// TerminateCheck decided to quit.
		/// </summary>
		private const int COMMON_FRAME_MAX = 3;
		private bool updateAdvertisingId_;
		private string advertisingId_ = "";
		private string dataPath_;

		private bool rendering_;
		private bool update_;
		private long renderBeginTime_;
		private long renderTime_;
		private long updateTime_;
		private long lastUpdateDisplayMetrics_;

		/// <summary>
		/// NaN in fixedScaleRatio_ selects the automatic scale in GetScaleRatio.
		/// resolutionScaleRatio_ is a percentage where 100 is the native screen size. NaN in
		/// resolutionScaleMax_ means no upper limit.
		/// </summary>
		private float fixedScaleRatio_ = float.NaN;
		private float resolutionScaleRatio_ = 100;
		private float resolutionScaleMax_ = float.NaN;
		private bool created_;

		/// <summary>
		/// A requested resolution change waits here until UpdateResolution sees Screen report the
		/// target size.
		/// </summary>
		private bool changeResolution_;
		private int changeResolutionWidth_;
		private int changeResolutionHeight_;
		private float changeResolutionScaleRatio_;
		/// <summary>
		/// Counts down OnGUI calls that are skipped after a resolution change is committed;
		/// UpdateResolution sets it to 10.
		/// </summary>
		private int resolutionChangedWait_;
		/// <summary>
		/// When above zero, Update counts it down and quits the application when it reaches 1,
		/// running no other frame logic meanwhile.
		/// </summary>
		private int delayQuitFrames_;

		private static Assembly entryAssembly_ = null;
		private bool isWaiting_;
		internal CommonControl commonControl_ = new CommonControl();

		private long measureCPUTime_;
		private int lastScreenHeight_;

		internal bool openBrowsing_;
		private string[] launchArguments_;
		private bool resumeLicenseCheck_;
		private JThread ExecuteAsyncConnectThread_;

		protected static string platform_ = null;

		public event EventHandler Updated;

		public const float TIMEOUT_SEC = 10.0f;

		/// <summary>
		/// Response body of the last DoProcOnSrv call, read through GetRetOfSrvProc.
		/// </summary>
		private string ret_ = "";

		// GUIプロパティ変数
		private const int OFFSET_FRAME = 4;
		private const int BOX_W = 240;

		private float inputScale_ = 1;
		private string inputTitle_ = "Title";
		private string inputText_ = "Empty";
		private string inputPositive_ = "OK";
		private string inputNegative_ = "Cancel";

		private int guiFontSizeButton_ = 20;
		private int guiFontSizeLabel_ = 20;
		private GUIStyle m_inputStyle;
		private GUIStyle m_buttonStyle;
		private GUIStyle m_boxStyle;
		private GUIStyle m_labelStyle;
		private GUIStyle m_messageStyle;
		private GUIStyleState m_boxState_;

		/// <summary>
		/// guiMode_ holds one of these; NONE means no built-in input or dialog box is active.
		/// </summary>
		private const int GUI_MODE_NONE = 0;
		private const int GUI_MODE_INPUT = 1;
		private const int GUI_MODE_DIALOG = 2;
		private int guiMode_;
		private int guiIndex_;
		private int guiSelect_;
		private int guiResult_;
		private string[] guiResultTexts_;
		private string[] inputButtonsText_;
		private int[] inputButtonsResult_;
		private bool guiResetFocus_;
		private bool guiResetFontSize_;

		/// <summary>
		/// Set in Update when the screen height changes during the first 20 frames.
		/// </summary>
		internal bool TouchOffset { get; private set; }

		protected IApplication() {
		}

		/// <summary>
		/// アプリケーションの初期化
		/// </summary>
		/// <param name="app"></param>
		protected void Init(IApplication app) {
			// Stores the given object as the global instance; it is not checked against this.
			instance_ = app;
		}

		/// <summary>
		/// 現在のアプリケーション取得
		/// </summary>
		/// <returns></returns>
		public static IApplication GetCurrentApp() {
			return instance_;
		}

		/// <summary>
		/// eXmlのダウンロードを行うURLを取得。
		/// </summary>
		/// <returns></returns>
		public string GetSourceURL() {
			return Config.URL_PACKAGE;
		}

		protected abstract void OnUpdate();

		protected abstract void OnDraw();

		/// <summary>
		/// Awake()のデフォルト実装
		/// </summary>
		protected virtual void OnAwake() {
		}

		/// <summary>
		/// プロパティの取得
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public static string GetProperty(string key) {
			// The legacy key is aliased to "Platform", which returns the device model captured in
			// Awake (null before Awake); every other key goes to JSystem.GetProperty.
			if (key.Equals("microedition.platform")) {
				key = "Platform";
			}
			if (key.Equals("Platform")) return platform_;
			return JSystem.GetProperty(key);
		}

		public static int TotalFrames {
			get {
				return GetCurrentApp().GetTotalFrames();
			}
		}

		/// <summary>
		/// 自動拡大率の取得
		/// </summary>
		/// <param name="forceAuto"></param>
		/// <returns></returns>
		public float GetScaleRatio(bool forceAuto=false) {
			// With a fixed ratio the result follows the resolution scale: a fixed 2 at a
			// resolution ratio of 50 gives 2 * 50 / 100 = 1. The automatic path asks the plugin
			// for a ratio against a 240 x 240 base box.
			if (forceAuto || float.IsNaN(fixedScaleRatio_)) {
				return BririlinPlugin.GetScaleRatio(BOX_W, BOX_W);
			} else {
				return fixedScaleRatio_ * GetResolutionScaleRatio() / 100;
			}
		}

		/// <summary>
		/// 拡大率の設定
		/// </summary>
		/// <param name="scaleRatio"></param>
		public void SetScaleRatio(float scaleRatio=float.NaN) {
			// Calling with no argument stores NaN and returns GetScaleRatio to the automatic
			// ratio.
			fixedScaleRatio_ = scaleRatio;
		}

		/// <summary>
		/// バッテリー残量
		/// </summary>
		/// <returns></returns>
		public int GetBattery() {
			return BririlinPlugin.GetBatteryInfo()[1];
		}

		/// <summary>
		/// バッテリー充電中？？
		/// </summary>
		/// <returns></returns>
		public bool IsBatteryCharging() {
			return (BririlinPlugin.GetBatteryInfo()[0] == 2); // BATTERY_STATUS_CHARGING
		}

		/// <summary>
		/// 終了要求状態か
		/// </summary>
		/// <returns></returns>
		public bool IsTermination() {
			return termination_;
		}

		/// <summary>
		/// focus中か
		/// </summary>
		/// <returns></returns>
		public bool Visibe() {
			return visible_;
		}

		/// <summary>
		/// 画面が横型か?
		/// </summary>
		/// <returns></returns>
		public bool IsSide() {
			// Plain Landscape is treated the same as the left and right landscape values.
			return (Screen.orientation == ScreenOrientation.Landscape
				|| Screen.orientation == ScreenOrientation.LandscapeLeft
				|| Screen.orientation == ScreenOrientation.LandscapeRight);
		}

		/// <summary>
		/// 横サイズの取得
		/// </summary>
		/// <returns></returns>
		public int GetWidth() {
			return BririlinPlugin.GetAppWidth();
		}

		/// <summary>
		/// 縦サイズの取得
		/// </summary>
		/// <returns></returns>
		public int GetHeight() {
			return BririlinPlugin.GetAppHeight();
		}

		/// <summary>
		/// 等倍時の横サイズの取得
		/// </summary>
		/// <returns></returns>
		public int GetWidth2() {
			// Converts the scaled width back to native size: 540 at a ratio of 50 gives 540 * 100
			// / 50 = 1080. The added 0.01 keeps a float result just under a whole number from
			// truncating one pixel short.
			return (int)(BririlinPlugin.GetAppWidth() * 100.0f / GetResolutionScaleRatio() + 0.01f);
		}

		/// <summary>
		/// 等倍時の縦サイズの取得
		/// </summary>
		/// <returns></returns>
		public int GetHeight2() {
			return (int)(BririlinPlugin.GetAppHeight() * 100.0f / GetResolutionScaleRatio() + 0.01f);
		}

		/// <summary>
		/// 画面の方向の取得
		/// </summary>
		/// <returns></returns>
		public int GetOrientation() {
			// Maps to the codes 0 to 3 that SetOrientation accepts; any other orientation, such as
			// AutoRotation, reports 0.
			switch (Screen.orientation) {
			case ScreenOrientation.Portrait: return 0;
			case ScreenOrientation.LandscapeRight: return 1;
			case ScreenOrientation.PortraitUpsideDown: return 2;
			case ScreenOrientation.LandscapeLeft: return 3;
			}
			return 0;
		}

		/// <summary>
		/// 画面の方向の設定
		/// </summary>
		/// <param name="orientation"></param>
		public void SetOrientation(int orientation) {
			// Accepts both the 0 to 3 codes and the degree values 90, 180 and 270; -1 and any
			// unlisted value select AutoRotation.
			ScreenOrientation so = ScreenOrientation.AutoRotation;
			switch (orientation) {
			case -1:
				so = ScreenOrientation.AutoRotation;
				break;
			case 0:
				so = ScreenOrientation.Portrait;
				break;
			case 1:
			case 90:
				so = ScreenOrientation.LandscapeRight;
				break;
			case 2:
			case 180:
				so = ScreenOrientation.PortraitUpsideDown;
				break;
			case 3:
			case 270:
				so = ScreenOrientation.LandscapeLeft;
				break;
			}
			Screen.orientation = so;
		}

		/// <summary>
		/// 自動回転しているか
		/// </summary>
		/// <returns></returns>
		public bool IsAutoOrientation() {
			// Reports only the autorotateToPortrait flag, not the landscape flags.
			return Screen.autorotateToPortrait;
		}

		/// <summary>
		/// 画面の回転を自動に戻す
		/// </summary>
		public void ResetOrientation() {
			// defaultOrientation_ is the orientation captured in Awake.
			Screen.orientation = defaultOrientation_;
		}

		/// <summary>
		/// スリープ
		/// </summary>
		/// <param name="ms"></param>
		public static void Sleep(int ms) {
			// Blocks the calling thread for about ms milliseconds while still adjusting the
			// surface layout in 50 ms slices.
			Canvas canvas = Canvas.GetInstance();
			SurfaceManagerBase sm = canvas.GetSurfaceManager();
			long startTime = JSystem.CurrentTimeMillis();
			// The 0 <= check ends the loop if the clock goes backwards.
			while (0 <= (JSystem.CurrentTimeMillis()-startTime) && (JSystem.CurrentTimeMillis()-startTime) <= ms) {
				long startFrame = JSystem.CurrentTimeMillis();
				try {
					if (sm != null) {
						sm.AdjustSurfaceLayout();
					}
				} catch (Exception) {
					// A failed layout adjustment falls back to locking and unlocking the canvas.
					canvas.LockAndUnlock();
				}
				// Sleeps for what is left of the 50 ms slice: if the layout took 20 ms it sleeps
				// 30 ms; if it took longer than 50 ms the value is negative, so it only yields.
				long restWait = 50 - (JSystem.CurrentTimeMillis() - startFrame);
				if (restWait > 50) {
					restWait = 50;
				}
				if (restWait >= 0) {
					try {
						JThread.Sleep(restWait);
					} catch (ThreadAbortException) {
					}
				}
				JThread.Yield();
			}
		}

		/// <summary>
		/// 反応するまで待つ
		/// </summary>
		/// <param name="wait"></param>
		/// <param name="interval"></param>
		/// <param name="timeout"></param>
		/// <returns></returns>
		public bool Wait(WaitMethod wait, long interval = 1, long timeout = 0) {
			// Polls wait until it returns true. It returns false only when a positive timeout in
			// milliseconds has passed. On the UI thread it drains the UI queue and adjusts the
			// layout on each pass, so work posted by other threads, which the condition may be
			// waiting for, can still run.
			SurfaceManagerBase sm = Canvas.GetInstance().GetSurfaceManager();
			bool ui = CheckUiThread();
			try {
				long startTime = JSystem.CurrentTimeMillis();
				// The condition is tested before the timeout, so a condition that is already true
				// returns true even when the time has run out.
				while (!wait()) {
					if (timeout > 0) {
						long now = JSystem.CurrentTimeMillis();
						if (now - startTime > timeout) {
							return false;
						}
					}
					// isWaiting_ tells other code through IsWaiting that the UI queue is being
					// drained from inside a Wait; the finally block clears it.
					if (ui) {
						isWaiting_ = true;
						ExecuteUIMethods();
						if (sm != null) {
							sm.AdjustSurfaceLayout();
						}
					}
					if (interval > 0) {
						JThread.Sleep(interval);
					}
				}
			} finally {
				if (ui) {
					isWaiting_ = false;
				}
			}
			return true;
		}

		/// <summary>
		/// Wait実行中ならtrueを返す
		/// </summary>
		/// <returns></returns>
		internal bool IsWaiting() {
			return isWaiting_;
		}

		/// <summary>
		/// アプリケーションがフォーカス状態か調べます。
		/// Visible状態とひきかえに、ポーズダイアログなどが表示中の
		/// アプリケーションでfalseを返します。
		/// </summary>
		/// <returns></returns>
		public bool Focus() {
			if (!Visibe()) {
				return false;
			}
			if (!HasWindowFocus()) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// ウィンドウのフォーカス状態を調べます。
		/// アプリケーションの表示状態を調べる場合はFocusメソッドを使用します。
		/// </summary>
		/// <returns></returns>
		public bool HasWindowFocus() {
			return isFocus_;
		}

		/// <summary>
		/// FormManagerBaseの取得。
		/// オーバーライドして使用します。
		/// </summary>
		/// <returns></returns>
		public virtual FormManagerBase GetFormManager() {
			return FormManagerBase.GetInstance();
		}

		/// <summary>
		/// 画面回転確認の取得
		/// </summary>
		/// <returns></returns>
		public bool GetRotateCheck() {
			return false;
		}

		/// <summary>
		/// 画面回転確認の設定
		/// </summary>
		/// <param name="flag"></param>
		public void SetRotateCheck(bool flag) {
		}

		/// <summary>
		/// Dispose処理し終了する。
		/// </summary>
		public void Terminate() {
			// Repeat calls do nothing because of termination_. It clears the forms, sends the Exit
			// event and finishes the BririlinBase instance, but it does not quit the application;
			// TerminateCheck does that.
			if (termination_) return;
			termination_ = true;
			FormManagerBase fm = FormManagerBase.GetInstance();
			if (fm.Count > 0) {
				fm.RemoveAllForms();
			}
			FormManagerBase.ProcessEvent(AppEventType.Exit);
			BririlinBase kb = BririlinBase.GetInstance();
			if (kb != null) {
				kb.Finish();
			}
			ClockTime.Destroy();
		}

		/// <summary>
		/// Cached three-state value shared by all instances: -1 not queried yet, 0 no, 1 yes.
		/// </summary>
		private static int isTabletResult_ = -1;

		/// <summary>
		/// タブレットタイプか?
		/// </summary>
		/// <returns></returns>
		public bool IsTablet() {
			if (isTabletResult_ == -1) {
				isTabletResult_ = BririlinPlugin.IsTablet() ? 1 : 0;
			}
			return isTabletResult_ == 1;
		}

		private static int getSystemBarHeightResult_ = -1;

		/// <summary>
		/// システムバーのDPサイズの取得
		/// </summary>
		/// <returns></returns>
		public int GetSystemBarHeight() {
			// Queried from the plugin once and reused; a plugin result of -1 would cause a fresh
			// query on the next call.
			if (getSystemBarHeightResult_ == -1) {
				getSystemBarHeightResult_ = BririlinPlugin.GetSystemBarHeight();
			}
			return getSystemBarHeightResult_;
		}

		/// <summary>
		/// パッケージ名の取得
		/// </summary>
		/// <returns></returns>
		public string GetPackageName() {
			return BririlinPlugin.GetPackageName();
		}

		/// <summary>
		/// Handlerの取得
		/// </summary>
		/// <returns></returns>
		public Handler GetHandler() {
			return handler_;
		}

		/// <summary>
		/// Activityの始点でstartが実行されます
		/// </summary>
		/// <param name="start"></param>
		/// <returns></returns>
		public bool RunOnUpdate(ThreadStart start) {
			// update_ is true only while Update runs its task and OnUpdate section, so calls made
			// there run at once and report true. Other calls are queued for the next Update and
			// report false.
			if (update_) {
				try {
					start();
				} catch (Exception) {
					throw;
				}
				return true;
			} else {
				MethodTask task = new MethodTask(start);
				updateMethodTasks_.Add(task);
				return false;
			}
		}

		public void RunOnUiThread(ThreadStart start, bool wait = false) {
			// On the UI thread the delegate runs inline, and its exception is swallowed unless
			// wait is set.
			if (CheckUiThread()) {
				try {
					start();
				} catch (Exception) {
					if (wait) {
						throw;
					}
				}
			} else {
				MethodTask task = new MethodTask(start);
				lock (lockUITask_) {
					uiMethodTasks_.Add(task);
				}
				// When waiting, the caller polls every millisecond until the UI thread marks the
				// task finished, then rethrows the exception that the task stored.
				if (wait) {
					while (!task.finished) {
						JThread.Sleep(1);
					}
					if (task.error != null) {
						throw task.error;
					}
				}
			}
		}

		/// <param name="start"></param>
		/// <param name="wait"></param>
		/// <returns></returns>
		public object RunOnUiThread(UIMethod start, bool wait = false) {
			// Returns the delegate's result. It returns null when the call is queued without
			// waiting, or when an inline call throws and wait is false.
			if (CheckUiThread()) {
				try {
					return start();
				} catch (Exception e) {
					if (Config.PRINT) {
						Log.Info("RunOnUiThread:" + start + ":" + e, null);
					}
					if (wait) {
						throw;
					}
				}
			} else {
				MethodTask task = new MethodTask(start);
				lock (lockUITask_) {
					uiMethodTasks_.Add(task);
				}
				if (wait) {
					while (!task.finished) {
						JThread.Sleep(1);
					}
					if (task.error != null) {
						throw task.error;
					}
					return task.result;
				}
			}
			return null;
		}

		/// <summary>
		/// Each constructor sets exactly one of the two delegates; the executors fill result or
		/// error and then set finished, which waiting callers poll.
		/// </summary>
		private class MethodTask {
			public UIMethod method1;
			public ThreadStart method2;
			public Exception error;
			public bool finished;
			public object result;

			public MethodTask(UIMethod method) {
				method1 = method;
			}

			public MethodTask(ThreadStart method) {
				method2 = method;
			}
		}
		/// <summary>
		/// uiスレッドで実行されているか?
		/// </summary>
		/// <returns></returns>
		public bool CheckUiThread() {
			// With no UI thread recorded and Unity not in play mode, every caller counts as the UI
			// thread. Otherwise the thread recorded at the start of Awake is compared.
			if (uiThread_ == null
				&& !Application.isPlaying) {
				return true;
			}
			// created_ becomes true late in Awake, so this message flags checks made before
			// initialization finished, such as from static initializers.
			if (!created_) {
				Log.Info("アプリケーションの初期化が完了していません。MyConfigでstatic変数の初期値に関数を指定してませんか？", null);
			}
			return JThread.IsCurrentThread(uiThread_);
		}

		private int ExecuteUIMethods() {
			int result = 0;
			// Takes one task at a time under the lock and runs it outside the lock, so a task can
			// post more tasks, and this same call runs them too. Errors are stored on the task
			// instead of thrown, and the return value counts tasks that ran without error.
			while (true) {
				MethodTask task = null;

				lock (lockUITask_) {
					if (uiMethodTasks_.Count > 0) {
						task = uiMethodTasks_[0];
						uiMethodTasks_.RemoveAt(0);
					}
				}

				if (task == null) {
					break;
				}

				// A task that completed without error comes back from the queue as finished with
				// its result set; ExecuteUIMethods' return count includes only these, which
				// FAST_LOADER uses to tell whether any work was done.
				try {
					if (task.method1 != null) {
						task.result = task.method1();
					} else {
						task.method2();
					}
					result++;
				} catch (Exception e) {
					if (Config.PRINT) {
						Log.Info("ExecuteUIMethods:" + (task.method1 != null ? task.method1.ToString() : task.method2.ToString()) + ":" + e, null);
					}
					task.error = e;
				}
				task.finished = true;
			}
			return result;
		}

		private int ExecuteUpdateMethods() {
			int result = 0;
			// Runs the queue in order without a lock.
			while (updateMethodTasks_.Count > 0) {
				MethodTask task = updateMethodTasks_[0];
				updateMethodTasks_.RemoveAt(0);

				if (task != null) {
					try {
						if (task.method1 != null) {
							task.result = task.method1();
						} else {
							task.method2();
						}
						result++;
					} catch (Exception e) {
						if (Config.PRINT) {
							Log.Info("ExecuteUpdateMethods:" + (task.method1 != null ? task.method1.ToString() : task.method2.ToString()) + ":" + e, null);
						}
						task.error = e;
						// Unlike the UI queue, the first failure is rethrown: tasks behind it stay
						// queued for the next Update, and the exception reaches the catch in
						// Update, which calls Error.
						throw;
					} finally {
						task.finished = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Shows the exception text in a dialog and terminates. With GUI_DIALOG the termination
		/// waits for the dialog's callback; otherwise it follows the Show call at once.
		/// </summary>
		private void Error(Exception e) {
			if (Config.DEBUG) {
				Log.Info(e+"", null);
			}
			Dialog dialog = new Dialog(2, "ｴﾗｰ");
			dialog.SetText(e + "");
			if (Config.GUI_DIALOG) {
				dialog.Show(delegate {
					Terminate();
				});
			} else {
				dialog.Show();
				Terminate();
			}
		}

		/// <summary>
		/// 何フレーム目か
		/// </summary>
		/// <returns></returns>
		public int GetTotalFrames() {
			return totalFrames_;
		}

		/// <summary>
		/// データパスの取得
		/// </summary>
		/// <returns></returns>
		public string GetDataPath() {
			return dataPath_;
		}

		public bool IsRendering() {
			// Also true while Offscreen reports rendering, not only inside this class's OnGUI
			// drawing.
			return rendering_ || Offscreen.IsRendering();
		}

		public void SetViewport(int width, int height) {
			viewportWidth_ = width;
			viewportHeight_ = height;
		}

		/// <summary>
		/// Every call fills and returns the same static array, so a caller that keeps the values
		/// must copy them before the next call.
		/// </summary>
		private static int[] GetViewport_result = new int[2];
		public int[] GetViewport() {
			GetViewport_result[0] = viewportWidth_;
			GetViewport_result[1] = viewportHeight_;
			return GetViewport_result;
		}


		public long GetRenderTime() {
			return renderTime_;
		}

		public long GetUpdateTime() {
			return updateTime_;
		}

		public void SetResolutionScaleRatio(float scaleRatio) {
			// Caps the request at resolutionScaleMax_, then ignores requests equal to the pending
			// ratio or, with nothing pending, equal to the current ratio.
			if (!float.IsNaN(resolutionScaleMax_) && resolutionScaleMax_ < scaleRatio) {
				scaleRatio = resolutionScaleMax_;
			}

			if (changeResolution_ && scaleRatio == changeResolutionScaleRatio_) {
				return;
			}
			if (!changeResolution_ && scaleRatio == resolutionScaleRatio_) {
				return;
			}

			// Target size is computed from the native size: a Screen.width of 540 at ratio 50 is
			// 1080 native, and a new ratio of 75 asks for 1080 * 75 / 100 = 810.
			float currentW = Screen.width * 100 / resolutionScaleRatio_;
			float currentH = Screen.height * 100 / resolutionScaleRatio_;
			changeResolution_ = true;
			changeResolutionWidth_ = (int)(currentW * scaleRatio / 100.0f + 0.01f);
			changeResolutionHeight_ = (int)(currentH * scaleRatio / 100.0f + 0.01f);
			changeResolutionScaleRatio_ = scaleRatio;

			// The resolution is set on the UI thread and the caller waits for it; the new ratio is
			// adopted later, when UpdateResolution sees the screen match.
			RunOnUiThread(delegate {
				Screen.SetResolution(changeResolutionWidth_, changeResolutionHeight_, Screen.fullScreen);
				UpdateResolution();
			}, true);
		}

		public float GetResolutionScaleRatio() {
			return resolutionScaleRatio_;
		}

		/// <summary>
		/// Refreshes the plugin's app size on every call. The pending ratio is committed only once
		/// Screen reports exactly the requested width and height; until then changeResolution_
		/// stays set and OnGUI skips drawing.
		/// </summary>
		private void UpdateResolution() {
			BririlinPlugin.UpdateAppSize();

			if (!changeResolution_) {
				return;
			}

			// When committing, metrics and plugin state are refreshed and the orthographic camera
			// is re-centred so that one world unit maps to one screen pixel.
			if (Screen.width == changeResolutionWidth_ && Screen.height == changeResolutionHeight_) {
				resolutionScaleRatio_ = changeResolutionScaleRatio_;
				DisplayMetrics.Update();
				BririlinPlugin.ResetResolution();

				Camera.main.orthographicSize = Screen.height/2; // カメラ倍率/2
				Camera.main.transform.position = new Vector3(Screen.width / 2, Screen.height/2, Camera.main.transform.position.z);
				// The next 10 OnGUI calls are skipped while the new size settles.
				resolutionChangedWait_ = 10;
				changeResolution_ = false;
			}
		}

		/// <summary>
		/// 1/2倍化の確認
		/// </summary>
		/// <returns></returns>
		public float GetHalfResolutionScaleRatio() {
			// Finds the smallest multiple of 240 that is at least half the shorter native side and
			// returns it as a percentage of that side. For 1080 x 1920: half = 1080 * 100 / 240 /
			// 2 = 225, rounded up to 325 and divided to 3, so 240 * 3 * 100 / 1080 is about 66.7.
			// The result is capped at 100.
			int width = GetWidth2();
			int height = GetHeight2();
			int size = (width < height) ? width : height;
			int half = size * 100 / BOX_W / 2;
			if (half % 100 > 0) {
				half += 100;
			}
			half /= 100;
			float halfScaleRatio = BOX_W * half * 100.0f / size;
			if (halfScaleRatio > 100) {
				halfScaleRatio = 100;
			}
			return halfScaleRatio;
		}

		/// <summary>
		/// Records the name, then handles only the first pending record with that name: it removes
		/// the record and calls its callback with true.
		/// </summary>
		protected void OnPermit(string permissionName) {
			lastPermitPermissionName_ = permissionName;
			for (int i = 0; i < requestPermissionTable_.Count; i++) {
				IApplication.RequestPermissionRecord record = requestPermissionTable_[i];
				if (record.name_ == permissionName) {
					requestPermissionTable_.RemoveAt(i);
					if (record.method_ != null) {
						record.method_(true);
					}
					// After the restart dialog every form is removed, and the app terminates once
					// no forms remain; with GUI_DIALOG this waits for the dialog callback.
					if (record.reboot_ || record.alwaysReboot_) {
						Dialog d = new Dialog(0, "確認");
						d.SetText("アプリを再起動してください。");
						if (Config.GUI_DIALOG) {
							d.Show(delegate {
								FormManagerBase fm = GetFormManager();
								fm.RemoveAllForms();
								if (fm.GetFormsNum() == 0) {
									Terminate();
								}
							});
						} else {
							d.Show();
							FormManagerBase fm = GetFormManager();
							fm.RemoveAllForms();
							if (fm.GetFormsNum() == 0) {
								Terminate();
							}
						}
					}
					break;
				}
			}
		}

		/// <summary>
		/// Handles only the first matching record. A callback that returns true asks for the
		/// generic permission error; alwaysReboot_ closes every form and terminates.
		/// </summary>
		protected void OnNotPermit(string permissionName) {
			lastNotPermitPermissionName_ = permissionName;
			for (int i = 0; i < requestPermissionTable_.Count; i++) {
				IApplication.RequestPermissionRecord record = requestPermissionTable_[i];
				if (record.name_ == permissionName) {
					requestPermissionTable_.RemoveAt(i);
					// A null callback shows no error dialog.
					if (record.method_ != null && record.method_(false)) {
						ShowPermissionError(permissionName);
					}
					if (record.alwaysReboot_) {
						FormManagerBase fm = GetFormManager();
						fm.RemoveAllForms();
						if (fm.GetFormsNum() == 0) {
							Terminate();
						}
					}
					break;
				}
			}
		}

		public void RequestPermission(IApplication.Permissions permission, string message, bool reboot=true, OnRequestPermissionResult method = null) {
			RequestPermission(GetPermissionName(permission), message, reboot, method);
		}

		public void RequestPermission(string permissionName, string message, bool reboot=true, OnRequestPermissionResult method = null) {
			IApplication app = GetCurrentApp();
			// An already granted permission calls back with true on the UI thread and waits for
			// it; nothing is recorded in that case.
			if (BririlinPlugin.HasPermission(permissionName)) {
				if (method != null) {
					app.RunOnUiThread(delegate {
						method(true);
					}, true);
				}
			} else {
				// Counts requests per permission in PlayerPrefs under "REQUEST_" plus the part
				// after the last dot, so "android.permission.WRITE_EXTERNAL_STORAGE" uses
				// "REQUEST_WRITE_EXTERNAL_STORAGE". The first request reads 1 and stores 2; a null
				// or empty name keeps the count at 1.
				int requestCount = 1;
				if (permissionName != null && permissionName.Length > 0) {
					String key = permissionName;
					int idx = key.LastIndexOf('.');
					if (idx != -1) {
						key = key.Substring(idx+1);
					}
					key = "REQUEST_" + key;
					requestCount = PlayerPrefs.GetInt(key, 1);
					PlayerPrefs.SetInt(key, requestCount+1);
					PlayerPrefs.Save();
				}
				// From the second request on, if the plugin reports that confirmation is needed
				// afterwards, the system is not asked again: the callback gets false, and if it
				// returns true the message is shown and the settings screen is opened.
				if (requestCount >= 2 && BririlinPlugin.CheckPermissionConfirmAfter(permissionName)) {
					if (method != null) {
						app.RunOnUiThread(delegate {
							if (method(false)) {
								ShowPermissionError(permissionName, message);
							}
						}, true);
					}
				} else {
					// The explanation dialog is shown before the request is recorded and passed to
					// the plugin; the result later arrives through OnPermit or OnNotPermit.
					if (message != null) {
						Dialog d = new Dialog(0, "確認");
						d.SetText(message);
						d.Show();
					}
					IApplication.RequestPermissionRecord record = new IApplication.RequestPermissionRecord(permissionName, reboot, method);
					requestPermissionTable_.Add(record);
					BririlinPlugin.RequestPermission2(permissionName);
				}
			}
		}

		private static string GetPermissionName(IApplication.Permissions p) {
			// Only one enum value has a mapping; any other value gives an empty string.
			if (p == IApplication.Permissions.WRITE_EXTERNAL_STORAGE) {
				return "android.permission.WRITE_EXTERNAL_STORAGE";
			}
			return "";
		}

		private static void ShowPermissionError(string permissionName, string message = null) {
			// With a message it shows that message and opens the app's details settings; without
			// one it shows a fixed error text.
			if (message != null) {
				Dialog d = new Dialog(0, "確認");
				d.SetText(message);
				d.Show();
				BririlinPlugin.ShowDetailsSettings();
			} else {
				Dialog d = new Dialog(0, "ｴﾗｰ");
				d.SetText("アプリ情報>権限から権限を許可して頂く必要があります。");
				d.Show();
			}
		}

		public string GetLastPermitPermissionName() {
			return lastPermitPermissionName_;
		}

		public string GetLastNotPermitPermissionName() {
			return lastNotPermitPermissionName_;
		}

		public ResourceManager GetResource() {
			return R.Library.Kairolib.resource;
		}

		public static void SetReadyAd(bool ready) {
			readyAd_ = ready;
		}

		public static bool GetReadyAd() {
			return readyAd_;
		}

		private static bool readyAd_ = true;

		internal void Deactivate() {
			FormManagerBase fm = GetFormManager();
			if (fm != null) {
				fm.Deactivate();
			}
		}

		public static Assembly GetEntryAssembly() {
			// ApplicationManager.Current takes priority; entryAssembly_ is set in Awake.
			if (ApplicationManager.Current != null) {
				return ApplicationManager.Current;
			} else {
				return entryAssembly_;
			}
		}

		public IEnumerator DoProcOnSrv(string url, string[] keys) {
			// Posts each key as keyword1, keyword2 and so on to the URL after Http.GetHttpsUrl
			// converts it. This must run as a coroutine; the result is read through
			// GetRetOfSrvProc after it ends.
			WWWForm frm = new WWWForm();
			for (int i = 0; i < keys.Length; i++) {
				frm.AddField("keyword" + (i + 1), keys[i]);
			}
			url = Http.GetHttpsUrl(url);
			WWW www = new WWW(url, frm);
			yield return StartCoroutine(CheckTimeOut(www, TIMEOUT_SEC));
			// An error resets ret_ to empty. A timeout with no error and no completion leaves ret_
			// holding the earlier value.
			if (www.error != null) {
				ret_ = "";
			} else {
				if (www.isDone) {
					ret_ = www.text;
				}
			}
		}

		public static string GetRetOfSrvProc() {
			return GetCurrentApp().ret_;
		}

		private IEnumerator CheckTimeOut(WWW www, float timeout) {
			// Yields once per frame until the request finishes or timeout seconds of Time.time
			// pass; on timeout it only logs and stops waiting, and the request itself is not
			// cancelled.
			float requestTime = Time.time;
			while (!www.isDone) {
				if (Time.time - requestTime < timeout) {
					yield return null;
				} else {
					Debug.Log("TimeOut");
					break;
				}
			}
			yield return null;
		}

		private byte[] LoadBytes(string path) {
			BinaryReader reader = new BinaryReader(new FileStream(path, FileMode.Open));
			byte[] bin = reader.ReadBytes((int)reader.BaseStream.Length);
			reader.Close();
			return bin;
		}

		protected virtual void InitGUI(float scale) {
			// Styles are created once, on first use. GUI.skin is read here, which Unity permits
			// only during OnGUI, where DrawGUI calls this method.
			if (m_boxState_ == null) {
				m_boxState_ = new GUIStyleState();
				m_boxState_.background = Texture2D.whiteTexture;
			}
			if (m_inputStyle == null) {
				m_inputStyle = new GUIStyle(GUI.skin.textField);
				m_inputStyle.fontSize = (int)(20 * scale);
			}
			if (m_buttonStyle == null) {
				m_buttonStyle = new GUIStyle(GUI.skin.button);
				m_buttonStyle.fontSize = (int)(20 * scale);
			}
			if (m_boxStyle == null) {
				m_boxStyle = new GUIStyle(GUI.skin.box);
				m_boxStyle.normal = m_boxState_;
			}
			if (m_labelStyle == null) {
				m_labelStyle = new GUIStyle(GUI.skin.label);
				m_labelStyle.fontSize = (int)(20 * scale);
				m_labelStyle.alignment = TextAnchor.MiddleCenter;
			}
			if (m_messageStyle == null) {
				m_messageStyle = new GUIStyle(GUI.skin.label);
				m_messageStyle.fontSize = (int)(12 * scale);
			}
			// A scale change recomputes every base size, for example 20 * 3 = 60 for buttons and
			// 12 * 3 = 36 for the message text.
			if (inputScale_ != scale) {
				inputScale_ = scale;
				if (m_inputStyle != null) {
					m_inputStyle.fontSize = (int)(20 * inputScale_);
				}
				if (m_buttonStyle != null) {
					m_buttonStyle.fontSize = (int)(20 * inputScale_);
				}
				if (m_labelStyle != null) {
					m_labelStyle.fontSize = (int)(20 * inputScale_);
				}
				if (m_messageStyle != null) {
					m_messageStyle.fontSize = (int)(12 * inputScale_);
				}
				guiResetFontSize_ = true;
			}
			// Button and label sizes then follow guiFontSizeButton_ and guiFontSizeLabel_, which
			// both start calls reset to 20.
			if (guiResetFontSize_) {
				guiResetFontSize_ = false;
				if (m_buttonStyle != null) {
					m_buttonStyle.fontSize = (int)(guiFontSizeButton_ * inputScale_);
				}
				if (m_labelStyle != null) {
					m_labelStyle.fontSize = (int)(guiFontSizeLabel_ * inputScale_);
				}
			}
		}

		/// <summary>
		/// Opens the text input box with focus on the text field (selection 0) and result 0. The
		/// caller polls IsEndGUI, then reads GetGUI_Result (1 for OK, 2 for cancel) and
		/// GetGUI_InputText.
		/// </summary>
		public void StartGUI_Input(string title, string text, int mode, string positive, string negative) {
			inputTitle_ = title;
			inputText_ = text;
			inputPositive_ = positive;
			inputNegative_ = negative;
			inputButtonsText_ = null;
			inputButtonsResult_ = null;

			guiMode_ = GUI_MODE_INPUT;
			guiIndex_ = (0);
			guiSelect_ = (0);
			guiResult_ = (0);
			guiResultTexts_ = null;
			guiResetFocus_ = true;
			guiResetFontSize_ = true;
			guiFontSizeButton_ = 20;
			guiFontSizeLabel_ = 20;
		}

		/// <summary>
		/// Opens a message dialog whose buttons come from type, or from comma-separated cmds when
		/// given.
		/// </summary>
		public void StartGUI_Dialog(int type, string title, string msg, string cmds) {
			inputTitle_ = title;
			inputText_ = msg;
			inputPositive_ = "OK";
			inputNegative_ = "";
			// Types 0 to 2 give one button with result 1, type 3 gives results 4 and 8, and type 4
			// gives 4, 8 and 2. cmds replaces only the labels for these types; drawing stops at
			// the shorter of the two arrays. For any other type, cmds labels get results equal to
			// their indexes, 0, 1, 2 and so on.
			switch (type) {
			case 0:
			case 1:
			case 2:
				if (cmds == null) {
					inputButtonsText_ = new string[] { Language.LT("了解") };
				} else {
					inputButtonsText_ = StringUtil.Split(cmds, ",");
				}
				inputButtonsResult_ = new int[] { 1 };
				break;
			case 3:
				if (cmds == null) {
					inputButtonsText_ = new string[] { Language.LT("はい"), Language.LT("いいえ") };
				} else {
					inputButtonsText_ = StringUtil.Split(cmds, ",");
				}
				inputButtonsResult_ = new int[] { 4, 8 };
				break;
			case 4:
				if (cmds == null) {
					inputButtonsText_ = new string[] { Language.LT("はい"), Language.LT("いいえ"), Language.LT("中止") };
				} else {
					inputButtonsText_ = StringUtil.Split(cmds, ",");
				}
				inputButtonsResult_ = new int[] { 4, 8, 2 };
				break;
			default:
				if (cmds == null) {
					inputButtonsText_ = new string[] { Language.LT("了解") };
					inputButtonsResult_ = new int[] { 1 };
				} else {
					inputButtonsText_ = StringUtil.Split(cmds, ",");
					inputButtonsResult_ = new int[inputButtonsText_.Length];
					for (int i = 0; i < inputButtonsResult_.Length; i++) {
						inputButtonsResult_[i] = i;
					}
				}
				break;
			}

			// The shared reset puts selection and result at 0 and asks the draw code to refocus
			// and resize fonts on its next pass.
			guiMode_ = GUI_MODE_DIALOG;
			guiIndex_ = (0);
			guiSelect_ = (0);
			guiResult_ = (0);
			guiResultTexts_ = null;
			guiResetFocus_ = true;
			guiResetFontSize_ = true;
			guiFontSizeButton_ = 20;
			guiFontSizeLabel_ = 20;
		}

		private void EndGUI_DialogButton(int result) {
			guiMode_ = GUI_MODE_NONE;
			guiResult_ = result;
		}

		private void EndGUI_InputOK() {
			guiMode_ = GUI_MODE_NONE;
			guiResult_ = 1;
		}

		private void EndGUI_InputCancel() {
			guiMode_ = GUI_MODE_NONE;
			guiResult_ = 2;
		}

		/// <summary>
		/// True when no box is active. Otherwise it runs key handling once and returns true only if
		/// a key closed the box during this call.
		/// </summary>
		public bool IsEndGUI() {
			if (guiMode_ == GUI_MODE_NONE) {
				return true;
			}
			return UpdateGUI();
		}

		public string GetGUI_InputText() {
			return inputText_;
		}

		public int GetGUI_Result() {
			return guiResult_;
		}

		private string[] GetGUI_ResultTexts() {
			return guiResultTexts_;
		}

		private bool UpdateGUI() {
			bool result = false;
			switch (guiMode_) {
			case GUI_MODE_INPUT:
				result = UpdateGUI_InputField();
				break;
			case GUI_MODE_DIALOG:
				result = UpdateGUI_Dialog();
				break;
			}
			return result;
		}

		/// <summary>
		/// One pulse code moves the selection forward and another moves it back, wrapping around:
		/// with 3 buttons, going back from 0 gives (0 + 3 - 1) % 3 = 2. Two other codes confirm the
		/// selected button.
		/// </summary>
		private bool UpdateGUI_Dialog() {
			Canvas c = Canvas.GetInstance();
			int buttonNum = inputButtonsText_.Length;
			if (c.CheckKeyPulse(262144)) {
				guiSelect_ = (guiSelect_ + 1) % buttonNum;
				guiResetFocus_ = true;
			} else if (c.CheckKeyPulse(65536)) {
				guiSelect_ = (guiSelect_ + buttonNum - 1) % buttonNum;
				guiResetFocus_ = true;
			} else if (c.CheckKeyPulse(1048576)) {
				EndGUI_DialogButton(inputButtonsResult_[guiSelect_]);
				return true;
			} else if (c.CheckKeyPulse(int.MinValue)) {
				EndGUI_DialogButton(inputButtonsResult_[guiSelect_]);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Selection 0 is the text field, 1 the negative button and 2 the positive button. Two
		/// codes jump straight to 0 or 2; the two stepping codes leave the field for 2 or 1 and
		/// otherwise toggle between 1 and 2.
		/// </summary>
		private bool UpdateGUI_InputField() {
			Canvas c = Canvas.GetInstance();
			if (c.CheckKeyPulse(131072)) {
				guiSelect_ = (0);
				guiResetFocus_ = true;
			} else if (c.CheckKeyPulse(524288)) {
				guiSelect_ = (2);
				guiResetFocus_ = true;
			} else if (c.CheckKeyPulse(262144)) {
				if (guiSelect_ == (0)) {
					guiSelect_ = (2);
				} else {
					guiSelect_ = (guiSelect_ == (1)) ? 2 : 1;
				}
				guiResetFocus_ = true;
			} else if (c.CheckKeyPulse(65536)) {
				if (guiSelect_ == (0)) {
					guiSelect_ = (1);
				} else {
					guiSelect_ = (guiSelect_ == (1)) ? 2 : 1;
				}
				guiResetFocus_ = true;
			} else if (c.CheckKeyPulse(1048576)) {
				if (guiSelect_ == (0)) {
					guiResetFocus_ = true;
				} else if (guiSelect_ == (1)) {
					EndGUI_InputCancel();
					return true;
				} else {
					EndGUI_InputOK();
					return true;
				}
			} else if (c.CheckKeyPulse(int.MinValue)) {
				EndGUI_InputCancel();
				return true;
			}
			return false;
		}

		private void DrawGUI() {
			if (IsEndGUI()) {
				return;
			}
			// Scale is the shorter screen side divided by 240 and truncated to a whole number,
			// with a minimum of 1; 1080 x 1920 gives 4.5, which becomes 4.
			int width = GetWidth();
			int height = GetHeight();
			float scale = 1;
			if (width > height) {
				scale = height / 240.0f;
			} else {
				scale = width / 240.0f;
			}
			scale = (int)scale;
			if (scale < 1) {
				scale = 1;
			}
			InitGUI(scale);

			switch (guiMode_) {
			case GUI_MODE_INPUT:
				DrawGUI_InputField(scale);
				break;
			case GUI_MODE_DIALOG:
				DrawGUI_Dialog(scale);
				break;
			}
		}

		private static int LABEL_H = 28;
		private static int BUTTON_W = 80;
		private static int BUTTON_MAX_W = 120;
		private static int BUTTON_H = 32;
		private static int BUTTON_S_H = 16;
		private static int BUTTON_S_FONTSIZE = 12;
		private static int INPUTFIELD_W = 200;
		private static int INPUTFIELD_H = 26;
		private static int OFFSET = 12;
		/// <summary>
		/// Layout constants are in unscaled units; the input box height adds up to 28 + 12 + 26 +
		/// 12 + 32 = 110.
		/// </summary>
		private static int BOX_H = LABEL_H + OFFSET + INPUTFIELD_H + OFFSET + BUTTON_H;
		private static int MESSAGE_BOX_H = 160;

		/// <summary>
		/// Dims the whole screen, then draws a frame one scaled unit larger than the box, a title
		/// bar and a body, and lays out the title, the scrolling message and a centred button row.
		/// </summary>
		private void DrawGUI_Dialog(float scale) {
			int width = GetWidth();
			int height = GetHeight();
			Color color = GUI.backgroundColor;
			float box_w = (BOX_W + OFFSET_FRAME) * scale;
			float box_h = MESSAGE_BOX_H * scale;
			float label_h = LABEL_H * scale;
			float common = scale;
			float input_w = INPUTFIELD_W * scale;
			float offset = OFFSET_FRAME * scale;
			float button_w = BUTTON_W * scale;
			float button_max_w = BUTTON_MAX_W * scale;

			// Half-transparent black over the full screen; the saved background colour is restored
			// after each tinted box.
			GUI.backgroundColor = new Color(0,0,0,0.5f);
			GUI.Box(new Rect(0, 0, width, height), "", m_boxStyle);
			GUI.backgroundColor = color;

			Vector2 scrollPos = Vector2.zero;
			int w = width / 2;
			int h = height / 2;
			float x = w - box_w / 2;
			float y = h - box_h / 2;
			GUI.Box(new Rect(x - common, y - common, box_w + common * 2, box_h + common * 2), "", m_boxStyle);
			GUI.backgroundColor = new Color(0.1f,0.1f,0.12f,1.0f);
			GUI.Box(new Rect(x, y, box_w, label_h), "", m_boxStyle);
			GUI.Box(new Rect(x, y + label_h + common, box_w, box_h - label_h - common), "", m_boxStyle);
			GUI.backgroundColor = color;
			GUILayout.BeginArea(new Rect(x, y, box_w, box_h));
			GUI.backgroundColor = color;

			GUILayout.BeginHorizontal();
			GUILayout.Label(inputTitle_, m_labelStyle, GUILayout.ExpandWidth(true), GUILayout.Height(label_h));
			GUILayout.EndHorizontal();
			GUILayout.Space(common);
			GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace();
			// scrollPos is a fresh zero vector each call, so the message view does not keep a
			// scroll position between frames.
			GUILayout.BeginScrollView(scrollPos, GUILayout.MaxWidth(input_w), GUILayout.MaxHeight(box_w));
			GUILayout.Label(inputText_, m_messageStyle);
			GUILayout.EndScrollView();
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();
			GUILayout.Space(offset);
			GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace();
			// A click sets the selection to that button and ends the dialog with its result.
			for (int i = 0; i < inputButtonsResult_.Length && i < inputButtonsText_.Length; i++) {
				GUI.SetNextControlName("DialogButton" + i);
				if (GUILayout.Button(inputButtonsText_[i], m_buttonStyle, GUILayout.Width(button_w), GUILayout.MaxWidth(button_max_w))) {
					guiSelect_ = (i);
					EndGUI_DialogButton(inputButtonsResult_[guiSelect_]);
				}
				// Focus moves only on the pass after guiResetFocus_ was set; the flag is cleared
				// at the end of drawing.
				if (guiResetFocus_ && i == guiSelect_) {
					GUI.FocusControl("DialogButton" + i);
				}
			}
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();
			GUILayout.Space(offset);
			GUILayout.EndArea();
			GUI.backgroundColor = color;

			guiResetFocus_ = false;
		}

		/// <summary>
		/// Draws the same dimmed backdrop and frame, then the title, a text field and a negative
		/// and positive button pair.
		/// </summary>
		private void DrawGUI_InputField(float scale) {
			int width = GetWidth();
			int height = GetHeight();
			Color color = GUI.backgroundColor;
			float box_w = (BOX_W) * scale;
			float box_h = (BOX_H) * scale;
			float label_h = (LABEL_H) * scale;
			float button_h = (BUTTON_H) * scale;
			float common = scale;
			float input_w = (INPUTFIELD_W) * scale;
			float input_h = (INPUTFIELD_H) * scale;
			float offset = OFFSET * scale;

			GUI.backgroundColor = new Color(0, 0, 0, 0.5f);
			GUI.Box(new Rect(0, 0, width, height), "", m_boxStyle);
			GUI.backgroundColor = color;

			int w = width / 2;
			int h = height / 2;
			float x = w - box_w / 2;
			float y = h - box_h / 2;
			GUI.Box(new Rect(x - common, y - common, box_w + common * 2, box_h + common * 2), "", m_boxStyle);
			GUI.backgroundColor = new Color(0.1f, 0.1f, 0.12f, 1.0f);
			GUI.Box(new Rect(x, y, box_w, box_h), "", m_boxStyle);
			GUI.backgroundColor = color;

			GUILayout.BeginArea(new Rect(x, y, box_w, box_h));

			GUILayout.BeginHorizontal();
			GUILayout.Label(inputTitle_, m_labelStyle, GUILayout.ExpandWidth(true), GUILayout.Height(label_h));
			GUILayout.EndHorizontal();
			GUILayout.Space(offset);

			GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace();
			GUI.SetNextControlName("InputField");
			// The edited text is written back to inputText_ on every OnGUI event, so
			// GetGUI_InputText returns the current edit.
			inputText_ = GUILayout.TextField(inputText_, m_inputStyle, GUILayout.Width(input_w));
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();

			GUILayout.FlexibleSpace();
			GUILayout.BeginHorizontal(GUI.skin.box);
			GUI.SetNextControlName("InputNegative");
			if (GUILayout.Button(inputNegative_, m_buttonStyle)) {
				EndGUI_InputCancel();
			}
			GUI.SetNextControlName("InputPositive");
			if (GUILayout.Button(inputPositive_, m_buttonStyle)) {
				EndGUI_InputOK();
			}
			GUILayout.EndHorizontal();

			// The control names tie guiSelect_ values 0, 1 and 2 to the field, the negative button
			// and the positive button.
			if (guiResetFocus_) {
				switch (guiSelect_) {
				case 0:
					GUI.FocusControl("InputField");
					break;
				case 1:
					GUI.FocusControl("InputNegative");
					break;
				case 2:
					GUI.FocusControl("InputPositive");
					break;
				}
			}
			GUILayout.EndArea();

			guiResetFocus_ = false;
		}

		public string GetAdvertisingId() {
			return advertisingId_;
		}

		public string[] GetLaunchArguments() {
			// Parsed once and cached; a null string from the plugin gives an empty array.
			if (launchArguments_ == null) {
				String ret = BririlinPlugin.GetLaunchArguments();
				if (ret == null) {
					launchArguments_ = new string[0];
				} else {
					bool dqFlag = false;
					String lastStr = "";
					List<String> argsList = new List<String>();
					for (int i = 0; i < ret.Length; i++) {
						char c = ret[i];
						// ASCII spaces and full-width spaces separate arguments outside quotes.
						// Inside quotes they are kept as part of the text.
						if (c == ' ' || c == '　') {
							if (!dqFlag) {
								if (lastStr.Trim().Length > 0) {
									argsList.Add(lastStr);
									lastStr = "";
								}
								continue;
							}
						}
						// Quotes are dropped and mark argument boundaries. A quoted argument is
						// kept even when empty, so a "b c" "" yields "a", "b c" and "". Text right
						// before an opening quote, as in ab"cd", becomes its own argument.
						if (c == '"') {
							if (dqFlag) {
								argsList.Add(lastStr);
								lastStr = "";
								dqFlag = false;
							} else {
								if (lastStr.Trim().Length > 0) {
									argsList.Add(lastStr);
									lastStr = "";
								}
								dqFlag = true;
							}
						} else {
							lastStr += c;
						}
					}
					if (lastStr.Trim().Length > 0) {
						argsList.Add(lastStr);
					}
					launchArguments_ = argsList.ToArray();
				}
			}
			return launchArguments_;
		}

		public void SetCommonControl(CommonControl c) {
			commonControl_ = c;
		}

		public CommonControl GetCommonControl() {
			return commonControl_;
		}

		public enum Seb {
			ButtonLanguage,
			ConnectingBg,
			ConnectingAnim,
			Balloon,
			ButtonCancel,
		};

		/// <summary>
		/// Set to true on each Update and read in OnGUI to decide whether the Seb animation
		/// advances.
		/// </summary>
		public static bool commonFramesUpdate_ = true;
		private static int commonFrames_ = 0;

		private static int isPaintModeEnable_ = -1; 
		internal static bool IsPaintModeEnable() {
			// Reads the user-level UNITY_PAINT_MODE variable once; only "on", in any letter case,
			// enables the mode.
			if (isPaintModeEnable_ == -1) {
				isPaintModeEnable_ = 0;
				String value = System.Environment.GetEnvironmentVariable("UNITY_PAINT_MODE", System.EnvironmentVariableTarget.User);
				if (value!=null && value.Equals("on", StringComparison.CurrentCultureIgnoreCase)) {
					isPaintModeEnable_ = 1;
				}
			}
			return (isPaintModeEnable_ == 1);
		}

		internal static void GooglePlayLicenseCheck() {
			// The check runs only when REGIST_ENABLE is set, APPLI_TYPE is 2 and BUILD_TYPE is
			// neither 2 nor 3.
			if (!Config.REGIST_ENABLE) {
				return;
			}
			if (Config.APPLI_TYPE != 2) {
				return;
			}
			if (Config.BUILD_TYPE == 3) {
				return; // 管理者に市場で購入しないでくださいと希望されてます。
			}
			if (Config.BUILD_TYPE == 2) {
				return; // 管理者に市場で購入しないでくださいと希望されてます。
			}
			// Any non-zero plugin result shows an error and opens a FAQ page chosen by language;
			// with GUI_DIALOG the page opens from the dialog callback.
			if (BririlinPlugin.LicenseCheck() != 0) {
				Dialog dialog = new Dialog(2, Language.TranslateText("ｴﾗｰ", true));
				dialog.SetText(Language.TranslateText("認証に失敗しました。購入時のアカウントを設定し、電波状態を確認してください。", true));
				IApplication app = GetCurrentApp();
				String url = "";
				if (Language.Japanese()) {
					url = "https://support.example/android/faq.html#licence";
				} else {
					url = "https://support.example/android/en/faq.html#licence";
				}
				if (Config.GUI_DIALOG) {
					dialog.Show(delegate {
						Canvas.OpenBrowser(url);
					});
				} else {
					dialog.Show();
					Canvas.OpenBrowser(url);
				}
			}
		}

		private void Awake() {
			try {
				// The UI thread is recorded first, so CheckUiThread works for everything called
				// below.
				uiThread_ = JThread.CurrentThread();
				entryAssembly_ = Assembly.GetAssembly(GetType());
				// When the subclass lives in the framework assembly, the entry assembly becomes
				// Assembly-CSharp instead.
				if (entryAssembly_.FullName.StartsWith("BririlinFramework")) {
					entryAssembly_ = Assembly.Load("Assembly-CSharp");
				}
				Type configClass = null;
				// The first Config subclass found in the current assembly is created; if none is
				// found, Config.Create receives null. Every Config field read below depends on
				// this step.
				foreach (Type type in Assembly.Load(ApplicationManager.currentAssemblyName).GetTypes()) {
					if (type.IsSubclassOf(typeof(Config))) {
						configClass = type;
						break;
					}
				}
				Config.Create(configClass);

				// Editor builds use a product-named folder under persistentDataPath, Windows
				// players use Application.dataPath, and other platforms except iPhone use
				// persistentDataPath directly.
				if (Config.UNITY_EDITOR) {
					dataPath_ = Application.persistentDataPath + "/" + Application.productName;
				} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
					String saveDataDir = Application.persistentDataPath + "/" + Application.productName;
					// The second candidate folder is the temporary cache path with "Caches"
					// replaced by "Application Support".
					String normalPath = Application.temporaryCachePath.Replace("Caches","Application Support");
					String iCloudPath = "";

					// 保存セーブデータパスの適用
					if (Config.LANGUAGE == -1) {
						// When LANGUAGE is -1, a folder name stored in ppName.inf overrides the
						// product-named save folder.
						try {
							String grayProductNameFile = Application.persistentDataPath + "/ppName.inf"; // 保存セーブデータパス名
							if (File.Exists(grayProductNameFile)) {
								saveDataDir = Application.persistentDataPath + "/" + File.ReadAllText(grayProductNameFile);
								if (Config.PRINT) {
									Log.Info("persistent    Load[" + saveDataDir + "]");
								}
							}
						} catch (Exception e) {
							Log.Info("保存セーブデータパスの適用に失敗しました。" + e);
						}
						try {
							// If that folder is missing, a folder is chosen from the
							// subdirectories of persistentDataPath, and its name is written to
							// ppName.inf so that later launches reuse it.
							if (Directory.Exists(saveDataDir)) {
								if (Config.PRINT) {
									Log.Info("persistent    Already[" + saveDataDir + "]");
								}
							} else {
								if (Config.PRINT) {
									Log.Info("persistent    Not Found[" + saveDataDir + "]");
								}
								String[] children = Directory.GetDirectories(Application.persistentDataPath);
								String effectivePath = "";
								for (int i = 0; i < children.Length; i++) {
									if (Config.PRINT) {
										Log.Info("    dirs[" + i + "]" + children[i]);
									}
									if (!children[i].EndsWith("/Unity")) {
										effectivePath = children[i];
										if (Config.PRINT) {
											Log.Info("    effectivePath    Set[" + effectivePath + "]");
										}
									}
								}
								// With exactly one subdirectory the folder becomes "gm" plus PID
								// whatever that subdirectory is called. With exactly two, such as
								// .../Unity and .../Save, the one not ending in /Unity is adopted.
								// Other counts keep the product-named folder.
								if (children.Length == 1) {
									saveDataDir = Application.persistentDataPath + "/gm" + Config.PID;
								} else if (children.Length == 2 && effectivePath.Length > 0) {
									saveDataDir = effectivePath;
									if (Config.PRINT) {
										Log.Info("persistent = effectivePath["+effectivePath+"]");
									}
								}
								String grayProductNameFile = Application.persistentDataPath+"/ppName.inf";

								// Only the last path segment is stored, for example gm123 from
								// .../gm123.
								String[] parts = StringUtil.Split(saveDataDir, "/");
								String saveDataName = parts[parts.Length-1];

								File.WriteAllText(grayProductNameFile, saveDataName, Encoding.UTF8);
								if (Config.PRINT) {
									Log.Info("persistent    Write[" + saveDataName + "]");
								}
							}
						} catch (Exception e) {
							Log.Info("新しいセーブデータパスの適用に失敗しました。" + e);
						}
					}
					// ディレクトリの適用
					if (Config.ICLOUD) {
						iCloudPath = normalPath;
						dataPath_ = saveDataDir;
					} else {
						iCloudPath = saveDataDir;
						dataPath_ = normalPath;
					}
					// 移行
					if (Directory.Exists(iCloudPath) && Directory.GetDirectories(iCloudPath).Length !=0) {
						if (!Directory.Exists(dataPath_) || Directory.GetDirectories(dataPath_).Length == 0) {
							bool success = false;
							try {
								CopyDirectory(iCloudPath, dataPath_);
								success = true;
							} catch (Exception e) {
								Log.Info("移行に失敗しました。" + e);
								// On a failed copy, the partial target is deleted and the app
								// keeps using the source folder.
								if (Directory.Exists(dataPath_)) {
									Directory.Delete(dataPath_, true);
								}
								dataPath_ = iCloudPath;
							}
							if (success) {
								Directory.Delete(iCloudPath, true);
							}
						}
					}
					Log.Info("[DataPath] " + dataPath_);
				} else if (Application.platform == RuntimePlatform.WindowsPlayer) {
					dataPath_ = Application.dataPath;
					Log.Info("DataPath[Windows] " + dataPath_);
				} else {
					dataPath_ = Application.persistentDataPath;
				}
				// created_ is set before OnAwake and the rest of setup; CheckUiThread stops
				// warning from here on.
				created_ = true;
				OnAwake();
				{
					// Each child of the BririlinFramework object must carry a MonoBehaviour with
					// an instance OnCreate method; anything thrown here goes to Error.
					GameObject framework = GameObject.Find("BririlinFramework");
					if (framework != null) {
						for (int i = 0; i < framework.transform.childCount; i++) {
							MonoBehaviour comp = framework.transform.GetChild(i).gameObject.GetComponent<MonoBehaviour>();
							comp.GetType().GetMethod("OnCreate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(comp, new object[0]);
						}
					}
					// The plugin is initialised before notifications, analytics and the fullscreen
					// setting use it.
					BririlinPlugin.Init(Language.Get(), Config.PRINT, Config.BASE64_PUBLIC_KEY);
					BririlinPlugin.CancelNotifications(true, false);
					BririlinPlugin.SetNotificationBackground(false);
					AnalyticsTracker.Setup();
					if (Config.FULLSCREEN) {
						if (Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight) {
							Config.FULLSCREEN = true; // 縦画面になったことがある(FireOSのバグ?再起動で戻った)
						}
					}
					if (!Config.FULLSCREEN) {
						BririlinPlugin.Fullscreen(false);
					}
					Camera.main.orthographicSize = Screen.height/2; // カメラ倍率/2
					Camera.main.transform.position = new Vector3(Screen.width / 2, Screen.height/2, Camera.main.transform.position.z);

					metrics_ = new DisplayMetrics();
					Canvas.GetInstance().SetDisplayCurrent(this);
					platform_ = SystemInfo.deviceModel;
					defaultOrientation_ = Screen.orientation;
					// On the first run the current assembly's static fields are backed up; on
					// later runs they are restored from that backup.
					if (Config.MULTIPLE_PACKAGE) {
						Assembly assem = ApplicationManager.Current;
						if (!ApplicationManager.CheckBackupedStaticFields(assem)) {
							ApplicationManager.BackupStaticFields(assem);
						} else {
							ApplicationManager.RestoreStaticFields(assem);
						}
					}

					Log.Info("[Test] Dll is success!");

					// The subclass's OnCreate runs before Language.Init and before the resource
					// managers below are assigned.
					OnCreate();
					Language.Init();

					// ResourceManagerの静的変数resourceを初期化
					Assembly assembly = Assembly.GetAssembly(GetType());
					foreach (Type type in assembly.GetTypes()) {
						// Each type named R.Framework.Name gets a ResourceManager loaded under the
						// lowercased name, for example "title" for R.Framework.Title, stored in
						// its public static resource property.
						Match m = Regex.Match(type.FullName, "^R\\.Framework\\.([a-zA-Z0-9_]+)$");
						if (m.Success) {
							ResourceManager res = new ResourceManager(null, null, null, null, null, null, null);
							res.Load(assembly, m.Groups[1].Value.ToLower());
							type.GetProperty("resource", BindingFlags.Static | BindingFlags.Public).SetValue(null, res, new object[0]);
						}
					}

					// Library resources are loaded from this framework's assembly, and their
					// images get SetExpiration(true, 40). A load failure is swallowed, leaving
					// R.Library.Kairolib.resource, and so GetResource, at its earlier value.
					String[] names = new String[] { "kairolib" };
					for (int i = 0; i < names.Length; i++) {
						try {
							ResourceManager res = new ResourceManager(null, null, null, null, null, null, null);
							res.Load(Assembly.GetAssembly(typeof(IApplication)), names[i]);
							foreach (Image img in res.img) {
								if (img != null) {
									img.SetExpiration(true, 40);
								}
							}
							if (i == 0) {
								R.Library.Kairolib.resource = res;
							}
						} catch {
						}
					}

					// Translation ends up enabled only when both TRANSLATE and LANG_EN_ENABLE are
					// set.
					Language.TranslateEnable = Config.TRANSLATE;
					if (!Config.LANG_EN_ENABLE) {
						Language.TranslateEnable = false;
					}
				}
			} catch (Exception e) {
				Error(e);
			}
		}

		/** フォルダごと -> 汎用 */
		private static void CopyDirectory(String src, String dst) {
			// A missing source copies nothing.
			if (!Directory.Exists(src)) {
				return;
			}
			Directory.CreateDirectory(dst);
			foreach (String file in Directory.GetFiles(src)) {
				// File.Copy without overwrite throws when the target file already exists; the
				// exception reaches the migration catch in Awake.
				File.Copy(file, dst + "/" + Path.GetFileName(file));
			}
			foreach (String sdir in Directory.GetDirectories(src)) {
				CopyDirectory(sdir, dst + "/" + Path.GetFileName(sdir));
			}
		}

		private void Start() {
			try {
				if (!Config.FULLSCREEN) {
					BririlinPlugin.Fullscreen(false);
				}

				// With a one-second fixed step, FixedUpdate runs at most about once per game
				// second.
				Time.fixedDeltaTime = 1.0f;

				if (Config.UNITY_EDITOR) {
					// In the editor, processes named UnityDialogs are killed at start, as they are
					// again on quit.
					foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcessesByName("UnityDialogs")) {
						p.Kill();
					}
				}

				// A configured maximum is applied at once through the same deferred resolution
				// change.
				if (!float.IsNaN(resolutionScaleMax_)) {
					SetResolutionScaleRatio(resolutionScaleMax_);
				}

				Camera.main.orthographicSize = Screen.height/2; // カメラ倍率/2
				Camera.main.transform.position = new Vector3(Screen.width / 2, Screen.height/2, Camera.main.transform.position.z);

				if (QualitySettings.GetQualityLevel() >= 1) {
					if (Config.DEBUG) {
						BririlinPlugin.ShowToast("Quality Settings が "+ QualitySettings.names[QualitySettings.GetQualityLevel()] +" の為、古い端末で速度低下の恐れがあります。"+ QualitySettings.names[0] +", "+ QualitySettings.names[1] +" を推奨します。", 0);
					}
				}

				OnStart();

				// Start ends by treating the app as focused and visible, calling
				// OnApplicationFocus(true) itself.
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
				OnApplicationFocus(true);
				visible_ = true;
			} catch (Exception e) {
				Error(e);
			}
		}

		private void FixedUpdate() {
		}

		private void Update() {
			Profiler.FrameUpdate();
			Profiler.BeginSample("Update");
			try {
			// measureCPUTime_ marks the start of the frame's CPU work; the FAST_LOADER loop in
			// OnGUI measures its budget from here.
			measureCPUTime_ = JSystem.CurrentTimeMillis();

			if (lastScreenHeight_ == 0) {
				lastScreenHeight_ = Screen.height;
			} else {
				// The first frame only records the height; a change seen before frame 20 sets
				// TouchOffset and records the new height.
				if (lastScreenHeight_ != Screen.height && GetCurrentApp().GetTotalFrames() < 20) {
					TouchOffset = true;
					lastScreenHeight_ = Screen.height;
				}
			}

			// The advertising id is polled each frame while requested; plugin status 0 or 1 stores
			// the id and stops polling.
			if (updateAdvertisingId_) {
				int ret = BririlinPlugin.CheckAdvertisingId();
				if (ret == 0 || ret == 1) {
					advertisingId_ = BririlinPlugin.GetAdvertisingId();
					updateAdvertisingId_ = false;
				}
			}

			// A value of 3 becomes 2, then 1, and the third frame quits; each of those frames
			// returns before any app logic runs.
			if (delayQuitFrames_ > 0) {
				if (delayQuitFrames_ == 1) {
					Application.Quit();
				} else {
					delayQuitFrames_--;
				}
				return;
			}

			if (TerminateCheck()) {
				return;
			}

			if (Config.DEBUG) {
				if (Input.GetKeyDown(KeyCode.Q)) {
					Language.TranslateEnable = !Language.TranslateEnable;
				}
			}
			// While the editor is paused, the frame stops here, so frame counting and tasks halt.
			if (Config.UNITY_EDITOR && isPause_) {
				return;
			}

			// Resolution commits and the frame counter come before the task queues, so tasks and
			// OnUpdate see the new frame number.
			Image.asyncImageTime_ = 0;
			UpdateResolution();

			totalFrames_++;

			commonFramesUpdate_ = true;
			long updateBegin = JSystem.CurrentTimeMillis();

			update_ = true;
			// Display metrics refresh at most about once per second, and not while
			// FepPanel.Current is set.
			if (JSystem.CurrentTimeMillis() - lastUpdateDisplayMetrics_ > 1000 && FepPanel.Current == null) {
				DisplayMetrics.Update();
				lastUpdateDisplayMetrics_ = JSystem.CurrentTimeMillis();
			}
			try {
				SoundPlayer.GetInstance().UpdateJingle();
				// Work posted by other threads runs first, then RunOnUpdate work, then OnUpdate,
				// all with update_ true so RunOnUpdate calls made here run inline.
				ExecuteUIMethods();
				ExecuteUpdateMethods();
				OnUpdate();
				// Duplicate subscriptions are removed before raising Updated, so each handler runs
				// once per frame.
				RemoveDuplicateEvents(ref Updated);
				if (Updated != null) {
					Updated(this, System.EventArgs.Empty);
				}
			} catch (Exception e) {
				Error(e);
			} finally {
				update_ = false;
			}
			updateTime_ = JSystem.CurrentTimeMillis() - updateBegin;
			} finally {
			Profiler.EndSample();
			}
			// A second check catches forms that closed during this frame's update.
			TerminateCheck();
		}

		private void LateUpdate() {
			// LateUpdate gives resolution commits and cross-thread tasks another chance after
			// every Update has run.
			if (TerminateCheck()) {
				return;
			}
			UpdateResolution();
			ExecuteUIMethods();
			TerminateCheck();
		}

		private void OnPreRender() {
			// renderTime_ in OnGUI is measured from this timestamp.
			renderBeginTime_ = JSystem.CurrentTimeMillis();
		}

		private void OnGUI() {
			if (TerminateCheck()) {
				return;
			}
			UpdateResolution();

			// Nothing is drawn while a change settles or while a requested size has not yet
			// appeared.
			if (resolutionChangedWait_ > 0) {
				resolutionChangedWait_--;
				return;
			}
			if (changeResolution_) {
				return;
			}
			rendering_ = true;
			try {
				ExecuteUIMethods();
				// When no built-in box is active, mouse events feed Canvas input and drawing
				// happens only on Repaint. While a box is active, OnDraw runs on every OnGUI
				// event.
				if (IsEndGUI()) {
					Canvas c = Canvas.GetInstance();
					if (c.touchCancel_) {
						if (Input.touchCount == 0) {
							c.touchCancel_ = false;
						}
					}
					// Only mouse down, up and drag events reach Canvas.OnInputUpdate.
					if (Event.current.type == EventType.MouseUp
						|| Event.current.type == EventType.MouseDown
						|| Event.current.type == EventType.MouseDrag) {
						c.OnInputUpdate();
					}
					// After termination, Repaint events also stop here.
					if (Event.current.type != EventType.Repaint || termination_) {
						// 終了チェック
						return;
					}
				}
				try {
					Profiler.BeginSample("OnDraw");
					try {
						// Seb animation advances only when commonFramesUpdate_ is set, while the
						// per-frame render flags are reset on every draw.
						if (commonFramesUpdate_) {
							bririlin.unity.ui.Seb.ThisFrameRenderAnimation();
						}
						bririlin.unity.ui.Seb.ResetThisFrameRender();
						Graphics.InitGUIGroup();
						OnDraw();
					} finally {
					Profiler.EndSample();
					}
				} catch (Exception e) {
					// A drawing error after termination is ignored; otherwise the error dialog is
					// shown and every form is removed.
					if (!termination_) {
						Error(e);
						FormManagerBase fm = GetFormManager();
						if (fm != null) {
							fm.RemoveAllForms();
						}
					}
				} finally {
					Graphics.EndGUIGroup();
				}
			} finally {
				rendering_ = false;
			}

			// The built-in box is drawn after OnDraw, so it appears on top of the app's drawing.
			if (Config.GUI_INPUTPANEL) {
				DrawGUI();
			}

			renderTime_ = JSystem.CurrentTimeMillis() - renderBeginTime_;

			// Draw call counts are sorted by name and logged with their total, one name per line.
			if (Log.IsLoggingDrawCall) {
				Dictionary<String, int> dmap = Log.EndLogDrawCall();
				int totalCount = 0;
				List<KeyValuePair<String, int>> l = new List<KeyValuePair<string, int>>();
				foreach (KeyValuePair<String, int> m in dmap) {
					l.Add(m);
					totalCount += m.Value;
				}
				KeyValuePair<String, int>[] drawCallLogs = l.ToArray();
				ArrayUtil.Sort(drawCallLogs, delegate (KeyValuePair<String, int> v1, KeyValuePair<String, int> v2) {
					return v1.Key.CompareTo(v2.Key);
				});
				String s = "========== DrawCallLog ==========\ncalls ["+totalCount+"]";
				foreach (KeyValuePair<String, int> dl in drawCallLogs) {
					if (s.Length > 0) {
						s += "\n";
					}
					s += "["+StringUtil.FormatString(dl.Value+"", 2)+"] "+dl.Key;
				}
				Log.Info(s);
			}
			if (Log.IsLoggingMesh) {
				List<Log.MeshLog> meshLogs = Log.EndLogMesh();
				// Entries are sorted by descending Z; differences below 0.0001 compare as equal
				// because the difference is scaled by 10000 and truncated.
				ArrayUtil.Sort(meshLogs, delegate (Log.MeshLog x, Log.MeshLog y) {
					return (long)((y.Z - x.Z)*10000);
				});
				String s = "========== Mesh ==========";
				for (int i = 0; i < meshLogs.Count; i++) {
					Log.MeshLog ml = meshLogs[i];
					String pos = "("+ml.X+","+ml.Y+")";
					// Consecutive entries with the same image and Z are merged into one line
					// listing all their positions, and the outer loop skips the merged entries.
					for (int j = i+1; j < meshLogs.Count; j++) {
						Log.MeshLog next = meshLogs[j];
						if (ml.Image == next.Image && ml.Z == next.Z) {
							pos += "("+next.X+","+next.Y+")";
							i = j;
						} else {
							break;
						}
					}
					if (s.Length > 0) {
						s += "\n";
					}
					s += "["+ml.Z+"] "+ml.Image+" "+pos;
				}
				Log.Info(s);
			}

			if (Config.FAST_LOADER) {
				// ロード時は、利用可能なCPU時間がある限り複数フレーム描画
				long limitTime = (long)(1000.0f / GetFormManager().GetTargetFps());
				// The budget is one frame at the target rate: at 30 fps it is 33 ms and the idle
				// limit 16 ms. The loop keeps draining the UI queue while the frame is within
				// budget and a task ran within the last idle limit.
				long wait = limitTime / 2;
				if (JSystem.CurrentTimeMillis() - measureCPUTime_ < limitTime) {
					long lastJobTime = JSystem.CurrentTimeMillis();
					while (JSystem.CurrentTimeMillis() - measureCPUTime_ < limitTime
						&& JSystem.CurrentTimeMillis() - lastJobTime < wait) {
						if (ExecuteUIMethods() > 0) { // Updateから呼び出しもある。
							lastJobTime = JSystem.CurrentTimeMillis();
						}
					}
				}
			}
		}

		/// <summary>
		/// Keeps the first of each target and method pair and unsubscribes the later copies; three
		/// identical handlers end up as one.
		/// </summary>
		private void RemoveDuplicateEvents(ref EventHandler eventHandler) {
			if (eventHandler == null) {
				return;
			}
			Delegate[] d = eventHandler.GetInvocationList();
			for (int i = 0; i < d.Length; i++) {
				Delegate q = d[i];
				if (q != null) {
					for (int j = i+1; j < d.Length; j++) {
						// Matched entries are set to null in the copied list so later passes skip
						// them.
						if (d[j] != null && d[i].Target == d[j].Target && d[i].Method == d[j].Method) {
							eventHandler -= (EventHandler)d[j];
							d[j] = null;
						}
					}
				}
			}
		}

		private void OnApplicationPause(bool pauseStatus) {
			isPause_ = pauseStatus;
			// On pause: pending notifications are sent, background notifications are enabled,
			// Hidden is raised, and every form is suspended from the last index down, ignoring
			// errors, before Deactivate and OnSuspend.
			if (pauseStatus) {
				// NOTE ポーズ状態ではUI管理者が動いてないので通知待ちになるので一時的に処理する
				NotifyManager nm = NotifyManager.GetInstance();
				if (nm != null) {
					nm.DoNotify();
				}

				BririlinPlugin.SetNotificationBackground(true);
				FormManagerBase.ProcessEvent(AppEventType.Hidden);

				FormManagerBase fm = GetFormManager();
				for (int i = fm.GetFormsNum() - 1; i >= 0; i--) {
					FormBase form = fm.GetForm(i);
					try {
						fm.DoMethod(form, FormManagerBase.CallMethodType.Suspend, null);
					} catch (Exception) {
					}
				}
				Deactivate();
				OnSuspend();
				// The license check waits for the next resume.
				resumeLicenseCheck_ = true;
			} else {
				// On resume: pending notifications are cancelled and forms are resumed in the same
				// last-to-first order, then account, async connections and server time are
				// refreshed.
				NotifyManager nm = NotifyManager.GetInstance();
				if (nm != null) {
					nm.DoCancel();
				}
				BririlinPlugin.SetNotificationBackground(false);
				FormManagerBase.ProcessEvent(AppEventType.Resume);
				AnalyticsTracker.DispatchPageView();
				FormManagerBase fm = GetFormManager();
				for (int i = fm.GetFormsNum() - 1; i >= 0; i--) {
					FormBase form = fm.GetForm(i);
					try {
						fm.DoMethod(form, FormManagerBase.CallMethodType.Resume, null);
					} catch (Exception) {
					}
				}
				// BririlinAccount resumes only when its login page was opened.
				if (BririlinAccount.IsOpendLoginPage) {
					BririlinAccount.Resume();
				}
				OnResume();
				StartAsyncConnectThread();
				ClockTime.UpdateServerTime();

				// The deferred license check runs only when the plugin's check count is above
				// zero, and the flag is cleared either way.
				if (resumeLicenseCheck_) {
					if (BririlinPlugin.licenseCheckCount_ > 0) {
						GooglePlayLicenseCheck();
					}
					resumeLicenseCheck_ = false;
				}
			}
		}

		public void StartAsyncConnectThread() {
			// A new thread starts only when none is running and a logged-in BririlinBase has
			// queued async connections.
			BririlinBase kb = BririlinBase.GetInstance();
			if (kb != null
				&& ExecuteAsyncConnectThread_ == null
				&& kb.IsLogin() && kb.GetAsyncConnectNum() > 0) {
				ExecuteAsyncConnectThread_ = new JThread(ExecuteAsyncConnectMethod);
				ExecuteAsyncConnectThread_.Start();
			}
		}

		private void ExecuteAsyncConnectMethod() {
			BririlinBase kb = BririlinBase.GetInstance();
			// Connections run inside the ReadyConnection scope; their errors are swallowed.
			using (kb.ReadyConnection()) {
				try {
					BririlinBase.ExecuteAsyncConnects();
				} catch {
				} finally {
					// The field is cleared before the save, so StartAsyncConnectThread may start
					// another thread while the save is still pending.
					ExecuteAsyncConnectThread_ = null;
				}
			}
			// The save is done on the UI thread while this worker thread waits for it.
			GetCurrentApp().RunOnUiThread(delegate {
				kb.Save();
			}, true);
		}

		public void OnApplicationFocus(bool focusStatus) {
			// In the editor, while openBrowsing_ is set, focus changes act as pause and resume;
			// without it, a loss of focus is ignored.
			if (Config.UNITY_EDITOR) {
				if (openBrowsing_) {
					OnApplicationPause(!focusStatus);
					if (focusStatus) {
						openBrowsing_ = true;
					}
				} else {
					if (!focusStatus) {
						return; // ShareDialogなどが開かれているとき最小化
					}
				}
			}
			// In the editor a loss of focus stops here even after the pause path, so only gaining
			// focus reaches the code below.
			if (Config.UNITY_EDITOR && !focusStatus) {
				return;
			}
			// Gaining focus calls OnRestart and shows the app; losing it hides the app,
			// deactivates the forms, calls OnStop and suspends sound.
			isFocus_ = focusStatus;

			if (focusStatus) {
				OnRestart();
				visible_ = true;
			} else {
				visible_ = false;
				Deactivate();
				OnStop();
				SoundPlayer.GetInstance().Suspend();
			}
		}

		private void OnApplicationQuit() {
			// On quit, pending notifications are sent and Exit is raised before the OnDestroy hook
			// and the plugin's Finish.
			NotifyManager nm = NotifyManager.GetInstance();
			if (nm != null) {
				nm.DoNotify();
			}
			BririlinPlugin.SetNotificationBackground(true);
			FormManagerBase.ProcessEvent(AppEventType.Exit);
			// OnDestroy is the subclass hook for shutdown work.
			OnDestroy();
			BririlinPlugin.Finish();

			if (Config.UNITY_EDITOR) {
				foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcessesByName("UnityDialogs")) {
					p.Kill();
				}
			}
		}

		private bool TerminateCheck() {
			// FormManザが0個になるまで進めないようにする
			FormManagerBase fm = GetFormManager();
			// Shuts down only when the form manager is missing or empty and no delayed quit is
			// pending; once a delay is set, later checks do nothing.
			if (fm == null || fm.GetFormsNum() == 0) {
				if (delayQuitFrames_ <= 0) {
					Terminate();

					if (Config.UNITY_EDITOR) {
						// In the editor, play mode is stopped by setting
						// EditorApplication.isPlaying through reflection.
						Type type = Type.GetType("UnityEditor.EditorApplication, UnityEditor.dll");
						if (type != null) {
							type.GetProperty("isPlaying").SetValue(null, false, null);
						}
					}
					// When a browser was opened in this same frame, quitting waits
					// COMMON_FRAME_MAX frames, counted down in Update; otherwise the application
					// quits now. A true result tells the caller to skip the rest of its frame
					// work.
					if (Canvas.lastOpenBrowserFrame_ == GetTotalFrames()) {
						delayQuitFrames_ = COMMON_FRAME_MAX;
					} else {
						Application.Quit();
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Subclass hooks: OnCreate runs inside Awake, OnStart at the end of Start, OnRestart and
		/// OnStop on focus changes, OnSuspend and OnResume on pause changes, and OnDestroy from
		/// OnApplicationQuit.
		/// </summary>
		protected virtual void OnCreate() {
		}

		protected virtual void OnStart() {
			// onCreateあと呼ばれる
		}

		protected virtual void OnRestart() {
			// 停止中、再起動
		}

		protected virtual void OnStop() {
			// visible_ = false, 停止
		}

		protected virtual void OnResume() {
			// visible_ = true; ポーズの解除
		}

		protected virtual void OnSuspend() {
			// visible_ = false; ポーズに移行
		}

		protected virtual void OnRender() {
		}

		protected virtual void OnDestroy() {
			// 終了
		}
	}
}

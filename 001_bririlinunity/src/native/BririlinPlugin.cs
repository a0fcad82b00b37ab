/*
 * Bridges Unity C# code to a Java helper plugin. On Android outside the editor it calls static
 * Java methods through AndroidJavaClass handles; everywhere else it falls back to fixed values,
 * Unity's Screen and File APIs, or Dialog.ShowUnityDialog. Init must run first, because it stores
 * app_ and creates the Java class handles that almost every other method uses. Most calls are
 * wrapped in app_.RunOnUiThread, and the lambda's return value is cast back to the expected type.
 * Device facts such as SDK level, release, signature and app size are cached in static fields with
 * sentinel values (-1, null, int.MaxValue), and ResetResolution and ResetAppSize clear the size
 * caches. Several features run in three steps (start, poll until finished, fetch result), among
 * them the license check, the Fep/input panel, the language panel and the advertising ID.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using System.Collections.Generic;
using bririlin.common.cfg;
using bririlin.unity.ad;
using bririlin.unity.form;
using bririlin.unity.native.util;
using bririlin.unity.panel;
using bririlin.unity.system;
using bririlin.unity.util;
using bririlin.unity.type;
using bririlin.unity.ui;

using java.lang;
using java.util;
using System.Linq;

using Canvas = bririlin.unity.ui.Canvas;
using Graphics = bririlin.unity.ui.Graphics;

namespace bririlin.unity.native
{
    /// <summary>
    /// プラットフォーム基盤用Pluginクラス
    /// </summary>
    /// <includeBeforetest des="attach_Android_Windows_Mac" />
    public static class BririlinPlugin
    {
        // アプリ種別・ビルド種別
        private const int APPLITYPE_ANDROID = 2;
        /// <summary>
        /// Compared with Config.APPLI_TYPE in GetPackageName, ImeOnBlock and ShowFepPanel, where
        /// the iOS build gets fixed results ("", or the input text echoed back) instead of a native
        /// call.
        /// </summary>
        private const int APPLITYPE_IOS = 3;
        /// <summary>
        /// When Config.BUILD_TYPE equals this value, Init passes Config.APP_ID to the Java init,
        /// and _getAppHeight uses Screen.height on SDK 26 and above.
        /// </summary>
        private const int BUILDTYPE_KAIROPASS_PRODUCT = 3;

        /// <summary>
        /// Set by Init and dereferenced by nearly every member here, so Init has to be called
        /// before anything else in this class; until then it is null.
        /// </summary>
        private static IApplication app_;

        // 言語選択結果情報
        private static LanguageSelectForm languageDialog_ = null;

        /// <summary>
        /// Tri-state: -1 until LicenseCheck gets a 0 result and finishes the pass query, then 1 if
        /// googlePassCheck returned 0 and 0 otherwise. Once set it is never re-queried, and
        /// IsPassUser reads it.
        /// </summary>
        internal static int isLicenseV1_ = -1;

        // プラットフォーム基盤用JavaPluginクラス宣言
        private static AndroidJavaClass PluginConfig;
        /// <summary>
        /// Assigned only in Init on Android outside the editor, so it stays null on other
        /// platforms; every use below sits behind the same APPLI_TYPE/UNITY_EDITOR test or runs on
        /// a path only Android reaches.
        /// </summary>
        private static AndroidJavaClass Utility;
        /// <summary>
        /// Handle to android.os.Build$VERSION, read for the static fields SDK_INT in _getSDK and
        /// RELEASE in _getRelease.
        /// </summary>
        private static AndroidJavaClass VERSION;

        // 言語選択結果情報
        private static string[] languageResults_;

        /// <summary>
        /// Fepパネル結果定数(OkPressed)
        /// </summary>
        public const int INPUT_IDOK = 1;

        /// <summary>
        /// Fepパネル結果定数(CancelPressed)
        /// </summary>
        public const int INPUT_IDCANCEL = 2;
        // Fepパネル情報
        private static string fepTitle_;
        /// <summary>
        /// StartFepPanel saves its title, text and button strings in these fields so that
        /// GetFepPanelResult can show the editor input dialog later with the same arguments.
        /// </summary>
        private static string fepText_;
        private static int fepMode_;
        private static string fepPositive_;
        private static string fepNegative_;
        private static int fepMaxLength_;

        // 言語パネル情報
        private static string[] langPanelResult_;

        // 言語コード
        private static string[] languageCode_ = null;

        /// <summary>
        /// Counts license check attempts: one per LicenseCheck that returns 0, and one per
        /// LicenseCheckForSugo or LicenseCheckForAu call whatever its outcome, because those
        /// increment in a finally block.
        /// </summary>
        internal static int licenseCheckCount_;

        /// <summary>
        /// Caches filled on first use. null for strings and -1 for the SDK mean "not fetched yet",
        /// so a fetched value is never looked up again while the process lives.
        /// </summary>
        private static string signature_ = null;
        private static int sdk_ = -1;
        private static string release_ = null;
        /// <summary>
        /// Last Screen size seen while no FepPanel was open. GetWidth/GetHeight return these
        /// instead of the live Screen size while FepPanel.Current is non-null. They hold 0 if a
        /// panel is already open on the first call.
        /// </summary>
        private static int lastCanvasWidth_;
 		private static int lastCanvasHeight_;
        /// <summary>
        /// Tri-state cache for IsTablet: -1 means unknown, 1 means tablet, 0 means not a tablet.
        /// </summary>
        private static int isTablet_ = -1;
        /// <summary>
        /// int.MaxValue marks "not yet measured" for the bar height and position caches and the
        /// Unity version, because 0 is a real result for these.
        /// </summary>
        private static int systemBarHeight_ = int.MaxValue;
        /// <summary>
        /// Unlike the other bar caches, this one is overwritten on every GetStatusBarHeight call
        /// that reaches the platform query; ResetResolution puts it back to the sentinel.
        /// </summary>
        private static int statusBarHeight_ = int.MaxValue;
        private static int unityVarsion_ = int.MaxValue;
        private static int statusBarPosition_ = int.MaxValue;
        /// <summary>
        /// App size cache, -1 until first fetched. UpdateAppSize swaps the pair when the
        /// orientation changes, and ResetAppSize and ResetResolution set both back to -1.
        /// </summary>
        private static int appWidth_ = -1;
        private static int appHeight_ = -1;
        /// <summary>
        /// scaleRatio_ is the last GetScaleRatio result. The four Req/App fields hold the inputs it
        /// was computed from, and a call with identical inputs returns it unchanged.
        /// </summary>
        private static float scaleRatio_;
        private static int scaleRatioReqWidth_;
        private static int scaleRatioReqHeight_;
        private static int scaleRatioAppWidth_;
        private static int scaleRatioAppHeight_;
        /// <summary>
        /// Content size at 100% zoom along the game's main axis (height for landscape games, width
        /// otherwise). It is used to derive a ratio without re-measuring while a FepPanel is
        /// showing, and 0 means no ratio has been computed yet.
        /// </summary>
        private static float scaleRatioBase_;
        private static bool scaleRatioLandscape_;
        private static string packageName_ = null;
        /// <summary>
        /// Indexed by GetRegionIndex modulo the array length, so GetRegionName currently always
        /// yields the first entry.
        /// </summary>
        private static readonly string[] REGION_NAMES = new string[] { "jp", "us", "eu", "asia", "hk", "ko", "tw" };
        /// <summary>
        /// Returned by GetSensorHousing in the editor when the screen is landscape. It is internal
        /// so other code can choose which side the simulated housing is on.
        /// </summary>
        internal static Alignment sensorHousingAlignment_ = Alignment.Left;

        /// <summary>
        /// セーフエリア定数「左の位置」
        /// </summary>
        public const int SAFEAREA_LEFT = 0;

        /// <summary>
        /// セーフエリア定数「上の位置」
        /// </summary>
        public const int SAFEAREA_TOP = 1;

        /// <summary>
        /// セーフエリア定数「右の位置」
        /// </summary>
        public const int SAFEAREA_RIGHT = 2;

        /// <summary>
        /// セーフエリア定数「下の位置」
        /// </summary>
        public const int SAFEAREA_BOTTOM = 3;

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <includeBeforetest des="attach_Android" />
        /// <param name="language">対象言語</param>
        /// <param name="log">ADB log 有無</param>
        /// <param name="licenseKey">Google Play LicenseKEY</param>
        /// <include path="items[@value='Plugin']/method[@name='init']/*" />
        public static void Init(int language, bool log, string licenseKey)
        {
            // app_ is assigned before anything else because the RunOnUiThread call below, and
            // every later member, go through it.
            app_ = IApplication.GetCurrentApp();
            // The Java class handles are created only on a real Android build; in the editor or on
            // other platforms they stay null.
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                PluginConfig = new AndroidJavaClass("bririlin.android.plugin.Config");
                Utility = new AndroidJavaClass("bririlin.android.plugin.Utility");
                VERSION = new AndroidJavaClass("android.os.Build$VERSION");
            }
            // The Java-side plugin and AdMob are initialised before the UI-thread call that
            // initialises the Java Config class.
            java.native.JavaPlugin.Init();
            AdMobPlugin.Init();
            app_.RunOnUiThread(() =>
            {
                // KAIROPASS product builds call the four-argument Java init with Config.APP_ID;
                // other Android builds use the three-argument form. On other platforms or in the
                // editor the lambda does nothing.
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR && Config.BUILD_TYPE == BUILDTYPE_KAIROPASS_PRODUCT){
					PluginConfig.CallStatic("init", language, log, licenseKey, Config.APP_ID);
				} else if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
				{
					PluginConfig.CallStatic("init", language, log, licenseKey);
                }
            }, true);
        }
        #region 処理の終了
        /// <summary>
        /// 終了処理
        /// </summary>
        /// <includeBeforetest des="attach_Android" />
        /// <include path="items[@value='Plugin']/method[@name='finish']/*" />
        public static void Finish()
        {
            // Asks the Java Config class to finish on Android; elsewhere the UI-thread call runs
            // an empty body.
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    PluginConfig.CallStatic("finish");
                }
            }, true);
        }
        #endregion
        #region ライセンスのチェック（GooglePlay）

        /// <summary>
        /// General Pass Android用ライセンスチェック
        /// </summary>
        /// <returns>-1:未実行 0:チェック開始 1:OK 2:パッチ適用 3:ライセンス無し 4:ライセンスチェック失敗 5:タイムアウト</returns>
        /// <include path="items[@value='Plugin']/method[@name='licenseCheck']/*" />
        public static int LicenseCheck()
        {
            // Outside Android, or in the editor, the method skips the check entirely and reports 0
            // (OK).
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                // Starting the check and reading its result are separate Java calls: the start
                // call returns at once, and the loop below polls for the outcome.
                app_.RunOnUiThread(() =>
                {
                    Utility.CallStatic("startLicenseCheck");
                }, true);
                int license = -1;
                // Polls every 50 ms until getLicenseCheck stops returning -1 (not run). The loop
                // has no limit of its own; it ends only when the Java side reports a code, which
                // the summary lists as 0 to 5.
                while (true)
                {
                    license = (int)app_.RunOnUiThread(() =>
                    {
                        return Utility.CallStatic<int>("getLicenseCheck");
                    }, true);
                    if (license != -1)
                    {
                        break;
                    }
                    JThread.Sleep(50);
                }
                // Only a 0 (OK) result counts an attempt and can trigger the pass query; every
                // other code is returned untouched.
                if (license == 0)
                {
                    licenseCheckCount_++;
                    // The pass query runs at most once per process: after the first successful
                    // check isLicenseV1_ is 0 or 1 and this block is skipped.
                    if (isLicenseV1_ == -1)
                    {
                        int pass = -2;
                        // Same polling pattern as above, with -2 as the "no answer yet" value, so
                        // -1 is a real answer here.
                        while (true)
                        {
                            pass = (int)app_.RunOnUiThread(() =>
                            {
                                return Utility.CallStatic<int>("googlePassCheck");
                            }
                            , true);
                            if (pass != -2)
                            {
                                break;
                            }
                            JThread.Sleep(50);
                        }
                        // Only a pass result of exactly 0 marks the user as version 1; any other
                        // answer, including -1, stores 0.
                        if (pass == 0)
                        {
                            isLicenseV1_ = 1;
                        }
                        else
                        {
                            isLicenseV1_ = 0;
                        }
                    }
                }
                return license;
            }
            return 0;
        }
        #endregion
        #region ライセンスチェック(Sugo)

        /// <summary>
        /// ライセンスフェック for Sugo.
        /// </summary>
        /// <returns>-1:チェック中 0:ok 1:パッチ利用 2:ライセンス無し 3:失敗 4:タイムアウト</returns>
        public static int LicenseCheckForSugo()
        {
            // Unlike LicenseCheck there is no start/poll step: one Java call returns the code
            // directly. The finally block still counts the attempt when the call throws or on a
            // non-Android platform that returns 0.
            return (int)app_.RunOnUiThread(() =>
            {
                try
                {
                    if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                    {
                        return Utility.CallStatic<int>("licenseCheckForSugo");
                    }
                    return 0;
                }
                finally
                {
                    licenseCheckCount_++;
                }
            }, true);
        }

        /// <summary>
        /// ライセンスフェック for Au.
        /// </summary>
        /// <returns>-1:チェック中 0:ok 1:パッチ利用 2:ライセンス無し 3:失敗 4:タイムアウト</returns>
        public static int LicenseCheckForAu()
        {
            // Same shape as LicenseCheckForSugo but calls the Java licenseCheckForAu method; the
            // attempt is counted in finally whatever happens.
            return (int)app_.RunOnUiThread(() =>
            {
                try
                {
                    if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                    {
                        return Utility.CallStatic<int>("licenseCheckForAu");
                    }
                    return 0;
                }
                finally
                {
                    licenseCheckCount_++;
                }
            }, true);
        }

        #endregion
        #region 署名情報・SDKバージョン・リリースバージョン・タブレット判定情報の取得
        /// <summary>
        /// 署名情報取得
        /// </summary>
        /// <returns>署名情報（指定アプリケーションではないAndroid端末の場合は実行不可且つ空文字を返却）</returns>
        /// <include path="items[@value='Plugin']/method[@name='getSignature']/*" />
        public static string GetSignature()
        {
            // The signature is fetched once. "" from non-Android platforms is not null, so it is
            // cached just like a real signature.
            if (signature_ == null)
            {
                // When CheckUiThread returns true the helper is called directly; otherwise it runs
                // through RunOnUiThread. The same two-way pattern is used by all the cached
                // getters below.
                if (app_.CheckUiThread())
                {
                    signature_ = _getSignature();
                }
                else
                {
                     signature_ = (string)app_.RunOnUiThread(() =>
                     {
                         return _getSignature();
                     }, true);
                }
            }
            return signature_;
        }
        /// <summary>
        /// Returns the signature string from the Java Utility class, or "" off Android and in the
        /// editor.
        /// </summary>
        private static string _getSignature()
        {
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                return Utility.CallStatic<string>("getSignature");
            }
            return "";
        }

        /// <summary>
        /// SDKバージョン取得
        /// </summary>
        /// <returns>SDKバージョン（指定アプリケーションではないAndroid端末の場合は実行不可且つ21を返却）</returns>
        /// <include path="items[@value='Plugin']/method[@name='getSDK']/*" />
        public static int GetSDK()
        {
            // -1 marks the SDK level as unknown. The editor and non-Android builds cache 21, which
            // makes every "GetSDK() >= 26" test in this class false there.
            if (sdk_ == -1)
            {
                if (app_.CheckUiThread())
                {
                    sdk_ = _getSDK();
                }
                else
                {
                    sdk_ = (int)app_.RunOnUiThread(() =>
                    {
                        return _getSDK();
                    }, true);
                }
            }
            return sdk_;
        }
        private static int _getSDK()
        {
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                // Reads the static Java field Build.VERSION.SDK_INT, the device's API level.
                return VERSION.GetStatic<int>("SDK_INT");
            }
            return 21;
        }

        /// <summary>
        /// Androidリリースバージョン取得（数値のみ)
        /// </summary>
        /// <returns>Androidリリースバージョン(数値のみ)</returns>
        /// <include path="items[@value='Plugin']/method[@name='getNumRelease']/*" />
        public static string GetReleaseNumber()
        {
            // Walks the release string from the end. Remove(index) cuts everything from a
            // non-digit, non-dot character to the end, so anything after the first such character
            // from the left is also lost. Example: "5.1a2": '2' is kept, 'a' at index 3 cuts the
            // string to "5.1", and "5.1" is returned.
            string release = GetRelease();
            for (int index = release.Length - 1; index >= 0; --index)
            {
                if (('0' <= release[index] && release[index] <= '9') == false && release[index] != '.')
                {
                    release = release.Remove(index);
                }
            }
            // If nothing numeric survives (for example "R" becomes ""), the method falls back to
            // "7.0". In the editor the fallback release "5.0" passes through unchanged.
            if (release.Length == 0)
            {
                release = "7.0";
            }
            return release;
        }

        /// <summary>
        /// Androidリリースバージョン取得(文字列)
        /// このメソッドは利用しないでください。「GetReleaseNumber」を使用しての判定を推奨します。
        /// </summary>
        /// <returns>Androidリリースバージョン（文字列）（指定アプリケーションではないAndroid端末の場合は「5.0」を返却）</returns>
        /// <include path="items[@value='Plugin']/method[@name='getRelease']/*" />
        public static string GetRelease()
        {
            // Cached after the first call; see GetReleaseNumber for a digits-only form.
            if (release_ == null)
            {
                if (app_.CheckUiThread())
                {
                    release_ = _getRelease();
                }
                else
                {
                    release_ = (string)app_.RunOnUiThread(() =>
                    {
                        return _getRelease();
                    }, true);
                }
            }
            return release_;
        }
        private static string _getRelease()
        {
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                // Reads the static Java field Build.VERSION.RELEASE, the user-visible Android
                // version string.
                return VERSION.GetStatic<string>("RELEASE");
            }
            return "5.0";
        }

        /// <summary>
        /// 利用デバイスがタブレットであるかの判定結果取得
        /// </summary>
        /// <returns>利用デバイスがタブレットであるかの判定結果（指定アプリケーションではないAndroid端末の場合は実行不可且つfalseを返却）</returns>
        /// <include path="items[@value='Plugin']/method[@name='isTablet']/*" />
        public static bool IsTablet()
        {
            // The bool result is stored as 1 or 0 so that -1 can keep meaning "not yet asked".
            if (isTablet_ == -1)
            {
                if (app_.CheckUiThread())
                {
                    isTablet_ = _isTablet() ? 1 : 0;
                }
                else
                {
                    isTablet_ = (bool)app_.RunOnUiThread(() =>
                    {
                        return _isTablet();
                    }, true) ? 1 : 0;
                }
            }
            return isTablet_ == 1;
        }
        private static bool _isTablet()
        {
            // The && chain short-circuits, so the null Utility handle is never touched off Android
            // or in the editor; those cases give false.
            return Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR && Utility.CallStatic<bool>("isTablet");
        }
        #endregion
        #region システムバーの高さ取得

        /// <summary>
        /// システムバーの半分の高さ(縦) / 最大幅(横)取得
        /// </summary>
        /// <returns>システムバーの半分の高さ(縦) / 最大幅(横) </returns>
        /// <include path="items[@value='Plugin']/method[@name='getSystemBarHeight']/*" />
        public static int GetSystemBarHeight()
        {
            // Measured once. Off Android the helper gives 0, and 0 is cached because only
            // int.MaxValue means "unknown".
            if (systemBarHeight_ == int.MaxValue)
            {
                if (app_.CheckUiThread())
                {
                    systemBarHeight_ = _getSystemBarHeight();
                }
                else
                {
                    systemBarHeight_ = (int)app_.RunOnUiThread(() =>
                    {
                        return _getSystemBarHeight();
                    }, true);
                }
            }
            return systemBarHeight_;
        }
        private static int _getSystemBarHeight()
        {
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                // The Java value is scaled by app_.GetResolutionScaleRatio() read as a percentage.
                // The added 0.01 guards against float error before truncation: 96 pixels at ratio
                // 50 gives 48.0 + 0.01, which is 48, and a result of 47.999 would still become 48.
                return (int)(Utility.CallStatic<int>("getSystemBarHeight") * app_.GetResolutionScaleRatio() / 100.0f + 0.01f);
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// ステータスバーの高さを返す.
        /// </summary>
        public static int GetStatusBarHeight()
        {
            // On Android SDK 26 and above this returns 0 without any Java call. In the editor
            // GetSDK is 21, so the editor falls through to the normal query.
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && GetSDK() >= 26)
            {
                return 0;
            }
            // No cache check here: each call re-queries and overwrites statusBarHeight_.
            if (app_.CheckUiThread())
            {
                statusBarHeight_ = _getStatusBarHeight();
            }
            else
            {
                statusBarHeight_ = (int)app_.RunOnUiThread(() =>
                {
                    return _getStatusBarHeight();
                }, true);
            }
            return statusBarHeight_;
        }
        private static int _getStatusBarHeight()
        {
            // GetUnityVarsion concatenates version digits, so Unity 5.2.x gives a three-digit
            // number starting with 52, which is below 530 and yields 0. Version 5.3 and later
            // proceed to the Java query.
            if (GetUnityVarsion() < 530)
            {
                return 0;
            }
            int height = 0;
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                height = (int)(Utility.CallStatic<int>("getStatusBarHeight") * app_.GetResolutionScaleRatio() / 100.0f + 0.01f);
            }
            // A negative height from the platform is clamped to 0.
            if (height < 0)
            {
                height = 0;
            }
            return height;
        }

        /// <summary>
        /// 現在のユニティバージョンを返す
        /// </summary>
        public static int GetUnityVarsion()
        {
            // Builds an integer from the digits of Application.unityVersion, skipping dots and
            // stopping at the first other character. Example: "5.6.4p2" gives "5", "6", "4", then
            // stops at 'p', so the result is 564. The value is computed once and cached.
            if (unityVarsion_ == int.MaxValue)
            {
                string varsion = "";
                string unityVarsion = Application.unityVersion;
                for (int i = 0; i < unityVarsion.Length; ++i)
                {
                    if (unityVarsion[i] == '.')
                    {
                        continue;
                    }
                    int val;
                    if (!int.TryParse(Application.unityVersion[i] + "", out val))
                    {
                        break;
                    }
                    varsion += "" + val;
                }
                unityVarsion_ = int.Parse(varsion);
            }
            return unityVarsion_;
        }

        /// <summary>
        /// ステータスバーのポジションを返す.
        /// 上：0  下：1  左：2  右：3
        /// </summary>
        public static int GetStatusBarPosition()
        {
            // Same SDK 26 short-circuit as GetStatusBarHeight, but here the value is cached after
            // the first query.
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && GetSDK() >= 26)
            {
                return 0;
            }
            if (statusBarPosition_ == int.MaxValue)
            {
                if (app_.CheckUiThread())
                {
                    statusBarPosition_ = _getStatusBarPosition();
                }
                else
                {
                    statusBarPosition_ = (int)app_.RunOnUiThread(() =>
                    {
                        return _getStatusBarPosition();
                    }, true);
                }
            }
            return statusBarPosition_;
        }

        /// <summary>
        /// The Java result follows the codes in GetStatusBarPosition's summary; off Android it is 0
        /// (top).
        /// </summary>
        private static int _getStatusBarPosition()
        {
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                return Utility.CallStatic<int>("getStatusBarPosition");
            }
            return 0;
        }

        /// <summary>
        /// 全画面表示切替
        /// </summary>
        public static void Fullscreen(bool enable)
        {
            // With Config.FULLSCREEN set the call does nothing, so the fullscreen state cannot be
            // switched at run time.
            if (Config.FULLSCREEN)
            {
                return;
            }
             app_.RunOnUiThread(() =>
            {
                // Unity's Screen.fullScreen is always set. The Java fullscreen call is added only
                // below SDK 26 on a real Android build.
                Screen.fullScreen = enable;
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR && GetSDK() < 26)
                {
                    Utility.CallStatic("fullscreen", enable);
                }
            }, true);
        }

        /// <summary>
        /// 全画面表示判定
        /// </summary>
        /// <returns>true：全画面 false：ステータスバー有り</returns>
        public static bool IsFullscreen()
        {
            // Reads Screen.fullScreen, directly or through RunOnUiThread depending on
            // CheckUiThread.
            if (app_.CheckUiThread())
            {
                return _isFullscreen();
            }
            else
            {
                return (bool)app_.RunOnUiThread(() =>
                {
                    return _isFullscreen();
                }, true);
            }
        }
        private static bool _isFullscreen()
        {
            return Screen.fullScreen;
        }

        /// <summary>
        /// コンテンツの画像サイズの取得（横）
        /// </summary>
        /// <returns>画像サイズ（横）</returns>
        public static int GetWidth()
        {
            // Returns the Screen width, or the remembered width while a FepPanel is open; see
            // _getWidth.
            if (app_.CheckUiThread())
            {
                return _getWidth();
            }
            else
            {
                return (int)app_.RunOnUiThread(() =>
                {
                    return _getWidth();
                }, true);
            }
        }
        private static int _getWidth()
        {
            // While FepPanel.Current is non-null the width recorded on the last call without a
            // panel is returned, so Screen changes during the panel do not reach callers.
            if (FepPanel.Current != null)
            {
				return lastCanvasWidth_;
			}
			lastCanvasWidth_ = Screen.width;
            return Screen.width;
        }

		/// <summary>
		/// コンテンツの画像サイズの取得（縦）
		/// </summary>
		/// <returns>画像サイズ（縦）</returns>
		public static int GetHeight(){
			// Same pattern as GetWidth, for the height.
			if (app_.CheckUiThread()){
				return _getHeight();
			} else {
				return (int)app_.RunOnUiThread(() => {
					return _getHeight();
				}, true);
			}
		}
		private static int _getHeight(){
			// While a FepPanel is open, the height recorded before it appeared is returned instead
			// of the live Screen height.
			if (FepPanel.Current != null)
			{
				return lastCanvasHeight_;
			}
			lastCanvasHeight_ = Screen.height;
			return Screen.height;
		}

		/// <summary>
		/// アプリメニューの表示に関係なく、現在のアスペクト比に固定した端末画面の横幅
		/// </summary>
		/// <returns>アスペクト比に固定したデバイスの画面横幅</returns>
        public static int GetAppWidth()
        {
            // In the editor the width is re-read on every call; on devices it is cached until
            // ResetAppSize or ResetResolution clears it.
            if ((appWidth_ == -1) || Config.UNITY_EDITOR)
            {
                if (app_.CheckUiThread())
                {
                    appWidth_ = _getAppWidth();
                }
                else
                {
                    appWidth_ = (int)app_.RunOnUiThread(() =>
                    {
                        return _getAppWidth();
                    }, true);
                }
            }
            return appWidth_;
        }
        private static int _getAppWidth()
        {
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                // Same percentage scaling and +0.01 rounding guard as _getSystemBarHeight. Off
                // Android the plain Screen.width is used.
                return (int)(Utility.CallStatic<int>("getAppWidth") * app_.GetResolutionScaleRatio() / 100.0f + 0.01f);
            }
            return Screen.width;
        }

        /// <summary>
        /// アプリメニューの表示に関係なく、現在のアスペクト比に固定した端末画面の縦幅
        /// </summary>
        /// <returns>アスペクト比に固定した端末画面の縦幅</returns>
        /// <include path="items[@value='Plugin']/method[@name='getAppHeight']/*" />
        public static int GetAppHeight()
        {
            // Mirrors GetAppWidth: re-read in the editor, cached elsewhere.
            if ((appHeight_ == -1) || Config.UNITY_EDITOR)
            {
                if (app_.CheckUiThread())
                {
                    appHeight_ = _getAppHeight();
                }
                else
                {
                    appHeight_ = (int)app_.RunOnUiThread(() =>
                    {
                        return _getAppHeight();
                    }, true);
                }
            }
            return appHeight_;
        }
        private static int _getAppHeight()
        {
            // For KAIROPASS product builds on SDK 26 and above the Unity screen height is used
            // instead of the Java value. The editor never takes this branch because its SDK is 21.
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && GetSDK() >= 26 && Config.BUILD_TYPE == BUILDTYPE_KAIROPASS_PRODUCT)
            {
                return Screen.height;
            }
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                // Java height scaled by the resolution ratio percentage with the same +0.01
                // truncation guard.
                return (int)(Utility.CallStatic<int>("getAppHeight") * app_.GetResolutionScaleRatio() / 100.0f + 0.01f);
            }
            return Screen.height;
        }

        /// <summary>
        /// UnityPlayerの画面座標を修正する
        /// </summary>
        internal static void UpdateAppSize()
        {
            // Does nothing until both sizes have been fetched once.
            if ((appWidth_ == -1) || (appHeight_ == -1))
            {
                return;
            }
            // The pair is swapped only when the cached orientation differs from Screen's. Example:
            // cached 1080x1920 and Screen now 1920x1080 gives true == false, so the values become
            // 1920x1080.
            if ((appWidth_ < appHeight_) == (Screen.width < Screen.height))
            {
                return;
            }
            int size = appWidth_;
            appWidth_ = appHeight_;
            appHeight_ = size;
        }

        /// <summary>
        /// UnityPlayerの画面座標をリセットする
        /// </summary>
        public static void ResetAppSize()
        {
            // Clears both caches and re-fetches at once, so later callers get the current size.
            appWidth_ = -1;
            appHeight_ = -1;
            GetAppWidth();
            GetAppHeight();
        }

        /// <summary>
        /// コンテンツが画面に収まる倍率
        /// </summary>
        /// <param name="width">コンテンツの画像サイズ（横）</param>
        /// <param name="height">コンテンツの画像サイズ（縦）</param>
        /// <returns>ズーム倍率</returns>
        /// <include path="items[@value='Plugin']/method[@name='getScaleRatio']/*" />
        public static float GetScaleRatio(int width, int height)
        {
            // Cache hit only when the requested size and the current app size all match the values
            // used last time. Calling GetAppWidth and GetAppHeight here may itself fill their
            // caches.
            if ((scaleRatioReqWidth_ == width) && (scaleRatioReqHeight_ == height) && (scaleRatioAppWidth_ == GetAppWidth()) && (scaleRatioAppHeight_ == GetAppHeight()))
            {
                return scaleRatio_;
            }
            // While a FepPanel is open the ratio is derived from scaleRatioBase_ and not cached.
            // Example: an earlier width 720 at ratio 150 gave base 480, and a new width 720 gives
            // 72000 / 480 = 150.
            if (Config.LANDSCAPE_GAME)
            {
                if ((FepPanel.Current != null) && (scaleRatioBase_ > 0.0f))
                {
                    return (height * 100) / scaleRatioBase_;
                }
            }
            else
            {
                if ((FepPanel.Current != null) && (scaleRatioBase_ > 0.0f))
                {
                    return (width * 100) / scaleRatioBase_;
                }
            }
            // The inputs are recorded before computing, so the next call with the same sizes hits
            // the cache above.
            scaleRatioReqWidth_ = width;
            scaleRatioReqHeight_ = height;
            scaleRatioAppWidth_ = GetAppWidth();
            scaleRatioAppHeight_ = GetAppHeight();
            if (app_.CheckUiThread())
            {
                scaleRatio_ = _getScaleRatio(width, height);
            }
            else
            {
                scaleRatio_ = (float)app_.RunOnUiThread(() =>
                {
                    return _getScaleRatio(width, height);
                }, true);
            }
            // Stores the content size at 100% along the main axis. Example: a portrait game with
            // width 720 and ratio 150 stores 720 * 100 / 150 = 480.
            if (Config.LANDSCAPE_GAME)
            {
                scaleRatioBase_ = height * 100.0f / scaleRatio_;
            }
            else
            {
                scaleRatioBase_ = width * 100.0f / scaleRatio_;
            }
            return scaleRatio_;
        }
        private static float _getScaleRatio(int width, int height)
        {
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                // When AdMob is enabled, the ad height is passed negated as the last Java argument
                // together with a 0. The Java ratio is then scaled by the resolution ratio
                // percentage.
                int adHeight = 0;
                if (Config.ADMOB_ENABLE)
                {
                    adHeight = AdMobView.GetAdHeight();
                }
                return (Utility.CallStatic<float>("getScaleRatio", width, height, 0, -adHeight) * app_.GetResolutionScaleRatio() / 100.0f);
            }
            // Outside Android the fit-inside ratio is the smaller of the two axis percentages.
            // Example: app 1080x1920 and content 720x1440 give 150 and 133.33, so 133.33 is
            // returned.
            float widthRatio = GetAppWidth() * 100.0f / width;
            float heightRatio = GetAppHeight() * 100.0f / height;

            return (widthRatio < heightRatio) ? widthRatio : heightRatio;
        }
        /// <summary>
        /// パッケージ名取得
        /// </summary>
        /// <returns>パッケージ名（指定アプリケーションではないAndroid端末の場合は実行不可且つ空文字を返却）</returns>
        public static string GetPackageName()
        {
            // Cached after the first lookup, including "" results.
            if (packageName_ == null)
            {
                if (app_.CheckUiThread())
                {
                    packageName_ = _getPackageName();
                }
                else
                {
                    packageName_ = (string)app_.RunOnUiThread(() =>
                    {
                        return _getPackageName();
                    }, true);
                }
            }
            return packageName_;
        }
        private static string _getPackageName()
        {
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                return Utility.CallStatic<string>("getPackageName");
            }
            else if (Config.APPLI_TYPE == APPLITYPE_IOS && !Config.UNITY_EDITOR)
            {
                return "";
            }
            // Editor path: reads the static bundleIdentifier property of
            // UnityEditor.PlayerSettings by reflection. If that type cannot be loaded, "" is
            // returned.
            System.Type type = System.Type.GetType("UnityEditor.PlayerSettings, UnityEditor.dll");
            if (type != null)
            {
                return (string)type.GetProperty("bundleIdentifier").GetValue(null, null);
            }
            return "";
        }

        /// <summary>
        /// iOSバージョンを得る(for iOS)
        /// </summary>
        /// <returns>バージョンフォマットのfloat値</returns>
        /// <include path="items[@value='Plugin']/method[@name='get_iOSVersionF']/*" />
        public static float Get_iOSVersionF()
        {
            // Fixed placeholder; this class never queries an iOS version, and the string variant
            // below likewise always gives "Unknown".
            return 0;
        }
        
        /// <summary>
        /// iOSバージョンを得る(for iOS)
        /// </summary>
        /// <returns>バージョンフォマットのstring値</returns>
        /// <include path="items[@value='Plugin']/method[@name='get_iOSVersionI']/*" />
        public static string Get_iOSVersionS()
        {
            return "Unknown";
        }

        #region ダイアログ

        /// <summary>
        /// 再入防止の排他付きスレッドセーフなダイアログ表示
        /// </summary>
        /// <param name="type">DialogType.INPUT_NONE =0/DialogType.INPUT_ONE= 1/DialogType.INPUT_TWO = 2/DialogType.INPUT_THREE = 3</param>
        /// <param name="title">タイトル</param>
        /// <param name="msg">メッセー ジ</param>
        /// <param name="buttons">ボタンリソース</param>
        public static int ShowDialog(int type, string title, string msg, string buttons = null)
        {
            // The current app is deactivated first. With Config.GUI_DIALOG nothing is shown and -1
            // is returned. Android gets the Java dialog's int result. Elsewhere the first element
            // of the Unity dialog result is parsed as the int.
            return (int)app_.RunOnUiThread(() =>
            {
                IApplication.GetCurrentApp().Deactivate();
                if (Config.GUI_DIALOG)
                {
                    return -1;
                }
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    return Utility.CallStatic<int>("showDialog", type, title, msg, buttons);
                }
                try
                {
                    return int.Parse(Dialog.ShowUnityDialog("dialog", type, title, msg, buttons)[0]);
                }
                catch (System.NullReferenceException)
                {
                    // If the call with buttons throws NullReferenceException, the same dialog is
                    // requested again without the buttons argument.
                    return int.Parse(Dialog.ShowUnityDialog("dialog", type, title, msg)[0]);
                }
            }
            , true);
        }
        #endregion

        #region FepPanel連携

        /// <summary>
        /// IMEを表示(Start〜End制約無し) TypeEditor
        /// </summary>
        /// <param name="text">初期表示文字列</param>
        /// <param name="displayMode">InputResourcesのDisplayを参考にしてください</param>
        /// <param name="inputMode">InputResourcesのInputModeを参考にしてください</param>
        /// <returns>結果文字列</returns>
        /// <include path="items[@value='Plugin']/method[@name='imeOnBlock']/*" />
        public static string ImeOnBlock(string text, int displayMode, int inputMode)
        {
            // Android returns the Java IME result. iOS echoes the initial text back unchanged.
            // Other platforms show the Unity "ime" dialog and return its first element.
            return (string)app_.RunOnUiThread(() =>
            {
                IApplication.GetCurrentApp().Deactivate();
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    return Utility.CallStatic<string>("imeOnBlock", text, displayMode, inputMode);
                }
                if (Config.APPLI_TYPE == APPLITYPE_IOS && !Config.UNITY_EDITOR)
                {
                    return text;
                }
                return Dialog.ShowUnityDialog("ime", text)[0];
            }
            , true);
        }
        #endregion

        #region システム連携
        #region 時刻操作
        /// <summary>
        /// システム時刻の設定
        /// </summary>
        /// <param name="time">設定する時刻をUTCミリ秒で表したもの</param>
        /// <param name="precision">設定する時刻精度、この時間を超えた差異では設定しない</param>
        /// <returns>設定結果</returns>
        public static bool SetClockTime(long time, int precision)
        {
            // The LogAndroidOnly markers trace each step; they print only on Android with
            // Config.PRINT.
            LogAndroidOnly("[BririlinPlugin.SetClockTime] 1");
            object ret = app_.RunOnUiThread(() =>
            {
                LogAndroidOnly("[BririlinPlugin.SetClockTime] [RunOnUiThread] 1-1");
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    LogAndroidOnly("[BririlinPlugin.SetClockTime] [RunOnUiThread] 1-2");
                    Utility.CallStatic("setClockTime", time, precision);
                    LogAndroidOnly("[BririlinPlugin.SetClockTime] [RunOnUiThread] 1-3");
                    // true means only that the Java setClockTime call was made; whether the time
                    // changed, subject to precision, is decided on the Java side. Off Android the
                    // result is false.
                    return true;
                }
                return false;
            }
            , true);
            LogAndroidOnly("[BririlinPlugin.SetClockTime] 2");
            return (bool)ret;
        }
        /// <summary>
        /// システムの時刻を取得する
        /// </summary>
        /// <returns>取得されたシステム時刻のミリ秒表記</returns>
        public static long GetClockTime()
        {
            // Outside Android the time comes from JSystem.CurrentTimeMillis.
            if (app_.CheckUiThread())
            {
                return _getClockTime();
            }
            else
            {
                return (long)app_.RunOnUiThread(() =>
                {
                    return _getClockTime();
                }, true);
            }
        }
        /// <summary>
        /// システムの時刻を取得する
        /// </summary>
        /// <returns>取得されたシステム時刻のミリ秒表記</returns>
        private static long _getClockTime()
        {
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                return Utility.CallStatic<long>("getClockTime");
            }
            return JSystem.CurrentTimeMillis();
        }
        #endregion

        #region バッテリー状態
        /// <summary>
        /// バッテリー情報の取得
        /// </summary>
        /// <returns>バッテリー情報(0:(vStatus = 5:Full)、1:(各％))</returns>
        public static int[] GetBatteryInfo()
        {
            // Per the summary, element 0 carries the status and element 1 the percentage.
            if (app_.CheckUiThread())
            {
                return _getBatteryInfo();
            }
            else
            {
                return (int[])app_.RunOnUiThread(() =>
                {
                    return _getBatteryInfo();
                }, true);
            }
        }
        /// <summary>
        /// バッテリー情報の取得
        /// </summary>
        /// <returns>バッテリー情報(0:(vStatus = 5:Full)、1:(各％))</returns>
        private static int[] _getBatteryInfo()
        {
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
            {
                return Utility.CallStatic<int[]>("getBatteryInfo");
            }
            // Non-Android platforms get two zeros.
            return new int[2];
        }
        #endregion
        #endregion
        #region Fepパネル/InputPanel連携

        /// <summary>
        /// Fepパネル/InputPanelの表示
        /// （Fepの表示はonBlockを利用してください）
        /// </summary>
        /// <param name="title">タイトル文字列</param>
        /// <param name="text">表示文字列</param>
        /// <param name="mode">モード(プレインテキスト：0、プレインテキスト（複数行）:1、数値:2、プレインテキスト（読み取り専用）:3、プレインテキスト（複数行・読み取り専用）:4)</param>
        /// <param name="positive">【プリセット未使用】Positive文字列</param>
        /// <param name="negative">【プリセット未使用】Negative文字列</param>
        /// <param name="maxLength">入力可能数/0以下は無制限</param>
        /// <returns>入力結果取得配列 [0]:入力結果文字列  [1]:未加工結果文字列(サーバー用) [2]:結果(INPUT_IDOK,INPUT_IDCANCEL以外は失敗)</returns>
        /// <include path="items[@value='Plugin']/method[@name='showFepPanel']/*" />
        public static string[] ShowFepPanel(string title, string text, int mode, string positive, string negative, int maxLength = 0)
        {
            // Blocking variant. With Config.GUI_INPUTPANEL set it throws; that configuration is
            // served only by StartFepPanel, IsFepPanelFinish and GetFepPanelResult.
            return (string[])app_.RunOnUiThread(() =>
            {
                IApplication.GetCurrentApp().Deactivate();
                if (Config.GUI_INPUTPANEL)
                {
                    throw new System.Exception("\t\t<<< DA ME DEATH >>>\tCustom Keyboard Change! [A]\t\t");
                }
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    // The Java side returns one string, which StringUtil.GetStrArray splits into
                    // the result array described in the summary.
                    return StringUtil.GetStrArray(Utility.CallStatic<string>("showInputPanel", title, text, mode, positive, negative, maxLength));
                }
                if (Config.APPLI_TYPE == APPLITYPE_IOS && !Config.UNITY_EDITOR)
                {
                    // iOS returns the initial text twice and no result-code element, so callers
                    // must not index [2] there.
                    return new string[] { text, text };
                }
                return Dialog.ShowUnityDialog("input", title, text, positive, negative);
            }
            , true);
        }

        /// <summary>
        /// インプットパネル表示（UnityPlayer ver.）
        /// </summary>
        /// <param name="title">タイトル文字列</param>
        /// <param name="text">表示文字列</param>
        /// <include path="items[@value='Message']/info[@value='Note']/*" />
        /// <include path="items[@value='Plugin']/method[@name='showFepPanel']/params[@name='mode=1']/*" />
        /// <param name="positive">Positive文字列</param>
        /// <param name="negative">Negative文字列</param>
        /// <param name="maxLength">入力可能数</param>
        /// <include path="items[@value='Plugin']/method[@name='showFepPanel']/params[@name='maxLength']/*" />
        public static void StartFepPanel(string title, string text, int mode, string positive, string negative, int maxLength = 0)
        {
            // Arguments are stored first so that GetFepPanelResult can replay the editor dialog.
            // Expected sequence: StartFepPanel, then poll IsFepPanelFinish until true, then
            // GetFepPanelResult.
            fepTitle_ = title;
            fepText_ = text;
            fepMode_ = mode;
            fepPositive_ = positive;
            fepNegative_ = negative;
            fepMaxLength_ = maxLength;

            app_.RunOnUiThread(() =>
            {
                if (Config.GUI_INPUTPANEL)
                {
                    // The GUI input path receives every argument except maxLength; Android passes
                    // maxLength to Java.
                    app_.StartGUI_Input(title, text, mode, positive, negative);
                }
                else if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("startInputPanel", title, text, mode, positive, negative, maxLength);
                }
            }, true);
        }

        /// <summary>
        /// Fepパネル/InputPanelの処理が終了しているか
        /// StartFepPanel後、処理終了を判定するメソッド
        /// Androidのみ有効
        /// </summary>
        /// <returns>処理終了したかどうか</returns>
        /// <include path="items[@value='Plugin']/method[@name='isFepPanelFinish']/*" />
        public static bool IsFepPanelFinish()
        {
            // GUI mode asks app_.IsEndGUI and Android asks Java. Other platforms report finished
            // at once, so in the editor the dialog appears only when GetFepPanelResult is called.
            return (bool)app_.RunOnUiThread(() =>
            {
                if (Config.GUI_INPUTPANEL)
                {
                    return app_.IsEndGUI();
                }
                else if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    return Utility.CallStatic<bool>("isInputPanelFinish");
                }
                return true;
            }
            , true);
        }

        /// <summary>
        /// Fepパネル/InputPanelの結果を取得します
        /// StartFepPanel後、結果を受け取るメソッド
        /// </summary>
        /// <returns>入力結果取得配列 [0]:入力結果文字列  [1]:未加工結果文字列(サーバー用) [2]:結果(INPUT_IDOK,INPUT_IDCANCEL以外は失敗)</returns>
        public static string[] GetFepPanelResult()
        {
            return (string[])app_.RunOnUiThread(() =>
            {
                if (Config.GUI_INPUTPANEL)
                {
                    // A GUI result of 1 yields the entered text twice; any other result gives a
                    // two-element array of nulls.
                    if (app_.GetGUI_Result() == 1)
                    {
                        string str = app_.GetGUI_InputText();
                        return new string[] { str, str };
                    }
                    return new string[2];
                }
                else if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    return StringUtil.GetStrArray(Utility.CallStatic<string>("getInputPanelResult"));
                }
                // Editor path: the input dialog is shown now, synchronously, with the title, text
                // and button strings saved by StartFepPanel.
                return Dialog.ShowUnityDialog("input", fepTitle_, fepText_, fepPositive_, fepNegative_);
            }
            , true);
        }
        #endregion

        #region 設定情報操作
        #region データの保存

        /// <summary>
        /// 設定情報保存（バイナリ）
        /// </summary>
        /// <param name="key">キーとするパス名</param>
        /// <param name="data">保存するバイナリデータ</param>
        public static void PutPreference(string key, byte[] data)
        {
            // The stored key is Config.ROOT_FOLDER + user ID + key with no separator inserted.
            // Example: ROOT_FOLDER "data/", user "42" and key "opt" give "data/42opt". With no
            // current server the user part is "".
            string pn = "";
            bririlin.unity.ui.IServerData rdat = bririlin.unity.ui.IServerData.GetCurrentServer();
            if (rdat != null)
            {
                pn = rdat.GetUserID();
            }
            key = Config.ROOT_FOLDER + pn + key;

            app_.RunOnUiThread(() =>
            {
                Log.Info("PutPreference[key]" + key);
                // Only Android persists the data; elsewhere the call only logs the key.
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("putPreference", key, data);
                }
            }
            , true);
        }
        #endregion

        #region データの呼出し

        /// <summary>
        /// 設定情報取得（バイナリ）
        /// </summary>
        /// <param name="key">キーとするパス名</param>
        /// <returns>取得したバイナリデータ</returns>
        public static byte[] GetPreference(string key)
        {
            // Builds the same prefixed key as PutPreference, so the same caller key reads back
            // what was stored.
            string pn = "";
            bririlin.unity.ui.IServerData rdat = bririlin.unity.ui.IServerData.GetCurrentServer();
            if (rdat != null)
            {
                pn = rdat.GetUserID();
            }
            key = Config.ROOT_FOLDER + pn + key;

            return (byte[])app_.RunOnUiThread(() =>
            {
                Log.Info("GetPreference[key]" + key);
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    // A missing key gives null without calling getPreference; non-Android
                    // platforms always get null.
                    if (!Utility.CallStatic<bool>("existPreference", key))
                    {
                        return null;
                    }
                    return Utility.CallStatic<byte[]>("getPreference", key);
                }
                return null;
            }
            , true);
        }
        #endregion

        #region データの削除

        /// <summary>
        /// 設定情報の削除
        /// </summary>
        /// <param name="key">削除するキーパス</param>
        public static void RemovePreference(string key)
        {
            // As in Put and Get, the key is prefixed with ROOT_FOLDER and the current server user ID,
            // so the key given to PutPreference removes the same entry.
            string pn = "";
            bririlin.unity.ui.IServerData rdat = bririlin.unity.ui.IServerData.GetCurrentServer();
            if (rdat != null)
            {
                pn = rdat.GetUserID();
            }
            key = Config.ROOT_FOLDER + pn + key;
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("removePreference", key);
                }
            }
            , true);
        }
        #endregion

        #region キーの一覧取得

        /// <summary>
        /// 設定情報のキーの文字列配列の取得
        /// </summary>
        /// <returns>キーの文字列配列</returns>
        public static string[] GetPreferenceKeys()
        {
            // Non-Android and editor builds get an empty list. On Android the Java key list
            // arrives as one string split by StringUtil.GetStrArray.
            string[] keys = (string[])app_.RunOnUiThread(() =>
            {
                return Config.APPLI_TYPE != APPLITYPE_ANDROID || Config.UNITY_EDITOR
                    ? new string[0]
                    : StringUtil.GetStrArray(Utility.CallStatic<string>("getPreferenceKeys"));
            }, true);
            List<string> ret = new List<string>();
            foreach (string key in keys)
            {
                // With a non-empty ROOT_FOLDER every key under that folder is kept, whatever user
                // ID follows it. With an empty ROOT_FOLDER only keys without '/' are kept. The
                // returned keys still carry their prefix.
                if (Config.ROOT_FOLDER.Length > 0)
                {
                    if (key.StartsWith(Config.ROOT_FOLDER))
                    {
                        ret.Add(key);
                    }
                }
                else
                {
                    if (!key.Contains('/'))
                    {
                        ret.Add(key);
                    }
                }
            }
            return ret.ToArray<string>();
        }
        #endregion
        #endregion
        #region トースト

        /// <summary>
        /// トーストの表示
        /// </summary>
        /// <param name="text">表示する文字列</param>
        /// <param name="duration">Toast.LENGTH_XX 参照</param>
        public static void ShowToast(string text, int duration = 0)
        {
            // Android shows a native toast with the given duration; other platforms write the text
            // to the Unity log instead.
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("showToast", text, duration);
                }
                else
                {
                    Debug.Log(text);
                }
            }
            , true);
        }
        #endregion
        #region キャプチャ
        /// <summary>
        /// SDカードへの保存
        /// </summary>
        /// <returns>true:正常に保存できたとき</returns>
        /// <param name="file">ファイル名、{date}という文字列を含め場合は日付に置換保存します</param>
        /// <param name="data">上記関数で取得したバイト配列</param>
        public static bool SaveToSd(string file, byte[] data)
        {
            // Convenience overload that discards the resulting file name.
            string s;
            return SaveToSd(file, data, out s);
        }

        /// <summary>
        /// SDカードへの保存（出力ファイル名付き）
        /// </summary>
        /// <returns>true:正常に保存できたとき
        /// <para>false:保存失敗</para></returns>
        /// <param name="file">ファイル名、{date}という文字列を含め場合は日付に置換保存します</param>
        /// <param name="data">上記関数で取得したバイト配列</param>
        /// <param name="save">「SAVE_SD_DIRECTORY」パス名を含めた出力先ファイル名を受け取る</param>
        /// <include path="items[@value='Plugin']/method[@name='saveToSd']/*" />
        public static bool SaveToSd(string file, byte[] data, out string save)
        {
            save = (string)app_.RunOnUiThread(() =>
            {
                JDate now = new JDate();
                JCalendar c = JCalendar.GetInstance();
                // Timestamp in the form yyyyMMdd-HHmmss. MONTH gets +1 because Java Calendar
                // months are zero-based.
                string date = string.Format("{0:D4}{1:D2}{2:D2}-{3:D2}{4:D2}{5:D2}",
                    c.Get(JCalendar.YEAR),
                    c.Get(JCalendar.MONTH) + 1,
                    c.Get(JCalendar.DAY_OF_MONTH),
                    c.Get(JCalendar.HOUR_OF_DAY),
                    c.Get(JCalendar.MINUTE),
                    c.Get(JCalendar.SECOND));
                // A name without '.' is treated as an extension: "png" becomes the timestamp
                // followed by ".png".
                if (file.Contains(".") == false)
                {
                    file = date + "." + file;
                }
                // Any {date} placeholder is then replaced with the same timestamp.
                file = file.Replace("{date}", date);
                if (Config.UNITY_EDITOR)
                {
                    // Editor path: writes the bytes into an "sd" folder under app_.GetDataPath(),
                    // creating it when absent.
                    string path = app_.GetDataPath() + "/sd";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    File.WriteAllBytes(path + "/" + file, data);
                    Log.Info(path + "/" + file);
                }
                else if (Config.APPLI_TYPE == APPLITYPE_ANDROID)
                {
                    // Android returns the final file name when the Java save succeeds and null
                    // when it fails; the outer method turns that into true or false.
                    return Utility.CallStatic<bool>("saveToSd", file, data) ? file : null;
                }
                return null;
            }
            , true);
            return save != null;
        }

        #endregion

        #region 一時キャプチャ

        /// <summary>
        /// タイトル画面で表示するキャプチャ用一時ディレクトリへの保存（出力ファイル名付き）
        /// </summary>
        /// <returns>true:正常に保存できたとき
        /// <para>false:保存失敗</para></returns>
        /// <param name="file">ファイル名、{date}という文字列を含め場合は日付に置換保存します</param>
        /// <param name="data">上記関数で取得したバイト配列</param>
        /// <param name="save">出力先ファイル名を受け取る</param>
        public static bool SaveToTmpCaptureDirectory(string file, byte[] data, out string save)
        {
            // Builds the file name exactly as SaveToSd does. The editor writes into tmp/capture
            // under app_.GetDataPath().
            save = (string)app_.RunOnUiThread(() =>
            {
                JDate now = new JDate();
                JCalendar c = JCalendar.GetInstance();
                string date = string.Format("{0:D4}{1:D2}{2:D2}-{3:D2}{4:D2}{5:D2}",
                    c.Get(JCalendar.YEAR),
                    c.Get(JCalendar.MONTH) + 1,
                    c.Get(JCalendar.DAY_OF_MONTH),
                    c.Get(JCalendar.HOUR_OF_DAY),
                    c.Get(JCalendar.MINUTE),
                    c.Get(JCalendar.SECOND));
                if (file.Contains(".") == false)
                {
                    file = date + "." + file;
                }
                file = file.Replace("{date}", date);
                if (Config.UNITY_EDITOR)
                {
                    string path = app_.GetDataPath() + "/tmp/capture";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    File.WriteAllBytes(path + "/" + file, data);
                    Log.Info(path + "/" + file);
                }
                return null;
            }
            , true);
            return save != null;
        }

        /// <summary>
        /// タイトル画面で表示するキャプチャ用一時ディレクトリを削除
        /// </summary>
        public static void DeleteTmpCaptureDirectory()
        {
            // Editor only: recursively deletes the tmp/capture folder if it exists; on devices the
            // call does nothing.
            app_.RunOnUiThread(() =>
            {
                if (Config.UNITY_EDITOR)
                {
                    string path = app_.GetDataPath() + "/tmp/capture";
                    if (Directory.Exists(path))
                    {
                        Directory.Delete(path, true);
                    }
                }
            }, true);
        }

        #endregion

        #region KAIROクラブ

        /// <summary>
        /// HOMEボタン長押しでのクイックメニュー表示を非表示にします（終了ダイアログを最優先表示します）
        /// </summary>
        public static bool CloseBririlinClub()
        {
            // The editor reports success without doing anything, non-Android platforms report
            // false, and Android returns the Java result.
            return (bool)app_.RunOnUiThread(() =>
            {
                if (Config.UNITY_EDITOR)
                {
                    return true;
                }
                else if (Config.APPLI_TYPE != APPLITYPE_ANDROID)
                {
                    return false;
                }
                return Utility.CallStatic<bool>("closeBririlinClub");
            }
            , true);
        }
        #endregion

        #region バイブレーション

        /// <summary>
        /// バイブレーション
        /// </summary>
        /// <param name="pattern">長さの配列</param>
        public static void Vibrator(params long[] pattern)
        {
            app_.RunOnUiThread(() =>
            {
                if (!Config.UNITY_EDITOR && Config.APPLI_TYPE == APPLITYPE_ANDROID)
                {
                    // The cast makes the whole long[] a single argument of the Java vibrator call.
                    Utility.CallStatic("vibrator", (object)pattern);
                }
            }
            , true);
        }
        #endregion

        #region サポートされているデプスビットのチェック
        /// <summary>
        /// サポートされているデプスビットのチェック
        /// </summary>
        /// <returns>24ビットデプスがサポートされていればture。
        /// Android以外の場合はture。</returns>
        internal static bool SupportsDepth24()
        {
            // The editor and non-Android platforms report true. Android searches the GLES20
            // extension string for GL_OES_depth24, ignoring case.
            return (bool)app_.RunOnUiThread(() =>
            {
                if (Config.UNITY_EDITOR)
                {
                    return true;
                }
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID)
                {
                    AndroidJavaClass gles20 = new AndroidJavaClass("android.opengl.GLES20");
                    string extensions = gles20.CallStatic<string>("glGetString", gles20.GetStatic<int>("GL_EXTENSIONS"));
                    if (extensions.IndexOf("GL_OES_depth24", System.StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        return true;
                    }
                    return false;
                }
                return true;
            }
            , true);
        }
        #endregion

        #region パッケージ「bririlin.unity.XXX」情報の取得
        /// <summary>
        /// "bririlin.unity.XXX"形式のアプリケーションかのチェック
        /// </summary>
        /// <returns>
        /// true:”bririlin.unity.XXX”で始まるパッケージ名
        /// false:それ以外
        /// </returns>
        public static bool IsInstalledApplication(string packageName)
        {
            // Always false in the editor and off Android; otherwise the Java answer for the given
            // package name.
            return (bool)app_.RunOnUiThread(() =>
            {
                if (Config.UNITY_EDITOR)
                {
                    return false;
                }
                if (Config.APPLI_TYPE != APPLITYPE_ANDROID)
                {
                    return false;
                }
                return Utility.CallStatic<bool>("isInstalledApplication", packageName);
            }
            , true);
        }

        /// <summary>
        /// bririlin.unity.XXX"形式のパッケージリストの取得
        /// </summary>
        /// <returns> XXXのカンマ区切り文字列</returns>
        public static string InstalledApplicationList()
        {
            // null in the editor and off Android; on Android the comma-separated list from Java.
            return (string)app_.RunOnUiThread(() =>
            {
                if (Config.UNITY_EDITOR)
                {
                    return null;
                }
                if (Config.APPLI_TYPE != APPLITYPE_ANDROID)
                {
                    return null;
                }
                return Utility.CallStatic<string>("installedApplicationList");
            }
            , true);
        }

        #endregion

        #region ボーナス・Lobi連携

        /// <summary>
        /// ボーナスフローの起動
        /// </summary>
        /// <param name="data">送信データ</param>
        /// <param name="requestCode">リクエストコード</param>
        /// <returns>結果配列（Android以外は {"-2", "", null}）</returns>
        public static string[] LaunchBonusFlow(string data, int requestCode)
        {
            return (string[])app_.RunOnUiThread(() =>
            {
                if (!Config.UNITY_EDITOR && Config.APPLI_TYPE == APPLITYPE_ANDROID)
                {
                    // The Java call runs through AsyncThread.CallStatic and its single string is
                    // split into an array. That array must have at least three elements, because
                    // index 2 is read next.
                    string[] result = StringUtil.GetStrArray(AsyncThread.CallStatic(Utility, "launchBonusFlowAsync", new object[] { data, requestCode }));
                    // An empty third element is turned into null, which matches the non-Android
                    // default {"-2", "", null}.
                    if (result[2] != null && result[2].Length <= 0)
                    {
                        result[2] = null;
                    }
                    return result;
                }
                return new string[] { "-2", "", null };
            }
            , true);
        }

        /// <summary>
        /// Lobiの起動（起動できない場合はサイトを開く）
        /// </summary>
        /// <param name="data">受け渡しデータ</param>
        /// <param name="type">0:チャット 1:ランキング それ以外:メイン</param>
        /// <param name="number">番号</param>
        public static void LaunchLobi(string data, int type, int number)
        {
            app_.RunOnUiThread(() =>
            {
                if (!Config.UNITY_EDITOR && Config.APPLI_TYPE == APPLITYPE_ANDROID)
                {
                    // CreateLobiIntent runs its own RunOnUiThread call from inside this lambda.
                    AndroidJavaObject intent = CreateLobiIntent(data, type, number);
                    AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
                    if (activity.Call<AndroidJavaObject>("getPackageManager").Call<AndroidJavaObject>("queryIntentActivities", intent, 0).Call<bool>("isEmpty"))
                    {
                        Canvas.OpenBrowser(BririlinClub.SITE_URL);
                        return;
                    }
                    activity.Call("startActivity", intent);
                    return;
                }
                Canvas.OpenBrowser(BririlinClub.SITE_URL);
            }
            , true);
        }

        /// <summary>
        /// Returns null off Android. Type 0 and type 1 select two custom actions and any other
        /// value uses ACTION_MAIN. The target class is set explicitly, the flags NEW_TASK and
        /// CLEAR_TASK are combined with bitwise OR, and a data-version extra of 100 plus the
        /// caller's data string are attached.
        /// </summary>
        private static AndroidJavaObject CreateLobiIntent(string data, int type, int number)
        {
            return (AndroidJavaObject)app_.RunOnUiThread(() =>
            {
                if (!Config.UNITY_EDITOR && Config.APPLI_TYPE == APPLITYPE_ANDROID)
                {
                    AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
                    AndroidJavaClass intentCompat = new AndroidJavaClass("android.support.v4.content.IntentCompat");
                    AndroidJavaObject intent;
                    if (type == 0)
                    {
                        intent = new AndroidJavaObject("android.content.Intent", "net.welmelia.android.LOBI_CHAT");
                    }
                    else if (type == 1)
                    {
                        intent = new AndroidJavaObject("android.content.Intent", "net.welmelia.android.LOBI_RANKING");
                    }
                    else
                    {
                        intent = new AndroidJavaObject("android.content.Intent", intentClass.GetStatic<string>("ACTION_MAIN"));
                    }
                    intent.Call<AndroidJavaObject>("setClassName", "net.welmelia.android.kairoclub", "net.welmelia.android.kairoclub.LobiMain");
                    intent.Call<AndroidJavaObject>("setFlags", intentClass.GetStatic<int>("FLAG_ACTIVITY_NEW_TASK") | intentCompat.GetStatic<int>("FLAG_ACTIVITY_CLEAR_TASK"));
                    intent.Call<AndroidJavaObject>("putExtra", "net.welmelia.android.LobiDataVersion", 100);
                    intent.Call<AndroidJavaObject>("putExtra", "net.welmelia.android.LobiData", data);
                    return intent;
                }
                return null;
            }
            , true);
        }
        #endregion

        #region インストールリファラー

        /// <summary>
        /// インストールリファラーの取得
        /// </summary>
        /// <param name="key">取得するパラメータ名（nullの場合はリファラー全体）</param>
        /// <returns>リファラー文字列またはパラメータ値</returns>
        public static string GetInstallReferrer(string key = null)
        {
            // With key null the whole referrer string is returned, or null off Android. With a
            // key, the string is scanned as name=value pairs joined by '&'. Names are trimmed but
            // values are not, and nothing is URL-decoded.
            return (string)app_.RunOnUiThread(() =>
            {
                string referrer = null;
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    referrer = Utility.CallStatic<string>("getInstallReferrer");
                }
                if (referrer != null && key != null)
                {
                    int start = 0;
                    // Example: "utm_source=a&utm_medium=b" with key "utm_medium". The first '=' is
                    // at 10, giving name "utm_source" and value "a" up to '&' at 12. The scan
                    // resumes at 13, finds '=' at 23 and name "utm_medium", finds no further '&'
                    // so the value runs to the end, and "b" is returned.
                    while (start < referrer.Length)
                    {
                        int end = referrer.IndexOf('=', start);
                        if (end == -1)
                        {
                            break;
                        }
                        string name = referrer.Substring(start, end - start).Trim();
                        start = end + 1;
                        end = referrer.IndexOf('&', start);
                        if (end == -1)
                        {
                            end = referrer.Length;
                        }
                        string value = referrer.Substring(start, end - start);
                        if (name == key)
                        {
                            return value;
                        }
                        start = end + 1;
                    }
                    // Reached when no pair matches or a segment without '=' ends the scan.
                    return null;
                }
                return referrer;
            }
            , true);
        }
        #endregion

        #region 未対応プラットフォーム用

        /// <summary>
        /// Members in this region do nothing: void ones have empty bodies, and the rest return
        /// fixed values (true or null) whatever their arguments.
        /// </summary>
        public static void startInputPanel(string title, string text, int maxLength)
        {
        }

        public static bool isEndInputPanel()
        {
            return true;
        }

        public static string getResultInputPanel()
        {
            return null;
        }

        public static void jumpStore(string ID)
        {
        }

        public static void JumpStore(long appID)
        {
        }

        public static void jumpStoreWelmelia()
        {
        }

        public static void jumpNotificationSettings()
        {
        }

        public static bool CheckNotification()
        {
            return true;
        }
        #endregion

        #region 通知

        /// <summary>
        /// 通知の登録
        /// </summary>
        /// <param name="delay">現在時刻からの遅延（ミリ秒）</param>
        /// <param name="text">通知文字列</param>
        /// <param name="option">オプション</param>
        public static void SendNotification(long delay, string text, string option = "")
        {
            app_.RunOnUiThread(() =>
            {
                // Converts the relative delay into an absolute time in milliseconds. Example: a
                // delay of 60000 schedules the notification one minute after the lambda runs.
                long time = JSystem.CurrentTimeMillis() + delay;
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("sendNotification", time, text, option);
                }
            }
            , true);
        }

        /// <summary>
        /// 通知の取り消し
        /// </summary>
        internal static void CancelNotifications(bool notify = true, bool ararm = true)
        {
            // Asking to cancel neither kind returns at once without a UI-thread call.
            if (!notify && !ararm)
            {
                return;
            }
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("cancelNotifications", notify, ararm);
                }
            }
            , true);
        }

        /// <summary>
        /// null in the editor and off Android; otherwise the registration ID stored on the Java
        /// side.
        /// </summary>
        internal static string GetGCMRegistrationId()
        {
            return (string)app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    return Utility.CallStatic<string>("getGCMRegistrationId");
                }
                return null;
            }
            , true);
        }

        public static void SetGCMRegistrationId(string regId)
        {
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("setGCMRegistrationId", regId);
                }
            }
            , true);
        }

        /// <summary>
        /// false in the editor and off Android; otherwise the Java checkPlayServices result.
        /// </summary>
        internal static bool CheckPlayServices()
        {
            return (bool)app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE != APPLITYPE_ANDROID || Config.UNITY_EDITOR)
                {
                    return false;
                }
                return Utility.CallStatic<bool>("checkPlayServices");
            }
            , true);
        }

        /// <summary>
        /// The editor and non-Android platforms get an empty array rather than null.
        /// </summary>
        internal static string[] GetNotificationData()
        {
            return (string[])app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE != APPLITYPE_ANDROID || Config.UNITY_EDITOR)
                {
                    return new string[0];
                }
                return Utility.CallStatic<string[]>("getNotificationData");
            }
            , true);
        }

        public static void RemoveNotificationData()
        {
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("removeNotificationData");
                }
            }
            , true);
        }

        internal static void SetNotificationFilter(int filterLevel)
        {
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("setNotificationFilter", filterLevel);
                }
            }
            , true);
        }

        /// <summary>
        /// 0 in the editor and off Android.
        /// </summary>
        internal static int GetNotificationFilter()
        {
            return (int)app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE != APPLITYPE_ANDROID || Config.UNITY_EDITOR)
                {
                    return 0;
                }
                return Utility.CallStatic<int>("getNotificationFilter");
            }
            , true);
        }

        internal static void SetNotificationBackground(bool enable)
        {
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("setNotificationBackground", enable);
                }
            }
            , true);
        }
        #endregion

        /// <summary>
        /// 画面サイズ情報のリセット
        /// </summary>
        internal static void ResetResolution()
        {
            // Clears the app size caches and the status bar height cache so the next getters query
            // again. The GetScaleRatio cache is not cleared, but it compares the app size, so a
            // changed size forces a new ratio.
            appHeight_ = -1;
            appWidth_ = -1;
            statusBarHeight_ = int.MaxValue;
        }

        /// <summary>
        /// Fixed result: always 0.
        /// </summary>
        public static int IsPB()
        {
            return 0;
        }

        #region パーミッション

        public static void RequestPermission(string permissionName, bool changeReboot = true)
        {
            // Delegates entirely to app_.RequestPermission; the two nulls fill arguments this
            // class does not use.
            app_.RequestPermission(permissionName, null, changeReboot, null);
        }

        internal static void RequestPermission2(string permissionName)
        {
            // A null or empty name is ignored without a UI-thread call.
            if (permissionName == null || permissionName.Length == 0)
            {
                return;
            }
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("requestPermission", permissionName);
                }
            }
            , true);
        }

        public static bool HasPermission(string permissionName)
        {
            // A null or empty name counts as granted, and every permission counts as granted in
            // the editor and off Android.
            if (permissionName == null || permissionName.Length == 0)
            {
                return true;
            }
            return (bool)app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE != APPLITYPE_ANDROID || Config.UNITY_EDITOR)
                {
                    return true;
                }
                return Utility.CallStatic<bool>("hasPermission", permissionName);
            }
            , true);
        }

        public static bool CheckPermissionConfirmAfter(string permissionName)
        {
            // The opposite default: a null or empty name, the editor and non-Android platforms all
            // give false.
            if (permissionName == null || permissionName.Length == 0)
            {
                return false;
            }
            return (bool)app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE != APPLITYPE_ANDROID || Config.UNITY_EDITOR)
                {
                    return false;
                }
                return Utility.CallStatic<bool>("checkPermissionConfirmAfter", permissionName);
            }
            , true);
        }

        public static void LaunchSetting()
        {
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("launchSetting");
                }
            }
            , true);
        }
        #endregion

        #region 言語パネル

        /// <summary>
        /// 言語選択パネルの表示開始
        /// </summary>
        /// <param name="languages">言語一覧</param>
        /// <param name="index">初期選択位置</param>
        /// <param name="customPackLocation">カスタムパックの場所</param>
        /// <param name="mode">モード</param>
        public static void StartLanguagePanel(string[] languages, int index, string customPackLocation, int mode = 0)
        {
            // Three exclusive paths. Form mode pushes a new LanguageSelectForm and clears the old
            // results. Android starts the Java panel. Otherwise the Unity dialog is shown
            // synchronously and its result kept in langPanelResult_.
            app_.RunOnUiThread(() =>
            {
                IApplication.GetCurrentApp().Deactivate();
                if (Config.FORM_LANGUAGESELECT)
                {
                    languageDialog_ = new LanguageSelectForm(languages, index, customPackLocation);
                    languageResults_ = null;
                    FormManagerBase.GetInstance().Push(languageDialog_);
                    return;
                }
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("startLanguagePanel", languages, index, customPackLocation, mode);
                    return;
                }
                // The Unity dialog receives the language list as one comma-joined string.
                langPanelResult_ = Dialog.ShowUnityDialog("lang", string.Join(",", languages), index, customPackLocation, mode);
            }
            , true);
        }

        /// <summary>
        /// 言語選択パネルの処理が終了しているか
        /// </summary>
        public static bool IsLanguagePanelFinish()
        {
            // Form mode, BUILD_TYPE 4, the editor and non-Android platforms all report finished at
            // once; only the Java panel is actually polled.
            return (bool)app_.RunOnUiThread(() =>
            {
                if (Config.FORM_LANGUAGESELECT)
                {
                    return true;
                }
                if (Config.BUILD_TYPE == 4)
                {
                    return true;
                }
                if (Config.APPLI_TYPE != APPLITYPE_ANDROID || Config.UNITY_EDITOR)
                {
                    return true;
                }
                return Utility.CallStatic<bool>("isLanguagePanelFinish");
            }
            , true);
        }

        /// <summary>
        /// 言語選択パネルの結果を取得します
        /// </summary>
        public static string[] GetLanguagePanelResult()
        {
            return (string[])app_.RunOnUiThread(() =>
            {
                if (Config.FORM_LANGUAGESELECT)
                {
                    // The form's results are taken once: languageDialog_ is cleared, so a later
                    // call returns a two-element array of nulls.
                    if (languageDialog_ != null)
                    {
                        languageResults_ = languageDialog_.GetResults();
                        languageDialog_ = null;
                        return languageResults_;
                    }
                    return new string[2];
                }
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    return StringUtil.GetStrArray(Utility.CallStatic<string>("getLanguagePanelResult"));
                }
                // Editor path: returns the result stored by StartLanguagePanel, which is null if
                // the panel was never started.
                return langPanelResult_;
            }
            , true);
        }
        #endregion

        #region ファイル操作

        public static bool FileExists(string path)
        {
            // The editor and non-Android platforms use File.Exists; Android asks the Java side.
            return (bool)app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE != APPLITYPE_ANDROID || Config.UNITY_EDITOR)
                {
                    return File.Exists(path);
                }
                return Utility.CallStatic<bool>("fileExists", path);
            }
            , true);
        }

        public static byte[] ReadFile(string path)
        {
            return (byte[])app_.RunOnUiThread(() =>
            {
                // FileExists runs nested inside this UI-thread lambda; a missing file gives null
                // before any read.
                if (!FileExists(path))
                {
                    return null;
                }
                if (Config.APPLI_TYPE != APPLITYPE_ANDROID || Config.UNITY_EDITOR)
                {
                    return File.ReadAllBytes(path);
                }
                return Utility.CallStatic<byte[]>("readFile", path);
            }
            , true);
        }
        #endregion

        /// <summary>
        /// Both overloads return false whatever the device list, and IsTapjoyRestriction below does
        /// the same.
        /// </summary>
        public static bool IsWeakDrawDevice()
        {
            return false;
        }

        public static bool IsWeakDrawDevice(string[] devNG)
        {
            return false;
        }

        public static bool IsTapjoyRestriction()
        {
            return false;
        }

        #region フォントテクスチャ

        /// <summary>
        /// 文字列のテクスチャ作成
        /// </summary>
        public static Image MakeFontTexture(string text, int color, int size)
        {
            // Editor: loads the "WinLib" assembly and calls the public static MakeFontTexture of
            // bririlin.windows.plugin.Utility through reflection. Android uses the Java method of
            // the same name. Other platforms leave data null, which yields a null image.
            return (Image)app_.RunOnUiThread(() =>
            {
                byte[] data = null;
                if (Config.UNITY_EDITOR)
                {
                    data = (byte[])Assembly.Load("WinLib").GetType("bririlin.windows.plugin.Utility").GetMethod("MakeFontTexture", BindingFlags.Static | BindingFlags.Public).Invoke(null, new object[] { text, color, size });
                }
                else if (Config.APPLI_TYPE == APPLITYPE_ANDROID)
                {
                    data = Utility.CallStatic<byte[]>("makeFontTexture", text, color, size);
                }
                return MakeFontTexture(data);
            }
            , true);
        }

        /// <summary>
        /// 縁取り付き文字列のテクスチャ作成
        /// </summary>
        public static Image MakeFontTextureBold(string text, int color, int size, int outlineWidth, int ourlineQuality)
        {
            // Same three-way dispatch as MakeFontTexture, with outline width and quality passed
            // through.
            return (Image)app_.RunOnUiThread(() =>
            {
                byte[] data = null;
                if (Config.UNITY_EDITOR)
                {
                    data = (byte[])Assembly.Load("WinLib").GetType("bririlin.windows.plugin.Utility").GetMethod("MakeFontTextureBold", BindingFlags.Static | BindingFlags.Public).Invoke(null, new object[] { text, color, size, outlineWidth, ourlineQuality });
                }
                else if (Config.APPLI_TYPE == APPLITYPE_ANDROID)
                {
                    data = Utility.CallStatic<byte[]>("makeFontTextureBold", text, color, size, outlineWidth, ourlineQuality);
                }
                return MakeFontTexture(data);
            }
            , true);
        }

        /// <summary>
        /// Expects the byte layout width, height, then width*height ARGB ints. Null or empty data
        /// gives null.
        /// </summary>
        private static Image MakeFontTexture(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }
            java.io.ByteArrayInputStream stream = new java.io.ByteArrayInputStream(data);
            int width = StreamUtil.ReadInt(stream);
            int height = StreamUtil.ReadInt(stream);
            Color[] pixels = new Color[width * height];
            // The first row read is stored as the last row of the array, which flips the image
            // vertically. Example: for a 2x2 image the four ints land at indices 2, 3, 0, 1.
            for (int y = height - 1; y >= 0; y--)
            {
                for (int x = 0; x < width; x++)
                {
                    pixels[y * width + x] = Graphics.ArgbToColor(StreamUtil.ReadInt(stream));
                }
            }
            stream.Close();
            Image image = Image.CreateImage(width, height, Image.Format.ARGB32, Image.Filter.Default);
            image.SetNativePixels(0, 0, width, height, pixels);
            image.Apply();
            return image;
        }

        /// <summary>
        /// 文字列テクスチャのサイズ取得
        /// </summary>
        public static SizeF GetFontTextureSize(string text, int size)
        {
            // The byte array holds two floats, width and height. No data, which is also the result
            // on non-Android devices, gives null.
            return (SizeF)app_.RunOnUiThread(() =>
            {
                byte[] data = null;
                if (Config.UNITY_EDITOR)
                {
                    data = (byte[])Assembly.Load("WinLib").GetType("bririlin.windows.plugin.Utility").GetMethod("GetFontTextureSize", BindingFlags.Static | BindingFlags.Public).Invoke(null, new object[] { text, size });
                }
                else if (Config.APPLI_TYPE == APPLITYPE_ANDROID)
                {
                    data = Utility.CallStatic<byte[]>("getFontTextureSize", text, size);
                }
                if (data == null)
                {
                    return null;
                }
                java.io.ByteArrayInputStream stream = new java.io.ByteArrayInputStream(data);
                float width = StreamUtil.ReadFloat(stream);
                float height = StreamUtil.ReadFloat(stream);
                stream.Close();
                return new SizeF(width, height);
            }
            , true);
        }
        #endregion

        /// <summary>
        /// SafetyNet認証（失敗時はSafetyNetExceptionを送出）
        /// </summary>
        public static void SafetyNetAttest(int ver, int pid)
        {
            // Non-Android platforms do nothing. On Android any non-zero Java result is thrown as a
            // SafetyNetException whose error code is that int cast to ErrorCode.
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    int result = Utility.CallStatic<int>("safetyNetAttest", ver, pid);
                    if (result != 0)
                    {
                        throw new SafetyNetException((SafetyNetException.ErrorCode)result, "", null);
                    }
                }
            }
            , true);
        }

        #region ユーザー情報

        /// <summary>
        /// 端末の所有者ユーザーかどうか
        /// </summary>
        public static bool IsOwner()
        {
            // The editor and non-Android platforms count as owner; on Android only user serial
            // number 0 does.
            return Config.APPLI_TYPE != APPLITYPE_ANDROID || Config.UNITY_EDITOR || GetSerialNumberForUser() == 0L;
        }

        /// <summary>
        /// ユーザーのシリアル番号の取得
        /// </summary>
        public static long GetSerialNumberForUser()
        {
            // On SDK 17 and above, UserManager.getSerialNumberForUser is queried with the current
            // process's user handle; the using blocks dispose each Java reference. Lower SDKs and
            // other platforms give 0.
            return (long)app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    if (GetSDK() >= 17)
                    {
                        using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                        using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                        using (AndroidJavaObject context = activity.Call<AndroidJavaObject>("getApplicationContext"))
                        using (AndroidJavaObject userManager = context.Call<AndroidJavaObject>("getSystemService", context.GetStatic<string>("USER_SERVICE")))
                        using (AndroidJavaClass process = new AndroidJavaClass("android.os.Process"))
                        using (AndroidJavaObject userHandle = process.CallStatic<AndroidJavaObject>("myUserHandle"))
                        {
                            return userManager.Call<long>("getSerialNumberForUser", userHandle);
                        }
                    }
                    return 0L;
                }
                return 0L;
            }
            , true);
        }

        /// <summary>
        /// 端末のモデル名の取得
        /// </summary>
        public static string GetModel()
        {
            // The editor gets "Editor" and Android gets Build.MODEL. Any other platform keeps the
            // default string "Android".
            if (Config.UNITY_EDITOR)
            {
                return "Editor";
            }
            string model = "Android";
            if (!Config.UNITY_EDITOR && Config.APPLI_TYPE == APPLITYPE_ANDROID)
            {
                model = (string)IApplication.GetCurrentApp().RunOnUiThread(() =>
                {
                    return new AndroidJavaClass("android.os.Build").GetStatic<string>("MODEL");
                }
                , true);
            }
            return model;
        }
        #endregion

        public static void QuestionDialog_PushNotify()
        {
        }

        public static string GetErrMsg()
        {
            // "" in the editor and off Android; otherwise the Java error message.
            return (string)app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    return Utility.CallStatic<string>("getErrMsg");
                }
                return "";
            }
            , true);
        }

        public static void SetWindowTitle(string title)
        {
        }

        #region バックアップ・トロフィー

        public static void BackupCreate()
        {
        }

        public static bool BackupExists()
        {
            return false;
        }

        public static bool BackupRestore()
        {
            return false;
        }

        public static void TrophyInitialise()
        {
        }

        public static void TrophyTerminate()
        {
        }

        public static void TrophyUnlock(int trophyId)
        {
        }

        public static bool TrophyIsUnlock(int trophyId)
        {
            return false;
        }
        #endregion

        /// <summary>
        /// 言語コードの取得
        /// </summary>
        /// <returns>[0]:言語 [1]:国</returns>
        public static string[] GetLanguageCode(bool reCheck = false)
        {
            // Always returns Japanese/Japan, ignoring reCheck and the cached languageCode_ field.
            string language = "ja";
            string country = "JP";
            return new string[] { language, country };
        }

        #region 共有

        /// <summary>
        /// 共有先選択画面の表示
        /// </summary>
        /// <param name="text">共有する文字列</param>
        /// <param name="url">共有するURL</param>
        /// <param name="imagePath">共有する画像のパス</param>
        internal static void ShowShareChooser(string text, string url, string imagePath)
        {
            // Builds a SEND intent. The MIME type is image/png when imagePath is set and
            // text/plain otherwise, and the URL is appended to the text after a tab.
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    using (AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent"))
                    {
                        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
                        AndroidJavaObject context = activity.Call<AndroidJavaObject>("getApplicationContext");
                        intent.Call<AndroidJavaObject>("setAction", "android.intent.action.SEND");
                        intent.Call<AndroidJavaObject>("setType", string.IsNullOrEmpty(imagePath) ? "text/plain" : "image/png");
                        if (!string.IsNullOrEmpty(url))
                        {
                            text = text + "\t" + url;
                        }
                        if (!string.IsNullOrEmpty(text))
                        {
                            intent.Call<AndroidJavaObject>("putExtra", "android.intent.extra.TEXT", text);
                        }
                        if (!string.IsNullOrEmpty(imagePath))
                        {
                            // The image is shared through a FileProvider URI, with the authority
                            // being the package name plus ".fileprovider", and the intent grants
                            // read permission on that URI.
                            string authority = context.Call<string>("getPackageName") + ".fileprovider";
                            AndroidJavaObject imageFile = new AndroidJavaObject("java.io.File", imagePath);
                            AndroidJavaObject uri = new AndroidJavaClass("android.support.v4.content.FileProvider").CallStatic<AndroidJavaObject>("getUriForFile", context, authority, imageFile);
                            intent.Call<AndroidJavaObject>("addFlags", intent.GetStatic<int>("FLAG_GRANT_READ_URI_PERMISSION"));
                            intent.Call<AndroidJavaObject>("putExtra", "android.intent.extra.STREAM", uri);
                        }
                        // createChooser is a static Intent method, reached here through the
                        // instance's CallStatic. The chooser gets an empty title, and the original
                        // intent is also attached as the initial-intents extra.
                        AndroidJavaObject chooser = intent.CallStatic<AndroidJavaObject>("createChooser", intent, "");
                        chooser.Call<AndroidJavaObject>("putExtra", "android.intent.extra.EXTRA_INITIAL_INTENTS", intent);
                        activity.Call("startActivity", chooser);
                    }
                }
            }
            , true);
        }
        #endregion

        #region セーフエリア

        /// <summary>
        /// セーフエリアの取得
        /// </summary>
        /// <returns>[SAFEAREA_LEFT],[SAFEAREA_TOP],[SAFEAREA_RIGHT],[SAFEAREA_BOTTOM]（ベゼルレスでない場合はnull）</returns>
        public static int[] GetSafeArea(bool asymmetrical = false)
        {
            // null unless IsBezelless. Otherwise fixed insets for portrait or landscape, indexed
            // left, top, right, bottom as the SAFEAREA constants define.
            if (!IsBezelless())
            {
                return null;
            }
            if (Screen.width < Screen.height)
            {
                return new int[] { 0, 44, 0, 34 };
            }
            return new int[] { 44, 0, 44, 21 };
        }

        /// <summary>
        /// ベゼルレス端末かどうか
        /// </summary>
        public static bool IsBezelless()
        {
            // true for one specific model string. Otherwise true only in the editor, with a
            // specific Screen.width*Screen.height product, and while FormManagerBase is not
            // capturing.
            if (GetModel() == "CPH1851")
            {
                return true;
            }
            return Config.UNITY_EDITOR && Screen.width * Screen.height == 2740500 && !FormManagerBase.GetInstance().IsCapturing();
        }

        /// <summary>
        /// センサーハウジングの位置の取得
        /// </summary>
        public static Alignment GetSensorHousing()
        {
            // None unless bezelless. The editor gives sensorHousingAlignment_ in landscape and Top
            // in portrait. Devices give Left for LandscapeLeft, Right for other landscape states
            // and Top in portrait.
            if (!IsBezelless())
            {
                return Alignment.None;
            }
            if (Config.UNITY_EDITOR)
            {
                if (Screen.width > Screen.height)
                {
                    return sensorHousingAlignment_;
                }
                return Alignment.Top;
            }
            if (Screen.width > Screen.height)
            {
                if (Screen.orientation == ScreenOrientation.LandscapeLeft)
                {
                    return Alignment.Left;
                }
                return Alignment.Right;
            }
            return Alignment.Top;
        }
        #endregion

        #region 広告ID

        /// <summary>
        /// Three-step flow: start here, poll CheckAdvertisingId, then read GetAdvertisingId.
        /// Outside Android the check returns 0 and the ID is "".
        /// </summary>
        internal static void StartAdvertisingId()
        {
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("startAdvertisingId");
                }
            }
            , true);
        }

        internal static int CheckAdvertisingId()
        {
            return (int)app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE != APPLITYPE_ANDROID || Config.UNITY_EDITOR)
                {
                    return 0;
                }
                return Utility.CallStatic<int>("checkAdvertisingId");
            }
            , true);
        }

        internal static string GetAdvertisingId()
        {
            return (string)app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE != APPLITYPE_ANDROID || Config.UNITY_EDITOR)
                {
                    return "";
                }
                return Utility.CallStatic<string>("getAdvertisingId");
            }
            , true);
        }
        #endregion

        #region bririlinPassアプリ連携

        /// <summary>
        /// アプリケーションの起動
        /// pkg:パッケージ名(context.getPackageName())
        /// </summary>
        /// <param name="pkg">パッケージ名</param>
        /// <param name="args">引数</param>
        /// <param name="notInstalledMarket">未インストール時にマーケットを開く</param>
        /// <returns>true：起動成功</returns>
        public static bool LaunchApplication(string pkg, string args = "", bool notInstalledMarket = false)
        {
            return (bool)app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    // If launching fails and notInstalledMarket is set, a market details page for
                    // pkg is opened in the browser. The return value still reports the failed
                    // launch.
                    bool ret = Utility.CallStatic<bool>("launchApplication", pkg, args);
                    if (!ret && notInstalledMarket)
                    {
                        Canvas.OpenBrowser("market://details?id=" + pkg);
                    }
                    return ret;
                }
                return false;
            }
            , true);
        }

        /// <summary>
        /// アプリケーションの起動引数の取得
        /// pkg:パッケージ名(context.getPackageName())
        /// </summary>
        /// <returns>起動引数</returns>
        internal static string GetLaunchArguments()
        {
            // "" in the editor and off Android; otherwise the arguments held on the Java side.
            return (string)app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE != APPLITYPE_ANDROID || Config.UNITY_EDITOR)
                {
                    return "";
                }
                return Utility.CallStatic<string>("getLaunchArguments");
            }
            , true);
        }

        #endregion

        #region 汎用メソッド(Android専用)

        internal static void LogAndroidOnly(string text)
        {
            // Logs only on a real Android build with Config.PRINT enabled; otherwise the text is
            // dropped.
            if (Config.APPLI_TYPE == APPLITYPE_ANDROID && (!Config.UNITY_EDITOR) && Config.PRINT)
            {
                Log.Info(text);
            }
        }

        #endregion

        #region セーブディレクトリコピー
        /// <summary>
        /// Always returns 0 without copying anything.
        /// </summary>
        public static int CopySaveDirectory(string src, string dst)
        {
            return 0;
        }

        public static bool ExistsSaveDirectory(string dirName)
        {
            // Checks for a folder of that name directly under Application.persistentDataPath.
            return Directory.Exists(Application.persistentDataPath + "/" + dirName);
        }

        /// <summary>
        /// Recursive copy. A missing source does nothing, and an existing destination is deleted
        /// first, so the result holds only the source's contents.
        /// </summary>
        private static void CopyDirectory(string src, string dst)
        {
            if (!Directory.Exists(src))
            {
                return;
            }
            if (Directory.Exists(dst))
            {
                Directory.Delete(dst, true);
            }
            if (!Directory.Exists(dst))
            {
                Directory.CreateDirectory(dst);
            }

            string[] files = Directory.GetFiles(src);
            foreach (string file in files)
            {
                File.Copy(file, dst + "/" + Path.GetFileName(file));
            }

            string[] dirs = Directory.GetDirectories(src);
            foreach (string dir in dirs)
            {
                CopyDirectory(dir, dst + "/" + Path.GetFileName(dir));
            }
        }
        #endregion

        #region detail Settings

        public static void ShowDetailsSettings()
        {
            // Android only; elsewhere the lambda does nothing.
            app_.RunOnUiThread(() =>
            {
                if (Config.APPLI_TYPE == APPLITYPE_ANDROID && !Config.UNITY_EDITOR)
                {
                    Utility.CallStatic("showDetailsSettings");
                }
            }
            , true);
        }
        #endregion

        #region GeneralPaass version 1 check
        /// <summary>
        /// General pass version 1かどうか
        /// </summary>
        public static bool IsPassUser()
        {
            // false until LicenseCheck has stored a pass result, so before any check it reports
            // false.
            return isLicenseV1_ == 1;
        }
        #endregion

        #region リージョンチェック

        public static int GetRegionIndex()
        {
            return 0;
        }

        public static string GetRegionName()
        {
            // The modulo keeps the index inside REGION_NAMES for any non-negative index.
            return REGION_NAMES[GetRegionIndex()%REGION_NAMES.Length];
        }
        #endregion

        #region インテント情報取得
        /// <summary>
        /// インテント情報を持つかどうか
        /// </summary>
        public static bool HasIntent()
        {
            // The editor and non-Android platforms never have intent data.
            return (bool)app_.RunOnUiThread(() =>
            {
                if (Config.UNITY_EDITOR || Config.APPLI_TYPE != APPLITYPE_ANDROID)
                {
                    // エディタ上では常にfalse
                    return false;
                }
                return Utility.CallStatic<bool>("hasIntent");
            }
            , true);
        }

        /// <summary>
        /// インテント情報のアクション名
        /// </summary>
        public static string GetIntentAction()
        {
            // Returns null whenever HasIntent is false; HasIntent runs nested inside this lambda.
            // The same pattern is used by the package, scheme and extras getters below.
            return (string)app_.RunOnUiThread(() =>
            {
                if (!HasIntent())
                {
                    // ないなら呼ばれても返さない
                    return null;
                }
                if (Config.UNITY_EDITOR)
                {
                    // エディタ上では空文字を返す
                    return "";
                }
                return Utility.CallStatic<string>("getIntentAction");
            }
            , true);
        }

        /// <summary>
        /// インテント情報のパッケージ名
        /// </summary>
        public static string GetIntentPackage()
        {
            return (string)app_.RunOnUiThread(() =>
            {
                if (!HasIntent())
                {
                    // ないなら呼ばれても返さない
                    return null;
                }
                if (Config.UNITY_EDITOR)
                {
                    // エディタ上では空文字を返す
                    return "";
                }
                return Utility.CallStatic<string>("getIntentPackage");
            }
            , true);
        }

        /// <summary>
        /// インテント情報のスキーマ名
        /// </summary>
        public static string GetIntentScheme()
        {
            return (string)app_.RunOnUiThread(() =>
            {
                if (!HasIntent())
                {
                    // ないなら呼ばれても返さない
                    return null;
                }
                if (Config.UNITY_EDITOR)
                {
                    // エディタ上では空文字を返す
                    return "";
                }
                return Utility.CallStatic<string>("getIntentScheme");
            }
            , true);
        }

        /// <summary>
        /// インテント情報のブンドル情報
        /// </summary>
        public static Bundle GetIntentExtras()
        {
            return (Bundle)app_.RunOnUiThread(() =>
            {
                if (!HasIntent())
                {
                    // ないなら呼ばれても返さない
                    return null;
                }
                // The extras string stays "" in the editor, so the Bundle is built from an empty
                // string there.
                string extras = "";
                if (!Config.UNITY_EDITOR)
                {
                    extras = Utility.CallStatic<string>("getIntentExtras");
                }
                return new Bundle(extras);
            }
            , true);
        }
        #endregion

        #region 処理結果設定

        public static void SetResult(int resultCode, string[][] extras = null)
        {
            app_.RunOnUiThread(() =>
            {
                // Serialises extras as name = "value" pairs, escaping double quotes in values,
                // with " , " between pairs. Each inner array needs at least two elements. Example:
                // {{"a","x"},{"b","y"}} becomes a = "x"  , b = "y" followed by a trailing space.
                string extrasString = "";
                if (extras != null)
                {
                    for (int index = 0; index < extras.Length; ++index)
                    {
                        if (extrasString.Length > 0)
                        {
                            extrasString += " , ";
                        }
                        extrasString += extras[index][0] + " = \"" + extras[index][1].Replace("\"", "\\\"") + "\" ";
                    }
                }
                // The result is sent only on a real Android build; elsewhere the string is built
                // and discarded.
                if (!Config.UNITY_EDITOR && Config.APPLI_TYPE == APPLITYPE_ANDROID)
                {
                    Utility.CallStatic("setResult", resultCode, extrasString);
                }
            }
            , true);
        }
        #endregion
    }
}

// The on-screen game pad, the touch areas forms register, and sending save data (KEY_9) to the
// save-upload stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using bririlin.unity.form;
using bririlin.unity.surface;
using bririlin.unity.ui;
using form;
using main;
using surface;
using UnityEngine;
using Xunit;
using Canvas = bririlin.unity.ui.Canvas;

namespace Game.Tests{
    public class InputTests{
        private const int UP = 131072, DOWN = 524288, LEFT = 65536, RIGHT = 262144;
        // The pad's component ids (PAD_SOFT2, ID_SELECT, ID_PAD_OFF).
        private const int PAD_SOFT2 = 1, PAD_SELECT = 10, PAD_OFF = 22;

        /// <summary>Taps the middle of the pad's area with this component id that the last frame drew.</summary>
        private static void TapPad(int id){
            GamePad pad = GamePad.GetInstance();
            List<TouchComponent> areas = (List<TouchComponent>)typeof(SurfaceBase).GetField("components_", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pad);
            TouchComponent c;
            lock (areas){
                c = areas.Find(a => a.id == id);
            }
            Assert.NotNull(c);
            float scale = pad.GetScaleRatio() / 100;
            App.Run("tap " + (int)(pad.GetX() + (c.x + c.w / 2) * scale) + " " + (int)(pad.GetY() + (c.y + c.h / 2) * scale));
        }

        private static int ScratchpadKeyDown(){
            return (int)typeof(GameForm).GetField("ScratchpadKeyDown", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        private static int FreePort(){
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void PadArrowsSelectAndSoftKeysReachTheOffice(){
            App.Office();
            GamePad.GetInstance().SetMode(GamePad.MODE_FULL);
            App.Run("wait 2");
            int[] ids = { PAD.UP, PAD.DOWN, PAD.LEFT, PAD.RIGHT };
            int[] masks = { UP, DOWN, LEFT, RIGHT };
            int[] flags = { 1, 3, 4, 2 };
            for (int i = 0; i < ids.Length; i++){
                TapPad(ids[i]);
                Assert.Equal(masks[i], Canvas.GetInstance().GetKeyState());
                Assert.Equal(flags[i], GameForm.KeyFlag);
                App.Run("wait 2");
            }
            // SELECT opens the form of the chosen news row; over it the pad keeps its mode and buttons.
            TapPad(PAD_SELECT);
            App.Run("wait 2");
            Assert.NotEqual(0, GameForm.ModeForm);
            Assert.Equal(GamePad.MODE_FULL, GamePad.GetInstance().GetMode());
            App.Run("key F2");
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 0, 20));
            // Back on the office the plain pad has the soft keys: SOFT2 opens the side menu.
            TapPad(PAD_SOFT2);
            Assert.True(App.RunUntil(() => GameForm.ModeMenu == 1, 20));
        }

        /// <summary>By taps alone: ｼｽﾃﾑ › 設定変更 from the side menu, a setting changed by its area, and the
        /// pad's SOFT2, labelled 戻る, leaves the screen with the setting kept.</summary>
        [Fact]
        public void SettingsAreLeftByTapsThroughThePadSoft2(){
            App.Office();
            TapPad(PAD_SOFT2);
            App.Run("wait 3");
            App.Tap(Touch.TYPE_MENU_SUBY | 4);
            App.Tap(Touch.TYPE_STATUS_Y | 0);
            Assert.Equal(9, GameForm.ModeForm);
            App.Tap(Touch.TYPE_GAMESPEED | 1);
            float padY = GamePad.GetInstance().GetY();
            Assert.Contains(App.Run("wait 1", "screen").Split('\n'), l => l.EndsWith(" 戻る") && float.Parse(l.Split(',', ' ')[1]) > padY);
            TapPad(PAD_SOFT2);
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 0 && GameForm.ModeMenu == 0, 20));
            Assert.Equal(1, GameForm.GameSpeed);
        }

        [Fact]
        public void PadOffSwitchesToPlainAndIsKeptInSlot13(){
            string data = App.RegisteredDataFolder();
            App.Office(data);
            AppData.GetInstance().sysSave_.ints[13] = GamePad.MODE_FULL;
            AppData.GetInstance().SaveSystem();
            GamePad.GetInstance().SetMode(GamePad.MODE_FULL);
            App.Run("wait 2");
            TapPad(PAD_OFF);
            Assert.Equal(GamePad.MODE_PLAIN, GamePad.GetInstance().GetMode());
            App.Start(data);
            App.Run("wait 1");
            Assert.Equal(GamePad.MODE_PLAIN, AppData.GetInstance().sysSave_.ints[(int)AppData.INTEGER.GAMEPAD_RAPID]);
        }

        [Fact]
        public void TitleTouchAreaOpensTheNameDialog(){
            App.StartToTitle(App.RegisteredDataFolder());
            App.Tap(0);
            Assert.Equal(122, GameForm.ModeForm);
        }

        /// <summary>Escape is the phone's back key: on the free office it does nothing; a notice takes it
        /// as its closing row.</summary>
        [Fact]
        public void EscapeClosesANotice(){
            App.Office();
            App.Run("key Escape", "wait 3");
            Assert.Equal(0, GameForm.ModeMenu);
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 15, 3000));
            int back = GameForm.ModeFormBack;
            App.Run("key Escape", "wait 3");
            Assert.Equal(back, GameForm.ModeForm);
        }

        [Fact]
        public void Key9IsHeldUntilReleased(){
            App.Office();
            App.Run("hold Alpha9 3");
            Assert.Equal(0, ScratchpadKeyDown());
            Input.SetKey(KeyCode.Alpha9, true);
            App.Run("wait 2");
            Assert.Equal(1, ScratchpadKeyDown());
            Input.SetKey(KeyCode.Alpha9, false);
            App.Run("wait 2");
            Assert.Equal(0, ScratchpadKeyDown());
        }

        /// <summary>
        /// KEY_9 held with SELECT opens the send screen, which waits inside its frame, polling the keys, for a
        /// new SELECT; the host's key lines reach it there. up selects whether the server is up from the start;
        /// if not, the retry box is declined, then the send is made again and the server comes up while the
        /// box waits.
        /// </summary>
        private static string SendSave(string folder, bool up){
            int port = FreePort();
            SaveServer.Server server = up ? new SaveServer.Server(port, folder) : null;
            string url = NetSystem.SP_OUT_URL;
            NetSystem.SP_OUT_URL = "http://127.0.0.1:" + port + "/";
            try {
                App.Office();
                App.Run("key Alpha9+Return", "key Return");
                if (!up){
                    RetryBox();
                    App.Run("key RightArrow", "key Return", "wait 2", "key F2");
                    Assert.True(App.RunUntil(() => GameForm.MainMode == 0 && GameForm.ModeForm == 0));
                    Assert.Empty(Directory.GetDirectories(folder));
                    App.Run("key Alpha9+Return", "key Return");
                    RetryBox();
                    server = new SaveServer.Server(port, folder);
                    App.Run("key Return");
                }
                App.Run("wait 2");
                return GameForm.KaishaName;
            } finally {
                NetSystem.SP_OUT_URL = url;
                server?.Dispose();
            }
        }

        // Waits until the send's frame asks 「リトライしますか？」.
        private static void RetryBox(){
            IApplication app = IApplication.GetCurrentApp();
            FieldInfo title = typeof(IApplication).GetField("inputTitle_", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.True(SpinWait.SpinUntil(() => "ｴﾗｰ".Equals(title.GetValue(app)) && app.GetGUI_Result() == 0, 10000));
        }

        [Fact]
        public void Key9WithSelectSendsTheSaveDataInChunks(){
            string folder = App.NewDataFolder();
            string company = SendSave(folder, true);
            string[] dirs = Directory.GetDirectories(folder);
            Assert.Single(dirs);
            string info = File.ReadAllText(Path.Combine(dirs[0], "info_0"));
            Assert.StartsWith(company + "\ndev=", info);
            Assert.EndsWith("\nver202\nユーザーによる送信", info);
            string[] chunks = Directory.GetFiles(dirs[0], "save_*").OrderBy(f => int.Parse(f.Substring(f.LastIndexOf('_') + 1))).ToArray();
            byte[] sent = chunks.SelectMany(File.ReadAllBytes).ToArray();
            byte[] save = (byte[])(Array)AppData.GetInstance().frmGame_.Correct_SaveData();
            Assert.Equal(save, sent);
            Assert.Equal((save.Length + 51199) / 51200, chunks.Length);
            Assert.Contains("送信を完了しました", App.Run("wait 1", "screen"));
        }

        [Fact]
        public void FailedPostAsksToRetryNoEndsTheSendYesPostsAgain(){
            string folder = App.NewDataFolder();
            SendSave(folder, false);
            string dir = Assert.Single(Directory.GetDirectories(folder));
            Assert.True(File.Exists(Path.Combine(dir, "info_0")));
            Assert.True(File.Exists(Path.Combine(dir, "save_0")));
            Assert.Contains("送信を完了しました", App.Run("screen"));
        }
    }
}

/*
 * Drives the game's start-up through the App test helper and checks what each kind of launch
 * leaves behind. The cases are a first launch on a fresh folder, a registered folder reaching the
 * title, a second launch reading back saved settings, and a run driven by a scripted reader
 * through Host.Runner. Each test takes its own data folder from App. Assertions then read the
 * static GameForm fields and the AppData and FormManagerBase singletons.
 */
using System.IO;
using System.Reflection;
using System.Threading;
using bririlin.unity.form;
using bririlin.unity.ui;
using form;
using main;
using Xunit;

namespace Game.Tests{
    public class StartTests{
        /// <summary>
        /// Reads the non-public inputText_ field declared on IApplication from the AppData
        /// singleton by reflection, so tests can compare the dialog text without any public
        /// accessor.
        /// </summary>
        private static string DialogText(){
            return (string)typeof(IApplication).GetField("inputText_", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppData.GetInstance());
        }

        [Fact]
        public void FirstLaunchCreatesTheSystemDataAndEndsAtTheRefusedRegistration(){
            string data = App.NewDataFolder();
            App.Start(data);
            // RunUntil reports whether the condition came true, so a first launch that never asks
            // to quit fails here.
            Assert.True(App.RunUntil(() => UnityEngine.Application.QuitRequested));
            Assert.True(File.Exists(Path.Combine(data, "rs", "0000")));
            Assert.Equal("認証に失敗しました。通信環境を確認してください。", DialogText());
            // The refused registration leaves no forms open.
            Assert.Equal(0, FormManagerBase.GetInstance().GetFormsNum());
        }

        [Fact]
        public void LaunchBehindTheCheckLoadsAndShowsTheTitle(){
            string data = App.RegisteredDataFolder();
            App.Start(data);
            Assert.True(App.RunUntil(() => App.Run("screen").Contains("ｱﾌﾟﾘ起動中")));
            Assert.True(App.RunUntil(() => FormManagerBase.GetInstance().GetForm(0) is TitleForm && GameForm.MainMode == 5));
            Assert.NotNull(AppData.GetInstance().resCom_);
            Assert.Equal(202, GameForm.ResourceVersion);
            Assert.Equal(new[] { 3, 3 }, GameForm.SoundVolume);
            Assert.False(UnityEngine.Application.QuitRequested);
        }

        [Fact]
        public void NextLaunchCountsItselfAndSkipsFirstTimeSetup(){
            string data = App.RegisteredDataFolder();
            App.StartToTitle(data);
            // The count is read before the save, so the next launch can be checked against it plus
            // one.
            int launches = GameForm.KidouKaisuu;
            GameForm.SoundVolume[0] = 5;
            GameForm.SoundVolume[1] = 1;
            // Saving slot 0 after changing both volumes lets the next StartToTitle prove that
            // settings come from the save rather than from first-time defaults.
            AppData.GetInstance().frmGame_.GameSave(0);
            App.StartToTitle(data);
            Assert.Equal(launches + 1, GameForm.KidouKaisuu);
            Assert.Equal(new[] { 5, 1 }, GameForm.SoundVolume);
        }

        // Script lines whose first one comes three seconds late, as a player's at standard input.
        private class LateReader : StringReader{
            /// <summary>
            /// Cleared before the sleep, so only the first ReadLine waits.
            /// </summary>
            private bool late_ = true;

            public LateReader(string lines) : base(lines){
            }

            /// <summary>
            /// Only the first call blocks for three seconds; every later call reads straight away.
            /// </summary>
            public override string ReadLine(){
                if (late_){
                    late_ = false;
                    Thread.Sleep(3000);
                }
                return base.ReadLine();
            }
        }

        // Paced or fast, frames run on while the first line is awaited (the game's font is made by a frame
        // during the loading).
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RunFromInputWhoseFirstLineComesLateStartsANewGame(bool fast){
            string data = App.RegisteredDataFolder();
            App.NewProcess();
            StringWriter output = new StringWriter();
            // The notices open over the title on a new folder: their close button (450,94) first.
            string script = "wait 60\ntap 450 94\nwait 2\nkey Return\nwait 2\ntap 400 330\nwait 2\ntap 250 485\nwait 10\nscreen\n";
            // Runner returns 0 on a normal run; the fast flag runs the same script both paced and
            // fast.
            Assert.Equal(0, Host.Runner.Run(new[] { "--data", data }, new LateReader(script), output, fast));
            Assert.False(UnityEngine.Application.QuitRequested);
            Assert.Equal(1, GameForm.GameStart);
            Assert.Contains("1年 4月 1週", output.ToString());
        }
    }
}

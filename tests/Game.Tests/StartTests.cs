using System.IO;
using System.Reflection;
using bririlin.unity.form;
using bririlin.unity.ui;
using form;
using main;
using Xunit;

namespace Game.Tests{
    public class StartTests{
        private static string DialogText(){
            return (string)typeof(IApplication).GetField("inputText_", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppData.GetInstance());
        }

        [Fact]
        public void FirstLaunchCreatesTheSystemDataAndEndsAtTheRefusedRegistration(){
            string data = App.NewDataFolder();
            App.Start(data);
            Assert.True(App.RunUntil(() => UnityEngine.Application.QuitRequested));
            Assert.True(File.Exists(Path.Combine(data, "rs", "0000")));
            Assert.Equal("認証に失敗しました。通信環境を確認してください。", DialogText());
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
            int launches = GameForm.KidouKaisuu;
            GameForm.SoundVolume[0] = 5;
            GameForm.SoundVolume[1] = 1;
            AppData.GetInstance().frmGame_.GameSave(0);
            App.StartToTitle(data);
            Assert.Equal(launches + 1, GameForm.KidouKaisuu);
            Assert.Equal(new[] { 5, 1 }, GameForm.SoundVolume);
        }
    }
}

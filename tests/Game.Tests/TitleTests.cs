using bririlin.unity.form;
using form;
using main;
using Xunit;

namespace Game.Tests{
    public class TitleTests{
        /// <summary>From the title through the company-name dialog with a random name into the office.</summary>
        private static void StartNewGame(string data){
            App.StartToTitle(data);
            App.Run("key Return", "wait 2");
            Assert.Equal(122, GameForm.ModeForm);
            App.Tap(Touch.TYPE_RANDOMNAME);
            App.Tap(Touch.TYPE_NICK_NEW_START);
        }

        /// <summary>Reads the help talks (SELECT) and closes what they open (back) until the office screen is free.</summary>
        private static void ReadTalks(){
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 14));
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 0 || App.Run(GameForm.ModeForm == 14 ? "key Return" : "key F2", "wait 3") == null, 200));
        }

        [Fact]
        public void NewGameOpensTheOfficeOnTheFirstWeek(){
            StartNewGame(App.RegisteredDataFolder());
            Assert.StartsWith("Company ", GameForm.KaishaName);
            Assert.Same(AppData.GetInstance().frmGame_, FormManagerBase.GetInstance().GetForm(0));
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 14));
            string screen = App.Run("screen");
            Assert.Contains("1年 4月 1週", screen);
            Assert.Contains("5,000万円", screen);
            Assert.True(App.RunUntil(() => App.Run("screen").Contains("こんにちわ!!")));
        }

        [Fact]
        public void QuickSaveIsListedOnTheTitleAndContinues(){
            string data = App.RegisteredDataFolder();
            StartNewGame(data);
            ReadTalks();
            string name = GameForm.KaishaName;
            GameForm.Shikin = 4321;
            GameForm.TimeDay = 17;
            App.Run("key F1", "wait 3");
            App.StartToTitle(data);
            Assert.Equal(1, GameForm.StatusY);
            string title = App.Run("wait 1", "screen");
            Assert.Contains(name, title);
            Assert.Contains("1年 5月 2週", title);
            Assert.Contains("4,321万円", title);
            App.Run("key Return", "wait 5");
            Assert.Contains("继续游戏", App.Run("screen"));
            App.Run("key Return", "wait 5");
            Assert.Same(AppData.GetInstance().frmGame_, FormManagerBase.GetInstance().GetTopForm());
            Assert.Equal(name, GameForm.KaishaName);
            Assert.Equal(4321, GameForm.Shikin);
            Assert.Equal(0, GameForm.MainMode);
        }

        [Fact]
        public void NameEntryWhileCustomNamesAreOffIsRefused(){
            App.StartToTitle(App.RegisteredDataFolder());
            App.Run("key Return", "wait 2");
            App.Tap(Touch.TYPE_OPENBROWSER);
            Assert.Contains("自定义功能维护中", App.Run("wait 2", "screen"));
            Assert.Equal(122, GameForm.ModeForm);
            Assert.Equal(5, GameForm.MainMode);
            Assert.IsType<TitleForm>(FormManagerBase.GetInstance().GetForm(0));
        }
    }
}

using bririlin.unity.form;
using form;
using main;
using Xunit;

namespace Game.Tests{
    public class TitleTests{
        [Fact]
        public void NewGameOpensTheOfficeOnTheFirstWeek(){
            App.StartNewGame(App.RegisteredDataFolder());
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
            App.StartNewGame(data);
            App.ReadTalks();
            int staff = App.Hire(1)[0];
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
            // The hire keeps the desk's own chair, as the save holds each desk's furniture.
            App.Run("wait 20");
            Assert.Equal(GameForm.SyainHuman[staff], GameForm.ObjecPoint[GameForm.ChairMainObjec[GameForm.SyainMyDesk[staff]]]);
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

/*
 * Plays the title screen through App's scripted keys, taps and waits, covering new game, quick
 * save and continue, the choice between an autosave and a quick save, the notices, and refused
 * name entry. Tests give saves recognisable values by writing static GameForm fields before
 * saving, then read the same fields after loading. App.Run returns screen text for "screen"
 * commands, which the tests search for dates and money.
 */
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
            // ModeForm 14 is awaited before the screen is read.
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
            string name = GameForm.KaishaName;
            // These values make the title's save summary recognisable: TimeDay 17 is expected to
            // show as 1年 5月 2週, and Shikin 4321 as 4,321万円.
            GameForm.Shikin = 4321;
            GameForm.TimeDay = 17;
            // F1 takes the quick save that the title lists after the restart.
            App.Run("key F1", "wait 3");
            App.StartToTitle(data);
            // With the quick save on the folder, the title starts with StatusY at 1.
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
        public void ContinueWithBothSavesOffersTheChoiceAndLoadsEach(){
            string data = App.Office();
            string quick = GameForm.KaishaName;
            GameForm.Shikin = 4321;
            GameForm.TimeDay = 17;
            App.Run("key F1", "wait 3", "key Return", "wait 3");
            // A new company over the save, played on past its first autosave.
            App.StartToTitle(data);
            // Return, then DownArrow and Return, leads to ModeForm 122, where the new company is
            // named.
            App.Run("key Return", "wait 5", "key DownArrow", "wait 2", "key Return", "wait 5");
            Assert.Equal(122, GameForm.ModeForm);
            App.Tap(Touch.TYPE_RANDOMNAME);
            App.Tap(Touch.TYPE_NICK_NEW_START);
            App.ReadTalks();
            GameForm.KaishaName = "Company B";
            GameForm.Shikin = 3210;
            GameForm.TimeDay = 20;
            // TimeHour starts five short of TimeDayWidth, so the day rolls from 20 to 21 within
            // the 20 steps allowed below.
            GameForm.TimeHour = GameForm.TimeDayWidth - 5;
            Assert.True(App.RunUntil(() => GameForm.TimeDay == 21, 20));
            for (int slot = 0; slot < 2; slot++){
                App.StartToTitle(data);
                // With both saves present, the title shows no money figure.
                Assert.DoesNotContain("万円", App.Run("wait 1", "screen"));
                App.Run("key Return", "wait 5", "key Return", "wait 5");
                // ModeForm 101 is the screen for choosing between the two saves.
                Assert.Equal(101, GameForm.ModeForm);
                // Slot 0 keeps the first entry, the autosave; slot 1 moves down to the quick save.
                string choice = App.Run(slot == 1 ? "key DownArrow" : "wait 1", "wait 2", "screen");
                // The autosave comes first and shows a week on, as the game goes on after it.
                Assert.Contains("Company B", choice);
                Assert.Contains("1年 6月 2週", choice);
                Assert.Contains("3,210万円", choice);
                Assert.Contains(quick, choice);
                Assert.Contains("1年 5月 2週", choice);
                Assert.Contains("4,321万円", choice);
                App.Run("key Return", "wait 5");
                Assert.Same(AppData.GetInstance().frmGame_, FormManagerBase.GetInstance().GetTopForm());
                Assert.Equal(0, GameForm.MainMode);
                Assert.Equal(slot == 0 ? "Company B" : quick, GameForm.KaishaName);
                Assert.Equal(slot == 0 ? 3210 : 4321, GameForm.Shikin);
                // The autosave loads TimeDay 21, although its listing shows a week later than the
                // quick save's day 17.
                Assert.Equal(slot == 0 ? 21 : 17, GameForm.TimeDay);
            }
        }

        [Fact]
        public void NoticesOpenOverTheTitleUntilEachIsRead(){
            string data = App.RegisteredDataFolder();
            // Cleared so that only the second notice's link can set it.
            UnityEngine.Application.OpenedURL = null;
            // Two launches each read one notice; the third finds both read and leaves the title on
            // top.
            for (int notice = 0; notice < 3; notice++){
                App.Start(data);
                Assert.True(App.RunUntil(() => FormManagerBase.GetInstance().GetForm(0) is TitleForm));
                if (notice == 2){
                    Assert.IsType<TitleForm>(FormManagerBase.GetInstance().GetTopForm());
                    break;
                }
                Assert.IsType<NoticeForm>(FormManagerBase.GetInstance().GetTopForm());
                string list = App.Run("wait 2", "screen");
                Assert.Contains("公告", list);
                Assert.Contains("Notice 1", list);
                Assert.Contains("Notice 2", list);
                // A row picks the notice, SELECT opens its text; this launch reads one of the two.
                App.Tap(0x240000 | notice);
                App.Run("key Return", "wait 2");
                Assert.Contains(notice == 0 ? "Notice 1, page 1" : "Notice 2, one page", App.Run("screen"));
                // The first notice has a second page reached with RightArrow; Return on the second
                // notice opens its link instead.
                App.Run(notice == 0 ? "key RightArrow" : "key Return", "wait 2");
                if (notice == 0){
                    Assert.Contains("Notice 1, page 2", App.Run("screen"));
                    Assert.Null(UnityEngine.Application.OpenedURL);
                }
                else{
                    Assert.Equal("http://127.0.0.1/notice", UnityEngine.Application.OpenedURL);
                }
                // The first close returns to the list, the second closes the list over the title.
                App.Tap(App.NOTICE_CLOSE);
                Assert.Contains("公告", App.Run("screen"));
                App.Tap(App.NOTICE_CLOSE);
                Assert.IsType<TitleForm>(FormManagerBase.GetInstance().GetTopForm());
                Assert.DoesNotContain("公告", App.Run("screen"));
            }
        }

        [Fact]
        public void NameEntryWhileCustomNamesAreOffIsRefused(){
            App.StartToTitle(App.RegisteredDataFolder());
            App.Run("key Return", "wait 2");
            // The tap is refused with a message while the game stays in ModeForm 122 and MainMode
            // 5, with the title still as form 0.
            App.Tap(Touch.TYPE_OPENBROWSER);
            Assert.Contains("自定义功能维护中", App.Run("wait 2", "screen"));
            Assert.Equal(122, GameForm.ModeForm);
            Assert.Equal(5, GameForm.MainMode);
            Assert.IsType<TitleForm>(FormManagerBase.GetInstance().GetForm(0));
        }
    }
}

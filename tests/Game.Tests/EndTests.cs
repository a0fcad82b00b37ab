/*
 * Drives the late-game paths: the company's own console project, the trial's cutoff in the fourth
 * year, and the close after year 20. Each test sets static game fields directly, then advances
 * frames until a state shows. Until presses Return whenever a window or a non-office main mode is
 * blocking, so queued talks do not stall the wait. PastTheTrial turns off two process-wide flags
 * and restores them, so trial settings do not leak between tests. LargestOffice gives the console
 * tests a shared start with one hire, ample funds and the largest office.
 */
using System;
using bririlin.common.cfg;
using cfg;
using form;
using main;
using Xunit;

namespace Game.Tests{
    public class EndTests{
        /// <summary>Runs the game until the condition holds, reading the talks, notices, news and event
        /// halls that come first (SELECT).</summary>
        private static bool Until(Func<bool> condition, int frames = 3000){
            // The press happens inside the predicate. Because && short-circuits, Return and a
            // two-frame wait are sent only when the condition is false and the mode checks pass.
            // The predicate also becomes true if Run yields null.
            return App.RunUntil(() => condition() || ((GameForm.MainMode != 0 || Array.IndexOf(new[] { 14, 15, 35, 37 }, GameForm.ModeForm) >= 0) && GameForm.ModeCaption < 150 && App.Run("key Return", "wait 2") == null), frames);
        }

        /// <summary>Runs the action past the trial's end: both trial flags off in this call, restored after.</summary>
        private static void PastTheTrial(Action action){
            // Both values are captured before anything changes, so the finally block can put back
            // whatever the caller had.
            bool trial = Config.TRIAL_VERSION;
            bool myTrial = MyConfig.TRIAL_VERSION;
            try{
                Config.TRIAL_VERSION = false;
                MyConfig.TRIAL_VERSION = false;
                action();
            } finally {
                // The flags are restored even when an assertion inside the action throws.
                Config.TRIAL_VERSION = trial;
                MyConfig.TRIAL_VERSION = myTrial;
            }
        }

        /// <summary>A new game with one hire, moved to the largest office with funds; the hire takes this job.</summary>
        private static void LargestOffice(int jobType){
            App.Office();
            int staff = App.Hire(1)[0];
            GameForm game = AppData.GetInstance().frmGame_;
            GameForm.TimeDay = 200;
            // The console test relies on this start: confirming the project drops funds to 96000,
            // the 4000 matching the 4,000万 shown.
            GameForm.Shikin = 100000;
            // The office index is set before the change and move calls, and both calls get the
            // same index, 2.
            GameForm.KaishaOffice = 2;
            game.EventGChange(0, 2);
            game.CallHikkosi(2, 1);
            // The job is set after the move. With job 6 the menu opens the console project; with
            // job 1 it shows only a notice.
            GameForm.SyainJobType[staff] = jobType;
        }

        [Fact]
        public void OwnConsoleIsDevelopedInTwoStagesNamedShippedAndSold(){
            PastTheTrial(() => {
                LargestOffice(6);
                App.OpenMenu(0, 3);
                Assert.Equal(55, GameForm.ModeForm);
                Assert.Contains("4,000万", App.Run("screen"));
                // Three DownArrow presses and Return pick the fourth row. This starts stage one
                // (KikakuMode 7) and costs 4000.
                App.Run("key DownArrow", "wait 2", "key DownArrow", "wait 2", "key DownArrow", "wait 2", "key Return", "wait 3");
                Assert.Equal(7, GameForm.KikakuMode);
                Assert.Equal(96000, GameForm.Shikin);
                Assert.Equal(new[] { 100, 0, 100, 0 }, GameForm.KikakuNewHardPara);
                App.ReadTalks();
                // The staff's work is not waited for: the targets of each stage are met here.
                GameForm.KikakuPara[0] = 100;
                GameForm.KikakuPara[2] = 100;
                // Talk action 30 ends stage one, and the following talk switches the targets to
                // parameters 1 and 3.
                Assert.True(Until(() => GameForm.KaiwaNextAction == 30));
                App.ReadTalks();
                Assert.Equal(8, GameForm.KikakuMode);
                Assert.Equal(new[] { 0, 100, 0, 100 }, GameForm.KikakuNewHardPara);
                GameForm.KikakuPara[1] = 100;
                GameForm.KikakuPara[3] = 100;
                Assert.True(Until(() => GameForm.KaiwaNextAction == 27));
                // At most 20 presses of Return are allowed to reach form 57.
                Assert.True(App.RunUntil(() => GameForm.ModeForm == 57 || App.Run("key Return", "wait 3") == null, 20));
                // The new console's index is kept so that its name and shipments can be checked
                // after later screens.
                int hard = GameForm.HardIndex;
                Assert.Equal("自社ハード1", GameForm.HardName[hard]);
                Assert.Equal(1, GameForm.MyHardEnabled);
                Assert.Contains("1台目のｹﾞｰﾑ機", App.Run("screen"));
                // Renaming asks the server for custom names, which are off.
                Assert.Contains("自定义功能维护中", App.Run("key LeftArrow", "wait 2", "key Return", "wait 3", "screen"));
                // This closes the error message, then confirms the right-hand choice, which leads
                // to form 25.
                App.Run("key Return", "wait 3", "key RightArrow", "wait 2", "key Return", "wait 3");
                Assert.Equal(25, GameForm.ModeForm);
                Assert.Contains("第 1台目の自社ゲーム機", App.Run("screen"));
                Assert.True(App.RunUntil(() => GameForm.ModeForm != 25 || App.Run("key Return", "wait 3") == null, 20));
                // MyHardEnabled moving from 1 to 2, with shipments recorded, marks the console as
                // on sale, and the office is back in front.
                Assert.True(Until(() => GameForm.MyHardEnabled == 2 && GameForm.HardSyukka[hard] > 0 && GameForm.ModeForm == 0 && GameForm.MainMode == 0));
                string ticker = App.Run("wait 2", "screen");
                Assert.Contains("自社ハード1", ticker);
                // Shipments appear in group-separated form ("N0"), e.g. 1234567 becomes
                // 1,234,567台.
                Assert.Contains(GameForm.HardSyukka[hard].ToString("N0") + "台", ticker);
                // Funds above the 96000 left after the project's cost show that income from the
                // console arrived.
                Assert.True(GameForm.Shikin > 96000);
            });
        }

        [Fact]
        public void OwnConsoleNeedsAHardwareEngineer(){
            PastTheTrial(() => {
                LargestOffice(1);
                App.OpenMenu(0, 3);
                Assert.Equal(14, GameForm.ModeForm);
                Assert.Contains("自社ハードを開発するには", App.Run("screen"));
                // Being refused leaves the project mode at 0 and funds at the 100000 that
                // LargestOffice set.
                Assert.Equal(0, GameForm.KikakuMode);
                Assert.Equal(100000, GameForm.Shikin);
            });
        }

        [Fact]
        public void TrialEndsInAprilOfTheFourthYearAndSaysSoEveryWeek(){
            // This test keeps the default flags and checks that both start on.
            Assert.True(Config.TRIAL_VERSION && MyConfig.TRIAL_VERSION);
            App.Office();
            // From day 155 the next day is 156, shown as 4年 4月 1週, where the notice first appears.
            GameForm.TimeDay = 155;
            Assert.True(Until(() => GameForm.KaiwaNextAction == 31));
            Assert.Equal(156, GameForm.TimeDay);
            string screen = App.Run("wait 3", "screen");
            Assert.Contains("4年 4月 1週", screen);
            Assert.Contains("おつかれさまでした。ここで体", screen);
            // Read it: action 31 (Isyoku_Go_Store, empty in this build) and the office goes on.
            Assert.True(App.RunUntil(() => GameForm.KaiwaNextAction != 31 || App.Run("key Return", "wait 3") == null, 40));
            // The same notice returns a week later, on day 157.
            Assert.True(Until(() => GameForm.KaiwaNextAction == 31));
            Assert.Equal(157, GameForm.TimeDay);
        }

        [Fact]
        public void PastTheTrialAprilOfTheFourthYearGoesOn(){
            PastTheTrial(() => {
                App.Office();
                GameForm.TimeDay = 155;
                // Stopping on action 31 as well lets a wrongly shown trial notice fail the day
                // check rather than time out.
                Assert.True(Until(() => GameForm.KaiwaNextAction == 31 || GameForm.TimeDay == 157));
                Assert.Equal(157, GameForm.TimeDay);
            });
        }

        [Fact]
        public void GameEndsAfterYear20WithRecordsKeptAndTheEnding(){
            PastTheTrial(() => {
                // A registered folder keeps the records for the restart below.
                string data = App.RegisteredDataFolder();
                App.Office(data);
                GameForm.TimeDay = 959;
                // One released game with genre level 4 and 1,234,567 shipped becomes the sales
                // record at the year-end close.
                GameForm.ZyanruLevel[0] = 4;
                GameForm.GameEnabled[0] = 4;
                GameForm.GameTitle[0] = "Game 1";
                GameForm.GameSyukka[0] = 1234567;
                Assert.True(Until(() => GameForm.ModeForm == 14 && GameForm.EventCall[22] == 1 && App.Run("screen").Contains("20年が終了しました")));
                Assert.Equal(4, GameForm.KirokuZyanruLevel[0]);
                Assert.Equal("Game 1", GameForm.KirokuName[0]);
                Assert.Equal(1234567, GameForm.KirokuSuzi[0]);
                Assert.True(App.RunUntil(() => GameForm.ModeForm == 56 || App.Run("key Return", "wait 3") == null, 40));
                Assert.Contains("エンディング", App.Run("wait 2", "screen"));
                Assert.Contains("では引き続き最高販売記録", App.Run("key Return", "wait 3", "screen"));
                App.ReadTalks();
                // After year 20 the funds record is no longer kept (quick save writes the high scores).
                int funds = GameForm.KirokuSuzi[1];
                // Funds set 100000 above the stored funds record must leave that record unchanged
                // after the F1 save.
                GameForm.Shikin = funds + 100000;
                App.Run("key F1", "wait 3");
                Assert.Equal(funds, GameForm.KirokuSuzi[1]);
                // Restarting to the title reloads the records from the folder, so equal values
                // show they were written.
                App.StartToTitle(data);
                Assert.Equal(4, GameForm.KirokuZyanruLevel[0]);
                Assert.Equal("Game 1", GameForm.KirokuName[0]);
                Assert.Equal(funds, GameForm.KirokuSuzi[1]);
            });
        }
    }
}

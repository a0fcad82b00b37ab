/*
 * Runs the office screen frame by frame through App and checks GameForm's static state as time
 * passes: the year turn, the salary warning and payment, autosave and continue, queued messages,
 * the ticker, popularity bounds and a funds help talk. Most tests start from OfficeAt, which sets
 * the clock five hours before a chosen week ends, so the week turns within a few frames. RunOffice
 * keeps the game moving until its condition holds: it waits in mode 0, presses Return in modes 14,
 * 15 and 35, and presses back in any other mode.
 */
using System;
using bririlin.unity.form;
using form;
using main;
using Xunit;

namespace Game.Tests{
    /// <summary>Time passing on the office screen: clock and calendar, messages, ticker, salaries, autosave.</summary>
    public class OfficeTimeTests{
        private static GameForm Game => AppData.GetInstance().frmGame_;

        /// <summary>Lets the office run, reading talks and captions (SELECT) and closing other forms (back), until the condition holds.</summary>
        private static bool RunOffice(Func<bool> condition, int frames = 1500){
            // A step is taken only while the condition is false, because || short-circuits; a null
            // from Run also ends the loop.
            return App.RunUntil(() => condition() || App.Run(GameForm.ModeForm == 0 ? "wait 1" : GameForm.ModeForm == 14 || GameForm.ModeForm == 15 || GameForm.ModeForm == 35 ? "key Return" : "key F2") == null, frames);
        }

        /// <summary>A new game on the free office screen, clock set to the last hours of this week.</summary>
        private static string OfficeAt(int day){
            string data = App.Office();
            GameForm.TimeDay = day;
            // TimeDay counts weeks, 48 to a year: 47 shows as year 1, month 12, week 4, and 48
            // shows as year 2, month 1, week 1.
            GameForm.TimeHour = GameForm.TimeDayWidth - 5;
            return data;
        }

        [Fact]
        public void TheClockTurnsTheYear(){
            OfficeAt(47);
            // This income entry is expected to be back at 0 once the year turns.
            GameForm.SyusiList[0][0][0] = 800;
            int hour = GameForm.TimeHour;
            App.Run("wait 2");
            Assert.Equal(hour + 2, GameForm.TimeHour);
            Assert.Contains("1年 12月 4週", App.Run("screen"));
            Assert.True(RunOffice(() => GameForm.TimeDay == 48 && GameForm.ModeForm == 0));
            Assert.Contains("2年 1月 1週", App.Run("wait 1", "screen"));
            Assert.Equal(0, GameForm.SyusiList[0][0][0]);
        }

        [Fact]
        public void SalariesAreWarnedInJanuaryAndPaidAtTheEndOfMarch(){
            OfficeAt(48);
            Assert.Equal(0, Game.CallSyain(0, 1, 0));
            GameForm.SyainKyuryo[1] = 300;
            // With HelpTalk[7] at 1 the January warning comes and leaves it at 3; in the first
            // year it stays at 1 and no pay is taken.
            GameForm.HelpTalk[7] = 1;
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 14 && App.Run("screen").Contains("そろそろ年度末が近づいて"), 60));
            Assert.Equal(3, GameForm.HelpTalk[7]);
            Assert.True(RunOffice(() => GameForm.ModeForm == 0 && GameForm.EventMax == 0));
            // Week 59 is the last week of March in year 2 (48 + 11); the talk names 300 and funds
            // drop by exactly that amount.
            GameForm.TimeDay = 59;
            GameForm.TimeHour = GameForm.TimeDayWidth - 5;
            int funds = GameForm.Shikin;
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 14 && App.Run("screen").Contains("300万円"), 60));
            Assert.True(RunOffice(() => GameForm.Shikin != funds, 200));
            Assert.Equal(funds - 300, GameForm.Shikin);
            Assert.Contains("社員の年俸が引かれました", string.Join(" ", GameForm.MessageText));
        }

        [Fact]
        public void TheFirstYearsSalariesAreWaived(){
            // Week 11 is the last week of March in year 1; the year-end talk still comes, but
            // funds are unchanged.
            OfficeAt(11);
            Assert.Equal(0, Game.CallSyain(0, 1, 0));
            GameForm.SyainKyuryo[1] = 300;
            int funds = GameForm.Shikin;
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 14 && App.Run("screen").Contains("年度末になりました"), 60));
            Assert.True(RunOffice(() => GameForm.TimeDay == 12 && GameForm.ModeForm == 0));
            Assert.Equal(funds, GameForm.Shikin);
            Assert.Equal(1, GameForm.HelpTalk[7]);
        }

        [Fact]
        public void AutosaveAtTheEndOfTheWeekContinuesFromTheTitle(){
            string data = App.Office();
            int staff = App.Hire(1)[0];
            GameForm.TimeDay = 20;
            GameForm.TimeHour = GameForm.TimeDayWidth - 5;
            string name = GameForm.KaishaName;
            GameForm.Shikin = 3210;
            Assert.True(App.RunUntil(() => GameForm.TimeDay == 21, 20));
            // KirokuLoadAuto is 1 once the week turns to 21 and the autosave is made.
            Assert.Equal(1, GameForm.KirokuLoadAuto);
            App.StartToTitle(data);
            string title = App.Run("wait 1", "screen");
            Assert.Contains(name, title);
            // The autosave is listed a week on, as continuing turns the week.
            Assert.Contains("1年 6月 2週", title);
            // Funds of 3210 show as 3,210万円 on the title's entry.
            Assert.Contains("3,210万円", title);
            App.Run("key Return", "wait 5", "key Return", "wait 5");
            Assert.Same(Game, FormManagerBase.GetInstance().GetTopForm());
            Assert.Equal(name, GameForm.KaishaName);
            Assert.Equal(3210, GameForm.Shikin);
            // Saved on the week's last hour, so the week turns on the first tick after continuing.
            Assert.Equal(21, GameForm.TimeDay);
            // The hire keeps the desk's own chair, as the save holds each desk's furniture.
            App.Run("wait 20");
            Assert.Equal(GameForm.SyainHuman[staff], GameForm.ObjecPoint[GameForm.ChairMainObjec[GameForm.SyainMyDesk[staff]]]);
        }

        [Fact]
        public void MessagesShowOneAfterAnother(){
            OfficeAt(20);
            // Messages queue: A shows first, B moves into slot 0 after it, and once MessageTime[0]
            // reaches 0 no message is left on screen.
            Game.AddMessage("Message A");
            Game.AddMessage("Message B");
            Assert.Contains("Message A", App.Run("wait 2", "screen"));
            Assert.True(RunOffice(() => GameForm.MessageText[0] == "Message B", 300));
            Assert.True(RunOffice(() => GameForm.MessageTime[0] == 0, 300));
            Assert.DoesNotContain("Message", App.Run("wait 1", "screen"));
        }

        [Fact]
        public void TickerMovesAndOpensTheEntrysDetail(){
            OfficeAt(20);
            GameForm.HanbaiGame[0] = 0;
            // With HanbaiGame[0] at 0 the ticker has an entry to open; UpArrow at entry 0 leaves
            // it there with no scroll, DownArrow moves to entry 1 within ten frames, and Return
            // opens a product detail (mode 23).
            App.Run("key UpArrow", "wait 1");
            Assert.Equal(0, GameForm.InfoIndex);
            Assert.Equal(0, GameForm.InfoTime);
            App.Run("key DownArrow", "wait 10");
            Assert.Equal(1, GameForm.InfoIndex);
            App.Run("key Return", "wait 3");
            Assert.Equal(23, GameForm.ModeForm);
            Assert.Contains("製品詳細", App.Run("screen"));
        }

        [Fact]
        public void AFormClosedWithBackLeavesTheSideMenuShut(){
            OfficeAt(20);
            GameForm.HanbaiGame[0] = 0;
            App.Run("key Return", "wait 3");
            Assert.NotEqual(0, GameForm.ModeForm);
            App.Run("key F2", "wait 3");
            Assert.Equal(0, GameForm.ModeForm);
            // RunOffice only waits in mode 0, so 2000 frames without the side menu opening show
            // that the back key was not taken a second time.
            Assert.False(RunOffice(() => GameForm.ModeMenu != 0, 2000));
        }

        [Fact]
        public void TickerScrollsWhileAnEventIsQueued(){
            OfficeAt(20);
            GameForm.HanbaiGame[0] = 0;
            App.Run("wait 1");
            GameForm.EventMax = 1;
            App.Run("key DownArrow", "wait 1");
            // A queued event does not stop the scroll: one frame after DownArrow InfoTime is 7
            // with the game form still at index 0, and eight more frames after the queue is
            // cleared finish the move to entry 1.
            Assert.Equal(7, GameForm.InfoTime);
            Assert.Same(Game, FormManagerBase.GetInstance().GetForm(0));
            GameForm.EventMax = 0;
            App.Run("wait 8");
            Assert.Equal(0, GameForm.InfoTime);
            Assert.Equal(1, GameForm.InfoIndex);
        }

        [Fact]
        public void PopularityStaysWithinItsBounds(){
            OfficeAt(20);
            GameForm.KaishaNinki = 150;
            App.Run("wait 1");
            // A value over 100 is clamped within one frame; 30 stays unchanged across the week
            // turn from 23 to 24.
            Assert.Equal(100, GameForm.KaishaNinki);
            GameForm.KaishaNinki = 30;
            GameForm.TimeDay = 23;
            Assert.True(RunOffice(() => GameForm.TimeDay == 24));
            Assert.Equal(30, GameForm.KaishaNinki);
        }

        [Fact]
        public void AHelpTalkComesOnceWhenFundsFirstReachTheMark(){
            OfficeAt(20);
            GameForm.Shikin = 12000;
            // Funds of 12000 bring talk 15 within 20 frames; after it closes, twenty more frames
            // stay in mode 0, so it does not come again.
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 14, 20));
            Assert.Equal(1, GameForm.HelpTalk[15]);
            Assert.True(RunOffice(() => GameForm.ModeForm == 0 && GameForm.EventMax == 0));
            App.Run("wait 20");
            Assert.Equal(0, GameForm.ModeForm);
        }
    }
}

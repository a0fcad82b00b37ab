// Staff jobs from the side menu (社員, 行動, 情報): recruiting drive, hiring, dismissal, education,
// level up, job change with the item, seat change and the staff list, with the mistakes the code checks for.
using System;
using form;
using main;
using Xunit;

namespace Game.Tests{
    public class StaffTests{
        static GameForm Game => AppData.GetInstance().frmGame_;

        /// <summary>Lets the weeks run, reading talks, notices and news (SELECT), until the condition holds.</summary>
        static bool Advance(Func<bool> condition, int frames = 20000){
            return App.RunUntil(() => condition() || App.Run(GameForm.ModeForm == 14 || GameForm.ModeForm == 15 || GameForm.ModeForm == 35 || GameForm.ModeForm == 37 ? "key Return" : "wait 1", "wait 2") == null, frames);
        }

        /// <summary>Reads the talk on screen to its end.</summary>
        static void Read(){
            Assert.True(App.RunUntil(() => GameForm.ModeForm != 14 || App.Run("key Return", "wait 3") == null, 200));
        }

        /// <summary>A new game on the office screen with these staff seated as a hire seats them.</summary>
        static void NewGame(params int[] staff){
            App.Office();
            App.Seat(staff);
        }

        /// <summary>Opens the side menu (SOFT2), its row `side`, then row `row` of that menu.</summary>
        static void Menu(int side, int row){
            Assert.True(Advance(() => GameForm.ModeForm == 0 && GameForm.ModeMenu == 0));
            App.OpenMenu(side, row);
        }

        /// <summary>The recruiting drive's result (event 3), as the drive's last day queues it.</summary>
        static void Candidates(){
            GameForm.BosyuKetteiIndex = 0;
            Game.AddEvent(3, 0, 0);
            Assert.True(Advance(() => GameForm.ModeForm == 19 && GameForm.FormPageNow == 2));
        }

        [Fact]
        public void RecruitingDrivePaysAndBringsCandidatesWeeksLater(){
            NewGame();
            Menu(1, 2);
            Assert.Equal(16, GameForm.ModeForm);
            Assert.Contains("Recruit 2", App.Run("screen"));
            App.Run("key DownArrow", "wait 2", "key Return", "wait 3");
            Assert.Equal(5000 - 200, GameForm.Shikin);
            Assert.Equal(2, GameForm.BosyuKetteiDay);
            int week = GameForm.TimeDay;
            Assert.True(Advance(() => GameForm.ModeForm == 19 && GameForm.FormPageNow == 2));
            Assert.Equal(week + 1, GameForm.TimeDay);
            Assert.Equal(0, GameForm.BosyuKetteiDay);
            Assert.InRange(GameForm.KoyoListMax, 1, 5);
            Assert.Contains("新規雇用 1/" + GameForm.KoyoListMax, App.Run("wait 1", "screen"));
        }

        [Fact]
        public void HiringPaysTheFeeSeatsTheCandidateAndTheyWalkToTheDesk(){
            NewGame();
            Candidates();
            App.Run("wait 1");
            int staff = GameForm.SyainIndex, left = GameForm.KoyoListMax;
            Assert.Equal(GameForm.KoyoList[0], staff);
            App.Run("key Return", "wait 3");
            Assert.Equal(5000 - GameForm.SyainKeiyaku[staff], GameForm.Shikin);
            Assert.Equal(staff, GameForm.ZisyaSyain[1]);
            Assert.Equal(staff, GameForm.DeskSyain[1]);
            Assert.Equal(1, GameForm.SyainMyDesk[staff]);
            Assert.Equal(2, GameForm.SyainEnabled[staff]);
            Assert.Equal(left - 1, GameForm.KoyoListMax);
            int human = GameForm.SyainHuman[staff];
            Assert.Equal(1, GameForm.HumanGoalPoint[human]);
            Read();
            Assert.Equal(19, GameForm.ModeForm);
            App.Run("key F2", "wait 3", "key Return", "wait 3");
            Assert.Equal(0, GameForm.ModeForm);
            Assert.True(Advance(() => GameForm.HumanNowPoint[human] == 1 && GameForm.HumanMeetMode[human] == 0, 3000));
        }

        [Fact]
        public void DismissalAsksThenFreesTheSeatAndDesk(){
            NewGame(1, 2);
            Menu(1, 3);
            Assert.Equal(19, GameForm.ModeForm);
            Assert.Equal(1, GameForm.FormPageNow);
            App.Run("key Return", "wait 3");
            Assert.Equal(200, GameForm.ModeCaption);
            Assert.Contains("Staff 1さんを", App.Run("screen"));
            App.Run("key LeftArrow", "wait 2", "key Return", "wait 3");
            Assert.Contains("Staff 1", App.Run("wait 30", "screen"));
            Read();
            Assert.Equal(-1, GameForm.ZisyaSyain[1]);
            Assert.Equal(-1, GameForm.DeskSyain[1]);
            Assert.Equal(1, GameForm.SyainEnabled[1]);
            Assert.Equal(2, GameForm.ZisyaSyain[2]);
        }

        [Fact]
        public void EducationPaysSpendsStaminaAndRaisesTheAbilities(){
            NewGame(1);
            // No super level up left, so the course's own gains apply (a super one comes at random).
            GameForm.SyainSuperMax[1] = 0;
            int human = GameForm.SyainHuman[1], stamina = GameForm.HumanTairyoku[human];
            Menu(1, 0);
            App.Run("key Return", "wait 3");
            Assert.Equal(47, GameForm.ModeForm);
            Assert.Contains("Course 1", App.Run("screen"));
            App.Run("key Return", "wait 3");
            Assert.Equal(5000 - 100, GameForm.Shikin);
            Assert.True(App.RunUntil(() => GameForm.FormUnload == 1, 400));
            Assert.Contains("能力がアップしました!!", App.Run("wait 1", "screen"));
            App.Run("key Return", "wait 3");
            Assert.Equal(new[] { 5, 2, 2, 2 }, GameForm.SyainEduPara[1][..4]);
            Assert.Equal(stamina - 100, GameForm.HumanTairyoku[human]);
            Assert.Equal(0, GameForm.FormPageNow);
        }

        [Fact]
        public void LevelUpSpendsResearchDataAndRaisesTheSalary(){
            NewGame(1);
            GameForm.KaishaData = 100;
            int[] para = (int[])GameForm.SyainPara[1].Clone();
            Menu(1, 1);
            Assert.Contains("研究ﾃﾞｰﾀを20使います", App.Run("screen"));
            App.Run("key Return", "wait 3");
            Assert.Equal(27, GameForm.ModeForm);
            Assert.Equal(80, GameForm.KaishaData);
            Assert.True(App.RunUntil(() => GameForm.FormUnload == 1, 400));
            Assert.Contains("120万 → 144万", App.Run("screen"));
            App.Run("key Return", "wait 3");
            Assert.Equal(2, GameForm.SyainJobLevel[1][1]);
            Assert.Equal(144, GameForm.SyainKyuryo[1]);
            Assert.Equal(para[1] + 5, GameForm.SyainPara[1][1]);
            Read();
            Assert.Equal(19, GameForm.ModeForm);
            Assert.Contains("研究ﾃﾞｰﾀを40使います", App.Run("screen"));
        }

        [Fact]
        public void JobChangeItemGivesTheNewJobAtLevelOne(){
            NewGame(1);
            int item = GameForm.ItemPointIndex[7];
            GameForm.ItemHave[item] = 1;
            Menu(2, 1);
            Assert.Equal(40, GameForm.ModeForm);
            App.Run("key Return", "wait 3");
            Assert.Equal(3, GameForm.FormPageNow);
            App.Run("key Return", "wait 3");
            Assert.Equal(26, GameForm.ModeForm);
            Assert.Contains("Job 2 Lv.1から", App.Run("screen"));
            App.Run("key DownArrow", "wait 2", "key Return", "wait 3");
            Assert.Equal(2, GameForm.SyainJobType[1]);
            Assert.Equal(1, GameForm.SyainJobLevel[1][2]);
            Assert.Equal(0, GameForm.ItemHave[item]);
            Read();
            Assert.Equal(0, GameForm.ModeForm);
        }

        [Fact]
        public void SeatChangeSwapsTwoDesks(){
            NewGame(1, 2);
            Menu(2, 2);
            Assert.Equal(33, GameForm.ModeForm);
            App.Run("key Return", "wait 2", "key RightArrow", "wait 2", "key Return", "wait 3");
            Assert.Contains("席替えをしました", App.Run("screen"));
            Assert.Equal(2, GameForm.DeskSyain[1]);
            Assert.Equal(1, GameForm.DeskSyain[2]);
            Assert.Equal(2, GameForm.SyainMyDesk[1]);
            Assert.Equal(1, GameForm.SyainMyDesk[2]);
            App.Run("key F2", "wait 3");
            Assert.Equal(0, GameForm.ModeForm);
        }

        [Fact]
        public void StaffListShowsTwoPagesAndOpensTheChosenStaff(){
            NewGame(1, 2);
            Menu(3, 1);
            Assert.Equal(11, GameForm.ModeForm);
            string page1 = App.Run("screen");
            Assert.Contains("社員一覧 1/2", page1);
            Assert.Contains("260万", page1);
            string page2 = App.Run("key RightArrow", "wait 2", "screen");
            Assert.Contains("社員一覧 2/2", page2);
            Assert.Contains("100%", page2);
            App.Run("key DownArrow", "wait 2", "key Return", "wait 3");
            Assert.Equal(19, GameForm.ModeForm);
            Assert.Equal(0, GameForm.FormPageNow);
            Assert.Contains("Staff 2", App.Run("screen"));
        }

        [Fact]
        public void SecondRecruitingDriveWhileOneRunsIsRefused(){
            NewGame();
            GameForm.BosyuKetteiDay = 2;
            Menu(1, 2);
            Assert.Equal(14, GameForm.ModeForm);
            Assert.Contains("現在、募集期間中です。", App.Run("wait 30", "screen"));
            Read();
            Assert.Equal(0, GameForm.ModeForm);
            Assert.Equal(5000, GameForm.Shikin);
        }

        [Fact]
        public void EducationWithoutStaminaIsRefused(){
            NewGame(1);
            GameForm.HumanTairyoku[GameForm.SyainHuman[1]] = 20;
            Menu(1, 0);
            App.Run("key Return", "wait 3", "key Return", "wait 3");
            Assert.Equal(14, GameForm.ModeForm);
            Assert.Contains("すみません", App.Run("wait 30", "screen"));
            Read();
            Assert.Equal(47, GameForm.ModeForm);
            Assert.Equal(5000, GameForm.Shikin);
            Assert.Equal(0, GameForm.SyainEduPara[1][0]);
        }

        [Fact]
        public void HiringIntoAFullOfficeAsksForADismissalFirst(){
            NewGame(1, 2, 3, 4);
            Candidates();
            App.Run("wait 1");
            int staff = GameForm.SyainIndex;
            App.Run("key Return", "wait 3");
            Assert.Contains("人数がいっぱいです。", App.Run("wait 30", "screen"));
            Assert.Equal(5000, GameForm.Shikin);
            Read();
            Assert.Equal(1, GameForm.FormPageNow);
            Assert.Equal(1, GameForm.KaikoMode);
            App.Run("key Return", "wait 3", "key LeftArrow", "wait 2", "key Return", "wait 3");
            Read();
            Assert.Equal(1, GameForm.SyainEnabled[1]);
            Assert.Equal(staff, GameForm.ZisyaSyain[1]);
            Assert.Equal(5000 - GameForm.SyainKeiyaku[staff], GameForm.Shikin);
        }
    }
}

// Staff jobs from the side menu (社員, 行動, 情報): recruiting drive, hiring, dismissal, education,
// level up, job change with the item, seat change and the staff list, with the mistakes the code checks for.
using System;
using System.Linq;
using form;
using main;
using Xunit;

namespace Game.Tests{
    public class StaffTests{
        static GameForm Game => AppData.GetInstance().frmGame_;

        /// <summary>Reads the talk on screen to its end.</summary>
        static void Read(){
            // Presses Return while a talk (mode 14) is up and returns at once when none is, with
            // 200 frames as the limit.
            Assert.True(App.RunUntil(() => GameForm.ModeForm != 14 || App.Run("key Return", "wait 3") == null, 200));
        }

        /// <summary>A new game on the office screen with this many staff hired through the menus.</summary>
        static int[] NewGame(int staff = 0){
            App.Office();
            // Hire gives the indices of the staff hired; with no staff the result is null, so
            // callers must not index it.
            return staff > 0 ? App.Hire(staff) : null;
        }

        /// <summary>Opens the side menu (SOFT2), its row `side`, then row `row` of that menu.</summary>
        static void Menu(int side, int row){
            // Advance first brings the office to mode 0 with the side menu shut, so OpenMenu
            // starts from the same place each time.
            Assert.True(App.Advance(() => GameForm.ModeForm == 0 && GameForm.ModeMenu == 0));
            App.OpenMenu(side, row);
        }

        [Fact]
        public void RecruitingDriveBringsCandidatesWeeksLaterAndTheHiredSitsDownAtTheDesk(){
            NewGame();
            Assert.True(App.Advance(() => GameForm.TimeDay >= 1 && GameForm.ModeForm == 0));
            Menu(1, 2);
            Assert.Equal(16, GameForm.ModeForm);
            Assert.Contains("Recruit 2", App.Run("screen"));
            App.Run("key DownArrow", "wait 2", "key Return", "wait 3");
            // The second drive row costs 200 of the starting 5000 and sets BosyuKetteiDay to 2; a
            // week later the counter is 0 and the hire list (mode 19, page 2) holds one to five
            // candidates.
            Assert.Equal(5000 - 200, GameForm.Shikin);
            Assert.Equal(2, GameForm.BosyuKetteiDay);
            int week = GameForm.TimeDay;
            Assert.True(App.Advance(() => GameForm.ModeForm == 19 && GameForm.FormPageNow == 2));
            Assert.Equal(week + 1, GameForm.TimeDay);
            Assert.Equal(0, GameForm.BosyuKetteiDay);
            Assert.InRange(GameForm.KoyoListMax, 1, 5);
            Assert.Contains("新規雇用 1/" + GameForm.KoyoListMax, App.Run("wait 1", "screen"));
            int staff = GameForm.KoyoList[0], left = GameForm.KoyoListMax;
            App.Run("key Return", "wait 3");
            // The hire's contract fee comes on top, so funds are 5000 - 200 - SyainKeiyaku; the
            // hire takes desk 1, gets enabled state 2, and its figure heads for point 1.
            Assert.Equal(5000 - 200 - GameForm.SyainKeiyaku[staff], GameForm.Shikin);
            Assert.Equal(staff, GameForm.ZisyaSyain[1]);
            Assert.Equal(staff, GameForm.DeskSyain[1]);
            Assert.Equal(1, GameForm.SyainMyDesk[staff]);
            Assert.Equal(2, GameForm.SyainEnabled[staff]);
            Assert.Equal(left - 1, GameForm.KoyoListMax);
            int human = GameForm.SyainHuman[staff];
            Assert.Equal(1, GameForm.HumanGoalPoint[human]);
            Read();
            Assert.Equal(19, GameForm.ModeForm);
            // F2 then Return bring the office back to mode 0 before the walk is watched.
            App.Run("key F2", "wait 3", "key Return", "wait 3");
            Assert.Equal(0, GameForm.ModeForm);
            // Desk 1's own chair takes the hire, while the president keeps chair 0.
            Assert.True(App.Advance(() => GameForm.ObjecPoint[GameForm.ChairMainObjec[1]] == human, 3000));
            Assert.Equal(GameForm.SyainHuman[0], GameForm.ObjecPoint[GameForm.ChairMainObjec[0]]);
            Assert.Equal(1, GameForm.HumanNowPoint[human]);
        }

        [Fact]
        public void WalkFromThePresidentsDeskReachesAnotherDesk(){
            NewGame();
            int human = GameForm.SyainHuman[0];
            // The free office's desk 0 leads to 60, and from there desk 2 lies through 53.
            GameForm.HumanNowPoint[human] = 0;
            GameForm.HumanGoalPoint[human] = 2;
            // Five hops bound the loop, so a wrong route fails the assert instead of looping
            // forever.
            for (int hop = 0; hop < 5 && GameForm.HumanNowPoint[human] != 2; hop++){
                Game.NextPoint(human);
            }
            Assert.Equal(2, GameForm.HumanNowPoint[human]);
        }

        [Fact]
        public void DismissalAsksThenFreesTheSeatAndDesk(){
            int[] s = NewGame(2);
            Menu(1, 3);
            Assert.Equal(19, GameForm.ModeForm);
            Assert.Equal(1, GameForm.FormPageNow);
            App.Run("key Return", "wait 3");
            // ModeCaption 200 is the question naming the staff member; LeftArrow then Return is
            // the answer that confirms the dismissal.
            Assert.Equal(200, GameForm.ModeCaption);
            Assert.Contains(GameForm.SyainName[s[0]] + "さんを", App.Run("screen"));
            App.Run("key LeftArrow", "wait 2", "key Return", "wait 3");
            Assert.Contains(GameForm.SyainName[s[0]], App.Run("wait 30", "screen"));
            Read();
            // Dismissing s[0] empties desk 1 (-1 in both tables) and sets its enabled state to 1,
            // while s[1] keeps seat 2.
            Assert.Equal(-1, GameForm.ZisyaSyain[1]);
            Assert.Equal(-1, GameForm.DeskSyain[1]);
            Assert.Equal(1, GameForm.SyainEnabled[s[0]]);
            Assert.Equal(s[1], GameForm.ZisyaSyain[2]);
        }

        [Fact]
        public void EducationPaysSpendsStaminaAndRaisesTheAbilities(){
            int s = NewGame(1)[0];
            // No super level up left, so the course's own gains apply (a super one comes at random).
            GameForm.SyainSuperMax[s] = 0;
            int human = GameForm.SyainHuman[s], stamina = GameForm.HumanTairyoku[human];
            long funds = GameForm.Shikin;
            Menu(1, 0);
            App.Run("key Return", "wait 3");
            Assert.Equal(47, GameForm.ModeForm);
            Assert.Contains("Course 1", App.Run("screen"));
            App.Run("key Return", "wait 3");
            // Course 1 costs 100 at once; FormUnload reaching 1 marks that the course's result is
            // on screen.
            Assert.Equal(funds - 100, GameForm.Shikin);
            Assert.True(App.RunUntil(() => GameForm.FormUnload == 1, 400));
            // The gains shown (the line under them may tell of a content found instead).
            Assert.Contains("+5", App.Run("wait 1", "screen"));
            App.Run("key Return", "wait 3");
            // Course 1 adds 5 to the first ability and 2 to each of the next three, and takes 100
            // stamina.
            Assert.Equal(new[] { 5, 2, 2, 2 }, GameForm.SyainEduPara[s][..4]);
            Assert.Equal(stamina - 100, GameForm.HumanTairyoku[human]);
            Assert.Equal(0, GameForm.FormPageNow);
        }

        [Fact]
        public void LevelUpSpendsResearchDataAndRaisesTheSalary(){
            int s = NewGame(1)[0], pay = GameForm.SyainKyuryo[s], job = GameForm.SyainJobType[s];
            GameForm.KaishaData = 100;
            int[] para = (int[])GameForm.SyainPara[s].Clone();
            Menu(1, 1);
            Assert.Contains("研究ﾃﾞｰﾀを20使います", App.Run("screen"));
            App.Run("key Return", "wait 3");
            Assert.Equal(27, GameForm.ModeForm);
            // With KaishaData at 100 the first level up takes 20, leaving 80, and the next one
            // asks for 40.
            Assert.Equal(80, GameForm.KaishaData);
            Assert.True(App.RunUntil(() => GameForm.FormUnload == 1, 400));
            // pay * 6 / 5 is computed before the string is joined, and integer division drops any
            // fraction: a pay of 300 reads "300万 → 360万".
            Assert.Contains(pay + "万 → " + pay * 6 / 5 + "万", App.Run("screen"));
            App.Run("key Return", "wait 3");
            Assert.Equal(2, GameForm.SyainJobLevel[s][job]);
            Assert.Equal(pay * 6 / 5, GameForm.SyainKyuryo[s]);
            Assert.True(GameForm.SyainPara[s].Sum() > para.Sum());
            Read();
            Assert.Equal(19, GameForm.ModeForm);
            Assert.Contains("研究ﾃﾞｰﾀを40使います", App.Run("screen"));
        }

        [Fact]
        public void JobChangeItemGivesTheNewJobAtLevelOne(){
            int s = NewGame(1)[0];
            // ItemPointIndex[7] gives the item's index; holding one lets the item menu (mode 40)
            // reach the change on page 3 and then the job list (mode 26).
            int item = GameForm.ItemPointIndex[7];
            GameForm.ItemHave[item] = 1;
            Menu(2, 1);
            Assert.Equal(40, GameForm.ModeForm);
            App.Run("key Return", "wait 3");
            Assert.Equal(3, GameForm.FormPageNow);
            App.Run("key Return", "wait 3");
            Assert.Equal(26, GameForm.ModeForm);
            Assert.Contains(GameForm.JobTypeName[GameForm.SyainJobType[s]] + " Lv.1から", App.Run("screen"));
            int job = GameForm.JobList[1];
            // DownArrow picks JobList[1], which the staff member gets at level 1 while the item is
            // used up.
            App.Run("key DownArrow", "wait 2", "key Return", "wait 3");
            Assert.Equal(job, GameForm.SyainJobType[s]);
            Assert.Equal(1, GameForm.SyainJobLevel[s][job]);
            Assert.Equal(0, GameForm.ItemHave[item]);
            Read();
            Assert.Equal(0, GameForm.ModeForm);
        }

        [Fact]
        public void SeatChangeSwapsTwoDesks(){
            int[] s = NewGame(2);
            Menu(2, 2);
            Assert.Equal(33, GameForm.ModeForm);
            // Return marks the first desk, RightArrow moves to the next and Return swaps them, so
            // s[0] and s[1] trade desks 1 and 2 in both tables.
            App.Run("key Return", "wait 2", "key RightArrow", "wait 2", "key Return", "wait 3");
            Assert.Contains("席替えをしました", App.Run("screen"));
            Assert.Equal(s[1], GameForm.DeskSyain[1]);
            Assert.Equal(s[0], GameForm.DeskSyain[2]);
            Assert.Equal(2, GameForm.SyainMyDesk[s[0]]);
            Assert.Equal(1, GameForm.SyainMyDesk[s[1]]);
            App.Run("key F2", "wait 3");
            Assert.Equal(0, GameForm.ModeForm);
        }

        [Fact]
        public void StaffListShowsTwoPagesAndOpensTheChosenStaff(){
            int[] s = NewGame(2);
            Menu(3, 1);
            Assert.Equal(11, GameForm.ModeForm);
            string page1 = App.Run("screen");
            Assert.Contains("社員一覧 1/2", page1);
            // The two ints are added before the string is appended, so the total is expected:
            // salaries of 300 and 300 give "600万".
            Assert.Contains(GameForm.SyainKyuryo[s[0]] + GameForm.SyainKyuryo[s[1]] + "万", page1);
            string page2 = App.Run("key RightArrow", "wait 2", "screen");
            Assert.Contains("社員一覧 2/2", page2);
            Assert.Contains("100%", page2);
            // DownArrow and Return open the second staff member's own page 0 in mode 19.
            App.Run("key DownArrow", "wait 2", "key Return", "wait 3");
            Assert.Equal(19, GameForm.ModeForm);
            Assert.Equal(0, GameForm.FormPageNow);
            Assert.Contains(GameForm.SyainName[s[1]], App.Run("screen"));
        }

        [Fact]
        public void SecondRecruitingDriveWhileOneRunsIsRefused(){
            NewGame();
            // A running drive makes the menu answer with a talk and no charge, leaving the
            // starting 5000.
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
            int s = NewGame(1)[0];
            long funds = GameForm.Shikin;
            // Stamina 20 is short of the course's 100, so the refusal talk comes, funds and
            // abilities stay, and the course list (mode 47) is back.
            GameForm.HumanTairyoku[GameForm.SyainHuman[s]] = 20;
            Menu(1, 0);
            App.Run("key Return", "wait 3", "key Return", "wait 3");
            Assert.Equal(14, GameForm.ModeForm);
            Assert.Contains("すみません", App.Run("wait 30", "screen"));
            Read();
            Assert.Equal(47, GameForm.ModeForm);
            Assert.Equal(funds, GameForm.Shikin);
            Assert.Equal(0, GameForm.SyainEduPara[s][0]);
        }

        [Fact]
        public void HiringIntoAFullOfficeAsksForADismissalFirst(){
            int[] s = NewGame(4);
            App.Recruit();
            App.Run("wait 1");
            // SyainIndex read here is the one expected at desk 1 in the end; with four staff the
            // hire is refused without charge and the dismissal list opens with KaikoMode 1.
            int staff = GameForm.SyainIndex;
            long funds = GameForm.Shikin;
            App.Run("key Return", "wait 3");
            Assert.Contains("人数がいっぱいです。", App.Run("wait 30", "screen"));
            Assert.Equal(funds, GameForm.Shikin);
            Read();
            Assert.Equal(1, GameForm.FormPageNow);
            Assert.Equal(1, GameForm.KaikoMode);
            // Dismissing s[0] frees desk 1 for that candidate, who is then hired and charged the
            // contract fee.
            App.Run("key Return", "wait 3", "key LeftArrow", "wait 2", "key Return", "wait 3");
            Read();
            Assert.Equal(1, GameForm.SyainEnabled[s[0]]);
            Assert.Equal(staff, GameForm.ZisyaSyain[1]);
            Assert.Equal(funds - GameForm.SyainKeiyaku[staff], GameForm.Shikin);
        }
    }
}

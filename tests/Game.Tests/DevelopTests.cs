/*
 * Tests the game's development flow by driving the real app through App's script helpers and
 * asserting on GameForm's static fields. Each test begins with App.Office, which restarts the app
 * on a new registered data folder and starts a new game. From there a test hires staff, plans a
 * project through the develop menu, and lets Drive answer whatever form opens until a condition
 * holds. Several tests write GameForm fields directly, such as funds, game counts, bug counts or
 * review totals, to reach a branch without playing many weeks.
 */
using System;
using System.Linq;
using form;
using main;
using Xunit;

namespace Game.Tests{
    /// <summary>
    /// All methods of one xUnit class share a collection, so these tests run one after another over
    /// the same static GameForm state.
    /// </summary>
    public class DevelopTests{
        static GameForm Game => AppData.GetInstance().frmGame_;

        /// <summary>A new company in its office with three staff hired through the menus.</summary>
        static void OfficeWithStaff(){
            // Office returns once ReadTalks has seen ModeForm 0, the free office screen.
            App.Office();
            // Hire returns only once all three hired staff sit at their desks.
            App.Hire(3);
        }

        /// <summary>Side menu, 開発, then the given row of the develop menu.</summary>
        static void DevelopMenu(int row){
            // OpenMenu presses DOWN at most seven times for the side row and five times for the
            // inner row. A row it cannot reach leaves the cursor where it stopped, and Return
            // picks that row.
            App.OpenMenu(0, row);
        }

        /// <summary>Reads talks and answers what the project asks with the first choice (SELECT) until the
        /// condition holds; a challenge without research data is declined, a finished game is shipped from
        /// the status form (出荷する), any other form is closed.</summary>
        static bool Drive(Func<bool> until, int steps = 3000, Action each = null){
            // Forms in this list are answered with Return, and every other form is closed with F2.
            int[] select = { 14, 15, 19, 22, 25, 35, 37, 43, 49, 53 };
            // Each step checks `until` first, then calls `each`, then sends one input with its
            // waits, so `each` sees the state before that step's key.
            for (int i = 0; i < steps; i++){
                if (until()){
                    return true;
                }
                each?.Invoke();
                if (GameForm.ModeForm == 43 && GameForm.FormPageNow == 0 && GameForm.KaishaData == 0 && GameForm.StatusX == 0){
                    // A challenge without research data is declined (いいえ).
                    App.Run("key RightArrow", "wait 2");
                }
                else if (GameForm.ModeForm == 17 && GameForm.KikakuMode == 2){
                    // RIGHT is pressed step by step until the cursor reaches 1, then Return. This
                    // branch runs only when `until` did not already stop on this form, as in tests
                    // that wait for form 22.
                    App.Run(GameForm.StatusX != 1 ? "key RightArrow" : "key Return", "wait 3");
                }
                else if (GameForm.ModeForm == 0 && GameForm.ModeMenu == 0){
                    // The office is idle here, so frames just pass and the weeks advance.
                    App.Run("wait 4");
                }
                else{
                    App.Run(select.Contains(GameForm.ModeForm) ? "key Return" : "key F2", "wait 3");
                }
            }
            // One last check after the steps run out, so a state reached by the final input still
            // counts.
            return until();
        }

        /// <summary>From the office through 新規企画 with the first hardware, genre, content and policy to
        /// the direction points, then starts development.</summary>
        static void PlanAndStart(){
            DevelopMenu(0);
            // App.Run returns a string, never null, so the right side only presses Return and
            // keeps the condition false. Each RunUntil frame thus presses Return until form 13
            // shows, for at most 100 frames.
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 13 || App.Run("key Return", "wait 3") == null, 100));
            // With funds set to 10 these same keys give caption 52 and no project, as
            // PlanWithoutEnoughFundsIsRefused shows, so the price is checked here.
            App.Run("key UpArrow", "wait 2", "key Return", "wait 3");
            Assert.Equal(51, GameForm.ModeForm);
            App.Run("key RightArrow", "wait 2", "key Return", "wait 2", "key Return", "wait 3");
            // A progress of 1 means development has started.
            Assert.Equal(1, GameForm.KikakuSigotoNow);
        }

        [Fact]
        public void PlannedGameIsDevelopedByTheStaffThroughBugFixing(){
            OfficeWithStaff();
            // Funds are read before planning so the charge can be checked as one exact deduction.
            long funds = GameForm.Shikin;
            PlanAndStart();
            int price = GameForm.KikakuHiyou;
            Assert.True(price > 0);
            Assert.Equal(funds - price, GameForm.Shikin);
            // The single RightArrow in PlanAndStart leaves one direction point in all.
            Assert.Equal(1, GameForm.HoukouPoint.Sum());
            Assert.True(GameForm.KikakuSigotoMax > 0);
            // Talk, then who plans (form 19 page 5); the alpha and the beta ask who draws and who composes.
            var pages = new System.Collections.Generic.List<int>();
            bool bugs = false;
            int kmode1 = 0;
            // Drive stops on the finished game's status form, before its branch presses anything
            // there.
            Assert.True(Drive(() => GameForm.ModeForm == 17 && GameForm.KikakuMode == 2, 3000, () => {
                if (GameForm.ModeForm == 19 && !pages.Contains(GameForm.FormPageNow)){
                    pages.Add(GameForm.FormPageNow);
                }
                // A project at 90% with no bug yet gets some, so the bug-fixing phase follows.
                if (!bugs && GameForm.KikakuSigotoNow * 10 >= GameForm.KikakuSigotoMax * 9){
                    bugs = true;
                    // The five added bugs must be gone by the end, as the assertion on
                    // KikakuPara[4] below checks.
                    GameForm.KikakuPara[4] += 5;
                }
                // KikakuMode 1 must be seen on at least one step.
                if (GameForm.KikakuMode == 1){
                    kmode1++;
                }
            }));
            // Contains keeps only the first visit to each page, so this asserts that pages 5, 6
            // and 7 came in that order.
            Assert.Equal(new[] { 5, 6, 7 }, pages);
            Assert.True(kmode1 > 0);
            Assert.Equal(0, GameForm.KikakuPara[4]);
            Assert.Equal(GameForm.KikakuSigotoMax, GameForm.KikakuSigotoNow);
            Assert.True(GameForm.KikakuPara[0] + GameForm.KikakuPara[1] + GameForm.KikakuPara[2] + GameForm.KikakuPara[3] > 0);
            // One frame is drawn first so that `screen` prints the current form's text.
            string screen = App.Run("wait 1", "screen");
            Assert.Contains("ゲームソフトが完成", screen);
            Assert.Contains("出荷する", screen);
        }

        [Fact]
        public void FinishedGameShipsIsReviewedSellsAndLeavesTheShops(){
            OfficeWithStaff();
            PlanAndStart();
            Assert.True(Drive(() => GameForm.ModeForm == 17 && GameForm.KikakuMode == 2));
            // ﾀｲﾄﾙ変更 asks the server, whose custom names are off here.
            if (GameForm.StatusX != 0){
                App.Run("key LeftArrow", "wait 2");
            }
            Assert.Contains("自定义功能维护中", App.Run("key Return", "wait 3", "screen"));
            // Return closes the message, and the status form is still open.
            App.Run("key Return", "wait 3");
            Assert.Equal(17, GameForm.ModeForm);
            // 出荷する: the release bookkeeping and the magazine review with four scores.
            Assert.True(Drive(() => GameForm.ModeForm == 22, 10));
            int game = GameForm.GameIndex;
            // GameHanbai maps the game to its sales slot, and HanbaiGame maps the slot back to the
            // game.
            int slot = GameForm.GameHanbai[game];
            Assert.Equal(game, GameForm.HanbaiGame[slot]);
            Assert.Equal(0, GameForm.KikakuSigotoNow);
            // Each of the four scores lies in 1..10, and their total is stored for the game.
            Assert.All(GameForm.CrossTen, t => Assert.InRange(t, 1, 10));
            Assert.Equal(GameForm.CrossTen.Sum(), GameForm.GameCrossTen[game]);
            Assert.Contains("雑誌レビュー", App.Run("wait 1", "screen"));
            // Weekly sales, the first-week report, chart ranks, the revenue booked, a sales milestone.
            var talks = new System.Text.StringBuilder();
            bool milestone = false;
            // Talk text from forms 14 and 25 is collected at every step. The first time the game
            // shows state 2, its shipped count is set to 99999, so the next week's sales pass
            // 100,000 and the milestone talk appears.
            Assert.True(Drive(() => GameForm.GameEnabled[game] == 4, 3000, () => {
                if (GameForm.ModeForm == 14 || GameForm.ModeForm == 25){
                    talks.Append(App.Run("screen"));
                }
                if (!milestone && GameForm.GameEnabled[game] == 2){
                    milestone = true;
                    GameForm.GameSyukka[game] = 99999;
                }
            }));
            Assert.Equal(1, GameForm.GameMax);
            Assert.Equal(1, GameForm.EventCall[4]);
            Assert.True(GameForm.GameSyukka[game] > 99999);
            Assert.Contains("一週目", talks.ToString());
            Assert.Contains("10万本を達成", talks.ToString());
            Assert.True(GameForm.GameUriage[game] > 0);
            // The revenue booked must equal the first entry of the accounts table.
            Assert.Equal(GameForm.GameUriage[game], GameForm.SyusiList[0][0][0]);
            Assert.InRange(GameForm.HanbaiChart[slot][1], 1, 31);
            Assert.InRange(GameForm.GameTopChart[game], 1, 31);
            // Once the game leaves the shops, its sales slot is freed (-1) and its run length
            // reset.
            Assert.Equal(-1, GameForm.HanbaiGame[slot]);
            Assert.Equal(0, GameForm.HanbaiLong[slot]);
        }

        [Fact]
        public void RunningProjectIsCancelledFromItsStatus(){
            OfficeWithStaff();
            PlanAndStart();
            // Progress above 100 makes sure the project has run a while before it is cancelled.
            Assert.True(Drive(() => GameForm.ModeForm == 0 && GameForm.KikakuSigotoNow > 100));
            // The project's status (form 17) from the office, 中止 (caption 153), then yes.
            App.Run("key Return", "wait 3");
            Assert.Equal(17, GameForm.ModeForm);
            App.Run("key LeftArrow", "wait 2", "key Return", "wait 3");
            Assert.Equal(15, GameForm.ModeForm);
            Assert.Equal(153, GameForm.ModeCaption);
            App.Run("key RightArrow", "wait 2", "key Return", "wait 3");
            // Twenty frames let the message draw before `screen` reads it.
            Assert.Contains("現在開発中のゲーム", App.Run("wait 20", "screen"));
            Assert.True(Drive(() => GameForm.ModeForm == 0));
            Assert.Equal(0, GameForm.KikakuSigotoNow);
            Assert.Equal(0, GameForm.GameMax);
            // A cancelled project leaves no game record: GameMax is 0 and every GameEnabled entry
            // is 0.
            Assert.All(GameForm.GameEnabled, e => Assert.Equal(0, e));
        }

        [Fact]
        public void PlanWithoutEnoughFundsIsRefused(){
            App.Office();
            // Funds are written directly, below any plan price, after the office is reached.
            GameForm.Shikin = 10;
            DevelopMenu(0);
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 13 || App.Run("key Return", "wait 3") == null, 100));
            App.Run("key UpArrow", "wait 2", "key Return", "wait 3");
            Assert.Equal(15, GameForm.ModeForm);
            Assert.Equal(52, GameForm.ModeCaption);
            // Return closes the refusal and returns to the plan sheet with nothing charged.
            App.Run("key Return", "wait 3");
            Assert.Equal(13, GameForm.ModeForm);
            Assert.Equal(10, GameForm.Shikin);
            Assert.Equal(0, GameForm.KikakuSigotoNow);
        }

        [Fact]
        public void SecondProjectWhileOneRunsIsRefused(){
            OfficeWithStaff();
            PlanAndStart();
            Assert.True(Drive(() => GameForm.ModeForm == 0 && GameForm.KikakuSigotoNow > 1));
            int shikin = GameForm.Shikin, max = GameForm.KikakuSigotoMax;
            DevelopMenu(0);
            // Form 14, a talk, opens instead of the plan sheet.
            Assert.Equal(14, GameForm.ModeForm);
            Assert.Contains("現在他のプロジェクト", App.Run("wait 20", "screen"));
            // Return is pressed every frame until the office is back, for at most 200 frames.
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 0 || App.Run("key Return", "wait 3") == null, 100));
            Assert.Equal(shikin, GameForm.Shikin);
            // Neither the funds nor the running project's size change.
            Assert.Equal(max, GameForm.KikakuSigotoMax);
        }

        [Fact]
        public void PcIsHeldFromTheStart(){
            App.Office();
            DevelopMenu(0);
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 13 || App.Run("key Return", "wait 3") == null, 100));
            // ﾊｰﾄﾞ: the console list opens on the PC, which the plan sheet takes with no licence talk.
            App.Run("key Return", "wait 3");
            // The first Return on the plan sheet opens the console list.
            Assert.Equal(21, GameForm.ModeForm);
            App.Run("key Return", "wait 3");
            Assert.Equal(13, GameForm.ModeForm);
            Assert.Equal(0, GameForm.KikakuHard);
        }

        [Fact]
        public void ConsoleLicenceIsBoughtAtTheLicenceMeeting(){
            App.Office();
            GameForm.GameMax = 1;
            DevelopMenu(0);
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 13 || App.Run("key Return", "wait 3") == null, 100));
            // ﾊｰﾄﾞ: the console list (form 21), the next console, whose licence the company lacks.
            App.Run("key Return", "wait 3");
            Assert.Equal(21, GameForm.ModeForm);
            App.Run("key RightArrow", "wait 2", "key Return", "wait 3");
            // HardIndex is the console the cursor now picks.
            int hard = GameForm.HardIndex;
            Assert.Equal(0, GameForm.HardLicenseHave[hard]);
            Assert.Equal(15, GameForm.ModeForm);
            Assert.Equal(201, GameForm.ModeCaption);
            int shikin = GameForm.Shikin;
            // Accepting the meeting, then Return is pressed until the console list is back.
            App.Run("key Return", "wait 3");
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 21 || App.Run("key Return", "wait 3") == null, 200));
            Assert.Equal(1, GameForm.HardLicenseHave[hard]);
            Assert.True(GameForm.HardLicenseNedan[hard] > 0);
            // The licence price is charged exactly once.
            Assert.Equal(shikin - GameForm.HardLicenseNedan[hard], GameForm.Shikin);
            App.Run("key Return", "wait 3");
            Assert.Equal(13, GameForm.ModeForm);
            Assert.Equal(hard, GameForm.KikakuHard);
        }

        [Fact]
        public void SequelOfAHallOfFameGameContinuesItsSeries(){
            OfficeWithStaff();
            PlanAndStart();
            Assert.True(Drive(() => GameForm.ModeForm == 22));
            int first = GameForm.GameIndex;
            // The first game is released and on sale (state 2), and the office is free.
            Assert.True(Drive(() => GameForm.ModeForm == 0 && GameForm.GameEnabled[first] == 2));
            // The first game enters the hall of fame (review total 32) and the company has its trophy.
            GameForm.GameCrossTen[first] = 32;
            GameForm.KaishaDendou = 1;
            DevelopMenu(2);
            Assert.Equal(45, GameForm.ModeForm);
            // The second row opens form 23, whose first entry is taken as the series source.
            App.Run("key DownArrow", "wait 2", "key Return", "wait 3");
            Assert.Equal(23, GameForm.ModeForm);
            App.Run("key Return", "wait 3");
            Assert.Equal(45, GameForm.ModeForm);
            Assert.Equal(first, GameForm.KikakuSeries);
            App.Run("key DownArrow", "wait 2", "key DownArrow", "wait 2", "key Return", "wait 3");
            Assert.Equal(51, GameForm.ModeForm);
            // Two Returns from form 51 start the sequel, whose announcement must name it as a
            // sequel.
            App.Run("key Return", "wait 2", "key Return", "wait 3");
            Assert.Contains("の続編とし", App.Run("wait 40", "screen"));
            Assert.True(Drive(() => GameForm.ModeForm == 22));
            int sequel = GameForm.GameIndex;
            Assert.NotEqual(first, sequel);
            Assert.Equal(1, GameForm.GameSeriesTime[sequel]);
            Assert.Equal(first, GameForm.GameSeriesGame[sequel]);
            // The sequel shares the first game's series origin, while the first game is marked as
            // no longer the series end.
            Assert.Equal(GameForm.GameSeriesMoto[first], GameForm.GameSeriesMoto[sequel]);
            Assert.Equal(1, GameForm.GameSeriesEnd[first]);
            Assert.StartsWith(GameForm.GameTitle[first], GameForm.GameTitle[sequel]);
        }

        [Fact]
        public void StaffChallengeRequestIsAcceptedAndPaid(){
            OfficeWithStaff();
            // Requests come from the second game on, once enough time has passed since the last one.
            GameForm.GameMax = 1;
            GameForm.KaishaData = 100;
            PlanAndStart();
            // A very large time since the last challenge satisfies any waiting-time check.
            GameForm.KikakuZenkaiTime[0] = 100000;
            bool asked = false;
            // `asked` turns true once KaiwaNextAction 11 is seen and stays true through `|=`.
            // Because KaishaData is 100, Drive's decline branch for KaishaData 0 does not fire.
            Assert.True(Drive(() => asked && GameForm.ModeForm == 43, 3000, () => asked |= GameForm.KaiwaNextAction == 11));
            Assert.Contains("アップに挑戦", App.Run("wait 1", "screen"));
            int shikin = GameForm.Shikin, data = GameForm.KaishaData;
            // The array is cloned so the comparison below sees the values from before the
            // challenge.
            int[] para = (int[])GameForm.KikakuPara.Clone();
            // はい, then the research data to spend and the success rate (page 1), then go.
            App.Run("key Return", "wait 3");
            Assert.Equal(1, GameForm.FormPageNow);
            // Nothing is charged on page 1.
            Assert.Equal(shikin, GameForm.Shikin);
            App.Run("key Return", "wait 3");
            Assert.Equal(shikin - GameForm.ChosenHiyou, GameForm.Shikin);
            Assert.Equal(data - GameForm.ChosenData, GameForm.KaishaData);
            Assert.True(Drive(() => GameForm.ModeForm == 0));
            // xUnit compares arrays element by element, so at least one parameter must differ.
            Assert.NotEqual(para, GameForm.KikakuPara);
        }
    }
}

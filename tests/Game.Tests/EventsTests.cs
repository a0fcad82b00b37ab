/*
 * Plays the office's events through to their results: contracts, advertising, the salesman's item,
 * office moves, the award ceremony, the show, console announcements, blackouts, news articles and
 * fan drift. Each test starts a fresh office and sets the static game fields or queues the event
 * by number. It then advances frames, confirming windows with Return until a target form or mode
 * shows, and checks funds, fans and flags. EndOfWeek pushes the clock to just before the day turns
 * so the weekly processing runs; Confirm presses Return until a given form opens.
 */
using System;
using form;
using Xunit;

namespace Game.Tests{
    public class EventsTests{
        /// <summary>Confirms talks and windows (SELECT) until this form is open.</summary>
        private static bool Confirm(int form, int frames = 200){
            // Return goes out only while the form differs, because || short-circuits; the default
            // allows 200 frames.
            return App.RunUntil(() => GameForm.ModeForm == form || App.Run("key Return", "wait 3") == null, frames);
        }

        /// <summary>Runs to the end of the current week.</summary>
        private static void EndOfWeek(){
            int day = GameForm.TimeDay;
            // Setting the hour two steps short of TimeDayWidth makes the day roll within a few
            // frames; 50 frames are allowed.
            GameForm.TimeHour = GameForm.TimeDayWidth - 2;
            Assert.True(App.RunUntil(() => GameForm.TimeDay > day, 50));
        }

        [Fact]
        public void ContractIsOfferedAcceptedDeliveredAndPaid(){
            App.Office();
            App.Hire(4);
            // After four hires, at least one offer slot holds state 1, listed.
            Assert.Contains(1, GameForm.ZyuchuEnabled);
            App.OpenMenu(0, 1);
            Assert.Equal(28, GameForm.ModeForm);
            // From form 28, Return and then RightArrow reach the offer list, form 42.
            App.Run("key Return", "wait 2", "key RightArrow", "wait 2");
            Assert.Equal(42, GameForm.ModeForm);
            // The offer under the cursor is found through List, indexed by StatusX.
            int offer = GameForm.List[GameForm.StatusX];
            Assert.Contains("Contract", App.Run("key Return", "wait 2", "screen"));
            Assert.Equal(5, GameForm.KikakuMode);
            Assert.Equal(offer, GameForm.KikakuZyuchu);
            // Accepting moves the slot from 1 to 2 and makes it the project, with KikakuMode 5.
            Assert.Equal(2, GameForm.ZyuchuEnabled[offer]);
            App.ReadTalks();
            // The staff work until the contract's targets are met.
            Assert.True(App.Advance(() => GameForm.ModeForm == 52));
            Assert.Contains("納品完了", App.Run("wait 2", "screen"));
            // Not in the week's last hours: a week's turn would list a new offer in the freed slot.
            GameForm.TimeHour = 0;
            long funds = GameForm.Shikin;
            App.Run("key Return", "wait 3");
            // Payment is exactly the offer's ZyuchuHousyu, added to the funds read just before
            // Return.
            Assert.Equal(funds + GameForm.ZyuchuHousyu[offer], GameForm.Shikin);
            Assert.Equal(0, GameForm.KikakuMode);
            // Delivery frees the slot back to 0 and ends the project mode.
            Assert.Equal(0, GameForm.ZyuchuEnabled[offer]);
        }

        [Fact]
        public void MissedContractDeadlineFailsIt(){
            App.Office();
            // A first week turn is run so that a listed offer exists for the test to take.
            EndOfWeek();
            int k = Array.IndexOf(GameForm.ZyuchuEnabled, 1);
            // These assignments make the first listed offer the running contract by hand, with a
            // one-week deadline.
            GameForm.ZyuchuEnabled[k] = 2;
            GameForm.KikakuZyuchu = k;
            GameForm.KikakuMode = 5;
            GameForm.KikakuSigotoNow = 1;
            GameForm.ZyuchuSimekiri[k] = 1;
            // Popularity starts at 30 and must end at 18 after the failure, a drop of 12.
            GameForm.KaishaNinki = 30;
            EndOfWeek();
            Assert.Contains("Contract", App.Run("wait 5", "screen"));
            Assert.True(Confirm(0));
            Assert.Equal(18, GameForm.KaishaNinki);
            Assert.Equal(0, GameForm.KikakuMode);
            Assert.Equal(0, GameForm.ZyuchuEnabled[k]);
        }

        [Fact]
        public void WeeklyOfferListDropsOffersWhoseWeeksRanOut(){
            App.Office();
            // Clearing first leaves only these seven slots listed; slot 1 has one week left and
            // the others two.
            Array.Clear(GameForm.ZyuchuEnabled);
            for (int i = 0; i < 7; i++){
                GameForm.ZyuchuEnabled[i] = 1;
                GameForm.ZyuchuAnken[i] = i;
                GameForm.ZyuchuNokoriDay[i] = i == 1 ? 1 : 2;
            }
            main.AppData.GetInstance().frmGame_.CallZyuchuList();
            // One pass of the list ages each listed slot by a week. Slot 1 goes from 1 to 0 and is
            // dropped, while slot 0 goes from 2 to 1 and stays.
            Assert.Equal(0, GameForm.ZyuchuEnabled[1]);
            Assert.Equal(1, GameForm.ZyuchuEnabled[0]);
            Assert.Equal(1, GameForm.ZyuchuNokoriDay[0]);
        }

        [Fact]
        public void AdvertisingCostsItsFeeAndAddsFans(){
            App.Office();
            // With GameMax 1 there is a game, so advertising applies; the next test leaves it
            // unset.
            GameForm.GameMax = 1;
            long funds = GameForm.Shikin;
            int fans = GameForm.GameZinko[0][0];
            App.Run("key F2", "wait 2", "key DownArrow", "wait 2", "key DownArrow", "wait 2", "key Return", "wait 2", "key Return", "wait 2");
            Assert.Equal(16, GameForm.ModeForm);
            Assert.Equal(7, GameForm.FormPageNow);
            App.Run("key Return", "wait 2");
            // The first option's fee, SendenHiyou[0], is charged as soon as it is chosen.
            Assert.Equal(funds - GameForm.SendenHiyou[0], GameForm.Shikin);
            Assert.True(Confirm(49, 50));
            // The gain is read while form 49 shows, before it is added to the fans.
            int gain = GameForm.ZinkoHenka[0][0];
            Assert.True(gain > 0);
            Assert.Contains("自社ファンの変化", App.Run("wait 60", "screen"));
            Assert.True(Confirm(16, 100));
            // Back on form 16, the fans equal the starting count plus that gain.
            Assert.Equal(fans + gain, GameForm.GameZinko[0][0]);
        }

        [Fact]
        public void AdvertisingBeforeAnyReleaseSpendsNothing(){
            App.Office();
            long funds = GameForm.Shikin;
            // The same keys plus one more Return end on form 14 with funds unchanged.
            App.Run("key F2", "wait 2", "key DownArrow", "wait 2", "key DownArrow", "wait 2", "key Return", "wait 2", "key Return", "wait 2", "key Return", "wait 2");
            Assert.Equal(14, GameForm.ModeForm);
            Assert.Equal(funds, GameForm.Shikin);
        }

        [Fact]
        public void ItemBoughtFromTheSalesmanIsUsedOnAProject(){
            App.Office();
            // The visit itself (event 7), as the visitor's arrival at the office queues it.
            main.AppData.GetInstance().frmGame_.AddEvent(7, 0, 0);
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 14));
            Assert.Contains("Seller", App.Run("wait 2", "screen"));
            // Form 40 on page 1 is the purchase list.
            Assert.True(Confirm(40));
            Assert.Equal(1, GameForm.FormPageNow);
            long funds = GameForm.Shikin;
            // The price is computed for the first listed item, so it must be the one bought by
            // Return.
            int cost = main.AppData.GetInstance().frmGame_.CallItemHiyou(GameForm.List[0]);
            App.Run("key Return", "wait 3");
            Assert.Equal(funds - cost, GameForm.Shikin);
            Assert.Equal(1, GameForm.ItemHave[GameForm.ItemIndex]);
            Assert.True(Confirm(40));
            App.Run("key F2", "wait 3");
            Assert.True(Confirm(0));
            // ItemPoint gives the project parameter that this item raises.
            int item = GameForm.ItemIndex, para = GameForm.ItemPoint[item];
            App.Hire(1);
            GameForm.KikakuSigotoNow = 1;
            // KaishaData starts at 100, so any drop below it shows that using the item consumed
            // some.
            GameForm.KaishaData = 100;
            // This menu opens the same form 40 on page 0, and two Returns pass forms 19 and 43.
            App.OpenMenu(2, 1);
            Assert.Equal(40, GameForm.ModeForm);
            Assert.Equal(0, GameForm.FormPageNow);
            App.Run("key Return", "wait 2");
            Assert.Equal(19, GameForm.ModeForm);
            App.Run("key Return", "wait 2");
            Assert.Equal(43, GameForm.ModeForm);
            Assert.True(Confirm(0, 600));
            Assert.True(GameForm.KikakuPara[para] > 0);
            Assert.True(GameForm.KaishaData < 100);
        }

        [Fact]
        public void OfficeMoveOfferMovesToTheLargerOffice(){
            App.Office();
            int staff = App.Hire(1)[0];
            // Funds are fixed at 20000 so the charge can be checked exactly against
            // OfficeHikkosiHiyou[0].
            GameForm.Shikin = 20000;
            long cost = GameForm.OfficeHikkosiHiyou[0];
            main.AppData.GetInstance().frmGame_.AddEvent(10, 0, 0);
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 14));
            Assert.True(Confirm(0, 400));
            Assert.Equal(1, GameForm.KaishaOffice);
            Assert.Equal(20000 - cost, GameForm.Shikin);
            // The staff cap follows the new office's OfficeZisyaMax entry.
            Assert.Equal(GameForm.OfficeZisyaMax[1], GameForm.KaishaZisyaMax);
            // The hire walks in again and sits at the desk's chair in the new office.
            Assert.True(App.Advance(() => GameForm.ObjecPoint[GameForm.ChairMainObjec[GameForm.SyainMyDesk[staff]]] == GameForm.SyainHuman[staff], 3000));
        }

        [Fact]
        public void DecemberAwardCeremonyPaysThePrizeForThisYearsGame(){
            App.Office();
            GameForm.KaishaOffice = 1;
            // The company is moved to office 1 first, as in the show test.
            main.AppData.GetInstance().frmGame_.CallHikkosi(1, 1);
            GameForm.TimeDay = 45;
            GameForm.GameEnabled[0] = 1;
            // Game 0 came out on day 40, before the test's day 45, with all four parameters at
            // 200.
            GameForm.GameDay[0] = 40;
            GameForm.GameTitle[0] = "Game 1";
            GameForm.GameMax = 1;
            for (int i = 0; i < 4; i++){
                GameForm.GamePara[0][i] = 200;
            }
            long funds = GameForm.Shikin;
            EndOfWeek();
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 14));
            Assert.True(App.RunUntil(() => GameForm.MainMode == 3 || App.Run("key Return", "wait 3") == null, 100));
            Assert.Contains("日本ゲーム発展大賞", App.Run("wait 5", "screen"));
            Assert.True(App.RunUntil(() => GameForm.MainMode == 0 && GameForm.ModeForm == 0 || App.Run("key Return", "wait 8") == null, 600));
            // The award is the first slot whose DexZyusyoGame holds game 0, and it must be at
            // index 3 or later.
            int award = Array.IndexOf(GameForm.DexZyusyoGame, 0);
            Assert.True(award >= 3);
            Assert.Equal(1, GameForm.TaisyoZyusyoMax[award]);
            // Funds grow by exactly that award's TaisyoSyokin.
            Assert.Equal(funds + GameForm.TaisyoSyokin[award], GameForm.Shikin);
        }

        [Fact]
        public void GameDexInvitationInJulyRunsTheShow(){
            App.Office();
            GameForm.KaishaOffice = 1;
            main.AppData.GetInstance().frmGame_.CallHikkosi(1, 1);
            GameForm.TimeDay = 23;
            long funds = GameForm.Shikin;
            EndOfWeek();
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 14));
            Assert.True(Confirm(44));
            // DownArrow and Return choose the second option, which charges DexHiyou[1].
            App.Run("key DownArrow", "wait 2", "key Return", "wait 3");
            Assert.Equal(funds - GameForm.DexHiyou[1], GameForm.Shikin);
            Assert.True(App.RunUntil(() => GameForm.MainMode == 4 || App.Run("key Return", "wait 3") == null, 100));
            Assert.Contains("ゲームデックス", App.Run("wait 5", "screen"));
            // The show runs in MainMode 4 for up to 3000 frames until form 14 reports it.
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 14, 3000));
            Assert.True(GameForm.GameDexHuman > 0);
            Assert.True(Confirm(0));
            Assert.Equal(0, GameForm.MainMode);
        }

        [Fact]
        public void ConsoleAnnouncementIsHeldOnItsDay(){
            App.Office();
            // Console 2's announcement is set for the next day, which the week turn reaches.
            GameForm.HardYoteiDay[2] = GameForm.TimeDay + 1;
            EndOfWeek();
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 14));
            Assert.True(App.RunUntil(() => GameForm.MainMode == 3 || App.Run("key Return", "wait 3") == null, 100));
            Assert.Contains("新ハード発表会", App.Run("wait 5", "screen"));
            Assert.True(App.RunUntil(() => GameForm.MainMode == 0 && GameForm.ModeForm == 0 || App.Run("key Return", "wait 8") == null, 600));
            // After the announcement, HardEnabled for console 2 is 2.
            Assert.Equal(2, GameForm.HardEnabled[2]);
        }

        [Fact]
        public void BlackoutCutsTheProjectsPoints(){
            App.Office();
            GameForm.KikakuSigotoNow = 1;
            for (int i = 0; i < 4; i++){
                // Each parameter starts at 40; the blackout must leave parameter 0 between 20 and
                // 28.
                GameForm.KikakuPara[i] = 40;
            }
            // Setting EventCall[3] queues the blackout, and confirming it resets the flag to 0.
            GameForm.EventCall[3] = 1;
            Assert.True(App.RunUntil(() => App.Run("wait 10", "screen").Contains("停電")));
            Assert.InRange(GameForm.KikakuPara[0], 20, 28);
            Assert.True(Confirm(0));
            Assert.Equal(0, GameForm.EventCall[3]);
        }

        [Fact]
        public void NewsArticleBringsFans(){
            App.Office();
            int fans = GameForm.GameZinko[1][0];
            // The arguments 1 and 0 follow AddEvent's event, value, value order; the fans checked
            // are GameZinko[1][0].
            main.AppData.GetInstance().frmGame_.AddEvent(21, 1, 0);
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 15));
            // Here Return is sent without a wait, each frame, until the article's text appears.
            Assert.True(App.RunUntil(() => App.Run("wait 5", "screen").Contains("カリスマ社員のいる会社") || App.Run("key Return") == null, 100));
            Assert.True(Confirm(0, 400));
            Assert.True(GameForm.GameZinko[1][0] > fans);
        }

        [Fact]
        public void FansLeaveWithoutReleasesAndShiftGenerations(){
            App.Office();
            GameForm.GameMax = 1;
            GameForm.TimeDay = 40;
            GameForm.GameZinko[0][0] = 100;
            // The hour is set two steps before 60% of the day width, so the research report
            // arrives within a few frames.
            GameForm.TimeHour = GameForm.TimeDayWidth * 60 / 100 - 2;
            Assert.True(App.RunUntil(() => App.Run("wait 5", "screen").Contains("リサーチ会社")));
            Assert.True(Confirm(0, 400));
            // With no new release, 100 fans fall to 94.
            Assert.Equal(94, GameForm.GameZinko[0][0]);
            main.AppData.GetInstance().frmGame_.AddEvent(22, 0, 0);
            Assert.True(App.RunUntil(() => GameForm.ModeForm != 0));
            Assert.True(Confirm(0, 400));
            // Event 22 moves the 94 into generation index 1.
            Assert.Equal(94, GameForm.GameZinko[1][0]);
        }
    }
}

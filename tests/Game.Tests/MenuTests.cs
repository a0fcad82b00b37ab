// The info and system menus of the side menu: past products, market research, trophies, settings, help,
// high scores and switch of save data.
using System;
using System.Reflection;
using bririlin.unity.form;
using form;
using main;
using Xunit;

namespace Game.Tests{
    public class MenuTests{
        /// <summary>
        /// Waits one frame first, so the text read reflects the last key sent.
        /// </summary>
        static string Screen(){
            return App.Run("wait 1", "screen");
        }

        [Fact]
        public void PastProductsListAndDetail(){
            App.Office(App.RegisteredDataFolder());
            // Slot 0 with enabled value 2 counts as a released product, so OpenMenu(3, 0) opens
            // the list (mode 16, page 5) instead of the talk in mode 14 that the empty case gets.
            GameForm.GameEnabled[0] = 2;
            GameForm.GameTitle[0] = "Game 1";
            GameForm.GameHardName[0] = "Console 1";
            GameForm.GameSyukka[0] = 120;
            App.OpenMenu(3, 0);
            Assert.Equal(16, GameForm.ModeForm);
            Assert.Equal(5, GameForm.FormPageNow);
            Assert.Contains("Game 1", Screen());
            // Return opens the chosen product's detail (mode 23); F2 returns to the list with mode
            // 16 and page 5 as before.
            App.Run("key Return", "wait 3");
            Assert.Equal(23, GameForm.ModeForm);
            string detail = Screen();
            Assert.Contains("製品詳細 1/1", detail);
            Assert.Contains("120本", detail);
            App.Run("key F2", "wait 3");
            Assert.Equal(16, GameForm.ModeForm);
            Assert.Equal(5, GameForm.FormPageNow);
        }

        [Fact]
        public void PastProductsWithNoneSaysSo(){
            App.Office(App.RegisteredDataFolder());
            App.OpenMenu(3, 0);
            Assert.Equal(14, GameForm.ModeForm);
            Assert.Contains("まだ発売した製品がありません", Screen());
        }

        [Fact]
        public void MarketResearchTabsAccountsAndConsoles(){
            App.Office(App.RegisteredDataFolder());
            App.OpenMenu(3, 2);
            // Market research opens on tab 1 of 3 and RightArrow steps through the tabs; the third
            // lists consoles, starting with HardList[0].
            Assert.Equal(32, GameForm.ModeForm);
            Assert.Contains("市場リサーチ 1/3", Screen());
            App.Run("key RightArrow", "wait 3");
            Assert.Contains("市場リサーチ 2/3", Screen());
            App.Run("key RightArrow", "wait 3");
            Assert.Contains(GameForm.HardName[GameForm.HardList[0]], Screen());
            // Return on that console opens its info (mode 21).
            App.Run("key Return", "wait 3");
            Assert.Equal(21, GameForm.ModeForm);
            Assert.Contains("ハード情報", Screen());
            // Back from the info lands on tab 3, so one more RightArrow wraps to tab 1, where the
            // second row opens the accounts table (mode 20) with its own three pages.
            App.Run("key F2", "wait 3", "key RightArrow", "wait 3");
            Assert.Equal(32, GameForm.ModeForm);
            Assert.Contains("市場リサーチ 1/3", Screen());
            App.Run("key DownArrow", "wait 2", "key Return", "wait 3");
            Assert.Equal(20, GameForm.ModeForm);
            Assert.Contains("収支一覧表 1/3", Screen());
            App.Run("key RightArrow", "wait 3");
            Assert.Contains("収支一覧表 2/3", Screen());
            App.Run("key F2", "wait 3");
            Assert.Equal(32, GameForm.ModeForm);
        }

        // The publisher's settings (custom names, the name check's reply) as a test sets them in its own call.
        static object Sdk(string field, object value){
            // The type is looked up by assembly-qualified name and its static Current read; a
            // field starting with "nameCheck." (10 characters) is set on the nested nameCheck
            // object instead, so "nameCheck.code" sets code there. The old value comes back for
            // the caller to restore.
            Type t = Type.GetType("PublisherSdk.SdkSettings, PublisherSdk");
            object current = t.GetProperty("Current").GetValue(null);
            object target = current;
            if (field.StartsWith("nameCheck.")){
                target = t.GetField("nameCheck").GetValue(current);
                field = field.Substring(10);
            }
            FieldInfo f = target.GetType().GetField(field);
            object old = f.GetValue(target);
            f.SetValue(target, value);
            return old;
        }

        [Fact]
        public void RenameTheCompanyFromMarketResearch(){
            App.Office(App.RegisteredDataFolder());
            // Custom names on and a name check answer of code 2 with text Company X make the
            // rename take that text; setting code 0 afterwards brings a refusal message and keeps
            // the name.
            object nick = Sdk("customNick", true), code = Sdk("nameCheck.code", 2), text = Sdk("nameCheck.text", "Company X");
            try {
                // On the fans tab the panel's keys (DOWN to OK, SELECT) do nothing in the form.
                App.OpenMenu(3, 2);
                // RightArrow moves to the fans tab, F1 asks for the rename, and DownArrow then
                // Return confirm it.
                App.Run("key RightArrow", "wait 2", "key F1", "wait 3", "key DownArrow", "wait 2", "key Return", "wait 3");
                Assert.Equal("Company X", GameForm.KaishaName);
                Sdk("nameCheck.code", 0);
                App.Run("key F1", "wait 3", "key DownArrow", "wait 2", "key Return", "wait 3");
                Assert.Contains("内容含有敏感信息", Screen());
                Assert.Equal("Company X", GameForm.KaishaName);
            } finally {
                // The old settings are put back in finally so the static SDK state set here does
                // not carry into later tests.
                Sdk("customNick", nick);
                Sdk("nameCheck.code", code);
                Sdk("nameCheck.text", text);
            }
        }

        [Fact]
        public void RenameWhileCustomNamesAreOffIsRefused(){
            App.Office(App.RegisteredDataFolder());
            string name = GameForm.KaishaName;
            App.OpenMenu(3, 2);
            // Without customNick set, F1 only shows a message and the company name stays as it
            // was.
            App.Run("key F1", "wait 3");
            Assert.Contains("自定义功能维护中", Screen());
            Assert.Equal(name, GameForm.KaishaName);
        }

        [Fact]
        public void TrophiesPageBothWays(){
            App.Office(App.RegisteredDataFolder());
            App.OpenMenu(3, 3);
            Assert.Equal(50, GameForm.ModeForm);
            Assert.Contains("受賞トロフィー 1/5", Screen());
            App.Run("key RightArrow", "wait 3");
            Assert.Contains("受賞トロフィー 2/5", Screen());
            // The five pages wrap: two LeftArrows from page 2 go to page 1 and then to page 5.
            App.Run("key LeftArrow", "wait 3", "key LeftArrow", "wait 3");
            Assert.Contains("受賞トロフィー 5/5", Screen());
        }

        [Fact]
        public void SettingsAreKeptInTheSystemSave(){
            string data = App.RegisteredDataFolder();
            App.Office(data);
            App.OpenMenu(4, 0);
            Assert.Equal(9, GameForm.ModeForm);
            AppData app = AppData.GetInstance();
            // ints[14] and ints[11] are the system save entries the filter and rotation rows
            // change; the filter toggles between 0 and 1, and for rotation the test checks only
            // that it moves to or away from -1.
            int filter = app.sysSave_.ints[14], rotation = app.sysSave_.ints[11];
            App.Run("key RightArrow", "wait 2");
            Assert.Equal(1, GameForm.GameSpeed);
            // Row 0 is game speed and rows 1 and 2 are the BGM and SE volumes, so these arrows
            // leave the volumes at {4, 2}.
            App.Run("key DownArrow", "wait 2", "key RightArrow", "wait 2");
            App.Run("key DownArrow", "wait 2", "key LeftArrow", "wait 2");
            Assert.Equal(new[] { 4, 2 }, GameForm.SoundVolume);
            App.Run("key DownArrow", "wait 2", "key RightArrow", "wait 2");
            Assert.Equal((filter + 1) % 2, app.sysSave_.ints[14]);
            App.Run("key DownArrow", "wait 2", "key RightArrow", "wait 2");
            Assert.NotEqual(rotation == -1, app.sysSave_.ints[11] == -1);
            string screen = Screen();
            Assert.Contains("描画優先", screen);
            Assert.Contains("固定", screen);
            // SOFT1 switches the pad's mode and writes the system data.
            App.Run("key F1", "wait 3");
            // Restarting to the title reloads the system save, so the same values coming back show
            // that F1 wrote them.
            App.StartToTitle(data);
            Assert.Equal(new[] { 4, 2 }, GameForm.SoundVolume);
            Assert.Equal((filter + 1) % 2, AppData.GetInstance().sysSave_.ints[14]);
            Assert.NotEqual(rotation == -1, AppData.GetInstance().sysSave_.ints[11] == -1);
        }

        [Fact]
        public void HighGameSpeedAsksFor30FramesOnTheFreeOffice(){
            App.Office();
            App.OpenMenu(4, 0);
            App.Run("key RightArrow", "wait 2");
            Assert.Equal(1, GameForm.GameSpeed);
            // The frame rate stays 20 while the settings are open; F2 back to the office applies
            // 30 for speed 1, and a second RightArrow wraps speed to 0, which brings the rate back
            // to 20.
            Assert.Equal(20, UnityEngine.Application.targetFrameRate);
            App.Run("key F2", "wait 3");
            Assert.Equal(0, GameForm.ModeForm);
            Assert.Equal(0, GameForm.ModeMenu);
            Assert.Equal(30, UnityEngine.Application.targetFrameRate);
            App.OpenMenu(4, 0);
            App.Run("key RightArrow", "wait 2", "key F2", "wait 3");
            Assert.Equal(0, GameForm.GameSpeed);
            Assert.Equal(20, UnityEngine.Application.targetFrameRate);
        }

        [Fact]
        public void VolumeTouchWhileOnTheFirstRowSetsItsOwnChannel(){
            App.Office(App.RegisteredDataFolder());
            App.OpenMenu(4, 0);
            // The taps hit the BGM and SE rows while the cursor stays on row 0, so each one sets
            // its own channel without the cursor moving first.
            Assert.Equal(0, GameForm.StatusY);
            // The BGM row's + button and the SE row's - button.
            App.Tap(Touch.TYPE_SOUNDVOLUME_BGM | 4);
            Assert.Equal(new[] { 4, 3 }, GameForm.SoundVolume);
            App.Tap(Touch.TYPE_SOUNDVOLUME_SE | 2);
            Assert.Equal(new[] { 4, 2 }, GameForm.SoundVolume);
        }

        [Fact]
        public void HelpPagesForwardsAndBackwards(){
            App.Office(App.RegisteredDataFolder());
            App.OpenMenu(4, 1);
            Assert.Equal(7, GameForm.ModeForm);
            Assert.Contains("遊び方 1/29", Screen());
            // Return turns forward like RightArrow, 1 to 2 to 3; three LeftArrows then go to 2, 1
            // and wrap to 29.
            App.Run("key RightArrow", "wait 2", "key Return", "wait 2");
            Assert.Contains("遊び方 3/29", Screen());
            App.Run("key LeftArrow", "wait 2", "key LeftArrow", "wait 2", "key LeftArrow", "wait 2");
            string last = Screen();
            Assert.Contains("遊び方 29/29", last);
            Assert.Contains("このゲームについて", last);
            App.Run("key F2", "wait 3");
            Assert.Equal(0, GameForm.ModeForm);
        }

        [Fact]
        public void HighScoresInTheTrialAreATalk(){
            App.Office(App.RegisteredDataFolder());
            // In the trial the high scores row opens only a talk (mode 14).
            App.OpenMenu(4, 3);
            Assert.Equal(14, GameForm.ModeForm);
            Assert.Contains("ハイスコア機能は正式版", Screen());
        }

        [Fact]
        public void HighScoresShowTheLocalRecords(){
            string data = App.RegisteredDataFolder();
            App.Office(data);
            bool trial = bririlin.common.cfg.Config.TRIAL_VERSION;
            // The trial flag is cleared only around OpenMenu, which is where the mode is chosen
            // (100 here instead of 14), and is restored in finally.
            bririlin.common.cfg.Config.TRIAL_VERSION = false;
            try {
                App.OpenMenu(4, 3);
            } finally {
                bririlin.common.cfg.Config.TRIAL_VERSION = trial;
            }
            Assert.Equal(100, GameForm.ModeForm);
            string first = Screen();
            Assert.Contains("ハイスコア 1/2", first);
            // Page 1 has no records; page 2 lists the current company with its funds of 5000 shown
            // as 5,000万円.
            Assert.Contains("記録がありません", first);
            App.Run("key RightArrow", "wait 2");
            string second = Screen();
            Assert.Contains("ハイスコア 2/2", second);
            Assert.Contains(GameForm.KaishaName, second);
            Assert.Contains("5,000万円", second);
            string name = GameForm.KaishaName;
            App.Run("key F2", "wait 3");
            Assert.Equal(0, GameForm.ModeForm);
            // After closing and restarting, record slot 1 holds the company name and 5000, so the
            // run was written to the records.
            App.StartToTitle(data);
            Assert.Equal(name, GameForm.KirokuName[1]);
            Assert.Equal(5000, GameForm.KirokuSuzi[1]);
        }

        [Fact]
        public void SwitchSaveReturnsToTheStart(){
            string data = App.RegisteredDataFolder();
            App.Office(data);
            App.Run("key F1", "wait 3", "key Return", "wait 3");
            App.OpenMenu(4, 2);
            // ToTitle reports success and leaves a single form in mode 0; Return at the title then
            // shows the continue entry for the data folder used.
            Assert.True(App.ToTitle());
            Assert.Equal(1, FormManagerBase.GetInstance().GetFormsNum());
            Assert.Equal(0, GameForm.ModeForm);
            App.Run("key Return", "wait 5");
            Assert.Contains("继续游戏", Screen());
        }
    }
}

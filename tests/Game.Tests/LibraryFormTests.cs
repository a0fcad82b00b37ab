// The framework's library forms, which the game does not call, pushed over the title and driven by keys.
using System;
using bririlin.common.cfg;
using bririlin.unity.form;
using bririlin.unity.native;
using form;
using Xunit;

namespace Game.Tests{
    public class LibraryFormTests{
        /// <summary>
        /// Returns whatever form is on top of the manager's stack; each test compares it with the
        /// form it pushed or with the title form that should be back.
        /// </summary>
        private static FormBase Top(){
            return FormManagerBase.GetInstance().GetTopForm();
        }

        [Fact]
        public void DialogGivesTheChosenButtonOrBack(){
            App.StartToTitle(App.RegisteredDataFolder());
            DialogForm.Start(3, "Title 1", "Message 1", null);
            Assert.False(DialogForm.IsEnd());
            // GetResult gives -99 while the dialog is still open; RightArrow then Return is
            // expected to give 8, and F2 (back) on the second dialog -1, each time with the title
            // form on top again.
            Assert.Equal(-99, DialogForm.GetResult());
            string screen = App.Run("wait 1", "screen");
            Assert.Contains("Message 1", screen);
            Assert.Contains("いいえ", screen);
            App.Run("key RightArrow", "key Return", "wait 1");
            Assert.True(DialogForm.IsEnd());
            Assert.Equal(8, DialogForm.GetResult());
            Assert.IsType<TitleForm>(Top());
            DialogForm.Start(0, "Title 2", "Message 2", null);
            App.Run("key F2", "wait 1");
            Assert.Equal(-1, DialogForm.GetResult());
            Assert.IsType<TitleForm>(Top());
        }

        [Fact]
        public void SplashHandsOverToItsNextForm(){
            App.StartToTitle(App.RegisteredDataFolder());
            SplashForm splash = new SplashForm();
            GameoverForm next = new GameoverForm();
            // The successor is set before the push, so when the splash ends the manager holds only
            // that game over form (Count 1) and the title is gone; the wait for it is capped at
            // 100 frames.
            splash.nextForm_ = next;
            FormManagerBase.GetInstance().Push(splash);
            Assert.Contains("システム準備中", App.Run("wait 1", "screen"));
            Assert.True(App.RunUntil(() => Top() == next, 100));
            Assert.Equal(1, FormManagerBase.GetInstance().Count);
        }

        // The panel's calls run on the app's UI thread, the host's frame thread: each is queued for the next frame.
        private static T OnUiThread<T>(Func<T> call){
            T result = default(T);
            bririlin.unity.ui.IApplication.GetCurrentApp().RunOnUiThread(() => { result = call(); });
            // The one-frame wait lets the queued call run before result is read; without it the
            // caller would get default(T).
            App.Run("wait 1");
            return result;
        }

        [Fact]
        public void LanguagePanelGivesTheChosenRow(){
            App.StartToTitle(App.RegisteredDataFolder());
            bool form = Config.FORM_LANGUAGESELECT;
            // The flag is restored in finally so other tests see its old value even when an
            // assertion fails; while it is on, the panel comes up as a LanguageSelectForm.
            Config.FORM_LANGUAGESELECT = true;
            try {
                OnUiThread(() => { BririlinPlugin.StartLanguagePanel(new[] { "Language 1", "Language 2", "Language 3" }, 0, null); return 0; });
                Assert.IsType<LanguageSelectForm>(Top());
                Assert.Contains("Language 3", App.Run("screen"));
                App.Run("key DownArrow", "key Return", "wait 1");
                Assert.IsType<TitleForm>(Top());
                Assert.True(OnUiThread(BririlinPlugin.IsLanguagePanelFinish));
                // DownArrow from start row 0 picks row 1, reported as the string "1" with a null
                // second slot; after F2 on the second panel both slots are null.
                Assert.Equal(new string[] { "1", null }, OnUiThread(BririlinPlugin.GetLanguagePanelResult));
                OnUiThread(() => { BririlinPlugin.StartLanguagePanel(new[] { "Language 1", "Language 2" }, 1, null); return 0; });
                App.Run("key F2", "wait 1");
                Assert.Equal(new string[2], OnUiThread(BririlinPlugin.GetLanguagePanelResult));
            } finally {
                Config.FORM_LANGUAGESELECT = form;
            }
        }

        [Fact]
        public void ControllerHelpClosesWithoutScreenCursorAndShowsOnce(){
            App.StartToTitle(App.RegisteredDataFolder());
            ControllerForm.Start();
            Assert.IsType<ControllerForm>(Top());
            App.Run("wait 1");
            Assert.IsType<TitleForm>(Top());
            // The help closed by itself after one frame without a key; a second Start leaves the
            // title on top, so it is shown only once.
            ControllerForm.Start();
            Assert.IsType<TitleForm>(Top());
        }

        [Fact]
        public void GameoverStaysWhateverIsPressed(){
            App.StartToTitle(App.RegisteredDataFolder());
            GameoverForm over = new GameoverForm();
            FormManagerBase.GetInstance().Push(over);
            App.Run("key Return", "key F2", "key F1", "wait 1");
            Assert.Same(over, Top());
            Assert.Contains("ゲームを再起動して下さい。", App.Run("screen"));
        }
    }
}

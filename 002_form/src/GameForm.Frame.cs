/*
 * Runs the game form's per-frame update and drawing. Update first plays a one-time review prompt
 * sequence gated on a saved flag and clears any pending dialog. It then calls _update once, or up
 * to 20 times after a touch skip while the form stays active. _update turns key states into press
 * and release events through UpdateKey, runs MainProcess or the capture states, and pushes a
 * SubForm whenever ModeForm or ModeMenu is nonzero. Draw wraps _draw with debug timing and
 * error-line logging, and SmartBeginPaint clears the screen and stretches a background image over
 * the game area.
 */
namespace form {
    using bririlin.unity.form;
    using bririlin.unity.ui;
    using bririlin.unity.util;
    using java.lang;
    using bririlin.unity;
    
    
    public partial class GameForm : cfg.MyFormBase, bririlin.unity.form.IEventHandler {
        
        public override bool Update() {
            base.Update();
            // A value of 1 in ints[18] arms the sequence, and step 2 sets it to 2, so the sequence
            // runs only once.
            if ((this.apdat_.sysSave_.ints[18]) == 1) {
                form.GameForm.review_Frame_ = (form.GameForm.review_Frame_ + 1);
                // Nothing is shown until 40 frames have passed. The counter keeps rising until
                // step 2 resets it.
                if (form.GameForm.review_Frame_ >= 40) {
                    if (form.GameForm.reviewStep_ == 0) {
                        this.AddKaiwa(cfg.MyFormBase.LT("グランプリ獲得おめでとうございます!!/この後、遊んだ感想のレビューをお願いしています!/書き込んでくれた方にはちょっとしたプレゼントもありますよ!"), 0);
                        form.GameForm.reviewStep_ = (form.GameForm.reviewStep_ + 1);
                    }
                    // Steps 1 and 2 wait while ModeForm is 14. Because these are plain ifs, steps
                    // 0 to 2 can all run in a single frame when ModeForm is not 14.
                    if ((form.GameForm.reviewStep_ == 1) 
                                && (form.GameForm.ModeForm != 14)) {
                        this.AddKaiwa(cfg.MyFormBase.LT("レビューありがとうございます!!"), 0);
                        form.GameForm.reviewStep_ = (form.GameForm.reviewStep_ + 1);
                    }
                    if ((form.GameForm.reviewStep_ == 2) 
                                && (form.GameForm.ModeForm != 14)) {
                        // The colour tags are stripped after localisation, so the message shows
                        // the amount without markup.
                        string str = cfg.MyFormBase.LT("臨時収入 <co=000080><0></co>を入手しました", cfg.MyFormBase.YEN("万円", 50000L));
                        str = str.Replace("<co=000080>", string.Empty);
                        str = str.Replace("</co>", string.Empty);
                        this.AddKaiwa(str, 0, 0, 14, 3);
                        this.apdat_.frmGame_.SoundPlay(1, 1);
                        form.GameForm.EventGraphic = 0;
                        this.apdat_.frmGame_.EventGChange(4, form.GameForm.EventGraphic);
                        form.GameForm.EventHyouzyou = 1;
                        form.GameForm.EventModoriForm = 0;
                        // Hands control to mode 25 with a pending amount of 50000. The counters
                        // are then reset and the flag is moved to 2.
                        form.GameForm.ModeForm = 25;
                        form.GameForm.EventNextShikinMode = 0;
                        form.GameForm.EventNextShikin = 50000;
                        form.GameForm.reviewStep_ = 0;
                        form.GameForm.review_Frame_ = 0;
                        this.apdat_.sysSave_.ints[18] = 2;
                    }
                }
            }
            if ((this.dialog_ != null)) {
                // A test-limit dialog closes every form and ends the frame, while any other dialog
                // is simply dropped.
                if ((this.dialog_.dialogId_ == DLGID_TESTLIMIT)) {
                    this.formMan_.RemoveAllForms();
                    return true;
                }
                this.dialog_ = null;
            }
            long start_time = 0;
            if (cfg.MyConfig.DEBUG) {
                start_time = JSystem.CurrentTimeMillis();
            }
            int frame_skip = 1;
            this.errFunc_ = 1;
            this.errLine_ = 0;
            // touchSkip_ is cleared as it is read, so one touch gives only one burst of 20 passes.
            bool num = this.touchSkip_;
            this.touchSkip_ = false;
            if (num) {
                frame_skip = 20;
            }
            for (int i = 0; (i < frame_skip); i = (i + 1)) {
                // The first pass always runs. Later passes are skipped once Active() returns
                // false, but the loop still counts to the end.
                if (((i == 0) 
                            || this.Active())) {
                    this._update(i, num);
                }
            }
            // errFunc_ is 1 during update and 2 during draw; -1 means neither is running.
            this.errFunc_ = -1;
            if (cfg.MyConfig.DEBUG) {
                this.update_time = (JSystem.CurrentTimeMillis() - start_time);
            }
            return true;
        }
        
        /// <summary>
        /// Builds a bitmask of the first 32 keys and sends one event per key whose state
        /// changed since the last call: 3 on press, 2 on release, with the key's bit as the value.
        /// </summary>
        public void UpdateKey() {
            bririlin.unity.ui.Canvas canvas = bririlin.unity.ui.Canvas.GetInstance();
            int num = 0;
            for (int i = 0; (i < 32); i = (i + 1)) {
                // For example, if keys 0 and 3 are held, num becomes 1 | 8 = 9.
                if (canvas.CheckKeyState((1 << i))) {
                    num = (num | (1 << i));
                }
            }
            for (int j = 0; (j < 32); j = (j + 1)) {
                int x = -1;
                int y = -1;
                // For example, with oldKey_ 9 and num 8, only bit 0 differs and is now clear, so
                // ProcessEvent(2, 1) reports a release.
                if (((this.oldKey_ & (1 << j)) 
                            != (num & (1 << j)))) {
                    if (((num & (1 << j)) 
                                != 0)) {
                        x = 3;
                        y = (1 << j);
                    }
                    else {
                        x = 2;
                        y = (1 << j);
                    }
                }
                if ((x != -1)) {
                    this.ProcessEvent(x, y);
                }
            }
            // The mask is saved so the next call reports only keys whose state changed.
            this.oldKey_ = num;
        }
        
        private bool _update(int frameCount, bool skip) {
            int num3;
            bririlin.unity.ui.Canvas canvas = bririlin.unity.ui.Canvas.GetInstance();
            // KeyAnimeT wraps at 100000 so the counter stays bounded.
            KeyAnimeT++;
            KeyAnimeT = (KeyAnimeT % 100000);
            VIEW_W = this.GetGameWidth();
            VIEW_H = (this.GetGameHeight() - VIEW_Y);
            this.UpdateKey();
            try {
                this.errLine_ = 0;
                java.lang.JRuntime rt = java.lang.JRuntime.GetRuntime();
                canvas.UpdateSoftLabel();
                int num = 1;
                // In debug builds, flag 8 runs MainProcess twice, and KeyDown[4] equal to 1 raises
                // this to 16, overriding the flag.
                if ((this.state_ == STATE_MAIN)) {
                    if ((cfg.MyConfig.DEBUG 
                                && cfg.MyConfig.debugFlag_[8])) {
                        num = 2;
                    }
                    if ((cfg.MyConfig.DEBUG 
                                && (form.GameForm.KeyDown[4] == 1))) {
                        num = 16;
                    }
                    num3 = 0;
                    for (;(num3 < num); num3 = (num3 + 1)) {
                        this.MainProcess();
                    }
                    this.apdat_.captchaFlag = false;
                    this.apdat_.captchaFlag2 = false;
                }
                else {
                    if ((this.state_ == STATE_CAPTURE)) {
                        // While the capture state is waiting for captured_, nothing happens;
                        // otherwise the state moves to 2.
                        if (this.captured_) {
                            return true;
                        }
                        this.ChangeState(2);
                        return true;
                    }
                    if ((this.state_ == STATE_CAPTURE_EXE)) {
                        this.apdat_.Capture();
                        return true;
                    }
                }
            }
            catch (System.Threading.ThreadAbortException ) {
            }
            catch (System.Exception e) {
                // Other exceptions are logged and swallowed, so the ModeForm and ModeMenu check
                // below still runs.
                bririlin.unity.util.Log.Info(e);
            }
            if (((ModeForm != 0) 
                        || (ModeMenu != 0))) {
                // The result of Push becomes the return value of this pass.
                return base.Push(new form.SubForm(3));
            }
            return true;
        }
        
        public override void Draw(bririlin.unity.ui.Graphics g) {
            base.Draw(g);
            long start_time = 0;
            if (cfg.MyConfig.DEBUG) {
                start_time = JSystem.CurrentTimeMillis();
            }
            VIEW_W = this.view_.GetGameWidth();
            VIEW_H = (this.view_.GetGameHeight() - VIEW_Y);
            this.errFunc_ = 2;
            this.errLine_ = 0;
            try {
                this._draw(g);
            }
            catch (System.Exception ex) {
                // errLine_ shows how far _draw got; the exception is then rethrown to the caller.
                if (cfg.MyConfig.DEBUG) {
                    bririlin.unity.util.Log.Info(("errLine=" 
                                    + this.errLine_), null);
                }
                throw ex;
            }
            if (cfg.MyConfig.DEBUG) {
                long curr_time = JSystem.CurrentTimeMillis();
                this.draw_time = (curr_time - start_time);
                // cycle_time measures the time between the ends of two successive draws, not the
                // drawing cost itself.
                this.cycle_time = (curr_time - this.old_time);
                this.old_time = curr_time;
            }
            this.errFunc_ = -1;
        }
        
        public void SmartBeginPaint(bririlin.unity.ui.Graphics g) {
            int game_width = this.view_.GetGameWidth();
            int game_height = this.view_.GetGameHeight();
            g.SetOrigin(0, 0);
            g.SetColor(0, 0, 0);
            g.FillRect(0, 0, ((float)(game_width)), ((float)(game_height)));
            // The 240 by 480 source area of image 1 is stretched over the full game width and
            // height on top of the black fill.
            g.DrawScaledImage(this.apdat_.resCom_.img[1], 0, 0, ((float)(game_width)), ((float)(game_height)), 0, 0, 240, 480);
            g.ClearClip();
        }
    }
}

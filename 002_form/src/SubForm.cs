/*
 * SubForm is a modal form pushed onto the form stack, and one class covers several kinds chosen by
 * type_. It can be a button dialog built from tab-separated labels, a timed wait, a host that
 * drives the game's menu processing each frame, a share/capture confirmation, or an update or
 * group-join prompt. The static factory methods set type_ and the labels; Init picks the soft-key
 * labels and, for the share kind, pushes a child yes/no dialog. Update runs once per frame,
 * handling keys, setting result_ and popping through FormManager, and Draw renders into a centred
 * 240x240 area. Touch regions registered while drawing write their values back through
 * SetTouchValue, mostly into static GameForm fields shared with the game form.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using java;
using java.lang;
using java.util;
using bririlin.unity;
using bririlin.unity.ui;
using bririlin.unity.form;
using main;
using surface;
using panel;
using bririlin.unity.util;
using bririlin.unity.surface;
using bririlin.common.cfg;

using System.IO;
using Newtonsoft.Json.Linq;

namespace form
{
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// These constants pick the branch taken in both _draw and Update, and Init also uses them
        /// as the row index into configData_.
        /// </summary>
        public const int TYPE_DIALOG = 0;
        public const int TYPE_WAIT = 1;
        public const int TYPE_NO_MYMENU = 2;
        public const int TYPE_FORMS = 3;
        public const int TYPE_TWITTED = 4;

        public const int TYPE_UPDATE_DIALOG = 5;
        public const int TYPE_ADD_QQGROUP_DIALOG = 6;

        public int type_;
        /// <summary>
        /// InitDialog splits on the tab, so this yields two buttons. Index 0 is はい and index 1 is
        /// いいえ, which is how the TYPE_NO_MYMENU branch in Update reads result_ 0.
        /// </summary>
        public const string BUTTONSTR_HAI_IIE = "はい\tいいえ";
        int scrollMaximum_;
        /// <summary>
        /// The index of the first visible row. ScrollUpdate keeps it positioned so the selected row
        /// stays inside a window of showMax rows.
        /// </summary>
        int scrollValue_;
        /// <summary>
        /// The constructors set this to true and the first Update clears it. While it is true,
        /// _draw returns at once, so a new form is not drawn before it has run one update.
        /// </summary>
        public bool untilActiveHide_;

        public int dialogId_ = -1;
        /// <summary>
        /// Stays -1 until a button is confirmed with the decide key, and then holds that button's
        /// index. A BACK pop leaves it unchanged. TYPE_TWITTED reads it from its child dialog.
        /// </summary>
        public int result_ = -1;
        /// <summary>
        /// The highlighted button index. Left and right keys wrap it modulo the button count, and a
        /// touch of type TYPE_SELECT sets it directly.
        /// </summary>
        public int select_;
        /// <summary>
        /// The highlight index for the capture yes/no overlay. SetTouchValue sets it to YesNoX_
        /// minus 1, so touch value 1 highlights index 0 (はい) and value 2 highlights index 1.
        /// </summary>
        public int chaSelect_;
        int[] selectPosition_;
        int x_;
        int y_;
        /// <summary>
        /// Incremented once per Update and wrapped below int max. DrawCommand receives it, and it
        /// throttles KeyAnimeT to every other frame in some modes.
        /// </summary>
        int loopCounter_;
        int frame_;

        int frame2_;
        string name_;
        TextLayout textLay_;
        int[][] menus_;
        string[] selectButtons_;
        /// <summary>
        /// For TYPE_WAIT, Update counts this down and pops the form at zero or below. For
        /// TYPE_TWITTED it holds the share type that is later passed to CaptureMode.
        /// </summary>
        public int value1_;
        /// <summary>
        /// Set to 1 once a capture has been confirmed. The TYPE_TWITTED branch of Update clears it
        /// again on the next frame.
        /// </summary>
        public int value2_;
        public int value3_;
        string text_;
        string[] textAry_;
        int textIdx_;
        int pagesNum_;
        public int page_;
        public int humanCharaIndex_;

        /// <summary>
        /// The child yes/no dialog that Init pushes for TYPE_TWITTED. Update reads its result_ and
        /// then nulls this field, so the answer is acted on only once.
        /// </summary>
        SubForm dialog_;
        string talkArg_;
        int nextIndex_;

        public int[] list1_;
        public int[] list2_;
        public int[] list3_;
        public int[][] qlist1_;
        public java.util.Vector ary1_;
        public java.util.Vector ary2_;

        public string[] category = new string[] { "ﾌﾟﾛｸﾞﾗﾑ", "ｼﾅﾘｵ", "ｸﾞﾗﾌｨｯｸ", "ｻｳﾝﾄﾞ" };
        public bool[] selectList_;

        /// <summary>
        /// 情報として利用するための
        /// </summary>
        public int arg1_;
        public int arg2_;

        /// <summary>
        /// The number of frames during which Update only redraws every form and returns, and _draw
        /// draws nothing.
        /// </summary>
        public int wait_;
        int saveState_;
        /// <summary>
        /// -1 means no jingle is queued. Update plays a queued jingle once and then resets this to
        /// -1.
        /// </summary>
        int jingle_;

        /// <summary>
        /// A timestamp in milliseconds. Draw discards touch regions while less than 500 ms have
        /// passed since this time. A value of 0 turns the check off.
        /// </summary>
        public long touchInvalidTime_;
        /// <summary>
        /// When true, Init forces the second soft-label index to 0.
        /// </summary>
        public bool isNotModoru_;
        public int oldKey_;
        public bool skipUpdateKey_;

        private int _patCheckCounter = -1;

        private static System.Action<string> ed;
        private static MainPanel.OnFinishMethod ee;

        /// <summary>
        /// Every constructor registers the form as FormId.FORM_SUB; _draw relies on that id to
        /// recognise SubForms on the stack. This overload leaves type_ at 0, which is TYPE_DIALOG.
        /// </summary>
        public SubForm()
            : base(FormId.FORM_SUB)
        {
            untilActiveHide_ = true;
        }

        public SubForm(int type)
            : base(FormId.FORM_SUB)
        {
            type_ = type;
            select_ = 0;
            untilActiveHide_ = true;
        }

        /// <summary>
        /// Stores a position in x_ and y_. InitDialog later resets both to 0.
        /// </summary>
        public SubForm(int type, int x, int y)
            : base(FormId.FORM_SUB)
        {
            type_ = type;
            x_ = x;
            y_ = y;
            select_ = 0;
            untilActiveHide_ = true;
        }

        public override string ToString()
        {
            return ("SubForm:" + type_);
        }

        /// <summary>
        /// Resets the position and the selection, then splits the tab-separated labels into
        /// buttons. An empty string gives a single 了解 button. For example, BUTTONSTR_HAI_IIE gives
        /// ["はい", "いいえ"].
        /// </summary>
        public void InitDialog(string text, string buttons)
        {
            x_ = 0;
            y_ = 0;
            select_ = 0;
            text_ = text;

            if (StringEx.Length(buttons) == 0)
            {
                buttons = "了解";
            }
            selectButtons_ = bririlin.unity.util.StringUtil.Split(buttons, "\t");
        }

        /// <summary>
        /// Returns a configured dialog without pushing it; the caller must push it, as Init and
        /// SetTouchValue do.
        /// </summary>
        public static SubForm MakeDialog(string text, string buttons)
        {
            SubForm sub = new SubForm();

            sub.type_ = SubForm.TYPE_DIALOG;
            sub.InitDialog(text, buttons);

            return sub;
        }

        /// <summary>
        /// InitUpdateDialog ignores the empty buttons argument passed here and installs its own
        /// single label.
        /// </summary>
        public static SubForm MakeUpdateDialog(string text)
        {
            SubForm sub = new SubForm();

            sub.type_ = SubForm.TYPE_UPDATE_DIALOG;
            sub.InitUpdateDialog(text, string.Empty);

            return sub;
        }

        public static SubForm MakeAddGroupDialog(string text)
        {
            SubForm sub = new SubForm();

            sub.type_ = SubForm.TYPE_ADD_QQGROUP_DIALOG;
            sub.InitAddQQGroupDialog(text, string.Empty);

            return sub;
        }

        /// <summary>
        /// Overwrites the buttons parameter, so there is always exactly one button. With one label,
        /// left and right keep select_ at 0, since (0 + 1) % 1 == 0.
        /// </summary>
        public void InitUpdateDialog(string text, string buttons)
        {
            x_ = 0;
            y_ = 0;
            select_ = 0;
            text_ = text;
            buttons = "前往更新";
            selectButtons_ = bririlin.unity.util.StringUtil.Split(buttons, "\t");
        }

        /// <summary>
        /// Works like InitUpdateDialog: the parameter is replaced, leaving a single fixed button.
        /// </summary>
        public void InitAddQQGroupDialog(string text, string buttons)
        {
            x_ = 0;
            y_ = 0;
            select_ = 0;
            text_ = text;
            buttons = "一键加群";
            selectButtons_ = bririlin.unity.util.StringUtil.Split(buttons, "\t");
        }

        public static SubForm MakeDialog(string text)
        {
            return (SubForm.MakeDialog(text, string.Empty));
        }

        public static SubForm MakeDialog(string text, string buttons, int defaultSelect)
        {
            // The default selection must be set after MakeDialog, because InitDialog resets
            // select_ to 0.
            SubForm sub = SubForm.MakeDialog(text, buttons);
            sub.select_ = defaultSelect;

            return sub;
        }

        public static SubForm MakeNoMymenu(string text)
        {
            // Built as an ordinary yes/no dialog and then retyped. Drawing and key handling treat
            // TYPE_NO_MYMENU the same way as TYPE_DIALOG.
            SubForm sub = SubForm.MakeDialog(text, BUTTONSTR_HAI_IIE);
            sub.type_ = SubForm.TYPE_NO_MYMENU;

            return sub;
        }

        public static SubForm MakeWait(int wait)
        {
            // Sets wait_ rather than value1_. For example, with wait 3 the first two Updates only
            // redraw. On the third, wait_ reaches 0, the TYPE_WAIT branch takes value1_ from 0 to
            // -1, and the form pops.
            SubForm sub = new SubForm(TYPE_WAIT);
            sub.wait_ = wait;

            return sub;
        }

        public static SubForm MakeShareWindow(int type)
        {
            // value1_ keeps the share type until the user confirms. Init then pushes the
            // confirmation dialog.
            SubForm sub = new SubForm(TYPE_TWITTED);
            sub.value1_ = type;

            return sub;
        }

        /// <summary>
        /// Takes two soft-label indices from the configData_ row for type_. isNotModoru_ zeroes the
        /// second index, and a trial build in menu mode zeroes the first. TYPE_FORMS uses the game
        /// form's labels instead. TYPE_TWITTED pushes a yes/no dialog showing capText with いいえ
        /// preselected, so an immediate decide cancels.
        /// </summary>
        public override bool Init()
        {
            base.Init();

            jingle_ = -1;
            frame_ = 0;

            Vector menus = new Vector();

            int s1 = configData_[type_][0];
            int s2 = configData_[type_][1];

            if (this.isNotModoru_)
            {
                s2 = 0;
            }

            if ((Config.TRIAL_VERSION) && (IsMenu()))
            {
                s1 = 0;
            }

            if (type_ != TYPE_FORMS)
            {
                SetSoftLabel(AppData.softLabels_[s1], AppData.softLabels_[s2],
                    null, null);
            }
            else
            {
                SetSoftLabel(GameForm.SoftLabel1, GameForm.SoftLabel2,
                    null, null);
            }

            if (type_ == TYPE_FORMS)
            {
            }

            else if (type_ == TYPE_TWITTED)
            {
                dialog_ = MakeDialog(apdat_.capText, BUTTONSTR_HAI_IIE, 1);
                Push(dialog_);
            }

            return (true);
        }

        /// <summary>
        /// Moves the origin so the 240x240 logical area is centred in the game view. For a 480x320
        /// view the origin becomes (120, 40).
        /// </summary>
        public override void Draw(Graphics g)
        {
            base.Draw(g);

            int cy = y_;
            if (cy == 0)
            {
                cy = view_.GetGameHeight() / 2 - 120;
            }

            g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);

            try
            {
                _draw(g);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Resetting the origin inside finally keeps later forms from drawing with this
                // offset, even when _draw throws.
                g.SetOrigin(0, 0);
                // 閉じるタイミングは、押下終了時の時刻から500ミリ秒経過しているか
                if (touchInvalidTime_ != 0
                    && JSystem.CurrentTimeMillis() - touchInvalidTime_ < 500)
                {
                    // Clearing here drops the touch regions _draw has just registered, so the form
                    // takes no touches until the window has passed.
                    GameView.GetInstance().ClearTouchComponent();
                }
            }
        }

        /// <summary>
        /// Draws nothing during the hidden or wait phase. Outside menu mode, a form that is not on
        /// top draws only when the top form is a SubForm that is either a menu or the same type.
        /// Every form between the top and this one must also be a menu SubForm. In menu mode it
        /// draws only while Active().
        /// </summary>
        private void _draw(Graphics g)
        {
            if ((untilActiveHide_) || (wait_ > 0)) return;

            if (!IsMenu())
            {
                if (!apdat_.IsTopForm(this))
                {
                    FormBase top = formMan_.GetTopForm();
                    if (top.GetId() != FormId.FORM_SUB) return;
                    SubForm topSub = (SubForm)top;
                    if ((!topSub.IsMenu()) && (topSub.type_ != type_)) return;

                    // The loop starts at the form just under the top and walks down, stopping when
                    // it reaches this form.
                    for (int i = formMan_.GetFormsNum() - 2; i >= 0; i--)
                    {
                        top = formMan_.GetForm(i);
                        if (top == this) break;
                        if ((top.GetId() != FormId.FORM_SUB) || (!((SubForm)top).IsMenu())) return;
                    }
                }
            }
            else
            {
                if (!Active()) return;
            }

            Font font = g.GetFont();
            if (type_ == TYPE_UPDATE_DIALOG || type_ == TYPE_ADD_QQGROUP_DIALOG)
            {
                int downY = 0;
                DrawWindow(g, 210, 110, 0, "メッセージ");
                DrawBox(g, 26, 90, 213, 148);

                TextLayout.Draw(g, text_, 26, 105, 187, 32, Graphics.GetColorOfRGB(37, 35, 54), TextLayout.ALIGN_CENTER, TextLayout.STRING_ALL_LINE);
                // サイズを一旦取得する
                float maxWidth = 0;
                // The first pass finds the widest label so that every highlight bar has the same
                // width, with 2 px of padding added.
                for (int i = 0; i < selectButtons_.Length; i++)
                {
                    float stringWidth = font.StringWidthF(selectButtons_[i]);
                    if (maxWidth < stringWidth) maxWidth = stringWidth;
                }
                maxWidth += 2;
                for (int i = 0; i < selectButtons_.Length; i++)
                {
                    // Buttons are centred on x = 120 and spaced 65 px apart. Two buttons give 120
                    // - 32 = 88 and 153; three give 55, 120 and 185.
                    int cx = 120 - ((selectButtons_.Length - 1) * 65 / 2) + i * 65;
                    if (i == select_)
                    {
                        g.SetColor(159, 189, 255);
                        // The highlight spans the label width plus 18 px and starts 9 px left of
                        // the label's half-width.
                        g.FillRect(cx - (maxWidth / 2) - 5 - 4, 153 + downY, maxWidth + 10 + 8, 16);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(37, 35, 54));
                    g.DrawString(selectButtons_[i], cx, 155 + downY, Graphics.HCENTER | Graphics.TOP);

                    // A single button registers a touch with no rectangle. With several buttons,
                    // each rectangle's type combines TYPE_SELECT with the button index i.
                    // GetTouchValue and SetTouchValue mask off the low 16 bits before dispatching.
                    if (selectButtons_.Length == 1)
                    {
                        GameView.AddTouch(2);
                    }
                    else
                    {
                        GameView.AddTouch(g, 2, (int)(cx - (maxWidth / 2) - 5), 154, (int)(maxWidth + 10), 14, (Touch.TYPE_SELECT | i));
                    }
                }
            }
            else if (type_ == TYPE_DIALOG || type_ == TYPE_NO_MYMENU)
            {
                int downY = 0;
                // C# string == compares values, so any dialog whose text equals capText gets the
                // taller window with the animated sprite. downY then moves the buttons down by
                // MARGIN_UNDER.
                if (text_ == apdat_.capText)
                {
                    DrawWindow(g, 200, 125, 0, "メッセージ");
                    DrawBox(g, 26, 83, 213, 156);
                    if(Language.Japanese())
                        TextLayout.Draw(g, text_, 26, 90, 187, 58, Graphics.GetColorOfRGB(37, 35, 54), TextLayout.ALIGN_CENTER, TextLayout.STRING_ALL_LINE);
                    else
                        TextLayout.Draw(g, text_, 20, 90, 187, 58, Graphics.GetColorOfRGB(37, 35, 54), TextLayout.ALIGN_CENTER, TextLayout.STRING_ALL_LINE);
                    // The sprite frame advances only on every fifth FormManager loop, so the
                    // animation runs at one fifth of the frame rate.
                    if (FormManager.GetInstance().loopCounter_ % 5 == 0)
                        apdat_.resGame_.seb[0].Frame();
                    apdat_.resGame_.DrawSeb(g, 180, 123);
                    downY = GameForm.MARGIN_UNDER;
                }
                else
                {
                    DrawWindow(g, 210, 110, 0, "メッセージ");
                    DrawBox(g, 26, 90, 213, 148);
                    TextLayout.Draw(g, text_, 26, 105, 187, 32, Graphics.GetColorOfRGB(37, 35, 54), TextLayout.ALIGN_CENTER, TextLayout.STRING_ALL_LINE);
                }

                // サイズを一旦取得する
                float maxWidth = 0;
                for (int i = 0; i < selectButtons_.Length; i++)
                {
                    float stringWidth = font.StringWidthF(selectButtons_[i]);
                    if (maxWidth < stringWidth) maxWidth = stringWidth;
                }
                maxWidth += 2;
                for (int i = 0; i < selectButtons_.Length; i++)
                {
                    int cx = 120 - ((selectButtons_.Length - 1) * 65 / 2) + i * 65;
                    if (i == select_)
                    {
                        g.SetColor(159, 189, 255);
                        g.FillRect(cx - (maxWidth / 2) - 5 - 4, 153 + downY, maxWidth + 10 + 8, 16);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(37, 35, 54));
                    g.DrawString(selectButtons_[i], cx, 155 + downY, Graphics.HCENTER | Graphics.TOP);

                    if (selectButtons_.Length == 1)
                    {
                        GameView.AddTouch(2);
                    }
                    else
                    {
                        GameView.AddTouch(g, 2, (int)(cx - (maxWidth / 2) - 5), 154, (int)(maxWidth + 10), 14, (Touch.TYPE_SELECT | i));
                    }
                }
            }
            else if (type_ == TYPE_WAIT)
            {
            }
            else if (type_ == TYPE_FORMS)
            {
                _drawMenus(g);
            }

            // The capture overlay is drawn on top of whatever this type has drawn. BACK clears
            // twitted_, but the overlay still draws for this frame. Setting captchaFlag makes the
            // TYPE_FORMS branch of Update return early, which pauses game processing while the
            // overlay is visible; the else branch below releases it.
            if (apdat_.frmGame_.twitted_ == 1)
            {
                if (apdat_.IsPushSoftLabel(SoftKey.BACK))
                {
                    apdat_.frmGame_.twitted_ = 0;
                }
                SubForm.touchFlag = true;
                apdat_.captchaFlag = true;

                DrawWindow(g, 200, 125, 0, "メッセージ");
                DrawBox(g, 26, 83, 213, 156);
                if (Language.Japanese())
                    TextLayout.Draw(g, apdat_.capText, 26, 90, 187, 58, Graphics.GetColorOfRGB(37, 35, 54), TextLayout.ALIGN_CENTER, TextLayout.STRING_ALL_LINE);
                else
                    TextLayout.Draw(g, apdat_.capText, 20, 90, 187, 58, Graphics.GetColorOfRGB(37, 35, 54), TextLayout.ALIGN_CENTER, TextLayout.STRING_ALL_LINE);

                // A fixed yes/no pair passed through LT. Its highlight follows chaSelect_, and two
                // 64x32 rectangles at x = 56 and x = 120 carry TYPE_YES_NO_X with value 1 or 2.
                String[] selects = new String[] { "はい", "いいえ" };
                // サイズを一旦取得する
                float maxWidth = 0;
                for (int i = 0; i < selects.Length; i++)
                {
                    float stringWidth = font.StringWidthF(selects[i]);
                    if (maxWidth < stringWidth) maxWidth = stringWidth;
                }
                maxWidth += 2;
                for (int i = 0; i < selects.Length; i++)
                {
                    int cx = 120 - ((selects.Length - 1) * 65 / 2) + i * 65;
                    if (i == chaSelect_)
                    {
                        g.SetColor(159, 189, 255);
                        g.FillRect(cx - (maxWidth / 2) - 5 - 4, 161, maxWidth + 10 + 8, 16);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(37, 35, 54));
                    g.DrawString(MyFormBase.LT(selects[i]), cx, 163, Graphics.HCENTER | Graphics.TOP);

                    if (selects.Length == 1)
                    {
                        GameView.AddTouch(2);
                    }
                }
                if (FormManager.GetInstance().loopCounter_ % 5 == 0)
                    apdat_.resGame_.seb[0].Frame();
                apdat_.resGame_.DrawSeb(g, 180, 123);
                GameView.AddTouch(g, 3, 120 - 64, 154, 64, 32, (Touch.TYPE_YES_NO_X | 1));
                GameView.AddTouch(g, 3, 120, 154, 64, 32, (Touch.TYPE_YES_NO_X | 2));

                touchFlag = false;
            }
            else
            {
                apdat_.captchaFlag = false;
            }

            // The decide key is checked here during drawing. With YesNoX_ 1 the game is saved,
            // value2_ is marked, the overlay flag and selection are cleared, and then Capture
            // runs. With 2 only the flags are cleared. With 0 nothing happens.
            if (canvas_.CheckKeyState(KeyPad.KEY_DECIDE))
            {
                if (GameForm.YesNoX_ == 1)
                {
                    apdat_.SaveGame(true);
                    value2_ = 1;
                    apdat_.frmGame_.twitted_ = 0;
                    GameForm.YesNoX_ = 0;
                    apdat_.Capture();
                }
                else if (GameForm.YesNoX_ == 2)
                {
                    apdat_.frmGame_.twitted_ = 0;
                    GameForm.YesNoX_ = 0;
                }
            }
        }


        public override bool Finish()
        {
            base.Finish();

            return (true);
        }

        public override bool Resume()
        {
            base.Resume();

            return (true);

        }

        /// <summary>
        /// The per-frame step for every type. Clearing untilActiveHide_ lets the next draw show the
        /// form, and a pending wait_ uses up this frame after redrawing all forms.
        /// </summary>
        public override bool Update()
        {
            base.Update();

            FormManager Manager = FormManager.GetInstance();

            untilActiveHide_ = false;
            if (wait_ > 0)
            {
                formMan_.DrawAllForms();
                wait_--;
                if (wait_ > 0) return (true);
            }

            int kkk1 = 0;
            if (canvas_.CheckKeyState(KeyPad.KEY_LEFT)) { kkk1++; }
            if (canvas_.CheckKeyState(KeyPad.KEY_RIGHT)) { kkk1++; }
            if (canvas_.CheckKeyState(KeyPad.KEY_UP)) { kkk1++; }
            if (canvas_.CheckKeyState(KeyPad.KEY_DOWN)) { kkk1++; }
            // If more than one arrow key is held at once, the key buffer is cleared, so diagonal
            // or conflicting input is ignored.
            if (kkk1 > 1) { canvas_.ClearKeyBuffer(); }

            // Since the counter stays below MAX_VALUE, adding 1 cannot overflow. At MAX_VALUE - 1
            // it steps to MAX_VALUE % MAX_VALUE = 0.
            loopCounter_ = (loopCounter_ + 1) % JInteger.MAX_VALUE;

            if (jingle_ != -1)
            {
                apdat_.PlayJingle(jingle_);
            }
            jingle_ = -1;

            int keyAnimeAdd = 0;
            // KeyAnimeT advances by 1 per Update in dialog-2 mode, in the listed title and status
            // modes, and when ModeForm is 0 or less. In any other positive ModeForm it advances
            // only on even loopCounter_ values. It always wraps at 100000.
            if (GameForm.ModeMenu == GameForm.MOD_DIALOG2) // キーアニメ変数を使った複雑なアニメーションをつける場合はいれる  
            {
                {
                    GameForm.KeyAnimeT++;
                    GameForm.KeyAnimeT %= 100000;
                }
            }
            else if (GameForm.ModeForm == GameForm.MOD_TITLE_MENU
                  || GameForm.ModeForm == GameForm.MOD_TITLE_MENU2
                  || GameForm.ModeForm == GameForm.MOD_TITLE_MENU3
                  || GameForm.ModeForm == GameForm.MOD_CHARA_STATUS
                  || (GameForm.ModeForm == GameForm.MOD_SYSTEM_MENU && GameForm.FormPageNow == 1)
                  || GameForm.ModeForm == GameForm.MOD_CHARA_STATUS2
                  )
            {
                GameForm.KeyAnimeT++;
                GameForm.KeyAnimeT %= 100000;
            }
            else if (GameForm.ModeForm > 0)
            {
                if (loopCounter_ % 2 == 0)
                {
                    GameForm.KeyAnimeT++;
                    GameForm.KeyAnimeT %= 100000;
                }
            }
            else
            { // タイトルの時は2倍速く
                GameForm.KeyAnimeT++;
                GameForm.KeyAnimeT %= 100000;
            }


            // Left and right wrap the selection. Decide records result_ and asks the SDK to open
            // the update target, but does not pop; only BACK pops this form.
            if (type_ == TYPE_UPDATE_DIALOG)
            {
                if (canvas_.CheckKeyRepeat(KeyPad.KEY_RIGHT))
                {
                    select_ = (select_ + 1) % selectButtons_.Length;
                }
                else if (canvas_.CheckKeyRepeat(KeyPad.KEY_LEFT))
                {
                    select_ = (select_ - 1 + selectButtons_.Length) % selectButtons_.Length;
                }
                else if (canvas_.CheckKeyPulse(KeyPad.KEY_DECIDE) ||
                    (Config.DEBUG_CMD && canvas_.CheckKeyState(KeyPad.KEY_HASH)))
                {
                    result_ = select_;
                    DebugUtil.ShowMsg("jump TYPE_UPDATE_DIALOG!");
                    BririlinLibrary.bririlin.unity.ui.SDKDataManager data = apdat_.dataMgr;
                    // The callback receives a JSON string. Any code other than "1" is treated as
                    // failure, which falls back to a URL from the server config or to an error
                    // dialog.
                    SDKManager.GetInstance().OpenWake((string d) =>
                    {
                        // JsonUtility.FromJson maps the callback string onto the bean, and the
                        // code field is then compared as a string.
                        OpenQQCallbackBean bean = UnityEngine.JsonUtility.FromJson<OpenQQCallbackBean>(d);
                        if (bean.code != "1")
                        {
                            if (SDKManager.GetInstance().IsTapChanel())
                            {
                                LTFramework.ServerConfigManager.ServerConfigJson config = LTFramework.ServerConfigManager.Instance.ConfigData;
                                Canvas.OpenBrowser(config.channelUrls["tapDetail"]);
                            }
                            else
                            {
                                Dialog dialog = new Dialog(0, "提示");
                                dialog.SetText("跳转应用商店失败，请检查是否安装应用商店");
                                dialog.Show();
                            }
                        }
                    });
                }
                else if (apdat_.IsPushSoftLabel(SoftKey.BACK))
                {
                    Manager.Pop();
                }
            }
            else if (type_ == TYPE_ADD_QQGROUP_DIALOG)
            {
                if (canvas_.CheckKeyRepeat(KeyPad.KEY_RIGHT))
                {
                    select_ = (select_ + 1) % selectButtons_.Length;
                }
                else if (canvas_.CheckKeyRepeat(KeyPad.KEY_LEFT))
                {
                    select_ = (select_ - 1 + selectButtons_.Length) % selectButtons_.Length;
                }
                else if (canvas_.CheckKeyPulse(KeyPad.KEY_DECIDE) ||
                    (Config.DEBUG_CMD && canvas_.CheckKeyState(KeyPad.KEY_HASH)))
                {
                    result_ = select_;
                    DebugUtil.ShowMsg("jump TYPE_ADD_QQGROUP_DIALOG!");
                }
                else if (apdat_.IsPushSoftLabel(SoftKey.BACK))
                {
                    Manager.Pop();
                }
            }
            else if (type_ == TYPE_DIALOG || type_ == TYPE_NO_MYMENU)
            {
                // Decide stores the highlighted index in result_ and then pops, and callers read
                // result_ afterwards. With two buttons, right from 0 gives 1 and right again gives
                // 0; left from 0 gives (0 - 1 + 2) % 2 = 1.
                if (canvas_.CheckKeyRepeat(KeyPad.KEY_RIGHT))
                {
                    select_ = (select_ + 1) % selectButtons_.Length;
                }
                else if (canvas_.CheckKeyRepeat(KeyPad.KEY_LEFT))
                {
                    select_ = (select_ - 1 + selectButtons_.Length) % selectButtons_.Length;
                }
                else if (canvas_.CheckKeyPulse(KeyPad.KEY_DECIDE) || (Config.DEBUG_CMD && canvas_.CheckKeyState(KeyPad.KEY_HASH)))
                {
                    result_ = select_;
                    Manager.Pop();
                    if (type_ == TYPE_NO_MYMENU && result_ == 0) // はい
                    {
                    }
                }
                else if (apdat_.IsPushSoftLabel(SoftKey.BACK))
                {
                    Manager.Pop();
                }
            }
            else if (type_ == TYPE_WAIT)
            {
                value1_--;
                if (value1_ <= 0)
                {
                    return Pop();
                }
            }
            else if (type_ == TYPE_FORMS)
            {
                // Returns at once while the capture overlay holds captchaFlag, so the game does
                // not advance behind it.
                if (apdat_.captchaFlag) return true;
                UpdateKey();
                int lp = 1;
                // In debug builds, holding NUM3 runs MainProcess eight times per frame.
                if (Config.DEBUG && canvas_.CheckKeyState(KeyPad.KEY_NUM3)) lp = 8;
                for (int i = 0; i < lp; i++) MainProcess();
                apdat_.frmGame_.SoftKeyChange();
                /// 描画処理
                formMan_.DrawAllForms(); //サブフォームの描画だとデモモードで一瞬とまる。
                // Pops itself once the game is back at the title screen with the dialog menu mode.
                if (GameForm.ModeForm == GameForm.MOD_TITLE
                    && GameForm.ModeMenu == GameForm.MOD_DIALOG)
                {
                    return Pop();
                }
            }
            else if (type_ == TYPE_TWITTED)
            {
                // The child's answer is taken once and dialog_ is cleared. Answer 0 (はい) pops all
                // SubForms, saves, and enters capture mode with value1_. Any other answer pops
                // only this form.
                if (dialog_ != null)
                {
                    int dialogResult = dialog_.result_;
                    dialog_ = null;

                    if (dialogResult == 0)
                    {
                        apdat_.PopAllSubForms();
                        apdat_.SaveGame(true);
                        apdat_.frmGame_.CaptureMode(value1_);
                        value2_ = 1;
                        return true;
                    }

                    Pop();
                }
                if (value2_ > 0)
                {
                    value2_ = 0;
                    return true;
                }
            }

            return (true);
        }

        /// <summary>
        /// Up and down wrap select_ within num. For example, with num 5, up from 0 gives (0 - 1 +
        /// 5) % 5 = 4. The scroll window is then adjusted to follow.
        /// </summary>
        void ScrollControl(int num, int showMax)
        {
            if (num <= 0) return;
            if (canvas_.CheckKeyRepeat(KeyPad.KEY_UP))
            {
                select_ = (select_ - 1 + num) % num;
            }
            else if (canvas_.CheckKeyRepeat(KeyPad.KEY_DOWN))
            {
                select_ = (select_ + 1) % num;
            }
            ScrollUpdate(num, showMax);
        }

        public void ScrollUpdate(int num, int showMax)
        {
            ScrollUpdate(num, showMax, select_);
        }

        /// <summary>
        /// Scrolls just enough to keep value inside rows scrollValue_ to scrollValue_ + showMax -
        /// 1, then pulls the window back so it does not run past num. With num 10, showMax 4 and
        /// value 7 from scroll 0, 7 &gt;= 4 gives scroll 4. If num later drops to 5, the loop steps
        /// the scroll down to 1.
        /// </summary>
        public void ScrollUpdate(int num, int showMax, int value)
        {
            if (num <= 0) return;

            if (value >= this.scrollValue_ + showMax)
            {
                this.scrollValue_ = value - (showMax - 1);
            }
            if (value < this.scrollValue_)
            {
                this.scrollValue_ = value;
            }
            while (this.scrollValue_ > 0 && num < this.scrollValue_ + showMax)
            {
                this.scrollValue_--;
            }
        }

        /// <summary>
        /// Registers a 3 px touch strip just right of the window box, as tall as the box minus 2
        /// plus expand. num, showMax and selectValueType travel in the touch option.
        /// </summary>
        private void DrawScroll(Graphics g, int[] wnd, int num, int showMax, int expand, int selectValueType)
        {
            GameView.AddTouch(g, 12, wnd[WNDRET_BOX_RIGHT] + 2, wnd[WNDRET_BOX_TOP] + 1, 3, wnd[WNDRET_BOX_BOTTOM] - wnd[WNDRET_BOX_TOP] - 2 + expand, (4 << 16), (TouchOption.Create(new int[]{ num, showMax, selectValueType })));
        }

        /// <summary>
        /// True whenever GameForm.ModeMenu is nonzero. This changes the soft labels in trial builds
        /// and the visibility rules in _draw.
        /// </summary>
        public bool IsMenu()
        {
            return !(GameForm.ModeMenu == 0);
        }

        /// <summary>
        /// These overloads default the anchor to 0 and the margin to 1. They forward to apdat_,
        /// passing this form and loopCounter_ for the animation.
        /// </summary>
        public int[] DrawCommand(Graphics g, String str, int x, int y, bool active, bool cursor)
        {
            return DrawCommand(g, str, x, y, 0, active, 1, cursor);
        }

        public int[] DrawCommand(Graphics g, String str, int x, int y, int anchor, bool active, bool cursor)
        {
            return DrawCommand(g, str, x, y, anchor, active, 1, cursor);
        }

        public int[] DrawCommand(Graphics g, String str, int x, int y, int anchor, bool active, int margin, bool cursor)
        {
            return apdat_.DrawCommand(g, str, x, y, anchor, active, margin, cursor, this, loopCounter_);
        }

        /// <summary>
        /// Defaults to 40 segments, drawn left to right.
        /// </summary>
        void DrawMeter(Graphics g, int x, int y, int value, int max)
        {
            DrawMeter(g, x, y, value, max, 40, false);
        }

        void DrawMeter(Graphics g, int x, int y, int value, int max, int scaleNum)
        {
            DrawMeter(g, x, y, value, max, scaleNum, false);
        }

        /// <summary>
        /// Clamps value to the range 0..max. Each segment is 1 px wide, placed 2 px apart, and
        /// filled up to 4 px high from temp*4/unit, with unit subtracted per segment. For max 80,
        /// 40 segments and value 5, unit is 2: the first two segments are full, the third is 2 px,
        /// and the rest are empty. rev fills from the right.
        /// </summary>
        void DrawMeter(Graphics g, int x, int y, int value, int max, int scaleNum, bool rev)
        {
            value = AppData.Clamp(value, 0, max);
            // The -28 and -2 shifts are undone by the +28 and +2 offsets below, so the frame
            // starts exactly at the caller's x and y.
            x -= 28;
            y -= 2;
            g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
            g.FillRect(x + 28, y + 2, scaleNum * 2 + 3, 8);
            g.SetColor(Graphics.GetColorOfRGB(64, 64, 64));
            g.FillRect(x + 29, y + 3, scaleNum * 2 + 1, 6);
            int unit = max / scaleNum;
            int temp = value;
            int xx = x + 30;
            if (rev)
            {
                xx += (scaleNum - 1) * 2;
            }
            for (int i = 0; i < scaleNum; i++)
            {
                g.SetColor(Graphics.GetColorOfRGB(32, 32, 32));
                g.FillRect(xx, y + 4, 1, 4);
                int v = AppData.ClampMax(temp * 4 / unit, 4);
                if (v > 0)
                {
                    g.SetColor(Graphics.GetColorOfRGB(64, 255, 128));
                    g.FillRect(xx, y + 4 + 4 - v, 1, v);
                }
                temp -= unit;
                if (rev)
                {
                    xx -= 2;
                }
                else
                {
                    xx += 2;
                }
            }
        }

        /// <summary>
        /// タッチイベント用int値を取得する
        /// </summary>
        /// <param name="type"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public override int GetTouchValue(int type, int index)
        {
            // Only the high 16 bits choose the value. Types not listed fall through to the base
            // class with the masked type.
            type = (int)(type & 0xffff0000);
            switch (type)
            {
                case Touch.TYPE_MENU_SUBY: return GameForm.MenuSubY;
                case Touch.TYPE_SELECT: return select_;
                case Touch.TYPE_YES_NO: return GameForm.YesNoX;
                case Touch.TYPE_YES_NO_X: return GameForm.YesNoX_;
                case Touch.TYPE_STATUS_Y: return GameForm.StatusY;
                case Touch.TYPE_STATUS_X: return GameForm.StatusX;
                // Index 0 returns StatusX and any other index returns StatusY.
                case Touch.TYPE_STATUS_VALUE: return (index == 0) ? GameForm.StatusX : GameForm.StatusY;
                case Touch.TYPE_FORM_Y: return GameForm.FormY;
                case Touch.TYPE_EVENT_YES_NO: return GameForm.EventYesNo;
                case Touch.TYPE_FORM_MODE: return GameForm.ModeForm;
                case Touch.TYPE_MENU_SUBY2: return GameForm.MenuSubY;
                case Touch.TYPE_BOTTOMBAR_SCROLL_MODE: return apdat_.frmGame_.bottomBarScrollMode_ ? 1 : 0;
                case Touch.TYPE_GAMESPEED: return GameForm.GameSpeed;
                case Touch.TYPE_SOUNDVOLUME_BGM: return GameForm.SoundVolume[0];
                case Touch.TYPE_SOUNDVOLUME_SE: return GameForm.SoundVolume[1];
                case Touch.TYPE_MAINGAMESCENEEFFECTMODE: return apdat_.sysSave_.ints[AppDefine.SS_MAINGAMESCENEEFFECTMODE];
            }
            return base.GetTouchValue(type, index);
        }

        /// <summary>
        /// タッチイベント用int値を設定する
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        public override void SetTouchValue(int type, int value)
        {
            // The same masking as GetTouchValue, so the lower bits of a registered type do not
            // affect dispatch here.
            type = (int)(type & 0xffff0000);
            switch (type)
            {
                case Touch.TYPE_MENU_SUBY:
                    GameForm.MenuSubY = value;
                    // Setting MenuSubY through this type also resets MenuSubTime; TYPE_MENU_SUBY2
                    // sets the same field but leaves the timer alone.
                    GameForm.MenuSubTime = 0;
                    break;
                case Touch.TYPE_SELECT: select_ = value; break;
                case Touch.TYPE_YES_NO: GameForm.YesNoX = value; break;
                case Touch.TYPE_YES_NO_X: GameForm.YesNoX_ = value; chaSelect_ = value - 1; break;
                case Touch.TYPE_STATUS_Y: GameForm.StatusY = value; break;
                case Touch.TYPE_STATUS_X: GameForm.StatusX = value; break;
                // The value is unpacked as X in bits 8 to 15 and Y in bits 0 to 7; 0x0305 gives
                // StatusX 3 and StatusY 5.
                case Touch.TYPE_STATUS_VALUE: GameForm.StatusX = ((value & 0xff00) >> 8); GameForm.StatusY = (value & 0xff); break;
                case Touch.TYPE_FORM_Y: GameForm.FormY = value; break;
                case Touch.TYPE_EVENT_YES_NO: GameForm.EventYesNo = value; break;
                case Touch.TYPE_FORM_MODE: GameForm.ModeForm = value; break;
                case Touch.TYPE_MENU_SUBY2: GameForm.MenuSubY = value; break;
                case Touch.TYPE_BOTTOMBAR_SCROLL_MODE: apdat_.frmGame_.bottomBarScrollMode_ = (value == 1); break;
                case Touch.TYPE_GAMESPEED: GameForm.GameSpeed = value; break;
                // Volume is applied only when the level changes. The channel volume becomes level
                // times VOLUME_UNIT, and the channel is muted at level 0. For the SE channel, a
                // sound is also played so the new level can be heard.
                case Touch.TYPE_SOUNDVOLUME_BGM:
                    if (GameForm.SoundVolume[0] != value)
                    {
                        GameForm.SoundVolume[0] = value;
                        SoundPlayer.GetInstance().SetVolume(SoundPlayer.CHANNEL_BGM, GameForm.SoundVolume[0] * AppData.VOLUME_UNIT);
                        SoundPlayer.GetInstance().SetMute(SoundPlayer.CHANNEL_BGM, GameForm.SoundVolume[0] == 0);
                        SoundPlayer.GetInstance().ReflectVolumeAndMute();
                    }
                    break;
                case Touch.TYPE_SOUNDVOLUME_SE:
                    if (GameForm.SoundVolume[1] != value)
                    {
                        GameForm.SoundVolume[1] = value;
                        SoundPlayer.GetInstance().SetVolume(SoundPlayer.CHANNEL_SE, GameForm.SoundVolume[1] * AppData.VOLUME_UNIT);
                        SoundPlayer.GetInstance().SetMute(SoundPlayer.CHANNEL_SE, GameForm.SoundVolume[1] == 0);
                        SoundPlayer.GetInstance().ReflectVolumeAndMute();
                        apdat_.frmGame_.SoundPlay(1, 3);
                    }
                    break;
                case Touch.TYPE_MAINGAMESCENEEFFECTMODE:
                    // The mode is stored in the system save, and linear filtering is turned on
                    // only when the mode is 1.
                    apdat_.sysSave_.ints[AppDefine.SS_MAINGAMESCENEEFFECTMODE] = value;
                    canvas_.SetLinearFilterEnable(apdat_.sysSave_.ints[AppDefine.SS_MAINGAMESCENEEFFECTMODE] == 1);
                    break;
                // Switches the current form to the game form before NewGame runs. Any exception
                // from NewGame is logged and swallowed, so the panel mode and soft keys are still
                // reset afterwards.
                case Touch.TYPE_NICK_NEW_START:
                    {
                        UnityEngine.Debug.Log("click touch VALUE_NEW_GAME_START event!");
                        GameForm.RefreshEvent[GameForm.EVENT_TURN] = 10;
                        GameForm.MainMode = GameForm.MAIN_BREAK_TIME;
                        GameForm.ModeForm = 0;
                        formMan_.ChangeCurrentForm(apdat_.frmGame_);
                        try
                        {
                            apdat_.NewGame(GameForm.CHARASYU_MAIN,GameForm.KaishaName);
                        }
                        catch (Exception e)
                        {
                            Log.Info(e);
                        }
                        GameForm.PanelMode = 0;
                        apdat_.frmGame_.SoftKeyChange();
                        break;
                    }
                case Touch.TYPE_OPENBROWSER:
                    {
                        UnityEngine.Debug.Log("click touch VALUE_NEW_GAME_START event!");
                        // When the server config allows custom nicknames, panel mode 1 is entered;
                        // otherwise a dialog is pushed onto this form.
                        if (LTFramework.ServerConfigManager.Instance.OpenCustomNick())
                        {
                            GameForm.PanelMode = 1;
                            apdat_.frmGame_.SetPanel(0);
                        }
                        else
                        {
                            Push(SubForm.MakeDialog(LT("自定义功能维护中")));
                        }
                        break;
                    }
                case Touch.TYPE_RANDOMNAME:
                    {
                        UnityEngine.Debug.Log("click touch VALUE_NEW_GAME_START event!");
                        // Picks a random entry from the server-configured name list as the company
                        // name, so the list must not be empty.
                        List<string> names = LTFramework.ServerConfigManager.Instance.ConfigData.name;
                        GameForm.KaishaName = names[new System.Random().Next(names.Count)];
                        break;
                    }
                case Touch.TYPE_BACKTITLE:
                    {
                        // Returns the title form to its title state and resets the panel, menu and
                        // form modes to MOD_FORM0.
                        apdat_.frmTitle_.ChangeState(TitleForm.STATE_TITLE);
                        GameForm.PanelMode = GameForm.MOD_FORM0;
                        GameForm.ModeMenu = GameForm.MOD_FORM0;
                        GameForm.ModeForm = GameForm.MOD_FORM0;
                        break;
                    }
                default:
                    base.SetTouchValue(type, value);
                    break;
            }
        }

        /// <summary>
        /// 指定したコンポーネントを操作された場合の動作を決める
        /// </summary>
        /// <param name="e">タッチイベント</param>
        public override bool OnTouchEvent(TouchEvent e)
        {
            // Returns true for every event and acts on none of them itself.
            TouchComponent c = e.component;
            return true;
        }

        public bool CheckHitPointRect(int x, int y, int rcx, int rcy, int rcw, int rch)
        {
            // The inequalities are strict, so edges do not count. For a rect at 10,10 sized 20x20,
            // x of 10 or 30 misses and only 11 to 29 hits.
            return (rcx < x && x < rcx + rcw && rcy < y && y < rcy + rch);
        }
    }
}

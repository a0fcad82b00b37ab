/*
 * Shows a list of notices passed in at construction and, once one is chosen, a paged detail view
 * of that notice. Init loads the shared resource set into resCom_ and calls ChangeState.
 * ChangeState sets the soft-key labels and, for the detail view, splits the chosen notice's text
 * into pages and passes its index to NoticeVManager.UpdateReadList. On each call, Update refreshes
 * the view size, drops combined key presses and runs Update1, which reads keys and soft labels to
 * switch states or open a link. Draw shifts the origin and renders the state in type_. Touch areas
 * it registers report back through SetTouchValue.
 */
using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.surface;
using bririlin.unity.graph;
using main;
using surface;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using bririlin.common.cfg;
using Canvas = bririlin.unity.ui.Canvas;
using Font = bririlin.unity.ui.Font;
using Graphics = bririlin.unity.ui.Graphics;
using Log = bririlin.unity.util.Log;

namespace form
{
    public class NoticeForm : MyFormBase
    {
        public AppData apdat_;
        private Canvas canvas_;
        private FormManager formMan_;
        /// <summary>
        /// View rectangle in game pixels. Init and Update both set VIEW_W to the full game width,
        /// so VIEW_X comes out as 0. VIEW_Y is 50 after Init and 0 after any Update.
        /// </summary>
        public int VIEW_X;
        public int VIEW_Y;
        public int VIEW_W;
        public int VIEW_H;


        /// <summary>
        /// Index of the focused action button in the detail view; the link opens only when it is 0.
        /// Touches with code 131072 or 1966080 set it, and keys cycle it in the list view over
        /// selectButtons_.
        /// </summary>
        public int select_;
        private int select2_;
        /// <summary>
        /// Index of the chosen notice in noticeData_. A row touch sets it, and ChangeState and
        /// _draw read it for the detail view, so it must stay below noticeData_.Count whenever
        /// type_ is TYPE_MENU_DERAIL.
        /// </summary>
        private int storeSelect_;

        private int x_;
        private int y_;
        /// <summary>
        /// Sound to play on the next Update; -1 means none, and Update resets it to -1 after
        /// playing.
        /// </summary>
        private int jingle_;
        private int loopCounter_;
        /// <summary>
        /// Cycles 0 to 19 in Update1 and drives the arrow jitter in the detail view.
        /// </summary>
        private int frame_;
        /// <summary>
        /// Notices supplied by the caller. The list view draws one row per entry, and the detail
        /// view reads the entry at storeSelect_.
        /// </summary>
        private List<LTFramework.NoticeVManager.NoticeValue> noticeData_;

        /// <summary>
        /// Size seen on the previous Update, compared with the current one to detect a resize; -1
        /// until Init stores the first size.
        /// </summary>
        private int _oldViewW = -1;
        private int _oldViewH = -1;
        /// <summary>
        /// Current state, TYPE_MENU_MAIN for the list or TYPE_MENU_DERAIL for the detail view; the
        /// code here changes it only through ChangeState.
        /// </summary>
        private int type_;
        private int selectSlot_;


        /// <summary>
        /// Its length sets how many buttons select_ cycles over; with one entry select_ stays 0.
        /// </summary>
        private string[] selectButtons_ = { "确认" };


        internal int listViewH_ = -1;
        internal int listViewW_ = -1;
        private string text_;
        private string text2_;

        private bool updateLock_;
        public ResourceManager resCom_;
        /// <summary>
        /// Pages of the chosen notice's text, split on form feeds by ChangeState; introduceSelect_
        /// indexes the page shown.
        /// </summary>
        public string[] introduceStr;

        private const int TYPE_MENU_MAIN = 0;
        private const int TYPE_MENU_DERAIL = 1;
        private int introduceSelect_;

        /// <summary>
        /// Text colour of the detail view, copied with desc_g and desc_b from the chosen notice in
        /// ChangeState.
        /// </summary>
        public int desc_r;

        public int desc_g;

        public int desc_b;
        /// <summary>
        /// Millisecond timestamp. While less than 500 ms have passed since it, each Draw clears the
        /// touch components it has just registered; 0 turns the check off.
        /// </summary>
        public long touchInvalidTime_;
        /// <summary>
        /// _draw draws nothing while this is set; Update clears it on every call.
        /// </summary>
        public bool untilActiveHide_;
        /// <summary>
        /// Number of Update calls to sit out. While it is positive, Update redraws and counts it
        /// down before input, and _draw draws nothing.
        /// </summary>
        public int wait_;
        /// <summary>
        /// Size of the fixed layout area; Draw centres it when the game screen is larger.
        /// </summary>
        public const int DISP_WINDOW_WITDH = 240;
        public const int DISP_WINDOW_HEIGHT = 214;
        public const int SOFTKEY_HEIGHT = 42;
        public int page_;
        public int maxPage;
        private int helpItemFocus_;
        /// <summary>
        /// Indices into resCom_.seb and resCom_.img for the sprites this form draws.
        /// </summary>
        public const int RESINTERFACE_RECORD_BUTTON_GREEN_BIG = 4;
        public const int TITLE_notice_bg = 19;
        public const int TITLE_notice_line = 20;
        public const int TITLE_notice_close = 21;
        public const int TITLE_notice_desc_bg = 22;
        public int value2_;
        private int frame2_;

        private int overTouchScroll_;
        internal int scrollBarAlpha_;
        internal int scrollBarFrame_;
        /// <summary>
        /// Flick velocity in pixels per ScrollList call, divided by 1.2 on each call.
        /// </summary>
        private float touchScrollSpeed_;

        /// <summary>
        /// Fractional scroll movement carried between calls, so that slow speeds still add up to
        /// whole pixels.
        /// </summary>
        private float touchScrollDecimal_;

        private float touchDragDistance_;
        private bool listTouchComponentEnable_;
        /// <summary>
        /// List scroll offset in pixels, zero or negative; ScrollList clamps it to the scrollable
        /// range.
        /// </summary>
        internal int touchScroll_;
        internal int listBoxWidth_;
        internal int listBoxHeight_;
        internal int space_;
        internal int numElements_;
        internal int numMaxElements_;
        internal int numMaxViewW_;
        internal int numMaxViewH_;
        internal int numMaxPages_;
        public int scrollValue_;
        internal bool touchDragCamera_;

        /// <summary>
        /// One pair of soft-key label indices per state, indexed by state in ChangeState; each
        /// entry of a pair indexes AppData.softLabels_.
        /// </summary>
        private static readonly int[][] softLabels_ = new int[][] { new int[2], new int[2], new int[2], new int[2] };

        /// <summary>
        /// Holds the caller's list by reference, so later changes to that list show up in the list
        /// view. The form always starts in the list state.
        /// </summary>
        public NoticeForm(List<LTFramework.NoticeVManager.NoticeValue> value) : base(7)
        {
            noticeData_ = value;
            type_ = TYPE_MENU_MAIN;
        }
        public override string ToString()
        {
            return "NoticeForm";
        }
        public override bool Init()
        {
            base.Init();

            updateLock_ = false;

            this.apdat_ = AppData.GetInstance();
            this.canvas_ = Canvas.GetInstance();
            this.formMan_ = FormManager.GetInstance();

            canvas_.DecideKeyState();

            jingle_ = -1;

            frame_ = 0;

            // VIEW_W spans the whole game width, so VIEW_X is always 0 here, and the top 50 pixels
            // are left out of VIEW_H.
            VIEW_W = view_.GetGameWidth();
            VIEW_X = (view_.GetGameWidth() - VIEW_W) / 2;
            VIEW_Y = 50;
            VIEW_H = view_.GetGameHeight() - VIEW_Y;

            // Update recomputes VIEW_H with VIEW_Y at 0. Its first call therefore sees a 50-pixel
            // change against this stored value and calls ResetScrollList.
            _oldViewW = VIEW_W;
            _oldViewH = VIEW_H;

            //共通リソースのロード
            if (resCom_ != null)
            {
                // Disposes a set left over from an earlier Init before a new one replaces the
                // reference.
                resCom_.Dispose();
            }

            resCom_ = new ResourceManager(null, null, null, null, null, null, null);

            // Reads the shared resource data from the record store and loads it into the new
            // manager.
            resCom_.Load(RecordStore.ReadRecord(1, 1), 3);

            if (apdat_.frmGame_ != null)
            {
                if (apdat_.save_ != null)
                {
                    if (formMan_ != null)
                    {
                        for (int i = 0; i < formMan_.GetFormsNum(); i++)
                        {
                            FormBase form = formMan_.GetForm(i);
                            if (form == this)
                            {
                                continue;
                            }
                            if (form.GetId() == 4)
                            {
                                SubForm subForm = (SubForm)form;
                            }
                        }
                    }
                }
            }

            // Applies the soft labels for the starting state; with type_ still TYPE_MENU_MAIN, no
            // notice is read.
            ChangeState(type_);

            return true;
        }
        /// <summary>
        /// Switches to state, which must index a row of softLabels_ (0 to 3). Entering
        /// TYPE_MENU_DERAIL resets to the first page, splits the notice at storeSelect_ into pages,
        /// copies its colour and reports its index as read. storeSelect_ must be a valid index by
        /// then. type_ is set last.
        /// </summary>
        private void ChangeState(int state)
        {
            int[] labels = softLabels_[state];
            if (labels != null)
            {
                SetSoftLabel(AppData.softLabels_[labels[0]], AppData.softLabels_[labels[1]], null, null);
            }
            if (state == TYPE_MENU_DERAIL)
            {
                introduceSelect_ = 0;
                string desc = noticeData_[storeSelect_].desc;
                // Split on '\f' always yields at least one page; a text with two form feeds gives
                // three pages and makes _draw show the arrows.
                introduceStr = desc.Split('\f');

                desc_r = noticeData_[storeSelect_].descColor.r;
                desc_g = noticeData_[storeSelect_].descColor.g;
                desc_b = noticeData_[storeSelect_].descColor.b;

                LTFramework.NoticeVManager.Instance.UpdateReadList(noticeData_[storeSelect_].index);
            }
            type_ = state;
        }
        /// <summary>
        /// Shifts the origin so the fixed layout sits centred on larger screens, draws the current
        /// state and restores the origin afterwards, even on error.
        /// </summary>
        public override void Draw(Graphics g)
        {
            int backup1 = x_;
            int backup2 = y_;

            // Both axes are centred if either side exceeds 240. For example, a 480x800 screen
            // moves the origin by (120, 280).
            if (view_.GetGameWidth() > DISP_WINDOW_WITDH ||
                view_.GetGameHeight() > DISP_WINDOW_WITDH)
            {
                FormBase form = formMan_.GetForm(0);
                int id = form.GetId();
                backup1 += (view_.GetGameWidth() - DISP_WINDOW_WITDH) / 2;
                backup2 += (view_.GetGameHeight() - DISP_WINDOW_WITDH) / 2;
            }

            g.SetOrigin((float)backup1, (float)backup2);
            try
            {
                _draw(g);
            }
            catch (Exception e)
            {
                // Logs the state when DEBUG_CMD is on, then rethrows so the caller still sees the
                // error.
                if (Config.DEBUG_CMD)
                {
                    Log.Info("■SubForm.java draw()でエラー発生 type_ = " + type_ + ", toString() = " + ToString(), null);
                }
                throw e;
            }
            finally
            {
                // Reset even on error, so other forms draw from (0, 0).
                g.SetOrigin(0, 0);
                // 0x1f4 is 500 ms. Within that window after touchInvalidTime_, the touch areas
                // just added by _draw are cleared again, so taps are ignored.
                if (touchInvalidTime_ != 0 && java.lang.JSystem.CurrentTimeMillis() - touchInvalidTime_ < 0x1f4)
                {
                    GameView.GetInstance().ClearTouchComponent();
                }
            }
        }

        /// <summary>
        /// Draws the list or the detail view according to type_. Layout comes from sprite metrics
        /// in resCom_, and the touch areas it registers are later decoded by SetTouchValue.
        /// </summary>
        private void _draw(Graphics g)
        {
            bool BtweenLogo = false;
            if (apdat_.save_ != null)
            {
                BtweenLogo = ((apdat_.save_.ints[2] != 0));
            }
            // Nothing is drawn, and no touch areas are registered, while hidden or waiting.
            if ((untilActiveHide_ || (wait_ > 0)))
            {
                return;
            }

            Font font = g.GetFont(null);
            if (type_ == TYPE_MENU_MAIN)
            {
                int topLineR = resCom_.seb[TITLE_notice_bg].GetBoundingRect()[3];
                int topLineR31 = resCom_.seb[TITLE_notice_bg].GetBoundingRect()[2];
                int topMargin = 23;
                // Places the frame one fifth of the spare height down, less topMargin. For
                // example, VIEW_H 750 and a 400-pixel frame give (350 / 5) - 23 = 47.
                int topLine = ((VIEW_H) - topLineR) / 5 - topMargin;
                resCom_.seb[TITLE_notice_bg].DrawFrame(g, (float)(VIEW_W / 2), (float)(topLine), resCom_.img, 0, -1);
                {
                    // Sprite 0 of the frame gives the title box. As used here, entries 6 and 7 are
                    // offsets from the frame position, and entries 4 and 5 are its width and
                    // height.
                    var sprite = resCom_.seb[TITLE_notice_bg].GetSprite(0, 0);
                    int l = (((view_.GetGameWidth() / 2) + sprite[6]));
                    int t = (((topLine + sprite[7])));
                    int last = ((t + sprite[5]));

                    DrawString(g, "公告", (view_.GetGameWidth() / 2), t + 8 - 8 + 3, Graphics.GetColorOfRGB(0, 0, 0), 2, 10);

                    // The close button sits at the right edge of the title box, pulled in by
                    // TITLE_notice_line's value of 20.
                    int ex = (view_.GetGameWidth()) / 2 + sprite[4] / 2 - TITLE_notice_line;
                    resCom_.seb[TITLE_notice_close].DrawFrame(g, ex, t + 3, resCom_.img, 0, -1);
                    // Touch code 2555904 has only high bits set, so SetTouchValue matches it
                    // directly and runs the close case.
                    GameView.AddTouch(g, 47, ex, t + 3, 30, 30, 2555904, TouchOption.Create().Margin(0, 0, 0, 0));

                    //書き込む部分
                    sprite = resCom_.seb[TITLE_notice_bg].GetSprite(0, 1);
                    // Sprite 1 gives the content area inside the frame.
                    int ll = ((((VIEW_W / 2) + sprite[6]))) - 2;
                    int tt = (((topLine + sprite[7]))) - 2;

                    int width = sprite[4] + 5;
                    int height = (sprite[5] + 5);


                    int btnH = 90;
                    int interval = 33;
                    int btnMax = btnH + 6;


                    int x = ll + (width - btnMax * selectButtons_.Length + (btnMax - btnH)) / 2;
                    int y = tt + height + 5 - 3 - topMargin;

                    int bLeft = x + btnMax / 2;


                    int lineR = resCom_.seb[TITLE_notice_line].GetBoundingRect()[3];
                    int lineR31 = resCom_.seb[TITLE_notice_line].GetBoundingRect()[2];

                    // x and y are reassigned here to the origin of the first notice row, just
                    // inside the content area.
                    x = ll + 3 + 1;
                    y = topLine + sprite[7] + 3;
                    for (int i = 0; i < noticeData_.Count; i++)
                    {
                        LTFramework.NoticeVManager.NoticeValue data = noticeData_[i];

                        // Rows are spaced by the line sprite's height plus 2. With lineR at 40,
                        // row 2 starts 84 pixels below the first.
                        int ty = y + (lineR + 2) * i;
                        resCom_.seb[TITLE_notice_line].DrawFrame(g, x, ty, resCom_.img, 0, -1);
                        DrawString(g, data.btnName, (view_.GetGameWidth()) / 2, ty + lineR / 2, Graphics.GetColorOfRGB(data.btnColor.r, data.btnColor.g, data.btnColor.b), 34, 10);
                        // The row index sits in the low 16 bits of the code. SetTouchValue keeps
                        // only the high 16 bits, so every row lands in the 2359296 case, which
                        // stores value in storeSelect_.
                        GameView.AddTouch(g, 38, x, ty, lineR31, lineR, 2359296 | i, TouchOption.Create().Margin(0, 0, 0, 0));
                    }

                    if (apdat_.IsTopForm(this))
                    {
                        int line = (((topLine + sprite[7])) + lineR / 2 + 13 - 5 - 2);
                        line += ((lineR + 2) * storeSelect_);
                    }
                }


            }
            else if (type_ == TYPE_MENU_DERAIL)
            {
                int topLineR = resCom_.seb[TITLE_notice_desc_bg].GetBoundingRect()[3];
                int topLineR31 = resCom_.seb[TITLE_notice_desc_bg].GetBoundingRect()[2];
                // Same placement rule as the list view, using the detail frame's height.
                int topLine = ((VIEW_H) - topLineR) / 5 - 23;
                resCom_.seb[TITLE_notice_desc_bg].DrawFrame(g, (float)(VIEW_W / 2), (float)(topLine), resCom_.img, 0, -1);
                {
                    var sprite = resCom_.seb[TITLE_notice_desc_bg].GetSprite(0, 0);
                    int l = (((view_.GetGameWidth() / 2) + sprite[6]));
                    int t = (((topLine + sprite[7])));
                    int last = ((t + sprite[5]));

                    string Title = noticeData_[storeSelect_].btnName;//公告 
                    // Arrows appear only when the text has more than one page. frame_ % 20 / 5
                    // steps through 0 to 3 every five frames, nudging the left arrow left and the
                    // right arrow right. Their codes 16 and 18 have no high bits, so SetTouchValue
                    // hands them to the base class.
                    if (introduceStr.Length > 1)
                    {
                        GameView.AddTouch(g, 23, (view_.GetGameWidth() - DISP_WINDOW_WITDH) / 2 + 14 - frame_ % 20 / 5, t + sprite[5] / 2 + 0, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
                        GameView.AddTouch(g, 1, (view_.GetGameWidth() - DISP_WINDOW_WITDH) / 2 + 120 + 80 + 10 + 10 + 3 + frame_ % 20 / 5, t + sprite[5] / 2 + 0, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
                    }
                    DrawString(g, Title, (view_.GetGameWidth() / 2), t + 16 - 16 + 3, Graphics.GetColorOfRGB(0, 0, 0), 2, 10);

                    int ex = (view_.GetGameWidth()) / 2 + sprite[4] / 2 - TITLE_notice_line;
                    resCom_.seb[TITLE_notice_close].DrawFrame(g, ex, t + 3, resCom_.img, 0, -1);
                    GameView.AddTouch(g, 47, ex, t + 3, 30, 30, 2555904, TouchOption.Create().Margin(0, 0, 0, 0));

                    //書き込む部分
                    sprite = resCom_.seb[TITLE_notice_desc_bg].GetSprite(0, 1);
                    int ll = ((((VIEW_W / 2) + sprite[6]))) - 2;
                    int tt = (((topLine + sprite[7])));

                    int width = sprite[4] + 5;
                    // The text box ends up 25 pixels shorter than the sprite's height, and linemax
                    // takes a further 10 off.
                    int height = (sprite[5] + 5 + 5 - 10 - 15 - 10);
                    int linemax = height - TITLE_notice_line + 10;
                    // introduceSelect_ must stay below introduceStr.Length; Update1 keeps it there
                    // with modular stepping.
                    string desc = introduceStr[introduceSelect_];

                    TextLayout.Draw(g,
                    desc,
                    ll + 5,
                    tt + TITLE_notice_desc_bg - TITLE_notice_desc_bg,
                    width - 10,
                    linemax,
                    Graphics.GetColorOfRGB(desc_r, desc_g, desc_b), 0x6, 0x11);

                    // The link button is drawn only for notices with a URL, matching the check
                    // Update1 makes before opening it.
                    if (!(String.IsNullOrEmpty(noticeData_[storeSelect_].url)))
                    {
                        var sprite2 = resCom_.seb[RESINTERFACE_RECORD_BUTTON_GREEN_BIG].GetSprite(0, 0);

                        int btnH = 90;
                        int interval = 33;
                        int btnMax = btnH + 6;

                        int x = ll + (width - btnMax * selectButtons_.Length + (btnMax - btnH)) / 2 + 5;
                        int y = tt + sprite[5] + 5 + 2;

                        // Scales an 81x24 region of the close image down to 54x19, centred on
                        // VIEW_W / 2.
                        g.DrawScaledImage(resCom_.img[TITLE_notice_close], VIEW_W / 2 - 27, y + 5 - 2, 54, 19, 0, 0, 81, 24);
                        DrawString(g, "点击前往", VIEW_W / 2, y + 10 - 2,
                              Graphics.GetColorOfRGB(0, 0, 0), 2, 9);

                        // Code 131072 makes SetTouchValue store value in select_, which Update1
                        // checks for 0 before opening the URL.
                        GameView.AddTouch(g, 42, VIEW_W / 2 - 27, y, 60, interval, 131072, TouchOption.Create().Margin(0, 0, 0, 0));

                    }

                }
            }

        }

        /// <summary>
        /// Routes a touch by the high 16 bits of its code: 4294901760 is 0xFFFF0000, so 2359296 | 3
        /// becomes 2359296. A row touch only records storeSelect_; the switch to the detail view
        /// waits for the confirm pulse in Update1. Close steps back from the detail view to the
        /// list, or calls Pop from the list.
        /// </summary>
        public override void SetTouchValue(int type, int value)
        {
            type = (int)((type & 4294901760L));
            switch (type)
            {
                case 1966080:
                    select_ = value;
                    break;
                case 131072:
                    select_ = value;
                    break;
                case 2359296:
                    storeSelect_ = value;
                    break;
                case 2555904:
                    Debug.Log("click touch VALUE_CLOSE_STORE event!");
                    if (type_ == TYPE_MENU_DERAIL)
                    {
                        ChangeState(TYPE_MENU_MAIN);
                    }
                    else if (type_ == TYPE_MENU_MAIN)
                    {
                        Pop();

                    }
                    break;
                default:
                    // The masked type is passed on, so the base class never receives the low 16
                    // bits.
                    base.SetTouchValue(type, value);
                    break;
            }
        }
        /// <summary>
        /// Releases the resource set loaded by Init after the base class finishes.
        /// </summary>
        public override bool Finish()
        {
            updateLock_ = false;
            base.Finish();
            if (resCom_ != null)
            {
                resCom_.Dispose();
            }

            return true;
        }

        public void ResetScrollList()
        {
        }
        public override bool Resume()
        {
            base.Resume();

            return true;
        }

        /// <summary>
        /// Refreshes the view rectangle, handles a resize and the wait countdown, drops combined
        /// key presses and plays any queued jingle before running Update1. It returns true on every
        /// path.
        /// </summary>
        public override bool Update()
        {
            base.Update();

            VIEW_W = view_.GetGameWidth();
            VIEW_X = (view_.GetGameWidth() - VIEW_W) / 2;
            // Unlike Init, the top offset here is 0, so VIEW_H covers the full game height from
            // the first Update on.
            VIEW_Y = (0);

            VIEW_H = view_.GetGameHeight() - VIEW_Y;

            if (_oldViewW != VIEW_W || _oldViewH != VIEW_H)
            {
                ResetScrollList();
            }

            _oldViewW = VIEW_W;
            _oldViewH = VIEW_H;


            formMan_.DrawAllForms();

            FormManager manager = FormManager.GetInstance();
            untilActiveHide_ = false;

            // Counts wait_ down once per call and returns before input until it reaches 0. For
            // example, wait_ 3 skips two calls and handles input on the third.
            if (wait_ > 0)
            {
                formMan_.DrawAllForms();
                --wait_;

                if (wait_ > 0)
                {
                    return true;
                }
            }
            // If more than one of these four keys is held, the key buffer is cleared, so a
            // combined press is dropped.
            int pressed = 0;
            if (canvas_.CheckKeyState(131072))
            {
                ++pressed;
            }
            if (canvas_.CheckKeyState(524288))
            {
                ++pressed;
            }
            if (canvas_.CheckKeyState(65536))
            {
                ++pressed;
            }
            if (canvas_.CheckKeyState(262144))
            {
                ++pressed;
            }
            if (pressed > 1)
            {
                canvas_.ClearKeyBuffer();
            }
            // The modulo wraps the counter to 0 at int.MaxValue instead of letting it overflow.
            loopCounter_ = (loopCounter_ + 1) % int.MaxValue;
            if (jingle_ != -1)
            {
                // A queued jingle plays once; resetting to -1 stops it repeating.
                apdat_.PlayJingle(jingle_);
            }
            jingle_ = -1;
            int num = 1;
            // With num at 1, the loop runs once and i == 0 holds, so Update1 runs once per Update
            // whatever Active() returns.
            for (int i = 0; i < num; i++)
            {
                if (i == 0 || Active())
                {
                    Update1();
                }
            }
            return true;
        }

        /// <summary>
        /// Advances the animation counters, then handles input for the current state; it always
        /// returns true.
        /// </summary>
        public bool Update1()
        {
            FormManager manager = FormManager.GetInstance();
            frame_ = (frame_ + 1) % 20;
            frame2_ = (frame2_ + 1) % int.MaxValue;
            if (type_ == TYPE_MENU_DERAIL)
            {
                // Guards the modulo against zero pages. With three pages, stepping back from 0
                // gives (0 - 1 + 3) % 3 = 2, and stepping forward from 2 gives 0.
                int size = introduceStr.Length > 0 ? introduceStr.Length : 1;
                if (canvas_.CheckKeyRepeat(65536))
                {
                    introduceSelect_ = (introduceSelect_ - 1 + size) % size;
                }
                if (canvas_.CheckKeyRepeat(262144))
                {
                    introduceSelect_ = (introduceSelect_ + 1 + size) % size;
                }

                // The confirm pulse opens the notice's URL in a browser only when select_ is 0 and
                // the URL is not empty.
                if (canvas_.CheckKeyPulse(1048576))
                {
                    if (select_ == 0 && !(String.IsNullOrEmpty(noticeData_[storeSelect_].url)))
                    {
                        Debug.Log("click touch TYPE_MENU_INTRODUCE select : " + select_);

                        Canvas.OpenBrowser(noticeData_[storeSelect_].url);
                    }
                }

                // In the detail view, soft label 3 returns to the list.
                if (apdat_.IsPushSoftLabel(3))
                {
                    ChangeState(TYPE_MENU_MAIN);
                }
            }
            else if (type_ == TYPE_MENU_MAIN)
            {
                // Cycles the button focus with wrap-around; with one button select_ stays 0.
                if (canvas_.CheckKeyRepeat(262144))
                {
                    select_ = (select_ + 1) % selectButtons_.Length;
                }
                else if (canvas_.CheckKeyRepeat(65536))
                {
                    select_ = (select_ - 1 + selectButtons_.Length) % selectButtons_.Length;
                }

                // Opens the detail view for storeSelect_; the bound check keeps ChangeState from
                // indexing past the end of the list.
                if (canvas_.CheckKeyPulse(1048576) && storeSelect_ < noticeData_.Count)
                {
                    Debug.Log("click touch TYPE_MENU_STORE_LOAD select : " + storeSelect_);
                    ChangeState(TYPE_MENU_DERAIL);
                }

                // In the list view, soft label 3 calls Pop.
                if (apdat_.IsPushSoftLabel(3))
                {
                    Pop();
                }
            }



            return true;
        }

        /// <summary>
        /// True when the system save entry for selectSlot_, with entries stored from index 6 on, is
        /// not -1. selectSlot_ 0 reads ints[6].
        /// </summary>
        public bool HasRecordStoreSystemData()
        {
            return apdat_.sysSave_.ints[6 + selectSlot_] != -1;
        }

        /// <summary>
        /// Applies flick inertia and clamps the list offset for rows of height h separated by
        /// space, then updates the scroll bar fade. It does nothing unless this form is on top, and
        /// it returns 0 in every case.
        /// </summary>
        private int ScrollList(int h, int space, bool forceScroll, bool keyEnable)
        {
            int result = 0;
            if (!apdat_.IsTopForm(this))
            {
                return result;
            }

            if (!view_.IsTouch())
            {
                // Once the touch ends, overscroll decays to 70 percent per call: 100, 70, 49 and
                // so on.
                overTouchScroll_ = ((overTouchScroll_ * 70) / 100);
            }



            this.listBoxHeight_ = h;
            this.space_ = space;
            int listBoxHeightSpace = (h + space);
            // Height of the visible window. For example, h 40, space 4 and 5 visible rows give
            // 216.
            int boxHeight = h * numMaxViewH_ + space * (numMaxViewH_ - 1);
            int listViewHeight = h * GetLinesNum() + space * (GetLinesNum() - 1);
            // A set listViewH_ replaces the window height only when the full list height differs
            // from it.
            if (listViewH_ != -1)
            {
                if (boxHeight != listViewHeight)
                {
                    boxHeight = listViewH_;
                }
            }

            // Number of whole rows scrolled past, taken before this call's flick movement is
            // applied.
            int scrollMax = (java.lang.JMath.Abs(touchScroll_) / listBoxHeightSpace);
            if (touchScrollSpeed_ != 0)
            {
                // Speed accumulates into a fractional carry and is divided by 1.2 each call,
                // stopping below 0.5. With speed 6, the offset moves 6 pixels, then 5, then 4 with
                // about 0.17 carried.
                touchScrollDecimal_ += touchScrollSpeed_;
                touchScrollSpeed_ = touchScrollSpeed_ / 1.2f;
                if (java.lang.JMath.Abs(touchScrollSpeed_) < 0.5f)
                {
                    touchScrollSpeed_ = 0;
                }
                int ii = (int)(touchScrollDecimal_);
                touchScrollDecimal_ += -ii;

                touchScroll_ -= ii;
            }

            // Top visible row, held between 0 and the last row that still fills the window.
            scrollValue_ = AppData.Clamp(scrollMax, 0, numElements_ - numMaxViewH_);
            // A list with fewer lines than visible rows gets a range of 0 and cannot scroll;
            // touchScroll_ stays between -scrollMin and 0.
            int scrollMin = listViewHeight - boxHeight;
            if (GetLinesNum() < numMaxViewH_)
            {
                scrollMin = 0;
            }
            touchScroll_ = AppData.Clamp(touchScroll_, -scrollMin, 0);

            // スクロールバーの表示
            if (touchScrollSpeed_ > 0 ||
                    touchDragCamera_ ||
                    (keyEnable && (canvas_.CheckKeyState(524288) || canvas_.CheckKeyState(131072))))
            {
                // While scrolling or held, the bar counter goes back to -10. Otherwise it climbs
                // by one per call to a cap of 10, and that counter is passed to Graph.Easing with
                // 255 and 128 to give the alpha.
                scrollBarFrame_ = -10;
            }
            else
            {
                scrollBarFrame_++;
                if (scrollBarFrame_ > 10)
                {
                    scrollBarFrame_ = 10;
                }
            }
            scrollBarAlpha_ = Graph.Easing(255, 128, 10, scrollBarFrame_, -80);
            return result;
        }
        /// <summary>
        /// Rows needed for numMaxElements_ items at numMaxViewW_ per row, rounded up; for example,
        /// 7 items at 3 per row give 3. A row width of 0 returns 0 instead of dividing.
        /// </summary>
        internal int GetLinesNum()
        {
            if (numMaxViewW_ == 0)
            {
                return 0;
            }
            int result = numMaxElements_ / numMaxViewW_;
            if (numMaxElements_ % numMaxViewW_ > 0)
            {
                result++;
            }
            return result;
        }

        /// <summary>
        /// Draws text at the given font size. color2 becomes the graphics colour, and color1 goes
        /// to Graphics.DrawStringBold. The original font is restored in finally, so the size change
        /// never carries into later drawing, even on error.
        /// </summary>
        public void DrawStringBold(Graphics g, string text, float x, float y, int color1, int color2, int anchor, int fontSize)
        {
            Font font = g.GetFont(null);
            try
            {
                Font font2 = new Font(font);
                font2.SetSize(fontSize, true);
                g.SetFont(font2);

                g.SetColor(color2);
                g.DrawStringBold(text, x, y, color1, anchor);
            }
            finally
            {
                g.SetFont(font);
            }
        }

        /// <summary>
        /// Same font handling as DrawStringBold, for plain text in one colour; anchor is passed
        /// straight to Graphics.DrawString.
        /// </summary>
        public void DrawString(Graphics g, string text, float x, float y, int color, int anchor, int fontSize)
        {
            Font font = g.GetFont(null);
            try
            {
                Font font2 = new Font(font);
                font2.SetSize(fontSize, true);
                g.SetFont(font2);

                g.SetColor(color);
                g.DrawString(text, x, y, anchor);
            }
            finally
            {
                g.SetFont(font);
            }
        }

    }
}

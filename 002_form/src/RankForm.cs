/*
 * Shows two high-score pages, clear points and money, in a 240-pixel layout centred on the screen.
 * Update flips between the pages with keys 65536 and 262144 and pops the form on soft label 3.
 * _draw reads the score for page_ from AppData and formats it with UNI or YEN. Touches have no
 * effect here: GetTouchValue returns 0 and SetTouchValue does nothing.
 */
using bririlin.unity.form;
using bririlin.unity.ui;
using main;

namespace form
{
    /**
     * ランキングフォーム.
     */
    public class RankForm : MyFormBase
    {
        private int frame_;
        private int frame2_;
        /// <summary>
        /// 0 shows the clear-point page and 1 the money page; Update keeps it in that range.
        /// </summary>
        private int page_;

        const int STATE_TOP = 0;
        int state_;

        const int RESEVENT_SEB_BG = 0;
        const int RESEVENT_SEB_CHARA = 1;
        const int RESEVENT_SEB_BOX = 1;
        const int RESEVENT_SEB_MINIHAPPY = 2;

        ResourceManager resEvent_;
        public RankForm() : base(3)
        {
        }
        public override string ToString()
        {
            return "RankForm:" + state_;
        }
        public override bool Init()
        {
            base.Init();
            ChangeState(STATE_TOP);
            return true;
        }

        public override bool Update()
        {
            frame_ = (frame_ + 1) % int.MaxValue;
            if (state_ == STATE_TOP)
            {
                if (canvas_.CheckKeyRepeat(65536))
                {
                    // Wraps in both directions: stepping back from 0 gives (0 - 1 + 2) % 2 = 1.
                    page_ = (page_ - 1 + 2) % 2;
                }
                else if (canvas_.CheckKeyRepeat(262144))
                {
                    page_ = (page_ + 1) % 2;
                }
                else if (apdat_.IsPushSoftLabel(3))
                {
                    // Returns the result of formMan_.Pop instead of true.
                    return formMan_.Pop();
                }
            }

            return true;
        }
        /// <summary>
        /// Centres the 240-pixel layout and shifts it 13 pixels down; on a 480x800 screen the
        /// origin becomes (120, 293). The origin is reset in finally.
        /// </summary>
        public override void Draw(Graphics g)
        {
            int backup1 = 0;
            int backup2 = 13;


            backup1 += (view_.GetGameWidth() - 240) / 2;
            backup2 += (view_.GetGameHeight() - 240) / 2;


            g.SetOrigin(backup1, backup2);
            try
            {
                _draw(g);
            }
            finally
            {
                g.SetOrigin(0, 0);
            }
        }

        private void _draw(Graphics g)
        {
            Font font = g.GetFont(null);

            // The score pair is chosen by page_, with the page 1 values replacing these defaults.
            long netHighScore = apdat_.GetNetHighScore();
            long highScore = apdat_.GetHighScore();
            if (page_ == 1)
            {
                netHighScore = apdat_.GettMoneyNetHighScore();
                highScore = apdat_.GetMoneyHighScore();
            }

            if (state_ == STATE_TOP)
            {
                // The title shows the page as 1/2 or 2/2.
                apdat_.DrawWindow(g, 200, 170, 0, LT("ハイスコア") + " " + (page_ + 1) + "/" + 2);


                string text = "最高クリアポイント";
                if (page_ == 1)
                {
                    text = "15年までの最高資金";
                }
                int y = 68 - 9;
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                g.DrawString(text, 120 - font.StringWidthF(text) / 2.0f, 68 - 9);



                y = 76;
                resEvent_.DrawSeb(g, 120 - 91, y + 2, RESEVENT_SEB_BG);
                // Shows sysSave_.strs[page_], so that array needs at least two entries.
                text = apdat_.sysSave_.strs[page_];
                y = 72;


                g.SetColor(Graphics.GetColorOfRGB(0, 0, 60));
                g.DrawString(text, 120 - font.StringWidthF(text) / 2.0f, y + 94);

                //ハイｽｺｱ
                y = 68;
                text = string.Empty;
                g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
                g.DrawString("ﾊｲｽｺｱ", 40 + 18, y + 118);
                if (page_ == 0)
                {
                    text = UNI("P", highScore);
                }
                else if (page_ == 1)
                {
                    text = YEN("万円", highScore);
                }
                g.SetColor(Graphics.GetColorOfRGB(200, 100, 60));
                // Right-aligns the score by subtracting its width from x 186.
                g.DrawString(text,
                        186 - font.StringWidth(text), y + 118);
            }

        }
        public override bool Resume()
        {
            return true;
        }
        /// <summary>
        /// Clearing the reference after Dispose means a second Finish disposes nothing.
        /// </summary>
        public override bool Finish()
        {
            if (resEvent_ != null)
            {
                resEvent_.Dispose();
            }
            resEvent_ = null;

            return true;
        }
        private void ChangeState(int state)
        {
            state_ = state;
            SetSoftLabel();
        }

        /// <summary>
        /// Looks up the label pair for state_; a null row leaves the labels unchanged.
        /// </summary>
        private void SetSoftLabel()
        {
            int[] labels = softLabels_[state_];
            if (labels == null)
            {
                return;
            }
            int label1 = labels[0];
            int label2 = labels[1];

            SetSoftLabel(AppData.softLabels_[label1], AppData.softLabels_[label2], null, null);
        }
        public override int GetTouchValue(int type, int index)
        {
            return 0;
        }

        public override void SetTouchValue(int type, int value)
        {
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// One row per state, indexed by state_; each entry indexes AppData.softLabels_.
        /// </summary>
        private static readonly int[][] softLabels_ = new int[][]{
                                          new int[]{0, 3},//ﾗﾝｷﾝｸﾞ
  };
    }
}

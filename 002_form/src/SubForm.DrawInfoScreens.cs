/*
 * Draws one of several in-game information screens of SubForm, chosen by GameForm.ModeForm: staff
 * details and job history, top sales and income tables, hardware details, an animated magazine
 * review, product details, event dialogue with a yes/no choice, job change, a level-up animation,
 * a contract-work list and a small three-item menu. All state comes from static GameForm fields.
 * Some branches also write back to GameForm: the selected staff, hardware or game index, and the
 * FormTime, FormTime2, FormUnload and EventTextTime timers and flags. The caller's input handling
 * later reads these values. Touch targets are registered through GameView.AddTouch in the same
 * pass as the drawing, so hit areas follow what is on screen each frame. Animation counters
 * advance only on frames where AppData.commonFramesUpdate_ is set.
 */
using bririlin.unity.ui;
using bririlin.unity.surface;
using bririlin.unity.util;
using surface;
using java.lang;
using System.Collections.Generic;
using main;

namespace form
{
  public partial class SubForm : MyFormBase
  {
    /// <summary>
    /// Each screen is a separate if on ModeForm, not an else-if chain. None of the blocks changes
    /// ModeForm, so at most one block draws per call. Values outside 19–29, and 24, draw nothing.
    /// </summary>
    public void _drawInfoScreens(Graphics g)
    {
      // Scratch variables shared by every block. ub is reused for unrelated jobs: the widest line
      // width, a random review digit, a clip height, a row counter and an animation offset. Read
      // it only right after it is set in the same block.
      int i, ub, x, y;
      // Holds the signed stat-difference text built in the level-up block (ModeForm 27).
      string h = string.Empty;
      // Staff screen. FormPageNow picks the purpose: 0 select, 1 dismiss, 2 hire, 3 use an item, 4
      // train, 5–7 choose who handles planning, art or music, 8 view. FormY picks the profile view
      // (0) or the job-history view (1).
      if(GameForm.ModeForm == 19) //社員情報
      {
        // Pages 0, 1 and 8 list the company's own staff. On these pages StatusX indexes List,
        // whose entries index ZisyaSyain. Every other page indexes KoyoList directly. SyainIndex
        // is written here and drives every lookup below. The job-change and level-up screens
        // (ModeForm 26 and 27) also read it.
        if(GameForm.FormPageNow <= 1 ||
           GameForm.FormPageNow == 8)
        {
          // Double indirection: cursor position to List entry to ZisyaSyain slot to staff index.
          GameForm.SyainIndex = GameForm.ZisyaSyain[GameForm.List[GameForm.StatusX]];
        }
        else
        {
          // Single indirection: the cursor position is used as-is as an index into KoyoList.
          GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
        }
        // The title shows a page-specific label plus a "current/total" counter. The totals follow
        // the list chosen above: ListMax on pages 0, 1 and 8, KoyoListMax on the others. Example:
        // StatusX 2 with ListMax 5 gives "3/5". A FormPageNow outside 0–8 leaves the window
        // undrawn but still draws the contents.
        if(GameForm.FormPageNow == 0) DrawWindow(g, 220, 170, 11, LT("社員選択 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
        else if(GameForm.FormPageNow == 1) DrawWindow(g, 220, 170, 11, LT("社員解雇 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
        else if(GameForm.FormPageNow == 2) DrawWindow(g, 220, 170, 11, LT("新規雇用 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
        else if(GameForm.FormPageNow == 3) DrawWindow(g, 220, 170, 11, LT("誰が使いますか ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
        else if(GameForm.FormPageNow == 4) DrawWindow(g, 220, 170, 11, LT("社員選択 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
        else if(GameForm.FormPageNow == 5) DrawWindow(g, 220, 170, 11, LT("企画を頼む人 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
        else if(GameForm.FormPageNow == 6) DrawWindow(g, 220, 170, 11, LT("原画を頼む人 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
        else if(GameForm.FormPageNow == 7) DrawWindow(g, 220, 170, 11, LT("音楽を頼む人 ") + (GameForm.StatusX + 1) + "/" + GameForm.KoyoListMax);
        else if(GameForm.FormPageNow == 8) DrawWindow(g, 220, 170, 11, LT("社員情報 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);

        // Registers a touch region along the right edge of the panel. The numeric kind and ID are
        // passed through unchanged.
        GameView.AddTouch(g, 12, 219, 86, 3, 107, 1048576, TouchOption.Create(2, 1));
        // Content box behind the profile or history area. The later fill coordinates assume this
        // frame.
        DrawBox(g, 17, 85, 219, 195);

        // Left and right arrow touch targets. KeyAnimeT/2%3 cycles through 0, 1, 2, so the left
        // arrow bobs leftward and the right arrow bobs rightward. Example: KeyAnimeT 5 gives
        // 5/2=2, 2%3=2, so the arrows sit at x 28 and 208.
        GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
        GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 49, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));

        // Profile view: name, cost or salary, stat panel, job bar, stamina bar, portrait and a
        // page-specific footer.
        if(GameForm.FormY == 0)
        {
          g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
          // The name is drawn in the dark text color set on the line above.
          apdat_.frmGame_.DrawString(g, GameForm.SyainName[GameForm.SyainIndex], 70, 82, -1);
          // On the assignment pages (5–7) a cost is shown where other pages show the annual
          // salary.
          if(GameForm.FormPageNow >= 5 &&
             GameForm.FormPageNow <= 7)
          {
            // SyainSyurui 0 marks in-house staff; the tag drawn further down shows "自社" for 0 and
            // "外注" otherwise. For non-zero entries, SyainKyuryo is not a salary: it is used as an
            // index into GaichuMemo and GaichuName.
            if(GameForm.SyainSyurui[GameForm.SyainIndex] == 0)
            {
              g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
              // Japanese uses its own shorter prompt wording, drawn without LT; other languages go
              // through LT with a different source string.
              if(Language.Japanese())
                TextLayout.Draw(g, "決定で頼む人を決めます", 20, 198, 200, 12, g.GetColor());
              else
                TextLayout.Draw(g, LT("決定キーで頼む人を決めます"), 20, 198, 200, 12, g.GetColor());
            }
            else
            {
              g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
              // Outsourced entries show the memo selected by their SyainKyuryo value, not a
              // generic prompt.
              TextLayout.Draw(g, GameForm.GaichuMemo[GameForm.SyainKyuryo[GameForm.SyainIndex]], 20, 198, 200, 12, g.GetColor());
            }

            // The "費用" (cost) label moves up 8 pixels and uses the small-text drawer outside
            // Japanese, making room for longer translations.
            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            if(Language.Japanese())
              apdat_.frmGame_.DrawString(g, LT("費用"), 32, 186);
            else
              apdat_.frmGame_.DrawStringS(g, LT("費用"), 32, 178);
            // Reset to the dark text color before the amount. The red branch below may override
            // it.
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            // A cost of zero is shown as the "無料" (free) label instead of an amount.
            if(GameForm.SyainHiyou[GameForm.SyainIndex] == 0)
            {
              if(Language.Japanese())
                apdat_.frmGame_.DrawString(g, LT("無料"), 104, 186, 1);
              else
                apdat_.frmGame_.DrawString(g, LT("無料"), 104, 190, 1);
            }
            else
            {
              // A cost above the current funds (Shikin) turns the amount red. An equal cost stays
              // dark.
              if(GameForm.SyainHiyou[GameForm.SyainIndex] > GameForm.Shikin)
              {
                g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
              }
              if(Language.Japanese())
                apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainHiyou[GameForm.SyainIndex]), 104, 186, 1);
              else
                apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainHiyou[GameForm.SyainIndex]), 104, 190, 1);
            }
          }
          else
          {
            // Non-profile assignment pages show the salary. The English path passes false to YEN
            // and shifts 8 pixels right so the amount fits beside its label.
            if(Language.Japanese())
              apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex]), 216, 82, 1);
            else
              apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex], false), 224, 82, 1);
            // The "年俸" (annual salary) label is drawn after the amount, in the accent color.
            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            if(Language.Japanese())
              apdat_.frmGame_.DrawString(g, LT("年俸"), 136, 82);
            else
              apdat_.frmGame_.DrawStringS(g, LT("年俸"), 142, 84);
          }
          // Light background for the four-stat panel. The loop draws an icon and a two-pass label
          // per stat on rows 16 pixels apart. Row i has its baseline near 98+16*(1+i): 114, 130,
          // 146, 162.
          g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
          apdat_.frmGame_.FillRect(g, 122, 98, 88, 64);
          for(i = 0; i < 4; ++i)
          {
            // Icons are 14x14 cells taken side by side from imgMain, one column per stat (source x
            // 54+15*i).
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 124, 98 + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);
            // A fresh Font is sized to 10 for the labels, then set back to its own previous size
            // and reapplied. The labels therefore render smaller than the surrounding text.
            var old = new Font();
            int size = old.GetSize();
            old.SetSize(10, true);
            g.SetFont(old);
            // The label is drawn twice: a light pass one pixel right and down, then the blue pass
            // on top, producing a drop shadow.
            g.SetColor(164, 255, 226);
            TextLayout.Draw(g, LT(category[i]), 141, 98 + 16 * (1 + i) - 11, 45, 10, g.GetColor(), 0, 32);
            g.SetColor(82, 125, 236);
            TextLayout.Draw(g, LT(category[i]), 140, 98 + 16 * (1 + i) - 11 - 1, 45, 10, g.GetColor(), 0, 32);
            old.SetSize(size, true);
            g.SetFont(old);
          }

          // For outsourced people on an assignment page, the job bar shows the outsourcer's name.
          // The level and stamina bars are not drawn for them.
          if(GameForm.FormPageNow >= 5 &&
             GameForm.FormPageNow <= 7 &&
             GameForm.SyainSyurui[GameForm.SyainIndex] != 0)
          {
            g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
            apdat_.frmGame_.FillRect(g, 26, 98 , 92, 15);

            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            // Same reinterpretation as above: SyainKyuryo selects the outsourcer name.
            TextLayout.Draw(g, GameForm.GaichuName[GameForm.SyainKyuryo[GameForm.SyainIndex]], 30, 100, 80, 12, g.GetColor(), 0, 34);
          }
          else
          {
            g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
            apdat_.frmGame_.FillRect(g, 26, 98 , 92, 15);

            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            // In-house: job type name, a level label icon, then the level digit sprite.
            TextLayout.Draw(g, GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]], 28, 100, 60, 12, g.GetColor(), 0, 32);
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 92, 102, 73, 84, 13, 10);
            // Level sprite position: x = 10*level, y = 139 - level/5*11. Example: level 3 reads
            // from (30,139); level 5 reads from (50,128). Levels 5 and up therefore come from the
            // row 11 pixels higher.
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 106, 101,
              10 * GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]],
              139 - GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] / 5 * 11, 10, 11);
            
            // Stamina bar. The base piece width is 1 + 2*(SyainTaikyu/10), followed by a one-pixel
            // end cap. Example: SyainTaikyu 75 gives 7, so width 15 and the cap at x 66.
            g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
            apdat_.frmGame_.FillRect(g, 26, 156 , 92, 6);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 27, 157, 0, 109, 24, 5);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52, 157, 0, 115,
              1 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 5);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 157,
              65, 115, 1, 5);
            // Overlay on the base bar. On the hire page (2) it uses SyainTaikyu, so it matches the
            // base length. Elsewhere it uses HumanTairyoku of the linked SyainHuman entry, so it
            // shows current stamina over the SyainTaikyu-length base.
            if(GameForm.FormPageNow == 2) apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52, 157, 0, 120,
              1 + 2 * (GameForm.SyainTaikyu[GameForm.SyainIndex] / 10), 5);
            else apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 52, 157, 0, 120,
              1 + 2 * (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] / 10), 5);
          }

          // The four stat values come from ParaData, right-aligned at x 208 on the same rows as
          // the labels.
          g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
          for(i = 0; i < 4; ++i)
          {
            apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) + "", 208, 98 + 16 * (1 + i) - 2, 1);
          }

          // Portrait area. Animation frame 8 + KeyAnimeT/3%2 alternates between 8 and 9.
          g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
          apdat_.frmGame_.FillRect(g, 26, 114, 92, 41);
          apdat_.frmGame_.DrawHuman(g, 74, 122,
            (int)GameForm.SyainFaceG[GameForm.SyainIndex], (int)GameForm.SyainBodyG[GameForm.SyainIndex],
            8 + GameForm.KeyAnimeT / 3 % 2, 0);

          // imgJobType is a sheet of 42x30 cells, four per row. Example: job type 5 maps to column
          // 1, row 1, which is source (42,30).
          apdat_.frmGame_.DrawImage(g, GameForm.imgJobType, 54, 122,
            42 * (GameForm.SyainJobType[GameForm.SyainIndex] % 4),
            30 * (GameForm.SyainJobType[GameForm.SyainIndex] / 4), 42, 30);

          // Select page. A level of 4 or less shows the level-up button with a bobbing cursor.
          // Higher levels show the "上限ﾚﾍﾞﾙに達しています" (top level reached) message in red.
          if(GameForm.FormPageNow == 0) //選択
          {
            if(GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] <= 4) //レベルアップ可能
            {
              g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
              apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
              g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
              TextLayout.Draw(g, LT("ﾚﾍﾞﾙｱｯﾌﾟ"), 88, 197, 64, 14, g.GetColor(), 0, 34);
              apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);
              // The touch area matches the button box drawn at 88–152 but is inset to 94–146.
              GameView.AddTouch(g, 2, 94, 197, 52, 14);
            }
            else
            {
              g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
              apdat_.frmGame_.DrawString(g, LT("上限ﾚﾍﾞﾙに達しています"), 120, 186, -1);
            }
            // Same level test as above: shows how much research data the next level needs. The
            // cost is read from JobTypeLevel[jobType][currentLevel].
            if(GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] <= 4) //レベルアップ可能
            {
              g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
              // JString.ValueOf turns the cost into a string for StringUtil.Replace to put in the
              // <0> placeholder.
              var msg = java.lang.JString.ValueOf(GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]]);
              TextLayout.Draw(g, StringUtil.Replace(LT("Lvｱｯﾌﾟに研究ﾃﾞｰﾀを<0>使います"), msg), 30, 174, 180, 12, g.GetColor(), 0, 34);
              // The cost is compared with the company's KaishaData stock. Equal counts as
              // affordable and selects the dark color.
              if(GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]] <= GameForm.KaishaData)
              {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
              }
              else
              {
                g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
              }
            }
          }
          else if(GameForm.FormPageNow == 1) //解雇
          {
            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));

            // The dismissal reaction is chosen by SyainIndex % 6, so each person always gets the
            // same line. Example: index 13 gives 13%6=1, the second line.
            if(GameForm.SyainIndex % 6 == 0) TextLayout.Draw(g, LT("せ、生活がかかってるんです…"),   30, 174, 180, 12, g.GetColor(), 0, 34);
            else if(GameForm.SyainIndex % 6 == 1) TextLayout.Draw(g, LT("そうですか…私は用済みですか…"), 30, 174, 180, 12, g.GetColor(), 0, 34);
            else if(GameForm.SyainIndex % 6 == 2) TextLayout.Draw(g, LT("覚悟はできています…けど…"),       30, 174, 180, 12, g.GetColor(), 0, 34);
            else if(GameForm.SyainIndex % 6 == 3) TextLayout.Draw(g, LT("解雇を再考すると良いと思います"), 30, 174, 180, 12, g.GetColor(), 0, 34);
            else if(GameForm.SyainIndex % 6 == 4) TextLayout.Draw(g, LT("ちょ、ちょっと待って下さい…"),     30, 174, 180, 12, g.GetColor(), 0, 34);
            else if(GameForm.SyainIndex % 6 == 5) TextLayout.Draw(g, LT("まだやりたい仕事があるんです!!"), 30, 174, 180, 12, g.GetColor(), 0, 34);

            // "解雇する" (dismiss) button, drawn in red on the usual button box.
            g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
            apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
            g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
            apdat_.frmGame_.DrawString(g, LT("解雇する"), 120, 210, -1);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);
            GameView.AddTouch(g, 2, 94, 197, 52, 14);
          }
          else if(GameForm.FormPageNow == 2) //新規雇用
          {
            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            // Hire page: the candidate memo goes in the footer text area.
            TextLayout.Draw(g, GameForm.SyainMemo[GameForm.SyainIndex], 20, 198, 200, 12, g.GetColor());

            g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
            // The highlighted row follows StatusY at y = 90+16*(6+StatusY)-12. StatusY 0 gives 174
            // and StatusY 1 gives 190. The touch area registered below uses the same rectangle, so
            // highlight and hit area must change together.
            apdat_.frmGame_.FillRect(g, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);

            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            // The "契約金" (signing fee) label is lifted 8 pixels in the small-text style outside
            // Japanese.
            if(Language.Japanese())
              apdat_.frmGame_.DrawString(g, LT("契約金"), 32, 186);
            else
              apdat_.frmGame_.DrawStringS(g, LT("契約金"), 32, 178);
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            // The signing fee sits beside the label. Its alignment argument differs between
            // languages (-1 against 1), matching the different x positions.
            if(Language.Japanese())
              apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKeiyaku[GameForm.SyainIndex]), 98, 186, -1);
            else
              apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyainKeiyaku[GameForm.SyainIndex]), 116, 190, 1);
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            // Japanese starts the "雇用する" (hire) label at x 142. Other languages pass -1 with x
            // 166.
            if(Jp())
              apdat_.frmGame_.DrawString(g, LT("雇用する"), 142, 186);
            else
              apdat_.frmGame_.DrawString(g, LT("雇用する"), 166, 186, -1);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 176, 66, 0, 16, 10);
            GameView.AddTouch(g, 2, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);
          }
          else if(GameForm.FormPageNow == 3) //ｱｲﾃﾑ使用
          {
            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            // The item at ItemIndex decides the prompt: ItemPoint 5 or less asks who uses the
            // technology item; higher values ask who changes job.
            if(GameForm.ItemPoint[GameForm.ItemIndex] <= 5)
              apdat_.frmGame_.DrawString(g, LT("ﾃｸﾉﾛｼﾞｰを使う人を選択"), 120, 186, -1);
            else
              apdat_.frmGame_.DrawString(g, LT("転職する人を選びます"), 120, 186, -1);
            g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
            apdat_.frmGame_.FillRect(g, 94, 197, 52, 14);
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            apdat_.frmGame_.DrawString(g, LT("使う"), 120, 210, -1);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);
            GameView.AddTouch(g, 2, 94, 197, 52, 14);
          }
          else if(GameForm.FormPageNow == 4) //教育
          {
            // Current stamina of 20 or below shows the "体力の限界を迎えてます" warning in red in place of
            // the normal prompt. The train button is drawn either way.
            if(GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 20) //体力が切れてたら
            {
              g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
              apdat_.frmGame_.DrawString(g, LT("体力の限界を迎えてます"), 120, 186, -1);
            }
            else
            {
              g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
              apdat_.frmGame_.DrawString(g, LT("教育する人を選びます"), 120, 186, -1);
            }

            g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
            apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            TextLayout.Draw(g, LT("教育する"), 95, 197, 50, 16, g.GetColor(), 0, 34);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 145 - GameForm.KeyAnimeT / 2 % 3, 200, 66, 0, 16, 10);
            GameView.AddTouch(g, 2, 94, 197, 52, 14);
          }
          else if(GameForm.FormPageNow >= 5 &&
                  GameForm.FormPageNow <= 7) //企画など
          {
            g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
            apdat_.frmGame_.FillRect(g, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            if(Jp())
              apdat_.frmGame_.DrawString(g, LT("  決定"), 142, 186);
            else
              apdat_.frmGame_.DrawString(g, LT("  決定"), 166, 186, -1);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 176, 66, 0, 16, 10);
            GameView.AddTouch(g, 2, 130, 90 + 16 * (6 + GameForm.StatusY) - 12, 76, 14);
          }
          else if(GameForm.FormPageNow == 8) //社員情報
          {
            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            // The view-only page shows a caption and registers no confirm touch.
            apdat_.frmGame_.DrawString(g, LT("自社の社員の情報です"), 120, 186, -1);
          }
        }
        else if(GameForm.FormY == 1) //職務履歴
        {
          // Job-history view. The clip limits the figure to the strip y 66–84, so only its top
          // part shows beside the title. The clip is reset to the full 240x240 before anything
          // else is drawn.
          g.SetClip(0, 66, 240, 18);
          apdat_.frmGame_.DrawHuman(g, 34, 66,
            (int)GameForm.SyainFaceG[GameForm.SyainIndex], (int)GameForm.SyainBodyG[GameForm.SyainIndex],
            4, 0);
          g.SetClip(0, 0, 240, 240);
          g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
          // Japanese centres "<0> 職務履歴" with the name substituted. Other languages lay it out in a
          // 130-pixel box so long names shrink to fit.
          if(Language.Japanese())
            apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0> 職務履歴"), GameForm.SyainName[GameForm.SyainIndex]), 120, 82, -1);
          else
            TextLayout.Draw(g, StringUtil.Replace(LT("<0> 職務履歴"), GameForm.SyainName[GameForm.SyainIndex]), 54, 68, 130, 14, g.GetColor(), 0, 32);
          g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
          // Job types are laid out in two columns 96 pixels apart, on rows 23 pixels apart.
          // Example: i=3 gives column 1 (x 122) and row 2 (top y 90+46-14 = 122).
          for(i = 0; i < GameForm.JobTypeMax; ++i)
          {
            // The current job gets a green rectangle one pixel larger on every side, drawn before
            // its cell so it shows as a frame.
            if(GameForm.SyainJobType[GameForm.SyainIndex] == i)
            {
              g.SetColor(Graphics.GetColorOfRGB(168, 255, 168));
              apdat_.frmGame_.FillRect(g, 26 + 96 * (i % 2) - 2 - 1, 90 + 23 * (1 + i / 2) - 12 - 2 - 1, 94, 18);
            }
            // A job never taken (level 0) is shown greyed only when JobTypePoint is 3 or less.
            // Other untaken jobs are left blank. Jobs with a level get the normal cell in the
            // accent color.
            if(GameForm.SyainJobLevel[GameForm.SyainIndex][i] == 0)
            {
              if(GameForm.JobTypePoint[i] <= 3)
              {
                g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
                apdat_.frmGame_.FillRect(g, 26 + 96 * (i % 2) - 2, 90 + 23 * (1 + i / 2) - 12 - 2, 92, 16);
                g.SetColor(Graphics.GetColorOfRGB(200, 200, 200));
                TextLayout.Draw(g, GameForm.JobTypeName[i], (float)(26 + 96 * (i % 2)), 90 + 23 * (1 + i / 2) - 12 - 2, 62, 16, g.GetColor(), 0, 32);
              }
            }
            else
            {
              g.SetColor(Graphics.GetColorOfRGB(255, 245, 255));
              apdat_.frmGame_.FillRect(g, 26 + 96 * (i % 2) - 2, 90 + 23 * (1 + i / 2) - 12 - 2, 92, 16);
              g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
              TextLayout.Draw(g, GameForm.JobTypeName[i], (float)(26 + 96 * (i % 2)), 90 + 23 * (1 + i / 2) - 12 - 2, 62, 16, g.GetColor(), 0, 32);
            }
            if(GameForm.SyainJobLevel[GameForm.SyainIndex][i] > 0)
            {
              g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
              // The level label and level digit use the same sprite formula as the profile view,
              // placed at the right of each cell.
              apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 104 + 96 * (i % 2) - 16 + 2, 90 + 23 * (1 + i / 2) - 12 + 2, 73, 84, 13, 10);
              apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 104 + 96 * (i % 2) + 2 - 2, 90 + 23 * (1 + i / 2) - 12 + 1,
                10 * GameForm.SyainJobLevel[GameForm.SyainIndex][i],
                139 - GameForm.SyainJobLevel[GameForm.SyainIndex][i] / 5 * 11, 10, 11);
            }
          }
          g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
          TextLayout.Draw(g, LT("アイテムを使うと転職できます"), 20, 198, 200, 12, g.GetColor());
        }

        // On assignment pages, tags at the top right show whether this person was the previous
        // pick for this role and whether they are in-house or outsourced.
        if(GameForm.FormPageNow >= 5 &&
           GameForm.FormPageNow <= 7) //企画など
        {
          x = 190;
          y = 82;
          int size = 0;
          int dis = 0;
          // English shrinks the tag font to 8 and moves the text down 2 pixels (dis). size keeps
          // the old size for the restore below, which also runs only for English.
          if(En())
          {
            var old = new Font();
            size = old.GetSize();
            old.SetSize(8, true);
            g.SetFont(old);
            old.Dispose();
            dis = 2;
          }
          // FormPageNow-5 maps pages 5–7 to role slots 0–2 in KikakuDevSyain[1]. A match with
          // SyainIndex draws the "前回" (previous) tag 36 pixels left of the main tag.
          if(GameForm.KikakuDevSyain[1][GameForm.FormPageNow - 5] == GameForm.SyainIndex)
          {
            g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
            apdat_.frmGame_.FillRect(g, x - 4 - 36, y - 12 - 1, 32, 14);
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
            apdat_.frmGame_.DrawString(g, LT("前回"), x - 36 + 12, y + dis, -1);
          }
          // In-house gets a white tag with blue "自社". Outsourced gets a red tag with white "外注".
          if(GameForm.SyainSyurui[GameForm.SyainIndex] == 0)
          {
            g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
            apdat_.frmGame_.FillRect(g, x - 4, y - 12 - 1, 32, 14);
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
            apdat_.frmGame_.DrawString(g, LT("自社"), x + 12, y + dis, -1);
          }
          else
          {
            g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
            apdat_.frmGame_.FillRect(g, x - 4, y - 12 - 1, 32, 14);
            g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
            apdat_.frmGame_.DrawString(g, LT("外注"), x + 12, y + dis, -1);
          }

          // Restores the pre-tag font size with a new Font object.
          if(En())
          {
            var old = new Font();
            old.SetSize(size, true);
            g.SetFont(old);
            old.Dispose();
          }
        }
      }
      // Records screen. StatusX 0 shows the company's top-10 titles by copies shipped. StatusX 1
      // shows an income and expense table with three period pages chosen by FormY.
      if(GameForm.ModeForm == 20) //実績
      {
        string str = "";
        int j, k;
        if(GameForm.StatusX == 0)
        {
          str = LT("<0>歴代売上ﾄｯﾌﾟ10");
          // The company name replaces <0> in the heading. Outside Japanese the window is 10 pixels
          // taller and takes a different style argument (5 against 0).
          str = StringUtil.Replace(str, GameForm.KaishaName);
          if(Language.Japanese())
            DrawWindow(g, 218, 200, 0, str);
          else
            DrawWindow(g, 218, 210, 5, str);
        }
        else if(GameForm.StatusX == 1) DrawWindow(g, 218, 180, 11, LT("収支一覧表 ") + (GameForm.FormY + 1) + "/3");

        // ua3 holds title indices sorted by KaishaBestHonsu, highest first. BestListMax must not
        // exceed 10, the size of ua3.
        int[] ua3 = new int[10];
        for(i = 0; i < GameForm.BestListMax; ++i) ua3[i] = i;
        // Insertion sort: each new index moves left while its count is strictly greater, and the
        // scan stops at the first smaller or equal count, so ties keep their original order.
        // Example: counts [5,9,7] give ua3 = [1,2,0].
        for(i = 0; i < GameForm.BestListMax; ++i)
        {
          for(j = i; j > 0; --j)
          {
            if(GameForm.KaishaBestHonsu[ua3[j]] > GameForm.KaishaBestHonsu[ua3[j - 1]])
            {
              k = ua3[j - 1];
              ua3[j - 1] = ua3[j];
              ua3[j] = k;
            }
            else
            {
              break;
            }
          }
        }

        // Outside Japanese the list shifts down 10 pixels (tileHeight) to make room for the "タイトル"
        // and "出荷本数" column headers.
        int tileHeight = 0;
        if(GameForm.StatusX == 0)
        {
          if(Language.Japanese())
          {
            DrawBox(g, 18, 46, 222, 211);
          }
          else
          {
            tileHeight = 10;
            DrawBox(g, 18, 46 + tileHeight, 222, 211 + tileHeight);

            //テキストの移動
            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            apdat_.frmGame_.DrawString(g, LT("タイトル"), 56, 54);
            apdat_.frmGame_.DrawString(g, LT("出荷本数"), 216, 54, 1);
          }

          g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
          // With no recorded titles, "なし" (none) is drawn; the loop below then draws nothing.
          if(GameForm.BestListMax == 0)
          {
            apdat_.frmGame_.DrawString(g, LT("なし"), 28, 68 + tileHeight);
          }

          // Ten row slots at 15-pixel spacing. Slots past BestListMax stay empty.
          for(i = 0; i < 10; ++i)
          {
            if(i < GameForm.BestListMax)
            {
              g.SetColor(Graphics.GetColorOfRGB(220, 220, 255));
              apdat_.frmGame_.FillRect(g, 24, 64 + 15 * i + 4 + tileHeight, 192, 1);

              g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
              // PushFontSize and BackFontSize are both Japanese-only and must stay paired, or the
              // smaller font would leak into later rows.
              if(Language.Japanese()) PushFontSize(g, 10);
              if(Language.Japanese())
              {
                apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>位"), java.lang.JString.ValueOf(i + 1)), 45, 64 + 15 * i + 5 + tileHeight, 1);
              }
              else
              {
                apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>位"), java.lang.JString.ValueOf(i + 1)), 45, 64 + 15 * i + 4 + tileHeight, 1);
              }

              g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
              // The width of the formatted copy count sets how much room the title gets. Example:
              // a count 40 pixels wide gives widthMax 176, so the title box is 176-48 = 128
              // pixels.
              var wslen = g.StringWidth(GameForm.JG_hon(GameForm.KaishaBestHonsu[ua3[i]]));
              var widthMax = 216 - wslen;

              // The title is laid out first only to learn the font size needed to fit it in that
              // box.
              TextLayout tl2 = new TextLayout(true, true);
              tl2.SetColor(g.GetColor());
              tl2.SetAnchor(32);
              tl2.SetSize(widthMax - 48, 12);
              tl2.SetText(GameForm.KaishaBestName[ua3[i]]);
              tl2.Flush();
              var fs = tl2.GetRenderingFontSize();

              // If fitting would need a font smaller than 8, the title is drawn at size 8 and
              // clipped at widthMax, so it is cut off instead of unreadable. Otherwise the fitted
              // layout is drawn. ClearClip and PopFont undo the clip and the PushFont.
              if(fs < 8)
              {
                g.PushFont(8);
                g.SetClip(0, 0, widthMax, 240);
                g.DrawString(GameForm.KaishaBestName[ua3[i]], 48, 64 + 15 * i + 8 - 10 + tileHeight, 32);
                g.ClearClip();
                g.PopFont();
              }
              else
              {
                tl2.Draw(g, 48, 64 + 15 * i + 2 - 10 + tileHeight);
              }
              
              // A count of zero or less leaves the right column blank. Japanese uses DrawString_
              // with argument 5; other languages use DrawString with 1.
              if(GameForm.KaishaBestHonsu[ua3[i]] > 0)
              {
                if(Language.Japanese())
                {
                  apdat_.frmGame_.DrawString_(g, GameForm.JG_hon(GameForm.KaishaBestHonsu[ua3[i]]), 216, 64 + 15 * i + 5 + tileHeight, 5);
                }
                else
                {
                  apdat_.frmGame_.DrawString(g, GameForm.JG_hon(GameForm.KaishaBestHonsu[ua3[i]]), 216, 64 + 15 * i + 4 + tileHeight, 1);
                }
              }
              if(Language.Japanese()) BackFontSize(g);
            }
          }
        }
        else if(GameForm.StatusX == 1)
        {
          // Income and expense view: period arrows sit 5 pixels higher than on the staff screen.
          GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 44, 4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
          GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 44, 4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));
          DrawBox(g, 18, 79, 222, 201);

          g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
          // FormY 0, 1 and 2 label the page weekly, monthly and yearly. The label moves 6 pixels
          // right per step (x 40, 46, 52).
          if(GameForm.FormY == 0) apdat_.frmGame_.DrawString(g, LT("週間"), 28 + 6 * (2 + GameForm.FormY), 75);
          else if(GameForm.FormY == 1) apdat_.frmGame_.DrawString(g, LT("月間"), 28 + 6 * (2 + GameForm.FormY), 75);
          else if(GameForm.FormY == 2) apdat_.frmGame_.DrawString(g, LT("年間"), 28 + 6 * (2 + GameForm.FormY), 75);
          apdat_.frmGame_.DrawString(g, LT("収入"), 118, 75);
          // dx moves the expense column 5 pixels right outside Japanese, where the "支出" header
          // starts further left.
          int dx = 0;
          if(Language.Japanese())
          {
            apdat_.frmGame_.DrawString(g, LT("支出"), 175, 75);
          }
          else
          {
            apdat_.frmGame_.DrawString(g, LT("支出"), 170, 75);
            dx = 5;
          }
          apdat_.frmGame_.DrawString(g, LT("合計"), 52, 215);

          // The seven fixed category labels go through LT at draw time. Row i of SyusiList must
          // match label i.
          string[] lstStr = {"ｹﾞｰﾑｿﾌﾄ", "受注開発", "備品設備", "ｱｲﾃﾑ関連", "宣伝広告", "人件費", "その他"};
          for(i = 0; i < 7; ++i)
          {
            g.SetColor(Graphics.GetColorOfRGB(240, 240, 255));
            apdat_.frmGame_.FillRect(g, 26, 90 + 15 * i + 11, 185, 1);

            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            apdat_.frmGame_.DrawString(g, LT(lstStr[i]), 28, 101 + 15 * i);

            g.SetColor(Graphics.GetColorOfRGB(30, 30, 230));
            // SyusiList[row][0] is income and [1] is expense. The period index is reversed: FormY
            // 0 reads slot 2 and FormY 2 reads slot 0.
            apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyusiList[i][0][2 - GameForm.FormY], false), 154, 101 + 15 * i, 1);

            g.SetColor(Graphics.GetColorOfRGB(230, 30, 30));
            apdat_.frmGame_.DrawString(g, YEN("万", GameForm.SyusiList[i][1][2 - GameForm.FormY], false), 211 + dx, 101 + 15 * i, 1);
          }
          
          // The income total sums every row of SyusiList for the same period slot. It matches the
          // listed rows only while SyusiList has exactly seven entries.
          j = 0;
          for(i = 0; i < GameForm.SyusiList.Length; ++i) j += GameForm.SyusiList[i][0][2 - GameForm.FormY];
          g.SetColor(Graphics.GetColorOfRGB(30, 30, 230));
          apdat_.frmGame_.DrawString(g, YEN("万", j, false), 154, 215, 1);

          // The expense total uses the same period slot. It is drawn at x 211 with no dx shift.
          j = 0;
          for(i = 0; i < GameForm.SyusiList.Length; ++i) j += GameForm.SyusiList[i][1][2 - GameForm.FormY];
          g.SetColor(Graphics.GetColorOfRGB(230, 30, 30));
          apdat_.frmGame_.DrawString(g, YEN("万", j, false), 211, 215, 1);
        }
      }
      // Hardware screen. HardIndex is taken from HardList at the cursor and drives every lookup
      // below. Pages 0 and 2 choose the platform for development. Other pages only show
      // information.
      if(GameForm.ModeForm == 21) //ハード情報
      {
        GameForm.HardIndex = GameForm.HardList[GameForm.StatusX];
        if(GameForm.FormPageNow == 0 ||
           GameForm.FormPageNow == 2)
        {
          DrawWindow(g, 218, 170, 11, LT("開発ハード ") + (GameForm.StatusX + 1) + "/" + GameForm.HardListMax);
        }
        else
        {
          DrawWindow(g, 218, 170, 11, LT("ハード情報 ") + (GameForm.StatusX + 1) + "/" + GameForm.HardListMax);
        }
        DrawBox(g, 18, 85, 220, 195);

        GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 50,4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
        GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 50,4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));

        // SetImage_Hardware receives the same image and graph index that the next line draws, so
        // the two stay in step.
        apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]], GameForm.HardGraph[GameForm.HardIndex]);
        apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]],
          32, 102, 0, 0, GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]].GetWidth(), GameForm.imgHard[GameForm.HardGraph[GameForm.HardIndex]].GetHeight());

        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
        apdat_.frmGame_.DrawString(g, GameForm.HardName[GameForm.HardIndex], 120, 82, -1);

        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
        apdat_.frmGame_.DrawString(g, LT("ﾒｰｶｰ"), 128, 106);
        apdat_.frmGame_.DrawString(g, LT("出荷"), 128, 122);

        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
        // A maker value of -1 shows "自社" (own company) instead of a maker name.
        if(GameForm.HardMaker[GameForm.HardIndex] == -1)
          apdat_.frmGame_.DrawString(g, LT("自社"), 210, 106, 1);
        else
          apdat_.frmGame_.DrawString(g, apdat_.frmGame_.MakerName(GameForm.HardMaker[GameForm.HardIndex]), 210, 106, 1);
        // Shipments of -1 show "--万台". Other values are divided by 10,000 to give 万 units.
        // Example: 1,250,000 shows 125.
        if(GameForm.HardSyukka[GameForm.HardIndex] == -1)
          apdat_.frmGame_.DrawString(g, LT("--万台"), 210, 122, 1);
        else
          apdat_.frmGame_.DrawString(g, UNI("万台", GameForm.HardSyukka[GameForm.HardIndex] / 10000), 210, 122, 1);
        
        // Total shipments of every hardware whose HardEnabled is 2. This is the denominator for
        // the market share below.
        int syukkaSum = 0;
        for(i = 0; i < GameForm.HardMax; ++i)
        {
          if(GameForm.HardEnabled[i] == 2) syukkaSum += GameForm.HardSyukka[i];
        }
        // On development pages a button row is drawn. Without a license it offers "ライセンス交渉"
        // (license negotiation) and shows the license price. With a license it offers "決定" and
        // shows the development cost and the past development count.
        if(GameForm.FormPageNow == 0 ||
           GameForm.FormPageNow == 2)
        {
          g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
          apdat_.frmGame_.FillRect(g, 76, 197, 88, 14);
          // Outside Japanese the negotiation button is widened to 120 pixels for the longer label.
          // Otherwise the box is 100 wide, over the 88-wide base drawn first.
          if(!Language.Japanese() && GameForm.HardLicenseHave[GameForm.HardIndex] == 0)
          {
            apdat_.frmGame_.FillRect(g, 60, 197, 120, 14);
          }
          else
          {
            apdat_.frmGame_.FillRect(g, 70, 197, 100, 14);
          }
          if(GameForm.HardLicenseHave[GameForm.HardIndex] == 0)
          {
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            apdat_.frmGame_.DrawString(g, LT("ライセンス交渉"), 120, 210, -1);
            if(Language.Japanese()) apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardLicenseNedan[GameForm.HardIndex]), 120, 186, 1);
            else apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardLicenseNedan[GameForm.HardIndex]), 120, 192, 1);
            g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
            if(Language.Japanese())
              apdat_.frmGame_.DrawString(g, LT("ﾗｲｾﾝｽ"), 30, 186);
            else
              apdat_.frmGame_.DrawString(g, LT("ﾗｲｾﾝｽ"), 30, 180);
          }
          else
          {
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            apdat_.frmGame_.DrawString(g, LT("決定"), 120, 210, -1);
            if(Language.Japanese()) apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardKaihatuhi[GameForm.HardIndex]), 120, 186, 1);
            else apdat_.frmGame_.DrawString(g, YEN("万", GameForm.HardKaihatuhi[GameForm.HardIndex]), 120, 192, 1);
            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            if(Language.Japanese()) apdat_.frmGame_.DrawString(g, LT("開発費"), 30, 186);
            else apdat_.frmGame_.DrawString(g, LT("開発費"), 30, 180);
            g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
            apdat_.frmGame_.DrawString(g, LT("過去開発"), 128, 186);
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>回"), java.lang.JString.ValueOf(GameForm.HardDevelop[GameForm.HardIndex])), 210, 186, 1);
          }

          // The touch area covers only the 88-pixel core of the button, whatever width was
          // painted.
          GameView.AddTouch(g, 2, 76, 197, 88, 14);
        }
        else
        {
          // On info pages only the license status ("ﾗｲｾﾝｽなし" red or "ﾗｲｾﾝｽあり" blue) and the past
          // development count are shown.
          if(GameForm.HardLicenseHave[GameForm.HardIndex] == 0)
          {
            g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
            apdat_.frmGame_.DrawString(g, LT("ﾗｲｾﾝｽなし"), 45, 186);
          }
          else
          {
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
            apdat_.frmGame_.DrawString(g, LT("ﾗｲｾﾝｽあり"), 45, 186);
          }
          g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
          apdat_.frmGame_.DrawString(g, LT("過去開発"), 128, 186);
          g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
          apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>回"), java.lang.JString.ValueOf(GameForm.HardDevelop[GameForm.HardIndex])), 210, 186, 1);
        }

        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
        apdat_.frmGame_.DrawString(g, LT("市場ｼｪｱ"), 128, 138);
        apdat_.frmGame_.DrawString(g, LT("発売日"), 128, 154);

        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
        // Share = shipments*100/syukkaSum, using a long so large counts do not overflow int.
        // Example: 300,000 of 1,200,000 gives 25%.
        apdat_.frmGame_.DrawString(g, (GameForm.HardSyukka[GameForm.HardIndex] * 100L / syukkaSum) + "%", 210, 138, 1);

        // HardDay counts weeks: 4 per month and 48 per year. Example: 53 gives year 53/48+1=2,
        // month 53/4-12+1=2, week 53%4+1=2. The three values are joined with tabs and fill <0>,
        // <1> and <2> of the date format.
        string sum = (GameForm.HardDay[GameForm.HardIndex] / 48 + 1) + "\t" + (GameForm.HardDay[GameForm.HardIndex] / 4 - (GameForm.HardDay[GameForm.HardIndex] / 48) * 12 + 1) + "\t" + (GameForm.HardDay[GameForm.HardIndex] % 4 + 1);
        apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>年 <1>月 <2>週"), sum), 210, 170, 1);
      }
      // Magazine review animation. Four reviewers reveal their scores in turn, then the total
      // drops in. Any tap after the total appears is registered as a full-screen touch.
      if(GameForm.ModeForm == 22)
      {
        DrawWindow(g, 220, 170, 11, LT("雑誌レビュー"));
        DrawBox(g, 12, 65, 227, 196);

        apdat_.frmGame_.DrawImage(g, GameForm.imgEvent, 16, 70, 0, 0, 207, 122);
        g.SetColor(Graphics.GetColorOfRGB(250, 250, 250));
        // The game title is drawn in near-white over the event image.
        g.DrawText(GameForm.GameTitle[GameForm.GameIndex], 52, 82, 105, 32); //ゲームタイトル

        // FormTime advances only on update frames that fall on an even loopCounter_. The reveal
        // speed therefore depends on both counters.
        if(AppData.commonFramesUpdate_ &&
           this.loopCounter_ % 2 == 0)
          GameForm.FormTime++; //語りカウンタアップ
  
        // list1_ is created on first use and keeps each reviewer's last random digit between
        // frames.
        if(list1_ == null)
        {
          list1_ = new int[4];
        }
        
        for(i = 0; i < 4; ++i)
        {
          g.SetColor(Graphics.GetColorOfRGB(72, 72, 72));
          // Reviewer i reveals at FormTime > 16+18*i: after 16, 34, 52 and 70 for reviewers 0–3.
          // On the first revealed tick a score of 8 or more plays sound 0; lower scores play sound
          // 3.
          if(GameForm.FormTime > 16 + i * 18)
          {
            if(GameForm.FormTime == 16 + i * 18 + 1)
            {
              if(GameForm.CrossTen[i] >= 8) apdat_.frmGame_.SoundPlay(1, 0);
              else                          apdat_.frmGame_.SoundPlay(1, 3);
            }
            TextLayout.Draw(g, GameForm.CrossText[i], 52, 114 + 24 * i - 12, 140, 12, g.GetColor(), 0, 32);
            ub = GameForm.CrossTen[i];
          }
          else
          {
            // For the 10 ticks before the reveal, "うーむ" (hmm) is shown. On update frames with an
            // even loopCounter_ the digit rolls to a new random 1–10 and is stored. Other frames
            // reuse the stored digit, so it does not flicker every frame.
            if(GameForm.FormTime > 16 + i * 18 - 10) apdat_.frmGame_.DrawString(g, LT("うーむ"), 52, 114 + 24 * i);
            if(loopCounter_ % 2 == 0 &&
               AppData.commonFramesUpdate_)
              ub = apdat_.frmGame_.Rndm(10) + 1;
            else
              ub = list1_[i];
            list1_[i] = ub;
          }
          // The clip keeps each reviewer's figure inside a 16x20 box. Each reviewer has fixed face
          // and body arguments.
          g.SetClip(24, 113 + 24 * i - 12 - 6, 16, 20);
          if(i == 0) apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * i - 12 - 6, 4, 0, 4);
          else if(i == 1) apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * i - 12 - 6, 7, 8, 4);
          else if(i == 2) apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * i - 12 - 6, 29, 2, 4);
          else if(i == 3) apdat_.frmGame_.DrawHuman(g, 24, 113 + 24 * i - 12 - 6, 22, 7, 4);
          g.SetClip(0, 0, 240, 240);
          // Digit sprites sit at x 131+10*d on row 30. A 10 is drawn as the "1" sprite (141)
          // followed by the "0" sprite (131). Lower values draw a single centred digit.
          if(ub >= 10)
          {
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 197, 114 + 24 * i - 12 + 1, 141, 30, 10, 11);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 206, 114 + 24 * i - 12 + 1, 131, 30, 10, 11);
          }
          else
          {
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 202, 114 + 24 * i - 12 + 1, 131 + ub * 10, 30, 10, 11);
          }
        }

        // After FormTime 80 the total score appears. Sound 0 plays on tick 81.
        if(GameForm.FormTime > 80) //点数アップ
        {
          if(GameForm.FormTime == 81) apdat_.frmGame_.SoundPlay(1, 0);
          ub = 0;
          // FormTime2 counts update frames up to a cap of 6. ub = 12*FormTime2/6 goes 2, 4, …, 12,
          // so the digits slide down into the clip window at y 199–210 and stop at y 199.
          if(AppData.commonFramesUpdate_)
            GameForm.FormTime2++;
          if(GameForm.FormTime2 > 6) GameForm.FormTime2 = 6;
          ub = 12 * GameForm.FormTime2 / 6;

          g.SetClip(97, 199, 20, 11);
          // The tens digit is drawn only for totals of 10 or more. The ones digit always comes
          // from total%10.
          if(GameForm.GameCrossTen[GameForm.GameIndex] / 10 > 0)
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 97, 187 + ub, 131 + GameForm.GameCrossTen[GameForm.GameIndex] / 10 * 10, 30, 10, 11);
          apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 107, 187 + ub, 131 + GameForm.GameCrossTen[GameForm.GameIndex] % 10 * 10, 30, 10, 11);
          g.SetClip(0, 0, 240, 240);
          
          if(Language.Japanese())
            apdat_.frmGame_.DrawString(g, LT("合計\u3000\u3000点でした"), 120, 210, -1);
          else
          {
            // Outside Japanese, the width of the text before the first " " sets where the sentence
            // starts, so that the prefix ends at x 95.
            var str = LT("合計\u3000\u3000点でした");
            var subStr = "";
            foreach(var ch in str)
            {
              if(ch.ToString() == " ") break;
              subStr += ch;
            }
            var w = g.GetFont(null).StringWidth(subStr);
            g.DrawString(LT("合計\u3000\u3000点でした"), 95 - w, 204, 32);
          }
          
          // A total at or above CrossDendo adds a badge. Totals of 36 or more use a different
          // emblem sprite.
          if(GameForm.GameCrossTen[GameForm.GameIndex] >= GameForm.CrossDendo)
          {
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 162, 75, 67, 161, 54, 14);
            if(GameForm.GameCrossTen[GameForm.GameIndex] >= 36)
              apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 178, 59, 208, 148, 21, 15);
            else
              apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 178, 59, 187, 148, 21, 15);
          }

          GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight());
        }
        // After FormTime 86, a continue arrow blinks every 2 ticks. FormUnload is set to 1 only on
        // the ticks when the arrow is visible.
        if(GameForm.FormTime > 86) //矢印
        {
          if(GameForm.FormTime / 2 % 2 == 0)
          {
            GameForm.FormUnload = 1;
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 196, 205, 82, 0, 8, 4);
          }
        }
      }
      // Product detail screen. GameIndex is taken from List at the cursor. Page 0 is plain detail;
      // other pages title it as choosing which game to make a sequel of.
      if(GameForm.ModeForm == 23) //実績詳細
      {
        GameForm.GameIndex = GameForm.List[GameForm.StatusX];
        if(GameForm.FormPageNow == 0) DrawWindow(g, 218, 170, 11, LT("製品詳細 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
        else                          DrawWindow(g, 218, 170, 11, LT("どの続編か選択 ") + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
        
        DrawBox(g, 18, 85, 220, 195);
        
        GameView.AddTouch(g, 23, 30 - GameForm.KeyAnimeT / 2 % 3, 49,4, 8, 16, new TouchOption().Margin(35, 35, 30, 30));
        GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 2 % 3, 49,4, 8, 18, new TouchOption().Margin(35, 35, 30, 30));

        // The whole content box is one touch area with kind 4.
        GameView.AddTouch(g, 4, 0, 85, 240, 110);

        if(GameForm.FormY == 0)
        {
          // Same image pairing as the hardware screen, using the game's hardware graphic.
          apdat_.frmGame_.SetImage_Hardware(GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]], GameForm.GameHardGraph[GameForm.GameIndex]);
          apdat_.frmGame_.DrawImage(g, GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]],
            28, 106, 0, 0, GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]].GetWidth(), GameForm.imgHard[GameForm.GameHardGraph[GameForm.GameIndex]].GetHeight());

          // Same high-score badge rule as the review screen: CrossDendo and above gets the badge,
          // 36 and above the alternate emblem.
          if(GameForm.GameCrossTen[GameForm.GameIndex] >= GameForm.CrossDendo) //点数高い
          {
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 41, 96, 67, 161, 54, 14);
            if(GameForm.GameCrossTen[GameForm.GameIndex] >= 36)
              apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 57, 80, 208, 148, 21, 15);
            else
              apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 57, 80, 187, 148, 21, 15);
          }
          
          //出荷数
          g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
          // Shipped copies are anchored at x 222. dx is the left edge of that text, so the title
          // box width dx-25 stops before the number.
          g.DrawString(GameForm.JG_hon(GameForm.GameSyukka[GameForm.GameIndex]), 222, 76, 36);
          int dx = 222 - g.StringWidth(GameForm.JG_hon(GameForm.GameSyukka[GameForm.GameIndex]));

          //タイトル
          g.DrawText(GameForm.GameTitle[GameForm.GameIndex], 20, 76, dx - 25, 32);
          
          g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
          apdat_.frmGame_.DrawString(g, LT("雑誌ﾚﾋﾞｭｰ"), 120, 145);
          apdat_.frmGame_.DrawString(g, LT("製作費"), 120, 164);
          // Sales of 1,000,000 or more use the shorter "売上" label. Smaller amounts use "売上額".
          if(GameForm.GameUriage[GameForm.GameIndex] >= 1000000)
            apdat_.frmGame_.DrawString(g, LT("売上"), 120, 183);
          else
            apdat_.frmGame_.DrawString(g, LT("売上額"), 120, 183);

          // Same week-count decoding as the hardware release date: 48 weeks per year, 4 per month.
          string yyyymmdd = (GameForm.GameDay[GameForm.GameIndex] / 48 + 1) + "\t" + (GameForm.GameDay[GameForm.GameIndex] / 4 - (GameForm.GameDay[GameForm.GameIndex] / 48) * 12 + 1) + "\t" + (GameForm.GameDay[GameForm.GameIndex] % 4 + 1);
          if(Language.Japanese())
          {
            apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("発売 <0>年 <1>月 <2>週"), yyyymmdd), 30, 210);
            apdat_.frmGame_.DrawString(g, LT("最高"), 174, 210, 1);
          }
          else
          {
            apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("発売 <0>年 <1>月 <2>週"), yyyymmdd), 24, 210);
            apdat_.frmGame_.DrawString(g, LT("最高"), 192, 210, 1);
          }
          string msg;
          // A top chart value of 0 shows "--位" and 31 shows "圏外" (out of chart). Other values are
          // shown as a rank.
          if(GameForm.GameTopChart[GameForm.GameIndex] == 0)       msg = LT("--位");
          else if(GameForm.GameTopChart[GameForm.GameIndex] == 31) msg = LT("圏外");
          else                                                     msg = StringUtil.Replace(LT("<0>位"), java.lang.JString.ValueOf(GameForm.GameTopChart[GameForm.GameIndex]));
          
          g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
          int dkx;
          if(Language.Japanese())
          {
            dkx = 0;
          }
          else
          {
            dkx = 6;
          }
          // The best-rank text is right-anchored in a 24-pixel box. Outside Japanese it moves 6
          // pixels right.
          TextLayout.Draw(g, msg, 210 + dkx - 24, 199, 24, 11, g.GetColor(), 0, 68);

          apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>点"), java.lang.JString.ValueOf(GameForm.GameCrossTen[GameForm.GameIndex])), 210, 145, 1);

          // Genre and content icons, each followed by its name looked up through GameZyanru and
          // GameNaiyo.
          apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120, 95, 70, 69, 14, 14);
          apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 120, 114, 84, 69, 14, 14);
          TextLayout.Draw(g, GameForm.ZyanruName[GameForm.GameZyanru[GameForm.GameIndex]], 140, 95, 70, 12, g.GetColor(), 0, 32);
          TextLayout.Draw(g, GameForm.NaiyoName[GameForm.GameNaiyo[GameForm.GameIndex]], 140, 114, 70, 12, g.GetColor(), 0, 32);

          apdat_.frmGame_.DrawString(g, YEN("万", GameForm.GameSeisaku[GameForm.GameIndex]), 210, 164, 1);
          apdat_.frmGame_.DrawString(g, YEN("万", GameForm.GameUriage[GameForm.GameIndex]), 210, 183, 1);

          apdat_.frmGame_.DrawString(g, GameForm.GameHardName[GameForm.GameIndex], 68, 186, -1);
        }
      }
      // Event dialogue. Three lines per page come from KaiwaLine[KaiwaPage*3+i]. (KaiwaMax-1)/3 is
      // the last page index; example: KaiwaMax 7 gives last page 2.
      if(GameForm.ModeForm == 25) //各言語
      {
        DrawWindow(g, 218, 170, 11, LT("イベント"));
        DrawEvent(g, 20, 72, GameForm.EventGraphic);

        // For dialogues of at most two pages with a yes/no prompt, EventTextTime jumps by 49 each
        // frame, so the text appears fully at once.
        if((GameForm.KaiwaMax - 1) / 3 <= 1)
        {
          if(GameForm.EventYesNo >= 0) GameForm.EventTextTime += 49;
        }
        
        g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
        apdat_.frmGame_.FillRect(g, 20, 158, 200, 49);
        if(AppData.commonFramesUpdate_) GameForm.EventTextTime++;
        
        // The text reveals top-down: the clip height is 2*EventTextTime, capped at the 49-pixel
        // box height.
        ub = GameForm.EventTextTime * 2;
        if(ub >= 49) ub = 49;
        
        g.SetClip(20, 158, 200, ub);
        // The global font size is saved here and restored after drawing, but only outside
        // Japanese, where the text is drawn at size 10.
        int olsSize = GameForm.font.GetSize();

        if(Language.Japanese()) { }
        else
        {
          GameForm.font.SetSize(10, true);
          g.SetFont(GameForm.font);
        }

        x = 0;
        // EventStringCenter 0 centres the block by its widest line while the lines stay
        // left-aligned. Example: widest 150 gives x = 120-75 = 45. Only the non-Japanese path uses
        // the x clamped to 22. Each line is drawn twice, a light pass one pixel lower then the
        // blue pass.
        if(GameForm.EventStringCenter == 0)
        {
          ub = 0;
          for(i = 0; i < 3; ++i)
          {
            if(ub < GameForm.font.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i])) ub = GameForm.font.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i]);
          }
          x = 120 - ub / 2;
          if(x < 22) x = 22;
          for(i = 0; i < 3; ++i)
          {
            g.SetColor(Graphics.GetColorOfRGB(220, 240, 255));
            if(Language.Japanese())
            {
              apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i],
                120 - ub / 2, 108 + 16 * (4 + i) + 1);
              g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
              apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i],
                120 - ub / 2, 108+16 * (4 + i));
            }
            else
            {
              apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i],
                x, 108 + 16 * (4 + i) + 1);
              g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
              apdat_.frmGame_.DrawStringS(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i],
                x, 108 + 16 * (4 + i));
            }
          }
        }
        else
        {
          // Otherwise each line is centred on x 120 on its own, with the same two-pass shadow.
          x = 120;
          for(i = 0; i < 3; ++i)
          {
            g.SetColor(Graphics.GetColorOfRGB(220, 240, 255));
            apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i],
              120, 108 + 16 * (4 + i) + 1, -1);
            g.SetColor(Graphics.GetColorOfRGB(30, 70, 170));
            apdat_.frmGame_.DrawString(g, GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + i],
              120, 108 + 16 * (4 + i), -1);
          }
        }

        // On the last page, when a prompt exists, the highlight and cursor follow EventYesNo (0
        // yes, 1 no). The box x is 63+64*EventYesNo. The two touch areas cover the two halves of x
        // 56–184.
        if(GameForm.KaiwaPage >= (GameForm.KaiwaMax - 1) / 3 && GameForm.EventYesNo >= 0)
        {
          g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
          apdat_.frmGame_.FillRect(g, 88 + GameForm.EventYesNo * 64 - 25, 191, 50, 14);
          apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 108 + 60 * GameForm.EventYesNo - 1 + GameForm.KeyAnimeT / 6 % 2, 194, 66, 0, 16, 10);
          
          g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
          apdat_.frmGame_.DrawString(g, LT("はい"), 88, 204, -1);
          apdat_.frmGame_.DrawString(g, LT("いいえ"), 152, 204, -1);
          GameView.AddTouch(g, 3, 56, 183, 64, 32, 1114112);
          GameView.AddTouch(g, 3, 120, 183, 64, 32, 1114113);
        }
        else if(GameForm.EventTextTime >= 17 && GameForm.KeyAnimeT / 3 % 2 == 0) 
        {
          if(x <= 22 && x + GameForm.font.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 2]) >= 208) //下がる
          {
            g.SetClip(208, 209, 214, 212);
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 208, 209, 60, 0, 6, 3);
          }
          else
          {
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 208, 200, 60, 0, 6, 3);
          }
        }

        if(Language.Japanese()) { }
        else
        {
          GameForm.font.SetSize(olsSize, true);
          g.SetFont(GameForm.font);
        }
        g.SetClip(0, 0, 240, 240);
        // A full-screen tap area starting at y -60 is registered unless EventYesNo is 0.
        if(GameForm.EventYesNo != 0) GameView.AddTouch(g, 4, 0, -60, 240, view_.GetGameHeight());
      }
      // Job-change screen for SyainIndex. A scrolling list of JobList entries (offset FormY,
      // cursor StatusY) sits next to a stat panel that compares current values with those under
      // the selected job.
      if(GameForm.ModeForm == 26) //転職
      {
        DrawWindow(g, 220, 170, 11, StringUtil.Replace(LT("<0>さん 転職"), GameForm.SyainName[GameForm.SyainIndex]));
        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
        // The job name and current level are tab-joined to fill the <0> and <1> placeholders.
        string sum = GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]] + "\t" + GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]];
        apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0> Lv.<1>から"), sum), 120, 82, -1);
        x = 140;
        y = 106;

        DrawBox(g, x - 8, y - 5, x - 8 + 90, y - 5 + 77);
        for(i = 0; i < 4; ++i)
          apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 2, y + 16 * (1 + i) - 14, 54 + 15 * i, 95, 14, 14);

        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
        for(i = 0; i < 4; ++i)
        {
          apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) + "", x + 2 + 84 - 46 + 3, y + 16 * (1 + i), 1);
          // Comparison values appear only when the cursor row holds a job. ParaData with a third
          // argument gives the stat under that job. The sprite beside it is chosen by whether the
          // current value is lower than, higher than or equal to the new one.
          if(GameForm.FormY + GameForm.StatusY < GameForm.JobListMax)
          {
            apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.JobList[GameForm.FormY + GameForm.StatusY]) + "", x + 2 + 84 - 46 + 3 + 5 + 24, y + 16 * (1 + i), 1);
            if(apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) < apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.JobList[GameForm.FormY + GameForm.StatusY]))
              apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 2 + 84 - 40, y + 16 * (1 + i) - 11, 147, 0, 9, 11);
            else if(apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) > apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.JobList[GameForm.FormY + GameForm.StatusY]))
              apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 2 + 84 - 40, y + 16 * (1 + i) - 11, 156, 0, 9, 11);
            else
              apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 2 + 84 - 40, y + 16 * (1 + i) - 11, 165, 0, 9, 11);
          }
        }
        
        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
        int dx = 0;
        // dx moves the list cursor 3 pixels right outside Japanese, where "能力変化" is drawn small
        // and centred.
        if(Language.Japanese())
        {
          apdat_.frmGame_.DrawString(g, LT("能力変化"), 154, 100);
          dx = 0;
        }
        else
        {
          apdat_.frmGame_.DrawStringS(g, LT("能力変化"), 178, 100, -1);
          dx = 3;
        }
        apdat_.frmGame_.DrawString(g, LT("転職職業"), 27, 100);
        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 95, 89, 73, 84, 13, 10);

        x = 27;
        y = 122;
        DrawBox(g, x - 27 + 5 + 12, y - 94 + 73,
                   x - 27 + 216 - 12 - 5 + 12 + 8 - 96, y - 122 + 183 + 12 + 16);
        // Scroll area for the list, given JobListMax entries with 6 visible.
        GameView.AddTouch(g, 12, 123, 102, 3, 107, 1048576, TouchOption.Create(GameForm.JobListMax, 6));
        
        g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
        apdat_.frmGame_.FillRect(g, x, y + 16 * GameForm.StatusY - 13, 90, 14);
        apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 82 + GameForm.KeyAnimeT / 3 % 2 + dx, y + 16 * GameForm.StatusY - 13 + 2, 66, 0, 16, 10);

        // Six row slots. Filled rows show the job name and either its level sprite or a red "初"
        // (first time) mark for level 0. Every slot registers a touch ID 917504|i, but empty slots
        // pass a null option.
        for(i = 0; i < 6; ++i)
        {
          if((GameForm.FormY + i) < GameForm.JobListMax)
          {
            g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
            apdat_.frmGame_.DrawString(g, GameForm.JobTypeName[GameForm.JobList[GameForm.FormY + i]], x, y + 16 * i);
            if(GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.JobList[GameForm.FormY + i]] > 0)
            {
              apdat_.frmGame_.DrawImage(g, GameForm.imgMain, x + 66 + 3, y + 16 * i - 12 + 1,
                10 * GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.JobList[GameForm.FormY + i]],
                139 - GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.JobList[GameForm.FormY + i]] / 5 * 11, 10, 11);
            }
            else
            {
              g.SetColor(Graphics.GetColorOfRGB(255, 55, 55));
              if(Language.Japanese())
              {
                apdat_.frmGame_.DrawString(g, LT("初"), x + 66 + 3 - 1, y + 16 * i);
              }
              else
              {
                apdat_.frmGame_.DrawStringS(g, LT("初"), x + 66 + 3 - 1 + 8, y + 16 * i - 1, -1);
              }
            }
          }
          GameView.AddTouch(g, 11, x, y + 16 * i - 13, 90, 14, 917504 | i, (GameForm.FormY + i) < GameForm.JobListMax ? TouchOption.Create(16).Margin(x, 0, 3,2) : null);
        }

        apdat_.frmGame_.DrawHuman(g, 202, 180, (int)GameForm.SyainFaceG[GameForm.SyainIndex], (int)GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 3 % 2, 0);
        
        // Speech bubble 26 is centred near x 168 using its width from FukiWX: x =
        // 168-(width+24)/2+25.
        int dn = 26;
        if(dn >= 0)
        {
          GameForm.DrawFukidashi(g, 168 - (GameForm.FukiWX[dn] + 24) / 2 + 25, 203, dn, 0, 0);
        }
      }
      // Level-up animation driven by FormTime. At tick 2 a sound plays. Stat i shows its change
      // from tick 20i+21 and its new value after tick 20i+30. After tick 100 the salary line
      // slides in, and after tick 118 the confirm tap area appears.
      if(GameForm.ModeForm == 27) //ﾚﾍﾞﾙｱｯﾌﾟ
      {
        int bt = -1;
        // Both timers advance only once already non-zero, so this block never starts them itself.
        // FormTime 0 draws only the figure and frame.
        if(GameForm.FormTime > 0 &&
           AppData.commonFramesUpdate_)
          GameForm.FormTime++;

        if(GameForm.FormTime2 > 0 &&
           AppData.commonFramesUpdate_)
          GameForm.FormTime2++;

        DrawWindow(g, 220, 170, 11, LT("ﾚﾍﾞﾙｱｯﾌﾟ"));
        DrawBox(g, 17, 85, 219, 195);
        g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
        apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>さん"), GameForm.SyainName[GameForm.SyainIndex]), 120, 82, -1);
        
        // When FormUnload is 1, the figure switches to frames 17 and 19, alternating every 20
        // FormTime2 ticks. FormTime2 also gets a second increment here when it was already
        // counting.
        if(GameForm.FormUnload == 1)
        {
          if(AppData.commonFramesUpdate_)
            GameForm.FormTime2++;
          apdat_.frmGame_.DrawHuman(g, 64, 124, (int)GameForm.SyainFaceG[GameForm.SyainIndex], (int)GameForm.SyainBodyG[GameForm.SyainIndex], 17 + GameForm.FormTime2 / 20 % 2 * 2, 0);
        }
        else
        {
          apdat_.frmGame_.DrawHuman(g, 64, 124, (int)GameForm.SyainFaceG[GameForm.SyainIndex], (int)GameForm.SyainBodyG[GameForm.SyainIndex], 8 + GameForm.KeyAnimeT / 6 % 2, 0);
        }
        apdat_.frmGame_.DrawImage(g, GameForm.imgJobType, 44, 124, 42 * (GameForm.SyainJobType[GameForm.SyainIndex] % 4), 30 * (GameForm.SyainJobType[GameForm.SyainIndex] / 4), 42, 30);
        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
        if(GameForm.FormTime == 0)
        {
        }
        else
        {
          ub = 0;
          // The banner grows from its centre: height ub = 2*(FormTime-1), capped at 12, drawn at y
          // 112-ub/2. Once FormUnload is 1, a speech bubble (bt 21) is drawn in its place.
          ub = (GameForm.FormTime - 1) * 2;
          if(ub > 12) ub = 12;
          
          if(GameForm.FormUnload == 1)
          {
            bt = 21;
          }
          else
          {
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 36, 112 - ub / 2, 15, 161, 52, ub);
          }

          g.SetColor(Graphics.GetColorOfRGB(241, 248, 240));
          apdat_.frmGame_.FillRect(g, 98, 98, 112, 64);
          // Same stat panel as the staff profile. Here it is drawn with plain g.DrawString and
          // shifted 24 pixels left.
          for(i = 0; i < 4; ++i)
          {
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 100, 97 + 16 * (1 + i) - 13, 54 + 15 * i, 95, 14, 14);
            Font old = new Font();
            int size = old.GetSize();
            old.SetSize(10, true);
            g.SetFont(old);
            g.SetColor(164, 255, 226);
            g.DrawString(LT(category[i]), 117, 97 + 16 * (1 + i) - 11 + 1);
            g.SetColor(82, 125, 236);
            g.DrawString(LT(category[i]), 116, 97 + 16 * (1 + i) - 11);
            old.SetSize(size, true);
            g.SetFont(old);
          }
          if(GameForm.FormTime == 2) apdat_.frmGame_.SoundPlay(1, 0);
          g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
          for(i = 0; i < 4; ++i)
          {
            // Each stat shows its current value until tick 20i+30. After that it shows ParaData
            // computed with the job, LevelUpData[i] and 0.
            if(GameForm.FormTime > i * 20 + 30)
              apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.SyainJobType[GameForm.SyainIndex], GameForm.LevelUpData[i], 0) + "", 184, 97 + 16 * (1 + i), 1);
            else
              apdat_.frmGame_.DrawString(g, apdat_.frmGame_.ParaData(GameForm.SyainIndex, i) + "", 184, 97 + 16 * (1 + i), 1);
          }
          for(i = 0; i < 4; ++i)
          {
            // diff is the new value minus the current one. Positive values show "+n" in blue with
            // sound 3. Negative values show red and zero shows dark, both with sound 4. Each sound
            // plays on tick 20i+21 only.
            int diff = apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.SyainJobType[GameForm.SyainIndex], GameForm.LevelUpData[i], 0) - apdat_.frmGame_.ParaData(GameForm.SyainIndex, i);
            if(GameForm.FormTime > i * 20 + 20)
            {
              h = diff + "";
              if(diff < 0)
              {
                if(GameForm.FormTime == i * 20 + 20 + 1) apdat_.frmGame_.SoundPlay(1, 4);
                g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
              }
              else if(diff > 0)
              {
                if(GameForm.FormTime == i * 20 + 20 + 1) apdat_.frmGame_.SoundPlay(1, 3);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 255));
                h = "+" + diff;
              }
              else
              {
                if(GameForm.FormTime == i * 20 + 20 + 1) apdat_.frmGame_.SoundPlay(1, 4);
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
              }
              // The difference text slides down up to 12 pixels within a 15-pixel clip for its
              // row, then stays put.
              ub = (GameForm.FormTime - (i * 20 + 20) - 1) * 2;
              if(ub > 12) ub = 12;
              g.SetClip(20, 97 + 16 * (1 + i) - 12 - 2, 200, 15);
              apdat_.frmGame_.DrawString(g, h, 190, 97 + 16 * (1 + i) - 12 + ub);
              g.SetClip(0, 0, 240, 240);
            }
          }
          // A four-frame 24x32 effect from imgMain2 plays until tick 48, changing frame every 4
          // ticks.
          if(GameForm.FormTime < 48)
            apdat_.frmGame_.DrawImage(g, GameForm.imgMain2, 60, 123, 24 * (GameForm.FormTime / 4 % 4), 0, 24, 32);
        }
        
        if(GameForm.FormTime > 100) //了解＋給料変化
        {
          ub = 0;
          ub = (GameForm.FormTime - 100 - 1) * 2;
          if(ub > 12) ub = 12;

          // After tick 118 the "了解" (OK) button appears, FormUnload is set to 1 and the whole
          // screen becomes the tap area.
          if(GameForm.FormTime > 118)
          {
            g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
            apdat_.frmGame_.FillRect(g, 88, 197, 64, 14);
            g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
            apdat_.frmGame_.DrawString(g, LT("了解"), 120, 210, -1);
            GameForm.FormUnload = 1;
            GameView.AddTouch(g, 2, 0, 0, 240, view_.GetGameHeight());
          }
          
          g.SetClip(20, 172, 200, 15);
          g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
          // English draws the salary line at font size 11 and then sets size 12 back. Other
          // languages keep the current font.
          if(En())
          {
            GameForm.font.SetSize(11, true);
            g.SetFont(GameForm.font);
            // Old and new salary: *100/100 leaves it unchanged and *120/100 adds 20% with integer
            // truncation. Example: 333 becomes 399.
            string tex = YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex] * 100 / 100) + "\t" + YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex] * 120 / 100);
            apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("年俸 20%ｱｯﾌﾟ <0> → <1>"), tex), 117, 174 + ub, -1);
          }
          else
          {
            string tex = YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex] * 100 / 100) + "\t" + YEN("万", GameForm.SyainKyuryo[GameForm.SyainIndex] * 120 / 100);
            apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("年俸 20%ｱｯﾌﾟ <0> → <1>"), tex), 120, 174 + ub, -1);
          }
          if(En())
          {
            GameForm.font.SetSize(12, true);
            g.SetFont(GameForm.font);
          }
          g.SetClip(0, 0, 240, 240);
        }
        else if(GameForm.FormTime > 1)
        {
          g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
          string tex = GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]] + "\t" + (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] + 1);
          apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0> Lv.<1>になります"), tex), 120, 186, -1);
        }
        if(bt >= 0)
        {
          GameForm.DrawFukidashi(g, 60, 119, bt, 0, 0);
        }
      }
      // Contract work list. Five rows come from List, which indexes the Zyuchu arrays, scrolled by
      // FormY with cursor StatusY. The selected contract's deadline, reward and required stats
      // appear below.
      if(GameForm.ModeForm == 28) //受注開発
      {
        DrawWindow(g, 218, 170, 11, LT("受注開発"));
        DrawBox(g, 18, 85, 220, 179);

        // Scroll area covering ListMax contracts with 5 visible.
        GameView.AddTouch(g, 12, 220, 86, 3, 91, 1048576, TouchOption.Create(GameForm.ListMax, 5));
        
        g.SetColor(Graphics.GetColorOfRGB(159, 189, 255));
        apdat_.frmGame_.FillRect(g, 27, 106 + 16 * GameForm.StatusY - 13, 186, 14);
        g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));

        apdat_.frmGame_.DrawString(g, LT("仕事内容"), 31, 82);        
        TextLayout.Draw(g, LT("報酬"), 185, 70, 40, 11, g.GetColor(), 0, 32);
        for(i = 0; i < 5; ++i)
        {
          if((GameForm.FormY + i) < GameForm.ListMax)
          {
            g.SetColor(Graphics.GetColorOfRGB(70, 50, 90));
            apdat_.frmGame_.DrawString(g, GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.List[GameForm.FormY + i]]], 31, 106 + 16 * i);
            apdat_.frmGame_.DrawString(g, YEN("万", GameForm.ZyuchuHousyu[GameForm.List[GameForm.FormY + i]]), 209, 106 + 16 * i, 1);
          }
          // Each slot registers a row touch ID 917504|i. Empty slots pass a null option.
          GameView.AddTouch(g, 11, 27, 106 + 16 * i - 13, 186, 14, 917504 | i, (GameForm.FormY + i) < GameForm.ListMax ? TouchOption.Create(16).Margin(27, 0, 3, 2) : null);
        }

        // The detail part is skipped when the cursor row is past the end of the list.
        if((GameForm.FormY + GameForm.StatusY) < GameForm.ListMax)
        {
          g.SetColor(Graphics.GetColorOfRGB(60, 100, 200));
          TextLayout.Draw(g, LT("納期"), 29, 182, 35, 12, g.GetColor(), 0, 32);
          TextLayout.Draw(g, LT("報酬"), 29, 199, 25, 12, g.GetColor(), 0, 32);
          g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
          apdat_.frmGame_.DrawString(g, StringUtil.Replace(LT("<0>週"),java.lang.JString.ValueOf(GameForm.ZyuchuSimekiri[GameForm.List[GameForm.FormY + GameForm.StatusY]])), 101, 194, 1);
          apdat_.frmGame_.DrawString(g, YEN("万", GameForm.ZyuchuHousyu[GameForm.List[GameForm.FormY + GameForm.StatusY]]), 101, 211, 1);
          ub = 0;
          // Only stats with a requirement above 0 are listed. ub counts the drawn ones, so they
          // stack at 17-pixel steps without gaps.
          for(i = 0; i < 4; ++i)
          {
            if(GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][i] > 0)
            {
              apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 110, 179 + 17 * ub, 
                132 + 18 * i, 111, 18, 18);

              var font = new Font();
              var size = font.GetSize();
              font.SetSize(10, true);
              g.SetFont(font);
              g.SetColor(60, 100, 200);
              TextLayout.Draw(g, LT(category[i]), 135, 182 + 17 * ub + 1, 45, 10, g.GetColor(), 0, 32);
              font.SetSize(size, true);
              g.SetFont(font);

              // Requirement digits are drawn right to left from row 139 at source x digit*10: ones
              // at 200, tens at 191 from 10, hundreds at 182 from 100. Example: 125 draws 5, 2 and
              // 1.
              apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 200, 183 + 17 * ub,
              GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][i] % 10 * 10, 139, 10, 11);
              if(GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][i] >= 10)
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 191, 183 + 17 * ub,
                GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][i] / 10 % 10 * 10, 139, 10, 11);
              if(GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][i] >= 100)
                apdat_.frmGame_.DrawImage(g, GameForm.imgMain, 182, 183 + 17 * ub,
                GameForm.ZyuchuPara[GameForm.List[GameForm.FormY + GameForm.StatusY]][i] / 100 % 10 * 10, 139, 10, 11);
              ub++;
            }
          }
        }
      }
      if(GameForm.ModeForm == 29)
      {
        string[] str = { LT("宣伝広告"), LT("ｱｲﾃﾑ使用"), LT("席替え") };
        // A three-item menu: advertising, item use and seat change. Its y moves 25 pixels per
        // MenuSubY step, and StatusY marks the cursor.
        DrawMenu(g, str, 84, 25 + GameForm.MenuSubY * 25, GameForm.StatusY, 81);
      }
    }

  }
}

/*
 * Handles at most one queued event per call, then steps the call-driven sequence shown while
 * ModeForm is 43. The scan takes the lowest slot n with EventMode[n] above zero, but only while
 * ModeForm and MainMode are both 0. It copies EventTemp[n] and EventTemp2[n] into EventSuzi and
 * EventSuzi2, and the block for that EventMode value builds text for AddKaiwa and sets follow-up
 * state such as KaiwaNextAction, ZinkoHenka or ModeForm. The slot is then cleared and EventMax
 * recounted. The ModeForm 43 part advances page 3 or 4 by one call, and FormTime 0 marks the first
 * call.
 */
using System;
using System.Collections.Generic;
using bririlin.unity.util;

namespace form
{
    public partial class GameForm
    {
        /// <summary>
        /// Each call dispatches at most one queued event, so several pending events take several
        /// calls. The ModeForm 43 section below runs in the same call whether or not an event was
        /// handled. Events that open a form hold back later events, because the scan only
        /// dispatches while ModeForm and MainMode are 0.
        /// </summary>
        public void DoEvent()
        {
            int i;
            {
                // These scratch locals are shared by all event blocks and mean different things in
                // each. For example, yy is an AddKaiwa type in event 1, a GameZinko limit in event
                // 19 and a row-0 total in event 22. val is a title number, a milestone, a salary
                // sum or a cap, depending on the block.
                int j;
                int k;
                int val;
                int yy;
                int up;
                int link;
                string MSG;
                // Index order decides priority. When several slots are pending, the lowest index
                // is handled first, and the break after the dispatched block ends the scan.
                for (int n = 0; n < EventMode.Length; n++)
                {
                    // A slot with EventMode 0 or below is empty. The ModeForm and MainMode test is
                    // repeated for each slot but gives the same answer for all of them within one
                    // call, so either the first pending slot is handled or none is.
                    if ((!((EventMode[n] <= 0)) && (ModeForm == 0) && (MainMode == 0)))
                    {
                        // EventSuzi and EventSuzi2 carry the two parameters queued with the event.
                        // Each block reads them its own way, for example as a hard index, a game
                        // slot, a parameter index or a message selector.
                        EventSuzi = EventTemp[n];
                        EventSuzi2 = EventTemp2[n];
                        // Event 1 fires when the current work finishes. Every human with
                        // HumanEnabled above 0 first gets CallBallEnd(i, 2). KikakuMode 5, 7 and 8
                        // only show a message and queue KaiwaNextAction 3, 30 or 27. Any other
                        // mode assigns a game slot and a title and reports the result.
                        if ((EventMode[n] == 1))
                        {
                            for (i = 0; (i < HumanMax); i++)
                            {
                                if ((HumanEnabled[i] > 0))
                                {
                                    CallBallEnd(i, 2);
                                }
                            }
                            if ((KikakuMode == 5))
                            {
                                MSG = StringUtil.Replace(LT("受注開発していた、|<0>が完成しました。さっそく納品しましょう。"), AnkenName[ZyuchuAnken[KikakuZyuchu]]);
                                AddKaiwa(MSG, 0);
                                KaiwaNextAction = 3;
                            } else
                            {
                                if ((KikakuMode == 7))
                                {
                                    MSG = "自社ハード開発の前半工程が完了しました!!/これから後半工程に入ります。";
                                    AddKaiwa(LT(MSG), 0);
                                    KaiwaNextAction = 30;
                                } else
                                {
                                    if ((KikakuMode == 8))
                                    {
                                        MSG = LT("ついに自社ハードが完成しました!!あとは名前をつければ出荷が開始されます。/自社ハードは販売終了がありませんし、ゲームソフトを発売すればハードの出荷数も延びます。");
                                        AddKaiwa(MSG, 0);
                                        KaiwaNextAction = 27;
                                    } else
                                    {
                                        // The finished game takes the first slot whose GameEnabled
                                        // is 0. GameIndex stays -1 only when every slot is in use.
                                        GameIndex = -1;
                                        for (i = 0; (i < GameEnabled.Length); i++)
                                        {
                                            if ((GameEnabled[i] == 0))
                                            {
                                                GameIndex = i;
                                                break;
                                            }
                                        }
                                        // With no free slot, the slot with the smallest GameDay is
                                        // reused. Every index goes into List, List is
                                        // insertion-sorted by GameDay ascending, and List[0] is
                                        // taken and its GameEnabled reset to 0. Example: GameDay
                                        // {30, 12, 45} sorts List to {1, 0, 2}, so slot 1 is
                                        // overwritten. The strict < keeps lower indexes first on
                                        // equal days.
                                        if ((GameIndex == -1))
                                        {
                                            // List is shared scratch storage that other blocks
                                            // also fill. It must hold at least GameEnabled.Length
                                            // entries, and this overwrites that many from the
                                            // start.
                                            ListMax = 0;
                                            for (i = 0; (i < GameEnabled.Length); i++)
                                            {
                                                List[ListMax++] = i;
                                            }
                                            for (i = 0; (i < ListMax); i++)
                                            {
                                                for (j = i; (j > 0); j--)
                                                {
                                                    if ((GameDay[List[j]] < GameDay[List[(j - 1)]]))
                                                    {
                                                        k = List[(j - 1)];
                                                        List[(j - 1)] = List[j];
                                                        List[j] = k;
                                                    } else
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            GameIndex = List[0];
                                            GameEnabled[GameIndex] = 0;
                                        }
                                        // KikakuSeries -1 means there is no source series, so the
                                        // title is a numbered default built from KikakuProject +
                                        // 1; project 0 is numbered 1. Otherwise the title is built
                                        // from the stored series name of entry KikakuSeries with a
                                        // number appended.
                                        if ((KikakuSeries == -1))
                                        {
                                            GameTitle[GameIndex] = StringUtil.Replace(LT("ゲーム 第<0>作"), ((KikakuProject + 1)).ToString());
                                        } else
                                        {
                                            // val is the number appended to the series name: the
                                            // source's GameSeriesTime plus 2. A source whose
                                            // GameSeriesTime is 0 gives 2.
                                            MSG = GameSeriesMoto[KikakuSeries];
                                            val = (GameSeriesTime[KikakuSeries] + 2);
                                            // A null source name is replaced by a placeholder for
                                            // this title. Placeholder strings are also written
                                            // into GameHardName and GameSeriesMoto for entry
                                            // KikakuSeries when they are null, so later reads of
                                            // that entry get a string. An existing GameHardName is
                                            // kept.
                                            if ((MSG == null))
                                            {
                                                MSG = LT("続編のｹﾞｰﾑ");
                                                if ((GameHardName[KikakuSeries] == null))
                                                {
                                                    GameHardName[KikakuSeries] = LT("ﾊｰﾄﾞ名");
                                                }
                                                if ((GameSeriesMoto[KikakuSeries] == null))
                                                {
                                                    GameSeriesMoto[KikakuSeries] = LT("ｼﾘｰｽﾞ元名");
                                                }
                                            }
                                            // Shortens the name from the end until the name plus
                                            // the number measures at most 84 with
                                            // font.StringWidth, then stores the first fit.
                                            // Example: a 10-character name tries 10, then 9, then
                                            // 8 characters, each followed by val. If not even one
                                            // character plus the number fits, the loop ends
                                            // without a match and the title is the full name with
                                            // no number.
                                            for (i = 0; (i < MSG.Length); i++)
                                            {
                                                if ((font.StringWidth((MSG.Substring(0, (MSG.Length - i)) + val)) <= 84))
                                                {
                                                    MSG = (MSG.Substring(0, (MSG.Length - i)) + val);
                                                    break;
                                                }
                                            }
                                            GameTitle[GameIndex] = MSG;
                                        }
                                        // yy is the AddKaiwa type used at the end of this path. It
                                        // is 17 by default and 0 only when the first-stage branch
                                        // moves to KikakuMode 1 below. StatusX is set to 1 on
                                        // every pass through here.
                                        yy = 17;
                                        StatusX = 1;
                                        // When KikakuPara[4] is 0, KikakuMode 0 is moved to 1
                                        // here, so the next test takes the final branch in this
                                        // same call. A project only stops in the first-stage
                                        // branch when KikakuPara[4] is 1 or more.
                                        if ((KikakuPara[4] == 0) && (KikakuMode == 0))
                                        {
                                            KikakuMode = 1;
                                        }
                                        // The first-stage branch reports completion. When
                                        // KikakuPara[4] is 1 or more, it switches to KikakuMode 1
                                        // and appends the follow-on text, and KikakuMode 2 is not
                                        // reached in this call. A later event 1 in KikakuMode 1
                                        // then runs the final branch, taking a slot and title
                                        // again on that pass.
                                        if ((KikakuMode == 0))
                                        {
                                            if ((KikakuSeries == -1))
                                            {
                                                MSG = LT("開発中のゲームが完成しました。");
                                            } else
                                            {
                                                // KikakuSeries indexes GameTitle here as well as the
                                                // GameSeries arrays above, so it is used as a game
                                                // slot index.
                                                MSG = StringUtil.Replace(LT("『<0>』の続編の開発が完了しました。"), GameTitle[KikakuSeries]);
                                            }
                                            if ((KikakuPara[4] >= 1))
                                            {
                                                KikakuMode = 1;
                                                yy = 0;
                                                // HelpTalk entries are show-once flags throughout
                                                // this method. While an entry is 0, the longer
                                                // explanation is appended and the entry is set to 1;
                                                // after that, only the short text is used.
                                                if ((HelpTalk[5] == 0))
                                                {
                                                    HelpTalk[5] = 1;
                                                    MSG = (MSG + LT("/これから開発中に発生していたバグ取り作業に入ります。/バグは消すたびに研究データが手に入り、社員のﾚﾍﾞﾙｱｯﾌﾟなどに使えます。/また開発中のゲーム情報の画面からバグが残っていても出荷することができます。"));
                                                } else
                                                {
                                                    MSG = (MSG + LT("/これからバグ取り作業に入りますが、途中でも出荷できます。"));
                                                }
                                            }
                                        } else
                                        {
                                            // Final branch. The opening line counts the company's
                                            // releases: GameMax 0 gives the first-work text,
                                            // otherwise GameMax + 1 is inserted, so GameMax 4
                                            // announces the fifth.
                                            if ((KikakuSeries == -1))
                                            {
                                                if ((GameMax == 0))
                                                {
                                                    MSG = LT("記念すべき１作品目のゲームソフトがついに完成しました!!");
                                                } else
                                                {
                                                    MSG = StringUtil.Replace(LT("<0>作品目のゲームソフトがついに完成しました!!"), (GameMax + 1).ToString());
                                                }
                                            } else
                                            {
                                                MSG = StringUtil.Replace(LT("開発中だった|『<0>』の続編が|ついに完成しました!!"), GameTitle[KikakuSeries]);
                                            }
                                            // NewParaBest is rebuilt with 7 entries on every
                                            // completion. KaishaParaBest keeps the highest value
                                            // ever reached for each parameter. A NewParaBest entry
                                            // becomes 1 only when a new best is set and GameMax is
                                            // already 1 or more, so the first game raises the
                                            // bests without flagging them. The loop runs over
                                            // KaishaParaBest.Length, which must not exceed 7.
                                            NewParaBest = new int[7];
                                            for (i = 0; (i < KaishaParaBest.Length); i++)
                                            {
                                                if ((KaishaParaBest[i] < KikakuPara[i]))
                                                {
                                                    KaishaParaBest[i] = KikakuPara[i];
                                                    if ((GameMax >= 1))
                                                    {
                                                        NewParaBest[i] = 1;
                                                    }
                                                }
                                            }
                                            // Every occupied ZisyaSyain seat from index 1 up gets
                                            // HumanWait 40 on its human, found through SyainHuman.
                                            // Seat 0 and negative seats are skipped.
                                            for (i = 1; (i < KaishaZisyaMax); i++)
                                            {
                                                if ((ZisyaSyain[i] >= 0))
                                                {
                                                    HumanWait[SyainHuman[ZisyaSyain[i]]] = 40;
                                                }
                                            }
                                            // link becomes the index of the highest of
                                            // KikakuPara[0..3]. Because the test is strict, ties
                                            // keep the lower index. Example: {40, 55, 55, 10}
                                            // gives link 1, and ParaName[1] is named in the text.
                                            link = 0;
                                            for (i = 0; (i < 4); i++)
                                            {
                                                if ((KikakuPara[i] > KikakuPara[link]))
                                                {
                                                    link = i;
                                                }
                                            }
                                            // The comment tier depends only on that highest value:
                                            // up to 30, up to 60, up to 100, or above.
                                            if ((KikakuPara[link] <= 30))
                                            {
                                                MSG = (MSG + StringUtil.Replace(LT("/今回は<0>が高いものの、全体は低調です…"), ParaName[link]));
                                            } else
                                            {
                                                if ((KikakuPara[link] <= 60))
                                                {
                                                    MSG = (MSG + StringUtil.Replace(LT("/今回は<0>が高くて良い傾向です。"), ParaName[link]));
                                                } else
                                                {
                                                    if ((KikakuPara[link] <= 100))
                                                    {
                                                        MSG = (MSG + StringUtil.Replace(LT("/今回は<0>が高く期待が持てるんじゃないでしょうか。"), ParaName[link]));
                                                    } else
                                                    {
                                                        MSG = (MSG + StringUtil.Replace(LT("/今回は<0>が高く殿堂入りが期待できます!!"), ParaName[link]));
                                                    }
                                                }
                                            }
                                            // up is the KumiZyanruNaiyo rating of the project's
                                            // pair, reached through ZyanruPoint and NaiyoPoint.
                                            // Only 2, 4 and 5 append a sentence; 1, 3 and any
                                            // other value leave the message as it is.
                                            up = KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]];
                                            if ((up == 1))
                                            {
                                            } else
                                            {
                                                if ((up == 2))
                                                {
                                                    MSG = (MSG + LT("/組み合わせの良さは売上にも大きくプラスしそうですよ!!"));
                                                } else
                                                {
                                                    if ((up == 3))
                                                    {
                                                    } else
                                                    {
                                                        if ((up == 4))
                                                        {
                                                            MSG = (MSG + LT("/組み合わせの悪さは売上げに影響が出てしまうかもしれません…"));
                                                        } else
                                                        {
                                                            if ((up == 5))
                                                            {
                                                                MSG = (MSG + LT("/組み合わせの奇抜さはどこまで受け入れられるか不安ですね…"));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Only the final branch sets KikakuMode 2.
                                            KikakuMode = 2;
                                        }
                                        // yy is 0 when the first-stage branch switched to
                                        // KikakuMode 1 in this call, and 17 in every other case,
                                        // including the final report.
                                        AddKaiwa(MSG, yy);
                                    }
                                }
                            }
                        }
                        // Event 2 opens the presentation sequence in one of two forms chosen by
                        // EventSuzi2: 0 announces hard EventSuzi and 1 runs the yearly awards.
                        // Both first reset the HardHappyou and DexPanel fields and set the opening
                        // HardHappyouMemo. Any other EventSuzi2 stops after that reset with no
                        // dialog.
                        if ((EventMode[n] == 2))
                        {
                            // FormTime is reset so that the next call-driven page starts from its
                            // first call.
                            FormTime = 0;
                            HardHappyouMode = 0;
                            HardHappyouOpen = 0;
                            HardHappyouHand = 0;
                            DexPanelMode = 0;
                            DexPanelTime = 0;
                            HardHappyouMemo = LT("みなさん、こんにちは");
                            if ((EventSuzi2 == 0))
                            {
                                // The announced hard becomes HardEnabled 2 and gets HardDay =
                                // TimeDay before the dialog. MakerName(HardMaker[...]) supplies
                                // the maker in the text, and KaiwaNextAction 6 follows.
                                DexIndex = 0;
                                HardIndex = EventSuzi;
                                HardEnabled[HardIndex] = 2;
                                HardDay[HardIndex] = TimeDay;
                                MSG = StringUtil.Replace(LT("なんと、|<0>社が新しいハードを発表するという情報が入ってきました。/さっそく発表会場に足を運んでみましょう!!"), MakerName(HardMaker[HardIndex]));
                                AddKaiwa(MSG, 0);
                                KaiwaNextAction = 6;
                            } else
                            {
                                if ((EventSuzi2 == 1))
                                {
                                    DexIndex = 1;
                                    // Each of the five award slots starts as
                                    // -(Rndm(TaisyoMotoCorpMax)) - 1, which is always negative.
                                    // The payout loop below only acts on values of 0 or more, so
                                    // an award keeps this value unless a game here wins it.
                                    // Example: a roll of 2 gives -3.
                                    for (i = 0; (i < 5); i++)
                                    {
                                        DexZyusyoGame[i] = (-(Rndm(TaisyoMotoCorpMax)) - 1);
                                    }
                                    // Entries are the slots with GameEnabled 1 or more whose
                                    // release year matches the current year.
                                    ListMax = 0;
                                    for (i = 0; (i < GameEnabled.Length); i++)
                                    {
                                        // Only games released this year enter: (TimeDay /
                                        // WEEKS_PER_YEAR) + 1 is the year number, the same value
                                        // written into the award history below.
                                        if (((GameEnabled[i] >= 1) && (((TimeDay / WEEKS_PER_YEAR) + 1) == ((GameDay[i] / WEEKS_PER_YEAR) + 1))))
                                        {
                                            List[ListMax++] = i;
                                        }
                                    }
                                    // flag and score are indexed by game slot (List[i]), so
                                    // GameEnabled.Length must not exceed 32.
                                    int[] flag = new int[32];
                                    int[] score = new int[32];
                                    // TaisyoCorpMax starts again from TaisyoMotoCorpMax, and each
                                    // entry is added through AddTaisyoCorp with its title and
                                    // KaishaName. The Print of its first four parameters runs only
                                    // when cfg.MyConfig.PRINT is set.
                                    TaisyoCorpMax = TaisyoMotoCorpMax;
                                    if (cfg.MyConfig.PRINT)
                                    {
                                        Print("ゲームデックス候補--");
                                    }
                                    for (i = 0; (i < ListMax); i++)
                                    {
                                        if (cfg.MyConfig.PRINT)
                                        {
                                            Print((GameTitle[List[i]] + " " + GamePara[List[i]][0] + " " + GamePara[List[i]][1] + " " + GamePara[List[i]][2] + " " + GamePara[List[i]][3]));
                                        }
                                        AddTaisyoCorp(GameTitle[List[i]], KaishaName);
                                    }
                                    // Awards are settled from j = 4 down to 0, so the higher
                                    // awards choose first, and flag stops a game that has already
                                    // won from being scored again. For each award, every eligible
                                    // unflagged entry gets a score, and map records its position
                                    // in List.
                                    for (j = 4; (j >= 0); j--)
                                    {
                                        int up_cnt = 0;
                                        int[] map = new int[32];
                                        // score is recreated for each award, so only scores given
                                        // under the current j are compared. map likewise starts
                                        // empty, and up_cnt counts its entries.
                                        score = new int[32];
                                        for (i = 0; (i < ListMax); i++)
                                        {
                                            if ((flag[List[i]] == 0))
                                            {
                                                up = KumiZyanruNaiyo[ZyanruPoint[GameZyanru[List[i]]]][NaiyoPoint[GameNaiyo[List[i]]]];
                                                // Award 4 needs parameters 0 and 1 at 160 or more,
                                                // parameters 2 and 3 at 150 or more, and a rating up
                                                // of 1, 2 or 5. The score is parameter 0 plus
                                                // parameter 1.
                                                if (((j == 4) && (GamePara[List[i]][0] >= 160) && (GamePara[List[i]][1] >= 160) && (GamePara[List[i]][2] >= 150) && (GamePara[List[i]][3] >= 150)))
                                                {
                                                    if (((up == 1) || (up == 2) || (up == 5)))
                                                    {
                                                        score[List[i]] = (GamePara[List[i]][0] + GamePara[List[i]][1]);
                                                        map[up_cnt] = i;
                                                        up_cnt++;
                                                    }
                                                }
                                                // Award 3 needs parameter 0 at 100 or
                                                // more and any one of the other three at 90 or more.
                                                if (((j == 3) && (GamePara[List[i]][0] >= 100)))
                                                {
                                                    if (((GamePara[List[i]][1] >= 90) || (GamePara[List[i]][2] >= 90) || (GamePara[List[i]][3] >= 90)))
                                                    {
                                                        score[List[i]] = (GamePara[List[i]][0] + GamePara[List[i]][1]);
                                                        map[up_cnt] = i;
                                                        up_cnt++;
                                                    }
                                                }
                                                // Award 2 is only considered while EventCall[23] is
                                                // above 0, and this block increments EventCall[23]
                                                // after each ceremony. It takes rating 3 with
                                                // parameter 0 or 1 at 25 or less, or rating 4 with
                                                // either at 40 or less or a Rndm(10) result of 0.
                                                // The score is the negated sum of parameters 0 and
                                                // 1, so the lowest sum sorts first.
                                                if (((EventCall[23] > 0) && (j == 2)))
                                                {
                                                    if ((((up == 3) && ((GamePara[List[i]][0] <= 25) || (GamePara[List[i]][1] <= 25))) || ((up == 4) && (((GamePara[List[i]][0] <= 40) || (GamePara[List[i]][1] <= 40)) || (Rndm(10) == 0)))))
                                                    {
                                                        score[List[i]] = (-(GamePara[List[i]][0] + GamePara[List[i]][1]));
                                                        map[up_cnt] = i;
                                                        up_cnt++;
                                                    }
                                                }
                                                // Award 1 needs parameter 1 at 30 or more and
                                                // parameter 3 at 50 or more, and scores their sum.
                                                // Award 0 does the same with parameters 0 and 2.
                                                if (((j == 1) && (GamePara[List[i]][1] >= 30) && (GamePara[List[i]][3] >= 50)))
                                                {
                                                    score[List[i]] = (GamePara[List[i]][1] + GamePara[List[i]][3]);
                                                    map[up_cnt] = i;
                                                    up_cnt++;
                                                }
                                                if (((j == 0) && (GamePara[List[i]][0] >= 30) && (GamePara[List[i]][2] >= 50)))
                                                {
                                                    score[List[i]] = (GamePara[List[i]][0] + GamePara[List[i]][2]);
                                                    map[up_cnt] = i;
                                                    up_cnt++;
                                                }
                                            }
                                        }
                                        // map is insertion-sorted by descending score; the strict
                                        // > keeps the earlier List position first on ties. The top
                                        // entry is flagged and its game slot stored in
                                        // DexZyusyoGame[j]. Example: scores 300, 340, 300 at map
                                        // {0, 1, 2} sort to {1, 0, 2}, so the second entry wins.
                                        // An award with up_cnt 0 keeps its negative value.
                                        if ((up_cnt > 0))
                                        {
                                            for (int m = 0; (m < up_cnt); m++)
                                            {
                                                for (int l = m; (l > 0); l--)
                                                {
                                                    if ((score[List[map[l]]] > score[List[map[(l - 1)]]]))
                                                    {
                                                        k = map[(l - 1)];
                                                        map[(l - 1)] = map[l];
                                                        map[l] = k;
                                                    } else
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            flag[List[map[0]]] = 1;
                                            DexZyusyoGame[j] = List[map[0]];
                                        }
                                    }
                                    // For each award won by a game here, TaisyoSyokin[i] is added
                                    // to KaiwaNextShikin with mode 0. The award's five-place
                                    // history then shifts one place toward the end: place 4 takes
                                    // place 3, down to place 1 taking place 0, so the oldest is
                                    // dropped. Place 0 gets the year number and title, and
                                    // TaisyoZyusyoMax[i] counts the wins.
                                    for (i = 0; (i < 5); i++)
                                    {
                                        if ((DexZyusyoGame[i] >= 0))
                                        {
                                            KaiwaNextShikin = (KaiwaNextShikin + TaisyoSyokin[i]);
                                            KaiwaNextShikinMode = 0;
                                            for (j = 0; (j < 4); j++)
                                            {
                                                TaisyoZyusyoYear[i][(5 - j - 1)] = TaisyoZyusyoYear[i][(5 - j - 2)];
                                                TaisyoZyusyoName[i][(5 - j - 1)] = TaisyoZyusyoName[i][(5 - j - 2)];
                                            }
                                            TaisyoZyusyoYear[i][0] = ((TimeDay / WEEKS_PER_YEAR) + 1);
                                            TaisyoZyusyoName[i][0] = GameTitle[DexZyusyoGame[i]];
                                            TaisyoZyusyoMax[i]++;
                                        }
                                    }
                                    EventCall[23]++;
                                    MSG = LT("いよいよ日本ゲーム発展大賞の時期になりました。/今年発売されたゲームソフトに対して、いくつかの賞が設定されています。");
                                    // With no entries, the text says so and no KaiwaNextAction is
                                    // set. Otherwise KaishaName and ListMax, joined with a tab as
                                    // elsewhere in this method, fill the template's two slots, and
                                    // KaiwaNextAction 6 follows.
                                    if ((ListMax == 0))
                                    {
                                        MSG = (MSG + LT("/しかし今年は自社からのエントリーは無かったようです…来年に期待しましょう。"));
                                    } else
                                    {
                                        string up2 = (KaishaName + "\t" + ListMax);
                                        MSG = (MSG + StringUtil.Replace(LT("/<0>からは<1>作がエントリーされたようです。|受賞できるか楽しみですね!!/さあ会場に足を運んでみましょう。"), up2));
                                        KaiwaNextAction = 6;
                                    }
                                    AddKaiwa(MSG, 0);
                                }
                            }
                        }
                        // Event 3 produces applicants for recruitment method BosyuKetteiIndex.
                        // Each method sets yosan, the number of draws, and point, the
                        // SyainBosyuPoint level it reaches. Method 0 gives 2 + Rndm(2) draws at
                        // point 0; method 5 gives 7 + Rndm(3) draws at point 4 + Rndm(2). Any
                        // index above 5 leaves both at 0, so no one is drawn.
                        if ((EventMode[n] == 3))
                        {
                            int SA_cnt;
                            int[] flag = new int[SyainMax];
                            int[] faceData = new int[SyainMax];
                            int yosan = 0;
                            int point = 0;
                            if ((BosyuKetteiIndex == 0))
                            {
                                yosan = (2 + Rndm(2));
                                point = 0;
                            } else
                            {
                                if ((BosyuKetteiIndex == 1))
                                {
                                    yosan = (4 + Rndm(2));
                                    point = 0;
                                } else
                                {
                                    if ((BosyuKetteiIndex == 2))
                                    {
                                        yosan = (4 + Rndm(2));
                                        point = 1;
                                    } else
                                    {
                                        if ((BosyuKetteiIndex == 3))
                                        {
                                            yosan = (5 + Rndm(2));
                                            point = (2 + Rndm(2));
                                        } else
                                        {
                                            if ((BosyuKetteiIndex == 4))
                                            {
                                                yosan = (6 + Rndm(3));
                                                point = (3 + Rndm(2));
                                            } else
                                            {
                                                if ((BosyuKetteiIndex == 5))
                                                {
                                                    yosan = (7 + Rndm(3));
                                                    point = (4 + Rndm(2));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Each draw lists every unpicked entry with SyainEnabled 1 and
                            // SyainSyurui 0 whose SyainBosyuPoint is at most 5 and the office
                            // allows. Its point must lie in point - 1 .. point, or equal point + 1
                            // on a Rndm(10) result of 0. One listed entry is picked with
                            // Rndm(SA_cnt) and flagged so it cannot be drawn again. A draw with
                            // nothing listed adds no one.
                            KoyoListMax = 0;
                            for (j = 0; (j < yosan); j++)
                            {
                                SA_cnt = 0;
                                for (i = 0; (i < SyainMax); i++)
                                {
                                    if (((flag[i] == 0) && (SyainEnabled[i] == 1) && (SyainSyurui[i] == 0)))
                                    {
                                        val = 0;
                                        if ((SyainBosyuPoint[i] <= 5))
                                        {
                                            if ((((SyainBosyuPoint[i] <= point) && (SyainBosyuPoint[i] >= (point - 1))) || ((SyainBosyuPoint[i] == (point + 1)) && (Rndm(10) == 0))))
                                            {
                                                // KaishaOffice caps the accepted SyainBosyuPoint at
                                                // 1, 3 or 5 for offices 0, 1 and 2. Example: point 2
                                                // in office 1 accepts 1 and 2, and 3 on the extra
                                                // roll; in office 0 only 1 passes.
                                                if (((KaishaOffice == 0) && (SyainBosyuPoint[i] <= 1)) || ((KaishaOffice == 1) && (SyainBosyuPoint[i] <= 3)) || ((KaishaOffice == 2) && (SyainBosyuPoint[i] <= 5)))
                                                {
                                                    val = 1;
                                                }
                                            }
                                        }
                                        if ((val == 1))
                                        {
                                            faceData[SA_cnt++] = i;
                                        }
                                    }
                                }
                                if ((SA_cnt > 0))
                                {
                                    val = faceData[Rndm(SA_cnt)];
                                    KoyoList[KoyoListMax++] = val;
                                    flag[val] = 1;
                                }
                            }
                            // Five fixed entries, SyainPointIndex[90] to [94], are appended after
                            // the draws. Each needs its EventCall entry (70 to 74) at 2, a method
                            // index of at least 3, 4, 5, 5 and 5 respectively, and an enabled
                            // entry. They are appended directly, without the flag or office checks
                            // used above.
                            if ((EventCall[70] == 2) && (BosyuKetteiIndex >= 3) && (SyainEnabled[SyainPointIndex[90]] == 1))
                            {
                                KoyoList[KoyoListMax++] = SyainPointIndex[90];
                            }
                            if ((EventCall[71] == 2) && (BosyuKetteiIndex >= 4) && (SyainEnabled[SyainPointIndex[91]] == 1))
                            {
                                KoyoList[KoyoListMax++] = SyainPointIndex[91];
                            }
                            if ((EventCall[72] == 2) && (BosyuKetteiIndex >= 5) && (SyainEnabled[SyainPointIndex[92]] == 1))
                            {
                                KoyoList[KoyoListMax++] = SyainPointIndex[92];
                            }
                            if ((EventCall[73] == 2) && (BosyuKetteiIndex >= 5) && (SyainEnabled[SyainPointIndex[93]] == 1))
                            {
                                KoyoList[KoyoListMax++] = SyainPointIndex[93];
                            }
                            if ((EventCall[74] == 2) && (BosyuKetteiIndex >= 5) && (SyainEnabled[SyainPointIndex[94]] == 1))
                            {
                                KoyoList[KoyoListMax++] = SyainPointIndex[94];
                            }
                            // With at least one applicant, StatusX, StatusY and FormY are reset,
                            // FormPageNow becomes 2 and AddKaiwa gets type 19. With none, it gets
                            // type 0 and the page state is left alone.
                            int Type = 0;
                            if ((KoyoListMax > 0))
                            {
                                StatusX = 0;
                                StatusY = 0;
                                FormY = 0;
                                FormPageNow = 2;
                                Type = 19;
                            } else
                            {
                                Type = 0;
                            }
                            // BosyuName[BosyuKetteiIndex] names the method in the text. Then comes
                            // either the zero-applicant text or the count from KoyoListMax, with a
                            // show-once hint through HelpTalk[16].
                            MSG = StringUtil.Replace(LT("先日の『<0>』で募った入社希望者の結果が出ました…/"), BosyuName[BosyuKetteiIndex]);
                            if ((KoyoListMax == 0))
                            {
                                MSG = (MSG + LT("応募は0件でした…|次は他の方法で募集をかけてみましょう…"));
                            } else
                            {
                                MSG = (MSG + StringUtil.Replace(LT("なんと、|<0>人の応募がありました!!|誰を採用しましょう。"), KoyoListMax.ToString()));
                                if ((HelpTalk[16] == 0))
                                {
                                    HelpTalk[16] = 1;
                                    MSG = (MSG + LT("/なお、スクロールバーを下に移動すれば過去の職歴も見れますよ。"));
                                }
                            }
                            AddKaiwa(MSG, Type);
                        }
                        // Event 4 makes order EventSuzi the current ZyuchuIndex, names its
                        // AnkenName in the text and queues KaiwaNextAction 9.
                        if ((EventMode[n] == 4))
                        {
                            ZyuchuIndex = EventSuzi;
                            MSG = StringUtil.Replace(LT("<0>の納期がきてしまいました。"), AnkenName[ZyuchuAnken[ZyuchuIndex]]);
                            AddKaiwa(MSG, 0);
                            KaiwaNextAction = 9;
                        }
                        // Event 5 builds a request from the SyainIndex entry linked to human
                        // EventSuzi through HumanSyain. It asks to raise one parameter,
                        // ChosenMode, for cost ChosenHiyou, and resets ChosenBomb to 0 and
                        // ChosenData to 20 on the way.
                        if ((EventMode[n] == 5))
                        {
                            SyainIndex = HumanSyain[EventSuzi];
                            ChosenBomb = 0;
                            // In KikakuMode 5, ChosenMode is drawn from the parameters where the
                            // order's ZyuchuPara still exceeds KikakuPara. If none does,
                            // ChosenMode keeps the value it already had.
                            if ((KikakuMode == 5))
                            {
                                int id = 0;
                                int[] ef = new int[4];
                                for (i = 0; (i < 4); i++)
                                {
                                    if (((ZyuchuPara[KikakuZyuchu][i] - KikakuPara[i]) > 0))
                                    {
                                        ef[id++] = i;
                                    }
                                }
                                if ((id > 0))
                                {
                                    ChosenMode = ef[Rndm(id)];
                                }
                            } else
                            {
                                // In KikakuMode 7 and 8, the candidates are the parameters still
                                // below KikakuNewHardPara. Every other mode takes Rndm(4) among
                                // all four.
                                if (((KikakuMode == 7) || (KikakuMode == 8)))
                                {
                                    int F = 0;
                                    int[] dg = new int[4];
                                    for (i = 0; (i < 4); i++)
                                    {
                                        if (((KikakuNewHardPara[i] - KikakuPara[i]) > 0))
                                        {
                                            dg[F++] = i;
                                        }
                                    }
                                    ChosenMode = dg[Rndm(F)];
                                } else
                                {
                                    ChosenMode = Rndm(4);
                                }
                            }
                            // ChosenHiyou is Shikin / 20 rounded down to a multiple of 10, then
                            // clamped to 500..8000. Example: Shikin 45000 gives 2250. Shikin 5000
                            // gives 250, raised to 500. Shikin 400000 gives 20000, lowered to
                            // 8000.
                            ChosenData = 20;
                            ChosenHiyou = (((Shikin / 20) / 10) * 10);
                            if ((ChosenHiyou < 500))
                            {
                                ChosenHiyou = 500;
                            }
                            if ((ChosenHiyou > 8000))
                            {
                                ChosenHiyou = 8000;
                            }
                            // The text names the order and the parameter in KikakuMode 5, only the
                            // parameter in modes 7 and 8, and the parameter of the game in
                            // progress otherwise.
                            if ((KikakuMode == 5))
                            {
                                string link3 = (AnkenName[ZyuchuAnken[KikakuZyuchu]] + "\t" + ParaName[ChosenMode]);
                                MSG = StringUtil.Replace(LT("社長。/<0>の|<1>アップに挑戦したいのですが。許可を頂けるでしょうか…"), link3);
                            } else
                            {
                                if (((KikakuMode == 7) || (KikakuMode == 8)))
                                {
                                    MSG = StringUtil.Replace(LT("社長。/自社ハード開発の|<0>アップに挑戦したいのですが。許可を頂けるでしょうか…"), ParaName[ChosenMode]);
                                } else
                                {
                                    MSG = StringUtil.Replace(LT("社長。/開発中のゲームの|<0>アップに挑戦したいのですが。許可を頂けるでしょうか…"), ParaName[ChosenMode]);
                                }
                            }
                            // This AddKaiwa call passes the name and the face and body graphics of
                            // entry SyainIndex, along with 1, 14 and 4. KaiwaNextAction 11 follows
                            // the dialog.
                            AddKaiwa(MSG, 0, 1, 14, 4, SyainName[SyainIndex], ((int)(SyainFaceG[SyainIndex])), ((int)(SyainBodyG[SyainIndex])));
                            KaiwaNextAction = 11;
                        }
                        // Event 7 opens the item seller. List gets each item with ItemHeruka 0 not
                        // yet owned (ItemHave 0) and each item with ItemHeruka 1 whatever ItemHave
                        // holds. ItemKounyuMax becomes 3.
                        if ((EventMode[n] == 7))
                        {
                            ItemKounyuMax = 3;
                            ListMax = 0;
                            for (i = 0; (i < ItemMax); i++)
                            {
                                if (((((ItemHeruka[i] == 0) && (ItemHave[i] == 0))) || (ItemHeruka[i] == 1)))
                                {
                                    List[ListMax++] = i;
                                }
                            }
                            // The seller comes from KaiwaHumanSet entry 0, and the introduction
                            // appears once through HelpTalk[1]. The dialog uses type 40, then
                            // StatusX 0 and FormPageNow 1 set up the page.
                            KaiwaHumanSetIndex = 0;
                            if ((HelpTalk[1] == 0))
                            {
                                HelpTalk[1] = 1;
                                MSG = "はじめまして、私はアイテム販売をしている日本アイテム商事の者です。/ちょっと高額ですが、とっても役立つアイテムを取り扱っております。/各種テクノロジーは使うときに研究データが必要ですが何度でも使えますよ。";
                            } else
                            {
                                MSG = "こんにちは、/アイテム販売の者ですが、|何か購入いたしますか？";
                            }
                            AddKaiwa(LT(MSG), 40, 1, 14, 4, KaiwaHumanSetName[KaiwaHumanSetIndex], KaiwaHumanSetFaceG[KaiwaHumanSetIndex], KaiwaHumanSetBodyG[KaiwaHumanSetIndex]);
                            StatusX = 0;
                            FormPageNow = 1;
                        }
                        // Event 8 asks about the yearly show. GameDexHuman and StatusY are reset,
                        // EventGChange(4, 4) is called and AddKaiwa gets type 44; HelpTalk[2]
                        // picks the first-time text.
                        if ((EventMode[n] == 8))
                        {
                            GameDexHuman = 0;
                            StatusY = 0;
                            EventGChange(4, 4);
                            if ((HelpTalk[2] == 0))
                            {
                                HelpTalk[2] = 1;
                                MSG = "ゲームデックス事務局からブース出展の要請がきました!!/毎年ゲームデックスには日本中の会社が出展して、自社製品をアピールしています。/わが社もいよいよ初出展をして、売上を倍増させるチャンスですね!!";
                            } else
                            {
                                MSG = "今年もゲームデックスの開催時期がやってまいりました。/会社を世の中にアピールする良い機会です。|出展いたしますか？";
                            }
                            AddKaiwa(LT(MSG), 44);
                        }
                        // Event 9 sets up EventSuzi figures. Each gets HumanDexTime Rndm(12) and
                        // the face and body graphics of SyainPointIndex[1 + Rndm(50)]. The
                        // exceptions are figure 9, which uses entry 93, and figure 10, which uses
                        // entry 94.
                        if ((EventMode[n] == 9))
                        {
                            HumanDexMax = EventSuzi;
                            for (i = 0; (i < HumanDexMax); i++)
                            {
                                HumanDexTime[i] = Rndm(12);
                                yy = (1 + Rndm(50));
                                if ((i == 10))
                                {
                                    HumanDexFaceG[i] = SyainFaceG[SyainPointIndex[94]];
                                    HumanDexBodyG[i] = SyainBodyG[SyainPointIndex[94]];
                                } else
                                {
                                    if ((i == 9))
                                    {
                                        HumanDexFaceG[i] = SyainFaceG[SyainPointIndex[93]];
                                        HumanDexBodyG[i] = SyainBodyG[SyainPointIndex[93]];
                                    } else
                                    {
                                        HumanDexFaceG[i] = SyainFaceG[SyainPointIndex[yy]];
                                        HumanDexBodyG[i] = SyainBodyG[SyainPointIndex[yy]];
                                    }
                                }
                            }
                            // When 12 or more figures are requested, every figure is redone with
                            // entry 94's graphics and HumanDexMax is capped at 11.
                            if ((HumanDexMax >= 12))
                            {
                                for (i = 0; (i < HumanDexMax); i++)
                                {
                                    HumanDexFaceG[i] = SyainFaceG[SyainPointIndex[94]];
                                    HumanDexBodyG[i] = SyainBodyG[SyainPointIndex[94]];
                                }
                                HumanDexMax = 11;
                            }
                            // ParaName[EventSuzi2] names the parameter in the text. The sound,
                            // EventGChange(4, 3), KaiwaPage 1 and ModeForm 37 then hand control to
                            // that form.
                            AddKaiwa(StringUtil.Replace(LT("行列ができてます!!/開発中のゲームの<0>に|期待する人々がゲームショップに|列をなしているようです!!"), ParaName[EventSuzi2]), 0, 0, 15, 3);
                            SoundPlay(1, 1);
                            EventGChange(4, 3);
                            KaiwaPage = 1;
                            ModeForm = 37;
                        }
                        // Event 10 only suggests moving the office and queues KaiwaNextAction 17.
                        if ((EventMode[n] == 10))
                        {
                            AddKaiwa(LT("そろそろオフィスを移転して、会社の規模を大きくするのはどうでしょうか？"), 0);
                            KaiwaNextAction = 17;
                        }
                        // Event 11 reports the first week of sales entry EventSuzi. GameIndex
                        // comes from HanbaiGame, the unit count from HanbaiWeekly[EventSuzi][0]
                        // formatted by UNI, and the chart place from HanbaiChart[EventSuzi][0].
                        // KaiwaNextAction 18 follows.
                        if ((EventMode[n] == 11))
                        {
                            GameIndex = HanbaiGame[EventSuzi];
                            MSG = (GameTitle[GameIndex] + LT("の一週目の売上速報が届きました。販売数は、|") + UNI(string.Empty, ((long)(HanbaiWeekly[EventSuzi][0])))) + LT("本でした。|売上チャートは…/");
                            // Places 1, 2 and 3 each have their own text. Places up to 10, 15, 20,
                            // 25 and 30 share texts that insert the place, and anything above 30
                            // is reported as outside the chart. Example: place 14 takes the
                            // up-to-15 text. A place of 0 or below would take the up-to-10 text.
                            if ((HanbaiChart[EventSuzi][0] == 1))
                            {
                                MSG = (MSG + LT("1位でした!!/どのくらいまで売れるか楽しみです!!"));
                            } else
                            {
                                if ((HanbaiChart[EventSuzi][0] == 2))
                                {
                                    MSG = (MSG + LT("2位でした!!/惜しくもトップは逃しましたが、どこまで売れるか楽しみです!!"));
                                } else
                                {
                                    if ((HanbaiChart[EventSuzi][0] == 3))
                                    {
                                        MSG = (MSG + LT("3位でした!!/もうちょっとでトップでしたね!!このあともどれくらい売れるか楽しみです!!"));
                                    } else
                                    {
                                        if ((HanbaiChart[EventSuzi][0] <= 10))
                                        {
                                            MSG = (MSG + StringUtil.Replace(LT("<0>位でした!!/みごとトップ10に入れました!!注目度もアップして販売本数が期待できます。"), HanbaiChart[EventSuzi][0].ToString()));
                                        } else
                                        {
                                            if ((HanbaiChart[EventSuzi][0] <= 15))
                                            {
                                                MSG = (MSG + StringUtil.Replace(LT("<0>位でした。/惜しくもトップ10入りは逃しましたが、今後注文の伸びがあるかもしれません。"), HanbaiChart[EventSuzi][0].ToString()));
                                            } else
                                            {
                                                if ((HanbaiChart[EventSuzi][0] <= 20))
                                                {
                                                    MSG = (MSG + StringUtil.Replace(LT("<0>位でした。/宣伝等を行って知名度をあげて、次回は更に上位を目指したいですね。"), HanbaiChart[EventSuzi][0].ToString()));
                                                } else
                                                {
                                                    if ((HanbaiChart[EventSuzi][0] <= 25))
                                                    {
                                                        MSG = (MSG + StringUtil.Replace(LT("<0>位でした。/まあまあでしたが次回はもっと上を狙いたいですね。無事にチャートインしたことを喜びましょう。"), HanbaiChart[EventSuzi][0].ToString()));
                                                    } else
                                                    {
                                                        if ((HanbaiChart[EventSuzi][0] <= 30))
                                                        {
                                                            MSG = (MSG + StringUtil.Replace(LT("<0>位でした。/なんとかチャートインすることができました。次回作は上位を狙っていきたいですね。"), HanbaiChart[EventSuzi][0].ToString()));
                                                        } else
                                                        {
                                                            MSG = (MSG + LT("圏外だったようです…|めげずに頑張りましょう…"));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            AddKaiwa(MSG, 0);
                            KaiwaNextAction = 18;
                        }
                        // Events 12 and 13 mark the two build stages of the game in progress. Both
                        // set InfoLock 1, add a hint when GameMax is 0, and queue KaiwaNextAction
                        // 21 or 22 respectively.
                        if ((EventMode[n] == 12))
                        {
                            InfoLock = 1;
                            MSG = LT("開発中のゲームのα版が完成しました。これから本格的に絵を入れていきましょう。/キャラクターデザインは誰に頼みましょうか。");
                            if ((GameMax == 0))
                            {
                                MSG = (MSG + LT("/社内のデザイナー経験者か外部の専門家が作れます。"));
                            }
                            AddKaiwa(MSG, 0);
                            KaiwaNextAction = 21;
                        }
                        if ((EventMode[n] == 13))
                        {
                            InfoLock = 1;
                            MSG = LT("開発中のゲームのβ版が完成しました。最後に音楽を作りこみましょう。");
                            if ((GameMax == 0))
                            {
                                MSG = (MSG + LT("/社内のサウンドクリエイター経験者か外部の専門家が作れます。"));
                            }
                            AddKaiwa(MSG, 0);
                            KaiwaNextAction = 22;
                        }
                        // Event 14 shows guide texts chosen by EventSuzi (0, 4, 9, 11, 13 and 15).
                        // Any other value leaves MSG empty, and AddKaiwa is still called with it.
                        if ((EventMode[n] == 14))
                        {
                            MSG = string.Empty;
                            // EventSuzi 0 is the start of a play. EventGChange sets pictures from
                            // KaishaOffice and DDFloor + 3. HoukouPointMax, each ZyanruLevel and
                            // each NaiyoLevel are raised to the Kiroku values kept by event 30,
                            // and are never lowered here.
                            if ((EventSuzi == 0))
                            {
                                EventGChange(0, KaishaOffice);
                                EventGChange(1, (DDFloor + 3));
                                if ((HoukouPointMax < KirokuHoukouPoint))
                                {
                                    HoukouPointMax = KirokuHoukouPoint;
                                }
                                for (i = 0; (i < ZyanruMax); i++)
                                {
                                    if ((ZyanruLevel[i] < KirokuZyanruLevel[i]))
                                    {
                                        ZyanruLevel[i] = KirokuZyanruLevel[i];
                                    }
                                }
                                for (i = 0; (i < NaiyoMax); i++)
                                {
                                    if ((NaiyoLevel[i] < KirokuNaiyoLevel[i]))
                                    {
                                        NaiyoLevel[i] = KirokuNaiyoLevel[i];
                                    }
                                }
                                MSG = StringUtil.Replace(LT("こんにちわ!!/これから<0>の秘書を務めさせてもらう、秘山ひしょ子と申します。/初めての方も、すでに私のことをどこかで知ってる方も、今後ともよろしくお願い致します。/今後は人気ゲームを出すためにサポートさせて頂きます。|日本ゲーム発展大賞を狙っていっしょに頑張りましょう!!/ゲームで困ったことがあれば、いつでもメニューから「ｼｽﾃﾑ」の「遊び方」を開いてくださいね。/まずは社員が少ないので、|メニューを開いて|「社員」-「雇用する」を行いましょう。"), KaishaName);
                                // The trial note is appended only when cfg.MyConfig.TRIAL_VERSION
                                // is set.
                                if (cfg.MyConfig.TRIAL_VERSION)
                                {
                                    MSG = (MSG + LT("/なお、この体験版では4年の3月末まで遊べます。どうぞお楽しみください。"));
                                }
                            } else
                            {
                                // EventSuzi 4 inserts GameMax as the count of games already
                                // released.
                                if ((EventSuzi == 4))
                                {
                                    MSG = StringUtil.Replace(LT("発売したゲームが<0>作をこえました。/次にゲームを発売すると、過去に発売したゲームの詳細データが古い順に消されていきます。/殿堂入りしたゲームもここで消えてしまうと続編が作れなくなってしまうのでご注意下さい。/いままでの最高販売数や累計販売数などは残っているのでご安心下さい!!"), GameMax.ToString());
                                } else
                                {
                                    if ((EventSuzi == 9))
                                    {
                                        MSG = LT("研究データがかなり蓄積されてきましたね。/左上のフロッピーの絵は現在の研究データ量を表しています。/研究データは社員のレベルアップに使ったり、開発中のゲームに使うことが出来ます。");
                                    } else
                                    {
                                        if ((EventSuzi == 11))
                                        {
                                            // When Language.Japanese() is true, the text is used
                                            // as written without LT and describes swipe and tap.
                                            // Otherwise the LT text describes keys.
                                            if (bririlin.unity.util.Language.Japanese())
                                            {
                                                MSG = "ついにゲームの開発が開始されました。/パソコンから飛び出るのは開発してるゲームのポイントで、おもしろさや独創性やバグなどがあります。/メイン画面の情報バー上でスワイプするとスクロールして、タップで詳細も見れます。";
                                            } else
                                            {
                                                MSG = LT("ついにゲームの開発が開始されました。/パソコンから飛び出るのは開発してるゲームのポイントで、おもしろさや独創性やバグなどがあります。/メイン画面で上下キーを押すと情報バーがスクロールして、決定キーで詳細も見れます。");
                                            }
                                        } else
                                        {
                                            if ((EventSuzi == 13))
                                            {
                                                MSG = LT("会社も順調に成長してきましたね。/そろそろ何かゲーム機の開発ライセンスを取得してみてはどうでしょうか。/費用はかかりますがパソコンで出すよりも多くの売上本数が望めますよ。");
                                            } else
                                            {
                                                if ((EventSuzi == 15))
                                                {
                                                    MSG = LT("かなり資金が潤沢になって来ましたね!!/しかしここからのお金の使い方もよく考えないといけません。/宣伝等に投資してファン層を開拓しておくと、会社の将来も安定すると思われます。");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            AddKaiwa(MSG, 0);
                        }
                        // Event 15 announces a rise chosen by EventSuzi (1, 15, 16, 30 to 34) and
                        // writes pending ZinkoHenka values, row first and column second. Each case
                        // writes only the cells listed, so cells it does not write keep whatever
                        // was pending. Any other EventSuzi leaves MSG empty and writes nothing.
                        if ((EventMode[n] == 15))
                        {
                            SoundPlay(1, 1);
                            MSG = string.Empty;
                            val = 0;
                            if ((EventSuzi == 1))
                            {
                                MSG = LT("先日のラジオ広告が好評で、巷でファンが微増しているようです!!");
                                ZinkoHenka[0][0] = 5;
                                ZinkoHenka[0][1] = 5;
                                ZinkoHenka[1][0] = 5;
                                ZinkoHenka[1][1] = 5;
                                ZinkoHenka[2][0] = 5;
                                ZinkoHenka[2][1] = 5;
                                ZinkoHenka[3][0] = 5;
                                ZinkoHenka[3][1] = 5;
                                ZinkoHenka[4][0] = 5;
                                ZinkoHenka[4][1] = 5;
                            } else
                            {
                                if ((EventSuzi == 15))
                                {
                                    MSG = LT("全国の中高生を中心に|我が社のファンが|急増している模様です!!");
                                    ZinkoHenka[0][0] = 10;
                                    ZinkoHenka[0][1] = 9;
                                    ZinkoHenka[1][0] = 25;
                                    ZinkoHenka[1][1] = 23;
                                    ZinkoHenka[2][0] = 8;
                                    ZinkoHenka[2][1] = 6;
                                } else
                                {
                                    if ((EventSuzi == 16))
                                    {
                                        MSG = LT("全国の社会人を中心に|我が社のファンが|急増している模様です!!");
                                        ZinkoHenka[2][0] = 8;
                                        ZinkoHenka[2][1] = 7;
                                        ZinkoHenka[3][0] = 27;
                                        ZinkoHenka[3][1] = 21;
                                        ZinkoHenka[4][0] = 10;
                                        ZinkoHenka[4][1] = 8;
                                    } else
                                    {
                                        if ((EventSuzi == 30))
                                        {
                                            MSG = LT("いままで開発した|ﾏﾆｱｯｸな方向性のｹﾞｰﾑが好評で、/秋葉原を中心に我が社のファンが拡大している模様です。");
                                            ZinkoHenka[2][0] = 8;
                                            ZinkoHenka[2][1] = 7;
                                            ZinkoHenka[3][0] = 27;
                                            ZinkoHenka[3][1] = 21;
                                            ZinkoHenka[4][0] = 10;
                                            ZinkoHenka[4][1] = 8;
                                        } else
                                        {
                                            if ((EventSuzi == 31))
                                            {
                                                MSG = LT("いままで開発した|可愛さの方向性のｹﾞｰﾑが好評で、/女子高を中心に我が社のファンが拡大している模様です。");
                                                ZinkoHenka[0][0] = 5;
                                                ZinkoHenka[0][1] = 9;
                                                ZinkoHenka[1][0] = 3;
                                                ZinkoHenka[1][1] = 15;
                                                ZinkoHenka[2][0] = 7;
                                                ZinkoHenka[2][1] = 7;
                                                ZinkoHenka[3][0] = 0;
                                                ZinkoHenka[3][1] = 3;
                                                ZinkoHenka[4][0] = 2;
                                                ZinkoHenka[4][1] = 0;
                                            } else
                                            {
                                                if ((EventSuzi == 32))
                                                {
                                                    MSG = LT("いままで開発した|手軽さの方向性のｹﾞｰﾑが好評で、/電車通勤する人を中心に我が社のファンが拡大している模様です。");
                                                    ZinkoHenka[0][0] = 2;
                                                    ZinkoHenka[0][1] = 1;
                                                    ZinkoHenka[1][0] = 6;
                                                    ZinkoHenka[1][1] = 4;
                                                    ZinkoHenka[2][0] = 8;
                                                    ZinkoHenka[2][1] = 8;
                                                    ZinkoHenka[3][0] = 8;
                                                    ZinkoHenka[3][1] = 13;
                                                    ZinkoHenka[4][0] = 3;
                                                    ZinkoHenka[4][1] = 2;
                                                } else
                                                {
                                                    if ((EventSuzi == 33))
                                                    {
                                                        MSG = LT("いままで開発した|世界観の方向性のｹﾞｰﾑが好評で、/同人誌業界を中心に我が社のファンが拡大している模様です。");
                                                        ZinkoHenka[0][0] = 0;
                                                        ZinkoHenka[0][1] = 0;
                                                        ZinkoHenka[1][0] = 9;
                                                        ZinkoHenka[1][1] = 7;
                                                        ZinkoHenka[2][0] = 12;
                                                        ZinkoHenka[2][1] = 11;
                                                        ZinkoHenka[3][0] = 3;
                                                        ZinkoHenka[3][1] = 2;
                                                        ZinkoHenka[4][0] = 1;
                                                        ZinkoHenka[4][1] = 0;
                                                    } else
                                                    {
                                                        if ((EventSuzi == 34))
                                                        {
                                                            MSG = LT("いままで開発した|作りこみの方向性のｹﾞｰﾑが好評で、/ゲーム業界関係者を中心に我が社のファンが拡大している模様です。");
                                                            ZinkoHenka[0][0] = 0;
                                                            ZinkoHenka[0][1] = 0;
                                                            ZinkoHenka[1][0] = 2;
                                                            ZinkoHenka[1][1] = 3;
                                                            ZinkoHenka[2][0] = 12;
                                                            ZinkoHenka[2][1] = 1;
                                                            ZinkoHenka[3][0] = 20;
                                                            ZinkoHenka[3][1] = 8;
                                                            ZinkoHenka[4][0] = 3;
                                                            ZinkoHenka[4][1] = 0;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Announcement events of this kind all end the same way: AddKaiwa with
                            // the 14, 3 arguments, EventGChange(4, EventGraphic), EventModoriForm
                            // 0 and ModeForm 25. While ModeForm is 25, the scan above dispatches
                            // nothing.
                            AddKaiwa(MSG, 0, 0, 14, 3);
                            EventGraphic = 0;
                            EventGChange(4, EventGraphic);
                            EventModoriForm = 0;
                            ModeForm = 25;
                        }
                        // Event 16 acts on EventSuzi 0 only. Any other value still plays the sound
                        // and switches to ModeForm 25 with EventGraphic 1, but adds no dialog and
                        // leaves EventActionMode alone.
                        if ((EventMode[n] == 16))
                        {
                            SoundPlay(1, 2);
                            if ((EventSuzi == 0))
                            {
                                // Only a project in KikakuMode 0 or 1 with KikakuSigotoNow above 0
                                // loses points. Each of the four parameters is multiplied by 70 -
                                // Rndm(20) and divided by 100, truncating.
                                if (((KikakuSigotoNow > 0) && ((KikakuMode == 0) || (KikakuMode == 1))))
                                {
                                    for (i = 0; (i < 4); i++)
                                    {
                                        // Example: KikakuPara 120 with Rndm(20) returning 5
                                        // becomes 120 * 65 / 100 = 78.
                                        KikakuPara[i] = (((KikakuPara[i] * (70 - Rndm(20))) / 100));
                                    }
                                    AddKaiwa(LT("た、大変です!!|停電が発生して開発中のゲームのポイントが減少しました…"), 0, 0, 14, 3);
                                } else
                                {
                                    AddKaiwa(LT("た、大変です!!|停電が発生しました…/しかし、|開発中のゲームもなく|特に影響はありませんでした…"), 0, 0, 14, 3);
                                }
                                // EventActionMode 6 is set for both outcomes of EventSuzi 0.
                                EventActionMode = 6;
                            }
                            EventGraphic = 1;
                            EventGChange(4, EventGraphic);
                            EventModoriForm = 0;
                            ModeForm = 25;
                        }
                        // Event 17 announces a milestone for game EventSuzi. EventSuzi2 values 4
                        // to 11 map to 10, 25, 50, 100, 200, 500, 1000 and 2000, which are
                        // inserted before the unit in the text. Any other value leaves val at 0.
                        // Example: EventSuzi2 7 gives 100.
                        if ((EventMode[n] == 17))
                        {
                            SoundPlay(1, 1);
                            GameIndex = EventSuzi;
                            val = 0;
                            if ((EventSuzi2 == 4))
                            {
                                val = 10;
                            } else
                            {
                                if ((EventSuzi2 == 5))
                                {
                                    val = 25;
                                } else
                                {
                                    if ((EventSuzi2 == 6))
                                    {
                                        val = 50;
                                    } else
                                    {
                                        if ((EventSuzi2 == 7))
                                        {
                                            val = 100;
                                        } else
                                        {
                                            if ((EventSuzi2 == 8))
                                            {
                                                val = 200;
                                            } else
                                            {
                                                if ((EventSuzi2 == 9))
                                                {
                                                    val = 500;
                                                } else
                                                {
                                                    if ((EventSuzi2 == 10))
                                                    {
                                                        val = 1000;
                                                    } else
                                                    {
                                                        if ((EventSuzi2 == 11))
                                                        {
                                                            val = 2000;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The title and val are joined with a tab to fill the template's two
                            // slots.
                            string link2 = (GameTitle[GameIndex] + "\t" + val);
                            AddKaiwa(StringUtil.Replace(LT("<0>の売上が|<1>万本を達成しました!!|おめでとうございます。"), link2), 0, 0, 14, 3);
                            EventGraphic = 0;
                            EventGChange(4, EventGraphic);
                            EventModoriForm = 0;
                            ModeForm = 25;
                        }
                        // Event 18 reports a defect in game EventSuzi2. EventSuzi 0 is the light
                        // case; every other value is the heavy case, which also ends the game's
                        // sale and sets a cost.
                        if ((EventMode[n] == 18))
                        {
                            GameIndex = EventSuzi2;
                            SoundPlay(1, 2);
                            if ((EventSuzi == 0))
                            {
                                AddKaiwa(StringUtil.Replace(LT("た、大変です!!|販売中の<0>にバグが発見されてしまいました。/大したことないバグでしたが|会社の人気が下がってしまいました…"), GameTitle[GameIndex]), 0, 0, 14, 3);
                                // Light case: KaishaNinki drops by 5, and all ten pending cells
                                // are overwritten with -(12 + Rndm(3)).
                                KaishaNinki = (KaishaNinki - 5);
                                for (i = 0; (i < 10); i++)
                                {
                                    // i % 5 is the row and i / 5 the column, so i from 0 to 9
                                    // covers the 5 by 2 grid: i 0-4 fill column 0 of rows 0-4, and
                                    // i 5-9 fill column 1. Every ten-step loop in this method uses
                                    // the same pattern.
                                    ZinkoHenka[(i % 5)][(i / 5)] = (-((12 + Rndm(3))));
                                }
                            } else
                            {
                                AddKaiwa(StringUtil.Replace(LT("た、大変です!!|販売中の<0>にバグが発見されてしまいました。/重大なバグで販売は中止され|一本あたり1200円で回収することになってしまいました…"), GameTitle[GameIndex]), 0, 0, 14, 3);
                                // Heavy case: KaishaNinki drops by 8, AddMessage records the end
                                // of sale, GameEnabled becomes 3, and the cells get -(15 +
                                // Rndm(5)).
                                KaishaNinki = (KaishaNinki - 8);
                                AddMessage(StringUtil.Replace(LT("<0>の販売終了"), GameTitle[GameIndex]));
                                GameEnabled[GameIndex] = 3;
                                // EventNextShikin is minus GameSyukka times 1200, divided by 10000
                                // with truncation. Example: 50000 shipped gives -(60000000 /
                                // 10000) = -6000. EventNextShikinMode is set to 0 along with it.
                                EventNextShikin = (-(((GameSyukka[GameIndex] * 1200) / 10000)));
                                EventNextShikinMode = 0;
                                for (i = 0; (i < 10); i++)
                                {
                                    ZinkoHenka[(i % 5)][(i / 5)] = (-((15 + Rndm(5))));
                                }
                            }
                            EventGraphic = 1;
                            EventGChange(4, EventGraphic);
                            EventModoriForm = 0;
                            ModeForm = 25;
                        }
                        // Event 19 reports coverage of game EventSuzi2. EventSuzi 0 to 4 set
                        // rising values: up2 is the base gain per cell, inAmt the increase of
                        // HanbaiNinkiLong, yy the GameZinko limit below which a cell gains, dInAmt
                        // the KaishaNinki gain and dd the KaishaNinki limit. Any other value
                        // leaves them at 0 with an empty MSG.
                        if ((EventMode[n] == 19))
                        {
                            GameIndex = EventSuzi2;
                            int up2 = 0;
                            int inAmt = 0;
                            int dInAmt = 0;
                            int dd = 0;
                            MSG = string.Empty;
                            EventGraphic = 0;
                            SoundPlay(1, 1);
                            // AddHanbaiSendenNinki(..., 10) runs for the game's sales entry
                            // GameHanbai[GameIndex] in every case, before EventSuzi is examined.
                            AddHanbaiSendenNinki(GameHanbai[GameIndex], 10);
                            yy = 0;
                            if ((EventSuzi == 0))
                            {
                                MSG = StringUtil.Replace(LT("販売中の<0>が|三流雑誌で紹介されました!!|売上微増が期待できます。"), GameTitle[GameIndex]);
                                up2 = 5;
                                inAmt = 3;
                                yy = 40;
                                dInAmt = 4;
                                dd = 30;
                            } else
                            {
                                if ((EventSuzi == 1))
                                {
                                    MSG = StringUtil.Replace(LT("販売中の<0>が|二流雑誌で紹介されました!!|売上アップが期待できます。"), GameTitle[GameIndex]);
                                    up2 = 8;
                                    inAmt = 6;
                                    yy = 60;
                                    dInAmt = 6;
                                    dd = 30;
                                } else
                                {
                                    if ((EventSuzi == 2))
                                    {
                                        MSG = StringUtil.Replace(LT("販売中の<0>が|ネット上で話題になってます!!|売上大幅アップが期待できます"), GameTitle[GameIndex]);
                                        up2 = 10;
                                        inAmt = 9;
                                        yy = 90;
                                        dInAmt = 6;
                                        dd = 40;
                                    } else
                                    {
                                        if ((EventSuzi == 3))
                                        {
                                            MSG = StringUtil.Replace(LT("販売中の<0>が|大人気雑誌で紹介されました!!|売上大幅アップが期待できます"), GameTitle[GameIndex]);
                                            up2 = 15;
                                            inAmt = 15;
                                            yy = 140;
                                            dInAmt = 6;
                                            dd = 50;
                                        } else
                                        {
                                            if ((EventSuzi == 4))
                                            {
                                                MSG = StringUtil.Replace(LT("販売中の<0>が|テレビ番組で紹介されました!!|売上大幅アップが期待できます"), GameTitle[GameIndex]);
                                                up2 = 17;
                                                inAmt = 20;
                                                yy = 200;
                                                dInAmt = 6;
                                                dd = 60;
                                            }
                                        }
                                    }
                                }
                            }
                            // A cell gains up2 + Rndm(4) only when its GameZinko is below yy;
                            // other cells keep their pending value. Example: case 1 (up2 8, yy 60)
                            // gives a cell at 45 a gain of 8 plus the roll, and leaves a cell at
                            // 70 alone.
                            for (i = 0; (i < 10); i++)
                            {
                                if ((yy > GameZinko[(i % 5)][(i / 5)]))
                                {
                                    ZinkoHenka[(i % 5)][(i / 5)] = (up2 + Rndm(4));
                                }
                            }
                            if (cfg.MyConfig.PRINT)
                            {
                                Print(("HanbaiNinkiLong が " + HanbaiNinkiLong[GameHanbai[GameIndex]] + "から " + inAmt + "アップ"));
                            }
                            // HanbaiNinkiLong of the game's sales entry rises by inAmt, from 3 in
                            // case 0 to 20 in case 4.
                            HanbaiNinkiLong[GameHanbai[GameIndex]] = (HanbaiNinkiLong[GameHanbai[GameIndex]] + inAmt);
                            // KaishaNinki gains dInAmt only while it is below dd. Example: case 0
                            // (dInAmt 4, dd 30) lifts 28 to 32 but leaves 30 unchanged.
                            if ((KaishaNinki < dd))
                            {
                                KaishaNinki = (KaishaNinki + dInAmt);
                            }
                            AddKaiwa(MSG, 0, 0, 14, 3);
                            EventGChange(4, EventGraphic);
                            EventModoriForm = 0;
                            ModeForm = 25;
                        }
                        // Event 20 is the year-end notice. val sums SyainKyuryo of every occupied
                        // ZisyaSyain seat from index 1, and YEN formats it for the text.
                        if ((EventMode[n] == 20))
                        {
                            val = 0;
                            for (i = 1; (i < KaishaZisyaMax); i++)
                            {
                                if ((ZisyaSyain[i] >= 0))
                                {
                                    val = (val + SyainKyuryo[ZisyaSyain[i]]);
                                }
                            }
                            // HelpTalk[7] picks the text. 0 gives the once-only text, sets 1 and
                            // queues nothing. 2 gives the advance reminder and sets 3. Any other
                            // value shows the sum and queues KaiwaNextAction 24, so only that path
                            // leads on to action 24.
                            if ((HelpTalk[7] == 0))
                            {
                                HelpTalk[7] = 1;
                                MSG = LT("年度末になりました。来期分の社員の合計年俸が引かれます。/しかし今期はゲーム振興特例法により国が年俸を負担してくれました!!/来期からは年度末に社員全員分の年俸が引かれるので、資金難にご注意ください。");
                            } else
                            {
                                if ((HelpTalk[7] == 2))
                                {
                                    HelpTalk[7] = 3;
                                    MSG = LT("そろそろ年度末が近づいてきました。/3月末には社員の年俸が引かれるので今のうちに資金繰りを考えておくと良いと思われます。");
                                } else
                                {
                                    MSG = StringUtil.Replace(LT("年度末になりました。|来期分の社員の合計年俸|<0>が引かれます。"), YEN("万円", ((long)(val))));
                                    KaiwaNextAction = 24;
                                }
                            }
                            AddKaiwa(MSG, 0);
                        }
                        // Event 21 is a news page. CommonCode(2, 0, 0) runs first, then EventSuzi
                        // picks NewsTitle, MSG and, in some cases, pending ZinkoHenka values and
                        // val. Values 0-15, 18 and 19 are news items; 40-46, 60 and 61 are
                        // letters. Any other value leaves NewsTitle unchanged and MSG empty.
                        if ((EventMode[n] == 21))
                        {
                            CommonCode(2, 0, 0);
                            MSG = string.Empty;
                            // val is read by the ZinkoHenka pass after the cases. Case 9 sets 250,
                            // case 10 sets 500, and case 45 ends with 600, 500 or 999. Every other
                            // case leaves 0, which turns that check off.
                            val = 0;
                            if ((EventSuzi == 0))
                            {
                                NewsTitle = LT("ｹﾞｰﾑ戦国時代の幕開け");
                                MSG = LT("\u3000先日雨天堂から発表されたﾌｧﾐｵﾝにより、現在市場に出回るゲーム機は4種類となりました。|\u3000業界が行った調査では子供がいま最も欲しいものはゲーム機が選ばれ、新規参入を狙うゲームメーカーも増えてきています。|\u3000まさにこれからはゲームの戦国時代に突入といった模様になってきました。");
                            } else
                            {
                                if ((EventSuzi == 1))
                                {
                                    ZinkoHenka[0][0] = 8;
                                    ZinkoHenka[0][1] = 2;
                                    ZinkoHenka[1][0] = 10;
                                    ZinkoHenka[1][1] = 6;
                                    ZinkoHenka[2][0] = 15;
                                    ZinkoHenka[2][1] = 2;
                                    NewsTitle = LT("カリスマ社員のいる会社");
                                    // EventSuzi2 is an index into SyainName in cases 1 and 6,
                                    // HardName in case 2 and GameTitle in cases 3 and 4; each case
                                    // decides how it is read.
                                    string link3 = (KaishaName + "\t" + SyainName[EventSuzi2]);
                                    MSG = StringUtil.Replace(LT("\u3000世の中には常人の能力を超えた人がたまにいます。|\u3000<0>では<1>さんがそれにあたり、次々と職業をマスターしていっているようです。|\u3000ゲーム開発という仕事においては作る人の個性がにじみ出ることもあるので、今後の同社のリリースするゲームを楽しみに注目したいと思います。"), link3);
                                } else
                                {
                                    if ((EventSuzi == 2))
                                    {
                                        NewsTitle = LT("ついに100万台突破");
                                        MSG = StringUtil.Replace(LT("\u3000先日発売されたゲーム機の<0>の人気が高く、あっという間に出荷台数が100万台に到達しました。|\u3000ゲーム機も時間と共に売れていきます。|\u3000人気ゲームソフトが出るとゲーム機と一緒に買っていく人も多いようです。|\u3000一本のヒット作がゲーム機の勢力図を変える可能性もあるのです。"), HardName[EventSuzi2]);
                                    } else
                                    {
                                        if ((EventSuzi == 3))
                                        {
                                            ZinkoHenka[0][0] = 5;
                                            ZinkoHenka[0][1] = 2;
                                            ZinkoHenka[1][0] = 5;
                                            ZinkoHenka[1][1] = 3;
                                            ZinkoHenka[2][0] = 4;
                                            ZinkoHenka[2][1] = 4;
                                            NewsTitle = LT("ﾐﾘｵﾝﾋｯﾄの快進撃");
                                            string link4 = (GameTitle[EventSuzi2] + "\t" + ZyanruName[GameZyanru[EventSuzi2]]);
                                            MSG = StringUtil.Replace(LT("\u3000最近人気の高まっていた、<0>がついに100万本の売上げを突破しました。|\u3000<1>として久々の快挙で業界関係者の受けもよく、『仕入れる度に売切れになるんですよ。私も人気の秘訣を知るために最近ずっと遊んでます、おかげでお店が傾いてます。』(小売関係者)との声が出ている。どこまで本数が伸びるか楽しみだ。"), link4);
                                        } else
                                        {
                                            if ((EventSuzi == 4))
                                            {
                                                ZinkoHenka[0][0] = 10;
                                                ZinkoHenka[0][1] = 7;
                                                ZinkoHenka[1][0] = 8;
                                                ZinkoHenka[1][1] = 5;
                                                ZinkoHenka[2][0] = 7;
                                                ZinkoHenka[2][1] = 3;
                                                NewsTitle = LT("200万本のお化けｹﾞｰﾑ");
                                                string link5 = (GameTitle[EventSuzi2] + "\t" + KaishaName + "\t" + ZyanruName[GameZyanru[EventSuzi2]]);
                                                MSG = StringUtil.Replace(LT("\u3000爆発的人気を呼びつつある<0>が売上本数200万本を突破しました!!|\u3000おなじみ<1>が総力を結集したゲームで<2>という内容が絶妙な雰囲気を出しています。|\u3000繁華街にあるゲーム屋さんでは『子供に頼まれたのですが売ってないので、似てる違うゲームを買っていきます』という大人もいて、一部地域では品薄になりつつあるようです。"), link5);
                                            } else
                                            {
                                                if ((EventSuzi == 5))
                                                {
                                                    NewsTitle = LT("ゲーム業界の動向");
                                                    MSG = StringUtil.Replace(LT("\u3000入学シーズンが終わり最近は電車の中でゲームをする学生の姿がちらほら見えます。|\u3000このピコゲーマガジンはそんなゲームファンのための雑誌なのです。|\u3000さて、間もなくゲーム業界は夏休み商戦に入ります。|\u3000夏休みや冬休みの時期はゲームの売上げが伸びるため、ゲーム会社は競って新作を出してきますのでどんなゲームが出てくるか楽しみですね。|\u3000また、最近は<0>という会社も新規参入をしたようで、今後も注目していきたいと思います。"), KaishaName);
                                                } else
                                                {
                                                    if ((EventSuzi == 6))
                                                    {
                                                        ZinkoHenka[0][0] = 5;
                                                        ZinkoHenka[0][1] = 5;
                                                        ZinkoHenka[1][0] = 4;
                                                        ZinkoHenka[1][1] = 4;
                                                        ZinkoHenka[2][0] = 3;
                                                        ZinkoHenka[2][1] = 3;
                                                        ZinkoHenka[3][0] = 2;
                                                        ZinkoHenka[3][1] = 2;
                                                        ZinkoHenka[4][0] = 1;
                                                        ZinkoHenka[4][1] = 1;
                                                        NewsTitle = LT("中規模ｵﾌｨｽに引っ越し");
                                                        string link6 = (KaishaName + "\t" + SyainName[EventSuzi2]);
                                                        MSG = StringUtil.Replace(LT("\u3000じわじわと人気を広げている<0>が中規模オフィスに引っ越しをしたことがわかりました。|\u3000新しい事務所は敷地面積が二倍になり、机や椅子も新調されました。|\u3000社員の<1>さんは、私たちの取材に対して「いやー、立派なオフィスですよ。毎日ゲームのアイデアがあふれてきそうです」と瞳に炎を燃やしていました。"), link6);
                                                    } else
                                                    {
                                                        if ((EventSuzi == 7))
                                                        {
                                                            ZinkoHenka[0][0] = 7;
                                                            ZinkoHenka[0][1] = 7;
                                                            ZinkoHenka[1][0] = 6;
                                                            ZinkoHenka[1][1] = 6;
                                                            ZinkoHenka[2][0] = 5;
                                                            ZinkoHenka[2][1] = 5;
                                                            ZinkoHenka[3][0] = 4;
                                                            ZinkoHenka[3][1] = 4;
                                                            ZinkoHenka[4][0] = 2;
                                                            ZinkoHenka[4][1] = 2;
                                                            NewsTitle = LT("大規模ｵﾌｨｽに引っ越し");
                                                            MSG = StringUtil.Replace(LT("\u3000ゲームファンにはおなじみの<0>が先週大規模オフィスに引っ越しをしたことがわかりました。|\u3000新しい事務所は都心の駅前一等地に居を構え、床は豪華なペルシャじゅうたんが敷き詰められています。|\u3000社長は「創造的な空間を提供することが会社の役割だ」と語っており、今後は入社希望者も増えてくるかもしれません。"), KaishaName);
                                                        } else
                                                        {
                                                            if ((EventSuzi == 8))
                                                            {
                                                                NewsTitle = LT("内容の発見方法");
                                                                MSG = LT("\u3000わたしたち取材班は今回、有名なゲーム開発者とのコンタクトに成功しました。|\u3000そこでのインタビューによると、作れるゲームの内容を増やすには社員教育を行うと良いようです。|\u3000また職業の種類やレベルによって教育で発見される内容は違うそうです。|\u3000シナリオライターは職業がら特に内容の発見が得意らしいので、いろいろな教育をしてみると良いでしょう。");
                                                            } else
                                                            {
                                                                if ((EventSuzi == 9))
                                                                {
                                                                    ZinkoHenka[0][0] = 8;
                                                                    ZinkoHenka[0][1] = 7;
                                                                    ZinkoHenka[1][0] = 8;
                                                                    ZinkoHenka[1][1] = 7;
                                                                    ZinkoHenka[2][0] = 8;
                                                                    ZinkoHenka[2][1] = 7;
                                                                    ZinkoHenka[3][0] = 8;
                                                                    ZinkoHenka[3][1] = 7;
                                                                    ZinkoHenka[4][0] = 8;
                                                                    ZinkoHenka[4][1] = 7;
                                                                    val = 250;
                                                                    NewsTitle = LT("ゲーム発展大賞の結果");
                                                                    string[] strs = new string[] { "ﾃﾞｻﾞｲﾝ賞", "音楽賞", "ｸｿｹﾞｰﾑ賞", "準ｸﾞﾗﾝﾌﾟﾘ", "ｸﾞﾗﾝﾌﾟﾘ" };
                                                                    // EventSuzi2 values 1 to 5 select strs[0] to
                                                                    // strs[4], and each name goes through LT before it
                                                                    // is inserted.
                                                                    string link7 = (KaishaName + "\t" + LT(strs[(EventSuzi2 - 1)]));
                                                                    MSG = StringUtil.Replace(LT("\u3000わたしたちも何度か取り上げたことのある<0>が先日の日本ゲーム発展大賞でみごと<1>を受賞しました!!|\u3000審査員も満場一致での推薦となり、ゲームのクオリティの高さをうかがい知れます。|\u3000今後はファンも増加しゲームの売上げも大きく伸びることは間違いなさそうです。"), link7);
                                                                } else
                                                                {
                                                                    if ((EventSuzi == 10))
                                                                    {
                                                                        ZinkoHenka[0][0] = 12;
                                                                        ZinkoHenka[0][1] = 10;
                                                                        ZinkoHenka[1][0] = 12;
                                                                        ZinkoHenka[1][1] = 10;
                                                                        ZinkoHenka[2][0] = 12;
                                                                        ZinkoHenka[2][1] = 10;
                                                                        ZinkoHenka[3][0] = 12;
                                                                        ZinkoHenka[3][1] = 10;
                                                                        ZinkoHenka[4][0] = 12;
                                                                        ZinkoHenka[4][1] = 10;
                                                                        val = 500;
                                                                        NewsTitle = LT("ｹﾞｰﾑ発展大賞ｸﾞﾗﾌﾟﾘ");
                                                                        MSG = StringUtil.Replace(LT("\u3000日本最高峰のゲームの祭典である日本ゲーム発展大賞、今年は<0>がグランプリを受賞いたしました。|\u3000当日会場には<0>のファンが大勢訪れ、発表の瞬間には大きな歓声があがりました。|\u3000もはや日本中で最も有名なゲーム会社とも言える<0>の次の一手には業界全体が注目しています。"), KaishaName);
                                                                        // apdat_.sysSave_.ints[18] is set to 1 the first
                                                                        // time this case runs and is then left as it is.
                                                                        if ((apdat_.sysSave_.ints[18] == 0))
                                                                        {
                                                                            apdat_.sysSave_.ints[18] = 1;
                                                                        }
                                                                    } else
                                                                    {
                                                                        if ((EventSuzi == 11))
                                                                        {
                                                                            NewsTitle = LT("謎の覆面男");
                                                                            MSG = LT("\u3000最近我が出版社に送られる情報によると、謎の覆面をつけたあやしい男がゲーム会社に就職を希望しているもようです。|\u3000調べよると中身は普通の人でまじめに働くタイプらしいので、見かけたら雇用してみるとよいでしょう。");
                                                                        } else
                                                                        {
                                                                            if ((EventSuzi == 12))
                                                                            {
                                                                                NewsTitle = LT("ｱﾌﾞﾌｧﾗ国王 失踪");
                                                                                MSG = LT("\u3000中東の石油王のアブファラ国王が、秋葉原へ買い物に出かけたすきに家来達の眼を盗み失踪したという情報が入ってきました。|\u3000家臣の一人は「国王はジャパンのゲーム会社に就職を希望していたようだが、それでは我々の国が困ってしまう」と心配そうな顔をしながらゲームをしていました。");
                                                                            } else
                                                                            {
                                                                                if ((EventSuzi == 13))
                                                                                {
                                                                                    NewsTitle = LT("巨大動物が脱走中");
                                                                                    MSG = LT("\u3000特派員からの連絡によると自然豊かなカイロパークの森林地帯から凶暴な動物が脱出したそうです。|\u3000ハッキリと目撃した人はいないのですが、遠目から見たところ鋭いツメで凶暴で獰猛だということです。みなさん注意してください。|\u3000社員の募集をすると発見されるかもしれません。");
                                                                                } else
                                                                                {
                                                                                    if ((EventSuzi == 14))
                                                                                    {
                                                                                        NewsTitle = LT("チンパンＧさん再就職");
                                                                                        MSG = LT("\u3000ただ今入った情報によるとカイロパーク島内のチンパンＧさんが就職先を探しているようです。|\u3000島内で経営していたバナナ農園が先日の日照りにより全滅したため、得意のゲーム開発の能力を発揮したいと語っています。|\u3000募集をすると発見されるかもしれません。");
                                                                                    } else
                                                                                    {
                                                                                        if ((EventSuzi == 15))
                                                                                        {
                                                                                            NewsTitle = LT("カイロくん現る");
                                                                                            MSG = LT("\u3000ただ今入った情報によるとカイロパーク出身の量産型ロボット『カイロくん』がゲーム会社に潜入を試みているようです。|\u3000私たちの取材に対しては「いろいろな経験をつんできましたが、ついにこの舞台に立てる日がきました。吾輩に搭載されているAI技術を使ってすばらしいSLGを作りたいです」と語っていました。");
                                                                                        } else
                                                                                        {
                                                                                            if ((EventSuzi == 18))
                                                                                            {
                                                                                                NewsTitle = LT("ハード開発着手");
                                                                                                MSG = StringUtil.Replace(LT("\u3000<0>がついに自社ハードの開発に着手したようです。|\u3000業界では最近<0>がハードエンジニアを育成しているために噂になっていましたが、ついに現実になりました。|\u3000この後無事に完成したとしても、売れるかどうかはファンの数や社員の能力まで会社全体が関係してくるのです。|\u3000はたしてゲーム界の雄となれるのか、今後も注目していきたいと思います。"), KaishaName);
                                                                                            } else
                                                                                            {
                                                                                                if ((EventSuzi == 19))
                                                                                                {
                                                                                                    NewsTitle = LT("テクノロジーの秘密");
                                                                                                    MSG = LT("\u3000我が出版社のゲームチームが総力をあげて取材を行ったところテクノロジーの詳細が明らかになりました。|\u3000アイテム屋で買えるテクノロジーは購入する順番によって値段が高くなるようです。|\u3000そして使う際に必要な研究データは会社に蓄積されたデータ量によって高くなるそうです。|\u3000売上が伸びている会社ほどテクノロジーの使い方が上手なので、あまり使ってない開発会社さんも検討をしてみるといいかもしれません。");
                                                                                                } else
                                                                                                {
                                                                                                    if ((EventSuzi == 40))
                                                                                                    {
                                                                                                        ZinkoHenka[1][0] = 10;
                                                                                                        NewsTitle = LT("埼玉県 山田たけし(15)");
                                                                                                        // List[0] is read from the shared List array as the
                                                                                                        // last block that filled it left it.
                                                                                                        string link11 = (KaishaName + "\t" + GameTitle[List[0]]);
                                                                                                        MSG = StringUtil.Replace(LT("\u3000はじめまして、僕は県立高校に通う男子です。<0>のゲームが大好きで、この前の中間テストも赤点になってしまうほどでした!!|\u3000これからも出すゲームに期待してますので頑張ってください。|\u3000ちなみに僕が一番好きなゲームはこの前の…えーと、、<1>です。"), link11);
                                                                                                    } else
                                                                                                    {
                                                                                                        if ((EventSuzi == 41))
                                                                                                        {
                                                                                                            ZinkoHenka[2][1] = 10;
                                                                                                            ZinkoHenka[4][1] = 5;
                                                                                                            NewsTitle = LT("東京都 高橋たか子(21)");
                                                                                                            MSG = LT("\u3000こんにちは、わたしはあまりゲームをしないのですが最近テレビで話題になっている御社の脳トレのゲームを買ってみました。|\u3000おばあちゃんにも遊んでもらったところ、脳年齢が80歳から5歳に若返ったんですよ!!|\u3000わたしもゲームで脳を鍛えたところ、来年からは国連に努めるまでの学力が身につきました。|\u3000今後は外国から応援してます。");
                                                                                                        } else
                                                                                                        {
                                                                                                            if ((EventSuzi == 42))
                                                                                                            {
                                                                                                                ZinkoHenka[3][0] = 10;
                                                                                                                ZinkoHenka[3][1] = 2;
                                                                                                                NewsTitle = LT("岡山県 佐藤一輝(28)");
                                                                                                                MSG = LT("\u3000僕はプロのレーサーをやっているものです、初めてのファンレターで文章が読みづらいかもしれません…|\u3000いつも初めてのサーキットは御社のゲームでおぼえてから戦いに行きます。|\u3000おかげさまで先日のチンパン島レースでも16位に入ることができました。仲間のレーサーにもゲームを進めようと思っています。");
                                                                                                            } else
                                                                                                            {
                                                                                                                if ((EventSuzi == 43))
                                                                                                                {
                                                                                                                    ZinkoHenka[4][0] = 10;
                                                                                                                    NewsTitle = LT("滋賀県 紅葉秀樹(56)");
                                                                                                                    MSG = LT("\u3000私は昔ゲームの開発をやっていたものです。今でもゲームは遊ぶのですが、先日あなたの会社から出たシューティングゲームは絶品だと思いました。|\u3000あそこまでの完成度が出せるのは日ごろの社員教育があるからでしょうか…|\u3000私が現役だったら入社したい所ですが、いまは遊ぶことしかできないのが残念です。");
                                                                                                                } else
                                                                                                                {
                                                                                                                    if ((EventSuzi == 44))
                                                                                                                    {
                                                                                                                        ZinkoHenka[3][0] = 10;
                                                                                                                        NewsTitle = LT("保谷市 ﾋﾊﾞﾘｰ･ｹﾝｲﾁ(25)");
                                                                                                                        // Case 44 names the NaiyoName of game EventSuzi2.
                                                                                                                        MSG = StringUtil.Replace(LT("\u3000いつも御社のゲームで遊ばせてもらっています。|\u3000この前出ていた素材集のゲームも楽しませてもらいました。まさか<0>の内容とは、さすが絶妙な組み合わせですね。|\u3000これからも応援してるので頑張ってください。"), NaiyoName[GameNaiyo[EventSuzi2]]);
                                                                                                                    } else
                                                                                                                    {
                                                                                                                        if ((EventSuzi == 45))
                                                                                                                        {
                                                                                                                            // Case 45 writes a letter about GameDayListGame[0],
                                                                                                                            // the game read as the latest. M_N picks the
                                                                                                                            // writer's row, down the column, saifu the gain or
                                                                                                                            // loss, and uptime whether the change spreads to
                                                                                                                            // neighbouring cells.
                                                                                                                            int down = 0;
                                                                                                                            int uptime = 0;
                                                                                                                            int M_N = 0;
                                                                                                                            int saifu = 0;
                                                                                                                            int point_I = 0;
                                                                                                                            int point_I2 = 0;
                                                                                                                            // up is the KumiZyanruNaiyo rating of that game's
                                                                                                                            // pair, and it steers which letter body is chosen.
                                                                                                                            up = KumiZyanruNaiyo[ZyanruPoint[GameZyanru[GameDayListGame[0]]]][NaiyoPoint[GameNaiyo[GameDayListGame[0]]]];
                                                                                                                            if (cfg.MyConfig.PRINT)
                                                                                                                            {
                                                                                                                                Print(("最近出したゲーム " + GameTitle[GameDayListGame[0]]));
                                                                                                                            }
                                                                                                                            for (i = 0; (i < 4); i++)
                                                                                                                            {
                                                                                                                                if (cfg.MyConfig.PRINT)
                                                                                                                                {
                                                                                                                                    Print((ParaName[i] + " " + GamePara[GameDayListGame[0]][i]));
                                                                                                                                }
                                                                                                                            }
                                                                                                                            // point_I2 ends on the index of the highest
                                                                                                                            // parameter and point_I on the lowest. Both tests
                                                                                                                            // include equality, so ties go to the later index.
                                                                                                                            // Example: {50, 80, 80, 20} gives point_I2 2 and
                                                                                                                            // point_I 3.
                                                                                                                            for (i = 0; (i < 4); i++)
                                                                                                                            {
                                                                                                                                if ((GamePara[GameDayListGame[0]][point_I2] <= GamePara[GameDayListGame[0]][i]))
                                                                                                                                {
                                                                                                                                    point_I2 = i;
                                                                                                                                }
                                                                                                                                if ((GamePara[GameDayListGame[0]][point_I] >= GamePara[GameDayListGame[0]][i]))
                                                                                                                                {
                                                                                                                                    point_I = i;
                                                                                                                                }
                                                                                                                            }
                                                                                                                            NewsTitle = string.Empty;
                                                                                                                            // The writer group M_N comes from a roll below
                                                                                                                            // 100: below 25 gives group 0,
                                                                                                                            // then below 50, 70 and 90 give groups 1 to 3, and
                                                                                                                            // anything else gives group 4.
                                                                                                                            val = Rndm(100);
                                                                                                                            if ((val < 25))
                                                                                                                            {
                                                                                                                                NewsTitle = LT("小学生からの手紙");
                                                                                                                                M_N = 0;
                                                                                                                            } else
                                                                                                                            {
                                                                                                                                if ((val < 50))
                                                                                                                                {
                                                                                                                                    NewsTitle = LT("中高生からの手紙");
                                                                                                                                    M_N = 1;
                                                                                                                                } else
                                                                                                                                {
                                                                                                                                    if ((val < 70))
                                                                                                                                    {
                                                                                                                                        NewsTitle = LT("大学生からの手紙");
                                                                                                                                        M_N = 2;
                                                                                                                                    } else
                                                                                                                                    {
                                                                                                                                        if ((val < 90))
                                                                                                                                        {
                                                                                                                                            NewsTitle = LT("社会人からの手紙");
                                                                                                                                            M_N = 3;
                                                                                                                                        } else
                                                                                                                                        {
                                                                                                                                            NewsTitle = LT("熟年層からの手紙");
                                                                                                                                            M_N = 4;
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                            // down is 0 on the first branch and 1 on the second.
                                                                                                                            // The first branch also gives groups 0-2 a different
                                                                                                                            // greeting from groups 3-4.
                                                                                                                            if ((Rndm(2) == 0))
                                                                                                                            {
                                                                                                                                if ((M_N <= 2))
                                                                                                                                {
                                                                                                                                    if ((Rndm(2) == 0))
                                                                                                                                    {
                                                                                                                                        MSG = StringUtil.Replace(LT("\u3000こんにちわ!!僕は<0>の大ファンです!!"), KaishaName);
                                                                                                                                    } else
                                                                                                                                    {
                                                                                                                                        MSG = StringUtil.Replace(LT("\u3000はじめまして!!いつも<0>のゲームで遊んでいます!!"), KaishaName);
                                                                                                                                    }
                                                                                                                                } else
                                                                                                                                {
                                                                                                                                    MSG = StringUtil.Replace(LT("\u3000はじめまして、わたしは昔から<0>のゲームが大好きです。"), KaishaName);
                                                                                                                                }
                                                                                                                                down = 0;
                                                                                                                            } else
                                                                                                                            {
                                                                                                                                if ((Rndm(2) == 0))
                                                                                                                                {
                                                                                                                                    MSG = StringUtil.Replace(LT("\u3000こんにちわ!!わたしは<0>の大ファンです!!"), KaishaName);
                                                                                                                                } else
                                                                                                                                {
                                                                                                                                    MSG = StringUtil.Replace(LT("\u3000突然のお手紙で失礼します。わたしは<0>のファンの者です。"), KaishaName);
                                                                                                                                }
                                                                                                                                down = 1;
                                                                                                                            }
                                                                                                                            // A second roll picks the buying line: below 43,
                                                                                                                            // below 86, or the remaining case.
                                                                                                                            val = Rndm(100);
                                                                                                                            if ((val < 43))
                                                                                                                            {
                                                                                                                                MSG = (MSG + StringUtil.Replace(LT("|\u3000この前発売された<0>も発売日に並んで買いました!!"), GameTitle[GameDayListGame[0]]));
                                                                                                                            } else
                                                                                                                            {
                                                                                                                                if ((val < 86))
                                                                                                                                {
                                                                                                                                    MSG = (MSG + StringUtil.Replace(LT("|\u3000この前発売された<0>も雑誌で見てから発売が待ち遠しくてたまりませんでした。"), GameTitle[GameDayListGame[0]]));
                                                                                                                                } else
                                                                                                                                {
                                                                                                                                    MSG = (MSG + StringUtil.Replace(LT("|\u3000この前出た<0>は友達に借りて遊んでみました。"), GameTitle[GameDayListGame[0]]));
                                                                                                                                }
                                                                                                                            }
                                                                                                                            // val 600 is the default cap for the final pass.
                                                                                                                            // Only the praising body changes it, lowering it to
                                                                                                                            // 500 or raising it to 999.
                                                                                                                            val = 600;
                                                                                                                            // Rating 3 on a roll below 25, or rating 4 on a roll
                                                                                                                            // below 40, leads to the body about the pair.
                                                                                                                            // Otherwise the letter either complains about the
                                                                                                                            // content or praises it.
                                                                                                                            if ((((up == 3) && (Rndm(100) < 25)) || ((up == 4) && (Rndm(100) < 40))))
                                                                                                                            {
                                                                                                                                // A roll below 20, when the latest game is not
                                                                                                                                // GameBestListGame[0], gives the supportive version:
                                                                                                                                // saifu +15 and uptime 1.
                                                                                                                                if ((Rndm(100) < 20) && (GameDayListGame[0] != GameBestListGame[0]))
                                                                                                                                {
                                                                                                                                    uptime = 1;
                                                                                                                                    saifu = (saifu + 15);
                                                                                                                                    string link12 = (ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]]);
                                                                                                                                    MSG = (MSG + StringUtil.Replace(LT("|\u3000<0>と<1>の組み合わせが世間では評判が悪いようですが、この手のゲームが大好きな人たちもいますので、今後も良い意味で期待を裏切るゲームに期待しています!!"), link12));
                                                                                                                                } else
                                                                                                                                {
                                                                                                                                    string link13 = (ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]]);
                                                                                                                                    MSG = (MSG + StringUtil.Replace(LT("|\u3000<0>と<1>の組み合わせでは、さすがにちょっとまずいのではないでしょうか…"), link13));
                                                                                                                                    // For rating 4 on a roll of 30 or less, a roll of 20
                                                                                                                                    // or less gives a leaving letter (saifu -15, no
                                                                                                                                    // spread); otherwise a milder one spreads the same
                                                                                                                                    // -15. Failing that, parameter 0 at 50 or more gives
                                                                                                                                    // -8. Below 50, uptime is set, and a Rndm(2) of 0
                                                                                                                                    // takes 3 more.
                                                                                                                                    if (((up == 4) && (Rndm(100) <= 30)))
                                                                                                                                    {
                                                                                                                                        if ((Rndm(100) <= 20))
                                                                                                                                        {
                                                                                                                                            MSG = (MSG + LT("|\u3000いままで楽しめるゲームを作ってきてたのにガッカリしてしまいました。もうファンもやめようと思います。さようなら。"));
                                                                                                                                            saifu = (saifu - 15);
                                                                                                                                        } else
                                                                                                                                        {
                                                                                                                                            MSG = (MSG + LT("|\u3000まわりの知り合いも「微妙だなぁ」と言ってましたので、次に作るゲームはおもしろい組み合わせをお願いします。応援してます!!"));
                                                                                                                                            uptime = 1;
                                                                                                                                            saifu = (saifu - 15);
                                                                                                                                        }
                                                                                                                                    } else
                                                                                                                                    {
                                                                                                                                        if ((GamePara[GameDayListGame[0]][0] >= 50))
                                                                                                                                        {
                                                                                                                                            MSG = (MSG + LT("|\u3000ゲームは楽しめたのですが、今後はもっと良い組み合わせにすればもっと面白いものが作れると思います。"));
                                                                                                                                            saifu = (saifu - 8);
                                                                                                                                        } else
                                                                                                                                        {
                                                                                                                                            MSG = (MSG + LT("|\u3000ゲームのおもしろさも低かったですし、次は組み合わせを見直しておもしろいゲームを作って下さい。お願いします。"));
                                                                                                                                            uptime = 1;
                                                                                                                                            if ((Rndm(2) == 0))
                                                                                                                                            {
                                                                                                                                                saifu = (saifu - 3);
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            } else
                                                                                                                            {
                                                                                                                                // The disappointed letter needs a roll below 25, a
                                                                                                                                // rating other than 2 and a latest game that is not
                                                                                                                                // the best seller. It names the weakest parameter
                                                                                                                                // point_I and the best seller, and takes 10 from
                                                                                                                                // saifu; a Rndm(3) of 0 also sets uptime.
                                                                                                                                if (((Rndm(100) < 25) && (up != 2) && (GameDayListGame[0] != GameBestListGame[0])))
                                                                                                                                {
                                                                                                                                    MSG = (MSG + StringUtil.Replace(LT("|\u3000<0>ということ楽しみにしていたのですが、遊んでみたらあんまり面白くなかったです…"), NaiyoName[GameNaiyo[GameDayListGame[0]]]));
                                                                                                                                    if ((Rndm(3) == 0))
                                                                                                                                    {
                                                                                                                                        MSG = (MSG + LT("まわりの友達の評判もよくなかったです…"));
                                                                                                                                        uptime = 1;
                                                                                                                                    }
                                                                                                                                    MSG = (MSG + StringUtil.Replace(LT("|\u3000たぶん<0>が低かったのが原因ではないかと思いました。"), ParaName[point_I]));
                                                                                                                                    MSG = (MSG + StringUtil.Replace(LT("|\u3000<0>みたいなゲームが好きだったのですが、次に発売するゲームには期待をしてるので頑張って下さい!!"), GameTitle[GameBestListGame[0]]));
                                                                                                                                    saifu = (saifu - 10);
                                                                                                                                } else
                                                                                                                                {
                                                                                                                                    // The praising body adds 10 to saifu. A Rndm(3) of 0
                                                                                                                                    // adds 5 more, names the strongest parameter
                                                                                                                                    // point_I2 and raises the cap to 999; otherwise the
                                                                                                                                    // cap is 500. A separate Rndm(3) of 0 or 1 sets
                                                                                                                                    // uptime.
                                                                                                                                    val = 500;
                                                                                                                                    if ((up == 5))
                                                                                                                                    {
                                                                                                                                        string link14 = (ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]]);
                                                                                                                                        MSG = (MSG + StringUtil.Replace(LT("|\u3000<0>と<1>の組み合わせということで心配していたのですが、すっかりハマってしまいました。"), link14));
                                                                                                                                    } else
                                                                                                                                    {
                                                                                                                                        string link15 = (ZyanruName[GameZyanru[GameDayListGame[0]]] + "\t" + NaiyoName[GameNaiyo[GameDayListGame[0]]]);
                                                                                                                                        MSG = (MSG + StringUtil.Replace(LT("|\u3000<0>のジャンルは好きなのですが内容も<1>ということで楽しめました。"), link15));
                                                                                                                                    }
                                                                                                                                    saifu = (saifu + 10);
                                                                                                                                    if ((Rndm(3) == 0))
                                                                                                                                    {
                                                                                                                                        val = 999;
                                                                                                                                        MSG = (MSG + StringUtil.Replace(LT("<0>が高かったのが特によかったです!!"), ParaName[point_I2]));
                                                                                                                                        saifu = (saifu + 5);
                                                                                                                                    }
                                                                                                                                    if ((Rndm(3) <= 1))
                                                                                                                                    {
                                                                                                                                        MSG = (MSG + LT("|\u3000まわりの友達にも勧めておいたので今後も開発を頑張って下さい。"));
                                                                                                                                        uptime = 1;
                                                                                                                                    } else
                                                                                                                                    {
                                                                                                                                        MSG = (MSG + LT("|\u3000大変なお仕事だと思いますが、今後も頑張ってください。さようなら。"));
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                            // saifu overwrites the writer's own cell,
                                                                                                                            // ZinkoHenka[M_N][down]. With uptime 1 it also
                                                                                                                            // spreads, rows wrapping through % 5: 50 over 100 to
                                                                                                                            // the other column of the same row, 30 and 25 there
                                                                                                                            // for the rows before and after, and 60 and 40 in
                                                                                                                            // this column for those rows. Example: M_N 0, down
                                                                                                                            // 1, saifu 10 gives [0][1] 10, [0][0] 5, [4][0] 3,
                                                                                                                            // [1][0] 2, [4][1] 6, [1][1] 4.
                                                                                                                            ZinkoHenka[M_N][down] = saifu;
                                                                                                                            if ((uptime == 1))
                                                                                                                            {
                                                                                                                                // Negative saifu spreads the same way, with division
                                                                                                                                // truncating toward zero, so -15 gives -7 in the
                                                                                                                                // other column.
                                                                                                                                ZinkoHenka[M_N][((down + 1) % 2)] = ((saifu * 50) / 100);
                                                                                                                                ZinkoHenka[((M_N + 5 - 1) % 5)][((down + 1) % 2)] = ((saifu * 30) / 100);
                                                                                                                                ZinkoHenka[((M_N + 5 + 1) % 5)][((down + 1) % 2)] = ((saifu * 25) / 100);
                                                                                                                                ZinkoHenka[((M_N + 5 - 1) % 5)][down] = ((saifu * 60) / 100);
                                                                                                                                ZinkoHenka[((M_N + 5 + 1) % 5)][down] = ((saifu * 40) / 100);
                                                                                                                            }
                                                                                                                        } else
                                                                                                                        {
                                                                                                                            if ((EventSuzi == 46))
                                                                                                                            {
                                                                                                                                // Unlike the other events, this subtracts from the
                                                                                                                                // pending values instead of overwriting them. Each
                                                                                                                                // cell loses 30 over 100 of its current
                                                                                                                                // fans.
                                                                                                                                for (i = 0; (i < 10); i++)
                                                                                                                                {
                                                                                                                                    ZinkoHenka[(i % 5)][(i / 5)] = (ZinkoHenka[(i % 5)][(i / 5)] - ((GameZinko[(i % 5)][(i / 5)] * 30) / 100));
                                                                                                                                }
                                                                                                                                NewsTitle = LT("匿名希望の男性");
                                                                                                                                MSG = StringUtil.Replace(LT("\u3000はじめまして、わたしは<0>のファンでした。あの日までは…|\u3000発売されるゲームを何日も前からテントで暮らしながら待っていたんですよ!!|\u3000それが直前になって発売中止にするなんて…|\u3000もうファンをやめます。さようなら。"), KaishaName);
                                                                                                                            } else
                                                                                                                            {
                                                                                                                                if ((EventSuzi == 60))
                                                                                                                                {
                                                                                                                                    ZinkoHenka[1][0] = 6;
                                                                                                                                    ZinkoHenka[2][0] = 10;
                                                                                                                                    ZinkoHenka[2][1] = 8;
                                                                                                                                    ZinkoHenka[3][0] = 8;
                                                                                                                                    NewsTitle = LT("へそ山たかし 高校生");
                                                                                                                                    MSG = StringUtil.Replace(LT("\u3000はじめまして。この前のゲームデックスで初めて<0>のことを知りました。|\u3000あんなゲームを作ってる会社があるんだなと感心して、そのあと近所のゲームショップで御社のゲームをいっぱい買いました。|\u3000今では町内でも一番の<0>ファンと自負しています。今後も良い意味で期待を裏切るゲームを出していってください。"), KaishaName);
                                                                                                                                } else
                                                                                                                                {
                                                                                                                                    if ((EventSuzi == 61))
                                                                                                                                    {
                                                                                                                                        ZinkoHenka[2][1] = 3;
                                                                                                                                        ZinkoHenka[3][1] = 10;
                                                                                                                                        NewsTitle = LT("百河めぐこ 社会人");
                                                                                                                                        MSG = StringUtil.Replace(LT("\u3000この前のゲームデックスはすごかったですね!!テレビでも大きく取り上げられていて、わたしのまわりでもファンが拡大しているんですよ。|\u3000昔から<0>のファンでしたが、ついにここまで立派になったものかと涙が止まりませんでした。|\u3000今後も枠にとらわれず斬新なゲームを出して言って下さい。"), KaishaName);
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            AddKaiwa(MSG, 0, 0, 13, 6);
                            // HenkaMode and ModeCaption split on the same threshold: EventSuzi
                            // compared with 40.
                            HenkaMode = 0;
                            if ((EventSuzi >= 40))
                            {
                                HenkaMode = 1;
                            }
                            // Only positive pending cells are adjusted. Each gets -2 + Rndm(4)
                            // added, is raised back to 1 if that took it below 1, and is zeroed
                            // when val is positive and below that cell's GameZinko. Zero and
                            // negative cells pass through unchanged. Example: with val 500, a gain
                            // on a cell whose GameZinko is 620 is dropped.
                            for (i = 0; (i < 10); i++)
                            {
                                if ((((ZinkoHenka[(i % 5)][(i / 5)] != 0) && (ZinkoHenka[(i % 5)][(i / 5)] > 0))))
                                {
                                    ZinkoHenka[(i % 5)][(i / 5)] = (ZinkoHenka[(i % 5)][(i / 5)] + (-2 + Rndm(4)));
                                    if ((ZinkoHenka[(i % 5)][(i / 5)] < 1))
                                    {
                                        ZinkoHenka[(i % 5)][(i / 5)] = 1;
                                    }
                                    if (((val > 0) && (val < GameZinko[(i % 5)][(i / 5)])))
                                    {
                                        ZinkoHenka[(i % 5)][(i / 5)] = 0;
                                    }
                                }
                            }
                            // The page opens as ModeForm 15 with ModeFormBack 35. ModeCaption is 8
                            // for EventSuzi below 40 and 61 from 40 up.
                            ModeFormBack = 35;
                            ModeForm = 15;
                            if ((EventSuzi < 40))
                            {
                                ModeCaption = 8;
                            } else
                            {
                                ModeCaption = 61;
                            }
                        }
                        // Event 22 shifts the GameZinko rows down by one, row 5 taking row 4 and
                        // so on down to row 1 taking row 0, so GameZinko needs at least six rows.
                        // temp keeps the old row 4 from before the shift for the new row 0.
                        if ((EventMode[n] == 22))
                        {
                            int[] temp = new int[2];
                            temp[0] = GameZinko[4][0];
                            temp[1] = GameZinko[4][1];
                            for (i = 0; (i < 5); i++)
                            {
                                GameZinko[(6 - i - 1)][0] = GameZinko[(6 - i - 2)][0];
                                GameZinko[(6 - i - 1)][1] = GameZinko[(6 - i - 2)][1];
                            }
                            int up3 = 40;
                            yy = Rndm(100);
                            if ((yy <= 5))
                            {
                                up3 = 65;
                            } else
                            {
                                if ((yy <= 15))
                                {
                                    up3 = 50;
                                }
                            }
                            // The new row 0 averages the old row 4 (temp) and the old row 0 (now
                            // row 1), then scales by up3 over 100; column 1 uses up3 -
                            // 5. up3 is 65 on a roll of 5 or less, 50 on 15 or less, and
                            // 40 otherwise. Each division truncates separately.
                            GameZinko[0][0] = ((((temp[0] + GameZinko[1][0]) / 2) * up3) / 100);
                            GameZinko[0][1] = ((((temp[1] + GameZinko[1][1]) / 2) * (up3 - 5)) / 100);
                            // yy sums the two new row-0 cells to pick the text. Example: old row 4
                            // {300, 200} and old row 0 {100, 80} with up3 40 give row 0 {200 * 40
                            // / 100, 140 * 35 / 100} = {80, 49}. yy is then 129, which selects the
                            // text for below 200.
                            yy = GameZinko[0][0];
                            yy = (yy + GameZinko[0][1]);
                            MSG = LT("ファン層の世代交代が起きているようです。");
                            if ((HelpTalk[8] == 0))
                            {
                                HelpTalk[8] = 1;
                                MSG = (MSG + LT("/低年齢層のファン数は伸びが良いので、うまく波に乗れば全体のファン数を拡大するチャンスでもあります。"));
                            }
                            // The tiers compare yy with 50, 200, 350 and 500, and KaiwaNextAction
                            // 26 follows.
                            MSG = (MSG + LT("/今回新しく入ってきた小学生達には我が社"));
                            if ((yy < 50))
                            {
                                MSG = (MSG + LT("のゲームは人気は低いようです…これから開拓していきましょう!!"));
                            } else
                            {
                                if ((yy < 200))
                                {
                                    MSG = (MSG + LT("のゲームの人気はまあまあ高いようです。良い傾向ですね。"));
                                } else
                                {
                                    if ((yy < 350))
                                    {
                                        MSG = (MSG + LT("のゲームの人気は高く学校でもはやっているようです!!"));
                                    } else
                                    {
                                        if ((yy < 500))
                                        {
                                            MSG = (MSG + LT("のゲームのファンがたくさんいます!!これからもっと伸ばしましょう!!"));
                                        } else
                                        {
                                            MSG = (MSG + LT("のゲームの人気は抜群です!!これからも勢いを維持したいものです。"));
                                        }
                                    }
                                }
                            }
                            AddKaiwa(MSG, 0);
                            KaiwaNextAction = 26;
                        }
                        // Event 23 reports a level rise of entry EventSuzi2. EventSuzi 0 means a
                        // ZyanruLevel; any other value means a NaiyoLevel. The level shown is the
                        // stored level divided by 10, so 53 shows as 5.
                        if ((EventMode[n] == 23))
                        {
                            SoundPlay(1, 1);
                            if ((EventSuzi == 0))
                            {
                                ZyanruIndex = EventSuzi2;
                                string link1 = (ZyanruName[ZyanruIndex] + "\t" + (ZyanruLevel[ZyanruIndex] / 10));
                                MSG = StringUtil.Replace(LT("ゲームの方向性とジャンルが|マッチして <0>が|Lv<1>に成長しました!!"), link1);
                                // For a ZyanruLevel, a shown level of 2 or 5 while HoukouPointMax
                                // is below 80 adds 2 to HoukouPointMax. Example: 78 becomes 80,
                                // and the next such rise adds nothing; 79 would become 81.
                                if ((HoukouPointMax < 80))
                                {
                                    if ((((ZyanruLevel[ZyanruIndex] / 10) == 2) || ((ZyanruLevel[ZyanruIndex] / 10) == 5)))
                                    {
                                        HoukouPointMax = (HoukouPointMax + 2);
                                        MSG = (MSG + LT("/また新しい方向性も発見し|今後割り振れる方向性ﾎﾟｲﾝﾄが|2ﾎﾟｲﾝﾄ増加します!!"));
                                    }
                                }
                            } else
                            {
                                NaiyoIndex = EventSuzi2;
                                string link2 = (NaiyoName[NaiyoIndex] + "\t" + (NaiyoLevel[NaiyoIndex] / 10));
                                MSG = StringUtil.Replace(LT("ゲームの方向性と内容が|マッチして <0>が|Lv<1>に成長しました!!"), link2);
                            }
                            AddKaiwa(MSG, 0, 0, 14, 3);
                            EventGraphic = 0;
                            EventGChange(4, EventGraphic);
                            EventModoriForm = 0;
                            ModeForm = 25;
                        }
                        // Event 24 reports a loss. EventSuzi 1 to 3 and 4 choose the texts and
                        // rates. Any value above 4 leaves MSG empty and EventGraphic as it was,
                        // yet the form still opens.
                        if ((EventMode[n] == 24))
                        {
                            SoundPlay(1, 2);
                            MSG = string.Empty;
                            // EventSuzi 1..3 select the text through strs[EventSuzi - 1]. The
                            // losses are 10 (for 1), 5 (for 2 and 3) and 6 (for 4) over
                            // 100 of each cell, and they overwrite the pending values.
                            if ((EventSuzi <= 3))
                            {
                                EventGraphic = 1;
                                SoundPlay(1, 2);
                                MSG = LT("リサーチ会社の調査によると、最近の我が社は同じゲームの");
                                string[] strs = new string[] { "ジャンルと内容が連続してるため/ファン層がかなり縮小している模様です…", "ジャンルが連続してるため/ファン層がやや縮小している模様です…", "内容が連続してるため/ファン層がやや縮小している模様です…" };
                                MSG = (MSG + LT(strs[(EventSuzi - 1)]));
                                if ((EventSuzi == 1))
                                {
                                    for (i = 0; (i < 10); i++)
                                    {
                                        ZinkoHenka[(i % 5)][(i / 5)] = (-(((GameZinko[(i % 5)][(i / 5)] * 10) / 100)));
                                    }
                                } else
                                {
                                    if ((EventSuzi == 2))
                                    {
                                        for (i = 0; (i < 10); i++)
                                        {
                                            ZinkoHenka[(i % 5)][(i / 5)] = (-(((GameZinko[(i % 5)][(i / 5)] * 5) / 100)));
                                        }
                                    } else
                                    {
                                        if ((EventSuzi == 3))
                                        {
                                            for (i = 0; (i < 10); i++)
                                            {
                                                ZinkoHenka[(i % 5)][(i / 5)] = (-(((GameZinko[(i % 5)][(i / 5)] * 5) / 100)));
                                            }
                                        }
                                    }
                                }
                            } else
                            {
                                // Example for EventSuzi 4: a cell of 250 gets -(250 * 6 / 100) =
                                // -15.
                                if ((EventSuzi == 4))
                                {
                                    EventGraphic = 1;
                                    SoundPlay(1, 2);
                                    MSG = LT("リサーチ会社の調査によると、最近の我が社はしばらくゲームを出してないために|ファンが離れていっているようです…");
                                    for (i = 0; (i < 10); i++)
                                    {
                                        ZinkoHenka[(i % 5)][(i / 5)] = (-(((GameZinko[(i % 5)][(i / 5)] * 6) / 100)));
                                    }
                                }
                            }
                            AddKaiwa(MSG, 0, 0, 14, 3);
                            // EventStringCenter 1 is set only by this event within this method.
                            EventStringCenter = 1;
                            EventGChange(4, EventGraphic);
                            EventModoriForm = 0;
                            ModeForm = 25;
                        }
                        // Event 25 stores the parameter index EventSuzi in KikakuEventTime[9] and
                        // names it in the text. EventGraphic 2 and EventHyouzyou 1 are set before
                        // the form opens.
                        if ((EventMode[n] == 25))
                        {
                            KikakuEventTime[9] = EventSuzi;
                            SoundPlay(1, 0);
                            MSG = StringUtil.Replace(LT("開発中のゲームの|<0>がかなり高くなってきましたね!!/今後の開発は、|更に<0>を掘り下げていきたいと思います。"), ParaName[EventSuzi]);
                            AddKaiwa(MSG, 0, 0, 14, 3);
                            EventGraphic = 2;
                            EventHyouzyou = 1;
                            EventGChange(4, EventGraphic);
                            EventModoriForm = 0;
                            ModeForm = 25;
                        }
                        // Event 26 names hard EventSuzi in the text, with a once-only note through
                        // HelpTalk[10].
                        if ((EventMode[n] == 26))
                        {
                            MSG = StringUtil.Replace(LT("ただ今入った情報によると、|<0>の販売が３ヶ月後をめどに終了するようです。"), HardName[EventSuzi]);
                            if ((HelpTalk[10] == 0))
                            {
                                HelpTalk[10] = 1;
                                MSG = (MSG + LT("/販売が終了したハードはゲームの開発ができなくなりますのでご注意下さい。"));
                            }
                            AddKaiwa(MSG, 0);
                        }
                        // Event 27 sets KaiwaNextShikin to 1500 with KaiwaNextShikinMode 6,
                        // replacing any pending amount. The awards in event 2 instead add to it
                        // with mode 0.
                        if ((EventMode[n] == 27))
                        {
                            MSG = string.Empty;
                            MSG = LT("ちょっと会社の資金が少なくなってしまいましたね…/しょうがないので隠し金庫にあった1500万円を出すことにしましょう。/開発中に資金がなくなると、最悪のケースで開発中止もありえます。/もう残り財産はありませんので今後は資金難になる前に「開発」-「受注開発」で仕事を受けるようにしましょう。");
                            KaiwaNextShikin = 1500;
                            KaiwaNextShikinMode = 6;
                            AddKaiwa(MSG, 0);
                        }
                        // Event 28 gives every cell Rndm(5), then adds 1 + Rndm(5) more to cells
                        // [0][0] and [1][0], so those two always end at least 1 above their base
                        // roll. KaiwaNextAction 28 follows.
                        if ((EventMode[n] == 28))
                        {
                            for (i = 0; (i < 10); i++)
                            {
                                ZinkoHenka[(i % 5)][(i / 5)] = Rndm(5);
                            }
                            ZinkoHenka[0][0] = (ZinkoHenka[0][0] + (1 + Rndm(5)));
                            ZinkoHenka[1][0] = (ZinkoHenka[1][0] + (1 + Rndm(5)));
                            MSG = LT("ついに自社ゲームの発売が開始されました!!/さっそく全国でファンがちらほらと微増しているようです。/今後は宣伝も行って更に会社の知名度があがるといいですね。");
                            KaiwaNextAction = 28;
                            AddKaiwa(MSG, 0);
                        }
                        // Event 30 closes the scored period. BestListMax counts the leading
                        // KaishaBestProject entries up to the first -1, at most 10.
                        if ((EventMode[n] == 30))
                        {
                            BestListMax = 0;
                            for (i = 0; (i < 10); i++)
                            {
                                if ((KaishaBestProject[i] == -1))
                                {
                                    break;
                                } else
                                {
                                    BestListMax++;
                                }
                            }
                            // BestList holds indexes 0 .. BestListMax - 1, insertion-sorted by
                            // KaishaBestHonsu descending, with ties keeping the lower index.
                            // BestList[0] is the best seller named below. With no entries,
                            // BestList[0] stays 0, so index 0 is read.
                            int[] BestList = new int[10];
                            for (i = 0; (i < BestListMax); i++)
                            {
                                BestList[i] = i;
                            }
                            for (i = 0; (i < BestListMax); i++)
                            {
                                for (j = i; (j > 0); j--)
                                {
                                    if ((KaishaBestHonsu[BestList[j]] > KaishaBestHonsu[BestList[(j - 1)]]))
                                    {
                                        k = BestList[(j - 1)];
                                        BestList[(j - 1)] = BestList[j];
                                        BestList[j] = k;
                                    } else
                                    {
                                        break;
                                    }
                                }
                            }
                            // The Kiroku records are raised to HoukouPointMax and to the first 24
                            // ZyanruLevel and 96 NaiyoLevel values before HiScoreSave(false) and
                            // GameSave(0), so the saves contain them. Event 14 case 0 raises the
                            // live values from these records at the next start.
                            if ((KirokuHoukouPoint < HoukouPointMax))
                            {
                                KirokuHoukouPoint = HoukouPointMax;
                            }
                            for (i = 0; (i < 24); i++)
                            {
                                if ((KirokuZyanruLevel[i] < ZyanruLevel[i]))
                                {
                                    KirokuZyanruLevel[i] = ZyanruLevel[i];
                                }
                            }
                            for (i = 0; (i < 96); i++)
                            {
                                if ((KirokuNaiyoLevel[i] < NaiyoLevel[i]))
                                {
                                    KirokuNaiyoLevel[i] = NaiyoLevel[i];
                                }
                            }
                            HiScoreSave(false);
                            GameSave(0);
                            // Six tab-joined values fill the six template slots: GameEndYear,
                            // KaishaName, GameMax, KaishaUriage through UNI, and the best seller's
                            // name and count. AddKaiwa uses type 56.
                            string link10 = (GameEndYear.ToString() + "\t" + KaishaName + "\t" + GameMax + "\t" + UNI(string.Empty, KaishaUriage) + "\t" + KaishaBestName[BestList[0]] + "\t" + UNI(string.Empty, ((long)(KaishaBestHonsu[BestList[0]]))));
                            MSG = StringUtil.Replace(LT("<0>年が終了しました。これにてゲームは一区切りとなります。/<1>は<2>作のゲームを発売し、累計で <3>本の売上げを記録しました。/最も売れたゲームソフトは|<4>で|<5>本を記録しました。/この後もまだまだゲームを遊べます。しかしスコアの総資産は更新されません。/次回ニューゲームではここまでのジャンルと内容のレベルが引き継がれてハイスコアの更新がしやすくなります。"), link10);
                            AddKaiwa(MSG, 56);
                        }
                        // In event 31, EventSuzi 7 picks a setback text (EventGraphic 1) and 8 a
                        // boost text (EventGraphic 0), with EventSuzi2 choosing among them. Other
                        // values leave MSG empty and EventGraphic as it was. The sound below
                        // follows whatever EventGraphic then holds: 0 and 1 get their own sounds,
                        // and any other value gets none.
                        if ((EventMode[n] == 31))
                        {
                            MSG = string.Empty;
                            if ((EventSuzi == 7))
                            {
                                EventGraphic = 1;
                                if ((EventSuzi2 == 1))
                                {
                                    MSG = LT("た、大変です!!|現在開発中のゲームに|よく似たものが発売されました/売上に悪影響がでそうです…");
                                } else
                                {
                                    if ((EventSuzi2 == 2))
                                    {
                                        MSG = LT("た、大変です!!|ゲームの開発機材が故障してしまいました…/すぐに復旧したものの開発した|ポイントの一部が消えてしまいました…");
                                    }
                                }
                            } else
                            {
                                if ((EventSuzi == 8))
                                {
                                    EventGraphic = 0;
                                    if ((EventSuzi2 == 1))
                                    {
                                        MSG = LT("現在開発中のゲームが|ﾊｰﾄﾞｰﾒｰｶｰの主力ﾀｲﾄﾙとして|援護されることになりました!!/発売後の売上大幅アップが|期待できます。");
                                    } else
                                    {
                                        if ((EventSuzi2 == 2))
                                        {
                                            MSG = LT("現在開発中のゲームが|今週発売のゲーム雑誌で大きく特集されました!!/発売後の売上大幅アップが|期待できます。");
                                        } else
                                        {
                                            if ((EventSuzi2 == 3))
                                            {
                                                MSG = LT("開発中のゲームのアイデアが|急にあふれでてきました!!/ゲームのポイントが|全体的に大幅上昇しました!!");
                                            }
                                        }
                                    }
                                }
                            }
                            AddKaiwa(MSG, 0, 0, 14, 3);
                            if ((EventGraphic == 0))
                            {
                                SoundPlay(1, 1);
                            } else
                            {
                                if ((EventGraphic == 1))
                                {
                                    SoundPlay(1, 2);
                                }
                            }
                            EventGChange(4, EventGraphic);
                            EventModoriForm = 0;
                            ModeForm = 25;
                        }
                        // Event 32 is handled only when cfg.MyConfig.TRIAL_VERSION is set, and
                        // KaiwaNextAction 31 follows. Otherwise the slot is cleared below with no
                        // dialog.
                        if (cfg.MyConfig.TRIAL_VERSION && (EventMode[n] == 32))
                        {
                            AddKaiwa(LT("おつかれさまでした。ここで体験版は終了となります。/なお製品版では年数制限なく心ゆくまでゲームを遊べます。/このあと正式版のサイトにアクセスすることが出来ます。/それではまた会いましょう。"), 0);
                            KaiwaNextAction = 31;
                        }
                        // The slot is cleared whether or not a block matched, so kinds with no
                        // block here, such as 6 or 29, are dropped without a dialog. EventMax is
                        // then recounted from scratch as the number of positive slots.
                        EventMode[n] = 0;
                        EventMax = 0;
                        for (i = 0; (i < EventMode.Length); i++)
                        {
                            if ((EventMode[i] > 0))
                            {
                                EventMax++;
                            }
                        }
                        // Leaving after one dispatch keeps event handling to one per call.
                        break;
                    }
                }
            }
            // ModeForm 43 drives two pages one call at a time. Page 3 runs up to five steps, each
            // choosing a comment, a KikakuUpMode and a burst of pops. Page 4 only plays out a
            // burst, with no steps. Both share the GaichuUp slot animation and the close test.
            if ((ModeForm == 43))
            {
                if ((FormPageNow == 3))
                {
                    int up4 = 0;
                    // FormTime 0 marks the first call of the page: counters and slots are reset
                    // and KikakuUpPower is computed once. KikakuUpNext, KikakuUpTime and
                    // KikakuUpWait are not reset here, so they carry into the first call.
                    if ((FormTime == 0))
                    {
                        FormTime = 1;
                        ChosenBomb = 0;
                        KikakuUpKaisu = 0;
                        KikakuUpEnd = 0;
                        GaichuUpEnd = 0;
                        if ((FormX == 0))
                        {
                            // KikakuUpPower mixes two ParaData values of SyainIndex, chosen by
                            // FormX, and truncates each term separately. Example for FormX 0: 50
                            // and 100 give 50 * 30 / 100 + 100 * 70 / 100 = 15 + 70 = 85. A FormX
                            // other than 0 to 2 leaves KikakuUpPower as it was.
                            KikakuUpPower = ((ParaData(SyainIndex, 0) * 30) / 100 + (ParaData(SyainIndex, 1) * 70) / 100);
                        } else
                        {
                            if ((FormX == 1))
                            {
                                KikakuUpPower = ((ParaData(SyainIndex, 2) * 80) / 100 + (ParaData(SyainIndex, 1) * 20) / 100);
                            } else
                            {
                                if ((FormX == 2))
                                {
                                    KikakuUpPower = ((ParaData(SyainIndex, 3) * 80) / 100 + (ParaData(SyainIndex, 0) * 20) / 100);
                                }
                            }
                        }
                        // KikakuRenzokuSyain scales power over 100. Value 1 gives ×120
                        // half the time, otherwise ×50 one time in six, else ×80. Value 2 gives
                        // ×70 half the time, otherwise unchanged one time in six, else ×50. Value
                        // 3 gives ×120, ×150 or ×130 the same way. Any other value leaves power as
                        // computed.
                        if ((KikakuRenzokuSyain == 1))
                        {
                            // With the 85 above, ×120 gives 102, ×80 gives 68 and ×50 gives 42.
                            if ((Rndm(2) == 0))
                            {
                                KikakuUpPower = ((KikakuUpPower * 120) / 100);
                            } else
                            {
                                if ((Rndm(6) == 0))
                                {
                                    KikakuUpPower = ((KikakuUpPower * 50) / 100);
                                } else
                                {
                                    KikakuUpPower = ((KikakuUpPower * 80) / 100);
                                }
                            }
                        } else
                        {
                            if ((KikakuRenzokuSyain == 2))
                            {
                                if ((Rndm(2) == 0))
                                {
                                    KikakuUpPower = ((KikakuUpPower * 70) / 100);
                                } else
                                {
                                    if ((Rndm(6) == 0))
                                    {
                                        KikakuUpPower = ((KikakuUpPower * 100) / 100);
                                    } else
                                    {
                                        KikakuUpPower = ((KikakuUpPower * 50) / 100);
                                    }
                                }
                            } else
                            {
                                if ((KikakuRenzokuSyain == 3))
                                {
                                    if ((Rndm(2) == 0))
                                    {
                                        KikakuUpPower = ((KikakuUpPower * 120) / 100);
                                    } else
                                    {
                                        if ((Rndm(6) == 0))
                                        {
                                            KikakuUpPower = ((KikakuUpPower * 150) / 100);
                                        } else
                                        {
                                            KikakuUpPower = ((KikakuUpPower * 130) / 100);
                                        }
                                    }
                                }
                            }
                        }
                        // All GaichuUp slots are cleared on the first call. GaichuParaTime and
                        // GaichuParaPlus are not touched here.
                        for (i = 0; (i < GaichuUpY.Length); i++)
                        {
                            GaichuUpTime[i] = 0;
                            GaichuUpMode[i] = 0;
                        }
                        // SoundBGM 6 starts on the first call and is stopped with SoundPlay(0, -1)
                        // when the page closes.
                        SoundBGM = 6;
                        SoundPlay(0, SoundBGM);
                    }
                    // A step's comment is cleared when 10 calls remain before the next step. It is
                    // not cleared once the sequence has ended, so the last comment stays.
                    if ((((KikakuUpNext == 10) && (GaichuUpEnd == 0))))
                    {
                        GaichuComment = string.Empty;
                    }
                    // A step runs when KikakuUpNext reaches 0 while GaichuUpEnd is still 0.
                    // Between steps, KikakuUpNext drops by one per call. After the end,
                    // KikakuUpNext stays at 0 and no further step runs.
                    if ((KikakuUpNext == 0))
                    {
                        if ((GaichuUpEnd == 1))
                        {
                        } else
                        {
                            // link is the rating of the project's pair, and only step 2 uses it.
                            int link = KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]];
                            KikakuUpKaisu++;
                            // KikakuUpKaisu numbers the steps from 1. From step 2 on, each step
                            // plays SoundPlay(1, 0).
                            if ((KikakuUpKaisu >= 2))
                            {
                                SoundPlay(1, 0);
                            }
                            // Step 1 always names the Zyanru and uses KikakuUpMode 1.
                            if ((KikakuUpKaisu == 1))
                            {
                                GaichuComment = StringUtil.Replace(LT("ジャンルは<0>か…"), ZyanruName[KikakuZyanru]);
                                KikakuUpMode = 1;
                            }
                            if ((KikakuUpKaisu == 2))
                            {
                                // Step 2 ends the sequence at once when power is 16 or less and
                                // Rndm(2) gives 0, using mode 1 or 2. Otherwise it either names
                                // the Naiyo with mode 1, or goes by rating: 1 or 2 give mode 3, 3
                                // or 4 give mode 2 and end the sequence, and anything else gives
                                // mode 2.
                                if (((KikakuUpPower <= 16) && (Rndm(2) <= 0)))
                                {
                                    if ((Rndm(2) == 0))
                                    {
                                        GaichuComment = LT("まあ、こんなもんかな。");
                                        KikakuUpMode = 1;
                                    } else
                                    {
                                        GaichuComment = LT("じゃあこうしてみよう!!");
                                        KikakuUpMode = 2;
                                    }
                                    GaichuUpEnd = 1;
                                } else
                                {
                                    if ((Rndm(2) == 0))
                                    {
                                        GaichuComment = StringUtil.Replace(LT("内容は<0>だな"), NaiyoName[KikakuNaiyo]);
                                        KikakuUpMode = 1;
                                    } else
                                    {
                                        if (((link == 1) || (link == 2)))
                                        {
                                            GaichuComment = StringUtil.Replace(LT("内容が<0>とは!!"), NaiyoName[KikakuNaiyo]);
                                            KikakuUpMode = 3;
                                        } else
                                        {
                                            if (((link == 3) || (link == 4)))
                                            {
                                                GaichuComment = StringUtil.Replace(LT("内容が<0>とは…"), NaiyoName[KikakuNaiyo]);
                                                KikakuUpMode = 2;
                                                GaichuUpEnd = 1;
                                            } else
                                            {
                                                GaichuComment = StringUtil.Replace(LT("内容が<0>とは!!"), NaiyoName[KikakuNaiyo]);
                                                KikakuUpMode = 2;
                                            }
                                        }
                                    }
                                }
                            }
                            if ((KikakuUpKaisu >= 3))
                            {
                                if ((KikakuUpKaisu == 3))
                                {
                                    // Step 3 ends the sequence when power is 50 or less and
                                    // Rndm(3) is at most 1, or on a Rndm(9) of 0 at any power.
                                    // Otherwise it continues with mode 2 or 3.
                                    if (((KikakuUpPower <= 50) && (Rndm(3) <= 1)) || (Rndm(9) == 0))
                                    {
                                        if ((Rndm(2) == 0))
                                        {
                                            GaichuComment = LT("まあ、こんなもんかな。");
                                            GaichuUpEnd = 1;
                                            KikakuUpMode = 1;
                                        } else
                                        {
                                            GaichuComment = LT("って事は、これをこうして…");
                                            GaichuUpEnd = 1;
                                            KikakuUpMode = 2;
                                        }
                                    } else
                                    {
                                        if ((Rndm(2) == 0))
                                        {
                                            GaichuComment = LT("よし、いい案が浮かんできた");
                                            KikakuUpMode = 2;
                                        } else
                                        {
                                            GaichuComment = LT("あ、ここをこうすれば!!");
                                            KikakuUpMode = 3;
                                        }
                                    }
                                } else
                                {
                                    if ((KikakuUpKaisu == 4))
                                    {
                                        // Step 4 ends with mode 2 when power is 120 or less, or on
                                        // a Rndm(12) of 0; otherwise it continues with mode 2 or
                                        // 3. Step 5 always ends, so there are never more than five
                                        // steps.
                                        if (((KikakuUpPower <= 120) || (Rndm(12) == 0)))
                                        {
                                            GaichuComment = LT("よし、あとこれを追加だ。");
                                            GaichuUpEnd = 1;
                                            KikakuUpMode = 2;
                                        } else
                                        {
                                            if ((Rndm(2) == 0))
                                            {
                                                GaichuComment = LT("もうちょい追加っ!!");
                                                KikakuUpMode = 2;
                                            } else
                                            {
                                                GaichuComment = LT("うーむ!!妙案が浮かんだぞ!!");
                                                KikakuUpMode = 3;
                                            }
                                        }
                                    } else
                                    {
                                        if ((KikakuUpKaisu == 5))
                                        {
                                            if ((Rndm(2) == 0))
                                            {
                                                GaichuComment = LT("こりゃおもしろくなるぞ!!");
                                                KikakuUpMode = 2;
                                                GaichuUpEnd = 1;
                                            } else
                                            {
                                                GaichuComment = LT("おりゃあたたたたたた!!");
                                                KikakuUpMode = 3;
                                                GaichuUpEnd = 1;
                                            }
                                        }
                                    }
                                }
                            }
                            // KikakuUpMode sets KikakuUpRizumu, the spacing between pops, and
                            // KikakuUpTime, the number of pops. Mode 1 gives 3 + Rndm(2) pops at
                            // spacing 6. Only when power is above 30 and Rndm(3) is 2 does it give
                            // 4 + Rndm(2) pops at spacing 5.
                            if ((KikakuUpMode == 1))
                            {
                                if (((KikakuUpPower <= 30) || (Rndm(3) <= 1)))
                                {
                                    KikakuUpRizumu = 6;
                                    KikakuUpTime = (3 + Rndm(2));
                                } else
                                {
                                    KikakuUpRizumu = 5;
                                    KikakuUpTime = (4 + Rndm(2));
                                }
                                KikakuUpPara = 0;
                            }
                            // Mode 2 gives 5 + Rndm(3) pops at spacing 4 when power is 60 or less
                            // or Rndm(3) is at most 1. Otherwise, power above 100 gives 6 +
                            // Rndm(4) pops at spacing 4, and power 61 to 100 gives 8 + Rndm(8)
                            // pops at spacing 3.
                            if ((KikakuUpMode == 2))
                            {
                                if (((KikakuUpPower <= 60) || (Rndm(3) <= 1)))
                                {
                                    KikakuUpRizumu = 4;
                                    KikakuUpTime = (5 + Rndm(3));
                                } else
                                {
                                    if ((KikakuUpPower > 100))
                                    {
                                        KikakuUpRizumu = 4;
                                        KikakuUpTime = (6 + Rndm(4));
                                    } else
                                    {
                                        KikakuUpRizumu = 3;
                                        KikakuUpTime = (8 + Rndm(8));
                                    }
                                }
                                KikakuUpPara = 0;
                            }
                            // Mode 3 always uses spacing 3. Below 100 power it gives 9 + Rndm(6)
                            // pops; from 100 up the count grows with power.
                            if ((KikakuUpMode == 3))
                            {
                                if ((KikakuUpPower < 100))
                                {
                                    KikakuUpRizumu = 3;
                                    KikakuUpTime = (9 + Rndm(6));
                                } else
                                {
                                    KikakuUpRizumu = 3;
                                    if ((KikakuUpPower < 230))
                                    {
                                        // Example: power 180 gives 10 + Rndm(6) + 7 pops, and
                                        // power 229 gives 10 + Rndm(6) + 9.
                                        KikakuUpTime = ((10 + Rndm(6)) + (KikakuUpPower / 25));
                                    } else
                                    {
                                        // From 230 up the bonus grows more slowly. Example: power
                                        // 470 gives 22 + Rndm(6) + 240 * 25 / 600 = 22 + Rndm(6) +
                                        // 10.
                                        KikakuUpTime = ((22 + Rndm(6)) + (((KikakuUpPower - 230) * 25) / 600));
                                    }
                                }
                                KikakuUpPara = 0;
                            }
                            // The wait until the next step covers the burst plus a pause that
                            // grows with the step number. Example: 8 pops at spacing 3 in step 2
                            // give 8 * 3 + 20 + 10 = 54 calls.
                            KikakuUpNext = (((KikakuUpTime * KikakuUpRizumu) + 20) + (KikakuUpKaisu * 5));
                        }
                    } else
                    {
                        KikakuUpNext--;
                    }
                    // up3 is the first idle GaichuUp slot (mode 0), or -1 when every slot is busy.
                    int up3 = -1;
                    for (i = 0; (i < GaichuUpY.Length); i++)
                    {
                        if ((GaichuUpMode[i] == 0))
                        {
                            up3 = i;
                            break;
                        }
                    }
                    int down2 = 0;
                    int val = 0;
                    // While pops remain, one is emitted whenever KikakuUpWait is 0. KikakuUpWait
                    // is then set to KikakuUpRizumu and counts down one per call, so pops come
                    // KikakuUpRizumu + 1 calls apart. Example: 4 pops at spacing 5 come on calls
                    // 0, 6, 12 and 18. No wait is set after the last pop.
                    if ((KikakuUpTime > 0))
                    {
                        if ((KikakuUpWait == 0))
                        {
                            down2 = 1;
                            int SA_rnd = Rndm(8);
                            // The popped parameter depends on FormX and a Rndm(8) roll. Rolls 0 to
                            // 5 give the main parameter: 0 for FormX 0, 2 for FormX 1 and 3 for
                            // FormX 2. Rolls 6 and 7 give parameter 1 for FormX 0, and parameters
                            // 0 and 1 for FormX 1 and 2. Any other FormX gives parameter 0.
                            if ((FormX == 0))
                            {
                                if ((SA_rnd <= 5))
                                {
                                    val = 0;
                                } else
                                {
                                    val = 1;
                                }
                            } else
                            {
                                if ((FormX == 1))
                                {
                                    if ((SA_rnd <= 5))
                                    {
                                        val = 2;
                                    } else
                                    {
                                        if ((SA_rnd == 6))
                                        {
                                            val = 0;
                                        } else
                                        {
                                            if ((SA_rnd == 7))
                                            {
                                                val = 1;
                                            }
                                        }
                                    }
                                } else
                                {
                                    if ((FormX == 2))
                                    {
                                        if ((SA_rnd <= 5))
                                        {
                                            val = 3;
                                        } else
                                        {
                                            if ((SA_rnd == 6))
                                            {
                                                val = 0;
                                            } else
                                            {
                                                if ((SA_rnd == 7))
                                                {
                                                    val = 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            KikakuUpTime--;
                            if ((KikakuUpTime > 0))
                            {
                                KikakuUpWait = KikakuUpRizumu;
                            }
                        } else
                        {
                            KikakuUpWait--;
                        }
                    }
                    // A pop that falls due while every slot is busy is dropped, though
                    // KikakuUpTime has already been counted down for it.
                    if (((up3 >= 0) && (down2 == 1)))
                    {
                        GaichuUpTime[up3] = 0;
                        GaichuUpMode[up3] = 1;
                        GaichuUpPara[up3] = val;
                    }
                    // Each active slot moves one step per call: mode 1 counts GaichuUpTime up,
                    // mode 2 counts it down, and GaichuUpY is -3 times the count. A slot rises
                    // until GaichuUpY goes below -50, at count 17, then falls until GaichuUpY goes
                    // above 0, at count -1. A pop started at count 0 therefore lasts about 35
                    // calls.
                    for (i = 0; (i < GaichuUpY.Length); i++)
                    {
                        if ((GaichuUpMode[i] != 0))
                        {
                            if ((GaichuUpMode[i] == 1))
                            {
                                GaichuUpTime[i] = (GaichuUpTime[i] + 1);
                            } else
                            {
                                GaichuUpTime[i] = (GaichuUpTime[i] - 1);
                            }
                            GaichuUpY[i] = (-GaichuUpTime[i] * 3);
                            if (((GaichuUpMode[i] == 1) && (GaichuUpY[i] < -50)))
                            {
                                GaichuUpMode[i] = 2;
                            }
                            if (((GaichuUpMode[i] == 2) && (GaichuUpY[i] > 0)))
                            {
                                GaichuUpMode[i] = 0;
                                // On landing, the slot goes idle and its parameter's
                                // GaichuParaTime is set to 1. GaichuParaPlus for that parameter
                                // rises by one only if GaichuParaTime was already between 1 and 3
                                // at landing. This method never lowers GaichuParaTime.
                                if (((GaichuParaTime[GaichuUpPara[i]] >= 1) && (GaichuParaTime[GaichuUpPara[i]] <= 3)))
                                {
                                    GaichuParaPlus[GaichuUpPara[i]] = (GaichuParaPlus[GaichuUpPara[i]] + 1);
                                }
                                GaichuParaTime[GaichuUpPara[i]] = 1;
                            }
                        }
                    }
                    // Once the sequence has ended, the page may close. up4 counts the indexes
                    // below GaichuUpY.Length whose GaichuUpMode is not 0 or whose GaichuParaTime
                    // is above 0. Only when that count is 0 and FormUnload is still 0 is the music
                    // stopped and FormUnload set to 1, so this happens once.
                    if ((GaichuUpEnd == 1))
                    {
                        up4 = 0;
                        for (i = 0; (i < GaichuUpY.Length); i++)
                        {
                            if (((GaichuUpMode[i] != 0) || (GaichuParaTime[i] > 0)))
                            {
                                up4++;
                            }
                        }
                        if (((up4 == 0) && (FormUnload == 0)))
                        {
                            SoundPlay(0, -1);
                            FormUnload = 1;
                            // The closing comment depends on how many steps ran: two or fewer,
                            // exactly three, or four or five.
                            if ((KikakuUpKaisu <= 2))
                            {
                                if ((Rndm(2) == 0))
                                {
                                    GaichuComment = LT("ふー、完成が楽しみです");
                                } else
                                {
                                    GaichuComment = LT("今回はこのくらいですな…");
                                }
                            } else
                            {
                                if ((KikakuUpKaisu == 3))
                                {
                                    if ((Rndm(2) == 0))
                                    {
                                        GaichuComment = LT("ふー、我ながら良いできばえです");
                                    } else
                                    {
                                        GaichuComment = LT("こんなもんで どうでしょう");
                                    }
                                } else
                                {
                                    if ((KikakuUpKaisu >= 4))
                                    {
                                        GaichuComment = LT("ふー、かなり気合いを入れました!!");
                                    }
                                }
                            }
                        }
                    }
                }
                // Page 4 has no steps. GaichuUpEnd is set to 1 on the first call, so the page can
                // close as soon as its slots and timers are idle. Pops use KikakuUpTime,
                // KikakuUpWait and KikakuUpRizumu as they stand, and all of them carry
                // KikakuUpPara.
                if ((FormPageNow == 4))
                {
                    int up4 = 0;
                    if ((FormTime == 0))
                    {
                        ChosenBomb = 0;
                        FormTime = 1;
                        KikakuUpKaisu = 0;
                        KikakuUpEnd = 0;
                        GaichuUpEnd = 1;
                        for (i = 0; (i < GaichuUpY.Length); i++)
                        {
                            GaichuUpTime[i] = 0;
                            GaichuUpMode[i] = 0;
                        }
                        SoundBGM = 6;
                        SoundPlay(0, SoundBGM);
                    }
                    int up3 = -1;
                    for (i = 0; (i < GaichuUpY.Length); i++)
                    {
                        if ((GaichuUpMode[i] == 0))
                        {
                            up3 = i;
                            break;
                        }
                    }
                    int down2 = 0;
                    if ((KikakuUpTime > 0))
                    {
                        if ((KikakuUpWait == 0))
                        {
                            down2 = 1;
                            KikakuUpTime--;
                            if ((KikakuUpTime > 0))
                            {
                                KikakuUpWait = KikakuUpRizumu;
                            }
                        } else
                        {
                            KikakuUpWait--;
                        }
                    }
                    if (((up3 >= 0) && (down2 == 1)))
                    {
                        // Pops on this page start falling from count 15, so each lasts about 16
                        // calls and skips the rising phase.
                        GaichuUpTime[up3] = 15;
                        GaichuUpMode[up3] = 2;
                        GaichuUpPara[up3] = KikakuUpPara;
                    }
                    for (i = 0; (i < GaichuUpY.Length); i++)
                    {
                        if ((GaichuUpMode[i] != 0))
                        {
                            if ((GaichuUpMode[i] == 1))
                            {
                                GaichuUpTime[i] = (GaichuUpTime[i] + 1);
                            } else
                            {
                                GaichuUpTime[i] = (GaichuUpTime[i] - 1);
                            }
                            GaichuUpY[i] = (-GaichuUpTime[i] * 3);
                            if (((GaichuUpMode[i] == 1) && (GaichuUpY[i] < -50)))
                            {
                                GaichuUpMode[i] = 2;
                            }
                            if (((GaichuUpMode[i] == 2) && (GaichuUpY[i] > 0)))
                            {
                                GaichuUpMode[i] = 0;
                                if (((GaichuParaTime[GaichuUpPara[i]] >= 1) && (GaichuParaTime[GaichuUpPara[i]] <= 3)))
                                {
                                    GaichuParaPlus[GaichuUpPara[i]] = (GaichuParaPlus[GaichuUpPara[i]] + 1);
                                }
                                GaichuParaTime[GaichuUpPara[i]] = 1;
                            }
                        }
                    }
                    if ((GaichuUpEnd == 1))
                    {
                        up4 = 0;
                        for (i = 0; (i < GaichuUpY.Length); i++)
                        {
                            if (((GaichuUpMode[i] != 0) || (GaichuParaTime[i] > 0)))
                            {
                                up4++;
                            }
                        }
                        // Page 4 closes without setting a comment.
                        if (((up4 == 0) && (FormUnload == 0)))
                        {
                            SoundPlay(0, -1);
                            FormUnload = 1;
                        }
                    }
                }
                // FormTime counts calls once a page has started under ModeForm 43. The page setup
                // runs again only when FormTime is set back to 0, as event 2 does.
                if ((FormTime > 0))
                {
                    FormTime++;
                }
            }
        }
    }
}

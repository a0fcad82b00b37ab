/*
 * Handles one game-management action per call, chosen by TIndex: hiring a picked candidate,
 * building sorted game and hardware lists, filling the temporary-hire list, finalizing a game
 * plan, scoring reviews, computing an expansion success rate and expansion values, and starting
 * the two hardware development stages. Every branch works on shared GameForm fields rather than
 * returning values. TPara0 is read only by the hiring branch, and TPara1 is not read. The
 * plan-finalizing branch (TIndex 9) calls CommonCode(10) so the review branch fills CrossTen and
 * GameCrossTen, then uses that total for popularity, sales length and review text. Several
 * branches set ModeForm, FormPageNow or the Status/Form cursor fields to choose the next screen.
 */
namespace form
{
	using System;
	using cfg;
	using bririlin.unity.util;

	public partial class GameForm
	{
		/// <summary>
		/// TIndex values that match no branch do nothing. i, j and k are shared scratch variables,
		/// and j changes meaning many times inside the TIndex 9 branch.
		/// </summary>
		public void CommonCode(int TIndex, int TPara0, int TPara1)
		{
			int i, j, k;
			if (TIndex == 1) //シャイン
			{
				string Stext;
				// TPara0 is the candidate index; the branch goes on only when CallSyain(0, k1, 0)
				// returns zero or more.
				int k1 = TPara0;
				if (CallSyain(0, k1, 0) >= 0)
				{
					k = 0;
					// Takes the first desk slot holding -1. If no slot in 0..KaishaZisyaMax-1 is
					// -1, k keeps 0 and slot 0 is written.
					for (i = 0; i < KaishaZisyaMax; i++)
					{
						if (DeskSyain[i] == -1)
						{
							k = i;
							break;
						}
					}
					// Desk and employee are linked both ways, and the figure at HumanIndex is sent
					// to that desk with meet mode 1.
					DeskSyain[k] = k1;
					SyainMyDesk[k1] = k;
					HumanGoalPoint[HumanIndex] = SyainMyDesk[k1];
					HumanMeetMode[HumanIndex] = 1;
					Stext = "";
					// j indexes the five greetings below. Only entries 1 and 4 contain the <0>
					// placeholder, so only they go through StringUtil.Replace with KaishaName.
					j = Rndm(5);
					string[] AIsatu = new string[5] { "よろしくお願いします。がんばって働きます!!", "わぁ、夢にまでみた<0>で働けるとは!!/頑張りますので、よろしくお願いします。", "やったぁ!!ふつつかものですが、よろしくお願いします。", "ありがとうございます。私が来たからには大船に乗ったつもりでいてください。", "<0>に骨をうずめる覚悟ですので、よろしくお願いします。" };
					if ((j == 1) || (j == 4))
					{
						Stext = StringUtil.Replace(LT(AIsatu[j]), KaishaName);
					}
					else
					{
						Stext = LT(AIsatu[j]);
					}
					// Removes k1 from KoyoList by copying the list aside and writing back every
					// other entry in order. Example: [4, 9, 2] with k1 = 9 becomes [4, 2].
					int KoyoListOld = KoyoListMax;
					var KoyoListOldList = new int[KoyoList.Length];
					for (i = 0; i < KoyoListMax; i++)
					{
						KoyoListOldList[i] = KoyoList[i];
					}
					KoyoListMax = 0;
					for (i = 0; i < KoyoListOld; i++)
					{
						if (KoyoListOldList[i] != k1)
						{
							KoyoList[KoyoListMax++] = KoyoListOldList[i];
						}
					}
					// If candidates remain, the list form is reset to page 2 at the top and 19 is
					// handed to AddKaiwa as ModeNext, so the hiring list comes back. With none
					// left, ModeNext is 0.
					int ModeNext = 0;
					if (KoyoListMax > 0)
					{

						StatusX = 0;
						StatusY = 0;
						FormY = 0;
						FormPageNow = 2;
						ModeNext = 19;
					}

					else
					{
						ModeNext = 0;
					}

					AddKaiwa(Stext, ModeNext, 1, 14, 4, SyainName[k1], SyainFaceG[k1], SyainBodyG[k1]);
				}
			}
			else if (TIndex == 2) //ゲームリスト
			{
				// Collects every game with GameEnabled of 1 or more, then insertion-sorts List so
				// larger GameDay values come first. The strict > keeps equal days in collection
				// order. Example: days 5, 12 and 8 for games 0, 1 and 2 give List = [1, 2, 0].
				ListMax = 0;
				for (i = 0; i < GameEnabled.Length; i++)
				{
					if (GameEnabled[i] >= 1)
					{
						List[ListMax++] = i;
					}
				}

				for (i = 0; i < ListMax; i++)
				{
					for (j = i; j > 0; j--)
					{
						if (GameDay[List[j]] > GameDay[List[(j - 1)]])
						{
							k = List[(j - 1)];
							List[(j - 1)] = List[j];
							List[j] = k;
						}
						else
						{
							break;
						}
					}
				}
			}
			else if (TIndex == 4)//クロスレビュー
			{

				// ゲームのクロスレビュー画面
				StatusX = 0;
				// Resets both cursors, then lists hardware with HardEnabled == 2, sorted by
				// HardSyukka from highest down with the same insertion sort as the game list.
				StatusY = 0;
				FormX = 0;
				FormY = 0;
				HardListMax = 0;
				for (i = 0; i < HardMax; i++)
				{
					if (HardEnabled[i] == 2)
					{
						HardList[HardListMax++] = i;
					}
				}
				for (i = 0; i < HardListMax; i++)
				{
					for (j = i; j > 0; j--)
					{
						if (HardSyukka[HardList[j]] > HardSyukka[HardList[(j - 1)]])
						{
							k = HardList[(j - 1)];
							HardList[(j - 1)] = HardList[j];
							HardList[j] = k;
						}
						else
						{
							break;
						}
					}
				}
				// Counts the leading entries of KaishaBestProject up to the first -1, looking at
				// no more than 10 entries.
				BestListMax = 0;
				for (i = 0; i < 10; i++)
				{
					if (KaishaBestProject[i] == -1)
					{
						break;
					}
					BestListMax++;
				}
				ModeForm = 32;
			}
			else if ((TIndex >= 6) && (TIndex <= 8))// 臨時雇用スタート
			{
				// TIndex 6, 7 and 8 check own staff for a positive SyainJobLevel in column 1, 2 or
				// 3, and outside staff for SyainSyurui 3, 4 or 5.
				KoyoListMax = 0;
				// Own staff start at slot 1, so ZisyaSyain[0] is never listed. Listed own staff
				// get SyainHiyou 0.
				for (i = 1; i < KaishaZisyaMax; i++)
				{
					if (ZisyaSyain[i] >= 0)
					{
						k = 0;
						if ((TIndex == 6) && (SyainJobLevel[ZisyaSyain[i]][1] > 0))
						{
							k = 1;
						}
						if ((TIndex == 7) && (SyainJobLevel[ZisyaSyain[i]][2] > 0))
						{
							k = 1;
						}
						if ((TIndex == 8) && (SyainJobLevel[ZisyaSyain[i]][3] > 0))
						{
							k = 1;
						}
						if (k == 1)
						{
							KoyoList[KoyoListMax++] = ZisyaSyain[i];
							SyainHiyou[ZisyaSyain[i]] = 0;
						}
					}
				}
				// Outside staff are appended after own staff, so KoyoList holds own staff first.
				for (i = 0; i < SyainMax; i++)
				{


					// An outside candidate is listed only when KaishaOffice is at least that
					// person's SyainSpeed.
					if ((((TIndex == 6) && (SyainSyurui[i] == 3)) || ((TIndex == 7) && (SyainSyurui[i] == 4))) || ((TIndex == 8) && (SyainSyurui[i] == 5)))
					{
						//オフィスレベルチェック
						if (KaishaOffice >= SyainSpeed[i])
						{
							// 特定の社員は特定の条件でしか来てくれない
							k = 0;

							// Candidates with SyainPoint 74, 80 or 86 also need GameMax of 2 or
							// more.
							if (SyainPoint[i] == 74 || SyainPoint[i] == 80 || SyainPoint[i] == 86)
							{
								if (GameMax >= 2)
								{
									k = 1;
								}

							}
							else
							{
								k = 1;
							}


							if (k == 1)
							{
								KoyoList[KoyoListMax++] = i;
								// Outside candidates take their cost from the GaichuHiyou table,
								// indexed by SyainKyuryo.
								SyainHiyou[i] = GaichuHiyou[SyainKyuryo[i]];
							}
						}
					}
				}

				StatusX = 0;
				StatusY = 0;
				FormY = 0;
				// FormPageNow becomes 5, 6 or 7 for TIndex 6, 7 or 8, and mode 19 shows the list
				// just filled.
				FormPageNow = (TIndex - 1);
				ModeForm = 19;
			} // 臨時雇用ココマデ

			else if ((TIndex == 9))//企画確定
			{
				// Copies plan values 0 to 4 into GamePara for this game.
				for (i = 0; i < 5; i++)
				{
					GamePara[GameIndex][i] = KikakuPara[i];
				}

				// Sales slots marked 999 are freed back to -1, except the slot at MyHardHanbai.
				for (i = 0; i < HanbaiGame.Length; i++)
				{
					if (HanbaiGame[i] == 999)
					{ //仕入れ中のものは外す

						if (MyHardHanbai != i)
						{ //自社ハードを除く
							HanbaiGame[i] = -1;
						}
					}
				}

				// k becomes the first free sales slot and is used again in the sales setup further
				// down. If no slot is free, k stays -1, and the check only prints when
				// MyConfig.PRINT is set.
				k = -1;
				for (i = 0; i < HanbaiGame.Length; i++)
				{
					if (HanbaiGame[i] == -1)
					{
						k = i;
						break;
					}
				}
				if ((k == -1) && cfg.MyConfig.PRINT)
				{
					Print("重大なエラー");
				} //エラーチェック

				KikakuSigotoNow = 0;
				KikakuMode = 0;
				// A game with no predecessor starts its own series: count 0, root title is its own
				// title, and the link points to itself. A sequel adds one to the predecessor's
				// count, inherits the root title, links back to KikakuSeries and marks the
				// predecessor ended.
				if (KikakuSeries == -1)
				{
					GameSeriesTime[GameIndex] = 0;
					GameSeriesMoto[GameIndex] = GameTitle[GameIndex];
					GameSeriesGame[GameIndex] = GameIndex;
					GameSeriesEnd[GameIndex] = 0;
				}
				else
				{
					GameSeriesTime[GameIndex] = GameSeriesTime[KikakuSeries] + 1;
					GameSeriesMoto[GameIndex] = GameSeriesMoto[KikakuSeries];
					GameSeriesGame[GameIndex] = KikakuSeries;
					GameSeriesEnd[KikakuSeries] = 1;
					GameSeriesEnd[GameIndex] = 0;
				}
				GameEnabled[GameIndex] = 1;
				// GameDay is set to TimeDay + 1, shipments and sales start at 0, and the
				// development cost is KikakuHiyou.
				GameDay[GameIndex] = TimeDay + 1;
				GameSyukka[GameIndex] = 0;
				GameUriage[GameIndex] = 0;
				GameSeisaku[GameIndex] = KikakuHiyou;
				GameTopChart[GameIndex] = 0;
				GameHard[GameIndex] = KikakuHard;
				GameHardName[GameIndex] = HardName[KikakuHard];
				GameHardGraph[GameIndex] = HardGraph[KikakuHard];
				GameZyanru[GameIndex] = KikakuZyanru;
				GameNaiyo[GameIndex] = KikakuNaiyo;
				GameProject[GameIndex] = KikakuProject;
				NewParaBest = new int[7];
				// Kumi is the genre/content pairing class, looked up through ZyanruPoint and
				// NaiyoPoint; it drives the bonus block further down.
				int Kumi = KumiZyanruNaiyo[ZyanruPoint[GameZyanru[GameIndex]]][NaiyoPoint[GameNaiyo[GameIndex]]];

				GameNinki[GameIndex] = 0;
				if (cfg.MyConfig.PRINT)
				{
					Print("----人気計算開始----");
				}
				// Base popularity counts current genre and content popularity in full and their
				// levels at 30/50. Example: popularity 20 and 30 with levels 10 and 25 give 20 +
				// 30 + 6 + 15 = 71.
				j = 0;
				j += (ZyanruNinkiNow[KikakuZyanru] * 50) / 50;
				j += (NaiyoNinkiNow[KikakuNaiyo] * 50) / 50;
				j += (ZyanruLevel[KikakuZyanru] * 30) / 50;
				j += (NaiyoLevel[KikakuNaiyo] * 30) / 50;
				GameNinki[GameIndex] += j;
				if (cfg.MyConfig.PRINT)
				{
					Print("TKiso:" + j);
				}

				j = 0;
				j += KikakuEventTime[0] * 10;
				if (KikakuEventTime[0] >= 7)
				{
					j += 40;
				}

				if (cfg.MyConfig.PRINT)
				{
					Print("TGyoretu:" + j);
				}
				j = 0;




				// KaishaNinki is added unchanged.
				j += KaishaNinki;
				GameNinki[GameIndex] += j;
				if (cfg.MyConfig.PRINT)
				{
					Print("TKaisha:" + j);
				}

				j = 0;

				j += (KikakuPara[5] * 50) / 100;
				j += (KikakuPara[6] * 50) / 100;

				if (cfg.MyConfig.PRINT)
				{
					Print("TGameSoft:" + j);
				}

				j = 0;



				// Each of the four plan values passes a piecewise curve with shrinking gains.
				// Values 0 and 1 reach 45 at 100, 70 at 200 and 90 at 500, then rise 1 per 50;
				// e.g. 250 gives 70 + 50 / 15 = 73. Values 2 and 3 use steps of 25, 35 and 45,
				// then 1 per 100.
				if (KikakuPara[0] < 100)
				{
					j += (KikakuPara[0] * 45) / 100;
				}
				else if (KikakuPara[0] < 200)
				{
					j += 45 + ((KikakuPara[0] - 100) / 4);
				}
				else if (KikakuPara[0] < 500)
				{
					j += 70 + ((KikakuPara[0] - 200) / 15);
				}
				else
				{
					j += 90 + ((KikakuPara[0] - 500) / 50);
				}




				if (KikakuPara[1] < 100)
				{
					j += (KikakuPara[1] * 45) / 100;
				}
				else if (KikakuPara[1] < 200)
				{
					j += 45 + ((KikakuPara[1] - 100) / 4);
				}
				else if (KikakuPara[1] < 500)
				{
					j += 70 + ((KikakuPara[1] - 200) / 15);
				}
				else
				{
					j += 90 + ((KikakuPara[1] - 500) / 50);
				}



				if (KikakuPara[2] < 100)
				{
					j += (KikakuPara[2] * 25) / 100;
				}
				else if (KikakuPara[2] < 200)
				{
					j += 25 + ((KikakuPara[2] - 100) / 10);
				}
				else if (KikakuPara[2] < 500)
				{
					j += 35 + ((KikakuPara[2] - 200) / 30);
				}
				else
				{
					j += 45 + ((KikakuPara[2] - 500) / 100);
				}

				if (KikakuPara[3] < 100)
				{
					j += (KikakuPara[3] * 25) / 100;
				}
				else if (KikakuPara[3] < 200)
				{
					j += 25 + ((KikakuPara[3] - 100) / 10);
				}
				else if (KikakuPara[3] < 500)
				{
					j += 35 + ((KikakuPara[3] - 200) / 30);
				}
				else
				{
					j += 45 + ((KikakuPara[3] - 500) / 100);
				}

				GameNinki[GameIndex] += j;

				if (cfg.MyConfig.PRINT)
				{
					Print("TGPara:" + j);
				}

				// These multipliers stack, so fun above 100 gets 120% and then 108%, about 129.6%
				// before integer truncation.
				if (KikakuPara[0] > 50)
				{
					GameNinki[GameIndex] = (GameNinki[GameIndex] * 120) / 100;
					if (cfg.MyConfig.PRINT)
					{
						Print("おもしろさが50以上なので 人気20%アップ");
					}
				}
				if (KikakuPara[0] > 100)
				{
					GameNinki[GameIndex] = (GameNinki[GameIndex] * 108) / 100;
					if (cfg.MyConfig.PRINT)
					{
						Print("おもしろさが100以上なので さらに人気8%アップ");
					}
				}
				// Penalty when originality is above 60 but fun is below 75% of it. Example:
				// originality 100 and fun 70 give 70 < 75, so popularity drops to 65%.
				if ((KikakuPara[1] > 60) && (KikakuPara[0] < ((KikakuPara[1] * 75) / 100)))
				{
					GameNinki[GameIndex] = (GameNinki[GameIndex] * 65) / 100;
					if (cfg.MyConfig.PRINT)
					{
						Print("独創性におもしろさがついてけなくて65%にダウン");
					}
				}

				if (cfg.MyConfig.PRINT)
				{
					Print("GameNinki " + GameNinki[GameIndex]);
				}

				j = 0;


				// kumiP is added directly; j is scaled against 100 where it is added to GameNinki.
				int kumiP = 0;

				// Kumi 1 and 2 add points, Kumi 3 and 4 only subtract through j, and Kumi 5
				// depends on originality, split at 30 and at 8 * 100 / 10 = 80.
				if (Kumi == 0)
				{
					// なにもない
				}
				else if (Kumi == 1)
				{// 「A.I.」
					kumiP += 15;
					j += 25;
				}
				else if (Kumi == 2)
				{// 「経験値」
					kumiP += 20;
					j += 100 / 2;
				}
				else if (Kumi == 3)
				{// 「想像力」
					if (Rndm(4) <= 2)
					{
						j -= 100 / 5;
					}
				}
				else if (Kumi == 4)
				{// 「感性」
					if (Rndm(4) == 0)
					{
						j -= 60;
					}
					else
					{
						j -= 40;
					}
				}
				else if (Kumi == 5)
				{// 「論理観」
					// GamePara[GameIndex][1] is the originality value just copied from
					// KikakuPara[1].
					if (GamePara[GameIndex][1] < 30)
					{
						kumiP += 10;
						if (Rndm(3) == 0)
						{
							j += 25;
						}
						else
						{
							j -= 10;
						}
					}
					else if (GamePara[GameIndex][1] < 8 * 100 / 10)
					{
						if (Rndm(3) == 0)
						{
							j += 30;
						}
						else
						{
							j -= 15;
						}
					}
					else
					{
						i = Rndm(3);
						if (i == 0)
						{
							j += 35;
						}
						else if (i == 1)
						{
							j += 10;
						}
						else
						{
							j -= 15;
						}
					}
				}

				if (cfg.MyConfig.PRINT)
				{
					Print("TKumiNinki:" + kumiP + " 追加");
				}
				if (cfg.MyConfig.PRINT)
				{
					Print("TKumiPoint:" + j + "%ｱｯﾌﾟ");
				}
				// (100 * j) / 100 equals j, so both kumiP and j end up added as plain points.
				GameNinki[GameIndex] += kumiP;
				GameNinki[GameIndex] += (100 * j) / 100;
				// KikakuEventTime[7] == 1 halves popularity; KikakuEventTime[8] values 1 and 2
				// multiply it by 130% and 118%.
				if (KikakuEventTime[7] == 1)
				{
					GameNinki[GameIndex] = (GameNinki[GameIndex] * 50) / 100;
				}
				if (KikakuEventTime[8] == 1)
				{//有力企画とかにでッて宣伝してもらった
					GameNinki[GameIndex] = (GameNinki[GameIndex] * 130) / 100;
					if (cfg.MyConfig.PRINT)
					{
						Print("メーカー援護で33%ｱｯﾌﾟ");
					}
				}
				else if (KikakuEventTime[8] == 2)
				{
					GameNinki[GameIndex] = (GameNinki[GameIndex] * 118) / 100;
					if (cfg.MyConfig.PRINT)
					{
						Print("特集記事で18%ｱｯﾌﾟ");
					}
				}
				// Policy 1 cuts popularity to 70% when Rndm(3) returns 0, and to 50% otherwise.
				if (KikakuHousin == 1)
				{
					if (Rndm(3) == 0)
					{
						GameNinki[GameIndex] = (GameNinki[GameIndex] * 70) / 100;

					}
					else
					{
						GameNinki[GameIndex] = (GameNinki[GameIndex] * 50) / 100;

					}


				}

				// Popularity cannot end this step below 1, whatever penalties applied.
				if (GameNinki[GameIndex] < 1)
					GameNinki[GameIndex] = 1;
				if (cfg.MyConfig.PRINT)
				{
					Print("KikakuPara:" + KikakuPara[0] + " " + KikakuPara[1] + " " + KikakuPara[2] + " " + KikakuPara[3] + " " + KikakuPara[4]);
				}
				// Must run before the lines below, which read GameCrossTen[GameIndex] and CrossTen
				// as the TIndex 10 branch sets them.
				CommonCode(10); //クロス計算

				// The review total feeds back into the market: hardware popularity rises by total
				// / 6, capped at 50, and genre and content popularity by total / 15, capped at 80.
				// Example: total 30 gives +5 and +2.
				HardUpNinki[KikakuHard] += (GameCrossTen[GameIndex] / 6);
				if (HardUpNinki[KikakuHard] > 50)
					HardUpNinki[KikakuHard] = 50;

				ZyanruNinkiNow[KikakuZyanru] += (GameCrossTen[GameIndex] / 15);
				if (ZyanruNinkiNow[KikakuZyanru] > 80)
					ZyanruNinkiNow[KikakuZyanru] = 80;
				NaiyoNinkiNow[KikakuNaiyo] += (GameCrossTen[GameIndex] / 15);
				if (NaiyoNinkiNow[KikakuNaiyo] > 80)
					NaiyoNinkiNow[KikakuNaiyo] = 80;

				// The review total is multiplied by 4 at 36 or more, by 3 at CrossDendo or more,
				// and by 2 otherwise. Example: 30 with CrossDendo above 30 adds 60.
				j = GameCrossTen[GameIndex];
				if (GameCrossTen[GameIndex] >= 36)
					j *= 4;
				else if (GameCrossTen[GameIndex] >= CrossDendo)
					j *= 3;
				else
					j *= 2;
				GameNinki[GameIndex] += j;
				if (cfg.MyConfig.PRINT)
				{
					Print("TCross:" + j);
				}


				// GameMax 0, 1 and 2 scale popularity to 70%, 90% and 110%, and other values leave
				// it. GameMax * 5 is added while GameMax is under 5.
				if (GameMax == 0)
				{
					GameNinki[GameIndex] = (GameNinki[GameIndex] * 70) / 100;
				}
				else if (GameMax == 1)
				{
					GameNinki[GameIndex] = (GameNinki[GameIndex] * 90) / 100;
				}
				else if (GameMax == 2)
				{
					GameNinki[GameIndex] = (GameNinki[GameIndex] * 110) / 100;
				}
				if (GameMax < 5)
				{
					GameNinki[GameIndex] += GameMax * 5;
				}

				// Popularity under 300 gets a 133% boost when Rndm(4) returns 0.
				if ((GameNinki[GameIndex] < 300) && (Rndm(4) == 0))
				{
					GameNinki[GameIndex] = (GameNinki[GameIndex] * 133) / 100;
				}

				if (cfg.MyConfig.PRINT)
				{
					Print("GameNinki " + GameMax + " " + GameNinki[GameIndex]);
				}


				// Links the game and sales slot k both ways, then clears the slot's weekly, chart
				// and event arrays; HanbaiChart[k] is cleared over HanbaiWeekly[k].Length entries.
				GameHanbai[GameIndex] = k;
				HanbaiGame[k] = GameIndex;
				HanbaiTime[k] = 0;
				for (i = 0; i < HanbaiWeekly[k].Length; i++)
				{
					HanbaiWeekly[k][i] = 0;
					HanbaiChart[k][i] = 0;
				}
				for (i = 0; i < HanbaiEvent[k].Length; i++)
				{
					HanbaiEvent[k][i] = 0;
				}

				// Bug recall flag: -1 means none. j from Rndm(100) is tested against thresholds
				// that widen with the bug count GamePara[4]. Example: with 15 bugs, j up to 7 sets
				// 1, 8 to 22 sets 0, and the rest keeps -1. Games with 3 bugs or fewer, or GameMax
				// of 1 or less, keep -1.
				j = Rndm(100);

				HanbaiEvent[k][1] = -1;

				if (GamePara[GameIndex][4] <= 3)
				{
					// バグが少ない場合はバグとりしない

				}
				else if (GameMax <= 1)
				{
					// HD TV GAME 未満はバグ取りしない
				}
				else if (GamePara[GameIndex][4] <= 10)
				{
					if (j <= 2)
					{
						HanbaiEvent[k][1] = 1;
					}
					else if (j <= 12)
					{
						HanbaiEvent[k][1] = 0;
					}
				}
				else if (GamePara[GameIndex][4] <= 20)
				{
					if (j <= 7)
					{
						HanbaiEvent[k][1] = 1;
					}
					else if (j <= 22)
					{
						HanbaiEvent[k][1] = 0;
					}
				}
				else if (GamePara[GameIndex][4] > 20)
				{
					if (j <= 30)
					{
						HanbaiEvent[k][1] = 1;
					}
					else if (j <= 50)
					{
						HanbaiEvent[k][1] = 0;
					}
				}

				if (HanbaiEvent[k][1] >= 0)
				{
					if (cfg.MyConfig.PRINT)
					{
						Print("バグ回収予約 " + HanbaiEvent[k][1]);
					}
				}




				EventCall[0] = 0;

				// Sales length is TimeWeekHanbai times a factor/10 that grows with the review
				// total, from 6.0 at 8 or less to 12.0 at 38 to 40. Example: total 30 and
				// TimeWeekHanbai 10 give 90. A total above 40 leaves HanbaiLong[k] unchanged.
				if (GameCrossTen[GameIndex] <= 4)
				{
					HanbaiLong[k] = (TimeWeekHanbai * 60) / 10;
				}
				else if (GameCrossTen[GameIndex] <= 8)
				{
					HanbaiLong[k] = (TimeWeekHanbai * 60) / 10;
				}
				else if (GameCrossTen[GameIndex] <= 12)
				{
					HanbaiLong[k] = (TimeWeekHanbai * 65) / 10;
				}
				else if (GameCrossTen[GameIndex] <= 16)
				{
					HanbaiLong[k] = (TimeWeekHanbai * 70) / 10;
				}
				else if (GameCrossTen[GameIndex] <= 20)
				{
					HanbaiLong[k] = (TimeWeekHanbai * 75) / 10;
				}
				else if (GameCrossTen[GameIndex] <= 24)
				{
					HanbaiLong[k] = (TimeWeekHanbai * 80) / 10;
				}
				else if (GameCrossTen[GameIndex] <= 28)
				{
					HanbaiLong[k] = (TimeWeekHanbai * 85) / 10;
				}
				else if (GameCrossTen[GameIndex] <= 30)
				{
					HanbaiLong[k] = (TimeWeekHanbai * 90) / 10;
				}
				else if (GameCrossTen[GameIndex] <= 32)
				{
					HanbaiLong[k] = (TimeWeekHanbai * 100) / 10;
				}
				else if (GameCrossTen[GameIndex] <= 34)
				{
					HanbaiLong[k] = (TimeWeekHanbai * 105) / 10;
				}
				else if (GameCrossTen[GameIndex] <= 36)
				{
					HanbaiLong[k] = (TimeWeekHanbai * 110) / 10;
				}
				else if (GameCrossTen[GameIndex] <= 37)
				{
					HanbaiLong[k] = (TimeWeekHanbai * 115) / 10;
				}
				else if (GameCrossTen[GameIndex] <= 40)
				{
					HanbaiLong[k] = (TimeWeekHanbai * 120) / 10;
				}

				// The bonus period is 70% of the sales length, and the popularity period is 30
				// less, floored at 0. Example: 90 gives 63 and 60.
				HanbaiBonus[k] = (HanbaiLong[k] * 70) / 100;


				HanbaiNinkiLong[k] = HanbaiLong[k] - 30;
				if (HanbaiNinkiLong[k] < 0)
				{
					HanbaiNinkiLong[k] = 0;
				}
				if (cfg.MyConfig.PRINT)
				{
					Print("HanbaiLong:" + HanbaiLong[k]);
				}


				// Each of the four reviewers gets one of nine lines, picked by CrossTenPoint from
				// the set for that score band. A score above 10 matches no band and leaves that
				// CrossText unchanged.
				for (i = 0; i < 4; i++)
				{
					int CrossTenPoint = Rndm(9);
					if (CrossTen[i] <= 1)
					{
						string[] CrossTextSetText11 = new string[9] { "ダメだこりゃ", "ぶっ", "…", "思わず叩き割った", "個性を履き違えてる", "本当は０点を与えたい", "編集部一同絶句", "返品したいんですけど", "かわいそうに…" };
						CrossText[i] = LT(CrossTextSetText11[CrossTenPoint]);
					}
					else if (CrossTen[i] <= 3)
					{
						string[] CrossTextSetText13 = new string[9] { "ゴミ箱にダンク", "こりゃつまらん", "なんじゃこりゃ…！", "ｱｲﾃﾞｱは悪くないが…", "社員に教育をしてみよう", "次があったら頑張れ", "世に出さないでほしい", "悪くはないが良くもない", "仕事としてやりました" };
						CrossText[i] = LT(CrossTextSetText13[CrossTenPoint]);
					}
					else if (CrossTen[i] <= 4)
					{
						string[] CrossTextSetText15 = new string[9] { "まだまだですな", "いちから出直そう", "将来性を感じる作りだ!!", "組み合わせを見直すべき", "努力の痕跡が見られる", "おつかれさまでした", "うーん…技術不足", "個人的には好きな部類だ", "ｱｲﾃﾞｱはおもしろかった!" };
						CrossText[i] = LT(CrossTextSetText15[CrossTenPoint]);
					}
					else if (CrossTen[i] <= 5)
					{
						string[] CrossTextSetText17 = new string[9] { "ちょっと期待はずれ", "惜しい　もっとがんばれ", "ｱｲﾃﾞｱは好きだ 楽しめた", "狙いは良いと思う", "好きな人もいると思うが", "タイトル画面は良かった", "悪くない　次回作に期待", "作り手の感情が出過ぎだ", "ﾎﾞﾘｭｰﾑ感が不足している" };
						CrossText[i] = LT(CrossTextSetText17[CrossTenPoint]);
					}
					else if (CrossTen[i] <= 6)
					{
						string[] CrossTextSetText19 = new string[9] { "ちょっとイイかも!!", "全てが中途半端", "ちょっとマニア向けかな", "完成度が低く感じます…", "気軽には楽しめるが…", "悪くはないが良くはない", "一般人にはｵｽｽﾒできない", "見た目は楽しそうだった", "私は長時間ハマれました" };
						CrossText[i] = LT(CrossTextSetText19[CrossTenPoint]);
					}
					else if (CrossTen[i] <= 7)
					{
						string[] CrossTextSetText21 = new string[9] { "全体の詰めが甘い　残念", "なかなか上出来だが…", "非常に惜しい　もう一味", "いい仕事をしている", "作りは荒いが個性がある", "いいね　次回作に期待だ", "会社が伸びてきてるな…", "組み合わせが楽しめた", "内容がとてもよかった" };
						CrossText[i] = LT(CrossTextSetText21[CrossTenPoint]);
					}
					else if (CrossTen[i] <= 8)
					{
						string[] CrossTextSetText23 = new string[9] { "これはおもしろいね!!", "若干ツメが甘いが合格点", "好みもあるが「買い」だ", "今年一番の出来栄えです", "文句なく今週のオススメ", "合格点だがもうひと押し", "ひとひねり欲しかった", "長く遊べる良品ゲーム", "社員の個性を感じます" };
						CrossText[i] = LT(CrossTextSetText23[CrossTenPoint]);
					}
					else if (CrossTen[i] <= 9)
					{
						string[] CrossTextSetText25 = new string[9] { "いいねヒット間違い無し", "うむ　とっても楽しい!!", "これは殿堂入りかなぁ？", "グッジョブでござる", "好きだ　毎日やってます", "編集部一同ニコニコ", "久々に見る傑作ですね!!", "涙で画面が見えません!!", "家に帰って続きを遊ぶ" };
						CrossText[i] = LT(CrossTextSetText25[CrossTenPoint]);
					}
					else if (CrossTen[i] == 10)
					{
						string[] CrossTextSetText27 = new string[9] { "パーフェクトやでーっ!!", "これは…感動したぁ!!", "いいねいいね!!すごい♪", "歴史に残る名作じゃ!!", "これは稀に見る傑作!!", "今世紀の最高傑作品!!", "個人的に三本買いました", "充実したボリュームです", "文句のつけようがない" };
						CrossText[i] = LT(CrossTextSetText27[CrossTenPoint]);
					}
					else
					{
					}
				}
			}
			else if (TIndex == 10)//クロスレビュー計算
			{


				// Each reviewer k weighs the four plan values differently. Reviewer 0 favours fun
				// with a 90 + Rndm(21) percent factor. Reviewer 1 favours originality, with 112%
				// when Rndm(10) is 6 or less. Reviewer 2 weighs the last two values at 250%.
				// Reviewer 3 uses random weights and a final 130% or 90%.
				for (k = 0; k < 4; k++)
				{
					j = 0;
					if (k == 0)
					{
						j += (KikakuPara[0] * 300) / 100;
						j += (KikakuPara[1] * 200) / 100;
						j += (KikakuPara[2] * 100) / 100;
						j += (KikakuPara[3] * 100) / 100;
						j = (j * (90 + Rndm(21))) / 100;
					}

					else if (k == 1)
					{
						j += (KikakuPara[0] * 200) / 100;
						j += (KikakuPara[1] * 300) / 100;
						j += (KikakuPara[2] * 100) / 100;
						j += (KikakuPara[3] * 100) / 100;
						if (Rndm(10) <= 6)
						{
							j = (j * 112) / 100;
						}
					}
					else if (k == 2)
					{
						j += (KikakuPara[0] * 100) / 100;
						j += (KikakuPara[1] * 100) / 100;
						j += (KikakuPara[2] * 250) / 100;
						j += (KikakuPara[3] * 250) / 100;
					}
					else if (k == 3)
					{
						j += (KikakuPara[0] * 200) / 100;
						j += (KikakuPara[1] * 170) / 100;
						j += (KikakuPara[2] * 160) / 100;
						if (Rndm(10) <= 1)
						{
							j += (KikakuPara[3] * 170) / 100;
						}
						else
						{
							j += (KikakuPara[3] * 250) / 100;
						}
						if (Rndm(10) <= 1)
						{
							j = (j * 130) / 100;
						}
						else
						{
							j = (j * 90) / 100;
						}
					}

					// GameMax 2 lifts every raw score by 10%.
					if (GameMax == 2)
					{
						j = (j * 110) / 100;
					}

					if (cfg.MyConfig.PRINT)
					{
						Print("THyoka:" + j);
					}

					// Raw scores map to bands whose random scores overlap. Example: values 100,
					// 80, 50 and 50 give reviewer 2 a raw 100 + 80 + 125 + 125 = 430, so its score
					// is 6 + Rndm(2).
					if (j <= 40)
					{
						CrossTen[k] = 1;
					}
					else if (j <= 100)
					{
						CrossTen[k] = 2 + Rndm(2);
					}
					else if (j <= 250)
					{
						CrossTen[k] = 3 + Rndm(3);
					}
					else if (j <= 300)
					{
						CrossTen[k] = 4 + Rndm(3);
					}
					else if (j <= 400)
					{
						CrossTen[k] = 5 + Rndm(2);
					}
					else if (j <= 500)
					{
						CrossTen[k] = 6 + Rndm(2);
					}
					else if (j <= 650)
					{
						CrossTen[k] = 7 + Rndm(2);
					}
					else if (j <= 1100)
					{
						CrossTen[k] = 8 + Rndm(2);
					}
					else if (j <= 1300)
					{
						CrossTen[k] = 9 + (Rndm(4) / 3);
					}
					else
					{
						CrossTen[k] = 9 + Rndm(2);
					}
				}
				// The debug flag forces all four scores to 9 once and clears itself.
				if (DebugNextDendo == 1)
				{ //デバッグ最高点
					DebugNextDendo = 0;
					CrossTen[0] = 9;
					CrossTen[1] = 9;
					CrossTen[2] = 9;
					CrossTen[3] = 9;
				}
				GameCrossTen[GameIndex] = CrossTen[0] + CrossTen[1] + CrossTen[2] + CrossTen[3]; //トータル計算
			}
			else if (TIndex == 11)//拡張企画成功率
			{
				// ChosenMode picks which two employee parameters are blended, at 66/33 or 80/20. A
				// matching SyainJobType adds 30 or 50, and type 7 subtracts 50 in modes 2 and 3.
				j = 0;
				if (ChosenMode == 0)
				{
					j = (SyainPara[SyainIndex][0] * 66) / 100 + (SyainPara[SyainIndex][1] * 33) / 100;
					if (JobTypePoint[SyainJobType[SyainIndex]] == 0)
					{
						j += 30; // おもしろさ

					}
					if (JobTypePoint[SyainJobType[SyainIndex]] == 4)
					{
						j += 50; // スタッフルーム
					}

				} // モード0
				else if (ChosenMode == 1)
				{
					j = (SyainPara[SyainIndex][0] * 33) / 100 + (SyainPara[SyainIndex][1] * 66) / 100;
					if (JobTypePoint[SyainJobType[SyainIndex]] == 1)
					{
						j += 30; // 独創性

					}
					if (JobTypePoint[SyainJobType[SyainIndex]] == 5)
					{
						j += 50; // スタッフルーム
					}


				}// モード1
				else if (ChosenMode == 2)
				{
					j = (SyainPara[SyainIndex][2] * 80) / 100 + (SyainPara[SyainIndex][0] * 20) / 100;
					if (JobTypePoint[SyainJobType[SyainIndex]] == 2)
					{
						j += 30; // 快適

					}
					if (JobTypePoint[SyainJobType[SyainIndex]] == 7)
					{
						j -= 50; // ハード
					}

				}// モード2
				else if (ChosenMode == 3)
				{
					j = (SyainPara[SyainIndex][3] * 80) / 100 + (SyainPara[SyainIndex][1] * 20) / 100;
					if (JobTypePoint[SyainJobType[SyainIndex]] == 3)
					{
						j += 30; // 技術力

					}
					if (JobTypePoint[SyainJobType[SyainIndex]] == 7)
					{
						j -= 50; // ハード
					}

				}// モード3

				// The raw value is floored at 1. Under 15 it is kept; higher values are compressed
				// onto 10..50. ChosenData is added once, twice from 100, and five times from 150.
				// Example: 45 gives 20 + 15 * 15 / 30 = 27 plus ChosenData. The result is clamped
				// to 20..80.
				if (j < 1)
				{
					j = 1;
				}
				if (j < 15)
				{
					j += ChosenData;
				}
				else if (j < 30)
				{
					j = (10 + (((j - 15) * 10) / 15));
					j += ChosenData;
				}
				else if (j < 60)
				{
					j = (20 + (((j - 30) * 15) / 30));
					j += ChosenData;
				}
				else if (j < 100)
				{
					j = (35 + (((j - 60) * 10) / 40));
					j += ChosenData;
				}
				else if (j < 150)
				{
					j = (45 + (((j - 100) * 10) / 50));
					j += ChosenData * 2;
				}
				else
				{
					j = 50;
					j += ChosenData * 5;
				}

				ChosenSuccessPer = j;
				if (ChosenSuccessPer >= 80)
				{
					ChosenSuccessPer = 80;
				}
				if (ChosenSuccessPer <= 20)
				{
					ChosenSuccessPer = 20;
				}

			}
			else if (TIndex == 12)//拡張企画計算
			{
				// KikakuPara[5] starts at 10 + KaishaDendou, capped at 20, or at 0 when
				// KaishaDendou is not positive.
				int Kumi = KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]];
				KikakuPara[5] = 0;
				j = 0;
				if (KaishaDendou > 0)
				{
					j = 10 + KaishaDendou;
					if (j > 20)
					{
						j = 20;
					}
				}

				KikakuPara[5] += j;
				j = 0;
				// i % 5 and i / 5 walk GameZinko[0..4][0] and then GameZinko[0..4][1], summing ten
				// cells.
				for (i = 0; i < 10; i++)
				{
					j += GameZinko[i % 5][i / 5];
				}

				// KikakuPara[6] follows a piecewise curve of that sum, then Rndm(3) is added.
				// Example: 300 gives 10 + 200 / 20 = 20, and 2000 gives 40 + 500 / 150 = 43.
				if (j < 100)
				{
					KikakuPara[6] = j / 10;
				}
				else if (j < 500)
				{
					KikakuPara[6] = 10 + ((j - 100) / 20);
				}
				else if (j < 1500)
				{
					KikakuPara[6] = 30 + ((j - 1000) / 50);
				}
				else if (j < 3000)
				{
					KikakuPara[6] = 40 + ((j - 1500) / 150);
				}
				else
				{
					KikakuPara[6] = 50;
				}
				KikakuPara[6] += Rndm(3);

				// For a first game, Kumi chooses a KikakuPara[5] bonus, a sound and an event
				// graphic. The same index picks the comment from Comment1Set, and then mode 25
				// opens.
				if (KikakuSeries == -1)
				{
					//一本目

					if (Kumi == 0)
					{
						EventGraphic = 2;
						EventHyouzyou = 1;
					}
					else if (Kumi == 1)
					{
						KikakuPara[5] += 10;
						SoundPlay(1, 1);
						EventGraphic = 0;
					}
					else if (Kumi == 2)
					{
						KikakuPara[5] += 20;
						SoundPlay(1, 1);
						EventGraphic = 0;
					}
					else if (Kumi == 3)
					{
						SoundPlay(1, 2);
						EventGraphic = 1;
					}
					else if (Kumi == 4)
					{
						SoundPlay(1, 2);
						EventGraphic = 1;
					}
					else if (Kumi == 5)
					{
						KikakuPara[5] += 5;
						EventGraphic = 2;
						EventHyouzyou = 2;
					}

					string[] Comment1Set = new string[6] { "いよいよ開発に着手します。完成まで頑張っていきましょう。", "これは人気が出そうな組み合わせですね。完成が楽しみです。", "とても良い組み合わせですね!!社員の士気も高まっています。", "ちょっと微妙な組み合わせですね…うまく開発できればいいのですが…", "ジャンルと内容の組み合わせが悪いですね…売上が伸びるか怖いところです…", "かなり奇抜な組み合わせですね…はたしてどっちに転ぶでしょうか。" };
					AddKaiwa(LT(Comment1Set[Kumi]), 0, 0, 14, 3);
					EventGChange(4, EventGraphic);
					EventModoriForm = 0;
					ModeForm = 25;
				}
				else
				{
					//続編計算
					ModeForm = 0;
					// Sequel: each of the first four values gains 20% of the predecessor's value,
					// but a gain of 50 or more becomes 45 + Rndm(10). Example: 300 would give 60,
					// so it is replaced. Values 4 and 5 gain 30% before the cap below.
					for (j = 0; j < 4; j++)
					{
						k = (GamePara[KikakuSeries][j] * 20) / 100;
						if (k >= 50)
						{
							k = 45 + Rndm(10);
						}
						KikakuPara[j] += k;
						if (cfg.MyConfig.PRINT)
						{
							Print("続編 " + ParaName[j] + "ｱｯﾌﾟ分 " + k);
						}
					}
					KikakuPara[4] += (GamePara[KikakuSeries][4] * 30) / 100;
					KikakuPara[5] += (GamePara[KikakuSeries][5] * 30) / 100;
				}

				// Values 4 and 5 are capped at 80 for both first games and sequels.
				if (KikakuPara[4] > 80)
					KikakuPara[4] = 80;
				if (KikakuPara[5] > 80)
					KikakuPara[5] = 80;
			}
			else if (TIndex == 13)// ハード企画開始
			{
				// Starts hardware stage one: pays KikakuHiyou through Calcu, clears all plan
				// values and resource timers, and sets KikakuMode 7 with a work target of 100.
				Calcu(-KikakuHiyou, 2);
				KikakuSigotoNow = 1;
				KikakuSeries = -1;
				KikakuMode = 7;
				KikakuStopTime = 0;
				for (i = 0; i < KikakuPara.Length; i++)
				{ //数値クリア
					KikakuPara[i] = 0;
				}
				for (i = 0; i < 4; i++)
				{
					KikakuNewHardPara[i] = 0;
				}

				// Stage one fills KikakuNewHardPara slots 0 and 2 with the summed development
				// points of the chosen KikakuCPU, KikakuMedia and KikakuKeitai; stage two fills
				// slots 1 and 3.
				KikakuNewHardPara[0] = CPUDevPoint[KikakuCPU] + MediaDevPoint[KikakuMedia] + KeitaiDevPoint[KikakuKeitai];
				KikakuNewHardPara[2] = CPUDevPoint[KikakuCPU] + MediaDevPoint[KikakuMedia] + KeitaiDevPoint[KikakuKeitai];
				KikakuSigotoMax = 100;
				for (i = 0; i < KikakuItemTimeP.Length; i++)
				{ //リソース
					KikakuItemTimeP[i] = 0;
				}
				KikakuStartDay = TimeDay;
				// KikakuProject takes the current KaishaProjectMax as this project's number.
				KikakuProject = KaishaProjectMax;

				InfoIndex = 1;
				AddKaiwa(LT("いよいよハードの開発に着手します!!/ハードの開発は二段階で、まずは前半工程が開始されます。|長く険しい戦いですが頑張りましょう!!"), 0);
			}
			else if (TIndex == 14) //ハード追加計算開始
			{
				// Stage two repeats the stage-one reset with KikakuMode 8, but makes no payment
				// and leaves KikakuStartDay and KikakuProject unchanged.
				KikakuSigotoNow = 1;
				KikakuSeries = -1;
				KikakuMode = 8;
				KikakuStopTime = 0;
				for (i = 0; i < KikakuPara.Length; i++)
				{ //数値クリア
					KikakuPara[i] = 0;
				}
				for (i = 0; i < 4; i++)
				{
					KikakuNewHardPara[i] = 0;
				}
				KikakuNewHardPara[1] = CPUDevPoint[KikakuCPU] + MediaDevPoint[KikakuMedia] + KeitaiDevPoint[KikakuKeitai];
				KikakuNewHardPara[3] = CPUDevPoint[KikakuCPU] + MediaDevPoint[KikakuMedia] + KeitaiDevPoint[KikakuKeitai];
				KikakuSigotoMax = 100;
				for (i = 0; i < KikakuItemTimeP.Length; i++)
				{ //リソース
					KikakuItemTimeP[i] = 0;
				}
				InfoIndex = 1;
				ModeForm = 0;
			}


		}
	}
}

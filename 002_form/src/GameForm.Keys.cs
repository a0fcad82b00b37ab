/*
 * Turns raw input events into shared key state and acts on it for the main screen. ProcessEvent
 * records key codes: type 3 sets KeyPress and translates the code into KeyFlag and the
 * KeyDown/ScratchpadKeyDown flags, type 2 clears them, and type 1 only clears KeyPress. Only on
 * release of code 1048576 or 32 does ProcessEvent itself run SubKeyEvent, with KeyFlag set to 107.
 * SubKeyEvent reads KeyFlag together with MainMode, ModeForm and ModeMenu to close forms, move
 * through the info list, open sub-forms or advance the step-by-step announcement shown when
 * MainMode is 3. All of this state lives in fields of the partial GameForm class.
 */
using System;

using bririlin.unity;

using bririlin.unity.ui;

using bririlin.unity.util;



namespace form

{

	public partial class GameForm

	{

		/// <summary>
		/// Takes no arguments: it acts on the KeyFlag last stored by ProcessEvent and on the
		/// current mode fields. The lock keeps two callers from running these state changes at
		/// once.
		/// </summary>
		public void SubKeyEvent()

		{

			lock (SubKeyEvent_lock)
			{
				// KeyFlag 6 closes any open form whose number is not in the list below and returns
				// at once, so none of the later handlers see that key. ModeForm 0 is in the list,
				// so an open menu (ModeForm 0, ModeMenu 1) is not closed here. For example,
				// ModeForm 3 is reset to 0, while ModeForm 2 stays open.
				if (KeyFlag == 6)
				{
					if (ModeForm == 0 && ModeMenu == 1 || ModeForm > 0)
					{
						if (!(ModeForm == 0 || ModeForm == 2 || ModeForm == 4 || ModeForm == 5 || ModeForm == 6 || ModeForm == 14 || ModeForm == 15 || ModeForm == 16 || ModeForm == 17 || ModeForm == 19 || ModeForm == 20 || ModeForm == 21 || ModeForm == 22 || ModeForm == 23 || ModeForm == 24 || ModeForm == 25 || ModeForm == 26 || ModeForm == 27 || ModeForm == 31 || ModeForm == 33 || ModeForm == 34 || ModeForm == 35 || ModeForm == 37 || ModeForm == 39 || ModeForm == 40 || ModeForm == 41 || ModeForm == 42 || ModeForm == 43 || ModeForm == 44 || ModeForm == 47 || ModeForm == 49 || ModeForm == 51 || ModeForm == 52 || ModeForm == 53 || ModeForm == 56 || ModeForm == 57 || ModeForm == 99 || ModeForm == 100))
						{
							ModeForm = 0;
							ModeMenu = 0;
							// KeyTime is set far below the 0 that ProcessEvent stores on each
							// press.
							KeyTime = -999;
							return;
						}
					}
				}
				
				if (GameForm.ScratchpadKeyDown == 1)
				{
					// The flag is cleared before sending, so only a fresh press of code 512 can
					// trigger another send.
					GameForm.ScratchpadKeyDown = 0;
					SendSaveData("ユーザーによる送信");
				}
				
				// Confirm key (KeyFlag 5) while the menu is open on the main screen.
				if (MainMode == 0 && ModeForm == 0 && ModeMenu == 1 && KeyFlag == 5)
				{
					YesNoX = 0;
					Isyoku_Go_Store();
				}
				
				// Main screen with no form or menu open. This block always ends in a return, so
				// the MainMode 3 handling below never runs in the same call.
				if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0)
				{
					
					// KeyFlag 1 and 3 move InfoIndex down and up within 0..InfoMax-1. InfoKeyFlag
					// and InfoTime are set only when the index really changed, so pressing against
					// either end does nothing.
					if (KeyFlag == 1)
					{
						int Y = InfoIndex;
						InfoIndex--;
						if (InfoIndex < 0)
						{
							InfoIndex = 0;
						}
						if (Y != InfoIndex)
						{
							InfoKeyFlag = 1;
							InfoTime = 7;
						}
					}
					if (KeyFlag == 3)
					{
						int Y = InfoIndex;
						InfoIndex++;
						if (InfoIndex > InfoMax - 1)
						{
							InfoIndex = InfoMax - 1;
						}
						if (Y != InfoIndex)
						{
							InfoKeyFlag = 3;
							InfoTime = 7;
						}
					}
					// Needed when InfoMax is 0: the step up above then clamps InfoIndex to -1, and
					// this check puts it back to 0.
					if (InfoIndex < 0)
					{
						InfoIndex = 0;
					}
					if (KeyFlag == 5)
					{
						// Stores the company name, money and day in the Kiroku fields before the
						// high score and both save slots (0 and 1) are written.
						KirokuLoadGame = 1;
						KirokuLoadGameName = KaishaName;
						KirokuLoadGameMoney = Shikin;
						KirokuLoadGameDay = TimeDay;
						HiScoreSave(false);
						GameSave(0);
						GameSave(1);
					}
					
					
					// Opens the menu. The KeyFlag 6 close check above does not apply here because
					// both ModeForm and ModeMenu are 0.
					if (KeyFlag == 6)
					{
						MenuTime[0] = 0;
						ModeMenu = 1;
					}
					
					// KeyFlag 7 opens the sub-form for the selected entry, chosen by
					// InfoMode[InfoIndex] (0 to 3). Any other value does nothing.
					if (KeyFlag == 7)
					{
						
						if (InfoMode[InfoIndex] == 0)
						{
							if (KikakuMode == 7 || KikakuMode == 8)
							{
								ModeFormBack = 0;
								ModeForm = 15;
								ModeCaption = 60;
							}
							else
							{
								StatusX = 1;
								ModeForm = 17;
							}
						}
						else if (InfoMode[InfoIndex] == 1)
						{
							CommonCode(2, 0, 0);
							StatusX = 0;
							// StatusX ends as the last List position whose value equals the
							// selected entry's HanbaiGame value, or 0 if none does.
							for (int X = 0; X < ListMax; X++)
							{
								if (List[X] == HanbaiGame[InfoList[InfoIndex]])
								{
									StatusX = X;
								}
							}
							StatusY = 0;
							FormX = 0;
							FormY = 0;
							FormPageNow = 0;
							ModeFormBack = 0;
							ModeForm = 23;
						}
						else if (InfoMode[InfoIndex] == 2)
						{
							CommonCode(4);
						}
						else if (InfoMode[InfoIndex] == 3)
						{
							// Collects the indexes of every hardware entry whose HardEnabled is 2.
							HardListMax = 0;
							for (int X = 0; X < HardMax; X++)
							{
								if (HardEnabled[X] == 2)
								{
									HardList[HardListMax++] = X;
								}
							}
							// Insertion sort on HardList, largest HardSyukka first. The comparison
							// is strict, so equal entries keep their collection order. Example:
							// HardSyukka values 5, 9, 7 are ordered 9, 7, 5.
							for (int X = 0; X < HardListMax; X++)
							{
								for (int kF = X; kF > 0; kF--)
								{
									if (HardSyukka[HardList[kF]] > HardSyukka[HardList[kF - 1]])
									{
										int Y = HardList[kF - 1];
										HardList[kF - 1] = HardList[kF];
										HardList[kF] = Y;
									}
									else
									{
										break;
									}
								}
							}
							// StatusX becomes the last sorted position whose HardPoint equals
							// MyHardPoint. If none matches, StatusX keeps its earlier value.
							for (int X = 0; X < HardListMax; X++)
							{
								if (HardPoint[HardList[X]] == MyHardPoint)
								{
									StatusX = X;
								}
							}
							FormPageNow = 3;
							ModeForm = 21;
						}
					}
					
					return;
				}
				// MainMode 3 with no form or menu open runs a step-by-step announcement that moves
				// forward only on KeyFlag 7.
				if (MainMode == 3 && ModeForm == 0 && ModeMenu == 0)
				{
					
					
					// Moves forward only when FormTime has reached 7. Resetting FormTime to 0
					// means the next step again waits for it to reach 7.
					if (KeyFlag == 7 && FormTime >= 7)
					{
						FormTime = 0;
						HardHappyouMode++;
						// DexIndex 0 runs the six-step hardware announcement. Any other value runs
						// the twenty-step award sequence below.
						if (DexIndex == 0)
						{
							if (HardHappyouMode == 1)
							{
								HardHappyouMemo = MyFormBase.LT("本日は弊社最新ハードの…");
							}
							if (HardHappyouMode == 2)
							{
								HardHappyouOpen = 1;
								HardHappyouMemo = StringUtil.Replace(MyFormBase.LT("<0>の発表です！！"), HardName[HardIndex]);
							}
							if (HardHappyouMode == 3)
							{
								HardHappyouHand = 0;
								HardHappyouMemo = MyFormBase.LT("次々とおもしろいゲームを出すので");
							}
							if (HardHappyouMode == 4)
							{
								HardHappyouMemo = MyFormBase.LT("皆さん楽しみにお待ち下さい!!");
							}
							if (HardHappyouMode == 5)
							{
								// The shipment count is whole-number divided by 10000 before it is
								// shown with the unit. For example, 1,500,000 is shown as 150.
								HardHappyouMemo = StringUtil.Replace(MyFormBase.LT("なお初回出荷台数は <0>の予定です"), MyFormBase.UNI("万台", (long)(HardSyukka[HardIndex] / 10000)));
							}
							if (HardHappyouMode == 6)
							{
								// FormTime is set to 999 at the final step, which is well past the
								// 7 that the advance check needs.
								FormTime = 999;
								string Y;
								// The closing message depends on HardPoint[HardIndex]. Values 15,
								// values below 2 and values above 24 get the default message at
								// the end.
								if (HardPoint[HardIndex] == 2)
								{
									Y = MyFormBase.LT("新しいゲーム機が発売されましたね。資金に余裕ができたら我が社もライセンスを取得して参入しましょう!!");
								}
								else if (HardPoint[HardIndex] == 3)
								{
									Y = MyFormBase.LT("出荷台数が多いですね。本格的に普及を狙っているようです。我が社もぜひ参入したいところです。");
								}
								else if (HardPoint[HardIndex] == 4)
								{
									Y = MyFormBase.LT("大人気だったファミオンの後継機種のようです。/これはぜひともライセンスを取得したいところですね!!");
								}
								else if (HardPoint[HardIndex] == 5)
								{
									Y = MyFormBase.LT("3Dグラフィックに力を入れた新しい時代の波を感じるゲーム機です。|普及に力を入れているようなので今後も注目しておきましょう。");
								}
								else if (HardPoint[HardIndex] == 6)
								{
									Y = MyFormBase.LT("ゲームセンターで人気のメーカーが発売するようです。どのくらい売れるか注目ですね。");
								}
								else if (HardPoint[HardIndex] == 7)
								{
									Y = MyFormBase.LT("あまり売れなそうですし、ライセンスも高いようです…/参入メーカーが少ないためにヒット作を狙えるかもしれません。");
								}
								else if (HardPoint[HardIndex] == 8)
								{
									Y = MyFormBase.LT("大人気だったプレステータスの後継機種のようです。既に家電量販店の前は長蛇の列となっいるとテレビでやってました。");
								}
								else if (HardPoint[HardIndex] == 9)
								{
									Y = MyFormBase.LT("強力なゲーム機ですね!!ライセンスは高いものの参入を検討したいところです。");
								}
								else if (HardPoint[HardIndex] == 10)
								{
									Y = MyFormBase.LT("強力な技術力を持って開発されたゲーム機のようです。/世界中で同時販売されるので販売台数は伸びるかもしれません!!");
								}
								else if (HardPoint[HardIndex] == 11)
								{
									Y = MyFormBase.LT("リモコンで操作したりインターネットにも接続するようです…/奇抜ですが今までにないゲーム層まで広がるかもしれません!!");
								}
								else if (HardPoint[HardIndex] == 12)
								{
									Y = MyFormBase.LT("大人気ゲーム機によく似てるものの、どうも微妙な気もします…/ライセンスや開発費はやや安く抑えられるようです。");
								}
								else if (HardPoint[HardIndex] == 13)
								{
									Y = MyFormBase.LT("うーん、悪くはないんですが売れるかどうかあやしいところです…/市場の動向によっては参入してもいいかもしれません。");
								}
								else if (HardPoint[HardIndex] == 14)
								{
									Y = MyFormBase.LT("なんか変わったゲーム機ですねぇ…出荷台数は多いので参入してもいいかもしれません。");
								}
								else if (HardPoint[HardIndex] == 16)
								{
									Y = MyFormBase.LT("ゲームセンターの移植物などがラインナップにあがっているユニークなゲーム機のようです。");
								}
								else if (HardPoint[HardIndex] == 17)
								{
									Y = MyFormBase.LT("のぞくと立体的に見えるゲーム機のようですが…/ちょっと売れるかはわかりません。");
								}
								else if (HardPoint[HardIndex] == 18)
								{
									Y = MyFormBase.LT("初の携帯型ゲーム機が登場しましたね。低年齢層に特に人気がでそうです!!");
								}
								else if (HardPoint[HardIndex] == 19)
								{
									Y = MyFormBase.LT("カラー液晶を搭載した携帯型ゲーム機のようです。/携帯型ゲーム機の市場も拡大されそうですね!!");
								}
								else if (HardPoint[HardIndex] == 20)
								{
									Y = MyFormBase.LT("有名メーカーもいくつか参入する最新鋭の携帯型ゲーム機のようです!!/ぜひとも参入を期待したいところですね。");
								}
								else if (HardPoint[HardIndex] == 21)
								{
									Y = MyFormBase.LT("綺麗な液晶を搭載した大容量ゲームの開発が可能のようです。/出荷台数も多いようなのでライセンスを取得したいですね。");
								}
								else if (HardPoint[HardIndex] == 22)
								{
									Y = MyFormBase.LT("タッチペンを搭載するという奇抜なゲーム機のようです。/ファミリー層もターゲットに入れて強気な出荷台数の戦略のようです。");
								}
								else if (HardPoint[HardIndex] == 23)
								{
									Y = MyFormBase.LT("これはまるでゲーム機には見えませんね!!/オプションのトイレペーパーが人気のようです。");
								}
								else if (HardPoint[HardIndex] == 24)
								{
									Y = MyFormBase.LT("火星探査もできる優れものだそうです。/ゲーム機としてはよくわかりません。");
								}
								else
								{
									Y = MyFormBase.LT("これはおもしろそうなハードですね!!/ぜひライセンスを取得して参入しましょう!!");
								}
								// The closing message is queued with AddKaiwa, and KaiwaNextAction
								// is set to 7, the same as at the end of the award sequence.
								AddKaiwa(Y, 0);
								KaiwaNextAction = 7;
							}
						}
						else
						{
							// DexTaisyoMode picks the award slot: step 1 picks slot 0, step 4 slot
							// 1, step 6 slot 3, step 9 slot 2 and step 12 slot 4. The reveal steps
							// (3, 5, 7, 10 and 15) set DexPanelMode to 3 and restart DexPanelTime.
							if (HardHappyouMode == 1)
							{
								DexTaisyoMode = 0;
								DexPanelMode = 1;
								HardHappyouMemo = MyFormBase.LT("まずはステキな絵のｹﾞｰﾑに贈られる");
							}
							if (HardHappyouMode == 2)
							{
								DexPanelMode = 2;
								HardHappyouMemo = MyFormBase.LT("賞金1000万のﾃﾞｻﾞｲﾝ賞です…!!");
							}
							if (HardHappyouMode == 3)
							{
								DexPanelMode = 3;
								HardHappyouHand = 1;
								DexPanelTime = 0;
								// A winner value of zero or more indexes GameTitle. A negative
								// value indexes TaisyoCorpName at -value-1, so -1 reads entry 0
								// and -3 reads entry 2.
								if (DexZyusyoGame[DexTaisyoMode] >= 0)
								{
									HardHappyouMemo = StringUtil.Replace(MyFormBase.LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
								}
								else
								{
									HardHappyouMemo = StringUtil.Replace(MyFormBase.LT("<0>が受賞しました!!"), TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
								}
							}
							if (HardHappyouMode == 4)
							{
								DexPanelMode = 2;
								DexTaisyoMode = 1;
								HardHappyouHand = 0;
								HardHappyouMemo = MyFormBase.LT("続きまして賞金1000万の音楽賞は…");
							}
							if (HardHappyouMode == 5)
							{
								DexPanelMode = 3;
								HardHappyouHand = 1;
								DexPanelTime = 0;
								if (DexZyusyoGame[DexTaisyoMode] >= 0)
								{
									HardHappyouMemo = StringUtil.Replace(MyFormBase.LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
								}
								else
								{
									HardHappyouMemo = StringUtil.Replace(MyFormBase.LT("<0>が受賞しました!!"), TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
								}
							}
							if (HardHappyouMode == 6)
							{
								DexPanelMode = 2;
								DexTaisyoMode = 3;
								HardHappyouHand = 0;
								HardHappyouMemo = MyFormBase.LT("次は賞金5000万の準ｸﾞﾗﾝﾌﾟﾘです…");
							}
							if (HardHappyouMode == 7)
							{
								DexPanelMode = 3;
								HardHappyouHand = 1;
								DexPanelTime = 0;
								if (DexZyusyoGame[DexTaisyoMode] >= 0)
								{
									HardHappyouMemo = StringUtil.Replace(MyFormBase.LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
								}
								else
								{
									HardHappyouMemo = StringUtil.Replace(MyFormBase.LT("<0>が受賞しました!!"), TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
								}
							}
							if (HardHappyouMode == 8)
							{
								DexPanelMode = 0;
								HardHappyouHand = 0;
								HardHappyouMemo = MyFormBase.LT("さて最後のｸﾞﾗﾝﾌﾟﾘ発表の前に");
							}
							if (HardHappyouMode == 9)
							{
								DexPanelMode = 2;
								DexTaisyoMode = 2;
								HardHappyouMemo = MyFormBase.LT("罰金3000万のｸｿｹﾞｰﾑ賞の発表です");
							}
							if (HardHappyouMode == 10)
							{
								DexPanelMode = 3;
								HardHappyouHand = 1;
								DexPanelTime = 0;
								if (DexZyusyoGame[DexTaisyoMode] >= 0)
								{
									HardHappyouMemo = StringUtil.Replace(MyFormBase.LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
								}
								else
								{
									HardHappyouMemo = StringUtil.Replace(MyFormBase.LT("<0>が受賞しました!!"), TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
								}
							}
							if (HardHappyouMode == 11)
							{
								HardHappyouHand = 0;
								HardHappyouMemo = MyFormBase.LT("二度と受賞しないよう努力して下さい");
							}
							if (HardHappyouMode == 12)
							{
								DexPanelMode = 1;
								DexTaisyoMode = 4;
								HardHappyouMemo = MyFormBase.LT("さて!!いよいよｸﾞﾗﾝﾌﾟﾘの発表です!!");
							}
							if (HardHappyouMode == 13)
							{
								DexPanelMode = 2;
								HardHappyouMemo = MyFormBase.LT("今年の日本ｹﾞｰﾑ発展大賞ｸﾞﾗﾝﾌﾟﾘは…");
							}
							if (HardHappyouMode == 14)
							{
								HardHappyouHand = 1;
								HardHappyouMemo = MyFormBase.LT("なんと…");
							}
							if (HardHappyouMode == 15)
							{
								DexPanelMode = 3;
								DexPanelTime = 0;
								if (DexZyusyoGame[DexTaisyoMode] >= 0)
								{
									HardHappyouMemo = StringUtil.Replace(MyFormBase.LT("<0>が受賞しました!!"), GameTitle[DexZyusyoGame[DexTaisyoMode]]);
								}
								else
								{
									HardHappyouMemo = StringUtil.Replace(MyFormBase.LT("<0>が受賞しました!!"), TaisyoCorpName[-DexZyusyoGame[DexTaisyoMode] - 1]);
								}
							}
							if (HardHappyouMode == 16)
							{
								HardHappyouHand = 0;
								HardHappyouMemo = MyFormBase.LT("みごと賞金10,000万も獲得しました");
							}
							if (HardHappyouMode == 17)
							{
								HardHappyouMemo = MyFormBase.LT("今年受賞した会社もそうでない会社も");
							}
							if (HardHappyouMode == 18)
							{
								HardHappyouMemo = MyFormBase.LT("また来年を目指して頑張ってください");
							}
							if (HardHappyouMode == 19)
							{
								HardHappyouMemo = MyFormBase.LT("それではさようなら");
							}
							if (HardHappyouMode == 20)
							{
								// Counts the slots whose winner is a GameTitle index (value zero
								// or more). Y counts slot 4, kF counts slot 2, and X counts slots
								// 0, 1 and 3.
								FormTime = 999;
								int Y = 0;
								int X = 0;
								int kF = 0;
								for (int U2 = 0; U2 < 5; U2++)
								{
									if (DexZyusyoGame[U2] >= 0)
									{
										if (U2 == 4)
										{
											Y++;
											// Each NewsTalk entry is written only while it is
											// still 0. NewsTalk[9] therefore keeps the first
											// qualifying slot number plus one: slot 0 gives 1,
											// slot 3 gives 4.
											if (GameForm.NewsTalk[10] == 0)
											{
												GameForm.NewsTalk[10] = 1;
											}
										}
										else if (U2 == 2)
										{
											kF++;
										}
										else
										{
											if (GameForm.NewsTalk[9] == 0)
											{
												GameForm.NewsTalk[9] = (short)(U2 + 1);
											}
											X++;
										}
									}
								}
								string Y3;
								// Only one outcome applies, in this order: slot 4 gives +20 to
								// KaishaNinki, otherwise slot 2 gives -10, otherwise 4 per other
								// win (X = 2 gives +8), otherwise no change.
								if (Y > 0)
								{
									Y3 = MyFormBase.LT("おめでとうございます!!見事にグランプリを受賞しました!!/さっそく会社に戻って社員たちに自慢しましょう。");
									KaishaNinki += 20;
								}
								else if (kF > 0)
								{
									Y3 = MyFormBase.LT("なんとクソゲーム賞を受賞してしまいました…/二度と受賞しないように努力しましょう…");
									KaishaNinki -= 10;
								}
								else if (X > 0)
								{
									Y3 = StringUtil.Replace(MyFormBase.LT("見事に<0>個のトロフィーを受賞しました。これで我が社の知名度もうなぎのぼりですな。"), java.lang.JString.ValueOf(X));
									KaishaNinki += X * 4;
								}
								else
								{
									Y3 = MyFormBase.LT("惜しくも受賞を逃しましたが、来年こそはグランプリを狙いましょう!!");
								}
								AddKaiwa(Y3, 0);
								KaiwaNextAction = 7;
							}
						}
					}
					
					return;
				}
			}
		}



		/// <summary>
		/// Runs for every input event. type 3 records a press, type 2 a release and type 1 only
		/// clears KeyPress. param is a single-bit key code.
		/// </summary>
		public void ProcessEvent(int type, int param)

		{

			// The marker is cleared on every call, even before the game has started.
			surface.GameView.ClearMarker();
			// Until both GameStart and GameInstall are 1, every event is ignored apart from the
			// marker clear above.
			if (GameStart == 1 && GameInstall == 1)
			{
				if (type == 1)
				{
					KeyPress = 0;
				}
				if (type == 2)
				{
					KeyPress = 0;
					if (param == 2)
					{
						KeyDown[1] = 0;
					}
					if (param == 8)
					{
						KeyDown[3] = 0;
					}
					if (param == 16)
					{
						KeyDown[4] = 0;
					}
					if (param == 512)
					{
						ScratchpadKeyDown = 0;
					}
					// Releasing code 1048576 or 32 runs SubKeyEvent with KeyFlag 107. This is
					// skipped while KeyNext107 or PanelMode is set. Because KeyNext107 is cleared
					// after each such release, it can block only one release.
					if (param == 1048576 || param == 32)
					{
						if (KeyNext107 == 0 && PanelMode == 0)
						{
							KeyFlag = 107;
							try
							{
								SubKeyEvent();
							}
							catch (Exception ex)
							{
								// Exceptions from SubKeyEvent are logged and not passed to the
								// caller.
								Log.Info(ex);
							}
						}
						KeyNext107 = 0;
					}
				}
				if (type == 3)
				{
					// A press resets KeyFlag and the key timers first. Any code that is not mapped
					// below therefore leaves KeyFlag at 0. Presses only record state here;
					// SubKeyEvent is not called.
					KeyFlag = 0;
					KeyTime = 0;
					KeyPress = 1;
					KeyRunOK = 0;
					if (MainMode == 5 && ModeForm == 0)
					{
						if (param == 1024)
						{
						}
						else if (param == 4194304)
						{
							// Code 4194304 switches the GamePad mode: 0 becomes 1, and any other
							// mode becomes 0. The system data is then saved, and a failed save is
							// ignored.
							Canvas canvas = Canvas.GetInstance();
							if (surface.GamePad.GetInstance().GetMode() == 0)
							{
								surface.GamePad.GetInstance().SetMode(1);
							}
							else
							{
								surface.GamePad.GetInstance().SetMode(0);
							}
							try
							{
								SaveSystemData();
							}
							catch (Exception)
							{
							}
							SoftKeyChange();
							canvas.UpdateSoftLabel();
						}
						else
						{
							if (param >= 0)
							{
								GameForm.ScratchChangeMode = 0;
							}
						}
						// SoftKeyChange runs for every press in this mode, including the toggle
						// case that has already called it.
						SoftKeyChange();
					}
					if (param == 131072)
					{
						KeyFlag = 1;
					}
					if (param == 262144)
					{
						KeyFlag = 2;
					}
					if (param == 524288)
					{
						KeyFlag = 3;
					}
					if (param == 65536)
					{
						KeyFlag = 4;
					}
					// Codes 4, 64, 256, 16 and 32 are also mapped to KeyFlag values, but only
					// while DebugMode[0] is 0. In debug mode these codes are used by the handlers
					// below instead.
					if (DebugMode[0] == 0)
					{
						if (param == 4)
						{
							KeyFlag = 1;
						}
						if (param == 64)
						{
							KeyFlag = 2;
						}
						if (param == 256)
						{
							KeyFlag = 3;
						}
						if (param == 16)
						{
							KeyFlag = 4;
						}
						if (param == 32)
						{
							KeyFlag = 7;
						}
					}
					if (param == 2097152)
					{
						KeyFlag = 5;
					}
					// Code 4194304 also sets KeyFlag 6 after the MainMode 5 toggle above, so in
					// that mode one press does both.
					if (param == 4194304)
					{
						KeyFlag = 6;
					}
					if (param == 1048576)
					{
						KeyFlag = 7;
					}
					if (param == 2)
					{
						KeyDown[1] = 1;
					}
					if (param == 8)
					{
						KeyDown[3] = 1;
					}
					if (param == 512)
					{
						ScratchpadKeyDown = 1;
					}
					if (DebugMode[0] >= 1)
					{
						if (param == 16)
						{
							KeyDown[4] = 1;
						}
						// In the debug grid (ModeForm 99 with DebugFormY 99), codes 1 to 32 write
						// the values 0 to 5 into the selected KumiZyanruNaiyo cell. For example,
						// code 8 writes 3.
						if (ModeForm == 99 && DebugFormY == 99)
						{
							if (param == 1)
							{
								KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 0;
							}
							if (param == 2)
							{
								KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 1;
							}
							if (param == 4)
							{
								KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 2;
							}
							if (param == 8)
							{
								KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 3;
							}
							if (param == 16)
							{
								KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 4;
							}
							if (param == 32)
							{
								KumiZyanruNaiyo[DebugKumiX][DebugKumiY + DebugKumiFormY] = 5;
							}
						}
						else if (param == 1)
						{
							if (ModeForm == 99)
							{
								ModeForm = DebugBackForm;
							}
							else
							{
								DebugBackForm = ModeForm;
								DebugFormY = 0;
								DebugStatusY = 0;
								ModeForm = 99;
							}
						}
					}
				}
			}

		}

	}

}

/*
 * Runs one tick of the simulation. MainProcess sets the frame wait and repeats held keys through
 * SubKeyEvent. Once GameStart and GameInstall are both 1 and no form, menu or panel is open, it
 * advances the world. In MainMode 0 it steps TimeHour, and on each day rollover it shifts the
 * weekly sales rows, resets period totals and fires calendar events. Hour checkpoints then queue
 * news, reviews and project events through AddEvent, sales accrue into GameSyukka and HardSyukka,
 * and every enabled Human walks, sits, meets and produces balls that drive KikakuSigotoNow.
 * MainMode 4 instead moves the HumanDex crowd and counts GameDexHuman; whenever GameStart is 1 the
 * tick ends with DoEvent, a rebuilt Info list and SoftKeyChange, while scratch arrays on Anim are
 * reused and cleared with Anim.Init before each use.
 */
using System;
using java.lang;
using bririlin;
using bririlin.unity.ui;
using bririlin.unity.util;
using System.Runtime.CompilerServices;
using java.io;
using UnityEngine;
using cfg;
using main;
using UnityEngine.SceneManagement;
using Newtonsoft.Json;
using bririlin.unity;
using java.util;

namespace form
{
	public partial class GameForm
	{
		/// <summary>
		/// Declared with new, so this body hides an inherited MainProcess and runs only when called
		/// through a GameForm reference. All the state it reads and writes lives in fields shared
		/// with the other parts of GameForm and with Anim.
		/// </summary>
		public new void MainProcess()
		{
			// Runs first on every call, before GameStart is checked, so it still runs before the
			// game has started.
			this.Ch_extraSeTime();
			// Frame rate: 30 at high speed on the main screen with no form or menu open,
			// otherwise 20.
			this.sleepWait_ = 20;
			if (GameSpeed == 1 && ModeForm == 0 && MainMode == 0 && ModeMenu == 0)
			{
				this.sleepWait_ = 30;
			}
			else
			{
				this.sleepWait_ = 20;
			}
			// Read again on every call. A null result is turned into an empty string so later
			// string handling never sees null.
			KisyuName = JSystem.GetProperty("microedition.platform");
			if (KisyuName == null)
			{
				KisyuName = string.Empty;
			}
			// Requested on every call, so the setting is reasserted each frame whatever other code
			// has done to it.
			bririlin.unity.ui.Canvas.BackLight(true);
			if (GameStart == 1)
			{
				// Key repeat. KeyTime counts the frames for which KeyFlag has been held. Key 107
				// is excluded, and nothing repeats while a panel is open.
				if (KeyFlag > 0 && KeyFlag != 107 && PanelMode == 0)
				{
					KeyTime++;
					bool flag = false;
					// A key fires on its first frame and again on every frame from the tenth on.
					// Keys 5, 6 and 7 fire only on the first frame. For example, holding key 3
					// fires at KeyTime 1, 10, 11, 12 and so on, while key 5 fires only at 1.
					if (KeyTime == 1 || (KeyTime >= 10 && KeyFlag != 5 && KeyFlag != 6 && KeyFlag != 7))
					{
						flag = true;
					}
					if (flag)
					{
						KeyRunOK++;
						this.SubKeyEvent();
					}
					// KeyFlag is cleared only once the key is released and at least one
					// SubKeyEvent has run, so a tap that is released before this frame still fires
					// once.
					if (KeyPress <= 0 && KeyRunOK > 0)
					{
						KeyFlag = 0;
						KeyTime = 0;
					}
				}
				// The whole simulation below runs only in this state. Opening any form, menu or
				// panel freezes time, sales and the people on screen.
				if (GameInstall == 1 && ModeForm == 0 && ModeMenu == 0 && PanelMode == 0)
				{
					// Caps Shikin on every tick, so later sums never start from a value above
					// 999999999.
					if (Shikin >= 999999999)
					{
						Shikin = 999999999;
					}
					// Only the first 32 games (or GameMax, if fewer) are ranked. Both
					// lists are rebuilt from scratch each tick.
					int listMax = GameMax;
					if (listMax > 32)
					{
						listMax = 32;
					}
					// Both lists are reset to index order before sorting. Because the sorts below
					// move an entry only on a strict greater-than, equal values keep their index
					// order.
					for (int i = 0; i < listMax; i++)
					{
						GameBestListGame[i] = (short)i;
						GameDayListGame[i] = (short)i;
					}
					// Insertion sort of GameBestListGame, highest GameSyukka first. For example,
					// GameSyukka {5, 9, 9} gives the list {1, 2, 0}. The inner loop stops at the
					// first entry that is not larger, which keeps each pass short on an almost
					// sorted list.
					for (int i = 0; i < listMax; i++)
					{
						for (int j = i; j > 0; j--)
						{
							if (GameSyukka[GameBestListGame[j]] > GameSyukka[GameBestListGame[j - 1]])
							{
								int swap = GameBestListGame[j - 1];
								GameBestListGame[j - 1] = GameBestListGame[j];
								GameBestListGame[j] = swap;
							}
							else
							{
								break;
							}
						}
					}
					// The same insertion sort for GameDayListGame, keyed on GameDay, so the
					// largest GameDay comes first.
					for (int i = 0; i < listMax; i++)
					{
						for (int j = i; j > 0; j--)
						{
							if (GameDay[GameDayListGame[j]] > GameDay[GameDayListGame[j - 1]])
							{
								int swap = GameDayListGame[j - 1];
								GameDayListGame[j - 1] = GameDayListGame[j];
								GameDayListGame[j] = swap;
							}
							else
							{
								break;
							}
						}
					}
					// Main-screen time advances only while EventMax is 0. While any event is
					// queued, everything down to the MainMode 4 branch is skipped, including the
					// clock, sales and all people.
					if (MainMode == 0 && EventMax == 0)
					{
						// Fires on the last hour of the day, before TimeHour is incremented below.
						// The save therefore captures the state just before the day rollover.
						if (TimeHour + 1 >= TimeDayWidth)
						{
							this.AutoSave();
						}
						// RefreshEvent[1] works as a request counter. Each tick with a positive
						// count uses up one request and redraws two graphics, with KaishaOffice
						// and DDFloor + 3 as arguments.
						if (RefreshEvent[1] >= 1)
						{
							RefreshEvent[1]--;
							this.EventGChange(0, KaishaOffice);
							this.EventGChange(1, DDFloor + 3);
						}
						// InfoTime counts down only while the Info list built at the end of the
						// previous tick has entries.
						if (InfoMax > 0 && InfoTime > 0)
						{
							InfoTime--;
						}
						// Cleared on every tick. It is set to 1 only at the 30 percent checkpoint
						// further down and read in the visitor step later in the same tick, so the
						// flag never lasts past one tick.
						ItemRaikyakuRndGo = 0;
						// HelpTalk entries act as one-shot flags: 0 means not yet shown. Each is
						// set before its event is queued, so the help text is queued once. Entry 0
						// also plays a sound and is the first to fire once play starts.
						if (HelpTalk[0] == 0)
						{
							HelpTalk[0] = 1;
							this.SoundPlay(0, -1);
							this.AddEvent(14, 0, 0);
						}
						if (HelpTalk[9] == 0 && KaishaData >= 40)
						{
							HelpTalk[9] = 1;
							this.AddEvent(14, 9, 0);
						}
						if (HelpTalk[15] == 0 && Shikin >= 12000)
						{
							HelpTalk[15] = 1;
							this.AddEvent(14, 15, 0);
						}
						if (Shikin > 5000 && GameMax >= 2 && HelpTalk[13] == 0)
						{
							HelpTalk[13] = 1;
							this.AddEvent(14, 13, 0);
						}
						// KaishaFanMax is rebuilt from scratch as the sum of ten GameZinko cells.
						// i % 5 picks the first index (0 to 4) and i / 5 the second (0 or 1); for
						// example, i = 7 reads GameZinko[2][1].
						KaishaFanMax = 0;
						for (int i = 0; i < 10; i++)
						{
							KaishaFanMax += GameZinko[i % 5][i / 5];
						}
						// Gate for leaving the door point. Once the door step sets HumanKaburanai
						// to 1, this counter climbs on the following ticks and returns to 0 when
						// it reaches 10, so no other human can leave the door during those nine
						// ticks.
						if (HumanKaburanai > 0)
						{
							HumanKaburanai++;
							if (HumanKaburanai >= 10)
							{
								HumanKaburanai = 0;
							}
						}
						// Speech-bubble timers count down only for enabled humans.
						for (int i = 0; i < HumanMax; i++)
						{
							if (HumanEnabled[i] > 0 && HumanFukiTime[i] > 0)
							{
								HumanFukiTime[i]--;
							}
						}
						// MessageTime is a queue that stops at its first empty slot. Slot 0 counts
						// down to 0 and then shifts every slot left by one, clearing the last
						// slot. Later slots count down only while above 16 and then hold at 16, so
						// a queued message waits there until it reaches slot 0. No countdown
						// happens while a menu or form is open.
						for (int k = 0; k < MessageTime.Length; k++)
						{
							if (MessageTime[k] > 0)
							{
								if (k > 0 && MessageTime[k] > 16)
								{
									if (ModeMenu == 0 && ModeForm == 0)
									{
										MessageTime[k]--;
									}
								}
								else
								{
									if (k == 0 && ModeMenu == 0 && ModeForm == 0)
									{
										MessageTime[k]--;
									}
									if (k == 0 && MessageTime[k] == 0)
									{
										for (int l = 0; l < MessageTime.Length - 1; l++)
										{
											// A null text shifted in from the next slot is
											// replaced by an empty string, so the queue never
											// holds null text after a shift.
											if (MessageText[l + 1] == null)
											{
												MessageText[l + 1] = string.Empty;
											}
											MessageText[l] = MessageText[l + 1];
											MessageTime[l] = MessageTime[l + 1];
											MessageGraph[l] = MessageGraph[l + 1];
										}
										MessageText[MessageTime.Length - 1] = string.Empty;
										MessageTime[MessageTime.Length - 1] = 0;
										MessageGraph[MessageTime.Length - 1] = 0;
									}
								}
								// A sound plays on the tick when a slot's timer is exactly one
								// below its MessageMaxTime, which is normally the first tick after
								// it was posted, and only while no menu or form is open.
								if (ModeMenu == 0 && ModeForm == 0 && MessageMaxTime[k] - MessageTime[k] == 1)
								{
									this.SoundPlay(1, 3);
								}
							}
							else
							{
								break;
							}
						}
						// Dropped on every tick the main screen runs, together with every imgHard
						// entry, and every imgHardware_list slot is set to -1. Nothing cached in
						// these survives past this point of the tick.
						if (imgEvent != null)
						{
							imgEvent = null;
						}
						for (int m = 0; m < imgHard.Length; m++)
						{
							if (imgHard[m] != null)
							{
								imgHard[m] = null;
							}
						}
						for (int n = 0; n < this.imgHardware_list.Length; n++)
						{
							this.imgHardware_list[n] = -1;
						}
						// TimeHour runs from 0 to TimeDayWidth − 1. The rollover below starts a
						// new TimeDay, and the existing month, week and year comments read those
						// values from TimeDay.
						TimeHour++;
						if (TimeHour >= TimeDayWidth)
						{
							TimeHour = 0;
							TimeDay++;
							// For each sale slot with a game, both history rows shift one place
							// towards the end and slot 0 is cleared for the new day. For example,
							// with rows of length 4, [3] takes [2], [2] takes [1] and [1] takes
							// [0], and the oldest value is dropped. The bound uses row 0's length,
							// so all rows must be at least that long.
							for (int k = 0; k < HanbaiWeekly.Length; k++)
							{
								if (HanbaiGame[k] >= 0)
								{
									for (int l = 0; l < HanbaiWeekly[0].Length - 1; l++)
									{
										HanbaiWeekly[k][HanbaiWeekly[k].Length - l - 1] = HanbaiWeekly[k][HanbaiWeekly[k].Length - l - 2];
										HanbaiChart[k][HanbaiWeekly[k].Length - l - 1] = HanbaiChart[k][HanbaiWeekly[k].Length - l - 2];
									}
									HanbaiWeekly[k][0] = 0;
									HanbaiChart[k][0] = 0;
								}
							}
							// The three slots of SyusiList and SyukkaList are totals over three
							// spans: [2] cleared every day, [1] every 4 days, [0] every
							// WEEKS_PER_YEAR days. Sales add to all three.
							for (int k = 0; k < SyusiList.Length; k++)
							{
								SyusiList[k][0][2] = 0;
								SyusiList[k][1][2] = 0;
							}
							SyukkaList[2] = 0;
							// The first week of each month resets the middle totals. In the same
							// step KaishaNinki can fall by one, with a chance of one Rndm(3) value
							// in three, and only while it is above 30.
							if (TimeDay % 4 + 1 == 1)
							{
								for (int k = 0; k < SyusiList.Length; k++)
								{
									SyusiList[k][0][1] = 0;
									SyusiList[k][1][1] = 0;
								}
								SyukkaList[1] = 0;
								if (KaishaNinki > 30 && this.Rndm(3) == 0)
								{
									KaishaNinki--;
								}
							}
							// The first day of each year resets the long totals and stores in
							// GameKakoZinko the same ten-cell GameZinko sum used for KaishaFanMax.
							if (TimeDay % WEEKS_PER_YEAR + 1 == 1)
							{
								for (int k = 0; k < SyusiList.Length; k++)
								{
									SyusiList[k][0][0] = 0;
									SyusiList[k][1][0] = 0;
								}
								SyukkaList[0] = 0;
								GameKakoZinko = 0;
								for (int k = 0; k < 10; k++)
								{
									GameKakoZinko += GameZinko[k % 5][k / 5];
								}
							}
							// TimeDay / 4 − TimeDay / WEEKS_PER_YEAR * 12 + 1 acts as the 1-based
							// month (tested against 1..12), TimeDay % 4 + 1 as the week within it
							// (1..4), and TimeDay / WEEKS_PER_YEAR + 1 as the year. For example,
							// TimeDay 9 gives week 2.
							if (TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12 + 1 == 7 && TimeDay % 4 + 1 == 1 && KaishaOffice >= 1)
							{
								// Month 7, week 1, and only once KaishaOffice is at least 1.
								this.AddEvent(8, 0, 0);
							}
							if (TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12 + 1 == 12 && TimeDay % 4 + 1 == 3 && KaishaOffice >= 1)
							{
								// Month 12, week 3, with KaishaOffice at least 1. This is the only
								// call here that passes 1 as the third argument of event 2.
								this.AddEvent(2, 0, 1);
							}
							if (TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12 + 1 == 1 || TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12 + 1 == 7)
							{
								if (TimeDay % 4 + 1 == 1)
								{
									// Runs on the first week of months 1 and 7.
									this.CommonCode(5);
								}
							}
							// HelpTalk[7] moves from 1 to 2 here, so this needs another part of
							// the code to have set it to 1 first. It then fires once, in month 1,
							// week 2.
							if (TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12 + 1 == 1 && TimeDay % 4 + 1 == 2 && HelpTalk[7] == 1)
							{
								HelpTalk[7] = 2;
								this.AddEvent(20, 1, 0);
							}
							// The week test holds for every non-negative TimeDay. From year 4 on,
							// this event is therefore queued on each day whose month is 4 or
							// later.
							if (MyConfig.TRIAL_VERSION && TimeDay / WEEKS_PER_YEAR + 1 >= 4 && TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12 + 1 >= 4 && TimeDay % 4 + 1 >= 1)
							{
								this.AddEvent(32, 0, 0);
							}
							// Releases: a game with GameEnabled 1 whose GameDay is today goes on
							// sale (state 2) and posts a message. EventCall[21] moves from 0 to 1,
							// and the 15 percent checkpoint later turns that into event 28. When
							// the company's own hardware is on sale, MyHardBonus below 30 and
							// MyHardNinkiLong below 50 are replaced by GameCrossTen and
							// GameCrossTen × 3, which can also lower them.
							for (int k = 0; k < GameEnabled.Length; k++)
							{
								if (GameEnabled[k] == 1 && GameDay[k] == TimeDay)
								{
									if (EventCall[21] == 0)
									{
										EventCall[21] = 1;
									}
									GameEnabled[k] = 2;
									this.AddMessage(StringUtil.Replace(GameForm.LT("<0> 発売"), GameTitle[k]));
									if (MyHardEnabled == 2)
									{
										if (MyHardBonus < 30)
										{
											MyHardBonus = GameCrossTen[k];
										}
										if (MyHardNinkiLong < 50)
										{
											MyHardNinkiLong = GameCrossTen[k] * 3;
										}
									}
								}
							}
							// State 1 set elsewhere becomes 2 on the next day rollover, so own
							// hardware goes on sale one day after being readied. The name is
							// looked up through HardPointIndex[MyHardPoint].
							if (MyHardEnabled == 1)
							{
								MyHardEnabled = 2;
								this.AddMessage(StringUtil.Replace(GameForm.LT("<0> 発売"), HardName[HardPointIndex[MyHardPoint]]));
							}
							// A daily pool of hardware units to split among the machines on sale.
							// KaishaOffice 0, 1 and 2 give 4000, 8000 and 1200; any other value
							// leaves it at 0.
							int baseSales = 0;
							if (KaishaOffice == 0)
							{
								baseSales = 4000;
							}
							else if (KaishaOffice == 1)
							{
								baseSales = 8000;
							}
							else if (KaishaOffice == 2)
							{
								baseSales = 1200;
							}
							int ninkiTotal = 0;
							int activeCount = 0;
							// Scratch arrays are reallocated only when HardMax has changed size;
							// otherwise they are cleared and reused.
							if (Anim.TUpDown_1 == null || Anim.TUpDown_1.Length != HardMax)
							{
								Anim.TUpDown_1 = new int[HardMax];
							}
							else
							{
								Anim.Init(Anim.TUpDown_1);
							}
							if (Anim.TNinki_1 == null || Anim.TNinki_1.Length != HardMax)
							{
								Anim.TNinki_1 = new int[HardMax];
							}
							else
							{
								Anim.Init(Anim.TNinki_1);
							}
							// Collects the indices of hardware in state 2 and records HardNinki +
							// HardUpNinki for each. ninkiTotal keeps the unscaled sum, so the
							// scaled shares below need not add up to baseSales.
							for (int k = 0; k < HardMax; k++)
							{
								if (HardEnabled[k] == 2)
								{
									ninkiTotal += HardNinki[k] + HardUpNinki[k];
									Anim.TNinki_1[k] = HardNinki[k] + HardUpNinki[k];
									Anim.TUpDown_1[activeCount++] = k;
								}
							}
							// Insertion sort of the collected indices, most popular first, using
							// the same early-stop rule as the game lists.
							for (int k = 0; k < activeCount; k++)
							{
								for (int l = k; l > 0; l--)
								{
									if (HardNinki[Anim.TUpDown_1[l]] + HardUpNinki[Anim.TUpDown_1[l]] > HardNinki[Anim.TUpDown_1[l - 1]] + HardUpNinki[Anim.TUpDown_1[l - 1]])
									{
										int swap = Anim.TUpDown_1[l - 1];
										Anim.TUpDown_1[l - 1] = Anim.TUpDown_1[l];
										Anim.TUpDown_1[l] = swap;
									}
									else
									{
										break;
									}
								}
							}
							// Scales the leader by 1.2 and the last three entries by 0.5, 0.7 and
							// 0.85. With fewer than four machines, one entry is scaled more than
							// once. For example, with two machines at 60 and 40 the leader becomes
							// 72 and then 72 × 70 / 100 = 50, and the other becomes 20.
							Anim.TNinki_1[Anim.TUpDown_1[0]] = Anim.TNinki_1[Anim.TUpDown_1[0]] * 120 / 100;
							if (activeCount - 1 >= 0)
							{
								Anim.TNinki_1[Anim.TUpDown_1[activeCount - 1]] = Anim.TNinki_1[Anim.TUpDown_1[activeCount - 1]] * 50 / 100;
							}
							if (activeCount - 2 >= 0)
							{
								Anim.TNinki_1[Anim.TUpDown_1[activeCount - 2]] = Anim.TNinki_1[Anim.TUpDown_1[activeCount - 2]] * 70 / 100;
							}
							if (activeCount - 3 >= 0)
							{
								Anim.TNinki_1[Anim.TUpDown_1[activeCount - 3]] = Anim.TNinki_1[Anim.TUpDown_1[activeCount - 3]] * 85 / 100;
							}
							// Daily sales for every machine on sale except the company's own.
							// baseSales share × (100 + 2 × HardUpNinki) / 100 × KoubaiMonth / 100,
							// capped at 500000000. KoubaiMonth is indexed by the 0-based month.
							// For example, a 2000 share with HardUpNinki 5 and KoubaiMonth 100
							// adds 2200.
							for (int k = 0; k < HardMax; k++)
							{
								if (HardEnabled[k] == 2 && HardPoint[k] != MyHardPoint)
								{
									int sales = baseSales * Anim.TNinki_1[k] / ninkiTotal;
									sales = sales * (100 + HardUpNinki[k] * 2) / 100;
									sales = sales * KoubaiMonth[TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12] / 100;
									HardSyukka[k] += sales;
									if (HardSyukka[k] > 500000000)
									{
										HardSyukka[k] = 500000000;
									}
								}
							}
							// Hardware waiting in state 1 whose HardYoteiDay has arrived queues
							// event 2 on every day rollover for as long as it stays in state 1.
							for (int k = 0; k < HardMax; k++)
							{
								if (HardEnabled[k] == 1 && HardYoteiDay[k] <= TimeDay)
								{
									this.AddEvent(2, k, 0);
								}
							}
							// Deadlines count down once per day for entries in state 2. Event 4 is
							// queued on each rollover once a deadline reaches zero, for as long as
							// the entry stays in state 2.
							for (int k = 0; k < ZyuchuEnabled.Length; k++)
							{
								if (ZyuchuEnabled[k] == 2)
								{
									ZyuchuSimekiri[k]--;
									if (ZyuchuSimekiri[k] <= 0)
									{
										this.AddEvent(4, k, 0);
									}
								}
							}
							this.CallZyuchuList();
							// Fires once, through EventCall[22], on the first day whose year is
							// past GameEndYear.
							if (GameEndYear < TimeDay / WEEKS_PER_YEAR + 1 && EventCall[22] == 0)
							{
								EventCall[22] = 1;
								this.AddEvent(30, 0, 0);
							}
						}
						// The checkpoints below each match a single hour, so each fires at most
						// once per day. They are fractions of TimeDayWidth scaled by
						// 100.
						if (TimeHour == TimeDayWidth * 50 / 100)
						{
							// For hardware on sale with a positive HardEndDay: event 26 is queued
							// twelve days before the end. On the end day a message is posted and
							// the state becomes 3, which removes it from the daily sales loop.
							for (int i = 0; i < HardMax; i++)
							{
								if (HardEnabled[i] == 2 && HardEndDay[i] > 0)
								{
									if (HardEndDay[i] - 12 == TimeDay)
									{
										this.AddEvent(26, i, 0);
									}
									if (HardEndDay[i] == TimeDay)
									{
										this.AddMessage(StringUtil.Replace(GameForm.LT("<0>の販売が終了"), HardName[i]));
										HardEnabled[i] = 3;
									}
								}
							}
						}
						if (TimeHour == TimeDayWidth * 70 / 100)
						{
							// BosyuKetteiDay counts down once per day at this checkpoint, and
							// event 3 is queued on the checkpoint where it reaches 0.
							if (BosyuKetteiDay > 0)
							{
								BosyuKetteiDay--;
								if (BosyuKetteiDay == 0)
								{
									this.AddEvent(3, 0, 0);
								}
							}
							if (HelpTalk[4] == 1)
							{
								HelpTalk[4] = 2;
								this.AddEvent(14, 4, 0);
							}
							if (KikakuMode == 0 || KikakuMode == 1)
							{
								// KikakuSigotoNow × 100 / KikakuSigotoMax is project
								// progress in percent, used throughout.
								// KikakuEventTime[5] limits this to once per project.
								if (KikakuSigotoNow > 0 && KikakuSigotoNow * 100 / KikakuSigotoMax >= 60 && KikakuEventTime[5] == 0)
								{
									KikakuEventTime[5] = 1;
									// renzoku encodes which of the two KikakuRenzoku values equal
									// 2: both gives 1, only Zyanru gives 2, only Naiyo gives 3.
									// Neither leaves it at 0 and queues nothing.
									int renzoku = 0;
									if (KikakuRenzokuZyanru == 2 && KikakuRenzokuNaiyo == 2)
									{
										renzoku = 1;
									}
									else if (KikakuRenzokuZyanru == 2)
									{
										renzoku = 2;
									}
									else if (KikakuRenzokuNaiyo == 2)
									{
										renzoku = 3;
									}
									if (renzoku > 0)
									{
										this.AddEvent(24, renzoku, 0);
									}
								}
							}
						}
						// This block runs on every tick, not at a single hour, for as long as
						// progress stays in the 20 to 22 percent window. Because a level rises by
						// 10, a later tick in the same window can test the next tier. For example,
						// a level of 15 is tested at tier 1, and if it passes it becomes 25 and is
						// tested at tier 2.
						if (KikakuMode == 0 || KikakuMode == 1)
						{
							if (KikakuSigotoNow > 0)
							{
								if (KikakuSigotoNow * 100 / KikakuSigotoMax >= 20 && KikakuSigotoNow * 100 / KikakuSigotoMax <= 22)
								{
									for (int i = 0; i < ZyanruMax; i++)
									{
										// Tiers 1 to 4 come from ZyanruLevel / 10. A level rises
										// when the tier's ZyanruHoukouLevel threshold is no higher
										// than ZyanruHaveHoukou.
										if (ZyanruEnabled[i] >= 2 && ZyanruLevel[i] / 10 >= 1 && ZyanruLevel[i] / 10 <= 4 && ZyanruHoukouLevel[ZyanruLevel[i] / 10] <= ZyanruHaveHoukou[i])
										{
											if (MyConfig.PRINT)
											{
												Print(ZyanruName[i] + "レベルアップ" + ZyanruLevel[i] / 10);
											}
											ZyanruLevel[i] += 10;
											this.AddEvent(23, 0, i);
										}
									}
								}
								if (KikakuSigotoNow * 100 / KikakuSigotoMax >= 30 && KikakuSigotoNow * 100 / KikakuSigotoMax <= 32)
								{
									for (int i = 0; i < NaiyoMax; i++)
									{
										if (NaiyoEnabled[i] >= 2 && NaiyoLevel[i] / 10 >= 1 && NaiyoLevel[i] / 10 <= 4 && NaiyoHoukouLevel[NaiyoLevel[i] / 10] <= NaiyoHaveHoukou[i])
										{
											// Unlike the Zyanru loop, NaiyoHaveHoukou is
											// overwritten with the threshold it just passed, and
											// this can lower it. Reaching another tier in a later
											// tick therefore needs that tier's threshold to be no
											// higher than this one.
											NaiyoHaveHoukou[i] = NaiyoHoukouLevel[NaiyoLevel[i] / 10];
											if (MyConfig.PRINT)
											{
												Print(NaiyoName[i] + "レベルアップ" + NaiyoLevel[i] + " " + NaiyoHaveHoukou[i]);
											}
											NaiyoLevel[i] += 10;
											this.AddEvent(23, 1, i);
										}
									}
								}
							}
						}
						// Daily at the 30 percent hour, games on sale can raise sale events and
						// reviews. The event 18 path stops the whole scan with break, so at most
						// one such event fires per day and games later in the list skip their
						// review check that day.
						if (TimeHour == TimeDayWidth * 30 / 100)
						{
							for (int i = 0; i < GameEnabled.Length; i++)
							{
								if (GameEnabled[i] == 2)
								{
									// A game must have been on sale for at least five days. The
									// stored HanbaiEvent value is passed on and then replaced by
									// -1, so each sale slot raises this event once.
									if (TimeDay - GameDay[i] >= 5 && this.Rndm(2) == 0 && HanbaiEvent[GameHanbai[i]][1] >= 0)
									{
										this.AddEvent(18, HanbaiEvent[GameHanbai[i]][1], i);
										HanbaiEvent[GameHanbai[i]][1] = -1;
										break;
									}
									// Reviews need GameCrossTen of 18 or more and a
									// HanbaiEvent[...][4] of 0. Rank + 1 is stored there, so 0
									// means no review yet and each sale slot is reviewed at most
									// once.
									if (HanbaiEvent[GameHanbai[i]][4] == 0 && GameCrossTen[i] >= 18)
									{
										int reviewRank = -1;
										if (this.Rndm(4) == 0)
										{
											// Higher GameCrossTen bands give higher ranks. For
											// example, GameCrossTen 27 with Rndm(5) returning 4
											// gives 2 + 2 = 4. Above 40 the rank stays -1 and no
											// review is made.
											if (GameCrossTen[i] <= 18)
											{
												reviewRank = 0;
											}
											else if (GameCrossTen[i] <= 20)
											{
												reviewRank = this.Rndm(4) / 2;
											}
											else if (GameCrossTen[i] <= 25)
											{
												reviewRank = 1 + this.Rndm(5) / 2;
											}
											else if (GameCrossTen[i] <= 30)
											{
												reviewRank = 2 + this.Rndm(5) / 2;
											}
											else if (GameCrossTen[i] <= 35)
											{
												reviewRank = 3 + this.Rndm(4) / 2;
											}
											else if (GameCrossTen[i] <= 40)
											{
												reviewRank = 4;
											}
											if (reviewRank >= 0 && this.Rndm(100) <= 55)
											{
												HanbaiEvent[GameHanbai[i]][4] = reviewRank + 1;
												this.AddEvent(19, reviewRank, i);
											}
										}
									}
								}
							}
						}
						// EventCall[21] moves 0 → 1 on a release and 1 → 2 here. Because the
						// release step only raises it from 0, event 28 fires once per company.
						if (TimeHour == TimeDayWidth * 15 / 100 && EventCall[21] == 1)
						{
							EventCall[21] = 2;
							this.AddEvent(28, 0, 0);
						}
						if (TimeHour == TimeDayWidth * 60 / 100)
						{
							// Set by any news queued at this checkpoint. The later optional news
							// checks test it, so most of them are skipped once something has been
							// queued today.
							int newsCalled = 0;
							// 80-slot scratch tables: TEventGo_1[i] marks news i as eligible today
							// and TEventData_1[i] carries its argument. Both are cleared before
							// flags are rebuilt.
							if (Anim.TEventGo_1 == null)
							{
								Anim.TEventGo_1 = new int[80];
							}
							else
							{
								Anim.Init(Anim.TEventGo_1);
							}
							if (Anim.TEventData_1 == null)
							{
								Anim.TEventData_1 = new int[80];
							}
							else
							{
								Anim.Init(Anim.TEventData_1);
							}
							// The highest KaishaBestHonsu over all ten best-seller slots, starting
							// from 0.
							int bestHonsu = 0;
							for (int i = 0; i < 10; i++)
							{
								if (bestHonsu < KaishaBestHonsu[i])
								{
									bestHonsu = KaishaBestHonsu[i];
								}
							}
							// Milestones raise EventCall[70..74] from 0 to 1. The loop further
							// down moves each 1 to 2 and flags news 11 to 15, so each milestone is
							// reported once.
							if (EventCall[70] == 0 && bestHonsu >= 300000)
							{
								EventCall[70] = 1;
							}
							if (EventCall[71] == 0 && bestHonsu >= 1000000)
							{
								EventCall[71] = 1;
							}
							if (EventCall[72] == 0 && bestHonsu >= 5000000 && TaisyoZyusyoMax[4] >= 1)
							{
								EventCall[72] = 1;
							}
							if (EventCall[73] == 0 && bestHonsu >= 10000000 && TaisyoZyusyoMax[4] >= 3)
							{
								EventCall[73] = 1;
							}
							if (EventCall[74] == 0 && bestHonsu >= 20000000 && TimeDay / WEEKS_PER_YEAR + 1 >= 14 && TaisyoZyusyoMax[4] >= 5 && GameDexSaiko >= 50000)
							{
								EventCall[74] = 1;
							}
							// Moving these entries from state 3 back to 1 puts them where the
							// daily HardYoteiDay check queues event 2 for them.
							if (bestHonsu >= 16000000 && TaisyoZyusyoMax[4] >= 2 && HardEnabled[HardPointIndex[24]] == 3)
							{
								HardEnabled[HardPointIndex[24]] = 1;
							}
							if (bestHonsu >= 20000000 && TaisyoZyusyoMax[4] >= 5 && GameDexSaiko >= 50000 && HardEnabled[HardPointIndex[23]] == 3)
							{
								HardEnabled[HardPointIndex[23]] = 1;
							}
							int hardOnSale = 0;
							for (int i = 0; i < HardMax; i++)
							{
								if (HardEnabled[i] == 2)
								{
									hardOnSale++;
								}
							}
							// Simple eligibility flags: four or more machines on sale flags news
							// 0, and TimeDay thresholds flag news 5, 8 and 19.
							if (hardOnSale >= 4)
							{
								Anim.TEventGo_1[0] = 1;
							}
							if (TimeDay >= 16)
							{
								Anim.TEventGo_1[5] = 1;
							}
							if (TimeDay >= 65)
							{
								Anim.TEventGo_1[8] = 1;
							}
							if (TimeDay >= 262)
							{
								Anim.TEventGo_1[19] = 1;
							}
							int zisyaCount = 0;
							if (Anim.TZisyaList_1 == null)
							{
								Anim.TZisyaList_1 = new int[10];
							}
							else
							{
								Anim.Init(Anim.TZisyaList_1);
							}
							if (Anim.TZyanruPointMax_1 == null)
							{
								Anim.TZyanruPointMax_1 = new int[24];
							}
							else
							{
								Anim.Init(Anim.TZyanruPointMax_1);
							}
							if (Anim.TNaiyoPointMax_1 == null)
							{
								Anim.TNaiyoPointMax_1 = new int[96];
							}
							else
							{
								Anim.Init(Anim.TNaiyoPointMax_1);
							}
							// The point lists are buckets of on-sale game indices keyed by
							// ZyanruPoint (24 buckets) and NaiyoPoint (96 buckets). The matching
							// ...PointMax_1 array holds each bucket's fill count. Rows are sized
							// to GameEnabled.Length when first created.
							if (Anim.TZyanruPointList_1 == null)
							{
								Anim.TZyanruPointList_1 = new int[24][];
								for (int i = 0; i < Anim.TZyanruPointList_1.Length; i++)
								{
									Anim.TZyanruPointList_1[i] = new int[GameEnabled.Length];
								}
							}
							else
							{
								Anim.Init(Anim.TZyanruPointList_1);
							}
							if (Anim.TNaiyoPointList_1 == null)
							{
								Anim.TNaiyoPointList_1 = new int[96][];
								for (int i = 0; i < Anim.TNaiyoPointList_1.Length; i++)
								{
									Anim.TNaiyoPointList_1[i] = new int[GameEnabled.Length];
								}
							}
							else
							{
								Anim.Init(Anim.TNaiyoPointList_1);
							}
							// Collects filled Zisya slots from 1 up, skipping slot 0. The first
							// Syain found with at least three of eight job levels at 5 or more
							// becomes the argument of news 1.
							for (int i = 1; i < KaishaZisyaMax; i++)
							{
								if (ZisyaSyain[i] >= 0)
								{
									Anim.TZisyaList_1[zisyaCount++] = i;
									int skilledJobs = 0;
									for (int j = 0; j < 8; j++)
									{
										if (SyainJobLevel[ZisyaSyain[i]][j] >= 5)
										{
											skilledJobs++;
										}
									}
									if (skilledJobs >= 3 && Anim.TEventGo_1[1] == 0)
									{
										Anim.TEventGo_1[1] = 1;
										Anim.TEventData_1[1] = ZisyaSyain[i];
									}
								}
							}
							// Every qualifying machine overwrites the data, so news 2 names the
							// highest-index machine on sale with at least 1000000 units.
							for (int i = 0; i < HardMax; i++)
							{
								if (HardEnabled[i] == 2 && HardSyukka[i] >= 1000000)
								{
									Anim.TEventGo_1[2] = 1;
									Anim.TEventData_1[2] = i;
								}
							}
							// Buckets every game on sale. Later games overwrite the data for news
							// 3 and 4, so a game with 2000000 or more flags both, and the last one
							// found is named.
							for (int i = 0; i < GameEnabled.Length; i++)
							{
								if (GameEnabled[i] == 2)
								{
									Anim.TZyanruPointList_1[ZyanruPoint[GameZyanru[i]]][Anim.TZyanruPointMax_1[ZyanruPoint[GameZyanru[i]]]++] = i;
									Anim.TNaiyoPointList_1[NaiyoPoint[GameNaiyo[i]]][Anim.TNaiyoPointMax_1[NaiyoPoint[GameNaiyo[i]]]++] = i;
									if (GameSyukka[i] >= 1000000)
									{
										Anim.TEventGo_1[3] = 1;
										Anim.TEventData_1[3] = i;
									}
									if (GameSyukka[i] >= 2000000)
									{
										Anim.TEventGo_1[4] = 1;
										Anim.TEventData_1[4] = i;
									}
								}
							}
							if (KikakuMode == 7)
							{
								Anim.TEventGo_1[18] = 1;
							}
							for (int i = 0; i < 5; i++)
							{
								if (EventCall[70 + i] >= 1)
								{
									EventCall[70 + i] = 2;
									Anim.TEventGo_1[11 + i] = 1;
								}
							}
							// News 6 and 7 name a Syain drawn at random from the Zisya list built
							// above.
							if (KaishaOffice >= 1)
							{
								Anim.TEventGo_1[6] = 1;
								Anim.TEventData_1[6] = ZisyaSyain[Anim.TZisyaList_1[this.Rndm(zisyaCount)]];
							}
							if (KaishaOffice >= 2)
							{
								Anim.TEventGo_1[7] = 1;
								Anim.TEventData_1[7] = ZisyaSyain[Anim.TZisyaList_1[this.Rndm(zisyaCount)]];
							}
							// Rolled once per checkpoint with at least three games. It flags news
							// 40, and news 41 to 44 depending on whether the matching buckets hold
							// any game; 43 and 44 name a random game from their bucket.
							// NewsTalk[60] is checked only inside this branch.
							if (this.Rndm(4) == 0 && GameMax >= 3)
							{
								Anim.TEventGo_1[40] = 1;
								if (Anim.TNaiyoPointMax_1[11] > 0)
								{
									Anim.TEventGo_1[41] = 1;
								}
								if (Anim.TZyanruPointMax_1[7] > 0)
								{
									Anim.TEventGo_1[42] = 1;
								}
								if (Anim.TZyanruPointMax_1[5] > 0)
								{
									Anim.TEventGo_1[43] = 1;
									Anim.TEventData_1[43] = Anim.TZyanruPointList_1[5][this.Rndm(Anim.TZyanruPointMax_1[5])];
								}
								if (Anim.TZyanruPointMax_1[10] > 0)
								{
									Anim.TEventGo_1[44] = 1;
									Anim.TEventData_1[44] = Anim.TZyanruPointList_1[10][this.Rndm(Anim.TZyanruPointMax_1[10])];
								}
								if (NewsTalk[60] == 1)
								{
									NewsTalk[60] = 2;
									this.AddEvent(21, 60, 0);
									newsCalled = 1;
								}
							}
							// These NewsTalk entries are set to 1 elsewhere as a pending mark and
							// are moved to 2 once queued. NewsTalk[9] holds a value from 1 to 9
							// that is passed as the event argument, and is then pinned at 10.
							if (NewsTalk[46] == 1)
							{
								NewsTalk[46] = 2;
								this.AddEvent(21, 46, 0);
								newsCalled = 1;
							}
							if (NewsTalk[9] > 0 && NewsTalk[9] < 10)
							{
								this.AddEvent(21, 9, NewsTalk[9]);
								NewsTalk[9] = 10;
								newsCalled = 1;
							}
							if (NewsTalk[10] == 1)
							{
								NewsTalk[10] = 2;
								this.AddEvent(21, 10, 0);
								newsCalled = 1;
							}
							// EventCall[19] holds a day number, and EventCall[20] counts how many
							// follow-ups have fired. Event 24 with argument 4 fires after more
							// than 32 days and again after more than 44 days, then never again
							// while the count is 2.
							if (EventCall[20] == 0 && GameMax > 0 && TimeDay - EventCall[19] > 32)
							{
								EventCall[20] += 1;
								this.AddEvent(24, 4, 0);
							}
							if (EventCall[20] == 1 && GameMax > 0 && TimeDay - EventCall[19] > 44)
							{
								EventCall[20] += 1;
								this.AddEvent(24, 4, 0);
							}
							// EventCall[24] counts these checkpoints. When it reaches 140 while
							// GameMax is over 4 and EventCall[19] is under 8 days old, news 45
							// fires. The counter then restarts at a negative roll, so the next
							// firing needs at least another 140 checkpoints.
							EventCall[24]++;
							if (GameMax > 4 && TimeDay - EventCall[19] < 8 && EventCall[24] >= 140)
							{
								EventCall[24] = -this.Rndm(10);
								this.AddEvent(21, 45, 0);
							}
							// EventCall[1] is a countdown started at 1 elsewhere. It rises on each
							// checkpoint that has not queued news yet, so event 15 with argument 1
							// fires on the third such checkpoint after the start (1 → 2 → 3 → 4).
							if (newsCalled == 0 && EventCall[1] >= 1 && EventCall[1] <= 3)
							{
								EventCall[1]++;
								if (EventCall[1] == 4)
								{
									this.AddEvent(15, 1, 0);
									newsCalled = 1;
								}
							}
							if (newsCalled == 0 && EventCall[15] == 0)
							{
								if (GameZinko[1][0] >= 100 || GameZinko[1][1] >= 100)
								{
									EventCall[15] = 1;
									this.AddEvent(15, 15, 0);
								}
							}
							if (newsCalled == 0 && EventCall[16] == 0)
							{
								if (GameZinko[3][0] >= 100 || GameZinko[3][1] >= 100)
								{
									EventCall[16] = 1;
									this.AddEvent(15, 16, 0);
								}
							}
							// On one Rndm(3) value in three, at most one of the five
							// KaishaHoukouData milestones fires, and the else-if chain picks the
							// first unfired one in this order.
							if (this.Rndm(3) == 0 && newsCalled == 0)
							{
								if (EventCall[30] == 0 && KaishaHoukouData[5] >= 120)
								{
									EventCall[30] = 1;
									this.AddEvent(15, 30, 0);
								}
								else if (EventCall[31] == 0 && KaishaHoukouData[0] >= 100)
								{
									EventCall[31] = 1;
									this.AddEvent(15, 31, 0);
								}
								else if (EventCall[32] == 0 && KaishaHoukouData[2] >= 50)
								{
									EventCall[32] = 1;
									this.AddEvent(15, 32, 0);
								}
								else if (EventCall[33] == 0 && KaishaHoukouData[3] >= 80)
								{
									EventCall[33] = 1;
									this.AddEvent(15, 33, 0);
								}
								else if (EventCall[34] == 0 && KaishaHoukouData[7] >= 100)
								{
									EventCall[34] = 1;
									this.AddEvent(15, 34, 0);
								}
							}
							// Checked regardless of newsCalled, so this can be queued on the same
							// checkpoint as other news. EventCall[17] limits it to once.
							if (EventCall[17] == 0 && Shikin <= 500)
							{
								EventCall[17] = 1;
								this.AddEvent(27, 0, 0);
							}
							// Queues at most one flagged news item, the lowest index below 64
							// whose NewsTalk is still 0, and only when nothing else was queued at
							// this checkpoint. Marking NewsTalk[i] as 1 keeps it from being picked
							// again by this loop.
							for (int i = 0; i < 64; i++)
							{
								if (newsCalled == 0 && Anim.TEventGo_1[i] == 1 && NewsTalk[i] == 0)
								{
									NewsTalk[i] = 1;
									this.AddEvent(21, i, Anim.TEventData_1[i]);
									newsCalled = 1;
									break;
								}
							}
						}
						// At the 70 percent hour of month 4, week 3, in years divisible by four.
						if (TimeHour == TimeDayWidth * 70 / 100 && (TimeDay / WEEKS_PER_YEAR + 1) % 4 == 0 && TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12 + 1 == 4 && TimeDay % 4 + 1 == 3)
						{
							this.AddEvent(22, 0, 0);
						}
						if (TimeHour == TimeDayWidth * 80 / 100)
						{
							if (KikakuMode == 0 || KikakuMode == 1)
							{
								if (KikakuSigotoNow > 0 && KikakuEventTime[0] == 0)
								{
									// Once per project, recorded in KikakuEventTime[0], this picks
									// a KikakuPara index for event 9. kumiType comes from the
									// KumiZyanruNaiyo table and shifts every parameter by one
									// bonus: types 1 to 4 give +10, +30, −40 and −100. Type 5
									// gives +20 or −30 depending on KikakuPara[1].
									int hitPara = -1;
									int kumiType = KumiZyanruNaiyo[ZyanruPoint[KikakuZyanru]][NaiyoPoint[KikakuNaiyo]];
									int kumiBonus = 0;
									int eventLevel = 0;
									if (kumiType == 1)
									{
										kumiBonus = 10;
									}
									else if (kumiType == 2)
									{
										kumiBonus = 30;
									}
									else if (kumiType == 3)
									{
										kumiBonus = -40;
									}
									else if (kumiType == 4)
									{
										kumiBonus = -100;
									}
									else if (kumiType == 5)
									{
										if (KikakuPara[1] >= 100)
										{
											kumiBonus = 20;
										}
										else
										{
											kumiBonus = -30;
										}
									}
									// At 90 percent progress or more, the first parameter (0 to 3)
									// reaching 120 with the bonus is taken. Otherwise, in
									// KikakuMode 1, each parameter at 80 or more with the bonus
									// passes its own one-in-forty roll, and the last one to pass
									// wins.
									if (KikakuSigotoNow * 100 / KikakuSigotoMax >= 90)
									{
										for (int i = 0; i < 4; i++)
										{
											if (KikakuPara[i] + kumiBonus >= 120)
											{
												hitPara = i;
												break;
											}
										}
									}
									else if (KikakuMode == 1)
									{
										for (int i = 0; i < 4; i++)
										{
											if (KikakuPara[i] + kumiBonus >= 80 && this.Rndm(40) == 0)
											{
												hitPara = i;
											}
										}
									}
									if (hitPara >= 0)
									{
										// The level uses the raw parameter without the bonus,
										// clamped to 5..11. For example, 145 gives 6, 100 gives 2
										// and then 5, and 200 gives 12 and then 11. At 11 the
										// level can become 12 when
										// SyainEnabled[SyainPointIndex[94]] is 2 and Rndm(3) is 0.
										eventLevel = (KikakuPara[hitPara] - 80) / 10;
										if (eventLevel < 5)
										{
											eventLevel = 5;
										}
										if (eventLevel >= 11)
										{
											eventLevel = 11;
											if (SyainEnabled[SyainPointIndex[94]] == 2 && this.Rndm(3) == 0)
											{
												eventLevel = 12;
											}
										}
										KikakuEventTime[0] = eventLevel;
										this.AddEvent(9, KikakuEventTime[0], hitPara);
									}
								}
							}
						}
						if (TimeHour == TimeDayWidth * 30 / 100 && TimeDay / WEEKS_PER_YEAR + 1 >= 2 && TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12 + 1 == 5 && TimeDay % 4 + 1 == 1)
						{
							// Set at the 30 percent hour of month 5, week 1, from year 2 on. It is
							// read a few steps later in the same tick by the visitor step and
							// cleared again at the start of the next tick.
							ItemRaikyakuRndGo = 1;
						}
						if (TimeDay / WEEKS_PER_YEAR + 1 >= 4 && TimeHour == TimeDayWidth * 40 / 100 && KaishaOffice < 2 && GameMax > 0 && TimeDay % 4 + 1 == 3)
						{
							// EventCall[14] is a cooldown that drops once per qualifying day,
							// which is week 3 of each month from year 4. Setting it to 7 means
							// that after an offer in one month, the next can come no earlier than
							// seven months later, when the count has fallen back to 0.
							if (EventCall[14] > 0)
							{
								EventCall[14]--;
							}
							int awardCount = 0;
							if (TaisyoZyusyoMax[0] > 0)
							{
								awardCount++;
							}
							if (TaisyoZyusyoMax[1] > 0)
							{
								awardCount++;
							}
							if (TaisyoZyusyoMax[2] > 0)
							{
								awardCount++;
							}
							// From office 0 the offer needs only Shikin of at least 120 percent of
							// OfficeHikkosiHiyou for the current office. From office 1 it also
							// needs at least two of TaisyoZyusyoMax[0..2] to be positive.
							if (KaishaOffice == 0 || (KaishaOffice == 1 && awardCount >= 2))
							{
								if (OfficeHikkosiHiyou[KaishaOffice] * 120 / 100 <= Shikin && EventCall[14] == 0)
								{
									EventCall[14] = 7;
									this.AddEvent(10, 0, 0);
								}
							}
						}
						// Runs on every hour divisible by 50, including hour 0 of each day, or on
						// the tick after ZyanruNaiyoNextCheck is raised elsewhere.
						if (TimeHour % 50 == 0 || ZyanruNaiyoNextCheck == 1)
						{
							ZyanruNaiyoNextCheck = 0;
							this.ZyanruOK();
							this.NaiyoOK();
						}
						if (TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12 + 1 == 3 && TimeDay % 4 + 1 == 4 && TimeHour == TimeDayWidth - 1)
						{
							this.AddEvent(20, 0, 0);
						}
						// At the last hour of each day, every sale slot with a game gets a chart
						// rank from the sales collected in HanbaiWeekly[i][0] since the rollover.
						// Slot value 999 is excluded. 31 is both the rank below 15000 and the cap.
						if (TimeHour == TimeDayWidth - 1)
						{
							for (int i = 0; i < HanbaiWeekly.Length; i++)
							{
								if (HanbaiGame[i] >= 0 && HanbaiGame[i] != 999)
								{
									int weekly = HanbaiWeekly[i][0];
									int chartScale = 100;
									int rank = 0;
									// chartScale equals 100, so every bracket factor
									// is 1. Weekly 27500 gives 10 + 12500 × 20 / 25000 = 20, plus
									// Rndm(3).
									if (weekly < 15000 * (chartScale / 100))
									{
										rank = 31;
									}
									else if (weekly < 40000 * (chartScale / 100))
									{
										rank = 10 + (40000 - weekly) * 20 / 25000 + this.Rndm(3);
									}
									else if (weekly < 55000 * (chartScale / 100))
									{
										rank = 9 + this.Rndm(4);
									}
									else if (weekly < 75000 * (chartScale / 100))
									{
										rank = 8 + this.Rndm(3);
									}
									else if (weekly < 90000 * (chartScale / 100))
									{
										rank = 6 + this.Rndm(2);
									}
									else if (weekly < 120000 * (chartScale / 100))
									{
										rank = 5 + this.Rndm(2);
									}
									else if (weekly < 160000 * (chartScale / 100))
									{
										rank = 3 + this.Rndm(3);
									}
									else if (weekly < 230000 * (chartScale / 100))
									{
										rank = 3 + this.Rndm(2);
									}
									else if (weekly < 310000 * (chartScale / 100))
									{
										rank = 2 + this.Rndm(2);
									}
									else
									{
										rank = 1;
									}
									if (rank > 31)
									{
										rank = 31;
									}
									// The rank is written only once the game's GameDay has
									// arrived. GameTopChart keeps the best, meaning lowest, rank
									// seen, with 0 standing for none yet. Event 11 is queued on
									// the release day.
									if (TimeDay - GameDay[HanbaiGame[i]] >= 0)
									{
										HanbaiChart[i][0] = rank;
									}
									if (GameTopChart[HanbaiGame[i]] == 0 || GameTopChart[HanbaiGame[i]] > HanbaiChart[i][0])
									{
										GameTopChart[HanbaiGame[i]] = HanbaiChart[i][0];
									}
									if (TimeDay - GameDay[HanbaiGame[i]] == 0)
									{
										this.AddEvent(11, i, 0);
									}
								}
							}
						}
						// Game sales are computed on hours that are a multiple of TimeDayWidth /
						// TimeWeekHanbai. For example, with 100 and 4 that is hours 0, 25, 50 and
						// 75.
						if (TimeHour % (TimeDayWidth / TimeWeekHanbai) == 0)
						{
							for (int i = 0; i < GameEnabled.Length; i++)
							{
								if (GameEnabled[i] == 2)
								{
									int ninkiLong = HanbaiNinkiLong[GameHanbai[i]];
									if (ninkiLong < 1)
									{
										ninkiLong = 1;
									}
									// Sales grow with popularity. For example, ninkiLong 50 and
									// bonus 0 give 500 + 250 = 750. GameNinki 100 adds 10 to make
									// 760 and then halves it to 380. A HardSyukka of 1000000 then
									// scales by (150 + 100) / 100 to 950.
									int sales = (ninkiLong + HanbaiBonus[GameHanbai[i]] * 2) * 10 + ninkiLong * ninkiLong / 10;
									sales += GameNinki[i] / 10;
									sales = sales * GameNinki[i] / 200;
									sales = sales * (150 + HardSyukka[GameHard[i]] / 10000) / 100;
									int fanRate = 0;
									int fanCount = KaishaFanMax;
									int dexBonus = 0;
									// From month 7 to 12, trade-show visitors count as extra fans.
									// For example, GameDexHuman 5000 adds half of 100.
									if (TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12 + 1 >= 7 && TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12 + 1 <= 12)
									{
										if (GameDexHuman <= 10000)
										{
											dexBonus = GameDexHuman * 100 / 10000;
										}
										else if (GameDexHuman <= 50000)
										{
											dexBonus = 100 + (GameDexHuman - 10000) * 50 / 40000;
										}
										else
										{
											dexBonus = 150 + (GameDexHuman - 50000) * 50 / 50000;
										}
										fanCount += dexBonus;
									}
									// Piecewise fan multiplier in percent, continuous at each band
									// edge. For example, a fanCount of 650 gives 120 + 350 × 40 /
									// 700 = 140, so sales are multiplied by 1.4.
									if (fanCount < 300)
									{
										fanRate = 100 + fanCount * 20 / 300;
									}
									else if (fanCount < 1000)
									{
										fanRate = 120 + (fanCount - 300) * 40 / 700;
									}
									else if (fanCount < 2000)
									{
										fanRate = 140 + (fanCount - 1000) * 40 / 1000;
									}
									else if (fanCount < 3000)
									{
										fanRate = 180 + (fanCount - 2000) * 50 / 1000;
									}
									else if (fanCount < 5000)
									{
										fanRate = 230 + (fanCount - 3000) * 40 / 2000;
									}
									else
									{
										fanRate = 270 + (fanCount - 5000) * 40 / 5000;
									}
									sales = sales * fanRate / 100;
									// HanbaiLong counts down to the end of sale, so late in a
									// title's life the divisor grows. HanbaiLong = 25 −
									// 4 divides sales by 4. The divisor is never below 1.
									if (HanbaiLong[GameHanbai[i]] < 25)
									{
										sales /= 25 - HanbaiLong[GameHanbai[i]];
									}
									sales = sales * KoubaiMonth[TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12] / 100;
									// Every game on sale gains at least one unit per sales step,
									// even when the scaling has rounded the result to zero.
									if (sales < 1)
									{
										sales = 1;
									}
									GameSyukka[i] += sales;
									// Each EventCall from 4 to 11 marks one company-wide
									// threshold. Only the first game to cross a threshold queues
									// event 17, with the threshold's index as its argument.
									if (EventCall[4] == 0 && GameSyukka[i] >= 100000)
									{
										EventCall[4] = 1;
										this.AddEvent(17, i, 4);
									}
									if (EventCall[5] == 0 && GameSyukka[i] >= 250000)
									{
										EventCall[5] = 1;
										this.AddEvent(17, i, 5);
									}
									if (EventCall[6] == 0 && GameSyukka[i] >= 500000)
									{
										EventCall[6] = 1;
										this.AddEvent(17, i, 6);
									}
									if (EventCall[7] == 0 && GameSyukka[i] >= 1000000)
									{
										EventCall[7] = 1;
										this.AddEvent(17, i, 7);
									}
									if (EventCall[8] == 0 && GameSyukka[i] >= 2000000)
									{
										EventCall[8] = 1;
										this.AddEvent(17, i, 8);
									}
									if (EventCall[9] == 0 && GameSyukka[i] >= 5000000)
									{
										EventCall[9] = 1;
										this.AddEvent(17, i, 9);
									}
									if (EventCall[10] == 0 && GameSyukka[i] >= 10000000)
									{
										EventCall[10] = 1;
										this.AddEvent(17, i, 10);
									}
									if (EventCall[11] == 0 && GameSyukka[i] >= 20000000)
									{
										EventCall[11] = 1;
										this.AddEvent(17, i, 11);
									}
									// Maintains the top-ten table KaishaBestName / Honsu /
									// Project. Used slots are those before the first -1 in
									// KaishaBestProject, sorted by KaishaBestHonsu with the
									// highest first.
									int bestCount = 0;
									if (Anim.TUpDown_2 == null)
									{
										Anim.TUpDown_2 = new int[10];
									}
									else
									{
										Anim.Init(Anim.TUpDown_2);
									}
									for (int j = 0; j < 10; j++)
									{
										if (KaishaBestProject[j] == -1)
										{
											break;
										}
										Anim.TUpDown_2[bestCount++] = j;
									}
									for (int j = 0; j < bestCount; j++)
									{
										for (int k = j; k > 0; k--)
										{
											if (KaishaBestHonsu[Anim.TUpDown_2[k]] > KaishaBestHonsu[Anim.TUpDown_2[k - 1]])
											{
												int swap = Anim.TUpDown_2[k - 1];
												Anim.TUpDown_2[k - 1] = Anim.TUpDown_2[k];
												Anim.TUpDown_2[k] = swap;
											}
											else
											{
												break;
											}
										}
									}
									if (bestCount == 0)
									{
										KaishaBestName[0] = GameTitle[i];
										KaishaBestHonsu[0] = GameSyukka[i];
										KaishaBestProject[0] = GameProject[i];
									}
									else
									{
										// A game whose GameProject already has a slot updates that
										// slot. Otherwise it takes the next free slot, or, when
										// all ten are used, replaces the entry with the lowest
										// count at TUpDown_2[9].
										int bestSlot = -1;
										for (int j = 0; j < bestCount; j++)
										{
											if (KaishaBestProject[Anim.TUpDown_2[j]] == GameProject[i])
											{
												bestSlot = Anim.TUpDown_2[j];
											}
										}
										if (bestSlot == -1)
										{
											if (bestCount >= 10)
											{
												bestSlot = Anim.TUpDown_2[9];
											}
											else
											{
												bestSlot = bestCount;
											}
										}
										KaishaBestName[bestSlot] = GameTitle[i];
										KaishaBestHonsu[bestSlot] = GameSyukka[i];
										KaishaBestProject[bestSlot] = GameProject[i];
									}
									KaishaUriage += sales;
									// The company record is updated on every step in which a game
									// passes it. The message appears only when there is more than
									// one game and only once per sale slot, guarded by
									// HanbaiEvent[...][0].
									if (KaishaBestGameHonsu < GameSyukka[i])
									{
										KaishaBestGameName = GameTitle[i];
										KaishaBestGameHonsu = GameSyukka[i];
										if (GameMax > 1 && HanbaiEvent[GameHanbai[i]][0] == 0)
										{
											HanbaiEvent[GameHanbai[i]][0] = 1;
											this.AddMessage(GameForm.LT("自社最高売上更新!!"));
										}
									}
									SyukkaList[0] += sales;
									SyukkaList[1] += sales;
									SyukkaList[2] += sales;
									HanbaiWeekly[GameHanbai[i]][0] += sales;
									// The price per unit falls as the game's hardware sells more
									// units: 700 up to 5000000, 500 up to 8500000 and 300 above
									// that.
									int unitPrice = 700;
									if (HardSyukka[GameHard[i]] <= 5000000)
									{
										unitPrice = 700;
									}
									else if (HardSyukka[GameHard[i]] <= 8500000)
									{
										unitPrice = 500;
									}
									else
									{
										unitPrice = 300;
									}
									// Revenue is recomputed from the running total, and only the
									// change since the last step goes to Calcu. For example,
									// 100000 units at 700 give 7000. If the hardware then passes
									// 5000000, the total becomes 5000 and the change is −2000.
									long total = (long)GameSyukka[i] * (long)unitPrice / 10000L;
									this.Calcu(total - GameUriage[i], 0);
									GameUriage[i] = (int)total;
									if (HanbaiBonus[GameHanbai[i]] > 0)
									{
										HanbaiBonus[GameHanbai[i]]--;
									}
									// Popularity decays by one per step except on a Rndm(42)
									// result of 0, and never below 10.
									if (HanbaiNinkiLong[GameHanbai[i]] > 0 && this.Rndm(42) != 0)
									{
										HanbaiNinkiLong[GameHanbai[i]]--;
									}
									if (HanbaiNinkiLong[GameHanbai[i]] < 10)
									{
										HanbaiNinkiLong[GameHanbai[i]] = 10;
									}
									// HanbaiLong counts sales steps down to 0. At 0 the game
									// leaves sale (state 3), posts two messages with its final
									// GameSyukka, and restarts HanbaiTime.
									if (HanbaiLong[GameHanbai[i]] > 0)
									{
										HanbaiLong[GameHanbai[i]]--;
										if (HanbaiLong[GameHanbai[i]] <= 0)
										{
											this.AddMessage(StringUtil.Replace(GameForm.LT("<0>の販売終了"), GameTitle[i]));
											this.AddMessage(StringUtil.Replace(GameForm.LT("売上は <0>本でした"), GameForm.UNI(string.Empty, (long)GameSyukka[i])));
											HanbaiTime[GameHanbai[i]] = 0;
											GameEnabled[i] = 3;
										}
									}
								}
								else if (GameEnabled[i] == 3)
								{
									// A finished game keeps its sale slot for ten more sales steps
									// and is released on the eleventh. If the info panel is
									// showing that slot, InfoIndex goes back to 0 so the panel
									// does not point at a freed slot.
									HanbaiTime[GameHanbai[i]]++;
									if (HanbaiTime[GameHanbai[i]] > 10)
									{
										HanbaiTime[GameHanbai[i]] = 0;
										if (InfoMode[InfoIndex] == 1 && HanbaiGame[InfoList[InfoIndex]] == i)
										{
											InfoIndex = 0;
										}
										HanbaiGame[GameHanbai[i]] = -1;
										GameHanbai[i] = -1;
										GameEnabled[i] = 4;
									}
								}
							}
							if (MyHardEnabled == 2)
							{
								int hardSales = 0;
								int hardNinkiLong = MyHardNinkiLong;
								// Own-hardware sales use a formula like the one for games. Its fan
								// table is steeper above 1000 fans: for example, 2500 fans give
								// 200 + 500 × 150 / 1000 = 275 percent here, against 205 for
								// games.
								hardSales = (hardNinkiLong + MyHardBonus * 2) * 10 + hardNinkiLong * MyHardNinki / 10;
								hardSales += MyHardNinki;
								hardSales = hardSales * MyHardNinki / 200;
								hardSales += 100;
								if (MyHardLong < 25)
								{
									hardSales /= 25 - MyHardLong;
								}
								int fanRate = 0;
								if (KaishaFanMax < 300)
								{
									fanRate = 100 + KaishaFanMax * 20 / 300;
								}
								else if (KaishaFanMax < 1000)
								{
									fanRate = 120 + (KaishaFanMax - 300) * 40 / 700;
								}
								else if (KaishaFanMax < 2000)
								{
									fanRate = 140 + (KaishaFanMax - 1000) * 100 / 1000;
								}
								else if (KaishaFanMax < 3000)
								{
									fanRate = 200 + (KaishaFanMax - 2000) * 150 / 1000;
								}
								else if (KaishaFanMax < 5000)
								{
									fanRate = 250 + (KaishaFanMax - 3000) * 200 / 2000;
								}
								else
								{
									fanRate = 300 + (KaishaFanMax - 5000) * 250 / 5000;
								}
								hardSales = hardSales * fanRate / 100;
								// MyHardMaxSyukka limits own-hardware sales. Above 110 percent of
								// it, sales drop to 0. Above 100 percent they become a small
								// amount based on Rndm(30), MyHardBonus and MyHardNinkiLong. Above
								// 80 percent they are halved. The minimum of 1 below still adds
								// one unit per step even when capped.
								if (MyHardMaxSyukka * 110L / 100L < HardSyukka[HardPointIndex[MyHardPoint]])
								{
									hardSales = 0;
								}
								else if (MyHardMaxSyukka < HardSyukka[HardPointIndex[MyHardPoint]])
								{
									hardSales = this.Rndm(30) + (MyHardBonus + MyHardNinkiLong) * 2;
								}
								else if (MyHardMaxSyukka * 80L / 100L < HardSyukka[HardPointIndex[MyHardPoint]])
								{
									hardSales = hardSales * 50 / 100;
								}
								hardSales = hardSales * KoubaiMonth[TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12] / 100;
								if (hardSales < 1)
								{
									hardSales = 1;
								}
								HardSyukka[HardPointIndex[MyHardPoint]] += hardSales;
								HanbaiWeekly[MyHardHanbai][0] += hardSales;
								// Revenue is 120 per 10000 units of the running total, so 500000
								// units give 6000. MyHardKingaku keeps the last total so that only
								// the change reaches Calcu.
								long hardTotal = HardSyukka[HardPointIndex[MyHardPoint]] * 120L / 10000L;
								this.Calcu(hardTotal - MyHardKingaku, 0);
								MyHardKingaku = (int)hardTotal;
								if (MyHardBonus > 0)
								{
									MyHardBonus--;
								}
								// Own-hardware popularity decays the same way as games but stops
								// at 20. MyHardLong stops at 10, so its divisor is at most
								// 25 − 10.
								if (MyHardNinkiLong > 20 && this.Rndm(42) != 0)
								{
									MyHardNinkiLong--;
								}
								if (MyHardNinkiLong < 20)
								{
									MyHardNinkiLong = 20;
								}
								if (MyHardLong > 10)
								{
									MyHardLong--;
								}
							}
						}
						// Cleared here and raised once for each human working at a desk in the
						// loop below. The project step near the end of the tick turns it into
						// progress.
						KikakuDevelop = 0;
						if (KikakuSigotoNow > 0)
						{
							// Once per project in KikakuMode 0, recorded in KikakuEventTime[6],
							// event 25 names a random KikakuPara index among those at 50 or more.
							if (KikakuEventTime[6] == 0 && KikakuMode == 0)
							{
								int candidateCount = 0;
								int[] candidates = new int[4];
								for (int i = 0; i < 4; i++)
								{
									if (KikakuPara[i] >= 50)
									{
										candidates[candidateCount++] = i;
									}
								}
								if (candidateCount > 0)
								{
									this.AddEvent(25, candidates[this.Rndm(candidateCount)], 0);
									KikakuEventTime[6] = 1;
								}
							}
							// Timers that rise every tick of an active project. [0] gates team
							// meetings and is reset when one starts. [1] forces a mode-2 ball at
							// 400 and is reset by one. [3] triggers the rolls below every
							// TimeDayWidth × 7 ticks, and restarts from a small negative value so
							// each interval is slightly longer.
							KikakuZenkaiTime[0]++;
							if (KikakuZenkaiTime[0] > TimeDayWidth * WEEKS_PER_YEAR)
							{
								KikakuZenkaiTime[0] = TimeDayWidth * WEEKS_PER_YEAR;
							}
							KikakuZenkaiTime[1]++;
							KikakuZenkaiTime[2]++;
							KikakuZenkaiTime[3]++;
							if (KikakuZenkaiTime[3] >= TimeDayWidth * 7)
							{
								KikakuZenkaiTime[3] = -this.Rndm(5);
								if (KikakuSigotoNow * 100 / KikakuSigotoMax >= 20)
								{
									// One roll picks the outcome, and a coin flip picks between
									// event 7 and event 8. Each of these can fire once per
									// project. If the roll lands in a band whose other conditions
									// fail, nothing happens and no later band is tried.
									int roll = this.Rndm(100);
									if (this.Rndm(2) == 0)
									{
										if (KikakuEventTime[7] == 0)
										{
											if (roll <= 15)
											{
												if (KikakuMode <= 2 && GameMax >= 5)
												{
													KikakuEventTime[7] = 1;
													KikakuPara[5] -= 10;
													if (KikakuPara[5] < 0)
													{
														KikakuPara[5] = 0;
													}
												}
											}
											else if (roll <= 25 && GameMax >= 10)
											{
												KikakuEventTime[7] = 2;
												for (int i = 0; i < 4; i++)
												{
													// Cuts each of the four parameters to between 61 and
													// 70 percent, depending on the Rndm(10) result. For
													// example, 80 with a result of 0 becomes 56.
													KikakuPara[i] = KikakuPara[i] * (70 - this.Rndm(10)) / 100;
												}
											}
											if (KikakuEventTime[7] > 0)
											{
												this.AddEvent(31, 7, KikakuEventTime[7]);
											}
										}
									}
									else if (KikakuEventTime[8] == 0)
									{
										if (roll <= 15)
										{
											if (KikakuPara[0] > 80 && GameMax >= 5)
											{
												// Both HardDevelop ranges lead to the same result,
												// code 1. The result only sets the flag and changes
												// no parameter here.
												if (HardDevelop[KikakuHard] >= 3 && HardDevelop[KikakuHard] <= 6 && this.Rndm(100) <= 90)
												{
													KikakuEventTime[8] = 1;
												}
												else if (HardDevelop[KikakuHard] >= 7 && this.Rndm(100) <= 90)
												{
													KikakuEventTime[8] = 1;
												}
											}
										}
										else if (roll <= 25)
										{
											if (GameMax >= 8 && KikakuPara[0] > 50)
											{
												KikakuEventTime[8] = 2;
												KikakuPara[5] += 20;
												if (KikakuPara[5] > 100)
												{
													KikakuPara[5] = 100;
												}
												KikakuPara[6] += 10;
												if (KikakuPara[6] > 100)
												{
													KikakuPara[6] = 100;
												}
											}
										}
										else if (roll <= 33 && KikakuPara[0] > 30 && KikakuMode <= 0 && GameMax >= 5)
										{
											KikakuEventTime[8] = 3;
											// Parameters below 30 gain 10 plus Rndm(5). The others
											// are multiplied by 115 percent plus Rndm(30) percent;
											// for example, 40 with a result of 10 becomes 40 × 125
											// / 100 = 50.
											for (int i = 0; i < 4; i++)
											{
												if (KikakuPara[i] < 30)
												{
													KikakuPara[i] += 10 + this.Rndm(5);
												}
												else
												{
													KikakuPara[i] = KikakuPara[i] * (115 + this.Rndm(30)) / 100;
												}
											}
										}
										if (KikakuEventTime[8] > 0)
										{
											this.AddEvent(31, 8, KikakuEventTime[8]);
										}
									}
								}
							}
						}
						if (GameMax >= 3 && KikakuSigotoNow > 0 && KikakuSigotoNow * 100 / KikakuSigotoMax >= 20 && KikakuSigotoNow * 100 / KikakuSigotoMax < 90)
						{
							// EventCall[2] counts ticks while progress is between 20 and 89
							// percent. After TimeDayWidth × 80 ticks, one tick in three restarts
							// it and starts EventCall[3] at 1.
							EventCall[2]++;
							if (EventCall[2] > TimeDayWidth * 80 && this.Rndm(3) == 0)
							{
								EventCall[2] = 0;
								if (KikakuEventTime[4] == 0)
								{
									KikakuEventTime[4] = 1;
								}
								EventCall[3] = 1;
							}
						}
						// Once started, EventCall[3] rises every tick the main screen runs. From
						// the tick it passes 30, event 16 is queued for as long as it stays above
						// 30.
						if (EventCall[3] > 0)
						{
							EventCall[3]++;
							if (EventCall[3] > 30)
							{
								this.AddEvent(16, 0, 0);
							}
						}
						// Takes the first of the two visitor humans standing at point 101.
						int visitor = -1;
						for (int i = 0; i < 2; i++)
						{
							if (HumanNowPoint[VisitorHuman[i]] == 101)
							{
								visitor = VisitorHuman[i];
								break;
							}
						}
						if (visitor >= 0)
						{
							// On the day the flag is set, that visitor's Syain record is
							// overwritten with the name and graphics of KaiwaHumanSet entry 0. The
							// visitor is then placed at POINT_DOOR in meet mode 8, heading for
							// point 10.
							if (ItemRaikyakuRndGo == 1)
							{
								SyainName[HumanSyain[visitor]] = KaiwaHumanSetName[0];
								SyainFaceG[HumanSyain[visitor]] = (sbyte)KaiwaHumanSetFaceG[0];
								SyainBodyG[HumanSyain[visitor]] = (sbyte)KaiwaHumanSetBodyG[0];
								HumanFaceG[visitor] = SyainFaceG[HumanSyain[visitor]];
								HumanBodyG[visitor] = SyainBodyG[HumanSyain[visitor]];
								HumanStop[visitor] = 1;
								HumanMeetMode[visitor] = 8;
								HumanNowPoint[visitor] = POINT_DOOR;
								HumanGoalPoint[visitor] = 10;
								this.NextTarget(HumanNowPoint[visitor], visitor, 0);
							}
						}
						// Cleared every tick and set below for the ball index of each mode-2 ball
						// in flight. It records which of the seven indices have such a ball this
						// tick.
						if (ParaHonou == null)
						{
							ParaHonou = new int[7];
						}
						else
						{
							Anim.Init(ParaHonou);
						}
						for (int i = 0; i < HumanMax; i++)
						{
							if (HumanEnabled[i] > 0)
							{
								int moved = 0;
								if (HumanWait[i] > 0)
								{
									HumanWait[i]--;
								}
								// Going home waits until any ball in flight has finished. The
								// human then walks to POINT_DOOR in meet mode 2.
								if (HumanGoHome[i] == 1 && HumanBallTime[i] == 0)
								{
									HumanGoHome[i] = 0;
									HumanStop[i] = 0;
									HumanGoalPoint[i] = POINT_DOOR;
									HumanMeetMode[i] = 2;
									HumanWalkLong[i] = 0;
									HumanTime[i] = 0;
								}
								// For HumanSyurui 0, a human in meet mode 1, or one parked at a
								// chair point without a ball, is sent to its own desk whenever its
								// goal is some other point.
								if (HumanSyurui[i] == 0)
								{
									if (HumanMeetMode[i] == 1 || (HumanStop[i] == 1 && HumanNowPoint[i] >= 0 && HumanNowPoint[i] <= 8 && HumanBallTime[i] == 0))
									{
										if (HumanGoalPoint[i] != SyainMyDesk[ZisyaSyain[HumanZisya[i]]])
										{
											HumanGoalPoint[i] = SyainMyDesk[ZisyaSyain[HumanZisya[i]]];
											HumanMode[i] = 0;
											HumanMeetMode[i] = 1;
											HumanWalkLong[i] = 0;
											HumanTime[i] = 0;
											HumanStop[i] = 0;
										}
									}
								}
								// A meeting is cancelled when the target chair's occupant is no
								// longer the intended person. Mode 3 returns to the desk, mode 7
								// heads to point POINT_DOOR.
								if (HumanMeetMode[i] == 3 || HumanMeetMode[i] == 7)
								{
									if (ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]] != SyainHuman[HumanMeetSyain[i]])
									{
										HumanWalkLong[i] = 0;
										HumanStop[i] = 0;
										HumanFukiTime[i] = 0;
										if (HumanMeetMode[i] == 3)
										{
											HumanGoalPoint[i] = SyainMyDesk[ZisyaSyain[HumanZisya[i]]];
											HumanMeetMode[i] = 1;
										}
										else
										{
											HumanGoalPoint[i] = POINT_DOOR;
											HumanMeetMode[i] = 2;
										}
										HumanMode[i] = 0;
										HumanTime[i] = 0;
										// If the human is already at its current waypoint,
										// NextPoint is called at once so the new goal takes effect
										// this tick.
										if (this.Distan(HumanX[i], HumanY[i], HumanPX[i], HumanPY[i]) <= HumanWidthDistan)
										{
											this.NextPoint(i);
										}
										if (i == 1 && MyConfig.PRINT)
										{
											Print("きゃんせる");
										}
									}
								}
								if (HumanStop[i] == 0)
								{
									// Leaving a chair: a seated human (state 2) drops to state 1,
									// and an idle one gets mode 5 to play the chair animation.
									if (HumanState[i] == 2)
									{
										if (HumanSitChair[i] >= 0 && HumanMode[i] == 0)
										{
											HumanMode[i] = 5;
										}
										HumanState[i] = 1;
									}
									int needWalk = 0;
									if (this.Distan(HumanX[i], HumanY[i], HumanPX[i], HumanPY[i]) <= HumanWidthDistan)
									{
										HumanX[i] = HumanPX[i];
										HumanY[i] = HumanPY[i];
									}
									else
									{
										// Close to an occupied chair that is its goal, a human in
										// meet mode 3 starts talking (mode 3), and one in meet
										// mode 7 starts mode 9. It does not step further while
										// within HumanWidthNearDistan.
										if (this.Distan(HumanX[i], HumanY[i], HumanPX[i], HumanPY[i]) <= HumanWidthNearDistan && HumanNowPoint[i] == HumanGoalPoint[i] && HumanGoalPoint[i] >= 0 && HumanGoalPoint[i] <= 8 && ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]] >= 0)
										{
											if (HumanMeetMode[i] == 3 && HumanMode[i] == 0)
											{
												HumanMode[i] = 3;
												HumanTime[i] = 0;
												this.CallFuki(i, 4, 25, 0, 1);
											}
											if (HumanMeetMode[i] == 7 && HumanMode[i] == 0)
											{
												HumanMode[i] = 9;
												HumanTime[i] = 0;
												this.CallFuki(i, 24, 25, 0, 1);
											}
										}
										else
										{
											needWalk = 1;
										}
										if (needWalk == 1)
										{
											int target = this.Atan2(HumanX[i], HumanY[i], HumanPX[i], HumanPY[i]);
											HumanWalkLong[i]++;
											// On the first step of a walk the human faces the
											// target at once. After that it turns gradually.
											if (HumanWalkLong[i] == 1)
											{
												HumanDegree[i] = target;
											}
											// diff becomes (goal − current) wrapped into 0..359,
											// because both if blocks run when current starts below
											// goal. The human turns a third of the remaining angle
											// per tick, at most HumanRange, taking the shorter
											// way. For example, current 10 and goal 50 give diff
											// 40, a turn of 13, and a new heading of 23 if
											// HumanRange is at least 13.
											int current = (HumanDegree[i] + 360) % 360;
											int goal = (target + 360) % 360;
											int diff = 0;
											if (current < goal)
											{
												current += 360;
												diff = current - goal;
											}
											if (current > goal)
											{
												goal += 360;
												diff = goal - current;
											}
											int turn = 0;
											int degree = HumanDegree[i];
											int back = 0;
											if (diff < 180)
											{
												turn = diff / 3;
												if (turn >= HumanRange)
												{
													turn = HumanRange;
												}
												degree += turn;
											}
											else
											{
												turn = (360 - diff) / 3;
												if (turn >= HumanRange)
												{
													turn = HumanRange;
												}
												back = -turn;
											}
											degree += back;
											// The heading is kept in -90..269 so the table index
											// below never goes negative.
											if (degree < -90)
											{
												degree += 360;
											}
											else if (degree >= 270)
											{
												degree -= 360;
											}
											HumanDegree[i] = degree;
											HumanDegree[i] = HumanDegree[i] % 360;
											// The tables have 240 entries spread over 360 degrees,
											// so the index is (degree + 90) * 2 / 3 wrapped to
											// 240. Degree 0 gives (0 + 450) * 2 / 3 % 240 = 60.
											// The step is 15 per 100 of the table
											// value.
											HumanX[i] += sintbl[(HumanDegree[i] + 90 + 360) * 2 / 3 % 240] * 15 / 100;
											HumanY[i] += costbl[(HumanDegree[i] + 90 + 360) * 2 / 3 % 240] * 15 / 100;
											moved = 1;
										}
									}
									if (this.Distan(HumanX[i], HumanY[i], HumanPX[i], HumanPY[i]) <= HumanWidthDistan)
									{
										this.NextPoint(i);
									}
									// Walking cancels any ball timer at once.
									if (HumanBallTime[i] > 0)
									{
										HumanBallTime[i] = 0;
									}
									ObjecWX[HumanObjec[i]] = 16;
									ObjecWY[HumanObjec[i]] = 32;
									ObjecSY[HumanObjec[i]] = 30;
									if (moved == 1)
									{
										HumanAnime[i]++;
										if (HumanAnime[i] >= 16)
										{
											HumanAnime[i] = 0;
										}
									}
									else
									{
										HumanAnime[i] = 0;
									}
									if (needWalk == 0)
									{
										// (360 − degree + 135) % 360 / 90 picks one of four
										// facings, and each facing has four frames. Degree 90
										// gives facing 0, 0 gives 1, 270 gives 2 and 180 gives 3.
										// A standing human alternates two frames every 8 counts of
										// KeyAnimeT; a walking one uses WalkAnime[HumanAnime / 4],
										// with HumanAnime cycling 0..15.
										ObjecAnime[HumanObjec[i]] = KeyAnimeT / 8 % 2 + (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 4;
									}
									else
									{
										ObjecAnime[HumanObjec[i]] = WalkAnime[HumanAnime[i] / 4] + (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 4;
									}
									ObjecCX[HumanObjec[i]] = WalkAnime[HumanAnime[i] / 4] * 16;
									ObjecCY[HumanObjec[i]] = (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 32;
								}
								// Screen position is averaged over a short history to smooth
								// movement. The newest entry goes last and is projected from world
								// X/Y. For example, X 1200 and Y 0 give 60 − 8 = 52 across and 30
								// − 30 = 0 down.
								for (int j = 0; j < HumanAverageX[0].Length - 1; j++)
								{
									HumanAverageX[i][j] = HumanAverageX[i][j + 1];
									HumanAverageY[i][j] = HumanAverageY[i][j + 1];
								}
								int last = HumanAverageX[0].Length - 1;
								HumanAverageX[i][last] = HumanX[i] * 60 / 12 / 100 - HumanY[i] * 60 / 12 / 100 - 8;
								HumanAverageY[i][last] = HumanX[i] * 30 / 12 / 100 + HumanY[i] * 30 / 12 / 100 - 30;
								// A jump of more than 50 on either axis fills the whole history
								// with the new point, so the sprite snaps there instead of gliding
								// across.
								if (!(HumanAverageX[i][last] - 50 <= HumanAverageX[i][last - 1] && HumanAverageX[i][last] + 50 >= HumanAverageX[i][last - 1] && HumanAverageY[i][last] - 50 <= HumanAverageY[i][last - 1] && HumanAverageY[i][last] + 50 >= HumanAverageY[i][last - 1]))
								{
									for (int j = 0; j < last; j++)
									{
										HumanAverageX[i][j] = HumanAverageX[i][last];
										HumanAverageY[i][j] = HumanAverageY[i][last];
									}
								}
								int avgX = 0;
								int avgY = 0;
								for (int j = 0; j < HumanAverageX[0].Length; j++)
								{
									avgX += HumanAverageX[i][j];
									avgY += HumanAverageY[i][j];
								}
								avgX /= HumanAverageX[0].Length;
								avgY /= HumanAverageY[0].Length;
								ObjecX[HumanObjec[i]] = avgX;
								ObjecY[HumanObjec[i]] = avgY;
								// A human at chair point 0 to 8 becomes seated. Because the two
								// state checks run in order, a human arriving in state 0 shows
								// speech bubble 6 and reaches state 2 in the same tick.
								if (HumanStop[i] == 1)
								{
									if (HumanNowPoint[i] >= 0 && HumanNowPoint[i] <= 8)
									{
										HumanSitChair[i] = HumanNowPoint[i];
										this.NextPoint(i);
										HumanX[i] = HumanPX[i];
										HumanY[i] = HumanPY[i];
										if (HumanState[i] == 0)
										{
											HumanState[i] = 1;
											this.CallFuki(i, 6, 40, 0, 1);
										}
										if (HumanState[i] == 1)
										{
											HumanState[i] = 2;
											if (HumanMode[i] == 0)
											{
												HumanMode[i] = 5;
											}
										}
										if (HumanNowPoint[i] == 0)
										{
											if (KaishaOffice == 2)
											{
												HumanDegree[i] = 270;
											}
											else
											{
												HumanDegree[i] = 0;
											}
										}
										else
										{
											// Facing is set by chair: chair 0 faces 270 in office
											// 2 and 0 elsewhere. Chairs 1 and 2 face 0, 3 and 4
											// face 180, 5 and 6 face 0, and 7 and 8 face 180.
											HumanDegree[i] = (HumanNowPoint[i] - 1) / 2 % 2 * 180;
										}
										// Records this human as the chair's occupant. The chair
										// pass after the loop clears the entry once the occupant
										// is no longer seated.
										ObjecPoint[ChairMainObjec[HumanNowPoint[i]]] = i;
										int working = 0;
										if (SyainPoint[ZisyaSyain[HumanZisya[i]]] > 0 && HumanNowPoint[i] == SyainMyDesk[ZisyaSyain[HumanZisya[i]]] && KikakuStopTime == 0)
										{
											// At its own desk, with no pause running, an idle
											// human without a ball takes a random action about
											// once in a hundred ticks. A second roll of 0 to 10
											// tries a meeting, up to 30 gives mode 1, and anything
											// else gives mode 2.
											if (HumanMode[i] == 0 && this.Rndm(100) == 0 && HumanBallTime[i] == 0)
											{
												HumanTime[i] = 0;
												int action = this.Rndm(100);
												if (action <= 10)
												{
													if (HumanRequestMax[i] == 0)
													{
														int targetCount = 0;
														if (Anim.TTargetList_1 == null || Anim.TTargetList_1.Length != KaishaZisyaMax)
														{
															Anim.TTargetList_1 = new int[KaishaZisyaMax];
														}
														else
														{
															Anim.Init(Anim.TTargetList_1);
														}
														for (int j = 1; j < KaishaZisyaMax; j++)
														{
															if (ZisyaSyain[j] >= 0 && HumanZisya[i] != j)
															{
																Anim.TTargetList_1[targetCount++] = j;
															}
														}
														if (targetCount > 0)
														{
															int meetSyain = ZisyaSyain[Anim.TTargetList_1[this.Rndm(targetCount)]];
															int meetHuman = SyainHuman[meetSyain];
															// The target must be seated at a chair and have no
															// request yet. HumanRequestMax is rebuilt after the
															// loop from every human heading out in meet mode 3,
															// so two humans do not visit the same target.
															if (HumanStop[meetHuman] == 1 && HumanNowPoint[meetHuman] >= 0 && HumanNowPoint[meetHuman] <= 8 && HumanRequestMax[meetHuman] == 0)
															{
																HumanWalkLong[i] = 0;
																HumanStop[i] = 0;
																HumanFukiTime[i] = 0;
																HumanMeetSyain[i] = meetSyain;
																HumanGoalPoint[i] = HumanNowPoint[meetHuman];
																HumanMeetMode[i] = 3;
																HumanRequestMax[meetHuman]++;
																this.NextPoint(i);
															}
														}
													}
												}
												else if (action <= 30)
												{
													HumanMode[i] = 1;
													if (KikakuSigotoNow == 0 && this.Rndm(3) <= 0)
													{
														this.CallFuki(i, 15, 40, 0, 1);
													}
												}
												else
												{
													HumanMode[i] = 2;
												}
											}
											if (KikakuSigotoNow > 0 && HumanMode[i] == 0)
											{
												int toMeeting = 0;
												if (GameMax >= 1)
												{
													if ((KikakuMode == 0 && KikakuSigotoNow * 100 / KikakuSigotoMax <= 95 && KikakuSigotoNow * 100 / KikakuSigotoMax >= 20) || KikakuMode == 5)
													{
														// A team meeting starts after more than TimeDayWidth
														// × 8 project ticks, on a Rndm(100) result below 4,
														// and only when nobody is already in meet mode 5.
														// KikakuZenkaiTime[0] is cleared even when
														// KikakuHousin 3 then declines the meeting, so a
														// declined meeting still restarts the wait.
														if (HumanBallTime[i] == 0 && KikakuZenkaiTime[0] > TimeDayWidth * 8 && this.Rndm(100) < 4)
														{
															int meetingCount = 0;
															for (int j = 0; j < HumanMax; j++)
															{
																if (HumanEnabled[j] == 1 && HumanMeetMode[j] == 5)
																{
																	meetingCount++;
																}
															}
															if (meetingCount == 0)
															{
																KikakuZenkaiTime[0] = 0;
																if (KikakuHousin != 3 || (KikakuHousin == 3 && this.Rndm(10) <= 3))
																{
																	toMeeting = 1;
																	HumanGoalPoint[i] = 10;
																	HumanMode[i] = 0;
																	HumanMeetMode[i] = 5;
																	HumanWalkLong[i] = 0;
																	HumanTime[i] = 0;
																	HumanStop[i] = 0;
																}
															}
														}
													}
												}
												if (toMeeting == 0)
												{
													working = 1;
													// Working drains stamina by one on a Rndm(6) result
													// of 0. Speech bubble 2 shows when stamina is
													// exactly 20, unless a mode-2 ball is in flight.
													if (this.Rndm(6) == 0)
													{
														HumanTairyoku[i]--;
													}
													if (HumanTairyoku[i] < 0)
													{
														HumanTairyoku[i] = 0;
													}
													if (HumanTairyoku[i] == 20 && !(HumanBallTime[i] > 0 && HumanBallMode[i] == 2))
													{
														this.CallFuki(i, 2, 40, 0, 1);
													}
													// Goes home when stamina falls to 5 per
													// 100 of SyainTaikyu. SyainTaikyu must
													// be nonzero.
													if (HumanTairyoku[i] * 100 / SyainTaikyu[HumanSyain[i]] <= 5 && HumanDevProcess[i] == 0 && HumanWait[i] == 0)
													{
														HumanGoHome[i] = 1;
													}
													KikakuDevelop++;
													if (HumanBallTime[i] == 0)
													{
														if (KikakuMode == 0 || KikakuMode == 5 || KikakuMode == 7 || KikakuMode == 8)
														{
															int ballReady = 0;
															// HumanDevProcess gains SyainSpeed each working
															// tick, and a ball is ready at 1000. For example,
															// speed 40 takes 25 ticks.
															HumanDevProcess[i] += SyainSpeed[HumanSyain[i]];
															if (HumanDevProcess[i] >= 1000)
															{
																HumanDevProcess[i] = 0;
																ballReady = 1;
																HumanBallTime[i] = 1;
																if (KikakuMode == 0)
																{
																	// In KikakuMode 0 the ball index is a random
																	// parameter, sometimes replaced by
																	// KikakuEventTime[9] when that is 0 or more. In
																	// modes 5, 7 and 8, only parameters still below
																	// their target can be picked, and with none left no
																	// ball is produced.
																	HumanBallIndex[i] = this.Rndm(4);
																	if (KikakuEventTime[9] >= 0 && this.Rndm(8) == 0)
																	{
																		HumanBallIndex[i] = KikakuEventTime[9];
																	}
																}
																else if (KikakuMode == 5)
																{
																	int needCount = 0;
																	int[] needList = new int[4];
																	for (int j = 0; j < 4; j++)
																	{
																		if (ZyuchuPara[KikakuZyuchu][j] - KikakuPara[j] > 0)
																		{
																			needList[needCount++] = j;
																		}
																	}
																	if (needCount > 0)
																	{
																		HumanBallIndex[i] = needList[this.Rndm(needCount)];
																	}
																	else
																	{
																		ballReady = 0;
																	}
																}
																else if (KikakuMode == 7 || KikakuMode == 8)
																{
																	int ballListCount = 0;
																	if (Anim.TBallList_1 == null)
																	{
																		Anim.TBallList_1 = new int[4];
																	}
																	else
																	{
																		Anim.Init(Anim.TBallList_1);
																	}
																	for (int j = 0; j < 4; j++)
																	{
																		if (KikakuNewHardPara[j] - KikakuPara[j] > 0)
																		{
																			Anim.TBallList_1[ballListCount++] = j;
																		}
																	}
																	if (ballListCount > 0)
																	{
																		HumanBallIndex[i] = Anim.TBallList_1[this.Rndm(ballListCount)];
																	}
																	else
																	{
																		ballReady = 0;
																	}
																}
																int roll = this.Rndm(100);
																int ability = this.CallNouryoku(ZisyaSyain[HumanZisya[i]], HumanBallIndex[i]);
																// The gap is checked again for the chosen index, and
																// if it fails the ball is cancelled. In KikakuMode 0
																// a ready ball always passes.
																if (ballReady == 1 && (KikakuMode == 0 || (KikakuMode == 5 && ZyuchuPara[KikakuZyuchu][HumanBallIndex[i]] - KikakuPara[HumanBallIndex[i]] > 0) || (KikakuMode == 7 && KikakuNewHardPara[HumanBallIndex[i]] - KikakuPara[HumanBallIndex[i]] > 0) || (KikakuMode == 8 && KikakuNewHardPara[HumanBallIndex[i]] - KikakuPara[HumanBallIndex[i]] > 0)))
																{
																	// Higher CallNouryoku ability gives larger mode-1
																	// balls and more room for mode 2. Up to 15 there is
																	// never mode 2. For example, ability 49 gives mode 1
																	// with 2 + Rndm(4) on rolls 21 to 85, and mode 2 on
																	// rolls above 85.
																	if (ability <= 15)
																	{
																		HumanBallMode[i] = 0;
																		HumanBallNumber[i] = 1;
																		if (roll <= 20)
																		{
																			HumanBallNumber[i] = 2;
																		}
																	}
																	else if (ability <= 25)
																	{
																		if (roll <= 50)
																		{
																			HumanBallMode[i] = 0;
																			HumanBallNumber[i] = 1;
																		}
																		else if (roll <= 93)
																		{
																			HumanBallMode[i] = 1;
																			HumanBallNumber[i] = 2;
																		}
																		else
																		{
																			HumanBallMode[i] = 2;
																			HumanBallNumber[i] = 0;
																		}
																	}
																	else if (ability <= 70)
																	{
																		if (roll <= 20)
																		{
																			HumanBallMode[i] = 0;
																			HumanBallNumber[i] = 1 + this.Rndm(2);
																		}
																		else if (roll <= 85)
																		{
																			HumanBallMode[i] = 1;
																			HumanBallNumber[i] = 2 + this.Rndm((ability - 25) / 8 + 1);
																		}
																		else
																		{
																			HumanBallMode[i] = 2;
																			HumanBallNumber[i] = 0;
																		}
																	}
																	else if (roll <= 20)
																	{
																		HumanBallMode[i] = 0;
																		HumanBallNumber[i] = 1 + this.Rndm(3);
																	}
																	else if (roll <= 80)
																	{
																		HumanBallMode[i] = 1;
																		HumanBallNumber[i] = 5 + this.Rndm((ability - 70) / 10 + 1);
																	}
																	else
																	{
																		HumanBallMode[i] = 2;
																		HumanBallNumber[i] = 0;
																	}
																	// A long gap since the last mode-2 ball, or a
																	// pending ZisyaYoyakuHonou for this Zisya slot,
																	// forces mode 2 with a count of 0. The pending flag
																	// is cleared when used.
																	if (KikakuZenkaiTime[1] >= 400 || ZisyaYoyakuHonou[HumanZisya[i]] == 1)
																	{
																		ZisyaYoyakuHonou[HumanZisya[i]] = 0;
																		HumanBallMode[i] = 2;
																		HumanBallNumber[i] = 0;
																	}
																}
																else
																{
																	ballReady = 0;
																	HumanBallTime[i] = 0;
																	HumanBallIndex[i] = 0;
																}
															}
															if (ballReady == 1)
															{
																// Mistake chance out of Rndm(100) is a
																// base set by SyainPara[0], plus (60 − stamina) / 4
																// when stamina is below 60. For example, para above
																// 250 with stamina 20 gives 7 + 10 = 17. Mistakes
																// apply only in KikakuMode 0; they turn the ball
																// into index 4 with at most 6 points.
																int mistakeRoll = this.Rndm(100);
																int mistakeRate = 0;
																if (SyainPara[HumanSyain[i]][0] <= 25)
																{
																	mistakeRate += 15;
																}
																else if (SyainPara[HumanSyain[i]][0] <= 50)
																{
																	mistakeRate += 13;
																}
																else if (SyainPara[HumanSyain[i]][0] <= 100)
																{
																	mistakeRate += 10;
																}
																else if (SyainPara[HumanSyain[i]][0] <= 250)
																{
																	mistakeRate += 8;
																}
																else
																{
																	mistakeRate += 7;
																}
																if (HumanTairyoku[i] < 60)
																{
																	mistakeRate += (60 - HumanTairyoku[i]) / 4;
																}
																if (mistakeRoll < mistakeRate && KikakuMode == 0)
																{
																	if (HumanBallNumber[i] > 6)
																	{
																		HumanBallNumber[i] = 6;
																	}
																	HumanBallIndex[i] = 4;
																}
																// On a Rndm(100) result below 10, a normal ball
																// (index 0 to 3, not a mistake) may become research
																// ball 6. It does so when ParaData(..., 0) exceeds
																// KaishaData, or exceeds KaishaData / 1.2 and a coin
																// flip passes. Mode-2 balls always qualify.
																if (this.Rndm(100) < 10 && HumanBallIndex[i] <= 3)
																{
																	int research = 0;
																	if (MyConfig.PRINT)
																	{
																		Print("研究候補 " + SyainName[HumanSyain[i]] + " " + this.ParaData(HumanSyain[i], 0) + " " + KaishaData);
																	}
																	if (this.ParaData(HumanSyain[i], 0) > KaishaData)
																	{
																		research = 1;
																		if (MyConfig.PRINT)
																		{
																			Print("OK A");
																		}
																	}
																	else if (this.ParaData(HumanSyain[i], 0) * 120 / 100 > KaishaData && this.Rndm(2) == 1)
																	{
																		research = 1;
																		if (MyConfig.PRINT)
																		{
																			Print("OK B");
																		}
																	}
																	if (HumanBallMode[i] == 2)
																	{
																		research = 1;
																		if (MyConfig.PRINT)
																		{
																			Print("OK C");
																		}
																	}
																	if (research == 1)
																	{
																		HumanBallIndex[i] = 6;
																		if (MyConfig.PRINT)
																		{
																			Print("研究データ誕生!!");
																		}
																		// A mode-2 research ball keeps its count of 0 and
																		// grows later. Other research balls start from 1 +
																		// Rndm(3) and gain bonuses. For example,
																		// ParaData(..., 1) of 70 adds 3 + Rndm(4),
																		// KikakuHousin 3 or 4 adds 2 + Rndm(3), and
																		// JobTypePoint 0 or 5 can multiply the count by 1.5.
																		if (HumanBallMode[i] != 2)
																		{
																			HumanBallNumber[i] = 1 + this.Rndm(3);
																			if (this.ParaData(HumanSyain[i], 1) >= 120)
																			{
																				HumanBallNumber[i] += 5 + this.Rndm(6);
																			}
																			else if (this.ParaData(HumanSyain[i], 1) >= 60)
																			{
																				HumanBallNumber[i] += 3 + this.Rndm(4);
																			}
																			else if (this.ParaData(HumanSyain[i], 1) >= 30)
																			{
																				HumanBallNumber[i] += 2 + this.Rndm(4);
																			}
																			if (KikakuHousin == 3 || KikakuHousin == 4)
																			{
																				HumanBallNumber[i] += 2 + this.Rndm(3);
																			}
																			if (JobTypePoint[SyainJobType[HumanSyain[i]]] == 0 || JobTypePoint[SyainJobType[HumanSyain[i]]] == 5)
																			{
																				if (this.Rndm(4) <= 1)
																				{
																					HumanBallNumber[i] = HumanBallNumber[i] * 150 / 100;
																				}
																			}
																			// EventCall[25] is a stock of boosts. Each
																			// research ball or idea ball that uses one removes
																			// it.
																			if (EventCall[25] > 0)
																			{
																				EventCall[25]--;
																				KaishaData += 2;
																			}
																		}
																	}
																}
																// Every new mode-2 ball plays a sound and restarts
																// the gap timer that forces the next one.
																if (HumanBallMode[i] == 2)
																{
																	this.SoundPlay(1, 7);
																	KikakuZenkaiTime[1] = 0;
																}
															}
														}
														else if (KikakuMode == 1)
														{
															// In KikakuMode 1 progress builds at twice
															// SyainSpeed, but only on ticks that pass the check.
															// With KikakuPara[4] at 15 or more the check always
															// passes. Each finished step yields ball 5 with a
															// count of 1.
															if (KikakuPara[4] + 5 >= JMath.Abs(Rnd.NextInt() % 50) || KikakuPara[4] >= 15)
															{
																HumanDevProcess[i] += SyainSpeed[HumanSyain[i]] * 2;
															}
															if (HumanDevProcess[i] >= 1000)
															{
																HumanDevProcess[i] = 0;
																HumanBallTime[i] = 1;
																HumanBallIndex[i] = 5;
																HumanBallMode[i] = 0;
																HumanBallNumber[i] = 1;
															}
														}
													}
												}
											}
											else if (KikakuSigotoNow == 0)
											{
												// With no project, work progress is dropped, stamina
												// recovers by Rndm(2) per tick up to SyainTaikyu,
												// and a human at 10 or below goes home.
												HumanDevProcess[i] = 0;
												HumanTairyoku[i] += this.Rndm(2);
												if (HumanTairyoku[i] > SyainTaikyu[HumanSyain[i]])
												{
													HumanTairyoku[i] = SyainTaikyu[HumanSyain[i]];
												}
												if (HumanTairyoku[i] <= 10 && HumanWait[i] == 0)
												{
													HumanGoHome[i] = 1;
												}
											}
										}
										// Ball timeline counted in ticks from 1. Modes 0 and 1
										// call CallBallEnd(i, 0) at 15 and finish after
										// 25. Mode 2 may grow between 25 and
										// 75, calls CallBallEnd(i, 0) at 105 and finishes after
										// 110.
										if (HumanBallTime[i] > 0)
										{
											HumanBallTime[i]++;
											if (HumanBallMode[i] == 2)
											{
												ParaHonou[HumanBallIndex[i]] = 1;
												// While a mode-2 ball grows, each tick may add one
												// to its count. The chance rises with CallNouryoku
												// ability plus bonuses: +10 for KaishaZisyaMax 4,
												// and +30 or +15 for small counts. For example,
												// ability 60 with count 3 becomes 75 and grows on a
												// roll below 16 + 30 × 7 / 55 = 19. The count caps
												// at 50.
												if (HumanBallTime[i] >= 25 && HumanBallTime[i] <= 75)
												{
													int honouAbility = this.CallNouryoku(ZisyaSyain[HumanZisya[i]], HumanBallIndex[i]);
													if (KaishaZisyaMax == 4)
													{
														honouAbility += 10;
													}
													if (HumanBallNumber[i] <= 2)
													{
														honouAbility += 30;
													}
													else if (HumanBallNumber[i] <= 5)
													{
														honouAbility += 15;
													}
													int honouRoll = this.Rndm(100);
													if (honouAbility <= 20)
													{
														if (honouRoll < 5 + honouAbility / 5)
														{
															HumanBallNumber[i] += 1;
														}
													}
													else if (honouAbility <= 45)
													{
														if (honouRoll < 10 + (honouAbility - 20) * 6 / 25)
														{
															HumanBallNumber[i] += 1;
														}
													}
													else if (honouAbility <= 100)
													{
														if (honouRoll < 16 + (honouAbility - 45) * 7 / 55)
														{
															HumanBallNumber[i] += 1;
														}
													}
													else if (honouAbility <= 150)
													{
														if (honouRoll < 23 + (honouAbility - 100) * 6 / 50)
														{
															HumanBallNumber[i] += 1;
														}
													}
													else if (honouAbility <= 230)
													{
														if (honouRoll < 29 + (honouAbility - 150) * 10 / 80)
														{
															HumanBallNumber[i] += 1;
														}
													}
													else if (honouRoll < 40)
													{
														HumanBallNumber[i] += 1;
													}
													if (HumanBallNumber[i] > 50)
													{
														HumanBallNumber[i] = 50;
													}
												}
											}
											if ((HumanBallMode[i] <= 1 && HumanBallTime[i] == 15) || (HumanBallMode[i] == 2 && HumanBallTime[i] == 105))
											{
												this.CallBallEnd(i, 0);
											}
											// At the end, a mode-2 ball shows one of two bubbles
											// (for index 0 to 3 only) and makes the human wait 40
											// ticks. CallBallEnd(i, 1) then closes it. In
											// KikakuMode 1, KikakuPara[4] values 30, 20 and 3 add
											// their own bubbles.
											if ((HumanBallMode[i] <= 1 && HumanBallTime[i] > 25) || (HumanBallMode[i] == 2 && HumanBallTime[i] > 110))
											{
												if (HumanBallMode[i] == 2)
												{
													if (HumanBallIndex[i] <= 3)
													{
														if (this.Rndm(2) == 0)
														{
															this.CallFuki(i, 40, 40, 0, 1);
														}
														else
														{
															this.CallFuki(i, 42, 40, 0, 1);
														}
													}
													HumanWait[i] = 40;
												}
												this.CallBallEnd(i, 1);
												if (KikakuMode == 1)
												{
													if (KikakuPara[4] == 30)
													{
														this.CallFuki(i, 41, 40, 0, 1);
													}
													if (KikakuPara[4] == 20)
													{
														this.CallFuki(i, 41, 40, 0, 1);
													}
													if (KikakuPara[4] == 3)
													{
														this.CallFuki(i, 38 + this.Rndm(2), 40, 0, 1);
														HumanWait[i] = 40;
													}
												}
												if (KikakuMode == 0 && KikakuSigotoNow > 0 && HelpTalk[11] == 0)
												{
													HelpTalk[11] = 1;
													this.AddEvent(14, 11, 0);
												}
											}
										}
										// Work animation speed depends on the ball. Mode 0 or 1
										// changes frame every 5 ticks. Mode 2 changes every 2
										// ticks while its count is below 20, and every tick after
										// that.
										int workAnime = 0;
										if (working == 1)
										{
											HumanAnime[i]++;
											if (HumanBallMode[i] <= 1)
											{
												if (HumanAnime[i] >= 10)
												{
													HumanAnime[i] = 0;
												}
												workAnime = HumanAnime[i] / 5;
											}
											else if (HumanBallNumber[i] < 20)
											{
												if (HumanAnime[i] >= 4)
												{
													HumanAnime[i] = 0;
												}
												workAnime = HumanAnime[i] / 2;
											}
											else
											{
												if (HumanAnime[i] >= 2)
												{
													HumanAnime[i] = 0;
												}
												workAnime = HumanAnime[i];
											}
										}
										if (HumanDegree[i] == 0)
										{
											// Desk sprites depend on facing (0, 180 or 270) and
											// mode. Mode 1 shows its pose from HumanTime 10 to 40,
											// mode 2 steps through three frames in 15-tick stages,
											// and mode 4 turns towards the partner by comparing
											// Atan2 with 180.
											if (HumanMode[i] == 1 && HumanTime[i] >= 10 && HumanTime[i] <= 40)
											{
												ObjecAnime[HumanObjec[i]] = 24;
												ObjecSY[HumanObjec[i]] = 36;
											}
											else if (HumanMode[i] == 2)
											{
												if (HumanTime[i] <= 15)
												{
													ObjecAnime[HumanObjec[i]] = 22;
												}
												else if (HumanTime[i] <= 30)
												{
													ObjecAnime[HumanObjec[i]] = 20;
												}
												else if (HumanTime[i] <= 45)
												{
													ObjecAnime[HumanObjec[i]] = 23;
												}
											}
											else if (HumanMode[i] == 4)
											{
												int partnerAngle = this.Atan2(HumanX[i], HumanY[i], HumanX[SyainHuman[HumanMeetSyain[i]]], HumanY[SyainHuman[HumanMeetSyain[i]]]);
												if (partnerAngle < 180)
												{
													ObjecAnime[HumanObjec[i]] = 23;
												}
												else
												{
													ObjecAnime[HumanObjec[i]] = 22;
												}
												ObjecSY[HumanObjec[i]] = 40;
											}
											else
											{
												ObjecAnime[HumanObjec[i]] = 20 + workAnime;
												ObjecSY[HumanObjec[i]] = 40;
											}
										}
										else if (HumanDegree[i] == 180)
										{
											if (HumanMode[i] == 1 && HumanTime[i] >= 10 && HumanTime[i] <= 40)
											{
												ObjecAnime[HumanObjec[i]] = 29;
												ObjecSY[HumanObjec[i]] = 36;
											}
											else if (HumanMode[i] == 2)
											{
												if (HumanTime[i] <= 15)
												{
													ObjecAnime[HumanObjec[i]] = 27;
												}
												else if (HumanTime[i] <= 30)
												{
													ObjecAnime[HumanObjec[i]] = 25;
												}
												else if (HumanTime[i] <= 45)
												{
													ObjecAnime[HumanObjec[i]] = 28;
												}
											}
											else if (HumanMode[i] == 4)
											{
												int partnerAngle = this.Atan2(HumanX[i], HumanY[i], HumanX[SyainHuman[HumanMeetSyain[i]]], HumanY[SyainHuman[HumanMeetSyain[i]]]);
												if (partnerAngle < 180)
												{
													ObjecAnime[HumanObjec[i]] = 28;
												}
												else
												{
													ObjecAnime[HumanObjec[i]] = 27;
												}
												ObjecSY[HumanObjec[i]] = 36;
											}
											else
											{
												ObjecAnime[HumanObjec[i]] = 25 + workAnime;
												ObjecSY[HumanObjec[i]] = 36;
											}
										}
										else if (HumanDegree[i] == 270)
										{
											if (HumanMode[i] == 4)
											{
												int partnerAngle = this.Atan2(HumanX[i], HumanY[i], HumanX[SyainHuman[HumanMeetSyain[i]]], HumanY[SyainHuman[HumanMeetSyain[i]]]);
												if (partnerAngle > 180)
												{
													ObjecAnime[HumanObjec[i]] = 32;
												}
												else
												{
													ObjecAnime[HumanObjec[i]] = 33;
												}
												ObjecSY[HumanObjec[i]] = 36;
											}
											else
											{
												ObjecAnime[HumanObjec[i]] = 30;
												ObjecSY[HumanObjec[i]] = 30;
											}
										}
									}
									else if (HumanNowPoint[i] == 10)
									{
										// At meeting point 10 the human snaps in place and faces
										// 90 in office 2, or 180 elsewhere. Meet modes 5, 6 and 8
										// then start modes 6, 7 and 10.
										this.NextPoint(i);
										HumanX[i] = HumanPX[i];
										HumanY[i] = HumanPY[i];
										if (HumanMode[i] == 0)
										{
											if (KaishaOffice == 2)
											{
												HumanDegree[i] = 90;
												ObjecAnime[HumanObjec[i]] = KeyAnimeT / 8 % 2;
											}
											else
											{
												HumanDegree[i] = 180;
												ObjecAnime[HumanObjec[i]] = 12 + KeyAnimeT / 8 % 2;
											}
										}
										if (HumanMode[i] == 0 && HumanMeetMode[i] == 5)
										{
											HumanMode[i] = 6;
											HumanTime[i] = 0;
										}
										if (HumanMode[i] == 0 && HumanMeetMode[i] == 6)
										{
											HumanMode[i] = 7;
											HumanTime[i] = 0;
										}
										if (HumanMode[i] == 0 && HumanMeetMode[i] == 8)
										{
											HumanMode[i] = 10;
											HumanTime[i] = 0;
										}
									}
									if (HumanNowPoint[i] == POINT_DOOR)
									{
										int rested = 0;
										// At the door, stamina recovers by 2 per tick. Once it is
										// full and the HumanKaburanai gate is open, the human
										// leaves and closes the gate: HumanSyurui 2 goes to point
										// 10 and everyone else goes to their desk.
										HumanTairyoku[i] += 2;
										if (HumanTairyoku[i] >= SyainTaikyu[HumanSyain[i]])
										{
											HumanTairyoku[i] = SyainTaikyu[HumanSyain[i]];
											rested = 1;
										}
										if (rested == 1 && HumanKaburanai == 0)
										{
											HumanKaburanai = 1;
											HumanStop[i] = 0;
											HumanWalkLong[i] = 0;
											HumanTime[i] = 0;
											if (HumanSyurui[i] == 2)
											{
												HumanGoalPoint[i] = 10;
											}
											else
											{
												HumanMeetMode[i] = 1;
												HumanGoalPoint[i] = SyainMyDesk[HumanSyain[i]];
											}
										}
									}
								}
								// Modes 1 and 2 last 50 ticks and then return the human to idle.
								if (HumanMode[i] == 1)
								{
									HumanTime[i] += 1;
									if (HumanTime[i] >= 50)
									{
										HumanMode[i] = 0;
										HumanTime[i] = 0;
									}
								}
								if (HumanMode[i] == 2)
								{
									HumanTime[i] += 1;
									if (HumanTime[i] >= 50)
									{
										HumanMode[i] = 0;
										HumanTime[i] = 0;
									}
								}
								// A desk conversation, timed from the visitor's side, with partner
								// as the chair occupant. At tick 1 the partner is locked into mode
								// 4. At tick 30 the partner agrees (bubble 9) on two Rndm(3)
								// results in three, otherwise declines (bubble 5). At tick 55, if
								// the partner agreed and has no ball, it receives idea ball 6. At
								// tick 60 the visitor walks back to its desk.
								if (HumanMode[i] == 3)
								{
									int partner = ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]];
									HumanTime[i]++;
									if (HumanTime[i] == 1)
									{
										HumanMode[ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]]] = 4;
										HumanTime[ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]]] = 0;
										HumanMeetSyain[ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]]] = HumanSyain[i];
									}
									if (HumanTime[i] == 30)
									{
										if (this.Rndm(3) == 0)
										{
											HumanReaction[partner] = 0;
											this.CallFuki(partner, 5, 25, 0, 1);
										}
										else
										{
											HumanReaction[partner] = 1;
											this.CallFuki(partner, 9, 25, 0, 1);
										}
									}
									if (HumanTime[i] == 55 && HumanReaction[partner] == 1 && HumanBallTime[partner] == 0)
									{
										this.SoundPlay(1, 0);
										HumanBallTime[partner] = 1;
										HumanBallIndex[partner] = 6;
										HumanBallMode[partner] = 0;
										// The idea count grows with both sides' ParaData(..., 1)
										// and shrinks as KaishaData rises. For example, a sum of
										// 120 gives 12 + Rndm(5); with a result of 2 that is 14,
										// and KaishaData 80 scales it to 14 × 70 / 100 = 9. The
										// count is at least 1.
										int ideaPower = this.ParaData(HumanSyain[i], 1) + this.ParaData(HumanSyain[partner], 1);
										int ideaCount = 0;
										if (ideaPower > 200)
										{
											ideaCount = 14 + this.Rndm(9);
										}
										else if (ideaPower > 100)
										{
											ideaCount = 12 + this.Rndm(5);
										}
										else if (ideaPower > 50)
										{
											ideaCount = 8 + this.Rndm(5);
										}
										else
										{
											ideaCount = 4 + this.Rndm(3);
										}
										if (EventCall[25] > 0)
										{
											EventCall[25]--;
											ideaCount += 3;
										}
										if (KaishaData > 100)
										{
											ideaCount = ideaCount * 50 / 100;
										}
										else if (KaishaData > 75)
										{
											ideaCount = ideaCount * 70 / 100;
										}
										else if (KaishaData > 50)
										{
											ideaCount = ideaCount * 85 / 100;
										}
										if (ideaCount < 1)
										{
											ideaCount = 1;
										}
										HumanBallNumber[partner] = ideaCount;
									}
									if (HumanTime[i] == 60)
									{
										HumanMode[i] = 0;
										HumanGoalPoint[i] = SyainMyDesk[HumanSyain[i]];
										HumanMeetMode[i] = 1;
										HumanWalkLong[i] = 0;
										HumanTime[i] = 0;
										HumanStop[i] = 0;
										this.NextPoint(i);
									}
								}
								if (HumanMode[i] == 4)
								{
									HumanTime[i]++;
									// The partner stays in mode 4 only while the visitor is still
									// in mode 3 or 9.
									if (HumanMode[SyainHuman[HumanMeetSyain[i]]] != 3 && HumanMode[SyainHuman[HumanMeetSyain[i]]] != 9)
									{
										HumanMode[i] = 0;
										HumanTime[i] = 0;
									}
								}
								if (HumanMode[i] == 5)
								{
									HumanTime[i]++;
									// Chair animation over ticks 1 to 4. The chair's offset steps
									// 3, 2, 1 and then 0, and its sign and axis depend on the
									// chair type in TData_1. In offices 0 and 1, chair 0 counts as
									// type 1. Only type 0 also moves the chair's sub object. The
									// mode ends at tick 5.
									if (HumanSitChair[i] >= 0 && HumanSitChair[i] <= 8)
									{
										int chairType = 0;
										if (Anim.TData_1 == null)
										{
											// Chair types for chairs 0 to 8, built on first use
											// and kept for all later ticks.
											Anim.TData_1 = new int[] { 2, 1, 1, 0, 0, 1, 1, 0, 0 };
										}
										chairType = Anim.TData_1[HumanSitChair[i]];
										if (KaishaOffice == 0 || KaishaOffice == 1)
										{
											if (HumanSitChair[i] == 0)
											{
												chairType = 1;
											}
										}
										if (chairType == 0)
										{
											if (HumanTime[i] == 1)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 3;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = 1;
												ObjecZX[ChairSubObjec[HumanSitChair[i]]] = 3;
												ObjecZY[ChairSubObjec[HumanSitChair[i]]] = 1;
											}
											if (HumanTime[i] == 2)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 2;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = 1;
												ObjecZX[ChairSubObjec[HumanSitChair[i]]] = 2;
												ObjecZY[ChairSubObjec[HumanSitChair[i]]] = 1;
											}
											if (HumanTime[i] == 3)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 1;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = 1;
												ObjecZX[ChairSubObjec[HumanSitChair[i]]] = 1;
												ObjecZY[ChairSubObjec[HumanSitChair[i]]] = 1;
											}
										}
										else if (chairType == 1)
										{
											if (HumanTime[i] == 1)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = -3;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = -1;
											}
											if (HumanTime[i] == 2)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = -2;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = -1;
											}
											if (HumanTime[i] == 3)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = -1;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = -1;
											}
										}
										else if (chairType == 2)
										{
											if (HumanTime[i] == 1)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 3;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = -1;
											}
											if (HumanTime[i] == 2)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 2;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = -1;
											}
											if (HumanTime[i] == 3)
											{
												ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 1;
												ObjecZY[ChairMainObjec[HumanSitChair[i]]] = -1;
											}
										}
										if (HumanTime[i] == 4)
										{
											ObjecZX[ChairMainObjec[HumanSitChair[i]]] = 0;
											ObjecZY[ChairMainObjec[HumanSitChair[i]]] = 0;
											if (chairType == 0)
											{
												ObjecZX[ChairSubObjec[HumanSitChair[i]]] = 0;
												ObjecZY[ChairSubObjec[HumanSitChair[i]]] = 0;
											}
										}
									}
									if (HumanTime[i] >= 5)
									{
										HumanMode[i] = 0;
										HumanTime[i] = 0;
									}
								}
								if (HumanMode[i] == 6 || HumanMode[i] == 7 || HumanMode[i] == 10)
								{
									HumanTime[i]++;
									if (HumanTime[i] >= 15)
									{
										int handled = 0;
										// After 15 ticks at point 10, an occupied chair 0 resolves
										// the wait. Mode 6 queues event 5 only while a project
										// runs and then returns to the desk, mode 7 queues event 6
										// and mode 10 queues event 7, and both of those head to
										// the door.
										if (ObjecPoint[ChairMainObjec[0]] >= 0)
										{
											if (HumanMode[i] == 6)
											{
												if (KikakuSigotoNow > 0)
												{
													handled = 1;
													this.AddEvent(5, i, 0);
													HumanGoalPoint[i] = SyainMyDesk[ZisyaSyain[HumanZisya[i]]];
													HumanMeetMode[i] = 1;
												}
											}
											else if (HumanMode[i] == 7)
											{
												handled = 1;
												this.AddEvent(6, i, 0);
												HumanGoalPoint[i] = POINT_DOOR;
												HumanMeetMode[i] = 2;
											}
											else if (HumanMode[i] == 10)
											{
												handled = 1;
												this.AddEvent(7, 0, 0);
												HumanGoalPoint[i] = POINT_DOOR;
												HumanMeetMode[i] = 2;
											}
											if (handled == 1)
											{
												HumanMode[i] = 0;
												HumanTime[i] = 0;
												HumanWalkLong[i] = 0;
												HumanTime[i] = 0;
												HumanStop[i] = 0;
											}
										}
										// When nothing resolves the wait, the human plays a
										// four-stage pose cycle. At tick 55 it leaves anyway: mode
										// 6 returns to the desk and the other modes go to the
										// door.
										if (handled == 0)
										{
											if (HumanTime[i] >= 15 && HumanTime[i] < 25)
											{
												ObjecAnime[HumanObjec[i]] = 34 + (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 2;
											}
											if (HumanTime[i] >= 25 && HumanTime[i] < 35)
											{
												ObjecAnime[HumanObjec[i]] = (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 4;
											}
											if (HumanTime[i] >= 35 && HumanTime[i] < 45)
											{
												ObjecAnime[HumanObjec[i]] = 34 + (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 2 + 1;
											}
											if (HumanTime[i] >= 45)
											{
												ObjecAnime[HumanObjec[i]] = (360 - HumanDegree[i] + 90 + 45) % 360 / 90 * 4;
											}
											if (HumanTime[i] >= 55)
											{
												if (HumanMode[i] == 6)
												{
													HumanGoalPoint[i] = SyainMyDesk[ZisyaSyain[HumanZisya[i]]];
													HumanMeetMode[i] = 1;
												}
												else
												{
													HumanGoalPoint[i] = POINT_DOOR;
													HumanMeetMode[i] = 2;
												}
												HumanMode[i] = 0;
												HumanWalkLong[i] = 0;
												HumanTime[i] = 0;
												HumanStop[i] = 0;
											}
										}
									}
								}
								if (HumanMode[i] == 8)
								{
									// A visitor's first two choices pick a random seated Syain
									// whose desk is not its current goal, and walk to that desk in
									// meet mode 7. From the third choice on, or when nobody
									// qualifies, the visitor leaves through the door.
									VisitorMode[HumanVisitor[i]]++;
									int meetTarget = -1;
									if (VisitorMode[HumanVisitor[i]] <= 2)
									{
										int listCount = 0;
										if (Anim.TList_1 == null)
										{
											Anim.TList_1 = new int[10];
										}
										else
										{
											Anim.Init(Anim.TList_1);
										}
										for (int j = 1; j < KaishaZisyaMax; j++)
										{
											if (ZisyaSyain[j] >= 0 && HumanStop[SyainHuman[ZisyaSyain[j]]] == 1 && HumanGoalPoint[i] != SyainMyDesk[ZisyaSyain[j]] && HumanNowPoint[SyainHuman[ZisyaSyain[j]]] >= 0 && HumanNowPoint[SyainHuman[ZisyaSyain[j]]] <= 8)
											{
												Anim.TList_1[listCount++] = j;
											}
										}
										if (listCount > 0)
										{
											meetTarget = SyainHuman[ZisyaSyain[Anim.TList_1[this.Rndm(listCount)]]];
										}
									}
									if (meetTarget > 0)
									{
										HumanGoalPoint[i] = SyainMyDesk[HumanSyain[meetTarget]];
										HumanMeetSyain[i] = HumanSyain[meetTarget];
										HumanMeetMode[i] = 7;
									}
									else
									{
										HumanGoalPoint[i] = POINT_DOOR;
										HumanMeetMode[i] = 2;
									}
									if (MyConfig.PRINT)
									{
										Print(HumanNowPoint[i] + " " + i);
									}
									HumanMode[i] = 0;
									HumanTime[i] = 0;
									HumanWalkLong[i] = 0;
									HumanTime[i] = 0;
									HumanStop[i] = 0;
									this.NextPoint(i);
								}
								if (HumanMode[i] == 9)
								{
									// The same conversation timeline as mode 3, except that the
									// idea ball always has a count of 5. At tick 60 the visitor
									// returns to mode 8 to choose its next stop.
									int partner = ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]];
									HumanTime[i]++;
									if (HumanTime[i] == 1)
									{
										HumanMode[ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]]] = 4;
										HumanTime[ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]]] = 0;
										HumanMeetSyain[ObjecPoint[ChairMainObjec[HumanGoalPoint[i]]]] = HumanSyain[i];
									}
									if (HumanTime[i] == 30)
									{
										if (this.Rndm(3) == 0)
										{
											HumanReaction[partner] = 0;
											this.CallFuki(partner, 5, 25, 0, 1);
										}
										else
										{
											HumanReaction[partner] = 1;
											this.CallFuki(partner, 9, 25, 0, 1);
										}
									}
									if (HumanTime[i] == 55 && HumanReaction[partner] == 1 && HumanBallTime[partner] == 0)
									{
										this.SoundPlay(1, 0);
										HumanBallTime[partner] = 1;
										HumanBallIndex[partner] = 6;
										HumanBallMode[partner] = 0;
										HumanBallNumber[partner] = 5;
									}
									if (HumanTime[i] == 60)
									{
										HumanMode[i] = 8;
									}
								}
							}
						}
						// Sub objects of chairs 3, 4, 7 and 8 are hidden and shown again only
						// while an occupant sits at one of those points. Chair occupancy recorded
						// during the loop is released when its occupant is no longer seated.
						ObjecVisible[ChairSubObjec[3]] = 0;
						ObjecVisible[ChairSubObjec[4]] = 0;
						ObjecVisible[ChairSubObjec[7]] = 0;
						ObjecVisible[ChairSubObjec[8]] = 0;
						for (int i = 0; i < KaishaZisyaMax; i++)
						{
							if (ObjecPoint[ChairMainObjec[i]] >= 0)
							{
								int sitter = ObjecPoint[ChairMainObjec[i]];
								int seated = 0;
								if (HumanEnabled[sitter] == 1 && HumanStop[sitter] == 1 && HumanNowPoint[sitter] >= 0 && HumanNowPoint[sitter] <= 8)
								{
									seated = 1;
								}
								if (HumanNowPoint[sitter] == 3 || HumanNowPoint[sitter] == 4 || HumanNowPoint[sitter] == 7 || HumanNowPoint[sitter] == 8)
								{
									ObjecVisible[ChairSubObjec[HumanNowPoint[sitter]]] = 1;
								}
								if (seated == 0)
								{
									ObjecPoint[ChairMainObjec[i]] = -1;
								}
							}
						}
						// Rebuilds the per-target request counts from all humans currently in meet
						// mode 3. The desk-action step tests these counts on the next tick.
						for (int i = 0; i < HumanRequestMax.Length; i++)
						{
							HumanRequestMax[i] = 0;
						}
						for (int i = 0; i < KaishaZisyaMax; i++)
						{
							if (ZisyaSyain[i] >= 0 && HumanMeetMode[SyainHuman[ZisyaSyain[i]]] == 3)
							{
								HumanRequestMax[SyainHuman[HumanMeetSyain[SyainHuman[ZisyaSyain[i]]]]]++;
							}
						}
						int ballsInFlight = 0;
						for (int i = 1; i < KaishaZisyaMax; i++)
						{
							if (ZisyaSyain[i] >= 0 && HumanBallTime[SyainHuman[ZisyaSyain[i]]] > 0)
							{
								ballsInFlight++;
							}
						}
						// Once started, the KikakuStopTime pause advances only on ticks with no
						// ball in flight.
						if (KikakuStopTime > 0 && ballsInFlight == 0)
						{
							KikakuStopTime++;
						}
						if (KikakuMode == 0 && KikakuSigotoNow > 0)
						{
							if (KikakuDevelop > 0)
							{
								// Progress per tick depends on how many humans worked this tick.
								// For example, 3 workers give 15.
								int progress = 0;
								if (KikakuDevelop <= 2)
								{
									progress = 10;
								}
								else if (KikakuDevelop <= 4)
								{
									progress = 15;
								}
								else if (KikakuDevelop <= 6)
								{
									progress = 20;
								}
								else
								{
									progress = 25;
								}
								if (KikakuStopTime == 0)
								{
									// progressRate equals 100, so the scaling is a
									// factor of 1 and progress is added unchanged. No progress is
									// added while KikakuStopTime is running.
									int progressRate = 100;
									KikakuSigotoNow += progress * progressRate / 100;
								}
							}
							// At 40 and 80 percent progress, and at completion, a pause starts.
							// Progress stops and desk actions are held. After the count reaches 30
							// the milestone event is queued and the pause ends. KikakuEventTime[2]
							// and [3] keep the first two milestones to once per project.
							if (KikakuSigotoNow * 100 / KikakuSigotoMax >= 40 && KikakuEventTime[2] == 0)
							{
								if (KikakuStopTime == 0)
								{
									KikakuStopTime = 1;
								}
								if (KikakuStopTime >= 30)
								{
									KikakuStopTime = 0;
									KikakuEventTime[2] = 1;
									this.AddEvent(12, 0, 0);
								}
							}
							if (KikakuSigotoNow * 100 / KikakuSigotoMax >= 80 && KikakuEventTime[3] == 0)
							{
								if (KikakuStopTime == 0)
								{
									KikakuStopTime = 1;
								}
								if (KikakuStopTime >= 30)
								{
									KikakuStopTime = 0;
									KikakuEventTime[3] = 1;
									this.AddEvent(13, 0, 0);
								}
							}
							// Progress is clamped to KikakuSigotoMax. Event 1 is queued each time
							// the pause reaches 30, for as long as progress stays at the maximum.
							if (KikakuSigotoNow >= KikakuSigotoMax)
							{
								KikakuSigotoNow = KikakuSigotoMax;
								if (KikakuStopTime == 0)
								{
									KikakuStopTime = 1;
								}
								if (KikakuStopTime >= 30)
								{
									KikakuStopTime = 0;
									this.AddEvent(1, 0, 0);
								}
							}
						}
						else if (KikakuMode == 1)
						{
							// In KikakuMode 1 the project ends once KikakuPara[4] has run down to
							// 0. Modes 5, 7 and 8 end once all four parameters meet their targets.
							if (KikakuPara[4] <= 0)
							{
								this.AddEvent(1, 0, 0);
							}
						}
						else if (KikakuMode == 5)
						{
							if (ZyuchuPara[KikakuZyuchu][0] <= KikakuPara[0] && ZyuchuPara[KikakuZyuchu][1] <= KikakuPara[1] && ZyuchuPara[KikakuZyuchu][2] <= KikakuPara[2] && ZyuchuPara[KikakuZyuchu][3] <= KikakuPara[3])
							{
								this.AddEvent(1, 0, 0);
							}
						}
						else if (KikakuMode == 7 || KikakuMode == 8)
						{
							if (KikakuNewHardPara[0] <= KikakuPara[0] && KikakuNewHardPara[1] <= KikakuPara[1] && KikakuNewHardPara[2] <= KikakuPara[2] && KikakuNewHardPara[3] <= KikakuPara[3])
							{
								this.AddEvent(1, 0, 0);
							}
						}
					}
					else if (MainMode == 4)
					{
						// Runs in MainMode 4. GameDexTime counts ticks of the show, and the crowd
						// size grows with GameDexHuman. For example, 11500 gives 8 + 8500 × 12 /
						// 17000 = 14 people.
						GameDexTime++;
						if (GameDexHuman <= 3000)
						{
							HumanDexMax = 4;
						}
						else if (GameDexHuman <= 20000)
						{
							HumanDexMax = 8 + (GameDexHuman - 3000) * 12 / 17000;
						}
						else if (GameDexHuman <= 50000)
						{
							HumanDexMax = 20 + (GameDexHuman - 20000) * 11 / 30000;
						}
						else
						{
							HumanDexMax = 31;
						}
						if (GameDexTime % 4 == 0 && MyConfig.PRINT)
						{
							Print("ｹﾞｰﾑﾃﾞｯｸｽ人数 " + HumanDexMax);
						}
						for (int i = 0; i < HumanDexMax; i++)
						{
							// A person with no goal gets a new one: one of four free fixed spots,
							// or a random floor point. A person who already held a spot gives it
							// up, and because spot then stays -1, is sent to a random point.
							if (HumanDexMode[i] == 0)
							{
								HumanDexMode[i] = 1;
								int spot = -1;
								if (HumanDexSpot[i] >= 0)
								{
									GameDexSpot[HumanDexSpot[i]] = 0;
								}
								else
								{
									for (int j = 0; j < 4; j++)
									{
										if (GameDexSpot[j] == 0)
										{
											spot = j;
											GameDexSpot[j] = 1;
											break;
										}
									}
								}
								if (spot == 0)
								{
									HumanDexPX[i] = 220;
									HumanDexPY[i] = 1760;
									HumanDexSpot[i] = spot;
								}
								else if (spot == 1)
								{
									HumanDexPX[i] = 520;
									HumanDexPY[i] = 1760;
									HumanDexSpot[i] = spot;
								}
								else if (spot == 2)
								{
									HumanDexPX[i] = 1830;
									HumanDexPY[i] = 1760;
									HumanDexSpot[i] = spot;
								}
								else if (spot == 3)
								{
									HumanDexPX[i] = 2130;
									HumanDexPY[i] = 1760;
									HumanDexSpot[i] = spot;
								}
								else
								{
									HumanDexPX[i] = this.Rndm(240) * 10;
									HumanDexPY[i] = (180 + this.Rndm(23)) * 10;
									HumanDexSpot[i] = -1;
								}
							}
							// Waiting (mode 2) before the show ends: at a fixed spot, a bubble
							// from 27 to 34 shows for 30 ticks; at a random point the person waits
							// 20 ticks. Either way the person then picks a new goal.
							if (HumanDexMode[i] == 2 && GameDexTime < GameDexEndTime)
							{
								HumanDexTime[i]++;
								if (HumanDexSpot[i] >= 0)
								{
									if (HumanDexTime[i] == 1)
									{
										HumanDexFukiIndex[i] = 27 + this.Rndm(8);
										HumanDexFukiTime[i] = 30;
									}
									if (HumanDexTime[i] >= 30)
									{
										HumanDexTime[i] = 0;
										HumanDexMode[i] = 0;
									}
								}
								else if (HumanDexTime[i] >= 20)
								{
									HumanDexTime[i] = 0;
									HumanDexMode[i] = 0;
								}
							}
							// Arrival within 40 units snaps the person in place and sets the
							// standing frame. At a fixed spot, facings 1 and 2 are turned into 0
							// and 3.
							if (this.Distan(HumanDexX[i], HumanDexY[i], HumanDexPX[i], HumanDexPY[i]) <= 40)
							{
								if (HumanDexMode[i] == 1)
								{
									HumanDexX[i] = HumanDexPX[i];
									HumanDexY[i] = HumanDexPY[i];
									HumanDexMode[i] = 2;
									HumanDexAnime[i] = (360 - HumanDexDegree[i] + 90) % 360 / 90 * 4;
									if (HumanDexSpot[i] >= 0)
									{
										if (HumanDexAnime[i] == 4)
										{
											HumanDexAnime[i] = 0;
										}
										if (HumanDexAnime[i] == 8)
										{
											HumanDexAnime[i] = 12;
										}
									}
								}
							}
							else
							{
								int target = this.Atan2(HumanDexX[i], HumanDexY[i], HumanDexPX[i], HumanDexPY[i]);
								HumanDexDegree[i] = target;
								HumanDexDegree[i] = (HumanDexDegree[i] + 360) % 360;
								HumanDexWalk[i]++;
								if (HumanDexWalk[i] >= 16)
								{
									HumanDexWalk[i] = 0;
								}
								HumanDexAnime[i] = WalkAnime[HumanDexWalk[i] / 4] + (360 - HumanDexDegree[i] + 90) % 360 / 90 * 4;
								// The crowd walks at 8 per 100 of the table value per tick,
								// straight at the target without gradual turning.
								HumanDexX[i] += sintbl[(HumanDexDegree[i] + 90 + 360) * 2 / 3 % 240] * 8 / 100;
								HumanDexY[i] += costbl[(HumanDexDegree[i] + 90 + 360) * 2 / 3 % 240] * 8 / 100;
							}
						}
						// Every 8 ticks before the end, visitors are added from GameDexNinki and
						// GameDexTimeido, scaled by DexGuest. For example, Ninki 10 and Timeido 5
						// with both rolls at 0 give 40, and DexGuest 2 raises that to 48.
						if (GameDexTime % 8 == 0 && GameDexTime < GameDexEndTime)
						{
							int visitors = GameDexNinki * 3 + GameDexTimeido * 2 + this.Rndm((GameDexNinki * 2 + GameDexTimeido) / 5 + 1);
							visitors += this.Rndm(4);
							visitors = visitors * (100 + DexGuest * 10) / 100;
							GameDexHuman += visitors;
						}
						// DexSaikoTime is raised once the count beats a previous record. A record
						// of 0 never triggers it.
						if (GameDexSaiko < GameDexHuman && GameDexSaiko > 0 && DexSaikoTime == 0)
						{
							DexSaikoTime = 1;
						}
						if (GameDexTime > GameDexEndTime)
						{
							for (int i = 0; i < HumanDexX.Length; i++)
							{
								// After the show ends, each person still on the floor is sent to x
								// -300 or 2700, on a Rndm(14) result of 0, or for everyone once 80
								// ticks have passed. Targets outside -200..2600 are not picked
								// again.
								if (HumanDexPX[i] >= -200 && HumanDexPX[i] < 2600)
								{
									if (this.Rndm(14) == 0 || GameDexTime > GameDexEndTime + 80)
									{
										HumanDexMode[i] = 1;
										HumanDexTime[i] = 0;
										HumanDexPX[i] = (-30 + this.Rndm(2) * 300) * 10;
										HumanDexPY[i] = (180 + this.Rndm(23)) * 10;
									}
								}
							}
						}
						if (GameDexTime > GameDexEndTime)
						{
							int remaining = 0;
							for (int i = 0; i < HumanDexX.Length; i++)
							{
								if (HumanDexX[i] > -100 && HumanDexX[i] < 2500)
								{
									remaining++;
								}
							}
							// When nobody is left within -100..2500 on x, the closing message is
							// built, the record is updated, and KaiwaNextAction is set to 16.
							if (remaining == 0)
							{
								string message = GameForm.LT("ゲームデックスが無事に終了しました。");
								string boothInfo = KaishaName + "\t" + GameForm.UNI(string.Empty, (long)GameDexHuman);
								if (GameDexSaiko < GameDexHuman && GameDexSaiko != 0)
								{
									message += StringUtil.Replace(GameForm.LT("<0>ブースへの来場者数は、過去最高の<1>人を記録しました!!"), boothInfo);
								}
								else
								{
									message += StringUtil.Replace(GameForm.LT("<0>ブースへの来場者数は、<1>人に達しました。"), boothInfo);
								}
								if (GameDexSaiko < GameDexHuman)
								{
									GameDexSaiko = GameDexHuman;
								}
								message += GameForm.LT("/ここでの来客は年末に向けてゲームを買ってくれること間違いなしです!!/来年もぜひ出展しましょう。");
								this.AddKaiwa(message, 0);
								KaiwaNextAction = 16;
							}
						}
					}
				}
				// Runs on every tick once the game has started, whether or not the world advanced
				// above.
				this.DoEvent();
				// Builds the list of sale slots holding a game, skipping 999. The list is sorted
				// by GameDay with the newest first, using the same early-stop insertion sort.
				int hanbaiCount = 0;
				for (int i = 0; i < TGameUpDown_.Length; i++)
				{
					TGameUpDown_[i] = 0;
				}
				for (int i = 0; i < HanbaiGame.Length; i++)
				{
					if (HanbaiGame[i] >= 0 && HanbaiGame[i] != 999)
					{
						TGameUpDown_[hanbaiCount] = (short)i;
						hanbaiCount++;
					}
				}
				for (int i = 0; i < hanbaiCount; i++)
				{
					for (int j = i; j > 0; j--)
					{
						if (GameDay[HanbaiGame[TGameUpDown_[j]]] > GameDay[HanbaiGame[TGameUpDown_[j - 1]]])
						{
							int swap = TGameUpDown_[j - 1];
							TGameUpDown_[j - 1] = TGameUpDown_[j];
							TGameUpDown_[j] = (short)swap;
						}
						else
						{
							break;
						}
					}
				}
				// The Info list is rebuilt every tick. It holds one mode-2 entry first, a mode-0
				// entry while a project runs, one mode-1 entry per sale slot in the sorted order,
				// and a mode-3 entry once own hardware exists. InfoMax is left at the count for
				// the InfoTime check on the next tick.
				InfoMax = 0;
				InfoMode[InfoMax] = 2;
				InfoList[InfoMax] = 0;
				InfoMax++;
				if (KikakuSigotoNow > 0)
				{
					InfoMode[InfoMax] = 0;
					InfoList[InfoMax] = 0;
					InfoMax++;
				}
				for (int i = 0; i < hanbaiCount; i++)
				{
					InfoMode[InfoMax] = 1;
					InfoList[InfoMax] = TGameUpDown_[i];
					InfoMax++;
				}
				if (MyHardEnabled >= 1)
				{
					InfoMode[InfoMax] = 3;
					InfoMax++;
				}
				// Keeps KaishaNinki within 0..100.
				if (KaishaNinki < 0)
				{
					KaishaNinki = 0;
				}
				if (KaishaNinki > 100)
				{
					KaishaNinki = 100;
				}
				// Called last, after all the state above has been updated.
				this.SoftKeyChange();
			}
		}
	}
}

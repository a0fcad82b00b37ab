using System;
using java.lang;
using bririlin;
using bririlin.unity.ui;
using bririlin.unity.util;
using System.Runtime.CompilerServices;
using java.io;
using UnityEngine;
using bririlin.form;
using bririlin.java2unity;
using cfg;
using main;
using UnityEngine.SceneManagement;
using Newtonsoft.Json;
using bririlin.unity;
using java.util;
using bios;

namespace form
{
	public partial class GameForm
	{
		public new void MainProcess()
		{
			this.Ch_extraSeTime();
			// Frame delay: 30 at normal speed on the main screen with no form or menu open,
			// otherwise 20.
			this.sleepWait_ = 20;
			if (this.GameSpeed == 1 && this.ModeForm == 0 && this.MainMode == 0 && this.ModeMenu == 0)
			{
				this.sleepWait_ = 30;
			}
			else
			{
				this.sleepWait_ = 20;
			}
			// Read every tick. A missing property becomes an empty string.
			this.KisyuName = JSystem.GetProperty("microedition.platform");
			if (this.KisyuName == null)
			{
				this.KisyuName = string.Empty;
			}
			bririlin.unity.ui.Canvas.BackLight(true);
			// The whole simulation runs only after the game has started. Events and the info list
			// below update even while time is frozen.
			if (this.GameStart == 1)
			{
				// Key repeat: the first tick fires, then every tick from the 10th onward, except
				// keys 5, 6 and 7, which fire only once per press.
				if (this.KeyFlag > 0 && this.KeyFlag != 107 && this.PanelMode == 0)
				{
					this.KeyTime++;
					bool flag = false;
					if (this.KeyTime == 1 || (this.KeyTime >= 10 && this.KeyFlag != 5 && this.KeyFlag != 6 && this.KeyFlag != 7))
					{
						flag = true;
					}
					if (flag)
					{
						this.KeyRunOK++;
						this.SubKeyEvent();
					}
					// The key is cleared only after release and at least one run, so a tap shorter
					// than a tick still acts once.
					if (this.KeyPress <= 0 && this.KeyRunOK > 0)
					{
						this.KeyFlag = 0;
						this.KeyTime = 0;
					}
				}
				if (this.GameInstall == 1 && this.ModeForm == 0 && this.ModeMenu == 0 && this.PanelMode == 0)
				{
					// Caps funds at 999999999.
					if (this.Shikin >= 999999999)
					{
						this.Shikin = 999999999;
					}
					// Only the first CrossDendo games (or GameMax, if fewer) are ranked. Both
					// lists are rebuilt from scratch each tick.
					int listMax = this.GameMax;
					if (listMax > CrossDendo)
					{
						listMax = CrossDendo;
					}
					for (int i = 0; i < listMax; i++)
					{
						this.GameBestListGame[i] = (short)i;
						this.GameDayListGame[i] = (short)i;
					}
					// Insertion sort by units sold, highest first. Ties keep the lower index
					// first.
					for (int i = 0; i < listMax; i++)
					{
						for (int j = i; j > 0; j--)
						{
							if (this.GameSyukka[this.GameBestListGame[j]] > this.GameSyukka[this.GameBestListGame[j - 1]])
							{
								short swap = this.GameBestListGame[j - 1];
								this.GameBestListGame[j - 1] = this.GameBestListGame[j];
								this.GameBestListGame[j] = swap;
							}
							else
							{
								break;
							}
						}
					}
					// Same sort by GameDay, latest first.
					for (int i = 0; i < listMax; i++)
					{
						for (int j = i; j > 0; j--)
						{
							if (this.GameDay[this.GameDayListGame[j]] > this.GameDay[this.GameDayListGame[j - 1]])
							{
								short swap = this.GameDayListGame[j - 1];
								this.GameDayListGame[j - 1] = this.GameDayListGame[j];
								this.GameDayListGame[j] = swap;
							}
							else
							{
								break;
							}
						}
					}
					// The world only advances on the main screen with no event pending, so queued
					// events freeze time.
					if (this.MainMode == 0 && this.EventMax == 0)
					{
						// True only on the last hour of the day, before TimeHour rolls over, so
						// the save happens once per day.
						if (this.TimeHour + 1 >= this.TimeDayWidth)
						{
							this.AutoSave();
						}
						if (this.RefreshEvent[1] >= 1)
						{
							this.RefreshEvent[1]--;
							this.EventGChange(0, this.KaishaOffice);
							this.EventGChange(1, this.DDFloor + 3);
						}
						if (this.InfoMax > 0 && this.InfoTime > 0)
						{
							this.InfoTime--;
						}
						// Cleared every tick. It is set only at one checkpoint and read later in
						// the same tick.
						this.ItemRaikyakuRndGo = 0;
						// Each HelpTalk flag is set before its event is queued, so each help topic
						// is shown once.
						if (this.HelpTalk[0] == 0)
						{
							this.HelpTalk[0] = 1;
							this.SoundPlay(0, -1);
							this.AddEvent(14, 0, 0);
						}
						if (this.HelpTalk[9] == 0 && this.KaishaData >= PINCH_SACLE_PADDING)
						{
							this.HelpTalk[9] = 1;
							this.AddEvent(14, 9, 0);
						}
						if (this.HelpTalk[15] == 0 && this.Shikin >= 12000)
						{
							this.HelpTalk[15] = 1;
							this.AddEvent(14, 15, 0);
						}
						if (this.Shikin > 5000 && this.GameMax >= 2 && this.HelpTalk[13] == 0)
						{
							this.HelpTalk[13] = 1;
							this.AddEvent(14, 13, 0);
						}
						this.KaishaFanMax = 0;
						// Sums the 5×2 GameZinko grid. i % 5 is the row and i / 5 the column, so i
						// = 0..4 reads column 0 and i = 5..9 reads column 1.
						for (int i = 0; i < 10; i++)
						{
							this.KaishaFanMax += this.GameZinko[i % 5][i / 5];
						}
						// Once set to 1 it counts up and returns to 0 at 10. While nonzero, no
						// other rested person may leave the rest point.
						if (this.HumanKaburanai > 0)
						{
							this.HumanKaburanai++;
							if (this.HumanKaburanai >= 10)
							{
								this.HumanKaburanai = 0;
							}
						}
						for (int i = 0; i < this.HumanMax; i++)
						{
							if (this.HumanEnabled[i] > 0 && this.HumanFukiTime[i] > 0)
							{
								this.HumanFukiTime[i]--;
							}
						}
						// Slot 0 is the head of the message queue. The scan stops at the first
						// slot whose time is 0, so live messages must stay packed from slot 0.
						// Other slots count down only while above 16, then hold. The head counts
						// down to 0 and then everything shifts up one slot. Counting pauses while
						// a menu or form is open.
						for (int k = 0; k < this.MessageTime.Length; k++)
						{
							if (this.MessageTime[k] > 0)
							{
								if (k > 0 && this.MessageTime[k] > 16)
								{
									if (this.ModeMenu == 0 && this.ModeForm == 0)
									{
										this.MessageTime[k]--;
									}
								}
								else
								{
									if (k == 0 && this.ModeMenu == 0 && this.ModeForm == 0)
									{
										this.MessageTime[k]--;
									}
									if (k == 0 && this.MessageTime[k] == 0)
									{
										// Shifts every message up one slot and clears the last
										// one. A null text is replaced with an empty string so no
										// null moves forward.
										for (int l = 0; l < this.MessageTime.Length - 1; l++)
										{
											if (this.MessageText[l + 1] == null)
											{
												this.MessageText[l + 1] = string.Empty;
											}
											this.MessageText[l] = this.MessageText[l + 1];
											this.MessageTime[l] = this.MessageTime[l + 1];
											this.MessageGraph[l] = this.MessageGraph[l + 1];
										}
										this.MessageText[this.MessageTime.Length - 1] = string.Empty;
										this.MessageTime[this.MessageTime.Length - 1] = 0;
										this.MessageGraph[this.MessageTime.Length - 1] = 0;
									}
								}
								// The chime plays on the first tick after a message arrives, when
								// the count has dropped exactly one below its start value.
								if (this.ModeMenu == 0 && this.ModeForm == 0 && this.MessageMaxTime[k] - this.MessageTime[k] == 1)
								{
									this.SoundPlay(1, 3);
								}
							}
							else
							{
								break;
							}
						}
						// Image references are dropped and hardware image slots reset to −1 every
						// tick, so later drawing has to load them again.
						if (this.imgEvent != null)
						{
							this.imgEvent = null;
						}
						for (int m = 0; m < this.imgHard.Length; m++)
						{
							if (this.imgHard[m] != null)
							{
								this.imgHard[m] = null;
							}
						}
						for (int n = 0; n < this.imgHardware_list.Length; n++)
						{
							this.imgHardware_list[n] = -1;
						}
						this.TimeHour++;
						if (this.TimeHour >= this.TimeDayWidth)
						{
							this.TimeHour = 0;
							this.TimeDay++;
							// Index 0 is the current period, and each rollover shifts history
							// right, dropping the oldest entry. All rows are assumed to share the
							// length of row 0.
							for (int k = 0; k < this.HanbaiWeekly.Length; k++)
							{
								if (this.HanbaiGame[k] >= 0)
								{
									for (int l = 0; l < this.HanbaiWeekly[0].Length - 1; l++)
									{
										this.HanbaiWeekly[k][this.HanbaiWeekly[k].Length - l - 1] = this.HanbaiWeekly[k][this.HanbaiWeekly[k].Length - l - 2];
										this.HanbaiChart[k][this.HanbaiWeekly[k].Length - l - 1] = this.HanbaiChart[k][this.HanbaiWeekly[k].Length - l - 2];
									}
									this.HanbaiWeekly[k][0] = 0;
									this.HanbaiChart[k][0] = 0;
								}
							}
							// The three slots of SyusiList and SyukkaList are totals over three
							// spans: [2] cleared every day, [1] every 4 days, [0] every
							// DebugFaceMax days. Sales add to all three.
							for (int k = 0; k < this.SyusiList.Length; k++)
							{
								this.SyusiList[k][0][2] = 0;
								this.SyusiList[k][1][2] = 0;
							}
							this.SyukkaList[2] = 0;
							if (this.TimeDay % 4 + 1 == 1)
							{
								for (int k = 0; k < this.SyusiList.Length; k++)
								{
									this.SyusiList[k][0][1] = 0;
									this.SyusiList[k][1][1] = 0;
								}
								this.SyukkaList[1] = 0;
								// Decays only while above 30, so this path never takes KaishaNinki
								// below 30.
								if (this.KaishaNinki > 30 && this.Rndm(3) == 0)
								{
									this.KaishaNinki--;
								}
							}
							if (this.TimeDay % DebugFaceMax + 1 == 1)
							{
								for (int k = 0; k < this.SyusiList.Length; k++)
								{
									this.SyusiList[k][0][0] = 0;
									this.SyusiList[k][1][0] = 0;
								}
								this.SyukkaList[0] = 0;
								// Snapshot of the same 5×2 GameZinko sum as KaishaFanMax, taken at
								// the start of the span.
								this.GameKakoZinko = 0;
								for (int k = 0; k < 10; k++)
								{
									this.GameKakoZinko += this.GameZinko[k % 5][k / 5];
								}
							}
							// TimeDay / 4 − TimeDay / DebugFaceMax * 12 + 1 acts as the 1-based
							// month (tested against 1..12), TimeDay % 4 + 1 as the week within it
							// (1..4), and TimeDay / DebugFaceMax + 1 as the year. For example,
							// TimeDay 9 gives week 2.
							if (this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12 + 1 == 7 && this.TimeDay % 4 + 1 == 1 && this.KaishaOffice >= 1)
							{
								this.AddEvent(8, 0, 0);
							}
							if (this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12 + 1 == 12 && this.TimeDay % 4 + 1 == 3 && this.KaishaOffice >= 1)
							{
								this.AddEvent(2, 0, 1);
							}
							if (this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12 + 1 == 1 || this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12 + 1 == 7)
							{
								if (this.TimeDay % 4 + 1 == 1)
								{
									this.CommonCode(5);
								}
							}
							if (this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12 + 1 == 1 && this.TimeDay % 4 + 1 == 2 && this.HelpTalk[7] == 1)
							{
								this.HelpTalk[7] = 2;
								this.AddEvent(20, 1, 0);
							}
							// Not guarded by a flag, so the event is queued on every rollover that
							// meets the condition.
							if (MyConfig.TRIAL_VERSION && this.TimeDay / DebugFaceMax + 1 >= 4 && this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12 + 1 >= 4 && this.TimeDay % 4 + 1 >= 1)
							{
								this.AddEvent(CrossDendo, 0, 0);
							}
							// Release day moves a game from state 1 to state 2. Later states are
							// 3, sale ended, and 4, slot released.
							for (int k = 0; k < this.GameEnabled.Length; k++)
							{
								if (this.GameEnabled[k] == 1 && this.GameDay[k] == this.TimeDay)
								{
									if (this.EventCall[21] == 0)
									{
										this.EventCall[21] = 1;
									}
									this.GameEnabled[k] = 2;
									this.AddMessage(StringUtil.Replace(GameForm.LT("<0> 発売"), this.GameTitle[k]));
									// The values are replaced, not added to, and only while below
									// 30 and 50 respectively.
									if (this.MyHardEnabled == 2)
									{
										if (this.MyHardBonus < 30)
										{
											this.MyHardBonus = this.GameCrossTen[k];
										}
										if (this.MyHardNinkiLong < 50)
										{
											this.MyHardNinkiLong = this.GameCrossTen[k] * 3;
										}
									}
								}
							}
							if (this.MyHardEnabled == 1)
							{
								this.MyHardEnabled = 2;
								this.AddMessage(StringUtil.Replace(GameForm.LT("<0> 発売"), this.HardName[this.HardPointIndex[this.MyHardPoint]]));
							}
							int baseSales = 0;
							if (this.KaishaOffice == 0)
							{
								baseSales = 4000;
							}
							else if (this.KaishaOffice == 1)
							{
								baseSales = 8000;
							}
							else if (this.KaishaOffice == 2)
							{
								baseSales = 1200;
							}
							int ninkiTotal = 0;
							int activeCount = 0;
							// Both scratch buffers are reallocated whenever HardMax changes length
							// and are reused otherwise. TUpDown_1 collects indices of hardware
							// with state 2 and is then sorted by popularity, highest first.
							if (Anim.TUpDown_1 == null || Anim.TUpDown_1.Length != this.HardMax)
							{
								Anim.TUpDown_1 = new int[this.HardMax];
							}
							else
							{
								Anim.Init(Anim.TUpDown_1);
							}
							if (Anim.TNinki_1 == null || Anim.TNinki_1.Length != this.HardMax)
							{
								Anim.TNinki_1 = new int[this.HardMax];
							}
							else
							{
								Anim.Init(Anim.TNinki_1);
							}
							for (int k = 0; k < this.HardMax; k++)
							{
								if (this.HardEnabled[k] == 2)
								{
									ninkiTotal += this.HardNinki[k] + this.HardUpNinki[k];
									Anim.TNinki_1[k] = this.HardNinki[k] + this.HardUpNinki[k];
									Anim.TUpDown_1[activeCount++] = k;
								}
							}
							for (int k = 0; k < activeCount; k++)
							{
								for (int l = k; l > 0; l--)
								{
									if (this.HardNinki[Anim.TUpDown_1[l]] + this.HardUpNinki[Anim.TUpDown_1[l]] > this.HardNinki[Anim.TUpDown_1[l - 1]] + this.HardUpNinki[Anim.TUpDown_1[l - 1]])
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
							// The factors go by rank position and are applied one after another.
							// With three or fewer machines on sale, the leader also receives one
							// of the bottom factors on top of its leader factor.
							Anim.TNinki_1[Anim.TUpDown_1[0]] = Anim.TNinki_1[Anim.TUpDown_1[0]] * 120 / DLGID_TESTLIMIT;
							if (activeCount - 1 >= 0)
							{
								Anim.TNinki_1[Anim.TUpDown_1[activeCount - 1]] = Anim.TNinki_1[Anim.TUpDown_1[activeCount - 1]] * 50 / DLGID_TESTLIMIT;
							}
							if (activeCount - 2 >= 0)
							{
								Anim.TNinki_1[Anim.TUpDown_1[activeCount - 2]] = Anim.TNinki_1[Anim.TUpDown_1[activeCount - 2]] * 70 / DLGID_TESTLIMIT;
							}
							if (activeCount - 3 >= 0)
							{
								Anim.TNinki_1[Anim.TUpDown_1[activeCount - 3]] = Anim.TNinki_1[Anim.TUpDown_1[activeCount - 3]] * 85 / DLGID_TESTLIMIT;
							}
							for (int k = 0; k < this.HardMax; k++)
							{
								if (this.HardEnabled[k] == 2 && this.HardPoint[k] != this.MyHardPoint)
								{
									// Each rival machine's share is baseSales × its scaled
									// popularity / the unscaled total. For example, 8000 × 30 /
									// 120 = 2000 before the popularity and month factors. The
									// player's own machine is skipped here and sold further down.
									int sales = baseSales * Anim.TNinki_1[k] / ninkiTotal;
									sales = sales * (DLGID_TESTLIMIT + this.HardUpNinki[k] * 2) / DLGID_TESTLIMIT;
									sales = sales * this.KoubaiMonth[this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12] / DLGID_TESTLIMIT;
									this.HardSyukka[k] += sales;
									if (this.HardSyukka[k] > 500000000)
									{
										this.HardSyukka[k] = 500000000;
									}
								}
							}
							// Queued on every rollover while the hardware stays in state 1 past
							// its scheduled day.
							for (int k = 0; k < this.HardMax; k++)
							{
								if (this.HardEnabled[k] == 1 && this.HardYoteiDay[k] <= this.TimeDay)
								{
									this.AddEvent(2, k, 0);
								}
							}
							// Deadlines count down once per day. The event is queued on each day
							// the deadline is at or below 0 while the entry stays in state 2.
							for (int k = 0; k < this.ZyuchuEnabled.Length; k++)
							{
								if (this.ZyuchuEnabled[k] == 2)
								{
									this.ZyuchuSimekiri[k]--;
									if (this.ZyuchuSimekiri[k] <= 0)
									{
										this.AddEvent(4, k, 0);
									}
								}
							}
							this.CallZyuchuList();
							if (this.GameEndYear < this.TimeDay / DebugFaceMax + 1 && this.EventCall[VIEW_Y] == 0)
							{
								this.EventCall[VIEW_Y] = 1;
								this.AddEvent(30, 0, 0);
							}
						}
						// The checkpoints below each match a single hour, so each fires at most
						// once per day. They are fractions of TimeDayWidth scaled by
						// DLGID_TESTLIMIT.
						if (this.TimeHour == this.TimeDayWidth * 50 / DLGID_TESTLIMIT)
						{
							for (int i = 0; i < this.HardMax; i++)
							{
								if (this.HardEnabled[i] == 2 && this.HardEndDay[i] > 0)
								{
									// Queues a notice 12 days ahead of the end, then moves the
									// hardware to state 3 on the day itself.
									if (this.HardEndDay[i] - 12 == this.TimeDay)
									{
										this.AddEvent(MAINMENU_SIZE_H, i, 0);
									}
									if (this.HardEndDay[i] == this.TimeDay)
									{
										this.AddMessage(StringUtil.Replace(GameForm.LT("<0>の販売が終了"), this.HardName[i]));
										this.HardEnabled[i] = 3;
									}
								}
							}
						}
						if (this.TimeHour == this.TimeDayWidth * 70 / DLGID_TESTLIMIT)
						{
							if (this.BosyuKetteiDay > 0)
							{
								this.BosyuKetteiDay--;
								if (this.BosyuKetteiDay == 0)
								{
									this.AddEvent(3, 0, 0);
								}
							}
							if (this.HelpTalk[4] == 1)
							{
								this.HelpTalk[4] = 2;
								this.AddEvent(14, 4, 0);
							}
							if (this.KikakuMode == 0 || this.KikakuMode == 1)
							{
								// KikakuSigotoNow × DLGID_TESTLIMIT / KikakuSigotoMax is project
								// progress on the DLGID_TESTLIMIT scale, used throughout.
								// KikakuEventTime[5] limits this to once per project.
								if (this.KikakuSigotoNow > 0 && this.KikakuSigotoNow * DLGID_TESTLIMIT / this.KikakuSigotoMax >= 60 && this.KikakuEventTime[5] == 0)
								{
									this.KikakuEventTime[5] = 1;
									int renzoku = 0;
									if (this.KikakuRenzokuZyanru == 2 && this.KikakuRenzokuNaiyo == 2)
									{
										renzoku = 1;
									}
									else if (this.KikakuRenzokuZyanru == 2)
									{
										renzoku = 2;
									}
									else if (this.KikakuRenzokuNaiyo == 2)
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
						// Checked every tick inside the window. A level rises one tier (+10) per
						// check once its Houkou value reaches the table entry for the current tier
						// (level / 10 within 1..4).
						if (this.KikakuMode == 0 || this.KikakuMode == 1)
						{
							if (this.KikakuSigotoNow > 0)
							{
								if (this.KikakuSigotoNow * DLGID_TESTLIMIT / this.KikakuSigotoMax >= 20 && this.KikakuSigotoNow * DLGID_TESTLIMIT / this.KikakuSigotoMax <= VIEW_Y)
								{
									for (int i = 0; i < this.ZyanruMax; i++)
									{
										if (this.ZyanruEnabled[i] >= 2 && this.ZyanruLevel[i] / 10 >= 1 && this.ZyanruLevel[i] / 10 <= 4 && ZyanruHoukouLevel[this.ZyanruLevel[i] / 10] <= this.ZyanruHaveHoukou[i])
										{
											if (MyConfig.PRINT)
											{
												Print(this.ZyanruName[i] + "レベルアップ" + this.ZyanruLevel[i] / 10);
											}
											this.ZyanruLevel[i] += 10;
											this.AddEvent(23, 0, i);
										}
									}
								}
								if (this.KikakuSigotoNow * DLGID_TESTLIMIT / this.KikakuSigotoMax >= 30 && this.KikakuSigotoNow * DLGID_TESTLIMIT / this.KikakuSigotoMax <= CrossDendo)
								{
									for (int i = 0; i < this.NaiyoMax; i++)
									{
										if (this.NaiyoEnabled[i] >= 2 && this.NaiyoLevel[i] / 10 >= 1 && this.NaiyoLevel[i] / 10 <= 4 && NaiyoHoukouLevel[this.NaiyoLevel[i] / 10] <= this.NaiyoHaveHoukou[i])
										{
											// Unlike the Zyanru branch, NaiyoHaveHoukou is reset
											// to exactly the threshold it passed.
											this.NaiyoHaveHoukou[i] = NaiyoHoukouLevel[this.NaiyoLevel[i] / 10];
											if (MyConfig.PRINT)
											{
												Print(this.NaiyoName[i] + "レベルアップ" + this.NaiyoLevel[i] + " " + this.NaiyoHaveHoukou[i]);
											}
											this.NaiyoLevel[i] += 10;
											this.AddEvent(23, 1, i);
										}
									}
								}
							}
						}
						if (this.TimeHour == this.TimeDayWidth * 30 / DLGID_TESTLIMIT)
						{
							for (int i = 0; i < this.GameEnabled.Length; i++)
							{
								if (this.GameEnabled[i] == 2)
								{
									// The break allows only one sales event per checkpoint.
									// Setting the entry to −1 marks it used.
									if (this.TimeDay - this.GameDay[i] >= 5 && this.Rndm(2) == 0 && this.HanbaiEvent[this.GameHanbai[i]][1] >= 0)
									{
										this.AddEvent(18, this.HanbaiEvent[this.GameHanbai[i]][1], i);
										this.HanbaiEvent[this.GameHanbai[i]][1] = -1;
										break;
									}
									// HanbaiEvent[..][4] stores review rank + 1, so 0 keeps
									// meaning no review yet. For example, a GameCrossTen of 20
									// gives rank 0 or 1.
									if (this.HanbaiEvent[this.GameHanbai[i]][4] == 0 && this.GameCrossTen[i] >= 18)
									{
										int reviewRank = -1;
										if (this.Rndm(4) == 0)
										{
											if (this.GameCrossTen[i] <= 18)
											{
												reviewRank = 0;
											}
											else if (this.GameCrossTen[i] <= 20)
											{
												reviewRank = this.Rndm(4) / 2;
											}
											else if (this.GameCrossTen[i] <= DebugBodyMax)
											{
												reviewRank = 1 + this.Rndm(5) / 2;
											}
											else if (this.GameCrossTen[i] <= 30)
											{
												reviewRank = 2 + this.Rndm(5) / 2;
											}
											else if (this.GameCrossTen[i] <= 35)
											{
												reviewRank = 3 + this.Rndm(4) / 2;
											}
											else if (this.GameCrossTen[i] <= PINCH_SACLE_PADDING)
											{
												reviewRank = 4;
											}
											if (reviewRank >= 0 && this.Rndm(DLGID_TESTLIMIT) <= 55)
											{
												this.HanbaiEvent[this.GameHanbai[i]][4] = reviewRank + 1;
												this.AddEvent(19, reviewRank, i);
											}
										}
									}
								}
							}
						}
						// EventCall[21] goes 0 → 1 on a release day, then 1 → 2 here, so the event
						// fires once after the first release.
						if (this.TimeHour == this.TimeDayWidth * 15 / DLGID_TESTLIMIT && this.EventCall[21] == 1)
						{
							this.EventCall[21] = 2;
							this.AddEvent(28, 0, 0);
						}
						if (this.TimeHour == this.TimeDayWidth * 60 / DLGID_TESTLIMIT)
						{
							// At most one news item from the scan at the end is queued per
							// checkpoint. The scripted NewsTalk items below do not check
							// newsCalled, so several can still fire together.
							int newsCalled = 0;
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
							int bestHonsu = 0;
							for (int i = 0; i < 10; i++)
							{
								if (bestHonsu < this.KaishaBestHonsu[i])
								{
									bestHonsu = this.KaishaBestHonsu[i];
								}
							}
							// Milestone flags 70..74 go 0 → 1 when reached and 1 → 2 when their
							// news flag is raised below.
							if (this.EventCall[70] == 0 && bestHonsu >= 300000)
							{
								this.EventCall[70] = 1;
							}
							if (this.EventCall[71] == 0 && bestHonsu >= 1000000)
							{
								this.EventCall[71] = 1;
							}
							if (this.EventCall[72] == 0 && bestHonsu >= 5000000 && this.TaisyoZyusyoMax[4] >= 1)
							{
								this.EventCall[72] = 1;
							}
							if (this.EventCall[73] == 0 && bestHonsu >= 10000000 && this.TaisyoZyusyoMax[4] >= 3)
							{
								this.EventCall[73] = 1;
							}
							if (this.EventCall[74] == 0 && bestHonsu >= 20000000 && this.TimeDay / DebugFaceMax + 1 >= 14 && this.TaisyoZyusyoMax[4] >= 5 && this.GameDexSaiko >= 50000)
							{
								this.EventCall[74] = 1;
							}
							// Returns the hardware from state 3 to state 1, making it announced
							// again.
							if (bestHonsu >= 16000000 && this.TaisyoZyusyoMax[4] >= 2 && this.HardEnabled[this.HardPointIndex[24]] == 3)
							{
								this.HardEnabled[this.HardPointIndex[24]] = 1;
							}
							if (bestHonsu >= 20000000 && this.TaisyoZyusyoMax[4] >= 5 && this.GameDexSaiko >= 50000 && this.HardEnabled[this.HardPointIndex[23]] == 3)
							{
								this.HardEnabled[this.HardPointIndex[23]] = 1;
							}
							int hardOnSale = 0;
							for (int i = 0; i < this.HardMax; i++)
							{
								if (this.HardEnabled[i] == 2)
								{
									hardOnSale++;
								}
							}
							if (hardOnSale >= 4)
							{
								Anim.TEventGo_1[0] = 1;
							}
							if (this.TimeDay >= 16)
							{
								Anim.TEventGo_1[5] = 1;
							}
							if (this.TimeDay >= 65)
							{
								Anim.TEventGo_1[8] = 1;
							}
							if (this.TimeDay >= 262)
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
							if (Anim.TZyanruPointList_1 == null)
							{
								Anim.TZyanruPointList_1 = new int[24][];
								for (int i = 0; i < Anim.TZyanruPointList_1.Length; i++)
								{
									Anim.TZyanruPointList_1[i] = new int[this.GameEnabled.Length];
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
									Anim.TNaiyoPointList_1[i] = new int[this.GameEnabled.Length];
								}
							}
							else
							{
								Anim.Init(Anim.TNaiyoPointList_1);
							}
							// Slot 0 is skipped. TZisyaList_1 holds 10 entries, so at most 10
							// occupied slots are expected.
							for (int i = 1; i < this.KaishaZisyaMax; i++)
							{
								if (this.ZisyaSyain[i] >= 0)
								{
									Anim.TZisyaList_1[zisyaCount++] = i;
									int skilledJobs = 0;
									for (int j = 0; j < 8; j++)
									{
										if (this.SyainJobLevel[this.ZisyaSyain[i]][j] >= 5)
										{
											skilledJobs++;
										}
									}
									if (skilledJobs >= 3 && Anim.TEventGo_1[1] == 0)
									{
										Anim.TEventGo_1[1] = 1;
										Anim.TEventData_1[1] = this.ZisyaSyain[i];
									}
								}
							}
							for (int i = 0; i < this.HardMax; i++)
							{
								if (this.HardEnabled[i] == 2 && this.HardSyukka[i] >= 1000000)
								{
									Anim.TEventGo_1[2] = 1;
									Anim.TEventData_1[2] = i;
								}
							}
							for (int i = 0; i < this.GameEnabled.Length; i++)
							{
								if (this.GameEnabled[i] == 2)
								{
									// Buckets released games by ZyanruPoint and NaiyoPoint. Each
									// row is sized GameEnabled.Length so it can hold every game.
									Anim.TZyanruPointList_1[this.ZyanruPoint[this.GameZyanru[i]]][Anim.TZyanruPointMax_1[this.ZyanruPoint[this.GameZyanru[i]]]++] = i;
									Anim.TNaiyoPointList_1[this.NaiyoPoint[this.GameNaiyo[i]]][Anim.TNaiyoPointMax_1[this.NaiyoPoint[this.GameNaiyo[i]]]++] = i;
									if (this.GameSyukka[i] >= 1000000)
									{
										Anim.TEventGo_1[3] = 1;
										Anim.TEventData_1[3] = i;
									}
									if (this.GameSyukka[i] >= 2000000)
									{
										Anim.TEventGo_1[4] = 1;
										Anim.TEventData_1[4] = i;
									}
								}
							}
							if (this.KikakuMode == 7)
							{
								Anim.TEventGo_1[18] = 1;
							}
							for (int i = 0; i < 5; i++)
							{
								if (this.EventCall[70 + i] >= 1)
								{
									this.EventCall[70 + i] = 2;
									Anim.TEventGo_1[11 + i] = 1;
								}
							}
							if (this.KaishaOffice >= 1)
							{
								Anim.TEventGo_1[6] = 1;
								Anim.TEventData_1[6] = this.ZisyaSyain[Anim.TZisyaList_1[this.Rndm(zisyaCount)]];
							}
							if (this.KaishaOffice >= 2)
							{
								Anim.TEventGo_1[7] = 1;
								Anim.TEventData_1[7] = this.ZisyaSyain[Anim.TZisyaList_1[this.Rndm(zisyaCount)]];
							}
							if (this.Rndm(4) == 0 && this.GameMax >= 3)
							{
								Anim.TEventGo_1[PINCH_SACLE_PADDING] = 1;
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
								if (this.NewsTalk[60] == 1)
								{
									this.NewsTalk[60] = 2;
									this.AddEvent(21, 60, 0);
									newsCalled = 1;
								}
							}
							if (this.NewsTalk[46] == 1)
							{
								this.NewsTalk[46] = 2;
								this.AddEvent(21, 46, 0);
								newsCalled = 1;
							}
							if (this.NewsTalk[9] > 0 && this.NewsTalk[9] < 10)
							{
								this.AddEvent(21, 9, this.NewsTalk[9]);
								this.NewsTalk[9] = 10;
								newsCalled = 1;
							}
							if (this.NewsTalk[10] == 1)
							{
								this.NewsTalk[10] = 2;
								this.AddEvent(21, 10, 0);
								newsCalled = 1;
							}
							// EventCall[19] holds a day number. EventCall[20] counts the reminders
							// given, 0 → 1 → 2, for two reminders in all.
							if (this.EventCall[20] == 0 && this.GameMax > 0 && this.TimeDay - this.EventCall[19] > CrossDendo)
							{
								this.EventCall[20] += 1;
								this.AddEvent(24, 4, 0);
							}
							if (this.EventCall[20] == 1 && this.GameMax > 0 && this.TimeDay - this.EventCall[19] > 44)
							{
								this.EventCall[20] += 1;
								this.AddEvent(24, 4, 0);
							}
							this.EventCall[24]++;
							if (this.GameMax > 4 && this.TimeDay - this.EventCall[19] < 8 && this.EventCall[24] >= 140)
							{
								// The reset to a negative value adds a small random delay before
								// the counter can reach 140 again.
								this.EventCall[24] = -this.Rndm(10);
								this.AddEvent(21, 45, 0);
							}
							if (newsCalled == 0 && this.EventCall[1] >= 1 && this.EventCall[1] <= 3)
							{
								this.EventCall[1]++;
								if (this.EventCall[1] == 4)
								{
									this.AddEvent(15, 1, 0);
									newsCalled = 1;
								}
							}
							if (newsCalled == 0 && this.EventCall[15] == 0)
							{
								if (this.GameZinko[1][0] >= DLGID_TESTLIMIT || this.GameZinko[1][1] >= DLGID_TESTLIMIT)
								{
									this.EventCall[15] = 1;
									this.AddEvent(15, 15, 0);
								}
							}
							if (newsCalled == 0 && this.EventCall[16] == 0)
							{
								if (this.GameZinko[3][0] >= DLGID_TESTLIMIT || this.GameZinko[3][1] >= DLGID_TESTLIMIT)
								{
									this.EventCall[16] = 1;
									this.AddEvent(15, 16, 0);
								}
							}
							// The else-if chain allows at most one of these per checkpoint, in the
							// listed order.
							if (this.Rndm(3) == 0 && newsCalled == 0)
							{
								if (this.EventCall[30] == 0 && this.KaishaHoukouData[5] >= 120)
								{
									this.EventCall[30] = 1;
									this.AddEvent(15, 30, 0);
								}
								else if (this.EventCall[31] == 0 && this.KaishaHoukouData[0] >= DLGID_TESTLIMIT)
								{
									this.EventCall[31] = 1;
									this.AddEvent(15, 31, 0);
								}
								else if (this.EventCall[CrossDendo] == 0 && this.KaishaHoukouData[2] >= 50)
								{
									this.EventCall[CrossDendo] = 1;
									this.AddEvent(15, CrossDendo, 0);
								}
								else if (this.EventCall[33] == 0 && this.KaishaHoukouData[3] >= 80)
								{
									this.EventCall[33] = 1;
									this.AddEvent(15, 33, 0);
								}
								else if (this.EventCall[34] == 0 && this.KaishaHoukouData[7] >= DLGID_TESTLIMIT)
								{
									this.EventCall[34] = 1;
									this.AddEvent(15, 34, 0);
								}
							}
							if (this.EventCall[17] == 0 && this.Shikin <= 500)
							{
								this.EventCall[17] = 1;
								this.AddEvent(27, 0, 0);
							}
							// Only the first 64 of the 80 flag slots are scanned. The
							// lowest-numbered unsent flag wins.
							for (int i = 0; i < 64; i++)
							{
								if (newsCalled == 0 && Anim.TEventGo_1[i] == 1 && this.NewsTalk[i] == 0)
								{
									this.NewsTalk[i] = 1;
									this.AddEvent(21, i, Anim.TEventData_1[i]);
									newsCalled = 1;
									break;
								}
							}
						}
						if (this.TimeHour == this.TimeDayWidth * 70 / DLGID_TESTLIMIT && (this.TimeDay / DebugFaceMax + 1) % 4 == 0 && this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12 + 1 == 4 && this.TimeDay % 4 + 1 == 3)
						{
							this.AddEvent(VIEW_Y, 0, 0);
						}
						if (this.TimeHour == this.TimeDayWidth * 80 / DLGID_TESTLIMIT)
						{
							if (this.KikakuMode == 0 || this.KikakuMode == 1)
							{
								if (this.KikakuSigotoNow > 0 && this.KikakuEventTime[0] == 0)
								{
									// When progress is at 90 or more, the first parameter reaching
									// 120 with the bonus wins. In KikakuMode 1 below that, the
									// last qualifying parameter wins because the loop does not
									// break.
									int hitPara = -1;
									int kumiType = KumiZyanruNaiyo[this.ZyanruPoint[this.KikakuZyanru]][this.NaiyoPoint[this.KikakuNaiyo]];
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
										if (this.KikakuPara[1] >= DLGID_TESTLIMIT)
										{
											kumiBonus = 20;
										}
										else
										{
											kumiBonus = -30;
										}
									}
									if (this.KikakuSigotoNow * DLGID_TESTLIMIT / this.KikakuSigotoMax >= 90)
									{
										for (int i = 0; i < 4; i++)
										{
											if (this.KikakuPara[i] + kumiBonus >= 120)
											{
												hitPara = i;
												break;
											}
										}
									}
									else if (this.KikakuMode == 1)
									{
										for (int i = 0; i < 4; i++)
										{
											if (this.KikakuPara[i] + kumiBonus >= 80 && this.Rndm(PINCH_SACLE_PADDING) == 0)
											{
												hitPara = i;
											}
										}
									}
									if (hitPara >= 0)
									{
										// Uses the parameter without kumiBonus. For example, 135
										// gives (135 − 80) / 10 = 5. The level is clamped to 5..11
										// and is therefore never 0, so KikakuEventTime[0] blocks
										// any repeat.
										eventLevel = (this.KikakuPara[hitPara] - 80) / 10;
										if (eventLevel < 5)
										{
											eventLevel = 5;
										}
										if (eventLevel >= 11)
										{
											eventLevel = 11;
											if (this.SyainEnabled[this.SyainPointIndex[94]] == 2 && this.Rndm(3) == 0)
											{
												eventLevel = 12;
											}
										}
										this.KikakuEventTime[0] = eventLevel;
										this.AddEvent(9, this.KikakuEventTime[0], hitPara);
									}
								}
							}
						}
						// ItemRaikyakuRndGo is cleared at the start of every tick, so the
						// substitution below only happens if a visitor is at point 101 in this
						// same tick.
						if (this.TimeHour == this.TimeDayWidth * 30 / DLGID_TESTLIMIT && this.TimeDay / DebugFaceMax + 1 >= 2 && this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12 + 1 == 5 && this.TimeDay % 4 + 1 == 1)
						{
							this.ItemRaikyakuRndGo = 1;
						}
						// EventCall[14] is a cooldown, lowered once per qualifying day. After an
						// offer it is set to 7.
						if (this.TimeDay / DebugFaceMax + 1 >= 4 && this.TimeHour == this.TimeDayWidth * PINCH_SACLE_PADDING / DLGID_TESTLIMIT && this.KaishaOffice < 2 && this.GameMax > 0 && this.TimeDay % 4 + 1 == 3)
						{
							if (this.EventCall[14] > 0)
							{
								this.EventCall[14]--;
							}
							int awardCount = 0;
							if (this.TaisyoZyusyoMax[0] > 0)
							{
								awardCount++;
							}
							if (this.TaisyoZyusyoMax[1] > 0)
							{
								awardCount++;
							}
							if (this.TaisyoZyusyoMax[2] > 0)
							{
								awardCount++;
							}
							if (this.KaishaOffice == 0 || (this.KaishaOffice == 1 && awardCount >= 2))
							{
								if (OfficeHikkosiHiyou[this.KaishaOffice] * 120 / DLGID_TESTLIMIT <= this.Shikin && this.EventCall[14] == 0)
								{
									this.EventCall[14] = 7;
									this.AddEvent(10, 0, 0);
								}
							}
						}
						// Runs when the hour is a multiple of 50, or once on demand via
						// ZyanruNaiyoNextCheck.
						if (this.TimeHour % 50 == 0 || this.ZyanruNaiyoNextCheck == 1)
						{
							this.ZyanruNaiyoNextCheck = 0;
							this.ZyanruOK();
							this.NaiyoOK();
						}
						if (this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12 + 1 == 3 && this.TimeDay % 4 + 1 == 4 && this.TimeHour == this.TimeDayWidth - 1)
						{
							this.AddEvent(20, 0, 0);
						}
						// Chart ranks are set once per day, on the last hour. Slots holding 999
						// are skipped.
						if (this.TimeHour == this.TimeDayWidth - 1)
						{
							for (int i = 0; i < this.HanbaiWeekly.Length; i++)
							{
								if (this.HanbaiGame[i] >= 0 && this.HanbaiGame[i] != 999)
								{
									int weekly = this.HanbaiWeekly[i][0];
									int chartScale = DLGID_TESTLIMIT;
									int rank = 0;
									// chartScale equals DLGID_TESTLIMIT, so every bracket factor
									// is 1. Weekly 27500 gives 10 + 12500 × 20 / 25000 = 20, plus
									// Rndm(3).
									if (weekly < 15000 * (chartScale / DLGID_TESTLIMIT))
									{
										rank = 31;
									}
									else if (weekly < 40000 * (chartScale / DLGID_TESTLIMIT))
									{
										rank = 10 + (40000 - weekly) * 20 / 25000 + this.Rndm(3);
									}
									else if (weekly < 55000 * (chartScale / DLGID_TESTLIMIT))
									{
										rank = 9 + this.Rndm(4);
									}
									else if (weekly < 75000 * (chartScale / DLGID_TESTLIMIT))
									{
										rank = 8 + this.Rndm(3);
									}
									else if (weekly < 90000 * (chartScale / DLGID_TESTLIMIT))
									{
										rank = 6 + this.Rndm(2);
									}
									else if (weekly < 120000 * (chartScale / DLGID_TESTLIMIT))
									{
										rank = 5 + this.Rndm(2);
									}
									else if (weekly < 160000 * (chartScale / DLGID_TESTLIMIT))
									{
										rank = 3 + this.Rndm(3);
									}
									else if (weekly < 230000 * (chartScale / DLGID_TESTLIMIT))
									{
										rank = 3 + this.Rndm(2);
									}
									else if (weekly < 310000 * (chartScale / DLGID_TESTLIMIT))
									{
										rank = 2 + this.Rndm(2);
									}
									else
									{
										rank = 1;
									}
									// The bracket just above 15000 can produce up to 32, so ranks
									// are clamped to 31, the value also used for below 15000.
									if (rank > 31)
									{
										rank = 31;
									}
									if (this.TimeDay - this.GameDay[this.HanbaiGame[i]] >= 0)
									{
										this.HanbaiChart[i][0] = rank;
									}
									// GameTopChart 0 means the title has never charted. Otherwise
									// it holds the best (lowest) rank seen.
									if (this.GameTopChart[this.HanbaiGame[i]] == 0 || this.GameTopChart[this.HanbaiGame[i]] > this.HanbaiChart[i][0])
									{
										this.GameTopChart[this.HanbaiGame[i]] = this.HanbaiChart[i][0];
									}
									if (this.TimeDay - this.GameDay[this.HanbaiGame[i]] == 0)
									{
										this.AddEvent(11, i, 0);
									}
								}
							}
						}
						// Sales run every TimeDayWidth / TimeWeekHanbai hours. TimeWeekHanbai must
						// be nonzero and no larger than TimeDayWidth, or this modulo divides by
						// zero.
						if (this.TimeHour % (this.TimeDayWidth / this.TimeWeekHanbai) == 0)
						{
							for (int i = 0; i < this.GameEnabled.Length; i++)
							{
								if (this.GameEnabled[i] == 2)
								{
									// Sales per tick. For example, ninkiLong 20, bonus 0 and
									// GameNinki 100 give 20 × 10 + 400 / 10 = 240, then +10 = 250,
									// then × 100 / 200 = 125, before the hardware, fan, length and
									// month factors.
									int ninkiLong = this.HanbaiNinkiLong[this.GameHanbai[i]];
									// The floor of 1 keeps the ninkiLong terms from dropping out
									// of the formula.
									if (ninkiLong < 1)
									{
										ninkiLong = 1;
									}
									int sales = (ninkiLong + this.HanbaiBonus[this.GameHanbai[i]] * 2) * 10 + ninkiLong * ninkiLong / 10;
									sales += this.GameNinki[i] / 10;
									sales = sales * this.GameNinki[i] / 200;
									sales = sales * (150 + this.HardSyukka[this.GameHard[i]] / 10000) / DLGID_TESTLIMIT;
									int fanRate = 0;
									int fanCount = this.KaishaFanMax;
									int dexBonus = 0;
									// From month 7 to 12, trade-show visitors count as extra fans.
									// For example, GameDexHuman 5000 adds half of DLGID_TESTLIMIT.
									if (this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12 + 1 >= 7 && this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12 + 1 <= 12)
									{
										if (this.GameDexHuman <= 10000)
										{
											dexBonus = this.GameDexHuman * DLGID_TESTLIMIT / 10000;
										}
										else if (this.GameDexHuman <= 50000)
										{
											dexBonus = DLGID_TESTLIMIT + (this.GameDexHuman - 10000) * 50 / 40000;
										}
										else
										{
											dexBonus = 150 + (this.GameDexHuman - 50000) * 50 / 50000;
										}
										fanCount += dexBonus;
									}
									// Piecewise fan multiplier. For example, fanCount 2500 gives
									// 180 + 500 × 50 / 1000 = 205.
									if (fanCount < 300)
									{
										fanRate = DLGID_TESTLIMIT + fanCount * 20 / 300;
									}
									else if (fanCount < 1000)
									{
										fanRate = 120 + (fanCount - 300) * PINCH_SACLE_PADDING / 700;
									}
									else if (fanCount < 2000)
									{
										fanRate = 140 + (fanCount - 1000) * PINCH_SACLE_PADDING / 1000;
									}
									else if (fanCount < 3000)
									{
										fanRate = 180 + (fanCount - 2000) * 50 / 1000;
									}
									else if (fanCount < 5000)
									{
										fanRate = 230 + (fanCount - 3000) * PINCH_SACLE_PADDING / 2000;
									}
									else
									{
										fanRate = 270 + (fanCount - 5000) * PINCH_SACLE_PADDING / 5000;
									}
									sales = sales * fanRate / DLGID_TESTLIMIT;
									// HanbaiLong counts down to the end of sale, so late in a
									// title's life the divisor grows. HanbaiLong = DebugBodyMax −
									// 4 divides sales by 4. The divisor is never below 1.
									if (this.HanbaiLong[this.GameHanbai[i]] < DebugBodyMax)
									{
										sales /= DebugBodyMax - this.HanbaiLong[this.GameHanbai[i]];
									}
									sales = sales * this.KoubaiMonth[this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12] / DLGID_TESTLIMIT;
									// Every title on sale sells at least one unit per sales tick.
									if (sales < 1)
									{
										sales = 1;
									}
									this.GameSyukka[i] += sales;
									// The milestone flags are company-wide and each fires only
									// once. They are checked independently, so one large jump can
									// queue several in the same tick.
									if (this.EventCall[4] == 0 && this.GameSyukka[i] >= 100000)
									{
										this.EventCall[4] = 1;
										this.AddEvent(17, i, 4);
									}
									if (this.EventCall[5] == 0 && this.GameSyukka[i] >= 250000)
									{
										this.EventCall[5] = 1;
										this.AddEvent(17, i, 5);
									}
									if (this.EventCall[6] == 0 && this.GameSyukka[i] >= 500000)
									{
										this.EventCall[6] = 1;
										this.AddEvent(17, i, 6);
									}
									if (this.EventCall[7] == 0 && this.GameSyukka[i] >= 1000000)
									{
										this.EventCall[7] = 1;
										this.AddEvent(17, i, 7);
									}
									if (this.EventCall[8] == 0 && this.GameSyukka[i] >= 2000000)
									{
										this.EventCall[8] = 1;
										this.AddEvent(17, i, 8);
									}
									if (this.EventCall[9] == 0 && this.GameSyukka[i] >= 5000000)
									{
										this.EventCall[9] = 1;
										this.AddEvent(17, i, 9);
									}
									if (this.EventCall[10] == 0 && this.GameSyukka[i] >= 10000000)
									{
										this.EventCall[10] = 1;
										this.AddEvent(17, i, 10);
									}
									if (this.EventCall[11] == 0 && this.GameSyukka[i] >= 20000000)
									{
										this.EventCall[11] = 1;
										this.AddEvent(17, i, 11);
									}
									// KaishaBestProject entries are packed from slot 0, and the
									// first −1 ends the list, so at most 10 best entries exist.
									// TUpDown_2 orders the slot numbers by KaishaBestHonsu,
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
										if (this.KaishaBestProject[j] == -1)
										{
											break;
										}
										Anim.TUpDown_2[bestCount++] = j;
									}
									for (int j = 0; j < bestCount; j++)
									{
										for (int k = j; k > 0; k--)
										{
											if (this.KaishaBestHonsu[Anim.TUpDown_2[k]] > this.KaishaBestHonsu[Anim.TUpDown_2[k - 1]])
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
										this.KaishaBestName[0] = this.GameTitle[i];
										this.KaishaBestHonsu[0] = this.GameSyukka[i];
										this.KaishaBestProject[0] = this.GameProject[i];
									}
									else
									{
										// The game's own project slot is updated in place.
										// Otherwise a new entry is appended, or, when all 10 are
										// used, it replaces the slot ranked lowest before this
										// tick's sales were added.
										int bestSlot = -1;
										for (int j = 0; j < bestCount; j++)
										{
											if (this.KaishaBestProject[Anim.TUpDown_2[j]] == this.GameProject[i])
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
										this.KaishaBestName[bestSlot] = this.GameTitle[i];
										this.KaishaBestHonsu[bestSlot] = this.GameSyukka[i];
										this.KaishaBestProject[bestSlot] = this.GameProject[i];
									}
									this.KaishaUriage += sales;
									if (this.KaishaBestGameHonsu < this.GameSyukka[i])
									{
										this.KaishaBestGameName = this.GameTitle[i];
										this.KaishaBestGameHonsu = this.GameSyukka[i];
										if (this.GameMax > 1 && this.HanbaiEvent[this.GameHanbai[i]][0] == 0)
										{
											this.HanbaiEvent[this.GameHanbai[i]][0] = 1;
											this.AddMessage(GameForm.LT("自社最高売上更新!!"));
										}
									}
									this.SyukkaList[0] += sales;
									this.SyukkaList[1] += sales;
									this.SyukkaList[2] += sales;
									this.HanbaiWeekly[this.GameHanbai[i]][0] += sales;
									// The unit price follows the installed base of the game's
									// hardware: up to 5,000,000 gives 700, up to 8,500,000 gives
									// 500, above that 300.
									int unitPrice = 700;
									if (this.HardSyukka[this.GameHard[i]] <= 5000000)
									{
										unitPrice = 700;
									}
									else if (this.HardSyukka[this.GameHard[i]] <= 8500000)
									{
										unitPrice = 500;
									}
									else
									{
										unitPrice = 300;
									}
									// Revenue is recomputed from the whole running unit total, and
									// only the difference goes to Calcu. If a hardware base
									// crosses a price tier, every past unit is repriced. For
									// example, 1,000,000 units at 700 is 70000; at 500 it is
									// 50000, so Calcu receives −20000. The math is done in long
									// because 20,000,000 × 700 would overflow an int.
									long total = (long)this.GameSyukka[i] * (long)unitPrice / 10000L;
									this.Calcu(total - this.GameUriage[i], 0);
									this.GameUriage[i] = (int)total;
									if (this.HanbaiBonus[this.GameHanbai[i]] > 0)
									{
										this.HanbaiBonus[this.GameHanbai[i]]--;
									}
									// Popularity decays by 1 on most sales ticks, skipping when
									// Rndm(42) is 0, and never goes below 10.
									if (this.HanbaiNinkiLong[this.GameHanbai[i]] > 0 && this.Rndm(42) != 0)
									{
										this.HanbaiNinkiLong[this.GameHanbai[i]]--;
									}
									if (this.HanbaiNinkiLong[this.GameHanbai[i]] < 10)
									{
										this.HanbaiNinkiLong[this.GameHanbai[i]] = 10;
									}
									// When HanbaiLong reaches 0 the title moves to state 3.
									// HanbaiTime then counts sales ticks until the slot is freed.
									if (this.HanbaiLong[this.GameHanbai[i]] > 0)
									{
										this.HanbaiLong[this.GameHanbai[i]]--;
										if (this.HanbaiLong[this.GameHanbai[i]] <= 0)
										{
											this.AddMessage(StringUtil.Replace(GameForm.LT("<0>の販売終了"), this.GameTitle[i]));
											this.AddMessage(StringUtil.Replace(GameForm.LT("売上は <0>本でした"), GameForm.UNI(string.Empty, (long)this.GameSyukka[i])));
											this.HanbaiTime[this.GameHanbai[i]] = 0;
											this.GameEnabled[i] = 3;
										}
									}
								}
								else if (this.GameEnabled[i] == 3)
								{
									this.HanbaiTime[this.GameHanbai[i]]++;
									if (this.HanbaiTime[this.GameHanbai[i]] > 10)
									{
										this.HanbaiTime[this.GameHanbai[i]] = 0;
										// Resets the info cursor if it points at the slot being
										// freed, and does so before HanbaiGame is cleared so the
										// comparison still sees this game.
										if (this.InfoMode[this.InfoIndex] == 1 && this.HanbaiGame[this.InfoList[this.InfoIndex]] == i)
										{
											this.InfoIndex = 0;
										}
										this.HanbaiGame[this.GameHanbai[i]] = -1;
										this.GameHanbai[i] = -1;
										this.GameEnabled[i] = 4;
									}
								}
							}
							// The player's hardware sales are shaped by how far HardSyukka has
							// reached MyHardMaxSyukka. Beyond 110% the value is set to 0, but the
							// floor of 1 below still applies.
							if (this.MyHardEnabled == 2)
							{
								int hardSales = 0;
								int hardNinkiLong = this.MyHardNinkiLong;
								hardSales = (hardNinkiLong + this.MyHardBonus * 2) * 10 + hardNinkiLong * this.MyHardNinki / 10;
								hardSales += this.MyHardNinki;
								hardSales = hardSales * this.MyHardNinki / 200;
								hardSales += DLGID_TESTLIMIT;
								if (this.MyHardLong < DebugBodyMax)
								{
									hardSales /= DebugBodyMax - this.MyHardLong;
								}
								int fanRate = 0;
								if (this.KaishaFanMax < 300)
								{
									fanRate = DLGID_TESTLIMIT + this.KaishaFanMax * 20 / 300;
								}
								else if (this.KaishaFanMax < 1000)
								{
									fanRate = 120 + (this.KaishaFanMax - 300) * PINCH_SACLE_PADDING / 700;
								}
								else if (this.KaishaFanMax < 2000)
								{
									fanRate = 140 + (this.KaishaFanMax - 1000) * DLGID_TESTLIMIT / 1000;
								}
								else if (this.KaishaFanMax < 3000)
								{
									fanRate = 200 + (this.KaishaFanMax - 2000) * 150 / 1000;
								}
								else if (this.KaishaFanMax < 5000)
								{
									fanRate = 250 + (this.KaishaFanMax - 3000) * 200 / 2000;
								}
								else
								{
									fanRate = 300 + (this.KaishaFanMax - 5000) * 250 / 5000;
								}
								hardSales = hardSales * fanRate / DLGID_TESTLIMIT;
								if (this.MyHardMaxSyukka * 110L / 100L < this.HardSyukka[this.HardPointIndex[this.MyHardPoint]])
								{
									hardSales = 0;
								}
								else if (this.MyHardMaxSyukka < this.HardSyukka[this.HardPointIndex[this.MyHardPoint]])
								{
									hardSales = this.Rndm(30) + (this.MyHardBonus + this.MyHardNinkiLong) * 2;
								}
								else if (this.MyHardMaxSyukka * 80L / 100L < this.HardSyukka[this.HardPointIndex[this.MyHardPoint]])
								{
									hardSales = hardSales * 50 / DLGID_TESTLIMIT;
								}
								hardSales = hardSales * this.KoubaiMonth[this.TimeDay / 4 - this.TimeDay / DebugFaceMax * 12] / DLGID_TESTLIMIT;
								if (hardSales < 1)
								{
									hardSales = 1;
								}
								this.HardSyukka[this.HardPointIndex[this.MyHardPoint]] += hardSales;
								this.HanbaiWeekly[this.MyHardHanbai][0] += hardSales;
								long hardTotal = this.HardSyukka[this.HardPointIndex[this.MyHardPoint]] * 120L / 10000L;
								// Same cumulative pattern as game revenue: MyHardKingaku holds the
								// last total, and only the change is booked.
								this.Calcu(hardTotal - this.MyHardKingaku, 0);
								this.MyHardKingaku = (int)hardTotal;
								if (this.MyHardBonus > 0)
								{
									this.MyHardBonus--;
								}
								// Own-hardware popularity decays the same way as games but stops
								// at 20. MyHardLong stops at 10, so its divisor is at most
								// DebugBodyMax − 10.
								if (this.MyHardNinkiLong > 20 && this.Rndm(42) != 0)
								{
									this.MyHardNinkiLong--;
								}
								if (this.MyHardNinkiLong < 20)
								{
									this.MyHardNinkiLong = 20;
								}
								if (this.MyHardLong > 10)
								{
									this.MyHardLong--;
								}
							}
						}
						this.KikakuDevelop = 0;
						if (this.KikakuSigotoNow > 0)
						{
							if (this.KikakuEventTime[6] == 0 && this.KikakuMode == 0)
							{
								int candidateCount = 0;
								int[] candidates = new int[4];
								for (int i = 0; i < 4; i++)
								{
									if (this.KikakuPara[i] >= 50)
									{
										candidates[candidateCount++] = i;
									}
								}
								if (candidateCount > 0)
								{
									this.AddEvent(DebugBodyMax, candidates[this.Rndm(candidateCount)], 0);
									this.KikakuEventTime[6] = 1;
								}
							}
							// KikakuZenkaiTime[0] is capped at one span of days. [3] cycles every
							// 7 days and resets to a small negative value, which adds jitter.
							this.KikakuZenkaiTime[0]++;
							if (this.KikakuZenkaiTime[0] > this.TimeDayWidth * DebugFaceMax)
							{
								this.KikakuZenkaiTime[0] = this.TimeDayWidth * DebugFaceMax;
							}
							this.KikakuZenkaiTime[1]++;
							this.KikakuZenkaiTime[2]++;
							this.KikakuZenkaiTime[3]++;
							if (this.KikakuZenkaiTime[3] >= this.TimeDayWidth * 7)
							{
								this.KikakuZenkaiTime[3] = -this.Rndm(5);
								if (this.KikakuSigotoNow * DLGID_TESTLIMIT / this.KikakuSigotoMax >= 20)
								{
									int roll = this.Rndm(DLGID_TESTLIMIT);
									// Two event families, each allowed once per project through
									// KikakuEventTime[7] and [8].
									if (this.Rndm(2) == 0)
									{
										if (this.KikakuEventTime[7] == 0)
										{
											if (roll <= 15)
											{
												if (this.KikakuMode <= 2 && this.GameMax >= 5)
												{
													this.KikakuEventTime[7] = 1;
													this.KikakuPara[5] -= 10;
													if (this.KikakuPara[5] < 0)
													{
														this.KikakuPara[5] = 0;
													}
												}
											}
											else if (roll <= DebugBodyMax && this.GameMax >= 10)
											{
												this.KikakuEventTime[7] = 2;
												for (int i = 0; i < 4; i++)
												{
													this.KikakuPara[i] = this.KikakuPara[i] * (70 - this.Rndm(10)) / DLGID_TESTLIMIT;
												}
											}
											if (this.KikakuEventTime[7] > 0)
											{
												this.AddEvent(31, 7, this.KikakuEventTime[7]);
											}
										}
									}
									else if (this.KikakuEventTime[8] == 0)
									{
										if (roll <= 15)
										{
											if (this.KikakuPara[0] > 80 && this.GameMax >= 5)
											{
												if (this.HardDevelop[this.KikakuHard] >= 3 && this.HardDevelop[this.KikakuHard] <= 6 && this.Rndm(DLGID_TESTLIMIT) <= 90)
												{
													this.KikakuEventTime[8] = 1;
												}
												else if (this.HardDevelop[this.KikakuHard] >= 7 && this.Rndm(DLGID_TESTLIMIT) <= 90)
												{
													this.KikakuEventTime[8] = 1;
												}
											}
										}
										else if (roll <= DebugBodyMax)
										{
											if (this.GameMax >= 8 && this.KikakuPara[0] > 50)
											{
												this.KikakuEventTime[8] = 2;
												this.KikakuPara[5] += 20;
												if (this.KikakuPara[5] > DLGID_TESTLIMIT)
												{
													this.KikakuPara[5] = DLGID_TESTLIMIT;
												}
												this.KikakuPara[6] += 10;
												if (this.KikakuPara[6] > DLGID_TESTLIMIT)
												{
													this.KikakuPara[6] = DLGID_TESTLIMIT;
												}
											}
										}
										else if (roll <= 33 && this.KikakuPara[0] > 30 && this.KikakuMode <= 0 && this.GameMax >= 5)
										{
											this.KikakuEventTime[8] = 3;
											for (int i = 0; i < 4; i++)
											{
												if (this.KikakuPara[i] < 30)
												{
													this.KikakuPara[i] += 10 + this.Rndm(5);
												}
												else
												{
													this.KikakuPara[i] = this.KikakuPara[i] * (115 + this.Rndm(30)) / DLGID_TESTLIMIT;
												}
											}
										}
										if (this.KikakuEventTime[8] > 0)
										{
											this.AddEvent(31, 8, this.KikakuEventTime[8]);
										}
									}
								}
							}
						}
						// After the counter passes 80 days' worth of ticks, EventCall[3] starts a
						// second count. Past 30, event 16 is queued on every tick it stays above
						// 30.
						if (this.GameMax >= 3 && this.KikakuSigotoNow > 0 && this.KikakuSigotoNow * DLGID_TESTLIMIT / this.KikakuSigotoMax >= 20 && this.KikakuSigotoNow * DLGID_TESTLIMIT / this.KikakuSigotoMax < 90)
						{
							this.EventCall[2]++;
							if (this.EventCall[2] > this.TimeDayWidth * 80 && this.Rndm(3) == 0)
							{
								this.EventCall[2] = 0;
								if (this.KikakuEventTime[4] == 0)
								{
									this.KikakuEventTime[4] = 1;
								}
								this.EventCall[3] = 1;
							}
						}
						if (this.EventCall[3] > 0)
						{
							this.EventCall[3]++;
							if (this.EventCall[3] > 30)
							{
								this.AddEvent(16, 0, 0);
							}
						}
						int visitor = -1;
						for (int i = 0; i < 2; i++)
						{
							if (this.HumanNowPoint[this.VisitorHuman[i]] == 101)
							{
								visitor = this.VisitorHuman[i];
								break;
							}
						}
						if (visitor >= 0)
						{
							if (this.ItemRaikyakuRndGo == 1)
							{
								this.SyainName[this.HumanSyain[visitor]] = this.KaiwaHumanSetName[0];
								this.SyainFaceG[this.HumanSyain[visitor]] = (sbyte)this.KaiwaHumanSetFaceG[0];
								this.SyainBodyG[this.HumanSyain[visitor]] = (sbyte)this.KaiwaHumanSetBodyG[0];
								this.HumanFaceG[visitor] = this.SyainFaceG[this.HumanSyain[visitor]];
								this.HumanBodyG[visitor] = this.SyainBodyG[this.HumanSyain[visitor]];
								this.HumanStop[visitor] = 1;
								this.HumanMeetMode[visitor] = 8;
								this.HumanNowPoint[visitor] = DLGID_TESTLIMIT;
								this.HumanGoalPoint[visitor] = 10;
								this.NextTarget(this.HumanNowPoint[visitor], visitor, 0);
							}
						}
						// Recomputed every tick from the mode-2 balls currently in flight.
						if (this.ParaHonou == null)
						{
							this.ParaHonou = new int[7];
						}
						else
						{
							Anim.Init(this.ParaHonou);
						}
						for (int i = 0; i < this.HumanMax; i++)
						{
							if (this.HumanEnabled[i] > 0)
							{
								int moved = 0;
								if (this.HumanWait[i] > 0)
								{
									this.HumanWait[i]--;
								}
								if (this.HumanGoHome[i] == 1 && this.HumanBallTime[i] == 0)
								{
									this.HumanGoHome[i] = 0;
									this.HumanStop[i] = 0;
									this.HumanGoalPoint[i] = DLGID_TESTLIMIT;
									this.HumanMeetMode[i] = 2;
									this.HumanWalkLong[i] = 0;
									this.HumanTime[i] = 0;
								}
								if (this.HumanSyurui[i] == 0)
								{
									// HumanSyurui 0 people sitting at any chair 0..8 with no ball
									// are sent back to their own desk if it differs.
									if (this.HumanMeetMode[i] == 1 || (this.HumanStop[i] == 1 && this.HumanNowPoint[i] >= 0 && this.HumanNowPoint[i] <= 8 && this.HumanBallTime[i] == 0))
									{
										if (this.HumanGoalPoint[i] != this.SyainMyDesk[this.ZisyaSyain[this.HumanZisya[i]]])
										{
											this.HumanGoalPoint[i] = this.SyainMyDesk[this.ZisyaSyain[this.HumanZisya[i]]];
											this.HumanMode[i] = 0;
											this.HumanMeetMode[i] = 1;
											this.HumanWalkLong[i] = 0;
											this.HumanTime[i] = 0;
											this.HumanStop[i] = 0;
										}
									}
								}
								// A meeting is cancelled when the target chair's occupant is no
								// longer the intended person. Mode 3 returns to the desk, mode 7
								// heads to point DLGID_TESTLIMIT.
								if (this.HumanMeetMode[i] == 3 || this.HumanMeetMode[i] == 7)
								{
									if (this.ObjecPoint[this.ChairMainObjec[this.HumanGoalPoint[i]]] != this.SyainHuman[this.HumanMeetSyain[i]])
									{
										this.HumanWalkLong[i] = 0;
										this.HumanStop[i] = 0;
										this.HumanFukiTime[i] = 0;
										if (this.HumanMeetMode[i] == 3)
										{
											this.HumanGoalPoint[i] = this.SyainMyDesk[this.ZisyaSyain[this.HumanZisya[i]]];
											this.HumanMeetMode[i] = 1;
										}
										else
										{
											this.HumanGoalPoint[i] = DLGID_TESTLIMIT;
											this.HumanMeetMode[i] = 2;
										}
										this.HumanMode[i] = 0;
										this.HumanTime[i] = 0;
										if (this.Distan(this.HumanX[i], this.HumanY[i], this.HumanPX[i], this.HumanPY[i]) <= HumanWidthDistan)
										{
											this.NextPoint(i);
										}
										if (i == 1 && MyConfig.PRINT)
										{
											Print("きゃんせる");
										}
									}
								}
								if (this.HumanStop[i] == 0)
								{
									if (this.HumanState[i] == 2)
									{
										if (this.HumanSitChair[i] >= 0 && this.HumanMode[i] == 0)
										{
											this.HumanMode[i] = 5;
										}
										this.HumanState[i] = 1;
									}
									int needWalk = 0;
									if (this.Distan(this.HumanX[i], this.HumanY[i], this.HumanPX[i], this.HumanPY[i]) <= HumanWidthDistan)
									{
										this.HumanX[i] = this.HumanPX[i];
										this.HumanY[i] = this.HumanPY[i];
									}
									else
									{
										if (this.Distan(this.HumanX[i], this.HumanY[i], this.HumanPX[i], this.HumanPY[i]) <= HumanWidthNearDistan && this.HumanNowPoint[i] == this.HumanGoalPoint[i] && this.HumanGoalPoint[i] >= 0 && this.HumanGoalPoint[i] <= 8 && this.ObjecPoint[this.ChairMainObjec[this.HumanGoalPoint[i]]] >= 0)
										{
											if (this.HumanMeetMode[i] == 3 && this.HumanMode[i] == 0)
											{
												this.HumanMode[i] = 3;
												this.HumanTime[i] = 0;
												this.CallFuki(i, 4, DebugBodyMax, 0, 1);
											}
											if (this.HumanMeetMode[i] == 7 && this.HumanMode[i] == 0)
											{
												this.HumanMode[i] = 9;
												this.HumanTime[i] = 0;
												this.CallFuki(i, 24, DebugBodyMax, 0, 1);
											}
										}
										else
										{
											needWalk = 1;
										}
										if (needWalk == 1)
										{
											int target = this.Atan2(this.HumanX[i], this.HumanY[i], this.HumanPX[i], this.HumanPY[i]);
											this.HumanWalkLong[i]++;
											if (this.HumanWalkLong[i] == 1)
											{
												this.HumanDegree[i] = target;
											}
											// After both ifs, diff is (goal − current) mod 360.
											// For example, current 10 and goal 350 give diff 340;
											// current 350 and goal 10 give diff 20. Below 180 the
											// heading turns forward, otherwise backward by (360 −
											// diff) / 3. Either way the turn is capped at
											// HumanRange per tick. With diff 340 that is a turn
											// back of 6.
											int current = (this.HumanDegree[i] + 360) % 360;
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
											int degree = this.HumanDegree[i];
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
											// Keeps degree in [-90, 270). That keeps the table
											// index below non-negative, and the facing tests
											// elsewhere compare against exactly 0, 180 and 270.
											if (degree < -90)
											{
												degree += 360;
											}
											else if (degree >= 270)
											{
												degree -= 360;
											}
											this.HumanDegree[i] = degree;
											this.HumanDegree[i] = this.HumanDegree[i] % 360;
											// The tables have 240 entries spread over 360 degrees,
											// so the index is (degree + 90) * 2 / 3 wrapped to
											// 240. Degree 0 gives (0 + 450) * 2 / 3 % 240 = 60.
											// The step is 15 per DLGID_TESTLIMIT of the table
											// value.
											this.HumanX[i] += sintbl[(this.HumanDegree[i] + 90 + 360) * 2 / 3 % 240] * 15 / DLGID_TESTLIMIT;
											this.HumanY[i] += costbl[(this.HumanDegree[i] + 90 + 360) * 2 / 3 % 240] * 15 / DLGID_TESTLIMIT;
											moved = 1;
										}
									}
									if (this.Distan(this.HumanX[i], this.HumanY[i], this.HumanPX[i], this.HumanPY[i]) <= HumanWidthDistan)
									{
										this.NextPoint(i);
									}
									if (this.HumanBallTime[i] > 0)
									{
										this.HumanBallTime[i] = 0;
									}
									this.ObjecWX[this.HumanObjec[i]] = 16;
									this.ObjecWY[this.HumanObjec[i]] = CrossDendo;
									this.ObjecSY[this.HumanObjec[i]] = 30;
									if (moved == 1)
									{
										this.HumanAnime[i]++;
										if (this.HumanAnime[i] >= 16)
										{
											this.HumanAnime[i] = 0;
										}
									}
									else
									{
										this.HumanAnime[i] = 0;
									}
									if (needWalk == 0)
									{
										// Facing quadrant (360 − degree + 135) % 360 / 90 selects
										// 4 frames per direction. 0 maps to frame 4, 90 to 0, 180
										// to 12, and 270 or −90 to 8.
										this.ObjecAnime[this.HumanObjec[i]] = this.KeyAnimeT / 8 % 2 + (360 - this.HumanDegree[i] + 90 + 45) % 360 / 90 * 4;
									}
									else
									{
										this.ObjecAnime[this.HumanObjec[i]] = WalkAnime[this.HumanAnime[i] / 4] + (360 - this.HumanDegree[i] + 90 + 45) % 360 / 90 * 4;
									}
									this.ObjecCX[this.HumanObjec[i]] = WalkAnime[this.HumanAnime[i] / 4] * 16;
									this.ObjecCY[this.HumanObjec[i]] = (360 - this.HumanDegree[i] + 90 + 45) % 360 / 90 * CrossDendo;
								}
								// Screen position is a moving average of recent projected
								// positions. A jump of more than 50 on either axis refills the
								// history so the sprite snaps instead of sliding.
								for (int j = 0; j < this.HumanAverageX[0].Length - 1; j++)
								{
									this.HumanAverageX[i][j] = this.HumanAverageX[i][j + 1];
									this.HumanAverageY[i][j] = this.HumanAverageY[i][j + 1];
								}
								int last = this.HumanAverageX[0].Length - 1;
								this.HumanAverageX[i][last] = this.HumanX[i] * 60 / 12 / DLGID_TESTLIMIT - this.HumanY[i] * 60 / 12 / DLGID_TESTLIMIT - 8;
								this.HumanAverageY[i][last] = this.HumanX[i] * 30 / 12 / DLGID_TESTLIMIT + this.HumanY[i] * 30 / 12 / DLGID_TESTLIMIT - 30;
								if (!(this.HumanAverageX[i][last] - 50 <= this.HumanAverageX[i][last - 1] && this.HumanAverageX[i][last] + 50 >= this.HumanAverageX[i][last - 1] && this.HumanAverageY[i][last] - 50 <= this.HumanAverageY[i][last - 1] && this.HumanAverageY[i][last] + 50 >= this.HumanAverageY[i][last - 1]))
								{
									for (int j = 0; j < last; j++)
									{
										this.HumanAverageX[i][j] = this.HumanAverageX[i][last];
										this.HumanAverageY[i][j] = this.HumanAverageY[i][last];
									}
								}
								int avgX = 0;
								int avgY = 0;
								for (int j = 0; j < this.HumanAverageX[0].Length; j++)
								{
									avgX += this.HumanAverageX[i][j];
									avgY += this.HumanAverageY[i][j];
								}
								avgX /= this.HumanAverageX[0].Length;
								avgY /= this.HumanAverageY[0].Length;
								this.ObjecX[this.HumanObjec[i]] = avgX;
								this.ObjecY[this.HumanObjec[i]] = avgY;
								if (this.HumanStop[i] == 1)
								{
									if (this.HumanNowPoint[i] >= 0 && this.HumanNowPoint[i] <= 8)
									{
										this.HumanSitChair[i] = this.HumanNowPoint[i];
										this.NextPoint(i);
										// A person reaching a chair goes from HumanState 0 through
										// 1 to 2 in one tick, showing the bubble on the way.
										this.HumanX[i] = this.HumanPX[i];
										this.HumanY[i] = this.HumanPY[i];
										if (this.HumanState[i] == 0)
										{
											this.HumanState[i] = 1;
											this.CallFuki(i, 6, PINCH_SACLE_PADDING, 0, 1);
										}
										if (this.HumanState[i] == 1)
										{
											this.HumanState[i] = 2;
											if (this.HumanMode[i] == 0)
											{
												this.HumanMode[i] = 5;
											}
										}
										if (this.HumanNowPoint[i] == 0)
										{
											if (this.KaishaOffice == 2)
											{
												this.HumanDegree[i] = 270;
											}
											else
											{
												this.HumanDegree[i] = 0;
											}
										}
										else
										{
											// Chairs 1–2 and 5–6 face 0, chairs 3–4 and 7–8 face
											// 180.
											this.HumanDegree[i] = (this.HumanNowPoint[i] - 1) / 2 % 2 * 180;
										}
										// Claims the chair. The claim is dropped below once the
										// occupant is no longer seated there.
										this.ObjecPoint[this.ChairMainObjec[this.HumanNowPoint[i]]] = i;
										int working = 0;
										if (this.SyainPoint[this.ZisyaSyain[this.HumanZisya[i]]] > 0 && this.HumanNowPoint[i] == this.SyainMyDesk[this.ZisyaSyain[this.HumanZisya[i]]] && this.KikakuStopTime == 0)
										{
											if (this.HumanMode[i] == 0 && this.Rndm(DLGID_TESTLIMIT) == 0 && this.HumanBallTime[i] == 0)
											{
												this.HumanTime[i] = 0;
												int action = this.Rndm(DLGID_TESTLIMIT);
												if (action <= 10)
												{
													// The target must be seated with no other request
													// this tick. HumanRequestMax is rebuilt after the
													// loop from everyone in meet mode 3.
													if (this.HumanRequestMax[i] == 0)
													{
														int targetCount = 0;
														if (Anim.TTargetList_1 == null || Anim.TTargetList_1.Length != this.KaishaZisyaMax)
														{
															Anim.TTargetList_1 = new int[this.KaishaZisyaMax];
														}
														else
														{
															Anim.Init(Anim.TTargetList_1);
														}
														for (int j = 1; j < this.KaishaZisyaMax; j++)
														{
															if (this.ZisyaSyain[j] >= 0 && this.HumanZisya[i] != j)
															{
																Anim.TTargetList_1[targetCount++] = j;
															}
														}
														if (targetCount > 0)
														{
															int meetSyain = this.ZisyaSyain[Anim.TTargetList_1[this.Rndm(targetCount)]];
															int meetHuman = this.SyainHuman[meetSyain];
															if (this.HumanStop[meetHuman] == 1 && this.HumanNowPoint[meetHuman] >= 0 && this.HumanNowPoint[meetHuman] <= 8 && this.HumanRequestMax[meetHuman] == 0)
															{
																this.HumanWalkLong[i] = 0;
																this.HumanStop[i] = 0;
																this.HumanFukiTime[i] = 0;
																this.HumanMeetSyain[i] = meetSyain;
																this.HumanGoalPoint[i] = this.HumanNowPoint[meetHuman];
																this.HumanMeetMode[i] = 3;
																this.HumanRequestMax[meetHuman]++;
																this.NextPoint(i);
															}
														}
													}
												}
												else if (action <= 30)
												{
													this.HumanMode[i] = 1;
													if (this.KikakuSigotoNow == 0 && this.Rndm(3) <= 0)
													{
														this.CallFuki(i, 15, PINCH_SACLE_PADDING, 0, 1);
													}
												}
												else
												{
													this.HumanMode[i] = 2;
												}
											}
											if (this.KikakuSigotoNow > 0 && this.HumanMode[i] == 0)
											{
												int toMeeting = 0;
												if (this.GameMax >= 1)
												{
													// Only one person may be heading to the meeting at a
													// time (HumanMeetMode 5).
													if ((this.KikakuMode == 0 && this.KikakuSigotoNow * DLGID_TESTLIMIT / this.KikakuSigotoMax <= 95 && this.KikakuSigotoNow * DLGID_TESTLIMIT / this.KikakuSigotoMax >= 20) || this.KikakuMode == 5)
													{
														if (this.HumanBallTime[i] == 0 && this.KikakuZenkaiTime[0] > this.TimeDayWidth * 8 && this.Rndm(DLGID_TESTLIMIT) < 4)
														{
															int meetingCount = 0;
															for (int j = 0; j < this.HumanMax; j++)
															{
																if (this.HumanEnabled[j] == 1 && this.HumanMeetMode[j] == 5)
																{
																	meetingCount++;
																}
															}
															if (meetingCount == 0)
															{
																this.KikakuZenkaiTime[0] = 0;
																if (this.KikakuHousin != 3 || (this.KikakuHousin == 3 && this.Rndm(10) <= 3))
																{
																	toMeeting = 1;
																	this.HumanGoalPoint[i] = 10;
																	this.HumanMode[i] = 0;
																	this.HumanMeetMode[i] = 5;
																	this.HumanWalkLong[i] = 0;
																	this.HumanTime[i] = 0;
																	this.HumanStop[i] = 0;
																}
															}
														}
													}
												}
												if (toMeeting == 0)
												{
													working = 1;
													if (this.Rndm(6) == 0)
													{
														this.HumanTairyoku[i]--;
													}
													if (this.HumanTairyoku[i] < 0)
													{
														this.HumanTairyoku[i] = 0;
													}
													if (this.HumanTairyoku[i] == 20 && !(this.HumanBallTime[i] > 0 && this.HumanBallMode[i] == 2))
													{
														this.CallFuki(i, 2, PINCH_SACLE_PADDING, 0, 1);
													}
													// Goes home when stamina falls to 5 per
													// DLGID_TESTLIMIT of SyainTaikyu. SyainTaikyu must
													// be nonzero.
													if (this.HumanTairyoku[i] * DLGID_TESTLIMIT / this.SyainTaikyu[this.HumanSyain[i]] <= 5 && this.HumanDevProcess[i] == 0 && this.HumanWait[i] == 0)
													{
														this.HumanGoHome[i] = 1;
													}
													this.KikakuDevelop++;
													if (this.HumanBallTime[i] == 0)
													{
														if (this.KikakuMode == 0 || this.KikakuMode == 5 || this.KikakuMode == 7 || this.KikakuMode == 8)
														{
															int ballReady = 0;
															// Work accumulates SyainSpeed per working tick, and
															// a ball is produced at 1000. A speed of 25 gives
															// one ball every 40 working ticks.
															this.HumanDevProcess[i] += this.SyainSpeed[this.HumanSyain[i]];
															if (this.HumanDevProcess[i] >= 1000)
															{
																this.HumanDevProcess[i] = 0;
																ballReady = 1;
																this.HumanBallTime[i] = 1;
																if (this.KikakuMode == 0)
																{
																	this.HumanBallIndex[i] = this.Rndm(4);
																	if (this.KikakuEventTime[9] >= 0 && this.Rndm(8) == 0)
																	{
																		this.HumanBallIndex[i] = this.KikakuEventTime[9];
																	}
																}
																else if (this.KikakuMode == 5)
																{
																	// Modes 5, 7 and 8 only pick parameters still below
																	// their target. If none are left, ballReady drops to
																	// 0 and the branch below clears HumanBallTime.
																	int needCount = 0;
																	int[] needList = new int[4];
																	for (int j = 0; j < 4; j++)
																	{
																		if (this.ZyuchuPara[this.KikakuZyuchu][j] - this.KikakuPara[j] > 0)
																		{
																			needList[needCount++] = j;
																		}
																	}
																	if (needCount > 0)
																	{
																		this.HumanBallIndex[i] = needList[this.Rndm(needCount)];
																	}
																	else
																	{
																		ballReady = 0;
																	}
																}
																else if (this.KikakuMode == 7 || this.KikakuMode == 8)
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
																		if (this.KikakuNewHardPara[j] - this.KikakuPara[j] > 0)
																		{
																			Anim.TBallList_1[ballListCount++] = j;
																		}
																	}
																	if (ballListCount > 0)
																	{
																		this.HumanBallIndex[i] = Anim.TBallList_1[this.Rndm(ballListCount)];
																	}
																	else
																	{
																		ballReady = 0;
																	}
																}
																int roll = this.Rndm(DLGID_TESTLIMIT);
																int ability = this.CallNouryoku(this.ZisyaSyain[this.HumanZisya[i]], this.HumanBallIndex[i]);
																// The target check is repeated for the chosen index.
																// When it fails, the ball is cancelled and its state
																// cleared.
																if (ballReady == 1 && (this.KikakuMode == 0 || (this.KikakuMode == 5 && this.ZyuchuPara[this.KikakuZyuchu][this.HumanBallIndex[i]] - this.KikakuPara[this.HumanBallIndex[i]] > 0) || (this.KikakuMode == 7 && this.KikakuNewHardPara[this.HumanBallIndex[i]] - this.KikakuPara[this.HumanBallIndex[i]] > 0) || (this.KikakuMode == 8 && this.KikakuNewHardPara[this.HumanBallIndex[i]] - this.KikakuPara[this.HumanBallIndex[i]] > 0)))
																{
																	if (ability <= 15)
																	{
																		this.HumanBallMode[i] = 0;
																		this.HumanBallNumber[i] = 1;
																		if (roll <= 20)
																		{
																			this.HumanBallNumber[i] = 2;
																		}
																	}
																	else if (ability <= DebugBodyMax)
																	{
																		if (roll <= 50)
																		{
																			this.HumanBallMode[i] = 0;
																			this.HumanBallNumber[i] = 1;
																		}
																		else if (roll <= 93)
																		{
																			this.HumanBallMode[i] = 1;
																			this.HumanBallNumber[i] = 2;
																		}
																		else
																		{
																			this.HumanBallMode[i] = 2;
																			this.HumanBallNumber[i] = 0;
																		}
																	}
																	else if (ability <= 70)
																	{
																		if (roll <= 20)
																		{
																			this.HumanBallMode[i] = 0;
																			this.HumanBallNumber[i] = 1 + this.Rndm(2);
																		}
																		else if (roll <= 85)
																		{
																			this.HumanBallMode[i] = 1;
																			this.HumanBallNumber[i] = 2 + this.Rndm((ability - DebugBodyMax) / 8 + 1);
																		}
																		else
																		{
																			this.HumanBallMode[i] = 2;
																			this.HumanBallNumber[i] = 0;
																		}
																	}
																	else if (roll <= 20)
																	{
																		this.HumanBallMode[i] = 0;
																		this.HumanBallNumber[i] = 1 + this.Rndm(3);
																	}
																	else if (roll <= 80)
																	{
																		this.HumanBallMode[i] = 1;
																		this.HumanBallNumber[i] = 5 + this.Rndm((ability - 70) / 10 + 1);
																	}
																	else
																	{
																		this.HumanBallMode[i] = 2;
																		this.HumanBallNumber[i] = 0;
																	}
																	// KikakuZenkaiTime[1] is reset only when a mode-2
																	// ball appears. After 400 development ticks without
																	// one, or when a reserved flag is set, the next ball
																	// is forced into mode 2.
																	if (this.KikakuZenkaiTime[1] >= 400 || this.ZisyaYoyakuHonou[this.HumanZisya[i]] == 1)
																	{
																		this.ZisyaYoyakuHonou[this.HumanZisya[i]] = 0;
																		this.HumanBallMode[i] = 2;
																		this.HumanBallNumber[i] = 0;
																	}
																}
																else
																{
																	ballReady = 0;
																	this.HumanBallTime[i] = 0;
																	this.HumanBallIndex[i] = 0;
																}
															}
															if (ballReady == 1)
															{
																// Mistake chance out of Rndm(DLGID_TESTLIMIT) is a
																// base set by SyainPara[0], plus (60 − stamina) / 4
																// when stamina is below 60. For example, para above
																// 250 with stamina 20 gives 7 + 10 = 17. Mistakes
																// apply only in KikakuMode 0; they turn the ball
																// into index 4 with at most 6 points.
																int mistakeRoll = this.Rndm(DLGID_TESTLIMIT);
																int mistakeRate = 0;
																if (this.SyainPara[this.HumanSyain[i]][0] <= DebugBodyMax)
																{
																	mistakeRate += 15;
																}
																else if (this.SyainPara[this.HumanSyain[i]][0] <= 50)
																{
																	mistakeRate += 13;
																}
																else if (this.SyainPara[this.HumanSyain[i]][0] <= DLGID_TESTLIMIT)
																{
																	mistakeRate += 10;
																}
																else if (this.SyainPara[this.HumanSyain[i]][0] <= 250)
																{
																	mistakeRate += 8;
																}
																else
																{
																	mistakeRate += 7;
																}
																if (this.HumanTairyoku[i] < 60)
																{
																	mistakeRate += (60 - this.HumanTairyoku[i]) / 4;
																}
																if (mistakeRoll < mistakeRate && this.KikakuMode == 0)
																{
																	if (this.HumanBallNumber[i] > 6)
																	{
																		this.HumanBallNumber[i] = 6;
																	}
																	this.HumanBallIndex[i] = 4;
																}
																// Only parameter balls (index 0..3) can become
																// research data, so mistakes are excluded. A mode-2
																// ball always qualifies once this roll passes.
																if (this.Rndm(DLGID_TESTLIMIT) < 10 && this.HumanBallIndex[i] <= 3)
																{
																	int research = 0;
																	if (MyConfig.PRINT)
																	{
																		Print("研究候補 " + this.SyainName[this.HumanSyain[i]] + " " + this.ParaData(this.HumanSyain[i], 0) + " " + this.KaishaData);
																	}
																	if (this.ParaData(this.HumanSyain[i], 0) > this.KaishaData)
																	{
																		research = 1;
																		if (MyConfig.PRINT)
																		{
																			Print("OK A");
																		}
																	}
																	else if (this.ParaData(this.HumanSyain[i], 0) * 120 / DLGID_TESTLIMIT > this.KaishaData && this.Rndm(2) == 1)
																	{
																		research = 1;
																		if (MyConfig.PRINT)
																		{
																			Print("OK B");
																		}
																	}
																	if (this.HumanBallMode[i] == 2)
																	{
																		research = 1;
																		if (MyConfig.PRINT)
																		{
																			Print("OK C");
																		}
																	}
																	if (research == 1)
																	{
																		this.HumanBallIndex[i] = 6;
																		if (MyConfig.PRINT)
																		{
																			Print("研究データ誕生!!");
																		}
																		if (this.HumanBallMode[i] != 2)
																		{
																			this.HumanBallNumber[i] = 1 + this.Rndm(3);
																			if (this.ParaData(this.HumanSyain[i], 1) >= 120)
																			{
																				this.HumanBallNumber[i] += 5 + this.Rndm(6);
																			}
																			else if (this.ParaData(this.HumanSyain[i], 1) >= 60)
																			{
																				this.HumanBallNumber[i] += 3 + this.Rndm(4);
																			}
																			else if (this.ParaData(this.HumanSyain[i], 1) >= 30)
																			{
																				this.HumanBallNumber[i] += 2 + this.Rndm(4);
																			}
																			if (this.KikakuHousin == 3 || this.KikakuHousin == 4)
																			{
																				this.HumanBallNumber[i] += 2 + this.Rndm(3);
																			}
																			if (JobTypePoint[this.SyainJobType[this.HumanSyain[i]]] == 0 || JobTypePoint[this.SyainJobType[this.HumanSyain[i]]] == 5)
																			{
																				if (this.Rndm(4) <= 1)
																				{
																					this.HumanBallNumber[i] = this.HumanBallNumber[i] * 150 / DLGID_TESTLIMIT;
																				}
																			}
																			// EventCall[DebugBodyMax] is a stock of boosts. Each
																			// research ball or idea ball that uses one removes
																			// it.
																			if (this.EventCall[DebugBodyMax] > 0)
																			{
																				this.EventCall[DebugBodyMax]--;
																				this.KaishaData += 2;
																			}
																		}
																	}
																}
																if (this.HumanBallMode[i] == 2)
																{
																	this.SoundPlay(1, 7);
																	this.KikakuZenkaiTime[1] = 0;
																}
															}
														}
														else if (this.KikakuMode == 1)
														{
															if (this.KikakuPara[4] + 5 >= JMath.Abs(Rnd.NextInt() % 50) || this.KikakuPara[4] >= 15)
															{
																this.HumanDevProcess[i] += this.SyainSpeed[this.HumanSyain[i]] * 2;
															}
															if (this.HumanDevProcess[i] >= 1000)
															{
																this.HumanDevProcess[i] = 0;
																this.HumanBallTime[i] = 1;
																this.HumanBallIndex[i] = 5;
																this.HumanBallMode[i] = 0;
																this.HumanBallNumber[i] = 1;
															}
														}
													}
												}
											}
											else if (this.KikakuSigotoNow == 0)
											{
												// Idle staff recover stamina up to SyainTaikyu and
												// go home at 10 or below.
												this.HumanDevProcess[i] = 0;
												this.HumanTairyoku[i] += this.Rndm(2);
												if (this.HumanTairyoku[i] > this.SyainTaikyu[this.HumanSyain[i]])
												{
													this.HumanTairyoku[i] = this.SyainTaikyu[this.HumanSyain[i]];
												}
												if (this.HumanTairyoku[i] <= 10 && this.HumanWait[i] == 0)
												{
													this.HumanGoHome[i] = 1;
												}
											}
										}
										// Ball timeline counted in ticks from 1. Modes 0 and 1
										// call CallBallEnd(i, 0) at 15 and finish after
										// DebugBodyMax. Mode 2 may grow between DebugBodyMax and
										// 75, calls CallBallEnd(i, 0) at 105 and finishes after
										// 110.
										if (this.HumanBallTime[i] > 0)
										{
											this.HumanBallTime[i]++;
											if (this.HumanBallMode[i] == 2)
											{
												// Marks which parameter has a mode-2 ball this tick.
												// ParaHonou has 7 slots, so HumanBallIndex must stay
												// within 0..6 (4 for a mistake, 5 for mode 1, 6 for
												// research).
												this.ParaHonou[this.HumanBallIndex[i]] = 1;
												if (this.HumanBallTime[i] >= DebugBodyMax && this.HumanBallTime[i] <= 75)
												{
													int honouAbility = this.CallNouryoku(this.ZisyaSyain[this.HumanZisya[i]], this.HumanBallIndex[i]);
													if (this.KaishaZisyaMax == 4)
													{
														honouAbility += 10;
													}
													if (this.HumanBallNumber[i] <= 2)
													{
														honouAbility += 30;
													}
													else if (this.HumanBallNumber[i] <= 5)
													{
														honouAbility += 15;
													}
													int honouRoll = this.Rndm(DLGID_TESTLIMIT);
													// Growth chance rises with honouAbility. For
													// example, honouAbility 20 grows on a roll below 5 +
													// 20 / 5 = 9. The count is capped at 50.
													if (honouAbility <= 20)
													{
														if (honouRoll < 5 + honouAbility / 5)
														{
															this.HumanBallNumber[i] += 1;
														}
													}
													else if (honouAbility <= 45)
													{
														if (honouRoll < 10 + (honouAbility - 20) * 6 / DebugBodyMax)
														{
															this.HumanBallNumber[i] += 1;
														}
													}
													else if (honouAbility <= DLGID_TESTLIMIT)
													{
														if (honouRoll < 16 + (honouAbility - 45) * 7 / 55)
														{
															this.HumanBallNumber[i] += 1;
														}
													}
													else if (honouAbility <= 150)
													{
														if (honouRoll < 23 + (honouAbility - DLGID_TESTLIMIT) * 6 / 50)
														{
															this.HumanBallNumber[i] += 1;
														}
													}
													else if (honouAbility <= 230)
													{
														if (honouRoll < 29 + (honouAbility - 150) * 10 / 80)
														{
															this.HumanBallNumber[i] += 1;
														}
													}
													else if (honouRoll < PINCH_SACLE_PADDING)
													{
														this.HumanBallNumber[i] += 1;
													}
													if (this.HumanBallNumber[i] > 50)
													{
														this.HumanBallNumber[i] = 50;
													}
												}
											}
											if ((this.HumanBallMode[i] <= 1 && this.HumanBallTime[i] == 15) || (this.HumanBallMode[i] == 2 && this.HumanBallTime[i] == 105))
											{
												this.CallBallEnd(i, 0);
											}
											if ((this.HumanBallMode[i] <= 1 && this.HumanBallTime[i] > DebugBodyMax) || (this.HumanBallMode[i] == 2 && this.HumanBallTime[i] > 110))
											{
												if (this.HumanBallMode[i] == 2)
												{
													if (this.HumanBallIndex[i] <= 3)
													{
														if (this.Rndm(2) == 0)
														{
															this.CallFuki(i, PINCH_SACLE_PADDING, PINCH_SACLE_PADDING, 0, 1);
														}
														else
														{
															this.CallFuki(i, 42, PINCH_SACLE_PADDING, 0, 1);
														}
													}
													// A nonzero HumanWait blocks the go-home checks,
													// which all require HumanWait == 0. That keeps the
													// person at the desk for a while after a mode-2
													// ball.
													this.HumanWait[i] = PINCH_SACLE_PADDING;
												}
												this.CallBallEnd(i, 1);
												if (this.KikakuMode == 1)
												{
													if (this.KikakuPara[4] == 30)
													{
														this.CallFuki(i, 41, PINCH_SACLE_PADDING, 0, 1);
													}
													if (this.KikakuPara[4] == 20)
													{
														this.CallFuki(i, 41, PINCH_SACLE_PADDING, 0, 1);
													}
													if (this.KikakuPara[4] == 3)
													{
														this.CallFuki(i, 38 + this.Rndm(2), PINCH_SACLE_PADDING, 0, 1);
														this.HumanWait[i] = PINCH_SACLE_PADDING;
													}
												}
												if (this.KikakuMode == 0 && this.KikakuSigotoNow > 0 && this.HelpTalk[11] == 0)
												{
													this.HelpTalk[11] = 1;
													this.AddEvent(14, 11, 0);
												}
											}
										}
										// Typing speed: normal balls change frame every 5 ticks,
										// mode-2 balls every 2, and every tick once the count
										// reaches 20.
										int workAnime = 0;
										if (working == 1)
										{
											this.HumanAnime[i]++;
											if (this.HumanBallMode[i] <= 1)
											{
												if (this.HumanAnime[i] >= 10)
												{
													this.HumanAnime[i] = 0;
												}
												workAnime = this.HumanAnime[i] / 5;
											}
											else if (this.HumanBallNumber[i] < 20)
											{
												if (this.HumanAnime[i] >= 4)
												{
													this.HumanAnime[i] = 0;
												}
												workAnime = this.HumanAnime[i] / 2;
											}
											else
											{
												if (this.HumanAnime[i] >= 2)
												{
													this.HumanAnime[i] = 0;
												}
												workAnime = this.HumanAnime[i];
											}
										}
										if (this.HumanDegree[i] == 0)
										{
											if (this.HumanMode[i] == 1 && this.HumanTime[i] >= 10 && this.HumanTime[i] <= PINCH_SACLE_PADDING)
											{
												this.ObjecAnime[this.HumanObjec[i]] = 24;
												this.ObjecSY[this.HumanObjec[i]] = 36;
											}
											else if (this.HumanMode[i] == 2)
											{
												if (this.HumanTime[i] <= 15)
												{
													this.ObjecAnime[this.HumanObjec[i]] = VIEW_Y;
												}
												else if (this.HumanTime[i] <= 30)
												{
													this.ObjecAnime[this.HumanObjec[i]] = 20;
												}
												else if (this.HumanTime[i] <= 45)
												{
													this.ObjecAnime[this.HumanObjec[i]] = 23;
												}
											}
											else if (this.HumanMode[i] == 4)
											{
												int partnerAngle = this.Atan2(this.HumanX[i], this.HumanY[i], this.HumanX[this.SyainHuman[this.HumanMeetSyain[i]]], this.HumanY[this.SyainHuman[this.HumanMeetSyain[i]]]);
												if (partnerAngle < 180)
												{
													this.ObjecAnime[this.HumanObjec[i]] = 23;
												}
												else
												{
													this.ObjecAnime[this.HumanObjec[i]] = VIEW_Y;
												}
												this.ObjecSY[this.HumanObjec[i]] = PINCH_SACLE_PADDING;
											}
											else
											{
												this.ObjecAnime[this.HumanObjec[i]] = 20 + workAnime;
												this.ObjecSY[this.HumanObjec[i]] = PINCH_SACLE_PADDING;
											}
										}
										else if (this.HumanDegree[i] == 180)
										{
											if (this.HumanMode[i] == 1 && this.HumanTime[i] >= 10 && this.HumanTime[i] <= PINCH_SACLE_PADDING)
											{
												this.ObjecAnime[this.HumanObjec[i]] = 29;
												this.ObjecSY[this.HumanObjec[i]] = 36;
											}
											else if (this.HumanMode[i] == 2)
											{
												if (this.HumanTime[i] <= 15)
												{
													this.ObjecAnime[this.HumanObjec[i]] = 27;
												}
												else if (this.HumanTime[i] <= 30)
												{
													this.ObjecAnime[this.HumanObjec[i]] = DebugBodyMax;
												}
												else if (this.HumanTime[i] <= 45)
												{
													this.ObjecAnime[this.HumanObjec[i]] = 28;
												}
											}
											else if (this.HumanMode[i] == 4)
											{
												int partnerAngle = this.Atan2(this.HumanX[i], this.HumanY[i], this.HumanX[this.SyainHuman[this.HumanMeetSyain[i]]], this.HumanY[this.SyainHuman[this.HumanMeetSyain[i]]]);
												if (partnerAngle < 180)
												{
													this.ObjecAnime[this.HumanObjec[i]] = 28;
												}
												else
												{
													this.ObjecAnime[this.HumanObjec[i]] = 27;
												}
												this.ObjecSY[this.HumanObjec[i]] = 36;
											}
											else
											{
												this.ObjecAnime[this.HumanObjec[i]] = DebugBodyMax + workAnime;
												this.ObjecSY[this.HumanObjec[i]] = 36;
											}
										}
										else if (this.HumanDegree[i] == 270)
										{
											if (this.HumanMode[i] == 4)
											{
												int partnerAngle = this.Atan2(this.HumanX[i], this.HumanY[i], this.HumanX[this.SyainHuman[this.HumanMeetSyain[i]]], this.HumanY[this.SyainHuman[this.HumanMeetSyain[i]]]);
												if (partnerAngle > 180)
												{
													this.ObjecAnime[this.HumanObjec[i]] = CrossDendo;
												}
												else
												{
													this.ObjecAnime[this.HumanObjec[i]] = 33;
												}
												this.ObjecSY[this.HumanObjec[i]] = 36;
											}
											else
											{
												this.ObjecAnime[this.HumanObjec[i]] = 30;
												this.ObjecSY[this.HumanObjec[i]] = 30;
											}
										}
									}
									else if (this.HumanNowPoint[i] == 10)
									{
										this.NextPoint(i);
										this.HumanX[i] = this.HumanPX[i];
										this.HumanY[i] = this.HumanPY[i];
										if (this.HumanMode[i] == 0)
										{
											if (this.KaishaOffice == 2)
											{
												this.HumanDegree[i] = 90;
												this.ObjecAnime[this.HumanObjec[i]] = this.KeyAnimeT / 8 % 2;
											}
											else
											{
												this.HumanDegree[i] = 180;
												this.ObjecAnime[this.HumanObjec[i]] = 12 + this.KeyAnimeT / 8 % 2;
											}
										}
										if (this.HumanMode[i] == 0 && this.HumanMeetMode[i] == 5)
										{
											this.HumanMode[i] = 6;
											this.HumanTime[i] = 0;
										}
										if (this.HumanMode[i] == 0 && this.HumanMeetMode[i] == 6)
										{
											this.HumanMode[i] = 7;
											this.HumanTime[i] = 0;
										}
										if (this.HumanMode[i] == 0 && this.HumanMeetMode[i] == 8)
										{
											this.HumanMode[i] = 10;
											this.HumanTime[i] = 0;
										}
									}
									// Rest point: +2 stamina per tick. A fully rested person
									// leaves only if no one else left within the last few ticks.
									if (this.HumanNowPoint[i] == DLGID_TESTLIMIT)
									{
										int rested = 0;
										this.HumanTairyoku[i] += 2;
										if (this.HumanTairyoku[i] >= this.SyainTaikyu[this.HumanSyain[i]])
										{
											this.HumanTairyoku[i] = this.SyainTaikyu[this.HumanSyain[i]];
											rested = 1;
										}
										if (rested == 1 && this.HumanKaburanai == 0)
										{
											this.HumanKaburanai = 1;
											this.HumanStop[i] = 0;
											this.HumanWalkLong[i] = 0;
											this.HumanTime[i] = 0;
											if (this.HumanSyurui[i] == 2)
											{
												this.HumanGoalPoint[i] = 10;
											}
											else
											{
												this.HumanMeetMode[i] = 1;
												this.HumanGoalPoint[i] = this.SyainMyDesk[this.HumanSyain[i]];
											}
										}
									}
								}
								if (this.HumanMode[i] == 1)
								{
									this.HumanTime[i] += 1;
									if (this.HumanTime[i] >= 50)
									{
										this.HumanMode[i] = 0;
										this.HumanTime[i] = 0;
									}
								}
								if (this.HumanMode[i] == 2)
								{
									this.HumanTime[i] += 1;
									if (this.HumanTime[i] >= 50)
									{
										this.HumanMode[i] = 0;
										this.HumanTime[i] = 0;
									}
								}
								// Mode 3 timeline: at tick 1 the partner enters mode 4, at 30 they
								// react (1 in 3 refuse), at 55 an accepted idea ball of index 6 is
								// given, and at 60 the person returns to their desk. Because the
								// cancel check above runs first, the partner read here is the
								// verified occupant.
								if (this.HumanMode[i] == 3)
								{
									int partner = this.ObjecPoint[this.ChairMainObjec[this.HumanGoalPoint[i]]];
									this.HumanTime[i]++;
									if (this.HumanTime[i] == 1)
									{
										this.HumanMode[this.ObjecPoint[this.ChairMainObjec[this.HumanGoalPoint[i]]]] = 4;
										this.HumanTime[this.ObjecPoint[this.ChairMainObjec[this.HumanGoalPoint[i]]]] = 0;
										this.HumanMeetSyain[this.ObjecPoint[this.ChairMainObjec[this.HumanGoalPoint[i]]]] = this.HumanSyain[i];
									}
									if (this.HumanTime[i] == 30)
									{
										if (this.Rndm(3) == 0)
										{
											this.HumanReaction[partner] = 0;
											this.CallFuki(partner, 5, DebugBodyMax, 0, 1);
										}
										else
										{
											this.HumanReaction[partner] = 1;
											this.CallFuki(partner, 9, DebugBodyMax, 0, 1);
										}
									}
									if (this.HumanTime[i] == 55 && this.HumanReaction[partner] == 1 && this.HumanBallTime[partner] == 0)
									{
										this.SoundPlay(1, 0);
										this.HumanBallTime[partner] = 1;
										this.HumanBallIndex[partner] = 6;
										this.HumanBallMode[partner] = 0;
										// Combined ParaData sets the idea count. For example, 250
										// gives 14 + Rndm(9). A high KaishaData scales it down,
										// with a minimum of 1.
										int ideaPower = this.ParaData(this.HumanSyain[i], 1) + this.ParaData(this.HumanSyain[partner], 1);
										int ideaCount = 0;
										if (ideaPower > 200)
										{
											ideaCount = 14 + this.Rndm(9);
										}
										else if (ideaPower > DLGID_TESTLIMIT)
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
										if (this.EventCall[DebugBodyMax] > 0)
										{
											this.EventCall[DebugBodyMax]--;
											ideaCount += 3;
										}
										if (this.KaishaData > DLGID_TESTLIMIT)
										{
											ideaCount = ideaCount * 50 / DLGID_TESTLIMIT;
										}
										else if (this.KaishaData > 75)
										{
											ideaCount = ideaCount * 70 / DLGID_TESTLIMIT;
										}
										else if (this.KaishaData > 50)
										{
											ideaCount = ideaCount * 85 / DLGID_TESTLIMIT;
										}
										if (ideaCount < 1)
										{
											ideaCount = 1;
										}
										this.HumanBallNumber[partner] = ideaCount;
									}
									if (this.HumanTime[i] == 60)
									{
										this.HumanMode[i] = 0;
										this.HumanGoalPoint[i] = this.SyainMyDesk[this.HumanSyain[i]];
										this.HumanMeetMode[i] = 1;
										this.HumanWalkLong[i] = 0;
										this.HumanTime[i] = 0;
										this.HumanStop[i] = 0;
										this.NextPoint(i);
									}
								}
								// The partner holds mode 4 only while the visitor is still in mode
								// 3 or 9.
								if (this.HumanMode[i] == 4)
								{
									this.HumanTime[i]++;
									if (this.HumanMode[this.SyainHuman[this.HumanMeetSyain[i]]] != 3 && this.HumanMode[this.SyainHuman[this.HumanMeetSyain[i]]] != 9)
									{
										this.HumanMode[i] = 0;
										this.HumanTime[i] = 0;
									}
								}
								if (this.HumanMode[i] == 5)
								{
									this.HumanTime[i]++;
									if (this.HumanSitChair[i] >= 0 && this.HumanSitChair[i] <= 8)
									{
										int chairType = 0;
										if (Anim.TData_1 == null)
										{
											// Chair type by point. Chair 0 counts as type 1 in
											// offices 0 and 1.
											Anim.TData_1 = new int[] { 2, 1, 1, 0, 0, 1, 1, 0, 0 };
										}
										chairType = Anim.TData_1[this.HumanSitChair[i]];
										if (this.KaishaOffice == 0 || this.KaishaOffice == 1)
										{
											if (this.HumanSitChair[i] == 0)
											{
												chairType = 1;
											}
										}
										// Nudges the chair toward its place over ticks 1–3 and
										// settles it at 0 on tick 4. Type 0 also moves the
										// sub-object.
										if (chairType == 0)
										{
											if (this.HumanTime[i] == 1)
											{
												this.ObjecZX[this.ChairMainObjec[this.HumanSitChair[i]]] = 3;
												this.ObjecZY[this.ChairMainObjec[this.HumanSitChair[i]]] = 1;
												this.ObjecZX[this.ChairSubObjec[this.HumanSitChair[i]]] = 3;
												this.ObjecZY[this.ChairSubObjec[this.HumanSitChair[i]]] = 1;
											}
											if (this.HumanTime[i] == 2)
											{
												this.ObjecZX[this.ChairMainObjec[this.HumanSitChair[i]]] = 2;
												this.ObjecZY[this.ChairMainObjec[this.HumanSitChair[i]]] = 1;
												this.ObjecZX[this.ChairSubObjec[this.HumanSitChair[i]]] = 2;
												this.ObjecZY[this.ChairSubObjec[this.HumanSitChair[i]]] = 1;
											}
											if (this.HumanTime[i] == 3)
											{
												this.ObjecZX[this.ChairMainObjec[this.HumanSitChair[i]]] = 1;
												this.ObjecZY[this.ChairMainObjec[this.HumanSitChair[i]]] = 1;
												this.ObjecZX[this.ChairSubObjec[this.HumanSitChair[i]]] = 1;
												this.ObjecZY[this.ChairSubObjec[this.HumanSitChair[i]]] = 1;
											}
										}
										else if (chairType == 1)
										{
											if (this.HumanTime[i] == 1)
											{
												this.ObjecZX[this.ChairMainObjec[this.HumanSitChair[i]]] = -3;
												this.ObjecZY[this.ChairMainObjec[this.HumanSitChair[i]]] = -1;
											}
											if (this.HumanTime[i] == 2)
											{
												this.ObjecZX[this.ChairMainObjec[this.HumanSitChair[i]]] = -2;
												this.ObjecZY[this.ChairMainObjec[this.HumanSitChair[i]]] = -1;
											}
											if (this.HumanTime[i] == 3)
											{
												this.ObjecZX[this.ChairMainObjec[this.HumanSitChair[i]]] = -1;
												this.ObjecZY[this.ChairMainObjec[this.HumanSitChair[i]]] = -1;
											}
										}
										else if (chairType == 2)
										{
											if (this.HumanTime[i] == 1)
											{
												this.ObjecZX[this.ChairMainObjec[this.HumanSitChair[i]]] = 3;
												this.ObjecZY[this.ChairMainObjec[this.HumanSitChair[i]]] = -1;
											}
											if (this.HumanTime[i] == 2)
											{
												this.ObjecZX[this.ChairMainObjec[this.HumanSitChair[i]]] = 2;
												this.ObjecZY[this.ChairMainObjec[this.HumanSitChair[i]]] = -1;
											}
											if (this.HumanTime[i] == 3)
											{
												this.ObjecZX[this.ChairMainObjec[this.HumanSitChair[i]]] = 1;
												this.ObjecZY[this.ChairMainObjec[this.HumanSitChair[i]]] = -1;
											}
										}
										if (this.HumanTime[i] == 4)
										{
											this.ObjecZX[this.ChairMainObjec[this.HumanSitChair[i]]] = 0;
											this.ObjecZY[this.ChairMainObjec[this.HumanSitChair[i]]] = 0;
											if (chairType == 0)
											{
												this.ObjecZX[this.ChairSubObjec[this.HumanSitChair[i]]] = 0;
												this.ObjecZY[this.ChairSubObjec[this.HumanSitChair[i]]] = 0;
											}
										}
									}
									if (this.HumanTime[i] >= 5)
									{
										this.HumanMode[i] = 0;
										this.HumanTime[i] = 0;
									}
								}
								if (this.HumanMode[i] == 6 || this.HumanMode[i] == 7 || this.HumanMode[i] == 10)
								{
									this.HumanTime[i]++;
									if (this.HumanTime[i] >= 15)
									{
										int handled = 0;
										// The handoff needs chair 0 occupied. Without it the
										// gesture loop plays, and the person gives up at tick 55.
										if (this.ObjecPoint[this.ChairMainObjec[0]] >= 0)
										{
											if (this.HumanMode[i] == 6)
											{
												if (this.KikakuSigotoNow > 0)
												{
													handled = 1;
													this.AddEvent(5, i, 0);
													this.HumanGoalPoint[i] = this.SyainMyDesk[this.ZisyaSyain[this.HumanZisya[i]]];
													this.HumanMeetMode[i] = 1;
												}
											}
											else if (this.HumanMode[i] == 7)
											{
												handled = 1;
												this.AddEvent(6, i, 0);
												this.HumanGoalPoint[i] = DLGID_TESTLIMIT;
												this.HumanMeetMode[i] = 2;
											}
											else if (this.HumanMode[i] == 10)
											{
												handled = 1;
												this.AddEvent(7, 0, 0);
												this.HumanGoalPoint[i] = DLGID_TESTLIMIT;
												this.HumanMeetMode[i] = 2;
											}
											if (handled == 1)
											{
												this.HumanMode[i] = 0;
												this.HumanTime[i] = 0;
												this.HumanWalkLong[i] = 0;
												this.HumanTime[i] = 0;
												this.HumanStop[i] = 0;
											}
										}
										if (handled == 0)
										{
											if (this.HumanTime[i] >= 15 && this.HumanTime[i] < DebugBodyMax)
											{
												this.ObjecAnime[this.HumanObjec[i]] = 34 + (360 - this.HumanDegree[i] + 90 + 45) % 360 / 90 * 2;
											}
											if (this.HumanTime[i] >= DebugBodyMax && this.HumanTime[i] < 35)
											{
												this.ObjecAnime[this.HumanObjec[i]] = (360 - this.HumanDegree[i] + 90 + 45) % 360 / 90 * 4;
											}
											if (this.HumanTime[i] >= 35 && this.HumanTime[i] < 45)
											{
												this.ObjecAnime[this.HumanObjec[i]] = 34 + (360 - this.HumanDegree[i] + 90 + 45) % 360 / 90 * 2 + 1;
											}
											if (this.HumanTime[i] >= 45)
											{
												this.ObjecAnime[this.HumanObjec[i]] = (360 - this.HumanDegree[i] + 90 + 45) % 360 / 90 * 4;
											}
											if (this.HumanTime[i] >= 55)
											{
												if (this.HumanMode[i] == 6)
												{
													this.HumanGoalPoint[i] = this.SyainMyDesk[this.ZisyaSyain[this.HumanZisya[i]]];
													this.HumanMeetMode[i] = 1;
												}
												else
												{
													this.HumanGoalPoint[i] = DLGID_TESTLIMIT;
													this.HumanMeetMode[i] = 2;
												}
												this.HumanMode[i] = 0;
												this.HumanWalkLong[i] = 0;
												this.HumanTime[i] = 0;
												this.HumanStop[i] = 0;
											}
										}
									}
								}
								if (this.HumanMode[i] == 8)
								{
									this.VisitorMode[this.HumanVisitor[i]]++;
									int meetTarget = -1;
									if (this.VisitorMode[this.HumanVisitor[i]] <= 2)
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
										for (int j = 1; j < this.KaishaZisyaMax; j++)
										{
											if (this.ZisyaSyain[j] >= 0 && this.HumanStop[this.SyainHuman[this.ZisyaSyain[j]]] == 1 && this.HumanGoalPoint[i] != this.SyainMyDesk[this.ZisyaSyain[j]] && this.HumanNowPoint[this.SyainHuman[this.ZisyaSyain[j]]] >= 0 && this.HumanNowPoint[this.SyainHuman[this.ZisyaSyain[j]]] <= 8)
											{
												Anim.TList_1[listCount++] = j;
											}
										}
										if (listCount > 0)
										{
											meetTarget = this.SyainHuman[this.ZisyaSyain[Anim.TList_1[this.Rndm(listCount)]]];
										}
									}
									if (meetTarget > 0)
									{
										this.HumanGoalPoint[i] = this.SyainMyDesk[this.HumanSyain[meetTarget]];
										this.HumanMeetSyain[i] = this.HumanSyain[meetTarget];
										this.HumanMeetMode[i] = 7;
									}
									else
									{
										this.HumanGoalPoint[i] = DLGID_TESTLIMIT;
										this.HumanMeetMode[i] = 2;
									}
									if (MyConfig.PRINT)
									{
										Print(this.HumanNowPoint[i] + " " + i);
									}
									this.HumanMode[i] = 0;
									this.HumanTime[i] = 0;
									this.HumanWalkLong[i] = 0;
									this.HumanTime[i] = 0;
									this.HumanStop[i] = 0;
									this.NextPoint(i);
								}
								// Like mode 3 but always 5 ideas. Then it returns to mode 8 to
								// pick the next person.
								if (this.HumanMode[i] == 9)
								{
									int partner = this.ObjecPoint[this.ChairMainObjec[this.HumanGoalPoint[i]]];
									this.HumanTime[i]++;
									if (this.HumanTime[i] == 1)
									{
										this.HumanMode[this.ObjecPoint[this.ChairMainObjec[this.HumanGoalPoint[i]]]] = 4;
										this.HumanTime[this.ObjecPoint[this.ChairMainObjec[this.HumanGoalPoint[i]]]] = 0;
										this.HumanMeetSyain[this.ObjecPoint[this.ChairMainObjec[this.HumanGoalPoint[i]]]] = this.HumanSyain[i];
									}
									if (this.HumanTime[i] == 30)
									{
										if (this.Rndm(3) == 0)
										{
											this.HumanReaction[partner] = 0;
											this.CallFuki(partner, 5, DebugBodyMax, 0, 1);
										}
										else
										{
											this.HumanReaction[partner] = 1;
											this.CallFuki(partner, 9, DebugBodyMax, 0, 1);
										}
									}
									if (this.HumanTime[i] == 55 && this.HumanReaction[partner] == 1 && this.HumanBallTime[partner] == 0)
									{
										this.SoundPlay(1, 0);
										this.HumanBallTime[partner] = 1;
										this.HumanBallIndex[partner] = 6;
										this.HumanBallMode[partner] = 0;
										this.HumanBallNumber[partner] = 5;
									}
									if (this.HumanTime[i] == 60)
									{
										this.HumanMode[i] = 8;
									}
								}
							}
						}
						// The sub-objects of chairs 3, 4, 7 and 8 are hidden each tick and shown
						// only while occupied.
						this.ObjecVisible[this.ChairSubObjec[3]] = 0;
						this.ObjecVisible[this.ChairSubObjec[4]] = 0;
						this.ObjecVisible[this.ChairSubObjec[7]] = 0;
						this.ObjecVisible[this.ChairSubObjec[8]] = 0;
						for (int i = 0; i < this.KaishaZisyaMax; i++)
						{
							if (this.ObjecPoint[this.ChairMainObjec[i]] >= 0)
							{
								int sitter = this.ObjecPoint[this.ChairMainObjec[i]];
								int seated = 0;
								if (this.HumanEnabled[sitter] == 1 && this.HumanStop[sitter] == 1 && this.HumanNowPoint[sitter] >= 0 && this.HumanNowPoint[sitter] <= 8)
								{
									seated = 1;
								}
								if (this.HumanNowPoint[sitter] == 3 || this.HumanNowPoint[sitter] == 4 || this.HumanNowPoint[sitter] == 7 || this.HumanNowPoint[sitter] == 8)
								{
									this.ObjecVisible[this.ChairSubObjec[this.HumanNowPoint[sitter]]] = 1;
								}
								if (seated == 0)
								{
									this.ObjecPoint[this.ChairMainObjec[i]] = -1;
								}
							}
						}
						for (int i = 0; i < this.HumanRequestMax.Length; i++)
						{
							this.HumanRequestMax[i] = 0;
						}
						for (int i = 0; i < this.KaishaZisyaMax; i++)
						{
							if (this.ZisyaSyain[i] >= 0 && this.HumanMeetMode[this.SyainHuman[this.ZisyaSyain[i]]] == 3)
							{
								this.HumanRequestMax[this.SyainHuman[this.HumanMeetSyain[this.SyainHuman[this.ZisyaSyain[i]]]]]++;
							}
						}
						// KikakuStopTime only advances on ticks when no staff member has a ball in
						// flight. A milestone pause therefore waits for all balls to resolve, then
						// runs up to 30 before its event fires.
						int ballsInFlight = 0;
						for (int i = 1; i < this.KaishaZisyaMax; i++)
						{
							if (this.ZisyaSyain[i] >= 0 && this.HumanBallTime[this.SyainHuman[this.ZisyaSyain[i]]] > 0)
							{
								ballsInFlight++;
							}
						}
						if (this.KikakuStopTime > 0 && ballsInFlight == 0)
						{
							this.KikakuStopTime++;
						}
						// Development progress comes from the number of staff who counted as
						// working this tick (KikakuDevelop). It is reset at the start of the human
						// loop, so it always reflects the current tick only.
						if (this.KikakuMode == 0 && this.KikakuSigotoNow > 0)
						{
							if (this.KikakuDevelop > 0)
							{
								int progress = 0;
								if (this.KikakuDevelop <= 2)
								{
									progress = 10;
								}
								else if (this.KikakuDevelop <= 4)
								{
									progress = 15;
								}
								else if (this.KikakuDevelop <= 6)
								{
									progress = 20;
								}
								else
								{
									progress = DebugBodyMax;
								}
								if (this.KikakuStopTime == 0)
								{
									// progressRate equals DLGID_TESTLIMIT, so the scaling is a
									// factor of 1 and progress is added unchanged. No progress is
									// added while KikakuStopTime is running.
									int progressRate = DLGID_TESTLIMIT;
									this.KikakuSigotoNow += progress * progressRate / DLGID_TESTLIMIT;
								}
							}
							// Each milestone pauses development once per project.
							// KikakuEventTime[2] and [3] stay set after their event, so the pause
							// never repeats.
							if (this.KikakuSigotoNow * DLGID_TESTLIMIT / this.KikakuSigotoMax >= PINCH_SACLE_PADDING && this.KikakuEventTime[2] == 0)
							{
								if (this.KikakuStopTime == 0)
								{
									this.KikakuStopTime = 1;
								}
								if (this.KikakuStopTime >= 30)
								{
									this.KikakuStopTime = 0;
									this.KikakuEventTime[2] = 1;
									this.AddEvent(12, 0, 0);
								}
							}
							if (this.KikakuSigotoNow * DLGID_TESTLIMIT / this.KikakuSigotoMax >= 80 && this.KikakuEventTime[3] == 0)
							{
								if (this.KikakuStopTime == 0)
								{
									this.KikakuStopTime = 1;
								}
								if (this.KikakuStopTime >= 30)
								{
									this.KikakuStopTime = 0;
									this.KikakuEventTime[3] = 1;
									this.AddEvent(13, 0, 0);
								}
							}
							if (this.KikakuSigotoNow >= this.KikakuSigotoMax)
							{
								this.KikakuSigotoNow = this.KikakuSigotoMax;
								if (this.KikakuStopTime == 0)
								{
									this.KikakuStopTime = 1;
								}
								if (this.KikakuStopTime >= 30)
								{
									this.KikakuStopTime = 0;
									this.AddEvent(1, 0, 0);
								}
							}
						}
						else if (this.KikakuMode == 1)
						{
							if (this.KikakuPara[4] <= 0)
							{
								this.AddEvent(1, 0, 0);
							}
						}
						else if (this.KikakuMode == 5)
						{
							if (this.ZyuchuPara[this.KikakuZyuchu][0] <= this.KikakuPara[0] && this.ZyuchuPara[this.KikakuZyuchu][1] <= this.KikakuPara[1] && this.ZyuchuPara[this.KikakuZyuchu][2] <= this.KikakuPara[2] && this.ZyuchuPara[this.KikakuZyuchu][3] <= this.KikakuPara[3])
							{
								this.AddEvent(1, 0, 0);
							}
						}
						else if (this.KikakuMode == 7 || this.KikakuMode == 8)
						{
							if (this.KikakuNewHardPara[0] <= this.KikakuPara[0] && this.KikakuNewHardPara[1] <= this.KikakuPara[1] && this.KikakuNewHardPara[2] <= this.KikakuPara[2] && this.KikakuNewHardPara[3] <= this.KikakuPara[3])
							{
								this.AddEvent(1, 0, 0);
							}
						}
					}
					else if (this.MainMode == 4)
					{
						// Crowd size grows with visitors, up to 31. For example, 11500 gives 8 +
						// 8500 × 12 / 17000 = 14.
						this.GameDexTime++;
						if (this.GameDexHuman <= 3000)
						{
							this.HumanDexMax = 4;
						}
						else if (this.GameDexHuman <= 20000)
						{
							this.HumanDexMax = 8 + (this.GameDexHuman - 3000) * 12 / 17000;
						}
						else if (this.GameDexHuman <= 50000)
						{
							this.HumanDexMax = 20 + (this.GameDexHuman - 20000) * 11 / 30000;
						}
						else
						{
							this.HumanDexMax = 31;
						}
						if (this.GameDexTime % 4 == 0 && MyConfig.PRINT)
						{
							Print("ｹﾞｰﾑﾃﾞｯｸｽ人数 " + this.HumanDexMax);
						}
						for (int i = 0; i < this.HumanDexMax; i++)
						{
							if (this.HumanDexMode[i] == 0)
							{
								this.HumanDexMode[i] = 1;
								int spot = -1;
								// A person leaving a booth spot frees it and takes a random point
								// next, so people alternate between spots and the floor.
								if (this.HumanDexSpot[i] >= 0)
								{
									this.GameDexSpot[this.HumanDexSpot[i]] = 0;
								}
								else
								{
									for (int j = 0; j < 4; j++)
									{
										if (this.GameDexSpot[j] == 0)
										{
											spot = j;
											this.GameDexSpot[j] = 1;
											break;
										}
									}
								}
								if (spot == 0)
								{
									this.HumanDexPX[i] = 220;
									this.HumanDexPY[i] = 1760;
									this.HumanDexSpot[i] = spot;
								}
								else if (spot == 1)
								{
									this.HumanDexPX[i] = 520;
									this.HumanDexPY[i] = 1760;
									this.HumanDexSpot[i] = spot;
								}
								else if (spot == 2)
								{
									this.HumanDexPX[i] = 1830;
									this.HumanDexPY[i] = 1760;
									this.HumanDexSpot[i] = spot;
								}
								else if (spot == 3)
								{
									this.HumanDexPX[i] = 2130;
									this.HumanDexPY[i] = 1760;
									this.HumanDexSpot[i] = spot;
								}
								else
								{
									this.HumanDexPX[i] = this.Rndm(240) * 10;
									this.HumanDexPY[i] = (180 + this.Rndm(23)) * 10;
									this.HumanDexSpot[i] = -1;
								}
							}
							if (this.HumanDexMode[i] == 2 && this.GameDexTime < this.GameDexEndTime)
							{
								this.HumanDexTime[i]++;
								if (this.HumanDexSpot[i] >= 0)
								{
									if (this.HumanDexTime[i] == 1)
									{
										this.HumanDexFukiIndex[i] = 27 + this.Rndm(8);
										this.HumanDexFukiTime[i] = 30;
									}
									if (this.HumanDexTime[i] >= 30)
									{
										this.HumanDexTime[i] = 0;
										this.HumanDexMode[i] = 0;
									}
								}
								else if (this.HumanDexTime[i] >= 20)
								{
									this.HumanDexTime[i] = 0;
									this.HumanDexMode[i] = 0;
								}
							}
							if (this.Distan(this.HumanDexX[i], this.HumanDexY[i], this.HumanDexPX[i], this.HumanDexPY[i]) <= PINCH_SACLE_PADDING)
							{
								if (this.HumanDexMode[i] == 1)
								{
									this.HumanDexX[i] = this.HumanDexPX[i];
									this.HumanDexY[i] = this.HumanDexPY[i];
									this.HumanDexMode[i] = 2;
									this.HumanDexAnime[i] = (360 - this.HumanDexDegree[i] + 90) % 360 / 90 * 4;
									if (this.HumanDexSpot[i] >= 0)
									{
										// At booth spots, the side-facing frames 4 and 8 are
										// swapped for 0 and 12.
										if (this.HumanDexAnime[i] == 4)
										{
											this.HumanDexAnime[i] = 0;
										}
										if (this.HumanDexAnime[i] == 8)
										{
											this.HumanDexAnime[i] = 12;
										}
									}
								}
							}
							else
							{
								int target = this.Atan2(this.HumanDexX[i], this.HumanDexY[i], this.HumanDexPX[i], this.HumanDexPY[i]);
								this.HumanDexDegree[i] = target;
								this.HumanDexDegree[i] = (this.HumanDexDegree[i] + 360) % 360;
								this.HumanDexWalk[i]++;
								if (this.HumanDexWalk[i] >= 16)
								{
									this.HumanDexWalk[i] = 0;
								}
								this.HumanDexAnime[i] = WalkAnime[this.HumanDexWalk[i] / 4] + (360 - this.HumanDexDegree[i] + 90) % 360 / 90 * 4;
								this.HumanDexX[i] += sintbl[(this.HumanDexDegree[i] + 90 + 360) * 2 / 3 % 240] * 8 / DLGID_TESTLIMIT;
								this.HumanDexY[i] += costbl[(this.HumanDexDegree[i] + 90 + 360) * 2 / 3 % 240] * 8 / DLGID_TESTLIMIT;
							}
						}
						if (this.GameDexTime % 8 == 0 && this.GameDexTime < this.GameDexEndTime)
						{
							int visitors = this.GameDexNinki * 3 + this.GameDexTimeido * 2 + this.Rndm((this.GameDexNinki * 2 + this.GameDexTimeido) / 5 + 1);
							visitors += this.Rndm(4);
							visitors = visitors * (DLGID_TESTLIMIT + this.DexGuest * 10) / DLGID_TESTLIMIT;
							this.GameDexHuman += visitors;
						}
						if (this.GameDexSaiko < this.GameDexHuman && this.GameDexSaiko > 0 && this.DexSaikoTime == 0)
						{
							this.DexSaikoTime = 1;
						}
						// After closing, anyone whose target is still on stage may be sent off
						// left or right, at 1 in 14 per tick, and everyone is sent after 80 ticks.
						if (this.GameDexTime > this.GameDexEndTime)
						{
							for (int i = 0; i < this.HumanDexX.Length; i++)
							{
								if (this.HumanDexPX[i] >= -200 && this.HumanDexPX[i] < 2600)
								{
									if (this.Rndm(14) == 0 || this.GameDexTime > this.GameDexEndTime + 80)
									{
										this.HumanDexMode[i] = 1;
										this.HumanDexTime[i] = 0;
										this.HumanDexPX[i] = (-30 + this.Rndm(2) * 300) * 10;
										this.HumanDexPY[i] = (180 + this.Rndm(23)) * 10;
									}
								}
							}
						}
						if (this.GameDexTime > this.GameDexEndTime)
						{
							int remaining = 0;
							for (int i = 0; i < this.HumanDexX.Length; i++)
							{
								if (this.HumanDexX[i] > -100 && this.HumanDexX[i] < 2500)
								{
									remaining++;
								}
							}
							if (remaining == 0)
							{
								string message = GameForm.LT("ゲームデックスが無事に終了しました。");
								string boothInfo = this.KaishaName + "\t" + GameForm.UNI(string.Empty, (long)this.GameDexHuman);
								// A first show with no prior record never announces a record.
								if (this.GameDexSaiko < this.GameDexHuman && this.GameDexSaiko != 0)
								{
									message += StringUtil.Replace(GameForm.LT("<0>ブースへの来場者数は、過去最高の<1>人を記録しました!!"), boothInfo);
								}
								else
								{
									message += StringUtil.Replace(GameForm.LT("<0>ブースへの来場者数は、<1>人に達しました。"), boothInfo);
								}
								if (this.GameDexSaiko < this.GameDexHuman)
								{
									this.GameDexSaiko = this.GameDexHuman;
								}
								message += GameForm.LT("/ここでの来客は年末に向けてゲームを買ってくれること間違いなしです!!/来年もぜひ出展しましょう。");
								this.AddKaiwa(message, 0);
								this.KaiwaNextAction = 16;
							}
						}
					}
				}
				this.DoEvent();
				// Sale slots are sorted by release day, latest first, and become the info list
				// after the fixed entries.
				int hanbaiCount = 0;
				for (int i = 0; i < this.TGameUpDown_.Length; i++)
				{
					this.TGameUpDown_[i] = 0;
				}
				for (int i = 0; i < this.HanbaiGame.Length; i++)
				{
					if (this.HanbaiGame[i] >= 0 && this.HanbaiGame[i] != 999)
					{
						this.TGameUpDown_[hanbaiCount] = (short)i;
						hanbaiCount++;
					}
				}
				for (int i = 0; i < hanbaiCount; i++)
				{
					for (int j = i; j > 0; j--)
					{
						if (this.GameDay[this.HanbaiGame[this.TGameUpDown_[j]]] > this.GameDay[this.HanbaiGame[this.TGameUpDown_[j - 1]]])
						{
							int swap = this.TGameUpDown_[j - 1];
							this.TGameUpDown_[j - 1] = this.TGameUpDown_[j];
							this.TGameUpDown_[j] = (short)swap;
						}
						else
						{
							break;
						}
					}
				}
				this.InfoMax = 0;
				this.InfoMode[this.InfoMax] = 2;
				this.InfoList[this.InfoMax] = 0;
				this.InfoMax++;
				if (this.KikakuSigotoNow > 0)
				{
					this.InfoMode[this.InfoMax] = 0;
					this.InfoList[this.InfoMax] = 0;
					this.InfoMax++;
				}
				for (int i = 0; i < hanbaiCount; i++)
				{
					this.InfoMode[this.InfoMax] = 1;
					this.InfoList[this.InfoMax] = this.TGameUpDown_[i];
					this.InfoMax++;
				}
				if (this.MyHardEnabled >= 1)
				{
					this.InfoMode[this.InfoMax] = 3;
					this.InfoMax++;
				}
				// Keeps KaishaNinki within 0..DLGID_TESTLIMIT.
				if (this.KaishaNinki < 0)
				{
					this.KaishaNinki = 0;
				}
				if (this.KaishaNinki > DLGID_TESTLIMIT)
				{
					this.KaishaNinki = DLGID_TESTLIMIT;
				}
				this.SoftKeyChange();
			}
		}
	}
}

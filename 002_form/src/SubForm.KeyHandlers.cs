/*
 * Routes one key press, already stored in GameForm.KeyFlag, to the handler for the screen named by
 * GameForm.ModeForm; a global KEY_6 escape and a main-menu block (ModeMenu 1 over ModeForm 0) are
 * checked first. All state lives in static GameForm fields. Handlers move cursors (StatusX,
 * StatusY, FormX, FormY), rebuild shared index lists (List, KoyoList, HardList, JobList) before
 * switching screens, and record the way back through ModeFormBack, FormPageNow and saved cursor
 * slots such as FormStatusX and FormPageY. Game effects go through apdat_.frmGame_: Calcu books
 * money, AddKaiwa queues conversation text, EventGChange and SoundPlay drive presentation, and
 * CommonCode runs shared routines. Many actions are deferred: a handler queues a KaiwaNextAction
 * or an EventActionMode, and the conversation screen (ModeForm 14) or the event screen (ModeForm
 * 25) runs it once the player pages past the last text, while yes/no questions run in ModeForm 15
 * keyed by ModeCaption.
 */
namespace form
{
	using System;

	using java.lang;
	using bririlin.unity;
	using bririlin.unity.form;
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using bririlin.common;
	using bririlin.common.cfg;
	using UnityEngine;

	using main;
	using surface;
	using LTFramework;

	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Handles exactly one key per call. After the escape and menu checks, the else-if chain
		/// runs only the branch that matches ModeForm on entry, so a branch that switches ModeForm
		/// does not let the new screen see the same key until the next call.
		/// </summary>
		public void SubKeyEvent()
		{
			// Global escape: KEY_6 is handled here for an open main menu and for any positive
			// ModeForm that is not in the exclusion list below; listed modes handle or ignore
			// KEY_6 in their own branches.
			if (GameForm.KeyFlag == KEY_6)
			{
				if (GameForm.ModeForm == 0 && GameForm.ModeMenu == 1 || GameForm.ModeForm > 0)
				{
					// With ModeForm 0 this test fails at once, so an open main menu falls through
					// to the menu block, whose own KEY_6 case closes it. Positive modes absent
					// from the list, for example 7, 9, 11, 28, 50 and 55, are closed here, and the
					// return keeps their handlers from seeing the key.
					if (GameForm.ModeForm != 0 && GameForm.ModeForm != 2 && GameForm.ModeForm != 4 && GameForm.ModeForm != 5 && GameForm.ModeForm != 6 && GameForm.ModeForm != 256 && GameForm.ModeForm != 8 && GameForm.ModeForm != 14 && GameForm.ModeForm != 15 && GameForm.ModeForm != 16 && GameForm.ModeForm != 17 && GameForm.ModeForm != 18 && GameForm.ModeForm != 19 && GameForm.ModeForm != 20 && GameForm.ModeForm != 21 && GameForm.ModeForm != 22 && GameForm.ModeForm != 23 && GameForm.ModeForm != 24 && GameForm.ModeForm != 25 && GameForm.ModeForm != 26 && GameForm.ModeForm != 27 && GameForm.ModeForm != 29 && GameForm.ModeForm != 31 && GameForm.ModeForm != 33 && GameForm.ModeForm != 34 && GameForm.ModeForm != 35 && GameForm.ModeForm != 37 && GameForm.ModeForm != 39 && GameForm.ModeForm != 40 && GameForm.ModeForm != 41 && GameForm.ModeForm != 42 && GameForm.ModeForm != 43 && GameForm.ModeForm != 44 && GameForm.ModeForm != 47 && GameForm.ModeForm != 49 && GameForm.ModeForm != 51 && GameForm.ModeForm != 52 && GameForm.ModeForm != 53 && GameForm.ModeForm != 56 && GameForm.ModeForm != 57 && GameForm.ModeForm != 99 && GameForm.ModeForm != 100)
					{
						// Closing also clears ModeMenu, so the player lands on the plain game
						// screen rather than back in the main menu; KeyTime is set to -999 here as
						// on the other close paths.
						GameForm.ModeForm = 0;
						GameForm.ModeMenu = 0;
						GameForm.KeyTime = -999;
						return;
					}
				}
			}
			// Main menu, open while ModeMenu is 1 over ModeForm 0. MenuSubY is the cursor over
			// seven entries, 0 to 6. It is wrapped after the keys are applied, so moving up from 0
			// gives -1 and then 6.
			if ((GameForm.ModeMenu == 1) && (GameForm.ModeForm == 0))
			{
				if (GameForm.KeyFlag == KEY_1)
				{
					GameForm.MenuSubY--;
				}
				if (GameForm.KeyFlag == KEY_3)
				{
					GameForm.MenuSubY++;
				}

				// Backing out with KEY_4 or KEY_6 closes only the menu, and KeyPress is cleared as
				// well.
				if (GameForm.KeyFlag == KEY_4 || GameForm.KeyFlag == KEY_6)
				{
					GameForm.ModeMenu = 0;
					GameForm.KeyPress = 0;
				}

				// KEY_7 or KEY_2 confirms. Entries 0 to 5 open screens 8, 5, 29, 18, 6 and 60 in
				// that order. ModeMenu stays 1, so a plain back-out from those screens returns to
				// this menu, while their confirm paths clear it.
				if (GameForm.KeyFlag == KEY_7 || GameForm.KeyFlag == KEY_2)
				{
					// MenuSubTime and StatusY are reset so each sub-screen opens with its cursor
					// on the first row.
					GameForm.MenuSubTime = 0;
					GameForm.StatusY = 0;
					if (GameForm.MenuSubY == 0)
					{
						GameForm.ModeForm = 8;
					}
					if (GameForm.MenuSubY == 1)
					{
						GameForm.ModeForm = 5;
					}
					if (GameForm.MenuSubY == 2)
					{
						GameForm.ModeForm = 29;
					}
					if (GameForm.MenuSubY == 3)
					{
						GameForm.ModeForm = 18;
					}
					if (GameForm.MenuSubY == 4)
					{
						GameForm.ModeForm = 6;
					}
					if (GameForm.MenuSubY == 5)
					{
						GameForm.ModeForm = 60;
					}
					// Entry 6 calls the SDK account center and leaves ModeForm at 0, so the menu
					// stays open afterwards.
					if (GameForm.MenuSubY == 6)
					{
						SDKManager.GetInstance().AccountCenter();
					}
				}

				if (GameForm.MenuSubY < 0)
				{
					GameForm.MenuSubY = 6;
				}
				if (GameForm.MenuSubY > 6)
				{
					GameForm.MenuSubY = 0;
				}
				// KEY_5 in the menu calls AppData.JumpSite without changing any screen state.
				if (GameForm.KeyFlag == KEY_5)
				{
					AppData.JumpSite();
				}
				// Returning here keeps the ModeForm chain from handling the same key, which
				// matters when a confirm has just switched ModeForm to a sub-screen.
				return;
			}
			// ModeForm 5 is a four-row menu, StatusY 0 to 3, wrapping in both directions.
			// Confirming builds the list that the next screen expects.
			if (GameForm.ModeForm == 5)
			{
				if (GameForm.KeyFlag == KEY_1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 3;
					}
				}
				if (GameForm.KeyFlag == KEY_3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 3)
					{
						GameForm.StatusY = 0;
					}
				}
				// Back-out returns to ModeForm 0 with ModeMenu untouched, so the main menu shows
				// again.
				if (GameForm.KeyFlag == KEY_6 || GameForm.KeyFlag == KEY_4)
				{
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if (GameForm.KeyFlag == KEY_7 || GameForm.KeyFlag == KEY_2)
				{
					// Confirming any row clears ModeMenu, so leaving the chosen screen later does
					// not reopen the main menu.
					GameForm.ModeMenu = 0;
					if (GameForm.StatusY == 0)
					{
						// Row 0 fills KoyoList with the staff numbers stored in ZisyaSyain, not
						// the slot numbers; ModeForm 19 page 4 later reads KoyoList[StatusX]
						// directly as SyainIndex. The loops on this screen start at 1, so slot 0
						// is never listed.
						GameForm.KoyoListMax = 0;
						for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
						{
							if (GameForm.ZisyaSyain[i] >= 0)
							{
								GameForm.KoyoList[GameForm.KoyoListMax++] = GameForm.ZisyaSyain[i];
							}
						}
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						// FormPageNow 4 selects the page of ModeForm 19 whose KEY_7 opens the
						// education list in ModeForm 47.
						GameForm.FormPageNow = 4;
						GameForm.ModeForm = 19;
					}
					else if (GameForm.StatusY == 1)
					{
						// Row 1 fills List with slot numbers i rather than the staff numbers
						// stored in those slots.
						GameForm.ListMax = 0;
						for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
						{
							if (GameForm.ZisyaSyain[i] >= 0)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 0;
						GameForm.ModeForm = 19;
					}
					else if (GameForm.StatusY == 2)
					{
						// Row 2 refuses while BosyuKetteiDay is positive, the value that ModeForm
						// 16 page 6 sets when a recruitment is paid for.
						if (GameForm.BosyuKetteiDay > 0)
						{
							apdat_.frmGame_.AddKaiwa(LT("現在、募集期間中です。|結果が出るまで少々お待ち下さい。"), 0);
						}
						else
						{
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.ListMax = 0;
							// Only recruitment options whose BosyuEnabled is exactly 1 are
							// offered; they appear in the six-row grid of ModeForm 16 page 6.
							for (int i = 0; i < GameForm.BosyuMax; i++)
							{
								if (GameForm.BosyuEnabled[i] == 1)
								{
									GameForm.List[GameForm.ListMax++] = i;
								}
							}
							GameForm.FormPageNow = 6;
							GameForm.ModeForm = 16;
						}
					}
					else if (GameForm.StatusY == 3)
					{
						// Row 3 opens page 1 of ModeForm 19 with KaikoMode 0, meaning the
						// dismissal was chosen directly rather than forced by a full staff during
						// hiring, where page 2 sets KaikoMode 1.
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormPageNow = 1;
						GameForm.KaikoMode = 0;
						GameForm.ListMax = 0;
						for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
						{
							if (GameForm.ZisyaSyain[i] >= 0)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.ModeForm = 19;
					}
				}
			}
			else if (GameForm.ModeForm == 6)
			{
				// ModeForm 6 has five rows, StatusY 0 to 4, wrapping in both directions.
				if (GameForm.KeyFlag == KEY_1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 4;
					}
				}
				if (GameForm.KeyFlag == KEY_3)
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 4)
					{
						GameForm.StatusY = 0;
					}
				}
				// KEY_5 sets ModeMenu back to 1 before calling JumpSite, so closing this screen
				// afterwards shows the main menu.
				if (GameForm.KeyFlag == KEY_5)
				{
					GameForm.ModeMenu = 1;
					AppData.JumpSite();
				}
				if (GameForm.KeyFlag == KEY_6 || GameForm.KeyFlag == KEY_4)
				{
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if (GameForm.KeyFlag == KEY_7 || GameForm.KeyFlag == KEY_2)
				{
					if (GameForm.StatusY == 0)
					{
						// Row 0 opens ModeForm 9 with its cursor on the first row; row 1 opens
						// ModeForm 7 at HelpX 0.
						GameForm.StatusY = 0;
						GameForm.ModeForm = 9;
					}
					else if (GameForm.StatusY == 1)
					{
						GameForm.HelpX = 0;
						GameForm.ModeForm = 7;
					}
					else if (GameForm.StatusY == 2)
					{
						// Row 2 only dispatches EVENT_ID_LOGOUT through the EventManager singleton
						// and leaves ModeForm as it is.
						EventManager.GetInstance().DispachEvent(bririlin.common.IEventType.EVENT_ID_LOGOUT, null);
					}
					else if (GameForm.StatusY == 3)
					{
						// Row 3 shows only a message when Config.TRIAL_VERSION is set; otherwise
						// HiScoreSave(true) runs before the ranking screen, ModeForm 100, opens
						// with both cursors at 0.
						if (Config.TRIAL_VERSION)
						{
							apdat_.frmGame_.AddKaiwa(LT("ハイスコア機能は正式版でご利用いただけます!!"), 0);
						}
						else
						{
							apdat_.frmGame_.HiScoreSave(true);
							GameForm.ModeForm = 100;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
						}
					}
					// ModeMenu is cleared after any confirm here, including rows that only show a
					// message.
					GameForm.ModeMenu = 0;
				}
			}
			else if (GameForm.ModeForm == 7)
			{
				// ModeForm 7 pages through HelpX 0 to 28, with KEY_2 or KEY_7 going forward and
				// KEY_4 going back. KEY_6 needs no case here because the global escape closes this
				// mode.
				if ((GameForm.KeyFlag == KEY_2) || (GameForm.KeyFlag == KEY_7))
				{
					GameForm.HelpX++;
				}
				if (GameForm.KeyFlag == KEY_4)
				{
					GameForm.HelpX--;
				}
				// The wrap is checked after both keys, so 28 steps forward to 0 and 0 steps back
				// to 28.
				if (GameForm.HelpX > 28)
				{
					GameForm.HelpX = 0;
				}
				if (GameForm.HelpX < 0)
				{
					GameForm.HelpX = 28;
				}
			}
			else if (GameForm.ModeForm == 8)
			{
				// ModeForm 8 shows two rows, three once KaishaDendou is positive, and four once
				// KaishaOffice is 2 or more regardless of KaishaDendou. For example KaishaDendou 0
				// with KaishaOffice 2 gives max 4, so rows 0 to 3.
				int max = 2;
				if (GameForm.KaishaDendou > 0)
				{
					max = 3;
				}
				if (GameForm.KaishaOffice >= 2)
				{
					max = 4;
				}
				// StatusY wraps within 0 to max - 1, so rows hidden by a smaller max cannot be
				// reached with the keys.
				if ((GameForm.KeyFlag == KEY_1))
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = max - 1;
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > max - 1)
					{
						GameForm.StatusY = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_6) || (GameForm.KeyFlag == KEY_4))
				{
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if ((GameForm.KeyFlag == KEY_7) || (GameForm.KeyFlag == KEY_2))
				{
					GameForm.ModeMenu = 0;
					// Row 0 prepares a new project and, except when the first-time help is shown,
					// opens ModeForm 13.
					if (GameForm.StatusY == 0)
					{
						// Only one project at a time: a positive KikakuSigotoNow blocks starting
						// another.
						if (GameForm.KikakuSigotoNow > 0)
						{
							apdat_.frmGame_.AddKaiwa(LT("現在他のプロジェクトが進行しています。"), 0);
						}
						else
						{
							// If the remembered KikakuZyanru does not have ZyanruEnabled 2 or
							// more, the first index that does becomes the choice; if none
							// qualifies, the old value is kept.
							if (GameForm.ZyanruEnabled[GameForm.KikakuZyanru] <= 1)
							{
								for (int i = 0; i < GameForm.ZyanruMax; i++)
								{
									if (GameForm.ZyanruEnabled[i] >= 2)
									{
										GameForm.KikakuZyanru = i;
										break;
									}
								}
							}
							// KikakuNaiyo is replaced only when its NaiyoEnabled is 0 or below, so
							// a value of 1 keeps the old choice even though the search accepts
							// only entries at 2 or more.
							if (GameForm.NaiyoEnabled[GameForm.KikakuNaiyo] <= 0)
							{
								for (int i = 0; i < GameForm.NaiyoMax; i++)
								{
									if (GameForm.NaiyoEnabled[i] >= 2)
									{
										GameForm.KikakuNaiyo = i;
										break;
									}
								}
							}
							// KikakuHard falls back to index 0 unless its HardEnabled is exactly
							// 2, the same value the hardware list opened from ModeForm 13 filters
							// on.
							if (GameForm.HardEnabled[GameForm.KikakuHard] != 2)
							{
								GameForm.KikakuHard = 0;
							}
							// KikakuSeries -1 marks a project that is not a sequel; ModeForm 45
							// refuses to confirm its cost until a series is chosen.
							apdat_.frmGame_.EventGChange(4, 7);
							GameForm.KikakuSeries = -1;
							GameForm.StatusY = 0;
							// The first time, while HelpTalk[12] is still 0, a help conversation
							// is shown instead of switching screens, with 13 as its second
							// argument, the same mode the else branch opens directly.
							// Language.Japanese picks which of two wordings is used.
							if (GameForm.HelpTalk[12] == 0)
							{
								GameForm.HelpTalk[12] = 1;
								if (Language.Japanese())
								{
									apdat_.frmGame_.AddKaiwa(LT("新規に開発するゲームの企画書をまとめます。ジャンルと内容はタップをすることで変更できます。"), 13);
								}
								else
								{
									apdat_.frmGame_.AddKaiwa(LT("新規に開発するゲームの企画書をまとめます。ジャンルと内容は決定キーを押すと変更できます。"), 13);
								}
							}
							else
							{
								GameForm.ModeForm = 13;
							}
						}
					}
					else if (GameForm.StatusY == 1)
					{
						// Row 1 lists every ZyuchuEnabled index whose value is 1; ModeForm 42 sets
						// an accepted one to 2, and contract completion or failure sets it to 0.
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.ZyuchuEnabled.Length; i++)
						{
							if (GameForm.ZyuchuEnabled[i] == 1)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						if (GameForm.ListMax == 0)
						{
							apdat_.frmGame_.AddKaiwa(LT("ただいま受注できる仕事の候補が無いようです…"), 0);
						}
						else
						{
							GameForm.FormY = 0;
							GameForm.StatusY = 0;
							GameForm.ModeForm = 28;
						}
					}

					else if (GameForm.StatusY == 2)
					{
						// Row 2 repeats the row 0 preparation but opens ModeForm 45, the sequel
						// form, and shows no first-time help.
						if (GameForm.KikakuSigotoNow > 0)
						{
							apdat_.frmGame_.AddKaiwa(LT("現在他のプロジェクトが進行しています。"), 0);
						}
						else
						{
							if (GameForm.ZyanruEnabled[GameForm.KikakuZyanru] <= 1)
							{
								for (int i = 0; i < GameForm.ZyanruMax; i++)
								{
									if (GameForm.ZyanruEnabled[i] >= 2)
									{
										GameForm.KikakuZyanru = i;
										break;
									}
								}
							}
							if (GameForm.NaiyoEnabled[GameForm.KikakuNaiyo] <= 0)
							{
								for (int i = 0; i < GameForm.NaiyoMax; i++)
								{
									if (GameForm.NaiyoEnabled[i] >= 2)
									{
										GameForm.KikakuNaiyo = i;
										break;
									}
								}
							}
							if (GameForm.HardEnabled[GameForm.KikakuHard] != 2)
							{
								GameForm.KikakuHard = 0;
							}
							apdat_.frmGame_.EventGChange(4, 7);
							GameForm.KikakuSeries = -1;
							GameForm.StatusY = 0;
							GameForm.ModeForm = 45;
						}
					}
					else if (GameForm.StatusY == 3)
					{
						// Row 3 scans the active slots for a staff member whose SyainJobType is 6;
						// gijyutsu only records whether one exists.
						int gijyutsu = 0;
						for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
						{
							if (GameForm.ZisyaSyain[i] >= 0)
							{
								if (GameForm.SyainJobType[GameForm.ZisyaSyain[i]] == 6)
								{
									gijyutsu = 1;
								}
							}
						}
						// The project check comes first, so a running project is reported even
						// when no such staff member exists.
						if (GameForm.KikakuSigotoNow > 0)
						{
							apdat_.frmGame_.AddKaiwa(LT("現在他のプロジェクトが進行しています。"), 0);
						}
						else if (gijyutsu == 0)
						{
							apdat_.frmGame_.AddKaiwa(LT("自社ハードを開発するには、|現役ハードエンジニアが最低一人必要です。"), 0);
						}
						else
						{
							apdat_.frmGame_.EventGChange(4, 7);
							GameForm.StatusY = 0;
							GameForm.ModeForm = 55;
						}
					}
				}
			}
			else if (GameForm.ModeForm == 60)
			{
				// ModeForm 60 has two rows. What each row calls depends on IsBStationChanel: when
				// it is true only row 0 acts, opening the community page.
				int max = 2;
				if ((GameForm.KeyFlag == KEY_1))
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = max - 1;
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > max - 1)
					{
						GameForm.StatusY = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_6) || (GameForm.KeyFlag == KEY_4))
				{
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if ((GameForm.KeyFlag == KEY_7) || (GameForm.KeyFlag == KEY_2))
				{
					if (!SDKManager.GetInstance().IsBStationChanel())
					{
						if (GameForm.StatusY == 0)
						{
							// The callback parses the SDK's JSON reply; any code other than "1"
							// pushes a failure dialog, and success shows nothing.
							SDKManager.GetInstance().OpenQQGroup((string data) =>
							{
								OpenQQCallbackBean result = JsonUtility.FromJson<OpenQQCallbackBean>(data);
								if (result.code != "1")
								{
									Push(MakeDialog(LT("加入QQ群失败 未安装手Q或安装的版本不支持")));
								}
							});
						}
						else if (GameForm.StatusY == 1)
						{
							// Row 1 passes the user id, name and token from apdat_.dataMgr to the
							// community call with "1" as its first argument and no callback.
							var dataMgr = apdat_.dataMgr;
							SDKManager.GetInstance().OpenMicroCommunity("1", dataMgr.GetUserID(), dataMgr.GetUserName(), dataMgr.GetUserToken(), null);
						}
					}
					else if (GameForm.StatusY == 0)
					{
						var dataMgr = apdat_.dataMgr;
						SDKManager.GetInstance().OpenMicroCommunity("1", dataMgr.GetUserID(), dataMgr.GetUserName(), dataMgr.GetUserToken(), null);
					}
				}
			}
			else if (GameForm.ModeForm == 9)
			{
				// ModeForm 9 has five rows, StatusY 0 to 4 with wrap, and on each row KEY_2 and
				// KEY_4 change the row's value instead of moving.
				if ((GameForm.KeyFlag == KEY_1))
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 4;
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 4)
					{
						GameForm.StatusY = 0;
					}
				}
				// Row 0: either KEY_2 or KEY_4 flips GameSpeed between 0 and 1 by incrementing
				// modulo 2.
				if (GameForm.StatusY <= 0)
				{
					if ((GameForm.KeyFlag == KEY_2) || (GameForm.KeyFlag == KEY_4))
					{
						GameForm.GameSpeed++;
						GameForm.GameSpeed %= 2;
					}
				}
				// Rows 1 and 2 edit SoundVolume[0] and SoundVolume[1] (index StatusY - 1), each 0
				// to 5 with wrap: KEY_2 steps from 5 to 0 and KEY_4 from 0 to 5.
				if (GameForm.StatusY == 1 || GameForm.StatusY == 2)
				{
					if ((GameForm.KeyFlag == KEY_2))
					{
						GameForm.SoundVolume[GameForm.StatusY - 1]++;
						if (GameForm.SoundVolume[GameForm.StatusY - 1] > 5)
						{
							GameForm.SoundVolume[GameForm.StatusY - 1] = 0;
						}
						// For SoundVolume[0] the track in SoundBGM is started again whenever the
						// value leaves 0: KEY_2 reaching 1 and KEY_4 wrapping to 5 both mean it
						// was 0 before.
						if (GameForm.StatusY - 1 == 0)
						{
							if (GameForm.SoundVolume[GameForm.StatusY - 1] == 1)
							{
								apdat_.frmGame_.SoundPlay(0, GameForm.SoundBGM);
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_4))
					{
						GameForm.SoundVolume[GameForm.StatusY - 1]--;
						if (GameForm.SoundVolume[GameForm.StatusY - 1] < 0)
						{
							GameForm.SoundVolume[GameForm.StatusY - 1] = 5;
						}
						if (GameForm.StatusY - 1 == 0)
						{
							if (GameForm.SoundVolume[GameForm.StatusY - 1] == 5)
							{
								apdat_.frmGame_.SoundPlay(0, GameForm.SoundBGM);
							}
						}
					}
					// Index 0 drives SoundPlayer channel 0 and index 1 channel 1. The 0 to 5 value
					// is scaled to 0 to 255, for example 3 * 255 / 5 = 153, and a value of 0 also
					// mutes the channel.
					if (GameForm.KeyFlag == KEY_2 || GameForm.KeyFlag == KEY_4)
					{
						if (GameForm.StatusY - 1 == 0)
						{
							SoundPlayer.GetInstance().SetVolume(0, GameForm.SoundVolume[GameForm.StatusY - 1] * 255 / 5);
							SoundPlayer.GetInstance().SetMute(0, GameForm.SoundVolume[GameForm.StatusY - 1] == 0);
						}
						else if (GameForm.StatusY - 1 == 1)
						{
							SoundPlayer.GetInstance().SetVolume(1, GameForm.SoundVolume[GameForm.StatusY - 1] * 255 / 5);
							SoundPlayer.GetInstance().SetMute(1, GameForm.SoundVolume[GameForm.StatusY - 1] == 0);
						}
						// On row 2 a sound effect is played on channel 1 so the new level can be
						// heard at once.
						if (GameForm.StatusY == 2)
						{
							apdat_.frmGame_.SoundPlay(1, 3);
						}
					}
				}
				// Row 3 flips sysSave_.ints[14] between 0 and 1 and enables linear filtering on
				// canvas_ when it is 1.
				if (GameForm.StatusY == 3)
				{
					if (GameForm.KeyFlag == KEY_2 || GameForm.KeyFlag == KEY_4)
					{
						apdat_.sysSave_.ints[14] = (apdat_.sysSave_.ints[14] + 1) % 2;
						canvas_.SetLinearFilterEnable(apdat_.sysSave_.ints[14] == 1);
					}
				}
				if (GameForm.StatusY == 4)
				{
					// Row 4 reduces sysSave_.ints[11] to 0 when it is -1 and to 1 otherwise, then
					// flips it and passes the new value to SetTouchValue.
					int i = apdat_.sysSave_.ints[11];
					if (i == -1)
					{
						i = 0;
					}
					else
					{
						i = 1;
					}
					int oldValue = i;
					if (GameForm.KeyFlag == KEY_2 || GameForm.KeyFlag == KEY_4)
					{
						i = (i + 1) % 2;
						if (oldValue != i)
						{
							SetTouchValue(720896, i);
						}
					}
				}
				// KEY_5 toggles the GamePad mode: 0 becomes 1 and any other value becomes 0.
				// System data is saved and the soft keys and their labels are refreshed so the
				// change shows at once.
				if ((GameForm.KeyFlag == KEY_5))
				{
					int mode = GamePad.GetInstance().GetMode();
					if (mode == 0)
					{
						GamePad.GetInstance().SetMode(1);
					}
					else
					{
						GamePad.GetInstance().SetMode(0);
					}
					apdat_.frmGame_.SaveSystemData();
					apdat_.frmGame_.SoftKeyChange();
					canvas_.UpdateSoftLabel();
				}
			}
			else if (GameForm.ModeForm == 11)
			{
				// ModeForm 11 shows ListMax entries six rows at a time: StatusY 0 to 5 is the row
				// on screen and FormY the first entry shown, so the entry is FormY + StatusY.
				// KEY_2 and KEY_4 flip FormX between 0 and 1.
				if (GameForm.KeyFlag == KEY_2 || GameForm.KeyFlag == KEY_4)
				{
					GameForm.FormX++;
					GameForm.FormX %= 2;
				}
				// Moving above row 0 scrolls up one entry, and above the first entry it wraps to
				// the last window. With ListMax 10 that is FormY 10 - 5 - 1 = 4 and StatusY 5,
				// entry 9; a list shorter than six clamps FormY to 0.
				if ((GameForm.KeyFlag == KEY_1))
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 0;
						GameForm.FormY--;
						if (GameForm.FormY < 0)
						{
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.ListMax - 5 - 1;
							if (GameForm.FormY < 0)
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				// Moving past row 5 scrolls down, and scrolling past FormY = ListMax - 6 wraps to
				// the top. With fewer than six entries StatusY can still reach rows with no entry,
				// which the KEY_7 test below rejects.
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 5)
					{
						GameForm.StatusY = 5;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.ListMax - 5 - 1)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				// KEY_7 stores the cursor in FormStatusY[11] and FormPageY[11], passes the
				// absolute entry as StatusX and opens ModeForm 19 page 0.
				if ((GameForm.KeyFlag == KEY_7))
				{
					if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax)
					{
						GameForm.FormStatusY[11] = GameForm.StatusY;
						GameForm.FormPageY[11] = GameForm.FormY;
						GameForm.StatusX = GameForm.FormY + GameForm.StatusY;
						GameForm.StatusY = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 0;
						GameForm.ModeForm = 19;
					}
				}
			}
			else if (GameForm.ModeForm == 13 || GameForm.ModeForm == 45)
			{
				// ModeForm 13 (rows 0 to 4) and ModeForm 45 (rows 0 to 3) share this handler; the
				// same row number means different things in the two forms, as the confirm branches
				// below show.
				if (GameForm.KeyFlag == KEY_1)
				{
					GameForm.StatusY--;
					if (GameForm.ModeForm == 13)
					{
						if (GameForm.StatusY < 0)
						{
							GameForm.StatusY = 4;
						}
					}
					else
					{
						if (GameForm.StatusY < 0)
						{
							GameForm.StatusY = 3;
						}
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.ModeForm == 13)
					{
						if (GameForm.StatusY > 4)
						{
							GameForm.StatusY = 0;
						}
					}
					else
					{
						if (GameForm.StatusY > 3)
						{
							GameForm.StatusY = 0;
						}
					}
				}
				if ((GameForm.KeyFlag == KEY_6))
				{
					GameForm.ModeForm = 0;
				}
				if ((GameForm.KeyFlag == KEY_7))
				{
					// Row 0 in either form builds HardList from every index with HardEnabled 2 and
					// sets StatusX to the position of the current KikakuHard, so ModeForm 21 opens
					// with it highlighted.
					if (GameForm.StatusY == 0)
					{
						GameForm.HardListMax = 0;
						for (int i = 0; i < GameForm.HardMax; i++)
						{
							if (GameForm.HardEnabled[i] == 2)
							{
								if (GameForm.KikakuHard == i)
								{
									GameForm.StatusX = GameForm.HardListMax;
								}
								GameForm.HardList[GameForm.HardListMax++] = i;
							}
						}
						// FormPageNow tells ModeForm 21 where to return: page 0 goes back to 13,
						// page 2 back to 45.
						if (GameForm.ModeForm == 13)
						{
							GameForm.FormPageNow = 0;
						}
						else
						{
							GameForm.FormPageNow = 2;
						}
						GameForm.ModeForm = 21;
					}
					else if (GameForm.ModeForm == 13 && GameForm.StatusY == 1)
					{
						// ModeForm 13 row 1 lists every index with ZyanruEnabled 2 or more for the
						// six-row grid of ModeForm 16.
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.ZyanruMax; i++)
						{
							if (GameForm.ZyanruEnabled[i] >= 2)
							{
								if (GameForm.KikakuZyanru == i)
								{
									// The position of the current choice is split into grid column
									// and row: position 8 gives FormX 8 / 6 = 1 and StatusY 8 % 6
									// = 2.
									GameForm.FormX = GameForm.ListMax / 6;
									GameForm.StatusY = GameForm.ListMax % 6;
								}
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.ModeForm = 16;
						// On confirm, ModeForm 16 page 2 stores the pick in KikakuZyanru and
						// returns here with StatusY 2 - 1 = 1, this same row.
						GameForm.FormPageNow = 2;
					}
					else if (GameForm.ModeForm == 13 && GameForm.StatusY == 2)
					{
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.NaiyoMax; i++)
						{
							if (GameForm.NaiyoEnabled[i] >= 2)
							{
								if (GameForm.KikakuNaiyo == i)
								{
									GameForm.FormX = GameForm.ListMax / 6;
									GameForm.StatusY = GameForm.ListMax % 6;
								}
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.ModeForm = 16;
						// Page 3 writes KikakuNaiyo back on confirm and returns with StatusY 2.
						GameForm.FormPageNow = 3;
					}
					else if (GameForm.ModeForm == 45 && GameForm.StatusY == 1)
					{
						// ModeForm 45 row 1 offers as sequel sources the games with GameEnabled at
						// least 1, GameCrossTen at least CrossDendo and GameSeriesEnd 0; ModeForm
						// 22 raises KaishaDendou under the same score test.
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.GameEnabled.Length; i++)
						{
							if (GameForm.GameEnabled[i] >= 1 && GameForm.GameCrossTen[i] >= GameForm.CrossDendo && GameForm.GameSeriesEnd[i] == 0)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						if (GameForm.ListMax == 0)
						{
							apdat_.frmGame_.AddKaiwa(LT("続編が作れる殿堂入りしたゲームがありません…"), 45);
						}
						else
						{
							// Insertion sort of List by GameDay ascending; each inner pass stops
							// at the first pair already in order, so equal days keep their listing
							// order. Days 30, 10, 20 end up as 10, 20, 30.
							for (int j = 0; j < GameForm.ListMax; j++)
							{
								for (int i = j; i > 0; i--)
								{
									if (GameForm.GameDay[GameForm.List[i]] < GameForm.GameDay[GameForm.List[i - 1]])
									{
										var buf = GameForm.List[i - 1];
										GameForm.List[i - 1] = GameForm.List[i];
										GameForm.List[i] = buf;
									}
									else
									{
										break;
									}
								}
							}
							// StatusX starts on the last, latest-dated entry. FormPageNow 1
							// selects the page of ModeForm 23 whose KEY_7 adopts the game as
							// KikakuSeries.
							GameForm.StatusX = GameForm.ListMax - 1;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 1;
							GameForm.ModeFormBack = 0;
							GameForm.ModeForm = 23;
						}
					}
					else if ((GameForm.ModeForm == 13 && GameForm.StatusY == 3) || (GameForm.ModeForm == 45 && GameForm.StatusY == 2))
					{
						// Row 3 of 13 and row 2 of 45 list every index below HousinMax, with the
						// cursor placed on KikakuHousin by the same division by six.
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.HousinMax; i++)
						{
							if (GameForm.KikakuHousin == i)
							{
								GameForm.FormX = GameForm.ListMax / 6;
								GameForm.StatusY = GameForm.ListMax % 6;
							}
							GameForm.List[GameForm.ListMax++] = i;
						}
						// ModeFormBack tells ModeForm 41 which form and row to return to: 13 with
						// StatusY 3, or 45 with StatusY 2.
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 41;
					}
					else if ((GameForm.ModeForm == 13 && GameForm.StatusY == 4) || (GameForm.ModeForm == 45 && GameForm.StatusY == 3))
					{
						// The last row of either form totals the cost: HardKaihatuhi, plus
						// ZyanruHiyou and NaiyoHiyou (with 5 per point of NaiyoNinkiNow) scaled by
						// HardHiyouKeisu, all raised by the HousinHiyou percentage.
						int price = 0;
						price += GameForm.HardKaihatuhi[GameForm.KikakuHard];
						// HardHiyouKeisu / 100 is an integer division done before the multiply, so
						// a value of 250 gives a factor of 2 and any value under 100 gives 0.
						price += GameForm.ZyanruHiyou[GameForm.KikakuZyanru] * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100);
						price += (GameForm.NaiyoHiyou[GameForm.KikakuNaiyo] + GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo] * 5) * (GameForm.HardHiyouKeisu[GameForm.KikakuHard] / 100);
						// Worked example: HardKaihatuhi 100, ZyanruHiyou 50, HardHiyouKeisu 200,
						// NaiyoHiyou 30 and NaiyoNinkiNow 4 give 100 + 100 + 100 = 300, and
						// HousinHiyou 20 then gives 300 * 120 / 100 = 360.
						price = price * (100 + GameForm.HousinHiyou[GameForm.KikakuHousin]) / 100;
						// A sequel form without a chosen KikakuSeries is rejected before money is
						// checked; short funds open notice 52 in ModeForm 15, which returns here
						// through ModeFormBack.
						if (GameForm.ModeForm == 45 && GameForm.KikakuSeries == -1)
						{
							apdat_.frmGame_.AddKaiwa(LT("何の続編を作るか決めて下さい。"), GameForm.ModeForm);
						}
						else if (GameForm.Shikin < price)
						{
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else
						{
							// The price is taken from Shikin directly and kept in KikakuHiyou;
							// backing out of ModeForm 51 or of the first staffing page refunds it,
							// and confirming that page swaps it for a Calcu entry.
							GameForm.KikakuHiyou = price;
							GameForm.Shikin -= price;
							// HoukouPointNow is what remains to hand out in ModeForm 51:
							// HoukouPointMax minus the points already in HoukouPoint, so a max of
							// 20 with 3 and 5 assigned leaves 12.
							GameForm.HoukouPointNow = GameForm.HoukouPointMax;
							for (int i = 0; i < GameForm.HoukouPoint.Length; i++)
							{
								GameForm.HoukouPointNow -= GameForm.HoukouPoint[i];
							}
							GameForm.StatusY = 0;
							GameForm.ModeForm = 51;
						}
					}
				}
			}
			else if (GameForm.ModeForm == 14)
			{
				// ModeForm 14 shows conversation text four lines per page from KaiwaLine, page
				// KaiwaPage, while KaiwaTime counts the characters already revealed.
				if (GameForm.KeyFlag == KEY_7)
				{
					// While the page is still being revealed, KEY_7 jumps KaiwaTime to the page's
					// full length and, unless GetTalkNotTextLayout is set, flushes the text
					// layout, so the first press completes the page and the next one turns it.
					if (StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]) > GameForm.KaiwaTime)
					{
						GameForm.KaiwaTime = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]);
						if (!GetTalkNotTextLayout())
							GameForm.textLay_.Flush();
					}
					else
					{
						GameForm.KaiwaTime = 0;
						// The last page index is (KaiwaMax - 1) / 4; with 9 lines that is 2, so
						// pages 0, 1 and 2 are shown. The four lines of the next page are joined
						// to reset the layout.
						if (GameForm.KaiwaPage < (GameForm.KaiwaMax - 1) / 4)
						{
							GameForm.KaiwaPage++;
							if (!GetTalkNotTextLayout())
							{
								String line = String.Empty;
								for (int i = 0; i <= 3; i++)
								{
									line += GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + i];
								}
								GameForm.ResetTextLayout(line);
							}
						}
						else
						{
							// After the last page the conversation ends: ModeForm returns to
							// KaiwaMoforiForm, and a pending KaiwaNextShikin is booked through
							// Calcu with its mode and then cleared.
							GameForm.KaiwaPage = 0;
							GameForm.ModeForm = GameForm.KaiwaMoforiForm;
							if (GameForm.KaiwaNextShikin != 0)
							{
								apdat_.frmGame_.Calcu(GameForm.KaiwaNextShikin, GameForm.KaiwaNextShikinMode);
							}
							GameForm.KaiwaNextShikin = 0;
							// The queued action is copied to a and cleared before it runs, so an
							// action may queue a follow-up; action 9 queues 10, which runs after
							// its own conversation. The actions below may also replace the
							// ModeForm restored above.
							if (GameForm.KaiwaNextAction > 0)
							{
								int a = GameForm.KaiwaNextAction;
								GameForm.KaiwaNextAction = 0;
								// Action 1, license granted: the license is marked, its price
								// booked as a negative Calcu of kind 2, and a happy event shown in
								// ModeForm 25 whose EventActionMode 5 returns to the hardware
								// list, ModeForm 21.
								if (a == 1)
								{
									GameForm.HardLicenseHave[GameForm.HardIndex] = 1;
									apdat_.frmGame_.Calcu(-GameForm.HardLicenseNedan[GameForm.HardIndex], 2);
									apdat_.frmGame_.SoundPlay(1, 1);
									apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("おめでとうございます!!|<0>でゲーム開発ができるようになりました!!"), GameForm.HardName[GameForm.HardIndex]), 0, 0, 14, 3);
									GameForm.EventGraphic = 0;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 21;
									GameForm.EventActionMode = 5;
									GameForm.ModeForm = 25;
								}
								// Action 2 hands over to CommonCode(6); ModeForm 51 queues it
								// after a project's start message.
								if (a == 2)
								{
									apdat_.frmGame_.CommonCode(6);
								}
								// Action 3 picks one of three client replies with Rndm(3) and
								// passes 52 to AddKaiwa, using the face and body of the accepted
								// order's client from AnkenFace and AnkenBody.
								if (a == 3)
								{
									int aite = apdat_.frmGame_.Rndm(3);
									GameForm.FormTime = 0;
									String mes = String.Empty;
									if (aite == 0)
									{
										mes = LT("ごくろうであった。|次からも頑張ってくれ。");
									}
									else if (aite == 1)
									{
										mes = LT("ありがとうございました。|またよろしくお願いします!!");
									}
									else if (aite == 2)
									{
										mes = StringUtil.Replace(LT("おお、さすが<0>ですね。出来栄えに満足しています。今後もよろしく。"), GameForm.KaishaName);
									}
									// FormTime carries the order's AnkenGetData plus Rndm(5);
									// ModeForm 52 later adds it to KaishaData, capped at 999.
									GameForm.FormTime = GameForm.AnkenGetData[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]] + apdat_.frmGame_.Rndm(5);
									apdat_.frmGame_.EventGChange(4, 7);
									apdat_.frmGame_.AddKaiwa(mes, 52, 1, 14, 4, LT("クライアント"), GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]]);
								}
								// Action 4, license refused: failure sound and event graphic 1,
								// then back to ModeForm 21 through EventActionMode 5.
								if (a == 4)
								{
									apdat_.frmGame_.SoundPlay(1, 2);
									apdat_.frmGame_.AddKaiwa(LT("ライセンス交渉に失敗しました…実績を積んで将来また交渉に行きましょう。"), 0, 0, 14, 3);
									GameForm.EventGraphic = 1;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 21;
									GameForm.EventActionMode = 5;
									GameForm.ModeForm = 25;
								}
								// Action 5 completes a hire after a forced dismissal: ModeForm 15
								// caption 200 queues it when KaikoMode is 1, and the contract fee
								// is booked as Calcu kind 5.
								if (a == 5)
								{
									apdat_.frmGame_.Calcu(-GameForm.SyainKeiyaku[GameForm.KoyoSyainIndex], 5);
									apdat_.frmGame_.CommonCode(1, GameForm.KoyoSyainIndex, 0);
								}
								// Actions 6 and 7 switch MainMode to 3, with BGM 4 and event
								// graphic 5, and back to 0 with the BGM stopped by -1.
								if (a == 6)
								{
									apdat_.frmGame_.SoundPlay(0, 4);
									apdat_.frmGame_.EventGChange(4, 5);
									GameForm.MainMode = 3;
								}
								if (a == 7)
								{
									apdat_.frmGame_.SoundPlay(0, -1);
									GameForm.MainMode = 0;
								}
								// Action 9, missed deadline: KaishaNinki drops by 12 but not below
								// 0, the client complains, and action 10 is queued for after that
								// conversation.
								if (a == 9)
								{
									String mes = LT("間に合ってないじゃないか!!|もうお宅の会社には頼まないからね!!");
									GameForm.KaishaNinki -= 12;
									if (GameForm.KaishaNinki < 0)
									{
										GameForm.KaishaNinki = 0;
									}
									apdat_.frmGame_.AddKaiwa(mes, 0, 1, 14, 4, LT("クライアント"), GameForm.AnkenFace[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]], GameForm.AnkenBody[GameForm.ZyuchuAnken[GameForm.KikakuZyuchu]]);
									GameForm.KaiwaNextAction = 10;
									// Every enabled human gets CallBallEnd(i, 2), then the order
									// slot is cleared and the project ended.
									for (int i = 0; i < GameForm.HumanMax; i++)
									{
										if (GameForm.HumanEnabled[i] > 0)
										{
											apdat_.frmGame_.CallBallEnd(i, 2);
										}
									}
									GameForm.ZyuchuEnabled[GameForm.KikakuZyuchu] = 0;
									GameForm.KikakuSigotoNow = 0;
									GameForm.KikakuMode = 0;
									// InfoIndex falls back to 0 when InfoMode at the current index
									// is 0; the same test follows other project ends below.
									if (GameForm.InfoMode[GameForm.InfoIndex] == 0)
									{
										GameForm.InfoIndex = 0;
									}
								}
								// Action 10 shows the failure event and returns to ModeForm 0
								// through EventModoriForm.
								if (a == 10)
								{
									apdat_.frmGame_.SoundPlay(1, 2);
									apdat_.frmGame_.AddKaiwa(LT("受注開発に失敗しました…|会社の信用が下がりました…"), 0, 0, 14, 3);
									GameForm.EventGraphic = 1;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								// Action 11 sets InfoLock to 1 and opens ModeForm 43 page 0 with
								// GaichuSyurui 0; each way out of ModeForm 43 sets InfoLock back
								// to 0.
								if (a == 11)
								{
									GameForm.InfoLock = 1;
									GameForm.StatusX = 0;
									apdat_.frmGame_.EventGChange(4, 6);
									GameForm.FormTime = 0;
									GameForm.FormPageNow = 0;
									GameForm.GaichuSyurui = 0;
									GameForm.ModeForm = 43;
								}

								// Action 13 follows a purchase: List is rebuilt with the items
								// whose ItemHeruka is 0 and that are not yet owned, plus every
								// item whose ItemHeruka is 1.
								if (a == 13)
								{
									GameForm.ListMax = 0;
									for (int i = 0; i < GameForm.ItemMax; i++)
									{
										if ((GameForm.ItemHeruka[i] == 0 && GameForm.ItemHave[i] == 0) || (GameForm.ItemHeruka[i] == 1))
										{
											GameForm.List[GameForm.ListMax++] = i;
										}
									}
									// ItemKounyuMax drops by one per purchase in ModeForm 40; at 0
									// the seller leaves and CommonCode(3) runs, otherwise the shop
									// page, ModeForm 40 page 1, is offered again.
									if (GameForm.ItemKounyuMax == 0)
									{
										apdat_.frmGame_.AddKaiwa(LT("おっと、次の営業に行く時間になってしまいました。/またのご利用を|お待ちしております。"), 0, 1, 14, 4, GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
										apdat_.frmGame_.CommonCode(3);
									}
									else
									{
										GameForm.StatusX = 0;
										GameForm.FormPageNow = 1;
										apdat_.frmGame_.AddKaiwa(LT("他にも何か購入しますか？"), 40, 1, 14, 4, GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
									}
								}
								// Action 14 adds 5 to EventCall[25] and caps it at 5, so any
								// starting value of 0 or more ends at exactly 5; 3 becomes 8 and
								// then 5.
								if (a == 14)
								{
									apdat_.frmGame_.SoundPlay(1, 1);
									GameForm.EventCall[25] += 5;
									if (GameForm.EventCall[25] >= 5)
									{
										GameForm.EventCall[25] = 5;
									}
									apdat_.frmGame_.AddKaiwa(LT("全社員の体力が回復しました|更にしばらく研究データが|多く入るようになります!!"), 0, 0, 14, 3);
									GameForm.EventGraphic = 0;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								// Action 15 sets up the exhibition event paid for in ModeForm 44.
								// BestListMax counts the leading KaishaBestProject entries up to
								// the first -1, at most ten.
								if (a == 15)
								{
									GameForm.BestListMax = 0;
									for (int i = 0; i < 10; i++)
									{
										if (GameForm.KaishaBestProject[i] == -1)
										{
											break;
										}
										GameForm.BestListMax++;
									}
									// array holds positions 0 to BestListMax - 1, insertion-sorted
									// by KaishaBestHonsu with the largest first, so array[0]
									// points at the best-selling entry.
									int[] array = new int[10];
									for (int i = 0; i < GameForm.BestListMax; i++)
									{
										array[i] = i;
									}
									int w;
									for (int i = 0; i < GameForm.BestListMax; i++)
									{
										for (w = i; w > 0; w--)
										{
											if (GameForm.KaishaBestHonsu[array[w]] > GameForm.KaishaBestHonsu[array[w - 1]])
											{
												int a2 = array[w - 1];
												array[w - 1] = array[w];
												array[w] = a2;
											}
											else
											{
												break;
											}
										}
									}

									// Each HumanDex figure gets a position scaled by 10; X falls
									// in one of two bands chosen by Rndm(2): for 0 it is (-50 +
									// Rndm(40)) * 10, for 1 it is (290 + Rndm(40)) * 10. Face and
									// body come from staff entry SyainPointIndex[1 + Rndm(50)].
									for (int i = 0; i < GameForm.HumanDexX.Length; i++)
									{
										GameForm.HumanDexX[i] = (-50 + apdat_.frmGame_.Rndm(2) * 340 + apdat_.frmGame_.Rndm(40)) * 10;
										GameForm.HumanDexY[i] = (176 + apdat_.frmGame_.Rndm(23)) * 10;
										GameForm.HumanDexSpot[i] = -1;
										int a2 = 1 + apdat_.frmGame_.Rndm(50);
										GameForm.HumanDexFaceG[i] = GameForm.SyainFaceG[GameForm.SyainPointIndex[a2]];
										GameForm.HumanDexBodyG[i] = GameForm.SyainBodyG[GameForm.SyainPointIndex[a2]];
									}
									GameForm.MainMode = 4;
									// GameDexNinki starts at KaishaNinki * 2 + DexIndex * 10 and
									// adds KaishaDendou in full below 20, a fifth of it from 20
									// on.
									GameForm.GameDexNinki = GameForm.KaishaNinki * 2 + GameForm.DexIndex * 10;
									if (GameForm.KaishaDendou < 20)
									{
										GameForm.GameDexNinki += GameForm.KaishaDendou;
									}
									else
									{
										GameForm.GameDexNinki += GameForm.KaishaDendou / 5;
									}
									// Next comes a step bonus on the best seller's
									// KaishaBestHonsu: nothing up to 500000, then 30, 40, 100,
									// 150, and 200 above 15000000. Example: KaishaNinki 30,
									// DexIndex 2, KaishaDendou 25, best 2000000 and KaishaHardMax
									// 2 give 60 + 20 + 5 + 40 + 50 = 175.
									if (GameForm.KaishaBestHonsu[array[0]] <= 500000)
									{
									}
									else if (GameForm.KaishaBestHonsu[array[0]] <= 1000000)
									{
										GameForm.GameDexNinki += 30;
									}
									else if (GameForm.KaishaBestHonsu[array[0]] <= 3000000)
									{
										GameForm.GameDexNinki += 40;
									}
									else if (GameForm.KaishaBestHonsu[array[0]] <= 8000000)
									{
										GameForm.GameDexNinki += 100;
									}
									else if (GameForm.KaishaBestHonsu[array[0]] <= 15000000)
									{
										GameForm.GameDexNinki += 150;
									}
									else
									{
										GameForm.GameDexNinki += 200;
									}
									// KaishaHardMax adds 25 for each of up to three, and a flat
									// 100 from four on.
									if (GameForm.KaishaHardMax <= 3)
									{
										GameForm.GameDexNinki += GameForm.KaishaHardMax * 25;
									}
									else
									{
										GameForm.GameDexNinki += 100;
									}
									// timeido is a piecewise line over KaishaFanMax: from 10 below
									// 300, 30 to 50 up to 1000, 50 to 70 up to 2000, 70 to 100 up
									// to 3000, 100 to 130 up to 5000, then 50 more per 5000. For
									// 2500 fans that is 70 + 500 * 30 / 1000 = 85.
									int timeido = 20;
									if (GameForm.KaishaFanMax < 300)
									{
										timeido = 10 + GameForm.KaishaFanMax * 20 / 300;
									}
									else if (GameForm.KaishaFanMax < 1000)
									{
										timeido = 30 + (GameForm.KaishaFanMax - 300) * 20 / 700;
									}
									else if (GameForm.KaishaFanMax < 2000)
									{
										timeido = 50 + (GameForm.KaishaFanMax - 1000) * 20 / 1000;
									}
									else if (GameForm.KaishaFanMax < 3000)
									{
										timeido = 70 + (GameForm.KaishaFanMax - 2000) * 30 / 1000;
									}
									else if (GameForm.KaishaFanMax < 5000)
									{
										timeido = 100 + (GameForm.KaishaFanMax - 3000) * 30 / 2000;
									}
									else
									{
										timeido = 130 + (GameForm.KaishaFanMax - 5000) * 50 / 5000;
									}
									// GameDexTimeido adds DexIndex * 10 and bonuses from
									// TaisyoZyusyoMax: entries 0 and 1 give 10 each up to 5 and a
									// flat 60 above, entry 3 gives 15 each up to 5 and 80 above,
									// entry 4 gives 15 each up to 3 and 80 above.
									GameForm.GameDexTimeido = timeido + GameForm.DexIndex * 10;
									if (GameForm.TaisyoZyusyoMax[0] <= 5)
									{
										GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[0] * 10;
									}
									else
									{
										GameForm.GameDexTimeido += 60;
									}
									if (GameForm.TaisyoZyusyoMax[1] <= 5)
									{
										GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[1] * 10;
									}
									else
									{
										GameForm.GameDexTimeido += 60;
									}
									if (GameForm.TaisyoZyusyoMax[3] <= 5)
									{
										GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[3] * 15;
									}
									else
									{
										GameForm.GameDexTimeido += 80;
									}
									if (GameForm.TaisyoZyusyoMax[4] <= 3)
									{
										GameForm.GameDexTimeido += GameForm.TaisyoZyusyoMax[4] * 15;
									}
									else
									{
										GameForm.GameDexTimeido += 80;
									}
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("ゲームデックス GameDexNinki:" + GameForm.GameDexNinki + " GameDexTimeido:" + GameForm.GameDexTimeido);
									}
									// GameDexEndTime starts at 300, the four GameDexSpot counters
									// and the timers are cleared, and BGM 5 plays while MainMode
									// is 4.
									GameForm.GameDexEndTime = 300;
									for (int i = 0; i < 4; i++)
									{
										GameForm.GameDexSpot[i] = 0;
									}
									GameForm.SoundBGM = 5;
									apdat_.frmGame_.SoundPlay(0, GameForm.SoundBGM);
									GameForm.DexSaikoTime = 0;
									GameForm.GameDexTime = 0;
									GameForm.ModeForm = 0;
								}
								// Action 16 ends that mode: BGM stops and MainMode and ModeForm go
								// back to 0.
								if (a == 16)
								{
									apdat_.frmGame_.SoundPlay(0, -1);
									GameForm.MainMode = 0;
									GameForm.ModeForm = 0;
								}
								// Action 17 asks whether to move office for
								// OfficeHikkosiHiyou[KaishaOffice]; EventYesNo 0 enables the
								// yes/no choice in ModeForm 25, and EventActionMode 2 makes a yes
								// pay and move.
								if (a == 17)
								{
									apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("<0>かけて|オフィスを移転しますか？"), YEN("万円", GameForm.OfficeHikkosiHiyou[GameForm.KaishaOffice])), 0, 0, 14, 3);
									GameForm.EventYesNo = 0;
									GameForm.EventGraphic = 2;
									GameForm.EventActionMode = 2;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.ModeForm = 25;
								}
								if (a == 18)
								{
									GameForm.EventCall[0] = 1;
								}
								// Action 19 follows an advertisement. Each of the ten cells of the
								// 5 by 2 ZinkoHenka grid is visited as [i % 5][i / 5], and a gain
								// that would lift GameZinko above 999 is cut to reach exactly 999.
								if (a == 19)
								{
									int hosei = 0;
									for (int i = 0; i < 10; i++)
									{
										if (GameForm.GameZinko[i % 5][i / 5] + GameForm.ZinkoHenka[i % 5][i / 5] > 999)
										{
											GameForm.ZinkoHenka[i % 5][i / 5] = 999 - GameForm.GameZinko[i % 5][i / 5];
										}
										hosei += GameForm.ZinkoHenka[i % 5][i / 5];
									}
									// FormPageX[16] keeps the grid column so that ModeForm 49 can
									// restore FormX when it returns to ModeForm 16.
									GameForm.FormPageX[16] = GameForm.FormX;
									// With no change at all, a one-time explanation guarded by
									// HelpTalk[14] is shown, and later times go straight back to
									// ModeForm 16; otherwise ModeForm 49 applies the change and
									// then returns to 16.
									if (hosei == 0)
									{
										if (GameForm.HelpTalk[14] == 0)
										{
											GameForm.HelpTalk[14] = 1;
											apdat_.frmGame_.AddKaiwa(LT("しかしファンの数は変化ありませんでした…この宣伝方法ではこれ以上自社ファンが増えないようです。/他の方法で自社ファン拡大を目指しましょう!!"), 16);
										}
										else
										{
											GameForm.ModeForm = 16;
										}
									}
									else
									{
										GameForm.FormTime = 0;
										GameForm.FormX = 0;
										GameForm.ZinkoBackForm = 16;
										GameForm.ModeForm = 49;
									}
								}
								if (a == 21)
								{
									apdat_.frmGame_.CommonCode(7);
								}
								if (a == 22)
								{
									apdat_.frmGame_.CommonCode(8);
								}
								// Action 23 follows a project cancelled through caption 153: a sad
								// event is shown, and NewsTalk[46] is set when KikakuEventTime[0]
								// is positive.
								if (a == 23)
								{
									apdat_.frmGame_.SoundPlay(1, 2);

									if (GameForm.KikakuEventTime[0] > 0)
									{
										GameForm.NewsTalk[46] = 1;
									}

									apdat_.frmGame_.AddKaiwa(LT("『やる気がさがるなぁ…』|社員全員の気力が急激にダウンしました…"), 0, 0, 14, 3);
									GameForm.EventGraphic = 1;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								// Action 24 books each active staff member's SyainKyuryo as a
								// negative Calcu of kind 5 and reports it with AddMessage.
								if (a == 24)
								{
									for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
									{
										if (GameForm.ZisyaSyain[i] >= 0)
										{
											apdat_.frmGame_.Calcu(-GameForm.SyainKyuryo[GameForm.ZisyaSyain[i]], 5);
										}
									}
									apdat_.frmGame_.AddMessage(LT("社員の年俸が引かれました"));
									GameForm.ModeForm = 0;
								}
								// Action 25 follows an office move and only shows a happy event.
								if (a == 25)
								{
									apdat_.frmGame_.SoundPlay(1, 1);
									apdat_.frmGame_.AddKaiwa(LT("会社の規模が拡大し|雇える社員も増えました!!"), 0, 0, 14, 3);
									GameForm.EventGraphic = 0;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								// Action 26 opens ModeForm 53 and stores in ZinkoBackForm the
								// ModeForm restored above.
								if (a == 26)
								{
									GameForm.FormTime = 0;
									GameForm.ZinkoBackForm = GameForm.ModeForm;
									GameForm.ModeForm = 53;
								}
								// Action 27 releases the company's own hardware. HanbaiGame uses
								// 999 for it; any old 999 slot is freed to -1, and the first free
								// slot becomes MyHardHanbai with its sales history cleared.
								if (a == 27)
								{
									for (int i = 0; i < GameForm.HanbaiGame.Length; i++)
									{
										if (GameForm.HanbaiGame[i] == 999)
										{
											GameForm.HanbaiGame[i] = -1;
										}
									}
									int mymin = -1;
									for (int i = 0; i < GameForm.HanbaiGame.Length; i++)
									{
										if (GameForm.HanbaiGame[i] == -1)
										{
											mymin = i;
											break;
										}
									}
									GameForm.MyHardHanbai = mymin;
									GameForm.HanbaiGame[mymin] = 999;
									GameForm.HanbaiTime[mymin] = 0;
									for (int i = 0; i < GameForm.HanbaiWeekly[mymin].Length; i++)
									{
										GameForm.HanbaiWeekly[mymin][i] = 0;
										GameForm.HanbaiChart[mymin][i] = 0;
									}
									for (int i = 0; i < GameForm.HanbaiEvent[mymin].Length; i++)
									{
										GameForm.HanbaiEvent[mymin][i] = 0;
									}
									// bunbo, the maximum shipment, is summed from a base of
									// 2000000 plus parts for CPU, media, fans, levels and staff;
									// with Config.PRINT each part is logged.
									int temp = 0;
									long bunbo = 0;
									bunbo = 2000000;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("基礎 " + bunbo);
									}
									// KikakuCPU 0 to 3 adds 0, 1500000, 4000000 or 5000000;
									// KikakuMedia 0 to 4 below adds 0, 1000000, 2000000, 4000000
									// or 5000000.
									if (GameForm.KikakuCPU == 0)
									{
										temp = 0;
									}
									else if (GameForm.KikakuCPU == 1)
									{
										temp = 1500000;
									}
									else if (GameForm.KikakuCPU == 2)
									{
										temp = 4000000;
									}
									else if (GameForm.KikakuCPU == 3)
									{
										temp = 5000000;
									}
									bunbo += temp;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("CPU分 " + temp);
									}
									if (GameForm.KikakuMedia == 0)
									{
										temp = 0;
									}
									else if (GameForm.KikakuMedia == 1)
									{
										temp = 1000000;
									}
									else if (GameForm.KikakuMedia == 2)
									{
										temp = 2000000;
									}
									else if (GameForm.KikakuMedia == 3)
									{
										temp = 4000000;
									}
									else if (GameForm.KikakuMedia == 4)
									{
										temp = 5000000;
									}
									bunbo += temp;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("メディア分 " + temp);
									}
									// Each unit of KaishaFanMax adds 700.
									temp = GameForm.KaishaFanMax * 700;
									bunbo += temp;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("自社ファン分 " + temp);
									}
									// Level part: the ZyanruLevel of every index with
									// ZyanruEnabled 2 or more is summed and scaled as level *
									// 30000 / (ZyanruMax * 50) * 100, dividing first; a sum of 160
									// with ZyanruMax 20 gives 4800 * 100 = 480000.
									int level = 0;
									for (int i = 0; i < GameForm.ZyanruMax; i++)
									{
										if (GameForm.ZyanruEnabled[i] >= 2)
										{
											level += GameForm.ZyanruLevel[i];
										}
									}
									temp = level * 30000 / (GameForm.ZyanruMax * 50);
									temp *= 100;
									bunbo += temp;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("ジャンルレベル " + temp);
									}
									// The same scaling is applied to NaiyoLevel over NaiyoMax.
									level = 0;
									for (int i = 0; i < GameForm.NaiyoMax; i++)
									{
										if (GameForm.NaiyoEnabled[i] >= 2)
										{
											level += GameForm.NaiyoLevel[i];
										}
									}
									temp = level * 30000 / (GameForm.NaiyoMax * 50);
									temp *= 100;
									bunbo += temp;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("内容レベル " + temp);
									}
									// Staff part: all eight SyainJobLevel values of the staff in
									// slots 1 to 8 are summed and scaled by 30000 / 320 * 100; a
									// total of 32 gives 3000 * 100 = 300000.
									level = 0;
									for (int i = 1; i < 9; i++)
									{
										if (GameForm.ZisyaSyain[i] >= 0)
										{
											for (int j = 0; j < 8; j++)
											{
												level += GameForm.SyainJobLevel[GameForm.ZisyaSyain[i]][j];
											}
										}
									}
									temp = level * 30000 / 320;
									temp *= 100;
									bunbo += temp;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("社員レベル " + temp);
									}
									// KikakuKeitai 1 takes 60 percent while KaishaHardMax is 2 or
									// less, keeps the value from 3 to 6, and from 7 on applies 80
									// + 2 percent per hardware, or 4 per hardware when the TimeDay
									// expression below equals 12. Other Keitai values leave it
									// unchanged.
									if (GameForm.KikakuKeitai == 0)
									{
										bunbo = bunbo * 100 / 100;
									}
									else if (GameForm.KikakuKeitai == 1)
									{
										if (GameForm.KaishaHardMax <= 2)
										{
											bunbo = bunbo * 60 / 100;
										}
										else
										{
											level = GameForm.KaishaHardMax;
											if (level > 6)
											{
												// TimeDay / 4 - TimeDay / 48 * 12 + 1 cycles through
												// 1 to 12; TimeDay 44 gives 11 - 0 + 1 = 12. With
												// KaishaHardMax 7 the factor is 108 percent on that
												// value and 94 otherwise.
												if (GameForm.TimeDay / 4 - GameForm.TimeDay / 48 * 12 + 1 == 12)
												{
													bunbo = bunbo * (80 + level * 4) / 100;
												}
												else
												{
													bunbo = bunbo * (80 + level * 2) / 100;
												}
											}
										}
									}
									GameForm.MyHardMaxSyukka = (int)bunbo;
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print("最大出荷数 " + GameForm.MyHardMaxSyukka / 10000 + "万台");
									}
									GameForm.MyHardEnabled = 1;
									GameForm.MyHardNinkiLong = 100;
									// Bonus, popularity and lifetime are derived from the maximum
									// shipment in steps of 15000: 6000000 gives MyHardBonus 400
									// and 600 for both MyHardNinki and MyHardLong.
									GameForm.MyHardBonus = GameForm.MyHardMaxSyukka / 15000;
									GameForm.MyHardNinki = 200 + GameForm.MyHardMaxSyukka / 15000;
									GameForm.MyHardLong = 200 + GameForm.MyHardMaxSyukka / 15000;
									GameForm.MyHardKingaku = 0;
									// KaishaHardMax is raised before naming, so the new hardware's
									// name carries its running number; its slot is
									// HardPointIndex[MyHardPoint].
									GameForm.KaishaHardMax++;
									GameForm.HardIndex = GameForm.HardPointIndex[GameForm.MyHardPoint];
									GameForm.HardEnabled[GameForm.HardIndex] = 2;
									GameForm.HardName[GameForm.HardIndex] = LT("自社ハード") + (GameForm.KaishaHardMax);
									GameForm.HardGraph[GameForm.HardIndex] = 25 + GameForm.KikakuKeitai;
									// HardGraph is 25 + KikakuKeitai, replaced by 28 or 27 for the
									// combination of CPU 3 and media 4 with Keitai 0 or 1.
									if (GameForm.KikakuCPU == 3 && GameForm.KikakuMedia == 4 && GameForm.KikakuKeitai == 0)
									{
										GameForm.HardGraph[GameForm.HardIndex] = 28;
									}
									if (GameForm.KikakuCPU == 3 && GameForm.KikakuMedia == 4 && GameForm.KikakuKeitai == 1)
									{
										GameForm.HardGraph[GameForm.HardIndex] = 27;
									}
									GameForm.HardLicenseHave[GameForm.HardIndex] = 1;
									GameForm.HardDay[GameForm.HardIndex] = GameForm.TimeDay;
									GameForm.HardSyukka[GameForm.HardIndex] = 0;
									GameForm.KikakuSigotoNow = 0;
									GameForm.KikakuMode = 0;
									if (GameForm.InfoMode[GameForm.InfoIndex] == 0)
									{
										GameForm.InfoIndex = 0;
									}
									// The project is closed, and ModeForm 57 opens with StatusX 1,
									// the choice whose KEY_7 announces the shipment.
									GameForm.StatusX = 1;
									GameForm.ModeForm = 57;
								}
								if (a == 28)
								{
									GameForm.FormTime = 0;
									GameForm.FormX = 0;
									GameForm.ZinkoBackForm = 0;
									GameForm.ModeForm = 49;
								}
								// Action 29 follows the warning in ModeForm 55 and opens confirm
								// caption 155, whose yes runs CommonCode(13).
								if (a == 29)
								{
									GameForm.YesNoX = 0;
									GameForm.ModeFormBack = GameForm.ModeForm;
									GameForm.ModeForm = 15;
									GameForm.ModeCaption = 155;
								}
								if (a == 30)
								{
									apdat_.frmGame_.CommonCode(14);
								}
								// Action 31 calls Isyoku_Go_Store and then blocks the calling
								// thread for 1000 ms with JThread.Sleep.
								if (a == 31)
								{
									GameForm.Isyoku_Go_Store();
									JThread.Sleep(1000);
								}
							}
							// KaiwaNextNews is reset to -1 and KeyTime set to -999 whenever a
							// conversation ends.
							GameForm.KaiwaNextNews = -1;
							GameForm.KeyTime = -999;
						}
					}
				}
			}
			else if (GameForm.ModeForm == 15)
			{
				// ModeForm 15 is the notice and yes/no dialog; KEY_2 or KEY_4 flips YesNoX between
				// 0 and 1.
				if (GameForm.KeyFlag == FormBase.KEY_4 || GameForm.KeyFlag == FormBase.KEY_2)
				{
					GameForm.YesNoX++;
					if (GameForm.YesNoX > 1)
					{
						GameForm.YesNoX = 0;
					}
				}
				// A ModeCaption below 150 is a notice that closes with KEY_6 or KEY_7. From 150 up
				// KEY_6 is ignored and only KEY_7 answers; since 15 is on the escape exclusion
				// list, KEY_6 cannot close a yes/no dialog.
				if ((GameForm.KeyFlag == KEY_6 && GameForm.ModeCaption < 150) || (GameForm.KeyFlag == KEY_7))
				{
					// The caption's action runs only for KEY_7 with YesNoX 0; a notice or any
					// other answer takes the else branch back to ModeFormBack.
					if (GameForm.ModeCaption >= 150 && GameForm.KeyFlag == KEY_7 && GameForm.YesNoX == 0)
					{
						if (GameForm.ModeCaption == 150)
						{
						}
						else if (GameForm.ModeCaption == 151)
						{
							// Caption 151 returns to ModeFormBack only if JumpSite does not throw;
							// an exception is caught and the dialog stays open.
							try
							{
								AppData.JumpSite();
								GameForm.ModeForm = GameForm.ModeFormBack;
								GameForm.KeyTime = -999;
							}
							catch (Exception)
							{
							}
						}
						else if (GameForm.ModeCaption == 152)
						{
							GameForm.ModeForm = 0;
						}
						else if (GameForm.ModeCaption == 153)
						{
							// Caption 153 cancels the project: all enabled humans get CallBallEnd,
							// every staff member's HumanTairyoku drops to 0, the project state is
							// cleared, and action 23 is queued.
							for (int i = 0; i < GameForm.HumanMax; i++)
							{
								if (GameForm.HumanEnabled[i] > 0)
								{
									apdat_.frmGame_.CallBallEnd(i, 2);
								}
							}
							for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
							{
								if (GameForm.ZisyaSyain[i] >= 0)
								{
									GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
								}
							}
							GameForm.KikakuSigotoNow = 0;
							GameForm.KikakuMode = 0;
							if (GameForm.InfoMode[GameForm.InfoIndex] == 0)
							{
								GameForm.InfoIndex = 0;
							}
							apdat_.frmGame_.AddKaiwa(LT("現在開発中のゲームを中止しました…"), 0);
							GameForm.KaiwaNextAction = 23;
						}
						else if (GameForm.ModeCaption == 154)
						{
							// Caption 154 closes to ModeForm 0 and queues event 1 with AddEvent.
							GameForm.ModeForm = 0;
							apdat_.frmGame_.AddEvent(1, 0, 0);
						}
						else if (GameForm.ModeCaption == 155)
						{
							apdat_.frmGame_.CommonCode(13);
						}
						else if (GameForm.ModeCaption == 156)
						{
							if (Config.TRIAL_VERSION)
							{
								GameForm.Isyoku_Go_Store();
							}
						}
						else if (GameForm.ModeCaption == 200)
						{
							// Caption 200 dismisses SyainIndex through CallSyain(1, ...) and shows
							// one of five fixed lines picked by Rndm(5).
							apdat_.frmGame_.CallSyain(1, GameForm.SyainIndex, 0);
							String[] array = { "…そうですか…残念ですが、明日から職探しをします。/さようなら。", "いままで一生懸命働いてきたのに…/次の会社ではヒット作を作って見せます!!", "ちょうどやめようと思ってたんですよ。さようなら。", "今までありがとうございました。とても楽しい職場でしたので、他の方々にもよろしくお伝えください。", "大変お世話になりました…/残念ではありますが、私の役割が終わったのだと思います。/今後は１ファンとして発売されるゲームを遊んでいきたいと思います。" };
							String mes = array[apdat_.frmGame_.Rndm(5)];
							apdat_.frmGame_.AddKaiwa(LT(mes), 0, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
							// KaikoMode 1 means the dismissal was forced by a hire with no free
							// slot, so action 5 then hires KoyoSyainIndex.
							if (GameForm.KaikoMode == 1)
							{
								GameForm.KaiwaNextAction = 5;
							}
						}
						else if (GameForm.ModeCaption == 201)
						{
							GameForm.HelpTalk[13] = 1;
							int fuyukai = 0;
							String mes = StringUtil.Replace(LT("こんにちは、|この度は『<0>』のライセンス申請ありがとうございます。"), GameForm.HardName[GameForm.HardIndex]);
							if (GameForm.HardLiceShikin[GameForm.HardIndex] > GameForm.Shikin)
							{
								mes += LT("/せっかくお越し頂いたのですが、当社では資本に余裕のあるゲーム会社だけ集める戦略ですので、もう少し成長させてから改めてお越しください。");
								fuyukai = 1;
							}
							else
							{
								mes += LT("/ふむふむ。資本力についても問題ないようですね。");
							}
							if (fuyukai == 0)
							{
								mes += LT("/さっそくライセンスの許可と開発機材をお渡ししますので、/当社ハードの普及に貢献できるようなゲームソフトの開発をよろしくお願いします。|頑張ってくださいね!!");
								GameForm.KaiwaNextAction = 1;
							}
							else
							{
								mes += LT("/また次の機会が宜しくお願いします。/それではさようなら。");
								GameForm.KaiwaNextAction = 4;
							}
							apdat_.frmGame_.AddKaiwa(mes, 21, 1, 14, 4, LT("ライセンス担当者"), 0, 0);
						}
					}
					else
					{
						GameForm.ModeForm = GameForm.ModeFormBack;
						GameForm.KeyTime = -999;
					}
					GameForm.KeyNext107 = 1;
				}
			}
			else if (GameForm.ModeForm == 16)
			{
				if ((GameForm.KeyFlag == KEY_1))
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 5;
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 5)
					{
						GameForm.StatusY = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_2))
				{
					GameForm.FormX++;
					if (GameForm.FormX > (GameForm.ListMax - 1) / 6)
					{
						GameForm.FormX = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_4))
				{
					GameForm.FormX--;
					if (GameForm.FormX < 0)
					{
						GameForm.FormX = (GameForm.ListMax - 1) / 6;
					}
				}
				if ((GameForm.KeyFlag == KEY_6))
				{
					if (GameForm.FormPageNow >= 0 && GameForm.FormPageNow <= 3)
					{
						GameForm.StatusY = GameForm.FormPageNow - 1;
						GameForm.ModeForm = 13;
					}
					else if (GameForm.FormPageNow == 8)
					{
						GameForm.ModeForm = 55;
						GameForm.StatusY = 0;
					}
					else if (GameForm.FormPageNow == 9)
					{
						GameForm.ModeForm = 55;
						GameForm.StatusY = 1;
					}
					else if (GameForm.FormPageNow == 10)
					{
						GameForm.ModeForm = 55;
						GameForm.StatusY = 2;
					}
					else
					{
						GameForm.ModeForm = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_7))
				{
					if (GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax)
					{
						if (GameForm.FormPageNow <= 3)
						{
							if (GameForm.FormPageNow == 0)
							{
							}
							else if (GameForm.FormPageNow == 1)
							{
								GameForm.KikakuHard = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
							}
							else if (GameForm.FormPageNow == 2)
							{
								GameForm.KikakuZyanru = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
							}
							else if (GameForm.FormPageNow == 3)
							{
								GameForm.KikakuNaiyo = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
							}
							GameForm.StatusY = GameForm.FormPageNow - 1;
							GameForm.ModeForm = 13;
						}
						else if (GameForm.FormPageNow == 5)
						{
							GameForm.FormY = 0;
							GameForm.StatusX = GameForm.FormX * 6 + GameForm.StatusY;
							GameForm.FormPageNow = 0;
							GameForm.ModeFormBack = 16;
							GameForm.ModeForm = 23;
						}
						else if (GameForm.FormPageNow == 6)
						{
							GameForm.BosyuIndex = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
							if (GameForm.Shikin < GameForm.BosyuHiyou[GameForm.BosyuIndex])
							{
								GameForm.ModeFormBack = 16;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 52;
							}
							else
							{
								apdat_.frmGame_.Calcu(-GameForm.BosyuHiyou[GameForm.BosyuIndex], 5);
								GameForm.BosyuKetteiIndex = GameForm.BosyuIndex;
								GameForm.BosyuKetteiDay = GameForm.BosyuDay[GameForm.BosyuKetteiIndex];
								String[] array = { "さっそく私や社員の知り合いを当たってみます!!/良い人が見つかったらお知らせしますので、少々お待ち下さい。", "本日からゲーム雑誌へ求人広告を掲載いたしました。/しばらくすると多数の応募があると思うので、楽しみにお待ち下さい。", "本日から求人サイトに広告を掲載いたいます。/少しすると結果が出てくると思いますので、期待してお待ち下さい。", "各地の専門学校で求人募集をしてきました。/生徒からの応募をまとめてから結果をお知らせできると思います。", "帝都ホテル鳳凰の間を会場にして、大々的に会社社説明会を行います。/いままでの作品なども入念に説明して、会社の魅力を説明してきます。/厳選された人材を紹介できると思いますので、期待してお待ちください。", "これから飛行機に乗ってハリウッド中の協力を仰いで優秀な人材を探してきます!!/結果をまとめたら連絡しますので、それまでお待ち下さい。" };
								String mes = array[GameForm.BosyuKetteiIndex];
								apdat_.frmGame_.AddKaiwa(LT(mes), 0);
							}
						}
						else if (GameForm.FormPageNow == 7)
						{
							GameForm.SendenIndex = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
							if (GameForm.GameMax == 0)
							{
								String mes = LT("まだゲームを出してないのに宣伝をしても効果がありません。ゲームの開発をしましょう!!");
								apdat_.frmGame_.AddKaiwa(mes, 0);
							}
							else if (GameForm.Shikin < GameForm.SendenHiyou[GameForm.SendenIndex])
							{
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 52;
							}
							else
							{
								apdat_.frmGame_.Calcu(-GameForm.SendenHiyou[GameForm.SendenIndex], 4);
								if (GameForm.SendenPoint[GameForm.SendenIndex] == 2)
								{
									if (GameForm.EventCall[1] == 0)
									{
										GameForm.EventCall[1] = 1;
									}
								}
								int r13 = GameForm.SendenKikakuTimeiUp[GameForm.SendenIndex];
								if (GameForm.KikakuPara[6] < GameForm.SendenKikakuTimeiMax[GameForm.SendenIndex])
								{
									GameForm.KikakuPara[6] += r13;
								}
								if (GameForm.KikakuPara[6] > 100)
								{
									GameForm.KikakuPara[6] = 100;
								}
								if (GameForm.KikakuMode <= 1)
								{
									r13 = (GameForm.ZyanruNinkiNow[GameForm.KikakuZyanru] + GameForm.NaiyoNinkiNow[GameForm.KikakuNaiyo]) / 10;
									if (GameForm.KikakuPara[5] + r13 < GameForm.SendenKikakuTimeiMax[GameForm.SendenIndex] / 2)
									{
										GameForm.KikakuPara[5] += r13;
									}
								}
								if (GameForm.KikakuPara[5] > 100)
								{
									GameForm.KikakuPara[5] = 100;
								}
								for (int j = 0; j < GameForm.HanbaiWeekly.Length; j++)
								{
									if (GameForm.HanbaiGame[j] >= 0)
									{
										apdat_.frmGame_.AddHanbaiSendenNinki(j, GameForm.SendenBonusUpPer[GameForm.SendenIndex]);
									}
								}
								int i;
								for (i = 0; i < 5; i++)
								{
									for (int j = 0; j < 2; j++)
									{
										if (GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] > 0)
										{
											if (GameForm.GameZinko[i][j] * 100 / GameForm.SendenZinkoMax[GameForm.SendenIndex][i][j] < 70)
											{
												if (GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] < 5)
												{
													GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] + apdat_.frmGame_.Rndm(2);
												}
												else
												{
													GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] - 1 + apdat_.frmGame_.Rndm(GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] / 5);
												}
											}
											else if (GameForm.GameZinko[i][j] * 100 / GameForm.SendenZinkoMax[GameForm.SendenIndex][i][j] < 95)
											{
												if (GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] < 5)
												{
													GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] / 2 + apdat_.frmGame_.Rndm(2);
												}
												else
												{
													GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j] / 2 - 1 + apdat_.frmGame_.Rndm(3);
												}
											}
											else if (GameForm.GameZinko[i][j] * 100 / GameForm.SendenZinkoMax[GameForm.SendenIndex][i][j] < 105)
											{
												if (apdat_.frmGame_.Rndm(2) == 0)
												{
													GameForm.ZinkoHenka[i][j] = apdat_.frmGame_.Rndm(GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j]);
												}
											}
										}
										else
										{
											GameForm.ZinkoHenka[i][j] = GameForm.SendenZinkoPlus[GameForm.SendenIndex][i][j];
										}
									}
								}
								String mes1 = StringUtil.Replace(LT("<0>を行いました。/"), GameForm.SendenName[GameForm.SendenIndex]);
								if (GameForm.KikakuSigotoNow > 0 && GameForm.KikakuMode <= 2)
								{
									mes1 += StringUtil.Replace(LT("<0>の知名度と開発中のゲームの知名度があがりました。"), GameForm.KaishaName);
								}
								else
								{
									mes1 += StringUtil.Replace(LT("<0>の知名度があがりました。"), GameForm.KaishaName);
								}
								apdat_.frmGame_.AddKaiwa(mes1, 19);
								GameForm.KaiwaNextAction = 19;
							}
						}
						else if (GameForm.FormPageNow <= 10)
						{
							if (GameForm.FormPageNow == 8)
							{
								GameForm.KikakuCPU = GameForm.List[GameForm.StatusY];
							}
							else if (GameForm.FormPageNow == 9)
							{
								GameForm.KikakuMedia = GameForm.List[GameForm.StatusY];
							}
							else if (GameForm.FormPageNow == 10)
							{
								GameForm.KikakuKeitai = GameForm.List[GameForm.StatusY];
							}
							GameForm.StatusY = GameForm.FormPageNow - 8;
							GameForm.ModeForm = 55;
						}
					}
				}
			}
			else if (GameForm.ModeForm == 17)
			{
				if (GameForm.KeyFlag == KEY_2 || GameForm.KeyFlag == KEY_4)
				{
					GameForm.StatusX++;
					GameForm.StatusX %= 2;
				}
				if (GameForm.KikakuMode == 2)
				{
					if (GameForm.KeyFlag == KEY_107 && GameForm.StatusX == 0)
					{
						if (ServerConfigManager.Instance.OpenCustomNick())
						{
							GameForm.PanelMode = 2;
							apdat_.frmGame_.SetPanel(0);
						}
						else
						{
							Push(MakeDialog(LT("自定义功能维护中")));
						}
					}
					if ((GameForm.KeyFlag == KEY_7) && GameForm.StatusX == 1)
					{
						apdat_.frmGame_.CommonCode(9);
						GameForm.FormTime = 0;
						GameForm.FormTime2 = 0;
						apdat_.frmGame_.EventGChange(4, 8);
						GameForm.ModeForm = 22;
					}
				}
				else if (GameForm.KikakuMode == 5)
				{
					if (GameForm.KeyFlag == KEY_6)
					{
						GameForm.ModeForm = 0;
					}
				}
				else
				{
					if (GameForm.KeyFlag == KEY_6)
					{
						GameForm.ModeForm = 0;
					}
					if ((GameForm.KeyFlag == KEY_7))
					{
						if (GameForm.StatusX == 0)
						{
							GameForm.YesNoX = 1;
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 153;
						}
						else if (GameForm.StatusX == 1)
						{
							if (GameForm.KikakuMode == 0)
							{
								apdat_.frmGame_.AddKaiwa(LT("まだ完成してないので出荷できません。"), GameForm.ModeForm);
							}
							else
							{
								GameForm.YesNoX = 0;
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 154;
							}
						}
					}
				}
			}
			else if (GameForm.ModeForm == 18)
			{
				if (GameForm.KeyFlag == KEY_1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 3;
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 3)
					{
						GameForm.StatusY = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_6) || (GameForm.KeyFlag == KEY_4))
				{
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if ((GameForm.KeyFlag == KEY_7) || (GameForm.KeyFlag == KEY_2))
				{
					GameForm.ModeMenu = 0;
					if (GameForm.StatusY == 0)
					{
						apdat_.frmGame_.CommonCode(2, 0, 0);
						if (GameForm.ListMax == 0)
						{
							apdat_.frmGame_.AddKaiwa(LT("まだ発売した製品がありません。"), 0);
						}
						else
						{
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 5;
							GameForm.ModeForm = 16;
						}
					}
					else if (GameForm.StatusY == 1)
					{
						GameForm.ListMax = 0;
						for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
						{
							if (GameForm.ZisyaSyain[i] >= 0)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ModeForm = 11;
					}
					else if (GameForm.StatusY == 2)
					{
						apdat_.frmGame_.CommonCode(4);
					}
					else if (GameForm.StatusY == 3)
					{
						GameForm.StatusX = 0;
						GameForm.ModeForm = 50;
					}
				}
			}
			else if (GameForm.ModeForm == 19)
			{
				if (GameForm.FormPageNow == 0)
				{
					if ((GameForm.KeyFlag == KEY_5))
					{
						if (GameForm.DebugMode[0] == 1)
						{
							for (int i = 0; i < 8; i++)
							{
								GameForm.SyainJobLevel[GameForm.SyainIndex][i] = 5;
							}
							GameForm.SyainJobType[GameForm.SyainIndex] = 6;
						}
					}
					if ((GameForm.KeyFlag == KEY_2))
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.ListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_4))
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.ListMax - 1;
						}
					}
					if ((GameForm.KeyFlag == KEY_1))
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
						else if (GameForm.FormY == 2)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 1;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY++;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_6))
					{
						GameForm.ModeForm = 0;
					}
					if ((GameForm.KeyFlag == KEY_7) && GameForm.FormY == 0 && GameForm.StatusY == 0)
					{
						if (GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]].Length - 1 <= GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]])
						{
							apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("<0>の上限レベルに達しています。"), GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]]), GameForm.ModeForm);
						}
						else if (GameForm.KaishaData < GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]])
						{
							apdat_.frmGame_.AddKaiwa(LT("研究データが足りません。"), GameForm.ModeForm);
						}
						else
						{
							GameForm.KaishaData -= GameForm.JobTypeLevel[GameForm.SyainJobType[GameForm.SyainIndex]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]];
							GameForm.LevelSuperUp = 0;
							for (int i = 0; i < 4; i++)
							{
								GameForm.LevelUpData[i] = GameForm.JobLevelPoint[GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]]][GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] - 1][i];
							}
							GameForm.ModeFormZenkai = -1;
							GameForm.FormStatusX[19] = GameForm.StatusX;
							GameForm.FormTime = 1;
							GameForm.FormTime2 = 0;
							GameForm.FormUnload = 0;
							GameForm.StatusX = 0;
							GameForm.ModeForm = 27;
						}
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					if ((GameForm.KeyFlag == KEY_2))
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.ListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_4))
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.ListMax - 1;
						}
					}
					if ((GameForm.KeyFlag == KEY_1))
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY++;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_6))
					{
						if (GameForm.KaikoMode == 1)
						{
							for (int i = 0; i < GameForm.KoyoListMax; i++)
							{
								if (GameForm.KoyoList[i] == GameForm.KoyoSyainIndex)
								{
									GameForm.StatusX = i;
								}
							}
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
							GameForm.FormPageNow = 2;
							apdat_.frmGame_.AddKaiwa(LT("他にも誰か雇いますか？"), 19);
						}
						else
						{
							GameForm.ModeForm = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_7))
					{
						if (GameForm.FormY == 0 || GameForm.FormY == 1)
						{
							int count = 0;
							for (int i = 0; i < GameForm.KaishaZisyaMax; i++)
							{
								if (GameForm.ZisyaSyain[i] >= 0)
								{
									count++;
								}
							}
							if (count <= 2)
							{
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 7;
							}
							else
							{
								GameForm.YesNoX = 1;
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 200;
							}
						}
					}
				}
				else if (GameForm.FormPageNow == 2)
				{
					if ((GameForm.KeyFlag == KEY_2))
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.KoyoListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_4))
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.KoyoListMax - 1;
						}
					}
					if ((GameForm.KeyFlag == KEY_1))
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY++;
							}
						}
						if (GameForm.FormY == 1)
						{
							GameForm.StatusY = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_5))
					{
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormPageNow = 8;
						GameForm.ListMax = 0;
						for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
						{
							if (GameForm.ZisyaSyain[i] >= 0)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						apdat_.frmGame_.AddKaiwa(LT("現在の自社で雇用している社員を表示します。"), GameForm.ModeForm);
					}
					if (GameForm.KeyFlag == KEY_6)
					{
						GameForm.YesNoX = 0;
						GameForm.ModeFormBack = 19;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 152;
					}
					if (GameForm.KeyFlag == KEY_7)
					{
						GameForm.KoyoSyainIndex = GameForm.SyainIndex;
						int kaishazisyainmin = 0;
						for (int i = 0; i < GameForm.KaishaZisyaMax; i++)
						{
							if (GameForm.ZisyaSyain[i] >= 0)
							{
								kaishazisyainmin++;
							}
						}
						if (GameForm.KaishaZisyaMax <= kaishazisyainmin)
						{
							GameForm.FormX = 0;
							GameForm.FormY = 0;
							GameForm.StatusX = 0;
							GameForm.StatusY = 0;
							GameForm.FormPageNow = 1;
							GameForm.KaikoMode = 1;
							GameForm.ListMax = 0;
							for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
							{
								if (GameForm.ZisyaSyain[i] >= 0)
								{
									GameForm.List[GameForm.ListMax++] = i;
								}
							}
							apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("人数がいっぱいです。|<0>さんを雇うには、今いる誰かを解雇しないといけません…/誰を解雇しましょう。"), GameForm.SyainName[GameForm.KoyoSyainIndex]), 19);
						}
						else if (GameForm.Shikin < GameForm.SyainKeiyaku[GameForm.KoyoSyainIndex])
						{
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else
						{
							apdat_.frmGame_.Calcu(-GameForm.SyainKeiyaku[GameForm.KoyoSyainIndex], 5);
							apdat_.frmGame_.CommonCode(1, GameForm.KoyoSyainIndex, 0);
						}
					}
				}
				else if (GameForm.FormPageNow == 3)
				{
					if ((GameForm.KeyFlag == KEY_2))
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.KoyoListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_4))
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.KoyoListMax - 1;
						}
					}
					if ((GameForm.KeyFlag == KEY_1))
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY++;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_6))
					{
						GameForm.StatusX = GameForm.FormStatusX[40];
						GameForm.FormY = GameForm.FormPageY[40];
						GameForm.FormPageNow = 0;
						GameForm.ModeForm = 40;
					}
					if ((GameForm.KeyFlag == KEY_7))
					{
						GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
						if (GameForm.ItemPoint[GameForm.ItemIndex] == 7)
						{
							GameForm.JobListMax = 0;
							for (int i = 0; i < GameForm.JobTypeMax; i++)
							{
								if (GameForm.SyainJobType[GameForm.SyainIndex] != i)
								{
									if (GameForm.JobTypePoint[i] <= 3 || (GameForm.JobTypePoint[i] == 4 && GameForm.SyainJobLevel[GameForm.SyainIndex][0] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][1] == 5) || (GameForm.JobTypePoint[i] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][2] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][3] == 5) || (GameForm.JobTypePoint[i] == 6 && GameForm.SyainJobLevel[GameForm.SyainIndex][4] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][5] == 5) || (GameForm.JobTypePoint[i] == 7 && GameForm.SyainJobLevel[GameForm.SyainIndex][4] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][5] == 5 && GameForm.SyainJobLevel[GameForm.SyainIndex][6] == 5))
									{
										GameForm.JobList[GameForm.JobListMax++] = i;
									}
								}
							}

							GameForm.FormY = 0;
							GameForm.StatusY = 0;
							GameForm.ModeForm = 26;
						}
						else
						{
							GameForm.KaishaData -= apdat_.frmGame_.CallItemData(GameForm.ItemIndex);
							GameForm.FormPageNow = 2;
							GameForm.FormTime = 1;
							GameForm.ModeForm = 43;
							GameForm.ChosenMode = GameForm.ItemPoint[GameForm.ItemIndex];
							GameForm.GaichuSyurui = 1;
							GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]]++;
							for (int i = 0; i < 5; i++)
							{
								GameForm.GaichuParaPlus[i] = 0;
							}
							if (GameForm.ItemPoint[GameForm.ItemIndex] <= 3)
							{
								if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 1)
								{
									GameForm.ChosenPoint = 12 + apdat_.frmGame_.Rndm(4);
								}
								else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 2)
								{
									GameForm.ChosenPoint = 6 + apdat_.frmGame_.Rndm(3);
								}
								else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 3)
								{
									GameForm.ChosenPoint = 3 + apdat_.frmGame_.Rndm(3);
								}
								else
								{
									GameForm.ChosenPoint = apdat_.frmGame_.Rndm(3);
								}
								if (GameForm.ItemPoint[GameForm.ItemIndex] == 0)
								{
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 0)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 150 / 100;
									}
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 4)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 180 / 100;
									}
								}
								else if (GameForm.ItemPoint[GameForm.ItemIndex] == 1)
								{
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 1)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 150 / 100;
									}
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 5)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 180 / 100;
									}
								}
								else if (GameForm.ItemPoint[GameForm.ItemIndex] == 2)
								{
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 2)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 150 / 100;
									}
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 7)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 180 / 100;
									}
								}
								else if (GameForm.ItemPoint[GameForm.ItemIndex] == 3)
								{
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 3)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 150 / 100;
									}
									if (GameForm.JobTypePoint[GameForm.SyainJobType[GameForm.SyainIndex]] == 7)
									{
										GameForm.ChosenPoint = GameForm.ChosenPoint * 180 / 100;
									}
								}

								if (GameForm.KikakuMode == 5)
								{
									if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode])
									{
										GameForm.ChosenPoint = GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}
								else if (GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8)
								{
									if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > GameForm.KikakuNewHardPara[GameForm.ChosenMode])
									{
										GameForm.ChosenPoint = GameForm.KikakuNewHardPara[GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}
								else if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > 999)
								{
									GameForm.ChosenPoint = 999 - GameForm.KikakuPara[GameForm.ChosenMode];
								}
							}
							else if (GameForm.ItemPoint[GameForm.ItemIndex] == 4)
							{
								if (Config.PRINT)
								{
									apdat_.frmGame_.Print(GameForm.ItemName[GameForm.ItemIndex] + " " + GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] + "回目");
								}
								int preskeido = 0;
								if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 1)
								{
									preskeido = GameForm.KikakuPara[4] / 2 + apdat_.frmGame_.Rndm(5);
								}
								else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 2)
								{
									preskeido = GameForm.KikakuPara[4] / 4 + apdat_.frmGame_.Rndm(3);
								}
								else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 3)
								{
									preskeido = 2 + apdat_.frmGame_.Rndm(3);
								}

								if (GameForm.KikakuPara[4] < preskeido)
								{
									preskeido = GameForm.KikakuPara[4];
								}
								GameForm.ChosenPoint = preskeido;
							}
							else if (GameForm.ItemPoint[GameForm.ItemIndex] == 5)
							{
								int preskeido = 0;
								if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 1)
								{
									preskeido = 2;
								}
								else if (GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]] == 2)
								{
									preskeido = 1 + apdat_.frmGame_.Rndm(2);
								}
								else
								{
									preskeido = apdat_.frmGame_.Rndm(2);
								}
								GameForm.ChosenPoint = 0;
								for (int j = 0; j < preskeido; j++)
								{
									GameForm.ListMax = 0;
									for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
									{
										if (GameForm.ZisyaSyain[i] > 0 && GameForm.ZisyaYoyakuHonou[i] == 0)
										{
											GameForm.List[GameForm.ListMax++] = i;
										}
									}
									if (GameForm.ListMax > 0)
									{
										GameForm.ZisyaYoyakuHonou[GameForm.List[apdat_.frmGame_.Rndm(GameForm.ListMax)]] = 1;
										GameForm.ChosenPoint++;
									}
								}
							}
						}
					}
				}
				else if (GameForm.FormPageNow == 4)//研究開始
				{
					if (GameForm.DebugMode[0] == 1)
					{
						if ((GameForm.KeyFlag == KEY_5))
						{
							for (int i = 0; i < 4; i++)
							{
								GameForm.SyainPara[GameForm.SyainIndex][i] = 400;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_2))
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.KoyoListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_4))
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.KoyoListMax - 1;
						}
					}
					if ((GameForm.KeyFlag == KEY_1))
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY++;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_6))
					{
						GameForm.ModeForm = 0;
					}
					if ((GameForm.KeyFlag == KEY_7))
					{
						GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
						GameForm.FormStatusX[19] = GameForm.StatusX;
						GameForm.FormStatusY[19] = GameForm.StatusY;
						GameForm.FormPageY[19] = GameForm.FormY;

						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.EduMax; i++)
						{
							if (GameForm.EduOffice[i] <= GameForm.KaishaOffice)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.FormX = 0;
						GameForm.FormPageNow = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ModeForm = 47;
					}
				}
				else if (GameForm.FormPageNow == 5 || GameForm.FormPageNow == 6 || GameForm.FormPageNow == 7)
				{
					if ((GameForm.KeyFlag == KEY_2))
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.KoyoListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_4))
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.KoyoListMax - 1;
						}
					}
					if ((GameForm.KeyFlag == KEY_1))
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY++;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_6))
					{
						if (GameForm.FormPageNow == 5)
						{
							GameForm.Shikin += GameForm.KikakuHiyou;
							GameForm.KikakuSigotoNow = 0;
							GameForm.InfoIndex = 0;
							if (GameForm.KikakuSeries == -1)
							{
								GameForm.ModeForm = 13;
							}
							else
							{
								GameForm.ModeForm = 45;
							}
						}
						else
						{
							GameForm.YesNoX = 1;
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 153;
						}
					}
					if ((GameForm.KeyFlag == KEY_7))
					{
						GameForm.SyainIndex = GameForm.KoyoList[GameForm.StatusX];
						if (GameForm.SyainHiyou[GameForm.SyainIndex] > 0 && GameForm.Shikin < GameForm.SyainHiyou[GameForm.SyainIndex])
						{
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else
						{
							int humanNokori = 0;
							int[] humanlist = new int[32];
							for (int i = 0; i < GameForm.HumanMax; i++)
							{
								if (GameForm.HumanEnabled[i] > 0 && GameForm.HumanFukiTime[i] == 0 && GameForm.HumanSyurui[i] == 0 && GameForm.HumanStop[i] == 1 && GameForm.HumanNowPoint[i] >= 0 && GameForm.HumanNowPoint[i] <= 8 && GameForm.SyainPoint[GameForm.ZisyaSyain[GameForm.HumanZisya[i]]] > 0)
								{
									humanlist[humanNokori++] = i;
								}
							}
							for (int i = 0; i < 5; i++)
							{
								GameForm.GaichuParaPlus[i] = 0;
							}
							GameForm.KikakuDevSyain[0][GameForm.FormPageNow - 5] = GameForm.SyainIndex;
							GameForm.KikakuRenzokuSyain = 0;
							if (GameForm.SyainIndex == GameForm.KikakuDevSyain[1][GameForm.FormPageNow - 5] && GameForm.SyainIndex == GameForm.KikakuDevSyain[2][GameForm.FormPageNow - 5])
							{
								GameForm.KikakuRenzokuSyain = 2;
							}
							else if (GameForm.SyainIndex == GameForm.KikakuDevSyain[1][GameForm.FormPageNow - 5])
							{
								GameForm.KikakuRenzokuSyain = 1;
							}
							else if (GameForm.SyainIndex == GameForm.KikakuDevSyain[2][GameForm.FormPageNow - 5])
							{
								GameForm.KikakuRenzokuSyain = 3;
							}
							if (GameForm.FormPageNow == 5)
							{
								GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]]++;
								GameForm.KumiKakoZyanruNaiyo[GameForm.ZyanruPoint[GameForm.KikakuZyanru]][GameForm.NaiyoPoint[GameForm.KikakuNaiyo]] %= 99;
								if (humanNokori > 0)
								{
									int mymax = humanlist[apdat_.frmGame_.Rndm(humanNokori)];
									apdat_.frmGame_.CallFuki(mymax, 16, 40, 0, 1);
								}
								GameForm.KaishaProjectMax++;
								GameForm.Shikin += GameForm.KikakuHiyou;
								apdat_.frmGame_.Calcu(-GameForm.KikakuHiyou, 0);
								apdat_.frmGame_.Calcu(-GameForm.SyainHiyou[GameForm.SyainIndex], 0);
								apdat_.frmGame_.CommonCode(2);
								for (int i = 0; i < GameForm.ListMax; i++)
								{
									if (Config.PRINT)
									{
										apdat_.frmGame_.Print(GameForm.GameTitle[GameForm.List[i]] + " " + GameForm.ZyanruName[GameForm.GameZyanru[GameForm.List[i]]] + " " + GameForm.NaiyoName[GameForm.GameNaiyo[GameForm.List[i]]]);
									}
								}
								GameForm.KikakuRenzokuZyanru = 0;
								GameForm.KikakuRenzokuNaiyo = 0;
								if (GameForm.GameMax >= 2)
								{
									if ((GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[0]] && GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[1]]))
									{
										GameForm.KikakuRenzokuZyanru = 2;
									}
									else if (GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[0]])
									{
										GameForm.KikakuRenzokuZyanru = 1;
									}
									else if (GameForm.KikakuZyanru == GameForm.GameZyanru[GameForm.List[1]])
									{
										GameForm.KikakuRenzokuZyanru = 3;
									}
									if (GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[0]] && GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[1]])
									{
										GameForm.KikakuRenzokuNaiyo = 2;
									}
									else if (GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[0]])
									{
										GameForm.KikakuRenzokuNaiyo = 1;
									}
									else if (GameForm.KikakuNaiyo == GameForm.GameNaiyo[GameForm.List[1]])
									{
										GameForm.KikakuRenzokuNaiyo = 3;
									}
								}
								String mes = string.Empty;
								if (GameForm.KikakuRenzokuSyain == 2)
								{
									mes = LT("おっと、また私の企画ですか…ちょっと連続すぎて、力が発揮できるか心配です…");
								}
								else if (GameForm.KikakuRenzokuSyain == 3)
								{
									mes = StringUtil.Replace(LT("ちょうど<0>のための良い案が浮かんでいたんですよ!!思う存分能力を発揮できそうです。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}
								else
								{
									int aite = apdat_.frmGame_.Rndm(4);
									if (aite == 0)
									{
										mes = StringUtil.Replace(LT("かしこまりました。|わたしが温めていたすばらしい<0>向けのゲームを作ります!!"), GameForm.ZyanruName[GameForm.KikakuZyanru]);
									}
									else if (aite == 1)
									{
										mes = StringUtil.Replace(LT("<0>のゲームですね。今までにない新しいものになるよう頑張ります!!"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
									}
									else if (aite == 2)
									{
										mes = StringUtil.Replace(LT("了解しました。|<0>といえば私の得意ｼﾞｬﾝﾙですので、お任せ下さい。"), GameForm.ZyanruName[GameForm.KikakuZyanru]);
									}
									else if (aite == 3)
									{
										mes = StringUtil.Replace(LT("なるほど、|<0>のゲームですね…。|はい、きっと面白いものを考えてみせます!!"), GameForm.ZyanruName[GameForm.KikakuZyanru]);
									}
								}

								GameForm.FormPageNow = 3;
								GameForm.FormTime = 0;
								GameForm.FormX = 0;
								apdat_.frmGame_.AddKaiwa(mes, 43, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
							}
							else if (GameForm.FormPageNow == 6)
							{
								apdat_.frmGame_.Calcu(-GameForm.SyainHiyou[GameForm.SyainIndex], 0);
								GameForm.KikakuHiyou += GameForm.SyainHiyou[GameForm.SyainIndex];
								String mes = String.Empty;
								if (GameForm.KikakuRenzokuSyain == 2)
								{
									mes = LT("おっと、また私の絵ですか…ちょっと連続すぎて、力が発揮できるか心配です…");
								}
								else if (GameForm.KikakuRenzokuSyain == 3)
								{
									mes = StringUtil.Replace(LT("ちょうど<0>のための良い絵が浮かんでいたんですよ!!思う存分能力を発揮できそうです。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}
								else if (GameForm.SyainSyurui[GameForm.SyainIndex] == 0)
								{
									int aite = apdat_.frmGame_.Rndm(3);
									if (aite == 0)
									{
										String mozi = GameForm.KaishaName + "\t" + GameForm.NaiyoName[GameForm.KikakuNaiyo];

										mes = StringUtil.Replace(LT("あら、ついにこの日が来ましたか!!<0>発展のために『<1>』の絵を頑張ります。"), mozi);
									}
									else if (aite == 1)
									{
										mes = StringUtil.Replace(LT("『<0>』のゲームですね、これは面白そうだ!!/気合いを入れて描きますのでお楽しみに。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
									}
									else if (aite == 2)
									{
										mes = StringUtil.Replace(LT("ゲーム内容は『<0>』ですか…売れるかわかりませんけど、仕事なので描きます。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
									}
								}
								else
								{
									mes = StringUtil.Replace(LT("わたしに注文して頂けるとは光栄です。『<0>』にぴったりなデザインをしたいと思います。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}

								GameForm.FormPageNow = 3;
								GameForm.FormTime = 0;
								GameForm.FormX = 1;
								apdat_.frmGame_.AddKaiwa(mes, 43, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
							}
							else if (GameForm.FormPageNow == 7)
							{
								apdat_.frmGame_.Calcu(-GameForm.SyainHiyou[GameForm.SyainIndex], 0);
								GameForm.KikakuHiyou += GameForm.SyainHiyou[GameForm.SyainIndex];
								String mes = String.Empty;
								if (GameForm.KikakuRenzokuSyain == 2)
								{
									mes = LT("おっと、また私の音楽ですか…ちょっと連続すぎて、力が発揮できるか心配です…");
								}
								else if (GameForm.KikakuRenzokuSyain == 3)
								{
									mes = StringUtil.Replace(LT("ちょうど<0>のための良い曲が浮かんでいたんですよ!!思う存分能力を発揮できそうです。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}
								else if (GameForm.SyainSyurui[GameForm.SyainIndex] == 0)
								{
									mes = StringUtil.Replace(LT("ついに私の出番ですね!!|『<0>』のゲーム性をいかす音楽を頑張ります。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}
								else
								{
									mes = StringUtil.Replace(LT("わかりました。『<0>』のイメージに合った音楽になるよう頑張ります。"), GameForm.NaiyoName[GameForm.KikakuNaiyo]);
								}

								GameForm.FormPageNow = 3;
								GameForm.FormTime = 0;
								GameForm.FormX = 2;
								apdat_.frmGame_.AddKaiwa(mes, 43, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
							}
						}
					}
				}
				else if (GameForm.FormPageNow == 8)
				{
					if ((GameForm.KeyFlag == KEY_2))
					{
						GameForm.StatusX++;
						if (GameForm.StatusX > GameForm.ListMax - 1)
						{
							GameForm.StatusX = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_4))
					{
						GameForm.StatusX--;
						if (GameForm.StatusX < 0)
						{
							GameForm.StatusX = GameForm.ListMax - 1;
						}
					}
					if ((GameForm.KeyFlag == KEY_1))
					{
						GameForm.StatusY--;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY < 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.StatusY++;
						if (GameForm.FormY == 0)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
								GameForm.FormY++;
							}
						}
						else if (GameForm.FormY == 1)
						{
							if (GameForm.StatusY > 0)
							{
								GameForm.StatusY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_6))
					{
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormY = 0;
						GameForm.FormPageNow = 2;
						apdat_.frmGame_.AddKaiwa(LT("他にも誰か雇いますか？"), 19);
					}
				}
				apdat_.frmGame_.SoftKeyChange();
			}
			else if (GameForm.ModeForm == 20)
			{
				if (GameForm.StatusX == 1)
				{
					if ((GameForm.KeyFlag == KEY_2))
					{
						GameForm.FormY++;
						if (GameForm.FormY > 2)
						{
							GameForm.FormY = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_4))
					{
						GameForm.FormY--;
						if (GameForm.FormY < 0)
						{
							GameForm.FormY = 2;
						}
					}
				}
				if ((GameForm.KeyFlag == KEY_6))
				{
					GameForm.ModeForm = 32;
					GameForm.StatusY = GameForm.StatusX;
				}
			}
			else if (GameForm.ModeForm == 21)
			{
				if ((GameForm.KeyFlag == KEY_2))
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.HardListMax - 1)
					{
						GameForm.StatusX = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_4))
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = GameForm.HardListMax - 1;
					}
				}
				if (GameForm.FormPageNow == 0)
				{
					if ((GameForm.KeyFlag == KEY_6))
					{
						GameForm.ModeForm = 13;
						GameForm.StatusY = 0;
					}
					if ((GameForm.KeyFlag == KEY_7))
					{
						GameForm.HardIndex = GameForm.HardList[GameForm.StatusX];
						if (GameForm.HardLicenseHave[GameForm.HardIndex] == 0)
						{
							if (GameForm.GameMax == 0)
							{
								apdat_.frmGame_.AddKaiwa(LT("まだゲームを発売したことがないのに、ライセンス交渉は無謀です。/まずはパソコンゲームの開発を行ってみましょう。"), GameForm.ModeForm);
							}
							else if (GameForm.HardLicenseNedan[GameForm.HardIndex] > GameForm.Shikin)
							{
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 52;
							}
							else
							{
								GameForm.YesNoX = 0;
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 201;
							}
						}
						else
						{
							GameForm.KikakuHard = GameForm.HardList[GameForm.StatusX];
							GameForm.StatusY = 0;
							GameForm.ModeForm = 13;
						}
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					if ((GameForm.KeyFlag == KEY_6))
					{
						GameForm.ModeForm = 32;
					}
				}
				else if (GameForm.FormPageNow == 2)
				{
					if ((GameForm.KeyFlag == KEY_6))
					{
						GameForm.ModeForm = 45;
						GameForm.StatusY = 0;
					}
					if ((GameForm.KeyFlag == KEY_7))
					{
						GameForm.HardIndex = GameForm.HardList[GameForm.StatusX];
						if (GameForm.HardLicenseHave[GameForm.HardIndex] == 0)
						{
							GameForm.YesNoX = 0;
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 201;
						}
						else
						{
							GameForm.KikakuHard = GameForm.HardList[GameForm.StatusX];
							GameForm.StatusY = 0;
							GameForm.ModeForm = 45;
						}
					}
				}
				else if (GameForm.FormPageNow == 3)
				{
					if ((GameForm.KeyFlag == KEY_6))
					{
						GameForm.ModeForm = 0;
					}
				}
			}
			else if (GameForm.ModeForm == 22)
			{
				if ((GameForm.KeyFlag == KEY_7))
				{
					if (GameForm.FormUnload == 1)
					{
						GameForm.FormUnload = 0;
						GameForm.GameMax++;
						if (GameForm.GameEnabled.Length == GameForm.GameMax)
						{
							if (GameForm.HelpTalk[4] == 0)
							{
								GameForm.HelpTalk[4] = 1;
							}
						}
						GameForm.EventCall[19] = GameForm.TimeDay;
						GameForm.EventCall[20] = 0;
						for (int i = 0; i < 8; i++)
						{
							GameForm.KaishaHoukouData[i] += GameForm.HoukouPoint[i];
						}
						if (GameForm.GameCrossTen[GameForm.GameIndex] >= GameForm.CrossDendo)
						{
							apdat_.frmGame_.SoundPlay(1, 1);

							GameForm.KaishaDendou++;

							apdat_.frmGame_.AddKaiwa(LT("殿堂入りを果たしました!!|大きな売上の伸びが|期待できますね!!"), 0, 0, 14, 3);
							GameForm.EventGraphic = 0;
							apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
							GameForm.EventModoriForm = 0;
							GameForm.EventActionMode = 3;
							GameForm.ModeForm = 25;
						}
						else
						{
							String mes = String.Empty;
							if (GameForm.KikakuSeries == -1)
							{
								if (GameForm.GameCrossTen[GameForm.GameIndex] <= 10)
								{
									mes += LT("低い点数でした…|次こそはもっと点数が高いゲームになるように頑張りましょう。");
								}
								else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 16)
								{
									mes += LT("ちょっと低い点数ですが…|もしかしたらユーザーは買ってくれるかもしれません。/売れることを願いましょう!!");
								}
								else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 20)
								{
									mes += LT("低い点数ですが…|まあ雑誌の評価ですから、あまり気にせず販売を待ちましょう!!");
								}
								else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 24)
								{
									mes += LT("もう一歩でしたね、|宣伝の具合によっては良く売れるかもしれません!!");
								}
								else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 28)
								{
									mes += LT("なかなかな点数ですね!!|はたしてどのくらい売れるか楽しみです。");
								}
								else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 30)
								{
									mes += LT("かなり高得点でしたね!!|次の作品こそは殿堂入りを狙いましょう。");
								}
								else if (GameForm.GameCrossTen[GameForm.GameIndex] <= 32)
								{
									mes += LT("あと一歩で殿堂入りでしたね!!|これだけの点数だと売上にも期待が持てそうです。");
								}
							}
							else
							{
								mes += LT("殿堂入りできませんでした…|これでこのシリーズは今回で終了となってしまいます……");
							}
							apdat_.frmGame_.AddKaiwa(mes, 0);
						}
					}
				}
			}
			else if (GameForm.ModeForm == 23)
			{
				if ((GameForm.KeyFlag == KEY_2))
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.ListMax - 1)
					{
						GameForm.StatusX = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_4))
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = GameForm.ListMax - 1;
					}
				}
				if (GameForm.FormPageNow == 0)
				{
					if ((GameForm.KeyFlag == KEY_6 || GameForm.KeyFlag == KEY_7))
					{
						GameForm.ModeForm = GameForm.ModeFormBack;
						if (GameForm.ModeForm == 16)
						{
							GameForm.FormPageNow = 5;
						}
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					if ((GameForm.KeyFlag == KEY_6))
					{
						GameForm.StatusY = 1;
						GameForm.ModeForm = 45;
					}
					if ((GameForm.KeyFlag == KEY_7))
					{
						GameForm.KikakuSeries = GameForm.List[GameForm.StatusX];
						GameForm.KikakuZyanru = GameForm.GameZyanru[GameForm.KikakuSeries];
						GameForm.KikakuNaiyo = GameForm.GameNaiyo[GameForm.KikakuSeries];
						GameForm.StatusY = 1;
						GameForm.ModeForm = 45;
					}
				}
			}
			else if (GameForm.ModeForm == 25)
			{
				if ((GameForm.KeyFlag == KEY_2) || (GameForm.KeyFlag == KEY_4))
				{
					if (GameForm.KaiwaPage >= (GameForm.KaiwaMax - 1) / 3)
					{
						if (GameForm.EventYesNo >= 0)
						{
							GameForm.EventYesNo++;
							GameForm.EventYesNo %= 2;
						}
					}
				}
				if ((GameForm.KeyFlag == KEY_7))
				{
					if (GameForm.EventTextTime >= 17)
					{
						if (GameForm.KaiwaPage < (GameForm.KaiwaMax - 1) / 3)
						{
							GameForm.EventTextTime = 0;
							GameForm.KaiwaPage++;
							if (GameForm.EventNextLoad == GameForm.KaiwaPage)
							{
								GameForm.EventGraphic = GameForm.EventNextGraph;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
							}
						}
						else
						{
							GameForm.EventStringCenter = 0;
							GameForm.EventNextLoad = 0;
							GameForm.KaiwaPage = 0;
							if (GameForm.EventNextShikin != 0)
							{
								apdat_.frmGame_.Calcu(GameForm.EventNextShikin, GameForm.EventNextShikinMode);
							}
							GameForm.EventNextShikin = 0;
							if (GameForm.EventActionMode == 0)
							{
								GameForm.ModeForm = GameForm.EventModoriForm;
								if (GameForm.SoundNextBGM > 0)
								{
									GameForm.SoundBGM = GameForm.SoundNextBGM;
									GameForm.SoundNextBGM = 0;
									apdat_.frmGame_.SoundPlay(0, GameForm.SoundBGM);
								}
								GameForm.EventActionMode = 0;
							}
							else if (GameForm.EventActionMode == 1)
							{
								if (GameForm.EventYesNo == 0)
								{
									GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.SyainIndex]] = 10;
									GameForm.HumanMode[GameForm.SyainHuman[GameForm.SyainIndex]] = 8;
									GameForm.VisitorMode[GameForm.HumanVisitor[GameForm.SyainHuman[GameForm.SyainIndex]]] = 0;
									GameForm.VisitorTime[GameForm.HumanVisitor[GameForm.SyainHuman[GameForm.SyainIndex]]] = 0;
									GameForm.ModeForm = 0;
								}
								else
								{
									apdat_.frmGame_.CallFuki(GameForm.SyainHuman[GameForm.SyainIndex], 23, 40, 0, 1);
									GameForm.ModeForm = 0;
								}
							}
							else if (GameForm.EventActionMode == 2)
							{
								if (GameForm.EventYesNo == 0)
								{
									apdat_.frmGame_.Calcu(-GameForm.OfficeHikkosiHiyou[GameForm.KaishaOffice], 6);
									GameForm.KaishaOffice++;
									GameForm.KaishaOffice %= 3;
									apdat_.frmGame_.EventGChange(0, GameForm.KaishaOffice);
									apdat_.frmGame_.CallHikkosi(GameForm.KaishaOffice, 1);
									String mes = LT("新しい事務所に引っ越しました。");
									apdat_.frmGame_.AddKaiwa(mes, 0);
									GameForm.KaiwaNextAction = 25;
								}
								else
								{
									GameForm.ModeForm = 0;
								}
							}
							else if (GameForm.EventActionMode == 3)
							{
								apdat_.frmGame_.AddKaiwa(LT("殿堂入りおめでとうございます。発売が楽しみですね。|これでこのゲームの続編も開発可能になりました。"), 0);
							}
							else if (GameForm.EventActionMode == 5)
							{
								apdat_.frmGame_.EventGChange(4, 7);
								GameForm.ModeForm = 21;
							}
							else if (GameForm.EventActionMode == 6)
							{
								GameForm.EventCall[3] = 0;
								GameForm.ModeForm = 0;
							}
							else if (GameForm.EventActionMode == 7)
							{
								GameForm.KikakuPara[GameForm.ChosenMode] -= GameForm.ChosenPoint;
								GameForm.InfoLock = 0;
							}
							else if (GameForm.EventActionMode == 8)
							{
								GameForm.KikakuPara[4] -= GameForm.ChosenPoint;
							}
							GameForm.EventActionMode = 0;
							GameForm.EventYesNo = -1;
							GameForm.EventHyouzyou = 0;
							int hosei = 0;
							for (int i = 0; i < 10; i++)
							{
								if (GameForm.ZinkoHenka[i % 5][i / 5] != 0)
								{
									hosei = 1;
								}
							}
							if (hosei == 1)
							{
								GameForm.FormTime = 0;
								GameForm.ZinkoBackForm = GameForm.ModeForm;
								GameForm.FormX = 0;
								GameForm.ModeForm = 49;
							}
						}
						GameForm.KeyTime = -999;
					}
				}
			}
			else if (GameForm.ModeForm == 26)
			{
				if (GameForm.KeyFlag == KEY_1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 0;
						GameForm.FormY--;
						if (GameForm.FormY < 0)
						{
							GameForm.StatusY = 5;
							GameForm.FormY = GameForm.JobListMax - 5 - 1;
							if (GameForm.FormY < 0)
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 5)
					{
						GameForm.StatusY = 5;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.JobListMax - 5 - 1)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if ((GameForm.KeyFlag == KEY_6))
				{
					GameForm.FormPageNow = 3;
					GameForm.ModeForm = 19;
					GameForm.FormY = 0;
					GameForm.StatusY = 0;
				}
				if ((GameForm.KeyFlag == KEY_7))
				{
					if (GameForm.FormY + GameForm.StatusY < GameForm.JobListMax)
					{
						if (GameForm.SyainJobType[GameForm.SyainIndex] == GameForm.JobList[GameForm.FormY + GameForm.StatusY])
						{
							apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("現在の職業は<0>です。"), GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]]), GameForm.ModeForm);
						}
						else
						{
							if (GameForm.ItemHeruka[GameForm.ItemIndex] == 1)
							{
								GameForm.ItemHave[GameForm.ItemIndex] -= 1;
							}
							GameForm.SyainJobType[GameForm.SyainIndex] = GameForm.JobList[GameForm.FormY + GameForm.StatusY];
							if (GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] == 0)
							{
								GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]] = 1;
							}
							apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("ありがとうございました!!|今後は<0>として頑張っていきます!!"), GameForm.JobTypeName[GameForm.SyainJobType[GameForm.SyainIndex]]), 0, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
						}
					}
				}
			}
			else if (GameForm.ModeForm == 27)
			{
				if (GameForm.KeyFlag == KEY_7)
				{
					if (GameForm.FormTime != 0)
					{
						if (GameForm.FormUnload == 1)
						{
							for (int i = 0; i < 4; i++)
							{
								GameForm.SyainPara[GameForm.SyainIndex][i] += GameForm.LevelUpData[i];
							}
							GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]]++;
							GameForm.SyainKyuryo[GameForm.SyainIndex] = GameForm.SyainKyuryo[GameForm.SyainIndex] * 120 / 100;
							GameForm.FormUnload = 0;
							GameForm.FormPageNow = 0;
							GameForm.StatusX = GameForm.FormStatusX[19];
							GameForm.ModeForm = 19;
							if (GameForm.HelpTalk[6] == 0)
							{
								GameForm.HelpTalk[6] = 1;
								apdat_.frmGame_.AddKaiwa(LT(
									"社員のレベルアップを行いました。/レベルアップにより能力があがり、新しいゲームのジャンルを発見する場合があります。/しかし年俸もアップしてしまうので、成長を急いで経営難にならぬよう注意して下さい。"
									), GameForm.ModeForm);
							}
						}
					}
				}
			}
			else if (GameForm.ModeForm == 28)
			{
				if (GameForm.KeyFlag == KEY_1)
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 0;
						GameForm.FormY--;
						if (GameForm.FormY < 0)
						{
							GameForm.StatusY = 4;
							GameForm.FormY = GameForm.ListMax - 4 - 1;
							if (GameForm.FormY < 0)
							{
								GameForm.FormY = 0;
							}
						}
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 4)
					{
						GameForm.StatusY = 4;
						GameForm.FormY++;
						if (GameForm.FormY > GameForm.ListMax - 4 - 1)
						{
							GameForm.StatusY = 0;
							GameForm.FormY = 0;
						}
					}
				}
				if ((GameForm.KeyFlag == KEY_7))
				{
					if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax)
					{
						GameForm.StatusX = GameForm.FormY + GameForm.StatusY;
						GameForm.ModeForm = 42;
					}
				}
			}
			else if (GameForm.ModeForm == 29)
			{
				if ((GameForm.KeyFlag == KEY_1))
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 2;
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 2)
					{
						GameForm.StatusY = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_6) || (GameForm.KeyFlag == KEY_4))
				{
					GameForm.ModeForm = 0;
					GameForm.KeyTime = -999;
				}
				if ((GameForm.KeyFlag == KEY_7) || (GameForm.KeyFlag == KEY_2))
				{
					GameForm.ModeMenu = 0;
					if (GameForm.StatusY == 0)
					{
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.SendenMax; i++)
						{
							if (GameForm.SendenOffice[i] <= GameForm.KaishaOffice)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.ModeForm = 16;
						GameForm.FormPageNow = 7;
					}
					else if (GameForm.StatusY == 1)
					{
						GameForm.ListMax = 0;
						for (int i = 0; i < GameForm.ItemMax; i++)
						{
							if (GameForm.ItemHave[i] > 0)
							{
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						if (GameForm.ListMax == 0)
						{
							apdat_.frmGame_.AddKaiwa(LT("アイテムをひとつも持っていません。"), 0);
						}
						else
						{
							GameForm.StatusX = 0;
							GameForm.FormPageNow = 0;
							GameForm.ModeForm = 40;
						}
					}
					else if (GameForm.StatusY == 2)
					{
						for (int i = 0; i < GameForm.KaishaZisyaMax; i++)
						{
							if (GameForm.ZisyaSyain[i] >= 0)
							{
								GameForm.SyainGoalHome[GameForm.ZisyaSyain[i]] = 0;
								if (GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] == GameForm.SyainMyDesk[GameForm.ZisyaSyain[i]])
								{
									GameForm.SyainGoalHome[GameForm.ZisyaSyain[i]] = 1;
								}
							}
						}
						GameForm.ListMax = 0;
						for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
						{
							GameForm.List[GameForm.ListMax++] = i;
						}
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusY = 0;
						GameForm.FormTime = 0;
						GameForm.FormTime2 = 0;
						GameForm.ModeForm = 33;
					}
				}
			}
			else if (GameForm.ModeForm == 30)
			{
				if (GameForm.DebugHumanMode == 0)
				{
					if ((GameForm.KeyFlag == KEY_1))
					{
						GameForm.DebugStatusY--;
						if (GameForm.DebugStatusY < 0)
						{
							GameForm.DebugStatusY = 5;
						}
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.DebugStatusY++;
						if (GameForm.DebugStatusY > 5)
						{
							GameForm.DebugStatusY = 0;
						}
					}
					if (GameForm.DebugStatusY == 0)
					{
						if ((GameForm.KeyFlag == KEY_2))
						{
							GameForm.DebugFaceIndex++;
							if (GameForm.DebugFaceIndex >= 48)
							{
								GameForm.DebugFaceIndex = 0;
							}
						}
						if ((GameForm.KeyFlag == KEY_4))
						{
							GameForm.DebugFaceIndex--;
							if (GameForm.DebugFaceIndex < 0)
							{
								GameForm.DebugFaceIndex = 47;
							}
						}
					}
					if (GameForm.DebugStatusY == 1)
					{
						if ((GameForm.KeyFlag == KEY_2))
						{
							GameForm.DebugBodyIndex++;
							if (GameForm.DebugBodyIndex >= 25)
							{
								GameForm.DebugBodyIndex = 0;
							}
						}
						if ((GameForm.KeyFlag == KEY_4))
						{
							GameForm.DebugBodyIndex--;
							if (GameForm.DebugBodyIndex < 0)
							{
								GameForm.DebugBodyIndex = 24;
							}
						}
					}
					if (GameForm.DebugStatusY == 2)
					{
						if ((GameForm.KeyFlag == KEY_2))
						{
							GameForm.DebugHumanDirec++;
							if (GameForm.DebugHumanDirec >= 4)
							{
								GameForm.DebugHumanDirec = 0;
							}
						}
						if ((GameForm.KeyFlag == KEY_4))
						{
							GameForm.DebugHumanDirec--;
							if (GameForm.DebugHumanDirec < 0)
							{
								GameForm.DebugHumanDirec = 3;
							}
						}
					}
					if (GameForm.DebugStatusY == 3)
					{
						if (GameForm.KeyFlag == KEY_2 || GameForm.KeyFlag == KEY_4)
						{
							GameForm.DebugVisKage++;
							if (GameForm.DebugVisKage >= 2)
							{
								GameForm.DebugVisKage = 0;
							}
						}
					}
					if (GameForm.DebugStatusY == 4)
					{
						if (GameForm.KeyFlag == KEY_2 || GameForm.KeyFlag == KEY_4)
						{
							GameForm.DebugVisNumber++;
							if (GameForm.DebugVisNumber >= 2)
							{
								GameForm.DebugVisNumber = 0;
							}
						}
					}
					if (GameForm.DebugStatusY == 5)
					{
						if (GameForm.KeyFlag == KEY_2 || GameForm.KeyFlag == KEY_4)
						{
							GameForm.DebugVisSyurui++;
							if (GameForm.DebugVisSyurui >= 2)
							{
								GameForm.DebugVisSyurui = 0;
							}
						}
					}
				}
				else if (GameForm.DebugHumanMode == 1)
				{
					if ((GameForm.KeyFlag == KEY_2))
					{
						GameForm.StatusX++;
					}
					if ((GameForm.KeyFlag == KEY_4))
					{
						GameForm.StatusX--;
					}
					if ((GameForm.KeyFlag == KEY_1))
					{
						GameForm.StatusY--;
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.StatusY++;
					}
				}
				if ((GameForm.KeyFlag == KEY_5))
				{
					GameForm.DebugHumanMode++;
					GameForm.DebugHumanMode %= 2;
					GameForm.DebugStatusY = 0;
				}
			}
			else if (GameForm.ModeForm == 32)
			{
				if ((GameForm.KeyFlag == KEY_2))
				{
					GameForm.FormX++;
					GameForm.StatusY = 0;
					if (GameForm.FormX > 2)
					{
						GameForm.FormX = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_4))
				{
					GameForm.FormX--;
					GameForm.StatusY = 0;
					if (GameForm.FormX < 0)
					{
						GameForm.FormX = 2;
					}
				}
				if (GameForm.FormX == 0)
				{
					if ((GameForm.KeyFlag == KEY_1))
					{
						GameForm.StatusY--;
						if (GameForm.StatusY < 0)
						{
							GameForm.StatusY = 1;
						}
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.StatusY++;
						if (GameForm.StatusY > 1)
						{
							GameForm.StatusY = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_7))
					{
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.StatusX = GameForm.StatusY;
						GameForm.ModeForm = 20;
					}
				}
				if (GameForm.FormX == 2)
				{
					if ((GameForm.KeyFlag == KEY_1))
					{
						GameForm.StatusY--;
						if (GameForm.StatusY < 0)
						{
							GameForm.StatusY = 0;
							GameForm.FormY--;
							if (GameForm.FormY < 0)
							{
								GameForm.StatusY = 5;
								GameForm.FormY = GameForm.HardListMax - 5 - 1;
								if (GameForm.FormY < 0)
								{
									GameForm.FormY = 0;
								}
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.StatusY++;
						if (GameForm.StatusY > 5)
						{
							GameForm.StatusY = 5;
							GameForm.FormY++;
							if (GameForm.FormY > GameForm.HardListMax - 5 - 1)
							{
								GameForm.StatusY = 0;
								GameForm.FormY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_7) && GameForm.FormY + GameForm.StatusY < GameForm.HardListMax)
					{
						GameForm.StatusX = GameForm.FormY + GameForm.StatusY;
						GameForm.FormPageNow = 1;
						GameForm.ModeForm = 21;
					}
				}
				if (apdat_.IsPushSoftLabel(17))
				{
					if (ServerConfigManager.Instance.OpenCustomNick())
					{
						panel.MainPanel namePanel = new panel.MainPanel("改名", GameForm.KaishaName, 10);
						namePanel.Show(canvas_, (name) =>
						{
							if (name != null)
							{
								String[] parts = name.Split(new char[] { '\b' });
								name = parts[0];
								bool success = false;
								String result = string.Empty;
								TelneDor.SafeManager.Instance.PostCheckName(name, (code, data) =>
								{
									if (code == 200 && data.status == 0)
									{
										if (data.data.code == 1)
										{
											success = true;
											result = JString.New(name);
										}
										else if (data.data.code == 2)
										{
											success = true;
											result = JString.New(data.data.text);
										}
									}
									if (success)
									{
										GameForm.KaishaName = result;
									}
									else
									{
										FormManager.GetInstance().Push(MakeDialog("内容含有敏感信息,请重试"));
									}
								});
							}
						});
					}
					else
					{
						Push(MakeDialog(LT("自定义功能维护中")));
					}
				}
			}
			else if (GameForm.ModeForm == 33)
			{
				if ((GameForm.KeyFlag == KEY_2))
				{
					GameForm.StatusX++;
					GameForm.StatusX %= 2;
				}
				if ((GameForm.KeyFlag == KEY_4))
				{
					GameForm.StatusX++;
					GameForm.StatusX %= 2;
				}
				if ((GameForm.KeyFlag == KEY_1))
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = (GameForm.KaishaZisyaMax - 1) / 2 - 1;
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > (GameForm.KaishaZisyaMax - 1) / 2 - 1)
					{
						GameForm.StatusY = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_6))
				{
					if (GameForm.FormTime == 0)
					{
						GameForm.ModeForm = 0;
					}
					else
					{
						GameForm.FormTime = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_7) && 1 - GameForm.StatusX + GameForm.StatusY * 2 < GameForm.ListMax)
				{
					if (GameForm.FormTime == 0)
					{
						GameForm.DeskMoto = 1 - GameForm.StatusX + GameForm.StatusY * 2;
						GameForm.FormTime = 1;
						GameForm.FormTime2 = 0;
					}
					else if (GameForm.FormTime == 1)
					{
						GameForm.DeskSaki = 1 - GameForm.StatusX + GameForm.StatusY * 2;
						if (GameForm.DeskMoto != GameForm.DeskSaki)
						{
							int buf = GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]];
							GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]] = GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]];
							GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]] = buf;
							if (GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]] >= 0)
							{
								GameForm.SyainMyDesk[GameForm.DeskSyain[GameForm.List[GameForm.DeskMoto]]] = GameForm.List[GameForm.DeskMoto];
							}
							if (GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]] >= 0)
							{
								GameForm.SyainMyDesk[GameForm.DeskSyain[GameForm.List[GameForm.DeskSaki]]] = GameForm.List[GameForm.DeskSaki];
							}
						}
						GameForm.FormTime = 0;
						GameForm.FormTime2 = 10;
					}
				}
			}
			else if (GameForm.ModeForm == 35)
			{
				if ((GameForm.KeyFlag == KEY_2) || (GameForm.KeyFlag == KEY_7))
				{
					GameForm.KaiwaPage++;
					if (GameForm.KaiwaPage > (GameForm.KaiwaMax - 1) / 6)
					{
						GameForm.KaiwaPage = 0;
						if (GameForm.KeyFlag == KEY_7)
						{
							GameForm.KeyFlag = KEY_6;
						}
					}
				}
				if ((GameForm.KeyFlag == KEY_4))
				{
					GameForm.KaiwaPage--;
					if (GameForm.KaiwaPage < 0)
					{
						GameForm.KaiwaPage = (GameForm.KaiwaMax - 1) / 6;
					}
				}
				if ((GameForm.KeyFlag == KEY_6))
				{
					if (GameForm.NewsNextMode <= 0)
					{
						GameForm.ModeForm = 0;
					}
					GameForm.NewsMode = 0;
					GameForm.NewsNextMode = 0;
					GameForm.KaiwaPage = 0;
					GameForm.KeyTime = -999;
					int henka = 0;
					int total = 0;
					for (int i = 0; i < 10; i++)
					{
						if (GameForm.ZinkoHenka[i % 5][i / 5] != 0)
						{
							total += GameForm.ZinkoHenka[i % 5][i / 5];
							henka = 1;
						}
					}
					if (henka == 1)
					{
						if (GameForm.HenkaMode == 0)
						{
							if (total < 0)
							{
								apdat_.frmGame_.SoundPlay(1, 2);
								GameForm.EventGraphic = 1;
								apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("記事の影響により全国で|<0>のファンが|減少傾向にあります…"), GameForm.KaishaName), 0, 0, 14, 3);
							}
							else
							{
								apdat_.frmGame_.SoundPlay(1, 1);
								GameForm.EventGraphic = 0;
								apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("記事の影響により全国で|<0>のファンが|増えているようです!!"), GameForm.KaishaName), 0, 0, 14, 3);
							}
						}
						else if (GameForm.HenkaMode == 1)
						{
							if (total < 0)
							{
								apdat_.frmGame_.SoundPlay(1, 2);
								GameForm.EventGraphic = 1;
								apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("全国で<0>のファンが|減少傾向にあります…"), GameForm.KaishaName), 0, 0, 14, 3);
							}
							else
							{
								apdat_.frmGame_.SoundPlay(1, 1);
								GameForm.EventGraphic = 0;
								apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("全国で<0>のファンが|増えているようです!!"), GameForm.KaishaName), 0, 0, 14, 3);
							}
						}
						GameForm.HenkaMode = 0;
						apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
						GameForm.EventModoriForm = 0;
						GameForm.ModeForm = 25;
					}
				}
			}
			else if (GameForm.ModeForm == 37)
			{
				if ((GameForm.KeyFlag == KEY_7) && GameForm.FormUnload == 1)
				{
					GameForm.FormUnload = 0;
					GameForm.ModeForm = 0;
				}
			}
			else if (GameForm.ModeForm == 40)
			{
				if ((GameForm.KeyFlag == KEY_2))
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.ListMax - 1)
					{
						GameForm.StatusX = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_4))
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = GameForm.ListMax - 1;
					}
				}
				if ((GameForm.KeyFlag == KEY_6))
				{
					if (GameForm.FormPageNow == 0)
					{
						GameForm.ModeForm = 0;
					}
					else
					{
						apdat_.frmGame_.AddKaiwa(LT("毎度ありがとうございました。"), 0, 1, 14, 4, GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
						apdat_.frmGame_.CommonCode(3);
					}
				}
				if ((GameForm.KeyFlag == KEY_7))
				{
					GameForm.ItemIndex = GameForm.List[GameForm.StatusX];
					if (GameForm.FormPageNow == 0)
					{
						int devCount = 0;
						if (GameForm.KikakuSigotoNow > 0)
						{
							devCount++;
						}
						if (GameForm.ItemDevMode[GameForm.ItemIndex] == 1 && devCount == 0)
						{
							apdat_.frmGame_.AddKaiwa(LT("開発中のゲームがありません。"), 40);
						}
						else
						{
							if ((GameForm.ItemPoint[GameForm.ItemIndex] >= 0 && GameForm.ItemPoint[GameForm.ItemIndex] <= 5) || GameForm.ItemPoint[GameForm.ItemIndex] == 7)
							{
								int ng = 0;
								if (GameForm.ItemPoint[GameForm.ItemIndex] <= 5 && GameForm.KaishaData < apdat_.frmGame_.CallItemData(GameForm.ItemIndex))
								{
									ng = 1;
								}
								if (GameForm.KikakuMode == 5)
								{
									if (GameForm.ItemPoint[GameForm.ItemIndex] <= 3 && GameForm.KikakuPara[GameForm.ItemPoint[GameForm.ItemIndex]] >= GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ItemPoint[GameForm.ItemIndex]])
									{
										ng = 2;
									}
									if (GameForm.ItemPoint[GameForm.ItemIndex] == 4)
									{
										ng = 2;
									}
								}
								else if (GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8)
								{
									if (GameForm.ItemPoint[GameForm.ItemIndex] <= 3 && GameForm.KikakuPara[GameForm.ItemPoint[GameForm.ItemIndex]] >= GameForm.KikakuNewHardPara[GameForm.ItemPoint[GameForm.ItemIndex]])
									{
										ng = 2;
									}
									if (GameForm.ItemPoint[GameForm.ItemIndex] == 4)
									{
										ng = 2;
									}
								}
								if (ng == 1)
								{
									apdat_.frmGame_.AddKaiwa(LT("研究データが足りません…"), GameForm.ModeForm);
								}
								else if (ng == 2)
								{
									apdat_.frmGame_.AddKaiwa(LT("現在使用しても効果はありません。"), GameForm.ModeForm);
								}
								else
								{
									GameForm.KoyoListMax = 0;
									for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
									{
										if (GameForm.ZisyaSyain[i] >= 0)
										{
											GameForm.KoyoList[GameForm.KoyoListMax++] = GameForm.ZisyaSyain[i];
										}
									}
									GameForm.FormStatusX[40] = GameForm.StatusX;
									GameForm.FormPageY[40] = GameForm.FormY;
									GameForm.FormX = 0;
									GameForm.FormY = 0;
									GameForm.StatusX = 0;
									GameForm.StatusY = 0;
									GameForm.FormPageNow = 3;
									GameForm.ModeForm = 19;
								}
							}
							else
							{
								GameForm.KikakuItemTimeP[GameForm.ItemPoint[GameForm.ItemIndex]]++;
								if (GameForm.ItemHeruka[GameForm.ItemIndex] == 1)
								{
									GameForm.ItemHave[GameForm.ItemIndex] -= 1;
								}
								String mes = StringUtil.Replace(LT("<0>を使いました。"), GameForm.ItemName[GameForm.ItemIndex]);
								if (GameForm.ItemPoint[GameForm.ItemIndex] == 5)
								{
								}
								else if (GameForm.ItemPoint[GameForm.ItemIndex] == 6)
								{
									for (int i = 0; i < GameForm.KaishaZisyaMax; i++)
									{
										if (GameForm.ZisyaSyain[i] >= 0)
										{
											GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = GameForm.SyainTaikyu[GameForm.ZisyaSyain[i]];
										}
									}
									GameForm.KaiwaNextAction = 14;
								}
								apdat_.frmGame_.AddKaiwa(mes, 0);
							}
						}
					}
					else if (GameForm.FormPageNow == 1)
					{
						if (GameForm.Shikin < apdat_.frmGame_.CallItemHiyou(GameForm.ItemIndex))
						{
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else if (GameForm.ItemHave[GameForm.ItemIndex] >= 99)
						{
							apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("おっと、|<0>はこれ以上所有できないようです。|ごめんなさい。"), GameForm.ItemName[GameForm.ItemIndex]), GameForm.ModeForm, 1, 14, 4, GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
						}
						else
						{
							apdat_.frmGame_.Calcu(-apdat_.frmGame_.CallItemHiyou(GameForm.ItemIndex), 3);
							GameForm.ItemKounyuMax--;
							GameForm.ItemHave[GameForm.ItemIndex]++;
							apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("はい、|<0>ですね。|ありがとうございました。"), GameForm.ItemName[GameForm.ItemIndex]), 0, 1, 14, 4, GameForm.KaiwaHumanSetName[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetFaceG[GameForm.KaiwaHumanSetIndex], GameForm.KaiwaHumanSetBodyG[GameForm.KaiwaHumanSetIndex]);
							GameForm.KaiwaNextAction = 13;
						}
					}
				}
			}
			else if (GameForm.ModeForm == 41)
			{
				if ((GameForm.KeyFlag == KEY_1))
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 4;
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 4)
					{
						GameForm.StatusY = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_2))
				{
					GameForm.FormX++;
					if (GameForm.FormX > (GameForm.ListMax - 1) / 6)
					{
						GameForm.FormX = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_4))
				{
					GameForm.FormX--;
					if (GameForm.FormX < 0)
					{
						GameForm.FormX = (GameForm.ListMax - 1) / 6;
					}
				}
				if ((GameForm.KeyFlag == KEY_6))
				{
					if (GameForm.ModeFormBack == 13)
					{
						GameForm.StatusY = 3;
						GameForm.ModeForm = 13;
					}
					else
					{
						GameForm.StatusY = 2;
						GameForm.ModeForm = 45;
					}
				}
				if ((GameForm.KeyFlag == KEY_7) && GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax)
				{
					GameForm.KikakuHousin = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
					if (GameForm.ModeFormBack == 13)
					{
						GameForm.StatusY = 3;
						GameForm.ModeForm = 13;
					}
					else
					{
						GameForm.StatusY = 2;
						GameForm.ModeForm = 45;
					}
				}
			}
			else if (GameForm.ModeForm == 42)
			{
				if ((GameForm.KeyFlag == KEY_2))
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > GameForm.ListMax - 1)
					{
						GameForm.StatusX = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_4))
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = GameForm.ListMax - 1;
					}
				}
				if ((GameForm.KeyFlag == KEY_6))
				{
					GameForm.ModeForm = 28;
				}
				if ((GameForm.KeyFlag == KEY_7))
				{
					if (GameForm.KikakuSigotoNow > 0)
					{
						apdat_.frmGame_.AddKaiwa(LT("現在他のプロジェクトが進行しています。"), 0);
					}
					else
					{
						GameForm.ZyuchuIndex = GameForm.List[GameForm.StatusX];
						GameForm.ZyuchuEnabled[GameForm.ZyuchuIndex] = 2;
						GameForm.KikakuSigotoNow = 1;
						GameForm.KikakuSeries = -1;
						GameForm.KikakuMode = 5;
						GameForm.KikakuStopTime = 0;
						GameForm.KikakuZyuchu = GameForm.ZyuchuIndex;
						for (int i = 0; i < GameForm.KikakuPara.Length; i++)
						{
							GameForm.KikakuPara[i] = 0;
						}
						GameForm.KikakuSigotoMax = 5000;
						for (int i = 0; i < GameForm.KikakuItemTimeP.Length; i++)
						{
							GameForm.KikakuItemTimeP[i] = 0;
						}
						GameForm.KikakuStartDay = GameForm.TimeDay;
						GameForm.KikakuProject = GameForm.KaishaProjectMax;
						GameForm.InfoIndex = 1;
						String mozi = GameForm.AnkenName[GameForm.ZyuchuAnken[GameForm.ZyuchuIndex]] + "\t" + GameForm.ZyuchuSimekiri[GameForm.ZyuchuIndex];
						apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("<0>を受注しました。納期は<1>週後です。"), mozi), 0);
					}
				}
			}
			else if (GameForm.ModeForm == 43)
			{
				if (GameForm.FormPageNow == 0)
				{
					if (GameForm.KeyFlag == KEY_2 || GameForm.KeyFlag == KEY_4)
					{
						GameForm.StatusX++;
						GameForm.StatusX %= 2;
					}
					if ((GameForm.KeyFlag == KEY_7))
					{
						if (GameForm.StatusX == 0)
						{
							if (GameForm.KaishaData == 0)
							{
								apdat_.frmGame_.AddKaiwa(LT("研究データがありません…"), 43);
							}
							else if (GameForm.Shikin < GameForm.ChosenHiyou)
							{
								apdat_.frmGame_.AddKaiwa(LT("資金が足りません…"), 43);
							}
							else
							{
								GameForm.ChosenData = 20;
								if (GameForm.ChosenData > GameForm.KaishaData)
								{
									GameForm.ChosenData = GameForm.KaishaData;
								}
								apdat_.frmGame_.CommonCode(11);
								GameForm.StatusX = 1;
								GameForm.FormPageNow = 1;
							}
						}
						else
						{
							apdat_.frmGame_.CallFuki(GameForm.SyainHuman[GameForm.SyainIndex], 23, 40, 0, 1);
							GameForm.ModeForm = 0;
							GameForm.InfoLock = 0;
						}
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					if (GameForm.KeyFlag == KEY_1 || GameForm.KeyFlag == KEY_2)
					{
						GameForm.ChosenData++;
						if (GameForm.ChosenData > GameForm.KaishaData)
						{
							GameForm.ChosenData = GameForm.KaishaData;
						}
						apdat_.frmGame_.CommonCode(11);
					}
					else if (GameForm.KeyFlag == KEY_3 || GameForm.KeyFlag == KEY_4)
					{
						GameForm.ChosenData--;
						if (GameForm.ChosenData < 1)
						{
							GameForm.ChosenData = 1;
						}
						apdat_.frmGame_.CommonCode(11);
					}
					else if (GameForm.KeyFlag == KEY_6)
					{
						GameForm.StatusX = 0;
						GameForm.FormPageNow = 0;
					}
					if ((GameForm.KeyFlag == KEY_7))
					{
						if (GameForm.FormTime == 0)
						{
							apdat_.frmGame_.Calcu(-GameForm.ChosenHiyou, 0);
							GameForm.KaishaData -= GameForm.ChosenData;
							for (int i = 0; i < 5; i++)
							{
								GameForm.GaichuParaPlus[i] = 0;
							}
							GameForm.ChosenSuccessPer += -5 + apdat_.frmGame_.Rndm(11);
							if (apdat_.frmGame_.Rndm(100) < GameForm.ChosenSuccessPer)
							{
								GameForm.ChosenSuccessOK = 1;
							}
							else
							{
								GameForm.ChosenSuccessOK = 0;
							}
							int ability = 0;
							if (GameForm.ChosenMode == 0)
							{
								ability = apdat_.frmGame_.ParaData(GameForm.SyainIndex, 0) * 66 / 100 + apdat_.frmGame_.ParaData(GameForm.SyainIndex, 1) * 33 / 100;
							}
							else if (GameForm.ChosenMode == 1)
							{
								ability = apdat_.frmGame_.ParaData(GameForm.SyainIndex, 0) * 33 / 100 + apdat_.frmGame_.ParaData(GameForm.SyainIndex, 1) * 66 / 100;
							}
							else if (GameForm.ChosenMode == 2)
							{
								ability = apdat_.frmGame_.ParaData(GameForm.SyainIndex, 2) * 80 / 100 + apdat_.frmGame_.ParaData(GameForm.SyainIndex, 0) * 20 / 100;
							}
							else if (GameForm.ChosenMode == 3)
							{
								ability = apdat_.frmGame_.ParaData(GameForm.SyainIndex, 3) * 80 / 100 + apdat_.frmGame_.ParaData(GameForm.SyainIndex, 1) * 20 / 100;
							}
							GameForm.ChosenPoint = 0;
							if (ability >= 100)
							{
								GameForm.ChosenPoint += 20;
							}
							else
							{
								GameForm.ChosenPoint += ability / 5;
							}
							GameForm.ChosenPoint += GameForm.KikakuPara[GameForm.ChosenMode] / 10;
							if (GameForm.ChosenData >= 40)
							{
								GameForm.ChosenPoint += 20;
							}
							else
							{
								GameForm.ChosenPoint += GameForm.ChosenData / 2;
							}
							GameForm.ChosenPoint += -5 + apdat_.frmGame_.Rndm(11);
							if (apdat_.frmGame_.Rndm(5) == 0)
							{
								GameForm.ChosenPoint = GameForm.ChosenPoint * 130 / 100;
							}
							if (GameForm.ChosenPoint < 12)
							{
								GameForm.ChosenPoint = 11 + apdat_.frmGame_.Rndm(6);
							}
							if (GameForm.ChosenSuccessOK == 0 && GameForm.ChosenPoint >= 18)
							{
								GameForm.ChosenPoint = 18 + apdat_.frmGame_.Rndm(5);
							}
							if (GameForm.KikakuMode == 5)
							{
								if (GameForm.ChosenSuccessOK == 1)
								{
									if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode])
									{
										GameForm.ChosenPoint = GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}
								else if (GameForm.KikakuPara[GameForm.ChosenMode] - GameForm.ChosenPoint < 0)
								{
									GameForm.ChosenPoint = GameForm.KikakuPara[GameForm.ChosenMode];
								}
							}
							else if (GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8)
							{
								if (GameForm.ChosenSuccessOK == 1)
								{
									if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > GameForm.KikakuNewHardPara[GameForm.ChosenMode])
									{
										GameForm.ChosenPoint = GameForm.KikakuNewHardPara[GameForm.ChosenMode] - GameForm.KikakuPara[GameForm.ChosenMode];
									}
								}
								else if (GameForm.KikakuPara[GameForm.ChosenMode] - GameForm.ChosenPoint < 0)
								{
									GameForm.ChosenPoint = GameForm.KikakuPara[GameForm.ChosenMode];
								}
							}
							else if (GameForm.KikakuPara[GameForm.ChosenMode] + GameForm.ChosenPoint > 999)
							{
								GameForm.ChosenPoint = 999 - GameForm.KikakuPara[GameForm.ChosenMode];
							}
							GameForm.FormTime = 1;
							GameForm.ModeFormZenkai = -1;
						}
						else if (GameForm.FormUnload == 1)
						{
							GameForm.FormUnload = 0;
							GameForm.FormTime = 0;
							GameForm.FormPageNow = 4;
							GameForm.KikakuUpPara = GameForm.ChosenMode;
							if (GameForm.ChosenSuccessOK == 0)
							{
								GameForm.KikakuUpPara = 4;
							}
							else
							{
								apdat_.frmGame_.CallFuki(GameForm.SyainHuman[GameForm.SyainIndex], 21, 40, 0, 1);
							}
							GameForm.KikakuUpTime = GameForm.ChosenPoint;
							GameForm.KikakuUpRizumu = 4;
							if (GameForm.ChosenSuccessOK == 1)
							{
								GameForm.GaichuColorRed = 0;
								GameForm.GaichuFuki = 40;
								String mozi = GameForm.ParaName[GameForm.ChosenMode] + "\t" + GameForm.ChosenPoint;
								GameForm.GaichuComment = StringUtil.Replace(LT("<0>が <1>ｱｯﾌﾟしました!!"), mozi);
							}
							else if (GameForm.KikakuMode == 5)
							{
								String mes = StringUtil.Replace(LT("<0>アップの挑戦は|失敗に終わりました。|"), GameForm.ParaName[GameForm.ChosenMode]);
								if (GameForm.ChosenPoint > 0)
								{
									String mozi = GameForm.ParaName[GameForm.ChosenMode] + "\t" + GameForm.ChosenPoint;
									GameForm.GaichuComment = StringUtil.Replace(LT("<0>が <1>減りました…"), mozi);
								}
								apdat_.frmGame_.AddKaiwa(mes, 0, 0, 16, 3);
								GameForm.EventGraphic = 1 - GameForm.ChosenSuccessOK;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
								GameForm.EventModoriForm = 0;
								GameForm.ModeForm = 25;
								GameForm.EventActionMode = 7;
							}
							else if (GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8)
							{
								String mes = StringUtil.Replace(LT("<0>アップの挑戦は|失敗に終わりました。|"), GameForm.ParaName[GameForm.ChosenMode]);
								if (GameForm.ChosenPoint > 0)
								{
									String mozi = GameForm.ParaName[GameForm.ChosenMode] + "\t" + GameForm.ChosenPoint;
									GameForm.GaichuComment = StringUtil.Replace(LT("<0>が <1>減りました…"), mozi);
								}
								apdat_.frmGame_.AddKaiwa(mes, 0, 0, 16, 3);
								GameForm.EventGraphic = 1 - GameForm.ChosenSuccessOK;
								apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
								GameForm.EventModoriForm = 0;
								GameForm.ModeForm = 25;
								GameForm.EventActionMode = 7;
							}
							else
							{
								GameForm.GaichuColorRed = 1;
								GameForm.GaichuFuki = 43;
								GameForm.GaichuComment = StringUtil.Replace(LT("バグが <0>増えました…"), JString.ValueOf(GameForm.ChosenPoint));
							}
						}
					}
				}
				else if (GameForm.FormPageNow == 2)
				{
					if ((GameForm.KeyFlag == KEY_7) && GameForm.FormUnload == 1)
					{
						GameForm.FormUnload = 0;
						String mes = null;
						if (GameForm.ItemPoint[GameForm.ItemIndex] <= 4)
						{
							if (GameForm.ItemPoint[GameForm.ItemIndex] <= 3)
							{
								mes = null;
								GameForm.FormTime = 0;
								GameForm.FormPageNow = 4;
								GameForm.KikakuUpPara = GameForm.ChosenMode;
								GameForm.KikakuUpTime = GameForm.ChosenPoint;
								GameForm.KikakuUpRizumu = 4;
								GameForm.GaichuColorRed = 0;
								if (GameForm.KikakuUpTime == 0)
								{
									GameForm.GaichuFuki = 43;
									GameForm.GaichuComment = StringUtil.Replace(LT("<0>は変化しませんでした…"), GameForm.ParaName[GameForm.ChosenMode]);
								}
								else
								{
									GameForm.GaichuFuki = 40;
									String mozi = GameForm.ParaName[GameForm.ChosenMode] + "\t" + GameForm.ChosenPoint;
									GameForm.GaichuComment = StringUtil.Replace(LT("<0>が <1>ｱｯﾌﾟしました!!"), mozi);
								}
							}
							else if (GameForm.ChosenPoint == 0)
							{
								apdat_.frmGame_.SoundPlay(1, 2);
								GameForm.EventGraphic = 1;
								mes = LT("開発中のゲームのバグ数は|変化しませんでした…");
							}
							else
							{
								apdat_.frmGame_.SoundPlay(1, 1);
								GameForm.EventGraphic = 0;
								mes += StringUtil.Replace(LT("開発中のゲームのバグ数が|<0>減少しました!!"), JString.ValueOf(GameForm.ChosenPoint));
								GameForm.EventActionMode = 8;
							}
						}
						else
						{
							mes = string.Empty;
							if (GameForm.ChosenPoint == 0)
							{
								apdat_.frmGame_.SoundPlay(1, 2);
								GameForm.EventGraphic = 1;
								mes += LT("残念ながら|効果がありませんでした…");
							}
							else
							{
								apdat_.frmGame_.SoundPlay(1, 1);
								GameForm.EventGraphic = 2;
								GameForm.EventHyouzyou = 1;
								mes += StringUtil.Replace(LT("次の開発ﾎﾟｲﾝﾄが出るときに|社員の<0>人が炎を出します!!"), JString.ValueOf(GameForm.ChosenPoint));
							}
						}
						if (mes != null)
						{
							apdat_.frmGame_.AddKaiwa(mes, 0, 0, 15, 3);
							apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
							GameForm.EventModoriForm = 0;
							GameForm.ModeForm = 25;
						}
					}
				}
				else if (GameForm.FormPageNow == 3)
				{
					if ((GameForm.KeyFlag == KEY_7) && GameForm.FormUnload == 1)
					{
						GameForm.FormUnload = 0;
						GameForm.GaichuUpEnd = 0;
						if (GameForm.SyainSyurui[GameForm.SyainIndex] != 0)
						{
							GameForm.KikakuPara[5] += GameForm.GaichuKitai[GameForm.SyainKyuryo[GameForm.SyainIndex]];
							GameForm.KikakuPara[6] += GameForm.GaichuTimeido[GameForm.SyainKyuryo[GameForm.SyainIndex]];
							if (GameForm.KikakuPara[5] > 100)
							{
								GameForm.KikakuPara[5] = 100;
							}
							if (GameForm.KikakuPara[6] > 100)
							{
								GameForm.KikakuPara[6] = 100;
							}
						}
						if (GameForm.FormX == 0)
						{
							apdat_.frmGame_.CommonCode(12);
						}
						else
						{
							GameForm.ModeForm = 0;
						}
						for (int i = 0; i < 5; i++)
						{
							GameForm.KikakuPara[i] += GameForm.GaichuParaPlus[i];
						}
						GameForm.InfoLock = 0;
					}
				}
				else if (GameForm.FormPageNow == 4 && (GameForm.KeyFlag == KEY_7) && GameForm.FormUnload == 1)
				{
					GameForm.FormUnload = 0;
					GameForm.GaichuUpEnd = 0;
					if (GameForm.GaichuSyurui == 0)
					{
						String mes;
						if (GameForm.ChosenSuccessOK == 1)
						{
							if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3)
							{
								GameForm.KikakuPara[GameForm.ChosenMode] += GameForm.ChosenPoint;
							}
							mes = LT("チャンスを頂き|ありがとうございました。");
							if (GameForm.KikakuMode == 5 || GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8)
							{
								mes += LT("|この仕事の完成も早くなりそうですね!!");
							}
							else
							{
								GameForm.KikakuPara[5] += 20;
								if (GameForm.KikakuPara[5] > 100)
								{
									GameForm.KikakuPara[5] = 100;
								}
								mes += LT("|ゲームの完成が楽しみですね!!");
							}
						}
						else
						{
							if (GameForm.ChosenMode >= 0 && GameForm.ChosenMode <= 3)
							{
								GameForm.KikakuPara[4] += GameForm.ChosenPoint;
								if (GameForm.KikakuMode == 0)
								{
									GameForm.KikakuPara[5] -= 15;
									if (GameForm.KikakuPara[5] < 0)
									{
										GameForm.KikakuPara[5] = 0;
									}
								}
							}
							String[] array = { "わたしは悪くありません。|わたしの腕が悪いんです…||ごめんなさい。", "もうちょっとだったのですが…|力不足だったようです。ご迷惑をおかけしてごめんなさい…", "す、すみませんでした!!|この後頑張って挽回したいと思います。" };
							mes = LT(array[apdat_.frmGame_.Rndm(3)]);
						}
						apdat_.frmGame_.AddKaiwa(mes, 0, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
					}
					else
					{
						GameForm.KikakuPara[GameForm.ChosenMode] += GameForm.ChosenPoint;
						GameForm.ModeForm = 0;
					}
					GameForm.InfoLock = 0;
				}
			}
			else if (GameForm.ModeForm == 44)
			{
				if ((GameForm.KeyFlag == KEY_1))
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 4;
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 4)
					{
						GameForm.StatusY = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_7))
				{
					if (GameForm.StatusY > 0 && GameForm.Shikin < GameForm.DexHiyou[GameForm.StatusY])
					{
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 52;
					}
					else if (GameForm.StatusY == 0)
					{
						apdat_.frmGame_.AddKaiwa(LT("そうですか…せっかくの知名度を上げるチャンスだったのに…/来年こそは盛大に出展したいですね!!"), 0);
					}
					else
					{
						GameForm.DexIndex = GameForm.StatusY;
						if (GameForm.DexIndex < 4)
						{
							if (GameForm.NewsTalk[60] == 0)
							{
								GameForm.NewsTalk[60] = 1;
							}
						}
						else if (GameForm.NewsTalk[61] == 0 && GameForm.NewsTalk[60] == 2)
						{
							GameForm.NewsTalk[61] = 1;
						}
						apdat_.frmGame_.Calcu(-GameForm.DexHiyou[GameForm.DexIndex], 4);
						String mes = LT("かしこまりました。|さっそく出展ブースの準備を開始します。");
						if (GameForm.DexIndex == 1)
						{
							mes += LT("たくさんの人が来てくれるといいですね!!");
						}
						else if (GameForm.DexIndex == 2)
						{
							mes += LT("/大手ぬいぐるみメーカーに発注しておきましたので、今回は親子連れにもアピールできそうですね!!");
						}
						else if (GameForm.DexIndex == 3)
						{
							mes += LT("/人材派遣会社に優秀なコンパニオンを呼んでもらいました。|マスコミも多くやってきそうですね!!");
						}
						else if (GameForm.DexIndex == 4)
						{
							GameForm.DexGuest = 0;
							if (GameForm.DexGuest == 0)
							{
								mes += StringUtil.Replace(LT("ゲーム好きな有名芸能人が来てくれることになりました!!/話題性十分で日本中に<0>をアピールできそうですね!!"), GameForm.KaishaName);
							}
							else if (GameForm.DexGuest == 1)
							{
								mes += StringUtil.Replace(LT("日本に滞在中でゲーム好きのアブファラ国王が来てくれることになりました!!/話題性十分で世界中に<0>をアピールできそうですね!!"), GameForm.KaishaName);
							}
							else if (GameForm.DexGuest == 2)
							{
								mes += StringUtil.Replace(LT("量産型ロボットのカイロくんが来てくれることになりました!!/話題性十分で宇宙中に<0>をアピールできそうですね!!"), GameForm.KaishaName);
							}
							else
							{
								mes += StringUtil.Replace(LT("<0>をアピールできそうですね!!"), GameForm.KaishaName);
							}
						}
						apdat_.frmGame_.AddKaiwa(mes, 0);
						GameForm.KaiwaNextAction = 15;
					}
				}
			}
			else if (GameForm.ModeForm == 47)
			{
				if (GameForm.FormPageNow == 0)
				{
					if ((GameForm.KeyFlag == KEY_1))
					{
						GameForm.StatusY--;
						if (GameForm.StatusY < 0)
						{
							GameForm.StatusY = 5;
						}
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.StatusY++;
						if (GameForm.StatusY > 5)
						{
							GameForm.StatusY = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_2))
					{
						GameForm.FormX++;
						if (GameForm.FormX > (GameForm.ListMax - 1) / 6)
						{
							GameForm.FormX = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_4))
					{
						GameForm.FormX--;
						if (GameForm.FormX < 0)
						{
							GameForm.FormX = (GameForm.ListMax - 1) / 6;
						}
					}
					if ((GameForm.KeyFlag == KEY_6))
					{
						GameForm.StatusX = GameForm.FormStatusX[19];
						GameForm.StatusY = GameForm.FormStatusY[19];
						GameForm.FormY = GameForm.FormPageY[19];
						GameForm.FormPageNow = 4;
						GameForm.ModeForm = 19;
					}
					if ((GameForm.KeyFlag == KEY_7))
					{
						if (GameForm.FormX * 6 + GameForm.StatusY < GameForm.ListMax)
						{
							GameForm.EduIndex = GameForm.List[GameForm.FormX * 6 + GameForm.StatusY];
							if (GameForm.Shikin < GameForm.EduHiyou[GameForm.EduIndex])
							{
								GameForm.ModeFormBack = GameForm.ModeForm;
								GameForm.ModeForm = 15;
								GameForm.ModeCaption = 52;
							}
							else if (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 20)
							{
								apdat_.frmGame_.AddKaiwa(LT("すみません…ちょっと体力の限界が近いので休ませて下さい…"), GameForm.ModeForm, 1, 14, 4, GameForm.SyainName[GameForm.SyainIndex], GameForm.SyainFaceG[GameForm.SyainIndex], GameForm.SyainBodyG[GameForm.SyainIndex]);
							}
							else
							{
								GameForm.EduNewNaiyo = string.Empty;
								for (int i = 0; i < GameForm.NaiyoMax; i++)
								{
									if (GameForm.NaiyoEnabled[i] == 0 && GameForm.NaiyoPara[i][0] >= 0)
									{
										if (GameForm.EduPoint[GameForm.EduIndex] == GameForm.NaiyoPara[i][0])
										{
											if (GameForm.NaiyoPara[i][1] == GameForm.SyainJobType[GameForm.SyainIndex])
											{
												if (GameForm.NaiyoPara[i][2] <= GameForm.SyainJobLevel[GameForm.SyainIndex][GameForm.SyainJobType[GameForm.SyainIndex]])
												{
													GameForm.NaiyoEnabled[i] = 1;
												}
											}
										}
									}
								}
								apdat_.frmGame_.NaiyoOK();
								GameForm.LevelSuperUp = 0;
								apdat_.frmGame_.Calcu(-GameForm.EduHiyou[GameForm.EduIndex], 6);
								GameForm.ModeFormZenkai = -1;
								int rnd = apdat_.frmGame_.Rndm(100);
								GameForm.EventCall[18]++;
								if (GameForm.EduNewNaiyo.Equals(string.Empty))
								{
									if (GameForm.EduPoint[GameForm.EduIndex] != 8)
									{
										if (apdat_.frmGame_.Rndm(GameForm.EduSuperRnd[GameForm.EduIndex]) == 0 || GameForm.EventCall[18] == 3)
										{
											if (GameForm.SyainSuperMax[GameForm.SyainIndex] > 0)
											{
												GameForm.SyainSuperMax[GameForm.SyainIndex]--;
												if (Config.PRINT)
												{
													apdat_.frmGame_.Print("残りスーパー " + GameForm.SyainSuperMax[GameForm.SyainIndex]);
												}
												GameForm.LevelSuperUp = 1;
											}
										}
									}
								}
								for (int i = 0; i < 4; i++)
								{
									int plus = 0;
									if (GameForm.EduPoint[GameForm.EduIndex] == 8)
									{
										if (rnd <= 30)
										{
											plus = -GameForm.EduPlus[GameForm.EduIndex][i] * 3;
										}
									}
									else
									{
										if (GameForm.LevelSuperUp == 0)
										{
											if (GameForm.SyainEduPara[GameForm.SyainIndex][i] < GameForm.EduPMax[GameForm.EduIndex][i])
											{
												plus = GameForm.EduPlus[GameForm.EduIndex][i];
											}
										}
										else
										{
											plus = GameForm.EduPlus[GameForm.EduIndex][i] * 3;
										}
									}
									if (plus + GameForm.SyainEduPara[GameForm.SyainIndex][i] > 999)
									{
										plus = 999 - GameForm.SyainEduPara[GameForm.SyainIndex][i];
									}
									GameForm.LevelUpData[i] = apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.SyainJobType[GameForm.SyainIndex], 0, plus) - apdat_.frmGame_.ParaData(GameForm.SyainIndex, i, GameForm.SyainJobType[GameForm.SyainIndex]);
								}
								GameForm.FormPageNow = 1;
								GameForm.FormTime = 0;
								GameForm.FormTime2 = 0;
							}
						}
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					if ((GameForm.KeyFlag == KEY_7))
					{
						if (GameForm.FormUnload == 1)
						{
							GameForm.FormUnload = 0;
							GameForm.FormPageNow = 0;
							for (int i = 0; i < 4; i++)
							{
								GameForm.SyainEduPara[GameForm.SyainIndex][i] += GameForm.LevelUpData[i];
							}
							GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] -= GameForm.EduPlus[GameForm.EduIndex][4];
							if (GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] <= 0)
							{
								GameForm.HumanTairyoku[GameForm.SyainHuman[GameForm.SyainIndex]] = 0;
							}
						}
					}
				}
			}
			else if (GameForm.ModeForm == 49)
			{
				if ((GameForm.KeyFlag == KEY_7) && GameForm.FormUnload == 1)
				{
					GameForm.FormUnload = 0;
					for (int i = 0; i < 10; i++)
					{
						GameForm.GameZinko[i % 5][i / 5] += GameForm.ZinkoHenka[i % 5][i / 5];
						GameForm.ZinkoHenka[i % 5][i / 5] = 0;
					}
					if (GameForm.ZinkoBackForm == 16)
					{
						GameForm.FormPageNow = 7;
					}
					GameForm.FormX = GameForm.FormPageX[16];
					GameForm.ModeForm = GameForm.ZinkoBackForm;
				}
			}
			else if (GameForm.ModeForm == 50)
			{
				if (GameForm.KeyFlag == KEY_2)
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > 4)
					{
						GameForm.StatusX = 0;
					}
				}
				if (GameForm.KeyFlag == KEY_4)
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = 4;
					}
				}
			}
			else if (GameForm.ModeForm == 51)
			{
				if ((GameForm.KeyFlag == KEY_1))
				{
					GameForm.StatusY--;
					if (GameForm.StatusY < 0)
					{
						GameForm.StatusY = 8;
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
					if (GameForm.StatusY > 8)
					{
						GameForm.StatusY = 0;
					}
				}
				if ((GameForm.KeyFlag == KEY_5))
				{
					apdat_.frmGame_.AddKaiwa(LT("この画面では開発するゲームの方向性を決めます。/割り振る方向性によってジャンルや内容がレベルアップすることがあります。/またこの方向性は会社に蓄積されて、ファン層の開拓にもつながる重要な場面です。"), GameForm.ModeForm);
				}
				if ((GameForm.KeyFlag == KEY_6))
				{
					GameForm.Shikin += GameForm.KikakuHiyou;
					if (GameForm.KikakuSeries == -1)
					{
						GameForm.StatusY = 4;
						GameForm.ModeForm = 13;
					}
					else
					{
						GameForm.StatusY = 3;
						GameForm.ModeForm = 45;
					}
				}
				if (GameForm.StatusY <= 7)
				{
					if ((GameForm.KeyFlag == KEY_2))
					{
						if (GameForm.HoukouPoint[GameForm.StatusY] < 10)
						{
							if (GameForm.HoukouPointNow > 0)
							{
								GameForm.HoukouPointNow--;
								GameForm.HoukouPoint[GameForm.StatusY]++;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_4))
					{
						if (GameForm.HoukouPoint[GameForm.StatusY] > 0)
						{
							GameForm.HoukouPoint[GameForm.StatusY]--;
							GameForm.HoukouPointNow++;
						}
					}
				}
				if ((GameForm.KeyFlag == KEY_7))
				{
					if (GameForm.StatusY == 8)
					{
						GameForm.KikakuSigotoNow = 1;
						GameForm.KikakuMode = 0;
						GameForm.KikakuZyuchu = 0;
						GameForm.KikakuStopTime = 0;
						for (int i = 0; i < GameForm.KikakuPara.Length; i++)
						{
							GameForm.KikakuPara[i] = 0;
						}
						for (int i = 0; i < GameForm.KikakuDevSyain.Length - 1; i++)
						{
							GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - i - 1][0] = GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - i - 2][0];
							GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - i - 1][1] = GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - i - 2][1];
							GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - i - 1][2] = GameForm.KikakuDevSyain[GameForm.KikakuDevSyain.Length - i - 2][2];
						}
						GameForm.KikakuDevSyain[0][0] = 0;
						GameForm.KikakuDevSyain[0][1] = 0;
						GameForm.KikakuDevSyain[0][2] = 0;
						for (int i = 0; i < GameForm.KikakuEventTime.Length; i++)
						{
							GameForm.KikakuEventTime[i] = 0;
						}
						GameForm.KikakuEventTime[9] = -1;
						GameForm.KikakuSigotoMax = 0;
						GameForm.KikakuSigotoMax += GameForm.HardSigoto[GameForm.KikakuHard];
						GameForm.KikakuSigotoMax += GameForm.ZyanruSigoto[GameForm.KikakuZyanru];
						GameForm.KikakuSigotoMax += GameForm.NaiyoSigoto[GameForm.KikakuNaiyo];
						GameForm.KikakuSigotoMax *= 100;
						if (GameForm.KikakuHousin == 1)
						{
							GameForm.KikakuSigotoMax = GameForm.KikakuSigotoMax * 75 / 100;
						}
						if (GameForm.KikakuHousin == 2)
						{
							GameForm.KikakuSigotoMax = GameForm.KikakuSigotoMax * 115 / 100;
						}
						if (GameForm.KikakuHousin == 4)
						{
							for (int i = 0; i < GameForm.KaishaZisyaMax / 2; i++)
							{
								GameForm.ListMax = 0;
								for (int j = 1; j < GameForm.KaishaZisyaMax; j++)
								{
									if (GameForm.ZisyaSyain[j] > 0 && GameForm.ZisyaYoyakuHonou[j] == 0)
									{
										GameForm.List[GameForm.ListMax++] = j;
									}
								}
								if (GameForm.ListMax > 0)
								{
									GameForm.ZisyaYoyakuHonou[GameForm.List[apdat_.frmGame_.Rndm(GameForm.ListMax)]] = 1;
								}
							}
						}
						GameForm.KikakuStartDay = GameForm.TimeDay;
						GameForm.KikakuProject = GameForm.KaishaProjectMax;
						GameForm.HardDevelop[GameForm.KikakuHard]++;
						if (GameForm.ZyanruLevel[GameForm.KikakuZyanru] < 10)
						{
							GameForm.ZyanruLevel[GameForm.KikakuZyanru] = 10;
						}
						else
						{
							for (int i = 0; i < 3; i++)
							{
								if (GameForm.ZyanruNeedHoukou[GameForm.KikakuZyanru][i] >= 0)
								{
									if (GameForm.ZyanruLevel[GameForm.KikakuZyanru] / 10 <= 4)
									{
										GameForm.ZyanruHaveHoukou[GameForm.KikakuZyanru] += GameForm.HoukouPoint[GameForm.ZyanruNeedHoukou[GameForm.KikakuZyanru][i]];
										if (GameForm.ZyanruHaveHoukou[GameForm.KikakuZyanru] > GameForm.ZyanruHoukouLevel[GameForm.ZyanruLevel[GameForm.KikakuZyanru] / 10])
										{
											GameForm.ZyanruHaveHoukou[GameForm.KikakuZyanru] = GameForm.ZyanruHoukouLevel[GameForm.ZyanruLevel[GameForm.KikakuZyanru] / 10];
										}
									}
								}
							}
						}
						if (GameForm.NaiyoLevel[GameForm.KikakuNaiyo] < 10)
						{
							GameForm.NaiyoLevel[GameForm.KikakuNaiyo] = 10;
						}
						else
						{
							for (int i = 0; i < 3; i++)
							{
								if (GameForm.NaiyoNeedHoukou[GameForm.KikakuNaiyo][i] >= 0)
								{
									if (GameForm.NaiyoLevel[GameForm.KikakuNaiyo] / 10 <= 4)
									{
										GameForm.NaiyoHaveHoukou[GameForm.KikakuNaiyo] += GameForm.HoukouPoint[GameForm.NaiyoNeedHoukou[GameForm.KikakuNaiyo][i]];
										if (GameForm.NaiyoHaveHoukou[GameForm.KikakuNaiyo] > GameForm.NaiyoHoukouLevel[GameForm.NaiyoLevel[GameForm.KikakuNaiyo] / 10])
										{
											GameForm.NaiyoHaveHoukou[GameForm.KikakuNaiyo] = GameForm.NaiyoHoukouLevel[GameForm.NaiyoLevel[GameForm.KikakuNaiyo] / 10];
										}
									}
								}
							}
						}
						for (int i = 0; i < GameForm.KikakuItemTimeP.Length; i++)
						{
							GameForm.KikakuItemTimeP[i] = 0;
						}
						GameForm.InfoIndex = 1;
						String mes;
						if (GameForm.KikakuSeries == -1)
						{
							if (GameForm.GameMax == 0)
							{
								mes = LT("記念すべき一作目の開発ですね。企画は誰にやってもらいましょう。/企画は社内のシナリオライター経験者か外部の専門家が作ることができます。");
							}
							else
							{
								String mozi = (GameForm.GameMax + 1) + "\t" + GameForm.NaiyoName[GameForm.KikakuNaiyo] + "\t" + GameForm.ZyanruName[GameForm.KikakuZyanru];
								mes = StringUtil.Replace(LT("<0>作目は『<1>』で『<2>』の開発ですね。企画は誰にやってもらいましょう。"), mozi);
							}
						}
						else
						{
							String mozi = GameForm.GameTitle[GameForm.KikakuSeries] + "\t" + GameForm.NaiyoName[GameForm.KikakuNaiyo] + "\t" + GameForm.ZyanruName[GameForm.KikakuZyanru];
							mes = StringUtil.Replace(LT("ついに<0>の続編として、『<1>』で『<2>』の開発ですね!!/今回の続編で殿堂入りしない場合は、このシリーズが作れなくなってしまうので、慎重に開発しましょう。/企画は誰にやってもらいましょうか。"), mozi);
						}
						apdat_.frmGame_.AddKaiwa(mes, 0);
						GameForm.KaiwaNextAction = 2;
					}
					else
					{
						GameForm.StatusY = 8;
					}
				}
			}
			else if (GameForm.ModeForm == 52)
			{
				if ((GameForm.KeyFlag == KEY_7))
				{
					GameForm.ZyanruNaiyoNextCheck = 1;

					GameForm.KaishaData += GameForm.FormTime;
					if (GameForm.KaishaData > 999)
					{
						GameForm.KaishaData = 999;
					}
					apdat_.frmGame_.Calcu(GameForm.ZyuchuHousyu[GameForm.KikakuZyuchu], 1);
					GameForm.ZyuchuEnabled[GameForm.KikakuZyuchu] = 0;
					GameForm.KikakuSigotoNow = 0;
					GameForm.KikakuMode = 0;
					if (GameForm.InfoMode[GameForm.InfoIndex] == 0)
					{
						GameForm.InfoIndex = 0;
					}
					GameForm.ModeForm = 0;
				}
			}
			else if (GameForm.ModeForm == 53)
			{
				if ((GameForm.KeyFlag == KEY_7) && GameForm.FormUnload == 1)
				{
					GameForm.FormUnload = 0;
					GameForm.ModeForm = 0;
				}
			}
			else if (GameForm.ModeForm == 55)
			{
				if ((GameForm.KeyFlag == KEY_1))
				{
					GameForm.StatusY--;
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusY++;
				}
				if (GameForm.StatusY < 0)
				{
					GameForm.StatusY = 3;
				}
				if (GameForm.StatusY > 3)
				{
					GameForm.StatusY = 0;
				}
				if ((GameForm.KeyFlag == KEY_7))
				{
					if (GameForm.StatusY <= 2)
					{
						int ZisyaSyainMin = 0;
						for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
						{
							if (GameForm.ZisyaSyain[i] >= 0)
							{
								if (GameForm.SyainJobType[GameForm.ZisyaSyain[i]] == 6)
								{
									ZisyaSyainMin++;
								}
							}
						}
						GameForm.FormPageNow = 8 + GameForm.StatusY;
						GameForm.ListMax = 0;
						if (GameForm.StatusY == 0)
						{
							GameForm.StatusY = 0;
							for (int i = 0; i < GameForm.CPUMax; i++)
							{
								if (i <= 2 || (i == 3 && ZisyaSyainMin >= 4))
								{
									if (GameForm.KikakuCPU == i)
									{
										GameForm.StatusY = GameForm.ListMax;
									}
									GameForm.List[GameForm.ListMax++] = i;
								}
							}
						}
						else if (GameForm.StatusY == 1)
						{
							GameForm.StatusY = 0;
							for (int i = 0; i < GameForm.MediaMax; i++)
							{
								if (i <= 3 || (i == 4 && ZisyaSyainMin >= 6))
								{
									if (GameForm.KikakuMedia == i)
									{
										GameForm.StatusY = GameForm.ListMax;
									}
									GameForm.List[GameForm.ListMax++] = i;
								}
							}
						}
						else if (GameForm.StatusY == 2)
						{
							GameForm.StatusY = 0;
							for (int i = 0; i < GameForm.KeitaiMax; i++)
							{
								if (GameForm.KikakuKeitai == i)
								{
									GameForm.StatusY = GameForm.ListMax;
								}
								GameForm.List[GameForm.ListMax++] = i;
							}
						}
						GameForm.FormX = 0;
						GameForm.FormY = 0;
						GameForm.StatusX = 0;
						GameForm.ModeForm = 16;
					}
					else
					{
						if (GameForm.Shikin < GameForm.KikakuHiyou)
						{
							GameForm.ModeFormBack = GameForm.ModeForm;
							GameForm.ModeForm = 15;
							GameForm.ModeCaption = 52;
						}
						else
						{
							if (GameForm.MyHardEnabled >= 1)
							{
								String mes = StringUtil.Replace(LT("自社ハードは同時にひとつしか発売できません。/新しいハードを発売すると、自動的に<0>の販売は終了いたします。"), GameForm.HardName[GameForm.HardPointIndex[GameForm.MyHardPoint]]);
								apdat_.frmGame_.AddKaiwa(mes, 0);
								GameForm.KaiwaNextAction = 29;
							}
							else
							{
								apdat_.frmGame_.CommonCode(13);
							}
						}
					}
				}
			}
			else if (GameForm.ModeForm == 56)
			{
				if ((GameForm.KeyFlag == KEY_7))
				{
					String mes = LT("では引き続き最高販売記録の更新を狙ってゲームを進めていきましょう!!");
					apdat_.frmGame_.AddKaiwa(mes, 0);
				}
			}
			else if (GameForm.ModeForm == 57)
			{
				if ((GameForm.KeyFlag == KEY_2) || (GameForm.KeyFlag == KEY_4))
				{
					GameForm.StatusX++;
					GameForm.StatusX %= 2;
				}
				if ((GameForm.KeyFlag == KEY_107 && GameForm.StatusX == 0))
				{
					if (ServerConfigManager.Instance.OpenCustomNick())
					{
						GameForm.PanelMode = 3;
						apdat_.frmGame_.SetPanel(0);
					}
					else
					{
						Push(MakeDialog(LT("自定义功能维护中")));
					}
				}
				if ((GameForm.KeyFlag == KEY_7))
				{
					if (GameForm.StatusX == 1)
					{
						apdat_.frmGame_.SoundPlay(1, 1);
						String mes = GameForm.KaishaHardMax + "\t" + GameForm.HardName[GameForm.HardIndex];
						apdat_.frmGame_.AddKaiwa(StringUtil.Replace(LT("第 <0>台目の自社ゲーム機|<1>を出荷します!!"), mes), 0, 0, 14, 3);
						GameForm.EventGraphic = 2;
						GameForm.EventHyouzyou = 1;

						apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
						GameForm.EventModoriForm = 0;
						GameForm.ModeForm = 25;
						GameForm.InfoIndex = 1;
					}
				}
			}
			else if (GameForm.ModeForm == 100) //ランキング画面
			{
				if (GameForm.NetTime == 0)
				{
					try
					{
						if (GameForm.NetPage == 0)
						{
							if ((GameForm.KeyFlag == KEY_1 || GameForm.KeyFlag == KEY_3))
							{
								GameForm.StatusY++;
								GameForm.StatusY %= 2;
							}
							if ((GameForm.KeyFlag == KEY_2 || GameForm.KeyFlag == KEY_4))
							{
								GameForm.StatusX++;
								GameForm.StatusX %= 2;
							}
							if ((GameForm.KeyFlag == KEY_6))
							{
								GameForm.ModeForm = 0;
								GameForm.StatusY = 2;
							}
						}

						if (GameForm.NetPage == 1)
						{
							if ((GameForm.KeyFlag == KEY_1))
							{
								GameForm.StatusY--;
								if (GameForm.StatusY < 0)
								{
									GameForm.StatusY = 3;
								}
							}
							if ((GameForm.KeyFlag == KEY_3))
							{
								GameForm.StatusY++;
								if (GameForm.StatusY > 3)
								{
									GameForm.StatusY = 0;
								}
							}
							if ((GameForm.KeyFlag == KEY_6))
							{
								GameForm.NetPage = 0;
								GameForm.StatusY = 1;
								return;
							}
							if ((GameForm.KeyFlag == KEY_7))
							{
								GameForm.NetMode = GameForm.StatusY;
								GameForm.NetTime = 1;
								GameForm.NetPageZibun = 0;
								GameForm.StatusY = 0;
								GameForm.NetPageNow = -1;
								apdat_.frmGame_.Rank(0);
								return;
							}
						}
						if (GameForm.NetPage == 2)
						{
							GameForm.NetPageBackNow = GameForm.NetPageNow;
							GameForm.NetPageBackNext = GameForm.NetPageNext;
							GameForm.NetPageBackZibun = GameForm.NetPageOnZibun;
							if (GameForm.KeyFlag == KEY_1)
							{
								if (GameForm.NetPageNow > 0)
								{
									GameForm.NetPageNow--;
									GameForm.NetTime = 1;
									apdat_.frmGame_.Rank(0);
								}
							}
							if (GameForm.KeyFlag == KEY_3)
							{
								if (GameForm.NetPageNext > 0)
								{
									GameForm.NetPageNow = GameForm.NetPageNext;
									GameForm.NetTime = 1;
									apdat_.frmGame_.Rank(0);
								}
							}
							if (GameForm.KeyFlag == KEY_5)
							{
								GameForm.NetPageOnZibun = 1;
								GameForm.NetTime = 1;
								apdat_.frmGame_.Rank(0);
							}
							if (GameForm.KeyFlag == KEY_6)
							{
								GameForm.ModeFormZenkai = -1;
								GameForm.NetPage = 1;
								GameForm.StatusY = GameForm.NetMode;
								return;
							}
						}
						if (GameForm.NetPage == 3 && GameForm.KeyFlag == 6)
						{
							GameForm.NetPage = 0;
							return;
						}
					}
					catch (Exception)
					{
						GameForm.ModeFormBack = GameForm.ModeForm;
						GameForm.ModeForm = 15;
						GameForm.ModeCaption = 3;
						GameForm.NetTime = 0;
						GameForm.KeyPress = 0;
					}
				}
			}
			else if (GameForm.ModeForm == 101)
			{
				if ((GameForm.KeyFlag == KEY_1))
				{
					GameForm.StatusX--;
					if (GameForm.StatusX < 0)
					{
						GameForm.StatusX = 1;
					}
				}
				if ((GameForm.KeyFlag == KEY_3))
				{
					GameForm.StatusX++;
					if (GameForm.StatusX > 1)
					{
						GameForm.StatusX = 0;
					}
				}
				if (GameForm.KeyFlag == KEY_7)
				{
					GameForm.ModeForm = 0;
					apdat_.frmGame_.GameLoad(1, 1 + (GameForm.StatusX + 1) % 2);
				}
				GameForm.KeyPress = 0;
			}
			else if (GameForm.ModeForm == 99)//デバッグ画面
			{
				if (GameForm.DebugFormY == 99)
				{
					if ((GameForm.KeyFlag == KEY_1))
					{
						if (GameForm.DebugKumiFormY > 0)
						{
							GameForm.DebugKumiFormY--;
						}
						else
						{
							GameForm.DebugKumiY--;
							if (GameForm.DebugKumiY < 0)
							{
								GameForm.DebugKumiY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.DebugKumiY++;
						if (GameForm.DebugKumiY > 47)
						{
							GameForm.DebugKumiY = 47;
							GameForm.DebugKumiFormY++;
						}
					}
					if ((GameForm.KeyFlag == KEY_2))
					{
						GameForm.DebugKumiX++;
						if (GameForm.DebugKumiX > GameForm.ZyanruMax - 1)
						{
							GameForm.DebugKumiX = GameForm.ZyanruMax - 1;
						}
					}
					if ((GameForm.KeyFlag == KEY_4))
					{
						GameForm.DebugKumiX--;
						if (GameForm.DebugKumiX < 0)
						{
							GameForm.DebugKumiX = 0;
						}
					}
					if ((GameForm.KeyFlag == KEY_6))
					{
						GameForm.DebugFormY = 0;
					}
					if (GameForm.KeyFlag == KEY_5)
					{
						if (Config.PRINT)
						{
							apdat_.frmGame_.Print("-Start");
						}
						String test = string.Empty;
						for (int i = 0; i < GameForm.NaiyoMax; i++)
						{
							for (int j = 0; j < GameForm.ZyanruMax; j++)
							{
								test += GameForm.KumiZyanruNaiyo[j][i];
							}
						}
						if (Config.PRINT)
						{
							apdat_.frmGame_.Print("\"" + GameForm.ZyanruMax + "_" + GameForm.NaiyoMax + "_" + test + "\"");
						}
						if (Config.PRINT)
						{
							apdat_.frmGame_.Print("-End");
						}
					}
				}
				else
				{
					if ((GameForm.KeyFlag == KEY_1))
					{
						GameForm.DebugStatusY--;
						if (GameForm.DebugStatusY < 0)
						{
							GameForm.DebugStatusY = 10;
							GameForm.DebugFormY--;
							if (GameForm.DebugFormY < 0)
							{
								GameForm.DebugStatusY = 10;
								GameForm.DebugFormY = 0;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_3))
					{
						GameForm.DebugStatusY++;
						if (GameForm.DebugStatusY > 10)
						{
							GameForm.DebugStatusY = 0;
							GameForm.DebugFormY++;
							if (GameForm.DebugFormY > 1)
							{
								GameForm.DebugFormY = 1;
							}
						}
					}
					if (GameForm.DebugFormY == 0)
					{
						if (GameForm.DebugStatusY >= 1 && GameForm.DebugStatusY <= 2)
						{
							if ((GameForm.KeyFlag == KEY_2 || GameForm.KeyFlag == KEY_4))
							{
								GameForm.DM_On[GameForm.DebugStatusY - 1]++;
								if (GameForm.DM_On[GameForm.DebugStatusY - 1] > 1)
								{
									GameForm.DM_On[GameForm.DebugStatusY - 1] = 0;
								}
							}
						}
						if (GameForm.DebugStatusY == 3)
						{
							if ((GameForm.KeyFlag == KEY_2))
							{
								GameForm.DM_On[GameForm.DebugStatusY]++;
								if (GameForm.DM_On[GameForm.DebugStatusY] > GameForm.DDBGM)
								{
									GameForm.DM_On[GameForm.DebugStatusY] = 0;
								}
							}
							if ((GameForm.KeyFlag == KEY_4))
							{
								GameForm.DM_On[GameForm.DebugStatusY]--;
								if (GameForm.DM_On[GameForm.DebugStatusY] < 0)
								{
									GameForm.DM_On[GameForm.DebugStatusY] = GameForm.DDBGM;
								}
							}
						}
						if (GameForm.DebugStatusY == 4)
						{
							if ((GameForm.KeyFlag == KEY_2))
							{
								GameForm.DM_On[GameForm.DebugStatusY]++;
								if (GameForm.DM_On[GameForm.DebugStatusY] > GameForm.DDSE)
								{
									GameForm.DM_On[GameForm.DebugStatusY] = 0;
								}
							}
							if ((GameForm.KeyFlag == KEY_4))
							{
								GameForm.DM_On[GameForm.DebugStatusY]--;
								if (GameForm.DM_On[GameForm.DebugStatusY] < 0)
								{
									GameForm.DM_On[GameForm.DebugStatusY] = GameForm.DDSE;
								}
							}
						}
						if (GameForm.DebugStatusY == 7)
						{
							int max = 10;
							if ((GameForm.KeyFlag == KEY_2))
							{
								GameForm.DebugZougakuX++;
								if (GameForm.DebugZougakuX > max - 1)
								{
									GameForm.DebugZougakuX = 0;
								}
							}
							if ((GameForm.KeyFlag == KEY_4))
							{
								GameForm.DebugZougakuX--;
								if (GameForm.DebugZougakuX < 0)
								{
									GameForm.DebugZougakuX = max - 1;
								}
							}
						}
						if (GameForm.DebugStatusY == 9)
						{
							int max = 18;
							if ((GameForm.KeyFlag == KEY_2))
							{
								GameForm.DebugEventX++;
								if (GameForm.DebugEventX > max - 1)
								{
									GameForm.DebugEventX = 0;
								}
							}
							if ((GameForm.KeyFlag == KEY_4))
							{
								GameForm.DebugEventX--;
								if (GameForm.DebugEventX < 0)
								{
									GameForm.DebugEventX = max - 1;
								}
							}
						}
						if (GameForm.DebugStatusY == 10)
						{
							if ((GameForm.KeyFlag == KEY_2))
							{
								GameForm.DebugHikkosiX++;
								if (GameForm.DebugHikkosiX > 2)
								{
									GameForm.DebugHikkosiX = 0;
								}
							}
							if ((GameForm.KeyFlag == KEY_4))
							{
								GameForm.DebugHikkosiX--;
								if (GameForm.DebugHikkosiX < 0)
								{
									GameForm.DebugHikkosiX = 2;
								}
							}
						}
						if ((GameForm.KeyFlag == KEY_7))
						{
							if (GameForm.DebugStatusY == 0)
							{
								GameForm.ResourceVersion = 0;
								apdat_.frmGame_.GameSave(0);
								GameForm.GameInstall = 0;
								GameForm.GameDownload = 1;
							}
							if (GameForm.DebugStatusY == 3)
							{
								if (GameForm.SoundVolume[0] == 0)
								{
									GameForm.SoundVolume[0] = 3;
								}
								if (GameForm.DM_On[GameForm.DebugStatusY] == 0)
								{
									GameForm.SoundVolume[0] = 0;
								}
								SoundPlayer.GetInstance().SetVolume(0, GameForm.SoundVolume[0] * 255 / 5);
								SoundPlayer.GetInstance().SetMute(0, GameForm.SoundVolume[0] == 0);
								GameForm.SoundBGM = GameForm.DM_On[GameForm.DebugStatusY] - 1;
								apdat_.frmGame_.SoundPlay(0, GameForm.DM_On[GameForm.DebugStatusY] - 1);
							}
							if (GameForm.DebugStatusY == 4)
							{
								if (GameForm.SoundVolume[1] == 0)
								{
									GameForm.SoundVolume[1] = 4;
								}
								if (GameForm.DM_On[4] == 0)
								{
									GameForm.SoundVolume[1] = 0;
								}
								SoundPlayer.GetInstance().SetVolume(1, GameForm.SoundVolume[1] * 255 / 5);
								SoundPlayer.GetInstance().SetMute(1, GameForm.SoundVolume[1] == 0);
								apdat_.frmGame_.SoundPlay(1, GameForm.DM_On[4] - 1);
							}
							if (GameForm.DebugStatusY == 5)
							{
								GameForm.DebugFormY = 99;
							}
							if (GameForm.DebugStatusY == 6)
							{
								GameForm.ModeForm = 30;
							}
							if (GameForm.DebugStatusY == 7)
							{
								if (GameForm.DebugZougakuX == 0)
								{
									GameForm.Shikin += 100000;
								}
								else if (GameForm.DebugZougakuX == 1)
								{
									GameForm.KaishaData = 999;
								}
								else if (GameForm.DebugZougakuX == 2)
								{
									for (int i = 0; i < GameForm.ItemMax; i++)
									{
										GameForm.ItemHave[i] = 99;
									}
								}
								else if (GameForm.DebugZougakuX == 3)
								{
									GameForm.DebugNextDendo = 1;
								}
								else if (GameForm.DebugZougakuX == 4)
								{
									GameForm.Shikin -= 10000;
								}
								else if (GameForm.DebugZougakuX == 5)
								{
									for (int i = 0; i < GameForm.ZyanruMax; i++)
									{
										GameForm.ZyanruEnabled[i] = 2;
									}
									for (int i = 0; i < GameForm.NaiyoMax; i++)
									{
										GameForm.NaiyoEnabled[i] = 2;
									}
								}
								else if (GameForm.DebugZougakuX == 6)
								{
									for (int i = 0; i < GameForm.HardMax; i++)
									{
										if (GameForm.HardEnabled[i] == 1 || GameForm.HardEnabled[i] == 3)
										{
											if (GameForm.HardPoint[i] != 15)
											{
												GameForm.HardEnabled[i] = 2;
											}
										}
									}
								}
								else if (GameForm.DebugZougakuX == 7)
								{
									GameForm.KikakuPara[0] = 999;
									GameForm.KikakuPara[1] = 999;
									GameForm.KikakuPara[2] = 999;
									GameForm.KikakuPara[3] = 999;
									GameForm.KikakuPara[5] = 100;
									GameForm.KikakuPara[6] = 100;
								}
								else if (GameForm.DebugZougakuX == 8)
								{
									GameForm.HoukouPointMax = 80;
								}
								else if (GameForm.DebugZougakuX == 9)
								{
									for (int i = 0; i < 5; i++)
									{
										for (int j = 0; j < 2; j++)
										{
											GameForm.GameZinko[i][j] = 999;
										}
									}
								}
							}
							if (GameForm.DebugStatusY == 8)
							{
								GameForm.KoyoListMax = 0;
								for (int i = 0; i < GameForm.SyainMax; i++)
								{
									if (GameForm.SyainEnabled[i] == 1 && GameForm.SyainSyurui[i] == 0)
									{
										GameForm.KoyoList[GameForm.KoyoListMax++] = i;
									}
								}
								GameForm.StatusX = 0;
								GameForm.StatusY = 0;
								GameForm.FormPageNow = 2;
								GameForm.ModeForm = 19;
							}
							if (GameForm.DebugStatusY == 9)
							{
								int seriesIndex = 0;
								for (int i = 0; i < GameForm.GameEnabled.Length; i++)
								{
									if (GameForm.GameEnabled[i] == 2)
									{
										seriesIndex = i;
										break;
									}
								}

								if (GameForm.DebugEventX == 0)
								{
									apdat_.frmGame_.SoundPlay(1, 1);
									apdat_.frmGame_.AddKaiwa("喜びイベントの表示テストです!!/２ページ目", 0, 0, 14, 3);
									GameForm.EventGraphic = 0;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								else if (GameForm.DebugEventX == 1)
								{
									apdat_.frmGame_.SoundPlay(1, 1);
									apdat_.frmGame_.AddKaiwa("ちょっと喜びイベントの表示テストです!!/２ページ目", 0, 0, 14, 3);
									GameForm.EventGraphic = 2;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventHyouzyou = 1;
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								else if (GameForm.DebugEventX == 2)
								{
									apdat_.frmGame_.SoundPlay(1, 2);
									apdat_.frmGame_.AddKaiwa("悲しみイベントの表示テストです…/２ページ目", 0, 0, 14, 3);
									GameForm.EventGraphic = 1;
									apdat_.frmGame_.EventGChange(4, GameForm.EventGraphic);
									GameForm.EventModoriForm = 0;
									GameForm.ModeForm = 25;
								}
								else if (GameForm.DebugEventX == 3)
								{
									apdat_.frmGame_.AddEvent(2, 3, 0);
									GameForm.ModeForm = GameForm.DebugBackForm;
								}
								else if (GameForm.DebugEventX == 4)
								{
									int target = -1;
									for (int i = 1; i < GameForm.KaishaZisyaMax; i++)
									{
										if (GameForm.ZisyaSyain[i] > 0)
										{
											target = GameForm.SyainHuman[GameForm.ZisyaSyain[i]];
											break;
										}
									}
									if (target >= 0)
									{
										apdat_.frmGame_.AddEvent(5, target, 0);
									}
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 5)
								{
									GameForm.DebugTargetPaint++;
									GameForm.DebugTargetPaint %= 2;
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 6)
								{
									apdat_.frmGame_.AddEvent(7, 0, 0);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 7)
								{
									apdat_.frmGame_.AddEvent(8, 0, 0);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 8)
								{
									apdat_.frmGame_.AddEvent(10, 0, 0);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 9)
								{
									GameForm.EventCall[3] = 1;
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 10 || GameForm.DebugEventX == 11)
								{
									apdat_.frmGame_.AddEvent(18, GameForm.DebugEventX - 10, seriesIndex);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 12)
								{
									apdat_.frmGame_.AddEvent(19, 3, seriesIndex);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 13)
								{
									apdat_.frmGame_.AddEvent(2, 0, 1);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 14)
								{
									apdat_.frmGame_.AddEvent(20, 0, 0);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 15)
								{
									apdat_.frmGame_.AddEvent(22, 0, 0);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 16)
								{
									apdat_.frmGame_.AddEvent(9, 10, 0);
									GameForm.ModeForm = 0;
								}
								else if (GameForm.DebugEventX == 17)
								{
									apdat_.frmGame_.AddEvent(30, 0, 0);
									GameForm.ModeForm = 0;
								}
							}
							if (GameForm.DebugStatusY == 10)
							{
								GameForm.KaishaOffice = GameForm.DebugHikkosiX;
								apdat_.frmGame_.EventGChange(0, GameForm.KaishaOffice);
								apdat_.frmGame_.CallHikkosi(GameForm.KaishaOffice, 1);
								String mes = LT("新しい事務所に引っ越しました。");
								apdat_.frmGame_.AddKaiwa(mes, 0);
								GameForm.KaiwaNextAction = 25;
							}
							if (GameForm.DebugStatusY != 3 && GameForm.DebugStatusY != 4 && GameForm.DebugStatusY != 5 && GameForm.DebugStatusY != 6 && GameForm.DebugStatusY != 8 && GameForm.DebugStatusY != 9 && GameForm.DebugStatusY != 10 && GameForm.DebugStatusY != 99)
							{
								GameForm.ModeForm = GameForm.DebugBackForm;
								GameForm.KeyTime = -999;
							}
						}
					}
					else if (GameForm.DebugFormY == 1)
					{
						if ((GameForm.KeyFlag == KEY_7))
						{
							if (GameForm.DebugStatusY == 0)
							{
								GameForm.GameIndex = -1;
								for (int i = 0; i < 32; i++)
								{
									if (GameForm.GameEnabled[i] == 0)
									{
										GameForm.GameIndex = i;
										break;
									}
								}
								if (GameForm.GameIndex == -1)
								{
									GameForm.ListMax = 0;
									for (int i = 0; i < 32; i++)
									{
										GameForm.List[GameForm.ListMax++] = i;
									}
									int myI;
									for (int i = 0; i < GameForm.ListMax; i++)
									{
										for (myI = i; myI > 0; myI--)
										{
											if (GameForm.GameDay[GameForm.List[myI]] < GameForm.GameDay[GameForm.List[myI - 1]])
											{
												int buf = GameForm.List[myI - 1];
												GameForm.List[myI - 1] = GameForm.List[myI];
												GameForm.List[myI] = buf;
											}
											else
											{
												break;
											}
										}
									}
									GameForm.GameIndex = GameForm.List[0];
									GameForm.GameEnabled[GameForm.GameIndex] = 0;
								}

								GameForm.KikakuZyanru = 3;
								GameForm.KikakuNaiyo = 5;
								GameForm.KikakuHard = GameForm.HardPointIndex[GameForm.MyHardPoint];
								GameForm.KikakuProject = GameForm.GameMax;
								GameForm.KikakuPara[0] = 610 + apdat_.frmGame_.Rndm(50) + GameForm.GameMax;
								GameForm.KikakuPara[1] = 611 + apdat_.frmGame_.Rndm(50) + GameForm.GameMax;
								GameForm.KikakuPara[2] = 610 + apdat_.frmGame_.Rndm(50) + GameForm.GameMax;
								GameForm.KikakuPara[3] = 611 + apdat_.frmGame_.Rndm(50) + GameForm.GameMax;
								GameForm.GameTitle[GameForm.GameIndex] = "てすとう" + (GameForm.GameMax + 1);
								GameForm.GameSeriesMoto[GameForm.GameIndex] = "tt";
								apdat_.frmGame_.CommonCode(9);
								GameForm.GameMax++;
								if (GameForm.GameMax == 32)
								{
									if (GameForm.HelpTalk[4] == 0)
									{
										GameForm.HelpTalk[4] = 1;
									}
								}
							}
							if (GameForm.DebugStatusY == 1)
							{
								for (int i = 0; i < GameForm.KaishaZisyaMax; i++)
								{
									if (GameForm.ZisyaSyain[i] >= 0)
									{
										GameForm.HumanStop[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
										GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 100;
										GameForm.HumanMeetMode[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 2;
										GameForm.HumanWalkLong[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
										GameForm.HumanTime[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
									}
								}
							}
							if (GameForm.DebugStatusY == 2)
							{
								for (int i = 0; i < GameForm.KaishaZisyaMax; i++)
								{
									if (GameForm.ZisyaSyain[i] >= 0)
									{
										GameForm.HumanStop[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
										GameForm.HumanGoalPoint[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = GameForm.SyainMyDesk[GameForm.ZisyaSyain[i]];
										GameForm.HumanMeetMode[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 1;
										GameForm.HumanWalkLong[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
										GameForm.HumanTime[GameForm.SyainHuman[GameForm.ZisyaSyain[i]]] = 0;
									}
								}
							}
							GameForm.ModeForm = GameForm.DebugBackForm;
							GameForm.KeyTime = -999;
						}
					}
					if (GameForm.DebugStatusY == 4)//デバッグ用
					{
						if ((GameForm.KeyFlag == KEY_2))
						{
							fukiDebugId++;
							if (fukiDebugId > 44)
							{
								fukiDebugId = 0;
							}
						}
						if ((GameForm.KeyFlag == KEY_4))
						{
							fukiDebugId--;
							if (fukiDebugId < 0)
							{
								fukiDebugId = 44;
							}
						}
					}
					if ((GameForm.KeyFlag == KEY_6))
					{
						GameForm.ModeForm = 0;
						GameForm.KeyTime = -999;
					}
				}
			}
		}
	}
}

/*
 * Restores a saved game from `apdat_.save_.bins[0]` into the form's shared arrays and counters,
 * then puts the form back into its normal play state. `LoadGameData` reads the stream in one fixed
 * sequence, so each read depends on every read before it. It then resets event state and rebuilds
 * the office. It sends a login report built by the small `Get*` helpers, switches to the game
 * form, and passes the restored company name, hardware name and game titles to `SafeManager` for
 * screening. The rest of the file holds text, image and rectangle drawing wrappers, a
 * hardware-image cache and a string splitter.
 */
using System.Collections.Generic;

namespace form {
	public partial class GameForm
	{
		public void LoadGameData(int id)
		{    // GameForm

			// Marks that a load is in progress; it is set back to 0 only after the office, sound
			// and modes have been restored further down.
			SaveNowLoad = 1;

			java.io.ByteArrayInputStream bin = null;

			java.io.DataInputStream din = null;


			// The boolean is true only for id 2. The same id later picks the role id sent with the
			// login report.
			apdat_.LoadGame(0, id == 2 ? true : false);

			try
			{
				// The stream has no field names or markers, so every read below must keep exactly
				// this order and these types (int, long, short, byte, UTF). One read too many or
				// too few shifts every later value.
				bin = new java.io.ByteArrayInputStream(apdat_.save_.bins[0]);
				din = new java.io.DataInputStream(bin);

				SaveVersion = din.ReadInt();
				GameSpeed = din.ReadInt();
				TimeDay = din.ReadInt();

				TimeHour = din.ReadInt();
				ObjecMax = din.ReadInt();

				for (int i = 0; i < ObjecMax; i++)
				{
					ObjecEnabled[i] = din.ReadInt();

					// A zero flag means the slot's record has no further ints in the stream. The
					// slot's other arrays keep the values they held before the load.
					if (ObjecEnabled[i] != 0)
					{
						ObjecX[i] = din.ReadInt();
						ObjecY[i] = din.ReadInt();
						ObjecCX[i] = din.ReadInt();
						ObjecCY[i] = din.ReadInt();
						ObjecWX[i] = din.ReadInt();
						ObjecWY[i] = din.ReadInt();
						ObjecZX[i] = din.ReadInt();
						ObjecZY[i] = din.ReadInt();
						ObjecSY[i] = din.ReadInt();
						ObjecEnabled[i] = din.ReadInt();
						ObjecVisible[i] = din.ReadInt();
						ObjecUpDown[i] = din.ReadInt();
						ObjecSyurui[i] = din.ReadInt();
						ObjecAnime[i] = din.ReadInt();
						ObjecPoint[i] = din.ReadInt();
					}
				}

				OfficeObjecMax = din.ReadInt();

				for (int i = 0; i < OfficeObjecMax; i++)
				{
					OfficeObjecList[i] = din.ReadInt();
				}

				HoukouPointMax = din.ReadInt();

				// Reads one value for every element of `HoukouPoint`, whatever `HoukouPointMax`
				// holds.
				for (int i = 0; i < HoukouPoint.Length; i++)
				{
					HoukouPoint[i] = din.ReadInt();
				}

				for (int i = 0; i < DeskSyain.Length; i++)
				{
					DeskSyain[i] = din.ReadInt();
					DeskObjec[i] = din.ReadInt();
					ChairMainObjec[i] = din.ReadInt();
					ChairSubObjec[i] = din.ReadInt();
					PCObjec[i] = din.ReadInt();
				}

				GameDexHuman = din.ReadInt();
				GameDexSaiko = din.ReadInt();
				InfoIndex = din.ReadInt();
				BosyuMax = din.ReadInt();
				BosyuKetteiIndex = din.ReadInt();
				BosyuKetteiDay = din.ReadInt();
				SyainMax = din.ReadInt();

				for (int i = 0; i < SyainMax; i++)
				{
					// Whether a record is read depends on `SyainSyurui` as it already is in
					// memory, not on anything in the stream. That array must therefore match the
					// saved state before this loop runs.
					if (SyainSyurui[i] <= 2)
					{
						SyainEnabled[i] = din.ReadInt();
						SyainZisya[i] = din.ReadInt();
						SyainKyuryo[i] = din.ReadInt();
						SyainSuperMax[i] = din.ReadInt();
						SyainJobType[i] = din.ReadInt();
						SyainHuman[i] = din.ReadInt();
						SyainMyDesk[i] = din.ReadInt();

						for (int j = 0; j < SyainJobLevel[i].Length; j++)
						{
							SyainJobLevel[i][j] = din.ReadInt();
						}

						SyainGoalHome[i] = din.ReadInt();

						for (int j = 0; j < SyainPara[i].Length; j++)
						{
							SyainPara[i][j] = din.ReadInt();
							SyainEduPara[i][j] = din.ReadInt();
						}
					}
				}

				for (int i = 0; i < ZisyaSyain.Length; i++)
				{
					ZisyaSyain[i] = din.ReadInt();
					ZisyaYoyakuHonou[i] = din.ReadInt();

				}

				for (int i = 0; i < 2; i++)
				{
					VisitorHuman[i] = din.ReadInt();
					VisitorMode[i] = din.ReadInt();
					VisitorTime[i] = din.ReadInt();
				}

				GameKakoZinko = din.ReadInt();

				// Fills a 5x2 table column by column: i = 0..4 go to `[0..4][0]` and i = 5..9 go
				// to `[0..4][1]`; for example i = 7 lands in `[2][1]`.
				for (int i = 0; i < 10; i++)
				{
					GameZinko[i % 5][i / 5] = din.ReadInt();
				}

				KaishaName = din.ReadUTF();

				KaishaZisyaMax = din.ReadInt();
				KaishaProjectMax = din.ReadInt();
				KaishaNinki = din.ReadInt();
				KaishaOffice = din.ReadInt();
				KaishaPC = din.ReadInt();
				KaishaDesk = din.ReadInt();
				KaishaChair = din.ReadInt();
				KaishaData = din.ReadInt();
				KaishaHardMax = din.ReadInt();
				// The only 64-bit value in the stream; reading it as an int would misalign
				// everything after it.
				KaishaUriage = din.ReadLong();

				for (int i = 0; i < KaishaHoukouData.Length; i++)
				{
					KaishaHoukouData[i] = din.ReadInt();
				}

				KaishaHatubai = din.ReadInt();
				KaishaDendou = din.ReadInt();
				KaishaBestGameName = din.ReadUTF();
				KaishaBestGameHonsu = din.ReadInt();

				for (int i = 0; i < KaishaBestHonsu.Length; i++)
				{
					KaishaBestName[i] = din.ReadUTF();
					KaishaBestHonsu[i] = din.ReadInt();
					KaishaBestProject[i] = din.ReadInt();
				}

				for (int i = 0; i < KaishaParaBest.Length; i++)
				{
					KaishaParaBest[i] = din.ReadInt();
				}

				KikakuHiyou = din.ReadInt();
				KikakuHard = din.ReadInt();
				KikakuZyanru = din.ReadInt();
				KikakuNaiyo = din.ReadInt();
				KikakuCPU = din.ReadInt();
				KikakuMedia = din.ReadInt();
				KikakuKeitai = din.ReadInt();
				KikakuSigotoNow = din.ReadInt();
				KikakuSigotoMax = din.ReadInt();
				KikakuProject = din.ReadInt();
				KikakuStartDay = din.ReadInt();
				KikakuMode = din.ReadInt();
				KikakuSeries = din.ReadInt();
				KikakuZyuchu = din.ReadInt();
				KikakuNobitaZyuchu = din.ReadInt();
				KikakuHousin = din.ReadInt();
				KikakuStopTime = din.ReadInt();

				for (int i = 0; i < KikakuNewHardPara.Length; i++)
				{
					KikakuNewHardPara[i] = din.ReadInt();
				}

				for (int i = 0; i < KikakuEventTime.Length; i++)
				{
					KikakuEventTime[i] = din.ReadInt();
				}

				for (int i = 0; i < KikakuZenkaiTime.Length; i++)
				{
					KikakuZenkaiTime[i] = din.ReadInt();
				}

				for (int i = 0; i < KikakuPara.Length; i++)
				{
					KikakuPara[i] = din.ReadInt();
				}

				for (int i = 0; i < KikakuDevSyain.Length; i++)
				{
					KikakuDevSyain[i][0] = din.ReadInt();
					KikakuDevSyain[i][1] = din.ReadInt();
					KikakuDevSyain[i][2] = din.ReadInt();
				}

				KikakuRenzokuZyanru = din.ReadInt();
				KikakuRenzokuNaiyo = din.ReadInt();

				for (int i = 0; i < KikakuItemTimeP.Length; i++)
				{
					KikakuItemTimeP[i] = din.ReadInt();
				}

				AnkenMax = din.ReadInt();

				for (int i = 0; i < AnkenMax; i++)
				{
					AnkenKaisu[i] = din.ReadInt();
				}

				ItemMax = din.ReadInt();

				for (int i = 0; i < ItemMax; i++)
				{
					ItemHave[i] = din.ReadInt();
				}

				ZyuchuMax = din.ReadInt();

				// Every slot of `ZyuchuEnabled` has a flag in the stream; only enabled slots are
				// followed by their data.
				for (int i = 0; i < ZyuchuEnabled.Length; i++)
				{
					ZyuchuEnabled[i] = din.ReadInt();

					if (ZyuchuEnabled[i] != 0)
					{
						ZyuchuAnken[i] = din.ReadInt();
						ZyuchuHousyu[i] = din.ReadInt();
						ZyuchuSimekiri[i] = din.ReadInt();
						ZyuchuSimeNobi[i] = din.ReadInt();
						ZyuchuNokoriDay[i] = din.ReadInt();

						for (int j = 0; j < ZyuchuPara[i].Length; j++)
						{
							ZyuchuPara[i][j] = din.ReadInt();
						}
					}
				}

				for (int i = 0; i < 5; i++)
				{
					for (int j = 0; j < 5; j++)
					{
						TaisyoZyusyoName[i][j] = din.ReadUTF();
						TaisyoZyusyoYear[i][j] = din.ReadInt();
					}

					TaisyoZyusyoMax[i] = din.ReadInt();
				}

				MyHardEnabled = din.ReadInt();
				MyHardHanbai = din.ReadInt();
				MyHardNinkiLong = din.ReadInt();
				MyHardBonus = din.ReadInt();
				MyHardNinki = din.ReadInt();
				MyHardLong = din.ReadInt();
				MyHardKingaku = din.ReadInt();
				MyHardMaxSyukka = din.ReadInt();

				GameMax = din.ReadInt();

				for (int i = 0; i < GameEnabled.Length; i++)
				{
					GameEnabled[i] = din.ReadInt();

					if (GameEnabled[i] != 0)
					{
						GameTitle[i] = din.ReadUTF();
						GameSyukka[i] = din.ReadInt();
						GameSeisaku[i] = din.ReadInt();
						GameUriage[i] = din.ReadInt();
						GameHanbai[i] = din.ReadInt();
						GameCrossTen[i] = din.ReadInt();
						GameNinki[i] = din.ReadInt();
						GameHard[i] = din.ReadInt();
						GameZyanru[i] = din.ReadInt();
						GameNaiyo[i] = din.ReadInt();
						GameHardName[i] = din.ReadUTF();
						GameHardGraph[i] = din.ReadInt();
						GameDay[i] = din.ReadInt();
						GameTopChart[i] = din.ReadInt();
						GameSeriesTime[i] = din.ReadInt();
						GameSeriesMoto[i] = din.ReadUTF();
						GameSeriesGame[i] = din.ReadInt();
						GameSeriesEnd[i] = din.ReadInt();
						GameProject[i] = din.ReadInt();

						for (int j = 0; j < GamePara[i].Length; j++)
						{
							GamePara[i][j] = din.ReadInt();
						}
					}
				}

				for (int i = 0; i < HanbaiGame.Length; i++)
				{
					HanbaiGame[i] = din.ReadInt();

					// A negative game index marks an empty sales slot and is the only value stored
					// for it.
					if (HanbaiGame[i] >= 0)
					{
						HanbaiTime[i] = din.ReadInt();
						HanbaiBonus[i] = din.ReadInt();
						HanbaiLong[i] = din.ReadInt();
						HanbaiMaxLong[i] = din.ReadInt();
						HanbaiNinkiLong[i] = din.ReadInt();

						for (int j = 0; j < HanbaiWeekly[i].Length; j++)
						{
							HanbaiWeekly[i][j] = din.ReadInt();
							HanbaiChart[i][j] = din.ReadInt();
							HanbaiEvent[i][j] = din.ReadInt();
						}
					}
				}

				for (int i = 0; i < ZyanruMax; i++)
				{
					for (int j = 0; j < NaiyoMax; j++)
					{
						// These cells are single bytes, `ZyanruMax` times `NaiyoMax` of them,
						// unlike the int fields around them.
						KumiKakoZyanruNaiyo[i][j] = din.ReadByte();
					}
				}

				for (int i = 0; i < ZyanruEnabled.Length; i++)
				{
					ZyanruEnabled[i] = din.ReadInt();
					ZyanruLevel[i] = din.ReadInt();
					ZyanruHaveHoukou[i] = din.ReadInt();
					ZyanruNinkiNow[i] = din.ReadInt();
				}

				for (int i = 0; i < NaiyoEnabled.Length; i++)
				{
					NaiyoEnabled[i] = din.ReadInt();
					NaiyoLevel[i] = din.ReadInt();
					NaiyoHaveHoukou[i] = din.ReadInt();
					NaiyoNinkiNow[i] = din.ReadInt();
				}

				// The loop bound comes from `ZyanruListNinki` alone, so `NaiyoListNinki` must be
				// at least as long.
				for (int i = 0; i < ZyanruListNinki.Length; i++)
				{
					ZyanruListNinki[i] = din.ReadInt();
					NaiyoListNinki[i] = din.ReadInt();
				}

				for (int i = 0; i < HardEnabled.Length; i++)
				{
					HardEnabled[i] = din.ReadInt();
					HardLicenseHave[i] = din.ReadInt();
					HardSyukka[i] = din.ReadInt();
					HardNinki[i] = din.ReadInt();
					HardUpNinki[i] = din.ReadInt();
					HardDevelop[i] = din.ReadInt();
					HardDay[i] = din.ReadInt();
				}

				// Only one hardware name and graph are stored, for the slot that `HardPointIndex`
				// maps `MyHardPoint` to. `MyHardPoint` must already be valid at this point.
				HardName[HardPointIndex[MyHardPoint]] = din.ReadUTF();
				HardGraph[HardPointIndex[MyHardPoint]] = din.ReadInt();
				HumanMax = din.ReadInt();
				HumanKaburanai = din.ReadInt();

				for (int i = 0; i < HumanEnabled.Length; i++)
				{
					HumanEnabled[i] = din.ReadInt();

					if (HumanEnabled[i] != 0)
					{
						HumanDegree[i] = din.ReadInt();
						HumanObjec[i] = din.ReadInt();
						HumanZisya[i] = din.ReadInt();
						HumanSyain[i] = din.ReadInt();
						HumanSyurui[i] = din.ReadInt();
						HumanVisitor[i] = din.ReadInt();
						HumanFukiTime[i] = din.ReadInt();
						HumanFukiIndex[i] = din.ReadInt();
						HumanMode[i] = din.ReadInt();
						HumanTime[i] = din.ReadInt();
						HumanStop[i] = din.ReadInt();
						HumanWalkLong[i] = din.ReadInt();
						HumanSitChair[i] = din.ReadInt();
						HumanReaction[i] = din.ReadInt();
						HumanWait[i] = din.ReadInt();
						HumanNowPoint[i] = din.ReadInt();
						HumanGoalPoint[i] = din.ReadInt();
						HumanTairyoku[i] = din.ReadInt();
						HumanGoHome[i] = din.ReadInt();
						HumanMeetMode[i] = din.ReadInt();
						HumanRequestMax[i] = din.ReadInt();
						HumanMeetSyain[i] = din.ReadInt();
						HumanBallTime[i] = din.ReadInt();
						HumanBallMode[i] = din.ReadInt();
						HumanBallIndex[i] = din.ReadInt();
						HumanBallNumber[i] = din.ReadInt();
						HumanDevProcess[i] = din.ReadInt();
						HumanX[i] = din.ReadInt();
						HumanY[i] = din.ReadInt();
						HumanPX[i] = din.ReadInt();
						HumanPY[i] = din.ReadInt();
						HumanFaceG[i] = din.ReadInt();
						HumanBodyG[i] = din.ReadInt();
						HumanAnime[i] = din.ReadInt();
						HumanState[i] = din.ReadInt();

						for (int j = 0; j < HumanAverageX[i].Length; j++)
						{
							HumanAverageX[i][j] = din.ReadInt();
							HumanAverageY[i][j] = din.ReadInt();
						}
					}
				}

				for (int i = 0; i < HelpTalk.Length; i++)
				{
					// `HelpTalk` and `NewsTalk` are stored as 16-bit shorts.
					HelpTalk[i] = din.ReadShort();
				}

				for (int i = 0; i < NewsTalk.Length; i++)
				{
					NewsTalk[i] = din.ReadShort();
				}

				for (int i = 0; i < EventCall.Length; i++)
				{
					EventCall[i] = din.ReadInt();
				}

				EventMax = din.ReadInt();

				for (int i = 0; i < EventMode.Length; i++)
				{
					EventMode[i] = din.ReadInt();
					EventTemp[i] = din.ReadInt();
					EventTemp2[i] = din.ReadInt();
				}

				Shikin = din.ReadInt();

				for (int i = 0; i < SyusiList.Length; i++)
				{
					// The inner bounds come from row 0 and its first element, so the loop assumes
					// every row has the same shape.
					for (int j = 0; j < SyusiList[0].Length; j++)
					{
						for (int k = 0; k < SyusiList[0][0].Length; k++)
						{
							SyusiList[i][j][k] = din.ReadInt();
						}
					}
				}

				for (int i = 0; i < SyukkaList.Length; i++)
				{
					SyukkaList[i] = din.ReadInt();
				}

				for (int i = 0; i < 2; i++)
				{
					// Depends on `VisitorHuman` and `HumanSyain` already being loaded above. For
					// each of the two visitors, it restores the name and face and body graphics of
					// the employee behind that visitor.
					SyainName[HumanSyain[VisitorHuman[i]]] = din.ReadUTF();
					SyainFaceG[HumanSyain[VisitorHuman[i]]] = din.ReadByte();
					SyainBodyG[HumanSyain[VisitorHuman[i]]] = din.ReadByte();
				}

				// The saved event count and modes were read only to keep the stream aligned.
				// Zeroing them here means the loaded game starts with no active event.
				EventMax = 0;

				for (int i = 0; i < EventMode.Length; i++)
				{
					EventMode[i] = 0;
				}

				// Rebuilds graphics and the office from the loaded `KaishaOffice`, so this must
				// come after all reads.
				EventGChange(0, KaishaOffice);
				EventGChange(1, DDFloor + 3);
				CallHikkosi(KaishaOffice, 0);

				SoundPlay(0, -1);

				ModeForm = 0;
				MainMode = 0;
				SaveNowLoad = 0;

				BuriedPointData logdata = new BuriedPointData();
				// Splits `TimeDay` into year, month and week for the report. Example: `TimeDay` =
				// 5 with a longer year gives year 1, month 5/4 - 0 + 1 = 2 and week 5%4 + 1 = 2,
				// so the period is "1_2_2".
				int logDay = TimeDay / WEEKS_PER_YEAR + 1;
				int logMonth = TimeDay / 4 - TimeDay / WEEKS_PER_YEAR * 12 + 1;
				int logWeek = TimeDay % 4 + 1;
				logdata.period = logDay + "_" + logMonth + "_" + logWeek;
				logdata.officesize = GetOfficeSize(KaishaOffice);
				logdata.sum_gamesl = GameMax.ToString();
				int pro_num = 0;
				// Sums the first four planning parameters.
				for (int i = 0; i < 4; i++)
				{
					pro_num += KikakuPara[i];
				}
				logdata.max_gamesx = pro_num.ToString();

				int gameType_num = 0;
				int gameContent_num = 0;
				// Counts genres, and below contents, whose enabled value is at least 2.
				for (int i = 0; i < ZyanruMax; i++)
				{
					if (ZyanruEnabled[i] >= 2)
						gameType_num++;
				}
				for (int i = 0; i < NaiyoMax; i++)
				{
					if (NaiyoEnabled[i] >= 2)
						gameContent_num++;
				}

				logdata.gametype = gameType_num.ToString();
				logdata.gamecontent = gameContent_num.ToString();
				logdata.gamepoint = HoukouPointMax.ToString();
				// Reported as "1" only for office size 2 or larger.
				logdata.zhuji = KaishaOffice >= 2 ? 1.ToString() : 0.ToString();
				logdata.gcs = GetGCSNum();
				logdata.joblevel = GetJobLevelNum();
				// Gives "0-0" when id is 2 and "0-1" otherwise.
				string _roleid = 0 + "-" + (id == 2 ? 0 : 1).ToString();
				logdata.points_every = GetVillageLevel();

				main.LogMonitorManager.GetInstance().LoginReport(KaishaName, _roleid, logdata);

				// The form switch happens before any name-check reply is handled, so the screen
				// may first show the unchecked names.
				formMan_.ChangeCurrentForm(apdat_.frmGame_, false);

				// 最後の最後で禁止用語をフィルター
				TelneDor.SafeManager.Instance.PostCheckName(
					KaishaName,
					(code, data) =>
					{
						// Only a reply with code 200 and status 0 changes the name. Result code 2
						// swaps in the returned text, code 1 keeps the name, and any other code
						// masks it as "****". A failed request leaves the name as loaded.
						if (code == 200 && data.status == 0)
						{
							if (data.data.code == 2)
							{
								// 包含非法/敏感字符，使用替换后短语
								KaishaName = java.lang.JString.New(data.data.text);
							}
							else if (data.data.code != 1)
							{
								// 默认状态（未检测到或不处理）
								KaishaName = "****";
							}
						}
					}
				);

				// Hardware slot 22 is screened only when it holds a non-empty name, with the same
				// result rules as the company name.
				if (!string.IsNullOrEmpty(HardName[22]))
				{
					TelneDor.SafeManager.Instance.PostCheckName(
						HardName[22],
						(code, data) =>
						{
							if (code == 200 && data.status == 0)
							{
								if (data.data.code == 2)
								{
									// 包含非法/敏感字符，使用替换后短语
									HardName[22] = java.lang.JString.New(data.data.text);
								}
								else if (data.data.code != 1)
								{
									// 默认状态（未检测到或不处理）
									HardName[22] = "****";
								}
							}
						}
					);
				}

				DebugUtil.ShowMsg("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				// Keys are the title indexes as strings, so the batch reply can be matched back to
				// `GameTitle` slots. Null or empty titles are not sent.
				Dictionary<string, string> gameTitleDict = new Dictionary<string, string>();
				for (int i = 0; i < GameTitle.Length; i++)
				{
					if (!string.IsNullOrEmpty(GameTitle[i]))
					{
						gameTitleDict.Add(i.ToString(), GameTitle[i]);
					}
				}

				TelneDor.SafeManager.Instance.PostCheckBatch(
					gameTitleDict,
					(code, data) =>
					{
						// Titles with no entry in the reply are left unchanged. Otherwise code 2
						// uses the returned text, code 1 keeps the title, and other codes give
						// "****".
						if (code == 200 && data.status == 0 && data.data != null)
						{
							Dictionary<string, TelneDor.SafeManager.BatchDataJsonObject> decValue = data.data;
							for (int i = 0; i < GameTitle.Length; i++)
							{
								TelneDor.SafeManager.BatchDataJsonObject value = null;

								if (decValue.TryGetValue(i.ToString(), out value))
								{
									if (value.code == 2)
									{
										// 包含非法/敏感字符，使用替换后短语
										GameTitle[i] = value.text;
									}
									else if (value.code != 1)
									{
										// 默认状态（未检测到或不处理）
										GameTitle[i] = "****";
									}
								}
							}

						}
					}
				);

			}
			finally
			{
				// Runs even when a read throws partway, so both streams are closed on every path.
				if (bin != null)
				{
					bin.Close();

					bin = null;
				}

				if (din != null)
				{
					din.Close();

					din = null;
				}
			}
		}

		public string Getsum_gamexl()
		{
			// Returns the total of all `KaishaBestHonsu` entries as a decimal string.
			int sum_num = 0;
			for (int i = 0; i < KaishaBestHonsu.Length; i++)
			{
				sum_num += KaishaBestHonsu[i];
			}
			return sum_num.ToString();
		}

		public string GetGCSNum()
		{
			// Rebuilds the shared `KoyoList` and `KoyoListMax`, overwriting whatever another
			// caller last left there. It takes the non-negative `ZisyaSyain` entries from index 1
			// up to `KaishaZisyaMax` - 1; index 0 is never included.
			KoyoListMax = 0;

			for (int i = 1; i < KaishaZisyaMax; i++)
			{
				if (ZisyaSyain[i] >= 0)
					KoyoList[KoyoListMax++] = ZisyaSyain[i];
			}
			int gcs_sum = 0;
			for (int i = 0; i < KoyoListMax; i++)
			{
				int p = KoyoList[i];

				// Only job type 6 is counted; for example, three listed employees of types 6, 2
				// and 6 return "2".
				switch (SyainJobType[p])
				{
					case 6:
						gcs_sum++;
						break;
				}

			}
			return gcs_sum.ToString();
		}

		public string GetJobLevelNum()
		{
			int sum = 0;
			// Rebuilds `KoyoList` the same way as `GetGCSNum`, then adds the first eight job
			// levels of every listed employee.
			KoyoListMax = 0;

			for (int i = 1; i < KaishaZisyaMax; i++)
			{
				if (ZisyaSyain[i] >= 0)
					KoyoList[KoyoListMax++] = ZisyaSyain[i];
			}
			for (int i = 0; i < KoyoListMax; i++)
			{
				int p = KoyoList[i];
				for (int j = 0; j < 8; j++)
					sum += SyainJobLevel[p][j];
			}
			return sum.ToString();
		}

		private string GetVillageLevel()
		{
			string villageCount = string.Empty;
			// Returns an empty string unless `KirokuSuzi[1]` is non-zero; values 3 and 7 give
			// "1_3,2_7".
			if (KirokuSuzi[1] != 0)
			{
				villageCount = "1_" + KirokuSuzi[0];
				villageCount += ",2_" + KirokuSuzi[1];
			}
			return villageCount;
		}

		public string GetOfficeSize(int officeSze)
		{
			// 1 maps to "middle" and 2 to "large"; every other value, including 0, negatives and
			// 3, gives "small".
			string office = "small";
			if (officeSze == 1)
			{
				office = "middle";
			}
			else if (officeSze == 2)
			{
				office = "large";
			}
			return office;
		}

		public static string[] Split(string text, string sep)
		{
			// Splits text on `sep`, trims each piece and drops pieces that are empty after
			// trimming. Example: " a,,b ," split on "," gives ["a", "b"].
			java.util.Vector vector = new java.util.Vector();

			int from = 0;

			string str = string.Empty;

			while (true)
			{
				int i = text.IndexOf(sep, from);

				// With no further separator, the rest of the text becomes the final piece and the
				// loop ends after it is handled.
				if (i == -1)
				{
					str += java.lang.StringEx.SubstringJ(text, from);
				}
				else
				{
					str += java.lang.StringEx.SubstringJ(text, from, i);

					// Moves past the whole separator, so multi-character separators work.
					from = i + java.lang.StringEx.Length(sep);
				}

				str = str.Trim();

				if (java.lang.StringEx.Length(str) > 0)
				{
					vector.AddElement(str);
				}

				str = string.Empty;

				if (i == -1)
				{
					break;
				}
			}

			string[] strArr = new string[vector.Size()];

			for (int i = 0; i < strArr.Length; i++)
			{
				strArr[i] = (string)vector.ElementAt(i);
			}

			return strArr;
		}

		public void Rank(int TMode)
		{
		}

		public void DrawString(bririlin.unity.ui.Graphics g, string Str, int X, int Y)
		{
			DrawString(g, Str, X, Y, 0);
		}

		public void DrawString(bririlin.unity.ui.Graphics g, string Str, int X, int Y, int TMode)
		{
			// Every mode draws 12 pixels above Y. Mode -1 passes 2 and mode 1 passes 4 to
			// `Graphics.DrawString`; any other mode besides 0 draws nothing.
			if (TMode == -1)
			{
				g.DrawString(Str, X, Y - 12, 2);
			}
			else if (TMode == 0)
			{
				g.DrawString(Str, X, Y - 12);
			}
			else if (TMode == 1)
			{
				g.DrawString(Str, X, Y - 12, 4);
			}
		}

		public void DrawString_(bririlin.unity.ui.Graphics g, string Str, int X, int Y, int TMode)
		{
			// Mode 5 shrinks the font to 10 only while drawing, then sets it to 12, not to
			// whatever size it had before.
			if (TMode == 5)
			{
				font.SetSize(10, true);
			}
			if (TMode == -1)
			{
				// Centres the text on X by moving left half its width in the current font.
				g.DrawString(Str, X - font.StringWidth(Str) / 2, Y - 12);
			}
			else if (TMode == 0)
			{
				g.DrawString(Str, X, Y - 12);
			}
			else if (TMode == 5)
			{
				// Right-aligns the text so it ends at X.
				g.DrawString(Str, X - font.StringWidth(Str), Y - 12);
			}
			if (TMode == 5)
			{
				font.SetSize(12, true);
			}
		}

		public void DrawStringS(bririlin.unity.ui.Graphics g, string Str, int X, int Y)
		{
			DrawStringS(g, Str, X, Y, 0);
		}

		public void DrawStringS(bririlin.unity.ui.Graphics g, string Str, int X, int Y, int TMode)
		{
			// Saves the current size so it can be restored after drawing at size 10. The font is
			// re-applied to g both before and after.
			int size = font.GetSize();

			font.SetSize(10, true);

			g.SetFont(font);

			if (TMode == -1)
			{
				// Centres on X; a 40-pixel-wide string at X = 100 starts at 80. Mode 1
				// right-aligns at X, and other modes draw nothing.
				g.DrawString(Str, X - font.StringWidth(Str) / 2, Y - 12);
			}
			else if (TMode == 0)
			{
				g.DrawString(Str, X, Y - 12);
			}
			else if (TMode == 1)
			{
				g.DrawString(Str, X - font.StringWidth(Str), Y - 12);
			}

			font.SetSize(size, true);

			g.SetFont(font);
		}

		public void DrawImage(bririlin.unity.ui.Graphics g, bririlin.unity.ui.Image Img, int dx, int dy, int dw, int dh, int sx, int sy, int sw, int sh)
		{
			// Passes destination and source rectangles straight to `DrawScaledImage`.
			g.DrawScaledImage(Img, dx, dy, dw, dh, sx, sy, sw, sh);
		}

		public void DrawImage(bririlin.unity.ui.Graphics g, bririlin.unity.ui.Image Img, int X, int Y, int GX, int GY, int WX, int WY)
		{
			// Passes the position and source area straight to `Graphics.DrawImage`.
			g.DrawImage(Img, X, Y, GX, GY, WX, WY);
		}

		/*
		 * ハードのイメージを設定する
		 * インデックスを指定して個々のデータにアクセスすることにより前の画像を削除する処理を追加
		 */
		public void SetImage_Hardware(bririlin.unity.ui.Image Img, int hardware_index)
		{
			// Loads only when the caller passes null and ignores a non-null image.
			// `imgHardware_list` acts as a queue of loaded indexes with the oldest at the front.
			if (Img == null)
			{
				/*
				 * JDKだと毎回次の画像が生成されるのに対しKTでは生成される数が限られているため必要がなくなった画像の削除をする
				 * 全部使い終わった時点で削除するのでは遅いのでhardware_indexが変わる度にリストの一番前にある画像を削除する
				 */
				imgHard[hardware_index] = apdat_.GetImage(IMG_LIST[DDHard + hardware_index] + ".png");

				// The front index is evicted after the new image is loaded; -1 marks an empty
				// queue slot. Example: with queue [2,5,6] and new index 9, `imgHard[2]` is
				// released and the queue becomes [5,6,9].
				int removeIndex = imgHardware_list[0];

				if (removeIndex != -1 && imgHard[removeIndex] != null)
				{// 画像参照の削除
					imgHard[removeIndex] = null;
				}

				// 配列のずらし
				for (int i = 0; i < imgHardware_list.Length - 1; i++)
				{
					imgHardware_list[i] = imgHardware_list[i + 1];
				}

				imgHardware_list[imgHardware_list.Length - 1] = hardware_index;
			}
		}

		private void FillRect2(bririlin.unity.ui.Graphics g, int X, int Y, int WX, int WY)
		{
			// Negative sizes draw nothing. Rectangles at least 16 wide and tall get corners cut by
			// stacking five rectangles with insets 5, 3, 2, 1 and 0; smaller ones lose only
			// 1-pixel corners.
			if (WX >= 0 && WY >= 0)
			{
				if (WX >= 16 && WY >= 16)
				{
					g.FillRect(X + 5, Y, WX - 10, WY);
					g.FillRect(X + 3, Y + 1, WX - 6, WY - 2);
					g.FillRect(X + 2, Y + 2, WX - 4, WY - 4);
					g.FillRect(X + 1, Y + 3, WX - 2, WY - 6);
					g.FillRect(X, Y + 5, WX, WY - 10);
				}
				else
				{
					g.FillRect(X + 1, Y, WX - 2, WY);
					g.FillRect(X, Y + 1, WX, WY - 2);
				}
			}
		}

		/**
		 * 矩形を塗りつぶす。
		 * @param	g		グラフィックス・オブジェクト
		 * @param	X		左上X座標
		 * @param	Y		左上Y座標
		 * @param	WX		幅
		 * @param	WY		高さ
		 */
		public void FillRect(bririlin.unity.ui.Graphics g, int X, int Y, int WX, int WY)
		{
			// Negative sizes are not drawn and are only logged when `cfg.MyConfig.PRINT` is set.
			if (WX >= 0 && WY >= 0)
			{
				g.FillRect(X, Y, WX, WY);
			}
			else
			{
				if (cfg.MyConfig.PRINT) Print("ｴﾗｰ FillRect 負の値");
			}
		}

		public void SetOrigin(bririlin.unity.ui.Graphics g, int X1, int Y1)
		{
		}

		public void Print(string S)
		{
			// Sends the text to the platform's info log.
			bririlin.unity.util.Log.Info(S);
		}

		public void DrawHuman(bririlin.unity.ui.Graphics g, int X, int Y, int TFace, int TBody, int TMode)
		{
			// Forwards with a final argument of 1 to the seven-argument overload.
			DrawHuman(g, X, Y, TFace, TBody, TMode, 1);
		}

	}
}

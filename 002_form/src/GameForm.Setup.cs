/*
 * Builds and saves the company simulation's state on the partial GameForm class. Moving offices
 * resets the waypoint tables, office furniture objects, equipment levels and recruitment slots; on
 * a live move it also re-seats staff and restarts every active person from the new layout.
 * LoadPara reads one text resource from a compressed archive and turns each command line into
 * table entries. Small helpers handle income and expense bookkeeping, item prices, padding, random
 * numbers and image swaps. The save path nests its locks in the order AutoSave_lock,
 * HiScoreSave_lock, then GameSave_lock.
 */
using System;
using cfg;
using form;
using java.lang;
using java.util;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace form
{
	public partial class GameForm
	{
		/// <summary>
		/// Rebuilds the office layout for TOffice (0, 1 or 2); any other value leaves the targets
		/// zeroed and adds no objects. With TMode 1 it also re-seats staff and restarts people
		/// already in the game.
		/// </summary>
		public void CallHikkosi(int TOffice, int TMode)
		{
			int i;
			// Disables the objects placed by the previous layout, which OfficeObjecList recorded,
			// before the count is reset and the list is reused.
			for (i = 0; i < OfficeObjecMax; i++)
			{
				ObjecEnabled[OfficeObjecList[i]] = 0;
			}
			OfficeObjecMax = 0;
			// Fresh arrays of the same length zero every point, so a target index the new layout
			// does not set sits at (0,0).
			TargetX = new int[TargetX.Length];
			TargetY = new int[TargetY.Length];
			if (TOffice == 0)
			{
				AddTarget(0, 2340, 1140);
				AddTarget(1, 3480, 980);
				AddTarget(2, 3480, 1680);
				AddTarget(3, 4260, 1040);
				AddTarget(4, 4260, 1740);
				AddTarget(10, 2850, 1200);
				AddTarget(50, 4790, 1190);
				AddTarget(51, 4300, 2250);
				AddTarget(52, 3460, 2250);
				AddTarget(53, 3000, 1700);
				AddTarget(54, 3250, 470);
				AddTarget(55, 4320, 460);
				AddTarget(56, 3000, 1200);
				AddTarget(57, 4480, 1440);
				AddTarget(60, 2340, 1700);
				AddTarget(66, 5690, 1320);
				AddTarget(POINT_DOOR, 5690, 3500);
				// AddObjec's return value is kept in OfficeObjecList so the next move can disable
				// it. The image index is 5 plus column 13 of the desk data row for KaishaOffice.
				OfficeObjecList[OfficeObjecMax++] = AddObjec(5 + DeskImgData[KaishaOffice][13], 46, 61, 100, 0, 33, 46, 32);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(5 + DeskImgData[KaishaOffice][13], 79, 61, 133, 0, 17, 46, 22);
			}
			else if (TOffice == 1)
			{
				AddTarget(0, 2240, 340);
				AddTarget(1, 3360, 700);
				AddTarget(2, 3360, 1400);
				AddTarget(3, 4140, 760);
				AddTarget(4, 4140, 1480);
				AddTarget(5, 4950, 700);
				AddTarget(6, 4950, 1400);
				AddTarget(10, 2750, 400);
				AddTarget(11, 4180, 2760);
				AddTarget(12, 4540, 2740);
				AddTarget(15, 4280, 3220);
				AddTarget(30, 2280, 1960);
				AddTarget(31, 2280, 1330);
				AddTarget(32, 2580, 1960);
				AddTarget(33, 2580, 1330);
				AddTarget(50, 3250, 2090);
				AddTarget(51, 4480, 1840);
				AddTarget(52, 4300, -20);
				AddTarget(53, 3040, -20);
				AddTarget(54, 2900, 1000);
				AddTarget(55, 2200, 1000);
				AddTarget(56, 4140, 1890);
				AddTarget(57, 4140, -20);
				AddTarget(58, 3750, 2090);
				AddTarget(59, 2650, 2280);
				AddTarget(60, 4510, 1060);
				AddTarget(61, 2950, 1500);
				AddTarget(66, 3570, 3220);
				AddTarget(POINT_DOOR, 3570, 4200);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(5 + DeskImgData[KaishaOffice][13], 82, 36, 96, 46, 30, 48, 39);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(5 + DeskImgData[KaishaOffice][13], 112, 36, 126, 46, 18, 48, 24);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(0, 38, 145, 0, 0, 46, 46, 30);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(0, 109, 162, 147, 0, 49, 34, 34);
			}
			else if (TOffice == 2)
			{
				AddTarget(0, 2570, -420);
				AddTarget(1, 2280, 980);
				AddTarget(2, 2280, 1680);
				AddTarget(3, 3060, 1040);
				AddTarget(4, 3060, 1760);
				AddTarget(5, 4130, 960);
				AddTarget(6, 4130, 1680);
				AddTarget(7, 4910, 1050);
				AddTarget(8, 4910, 1770);
				AddTarget(10, 2620, 120);
				AddTarget(11, 4180, 2760);
				AddTarget(12, 4540, 2740);
				AddTarget(15, 4280, 3220);
				AddTarget(30, 3680, -20);
				AddTarget(31, 3680, -650);
				AddTarget(32, 3980, -20);
				AddTarget(33, 3930, -650);
				AddTarget(50, 1900, 1200);
				AddTarget(51, 2100, 2280);
				AddTarget(52, 3570, 2330);
				AddTarget(53, 5260, 2280);
				AddTarget(54, 5420, 1400);
				AddTarget(55, 5080, 440);
				AddTarget(56, 3570, 440);
				AddTarget(57, 2280, 360);
				AddTarget(58, 3120, 80);
				AddTarget(59, 3160, -600);
				AddTarget(60, 3570, 1280);
				AddTarget(61, 4200, 2330);
				AddTarget(62, 3040, 2330);
				AddTarget(63, 3140, 440);
				AddTarget(64, 4100, 440);
				AddTarget(65, 4200, -440);
				AddTarget(66, 3570, 3220);
				AddTarget(POINT_DOOR, 3570, 4200);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(5 + DeskImgData[KaishaOffice][13], 113, 27, 100, 94, 20, 49, 15);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(5 + DeskImgData[KaishaOffice][13], 133, 27, 120, 94, 30, 49, 30);
				OfficeObjecList[OfficeObjecMax++] = AddObjec(0, 41, 147, 46, 0, 78, 55, 36);
			}
			// Desk capacity comes from KaishaOffice, so KaishaOffice should already hold the new
			// office when this runs.
			KaishaZisyaMax = OfficeZisyaMax[KaishaOffice];
			// Each office resets PC, desk and chair to its base level and opens a set of
			// recruitment slots: office 0 opens slots 0–2, office 1 opens slots 0–4, office 2
			// opens slots 0–5.
			if (TOffice == 0)
			{
				KaishaPC = 0;
				KaishaDesk = 0;
				KaishaChair = 0;
				BosyuEnabled[0] = 1;
				BosyuEnabled[1] = 1;
				BosyuEnabled[2] = 1;
				BosyuEnabled[3] = 0;
				BosyuEnabled[4] = 0;
				BosyuEnabled[5] = 0;
			}
			else if (TOffice == 1)
			{
				KaishaPC = 1;
				KaishaDesk = 1;
				KaishaChair = 1;
				BosyuEnabled[0] = 1;
				BosyuEnabled[1] = 1;
				BosyuEnabled[2] = 1;
				BosyuEnabled[3] = 1;
				BosyuEnabled[4] = 1;
				BosyuEnabled[5] = 0;
			}
			else if (TOffice == 2)
			{
				KaishaPC = 1;
				KaishaDesk = 2;
				KaishaChair = 2;
				BosyuEnabled[0] = 1;
				BosyuEnabled[1] = 1;
				BosyuEnabled[2] = 1;
				BosyuEnabled[3] = 1;
				BosyuEnabled[4] = 1;
				BosyuEnabled[5] = 1;
			}
			if (TMode == 1)
			{
				int j;
				int staffCount = 0;
				// Counts filled staff slots in order; every employee past capacity is handed to
				// CallSyain with mode 1. Example: capacity 4 and six filled slots means the 5th
				// and 6th employees found are passed.
				for (i = 0; i < 9; i++)
				{
					if (ZisyaSyain[i] >= 0)
					{
						staffCount++;
						if (staffCount > KaishaZisyaMax)
						{
							CallSyain(1, ZisyaSyain[i], 0);
						}
					}
				}
				// An employee whose desk index is at or beyond the new capacity gets the first
				// DeskSyain entry below capacity that holds -1. If none is free, the old desk
				// index stays.
				for (i = 0; i < 9; i++)
				{
					if (ZisyaSyain[i] >= 0 && SyainMyDesk[ZisyaSyain[i]] >= KaishaZisyaMax)
					{
						for (j = 0; j < KaishaZisyaMax; j++)
						{
							if (DeskSyain[j] == -1)
							{
								DeskSyain[j] = ZisyaSyain[i];
								SyainMyDesk[ZisyaSyain[i]] = j;
								break;
							}
						}
					}
				}
				for (i = 0; i < HumanMax; i++)
				{
					// Visitors of kind 2 restart from point 101 and all others from target
					// POINT_DOOR, which each office layout above defines.
					if (HumanEnabled[i] > 0)
					{
						if (HumanSyurui[i] == 2)
						{
							HumanNowPoint[i] = 101;
						}
						else
						{
							HumanNowPoint[i] = POINT_DOOR;
						}
						// Clears the per-person interaction state so nobody carries a meeting,
						// speech bubble or seat over from the old layout.
						HumanReaction[i] = 0;
						HumanSitChair[i] = 0;
						HumanRequestMax[i] = 0;
						HumanMeetSyain[i] = 0;
						HumanMeetMode[i] = 0;
						HumanStop[i] = 1;
						HumanFukiTime[i] = 0;
						HumanBallTime[i] = 0;
						HumanSitChair[i] = -1;
						// Runs after HumanNowPoint is set, so the next waypoint is chosen from the
						// coordinates this layout just filled in.
						NextTarget(HumanNowPoint[i], i, 0);
						if (MyConfig.PRINT)
						{
							Print("はい " + i + " " + HumanX[i] + " " + HumanY[i] + " " + HumanNowPoint[i]);
						}
					}
				}
				// Reapplies the equipment levels reset above, so the visuals match the new office.
				CallPCChange(KaishaOffice, KaishaPC);
				CallDeskChange(KaishaOffice, KaishaDesk);
				CallChairChange(KaishaOffice, KaishaChair);
			}
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		/// <summary>
		/// TIndex &gt;= 0 loads the target data entry at that offset, and a negative value loads
		/// the parameter data. Commands in the text fill the game's data tables.
		/// </summary>
		public void LoadPara(int TIndex)
		{
			// loadCount3_ steps from 0 to 4 to show how far loading has got.
			MyConfig.loadCount3_ = 0;
			int position = 0;
			int dataIndex = 0;
			if (TIndex >= 0)
			{
				dataIndex = DDTargetData + TIndex;
			}
			else
			{
				dataIndex = DDParaData;
			}
			MyConfig.loadCount3_ = 1;
			// The archive is the first record of record store 1. The entry name comes from
			// TEXT_LIST, offset by DDTEXT.
			RecordStore store = RecordStore.OpenRecordStore(1);
			byte[] archive = store.ReadRecord(0);
			store.CloseRecordStore();
			JarInflater inflater;
			byte[] data = null;
			// An error while opening or reading the archive is only logged, and data stays null.
			try
			{
				inflater = new JarInflater(archive);
				{
					java.io.InputStream stream = null;
					try
					{
						stream = inflater.GetInputStream(TEXT_LIST[dataIndex - DDTEXT]);
						data = StreamUtil.Read(stream);
					}
					finally
					{
						if (stream != null)
						{
							stream.Close();
						}
						stream = null;
					}
				}
			}
			catch (System.Exception ex)
			{
				Log.Info(ex);
			}
			MyConfig.loadCount3_ = 2;
			string text = java.lang.JString.New(data);
			MyConfig.loadCount3_ = 3;
			// Lines end at CRLF. Text after the last CRLF has no terminator, so it is never
			// parsed.
			while (true)
			{
				if (text.IndexOf("\r\n", position) == -1)
				{
					break;
				}
				string line = StringEx.SubstringJ(text, position, text.IndexOf("\r\n", position));
				// Everything from the first "//" on is dropped, even inside quoted text.
				if (line.IndexOf("//") >= 0)
				{
					line = StringEx.SubstringJ(line, 0, line.IndexOf("//"));
				}
				position = text.IndexOf("\r\n", position) + 2;
				// These replacements turn call syntax into comma-separated fields. Example:
				// AddHousin("A",3,"B") becomes AddHousin,\tA\t,3,\tB\t\t, and removing the tabs
				// leaves AddHousin,A,3,B.
				line = line.Replace('(', ',');
				line = line.Replace(')', '\t');
				line = line.Replace('"', '\t');
				while (true)
				{
					// Removes every ideographic space; ordinary ASCII spaces stay in the fields.
					if (line.IndexOf("　") >= 0)
					{
						line = StringEx.SubstringJ(line, 0, line.IndexOf("　")) + StringEx.SubstringJ(line, line.IndexOf("　") + 1, StringEx.Length(line));
					}
					else
					{
						break;
					}
				}
				while (true)
				{
					if (line.IndexOf("\t") >= 0)
					{
						line = StringEx.SubstringJ(line, 0, line.IndexOf("\t")) + StringEx.SubstringJ(line, line.IndexOf("\t") + 1, StringEx.Length(line));
					}
					else
					{
						break;
					}
				}
				// Blank lines, and lines that held only a comment, are skipped.
				if (StringEx.Length(line) > 0)
				{
					// A line can hold at most 32 fields. Unknown command names are
					// ignored.
					string[] parts = new string[32];
					int start = 0;
					int count = 0;
					while (true)
					{
						if (line.IndexOf(",", start) >= 0)
						{
							string token = StringEx.SubstringJ(line, start, line.IndexOf(",", start));
							// "&sbquo;" is turned back into a comma only after splitting, so a
							// field can hold a literal comma.
							parts[count++] = token.Replace("&sbquo;", ",");
							start = line.IndexOf(",", start) + 1;
						}
						else
						{
							string lastToken = StringEx.SubstringJ(line, start, StringEx.Length(line));
							parts[count++] = lastToken.Replace("&sbquo;", ",");
							break;
						}
					}
					// Each command name is tested on its own rather than through else-if. A
					// non-numeric field makes int.Parse throw, and nothing in this method catches
					// that.
					if (parts[0].Equals("AddHard"))
					{
						AddHard(int.Parse(parts[1]), int.Parse(parts[2]), parts[3], int.Parse(parts[4]), int.Parse(parts[5]), int.Parse(parts[6]), int.Parse(parts[7]), int.Parse(parts[8]), int.Parse(parts[9]), int.Parse(parts[10]), int.Parse(parts[11]), int.Parse(parts[12]), int.Parse(parts[13]), int.Parse(parts[14]), int.Parse(parts[15]), int.Parse(parts[16]), int.Parse(parts[17]), int.Parse(parts[18]));
					}
					if (parts[0].Equals("AddHousin"))
					{
						AddHousin(parts[1], int.Parse(parts[2]), parts[3]);
					}
					// Writes straight into the target tables at the given index, overwriting
					// coordinates set by the office layout.
					if (parts[0].Equals("AddTarget"))
					{
						TargetX[int.Parse(parts[1])] = int.Parse(parts[2]);
						TargetY[int.Parse(parts[1])] = int.Parse(parts[3]);
					}
					if (parts[0].Equals("AddSyain"))
					{
						AddSyain(int.Parse(parts[1]), int.Parse(parts[2]), parts[3], parts[4], int.Parse(parts[5]), int.Parse(parts[6]), int.Parse(parts[7]), int.Parse(parts[8]), int.Parse(parts[9]), int.Parse(parts[10]), int.Parse(parts[11]), int.Parse(parts[12]), int.Parse(parts[13]), int.Parse(parts[14]), int.Parse(parts[15]), int.Parse(parts[16]), int.Parse(parts[17]), int.Parse(parts[18]), int.Parse(parts[19]), int.Parse(parts[20]), int.Parse(parts[21]), int.Parse(parts[22]), int.Parse(parts[23]), int.Parse(parts[24]), int.Parse(parts[25]), int.Parse(parts[26]), parts[27]);
					}
					if (parts[0].Equals("AddEdu"))
					{
						AddEdu(int.Parse(parts[1]), int.Parse(parts[2]), parts[3], int.Parse(parts[4]), int.Parse(parts[5]), int.Parse(parts[6]), int.Parse(parts[7]), int.Parse(parts[8]), int.Parse(parts[9]), int.Parse(parts[10]), int.Parse(parts[11]), int.Parse(parts[12]), int.Parse(parts[13]), int.Parse(parts[14]), int.Parse(parts[15]), int.Parse(parts[16]));
					}
					if (parts[0].Equals("AddJobLevel"))
					{
						AddJobLevel(int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]), int.Parse(parts[4]));
					}
					if (parts[0].Equals("AddSenden"))
					{
						AddSenden(int.Parse(parts[1]), int.Parse(parts[2]), parts[3], int.Parse(parts[4]), int.Parse(parts[5]), int.Parse(parts[6]), int.Parse(parts[7]));
					}
					if (parts[0].Equals("AddSdKouka"))
					{
						AddSdKouka(int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]), int.Parse(parts[4]), int.Parse(parts[5]), int.Parse(parts[6]), int.Parse(parts[7]), int.Parse(parts[8]), int.Parse(parts[9]), int.Parse(parts[10]), int.Parse(parts[11]), int.Parse(parts[12]), int.Parse(parts[13]), int.Parse(parts[14]), int.Parse(parts[15]), int.Parse(parts[16]), int.Parse(parts[17]), int.Parse(parts[18]), int.Parse(parts[19]), int.Parse(parts[20]), int.Parse(parts[21]));
					}
					if (parts[0].Equals("AddZyanru"))
					{
						AddZyanru(int.Parse(parts[1]), int.Parse(parts[2]), parts[3], int.Parse(parts[4]), int.Parse(parts[5]), int.Parse(parts[6]), int.Parse(parts[7]), int.Parse(parts[8]), int.Parse(parts[9]), int.Parse(parts[10]), int.Parse(parts[11]));
					}
					if (parts[0].Equals("AddNaiyo"))
					{
						AddNaiyo(int.Parse(parts[1]), int.Parse(parts[2]), parts[3], int.Parse(parts[4]), int.Parse(parts[5]), int.Parse(parts[6]), int.Parse(parts[7]), int.Parse(parts[8]), int.Parse(parts[9]), int.Parse(parts[10]), int.Parse(parts[11]), int.Parse(parts[12]));
					}
					if (parts[0].Equals("AddAnken"))
					{
						AddAnken(int.Parse(parts[1]), parts[2], int.Parse(parts[3]), int.Parse(parts[4]), int.Parse(parts[5]), int.Parse(parts[6]), int.Parse(parts[7]), int.Parse(parts[8]), int.Parse(parts[9]), int.Parse(parts[10]), int.Parse(parts[11]), int.Parse(parts[12]), int.Parse(parts[13]), int.Parse(parts[14]), parts[15]);
					}
					if (parts[0].Equals("AddBodyFace"))
					{
						// Each AddBodyFace line appends one row of 14 values at BodyFaceMax.
						BodyFace[BodyFaceMax][0] = int.Parse(parts[1]);
						BodyFace[BodyFaceMax][1] = int.Parse(parts[2]);
						BodyFace[BodyFaceMax][2] = int.Parse(parts[3]);
						BodyFace[BodyFaceMax][3] = int.Parse(parts[4]);
						BodyFace[BodyFaceMax][4] = int.Parse(parts[5]);
						BodyFace[BodyFaceMax][5] = int.Parse(parts[6]);
						BodyFace[BodyFaceMax][6] = int.Parse(parts[7]);
						BodyFace[BodyFaceMax][7] = int.Parse(parts[8]);
						BodyFace[BodyFaceMax][8] = int.Parse(parts[9]);
						BodyFace[BodyFaceMax][9] = int.Parse(parts[10]);
						BodyFace[BodyFaceMax][10] = int.Parse(parts[11]);
						BodyFace[BodyFaceMax][11] = int.Parse(parts[12]);
						BodyFace[BodyFaceMax][12] = int.Parse(parts[13]);
						BodyFace[BodyFaceMax][13] = int.Parse(parts[14]);
						BodyFaceMax++;
					}
					if (parts[0].Equals("AddFuki"))
					{
						// Each AddFuki line appends one entry to the three parallel arrays at
						// FukiMax.
						FukiCX[FukiMax] = int.Parse(parts[1]);
						FukiCY[FukiMax] = int.Parse(parts[2]);
						FukiWX[FukiMax] = int.Parse(parts[3]);
						FukiMax++;
					}
					if (parts[0].Equals("AddBosyu"))
					{
						AddBosyu(int.Parse(parts[1]), parts[2], int.Parse(parts[3]), int.Parse(parts[4]), parts[5]);
					}
					if (parts[0].Equals("AddTaisyoCorp"))
					{
						AddTaisyoCorp(parts[1], parts[2]);
					}
					if (parts[0].Equals("AddGaichu"))
					{
						AddGaichu(int.Parse(parts[1]), int.Parse(parts[2]), parts[3], int.Parse(parts[4]), int.Parse(parts[5]), int.Parse(parts[6]), parts[7]);
					}
					if (parts[0].Equals("AddItem"))
					{
						AddItem(int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]), int.Parse(parts[4]), int.Parse(parts[5]), parts[6], parts[7]);
					}
					if (parts[0].Equals("AddCPU"))
					{
						AddCPU(parts[1], int.Parse(parts[2]), int.Parse(parts[3]));
					}
					if (parts[0].Equals("AddMedia"))
					{
						AddMedia(parts[1], int.Parse(parts[2]), int.Parse(parts[3]));
					}
					if (parts[0].Equals("AddKeitai"))
					{
						AddKeitai(parts[1], int.Parse(parts[2]), int.Parse(parts[3]));
					}
					if (parts[0].Equals("AddKaiwaHumanSet"))
					{
						AddKaiwaHumanSet(parts[1], int.Parse(parts[2]), int.Parse(parts[3]));
					}
					if (parts[0].Equals("AddMaker"))
					{
						AddMaker(int.Parse(parts[1]), int.Parse(parts[2]), parts[3]);
					}
					if (parts[0].Equals("AddJobType"))
					{
						AddJobType(int.Parse(parts[1]), int.Parse(parts[2]), parts[3], int.Parse(parts[4]), int.Parse(parts[5]), int.Parse(parts[6]), int.Parse(parts[7]), int.Parse(parts[8]), int.Parse(parts[9]), int.Parse(parts[10]), int.Parse(parts[11]), int.Parse(parts[12]), int.Parse(parts[13]));
					}
				}
			}
			MyConfig.loadCount3_ = 4;
		}
		/// <summary>
		/// Always returns 0.
		/// </summary>
		public int SoundMainBGM()
		{
			int bgm = 0;
			return bgm;
		}
		/// <summary>
		/// Adds a non-negative amount to row 0 of SyusiList[TMode] and a negative amount's size to
		/// row 1, in all three columns, then applies the signed amount to Shikin. Example: -500
		/// adds 500 to each row 1 column and lowers Shikin by 500.
		/// </summary>
		public void Calcu(long TMoney, int TMode)
		{
			if (TMoney >= 0)
			{
				SyusiList[TMode][0][0] += (int)TMoney;
				SyusiList[TMode][0][1] += (int)TMoney;
				SyusiList[TMode][0][2] += (int)TMoney;
			}
			else
			{
				SyusiList[TMode][1][0] += -((int)TMoney);
				SyusiList[TMode][1][1] += -((int)TMoney);
				SyusiList[TMode][1][2] += -((int)TMoney);
			}
			Shikin += (int)TMoney;
		}
		/// <summary>
		/// Returns 0 when ItemData[t] is 0. Otherwise it takes 20% of KaishaData, rounds it down to
		/// a multiple of 10 and raises it to at least 30. Example: 740 → 148 → 140, and 100 → 20 →
		/// 30.
		/// </summary>
		public int CallItemData(int t)
		{
			int data = KaishaData * 20 / 100;
			if (ItemData[t] == 0)
			{
				data = 0;
			}
			else
			{
				data = data / 10 * 10;
				if (data < 30)
				{
					data = 30;
				}
			}
			return data;
		}
		/// <summary>
		/// Starts from ItemHiyou[t]. When ItemHeruka[t] is 0, it adds a surcharge based on how many
		/// such items are owned, item t included: 1 adds 1000, 2 adds 2000, 3 adds 6000, 4 adds
		/// 20000, 5 adds 48000, and 0 or more than 5 add nothing.
		/// </summary>
		public int CallItemHiyou(int t)
		{
			int cost = ItemHiyou[t];
			if (ItemHeruka[t] == 0)
			{
				int i;
				int count = 0;
				for (i = 0; i < ItemMax; i++)
				{
					if (ItemHeruka[i] == 0 && ItemHave[i] >= 1)
					{
						count++;
					}
				}
				if (count == 1)
				{
					cost += 1000;
				}
				else if (count == 2)
				{
					cost += 2000;
				}
				else if (count == 3)
				{
					cost += 6000;
				}
				else if (count == 4)
				{
					cost += 20000;
				}
				else if (count == 5)
				{
					cost += 48000;
				}
			}
			// Office surcharge. Example: base 3000, three owned items and office 1 give 3000 +
			// 6000 + 1500 = 10500.
			if (KaishaOffice == 1)
			{
				cost += 1500;
			}
			else if (KaishaOffice == 2)
			{
				cost += 5000;
			}
			return cost;
		}
		/// <summary>
		/// Left-pads the decimal text with zeros up to TKeta characters; longer text is returned
		/// unchanged. Example: 42 with 5 gives "00042".
		/// </summary>
		public string AddZero(long TNum, int TKeta)
		{
			string result = JString.ValueOf(TNum);
			if (StringEx.Length(result) < TKeta)
			{
				int i;
				int padCount = TKeta - StringEx.Length(result);
				for (i = 0; i < padCount; i++)
				{
					result = "0" + result;
				}
			}
			return result;
		}
		public static string JG_hon(long iJG)
		{
			string result = MyFormBase.YEN("本", iJG);
			return result;
		}
		/// <summary>
		/// For a positive RndInt, the remainder's magnitude is below RndInt, so the result lies
		/// between 0 and RndInt-1.
		/// </summary>
		public int Rndm(int RndInt)
		{
			int value = JMath.Abs(Rnd.NextInt() % RndInt);
			return value;
		}
		/// <summary>
		/// Mode 0 swaps the main floor image, mode 1 the floor parts and mode 4 the event image. An
		/// image is reloaded only when the stored index differs from T_1.
		/// </summary>
		public void EventGChange(int T_Mode, int T_1)
		{
			int change = 0;
			if (T_Mode == 0)
			{
				if (IndexImgFloorMain != T_1)
				{
					change = 1;
				}
			}
			else if (T_Mode == 1)
			{
				if (IndexImgFloorParts != T_1)
				{
					change = 1;
				}
			}
			else if (T_Mode == 4)
			{
				// Mode 4 resets the event animation on every call, even when the image stays the
				// same. The four frames start 2 steps apart at 0, -2, -4 and -6.
				EventTextTime = 0;
				EventJumpY = 0;
				EventJumpPower = 0;
				EventGraphAnime[0] = 0;
				EventGraphAnime[1] = (0 - 2);
				EventGraphAnime[2] = (0 - 4);
				EventGraphAnime[3] = (0 - 6);
				if (IndexImgEvent != T_1)
				{
					change = 1;
				}
			}
			if (change == 1)
			{
				if (T_Mode == 0)
				{
					// Mode 0 and mode 4 store the index with its base offset added, while mode 1
					// stores T_1 as given.
					T_1 += DDFloor;
					if (imgFloorMain != null)
					{
						imgFloorMain = null;
					}
					imgFloorMain = apdat_.GetImage(IMG_LIST[T_1] + ".png");
					IndexImgFloorMain = T_1;
				}
				else if (T_Mode == 1)
				{
					if (imgFloorParts != null)
					{
						imgFloorParts = null;
					}
					IndexImgFloorParts = T_1;
					imgFloorParts = apdat_.GetImage(IMG_LIST[T_1] + ".png");
				}
				else if (T_Mode == 4)
				{
					T_1 += DDEvent;
					IndexImgEvent = T_1;
					if (imgEvent != null)
					{
						imgEvent = null;
					}
					imgEvent = apdat_.GetImage(IMG_LIST[T_1] + ".png");
				}
			}
		}
		/// <summary>
		/// Record 0 takes the highest GameSyukka among games whose state is 2, 3 or 4. Record 1
		/// takes the funds. A changed record resets its KirokuTouroku flag to 0.
		/// </summary>
		public void HiScoreSave(bool forceSave = false)
		{
			forceSave = true;
			try
			{
				int i;
				int changed = 0;
				lock (HiScoreSave_lock)
				{
					for (i = 0; i < GameEnabled.Length; i++)
					{
						if (GameEnabled[i] == 2 || GameEnabled[i] == 3 || GameEnabled[i] == 4)
						{
							if (KirokuSuzi[0] < GameSyukka[i])
							{
								KirokuName[0] = GameTitle[i];
								KirokuSuzi[0] = GameSyukka[i];
								KirokuTouroku[0] = 0;
								changed = 1;
							}
						}
					}
					// Record 1 takes the current funds only while the current year, TimeDay /
					// WEEKS_PER_YEAR + 1, has not passed GameEndYear.
					if (GameEndYear >= TimeDay / WEEKS_PER_YEAR + 1 && KirokuSuzi[1] < Shikin)
					{
						KirokuName[1] = KaishaName;
						KirokuSuzi[1] = Shikin;
						KirokuTouroku[1] = 0;
						changed = 1;
					}
					// GameSave(0) writes only the system data, which is where these record fields
					// are stored.
					if (changed == 1 && forceSave)
					{
						GameSave(0);
					}
				}
			}
			catch (System.Exception ex)
			{
				Log.Info(ex);
			}
		}
		/// <summary>
		/// Fills the auto-save slot's summary (name, funds, day), updates the records, then writes
		/// system data and game data slot 2. The summary is set first so SaveSystemData writes it.
		/// </summary>
		public void AutoSave()
		{
			lock (AutoSave_lock)
			{
				KirokuLoadAuto = 1;
				KirokuLoadAutoName = KaishaName;
				KirokuLoadAutoMoney = Shikin;
				KirokuLoadAutoDay = TimeDay;
				HiScoreSave(false);
				SaveSystemData();
				SaveGameData(2);
			}
		}
		/// <summary>
		/// Mode 0 writes system data only. Mode 1 shows caption 50, switches to form 15 only if
		/// saveFlag is set, writes game data slot 1, then shows caption 51.
		/// </summary>
		public void GameSave(int T_Mode)
		{
			lock (GameSave_lock)
			{
				if (T_Mode == 1)
				{
					ModeFormBack = 0;
					if (saveFlag)
					{
						ModeForm = 15;
					}
					ModeCaption = 50;
				}
				if (T_Mode == 0)
				{
					SaveSystemData();
				}
				if (T_Mode == 1)
				{
					SaveGameData(1);
				}
				if (T_Mode == 1)
				{
					ModeCaption = 51;
				}
			}
		}
		/// <summary>
		/// Serialises the records and settings in a fixed order; a reader must use the same order
		/// and the fixed counts of 24 genre levels and 96 content levels. The bytes replace bins[0]
		/// of the system save, which SaveSystem then writes out.
		/// </summary>
		public void SaveSystemData()
		{
			java.io.ByteArrayOutputStream buffer = null;
			java.io.DataOutputStream output = null;
			try
			{
				buffer = new java.io.ByteArrayOutputStream();
				output = new java.io.DataOutputStream(buffer);
				output.WriteInt(SaveVersion);
				output.WriteInt(ResourceVersion);
				output.WriteInt(KirokuLoadGame);
				// Null save-slot names are written as empty strings, because WriteUTF needs a
				// string.
				output.WriteUTF(KirokuLoadGameName == null ? string.Empty : KirokuLoadGameName);
				output.WriteInt(KirokuLoadGameDay);
				output.WriteLong(KirokuLoadGameMoney);
				output.WriteInt(KirokuLoadAuto);
				output.WriteUTF(KirokuLoadAutoName == null ? string.Empty : KirokuLoadAutoName);
				output.WriteInt(KirokuLoadAutoDay);
				output.WriteLong(KirokuLoadAutoMoney);
				output.WriteInt(KidouKaisuu);
				output.WriteInt(0);
				output.WriteInt(SoundVolume[0]);
				output.WriteInt(SoundVolume[1]);
				output.WriteUTF(KirokuName[0]);
				output.WriteUTF(KirokuName[1]);
				int i;
				// Score and registration flag alternate for each record entry, so KirokuSuzi must
				// be at least as long as KirokuTouroku.
				for (i = 0; i < KirokuTouroku.Length; i++)
				{
					output.WriteInt(KirokuSuzi[i]);
					output.WriteInt(KirokuTouroku[i]);
				}
				output.WriteInt(KirokuHoukouPoint);
				int j;
				for (j = 0; j < 24; j++)
				{
					output.WriteInt(KirokuZyanruLevel[j]);
				}
				int k;
				for (k = 0; k < 96; k++)
				{
					output.WriteInt(KirokuNaiyoLevel[k]);
				}
				output.Flush();
				output.Close();
				((PropertyBase)apdat_.sysSave_).bins[0] = buffer.ToByteArray();
				apdat_.SaveSystem();
			}
			finally
			{
				// Both streams are closed on every path, including when a write throws.
				if (buffer != null)
				{
					buffer.Close();
					buffer = null;
				}
				if (output != null)
				{
					output.Close();
					output = null;
				}
			}
		}
	}
}

/*
 * Serializes the game's live state into a byte buffer with a Java-style DataOutputStream and hands
 * it to apdat_ for storage. It also prepares and reads the separate system record. GameLoad always
 * runs SystemDataInit first, so the record store and a default system blob exist before
 * LoadSystemData or LoadGameData reads anything. The stream has no field tags, so any reader must
 * consume fields in exactly the order, types and conditions used when writing. Adding, removing or
 * reordering a write changes the layout for every later field.
 */
#define TRACE

using java.io;

using bririlin;
using java.lang;
using bririlin.unity.io;
using UnityEngine;

namespace form
{
	public partial class GameForm
	{
		/// <summary>
		/// Writes every field as big-endian binary in a fixed order, stores the bytes in
		/// apdat_.save_.bins[0] and calls apdat_.SaveGame.
		/// </summary>
		public void SaveGameData(int id)
		{
			ByteArrayOutputStream x;
			DataOutputStream y;
			x = (ByteArrayOutputStream)null;
			y = (DataOutputStream)null;
			try
			{
				x = new ByteArrayOutputStream();
				y = new DataOutputStream((OutputStream)x);
				// SaveVersion goes first so a reader can identify the layout before it parses the
				// rest.
				y.WriteInt(SaveVersion);
				y.WriteInt(GameSpeed);
				y.WriteInt(TimeDay);
				y.WriteInt(TimeHour);
				y.WriteInt(ObjecMax);
				// Each object slot writes its enabled flag, and only non-zero slots add the detail
				// block. A disabled slot takes 4 bytes and an enabled one takes 64.
				for (int a = 0; a < ObjecMax; a++)
				{
					y.WriteInt(ObjecEnabled[a]);
					if (ObjecEnabled[a] != 0)
					{
						y.WriteInt(ObjecX[a]);
						y.WriteInt(ObjecY[a]);
						y.WriteInt(ObjecCX[a]);
						y.WriteInt(ObjecCY[a]);
						y.WriteInt(ObjecWX[a]);
						y.WriteInt(ObjecWY[a]);
						y.WriteInt(ObjecZX[a]);
						y.WriteInt(ObjecZY[a]);
						y.WriteInt(ObjecSY[a]);
						// The enabled flag is written a second time inside the block, so a reader
						// has to consume it twice for enabled slots.
						y.WriteInt(ObjecEnabled[a]);
						y.WriteInt(ObjecVisible[a]);
						y.WriteInt(ObjecUpDown[a]);
						y.WriteInt(ObjecSyurui[a]);
						y.WriteInt(ObjecAnime[a]);
						y.WriteInt(ObjecPoint[a]);
					}
				}
				y.WriteInt(OfficeObjecMax);
				for (int b = 0; b < OfficeObjecMax; b++)
				{
					y.WriteInt(OfficeObjecList[b]);
				}
				// The stored count is HoukouPointMax, but the loop writes the whole HoukouPoint
				// array, so the number of values comes from the array length.
				y.WriteInt(HoukouPointMax);
				for (int c = 0; c < HoukouPoint.Length; c++)
				{
					y.WriteInt(HoukouPoint[c]);
				}
				for (int d = 0; d < DeskSyain.Length; d++)
				{
					y.WriteInt(DeskSyain[d]);
					y.WriteInt(DeskObjec[d]);
					y.WriteInt(ChairMainObjec[d]);
					y.WriteInt(ChairSubObjec[d]);
					y.WriteInt(PCObjec[d]);
				}
				y.WriteInt(GameDexHuman);
				y.WriteInt(GameDexSaiko);
				y.WriteInt(InfoIndex);
				y.WriteInt(BosyuMax);
				y.WriteInt(BosyuKetteiIndex);
				y.WriteInt(BosyuKetteiDay);
				y.WriteInt(SyainMax);
				// Only employees whose SyainSyurui is 2 or less are written, and no marker is
				// written for the entries that are skipped.
				for (int e = 0; e < SyainMax; e++)
				{
					if (SyainSyurui[e] <= 2)
					{
						y.WriteInt(SyainEnabled[e]);
						y.WriteInt(SyainZisya[e]);
						y.WriteInt(SyainKyuryo[e]);
						y.WriteInt(SyainSuperMax[e]);
						y.WriteInt(SyainJobType[e]);
						y.WriteInt(SyainHuman[e]);
						y.WriteInt(SyainMyDesk[e]);
						// The lengths of the inner arrays are not written, so the reader has to
						// know them to stay aligned. SyainPara and SyainEduPara are interleaved,
						// value by value.
						for (int f = 0; f < SyainJobLevel[e].Length; f++)
						{
							y.WriteInt(SyainJobLevel[e][f]);
						}
						y.WriteInt(SyainGoalHome[e]);
						for (int g = 0; g < SyainPara[e].Length; g++)
						{
							y.WriteInt(SyainPara[e][g]);
							y.WriteInt(SyainEduPara[e][g]);
						}
					}
				}
				for (int h = 0; h < ZisyaSyain.Length; h++)
				{
					y.WriteInt(ZisyaSyain[h]);
					y.WriteInt(ZisyaYoyakuHonou[h]);
				}
				// Exactly two visitor slots are written; the loop at the end of the method uses
				// the same two.
				for (int i = 0; i < 2; i++)
				{
					y.WriteInt(VisitorHuman[i]);
					y.WriteInt(VisitorMode[i]);
					y.WriteInt(VisitorTime[i]);
				}
				y.WriteInt(GameKakoZinko);
				// Index j maps to [j % 5][j / 5]. Values 0 to 4 write GameZinko[0..4][0] and
				// values 5 to 9 write GameZinko[0..4][1].
				for (int j = 0; j < 10; j++)
				{
					y.WriteInt(GameZinko[j % 5][j / 5]);
				}
				// WriteUTF writes a 2-byte length followed by modified UTF-8 bytes.
				y.WriteUTF(KaishaName);
				y.WriteInt(KaishaZisyaMax);
				y.WriteInt(KaishaProjectMax);
				y.WriteInt(KaishaNinki);
				y.WriteInt(KaishaOffice);
				y.WriteInt(KaishaPC);
				y.WriteInt(KaishaDesk);
				y.WriteInt(KaishaChair);
				y.WriteInt(KaishaData);
				y.WriteInt(KaishaHardMax);
				// KaishaUriage is the only long in this section and takes 8 bytes.
				y.WriteLong(KaishaUriage);
				for (int k = 0; k < KaishaHoukouData.Length; k++)
				{
					y.WriteInt(KaishaHoukouData[k]);
				}
				y.WriteInt(KaishaHatubai);
				y.WriteInt(KaishaDendou);
				y.WriteUTF(KaishaBestGameName);
				y.WriteInt(KaishaBestGameHonsu);
				for (int l = 0; l < KaishaBestHonsu.Length; l++)
				{
					y.WriteUTF(KaishaBestName[l]);
					y.WriteInt(KaishaBestHonsu[l]);
					y.WriteInt(KaishaBestProject[l]);
				}
				for (int m = 0; m < KaishaParaBest.Length; m++)
				{
					y.WriteInt(KaishaParaBest[m]);
				}
				y.WriteInt(KikakuHiyou);
				y.WriteInt(KikakuHard);
				y.WriteInt(KikakuZyanru);
				y.WriteInt(KikakuNaiyo);
				y.WriteInt(KikakuCPU);
				y.WriteInt(KikakuMedia);
				y.WriteInt(KikakuKeitai);
				y.WriteInt(KikakuSigotoNow);
				y.WriteInt(KikakuSigotoMax);
				y.WriteInt(KikakuProject);
				y.WriteInt(KikakuStartDay);
				y.WriteInt(KikakuMode);
				y.WriteInt(KikakuSeries);
				y.WriteInt(KikakuZyuchu);
				y.WriteInt(KikakuNobitaZyuchu);
				y.WriteInt(KikakuHousin);
				y.WriteInt(KikakuStopTime);
				for (int n = 0; n < KikakuNewHardPara.Length; n++)
				{
					y.WriteInt(KikakuNewHardPara[n]);
				}
				for (int o = 0; o < KikakuEventTime.Length; o++)
				{
					y.WriteInt(KikakuEventTime[o]);
				}
				for (int p = 0; p < KikakuZenkaiTime.Length; p++)
				{
					y.WriteInt(KikakuZenkaiTime[p]);
				}
				for (int q = 0; q < KikakuPara.Length; q++)
				{
					y.WriteInt(KikakuPara[q]);
				}
				for (int r = 0; r < KikakuDevSyain.Length; r++)
				{
					y.WriteInt(KikakuDevSyain[r][0]);
					y.WriteInt(KikakuDevSyain[r][1]);
					y.WriteInt(KikakuDevSyain[r][2]);
				}
				y.WriteInt(KikakuRenzokuZyanru);
				y.WriteInt(KikakuRenzokuNaiyo);
				for (int s = 0; s < KikakuItemTimeP.Length; s++)
				{
					y.WriteInt(KikakuItemTimeP[s]);
				}
				y.WriteInt(AnkenMax);
				for (int t = 0; t < AnkenMax; t++)
				{
					y.WriteInt(AnkenKaisu[t]);
				}
				y.WriteInt(ItemMax);
				for (int u = 0; u < ItemMax; u++)
				{
					y.WriteInt(ItemHave[u]);
				}
				y.WriteInt(ZyuchuMax);
				// ZyuchuMax is written, but the loop covers every slot of ZyuchuEnabled and adds
				// details only for non-zero entries.
				for (int v = 0; v < ZyuchuEnabled.Length; v++)
				{
					y.WriteInt(ZyuchuEnabled[v]);
					if (ZyuchuEnabled[v] != 0)
					{
						y.WriteInt(ZyuchuAnken[v]);
						y.WriteInt(ZyuchuHousyu[v]);
						y.WriteInt(ZyuchuSimekiri[v]);
						y.WriteInt(ZyuchuSimeNobi[v]);
						y.WriteInt(ZyuchuNokoriDay[v]);
						for (int w = 0; w < ZyuchuPara[v].Length; w++)
						{
							y.WriteInt(ZyuchuPara[v][w]);
						}
					}
				}
				// Each of the 5 groups writes 5 name/year pairs, then that group's max value.
				for (int ba = 0; ba < 5; ba++)
				{
					for (int bb = 0; bb < 5; bb++)
					{
						y.WriteUTF(TaisyoZyusyoName[ba][bb]);
						y.WriteInt(TaisyoZyusyoYear[ba][bb]);
					}
					y.WriteInt(TaisyoZyusyoMax[ba]);
				}
				y.WriteInt(MyHardEnabled);
				y.WriteInt(MyHardHanbai);
				y.WriteInt(MyHardNinkiLong);
				y.WriteInt(MyHardBonus);
				y.WriteInt(MyHardNinki);
				y.WriteInt(MyHardLong);
				y.WriteInt(MyHardKingaku);
				y.WriteInt(MyHardMaxSyukka);
				y.WriteInt(GameMax);
				// Only game slots with a non-zero GameEnabled flag write their titles, sales
				// figures, series fields and GamePara values.
				for (int bc = 0; bc < GameEnabled.Length; bc++)
				{
					y.WriteInt(GameEnabled[bc]);
					if (GameEnabled[bc] != 0)
					{
						y.WriteUTF(GameTitle[bc]);
						y.WriteInt(GameSyukka[bc]);
						y.WriteInt(GameSeisaku[bc]);
						y.WriteInt(GameUriage[bc]);
						y.WriteInt(GameHanbai[bc]);
						y.WriteInt(GameCrossTen[bc]);
						y.WriteInt(GameNinki[bc]);
						y.WriteInt(GameHard[bc]);
						y.WriteInt(GameZyanru[bc]);
						y.WriteInt(GameNaiyo[bc]);
						y.WriteUTF(GameHardName[bc]);
						y.WriteInt(GameHardGraph[bc]);
						y.WriteInt(GameDay[bc]);
						y.WriteInt(GameTopChart[bc]);
						y.WriteInt(GameSeriesTime[bc]);
						y.WriteUTF(GameSeriesMoto[bc]);
						y.WriteInt(GameSeriesGame[bc]);
						y.WriteInt(GameSeriesEnd[bc]);
						y.WriteInt(GameProject[bc]);
						for (int bd = 0; bd < GamePara[bc].Length; bd++)
						{
							y.WriteInt(GamePara[bc][bd]);
						}
					}
				}
				// Unlike the other slot tables, a sales slot counts as occupied when HanbaiGame is
				// 0 or more. A negative value writes only itself.
				for (int be = 0; be < HanbaiGame.Length; be++)
				{
					y.WriteInt(HanbaiGame[be]);
					if (HanbaiGame[be] >= 0)
					{
						y.WriteInt(HanbaiTime[be]);
						y.WriteInt(HanbaiBonus[be]);
						y.WriteInt(HanbaiLong[be]);
						y.WriteInt(HanbaiMaxLong[be]);
						y.WriteInt(HanbaiNinkiLong[be]);
						for (int bf = 0; bf < HanbaiWeekly[be].Length; bf++)
						{
							y.WriteInt(HanbaiWeekly[be][bf]);
							y.WriteInt(HanbaiChart[be][bf]);
							y.WriteInt(HanbaiEvent[be][bf]);
						}
					}
				}
				// WriteByte keeps only the low 8 bits of each combination value, so values outside
				// 0 to 255 do not survive a round trip.
				for (int bg = 0; bg < ZyanruMax; bg++)
				{
					for (int bh = 0; bh < NaiyoMax; bh++)
					{
						y.WriteByte(KumiKakoZyanruNaiyo[bg][bh]);
					}
				}
				for (int bi = 0; bi < ZyanruEnabled.Length; bi++)
				{
					y.WriteInt(ZyanruEnabled[bi]);
					y.WriteInt(ZyanruLevel[bi]);
					y.WriteInt(ZyanruHaveHoukou[bi]);
					y.WriteInt(ZyanruNinkiNow[bi]);
				}
				for (int bj = 0; bj < NaiyoEnabled.Length; bj++)
				{
					y.WriteInt(NaiyoEnabled[bj]);
					y.WriteInt(NaiyoLevel[bj]);
					y.WriteInt(NaiyoHaveHoukou[bj]);
					y.WriteInt(NaiyoNinkiNow[bj]);
				}
				for (int bk = 0; bk < ZyanruListNinki.Length; bk++)
				{
					y.WriteInt(ZyanruListNinki[bk]);
					y.WriteInt(NaiyoListNinki[bk]);
				}
				for (int bl = 0; bl < HardEnabled.Length; bl++)
				{
					y.WriteInt(HardEnabled[bl]);
					y.WriteInt(HardLicenseHave[bl]);
					y.WriteInt(HardSyukka[bl]);
					y.WriteInt(HardNinki[bl]);
					y.WriteInt(HardUpNinki[bl]);
					y.WriteInt(HardDevelop[bl]);
					y.WriteInt(HardDay[bl]);
				}
				// The player's hardware name and graphic are found through
				// HardPointIndex[MyHardPoint], not stored by position.
				y.WriteUTF(HardName[HardPointIndex[MyHardPoint]]);
				y.WriteInt(HardGraph[HardPointIndex[MyHardPoint]]);
				y.WriteInt(HumanMax);
				y.WriteInt(HumanKaburanai);
				// Human records follow the same pattern: a flag, then a block only when the flag
				// is non-zero, ending with paired HumanAverageX and HumanAverageY values.
				for (int bm = 0; bm < HumanEnabled.Length; bm++)
				{
					y.WriteInt(HumanEnabled[bm]);
					if (HumanEnabled[bm] != 0)
					{
						y.WriteInt(HumanDegree[bm]);
						y.WriteInt(HumanObjec[bm]);
						y.WriteInt(HumanZisya[bm]);
						y.WriteInt(HumanSyain[bm]);
						y.WriteInt(HumanSyurui[bm]);
						y.WriteInt(HumanVisitor[bm]);
						y.WriteInt(HumanFukiTime[bm]);
						y.WriteInt(HumanFukiIndex[bm]);
						y.WriteInt(HumanMode[bm]);
						y.WriteInt(HumanTime[bm]);
						y.WriteInt(HumanStop[bm]);
						y.WriteInt(HumanWalkLong[bm]);
						y.WriteInt(HumanSitChair[bm]);
						y.WriteInt(HumanReaction[bm]);
						y.WriteInt(HumanWait[bm]);
						y.WriteInt(HumanNowPoint[bm]);
						y.WriteInt(HumanGoalPoint[bm]);
						y.WriteInt(HumanTairyoku[bm]);
						y.WriteInt(HumanGoHome[bm]);
						y.WriteInt(HumanMeetMode[bm]);
						y.WriteInt(HumanRequestMax[bm]);
						y.WriteInt(HumanMeetSyain[bm]);
						y.WriteInt(HumanBallTime[bm]);
						y.WriteInt(HumanBallMode[bm]);
						y.WriteInt(HumanBallIndex[bm]);
						y.WriteInt(HumanBallNumber[bm]);
						y.WriteInt(HumanDevProcess[bm]);
						y.WriteInt(HumanX[bm]);
						y.WriteInt(HumanY[bm]);
						y.WriteInt(HumanPX[bm]);
						y.WriteInt(HumanPY[bm]);
						y.WriteInt(HumanFaceG[bm]);
						y.WriteInt(HumanBodyG[bm]);
						y.WriteInt(HumanAnime[bm]);
						y.WriteInt(HumanState[bm]);
						for (int bn = 0; bn < HumanAverageX[bm].Length; bn++)
						{
							y.WriteInt(HumanAverageX[bm][bn]);
							y.WriteInt(HumanAverageY[bm][bn]);
						}
					}
				}
				for (int bo = 0; bo < HelpTalk.Length; bo++)
				{
					// WriteShort keeps only the low 16 bits of each value.
					y.WriteShort(HelpTalk[bo]);
				}
				for (int bp = 0; bp < NewsTalk.Length; bp++)
				{
					y.WriteShort(NewsTalk[bp]);
				}
				for (int bq = 0; bq < EventCall.Length; bq++)
				{
					y.WriteInt(EventCall[bq]);
				}
				y.WriteInt(EventMax);
				for (int br = 0; br < EventMode.Length; br++)
				{
					y.WriteInt(EventMode[br]);
					y.WriteInt(EventTemp[br]);
					y.WriteInt(EventTemp2[br]);
				}
				y.WriteInt(Shikin);
				for (int bs = 0; bs < SyusiList.Length; bs++)
				{
					// The inner dimensions come from SyusiList[0] and SyusiList[0][0], so every
					// sub-array is expected to have those same lengths.
					for (int bt = 0; bt < SyusiList[0].Length; bt++)
					{
						for (int bu = 0; bu < SyusiList[0][0].Length; bu++)
						{
							y.WriteInt(SyusiList[bs][bt][bu]);
						}
					}
				}
				for (int bv = 0; bv < SyukkaList.Length; bv++)
				{
					y.WriteInt(SyukkaList[bv]);
				}
				// Each visitor's employee name and face and body graphics are found through
				// HumanSyain[VisitorHuman[i]]. The graphics are written as single bytes.
				for (int bw = 0; bw < 2; bw++)
				{
					y.WriteUTF(SyainName[HumanSyain[VisitorHuman[bw]]]);
					y.WriteByte(SyainFaceG[HumanSyain[VisitorHuman[bw]]]);
					y.WriteByte(SyainBodyG[HumanSyain[VisitorHuman[bw]]]);
				}
				// The buffer is flushed and closed before ToByteArray copies its contents. Closing
				// a ByteArrayOutputStream does not discard data, so the copy is complete.
				x.Flush();
				x.Close();
				apdat_.save_.bins[0] = x.ToByteArray();
				// The flag passed to SaveGame is true only when id is 2; id is not used anywhere
				// else here.
				apdat_.SaveGame(((id == 2) ? true : false));
			}
			finally
			{
				// The streams are closed even if a write throws, and an exception still propagates
				// to the caller. Closing x again after a successful save has no effect.
				if (x != (ByteArrayOutputStream)null)
				{
					x.Close();
					x = (ByteArrayOutputStream)null;
				}
				if (y != (DataOutputStream)null)
				{
					y.Close();
					y = (DataOutputStream)null;
				}
			}
		}
		/// <summary>
		/// Always calls SystemDataInit first, then loads system or game data when T_Mode matches
		/// one of the two constants. Any other value only initializes.
		/// </summary>
		public void GameLoad(int T_Mode, int id)
		{
			SystemDataInit();
			if (T_Mode == LOAD_MODE_SYSTEM)
			{
				LoadSystemData();
			}
			if (T_Mode == LOAD_MODE_GAME)
			{
				LoadGameData(id);
			}
		}
		/// <summary>
		/// Creates and fills the record store only when it exists with zero records. A store that
		/// already has records is left unchanged.
		/// </summary>
		public void SystemDataInit()
		{
			RecordStore rs;
			int lpCnt;
			rs = (RecordStore)null;
			lpCnt = 0;
			// Store 0 is opened just to count its records and is closed before any creation is
			// done.
			rs = RecordStore.OpenRecordStore(0);
			if (rs.GetNumRecords() == 0)
			{
				lpCnt = 1;
			}
			rs.CloseRecordStore();
			if (lpCnt == 1)
			{
				RecordStore.CreateRecordStore();
				RecordStore rs_ = RecordStore.OpenRecordStore(0);
				// Six records are added in the order system, game, game, system, game, game, each
				// sized by its RS_SIZE constant.
				rs_.AddRecord(RS_SIZE_SYSTEM);
				rs_.AddRecord(RS_SIZE_GAME);
				rs_.AddRecord(RS_SIZE_GAME);
				rs_.AddRecord(RS_SIZE_SYSTEM);
				rs_.AddRecord(RS_SIZE_GAME);
				rs_.AddRecord(RS_SIZE_GAME);
				byte[] save = new byte[RS_SIZE_SYSTEM];
				ByteArrayOutputStream x;
				DataOutputStream y;
				x = (ByteArrayOutputStream)null;
				y = (DataOutputStream)null;
				try
				{
					x = new ByteArrayOutputStream();
					y = new DataOutputStream((OutputStream)x);
					// These 12 values match, in type and order, the first 12 reads in
					// LoadSystemData, from SaveVersion through the discarded int.
					y.WriteInt(0);
					y.WriteInt(0);
					y.WriteInt(0);
					y.WriteUTF(string.Empty);
					y.WriteInt(0);
					y.WriteLong(0L);
					y.WriteInt(0);
					y.WriteUTF(string.Empty);
					y.WriteInt(0);
					y.WriteLong(0L);
					y.WriteInt(0);
					y.WriteInt(0);
					byte[] bytes = x.ToByteArray();
					// Only the serialized prefix is copied into save. The rest of the
					// RS_SIZE_SYSTEM buffer stays zero, so later ints read as 0 and later UTF
					// strings read with length 0, as long as the buffer is large enough.
					JSystem.Arraycopy(bytes, 0, save, 0, bytes.Length);
				}
				finally
				{
					if ((ByteArrayOutputStream)null != x)
					{
						x.Close();
					}
					x = (ByteArrayOutputStream)null;
					if ((DataOutputStream)null != y)
					{
						y.Close();
					}
					y = (DataOutputStream)null;
				}
				int numRecords = rs_.GetNumRecords();
				rs_.CloseRecordStore();
				// The default blob is stored in sysSave_ and written with SaveSystem, so
				// LoadSystemData can then read it.
				apdat_.sysSave_.bins[0] = save;
				apdat_.SaveSystem();
			}
		}
		/// <summary>
		/// Reads the system blob from apdat_.sysSave_.bins[0] in a fixed order. A buffer that is
		/// too short makes a read throw after the streams are closed.
		/// </summary>
		public void LoadSystemData()
		{
			ByteArrayInputStream x;
			DataInputStream y;
			x = (ByteArrayInputStream)null;
			y = (DataInputStream)null;
			try
			{
				x = new ByteArrayInputStream(apdat_.sysSave_.bins[0]);
				y = new DataInputStream((InputStream)x);
				SaveVersion = y.ReadInt();
				ResourceVersion = y.ReadInt();
				KirokuLoadGame = y.ReadInt();
				KirokuLoadGameName = y.ReadUTF();
				KirokuLoadGameDay = y.ReadInt();
				KirokuLoadGameMoney = y.ReadLong();
				KirokuLoadAuto = y.ReadInt();
				KirokuLoadAutoName = y.ReadUTF();
				KirokuLoadAutoDay = y.ReadInt();
				KirokuLoadAutoMoney = y.ReadLong();
				KidouKaisuu = y.ReadInt();
				// This int is read and discarded to keep the following fields aligned.
				y.ReadInt();
				SoundVolume[0] = y.ReadInt();
				SoundVolume[1] = y.ReadInt();
				KirokuName[0] = y.ReadUTF();
				KirokuName[1] = y.ReadUTF();
				// Both KirokuSuzi and KirokuTouroku are filled using KirokuTouroku's length,
				// reading one value of each per entry.
				for (int i = 0; i < KirokuTouroku.Length; i++)
				{
					KirokuSuzi[i] = y.ReadInt();
					KirokuTouroku[i] = y.ReadInt();
				}
				KirokuHoukouPoint = y.ReadInt();
				// Exactly 24 genre levels and then 96 content levels are read, no matter what the
				// target arrays' lengths are.
				for (int i2 = 0; i2 < 24; i2++)
				{
					KirokuZyanruLevel[i2] = y.ReadInt();
				}
				for (int i3 = 0; i3 < 96; i3++)
				{
					KirokuNaiyoLevel[i3] = y.ReadInt();
				}
			}
			finally
			{
				if (x != (ByteArrayInputStream)null)
				{
					x.Close();
					x = (ByteArrayInputStream)null;
				}
				if (y != (DataInputStream)null)
				{
					y.Close();
					y = (DataInputStream)null;
				}
			}
		}
	}
}

/*
 * Builds the game's lookup tables and office scene by writing into parallel arrays that the
 * partial class shares. Most Add methods write at the index held in a matching Max counter and
 * then increment it, so the counter is both the entry count and the next index. AddHard, AddSyain
 * and AddObjec instead search for the first slot whose enabled flag marks it free, and raise their
 * Max only as a high-water mark. Several Add methods also fill a PointIndex array keyed by the
 * caller's point value, which maps that value back to the slot. CallPCChange, CallDeskChange and
 * CallChairChange reposition the per-desk drawable objects from image tables, desk coordinates and
 * one of three facings, while CallSyain claims or releases the human, object and zisya slots for
 * an employee.
 */
namespace form;

public partial class GameForm
{
    /// <summary>
    /// Packs entries four to a row: entry n goes to row n / 4, column n % 4. With JobLevelMax at 6,
    /// the four values land in JobLevelPoint[1][2][0..3]. Nothing checks bounds, so every row array
    /// and its inner arrays must already exist.
    /// </summary>
    public void AddJobLevel(int T0, int T1, int T2, int T3)
    {
        int row = JobLevelMax / 4;
        int column = JobLevelMax % 4;
        JobLevelPoint[row][column][0] = T0;
        JobLevelPoint[row][column][1] = T1;
        JobLevelPoint[row][column][2] = T2;
        JobLevelPoint[row][column][3] = T3;
        JobLevelMax++;
    }

    /// <summary>
    /// Appends at CPUMax with no bounds check, so once the arrays are full, C# array indexing
    /// throws IndexOutOfRangeException. AddMedia, AddKeitai, AddKaiwaHumanSet, AddTaisyoCorp and
    /// AddFuki follow the same pattern.
    /// </summary>
    public void AddCPU(string TName, int THiyou, int TDevPoint)
    {
        CPUName[CPUMax] = TName;
        CPUHiyou[CPUMax] = THiyou;
        CPUDevPoint[CPUMax] = TDevPoint;
        CPUMax++;
    }

    public void AddMedia(string TName, int THiyou, int TDevPoint)
    {
        MediaName[MediaMax] = TName;
        MediaHiyou[MediaMax] = THiyou;
        MediaDevPoint[MediaMax] = TDevPoint;
        MediaMax++;
    }

    public void AddKeitai(string TName, int THiyou, int TDevPoint)
    {
        KeitaiName[KeitaiMax] = TName;
        KeitaiHiyou[KeitaiMax] = THiyou;
        KeitaiDevPoint[KeitaiMax] = TDevPoint;
        KeitaiMax++;
    }

    public void AddKaiwaHumanSet(string TName, int TFaceG, int TBodyG)
    {
        KaiwaHumanSetName[KaiwaHumanSetMax] = TName;
        KaiwaHumanSetFaceG[KaiwaHumanSetMax] = TFaceG;
        KaiwaHumanSetBodyG[KaiwaHumanSetMax] = TBodyG;
        KaiwaHumanSetMax++;
    }

    public void AddAnken(int TPoint, string TName, int THousyu, int TData, int TSimekiri, int TNokoriDay, int TNextDay, int TFace, int TBody, int TPara0, int TPara1, int TPara2, int TPara3, int TOffice, string TMemo)
    {
        int index = AnkenMax;
        // Records which slot holds this point value. If TPoint repeats, the later call overwrites
        // the mapping, so lookups by point find the newest entry. TPoint must lie inside
        // AnkenPointIndex.
        AnkenPointIndex[TPoint] = index;
        AnkenPoint[index] = TPoint;
        AnkenName[index] = TName;
        AnkenHousyu[index] = THousyu;
        AnkenGetData[index] = TData;
        AnkenSimekiri[index] = TSimekiri;
        AnkenNokoriDay[index] = TNokoriDay;
        AnkenNextDay[index] = TNextDay;
        AnkenFace[index] = TFace;
        AnkenBody[index] = TBody;
        AnkenPara[index][0] = TPara0;
        AnkenPara[index][1] = TPara1;
        AnkenPara[index][2] = TPara2;
        AnkenPara[index][3] = TPara3;
        AnkenOffice[index] = TOffice;
        AnkenMemo[index] = TMemo;
        AnkenMax++;
    }

    public void AddTaisyoCorp(string TName, string TMaker)
    {
        TaisyoCorpName[TaisyoCorpMax] = TName;
        TaisyoCorpMaker[TaisyoCorpMax] = TMaker;
        TaisyoCorpMax++;
    }

    public void AddFuki(int TCX, int TCY, int TWX)
    {
        FukiCX[FukiMax] = TCX;
        FukiCY[FukiMax] = TCY;
        FukiWX[FukiMax] = TWX;
        FukiMax++;
    }

    // 吹き出しを出す
    public void CallFuki(int t, int TIndex, int TTime, int TFukiMax, int TMode)
    {
        // A human counts as active when it is enabled and still has balloon time left. Human t is
        // counted too if it is already showing one.
        int allowed = 0;
        int activeCount = 0;
        for (int humanIndex = 0; humanIndex < HumanMax; humanIndex++)
        {
            if (HumanEnabled[humanIndex] > 0 && HumanFukiTime[humanIndex] > 0)
            {
                activeCount++;
            }
        }
        // TFukiMax 0 means no limit. Otherwise a new balloon is allowed only while fewer than
        // TFukiMax are active: with a limit of 3 and 2 active, allowed becomes 1, and with 3
        // active it stays 0.
        if (TFukiMax == 0 || TFukiMax > activeCount)
        {
            allowed = 1;
        }
        // && binds tighter than ||, so TMode 1 always overwrites the balloon. In any other mode a
        // balloon is set only when allowed and human t has no balloon time left, and a running one
        // is never replaced.
        if (allowed == 1 && HumanFukiTime[t] == 0 || TMode == 1)
        {
            HumanFukiTime[t] = TTime;
            HumanFukiIndex[t] = TIndex;
        }
    }

    public void CallPCChange(int TOffice, int TPC)
    {
        // Walks desks 1 to 8 and moves each desk's PC object to match the chosen PC image set.
        for (int deskIndex = 1; deskIndex < 9; deskIndex++)
        {
            int direction = 0;
            // Gives the facing of each desk index: 0, 1 or 2. It selects which offsets and source
            // frame are used.
            int[] directions = new int[] { 2, 1, 1, 0, 0, 1, 1, 0, 0 };
            if (TOffice == 0 || TOffice == 1)
            {
                directions[0] = 1;
            }
            direction = directions[deskIndex];
            int objec = PCObjec[deskIndex];
            // The offsets come from PCImgData by facing: facing 0 reads indexes 7 and 8, facing 1
            // reads 5 and 6, and facing 2 reads 3 and 4. Sort depth reads index 10, 9 or 8 for
            // facings 0, 1 and 2.
            ObjecX[objec] = DeskZahyou[TOffice][deskIndex][0] + PCImgData[TPC][7 - direction * 2];
            ObjecY[objec] = DeskZahyou[TOffice][deskIndex][1] + PCImgData[TPC][8 - direction * 2];
            ObjecSY[objec] = PCImgData[TPC][10 - direction];
            ObjecCX[objec] = PCImgData[TPC][0];
            // Facing frames are stacked vertically in the source image, each one frame height
            // (index 3) below the last. With index 1 at 0 and a height of 20, facing 2 reads from
            // y 40.
            ObjecCY[objec] = PCImgData[TPC][1] + PCImgData[TPC][3] * direction;
            ObjecWY[objec] = PCImgData[TPC][3];
            ObjecWX[objec] = PCImgData[TPC][2];
        }
    }

    /// <summary>
    /// Walks desks 1 to 8 and resets each desk object's kind, position, sort depth and source
    /// rectangle for desk image set TDesk.
    /// </summary>
    public void CallDeskChange(int TOffice, int TDesk)
    {
        for (int deskIndex = 1; deskIndex < 9; deskIndex++)
        {
            int direction = 0;
            int[] directions = new int[] { 2, 1, 1, 0, 0, 1, 1, 0, 0 };
            if (TOffice == 0 || TOffice == 1)
            {
                directions[0] = 1;
            }
            direction = directions[deskIndex];
            int objec = DeskObjec[deskIndex];
            // The object kind is 5 plus the value stored at index 13 of the desk image row.
            ObjecSyurui[objec] = 5 + DeskImgData[TDesk][13];
            // Position offsets and sort depth by facing: facing 0 uses indexes 9, 10 and 12;
            // facing 1 uses 7, 8 and 11; facing 2 uses 5, 6 and 11.
            if (direction == 0)
            {
                ObjecX[objec] = DeskZahyou[TOffice][deskIndex][0] + DeskImgData[TDesk][9];
                ObjecY[objec] = DeskZahyou[TOffice][deskIndex][1] + DeskImgData[TDesk][10];
                ObjecSY[objec] = DeskImgData[TDesk][12];
            }
            else if (direction == 1)
            {
                ObjecX[objec] = DeskZahyou[TOffice][deskIndex][0] + DeskImgData[TDesk][7];
                ObjecY[objec] = DeskZahyou[TOffice][deskIndex][1] + DeskImgData[TDesk][8];
                ObjecSY[objec] = DeskImgData[TDesk][11];
            }
            else if (direction == 2)
            {
                ObjecX[objec] = DeskZahyou[TOffice][deskIndex][0] + DeskImgData[TDesk][5];
                ObjecY[objec] = DeskZahyou[TOffice][deskIndex][1] + DeskImgData[TDesk][6];
                ObjecSY[objec] = DeskImgData[TDesk][11];
            }
            // Lifts the desk by a fixed amount per office: 7 for office 0, 9 for offices 1 and 2.
            // Any other office keeps the unshifted position.
            if (TOffice == 0)
            {
                ObjecY[objec] -= 7;
            }
            else if (TOffice == 1)
            {
                ObjecY[objec] -= 9;
            }
            else if (TOffice == 2)
            {
                ObjecY[objec] -= 9;
            }
            // Facing frames sit side by side in the source image. Facing 1 starts at x 0 with
            // width index 1, facing 0 follows at index 1 with width index 3, and facing 2 starts
            // at index 1 plus index 3 with width index 4. All facings share source y index 0 and
            // height index 2.
            if (direction == 0)
            {
                ObjecCX[objec] = DeskImgData[TDesk][1];
            }
            else if (direction == 1)
            {
                ObjecCX[objec] = 0;
            }
            else if (direction == 2)
            {
                ObjecCX[objec] = DeskImgData[TDesk][1] + DeskImgData[TDesk][3];
            }
            ObjecCY[objec] = DeskImgData[TDesk][0];
            if (direction == 0)
            {
                ObjecWX[objec] = DeskImgData[TDesk][3];
            }
            else if (direction == 1)
            {
                ObjecWX[objec] = DeskImgData[TDesk][1];
            }
            else if (direction == 2)
            {
                ObjecWX[objec] = DeskImgData[TDesk][4];
            }
            ObjecWY[objec] = DeskImgData[TDesk][2];
        }
    }

    /// <summary>
    /// Unlike the PC and desk passes, this loop also covers seat 0, so nine chairs are updated.
    /// Seat 0 faces 1 in offices 0 and 1, and faces 2 otherwise.
    /// </summary>
    public void CallChairChange(int TOffice, int TChair)
    {
        for (int deskIndex = 0; deskIndex < 9; deskIndex++)
        {
            int direction = 0;
            int[] directions = new int[] { 2, 1, 1, 0, 0, 1, 1, 0, 0 };
            if (TOffice == 0 || TOffice == 1)
            {
                directions[0] = 1;
            }
            direction = directions[deskIndex];
            // Each chair has a main object and a sub object. The sub object is only repositioned
            // for facing 0 and keeps its previous values for facings 1 and 2.
            int main = ChairMainObjec[deskIndex];
            int sub = ChairSubObjec[deskIndex];
            // The sort depth is the chair height (index 2) minus 6, whatever the facing.
            ObjecSY[main] = ChairImgData[TChair][2] - 6;
            // Position offsets by facing: facing 0 reads indexes 12 and 13, facing 1 reads 10 and
            // 11, and facing 2 reads 8 and 9.
            if (direction == 0)
            {
                ObjecX[main] = DeskZahyou[TOffice][deskIndex][0] + ChairImgData[TChair][12];
                ObjecY[main] = DeskZahyou[TOffice][deskIndex][1] + ChairImgData[TChair][13];
            }
            else if (direction == 1)
            {
                ObjecX[main] = DeskZahyou[TOffice][deskIndex][0] + ChairImgData[TChair][10];
                ObjecY[main] = DeskZahyou[TOffice][deskIndex][1] + ChairImgData[TChair][11];
            }
            else if (direction == 2)
            {
                ObjecX[main] = DeskZahyou[TOffice][deskIndex][0] + ChairImgData[TChair][8];
                ObjecY[main] = DeskZahyou[TOffice][deskIndex][1] + ChairImgData[TChair][9];
            }
            // Source frames run left to right. Facing 0 starts at x 0 with width index 1, facing 1
            // starts at index 1, and facing 2 starts at index 1 plus index 3. Facings 1 and 2 are
            // both index 3 wide.
            if (direction == 0)
            {
                ObjecCX[main] = 0;
            }
            else if (direction == 1)
            {
                ObjecCX[main] = ChairImgData[TChair][1];
            }
            else if (direction == 2)
            {
                ObjecCX[main] = ChairImgData[TChair][1] + ChairImgData[TChair][3];
            }
            ObjecCY[main] = ChairImgData[TChair][0];
            if (direction == 0)
            {
                ObjecWX[main] = ChairImgData[TChair][1];
            }
            else if (direction == 1 || direction == 2)
            {
                ObjecWX[main] = ChairImgData[TChair][3];
            }
            ObjecWY[main] = ChairImgData[TChair][2];
            if (direction == 0)
            {
                // The sub object sits at offsets 6 and 7 from the main object just placed, so it
                // must be set after the main position. Its frame starts at index 1 plus twice
                // index 3, and has width index 4 and height index 5.
                ObjecX[sub] = ObjecX[main] + ChairImgData[TChair][6];
                ObjecY[sub] = ObjecY[main] + ChairImgData[TChair][7];
                ObjecCX[sub] = ChairImgData[TChair][1] + ChairImgData[TChair][3] * 2;
                ObjecCY[sub] = ChairImgData[TChair][0];
                ObjecWX[sub] = ChairImgData[TChair][4];
                ObjecWY[sub] = ChairImgData[TChair][5];
            }
        }
    }

    /// <summary>
    /// Writes directly at the caller's index, with no counter and no free-slot search.
    /// </summary>
    public void AddTarget(int TIndex, int TX, int TY)
    {
        TargetX[TIndex] = TX;
        TargetY[TIndex] = TY;
    }

    /// <summary>
    /// Returns the slot just written, which is the value of SendenMax before the increment.
    /// TEnabled is stored in SendenOffice.
    /// </summary>
    public int AddSenden(int TPoint, int TEnabled, string TName, int THiyou, int TBonusUpPer, int TKikakuTimeiUp, int TKikakuTimeiMax)
    {
        int index = SendenMax;
        SendenPoint[index] = TPoint;
        SendenOffice[index] = TEnabled;
        SendenName[index] = TName;
        SendenHiyou[index] = THiyou;
        SendenBonusUpPer[index] = TBonusUpPer;
        SendenKikakuTimeiUp[index] = TKikakuTimeiUp;
        SendenKikakuTimeiMax[index] = TKikakuTimeiMax;
        SendenMax++;
        return SendenMax - 1;
    }

    /// <summary>
    /// Fills a 5 by 2 table of plus and max pairs for an existing Senden slot, where TPlusAB goes
    /// to [A][B]. It changes no counter, so TIndex should come from AddSenden.
    /// </summary>
    public void AddSdKouka(int TIndex, int TPlus00, int TMax00, int TPlus01, int TMax01, int TPlus10, int TMax10, int TPlus11, int TMax11, int TPlus20, int TMax20, int TPlus21, int TMax21, int TPlus30, int TMax30, int TPlus31, int TMax31, int TPlus40, int TMax40, int TPlus41, int TMax41)
    {
        SendenZinkoPlus[TIndex][0][0] = TPlus00;
        SendenZinkoMax[TIndex][0][0] = TMax00;
        SendenZinkoPlus[TIndex][0][1] = TPlus01;
        SendenZinkoMax[TIndex][0][1] = TMax01;
        SendenZinkoPlus[TIndex][1][0] = TPlus10;
        SendenZinkoMax[TIndex][1][0] = TMax10;
        SendenZinkoPlus[TIndex][1][1] = TPlus11;
        SendenZinkoMax[TIndex][1][1] = TMax11;
        SendenZinkoPlus[TIndex][2][0] = TPlus20;
        SendenZinkoMax[TIndex][2][0] = TMax20;
        SendenZinkoPlus[TIndex][2][1] = TPlus21;
        SendenZinkoMax[TIndex][2][1] = TMax21;
        SendenZinkoPlus[TIndex][3][0] = TPlus30;
        SendenZinkoMax[TIndex][3][0] = TMax30;
        SendenZinkoPlus[TIndex][3][1] = TPlus31;
        SendenZinkoMax[TIndex][3][1] = TMax31;
        SendenZinkoPlus[TIndex][4][0] = TPlus40;
        SendenZinkoMax[TIndex][4][0] = TMax40;
        SendenZinkoPlus[TIndex][4][1] = TPlus41;
        SendenZinkoMax[TIndex][4][1] = TMax41;
    }

    /// <summary>
    /// Appends an Edu entry with five plus and max pairs and returns its index. TEnabled is stored
    /// in EduOffice.
    /// </summary>
    public int AddEdu(int TPoint, int TEnabled, string TName, int TGraph, int THiyou, int TSuperRnd, int TPlus0, int TPMax0, int TPlus1, int TPMax1, int TPlus2, int TPMax2, int TPlus3, int TPMax3, int TPlus4, int TPMax4)
    {
        int index = EduMax;
        EduPoint[index] = TPoint;
        EduOffice[index] = TEnabled;
        EduName[index] = TName;
        EduGraph[index] = TGraph;
        EduHiyou[index] = THiyou;
        EduSuperRnd[index] = TSuperRnd;
        EduPlus[index][0] = TPlus0;
        EduPMax[index][0] = TPMax0;
        EduPlus[index][1] = TPlus1;
        EduPMax[index][1] = TPMax1;
        EduPlus[index][2] = TPlus2;
        EduPMax[index][2] = TPMax2;
        EduPlus[index][3] = TPlus3;
        EduPMax[index][3] = TPMax3;
        EduPlus[index][4] = TPlus4;
        EduPMax[index][4] = TPMax4;
        EduMax++;
        return EduMax - 1;
    }

    public int AddItem(int TPoint, int TDevMode, int THeruka, int THiyou, int TData, string TName, string TMemo)
    {
        int index = ItemMax;
        // Maps the point value to the new slot, and a repeated point value overwrites the earlier
        // mapping.
        ItemPointIndex[TPoint] = index;
        ItemPoint[index] = TPoint;
        ItemDevMode[index] = TDevMode;
        ItemHeruka[index] = THeruka;
        ItemHiyou[index] = THiyou;
        ItemData[index] = TData;
        ItemName[index] = TName;
        ItemMemo[index] = TMemo;
        ItemMax++;
        return ItemMax - 1;
    }

    /// <summary>
    /// The name is stored in HousinNameOLD. The return value is the new entry's index.
    /// </summary>
    public int AddHousin(string TName, int THiyou, string TMemo)
    {
        HousinNameOLD[HousinMax] = TName;
        HousinHiyou[HousinMax] = THiyou;
        HousinMemo[HousinMax] = TMemo;
        HousinMax++;
        return HousinMax - 1;
    }

    public int AddBosyu(int TEnabled, string TName, int THiyou, int TDay, string TMemo)
    {
        BosyuName[BosyuMax] = TName;
        BosyuEnabled[BosyuMax] = TEnabled;
        BosyuHiyou[BosyuMax] = THiyou;
        BosyuDay[BosyuMax] = TDay;
        BosyuMemo[BosyuMax] = TMemo;
        BosyuMax++;
        return BosyuMax - 1;
    }

    /// <summary>
    /// Returns the new index. Indexes 0 to 5 of the level array and 0 to 3 of the percentage array
    /// are filled.
    /// </summary>
    public int AddJobType(int TPoint, int TEnabled, string TName, int TLevel0, int TLevel1, int TLevel2, int TLevel3, int TLevel4, int TLevel5, int TPer0, int TPer1, int TPer2, int TPer3)
    {
        int index = JobTypeMax;
        JobTypePoint[index] = TPoint;
        JobTypeName[index] = TName;
        JobTypeLevel[index][0] = TLevel0;
        JobTypeLevel[index][1] = TLevel1;
        JobTypeLevel[index][2] = TLevel2;
        JobTypeLevel[index][3] = TLevel3;
        JobTypeLevel[index][4] = TLevel4;
        JobTypeLevel[index][5] = TLevel5;
        JobTypeParaPer[index][0] = TPer0;
        JobTypeParaPer[index][1] = TPer1;
        JobTypeParaPer[index][2] = TPer2;
        JobTypeParaPer[index][3] = TPer3;
        JobTypeMax++;
        return JobTypeMax - 1;
    }

    public int AddNaiyo(int TPoint, int TEnabled, string TName, int THiyou, int TNinki, int TSigoto, int TPara0, int TPara1, int TPara2, int THoukou0, int THoukou1, int THoukou2)
    {
        // Also leaves the shared NaiyoIndex field pointing at the new entry, and returns the same
        // value.
        NaiyoIndex = NaiyoMax;
        NaiyoPointIndex[TPoint] = NaiyoIndex;
        NaiyoPoint[NaiyoIndex] = TPoint;
        NaiyoName[NaiyoIndex] = TName;
        NaiyoEnabled[NaiyoIndex] = TEnabled;
        NaiyoHiyou[NaiyoIndex] = THiyou;
        // The current popularity starts equal to the base value, so the two only differ once other
        // code changes the current one.
        NaiyoNinkiMoto[NaiyoIndex] = TNinki;
        NaiyoNinkiNow[NaiyoIndex] = TNinki;
        NaiyoSigoto[NaiyoIndex] = TSigoto;
        NaiyoPara[NaiyoIndex][0] = TPara0;
        NaiyoPara[NaiyoIndex][1] = TPara1;
        NaiyoPara[NaiyoIndex][2] = TPara2;
        NaiyoNeedHoukou[NaiyoIndex][0] = THoukou0;
        NaiyoNeedHoukou[NaiyoIndex][1] = THoukou1;
        NaiyoNeedHoukou[NaiyoIndex][2] = THoukou2;
        NaiyoMax++;
        return NaiyoIndex;
    }

    public int AddZyanru(int TPoint, int TEnabled, string TName, int THiyou, int TNinki, int TSigoto, int TJobIndex, int TJobLevel, int THoukou0, int THoukou1, int THoukou2)
    {
        // Same pattern as AddNaiyo: the shared ZyanruIndex is set to the new slot, and the current
        // popularity starts at the base value.
        ZyanruIndex = ZyanruMax;
        ZyanruPointIndex[TPoint] = ZyanruIndex;
        ZyanruPoint[ZyanruIndex] = TPoint;
        ZyanruName[ZyanruIndex] = TName;
        ZyanruEnabled[ZyanruIndex] = TEnabled;
        ZyanruHiyou[ZyanruIndex] = THiyou;
        ZyanruNinkiMoto[ZyanruIndex] = TNinki;
        ZyanruNinkiNow[ZyanruIndex] = TNinki;
        ZyanruSigoto[ZyanruIndex] = TSigoto;
        ZyanruJobPoint[ZyanruIndex] = TJobIndex;
        ZyanruJobLevel[ZyanruIndex] = TJobLevel;
        ZyanruNeedHoukou[ZyanruIndex][0] = THoukou0;
        ZyanruNeedHoukou[ZyanruIndex][1] = THoukou1;
        ZyanruNeedHoukou[ZyanruIndex][2] = THoukou2;
        ZyanruMax++;
        return ZyanruIndex;
    }

    public void AddMaker(int TPoint, int TEnabled, string TName)
    {
        // Only the name is recorded, at MakerMax.
        MakerName_[MakerMax] = TName;
        MakerMax++;
    }

    public void AddBodyFace(int P0, int P1, int P2, int P3, int P4, int P5, int P6, int P7, int P8, int P9, int P10, int P11, int P12, int P13)
    {
        // Writes into the row array already stored at BodyFace[BodyFaceMax], so that row must
        // exist and hold at least 14 elements.
        int[] row = BodyFace[BodyFaceMax];
        row[0] = P0;
        row[1] = P1;
        row[2] = P2;
        row[3] = P3;
        row[4] = P4;
        row[5] = P5;
        row[6] = P6;
        row[7] = P7;
        row[8] = P8;
        row[9] = P9;
        row[10] = P10;
        row[11] = P11;
        row[12] = P12;
        row[13] = P13;
        BodyFaceMax++;
    }

    public int AddHard(int TPoint, int TEnabled, string TName, int TMaker, int TGraph, int TYear, int TMonth, int TEndYear, int TEndMonth, int TNinki, int TSigoto, int TSyukka, int TLicenseNedan, int TKaihatuhi, int THiyouKeisu, int TLSaiko, int TLHatubai, int TLShikin)
    {
        // A slot is free when HardEnabled is 0. The first free slot is used, so freed slots below
        // HardMax are reused.
        HardIndex = -1;
        for (int slot = 0; slot < HardEnabled.Length; slot++)
        {
            if (HardEnabled[slot] == 0)
            {
                HardIndex = slot;
                break;
            }
        }
        // When no slot is free, -1 is returned before any table is touched.
        if (HardIndex < 0)
        {
            return HardIndex;
        }
        HardPointIndex[TPoint] = HardIndex;
        HardPoint[HardIndex] = TPoint;
        HardName[HardIndex] = TName;
        HardMaker[HardIndex] = TMaker;
        // If TEnabled is 0, the slot still counts as free, and the next AddHard call will take it
        // again.
        HardEnabled[HardIndex] = TEnabled;
        // One year spans WEEKS_PER_YEAR day units and one month spans 4, both counted from 1. Year
        // 2, month 3 gives WEEKS_PER_YEAR + 8.
        HardYoteiDay[HardIndex] = (TYear - 1) * WEEKS_PER_YEAR + (TMonth - 1) * 4;
        // An end year of -1 means no end day. -1 is stored and TEndMonth is ignored.
        if (TEndYear == -1)
        {
            HardEndDay[HardIndex] = -1;
        }
        else
        {
            HardEndDay[HardIndex] = (TEndYear - 1) * WEEKS_PER_YEAR + (TEndMonth - 1) * 4;
        }
        HardNinki[HardIndex] = TNinki;
        HardSigoto[HardIndex] = TSigoto;
        HardLicenseNedan[HardIndex] = TLicenseNedan;
        HardGraph[HardIndex] = TGraph;
        HardSyukka[HardIndex] = TSyukka;
        HardKaihatuhi[HardIndex] = TKaihatuhi;
        HardHiyouKeisu[HardIndex] = THiyouKeisu;
        HardLiceSaiko[HardIndex] = TLSaiko;
        HardLiceHatubai[HardIndex] = TLHatubai;
        HardLiceShikin[HardIndex] = TLShikin;
        // HardMax only grows. Refilling a lower slot leaves it unchanged, so loops bounded by
        // HardMax can meet disabled slots.
        if (HardIndex + 1 > HardMax)
        {
            HardMax = HardIndex + 1;
        }
        return HardIndex;
    }

    public void AddGaichu(int TPoint, int TNinki, string TName, int THiyou, int TKitai, int TTimeido, string TMemo)
    {
        GaichuNinki[GaichuMax] = TNinki;
        GaichuName[GaichuMax] = TName;
        GaichuHiyou[GaichuMax] = THiyou;
        GaichuKitai[GaichuMax] = TKitai;
        GaichuTimeido[GaichuMax] = TTimeido;
        GaichuMemo[GaichuMax] = TMemo;
        GaichuMax++;
    }

    public int AddSyain(int TPoint, int TSyurui, string TName, string TMiniName, int TFaceG, int TBodyG, int TBosyuP, int TKyuryo, int TKeiyaku, int TSpeed, int TTaikyu, int TPara0, int TPara1, int TPara2, int TPara3, int TSuperMax, int TJobType, int TJobMuchP, int TJobLebel0, int TJobLebel1, int TJobLebel2, int TJobLebel3, int TJobLebel4, int TJobLebel5, int TJobLebel6, int TJobLebel7, string TMemo)
    {
        // Here a free slot is marked by -1, not 0, and a new employee is marked 1. CallSyain uses
        // 2 for on-site and sets it back to 1 on leaving, so it never frees the slot.
        SyainIndex = -1;
        for (int slot = 0; slot < SyainEnabled.Length; slot++)
        {
            if (SyainEnabled[slot] == -1)
            {
                SyainIndex = slot;
                break;
            }
        }
        if (SyainIndex < 0)
        {
            return SyainIndex;
        }
        int index = SyainIndex;
        SyainPointIndex[TPoint] = index;
        SyainPoint[index] = TPoint;
        SyainSyurui[index] = TSyurui;
        SyainName[index] = TName;
        SyainMiniName[index] = TMiniName;
        SyainEnabled[index] = 1;
        // Face and body graphic numbers are narrowed to sbyte. In an unchecked context a value
        // such as 200 wraps to -56.
        SyainFaceG[index] = (sbyte)TFaceG;
        SyainBodyG[index] = (sbyte)TBodyG;
        SyainBosyuPoint[index] = TBosyuP;
        SyainSuperMax[index] = TSuperMax;
        SyainKyuryo[index] = TKyuryo;
        SyainKeiyaku[index] = TKeiyaku;
        SyainSpeed[index] = TSpeed;
        // Stored at ten times the given value, so 7 becomes 70. CallSyain copies this scaled value
        // to HumanTairyoku.
        SyainTaikyu[index] = TTaikyu * 10;
        SyainPara[index][0] = TPara0;
        SyainPara[index][1] = TPara1;
        SyainPara[index][2] = TPara2;
        SyainPara[index][3] = TPara3;
        // The fifth parameter slot always starts at 50 and has no argument.
        SyainPara[index][4] = 50;
        SyainJobType[index] = TJobType;
        SyainJobMuchP[index] = TJobMuchP;
        SyainJobLevel[index][0] = TJobLebel0;
        SyainJobLevel[index][1] = TJobLebel1;
        SyainJobLevel[index][2] = TJobLebel2;
        SyainJobLevel[index][3] = TJobLebel3;
        SyainJobLevel[index][4] = TJobLebel4;
        SyainJobLevel[index][5] = TJobLebel5;
        SyainJobLevel[index][6] = TJobLebel6;
        SyainJobLevel[index][7] = TJobLebel7;
        SyainMemo[index] = TMemo;
        // 本職のレベルは最低1
        if (SyainJobLevel[index][SyainJobType[index]] == 0)
        {
            SyainJobLevel[index][SyainJobType[index]] = 1;
        }
        // SyainMax is a high-water mark, like HardMax.
        if (index + 1 > SyainMax)
        {
            SyainMax = index + 1;
        }
        return SyainIndex;
    }

    public int AddObjec(int TSyurui, int TX, int TY, int TCX, int TCY, int TWX, int TWY, int TSY)
    {
        int result = -1;
        // A slot is free when ObjecEnabled is 0. The shared ObjecIndex field is left at the found
        // slot, or at -1 if none is free.
        ObjecIndex = -1;
        for (int slot = 0; slot < ObjecEnabled.Length; slot++)
        {
            if (ObjecEnabled[slot] == 0)
            {
                ObjecIndex = slot;
                break;
            }
        }
        // The found slot is returned even when TSyurui is negative, so callers can learn which
        // slot the next AddObjec would take without claiming it.
        result = ObjecIndex;
        // 種類が負なら空きを探すだけ
        if (ObjecIndex >= 0 && TSyurui >= 0)
        {
            ObjecSyurui[ObjecIndex] = TSyurui;
            ObjecEnabled[ObjecIndex] = 1;
            ObjecVisible[ObjecIndex] = 1;
            ObjecX[ObjecIndex] = TX;
            ObjecY[ObjecIndex] = TY;
            ObjecCX[ObjecIndex] = TCX;
            ObjecCY[ObjecIndex] = TCY;
            ObjecWX[ObjecIndex] = TWX;
            ObjecWY[ObjecIndex] = TWY;
            // ZX and ZY are always reset to 0 for a new object.
            ObjecZX[ObjecIndex] = 0;
            ObjecZY[ObjecIndex] = 0;
            ObjecSY[ObjecIndex] = TSY;
            if (ObjecIndex + 1 > ObjecMax)
            {
                ObjecMax = ObjecIndex + 1;
            }
        }
        // ObjecRefresh is raised on every call, including probes and full tables.
        ObjecRefresh = 1;
        return result;
    }

    // TMode 0:出社させる それ以外:退社させる
    public int CallSyain(int TMode, int TIndex, int TSyurui)
    {
        // Returns 0 on success and -1 when arriving fails for lack of a human, object or zisya
        // slot.
        int result = -1;
        // Overwrites the shared SyainIndex field with the caller's employee index.
        SyainIndex = TIndex;
        if (TMode == 0)
        {
            HumanIndex = -1;
            for (int slot = 0; slot < HumanEnabled.Length; slot++)
            {
                if (HumanEnabled[slot] == 0)
                {
                    HumanIndex = slot;
                    break;
                }
            }
            // Only probes for a free object slot, claiming nothing. The slot is actually taken
            // later by AddObjec(1, ...).
            ObjecIndex = AddObjec(-1, 0, 0, 0, 0, 0, 0, 0);
            if (HumanIndex >= 0 && ObjecIndex >= 0)
            {
                // Type 0 employees also need a zisya entry, which is free when ZisyaSyain is -1.
                // Only the first KaishaZisyaMax entries are searched.
                if (TSyurui == 0)
                {
                    ZisyaIndex = -1;
                    for (int zisya = 0; zisya < KaishaZisyaMax; zisya++)
                    {
                        if (ZisyaSyain[zisya] == -1)
                        {
                            ZisyaIndex = zisya;
                            break;
                        }
                    }
                }
                // Precedence gives (type 0 with a free zisya) or type 1 or type 2. Any other type,
                // or type 0 with no free zisya, claims nothing and returns -1.
                if (TSyurui == 0 && ZisyaIndex >= 0 || (TSyurui == 1 || TSyurui == 2))
                {
                    // 2 marks the employee as present in the office.
                    SyainEnabled[SyainIndex] = 2;
                    SyainHuman[SyainIndex] = HumanIndex;
                    if (TSyurui == 0)
                    {
                        // The employee, zisya and human records point at each other, and the leave
                        // branch relies on HumanZisya to free the zisya.
                        SyainZisya[SyainIndex] = ZisyaIndex;
                        ZisyaSyain[ZisyaIndex] = SyainIndex;
                        ZisyaYoyakuHonou[ZisyaIndex] = 0;
                        HumanZisya[HumanIndex] = ZisyaIndex;
                    }
                    HumanSyain[HumanIndex] = SyainIndex;
                    HumanSyurui[HumanIndex] = TSyurui;
                    // Nothing is claimed between the probe and this call, so AddObjec takes the
                    // same first free slot and leaves it in ObjecIndex. The link written next
                    // therefore points at the new object.
                    AddObjec(1, -999, 0, 0, 64, 16, 32, 30);
                    ObjecPoint[ObjecIndex] = HumanIndex;
                    HumanObjec[HumanIndex] = ObjecIndex;
                    HumanEnabled[HumanIndex] = 1;
                    HumanFaceG[HumanIndex] = SyainFaceG[SyainIndex];
                    HumanBodyG[HumanIndex] = SyainBodyG[SyainIndex];
                    HumanStop[HumanIndex] = 1;
                    HumanMode[HumanIndex] = 0;
                    HumanWalkLong[HumanIndex] = 0;
                    HumanTime[HumanIndex] = 0;
                    HumanAnime[HumanIndex] = 0;
                    HumanState[HumanIndex] = 0;
                    // The human starts with the employee's scaled stamina.
                    HumanTairyoku[HumanIndex] = SyainTaikyu[SyainIndex];
                    HumanGoHome[HumanIndex] = 0;
                    HumanDevProcess[HumanIndex] = 0;
                    HumanSitChair[HumanIndex] = 0;
                    HumanReaction[HumanIndex] = 0;
                    HumanWait[HumanIndex] = 0;
                    HumanMeetMode[HumanIndex] = 0;
                    HumanRequestMax[HumanIndex] = 0;
                    HumanMeetSyain[HumanIndex] = 0;
                    for (int average = 0; average < HumanAverageX[HumanIndex].Length; average++)
                    {
                        HumanAverageX[HumanIndex][average] = 0;
                        HumanAverageY[HumanIndex][average] = 0;
                    }
                    // Every arrival starts and aims at the door point, and NextTarget is then
                    // called from there.
                    HumanNowPoint[HumanIndex] = POINT_DOOR;
                    HumanGoalPoint[HumanIndex] = POINT_DOOR;
                    NextTarget(HumanNowPoint[HumanIndex], HumanIndex, 0);
                    if (HumanIndex + 1 > HumanMax)
                    {
                        HumanMax = HumanIndex + 1;
                    }
                    if (ObjecIndex + 1 > ObjecMax)
                    {
                        ObjecMax = ObjecIndex + 1;
                    }
                    result = 0;
                }
            }
        }
        else
        {
            // Leaving reverses arrival: the employee's desk is cleared, the object and human slots
            // are freed for reuse, and any balloon and ball timers stop. The employee must
            // currently have a human and a desk, because SyainHuman and SyainMyDesk are used as
            // indexes.
            HumanIndex = SyainHuman[SyainIndex];
            DeskSyain[SyainMyDesk[SyainIndex]] = -1;
            ObjecEnabled[HumanObjec[HumanIndex]] = 0;
            HumanEnabled[HumanIndex] = 0;
            HumanFukiTime[HumanIndex] = 0;
            HumanBallTime[HumanIndex] = 0;
            SyainGoalHome[SyainIndex] = 0;
            SyainZisya[SyainIndex] = -1;
            // Only type 0 humans hold a zisya entry, so only they release one.
            if (HumanSyurui[HumanIndex] == 0)
            {
                ZisyaSyain[HumanZisya[HumanIndex]] = -1;
            }
            // The status goes back to 1, meaning registered but absent. AddSyain does not treat
            // this slot as free because it looks for -1.
            SyainEnabled[SyainIndex] = 1;
            result = 0;
            ObjecRefresh = 1;
        }
        return result;
    }
}

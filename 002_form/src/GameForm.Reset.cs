/*
 * Resets a game form's state and sets up its drawing surfaces. ResetInstance gives the form's
 * counters, flags, tables and image references their starting values. Most become zero, empty,
 * null or a fresh fixed-size array, and a few get literal tables or nonzero defaults. Init runs
 * the base setup, then sets the scale, orientation and state. It builds an offscreen that takes
 * its size from GameScreenLayout and its contents from RenderGameScreen, and it registers a timer
 * task and a logout listener. RenderGameScreen clamps the scale, may return without drawing, and
 * otherwise draws objects through a clipped, horizontally centred origin. InitOffscreen rebuilds
 * the offscreen image and graphics held in apdat_, then calls ResetOffscreen to set the cached
 * camera position to int.MaxValue.
 */
using System;
using bririlin.unity.ui;
using BririlinLibrary.bririlin.unity.ui;
using System.Collections.Generic;
using java.util;
using bririlin.unity.graphics;

namespace form
{
    public partial class GameForm
    {
        /// <summary>
        /// Returns the form to its starting state by plain assignment and never reads an earlier
        /// field value, so it gives the same result on a fresh or a used instance. Arrays are
        /// replaced with new ones rather than cleared, so code still holding a reference to an old
        /// array keeps the old contents. Counters such as the ...Max and ...Index fields are reset
        /// next to the arrays they count, so a count of 0 and zeroed contents go together.
        /// </summary>
        public void ResetInstance(){
            // Input, error and device-name state start blank. Numbers become 0 and strings become
            // string.Empty rather than null, so string operations on them right after a reset do
            // not meet a null.
            ScratchpadKeyDown		=0;
            ScratchChangeMode		=0;
            ErrorMessage	= string.Empty;
            ErrorTime		=0;
            KisyuName	= string.Empty;
            // DebugVisKage and DebugHumanDirec are the only fields in this debug block that start
            // at 1; the rest start at 0.
            DebugVisKage				=1;				/* 先行マップ描画フラグ（デバッグ用） */
            PaintNow				=0;				/* 描画中フラグ */
            DebugBodyIndex			=0;				/* 体番号（デバッグ用） */
            DebugFaceIndex			=0;				/* 顔番号（デバッグ用） */
            DebugVisNumber			=0;				/* 描画有効ナンバー（デバッグ用） */
            DebugVisSyurui			=0;				/* 描画種類（デバッグ用） */
            DebugHumanDirec			=1;				/* 方向（人間の方向など、本当に管理ねぇ…） */
            DebugHumanMode			=0;				/* 方向（人間の方向（実験用） */
            DebugTargetPaint		=0;				/* 表示割合（０〜８） */
            DebugDrawMax            =0;                /* マップ描画から見えない場所は外す */

            BodyFaceMax				=0;
            // BodyFace is rebuilt through JTool.MakeArray with the sizes 64 and 14 for a two-level
            // int array, and BodyFaceMax just above goes back to 0 with it.
            BodyFace= JTool.MakeArray<int[][]>(new int[]{64,14});
            SaveVersion				=0;				/* セーブファイルバージョン */
            ResourceVersion			=0;				/* リソースバージョン（ダウンロード指示用） */
            GameSpeed				=0;				/* ゲーム速度(0-4) */
            DebugBackForm			=0;				/* すぐ戻る(0-3) */
            DebugEventX				=0;				/* 表示位置ハミ出し量X */
            DebugHikkosiX			=0;				/* 引っ越しX位置 */
            DebugFormY				=0;				/* プロジェクトウィンドウY座標 */
            DebugStatusY			=0;				/* ステータス表示座標 */
            DebugZougakuX			=0;				/* 増額表示X座標 */
            DebugNextDendo			=0;				/* 再次回転1以上の場合、0で再初期化 */
            DebugKumiX				=0;				/* 開発指示前の初期位置X */
            DebugKumiY				=0;				/* 開発指示前の初期位置Y */
            DebugKumiFormY			=0;				/* 開発指示前のフォームY */

            // DebugMode gets five slots and DM_On gets ten; as new int arrays, their slots all
            // start at 0.
            DebugMode= new int[5];				/* デバッグ用モードメニューを表示しておくモード設定 */
            DM_On= new int[10];					/* 追加変数１ｂｙ問い合わせ */

            // The two record slots run in parallel across KirokuName, KirokuSuzi and
            // KirokuTouroku, one index per record. Names start as the literal "なし" rather than
            // empty, while the numbers start at 0.
            KirokuName = new String[] { "なし", "なし" };	/* 本倉記録　社名 */
            KirokuSuzi = new int[]{0,0};		/* 本倉記録　数字(千人) */
            KirokuTouroku = new int[]{0,0};	/* 本倉記録　登録年月 */
            KirokuHoukouPoint		=0;				/* 本倉記録　汎用ポイント */
            // KirokuZyanruLevel has 24 slots, the same size as the Zyanru genre tables below, and
            // KirokuNaiyoLevel has 96, the same size as the Naiyo tables. A genre or content index
            // that fits one table therefore fits its record table too.
            KirokuZyanruLevel= new int[24];		/* 本倉記録　ジャンルレベル */
            KirokuNaiyoLevel= new int[96];		/* 本倉記録　ゲーム内容レベル */

            /*--------------------------------------------------------------------*/
            /* フォームワーク宣言   													*/
            /*--------------------------------------------------------------------*/


            PanelMode				=0;				/* インフォメーション呼び出しＰＡＮＥＬモード */
            // The key-animation counter and the double-confirm counter both start at 0, next to
            // PanelMode at 0.
            KeyAnimeT				=0;				/* キー描写用アニメーションカウンタ */
            KeyNext107				=0;				/* 確認キー２回だと強制２個飛ばし */

            TextMax					=0;				/* 今現在のテキスト最大 */
            SoftLabel1				= string.Empty;	/* ソフトキーラベル１番のテキスト */
            SoftLabel2				= string.Empty;	/* ソフトキーラベル２番のテキスト */
            // WalkGraphList is a four-entry cycle, 0,1,0,2, in which 0 returns between the other
            // two values. WalkAnime further down has the same shape with 0,2,0,3.
            WalkGraphList= new int[]{0,1,0,2};	/* 歩行グラフ登録 */

            // The form timers and FormUnload restart at 0 together with the balloon count FukiMax.
            // The three Fuki position arrays share 64 slots, so any balloon index must stay in 0
            // to 63.
            FormTime				=0;
            FormTime2				=0;
            FormUnload				=0;
            FukiMax					=0;				/* 吹き出しの数 */
            FukiCX= new int[64];					/* 位置（月日） */
            FukiCY= new int[64];					/* 位置（経過日） */
            FukiWX= new int[64];					/* 位置（内容） */

            // Unlike most fields here, the calendar values start nonzero: TimeDay at 12,
            // TimeDayWidth at 140, TimeWeekHanbai at 10 and GameEndYear at 20. TimeHour starts at
            // 0.
            TimeDay					=12;				/* ３ヶ月は90日 */
            TimeHour				=0;				/* 24で日付が変わる */
            TimeDayWidth			=140;				/* ３ヶ月の１部分の長さ */
            TimeWeekHanbai			=10;				/* 週に一度ソフト発売日が回ってくる */
            GameEndYear				=20;				/* エンディングになる年数				*/
            NewsDay					=0;				/* ニュース表示の日付 */
            NewsTitle				= string.Empty;	/* ニュース表示の文章 */
            NewsMode				=0;				/* ニュース表示モード */
            NewsNextMode			=0;				/* ニュース表示モードゼンカイキオク */

            KaiwaHumanSetIndex		=0;				/* キャラクターコピーバッファ設定場所 */
            KaiwaHumanSetMax		=0;
            KaiwaHumanSetName= new string[16];		/* キャラクター名 */
            KaiwaHumanSetFaceG= new int[16];		/* 顔グラフ */
            KaiwaHumanSetBodyG= new int[16];		/* 体グラフ */
            KaiwaMax				=0;				/* 会話の行数 */
            KaiwaTime				=0;				/* 会話のフレームタイマー */
            KaiwaPage				=0;				/* 表示する行 */
            KaiwaFaceG				=0;				/* 顔グラフ */
            KaiwaBodyG				=0;				/* 体グラフ */
            KaiwaMoforiForm			=0;				/* もとに戻るフォーム */
            KaiwaNextAction			=0;				/* 会話の次行動 */
            // KaiwaNextNews starts at -1, which is outside every array's index range, rather than
            // 0, which would be a valid index. The other Kaiwa fields start at 0 or empty.
            KaiwaNextNews			=-1;				/* 次に進行するニュース */
            KaiwaNextShikin			=0;				/* 次に進行する資金変動 */
            KaiwaNextShikinMode		=0;				/* 次に進行する資金変動モード */
            KaiwaName				= string.Empty;	/* 話者名 */
            // KaiwaLine holds 64 conversation lines, counted by KaiwaMax. A new string array
            // starts with null entries, not string.Empty, so reading an unfilled line gives null.
            KaiwaLine= new string[64];				/* 話文章 */

            /*--------------------------------------------------------------------*/
            /* ゲーム世界宣言   													*/
            /*--------------------------------------------------------------------*/
            ObjecMax				=0;				/* 今現在のオブジェクト総数 */
            ObjecRefresh			=0;
            ObjecIndex				=0;				/* リスト登録場所検索用 */
            // The map object table is a set of parallel 128-slot arrays, from ObjecX through
            // TargetY, that share one object index. ObjecMax and ObjecIndex restart at 0, and any
            // object index must stay in 0 to 127 for all of them.
            ObjecX= new int[128];					/* マップオブジェクト座標 */
            ObjecY= new int[128];
            ObjecCX= new int[128];					/* カーソル登録 */
            ObjecCY= new int[128];
            ObjecWX= new int[128];					/* 移動先座標 */
            ObjecWY= new int[128];
            ObjecZX= new int[128];					/* 作って欲しい座標 */
            ObjecZY= new int[128];
            ObjecSY= new int[128];					/* 実座標*/
            ObjecEnabled= new int[128];					/* 有無 */
            ObjecVisible= new int[128];					/* 表示状態 */
            ObjecUpDown= new int[128];					/* 移動方向 */
            ObjecSyurui= new int[128];					/* 種類 */
            ObjecAnime= new int[128];					/* アニメーション */
            ObjecPoint= new int[128];					/* ポイント */
            TargetX= new int[128];					/* 有効ターゲット場所 */
            TargetY= new int[128];

            // OfficeZisyaMax and OfficeHikkosiHiyou are three-entry tables filled with literal
            // values rather than zeros, so they already hold data right after a reset. The third
            // moving-cost entry is 0.
            OfficeZisyaMax= new int[]{5,7,9};			/* 物件毎の座席配置可能数 */
            OfficeHikkosiHiyou= new int[]{ 6000,25000,0};		/* 引っ越し費用の値段 */
            OfficeObjecMax			=0;				/* 物件にあるオブジェクトの数 */
            OfficeObjecList= new int[64];
            // HoukouPointNow starts at 0 against a HoukouPointMax of 12, and HoukouPoint gets
            // eight zeroed slots.
            HoukouPointNow			=0;				/* 汎用ポイント現在値 */
            HoukouPointMax			=12;				/* 汎用ポイント最大値 */
            HoukouPoint= new int[8];
            // The Dex panel fields and timers restart at 0, and DexZyusyoGame gets five zeroed
            // slots.
            DexIndex				=0;				/* 管理ルーチン */
            DexGuest				=0;				/* ゲストパネル表示 */
            DexSaikoTime			=0;				/* 最高人気調査タイマー */
            DexTaisyoMode			=0;
            DexPanelMode			=0;				/* 大会パネル表示モード */
            DexRndIndex				=0;				/* ランダムインデックス（順番固定） */
            DexPanelTime			=0;				/* 大会パネルホームに戻る時間 */
            DexZyusyoGame= new int[5];					/* 受賞作品 */

            // TaisyoCorpName and TaisyoCorpMaker share 64 slots per maker index. Both maker counts
            // return to 0, and the name entries start as null.
            TaisyoCorpMax			=0;				/* 現在の現行機メーカー数  */
            TaisyoMotoCorpMax		=0;				/* 現行機メーカー数  */
            TaisyoCorpName= new string[64];		/* 社名  */
            TaisyoCorpMaker= new string[64];		/* 本体名  */
            // The game-show timers and figures start at 0, and GameDexSpot gets four zeroed slots.
            GameDexTime				=0;				/* ゲームショー用タイマー */
            GameDexEndTime			=0;				/* ゲームショー用終了予定タイマー */
            GameDexHuman			=0;				/* ゲームショー用人人 */
            GameDexNinki			=0;				/* ゲームショー用人気 */
            GameDexTimeido			=0;				/* ゲームショー用納期 */
            GameDexSaiko			=0;				/* ゲームショー用納期 */
            GameDexSpot= new int[4];

            HumanDexMax				=0;
            // 32 sizes every per-visitor array here and in several later blocks; those
            // arrays must keep the same length because they share one index.
            HumanDexX= new int[32];			/* 人物座標 */
            HumanDexY= new int[32];
            HumanDexPX= new int[32];		/* 人物前回座標 */
            HumanDexPY= new int[32];
            HumanDexFaceG= new int[32];		/* 顔グラフ */
            HumanDexBodyG= new int[32];		/* 体グラフ */
            HumanDexMode= new int[32];		/* なにもしない・観覧する */
            HumanDexTime= new int[32];		/* 動作変更用タイマー */
            HumanDexFukiIndex= new int[32];	/* 吹き出しリストインデックス */
            HumanDexFukiTime= new int[32];	/* 吹き出しタイマー */
            HumanDexDegree= new int[32];	/* 向き */
            HumanDexAnime= new int[32];		/* 歩行アニメーション */
            HumanDexWalk= new int[32];		/* 歩行距離 */
            HumanDexSpot= new int[32];		/* 観覧スポットインデックス */

            // The desk tables hold 50 slots each and run in parallel: DeskSyain, DeskObjec,
            // ChairMainObjec, ChairSubObjec and PCObjec share one desk index. DeskMoto and
            // DeskSaki restart at 0.
            DeskMoto				=0;				/* もとの机 */
            DeskSaki				=0;				/* 異動後の机 */
            DeskSyain= new int[50];
            DeskObjec= new int[50];
            ChairMainObjec= new int[50];			/* イス本体 */
            ChairSubObjec= new int[50];				/* 背もたれ */
            PCObjec= new int[50];					/* マシン類 */

            // InfoMode and InfoList keep 32 slots each, and InfoMax and InfoIndex restart at 0.
            // InfoLock also returns to 0, which by its own comment is below the lock threshold of
            // 1.
            InfoMax					=0;				/* 登録されたメッセージ数 */
            InfoTime				=0;
            InfoLock				=0;				/* ロック(1以上でロック) */
            InfoKeyFlag				=0;				/* 表示更新フラグ */
            InfoIndex				=0;
            InfoMode= new int[32];
            InfoList= new int[32];

            // KaikoMode returns to 0, the value its comment gives for enabled. The hiring list
            // KoyoList keeps 64 slots, with its count and the current staff position at 0.
            KaikoMode				=0;				/* 有効（０）か廃止（１）か */
            KoyoSyainIndex			=0;				/* 採用処理中の社員場所 */
            KoyoListMax				=0;				/* 社員リストの数 */
            KoyoList= new int[64];					/* 社員リスト */

            // The recruiting tables hold ten entries per recruiting kind, indexed together across
            // BosyuName, BosyuMemo, BosyuEnabled, BosyuHiyou and BosyuDay.
            BosyuMax				=0;				/* 募集求人情報の数 */
            BosyuIndex				=0;
            BosyuKetteiIndex		=0;
            BosyuKetteiDay			=0;				/* 募集合格期日 */
            BosyuName= new string[10];			/* 募集区分名称 */
            BosyuMemo= new string[10];				/* メモ */
            BosyuEnabled= new int[10];				/* ポイント */
            BosyuHiyou= new int[10];				/* 費用 */
            BosyuDay= new int[10];					/* 投入期間 */

            /*--------------------------------------------------------------------*/

            JobTypeMax				=0;				/* 役職種類の数 */
            // JobTypeName and JobTypePoint hold ten job types. JobTypeLevel and JobTypeParaPer are
            // built through JTool.MakeArray with a first size of 10 to match, and second sizes of
            // 6 and 4.
            JobTypeName= new string[10];			/* 役職名称 */
            JobTypePoint= new int[10];				/* 役職ポイント */
            JobTypeLevel= JTool.MakeArray<int[][]>(new int[]{10,6});	/* 必要ジョブレベル */
            JobTypeParaPer= JTool.MakeArray<int[][]>(new int[]{10,4});	/* 役職補正級 */

            JobLevelMax				=0;				/* ジョブレベルの種類数 */
            // JobLevelPoint takes three sizes, 8, 4 and 4. Its first size equals the eight columns
            // each staff member has in SyainJobLevel below.
            JobLevelPoint= JTool.MakeArray<int[][][]>(new int[]{8,4,4});

            LevelUpData= new int[6];				/* 上昇した時に出るデータ */
            // LevelUpData gets six zeroed slots, and LevelSuperUp returns to 0 beside it.
            LevelSuperUp			=0;				/* 上昇幅拡大中フラグ */

            /*--------------------------------------------------------------------*/

            ChosenHiyou				=0;				/* 抽選費用増大分 */
            // The lottery fields, from the cost increase to the explosion value, all restart at 0.
            ChosenData				=0;				/* サイコロ結果 */
            ChosenMode				=0;				/* 抽選モード */
            ChosenSuccessOK			=0;				/* 抽選成功ok */
            ChosenSuccessPer		=0;				/* 抽選成功確立 */
            ChosenPoint				=0;				/* 抽選用パラメータ */
            ChosenBomb				=0;				/* 抽選 爆発度 */

            /*--------------------------------------------------------------------*/

            SyainMax				=0;				/* 社員(兼ワーク)の数 */
            // Staff data is a set of parallel tables with 96 slots per staff index, from
            // SyainPoint through SyainHiyou. This includes the two-level SyainJobLevel, SyainPara
            // and SyainEduPara, whose first size is also 96. SyainMax and SyainIndex restart at 0.
            SyainIndex				=0;
            SyainPoint= new int[96];
            SyainPointIndex= new int[96];				/* 抽選中のポイントの位置 */
            SyainName= new string[96];				/* 社員名称			７文字まで */
            SyainMiniName= new string[96];			/* 短縮社員名称		３文字まで */
            SyainMemo= new string[96];				/* 社員メモ			10文字まで */
            SyainEnabled= new int[96];				/* 有無 */
            SyainZisya= new int[96];				/* 自社かどうか */
            SyainSyurui= new int[96];				/* 社員の種類 */
            // Staff face and body graphics are stored as sbyte, so a stored value must fit in -128
            // to 127. The Human and Kaiwa graphics fields are int.
            SyainFaceG= new sbyte[96];				/* 顔グラフ */
            SyainBodyG= new sbyte[96];				/* 体グラフ */
            SyainSuperMax= new int[96];				/* 必殺技のステータスの個数 */
            SyainKyuryo= new int[96];				/* 給料 */
            SyainSpeed= new int[96];				/* 仕事速度(0-7 良くなるほど少なくなる) */
            SyainTaikyu= new int[96];				/* 体力(0-1000) */
            SyainJobType= new int[96];				/* 役職ポイント */
            SyainBosyuPoint= new int[96];			/* 採用ポイント   */
            SyainKeiyaku= new int[96];				/* 契約期間 */
            SyainHuman= new int[96];				/* 人間登録 */
            SyainJobMuchP= new int[96];				/* 課長無視のポイント */
            SyainMyDesk= new int[96];				/* 自分デスク */
            // SyainJobLevel takes sizes 96 and 8, while SyainPara and SyainEduPara both take 96
            // and 5, so a parameter column index used on one of those two also fits the other.
            SyainJobLevel= JTool.MakeArray<int[][]>(new int[]{96,8});	/* プロジェクト補正値 */
            SyainGoalHome= new int[96];				/* 帰宅目標地点（出社・帰宅兼用 0 or 1） */
            SyainPara= JTool.MakeArray<int[][]>(new int[]{96,5});	/* 能力値 体力は給料に影響しない */
            SyainEduPara= JTool.MakeArray<int[][]>(new int[]{96,5});	/* 研修効果 */
            SyainHiyou= new int[96];				/* 追加給料（※毎年給料が増えていくと、ゲームがつまんない） */

            /*--------------------------------------------------------------------*/
            /* 外注宣言 */
            /*--------------------------------------------------------------------*/

            GaichuUpEnd				=0;				/* 上昇アニメ終了フラグ */
            // The outsourcing animation flags and the status-bar comment restart at 0 and empty.
            // The six GaichuUp and GaichuPara arrays share 32 slots.
            GaichuColorRed			=0;				/* 赤色フッキアニメーションフラグ */
            GaichuSyurui			=0;				/* 処理内容（供与・回収・養成） */
            GaichuFuki				=0;				/* 吹き出し発言 */
            GaichuComment			= string.Empty;	/* ステータスバーに表示する */

            GaichuUpY= new int[32];
            GaichuUpTime= new int[32];
            GaichuUpMode= new int[32];
            GaichuUpPara= new int[32];
            GaichuParaPlus= new int[32];
            GaichuParaTime= new int[32];

            // The Gaichu per-person tables have 96 slots, the same as the Syain tables. A staff
            // index copied into GaichuName or GaichuMemo, as their comments describe, therefore
            // fits both.
            GaichuMax				=0;				/* 外注登録 */
            GaichuNinki= new int[96];				/* 人気 */
            GaichuName= new string[96];				/* 名前(copy SyainName) */
            GaichuHiyou= new int[96];				/* 費用のバックアップ */
            GaichuKitai= new int[96];				/* 期待度 */
            GaichuTimeido= new int[96];				/* 時間度 */
            GaichuMemo= new string[96];				/* メモ(copy SyainMemo) */

            // The seat-reservation tables hold 12 slots, and the three visitor tables hold two
            // slots each.
            ZisyaIndex				=0;				/* 計算用 */
            ZisyaSyain= new int[12];				/* 座席予約用自社社員 */
            ZisyaYoyakuHonou= new int[12];				/* 座席予約用本倉最初からしかフラグ */
            VisitorHuman= new int[2];				/* 来客者用 */
            VisitorMode= new int[2];				/* 来客者用 */
            VisitorTime= new int[2];				/* 来客者用 */

            // GameZinko and ZinkoHenka are both built with sizes 6 and 2, and FanHenkaPlus with
            // 32, 5 and 2. FanHenkaMax counts its entries from 0.
            ZinkoBackForm			=0;				/* 陣工本倉元形態 */
            GameKakoZinko			=0;				/* 本倉記録 */
            GameZinko= JTool.MakeArray<int[][]>(new int[]{6,2});	/* ゲーム開始時陣工 */
            HenkaMode				=0;				/* 陣工報告書オープンフラグ */
            ZinkoHenka = JTool.MakeArray<int[][]>(new int[] { 6, 2 });	/* 陣工変化モード（増増増減増増半） */

            FanHenkaMax				=0;				/* リスト数 */
            FanHenkaPlus = JTool.MakeArray<int[][][]>(new int[] { 32, 5, 2 });

            // Company state starts at zeros and empty strings, except KaishaBestGameName, which
            // starts as a literal text rather than string.Empty.
            KaishaName				= string.Empty;	/* 会社名 */
            KaishaZisyaMax			=0;				/* 現在の座席数 */
            KaishaProjectMax		=0;				/* 現在のソフト本数 */
            KaishaNinki				=0;				/* 現在の会社観察者数 */
            KaishaOffice			=0;				/* オフィス種類 */
            KaishaPC				=0;				/* PC種類 */
            KaishaDesk				=0;				/* 机種類 */
            KaishaChair				=0;				/* イス種類 */
            KaishaData				=0;				/* 開発データ */
            KaishaHardMax			=0;				/* ゲーム機発売数 */
            KaishaFanMax			=0;				/* 登録者数 */
            KaishaUriage			=0;				/* 総売上 */
            KaishaHoukouData= new int[8];			/* 汎用データ */
            KaishaHatubai			=0;				/* 次の決算時に発売予定だった数 */
            KaishaDendou			=0;				/* 伝道 */
            KaishaBestGameName		= "発売ｹﾞｰﾑなし";	/* 最高売上ゲーム */
            KaishaBestGameHonsu		=0;				/* 最高売上本数 */
            KaishaBestMax			=0;				/* 受賞名簿 */
            // The award list keeps ten slots in parallel across KaishaBestName, KaishaBestHonsu
            // and KaishaBestProject, with KaishaBestMax and BestListMax at 0.
            BestListMax				=0;				/* 受賞ランキング数 */
            KaishaBestName= new string[10];			/* 受賞ゲーム名 */
            KaishaBestHonsu= new int[10];			/* 受賞本数 */
            KaishaBestProject = new int[10];			/* 受賞ランキング番号 */

            /**************************************************************/
            /* 最高記録更新								*/

            KaishaParaBest = new int[7];				/* パラメータ最高記録 */
            // KaishaParaBest and NewParaBest share seven slots per parameter. This equals the
            // seven rows of ParaTime and the seven slots of ParaHonou further down.
            NewParaBest			= new int[7];				/* パラメータ上昇値 */

            /**************************************************************/
            /* ゲームの作成の宣言   */
            /**************************************************************/
            /**************************************************************/
            /* 補正マシン保持							*/

            HousinMax				=0;
            // The hardware-part tables for Housin, CPU, Media and Keitai keep six slots per entry,
            // and each group's count restarts at 0 just before its arrays.
            HousinNameOLD= new string[6];
            HousinMemo= new string[6];
            HousinHiyou= new int[6];

            /**************************************************************/
            /* ＣＰＵ保持							*/

            CPUMax					=0;
            CPUName= new string[6];
            CPUHiyou= new int[6];
            CPUDevPoint= new int[6];
            CPUNinki= new int[6];

            /**************************************************************/
            /* メディア保持							*/

            MediaMax				=0;
            MediaName= new string[6];
            MediaHiyou= new int[6];
            MediaDevPoint= new int[6];
            MediaNinki= new int[6];

            /**************************************************************/
            /* マシン形態保持							*/

            KeitaiMax				=0;
            KeitaiName= new string[6];
            KeitaiHiyou= new int[6];
            KeitaiDevPoint= new int[6];
            KeitaiNinki= new int[6];

            /**************************************************************/
            /* 開発指示の宣言   */
            /**************************************************************/

            KikakuMax				=0;
            // The development-planning fields all start at 0 except KikakuSigotoMax, which starts
            // at 1.
            KikakuHiyou				=0;
            KikakuHard				=0;
            KikakuZyanru			=0;
            KikakuNaiyo				=0;
            KikakuCPU				=0;
            KikakuMedia				=0;
            KikakuKeitai			=0;
            KikakuSigotoNow			=0;
            KikakuSigotoMax			=1;
            KikakuProject			=0;
            KikakuStartDay			=0;
            KikakuMode				=0;				/* プロジェクト状態（企画開始・企画終了・発売延期）*/
            KikakuSeries			=0;				/* シリーズ続編かオリジナルか */
            KikakuZyuchu			=0;				/* 受注かどうか */
            KikakuNobitaZyuchu		=0;				/* のび太だから受注かどうか */
            KikakuHousin			=0;
            KikakuStopTime			=0;				/* プロジェクトを止めてる時間 */
            // The per-plan arrays start zeroed: four new-hardware values, twenty current and
            // twenty previous event timings, and sixteen ability slots. KikakuDevSyain is a 3 by 3
            // table built through JTool.MakeArray.
            KikakuNewHardPara= new int[4];
            KikakuEventTime= new int[20];				/* 現在のパラメータ変化値 */
            KikakuZenkaiTime= new int[20];			/* 前回のパラメータ変化値 */

            KikakuDevelop				=0;			/* 開発ポイント */
            KikakuHonouYoyaku			=0;			/* 本倉最初から希望かどうか */
            KikakuPara= new int[16];					/* 活かされる能力値 */
            KikakuDevSyain= JTool.MakeArray<int[][]>(new int[]{3,3});				/* 開発人数 */

            KikakuRenzokuZyanru				=0;
            KikakuRenzokuNaiyo				=0;
            KikakuRenzokuSyain				=0;	/* 企画連続継続モードは（記憶しておく） */

            // The key-tapping upgrade fields start at 0, including KikakuUpMode. Its comment gives
            // -1 as the value that hides the display, so a reset leaves it at 0, not in the hidden
            // case.
            KikakuUpPara				=0;			/* 上昇パラメータ種類 */
            KikakuUpTime				=0;			/* 上昇フレームカウンタ */
            KikakuUpRizumu				=0;			/* リズム（連打の限界時間） */
            KikakuUpWait				=0;			/* 最初のキー反応を受け付ける時間 */
            KikakuUpEnd					=0;			/* 汎用終了フラグ */
            KikakuUpKaisu				=0;			/* 上昇に必要なキー回数 */
            KikakuUpNext				=0;			/* 上昇済みポイント */
            KikakuUpMode				=0;			/* On成功失敗On Off表示（-1なら表示無し） */
            KikakuUpPower				=0;			/* 上昇力（キー成功に従って上がっていく) */

            // ParaTime takes sizes 7 and 3. Its comment names three states per parameter, and
            // KikakuItemTimeP keeps 16 slots like KikakuPara.
            ParaTime = JTool.MakeArray<int[][]>(new int[] { 7, 3 });			/* 通常・拡大中・強力中 */
            ParaHonou= new int[7];				/* パラメータ本来数値 */
            KikakuItemTimeP= new int[16];			/* 充実発動時間 */


            /**************************************************************/
            /* 案件の宣言   */
            /**************************************************************/

            AnkenMax				=0;
            // The project tables share 64 slots per project index, including the two-level
            // AnkenPara built with sizes 64 and 4. AnkenMax restarts at 0.
            AnkenName= new string[64];				/* 案件の名称 */
            AnkenMemo= new string[64];				/* メモ */
            AnkenPoint= new int[64];				/* 有無 */
            AnkenPointIndex= new int[64];				/* 案件選択中のポイントの位置 */
            AnkenHousyu= new int[64];				/* 案件の募集配分 */
            AnkenOffice= new int[64];				/* 案件の１日あたり提出ノルマ */
            AnkenSimekiri= new int[64];				/* 案件の〆切期間 */
            AnkenNokoriDay= new int[64];				/* 案件の残り人数 */
            AnkenGetData= new int[64];				/* 案件の取得データ */
            AnkenFace= new int[64];				/* 相手顔 */
            AnkenBody= new int[64];				/* 相手体 */
            AnkenKaisu= new int[64];				/* 提出回数 */
            AnkenPara= JTool.MakeArray<int[][]>(new int[]{64,4});				/* 案件の４能力振り分け数値 */
            AnkenNextDay= new int[64];			/* 案件を募集し終わった日時  */

            /**************************************************************/
            /* 宣伝の宣言   */
            /**************************************************************/

            SendenMax				=0;
            // The advertising tables share 16 slots per entry. SendenZinkoMax and SendenZinkoPlus
            // both take sizes 16, 5 and 2, so one index triple addresses both.
            SendenIndex				=0;
            SendenName= new string[16];				/* 名称 */
            SendenPoint= new int[16];				/* ポイント */
            SendenOffice= new int[16];				/* オフィス関連ポイント */
            SendenHiyou= new int[16];				/* 費用追加分 */
            SendenBonusUpPer= new int[16];				/* プロジェクトボーナスUP発生率 */
            SendenKikakuTimeiUp= new int[16];				/* プロジェクトはえ〜ね〜UP発生率 */
            SendenKikakuTimeiMax= new int[16];				/* 最大値 */
            SendenZinkoMax = JTool.MakeArray<int[][][]>(new int[] { 16, 5, 2 });				/* 最小単位誰々が|最大単位誰から（演出に使います） */
            SendenZinkoPlus = JTool.MakeArray<int[][][]>(new int[] { 16, 5, 2 });			/* 増減分 */

            /**************************************************************/
            /* 教育の宣言   */
            /**************************************************************/

            EduNewNaiyo				= string.Empty;		/* 教育の新章区切り(最大256個) */
            // The training tables share 16 slots, and EduPlus and EduPMax are built with sizes 16
            // and 5. EduNewNaiyo starts empty.
            EduMax					=0;
            EduIndex				=0;
            EduName= new string[16];				/* 名称 */
            EduPoint= new int[16];					/* ポイント */
            EduOffice= new int[16];				/* オフィス関連ポイント */
            EduGraph= new int[16];				/* 教育アニメーションパターン */
            EduHiyou= new int[16];				/* 費用追加分 */
            EduSuperRnd= new int[16];				/* 上昇幅拡大抽選 */
            EduPlus = JTool.MakeArray<int[][]>(new int[] { 16, 5 });				/* パラメータ加算分 */
            EduPMax = JTool.MakeArray<int[][]>(new int[] { 16, 5 });				/* パラメータ加算分合計値 */

            /**************************************************************/
            /* 設備の購買の宣言   */
            /**************************************************************/

            ItemMax					=0;
            // The equipment tables share 16 slots per item. ItemMax, ItemIndex and ItemKounyuMax
            // restart at 0.
            ItemIndex				=0;				/* 購入予定リスト */
            ItemRaikyakuRndGo			=0;				/* 来年企画の会社ランダム */
            ItemKounyuMax				=0;				/* 購入中の設備数（回転用） */
            ItemName= new string[16];				/* 名称 */
            ItemMemo= new string[16];				/* メモ */
            ItemPoint= new int[16];				/* ポイント */
            ItemPointIndex= new int[16];				/* 案件選択中のポイントの位置 */
            ItemHave= new int[16];				/* 所持状態 */
            ItemDevMode= new int[16];				/* 開発中モード */
            ItemHeruka= new int[16];				/* 設備の値下がり度合い */
            ItemHiyou= new int[16];				/* 設備の維持費 */
            ItemData= new int[16];					/* 設備のデータ */

            /**************************************************************/
            /* 受注の宣言   */
            /**************************************************************/

            ZyuchuMax				=0;
            // The order tables share 32 slots per order, and ZyuchuPara takes sizes 32 and 5.
            ZyuchuIndex				=0;
            ZyuchuEnabled= new int[32];				/* 有無 */
            ZyuchuAnken= new int[32];					/* 案件NO */
            ZyuchuHousyu= new int[32];				/* 募集方法 （以下処理系は、案件から流用）*/
            ZyuchuSimekiri= new int[32];				/* 〆切期間 */
            ZyuchuSimeNobi= new int[32];				/* 〆切延長日数 */
            ZyuchuNokoriDay= new int[32];				/* 残り日数 */
            ZyuchuPara= JTool.MakeArray<int[][]>(new int[]{32,5});				/* ４能力 ＋ ゲームマックスデータ */

            /**************************************************************/
            /* 退場処理の宣言   */
            /**************************************************************/

            TaisyoZyusyoName= JTool.MakeArray<string[][]>(new int[]{5,5});	/* 繰り返しに対応するため */
            // TaisyoZyusyoName and TaisyoZyusyoYear take sizes 5 and 5, and TaisyoZyusyoMax holds
            // five counts that are all 0 after a reset. Init reads the fifth of those counts.
            TaisyoZyusyoYear= JTool.MakeArray<int[][]>(new int[]{5,5});
            TaisyoZyusyoMax = new int[5];

            /**************************************************************/
            /* マシン配分決定の宣言   */
            /**************************************************************/

            MyHardEnabled			=0;		/* 消費率　ｘ　発売予定数　＋　余剰（ｘ　定価　＋　ソフト）＝　価格 */
            // The hardware allocation fields start at 0, except MyHardPoint just below.
            MyHardHanbai			=0;		/* ハード人気の強い所の発売数 */
            MyHardNinkiLong			=0;		/* 人気の集計度合い */
            MyHardBonus				=0;		/* ボーナス制度ありの場合の修正値 */
            MyHardNinki				=0;		/* 無しの場合は強制減少が起こってしまう */
            MyHardLong				=0;		/* 売上の集計度合い（１位の場合は強制ＵＰ） */
            MyHardKingaku			=0;		/* 現在集計中の売上高 */
            MyHardMaxSyukka			=0;		/* 社員ポイント目標値算出 */
            // Starts from 25 rather than a literal zero.
            MyHardPoint				=25;		/* お勧めは２００万台　でも低いと発売停止　でもすると減 */

            /**************************************************************/
            /* ゲーム配分決定の宣言   */
            /**************************************************************/

            GameMax				=0;
            // The game tables share 32 slots per game index, from GameBestListGame through
            // GamePara. By GameEnabled's own comment, 0 means a release this year, and a freshly
            // zeroed slot holds exactly that value until it is set.
            GameIndex				=0;
            GameBestListGame= new int[32];
            GameDayListGame= new int[32];
            GameTitle= new string[32];
            GameEnabled= new int[32];				/* 発売状態（０＝今年発売・１＝次の期・２＝もう出た・666＝売れない対象） */
            GameSyukka= new int[32];				/* 社員ポイント目標値算出 */
            GameSeisaku= new int[32];				/* 開発制作費 */
            GameUriage= new int[32];				/* 今までの売上　(MAX/2付近で急カーブ(昔合ったね新作増えるとそっちが売れるね MAXで皆飽きる) */
            GameHanbai= new int[32];				/* 販売数 */
            GameCrossTen= new int[32];				/* クロスか一度だけか */
            GameNinki= new int[32];				/* 新規人気 */
            GameHard= new int[32];				/* 適正ハード目盛　（古いハードに移植すると人気が凄く強くなる） */
            GameZyanru= new int[32];					/* ジャンル */
            GameNaiyo= new int[32];				/* 内容 */
            GameHardName= new string[32];			/* ハード正式名称 */
            GameHardGraph= new int[32];				/* ハードモード */
            GameDay= new int[32];					/* 発売日 */
            GameTopChart= new int[32];
            GameSeriesTime= new int[32];				/* シリーズ期間 */
            GameSeriesMoto= new string[32];			/* シリーズ元名 */
            GameSeriesGame= new int[32];				/* 前回作 */
            GameSeriesEnd= new int[32];
            GameProject= new int[32];				/* シリーズフラグ */
            GamePara= JTool.MakeArray<int[][]>(new int[]{32,6});				/* パラメータ */

            /**************************************************************/
            /* ゲーム販売時の設定   */
            /**************************************************************/

            HanbaiGame= new int[8];			/* どのゲームが */
            // The sales tables keep eight slots per sale. HanbaiWeekly, HanbaiChart and
            // HanbaiEvent are built with sizes 8 and 16.
            HanbaiTime= new int[8];			/* 何時間で */
            HanbaiBonus= new int[8];			/* ボーナスを表示するか */
            HanbaiLong= new int[8];			/* 長い場合Aタイプ（看板／人が長いほど売りやすい） */
            HanbaiMaxLong= new int[8];			/* 短い場合Bタイプ（チャート力／一瞬出るだけ） */
            HanbaiNinkiLong= new int[8];		/* 中ぐらいはCタイプ（TV,宣伝／人気が出ても急に売れない） */
            HanbaiWeekly= JTool.MakeArray<int[][]>(new int[]{8,16});			/* 週刊ソフト販売数 */
            HanbaiChart= JTool.MakeArray<int[][]>(new int[]{8,16});			/* チャート１位変動数 */
            HanbaiEvent = JTool.MakeArray<int[][]>(new int[] { 8, 16 });			/* イベントによる変動 */

            // CrossTen and CrossText share four slots, so a number and its text stay on one index.
            CrossTen= new int[4];				/* クロス数値 */
            CrossText= new string[4];			/* クロス表示内容 */

            /**************************************************************/
            /* 企画情報の宣言   */
            /**************************************************************/

            KumiZyanruNaiyo = JTool.MakeArray<sbyte[][]>(new int[] { 32, 128 });				/* 対象会社ジャンル・内容メモリ     */
            // KumiZyanruNaiyo and KumiKakoZyanruNaiyo are sbyte tables built with sizes 32 and
            // 128, so every stored value must fit in -128 to 127. ZyanruNaiyoNextCheck returns to
            // 0.
            KumiKakoZyanruNaiyo = JTool.MakeArray<sbyte[][]>(new int[] { 32, 128 });            /* 対象会社対象作品メモリ     */
            ZyanruNaiyoNextCheck	=0;						/* 上書き情報のため次は確認 	*/

            /**************************************************************/
            /* ジャンルの宣言   */
            /**************************************************************/

            ZyanruMax				=0;
            // The genre tables share 24 slots per genre index, and ZyanruNeedHoukou is built with
            // sizes 24 and 3. ZyanruListNinki keeps five slots for its ranking.
            ZyanruIndex				=0;
            ZyanruName= new string[24];
            ZyanruEnabled= new int[24];
            ZyanruPoint= new int[24];
            ZyanruPointIndex= new int[24];			/* ポイント位置 */
            ZyanruHiyou= new int[24];					/* 追加ボーナス（開発費用） */
            ZyanruNinkiMoto= new int[24];			/* もとの人気 */
            ZyanruNinkiNow= new int[24];				/* 現在の人気 */
            ZyanruSigoto= new int[24];				/* 先行まで作らない状態日数 */

            ZyanruLevel= new int[24];				/* 充実度 */
            ZyanruJobPoint= new int[24];				/* 職歴ポイント */
            ZyanruJobLevel= new int[24];				/* 閾値満たし値 */
            ZyanruHaveHoukou= new int[24];			/* 所持汎用データ */
            ZyanruNeedHoukou= JTool.MakeArray<int[][]>(new int[]{24,3});			/* 必要汎用データ */

            ZyanruListNinki= new int[5];				/* ジャンル人気ランキング対象 */

            /**************************************************************/
            /* ゲーム内容の宣言   */
            /**************************************************************/

            NaiyoMax				=0;
            // The content tables share 96 slots per content index. NaiyoNeedHoukou and NaiyoPara
            // are both built with sizes 96 and 3, and NaiyoListNinki keeps five slots.
            NaiyoIndex				=0;
            NaiyoName= new string[96];
            NaiyoEnabled= new int[96];
            NaiyoPoint= new int[96];
            NaiyoPointIndex= new int[96];				/* ポイント位置 */
            NaiyoHiyou= new int[96];					/* 追加ボーナス（価格ＵＰ）（奇数値で８割増し・偶数値で１．５倍増し） */
            NaiyoNinkiMoto= new int[96];				/* もとの人気 */
            NaiyoNinkiNow= new int[96];				/* 現在の人気 */
            NaiyoSigoto= new int[96];					/* 先行まで作らない状態日数 */
            NaiyoHaveHoukou= new int[96];				/* 所持汎用データ */
            NaiyoNeedHoukou = JTool.MakeArray<int[][]>(new int[] { 96, 3 });				/* 必要汎用データ */
            NaiyoPara = JTool.MakeArray<int[][]>(new int[] { 96, 3 });					/* 必要データ */
            NaiyoLevel= new int[96];					/* 充実度 */
            NaiyoListNinki= new int[5];				/* ゲーム内容人気ランキング対象 */

            /**************************************************************/
            /* メーカーの宣言   */
            /**************************************************************/

            MakerMax				=0;
            MakerName_= new string[16];

            /**************************************************************/
            /* ハードの宣言   */
            /**************************************************************/

            HardMax					=0;
            // The hardware tables share 30 slots per hardware index, from HardName through
            // HardLiceShikin. HardListMax counts the entries of HardList from 0.
            HardIndex				=0;
            HardHappyouMode			=0;				/* 発表所がオープンするか */
            HardHappyouOpen			=0;				/* オープン演出が終わるまでは触れない */
            HardHappyouHand			=0;				/* ハード発表所カーソルポイント */
            HardHappyouMemo			= string.Empty;	/* ハードメモ */

            HardName= new string[30];
            HardCompany= new string[30];
            HardEnabled= new int[30];
            HardListMax				=0;					/* ハードリストの数 */
            HardList= new int[30];
            HardPoint= new int[30];
            HardPointIndex= new int[30];				/* ポイント位置 */
            HardGraph= new int[30];					/* ハードモード */
            HardKaihatuhi= new int[30];				/* 開発費用 */
            HardHiyouKeisu= new int[30];				/* ゲーム開発費用 */
            HardLicenseHave= new int[30];				/* ライセンスフィー所持分 */
            HardLicenseNedan= new int[30];			/* ハードの定価 */
            HardSyukka= new int[30];					/* いくつ出そうとしているかの数値（社員中ポイント考える段階で総出力が80を越える場合は減らし始める） */
            HardSigoto= new int[30];					/* 徐々に売れなくなる */
            HardNinki= new int[30];					/* 過去の人気 */
            HardUpNinki= new int[30];				/* 今現在の人気ＵＰ（１年で最小上限値・最大下限値示したら終わり） */
            HardDevelop= new int[30];				/* 目標値（家庭用だったら、年々上昇していく　＋　総売上） */
            HardDay= new int[30];					/* 発売日 */
            HardYoteiDay= new int[30];				/* 発売延期日 */
            HardEndDay= new int[30];					/* 発売終了日 */
            HardMaker= new int[30];					/* メーカー */
            HardLiceSaiko= new int[30];				/* 最高売上本数であればロイヤリティ減額 */
            HardLiceHatubai= new int[30];			/* 新品で発売した数であればロイヤリティ減額 */
            HardLiceShikin= new int[30];				/* ロイヤリティ支払額 */

            /**************************************************************/
            HumanMax				=0;		/* 人間登録数 */
            // The walking-person tables share 20 slots per person index, from HumanEnabled to
            // HumanAverageY. HumanAverageX and HumanAverageY are built with sizes 20 and 3.
            HumanKaburanai			=0;		/* 人間ダブらないインデックス */
            HumanIndex				=0;		/* 管理ルーチン */
            HumanDebugIndex			=0;		/* デバッグルーチン */
            HumanEnabled= new int[20];		/* 人間状態（０無し・１アリ・５３９処理対象外）*/
            HumanDegree= new int[20];		/* 右向き・左向き（上向き・下向き） */
            HumanObjec= new int[20];		/* カーソルがいるオブジェクト記録 */
            HumanZisya= new int[20];		/* 自社メインデスクコード */
            HumanSyain= new int[20];		/* 社員メインデータコード */
            HumanSyurui= new int[20];		/* 自社か外注か */
            HumanVisitor= new int[20];		/* 女か */
            HumanFukiTime= new int[20];		/* 吹き出し持続時間 */
            HumanFukiIndex= new int[20];		/* 吹き出しリストインデックス */
            HumanMode= new int[20];			/* モード（体力値） */
            HumanTime= new int[20];			/* 行動変化までにかかる時間 */
            HumanStop= new int[20];		/* 一時停止 */
            HumanWalkLong= new int[20];		/* 歩く質 */
            HumanSitChair= new int[20];		/* いすに座っているか */
            HumanReaction= new int[20];		/* 反応粒子（上限） */
            HumanWait= new int[20];	/* 発現時に一定時間間が空かないと会話が発生しない */
            HumanNowPoint= new int[20];		/* 今の地点インデックス */
            HumanGoalPoint= new int[20];		/* 向かっている地点インデックス */
            HumanTairyoku= new int[20];		/* 体力 */
            HumanGoHome= new int[20];	/* 帰る */
            HumanMeetMode= new int[20];	/* 打ち合わせモードかどうか */
            HumanMeetSyain= new int[20];	/* あいてしゃいんの番号 */
            HumanRequestMax= new int[20];	/* 打ち合わせ機関 */
            HumanBallTime= new int[20];		/* カーソルから離れて預けるまでのシークチュー */
            HumanBallMode= new int[20];		/* 投げものの種類 */
            HumanBallIndex= new int[20];	/* その対象物 */
            HumanBallNumber= new int[20];	/* 二通り取り方がある場合、その番号 */
            HumanDevProcess= new int[20];	/* 開発進行度合い */
            HumanX= new int[20];				/* 人間座標 */
            HumanY= new int[20];
            HumanPX= new int[20];			/* 人間前回座標 */
            HumanPY= new int[20];

            HumanFaceG= new int[20];			/* 顔グラフ */
            HumanBodyG= new int[20];			/* 体グラフ */
            HumanAnime= new int[20];			/* アニメーション */
            HumanState= new int[20];			/* 姿勢 */
            HumanAverageX = JTool.MakeArray<int[][]>(new int[] { 20, 3 });		/* 過去４フレームの中心Ｘ座標 */
            HumanAverageY = JTool.MakeArray<int[][]>(new int[] { 20, 3 });		/* 過去４フレームの中心Ｙ座標 */
            /**************************************************************/
            /* 宣言   */
            /**************************************************************/

            WalkAnime= new int[]{0,2,0,3};			/* 歩くグラフ */
            // SoundZenkai starts both of its slots at -1 rather than 0, a value that is not a
            // valid index.
            SoundZenkai= new int[]{-1,-1};		/* 効果音重複回避 */
            /**************************************************************/

            SoundVolume= new int[2];			/* ＢＧＭ　ＳＥ　ボリューム */
            // SoundVolume gets two zeroed slots, and the current, next and off-BGM fields start at
            // 0.
            SoundBGM				=0;		/* 今現在の音楽 */
            SoundNextBGM			=0;		/* 次鳴らす音楽 */
            SoundOffBGM				=0;		/* BGMをＯＦＦにして、ＳＥは流すフラグ */
            /**************************************************************/

            KirokuLoadGame			=0;		/* ゲーム中のアプリで出来る最新データ記録 */
            // The summaries of the manual and auto save records start at 0 and empty strings, as
            // do the launch count and the loading flags.
            KirokuLoadGameName		= string.Empty;
            KirokuLoadGameDay		=0;
            KirokuLoadGameMoney		= 0;
            KirokuLoadAuto			=0;
            KirokuLoadAutoName		= string.Empty;
            KirokuLoadAutoDay		=0;
            KirokuLoadAutoMoney		= 0;
            KidouKaisuu				=0;		/* 起動回数 */
            SaveNowLoad				=0;		/* リード中 */
            ResourseDownload		=0;		/* リソースダウンロード動作中 */
            /**************************************************************/

            HelpX					=0;
            // HelpTalk and NewsTalk are short arrays of 30 and 80 slots. EventCall has 200 slots,
            // and EventMode, EventTemp and EventTemp2 have 32 each.
            HelpTalk= new short[30];				/* TALKALL/POPの２パターンあるデータベース */
            NewsTalk= new short[80];				/* ニュースデータベース */
            EventCall= new int[200];
            EventSuzi				=0;
            EventSuzi2				=0;
            EventMax				=0;
            EventMode= new int[32];
            EventTemp= new int[32];
            EventTemp2= new int[32];
            EventModoriForm			=0;
            EventTextTime			=0;
            EventNextGraph			=0;
            EventNextShikin			=0;
            EventNextShikinMode		=0;
            EventNextLoad			=0;
            EventActionMode			=0;
            EventHyouzyou			=0;
            // EventYesNo starts at -1 rather than 0 like its neighbours.
            EventYesNo				=-1;
            EventJumpPower			=0;
            EventJumpY				=0;
            EventGraphic			=0;
            EventStringCenter		=0;
            EventGraphAnime= new int[4];
            /**************************************************************/

            Shikin					=5000;			/* 資金 */

            // Shikin, set just above, starts at 5000 rather than 0. SyusiList is built with sizes
            // 7, 2 and 3, and SyukkaList keeps three slots.
            SyusiList = JTool.MakeArray<int[][][]>(new int[] { 7, 2, 3 });	    /* 給料支払額（２か月おき） */
            SyukkaList = new int[3];				/* ３か月の最後に出た出費 */

            /*--------------------------------------------------------------------*/
            /* キー関連の宣言													*/
            /*--------------------------------------------------------------------*/

            KeyFlag					=0;				/* 管理ルーチン用キーフラグ */
            // The key state fields start at 0, and KeyDown gets ten zeroed slots.
            KeyTime					=0;					/* 連続入力判断用のフレームタイマー */
            KeyCameraTime			=0;					/* 画面を旋回させてから元に戻るまで */
            KeyPress				=0;				/* キーが長押しされているかどうかフラグ */
            KeyRunOK				=0;					/* 5以上で走る */
            KeyDown= new int[10];						/* 長押し押していること判断用 */
            /*--------------------------------------------------------------------*/
            /* 本体制御														*/
            /*--------------------------------------------------------------------*/

            Rnd = new JRandom();			/* ランダム変数初期化 */
            // Each reset replaces Rnd with a new JRandom instead of keeping the old one, and its
            // seeding is left to JRandom. font returns to null.
            font = null;		/* フォント種類 */

            /*--------------------------------------------------------------------*/
            /* イニシャライズのフラグ													*/
            /*--------------------------------------------------------------------*/

            GameStart				=0;				/* スタートボタンが押されたフラグ（１でセレクト２で内容） */
            // The start, install and download flags and NewGameSet all return to 0.
            GamenInstall			=0;				/* セーブする時にイメージを作るフラグ */
            GameInstall				=0;				/* 本体起動時に画像作搭載するフラグ（フリーズ防止用） */
            GameDownload			=0;				/* サーバよりデータダウンしたフラグ */

            NewGameSet				=0;

            /*--------------------------------------------------------------------*/
            /* フォームDRAW用の関数															*/
            /*--------------------------------------------------------------------*/

            DDCount						= 0;
            /*--------------------------------------------------------------------*/
            /* フォーム汎用関数																*/
            /*--------------------------------------------------------------------*/

            FormStatusX					= new int[64];	/* フォームの位置座標 */
            // The form position and page tables share 64 slots. List and JobList keep 256 slots
            // each, with ListMax and JobListMax at 0.
            FormStatusY					= new int[64];
            FormPageX					= new int[64];			/* 動作範囲 */
            FormPageY					= new int[64];

            StatusX						=0;		/* ステータスウインドウの座標 */
            StatusY						=0;
            MainStatusTime				=0;		/* フォームを切り替える時に先行して切り替わるとよし */
            ListMax						=0;			/* リストに描画する文字数配列用 */
            List						= new int[256];
            JobListMax					=0;			/* 専門リストに描画する文字数配列用 */
            JobList						= new int[256];
            TitleTime					=0;
            // Image fields are set to null, and the image arrays are replaced with new arrays
            // whose entries are null by default. This only drops the references; nothing here
            // calls Dispose on the previous images.
            imgBririlin =null;
            imgBihin_=new bririlin.unity.ui.Image[3];
            bugEff_=null;

            /*--------------------------------------------------------------------*/
            /* 画像系コントロール															*/
            /*--------------------------------------------------------------------*/
            imgFloorMain				=null;		/* IMG_MAIN_FLOOR */
            imgFloorParts				=null;		/* 床部品 */
            imgFloorCover				=null;

            /*--------------------------------------------------------------------*/
            /* 画像																		*/
            /*--------------------------------------------------------------------*/
            imgJobType					=null;	/* ジョブの種類 */
            imgMain						=null;		/* メインメニューグラフ */
            imgMain2					=null;		/* メインメニューグラフ */
            imgFace						=null;			/* 顔グラフ */
            imgBody						= new bririlin.unity.ui.Image[26];		/* 体グラフ */

            imgInterface				=null;	/* ソフトキー表示・フォーム枠 */
            imgEvent					=null;		/* イベントで使用する */
            imgHard						= new bririlin.unity.ui.Image[29];		/* ハード配分 */

            // The cached image indexes start at -1 rather than 0. Their comment calls them the
            // previous draw's index, and -1 matches no valid index.
            IndexImgFloorMain			=-1;		/* 前回の描画データのインデックス（高速化） */
            IndexImgEvent				=-1;
            IndexImgFloorParts			=-1;
            /*--------------------------------------------------------------------*/
            /* フォームワーク																*/
            /*--------------------------------------------------------------------*/

            ModeFormBack				=0;		/* 戻るフォーム対象	 */
            // ModeFormZenkai and MainModeZenkai start at -1, while the other form-mode fields
            // start at 0. MenuTime gets five slots and RefreshEvent gets eight.
            MainForm					=0;				/* メインメニューフォームモード */
            ModeForm					=0;				/* ４００種類 */
            ModeNoAlpha					=0;			/* フォームのアルファをかけない */
            ModeFormZenkai				=-1;		/* 戻るキー対象 */
            MainModeZenkai				=-1;	/* 戻るキー対象 */

            RefreshEvent				= new int[8];		/* 状態を保存しておく */
            FormPageMax					=0;			/* フォームページ数 */
            FormPageNow					=0;			/* フォーム内現在ページ */
            FormX						=0;			/* フォームアクセス場所 */
            FormY						=0;
            FormBackY					=0;			/* フォームバックの動作用 */
            MenuSubY					=0;
            ModeMenu					=0;		/* メニュー動作状態 */
            MenuTime					= new int[5];		/* メニュー動作終了フラグ */
            MenuSubTime					=0;		/* メニュー動作切り替え用（ＭＥＮＵＴＩＭＥが０の時点で１以降になったら終了フラグ発動） */
            ModeCaption					=0;			/* ゲームキャプチャー */
            YesNoX						=0;	/* ＹＥＳ・ＮＯ確認ウインドウ位置（書き込み/読み込み用、メインで使用) */
            YesNoX_						=0;	/* ＹＥＳ・ＮＯ確認ウインドウ位置（削除用） */
            MainMode					=0;				/* 宣言付き読み込み時用 */

            // The message tables share 16 slots per message, so text, times and graph for one
            // message sit on one index.
            MessageText					= new string[16];	/* 社員からのメッセージ内容 */
            MessageTime					= new int[16];		/* メッセージ表示時間 */
            MessageMaxTime				= new int[16];		/* 表示された瞬間の時間 */
            MessageGraph				= new int[16];		/* 表示する（社員・自分）0-95:71-95はハード */

            // The net ranking fields start at 0 or empty. NetListName and NetListKazu share six
            // slots, described in their comments as three by two.
            NetRank						= string.Empty;		/* 表示するランキング */
            NetTime						=0;		/* 通信速度 */
            NetPage						=0;		/* ページ数 */
            NetMode						=0;		/* 通常:1/獲得:2/ピック:3 */
            NetPageNow					=0;		/* 何ページ目か */
            NetPageNext					=0;		/* 次表示するページ */
            NetPageZibun				=0;		/* 自分ページに戻る */
            NetPageOnZibun				=0;		/* 自分ページではじめから表示している場合（フラグ立てます） */
            NetPageBackNow				=0;		/* 何ページ目か（追いかける用） */
            NetPageBackNext				=0;		/* 次表示するページ（追いかける用） */
            NetPageBackZibun			=0;		/* 自分ページ（追いかける用） */
            NetListName= new string[6];			/* ３＊２行名前 */
            NetListKazu= new string[6];			/* ３＊２行項目 */

            // The touch, effect and timing fields reset. sleepTime_ is a long set with 0L,
            // sleepWait_ starts at 20, and TGameUpDown_ gets 128 slots.
            touchPanel_					=null;
            imgButtonEffect_			=null;
            DrawScrollBarY_tmp			= new int[2];
            loadAnimeCount_				=0;
            sleepTime_					= 0L;
            sleepWait_					=20;
            debugProCheck_				=0;
            TGameUpDown_				= new int[128];
            paintCount_					=0;
            sendState_					=0;
        }

        /// <summary>
        /// Runs base.Init first and then prepares this form in order: scale values, orientation,
        /// state 0, touch panel, the game offscreen, display size, one saved setting, the timer
        /// task and the logout listener. It returns true.
        /// </summary>
        public override bool Init()
        {
            base.Init();
            // The scale starts at 100; the offscreen size derived from it divides by
            // 60, so a scale of 60 gives the game size plus one pixel.
            scale_ = 100;
            // pinchScaleValue_ starts at 120, beside scale_ at 100.
            pinchScaleValue_ = 120;
            int w = view_.GetGameWidth() * 100 / 60 + 1;
            int h = view_.GetGameHeight() * 100 / 60 + 1;
            // Orientation comes from slot 11 of the saved system settings held by apdat_, and
            // ChangeState(0) runs after it.
            app_.SetOrientation(apdat_.sysSave_.ints[11]);
            ChangeState(0);
            // touchPanel_ takes the shared GameView instance, replacing the null that
            // ResetInstance stores.
            touchPanel_ = surface.GameView.GetInstance();
            // The offscreen asks GameScreenLayout for its size and format and calls
            // RenderGameScreen to fill it; both are methods of this form.
            offGameScreen_ = bririlin.unity.graphics.Offscreen.CreateOffscreen(RenderGameScreen, null, GameScreenLayout, 0, 1);
            // DisplayX and DisplayY take the plain game size, not the enlarged size that
            // GameScreenLayout gives the offscreen.
            DisplayX = view_.GetGameWidth();
            DisplayY = view_.GetGameHeight();
            // Saved setting slot 18 goes back to 0 when it holds 1 and the fifth count in
            // TaisyoZyusyoMax is 0 or less. After ResetInstance that array is all zeros, so a 1
            // survives only if that count has been raised since.
            if (apdat_.sysSave_.ints[18] == 1 && TaisyoZyusyoMax[4] <= 0) apdat_.sysSave_.ints[18] = 0;
            // The task is added only while microTaskId is -1, and the returned id is stored, so a
            // repeat call of Init adds no second task unless that id is -1. The scheduling
            // arguments are 12f and TimerUnit.Minute. The callback logs a message and reads the
            // user ID, name and token from apdat_.dataMgr. It then opens the community through
            // SDKManager and stores the result's text in MicroDataManager.
            if (microTaskId == -1) microTaskId = TimerTaskSystem.Instance.AddTimerTask(() => {
                DebugUtil.ShowMsg("TimerTask->");
                var dataMgr = apdat_.dataMgr;
                main.SDKManager.GetInstance().OpenMicroCommunity("2", dataMgr.GetUserID(), dataMgr.GetUserName(), dataMgr.GetUserToken(), result => {
                    main.MicroDataManager.GetInstance().SetMicroState(result.ToString());
                });
            }, 12f, 0, TimerUnit.Minute);
            // Registers this form with the EventManager for the logout event id.
            EventManager.GetInstance().AddEventListener(bririlin.common.IEventType.EVENT_ID_LOGOUT, this);
            return true;
        }

        /// <summary>
        /// Gives the offscreen its size and format through out parameters. Width and height scale
        /// the game size by 100/60 with integer division and add one pixel. A width of 240 gives
        /// 24000 / 60 = 400, plus 1 makes 401. A height of 320 gives 32000 / 60 = 533 after
        /// truncation, plus 1 makes 534. The format is RGBA 8888 with nearest filtering, and Init
        /// computes the same width and height.
        /// </summary>
        public void GameScreenLayout(out int width, out int height, out Image.Format format, out Image.Filter filterMode)
        {
            width = view_.GetGameWidth() * 100 / 60 + 1;
            height = view_.GetGameHeight() * 100 / 60 + 1;
            format = Image.Format.PIXEL_FORMAT_RGBA_8888;
            filterMode = Image.Filter.FILTER_NEAREST;
        }

        /// <summary>
        /// Draws the game objects into the offscreen and returns true. It returns false without
        /// drawing when the top-form check below fails.
        /// </summary>
        public bool RenderGameScreen(bririlin.unity.ui.Graphics g, bririlin.unity.graphics.Offscreen offscreen)
        {
            Font font = g.GetFont(null);
            // The offscreen is cleared to zero colour and alpha before any other step, including
            // the top-form check.
            offscreen.Clear(0, 0, 0, 0);
            // Clamps scale_ between GetScaleMin() and GetScaleMax() plus PINCH_SACLE_PADDING. For
            // example, a scale above that upper bound is pulled back to it and applied through
            // SetScale. A scale already in range leaves SetScale uncalled.
            int newscale = main.AppData.Clamp(scale_, GetScaleMin(), GetScaleMax() + PINCH_SACLE_PADDING);
            if (newscale != scale_)
            {
                SetScale(newscale);
            }
            // When the offscreen is not empty and this form is not the top form in apdat_, the
            // method returns false before any drawing.
            if (!offscreen.IsEmpty && apdat_.IsTopForm(this) == false)
            {
                return false;
            }
            VIEW_W = view_.GetGameWidth();
            VIEW_H = view_.GetGameHeight() - VIEW_Y;
            int offsetCenterX = VIEW_W;
            int offsetCenterY = VIEW_H;
            int OffsetY = VIEW_Y - CameraY;
            // RenderStatics runs only while resetOffscreen_ is true, and this method sets that
            // flag but never clears it.
            if (resetOffscreen_)
            {
                offscreen.RenderStatics();
            }

            MeshManager meshManager = g.GetMeshManager();
            meshManager.SetDepth(0, true);
            int DrawArea_alsoffx = 0;
            int DrawArea_alsoffy = 0;
            // On a call where MapDrawFlag is 0, the flag becomes 1 and resetOffscreen_ becomes
            // true. Because the RenderStatics check above has already run, the statics are drawn
            // from the next call on, unless the flag was already true.
            if (MapDrawFlag == 0)
            {
                MapDrawFlag = 1;
                resetOffscreen_ = true;
            }

            // VIEW_W and VIEW_H take the game size again, and the clip rectangle covers 0,0 to
            // that size.
            VIEW_W = GetGameWidth();
            VIEW_H = GetGameHeight();
            g.SetClipEnable(true);
            g.SetClip(0f, 0f, (float)VIEW_W, (float)VIEW_H);
            // The origin moves right by half of the game width beyond 240, so a 240-wide drawing
            // sits in the middle. A width of 320 gives (320 - 240) / 2 = 40, and a width of 240
            // gives 0. Integer division drops an odd pixel: 321 also gives 40.
            g.SetOrigin((float)((GetGameWidth() - 240) / 2), 0f);
            DrawObj(g);
            // The origin and clip are restored after DrawObj, so later drawing with g is neither
            // shifted nor clipped by this method.
            g.SetOrigin(0f, 0f);
            g.ClearClip();
            return true;
        }

        /// <summary>
        /// Sets the cached camera coordinates qCamX_ and qCamY_ to int.MaxValue and changes nothing
        /// else.
        /// </summary>
        public void ResetOffscreen()
        {
            qCamX_ = int.MaxValue;
            qCamY_ = int.MaxValue;
        }

        /// <summary>
        /// Replaces the offscreen image and its graphics held in apdat_. An existing pair is
        /// disposed first, graphics with Dispose(false) and then the image, before the fields are
        /// overwritten. The new image is game width by VIEW_Y, RGB 888 without alpha, with linear
        /// filtering.
        /// </summary>
        public void InitOffscreen()
        {
            if (apdat_.imgOffScreen_ != null)
            {
                apdat_.graOffScreen_.Dispose(false);
                apdat_.imgOffScreen_.Dispose();
            }
            apdat_.imgOffScreen_ = Image.CreateImage(view_.GetGameWidth(), VIEW_Y, Image.Format.PIXEL_FORMAT_RGB_888, Image.Filter.FILTER_LINEAR);
            // The graphics stored in apdat_ is taken from the new image, so after this method
            // apdat_'s image and graphics refer to the same surface.
            apdat_.graOffScreen_ = apdat_.imgOffScreen_.GetGraphics();
            Graphics gra = apdat_.graOffScreen_;
            gra.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
            // Fills the new image black across its full width and height, because it is not
            // cleared anywhere else in this method.
            gra.FillRect(0, 0, apdat_.imgOffScreen_.GetWidth(), apdat_.imgOffScreen_.GetHeight());
            // ResetOffscreen runs last, after the new image exists, so the cached camera values
            // are set to int.MaxValue for the rebuilt surface.
            ResetOffscreen();
        }
    }
}

namespace form
{
	public partial class GameForm
	{
		// Static fields that ResetInstance (GameForm.Reset.cs) resets. Each starts at the value
		// ResetInstance gives it, because BootForm fills some of them (SoundVolume, imgBihin_,
		// imgBody, KumiZyanruNaiyo) before any reset runs.
		public static string ErrorMessage = string.Empty;
		public static int DebugVisKage = 1;		/* 先行マップ描画フラグ（デバッグ用） */
		public static int DebugHumanDirec = 1;		/* 方向（人間の方向など、本当に管理ねぇ…） */
		public static int BodyFaceMax;
		public static int[][] BodyFace = java.util.JTool.MakeArray<int[][]>(new int[] { 64, 14 });
		public static int[] DebugMode = new int[5];		/* デバッグ用モードメニューを表示しておくモード設定 */
		public static int[] DM_On = new int[10];		/* 追加変数１ｂｙ問い合わせ */
		public static string[] KirokuName = new string[] { "なし", "なし" };		/* 本倉記録　社名 */
		public static int[] KirokuSuzi = new int[] { 0, 0 };		/* 本倉記録　数字(千人) */
		public static int[] KirokuTouroku = new int[] { 0, 0 };		/* 本倉記録　登録年月 */
		public static int[] KirokuZyanruLevel = new int[24];		/* 本倉記録　ジャンルレベル */
		public static int[] KirokuNaiyoLevel = new int[96];		/* 本倉記録　ゲーム内容レベル */
		public static string SoftLabel1 = string.Empty;		/* ソフトキーラベル１番のテキスト */
		public static string SoftLabel2 = string.Empty;		/* ソフトキーラベル２番のテキスト */
		public static int[] FukiCX = new int[64];		/* 位置（月日） */
		public static int[] FukiCY = new int[64];		/* 位置（経過日） */
		public static int[] FukiWX = new int[64];		/* 位置（内容） */
		public static int TimeDay = 12;		/* ３ヶ月は90日 */
		public static int TimeHour;		/* 24で日付が変わる */
		public static int TimeDayWidth = 140;		/* ３ヶ月の１部分の長さ */
		public static int TimeWeekHanbai = 10;		/* 週に一度ソフト発売日が回ってくる */
		public static int GameEndYear = 20;		/* エンディングになる年数 */
		public static string[] KaiwaHumanSetName = new string[16];		/* キャラクター名 */
		public static int[] KaiwaHumanSetFaceG = new int[16];		/* 顔グラフ */
		public static int[] KaiwaHumanSetBodyG = new int[16];		/* 体グラフ */
		public static int KaiwaNextNews = -1;		/* 次に進行するニュース */
		public static string[] KaiwaLine = new string[64];		/* 話文章 */
		public static int[] ObjecX = new int[128];		/* マップオブジェクト座標 */
		public static int[] ObjecY = new int[128];
		public static int[] ObjecCX = new int[128];		/* カーソル登録 */
		public static int[] ObjecCY = new int[128];
		public static int[] ObjecWX = new int[128];		/* 移動先座標 */
		public static int[] ObjecWY = new int[128];
		public static int[] ObjecZX = new int[128];		/* 作って欲しい座標 */
		public static int[] ObjecZY = new int[128];
		public static int[] ObjecSY = new int[128];		/* 実座標 */
		public static int[] ObjecEnabled = new int[128];		/* 有無 */
		public static int[] ObjecVisible = new int[128];		/* 表示状態 */
		public static int[] ObjecUpDown = new int[128];		/* 移動方向 */
		public static int[] ObjecSyurui = new int[128];		/* 種類 */
		public static int[] ObjecAnime = new int[128];		/* アニメーション */
		public static int[] ObjecPoint = new int[128];		/* ポイント */
		public static int[] TargetX = new int[128];		/* 有効ターゲット場所 */
		public static int[] TargetY = new int[128];
		public static int[] OfficeZisyaMax = new int[] { 5, 7, 9 };		/* 物件毎の座席配置可能数 */
		public static int[] OfficeHikkosiHiyou = new int[] { 6000, 25000, 0 };		/* 引っ越し費用の値段 */
		public static int[] OfficeObjecList = new int[64];
		public static int HoukouPointMax = 12;		/* 汎用ポイント最大値 */
		public static int[] HoukouPoint = new int[8];
		public static int[] DexZyusyoGame = new int[5];		/* 受賞作品 */
		public static string[] TaisyoCorpName = new string[64];		/* 社名 */
		public static string[] TaisyoCorpMaker = new string[64];		/* 本体名 */
		public static int[] GameDexSpot = new int[4];
		public static int[] HumanDexX = new int[32];		/* 人物座標 */
		public static int[] HumanDexY = new int[32];
		public static int[] HumanDexPX = new int[32];		/* 人物前回座標 */
		public static int[] HumanDexPY = new int[32];
		public static int[] HumanDexFaceG = new int[32];		/* 顔グラフ */
		public static int[] HumanDexBodyG = new int[32];		/* 体グラフ */
		public static int[] HumanDexMode = new int[32];		/* なにもしない・観覧する */
		public static int[] HumanDexTime = new int[32];		/* 動作変更用タイマー */
		public static int[] HumanDexFukiIndex = new int[32];		/* 吹き出しリストインデックス */
		public static int[] HumanDexFukiTime = new int[32];		/* 吹き出しタイマー */
		public static int[] HumanDexDegree = new int[32];		/* 向き */
		public static int[] HumanDexAnime = new int[32];		/* 歩行アニメーション */
		public static int[] HumanDexWalk = new int[32];		/* 歩行距離 */
		public static int[] HumanDexSpot = new int[32];		/* 観覧スポットインデックス */
		public static int[] DeskSyain = new int[50];
		public static int[] DeskObjec = new int[50];
		public static int[] ChairMainObjec = new int[50];		/* イス本体 */
		public static int[] ChairSubObjec = new int[50];		/* 背もたれ */
		public static int[] PCObjec = new int[50];		/* マシン類 */
		public static int[] InfoMode = new int[32];
		public static int[] InfoList = new int[32];
		public static int[] KoyoList = new int[64];		/* 社員リスト */
		public static string[] BosyuName = new string[10];		/* 募集区分名称 */
		public static string[] BosyuMemo = new string[10];		/* メモ */
		public static int[] BosyuEnabled = new int[10];		/* ポイント */
		public static int[] BosyuHiyou = new int[10];		/* 費用 */
		public static int[] BosyuDay = new int[10];		/* 投入期間 */
		public static string[] JobTypeName = new string[10];		/* 役職名称 */
		public static int[] JobTypePoint = new int[10];		/* 役職ポイント */
		public static int[][] JobTypeLevel = java.util.JTool.MakeArray<int[][]>(new int[] { 10, 6 });		/* 必要ジョブレベル */
		public static int[][] JobTypeParaPer = java.util.JTool.MakeArray<int[][]>(new int[] { 10, 4 });		/* 役職補正級 */
		public static int[][][] JobLevelPoint = java.util.JTool.MakeArray<int[][][]>(new int[] { 8, 4, 4 });
		public static int[] LevelUpData = new int[6];		/* 上昇した時に出るデータ */
		public static int[] SyainPoint = new int[96];
		public static int[] SyainPointIndex = new int[96];		/* 抽選中のポイントの位置 */
		public static string[] SyainName = new string[96];		/* 社員名称			７文字まで */
		public static string[] SyainMiniName = new string[96];		/* 短縮社員名称		３文字まで */
		public static string[] SyainMemo = new string[96];		/* 社員メモ			10文字まで */
		public static int[] SyainEnabled = new int[96];		/* 有無 */
		public static int[] SyainZisya = new int[96];		/* 自社かどうか */
		public static int[] SyainSyurui = new int[96];		/* 社員の種類 */
		public static sbyte[] SyainFaceG = new sbyte[96];		/* 顔グラフ */
		public static sbyte[] SyainBodyG = new sbyte[96];		/* 体グラフ */
		public static int[] SyainSuperMax = new int[96];		/* 必殺技のステータスの個数 */
		public static int[] SyainKyuryo = new int[96];		/* 給料 */
		public static int[] SyainSpeed = new int[96];		/* 仕事速度(0-7 良くなるほど少なくなる) */
		public static int[] SyainTaikyu = new int[96];		/* 体力(0-1000) */
		public static int[] SyainJobType = new int[96];		/* 役職ポイント */
		public static int[] SyainBosyuPoint = new int[96];		/* 採用ポイント */
		public static int[] SyainKeiyaku = new int[96];		/* 契約期間 */
		public static int[] SyainHuman = new int[96];		/* 人間登録 */
		public static int[] SyainJobMuchP = new int[96];		/* 課長無視のポイント */
		public static int[] SyainMyDesk = new int[96];		/* 自分デスク */
		public static int[][] SyainJobLevel = java.util.JTool.MakeArray<int[][]>(new int[] { 96, 8 });		/* プロジェクト補正値 */
		public static int[] SyainGoalHome = new int[96];		/* 帰宅目標地点（出社・帰宅兼用 0 or 1） */
		public static int[][] SyainPara = java.util.JTool.MakeArray<int[][]>(new int[] { 96, 5 });		/* 能力値 体力は給料に影響しない */
		public static int[][] SyainEduPara = java.util.JTool.MakeArray<int[][]>(new int[] { 96, 5 });		/* 研修効果 */
		public static int[] SyainHiyou = new int[96];		/* 追加給料（※毎年給料が増えていくと、ゲームがつまんない） */
		public static int[] GaichuUpY = new int[32];
		public static int[] GaichuUpTime = new int[32];
		public static int[] GaichuUpMode = new int[32];
		public static int[] GaichuUpPara = new int[32];
		public static int[] GaichuParaPlus = new int[32];
		public static int[] GaichuParaTime = new int[32];
		public static int[] GaichuNinki = new int[96];		/* 人気 */
		public static string[] GaichuName = new string[96];		/* 名前(copy SyainName) */
		public static int[] GaichuHiyou = new int[96];		/* 費用のバックアップ */
		public static int[] GaichuKitai = new int[96];		/* 期待度 */
		public static int[] GaichuTimeido = new int[96];		/* 時間度 */
		public static string[] GaichuMemo = new string[96];		/* メモ(copy SyainMemo) */
		public static int[] ZisyaSyain = new int[12];		/* 座席予約用自社社員 */
		public static int[] ZisyaYoyakuHonou = new int[12];		/* 座席予約用本倉最初からしかフラグ */
		public static int[] VisitorHuman = new int[2];		/* 来客者用 */
		public static int[] VisitorMode = new int[2];		/* 来客者用 */
		public static int[] VisitorTime = new int[2];		/* 来客者用 */
		public static int[][] GameZinko = java.util.JTool.MakeArray<int[][]>(new int[] { 6, 2 });		/* ゲーム開始時陣工 */
		public static int[][] ZinkoHenka = java.util.JTool.MakeArray<int[][]>(new int[] { 6, 2 });		/* 陣工変化モード（増増増減増増半） */
		public static int[][][] FanHenkaPlus = java.util.JTool.MakeArray<int[][][]>(new int[] { 32, 5, 2 });
		public static int[] KaishaHoukouData = new int[8];		/* 汎用データ */
		public static string KaishaBestGameName = "発売ｹﾞｰﾑなし";		/* 最高売上ゲーム */
		public static string[] KaishaBestName = new string[10];		/* 受賞ゲーム名 */
		public static int[] KaishaBestHonsu = new int[10];		/* 受賞本数 */
		public static int[] KaishaBestProject = new int[10];		/* 受賞ランキング番号 */
		public static int[] KaishaParaBest = new int[7];		/* パラメータ最高記録 */
		public static int[] NewParaBest = new int[7];		/* パラメータ上昇値 */
		public static string[] HousinNameOLD = new string[6];
		public static string[] HousinMemo = new string[6];
		public static int[] HousinHiyou = new int[6];
		public static string[] CPUName = new string[6];
		public static int[] CPUHiyou = new int[6];
		public static int[] CPUDevPoint = new int[6];
		public static int[] CPUNinki = new int[6];
		public static string[] MediaName = new string[6];
		public static int[] MediaHiyou = new int[6];
		public static int[] MediaDevPoint = new int[6];
		public static int[] MediaNinki = new int[6];
		public static string[] KeitaiName = new string[6];
		public static int[] KeitaiHiyou = new int[6];
		public static int[] KeitaiDevPoint = new int[6];
		public static int[] KeitaiNinki = new int[6];
		public static int KikakuSigotoMax = 1;
		public static int[] KikakuNewHardPara = new int[4];
		public static int[] KikakuEventTime = new int[20];		/* 現在のパラメータ変化値 */
		public static int[] KikakuZenkaiTime = new int[20];		/* 前回のパラメータ変化値 */
		public static int[] KikakuPara = new int[16];		/* 活かされる能力値 */
		public static int[][] KikakuDevSyain = java.util.JTool.MakeArray<int[][]>(new int[] { 3, 3 });		/* 開発人数 */
		public static int[][] ParaTime = java.util.JTool.MakeArray<int[][]>(new int[] { 7, 3 });		/* 通常・拡大中・強力中 */
		public static int[] ParaHonou = new int[7];		/* パラメータ本来数値 */
		public static int[] KikakuItemTimeP = new int[16];		/* 充実発動時間 */
		public static string[] AnkenName = new string[64];		/* 案件の名称 */
		public static string[] AnkenMemo = new string[64];		/* メモ */
		public static int[] AnkenPoint = new int[64];		/* 有無 */
		public static int[] AnkenPointIndex = new int[64];		/* 案件選択中のポイントの位置 */
		public static int[] AnkenHousyu = new int[64];		/* 案件の募集配分 */
		public static int[] AnkenOffice = new int[64];		/* 案件の１日あたり提出ノルマ */
		public static int[] AnkenSimekiri = new int[64];		/* 案件の〆切期間 */
		public static int[] AnkenNokoriDay = new int[64];		/* 案件の残り人数 */
		public static int[] AnkenGetData = new int[64];		/* 案件の取得データ */
		public static int[] AnkenFace = new int[64];		/* 相手顔 */
		public static int[] AnkenBody = new int[64];		/* 相手体 */
		public static int[] AnkenKaisu = new int[64];		/* 提出回数 */
		public static int[][] AnkenPara = java.util.JTool.MakeArray<int[][]>(new int[] { 64, 4 });		/* 案件の４能力振り分け数値 */
		public static int[] AnkenNextDay = new int[64];		/* 案件を募集し終わった日時 */
		public static string[] SendenName = new string[16];		/* 名称 */
		public static int[] SendenPoint = new int[16];		/* ポイント */
		public static int[] SendenOffice = new int[16];		/* オフィス関連ポイント */
		public static int[] SendenHiyou = new int[16];		/* 費用追加分 */
		public static int[] SendenBonusUpPer = new int[16];		/* プロジェクトボーナスUP発生率 */
		public static int[] SendenKikakuTimeiUp = new int[16];		/* プロジェクトはえ〜ね〜UP発生率 */
		public static int[] SendenKikakuTimeiMax = new int[16];		/* 最大値 */
		public static int[][][] SendenZinkoMax = java.util.JTool.MakeArray<int[][][]>(new int[] { 16, 5, 2 });		/* 最小単位誰々が|最大単位誰から（演出に使います） */
		public static int[][][] SendenZinkoPlus = java.util.JTool.MakeArray<int[][][]>(new int[] { 16, 5, 2 });		/* 増減分 */
		public static string EduNewNaiyo = string.Empty;		/* 教育の新章区切り(最大256個) */
		public static string[] EduName = new string[16];		/* 名称 */
		public static int[] EduPoint = new int[16];		/* ポイント */
		public static int[] EduOffice = new int[16];		/* オフィス関連ポイント */
		public static int[] EduGraph = new int[16];		/* 教育アニメーションパターン */
		public static int[] EduHiyou = new int[16];		/* 費用追加分 */
		public static int[] EduSuperRnd = new int[16];		/* 上昇幅拡大抽選 */
		public static int[][] EduPlus = java.util.JTool.MakeArray<int[][]>(new int[] { 16, 5 });		/* パラメータ加算分 */
		public static int[][] EduPMax = java.util.JTool.MakeArray<int[][]>(new int[] { 16, 5 });		/* パラメータ加算分合計値 */
		public static string[] ItemName = new string[16];		/* 名称 */
		public static string[] ItemMemo = new string[16];		/* メモ */
		public static int[] ItemPoint = new int[16];		/* ポイント */
		public static int[] ItemPointIndex = new int[16];		/* 案件選択中のポイントの位置 */
		public static int[] ItemHave = new int[16];		/* 所持状態 */
		public static int[] ItemDevMode = new int[16];		/* 開発中モード */
		public static int[] ItemHeruka = new int[16];		/* 設備の値下がり度合い */
		public static int[] ItemHiyou = new int[16];		/* 設備の維持費 */
		public static int[] ItemData = new int[16];		/* 設備のデータ */
		public static int[] ZyuchuEnabled = new int[32];		/* 有無 */
		public static int[] ZyuchuAnken = new int[32];		/* 案件NO */
		public static int[] ZyuchuHousyu = new int[32];		/* 募集方法 （以下処理系は、案件から流用） */
		public static int[] ZyuchuSimekiri = new int[32];		/* 〆切期間 */
		public static int[] ZyuchuSimeNobi = new int[32];		/* 〆切延長日数 */
		public static int[] ZyuchuNokoriDay = new int[32];		/* 残り日数 */
		public static int[][] ZyuchuPara = java.util.JTool.MakeArray<int[][]>(new int[] { 32, 5 });		/* ４能力 ＋ ゲームマックスデータ */
		public static string[][] TaisyoZyusyoName = java.util.JTool.MakeArray<string[][]>(new int[] { 5, 5 });		/* 繰り返しに対応するため */
		public static int[][] TaisyoZyusyoYear = java.util.JTool.MakeArray<int[][]>(new int[] { 5, 5 });
		public static int[] TaisyoZyusyoMax = new int[5];
		public static int MyHardPoint = 25;		/* お勧めは２００万台　でも低いと発売停止　でもすると減 */
		public static int[] GameBestListGame = new int[32];
		public static int[] GameDayListGame = new int[32];
		public static string[] GameTitle = new string[32];
		public static int[] GameEnabled = new int[32];		/* 発売状態（０＝今年発売・１＝次の期・２＝もう出た・666＝売れない対象） */
		public static int[] GameSyukka = new int[32];		/* 社員ポイント目標値算出 */
		public static int[] GameSeisaku = new int[32];		/* 開発制作費 */
		public static int[] GameUriage = new int[32];		/* 今までの売上　(MAX/2付近で急カーブ(昔合ったね新作増えるとそっちが売れるね MAXで皆飽きる) */
		public static int[] GameHanbai = new int[32];		/* 販売数 */
		public static int[] GameCrossTen = new int[32];		/* クロスか一度だけか */
		public static int[] GameNinki = new int[32];		/* 新規人気 */
		public static int[] GameHard = new int[32];		/* 適正ハード目盛　（古いハードに移植すると人気が凄く強くなる） */
		public static int[] GameZyanru = new int[32];		/* ジャンル */
		public static int[] GameNaiyo = new int[32];		/* 内容 */
		public static string[] GameHardName = new string[32];		/* ハード正式名称 */
		public static int[] GameHardGraph = new int[32];		/* ハードモード */
		public static int[] GameDay = new int[32];		/* 発売日 */
		public static int[] GameTopChart = new int[32];
		public static int[] GameSeriesTime = new int[32];		/* シリーズ期間 */
		public static string[] GameSeriesMoto = new string[32];		/* シリーズ元名 */
		public static int[] GameSeriesGame = new int[32];		/* 前回作 */
		public static int[] GameSeriesEnd = new int[32];
		public static int[] GameProject = new int[32];		/* シリーズフラグ */
		public static int[][] GamePara = java.util.JTool.MakeArray<int[][]>(new int[] { 32, 6 });		/* パラメータ */
		public static int[] HanbaiGame = new int[8];		/* どのゲームが */
		public static int[] HanbaiTime = new int[8];		/* 何時間で */
		public static int[] HanbaiBonus = new int[8];		/* ボーナスを表示するか */
		public static int[] HanbaiLong = new int[8];		/* 長い場合Aタイプ（看板／人が長いほど売りやすい） */
		public static int[] HanbaiMaxLong = new int[8];		/* 短い場合Bタイプ（チャート力／一瞬出るだけ） */
		public static int[] HanbaiNinkiLong = new int[8];		/* 中ぐらいはCタイプ（TV,宣伝／人気が出ても急に売れない） */
		public static int[][] HanbaiWeekly = java.util.JTool.MakeArray<int[][]>(new int[] { 8, 16 });		/* 週刊ソフト販売数 */
		public static int[][] HanbaiChart = java.util.JTool.MakeArray<int[][]>(new int[] { 8, 16 });		/* チャート１位変動数 */
		public static int[][] HanbaiEvent = java.util.JTool.MakeArray<int[][]>(new int[] { 8, 16 });		/* イベントによる変動 */
		public static int[] CrossTen = new int[4];		/* クロス数値 */
		public static string[] CrossText = new string[4];		/* クロス表示内容 */
		public static sbyte[][] KumiZyanruNaiyo = java.util.JTool.MakeArray<sbyte[][]>(new int[] { 32, 128 });		/* 対象会社ジャンル・内容メモリ */
		public static sbyte[][] KumiKakoZyanruNaiyo = java.util.JTool.MakeArray<sbyte[][]>(new int[] { 32, 128 });		/* 対象会社対象作品メモリ */
		public static string[] ZyanruName = new string[24];
		public static int[] ZyanruEnabled = new int[24];
		public static int[] ZyanruPoint = new int[24];
		public static int[] ZyanruPointIndex = new int[24];		/* ポイント位置 */
		public static int[] ZyanruHiyou = new int[24];		/* 追加ボーナス（開発費用） */
		public static int[] ZyanruNinkiMoto = new int[24];		/* もとの人気 */
		public static int[] ZyanruNinkiNow = new int[24];		/* 現在の人気 */
		public static int[] ZyanruSigoto = new int[24];		/* 先行まで作らない状態日数 */
		public static int[] ZyanruLevel = new int[24];		/* 充実度 */
		public static int[] ZyanruJobPoint = new int[24];		/* 職歴ポイント */
		public static int[] ZyanruJobLevel = new int[24];		/* 閾値満たし値 */
		public static int[] ZyanruHaveHoukou = new int[24];		/* 所持汎用データ */
		public static int[][] ZyanruNeedHoukou = java.util.JTool.MakeArray<int[][]>(new int[] { 24, 3 });		/* 必要汎用データ */
		public static int[] ZyanruListNinki = new int[5];		/* ジャンル人気ランキング対象 */
		public static string[] NaiyoName = new string[96];
		public static int[] NaiyoEnabled = new int[96];
		public static int[] NaiyoPoint = new int[96];
		public static int[] NaiyoPointIndex = new int[96];		/* ポイント位置 */
		public static int[] NaiyoHiyou = new int[96];		/* 追加ボーナス（価格ＵＰ）（奇数値で８割増し・偶数値で１．５倍増し） */
		public static int[] NaiyoNinkiMoto = new int[96];		/* もとの人気 */
		public static int[] NaiyoNinkiNow = new int[96];		/* 現在の人気 */
		public static int[] NaiyoSigoto = new int[96];		/* 先行まで作らない状態日数 */
		public static int[] NaiyoHaveHoukou = new int[96];		/* 所持汎用データ */
		public static int[][] NaiyoNeedHoukou = java.util.JTool.MakeArray<int[][]>(new int[] { 96, 3 });		/* 必要汎用データ */
		public static int[][] NaiyoPara = java.util.JTool.MakeArray<int[][]>(new int[] { 96, 3 });		/* 必要データ */
		public static int[] NaiyoLevel = new int[96];		/* 充実度 */
		public static int[] NaiyoListNinki = new int[5];		/* ゲーム内容人気ランキング対象 */
		public static string[] MakerName_ = new string[16];
		public static string[] HardName = new string[30];
		public static string[] HardCompany = new string[30];
		public static int[] HardEnabled = new int[30];
		public static int[] HardList = new int[30];
		public static int[] HardPoint = new int[30];
		public static int[] HardPointIndex = new int[30];		/* ポイント位置 */
		public static int[] HardGraph = new int[30];		/* ハードモード */
		public static int[] HardKaihatuhi = new int[30];		/* 開発費用 */
		public static int[] HardHiyouKeisu = new int[30];		/* ゲーム開発費用 */
		public static int[] HardLicenseHave = new int[30];		/* ライセンスフィー所持分 */
		public static int[] HardLicenseNedan = new int[30];		/* ハードの定価 */
		public static int[] HardSyukka = new int[30];		/* いくつ出そうとしているかの数値（社員中ポイント考える段階で総出力が80を越える場合は減らし始める） */
		public static int[] HardSigoto = new int[30];		/* 徐々に売れなくなる */
		public static int[] HardNinki = new int[30];		/* 過去の人気 */
		public static int[] HardUpNinki = new int[30];		/* 今現在の人気ＵＰ（１年で最小上限値・最大下限値示したら終わり） */
		public static int[] HardDevelop = new int[30];		/* 目標値（家庭用だったら、年々上昇していく　＋　総売上） */
		public static int[] HardDay = new int[30];		/* 発売日 */
		public static int[] HardYoteiDay = new int[30];		/* 発売延期日 */
		public static int[] HardEndDay = new int[30];		/* 発売終了日 */
		public static int[] HardMaker = new int[30];		/* メーカー */
		public static int[] HardLiceSaiko = new int[30];		/* 最高売上本数であればロイヤリティ減額 */
		public static int[] HardLiceHatubai = new int[30];		/* 新品で発売した数であればロイヤリティ減額 */
		public static int[] HardLiceShikin = new int[30];		/* ロイヤリティ支払額 */
		public static int[] HumanEnabled = new int[20];		/* 人間状態（０無し・１アリ・５３９処理対象外） */
		public static int[] HumanDegree = new int[20];		/* 右向き・左向き（上向き・下向き） */
		public static int[] HumanObjec = new int[20];		/* カーソルがいるオブジェクト記録 */
		public static int[] HumanZisya = new int[20];		/* 自社メインデスクコード */
		public static int[] HumanSyain = new int[20];		/* 社員メインデータコード */
		public static int[] HumanSyurui = new int[20];		/* 自社か外注か */
		public static int[] HumanVisitor = new int[20];		/* 女か */
		public static int[] HumanFukiTime = new int[20];		/* 吹き出し持続時間 */
		public static int[] HumanFukiIndex = new int[20];		/* 吹き出しリストインデックス */
		public static int[] HumanMode = new int[20];		/* モード（体力値） */
		public static int[] HumanTime = new int[20];		/* 行動変化までにかかる時間 */
		public static int[] HumanStop = new int[20];		/* 一時停止 */
		public static int[] HumanWalkLong = new int[20];		/* 歩く質 */
		public static int[] HumanSitChair = new int[20];		/* いすに座っているか */
		public static int[] HumanReaction = new int[20];		/* 反応粒子（上限） */
		public static int[] HumanWait = new int[20];		/* 発現時に一定時間間が空かないと会話が発生しない */
		public static int[] HumanNowPoint = new int[20];		/* 今の地点インデックス */
		public static int[] HumanGoalPoint = new int[20];		/* 向かっている地点インデックス */
		public static int[] HumanTairyoku = new int[20];		/* 体力 */
		public static int[] HumanGoHome = new int[20];		/* 帰る */
		public static int[] HumanMeetMode = new int[20];		/* 打ち合わせモードかどうか */
		public static int[] HumanMeetSyain = new int[20];		/* あいてしゃいんの番号 */
		public static int[] HumanRequestMax = new int[20];		/* 打ち合わせ機関 */
		public static int[] HumanBallTime = new int[20];		/* カーソルから離れて預けるまでのシークチュー */
		public static int[] HumanBallMode = new int[20];		/* 投げものの種類 */
		public static int[] HumanBallIndex = new int[20];		/* その対象物 */
		public static int[] HumanBallNumber = new int[20];		/* 二通り取り方がある場合、その番号 */
		public static int[] HumanDevProcess = new int[20];		/* 開発進行度合い */
		public static int[] HumanX = new int[20];		/* 人間座標 */
		public static int[] HumanY = new int[20];
		public static int[] HumanPX = new int[20];		/* 人間前回座標 */
		public static int[] HumanPY = new int[20];
		public static int[] HumanFaceG = new int[20];		/* 顔グラフ */
		public static int[] HumanBodyG = new int[20];		/* 体グラフ */
		public static int[] HumanAnime = new int[20];		/* アニメーション */
		public static int[] HumanState = new int[20];		/* 姿勢 */
		public static int[][] HumanAverageX = java.util.JTool.MakeArray<int[][]>(new int[] { 20, 3 });		/* 過去４フレームの中心Ｘ座標 */
		public static int[][] HumanAverageY = java.util.JTool.MakeArray<int[][]>(new int[] { 20, 3 });		/* 過去４フレームの中心Ｙ座標 */
		public static int[] WalkAnime = new int[] { 0, 2, 0, 3 };		/* 歩くグラフ */
		public static int[] SoundZenkai = new int[] { -1, -1 };		/* 効果音重複回避 */
		public static int[] SoundVolume = new int[2];		/* ＢＧＭ　ＳＥ　ボリューム */
		public static string KirokuLoadGameName = string.Empty;
		public static string KirokuLoadAutoName = string.Empty;
		public static short[] HelpTalk = new short[30];		/* TALKALL/POPの２パターンあるデータベース */
		public static short[] NewsTalk = new short[80];		/* ニュースデータベース */
		public static int[] EventCall = new int[200];
		public static int[] EventMode = new int[32];
		public static int[] EventTemp = new int[32];
		public static int[] EventTemp2 = new int[32];
		public static int EventYesNo = -1;
		public static int EventGraphic;
		public static int[] EventGraphAnime = new int[4];
		public static int Shikin = 5000;		/* 資金 */
		public static int[][][] SyusiList = java.util.JTool.MakeArray<int[][][]>(new int[] { 7, 2, 3 });		/* 給料支払額（２か月おき） */
		public static int[] SyukkaList = new int[3];		/* ３か月の最後に出た出費 */
		public static int[] KeyDown = new int[10];		/* 長押し押していること判断用 */
		public static java.util.JRandom Rnd = new java.util.JRandom();		/* ランダム変数初期化 */
		public static int GameInstall;		/* 本体起動時に画像作搭載するフラグ（フリーズ防止用） */
		public static int[] FormStatusX = new int[64];		/* フォームの位置座標 */
		public static int[] FormStatusY = new int[64];
		public static int[] FormPageX = new int[64];		/* 動作範囲 */
		public static int[] FormPageY = new int[64];
		public static int[] List = new int[256];
		public static int[] JobList = new int[256];
		public static bririlin.unity.ui.Image[] imgBihin_ = new bririlin.unity.ui.Image[3];
		public static bririlin.unity.ui.Image[] imgFace;		/* 顔グラフ */
		public static bririlin.unity.ui.Image[] imgBody = new bririlin.unity.ui.Image[26];		/* 体グラフ */
		public static bririlin.unity.ui.Image[] imgHard = new bririlin.unity.ui.Image[29];		/* ハード配分 */
		public static int IndexImgFloorMain = -1;		/* 前回の描画データのインデックス（高速化） */
		public static int IndexImgEvent = -1;
		public static int IndexImgFloorParts = -1;
		public static int ModeFormZenkai = -1;		/* 戻るキー対象 */
		public static int MainModeZenkai = -1;		/* 戻るキー対象 */
		public static int[] RefreshEvent = new int[8];		/* 状態を保存しておく */
		public static int[] MenuTime = new int[5];		/* メニュー動作終了フラグ */
		public static string[] MessageText = new string[16];		/* 社員からのメッセージ内容 */
		public static int[] MessageTime = new int[16];		/* メッセージ表示時間 */
		public static int[] MessageMaxTime = new int[16];		/* 表示された瞬間の時間 */
		public static int[] MessageGraph = new int[16];		/* 表示する（社員・自分）0-95:71-95はハード */
		public static string[] NetListName = new string[6];		/* ３＊２行名前 */
		public static string[] NetListKazu = new string[6];		/* ３＊２行項目 */
		public static int[] DrawScrollBarY_tmp = new int[2];
		public static int loadAnimeCount_;
		public static long sleepTime_;
		public static int[] TGameUpDown_ = new int[128];

		// Fields and tables that ResetInstance leaves alone.

		/// <summary>
		/// GameLoad modes: the system record or a game slot.
		/// </summary>
		public const int LOAD_MODE_SYSTEM = 0;
		public const int LOAD_MODE_GAME = 1;

		/// <summary>
		/// States of the save-data upload (SendSaveData); ResetInstance sets sendState_ to 0, the
		/// waiting state.
		/// </summary>
		public const int SENDSTATE_WAIT = 0;
		public const int SENDSTATE_CONNECTING = 1;

		/// <summary>
		/// Size of the drawn game view and of the whole view, set from the view on each draw and
		/// in Init.
		/// </summary>
		public static int VIEW_W;
		public static int VIEW_H;
		public static int DisplayX;
		public static int DisplayY;

		/// <summary>
		/// Non-zero when the boot loader also counts server steps (BootForm's load bar then has
		/// 102 steps instead of 7). This build has no resource server.
		/// </summary>
		public static int BririlinServer;
		/// <summary>
		/// 0 boots to the title, 1 straight to the office, 2 also loads game slot 1.
		/// </summary>
		public static int DebugTitleSkip;
		/// <summary>
		/// While form 1 (the title) is on top, GamePad draws its advisory label only when this is
		/// not 1. Nothing in this build sets it.
		/// </summary>
		public static int sdkFormState_;

		/// <summary>
		/// Soft-key label pair per state_ (STATE_MAIN, STATE_CAPTURE, STATE_CAPTURE_EXE). All rows
		/// are null: the main screen sets its labels itself (SoftKeyChange) and the capture states
		/// keep the labels they find.
		/// </summary>
		private static readonly int[][] softLabels_ = new int[3][];

		/// <summary>
		/// Walking: largest turn per tick in degrees, and the Manhattan distances (in TargetX/Y
		/// units, 15 per step) at which a walker has reached a point, or stops short of a taken
		/// seat.
		/// </summary>
		public const int HumanRange = 45;
		public const int HumanWidthDistan = 30;
		public const int HumanWidthNearDistan = 200;

		/// <summary>
		/// Form and menu ids SubForm compares ModeForm and ModeMenu with. 0 is the office with no
		/// form and no menu; ModeMenu 1 is the side menu and 2 a menu that animates every frame.
		/// The title menus and character-status screens are not SubForm forms in this game, so no
		/// ModeForm takes their ids. Form 6 is the system menu.
		/// </summary>
		public const int MOD_FORM0 = 0;
		public const int MOD_TITLE = 0;
		public const int MOD_DIALOG = 0;
		public const int MOD_DIALOG2 = 2;
		public const int MOD_TITLE_MENU = -1;
		public const int MOD_TITLE_MENU2 = -2;
		public const int MOD_TITLE_MENU3 = -3;
		public const int MOD_CHARA_STATUS = -4;
		public const int MOD_CHARA_STATUS2 = -5;
		public const int MOD_SYSTEM_MENU = 6;

		/// <summary>
		/// New game from the company-name dialog: the player's character kind passed to
		/// AppData.NewGame, the RefreshEvent slot that counts down floor-image reloads, and the
		/// MainMode the game starts in (0, the office, where time runs).
		/// </summary>
		public const int CHARASYU_MAIN = 0;
		public const int EVENT_TURN = 1;
		public const int MAIN_BREAK_TIME = 0;
		/// <summary>
		/// State of the title form that shows the title screen.
		/// </summary>
		public const int STATE_TITLE = 0;
		/// <summary>
		/// How far the buttons of the screenshot-share dialog sit below those of a plain dialog;
		/// its text box ends 8 pixels lower.
		/// </summary>
		public const int MARGIN_UNDER = 8;

		/// <summary>
		/// Numbers of BGM (ids 0..6) and SE (0..10) the debug menu steps through.
		/// </summary>
		public const int DDBGM = 7;
		public const int DDSE = 11;

		/// <summary>
		/// Image files, named without ".png" (the callers add it). The DD offsets below index it;
		/// text ids follow the images, from DDTEXT.
		/// </summary>
		public static readonly string[] IMG_LIST = new string[]
		{
			"body_0", "body_1", "body_2", "body_3", "body_4", "body_5", "body_6", "body_7", "body_8", "body_9",
			"body_10", "body_11", "body_12", "body_13", "body_14", "body_15", "body_16", "body_17", "body_18", "body_19",
			"body_20", "body_21", "body_22", "body_23", "body_24",
			"main_0", "main_1",
			"floor_0", "floor_1", "floor_2", "floor_parts",
			"pc", "chair", "desk", "jobtype", "interface",
			"title_floor", "title_parts",
			"event_0", "event_1", "event_2", "event_3", "event_4", "event_5", "event_6", "event_7", "event_8",
			"hard_0", "hard_1", "hard_2", "hard_3", "hard_4", "hard_5", "hard_6", "hard_7", "hard_8", "hard_9",
			"hard_10", "hard_11", "hard_12", "hard_13", "hard_14", "hard_15", "hard_16", "hard_17", "hard_18", "hard_19",
			"hard_20", "hard_21", "hard_22", "hard_23", "hard_24", "hard_25", "hard_26", "hard_27", "hard_28"
		};
		public const int DDBody = 0;			/* 25 body sheets (imgBody) */
		public const int DDMain = 25;			/* imgMain, then imgMain2 */
		public const int DDFloor = 27;			/* floor of offices 0..2, then the floor parts (+3) */
		public const int DDPC = 31;
		public const int DDChair = 32;
		public const int DDDesk = 33;
		public const int DDJobType = 34;
		public const int DDInterface = 35;
		public const int DDTitle = 36;			/* title floor, then its parts */
		public const int DDEvent = 38;			/* event pictures 0..8 */
		public const int DDHard = 47;			/* 29 console pictures, by HardGraph */
		public const int DDTEXT = 76;			/* first text id: TEXT_LIST[id - DDTEXT] */
		public const int DDParaData = 76;
		public const int DDTargetData = 77;		/* walk targets of offices 0..2 */

		/// <summary>
		/// Entries of the text-table archive (store 1, record 0) that LoadPara reads: the game's
		/// parameter rows (AddHard, AddSyain, AddZyanru, AddNaiyo, ... AddBodyFace, AddFuki), then
		/// one AddTarget table per office.
		/// </summary>
		public static readonly string[] TEXT_LIST = new string[] { "para.txt", "target_0.txt", "target_1.txt", "target_2.txt" };

		/// <summary>
		/// Speech-balloon texts by balloon id (HumanFukiIndex, 45 ids; FukiCX/CY/WX hold their
		/// sizes from the AddFuki rows).
		/// </summary>
		public static readonly string[] fukiList = new string[]
		{
			"おはようございます",		/* 0 arrives at work */
			"よろしく",
			"疲れた…",				/* 2 stamina low */
			"ふう…",
			"ちょっといいですか",	/* 4 goes to a meeting */
			"うーん…",				/* 5, 9 meeting replies */
			"さて、仕事だ",			/* 6 sits down */
			"がんばるぞ",
			"いい感じ",
			"なるほど!",
			"ふむふむ",
			"よし",
			"あれ?",
			"まかせて",
			"いいね",
			"ヒマだなぁ…",			/* 15 no project */
			"いい企画ですね!",		/* 16 after planning */
			"お先に失礼します",		/* 17..20 goes home */
			"お疲れさまでした",
			"また明日",
			"帰ります",
			"やった!!",				/* 21 success, level up */
			"がんばります!",		/* 22 during a challenge */
			"ざんねん…",			/* 23 no change */
			"相談があります",		/* 24 asks for a meeting */
			"…",
			"どれにしようかな",		/* 26 choosing a job */
			"面白そう!",			/* 27..34 Game Dex visitors */
			"早く遊びたい!",
			"これ欲しい!",
			"すごい行列",
			"新作だ!",
			"楽しみ!",
			"発売はいつ?",
			"すごい!!",				/* 34 also a super level-up */
			"…",
			"…",
			"…",
			"あと少し!",			/* 38, 39 bugs nearly gone */
			"バグ退治!",
			"よしっ!",				/* 40 went well */
			"バグが多いな…",		/* 41 many bugs */
			"できた!",
			"しまった…",			/* 43 went badly */
			"ありがとう!"			/* 44 ending */
		};

		/// <summary>
		/// atan2(y, x) for x, y in 0..15, in 4096 units per full turn (Atan2).
		/// </summary>
		public static readonly int[,] atantbl = MakeAtanTable();
		/// <summary>
		/// sin and cos of 1.5 degrees × index, times 100 (240 entries for a full turn).
		/// </summary>
		public static readonly int[] sintbl = MakeTrigTable(false);
		public static readonly int[] costbl = MakeTrigTable(true);

		/// <summary>
		/// Sales in percent for each month, January first; the summer and winter holidays sell
		/// more (help text "夏休みや冬休みの時期は販売数があがりやすい").
		/// </summary>
		public static readonly int[] KoubaiMonth = new int[] { 130, 80, 90, 90, 80, 80, 120, 130, 80, 90, 100, 130 };
		/// <summary>
		/// Prize money in 万円 by award: design, music, kusoge (a fine), runner-up, Grand Prix.
		/// </summary>
		public static readonly int[] TaisyoSyokin = new int[] { 1000, 1000, -3000, 5000, 10000 };
		/// <summary>
		/// Names of the game parameters (GamePara, KikakuPara 0..3).
		/// </summary>
		public static readonly string[] ParaName = new string[] { "おもしろさ", "独創性", "ｸﾞﾗﾌｨｯｸ", "ｻｳﾝﾄﾞ" };
		/// <summary>
		/// Names of the eight directions of a game (HoukouPoint, KaishaHoukouData).
		/// </summary>
		public static readonly string[] HoukouName = new string[] { "可愛さ", "ｶｯｺよさ", "手軽さ", "世界観", "ﾘｱﾙさ", "ﾏﾆｱｯｸ", "爽快さ", "作りこみ" };
		/// <summary>
		/// Game Dex booth cost in 万円 by choice: none, no guest, mascot, companions, star guest.
		/// </summary>
		public static readonly int[] DexHiyou = new int[] { 0, 300, 800, 2000, 5000 };
		/// <summary>
		/// Direction points a genre or content needs to grow from level (index × 10) to the next.
		/// </summary>
		public static readonly int[] ZyanruHoukouLevel = new int[] { 0, 20, 40, 70, 100 };
		public static readonly int[] NaiyoHoukouLevel = new int[] { 0, 20, 40, 70, 100 };

		/// <summary>
		/// Part of floorCover.png drawn over the game view per office: dx, dy from the floor
		/// picture, then source x, y, width, height.
		/// </summary>
		public static readonly int[][] COVER_POSTION = new int[][]
		{
			new int[] { 0, 200, 0, 0, 240, 40 },
			new int[] { 0, 200, 0, 40, 240, 40 },
			new int[] { 0, 200, 0, 80, 240, 40 }
		};

		/// <summary>
		/// [office][seat 0..8] = x, y of the seated person's sprite (16×32, top-left) on the floor,
		/// the point its chair, desk and PC are placed from: the seat's walk target in screen
		/// terms. Seats past the office's capacity lie above the floor.
		/// </summary>
		public static readonly int[][][] DeskZahyou = new int[][][]
		{
			new int[][]
			{
				new int[] { 52, 56 }, new int[] { 117, 81 }, new int[] { 82, 99 }, new int[] { 153, 102 }, new int[] { 118, 119 },
				new int[] { 0, -100 }, new int[] { 0, -100 }, new int[] { 0, -100 }, new int[] { 0, -100 }
			},
			new int[][]
			{
				new int[] { 87, 34 }, new int[] { 125, 71 }, new int[] { 90, 89 }, new int[] { 161, 92 }, new int[] { 125, 110 },
				new int[] { 204, 110 }, new int[] { 169, 128 }, new int[] { 0, -100 }, new int[] { 0, -100 }
			},
			new int[][]
			{
				new int[] { 141, 24 }, new int[] { 57, 51 }, new int[] { 22, 69 }, new int[] { 93, 72 }, new int[] { 57, 90 },
				new int[] { 150, 97 }, new int[] { 114, 115 }, new int[] { 185, 118 }, new int[] { 149, 136 }
			}
		};
		/// <summary>
		/// PC sprite by KaishaPC on imgBihin_[0]: 0 x, 1 y, 2 width, 3 height of every frame (also
		/// the frame step), 4 not read, 5-6 offset facing right, 7-8 offset facing left,
		/// 9 sort height facing right, 10 facing left, 11-12 offset of the working screen, 13 its
		/// x, 14 its y, 15 width, 16 height (frames run down).
		/// </summary>
		public static readonly int[][] PCImgData = new int[][]
		{
			new int[] { 0, 0, 16, 16, 16, 14, 4, -14, 4, 30, 30, 3, 3, 32, 0, 10, 6 },
			new int[] { 16, 0, 16, 16, 16, 14, 4, -14, 4, 30, 30, 3, 3, 42, 0, 10, 6 }
		};
		/// <summary>
		/// Desk sprite by KaishaDesk on imgBihin_[2] (frames facing right, left, down side by
		/// side): 0 y, 1 width facing right, 2 height, 3 width facing left, 4 width facing down,
		/// 5-6 offset facing down, 7-8 facing right, 9-10 facing left, 11 sort height facing right
		/// or down, 12 facing left, 13 object kind counted from 5 (0: the desk sheet).
		/// </summary>
		public static readonly int[][] DeskImgData = new int[][]
		{
			new int[] { 0, 28, 24, 28, 28, -6, 20, 10, 12, -22, 12, 24, 24, 0 },
			new int[] { 24, 28, 24, 28, 28, -6, 20, 10, 12, -22, 12, 24, 24, 0 },
			new int[] { 48, 28, 24, 28, 28, -6, 20, 10, 12, -22, 12, 24, 24, 0 }
		};
		/// <summary>
		/// Chair sprite by KaishaChair on imgBihin_[1] (frames facing left, right, down, then the
		/// back): 0 y, 1 width facing left, 2 height, 3 width facing right or down, 4-5 back width
		/// and height, 6-7 back offset, 8-9 offset facing down, 10-11 facing right, 12-13 facing
		/// left.
		/// </summary>
		public static readonly int[][] ChairImgData = new int[][]
		{
			new int[] { 0, 16, 16, 16, 16, 8, 0, -6, 0, 16, -2, 16, 2, 16 },
			new int[] { 16, 16, 16, 16, 16, 8, 0, -6, 0, 16, -2, 16, 2, 16 },
			new int[] { 32, 16, 16, 16, 16, 8, 0, -6, 0, 16, -2, 16, 2, 16 }
		};

		private static int[,] MakeAtanTable()
		{
			int[,] table = new int[16, 16];
			for (int y = 0; y < 16; y++)
			{
				for (int x = 0; x < 16; x++)
				{
					table[y, x] = (int)System.Math.Round(System.Math.Atan2(y, x) * 4096 / (2 * System.Math.PI));
				}
			}
			return table;
		}

		private static int[] MakeTrigTable(bool cosine)
		{
			int[] table = new int[240];
			for (int i = 0; i < table.Length; i++)
			{
				double angle = i * 1.5 * System.Math.PI / 180;
				table[i] = (int)System.Math.Round(100 * (cosine ? System.Math.Cos(angle) : System.Math.Sin(angle)));
			}
			return table;
		}

		/// <summary>
		/// Empties the parameter tables and fills them again from the text table (LoadPara): the
		/// rows are appended at their counts, AddHard takes slots whose HardEnabled is 0 and
		/// AddSyain slots whose SyainEnabled is -1.
		/// </summary>
		public void NewGamePara()
		{
			BodyFaceMax = 0;
			FukiMax = 0;
			JobLevelMax = 0;
			AnkenMax = 0;
			TaisyoCorpMax = 0;
			SendenMax = 0;
			EduMax = 0;
			ItemMax = 0;
			HousinMax = 0;
			BosyuMax = 0;
			ZyanruMax = 0;
			NaiyoMax = 0;
			GaichuMax = 0;
			HardMax = 0;
			SyainMax = 0;
			CPUMax = 0;
			MediaMax = 0;
			KeitaiMax = 0;
			KaiwaHumanSetMax = 0;
			MakerMax = 0;
			JobTypeMax = 0;
			for (int i = 0; i < HardEnabled.Length; i++)
			{
				HardEnabled[i] = 0;
			}
			for (int i = 0; i < SyainEnabled.Length; i++)
			{
				SyainEnabled[i] = -1;
			}
			LoadPara(-1);
			// The PC (hard 0, the plan sheet's first console, licence price 0) is held from the start.
			HardLicenseHave[0] = 1;
			// The award ceremony starts each year's rival list again from the table's rows.
			TaisyoMotoCorpMax = TaisyoCorpMax;
		}
	}
}

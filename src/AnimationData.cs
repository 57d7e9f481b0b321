using UnityEngine;

/// <summary>
/// Image IDs run in declaration order from None = 0, and the trailing //N notes track that order,
/// so a new entry belongs just before Max or every later ID shifts.
/// </summary>
public enum SuvImageNo
{
	None				= 0,
	White,//1			白
	ValbenixLogo,//2		ロゴ
	StatusMessageAttackUp,//3	ステータスメッセージ_攻撃力アップ
	StatusMessageDefenseUp,//4	ステータスメッセージ_防御力アップ
	StatusMessageSpeedUp,//5		ステータスメッセージ_スピードアップ
	MemberIconRed,//6		赤ペンギンアイコン
	PlayerSmash,//7		プレイヤーの文字「スマッシュ」
	EnemySmash,//8		キャラの文字「スマッシュ」
	SmashNG,//9		スマッシュNG
	ItemWing,//10		アイテム　はね
	ItemBomber,//11		アイテム　爆弾
	ItemMine,//12		アイテム　機雷
	ItemIce,//13		アイテム　工事器具
	ItemCannon,//14		アイテム　空気砲
	ItemDrill,//15		アイテム　ドリル
	ItemHammer,//16		アイテム　ハンマー
	ItemTornado,//17		アイテム　トルネード
	ItemBat,//18		アイテム　バット
	ItemGlove,//19		アイテム　グローブ
	IconPenguin,//20		キャラアイコン　ペンギン
	IconSeal,//21			キャラアイコン　アザラシ
	IconTurtle,//22		キャラアイコン　カメ
	IconEskimo,//23		キャラアイコン　エスキモー
	IconPirate,//24		キャラアイコン　海賊
	IconWolf,//25			キャラアイコン　電気ウナギ
	IconMammoth,//26		キャラアイコン　マンモス
	IconGhost,//27			キャラアイコン　幽霊
	IconZombie,//28		キャラアイコン　ゾンビ
	IconWhiteBear,//29		キャラアイコン　白クマ
	SeaTile,//30			海面タイル
	MenuWindow,//31		メニューウィンドウ
	ResultWindow,//32		リザルトウィンドウ
	TimeFrame,//33			タイム枠
	ModeSelBg,//34			モード選択　背景
	StageGroundCircle,//35		ステージ目印  円
	StageGroundHeart,//36		ステージ目印　ハート
	StageGroundDonut,//37		ステージ目印  ドーナツ
	StageGroundStar,//38		ステージ目印  スター
	StageGroundClover,//39		ステージ目印  クローバー
	StageGroundInfinity,//40	ステージ目印  無限
	StageGroundDiagram,//41		ステージ目印  ダイアグラム
	StageGroundHole,//42		ステージ目印  ホール
	StageGroundCircleMini,//43	ステージ目印  円(極小)
	PenguinUp,//44		交代のご案内
	StageSelIceStart,//45		ステージセレクト画面の最初の氷
	StageSelIce1,//46		ステージセレクト画面の氷1
	StageSelIce2,//47		ステージセレクト画面の氷2
	StageSelIce3,//48		ステージセレクト画面の氷3
	StageSelIce4,//49		ステージセレクト画面の氷4
	StageSelIce5,//50		ステージセレクト画面の氷5
	StageSelIceOrnament,//51	ステージセレクト画面の氷の装飾
	BattleScore,//52		バトル画面のスコア
	ResultScore,//53		リザルト画面のスコア
	ResultHighScore,//54	リザルト画面のハイスコア
	ResultScoreEffect,//55		リザルト画面のスコア演出
	TitleLogo,//56			タイトルロゴ
	TitleMenuBG,//57		タイトルメニュー背景
	ModeSelLogo,//58		モード選択画面ロゴ
	ModeEasyLogo,//59		モードイージー時ロゴ
	ModeNormalLogo,//60		モードノーマル時ロゴ
	ModeHardLogo,//61		モードハード時ロゴ
	StageLock,//62			ステージ鍵画像
	Opening_1,//63			オープニングモーション１
	Opening_2,//64			オープニングモーション２
	Ending_1,//65			エンディングモーション１
	Ending_2,//66			エンディングモーション２
	StageEnemyPenguin,//67		ペンギンの目玉
	StageEnemySeal,//68		アザラシの目玉
	StageEnemyTurtle,//69		カメの目玉
	StageEnemyEskimo,//70		エスキモーの目玉
	StageEnemyPirate,//71		海賊の目玉
	StageEnemyWolf,//72		ウナギの目玉
	StageEnemyMammoth,//73		マンモスの目玉
	StageEnemyGhost,//74		ユーレイの目玉
	StageEnemyZombie,//75		ゾンビの目玉
	StageEnemyWhiteBear,//76	白クマの目玉
	StagePenguinChild,//77		子供ペンギン
	BtnModeSelEasy,//78		ボタン：イージー
	BtnModeSelNormal,//79		ボタン：ノーマル
	BtnModeSelHard,//80		ボタン：ハード
	BtnMenu,//81		ボタン：メニュー
	BtnHelp,//82		ボタン：説明
	BtnCredit,//83		ボタン：クレジット
	BtnStar,//84		ボタン：スター
	BtnSetting,//85		ボタン：設定
	BtnMoreGames,//86		ボタン：もっとゲーム
	BtnSoundOn,//87		ボタン：音オン
	BtnSoundOff,//88		ボタン：音オフ
	BtnNext,//89			ボタン：次へ
	BtnBack,//90			ボタン：戻る
	BtnStageSel,//91		ボタン：ステージセレクト
	BtnReplay,//92			ボタン：リプレイ
	BtnFacebook,//93		ボタン：フェイスブック
	BtnAchievement,//94		ボタン：アチーブメント
	BtnLeaderboard,//95		ボタン：リーダーボード
	BtnOpenFeint,//96		ボタン：OpenFeint
	BtnCheck,//97			ボタン：チェックボックス
	BtnRight,//98			ボタン：右
	BtnLeft,//99			ボタン：左
	BtnHelpTry,//100		ボタン：挑戦
	BtnTitlePlay,//101		ボタン：タイトルからプレイへ進む
	BtnLockOff,//102                  ボタン: ロックオフ
	BtnHighlight,//103                ボタン: 決定強調表示
	BtnHighlightWide,//104            ボタン: 決定強調表示(ワイド)
	BthModeSel,//105                  ボタン: モード選択
	BthTitlePlay,//106                ボタン: タイトルプレイ
	BthCourse,//107                   ボタン: タイトルコース
	ResultClear,//108           　　　リザルト: クリア
	ResultExcellent,//109      　　　リザルト: エクセレント
	ResultGameOver,//110        　　　リザルト: ゲームオーバー
	ResultTimeOver,//111        　　　リザルト: タイムオーバー
	/// <summary>
	/// The numeric notes in these comments assume consecutive values; inserting or removing a
	/// member breaks them for every later entry.
	/// </summary>
	NumberRed,//112           　　　　通常数字
	NumberYellow,//113         　　　　通常数字
	Star,//114                  　　　スター
	StarDark,//115              　　　ダーク破片
	StarMini,//116              　　　ミニスター
	StarDarkMini,//117         　　　　ミニダーク破片
	Pytal,//118                	　　　ピタル
	HelpPageOn,//119		点滅点灯
	HelpPageOff,//120		点滅消灯
	TutorialIllust_1,//121		チュートリアル画像: 始めに
	TutorialIllust_2,//122		チュートリアル画像: 回り
	TutorialIllust_3,//123		チュートリアル画像: ポーズ
	TutorialIllust_4,//124		チュートリアル画像: 交代
	TutorialIllust_5,//125		チュートリアル画像: 結果
	AdviceWing,//126		ワンポイントアドバイス: ハネ
	AdviceMine,//127		ワンポイントアドバイス: 機雷
	AdviceIce,//128		ワンポイントアドバイス: 工事器具
	AdviceCannon,//129		ワンポイントアドバイス: 大砲
	AdviceDrill,//130		ワンポイントアドバイス: ドリル
	AdviceHammer,//131		ワンポイントアドバイス: ハンマー
	AdviceTornado,//132		ワンポイントアドバイス: トルネード
	AdviceBat,//133			ワンポイントアドバイス: バット
	AdviceGlove,//134		ワンポイントアドバイス: グローブ
	AdviceDrink,//135		ワンポイントアドバイス: ドリンク
	AdviceFish,//136		ワンポイントアドバイス: イカ
	AdviceCapsule,//137		ワンポイントアドバイス: カプセル
	AdviceLockOn,//138		ワンポイントアドバイス: ロックオン
	AdviceTxtBG,//139		ワンポイントアドバイス: テキストBG
	TutorialTxtBG,//140		チュートリアル: テキストBG
	TxtJp_AdviceWing,//141		テキスト: ハネ１行目
	TxtJp_AdviceWing2,//142		テキスト: ハネ２行目
	TxtJp_AdviceMine,//143		テキスト: 機雷１行目
	TxtJp_AdviceMine2,//144		テキスト: 機雷２行目
	TxtJp_AdviceIce,//145		テキスト: 工事器具
	TxtJp_AdviceCannon,//146	テキスト: 大砲
	TxtJp_AdviceDrill,//147		テキスト: ドリル
	TxtJp_AdviceHammer,//148	テキスト: ハンマー１行目
	TxtJp_AdviceHammer2,//149	テキスト: ハンマー２行目
	TxtJp_AdviceTornado,//150	テキスト: トルネード
	TxtJp_AdviceBat,//151		テキスト: バット
	TxtJp_AdviceGlove,//152		テキスト: グローブ
	TxtJp_AdviceDrink,//153		テキスト: ドリンク１行目
	TxtJp_AdviceDrink2,//154		テキスト: ドリンク２行目
	TxtJp_AdviceFish,//155		テキスト: イカ１行目
	TxtJp_AdviceFish2,//156		テキスト: イカ２行目
	TxtJp_AdviceCapsule,//157	テキスト: カプセル
	TxtJp_AdviceLockOn,//158	テキスト: ロックオン１行目
	TxtJp_AdviceLockOn2,//159	テキスト: ロックオン２行目
	TxtEn_AdviceWing,//160		～
	TxtEn_AdviceMine,//161		
	TxtEn_AdviceIce,//162		
	TxtEn_AdviceIce2,//163		
	TxtEn_AdviceCannon,//164	
	TxtEn_AdviceCannon2,//165	
	TxtEn_AdviceDrill,//166		
	TxtEn_AdviceHammer,//167	
	TxtEn_AdviceTornado,//168	
	TxtEn_AdviceBat,//169		
	TxtEn_AdviceGlove,//170		
	TxtEn_AdviceGlove2,//171	
	TxtEn_AdviceDrink,//172		
	TxtEn_AdviceDrink2,//173	
	TxtEn_AdviceFish,//174		
	TxtEn_AdviceCapsule,//175	
	TxtEn_AdviceCapsule2,//176	
	TxtEn_AdviceLockOn,//177	
	TxtEn_AdviceLockOn2,//178	
	TxtJp_Tutorial_1,//179		
	TxtJp_Tutorial_2,//180		
	TxtJp_Tutorial_3,//181		
	TxtJp_Tutorial_4,//182		
	TxtJp_Tutorial_5,//183		
	TxtEn_Tutorial_1,//184		
	TxtEn_Tutorial_2,//185		
	TxtEn_Tutorial_3,//186		
	TxtEn_Tutorial_4,//187		
	TxtEn_Tutorial_5,//188		
	TxtJp_Quest_1,//189		
	TxtJp_Quest_2,//190		
	TxtJp_Quest_3,//191		
	TxtJp_Quest_4,//192		
	TxtEn_Quest_1,//193		
	TxtEn_Quest_2,//194		
	TxtEn_Quest_3,//195		
	TxtEn_Quest_4,//196		
	ModeEasy,//197			easy
	ModeNormal,//198		normal
	ModeHard,//199			hard
	VSTxt,//200         		vs.txt
	VSPlayerPenguin,//201		vs.ペンギン
	VSPlayerGoldPenguin,//202	vs.ペンギン(金)
	VSEnemyPenguin,//203		vs.ペンギン
	VSEnemySeal,//204		vs.アザラシ
	VSEnemyTurtle,//205		vs.カメ
	VSEnemyEskimo,//206		vs.エスキモー
	VSEnemyPirate,//207		vs.海賊
	VSEnemyWolf,//208		vs.ウナギ
	VSEnemyMammoth,//209		vs.マンモス
	VSEnemyGhost,//210		vs.ユーレイ
	VSEnemyZombie,//211		vs.ゾンビ
	VSEnemyWhiteBear,//212		vs.白クマ
	Fight,//213			RivalFight
	LockOn,//214			RivalLockOn
	SubCameraFrame,//215		サブカメラの枠（黒）
	Credit,//216
	PenguinUpGolden,//217		交代のご案内:ゴールデンペンギン
	BtnGoldenFishBattleUse,//218	ボタン：ゴールドフィッシュバトル中用
	BtnGoldenFishBuy,//219		ボタン：ゴールドフィッシュ
	BtnGoldenFishUse,//220		ボタン：ゴールドフィッシュ使用
	/// <summary>
	/// Max equals the count of entries including None, so it serves as the array size or loop bound
	/// for image tables.
	/// </summary>
	Max,//221
	Count = Max,
	Help_1 = TutorialIllust_1,
	HelpTxtJp_1 = TxtJp_Tutorial_1,
	HelpTxtEn_1 = TxtEn_Tutorial_1,
	TutorialQuestTxtJp_1 = TxtJp_Quest_1,
	TutorialQuestTxtEn_1 = TxtEn_Quest_1,
	VS_Penguin = VSEnemyPenguin,
	MemberIconChara = IconPenguin,
	SmashBomber = ItemWing,
}

/// <summary>
/// Selects how a number is drawn; BattleTime and BattleTimeHurry are separate types for the battle
/// clock.
/// </summary>
public enum SuvNumberType
{
	Normal = 0,
	BattleTime,
	BattleTimeHurry,
}

/// <summary>
/// Values are explicit and skip 6 and 7, so these IDs are used as stored codes rather than
/// positions and must not be renumbered.
/// </summary>
public enum SuvStageObjectID
{
	Ground	 = 1,				/// 床オブジェクト
	Member	 = 2,				/// プレイヤー
	Obstacle = 3,				/// 障害オブジェクト
	ItemBox	 = 4,				/// アイテムボックス
	BackGround	 = 5,			/// 背景オブジェクト
	MainCamera = 8,			/// メインカメラ
}

/// <summary>
/// Game-wide limits shared by battle, result, achievement and purchase code.
/// </summary>
public static class SuvDef 
{
	public	const int			ScoreMax		= 99999;						/// スコア最大数
	public	const int			StageNum		= 32;							/// ステージ数
	/// <summary>
	/// Must stay in step with StageNum: Stage_32 has the value 32.
	/// </summary>
	public	const StageSuv		StageMax		= StageSuv.Stage_32;			/// ステージ最大値
	/// <summary>
	/// Tutorial_1 to Tutorial_4 are 51 to 54, so this bounds a tutorial range that starts at
	/// Tutorial_1.
	/// </summary>
	public	const StageSuv		TutorialStageMax = StageSuv.Tutorial_4;			/// チュートリアルステージ最大値
	/// <summary>
	/// Matches Practice_1 to Practice_15, which are 36 to 50.
	/// </summary>
	public	const int			PracticeStageNum	= 15;						/// 練習ステージ数
    public	const int			StarMax			= 3;							/// 星最大値

	public  const string 		FacebookJP_URL	= "http://www.facebook.com/ExampleGame";
	public  const string 		FacebookEN_URL	= "http://www.facebook.com/ExampleGame.en";
	public	const string		GoldenFishProductID	= "goldenfish001";			/// ゴールドフィッシュ　プロダクトID
	public  const string		ReviewAlertURL	= "market://details?id=com.example.game";

	/// 実績
	public	const float			AchevementProgressMin		= 0.0f;					/// プログレス最小
	public	const float			AchevementProgressMax		= 100.0f;				/// プログレス最大
	public	const int			AchevementPlayNumSkater		= 100;					/// プレイ回数「スケーター」
	public	const int			AchevementPlayNumIceLover	= 250;					/// プレイ回数「溶けるような大氷棚アイスラバー」
	public	const int			AchevementPlayNumIceResident= 500;					/// プレイ回数「溶けるような大氷棚アイスレジデント」
	public	const int			AchevementPlayNumSkateMaster= 1000;					/// プレイ回数「スケートマスター」
	public	const int			AchevementSmashMasterNum	= 50;					/// スマッシュ回数「スマッシュマスター」
	public	const int			AchevementEnemyDropNum	= 50;						/// ドロップ回数「ドロップコレクター」
	/// <summary>
	/// Derived value: 32 stages times 3 stars gives 96, so changing either constant moves this
	/// target.
	/// </summary>
	public	const int			AchevementStarTotal		= StageNum * StarMax;		/// 獲得星数「海の勇者」

	/// 得点
	public	const int			ResultClearWaitCountMax = 150;					/// クリア待ちフレーム最大数
	public	const int			ResultGameOverWaitCountMax = 50;				/// ゲームオーバー待ちフレーム最大数
	public	const int			ResultDrumrollAnimationCountMax = 200;			/// ドラムスコアアニメーション全体フレーム最大数
	public	const int			ResultPutStarAnimationCountMax = 35;			/// 星が出てから消えるまでのアニメーションフレーム最大数
	public	const int			ResultExcellentZoomUpAnimationCountMax = 30;	/// エクセレントアニメーション(拡大)フレーム最大数
	public	const int			ResultExcellentAnimationCountMax = 180;			/// エクセレントアニメーションフレーム最大数
	
	/// ヘルプ
	public	const int			TutorialPageStart = 1;							///< チュートリアルページ初数
	public	const int			TutorialPageEnd = 5;							///< チュートリアルページ終数

	/// ゲーム
	public	const int			MemberMax				= 4;					/// メンバー最大数
	/// <summary>
	/// HpMiddleMin to HpMiddleMax gives a range of 1 to 24, separate from the full HP of 100.
	/// </summary>
	public	const float			HpMiddleMax				= 24.0f;				/// HP物
	public	const float			HpMiddleMin				= 1.0f;					/// HP物:Min
	public	const float			HpMax					= 100.0f;				/// HP

	public	const int			GoldenFishBuyNum = 3;						/// ゴールドフィッシュの購入数
}

/// <summary>
/// Analytics events; clear events exist only for stages 1, 8, 16, 24 and 32 of each mode.
/// </summary>
public enum SuvFlurryEvent
{
	None = 0,						/// なし
	TutorialStart,					/// チュートリアルを開始した
	TutorialEnd,					/// チュートリアルを終えた
	Clear_Easy_1,					/// イージーの1面クリア
	Clear_Easy_8,					/// イージーの8面クリア
	Clear_Easy_16,					/// イージーの16面クリア
	Clear_Easy_24,					/// イージーの24面クリア
	Clear_Easy_32,					/// イージーの32面クリア
	Clear_Normal_1,					/// ノーマルの1面クリア
	Clear_Normal_8,					/// ノーマルの8面クリア
	Clear_Normal_16,				/// ノーマルの16面クリア
	Clear_Normal_24,				/// ノーマルの24面クリア
	Clear_Normal_32,				/// ノーマルの32面クリア
	Clear_Hard_1,					/// ハードの1面クリア
	Clear_Hard_8,					/// ハードの8面クリア
	Clear_Hard_16,					/// ハードの16面クリア
	Clear_Hard_24,					/// ハードの24面クリア
	Clear_Hard_32,					/// ハードの32面クリア
	MoreGames,						/// 「もっとゲームを遊ぶ」を押した
	FaceBook,						/// 「フェイスブック」を押した
	UseGoldenFish,					/// ゴールデンフィッシュを使用した
	BuyGoldenFish,					/// ゴールデンフィッシュを購入した
}

/// サウンドタイプ
public enum SoundState : int
{
	AllOn,			/// 全部オン
	BgmOff,			/// Bgmのみオフ
	AllOff,			/// 全部オフ
}

/// <summary>
/// AttackUp to SpeedUp appear in the same order as the StatusMessage images in SuvImageNo.
/// </summary>
public enum StatusMessageType
{
	None		= 0,
	AttackUp,
	DefenseUp,
	SpeedUp,
	LevelUp,
	Treasure,
}

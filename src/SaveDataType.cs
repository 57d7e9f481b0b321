using UnityEngine;

/// <summary>
/// Values are save keys starting at 1; reordering would make existing saves read as the wrong
/// fields.
/// </summary>
public enum SaveDataType 
{
	EndInit = 1,		// 初期化済みか？
	Mute,				// サウンドのミュートは？
	SoundState,			// サウンドの状態は？
	EndTutorial,		// チュートリアル消化済みか？
	StageOffsetEasy,	// イージーのステージオフセット
	StageOffsetNormal,	// ノーマルのステージオフセット
	StageOffsetHard,	// ハードのステージオフセット
	EasyClear,			// イージークリア済みか？
	NormalClear,		// ノーマルクリア済みか？
	HardClear,			// ハードクリア済みか？
	WingMaster,			// はねマスター済みか？
	BomberMaster,		// ボマーマスター済みか？
	MineMaster,			// マインマスター済みか？
	IceMaster,			// アイスマスター済みか？
	CannonMaster,		// キャノンマスター済みか？
	DrillMaster,		// ドリルマスター済みか？
	HammerMaster,		// ハンマーマスター済みか？
	TornadoMaster,		// トルネードマスター済みか？
	BatMaster,			// バットマスター済みか？
	GloveMaster,		// グローブマスター済みか？
	PenguinDrop,		// ペンギンドロップ済みか？
	SealDrop,			// シールドロップ済みか？
	TurtleDrop,			// タートルドロップ済みか？
	EskimoDrop,			// エスキモードロップ済みか？
	PirateDrop,			// パイレーツドロップ済みか？
	WolfDrop,			// ウルフドロップ済みか？
	MammothDrop,		// マンモスドロップ済みか？
	GhostDrop,			// ゴーストドロップ済みか？
	ZombieDrop,			// ゾンビドロップ済みか？
	WhiteBearDrop,		// ホワイトベアードロップ済みか？
	PlayNum,			// プレイ回数
	/// <summary>
	/// A second copy of the golden fish count, kept so the remaining number can be restored.
	/// </summary>
	GoldenFishNumInit,	// 残りのゴールドフィッシュ数の復元用値
	GoldenFishNum,		// 残りのゴールドフィッシュ数
	IsUseGoldenFish,	// ゴールドフィッシュを使用しているか
}

using UnityEngine;

/// <summary>
/// None takes slot 0, so the real achievements start at 1; Max bounds the list.
/// </summary>
public enum AchevementSuv
{
	None = 0,
	EasyClear,				//イージークリア
	NormalClear,			//ノーマルクリア
	HardClear,				//ハードクリア
	EasyStarTotal,			//イージースター獲得数
	NormalStarTotal,		//ノーマルスター獲得数
	HardStarTotal,			//ハードスター獲得数
	Skater,					//スケーター
	IceLover,				//アイスラバー
	IceResident,			//アイスレジデント
	SkateMaster,			//スケートマスター
	WingMaster,				//ウイングマスター
	BomberMaster,			//ボンバーマスター
	MineMaster,				//ｍｉｎｅマスター
	IceMaster,				//アイスマスター
	CannonMaster,			//キャノンマスター
	DrillMaster,			//ドリルマスター
	HammerMaster,			//ハンマーマスター
	TornadoMaster,			//トルネードマスター
	BatMaster,				//バットマスター
	GloveMaster,			//グローブマスター
	PenguinDropper,			//ペンギンドロッパー
	SealDropper,			//シールドロッパー
	TurtleDropper,			//タートルドロッパー
	EskimoDropper,			//エスキモードロッパー
	PirateDropper,			//パイレーツドロッパー
	WolfDropper,			//ウルフドロッパー
	MammothDropper,			//マンモスドロッパー
	GhostDropper,			//ゴーストドロッパー
	ZombieDropper,			//ゾンビドロッパー
	WhiteBearDropper,		//ホワイトベアドロッパー
	Max,
	PenguinDrop = PenguinDropper,
}

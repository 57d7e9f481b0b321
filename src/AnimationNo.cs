using UnityEngine;

public enum AnimationNo
{
	/// <summary>
	/// The Idle, Walk and Dash entries each come in High, Middle and Low order to match HpState.
	/// </summary>
	None = 0,				//なし
	IdleHigh,				//待機（HP高）
	IdleMiddle,				//待機（HP中）
	IdleLow,				//待機（HP低）
	WalkHigh,				//歩行（HP高）
	WalkMiddle,				//歩行（HP中）
	WalkLow,				//歩行（HP低）
	DashHigh,				//走行（HP高）
	DashMiddle,				//走行（HP中）
	DashLow,				//走行（HP低）
	Damage,					//ダメージ
	StandUp,				//立ち上がり
	Win,					//勝利ポーズ
	Drown,					//溺死
	Rolling,				//回転
	Throw,					//ボール投げ
	Punch,					//パンチ
	Wing,					//ウイングポーズ
	HipDrop,				//ヒップドロップ
	Ennui,					//退屈(ゴースト用待機)
	Panic,					//パニック
	Skill,					//スキル発動
	Appeal,					//バトルスタート前のアピール中
	Lose,					//敗北ポーズ
	Glad,					//2位のポーズ
	VeryGlad,				//3位のポーズ
	LevelUp,				//レベルアップ演出
	Max
}

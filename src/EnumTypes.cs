using UnityEngine;

/// <summary>
/// Defines what a search looks for: another unit, an item box or a path node.
/// </summary>
public enum SearchType
{
	Enemy,
	Ally,
	ItemBox,
	Node,
}

public enum PytalType
{
	Red		= 0,			//  赤
	Yellow	= 1,			// 黄
	Green	= 2,			// 緑
	Blue	= 3,			// 青
}

// スマッシュの等級
public enum SmashGrade
{
	None	= 0,			// なし
	Normal	= 1,			// ノーマル
	Super	= 2,			// スーパースマッシュ
}

// スマッシュの状態
public enum SmashState
{
	StartStiff,				// スマッシュ開始まで
	Duration,				// 継続時間
	EndStiff,				// 終了後硬直
}

// スマッシュタイプ
public enum SmashType
{
	None		= 0,		// なし
	Wing		= 1,		// はね
	Bomber		= 2,		// 爆弾
	Mine		= 3,		// 機雷
	Ice			= 4,		// 工事器具
	Cannon		= 5,		// 空気砲
	Drill		= 6,		// ドリル
	Hammer		= 7,		// ハンマー
	Tornado		= 8,		// トルネード
	Bat			= 9,		// バット
	Glove		= 10,		// グローブ
	Fish		= 11,		// イカ
	Howling		= 12,		// 吠える
	Hug			= 13,		// 抱きつく
	Hold		= 14,		// 掴み
	Headbutt	= 15,		// ヘッドバット
	Transparent = 16,		// 透明化
	Crow		= 17,		// カラス
	Talon		= 18,		// かぎづめ
	FootStep	= 19,		// 足をすくう
	HeadSliding	= 20,		// ヘッドスライディング
	Attack		= 21,		// 通常攻撃
	Max			= 22,
	Count		= Fish,		// マスター記録のある種別の上限
}

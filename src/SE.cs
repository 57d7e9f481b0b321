using UnityEngine;

/// <summary>
/// None = -1 keeps "no sound" out of the 0-based range that indexes sounds; each comment number is
/// the value plus 1.
/// </summary>
public enum SE
{
	None = -1,
	Decision = 0,			// 1 デシジョン
	Error,					// 2 エラー音
	Bump,					// 3 音激突(スマッシュノーマル)
	Damage,					// 4 小激突(スマッシュNG)
	Explosion,				// 5 音爆弾(スマッシュスーパー)
	FallSea,				// 6 音水(カゲロウ)
	ItemGet,				// 7 音アイテム
	GoodEnd,				// 8 GoodEnd
	Throw,					// 9 飛んでいく音(デューンズ)
	Put,					// 10 音くっつく
	Heavy,					// 11 ドシン重い
	Drill,					// 12 ギュイーン
	Freeze,					// 13 エリアゲット
	Cannon,					// 14 シャッ(薬)
	Tornado,				// 15 トルネード
	TimeLess,				// 16 タイムレスオブジェクト
	Water,					// 17 水しぶき
	Fly,					// 18 飛んで(たたかれて)
	Blow,					// 19 キュイーン(光)
	Fight,					// 20 繰り返し
	StarExcellent,			// 21 クリアで出る星
	Recovery,				// 22 回復弾
	CutIn,					// 23 スマッシュトーンちゃん
	Big,					// 24 リゾート王様の手/大きくなる音
	Small,					// 25 小さくなる音
	WolfSkill,				// 26 ウルフ・スキル
	ZombieSkill,			// 27 ゾンビ・スキル
	GhostSkill,				// 28 ゴースト・スキル
	MammothSkill,			// 29 マンモス・スキル
	TurtleSkill,			// 30 タートル・スキル
	WhiteBearSkill,			// 31 ホワイトベアー・スキル
	Star,					// 32 陰陽一つになる音
	LockOn,					// 33 ロックオン
	BadEnd,					// 34 BadEnd
	WhiteBearAppeal,		// 35 ホワイトベアー・アピール
	GoldenFish,				// 36 ゴールデンフィッシュ
	Heart,					// 37 ハート

	/// <summary>
	/// Max equals the number of sounds, since Decision starts at 0.
	/// </summary>
	Max,
}

using UnityEngine;

public enum ModelType		//データのモデル
{
	/// <summary>
	/// The character models come first in the same order as CharacterType, then the skill and item
	/// models.
	/// </summary>
	None = 0,				//なし
	Penguin,				//ペンギン
	Seal,					//アザラシ
	Turtle,					//ｶﾒ
	Eskimo,					//ｲﾇｲｯﾄ
	Pirate,					//海賊
	Wolf,					//ｵｵｶﾐ
	Mammoth,				//ﾏﾝﾓｽ
	Ghost,					//ｺﾞｰｽﾄﾁｬﾝ
	Zombie,					//ｿﾞﾝﾋﾞ
	WhiteBear,				//しろくま
	Jellyfish,				//クラゲ
	HermitCrab,				//ヤドカリ
	Squid,					//イカ
	Rock,
	Wing,					//主人公のウイング
	InBoxWing,				//主人公のウイングINBOX
	Bomber,					//主人公のボンバー
	Mine,					//地雷
	Ice,					//アイス
	Cannon,					//主人公のキャノン
	Drill,					//主人公のドリル
	Hammer,					//ハンマー
	Tornado,				//トルネード
	Bat,					//バット
	Glove,					//グローブ
	SuperWing,				//スーパーウイング
	SuperIce,				//スーパーアイス
	SuperCannon,			//スーパーキャノン
	SuperBat,				//スーパーバット
	Fish,					//金の魚
	Heart,					//ハート
	Drink,					//飲料
	Capsule,				//カプセル
	Magnet,					//磁石
	CoinSack,				//袋
	Coin,					//コイン
	Treasure,				//宝
}

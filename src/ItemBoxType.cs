using UnityEngine;

public enum ItemBoxType
{
	/// <summary>
	/// None is 0 and Max bounds the item types.
	/// </summary>
	None = 0,					//なし
	Wing,						//ウイング
	Bomber,						//ボンバー
	Mine,						//地雷
	Ice,						//氷山
	Cannon,						//ロケットランチャー
	Drill,						//ドリル
	Hammer,						//ハンマー
	Tornado,					//トルネード
	Bat,						//バット
	Glove,						//グローブ
	AttackDrink,				//アタック飲料
	DefenseDrink,				//ディフェンス飲料
	SpeedDrink,					//速度上昇飲料
	Fish,						//金の魚
	Capsule,					//アイスカプセル
	Max
}

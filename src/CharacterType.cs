using UnityEngine;

public enum CharacterType
{
	/// <summary>
	/// None is 0, so a course member slot set to 0 counts as empty, and the real characters start
	/// at 1; Max is the total.
	/// </summary>
	None = 0,			//なし
	Penguin = 1,		//ペンギン
	Seal,				//アザラシ
	Turtle,				//カメ
	Eskimo,				//イヌイット
	Pirate,				//海賊
	Wolf,				//オオカミ
	Mammoth,			//マンモス
	Ghost,				//ゴーストキャラ
	Zombie,				//ゾンビ
	WhiteBear,			//シロクマ
	Jellyfish,			//クラゲキャラ
	HermitCrab,			//ヤドカリキャラ
	Squid,				//イカキャラ
	Rock,				//岩
	Max,					//総数
	Count = Jellyfish,	//VS画像のあるキャラクター数の上限
}

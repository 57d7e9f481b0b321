using UnityEngine;

public enum CharacterAttribute
{
	/// <summary>
	/// None is the default zero value.
	/// </summary>
	None = 0,					//なし
	Player,						//プレイヤー
	Zako,						//雑魚
	Boss,						//ボス
}

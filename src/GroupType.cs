using UnityEngine;

public enum GroupType
{
	None = 0,				//なし
	/// <summary>
	/// Blue is the player's group, per the comment.
	/// </summary>
	Blue,					//青→プレイヤー
	Red,					//赤
	Yellow,					//黄色
	Green,					//緑
	Max,
	Count = Max,
}

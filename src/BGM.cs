using UnityEngine;

public enum BGM
{
	/// <summary>
	/// None is -1, so Title can be 0 and the real tracks can be used directly as indexes.
	/// </summary>
	None = -1,
	Title = 0,				//タイトル
	GameMap,				//ゲームマップ
	Opening,				//オープニング
	Ending,					//エンディング
	Max
}

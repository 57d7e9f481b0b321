using UnityEngine;

public enum GoldenFishState
{
	/// <summary>
	/// None is 0, meaning the fish has not been used yet.
	/// </summary>
	None = 0,					//なし
	Using,						//使用中
	Used,						//使用後
}

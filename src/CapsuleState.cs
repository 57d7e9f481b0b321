using UnityEngine;

public enum CapsuleState			//アイスカプセルの状態
{
	/// <summary>
	/// None is the value before a capsule appears.
	/// </summary>
	None = 0,				//なし
	Start,					//出現
	Duration,				//持続
	End						//消滅
}

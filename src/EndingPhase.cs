using UnityEngine;

public enum EndingPhase
{
	/// <summary>
	/// The ending phases play in the order listed.
	/// </summary>
	Animation_1_1 = 0,		//1_1イベントアニメーション
	Animation_1_2,			//1_2イベントアニメーション
	Animation_1_3,			//1_3イベントアニメーション
	Animation_2_1,			//2_1イベントアニメーション
	EndIdle,				//終了待ち
}

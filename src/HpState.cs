using UnityEngine;

public enum HpState			//HPの状態
{
	/// <summary>
	/// This order matches the High, Middle and Low animation sets in AnimationNo.
	/// </summary>
	High = 0,				//高
	Middle,					//中
	Low,					//低
}

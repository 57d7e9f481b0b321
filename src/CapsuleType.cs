using UnityEngine;

public enum CapsuleType				//アイスカプセルの種類
{
	/// <summary>
	/// None is 0 and Max bounds the real sizes.
	/// </summary>
	None = 0,
	Big,						//大
	SuperBig,					//特大
	Max
}

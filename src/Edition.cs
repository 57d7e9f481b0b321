using UnityEngine;

//
// 版
//
public enum Edition
{
	None = 0,				//なし
	/// <summary>
	/// GameSuv logic and scoring only run when the edition is Suv.
	/// </summary>
	Suv,					//Suv版
}

using UnityEngine;

public enum GreePaymentProgress
{
	/// <summary>
	/// None is 0, meaning no payment has started.
	/// </summary>
	None = 0,			//なし
	Processing,			//決済中
	Successed,			//成功
	Error,				//失敗
}

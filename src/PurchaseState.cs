using UnityEngine;

/// <summary>
/// Restored means only a re-check of a past purchase, not a new one.
/// </summary>
public enum PurchaseState
{
	None = 0,		// 無し

	Succeed,		// 成功
	Failed,			// 失敗
	Restored,		// 再認証のみ
	Purchasing,		// 購入中

}

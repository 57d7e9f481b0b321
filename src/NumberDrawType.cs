using UnityEngine;

public enum NumberDrawType
{
	/// <summary>
	/// RightAlign is 0, the default.
	/// </summary>
	RightAlign = 0,		// 数値用半角画像右詰め
	LeftAlign,			// 数値用半角画像左詰め
	Centering,			// 数値用半角画像中央寄せ
}

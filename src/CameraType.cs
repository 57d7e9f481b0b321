using UnityEngine;

public enum CameraType
{
	/// <summary>
	/// Max is the count of camera types.
	/// </summary>
	None = 0,				//なし
	Sub,					//サブ
	Max
}

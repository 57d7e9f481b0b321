using UnityEngine;

public enum DifficultType
{
	/// <summary>
	/// Easy is 0, the default value.
	/// </summary>
	Easy = 0,				//かんたん
	Normal,					//ふつう
	Hard,					//むずかしい
}

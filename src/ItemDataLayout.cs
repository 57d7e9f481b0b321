using UnityEngine;

//
// アイテム用データの列挙型
//
public enum ItemDataLayout
{
	X = 1,					//0はヘッダになるので1番目から読む
	Y,
	Z,						//アイテム用座標
	Respawn,				//複製を行うための待ち時間
	Num,					//リスポーン数
	/// <summary>
	/// Type1 is the first of the per-item chance columns that follow.
	/// </summary>
	Type1,					//アイテム別抽選出現率
}

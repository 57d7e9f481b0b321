using UnityEngine;

//
// 障害物用データの列挙型
//
public enum ObstacleDataLayout
{
	/// <summary>
	/// Column 0 is the header; Type1 begins the chance columns.
	/// </summary>
	X = 1,					//0はヘッダになるので1番目から読む
	Y,
	Z,						//障害物用座標
	Respawn,				//複製を行うための待ち時間
	Num,					//リスポーン数
	Type1,					//複製元障害物の抽選出現率
}

using UnityEngine;

//
// 地面用データの列挙型
//
public enum GroundDataLayout
{
	/// <summary>
	/// Column 0 is the header, so the fields start at 1.
	/// </summary>
	Type = 1,	//0はヘッダになるので1番目から読む
	X,
	Y,
	Z,					//地面用
}
//
// 地面の種類
//
public enum GroundType
{
	/// <summary>
	/// The course file counts ground types from 1 and CourseData shifts them down one when it
	/// stores them.
	/// </summary>
	None = 0,
	Circle,			// 円
	Heart,			// ハート
	Donut,			// ドーナッツ
	Star,			// 星
	Clover,			// クローバー
	Infinity,		// ∞
	Diagram,		// 図
	Hole,			// 穴ぼこ
	CircleMini,		// ミニ円
	Max,
}

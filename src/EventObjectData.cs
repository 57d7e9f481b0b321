using UnityEngine;

//
// イベントオブジェクト用データの列挙型
//
public enum EventObjectDataLayout
{
	/// <summary>
	/// Column 0 is the header, so the event object fields start at 1.
	/// </summary>
	EventObjectType = 1,	//0はヘッダになるので1番目から読む
	X,
	Y,
	Z,
	AngleX,
	AngleY,
	AngleZ,					//イベントオブジェクト用
}
//
// イベントオブジェクトタイプ
//
public enum EventObjectType
{
	/// <summary>
	/// None is 0 and Max bounds the types.
	/// </summary>
	None = 0,
	Player,
	Treasure_1,				//えさ箱
	Treasure_2,				//ハチミツ
	Treasure_3,				//お宝
	Max,
}

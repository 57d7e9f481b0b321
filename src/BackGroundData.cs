/*
 * Column indices for background data rows, and the kinds of background objects.
 */
using UnityEngine;

//
// 背景用データの列挙型
//
public enum BackGroundDataLayout
{
	Type = 1,	//0はヘッダになるので1番目から読む
	X,
	Y,
	Z,
	ScaleX,
	ScaleY,
	ScaleZ,					//背景用
}
//
// 背景の種類
//
public enum BackGroundType
{
	None = 0,
	IceMountainA,
	IceMountainB,
	IceMountainC,
	StoreStand,
	Max,
}

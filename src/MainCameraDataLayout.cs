/*
 * Column indices of main camera data rows, read from index 1.
 */
using UnityEngine;

//
// メインカメラ用データの列挙型
//
public enum MainCameraDataLayout
{
	X = 1,			//0はヘッダになるので1番目から読む
	Y,
	Z,
	AngleX,
	AngleY,
	AngleZ,
	WeatherType		//メインカメラ用データ
}

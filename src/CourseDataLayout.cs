using UnityEngine;

//
// エディタ読み込み用データ番号
//	GroundType = ステージの地形
//	Member_ID = ステージ出場キャラクターID
//	StageSelPX,StageSelPY = ステージ選択画面座標
//
public enum CourseDataLayout
{
	/// <summary>
	/// Unlike the other layouts, column 0 here is the stage number; CourseData reads the four
	/// member IDs as the four columns in a row from Member1_ID.
	/// </summary>
	StageNo = 0,		//ステージ番号
	GroundType,			//地形
	Member1_ID,			//メンバー1のキャラクターID
	Member2_ID,			//メンバー2のキャラクターID
	Member3_ID,			//メンバー3のキャラクターID
	Member4_ID,			//メンバー4のキャラクターID
	StageSelPX,			//ステージ選択画面の位置X
	StageSelPY,			//ステージ選択画面の位置Y
	ExcellentScore,		//エクセレントスコア
	TimeMax,			//最大ゲーム時間
}

using UnityEngine;

//
// エディタ読み込み用データ番号
//	Type = グループ番号（0：Blue, 1：Red, 2：Yellow, 3：Green）
//	CharacterID = キャラクターID
//	StatusCorrect, SmashCorrect = 補正値
//	Life = 体力
//	AIPerformance AIの強さ
//
public enum MemberSuvDataLayout
{
	/// <summary>
	/// Column 0 is the header; Type holds the group number, where 0 is Blue.
	/// </summary>
	Type = 1,			//0はヘッダになるので1番目から読む
	CharacterID,		//キャラクター番号
	X,					//位置X
	Y,					//位置Y
	Z,					//位置Z
	StatusCorrect,		//平均能力値補正
	Life,				//命
	AIPerformance,		//AIの強さ
	SmashCorrect,		//スマッシュ値補正
}

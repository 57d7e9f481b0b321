using UnityEngine;

public enum LeaderboardSuv
{
	/// <summary>
	/// None is 0 and Max bounds the leaderboards.
	/// </summary>
	None = 0,
	EasyHighScore,			//イージースコアランキング
	NormalHighScore,		//ノーマルスコアランキング
	HardHighScore,			//ハードスコアランキング
	Max
}

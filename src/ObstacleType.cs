using UnityEngine;

public enum ObstacleType		//障害物の種類
{
	/// <summary>
	/// None is 0 and Max bounds the obstacle types.
	/// </summary>
	None = 0,					//なし
	IceBlock1x1,				//氷ブロック_1×1
	IceBlock1x2,				//氷ブロック_1×2
	IceBlock2x1,				//氷ブロック_2×1
	IceBlock2x3,				//氷ブロック_2×3
	IceBlockMoveA,				//氷ブロック_動く
	IceBlockMoveB,				//氷ブロック_動く
	IceBlockMoveC,				//氷ブロック_動く
	IceBlockMoveD,				//氷ブロック_動く
	Max
}

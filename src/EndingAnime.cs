/*
 * Frame counts and start and end rectangles (X, Y, W, H) for the ending's image animations, one
 * group per event. The groups chain together: each group's end rectangle is the next group's start
 * for 1_1 through 1_3. The 1_3 and 2_1 groups end at the rectangle 0, 0, 1, 1. Values lie between
 * 0 and 1.
 */
using UnityEngine;

public static class EndingAnime
{
	/// <summary>
	/// 1_1 starts at Y 0.4844 and moves to Y 0 over 120 frames, keeping its size of 0.5209 by
	/// 0.5157. Its start bottom edge is 0.4844 + 0.5157 = 1.0001.
	/// </summary>
	public const float A1_1StartGX = 0.0f;			//1_1イベントスタート画像座標X
	public const float A1_1StartGY = 0.4844f;		//1_1イベントスタート画像座標Y
	public const float A1_1StartGW = 0.5209f;		//1_1イベントスタート画像サイズX
	public const float A1_1StartGH = 0.5157f;		//1_1イベントスタート画像サイズY
	public const float A1_1EndGX = 0.0f;			//1_1イベントエンド画像座標X
	public const float A1_1EndGY = 0.0f;			//1_1イベントエンド画像座標Y
	public const float A1_1EndGW = 0.5209f;			//1_1イベントエンド画像サイズX
	public const float A1_1EndGH = 0.5157f;			//1_1イベントエンド画像サイズY
	public const int A1_1MoveCount = 120;			//1_1フレーム
	public const int A1_1CountMax = 120;			//1_1総合フレーム

	/// <summary>
	/// 1_2 starts where 1_1 ends and shifts right to X 0.4792, so its right edge reaches 0.4792 +
	/// 0.5209 = 1.0001.
	/// </summary>
	public const float A1_2StartGX = 0.0f;			//1_2イベントスタート画像座標X
	public const float A1_2StartGY = 0.0f;			//1_2イベントスタート画像座標Y
	public const float A1_2StartGW = 0.5209f;		//1_2イベントスタート画像サイズX
	public const float A1_2StartGH = 0.5157f;		//1_2イベントスタート画像サイズY
	public const float A1_2EndGX = 0.4792f;			//1_2イベントエンド画像座標X
	public const float A1_2EndGY = 0.0f;			//1_2イベントエンド画像座標Y
	public const float A1_2EndGW = 0.5209f;			//1_2イベントエンド画像サイズX
	public const float A1_2EndGH = 0.5157f;			//1_2イベントエンド画像サイズY
	public const int A1_2MoveCount = 120;			//1_2フレーム
	public const int A1_2CountMax = 120;			//1_2総合フレーム

	/// <summary>
	/// 1_3 starts where 1_2 ends and grows to the full 0, 0, 1, 1 rectangle.
	/// </summary>
	public const float A1_3StartGX = 0.4792f;		//1_3イベントスタート画像座標X
	public const float A1_3StartGY = 0.0f;			//1_3イベントスタート画像座標Y
	public const float A1_3StartGW = 0.5209f;		//1_3イベントスタート画像サイズX
	public const float A1_3StartGH = 0.5157f;		//1_3イベントスタート画像サイズY
	public const float A1_3EndGX = 0.0f;			//1_3イベントエンド画像座標X
	public const float A1_3EndGY = 0.0f;			//1_3イベントエンド画像座標Y
	public const float A1_3EndGW = 1.0f;			//1_3イベントエンド画像サイズX
	public const float A1_3EndGH = 1.0f;			//1_3イベントエンド画像サイズY
	public const int A1_3MoveCount = 60;			//1_3移動フレーム
	public const int A1_3EndWaitCount = 120;		//1_3終了待ちフレーム
	/// <summary>
	/// 60 frames of movement plus 120 frames of waiting give 180 frames in total.
	/// </summary>
	public const int A1_3CountMax = A1_3MoveCount + A1_3EndWaitCount;//1_3総合フレーム

	/// <summary>
	/// 2_1 starts with a 0.63 by 0.63 rectangle at X 0.19, ending at 0.82, and grows to 0, 0, 1, 1
	/// within its 360 frames.
	/// </summary>
	public const float A2_1StartGX = 0.19f;			//2_1イベントスタート画像座標X
	public const float A2_1StartGY = 0.0f;			//2_1イベントスタート画像座標Y
	public const float A2_1StartGW = 0.63f;			//2_1イベントスタート画像サイズX
	public const float A2_1StartGH = 0.63f;			//2_1イベントスタート画像サイズY
	public const float A2_1EndGX = 0.0f;			//2_1イベントエンド画像座標X
	public const float A2_1EndGY = 0.0f;			//2_1イベントエンド画像座標Y
	public const float A2_1EndGW = 1.0f;			//2_1イベントエンド画像サイズX
	public const float A2_1EndGH = 1.0f;			//2_1イベントエンド画像サイズY
	public const int A2_1CountMax = 360;			//2_1総合フレーム

}

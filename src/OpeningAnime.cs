/*
 * Fixed timing and layout values for the opening sequence. OpeningPhase lists its steps, and
 * OpeningAnime gives each step a frame-count limit and, for the animated steps, a start and end
 * rectangle as X, Y, W, H fractions of a unit area. The A1_ and A2_ groups line up by name with
 * the Animation_1_x and Animation_2_x phases, and both rectangle sequences finish on the full
 * 0,0,1,1 area.
 */
using UnityEngine;

/// <summary>
/// Phases are declared in playing order from StartIdle to EndIdle, with five steps in the first
/// group and three in the second.
/// </summary>
public enum OpeningPhase
{
	StartIdle = 0,
	Animation_1_1,
	Animation_1_2,
	Animation_1_3,
	Animation_1_4,
	Animation_1_5,
	Animation_2_1,
	Animation_2_2,
	Animation_2_3,
	EndIdle,
}

public static class OpeningAnime
{
	/// <summary>
	/// Frame count for StartIdle; EndIdleCountMax plays the same role for EndIdle.
	/// </summary>
	public const int StartIdleCountMax			= 120;

	// アニメーション(一部
	public const float A1_1StartGX				= 0.0f;
	public const float A1_1StartGY				= 0.0f;
	public const float A1_1StartGW				= 0.5209f;
	public const float A1_1StartGH				= 0.5157f;
	/// <summary>
	/// Only X differs between start and end here (0 to 0.0709); width and height stay at 0.5209 by
	/// 0.5157.
	/// </summary>
	public const float A1_1EndGX				= 0.0709f;
	public const float A1_1EndGY				= 0.0f;
	public const float A1_1EndGW				= 0.5209f;
	public const float A1_1EndGH				= 0.5157f;
	/// <summary>
	/// In every A1_ group CountMax is MoveCount plus EndWaitCount, here 30 + 90 = 120, so changing
	/// one of the three without the others breaks that sum.
	/// </summary>
	public const int A1_1MoveCount				= 30;
	public const int A1_1EndWaitCount			= 90;
	public const int A1_1CountMax				= 120;

	public const float A1_2StartGX				= 0.0521f;
	public const float A1_2StartGY				= 0.6125f;
	public const float A1_2StartGW				= 0.3917f;
	public const float A1_2StartGH				= 0.3844f;
	public const float A1_2EndGX				= 0.0f;
	public const float A1_2EndGY				= 0.5094f;
	public const float A1_2EndGW				= 0.4959f;
	public const float A1_2EndGH				= 0.4907f;
	/// <summary>
	/// Here the sum is 120 + 60 = 180, and the rectangle grows from 0.3917 by 0.3844 to 0.4959 by
	/// 0.4907.
	/// </summary>
	public const int A1_2MoveCount				= 120;
	public const int A1_2EndWaitCount			= 60;
	public const int A1_2CountMax				= 180;

	public const float A1_3StartGX				= 0.5875f;
	public const float A1_3StartGY				= 0.0f;
	public const float A1_3StartGW				= 0.3334f;
	public const float A1_3StartGH				= 0.3282f;
	public const float A1_3EndGX				= 0.6667f;
	public const float A1_3EndGY				= 0.0f;
	public const float A1_3EndGW				= 0.3334f;
	public const float A1_3EndGH				= 0.3282f;
	public const int A1_3MoveCount				= 30;
	public const int A1_3EndWaitCount			= 90;
	public const int A1_3CountMax				= 120;

	public const float A1_4StartGX				= 0.4792f;
	public const float A1_4StartGY				= 0.3f;
	public const float A1_4StartGW				= 0.5209f;
	public const float A1_4StartGH				= 0.5157f;
	public const float A1_4EndGX				= 0.4792f;
	public const float A1_4EndGY				= 0.4884f;
	public const float A1_4EndGW				= 0.5209f;
	public const float A1_4EndGH				= 0.5157f;
	/// <summary>
	/// EndWaitCount is 0, so CountMax equals MoveCount at 60.
	/// </summary>
	public const int A1_4MoveCount				= 60;
	public const int A1_4EndWaitCount			= 0;
	public const int A1_4CountMax				= 60;

	public const float A1_5StartGX				= 0.4792f;
	public const float A1_5StartGY				= 0.4844f;
	public const float A1_5StartGW				= 0.5209f;
	public const float A1_5StartGH				= 0.5157f;
	public const float A1_5EndGX				= 0.0f;
	public const float A1_5EndGY				= 0.0f;
	/// <summary>
	/// The end rectangle 0,0,1,1 covers the whole unit area, as A2_3's does.
	/// </summary>
	public const float A1_5EndGW				= 1.0f;
	public const float A1_5EndGH				= 1.0f;
	public const int A1_5MoveCount				= 60;
	public const int A1_5EndWaitCount			= 120;
	public const int A1_5CountMax				= 180;

	public const float A2_1StartGX				= 0.53f;
	public const float A2_1StartGY				= 0.23f;
	public const float A2_1StartGW				= 0.47f;
	public const float A2_1StartGH				= 0.47f;
	public const float A2_1EndGX				= 0.53f;
	public const float A2_1EndGY				= 0.0f;
	public const float A2_1EndGW				= 0.47f;
	public const float A2_1EndGH				= 0.47f;
	/// <summary>
	/// A2_ groups carry only CountMax, with no move and wait split.
	/// </summary>
	public const int A2_1CountMax				= 90;

	public const float A2_2StartGX				= 0.0f;
	public const float A2_2StartGY				= 0.53f;
	public const float A2_2StartGW				= 0.47f;
	public const float A2_2StartGH				= 0.47f;
	public const float A2_2EndGX				= 0.0f;
	public const float A2_2EndGY				= 0.23f;
	public const float A2_2EndGW				= 0.47f;
	public const float A2_2EndGH				= 0.47f;
	public const int A2_2CountMax				= 90;

	public const float A2_3StartGX				= 0.53f;
	public const float A2_3StartGY				= 0.0f;
	public const float A2_3StartGW				= 0.47f;
	public const float A2_3StartGH				= 0.47f;
	public const float A2_3EndGX				= 0.0f;
	public const float A2_3EndGY				= 0.0f;
	public const float A2_3EndGW				= 1.0f;
	public const float A2_3EndGH				= 1.0f;
	public const int A2_3CountMax				= 120;

	// エンド
	public const int EndIdleCountMax			= 180;

}

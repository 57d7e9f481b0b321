/*
 * Holds shared layout values: three translucent colours and float constants that mostly come in X,
 * Y, W and H groups for one element. Most values fall between 0 and 1, and several are written as
 * pixel ratios such as 128 / 1280f. No method here uses them.
 */
using UnityEngine;

public static class UI {
	/// <summary>
	/// Unity's Color takes red, green, blue and alpha, so these three are dark tints at alpha 0.1,
	/// 0.3 and 0.3.
	/// </summary>
	public static Color ColorTransBlack = new Color (0, 0, 0, 0.1f);
	public static Color TitleMenuWindowColor = new Color (0, 0, 0.2f, 0.3f);
	public static Color TutorialQuestWindowColor = new Color (0.25f, 0, 0, 0.3f);

	public const float NumberGX = 0;
	public const float NumberGY = 0;
	public const float NumberGW = 0.1f;
	public const float NumberGH = 1.0F;
	
	/// <summary>
	/// The four Pytal Y offsets step down by PytalGH, so the 0.25-high regions at 0.75, 0.5, 0.25
	/// and 0 cover 0 to 1 without overlap.
	/// </summary>
	public const float PytalGW = 0.25f;
	public const float PytalGH = 0.25f;
	public const float PytalGX = 0f;
	public const float PytalRedGY  = 0.75f;
	public const float PytalYellowGY = 0.5f;
	public const float PytalGreenGY = 0.25f;
	public const float PytalBlueGY = 0.0f;

	public const float ScreenW = 1.0f;
	public const float ScreenH = 1.0f;
	public const float ScreenHalfW = 0.5f;
	public const float ScreenHalfH = 0.5f;

	public const float BgPX = 0;
	public const float BgPY = 0;
	public const float BgPW = 1;
	public const float BgPH = 1;

	public const float AdPX = 0.1667f;
	public const float AdPY = 0.85f;

	public const int SeaTileRow = 4;
	public const int SeaTileCol = 4;
	public const float SeaTilePX = 0f;
	public const float SeaTilePY = 0f;
	/// <summary>
	/// Both tile sizes divide 1 by 4, giving 0.25, so four tiles fill each axis.
	/// </summary>
	public const float SeaTilePW = 1f / (float)SeaTileRow;
	public const float SeaTilePH = 1f / (float)SeaTileCol;

	public const float PytalSmallPW = 0.0667f;
	/// <summary>
	/// 128 / 1280f is 0.1, the same as MemberIconPH below.
	/// </summary>
	public const float PytalSmallPH = 128 / 1280f;

	public const float PytalMiddlePW = 0.0834f;
	public const float PytalMiddlePH = 0.125f;

	public const float PytalBigPW = 0.1f;
	public const float PytalBigPH = 0.15f;

	public const float StatusMessagePW = 0.2f;
	public const float StatusMessagePH = 80 / 1280f;
	/// <summary>
	/// Half the width, 0.2 / 2 = 0.1, so it follows StatusMessagePW if that changes; the height
	/// above, 80 / 1280f, is 0.0625.
	/// </summary>
	public const float StatusMessagePX = StatusMessagePW / 2;
	public const float StatusMessagePY = 0.09375f;

	public const float MemberIconPX = 0.934f;
	public const float MemberIconPY = 0.9f;
	public const float MemberIconBasePX = 0.010377778f;
	public const float MemberIconBasePY = 0.01f;
	public const float MemberIconPW = 0.0667f;
	public const float MemberIconPH = 128 / 1280f;

	public const float LockOnW = 0.12f;
	public const float LockOnH = 0.16f;
	
	public const float BtnLockOffPX = 0.8688f;
	public const float BtnLockOffPY = 0.8f;
	public const float BtnLockOffPW = 96 / 960f;
	public const float BtnLockOffPH = 0.15f;   


	public const float SubCameraFramePX = 0.7f;
	public const float SubCameraFramePY = 0f;
	public const float SubCameraFramePW = 0.3f;
	public const float SubCameraFramePH = 0.3f;
	
	public const float BtnPW = 96f / 960f;
	public const float BtnPH = 0.15f;
}

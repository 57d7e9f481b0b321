/*
 * Layout constants for the advice screen. They set the positions, heights and widths of two text
 * lines, a text background, an image and a check button, and every value lies between 0 and 1.
 * Text widths come in two per-item sets, Jp and En, with one or two line widths per item. The
 * blocks fit together: the image starts where the text background ends, and the background, image
 * and button are each centred horizontally.
 */
using UnityEngine;

public static class AdviceUI
{
	/// <summary>
	/// TxtPX plus the widest text width, 0.1959 + 0.6042 = 0.8001, stays inside the background's
	/// right edge of 0.1667 + 0.6667 = 0.8334.
	/// </summary>
	public const float TxtPX = 0.1959f;
	public const float TxtPY = 0.1875f;

	/// <summary>
	/// The two text lines are 0.0812 apart, and each is TxtH tall.
	/// </summary>
	public const float Txt1PY = 0.1407f;
	public const float Txt2PY = 0.2219f;
	public const float TxtH = 0.0594f;

	/// <summary>
	/// Item widths for the Jp text; a "2" width belongs to the second line, and items without one
	/// use a single line.
	/// </summary>
	public const float TxtJpWing1W = 0.5792f;
	public const float TxtJpWing2W = 0.2292f;
	public const float TxtJpTornado1W = 0.6042f;
	public const float TxtJpLockOn1W = 0.6042f;
	public const float TxtJpLockOn2W = 0.6042f;
	public const float TxtJpDrink1W = 0.2688f;
	public const float TxtJpDrink2W = 0.5209f;
	public const float TxtJpMine1W = 0.6042f;
	public const float TxtJpMine2W = 0.2605f;
	public const float TxtJpIce1W = 0.6042f;
	public const float TxtJpHammer1W = 0.548f;
	public const float TxtJpHammer2W = 0.1646f;
	public const float TxtJpGlove1W = 0.5167f;
	public const float TxtJpFish1W = 0.5292f;
	public const float TxtJpFish2W = 0.3563f;
	public const float TxtJpDrill1W = 0.5771f;
	public const float TxtJpCapsule1W = 0.3896f;
	public const float TxtJpCannon1W = 0.5188f;
	public const float TxtJpBat1W = 0.548f;

	/// <summary>
	/// Item widths for the En text. The sets differ per item: for example, Wing has two Jp widths
	/// but only one En width.
	/// </summary>
	public const float TxtEnWing1W = 0.6042f;
	public const float TxtEnTornado1W = 0.6042f;
	public const float TxtEnLockOn1W = 0.5792f;
	public const float TxtEnLockOn2W = 0.5063f;
	public const float TxtEnDrink1W = 0.6042f;
	public const float TxtEnDrink2W = 0.248f;
	public const float TxtEnMine1W = 0.6042f;
	public const float TxtEnIce1W = 0.6042f;
	public const float TxtEnIce2W = 0.175f;
	public const float TxtEnHammer1W = 0.6042f;
	public const float TxtEnGlove1W = 0.5563f;
	public const float TxtEnGlove2W = 0.3042f;
	public const float TxtEnFish1W = 0.5146f;
	public const float TxtEnDrill1W = 0.5688f;
	public const float TxtEnCapsule1W = 0.5855f;
	public const float TxtEnCapsule2W = 0.098f;
	public const float TxtEnCannon1W = 0.6042f;
	public const float TxtEnCannon2W = 0.1313f;
	public const float TxtEnBat1W = 0.5146f;

	/// <summary>
	/// The text background spans 0.1667 to 0.8334 horizontally, centred on 0.5, and spans 0.1125 to
	/// 0.3063 vertically.
	/// </summary>
	public const float TxtBgPX = 0.1667f;
	public const float TxtBgPY = 0.1125f;
	public const float TxtBgW = 0.6667f;
	public const float TxtBgH = 0.1938f;

	/// <summary>
	/// ImagePY equals TxtBgPY + TxtBgH (0.1125 + 0.1938 = 0.3063), so the image sits directly under
	/// the text background with the same horizontal span. It ends at 0.7501.
	/// </summary>
	public const float ImagePX = 0.1667f;
	public const float ImagePY = 0.3063f;
	public const float ImageW = 0.6667f;
	public const float ImageH = 0.4438f;

	/// <summary>
	/// The button runs from 0.3334 to 0.6668, centred on 0.5, and starts at 0.7969, below the
	/// image's bottom at 0.7501.
	/// </summary>
	public const float BtnCheckPX = 0.3334f;
	public const float BtnCheckPY = 0.7969f;
	public const float BtnCheckW = 0.3334f;
	public const float BtnCheckH = 0.1f;
}

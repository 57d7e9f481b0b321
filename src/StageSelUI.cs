/*
 * Layout constants for the stage-select screen, given as fractions: the ice decoration pieces, and
 * the floor, character, JailGround, Child, Star, StageNum and StageLock parts drawn for each stage
 * button. StageScrollW is about 3.65 times StageScrollH, so the scroll area is far wider than
 * tall.
 */
using UnityEngine;

public static class StageSelUI
{
	// 氷

	public const float StageW		= 0.2417f;			// 選択ボタンのサイズ幅
	/// <summary>
	/// Every button part's offset plus its size fits inside StageW by StageH; for example
	/// StageGroundFinalPX 0.0084 + StageGroundFinalW 0.2292 = 0.2376, within 0.2417.
	/// </summary>
	public const float StageH		= 0.4063f;			// 選択ボタンのサイズ高さ
	
	// ステージセレクト画面内の最終的な大きさ
	public const float StageScrollW	= 3.6458998f;	
	public const float StageScrollH	= 1.0f;
	

	// 氷
	
	public const float IceStartPX	= 0.0f;
	public const float IceStartPY	= -0.0032f;
	public const float IceStartW	= 0.4042f;
	public const float IceStartH	= 0.2125f;
	
	public const float Ice1W		= 0.0355f;
	public const float Ice1H		= 0.05f;
	
	public const float Ice2W		= 0.048f;
	public const float Ice2H		= 0.0594f;
	
	public const float Ice3W		= 0.0521f;
	public const float Ice3H		= 0.1157f;
	
	public const float Ice4W		= 0.0459f;
	public const float Ice4H		= 0.1125f;
	
	public const float Ice5W		= 0.1167f;
	public const float Ice5H		= 0.0938f;
	
	public const float IceOrnamentW	= 0.0355f;
	public const float IceOrnamentH	= 0.0844f;

	// 各ボタン(氷床とキャラ)

	// ボタン: 氷床（表）丸
	public const float BtnStagePX	= 0.0521f;
	public const float BtnStagePY	= 0.1125f;
	public const float BtnStageW	= 0.1355f;
	public const float BtnStageH	= 0.2032f;

	// ボタン: 氷床（断面）
	public const float StageGroundPX		= 0.0271f;
	public const float StageGroundPY		= 0.1125f;
	public const float StageGroundW			= 0.1875f;
	public const float StageGroundH			= 0.2813f;

	/// <summary>
	/// A larger variant of the floor rectangle above: 0.2292 by 0.3125 against 0.1875 by 0.2813,
	/// with smaller offsets so it still fits the button.
	/// </summary>
	public const float StageGroundFinalPX	= 0.0084f;
	public const float StageGroundFinalPY	= 0.0875f;
	public const float StageGroundFinalW	= 0.2292f;
	public const float StageGroundFinalH	= 0.3125f;

	// ボタン: キャラ
	public const float EnemyW	= 0.1355f;
	public const float EnemyH	= 0.2344f;

	/// <summary>
	/// Each lettered group has its own count of positions (A one, B two, C and F three), all
	/// sharing the EnemyW by EnemyH size.
	/// </summary>
	public const float EnemyA1PX	= 0.0521f;
	public const float EnemyA1PY	= 0.0782f;

	public const float EnemyB1PX	= 0.0813f;
	public const float EnemyB1PY	= 0.0532f;
	
	public const float EnemyB2PX	= 0.0271f;
	public const float EnemyB2PY	= 0.1157f;

	public const float EnemyC1PX	= 0.0521f;
	public const float EnemyC1PY	= 0.0063f;

	public const float EnemyC2PX	= 0.0125f;
	public const float EnemyC2PY	= 0.0907f;

	public const float EnemyC3PX	= 0.0792f;
	public const float EnemyC3PY	= 0.1063f;


	public const float EnemyF1PX	= 0.0584f;
	public const float EnemyF1PY	= 0.0063f;

	public const float EnemyF2PX	= 0.025f;
	public const float EnemyF2PY	= 0.0907f;

	public const float EnemyF3PX	= 0.0875f;
	public const float EnemyF3PY	= 0.1375f;

	public const float JailGroundPX	= 0.0521f;
	public const float JailGroundPY	= 0.1875f;
	public const float JailGroundW	= 0.1375f;
	public const float JailGroundH	= 0.2063f;

	public const float ChildPX	= 0.0521f;
	public const float ChildPY	= 0.0938f;
	/// <summary>
	/// Child uses the same 0.1355 by 0.2344 size as the enemies.
	/// </summary>
	public const float ChildW	= 0.1355f;
	public const float ChildH	= 0.2344f;

	// ボタン: 星
	public const float StarPX			= 0.0667f;
	public const float StarPY			= 0.2688f;
	public const float StarW			= 0.0334f;
	public const float StarH			= 0.05f;
	/// <summary>
	/// Equal to StarW, 0.0334.
	/// </summary>
	public const float StarIntervalW	= 0.0334f;

	// ナンバー
	public const float StageNumD1PX		= 0.1084f;
	/// <summary>
	/// This value is 0.0125 below StageNumD1PX, exactly half of StageNumW.
	/// </summary>
	public const float StageNumD2PX		= 0.0959f;
	/// <summary>
	/// Equals StarPY + StarH (0.2688 + 0.05), so the number row starts where the star row ends.
	/// </summary>
	public const float StageNumPY		= 0.3188f;
	public const float StageNumW		= 0.025f;
	public const float StageNumH		= 0.075f;

	// 鍵
	public const float StageLockPX		= 0.0834f;
	public const float StageLockPY		= 0.1813f;
	public const float StageLockW		= 0.075f;
	public const float StageLockH		= 0.1469f;
}

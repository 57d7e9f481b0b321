/*
 * Holds fixed layout numbers for the title, tutorial, mode and stage select, battle, versus,
 * result and golden fish screens, as compile-time constants with no methods or state. Every float
 * constant lies between 0 and 1, and the PX, PY, PW and PH suffixes group them into an X, a Y, a
 * width and a height per element. The int constants are digit counts for stage, score and time
 * readouts.
 */
using UnityEngine;

public static class SuvUI {
	/// <summary>
	/// Two digits reach values up to 99.
	/// </summary>
	public const int StageNumDigit = 2;

	/// <summary>
	/// Covers the whole unit square: origin 0,0 with width and height 1.
	/// </summary>
	public const float ValbenixLogoPX = 0;
	public const float ValbenixLogoPY = 0;
	public const float ValbenixLogoPW = 1.0f;
	public const float ValbenixLogoPH = 1.0f;

	/// <summary>
	/// X 0.15 plus W 0.7 ends at 0.85, leaving 0.15 on each side, so the logo is centred
	/// horizontally.
	/// </summary>
	public const float TitleLogoPX = 0.15f;
	public const float TitleLogoPY = 0.0219f;
	public const float TitleLogoPW = 0.7f;
	public const float TitleLogoPH = 0.4375f;

	public const float TitleMenuLeftPX = 0.0167f;
	public const float TitleMenuLeftPW = 0.0917f;
	public const float TitleMenuLeftPY = 0.7438f;
	public const float TitleMenuLeftPH = 0.1782f;

	public const float TitleMenuRightPX = 0.8917f;
	public const float TitleMenuRightPW = 0.0917f;
	public const float TitleMenuRightPY = 0.4563f;
	public const float TitleMenuRightPH = 0.4375f;

	/// <summary>
	/// 0.3709 + 0.2584 = 0.6293, leaving 0.3707 on the right against 0.3709 on the left, so the
	/// button is centred within rounding.
	/// </summary>
	public const float BtnPlayPX = 0.3709f;
	public const float BtnPlayPY = 0.6563f;
	public const float BtnPlayPW = 0.2584f;
	public const float BtnPlayPH = 0.1407f;

	/// <summary>
	/// The left-column buttons share X 0.0125, and their Y values step by 0.15 from 0.825 to 0.375;
	/// 0.67499995 and 0.37499997 are within 0.0000001 of 0.675 and 0.375.
	/// </summary>
	public const float BtnMenuLeftPX = 0.0125f;
	public const float BtnMenuLeftPY = 0.8250f;

	public const float BtnFacebookPX = 0.0125f;
	public const float BtnFacebookPY = 0.67499995f;

	public const float BtnAchievementPX = 0.0125f;
	public const float BtnAchievementPY = 0.525f;

	public const float BtnLeaderboardPX = 0.0125f;
	public const float BtnLeaderboardPY = 0.37499997f;

	/// <summary>
	/// The right column uses X 0.8875 with the same four Y values as the left column.
	/// </summary>
	public const float BtnMenuRightPX = 0.8875f;
	public const float BtnMenuRightPY = 0.825f;

	public const float BtnCreditPX = 0.8875f;
	public const float BtnCreditPY = 0.67499995f;

	public const float BtnVolumePX = 0.8875f;
	public const float BtnVolumePY = 0.525f;

	public const float BtnTutorialPX = 0.8875f;
	public const float BtnTutorialPY = 0.37499997f;

	/// <summary>
	/// Spans 0.2334 to 0.7668 in X and 0.2 to 0.8 in Y.
	/// </summary>
	public const float MenuWindowPX = 0.2334f;
	public const float MenuWindowPY = 0.2f;
	public const float MenuWindowPW = 0.5334f;
	public const float MenuWindowPH = 0.6f;

	/// <summary>
	/// Mode and stage number share Y 0.25 and height 0.1; the number starts at 0.5667, just past
	/// the mode's end at 0.375 + 0.1875 = 0.5625.
	/// </summary>
	public const float MenuModePX = 0.375f;
	public const float MenuModePY = 0.25f;
	public const float MenuModePW = 0.1875f;
	public const float MenuModePH = 0.1f;

	public const float MenuStageNumPX = 0.5667f;
	public const float MenuStageNumPY = 0.25f;
	public const float MenuStageNumPW = 0.0334f;
	public const float MenuStageNumPH = 0.1f;

	public const float MenuBtnVolumePX = 0.2625f;
	public const float MenuBtnVolumePY = 0.375f;

	/// <summary>
	/// Continue, Retry and GoBack share X and size; Y steps by 0.125 with height 0.1, leaving 0.025
	/// between them, and GoBack ends at 0.725, inside the window's 0.8.
	/// </summary>
	public const float MenuBtnContinuePX = 0.4f;
	public const float MenuBtnContinuePY = 0.375f;
	public const float MenuBtnContinuePW = 0.334f;
	public const float MenuBtnContinuePH = 0.1f;

	public const float MenuBtnRetryPX = 0.4f;
	public const float MenuBtnRetryPY = 0.5f;
	public const float MenuBtnRetryPW = 0.334f;
	public const float MenuBtnRetryPH = 0.1f;

	public const float MenuBtnGoBackPX = 0.4f;
	public const float MenuBtnGoBackPY = 0.625f;
	public const float MenuBtnGoBackPW = 0.334f;
	public const float MenuBtnGoBackPH = 0.1f;


	/// <summary>
	/// Page and text background share X and W; the background ends at 0.1563 + 0.1844 = 0.3407,
	/// exactly the page's Y, so they stack with no gap.
	/// </summary>
	public const float TutorialPagePX = 0.1042f;
	public const float TutorialPagePY = 0.3407f;
	public const float TutorialPagePW = 0.7917f;
	public const float TutorialPagePH = 0.4719f;

	public const float TutorialTxtBgPX = 0.1042f;
	public const float TutorialTxtBgPY = 0.1563f;
	public const float TutorialTxtBgPW = 0.7917f;
	public const float TutorialTxtBgPH = 0.1844f;

	/// <summary>
	/// The box 0.1813 to 0.8105 in X and 0.2 to 0.3157 in Y lies inside the text background.
	/// </summary>
	public const float TutorialTxtPX = 0.1813f;
	public const float TutorialTxtPY = 0.2f;
	public const float TutorialTxtPW = 0.6292f;
	public const float TutorialTxtPH = 0.1157f;

	/// <summary>
	/// The quest text, 0.1438 to 0.8563 by 0.7969 to 0.9688, lies inside the quest window's 0.1396
	/// to 0.8605 by 0.775 to 0.9907.
	/// </summary>
	public const float TutorialQuestTxtPX = 0.1438f;
	public const float TutorialQuestTxtPY = 0.7969f;
	public const float TutorialQuestTxtW = 0.7125f;
	public const float TutorialQuestTxtH = 0.1719f;

	public const float TutorialQuestWindowPX = 0.1396f;
	public const float TutorialQuestWindowPY = 0.775f;
	public const float TutorialQuestWindowW  = 0.7209f;
	public const float TutorialQuestWindowH  = 0.2157f;

	public const float BtnTryPX = 0.6334f;
	public const float BtnTryPY = 0.025f;
	public const float BtnTryPW = 0.334f;
	public const float BtnTryPH = 0.1f;

	/// <summary>
	/// Prev and next share Y 0.85 and size 0.0667 by 0.1; next ends at 0.9667.
	/// </summary>
	public const float BtnPagePrevPX = 0;
	public const float BtnPagePrevPY = 0.85f;
	public const float BtnPageNextPX = 0.9f;
	public const float BtnPageNextPY = 0.85f;
	public const float BtnPagePW  = 0.0667f;
	public const float BtnPagePH  = 0.1f;
	/// <summary>
	/// The interval 0.1083 exceeds BtnPagePW 0.0667 by 0.0416.
	/// </summary>
	public const float BtnPageIntervalW = 0.1083f;
	public const float BtnPagePX = 0.25f;
	public const float BtnPagePY = 0.8532f;

	/// <summary>
	/// Back and Next sit at Y 0, at X 0 and 0.9; BtnMenuPX and BtnMenuPY repeat Next's values.
	/// </summary>
	public const float BtnBackPX = 0;
	public const float BtnBackPY = 0;
	public const float BtnNextPX = 0.9f;
	public const float BtnNextPY = 0;

	public const float ModeSelLogoPX = 0.2667f;
	public const float ModeSelLogoPY = 0.1334f;
	public const float ModeSelLogoPW = 0.4667f;
	public const float ModeSelLogoPH = 0.1f;

	/// <summary>
	/// The mode buttons step by 0.2854 in X with width 0.2709, leaving 0.0145 gaps; Hard ends at
	/// 0.9209, a 0.0791 margin that matches Easy's 0.0792.
	/// </summary>
	public const float BtnModeEasyPX = 0.0792f;
	public const float BtnModeNormalPX = 0.3646f;
	public const float BtnModeHardPX = 0.65f;
	public const float BtnModePY = 0.3125f;
	public const float BtnModePW = 0.2709f;
	public const float BtnModePH = 0.4063f;

	/// <summary>
	/// Easy and Hard are identical; all three are centred, for example 0.323 + 0.3542 = 0.6772
	/// leaves 0.3228 on the right, and 0.3021 + 0.3959 = 0.698 leaves 0.302.
	/// </summary>
	public const float StageSelEasyPX = 0.323f;
	public const float StageSelEasyPY = 0.0063f;
	public const float StageSelEasyPW = 0.3542f;
	public const float StageSelEasyPH = 0.1000f;

	public const float StageSelNormalPX = 0.3021f;
	public const float StageSelNormalPY = 0.0063f;
	public const float StageSelNormalPW = 0.3959f;
	public const float StageSelNormalPH = 0.1000f;

	public const float StageSelHardPX = 0.323f;
	public const float StageSelHardPY = 0.0063f;
	public const float StageSelHardPW = 0.3542f;
	public const float StageSelHardPH = 0.1000f;
	
	/// <summary>
	/// X 0.06875 is half of W 0.1375; the same half-width relation holds for the player icon
	/// (0.1041 / 2) and both enemy rects (0.0833 / 2, 0.0625 / 2).
	/// </summary>
	public const float PlayerSmashWindowPW = 0.1375f;
	public const float PlayerSmashWindowPH = 0.2313f;
	public const float PlayerSmashWindowPX = 0.06875f;
	public const float PlayerSmashWindowPY = 0.32f;

	public const float PlayerSmashIconPX = 0.052050002f;
	public const float PlayerSmashIconPY = 0.295f;
	public const float PlayerSmashIconPW = 0.1041f;
	public const float PlayerSmashIconPH = 0.1563f;

	/// <summary>
	/// The enemy rects are about 0.6 of the player sizes: 0.0833 / 0.1375 ≈ 0.606 and 0.0625 /
	/// 0.1041 ≈ 0.600.
	/// </summary>
	public const float EnemySmashWindowPW = 0.0833f;
	public const float EnemySmashWindowPH = 0.1406f;
	public const float EnemySmashWindowPX = 0.04165f;
	public const float EnemySmashWindowPY = 0.2271f;

	public const float EnemySmashIconPX = 0.03125f;
	public const float EnemySmashIconPY = 0.2037f;
	public const float EnemySmashIconPW = 0.0625f;
	public const float EnemySmashIconPH = 0.0938f;

	public const float BattleScoreTxtPX = 0.0105f;
	public const float BattleScoreTxtPY = 0.1407f;
	public const float BattleScoreTxtPW = 0.1000f;
	public const float BattleScoreTxtPH = 0.0469f;

	/// <summary>
	/// Five digits reach 99999; five widths of BattleScorePW 0.025 total 0.125.
	/// </summary>
	public const int BattleScoreDigit = 5;

	public const float BattleScorePX = 0.0500f;
	public const float BattleScorePY = 0.1875f;
	public const float BattleScorePW = 0.0250f;
	public const float BattleScorePH = 0.0750f;

	/// <summary>
	/// Three digits reach 999; 3 × 0.0417 = 0.1251 starting at 0.0605 ends at 0.1856, inside the
	/// frame width 0.2271.
	/// </summary>
	public const int BattleTimeDigit = 3;

	public const float BattleTimePX = 0.0605f;
	public const float BattleTimePY = 0.0063f;
	public const float BattleTimePW = 0.0417f;
	public const float BattleTimePH = 0.1250f;

	public const float BattleTimeFramePX = 0.0f;
	public const float BattleTimeFramePY = 0.0f;
	public const float BattleTimeFramePW = 0.2271f;
	public const float BattleTimeFramePH = 0.3063f;

	public const float BtnMenuPX = 0.9f;
	public const float BtnMenuPY = 0;

	public const float BtnGoldenFishUsePX = 0.0f;
	public const float BtnGoldenFishUsePY = 0.2813f;
	public const float BtnGoldenFishUsePW = 0.1459f;
	public const float BtnGoldenFishUsePH = 0.1563f;

	/// <summary>
	/// The Max pair is 1.5 times this pair: 0.6 becomes 0.9 (written 0.90000004), and 0.3407
	/// becomes 0.51105.
	/// </summary>
	public const float VSFightPW = 0.6f;
	public const float VSFightPH = 0.3407f;

	public const float VSFightMaxPW = 0.90000004f;
	public const float VSFightMaxPH = 0.51105f;

	public const float VSTxtPX = 0.3834f;
	public const float VSTxtPY = 0.3625f;
	public const float VSTxtPW = 0.2292f;
	public const float VSTxtPH = 0.2313f;

	/// <summary>
	/// X 0 with W 0.5 covers the left half; VSEnemyPW and VSEnemyPH repeat this size.
	/// </summary>
	public const float VSPlayerPX = 0f;
	public const float VSPlayerPY = 0.0625f;
	public const float VSPlayerPW = 0.5f;
	public const float VSPlayerPH = 0.2313f;

	/// <summary>
	/// C2 repeats B1 and C3 repeats B2; from C1 to C3, X drops by 0.0625 and Y rises by 0.225 per
	/// slot.
	/// </summary>
	public const float VSEnemyA1PX = 0.5000f;
	public const float VSEnemyA1PY = 0.6688f;
	
	public const float VSEnemyB1PX = 0.5625f;
	public const float VSEnemyB1PY = 0.5438f;
	public const float VSEnemyB2PX = 0.5000f;
	public const float VSEnemyB2PY = 0.7688f;

	public const float VSEnemyC1PX = 0.6250f;
	public const float VSEnemyC1PY = 0.3188f;
	public const float VSEnemyC2PX = 0.5625f;
	public const float VSEnemyC2PY = 0.5438f;
	public const float VSEnemyC3PX = 0.5000f;
	public const float VSEnemyC3PY = 0.7688f;

	public const float VSEnemyPW = 0.5f;
	public const float VSEnemyPH = 0.2313f;
	
	/// <summary>
	/// Spans 0.1334 to 0.8668 in X, centred, and 0.0657 to 0.7657 in Y.
	/// </summary>
	public const float ResultWindowPX = 0.1334f;
	public const float ResultWindowPY = 0.0657f;
	public const float ResultWindowPW = 0.7334f;
	public const float ResultWindowPH = 0.7f;

	/// <summary>
	/// Mode and stage number reuse the menu's X, W and H, moved to Y 0.0844.
	/// </summary>
	public const float ResultModePX = 0.375f;
	public const float ResultModePY = 0.0844f;
	public const float ResultModePW = 0.1875f;
	public const float ResultModePH = 0.1f;

	public const float ResultStageNumPX = 0.5667f;
	public const float ResultStageNumPY = 0.0844f;
	public const float ResultStageNumPW = 0.0334f;
	public const float ResultStageNumPH = 0.1f;

	public const float ResultLogoPX = 0.3021f;
	public const float ResultLogoPY = 0.2f;
	public const float ResultLogoPW = 0.3980f;
	public const float ResultLogoPH = 0.1469f;

	public const float ResultStarPX = 0.325f;
	public const float ResultStarPY = 0.3563f;
	public const float ResultStarPW = 0.1f;
	public const float ResultStarPH = 0.15f;
	/// <summary>
	/// The step of 0.125 exceeds the star width 0.1 by 0.025.
	/// </summary>
	public const float ResultStarIntervalW = 0.125f;

	/// <summary>
	/// The score label and number share Y 0.5313; six digits of 0.025 from 0.5292 end at 0.6792.
	/// </summary>
	public const float ResultScoreTxtPX = 0.4f;
	public const float ResultScoreTxtPY = 0.5313f;
	public const float ResultScoreTxtPW = 0.1f;
	public const float ResultScoreTxtPH = 0.075f;

	/// <summary>
	/// Six digits reach 999999.
	/// </summary>
	public const int ResultScoreNumDigit = 6;

	public const float ResultScoreNumPX = 0.5292f;
	public const float ResultScoreNumPY = 0.5313f;
	public const float ResultScoreNumPW = 0.025f;
	public const float ResultScoreNumPH = 0.075f;

	/// <summary>
	/// 0.3063 + 0.0938 = 0.4001, meeting the high-score label column at X 0.4.
	/// </summary>
	public const float ResultHighTxtPX = 0.3063f;
	public const float ResultHighTxtPY = 0.6125f;
	public const float ResultHighTxtPW = 0.0938f;
	public const float ResultHighTxtPH = 0.075f;

	public const float ResultHighScoreTxtPX = 0.4f;
	public const float ResultHighScoreTxtPY = 0.6125f;
	public const float ResultHighScoreTxtPW = 0.100f;
	public const float ResultHighScoreTxtPH = 0.075f;

	public const int ResultHighScoreNumDigit = 6;

	public const float ResultHighScoreNumPX = 0.5292f;
	public const float ResultHighScoreNumPY = 0.6125f;
	public const float ResultHighScoreNumPW = 0.025f;
	public const float ResultHighScoreNumPH = 0.075f;

	/// <summary>
	/// Spans 0.4938 to 0.7105 by 0.4844 to 0.6594, which contains the score number's 0.5292 to
	/// 0.6792 by 0.5313 to 0.6063.
	/// </summary>
	public const float ResultScoreEffectPX = 0.4938f;
	public const float ResultScoreEffectPY = 0.4844f;
	public const float ResultScoreEffectPW = 0.2167f;
	public const float ResultScoreEffectPH = 0.175f;

	/// <summary>
	/// All three share Y 0.6938; X rises by 0.1625 from stage select 0.4125 to replay 0.575 to next
	/// 0.7375.
	/// </summary>
	public const float ResultBtnStageSelPX = 0.4125f;
	public const float ResultBtnStageSelPY = 0.6938f;
	public const float ResultBtnNextPX = 0.7375f;
	public const float ResultBtnNextPY = 0.6938f;
	public const float ResultBtnReplayPX = 0.5750f;
	public const float ResultBtnReplayPY = 0.6938f;

	/// <summary>
	/// Base Y 0.6594 plus penguin height 0.3407 gives 1.0001.
	/// </summary>
	public const float GoldenFishBasePX = 0.0f;
	public const float GoldenFishBasePY = 0.6594f;

	public const float GoldenFishPenguinPX = 0.0f;
	public const float GoldenFishPenguinPY = 0.0f;
	public const float GoldenFishPenguinPW = 0.2771f;
	public const float GoldenFishPenguinPH = 0.3407f;

	public const float GoldenFishBtnFramePX = 0.1834f;
	public const float GoldenFishBtnFramePY = 0.0250f;
	public const float GoldenFishBtnFramePW = 0.1500f;
	public const float GoldenFishBtnFramePH = 0.1625f;

	public const float GoldenFishBtnNumPX = 0.1209f;
	public const float GoldenFishBtnNumPY = 0.2118f;
	public const float GoldenFishBtnNumPW = 0.0313f;
	public const float GoldenFishBtnNumPH = 0.0938f;
}

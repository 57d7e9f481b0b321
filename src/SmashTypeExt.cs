/*
 * Tuning constants and SmashType extension lookups for damage, drain damage, launch force,
 * stiffness time and score. Every lookup except GetForce and IsThrowSmash reads the edition from
 * Gm.ctrl.GetEdition() and picks between the Suv and Sns constant sets. Only the Sns set has Super
 * values for damage and stiffness, while Suv damage ignores grade. GetForce depends on grade
 * alone. Any type without a case in a switch falls through to a zero result, and Smash reaches
 * these tables through GetSmashStiffTime.
 */
using Common.Enum;
using UnityEngine;

/// <summary>
/// パワータイプ拡張クラス
/// </summary>
public static class SmashTypeExt
{
	#region スーバードン.
	/// <summary>
	/// 翼パワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageWing				=  1f;
	/// <summary>
	/// 爆弾パワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageBomber			= 20f;
	/// <summary>
	/// 地雷パワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageMine				= 25f;
	/// <summary>
	/// 冷凍パワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageIce				= 16f;
	/// <summary>
	/// キャノンパワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageCannon			= 18f;
	/// <summary>
	/// ドリルパワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageDrill			= 25f;
	/// <summary>
	/// ハンマーパワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageHammer			= 20f;
	/// <summary>
	/// トルネードパワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageTornado			=  0.2f;
	/// <summary>
	/// バットパワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageBat				= 16f;
	/// <summary>
	/// グローブパワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageGlove			= 18f;
	/// <summary>
	/// ヘッドパットパワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageHeadbutt			= 20f;
	/// <summary>
	/// 鷲掴み(テイルスイング)パワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageTalon			= 10f;
	/// <summary>
	/// 踏み付けパワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageFootStep			=  0f;
	/// <summary>
	/// 抱きつけパワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageHug				= 30f;
	/// <summary>
	/// 体当たりパワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageCrow				= 40f;
	/// <summary>
	/// ヘッドスライディングパワーのダメージ量.
	/// </summary>
	public const float	SuvHpDamageHeadSliding		= 20f;
	#endregion
	#region スーンズドンes
	/// <summary>
	/// Sns normal-grade damage, returned by GetDamage whenever the edition is not Suv and the grade
	/// is not Super. Wing, Bomber, Cannon, Tornado, Bat and FootStep equal their Suv values; every
	/// other type is higher here.
	/// </summary>
	public const float	SnsHpDamageWing				=  1f;
	public const float	SnsHpDamageBomber			= 20f;
	/// <summary>
	/// The largest Sns normal-grade damage, three times the Suv Mine value of 25.
	/// </summary>
	public const float	SnsHpDamageMine				= 75f;
	public const float	SnsHpDamageIce				= 35f;
	public const float	SnsHpDamageCannon			= 18f;
	public const float	SnsHpDamageDrill			= 35f;
	public const float	SnsHpDamageHammer			= 40f;
	/// <summary>
	/// At 0.2, Tornado has the smallest non-zero damage in both editions.
	/// </summary>
	public const float	SnsHpDamageTornado			=  0.2f;
	public const float	SnsHpDamageBat				= 16f;
	public const float	SnsHpDamageGlove			= 45f;
	public const float	SnsHpDamageHeadbutt			= 30f;
	public const float	SnsHpDamageTalon			= 15f;
	/// <summary>
	/// FootStep deals no damage in either edition, yet GetForce gives it 80 and GetStiffTime gives
	/// it 2 s at Normal grade.
	/// </summary>
	public const float	SnsHpDamageFootStep			=  0f;
	/// <summary>
	/// Hug's direct damage only; the separate drain amount for Hug comes from GetDrainDamage.
	/// </summary>
	public const float	SnsHpDamageHug				= 45f;
	public const float	SnsHpDamageCrow				= 60f;
	public const float	SnsHpDamageHeadSliding		= 30f;
	// Super.
	public const float	SnsHpDamageSuperWing		= 2f;
	/// <summary>
	/// Each Sns Super damage is exactly twice its normal value, for example Bomber 20 becomes 40.
	/// Only these ten types have Super entries, so in Sns GetDamage returns 0 at Super for Hug,
	/// Headbutt, Crow, Talon, FootStep and HeadSliding.
	/// </summary>
	public const float	SnsHpDamageSuperBomber		= 40f;
	/// <summary>
	/// At 150, Super Mine is the largest damage value in any table here.
	/// </summary>
	public const float	SnsHpDamageSuperMine		= 150f;
	public const float	SnsHpDamageSuperIce			= 70f;
	public const float	SnsHpDamageSuperCannon		= 36f;
	public const float	SnsHpDamageSuperDrill		= 70f;
	public const float	SnsHpDamageSuperHammer		= 80f;
	public const float	SnsHpDamageSuperTornado		=  0.4f;
	public const float	SnsHpDamageSuperBat			= 32f;
	public const float	SnsHpDamageSuperGlove		= 90f;
	#endregion
	#region ドレイン効果.
	/// <summary>
	/// Used only by GetDrainDamage, which knows Hug and Howling, ignores grade, and gives 0 for
	/// every other type. Suv gives Hug 10 and Howling 30; Sns gives both 20.
	/// </summary>
	public const float	SuvHpDrainHug				= 10f;
	public const float	SuvHpDrainHowling			= 30f;
	public const float	SnsHpDrainHug				= 20f;
	public const float	SnsHpDrainHowling			= 20f;
	#endregion
	#region 怯み時間.
	#region スーバードン.
	/// <summary>
	/// 翼パワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeWing			= 0.3f;
	/// <summary>
	/// 爆弾パワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeBomber			= 1.5f;
	/// <summary>
	/// 地雷パワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeMine			= 1.5f;
	/// <summary>
	/// 冷凍パワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeIce				= 1.5f;
	/// <summary>
	/// キャノンパワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeCannon			= 0.5f;
	/// <summary>
	/// ドリルパワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeDrill			= 0.5f;
	/// <summary>
	/// ハンマーパワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeHammer			= 1.5f;
	/// <summary>
	/// トルネードパワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeTornado			= 0.2f;
	/// <summary>
	/// バットパワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeBat				= 0.8f;
	/// <summary>
	/// グローブパワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeGlove			= 0.5f;
	/// <summary>
	/// ヘッドバットパワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeHeadbutt		= 2f;
	/// <summary>
	/// 鷲掴み(テイルスイング)パワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeTalon			= 1f;
	/// <summary>
	/// 踏み付けパワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeFootStep		= 2f;
	/// <summary>
	/// 体当たりパワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeCrow			= 2f;
	/// <summary>
	/// ヘッドスライディングパワーの怯み時間.
	/// </summary>
	public const float	SuvStiffTimeHeadSliding		= 0.5f;
	#endregion
	#region スーンズドンes
	/// <summary>
	/// Sns normal-grade stiffness in seconds; every value equals its Suv counterpart except Ice.
	/// </summary>
	public const float	SnsStiffTimeWing			= 0.3f;
	public const float	SnsStiffTimeBomber			= 1.5f;
	public const float	SnsStiffTimeMine			= 1.5f;
	/// <summary>
	/// Zero, against 1.5 in Suv, so a normal Ice smash in Sns gets no stiffness time.
	/// </summary>
	public const float	SnsStiffTimeIce				= 0.0f;
	public const float	SnsStiffTimeCannon			= 0.5f;
	public const float	SnsStiffTimeDrill			= 0.5f;
	public const float	SnsStiffTimeHammer			= 1.5f;
	public const float	SnsStiffTimeTornado			= 0.2f;
	public const float	SnsStiffTimeBat				= 0.8f;
	public const float	SnsStiffTimeGlove			= 0.5f;
	public const float	SnsStiffTimeHeadbutt		= 2.0f;
	public const float	SnsStiffTimeTalon			= 1f;
	public const float	SnsStiffTimeFootStep		= 2.0f;
	public const float	SnsStiffTimeCrow			= 2.0f;
	public const float	SnsStiffTimeHeadSliding		= 0.5f;
	// Super.
	public const float	SnsStiffTimeSuperWing		= 0.6f;
	/// <summary>
	/// Sns Super stiffness doubles the normal value for each type except Ice. As with damage, only
	/// these ten types have Super entries.
	/// </summary>
	public const float	SnsStiffTimeSuperBomber		= 3f;
	public const float	SnsStiffTimeSuperMine		= 3f;
	/// <summary>
	/// Super Ice gets 1 s even though normal Ice gets 0.
	/// </summary>
	public const float	SnsStiffTimeSuperIce		= 1f;
	public const float	SnsStiffTimeSuperCannon		= 1f;
	public const float	SnsStiffTimeSuperDrill		= 1f;
	public const float	SnsStiffTimeSuperHammer		= 3f;
	public const float	SnsStiffTimeSuperTornado	= 0.4f;
	public const float	SnsStiffTimeSuperBat		= 1.6f;
	public const float	SnsStiffTimeSuperGlove		= 1f;
	#endregion
	#endregion
	#region 打ち出し力.
	/// <summary>
	/// バットパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceBat			= 320f;
	/// <summary>
	/// 爆弾パワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceBomber			= 230f;
	/// <summary>
	/// キャノンパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceCannon			= 450f;
	/// <summary>
	/// ドリルパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceDrill			= 400f;
	/// <summary>
	/// グローブパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceGlove			= 420f;
	/// <summary>
	/// ハンマーパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceHammer			= 500f;
	/// <summary>
	/// 冷凍パワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceIce			=   0f;
	/// <summary>
	/// 地雷パワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceMine			= 220f;
	/// <summary>
	/// トルネードパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceTornado		=   2f;
	/// <summary>
	/// 翼パワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceWing			=  18f;
	
	/// <summary>
	/// 体当たりパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceCrow			= 100f;
	/// <summary>
	/// 踏み付けパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceFootStep		=  80f;
	/// <summary>
	/// 鷲掴み(テイルスイング)パワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceTalon			=  50f;
	/// <summary>
	/// ヘッドバットパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceHeadbutt		=  40f;
	/// <summary>
	/// 抱き付けパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceHug			=   0f;
	/// <summary>
	/// ヘッドスライディングパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceHeadSliding	= 250f;
	
	#region スーバードン.
	/// <summary>
	/// バットパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceSuperBat		= 640f;
	/// <summary>
	/// 爆弾パワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceSuperBomber	= 460f;
	/// <summary>
	/// キャノンパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceSuperCannon	= 900f;
	/// <summary>
	/// ドリルパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceSuperDrill		= 800f;
	/// <summary>
	/// グローブパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceSuperGlove		= 840f;
	/// <summary>
	/// ハンマーパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceSuperHammer	= 1000f;
	/// <summary>
	/// 冷凍パワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceSuperIce		= 0f;
	/// <summary>
	/// 地雷パワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceSuperMine		= 440f;
	/// <summary>
	/// トルネードパワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceSuperTornado	= 4f;
	/// <summary>
	/// 翼パワーの打ち出しの強さ.
	/// </summary>
	public const float	ForceSuperWing		= 36f;
	#endregion
	#endregion
	#region 得点.
	/// <summary>
	/// Read only by GetScore in the Suv edition; in Sns every score is 0. Attack has a score but no
	/// entry in the damage, force or stiffness lookups.
	/// </summary>
	public const int	SuvScoreBat		= 500;
	public const int	SuvScoreBomber	= 400;
	public const int	SuvScoreCannon	= 300;
	public const int	SuvScoreDrill	= 400;
	public const int	SuvScoreGlove	= 500;
	/// <summary>
	/// Hammer scores 100, less than Bomber's 400 or Bat's 500, even though its launch force is the
	/// largest.
	/// </summary>
	public const int	SuvScoreHammer	= 100;
	public const int	SuvScoreIce		= 400;
	public const int	SuvScoreMine	= 500;
	/// <summary>
	/// Tornado and Wing, the two types with the smallest non-zero damage, score 10 each.
	/// </summary>
	public const int	SuvScoreTornado	= 10;
	public const int	SuvScoreWing	= 10;
	public const int	SuvScoreAttack	= 100;
	#endregion

	/// <summary>
	/// 投げ系アクションか.
	/// </summary>
	/// <returns><c>true</c>, if throw smash was ised, <c>false</c> otherwise.</returns>
	/// <param name="smashType">Smash type.</param>
	public static bool IsThrowSmash(this SmashType smashType)
	{
		// True only for Bomber, Ice and Fish; every other value, including types that have no
		// case, gives false.
		switch(smashType) {
		case SmashType.Bomber   : return true;
		case SmashType.Ice      : return true;
		case SmashType.Fish     : return true;
		
		default : break;
		}

		return false;
	}

	/// <summary>
	/// ダメージ量を取得する.
	/// </summary>
	/// <returns>ダメージ量.</returns>
	/// <param name="smashType">Smash type.</param>
	/// <param name="smashGrade">Smash grade.</param>
	public static float GetDamage(this SmashType smashType, SmashGrade smashGrade)
	{
		// The Suv edition has one table for both grades; the Sns edition has a normal and a super
		// table.
		Edition edition = Gm.ctrl.GetEdition();

		// スーンズドン.
		if(Edition.Suv != edition) {
			// スーパー.
			if(SmashGrade.Super == smashGrade) {
				// Sns Super grade. Any type outside these ten drops to the return 0 below rather
				// than using its normal value. Example: Sns Super Mine gives 150.
				switch(smashType) {
				case SmashType.Wing     : return SmashTypeExt.SnsHpDamageSuperWing;
				case SmashType.Bomber   : return SmashTypeExt.SnsHpDamageSuperBomber;
				case SmashType.Mine     : return SmashTypeExt.SnsHpDamageSuperMine;
				case SmashType.Ice      : return SmashTypeExt.SnsHpDamageSuperIce;
				case SmashType.Cannon   : return SmashTypeExt.SnsHpDamageSuperCannon;
				case SmashType.Drill    : return SmashTypeExt.SnsHpDamageSuperDrill;
				case SmashType.Hammer   : return SmashTypeExt.SnsHpDamageSuperHammer;
				case SmashType.Tornado  : return SmashTypeExt.SnsHpDamageSuperTornado;
				case SmashType.Bat      : return SmashTypeExt.SnsHpDamageSuperBat;
				case SmashType.Glove    : return SmashTypeExt.SnsHpDamageSuperGlove;

				default : break;
				}
				return 0f;
			}
			// Sns Normal grade, and any grade other than Super, lands here.
			switch(smashType) {
			case SmashType.Wing     : return SmashTypeExt.SnsHpDamageWing;
			case SmashType.Bomber   : return SmashTypeExt.SnsHpDamageBomber;
			case SmashType.Mine     : return SmashTypeExt.SnsHpDamageMine;
			case SmashType.Ice      : return SmashTypeExt.SnsHpDamageIce;
			case SmashType.Cannon   : return SmashTypeExt.SnsHpDamageCannon;
			case SmashType.Drill    : return SmashTypeExt.SnsHpDamageDrill;
			case SmashType.Hammer   : return SmashTypeExt.SnsHpDamageHammer;
			case SmashType.Tornado  : return SmashTypeExt.SnsHpDamageTornado;
			case SmashType.Bat      : return SmashTypeExt.SnsHpDamageBat;
			case SmashType.Glove    : return SmashTypeExt.SnsHpDamageGlove;
			case SmashType.Hug      : return SmashTypeExt.SnsHpDamageHug;

			case SmashType.Headbutt : return SmashTypeExt.SnsHpDamageHeadbutt;
			case SmashType.Crow     : return SmashTypeExt.SnsHpDamageCrow;
			case SmashType.Talon    : return SmashTypeExt.SnsHpDamageTalon;
			case SmashType.FootStep : return SmashTypeExt.SnsHpDamageFootStep;
			case SmashType.HeadSliding : return SmashTypeExt.SnsHpDamageHeadSliding;

			default : break;
			}
			return 0f;
		}

		// スーバードン.
		switch(smashType) {
		// The Suv lookup never reads smashGrade, so Super Mine in Suv gives 25, the same as
		// Normal.
		case SmashType.Wing     : return SmashTypeExt.SuvHpDamageWing;
		case SmashType.Bomber   : return SmashTypeExt.SuvHpDamageBomber;
		case SmashType.Mine     : return SmashTypeExt.SuvHpDamageMine;
		case SmashType.Ice      : return SmashTypeExt.SuvHpDamageIce;
		case SmashType.Cannon   : return SmashTypeExt.SuvHpDamageCannon;
		case SmashType.Drill    : return SmashTypeExt.SuvHpDamageDrill;
		case SmashType.Hammer   : return SmashTypeExt.SuvHpDamageHammer;
		case SmashType.Tornado  : return SmashTypeExt.SuvHpDamageTornado;
		case SmashType.Bat      : return SmashTypeExt.SuvHpDamageBat;
		case SmashType.Glove    : return SmashTypeExt.SuvHpDamageGlove;
		case SmashType.Hug      : return SmashTypeExt.SuvHpDamageHug;
		
		case SmashType.Headbutt : return SmashTypeExt.SuvHpDamageHeadbutt;
		case SmashType.Crow     : return SmashTypeExt.SuvHpDamageCrow;
		case SmashType.Talon    : return SmashTypeExt.SuvHpDamageTalon;
		case SmashType.FootStep : return SmashTypeExt.SuvHpDamageFootStep;
		case SmashType.HeadSliding : return SmashTypeExt.SuvHpDamageHeadSliding;
		
		default : break;
		}
		
		// Types with no case here, such as Howling, Attack or Fish, deal 0 damage.
		return 0f;
	}

	/// <summary>
	/// ドレインダメージを取得する.
	/// </summary>
	/// <returns>The drain damage.</returns>
	/// <param name="smashType">Smash type.</param>
	public static float GetDrainDamage(this SmashType smashType)
	{
		// The edition picks which drain pair is used; only Hug and Howling have entries in either.
		Edition edition = Gm.ctrl.GetEdition();
		if(Edition.Suv == edition) {
			switch(smashType) {
			case SmashType.Hug      : return SmashTypeExt.SuvHpDrainHug;
			case SmashType.Howling  : return SmashTypeExt.SuvHpDrainHowling;

			default : break;
			}
		}
		else {
			switch(smashType) {
			case SmashType.Hug      : return SmashTypeExt.SnsHpDrainHug;
			case SmashType.Howling  : return SmashTypeExt.SnsHpDrainHowling;
			default : break;
			}
		}
		return 0f;
	}
	
	/// <summary>
	/// 打ち出しの強さを取得する.
	/// </summary>
	/// <returns>打ち出しの強さ.</returns>
	/// <param name="smashType">Smash type.</param>
	/// <param name="smashGrade">Smash grade.</param>
	public static float GetForce(this SmashType smashType, SmashGrade smashGrade)
	{
		// Force is the same in both editions. A grade that is neither Normal nor Super, or a type
		// without a case, leaves force at 0.
		float force = 0f;

		if(SmashGrade.Normal == smashGrade) {
			switch(smashType) {
			// Example: Bat gives 320 at Normal and 640 at Super.
			case SmashType.Bat		: force = SmashTypeExt.ForceBat;			break;
			case SmashType.Bomber	: force = SmashTypeExt.ForceBomber;			break;
			case SmashType.Cannon	: force = SmashTypeExt.ForceCannon;			break;
			case SmashType.Drill	: force = SmashTypeExt.ForceDrill;			break;
			case SmashType.Glove	: force = SmashTypeExt.ForceGlove;			break;
			case SmashType.Hammer	: force = SmashTypeExt.ForceHammer;			break;
			case SmashType.Ice		: force = SmashTypeExt.ForceIce;			break;
			case SmashType.Mine		: force = SmashTypeExt.ForceMine;			break;
			case SmashType.Tornado	: force = SmashTypeExt.ForceTornado;		break;
			case SmashType.Wing		: force = SmashTypeExt.ForceWing;			break;

			// Crow, FootStep, Talon, Headbutt, Hug and HeadSliding appear only in the Normal
			// table, so they give 0 at Super.
			case SmashType.Crow		: force = SmashTypeExt.ForceCrow;			break;
			case SmashType.FootStep	: force = SmashTypeExt.ForceFootStep;		break;
			case SmashType.Talon	: force = SmashTypeExt.ForceTalon;			break;
			case SmashType.Headbutt	: force = SmashTypeExt.ForceHeadbutt;		break;
			case SmashType.Hug		: force = SmashTypeExt.ForceHug;			break;
			case SmashType.HeadSliding : force = SmashTypeExt.ForceHeadSliding;	break;
				
			default : break;
			}
		}
		// super.
		else if(SmashGrade.Super == smashGrade) {
			switch(smashType) {
			// Each Super force is twice the Normal one, for example Hammer 500 becomes 1000; Ice
			// stays 0 at both grades.
			case SmashType.Bat		: force = SmashTypeExt.ForceSuperBat;		break;
			case SmashType.Bomber	: force = SmashTypeExt.ForceSuperBomber;	break;
			case SmashType.Cannon	: force = SmashTypeExt.ForceSuperCannon;	break;
			case SmashType.Drill	: force = SmashTypeExt.ForceSuperDrill;		break;
			case SmashType.Glove	: force = SmashTypeExt.ForceSuperGlove;		break;
			case SmashType.Hammer	: force = SmashTypeExt.ForceSuperHammer;	break;
			case SmashType.Ice		: force = SmashTypeExt.ForceSuperIce;		break;
			case SmashType.Mine		: force = SmashTypeExt.ForceSuperMine;		break;
			case SmashType.Tornado	: force = SmashTypeExt.ForceSuperTornado;	break;
			case SmashType.Wing		: force = SmashTypeExt.ForceSuperWing;		break;
				
			default : break;
			}
		}
		
		return force;
	}
	
	/// <summary>
	/// 怯み時間を取得する.
	/// </summary>
	/// <returns>怯み時間.</returns>
	/// <param name="smashType">Smash type.</param>
	/// <param name="smashGrade">Smash grade.</param>
	public static float GetStiffTime(this SmashType smashType, SmashGrade smashGrade)
	{
		// Suv has only a Normal table, so any Super lookup in the Suv edition gives 0 stiffness;
		// Sns has both tables.
		Edition edition = Gm.ctrl.GetEdition();

		// スーバードン.
		if(Edition.Suv == edition) {
			if(SmashGrade.Normal == smashGrade) {
				switch(smashType) {
				case SmashType.Wing		: return SmashTypeExt.SuvStiffTimeWing;
				case SmashType.Bomber	: return SmashTypeExt.SuvStiffTimeBomber;
				case SmashType.Mine		: return SmashTypeExt.SuvStiffTimeMine;
				case SmashType.Ice		: return SmashTypeExt.SuvStiffTimeIce;
				case SmashType.Cannon	: return SmashTypeExt.SuvStiffTimeCannon;
				case SmashType.Drill	: return SmashTypeExt.SuvStiffTimeDrill;
				case SmashType.Hammer	: return SmashTypeExt.SuvStiffTimeHammer;
				case SmashType.Tornado	: return SmashTypeExt.SuvStiffTimeTornado;
				case SmashType.Bat		: return SmashTypeExt.SuvStiffTimeBat;
				case SmashType.Glove	: return SmashTypeExt.SuvStiffTimeGlove;
					
				// Hug has no stiffness entry in either edition and gives 0.
				case SmashType.Headbutt	: return SmashTypeExt.SuvStiffTimeHeadbutt;
				case SmashType.Crow		: return SmashTypeExt.SuvStiffTimeCrow;
				case SmashType.Talon	: return SmashTypeExt.SuvStiffTimeTalon;
				case SmashType.FootStep	: return SmashTypeExt.SuvStiffTimeFootStep;
				case SmashType.HeadSliding : return SmashTypeExt.SuvStiffTimeHeadSliding;
					
				default : break;
				}
			}
		}
		// スーンズドン.
		else {
			if(SmashGrade.Normal == smashGrade) {
				switch(smashType) {
				case SmashType.Wing		: return SmashTypeExt.SnsStiffTimeWing;
				case SmashType.Bomber	: return SmashTypeExt.SnsStiffTimeBomber;
				case SmashType.Mine		: return SmashTypeExt.SnsStiffTimeMine;
				case SmashType.Ice		: return SmashTypeExt.SnsStiffTimeIce;
				case SmashType.Cannon	: return SmashTypeExt.SnsStiffTimeCannon;
				case SmashType.Drill	: return SmashTypeExt.SnsStiffTimeDrill;
				case SmashType.Hammer	: return SmashTypeExt.SnsStiffTimeHammer;
				case SmashType.Tornado	: return SmashTypeExt.SnsStiffTimeTornado;
				case SmashType.Bat		: return SmashTypeExt.SnsStiffTimeBat;
				case SmashType.Glove	: return SmashTypeExt.SnsStiffTimeGlove;
					
				case SmashType.Headbutt	: return SmashTypeExt.SnsStiffTimeHeadbutt;
				case SmashType.Crow		: return SmashTypeExt.SnsStiffTimeCrow;
				case SmashType.Talon	: return SmashTypeExt.SnsStiffTimeTalon;
				case SmashType.FootStep	: return SmashTypeExt.SnsStiffTimeFootStep;
				case SmashType.HeadSliding : return SmashTypeExt.SnsStiffTimeHeadSliding;
					
				default : break;
				}
			}
			// スーパー.
			else if(SmashGrade.Super == smashGrade) {
				// Sns Super covers the same ten types as the Super damage table; every other type
				// falls through to 0.
				switch(smashType) {
				case SmashType.Wing		: return SmashTypeExt.SnsStiffTimeSuperWing;
				case SmashType.Bomber	: return SmashTypeExt.SnsStiffTimeSuperBomber;
				case SmashType.Mine		: return SmashTypeExt.SnsStiffTimeSuperMine;
				case SmashType.Ice		: return SmashTypeExt.SnsStiffTimeSuperIce;
				case SmashType.Cannon	: return SmashTypeExt.SnsStiffTimeSuperCannon;
				case SmashType.Drill	: return SmashTypeExt.SnsStiffTimeSuperDrill;
				case SmashType.Hammer	: return SmashTypeExt.SnsStiffTimeSuperHammer;
				case SmashType.Tornado	: return SmashTypeExt.SnsStiffTimeSuperTornado;
				case SmashType.Bat		: return SmashTypeExt.SnsStiffTimeSuperBat;
				case SmashType.Glove	: return SmashTypeExt.SnsStiffTimeSuperGlove;
					
				default : break;
				}
			}
		}
		
		// Shared fallback for unlisted types and for a grade with no table in the current edition.
		return 0f;
	}
	
	/// <summary>
	/// 得点を取得する.
	/// </summary>
	/// <returns>得点.</returns>
	/// <param name="smashType">Smash type.</param>
	public static int GetScore(this SmashType smashType)
	{
		// スーバードン.
		Edition edition = Gm.ctrl.GetEdition();
		// Only the Suv edition has scores. GetScore takes no grade, so Normal and Super smashes of
		// one type score the same.
		if(Edition.Suv == edition) {
			switch(smashType) {
			case SmashType.Wing		: return SmashTypeExt.SuvScoreWing;
			case SmashType.Bomber	: return SmashTypeExt.SuvScoreBomber;
			case SmashType.Mine		: return SmashTypeExt.SuvScoreMine;
			case SmashType.Ice		: return SmashTypeExt.SuvScoreIce;
			case SmashType.Cannon	: return SmashTypeExt.SuvScoreCannon;
			case SmashType.Drill	: return SmashTypeExt.SuvScoreDrill;
			case SmashType.Hammer	: return SmashTypeExt.SuvScoreHammer;
			case SmashType.Tornado	: return SmashTypeExt.SuvScoreTornado;
			case SmashType.Bat		: return SmashTypeExt.SuvScoreBat;
			case SmashType.Glove	: return SmashTypeExt.SuvScoreGlove;
			case SmashType.Attack	: return SmashTypeExt.SuvScoreAttack;
			default : break;
			}
		}
		// The Sns edition, and unlisted types such as Hug, Headbutt or Fish, score 0.
		return 0;
	}
}

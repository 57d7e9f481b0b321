/*
 * Turns an AnimationNo into a short animation name string through a fixed table with no state;
 * several members can share one name.
 */
using UnityEngine;

public static class AnimationNoExt {
	/// <summary>
	/// The High, Middle and Low variants of idle and walk end in 1, 2 and 3, so IdleLow gives
	/// "idle3". Dash has no such suffix, and all three dash variants return the same "dash".
	/// </summary>
	public static string ToStringExt(this AnimationNo no) {
		switch (no) {
		case AnimationNo.IdleHigh:      return "idle1";
		case AnimationNo.IdleMiddle:    return "idle2";
		case AnimationNo.IdleLow:       return "idle3";
	
		case AnimationNo.WalkHigh:      return "walk1";
		case AnimationNo.WalkMiddle:    return "walk2";
		case AnimationNo.WalkLow:       return "walk3";

		case AnimationNo.DashHigh:      return "dash";
		case AnimationNo.DashMiddle:    return "dash";
		case AnimationNo.DashLow:       return "dash";
	
		case AnimationNo.Damage:        return "damage";
		case AnimationNo.StandUp:       return "standup";	

		case AnimationNo.Win:           return "win";
		case AnimationNo.Drown:         return "drown";
		case AnimationNo.Rolling:       return "rolling";
			
		case AnimationNo.Throw:         return "thlow";
		case AnimationNo.Punch:         return "punch";

		case AnimationNo.Wing:          return "wing";
		case AnimationNo.HipDrop:       return "hipdrop";
		
		case AnimationNo.Ennui:         return "ennui";
		case AnimationNo.Panic:         return "panic";		

		case AnimationNo.Skill:         return "skill";
		case AnimationNo.Appeal:        return "apeal";
		
		case AnimationNo.Lose:          return "lose";

		case AnimationNo.Glad:          return "glad1";
		case AnimationNo.VeryGlad:      return "glad2";

		case AnimationNo.LevelUp:       return "levelup";
		// A value without a case breaks out here and the method returns null, so callers must
		// check the result before using it.
		default: break;
		}
		return null;
	}
}

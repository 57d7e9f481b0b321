/*
 * Maps each AchevementSuv value to two fixed keys: an integer from GetUniqueID and a string from
 * GetIdentifier. Both switches list the same thirty members, so the two tables must be edited
 * together whenever a member is added, renamed or removed. The methods keep no state and can be
 * called in any order.
 */
using UnityEngine;

public static class AchevementSuvExt {
	
	/// <summary>
	/// Each ID is a literal, and the IDs don't rise in case order: WingMaster's 1490062 comes right
	/// after SkateMaster's 1489962. No ID can be worked out from a member's position or its
	/// neighbours, so copy each one exactly.
	/// </summary>
	public static int GetUniqueID(this AchevementSuv no)
	{
		switch(no)
		{
		case AchevementSuv.EasyClear:			return 1489842;
		case AchevementSuv.NormalClear:			return 1489852;	
		case AchevementSuv.HardClear:			return 1489862;
		case AchevementSuv.EasyStarTotal:		return 1489872;
		case AchevementSuv.NormalStarTotal:		return 1489882;
		case AchevementSuv.HardStarTotal:		return 1489892;
		case AchevementSuv.Skater:				return 1489902;
		case AchevementSuv.IceLover:			return 1489942;
		case AchevementSuv.IceResident:			return 1489952;
		case AchevementSuv.SkateMaster:			return 1489962;
		case AchevementSuv.WingMaster:			return 1490062;
		case AchevementSuv.BomberMaster:		return 1489972;
		case AchevementSuv.MineMaster:			return 1490052;
		case AchevementSuv.IceMaster:			return 1490002;
		case AchevementSuv.CannonMaster:		return 1489992;
		case AchevementSuv.DrillMaster:			return 1490042;
		case AchevementSuv.HammerMaster:		return 1490032;
		case AchevementSuv.TornadoMaster:		return 1490022;
		case AchevementSuv.BatMaster:			return 1489982;
		case AchevementSuv.GloveMaster:			return 1490012;
		case AchevementSuv.PenguinDropper:		return 1490112;
		case AchevementSuv.SealDropper:			return 1490132;
		case AchevementSuv.TurtleDropper:		return 1490142;
		case AchevementSuv.EskimoDropper:		return 1490162;
		case AchevementSuv.PirateDropper:		return 1490172;
		case AchevementSuv.WolfDropper:			return 1490192;
		case AchevementSuv.MammothDropper:		return 1490212;
		case AchevementSuv.GhostDropper:		return 1490232;
		case AchevementSuv.ZombieDropper:		return 1490242;
		case AchevementSuv.WhiteBearDropper:	return 1490252;
		}
		// Any member without a case falls through to 0, including one added to the enum later, so
		// callers have to treat 0 as no ID.
		return 0;
	}

	/// <summary>
	/// The strings don't always follow the member names. BomberMaster gives "Bomb_master",
	/// EskimoDropper gives "Ice_girl_dropper" and EasyStarTotal gives "Easy_3_stars", so read each
	/// from this table rather than building it from the enum name.
	/// </summary>
	public static string GetIdentifier(this AchevementSuv no)
	{
		switch(no)
		{
		case AchevementSuv.EasyClear:			return "Easy";
		case AchevementSuv.NormalClear:			return "Normal";	
		case AchevementSuv.HardClear:			return "Hard";
		case AchevementSuv.EasyStarTotal:		return "Easy_3_stars";
		case AchevementSuv.NormalStarTotal:		return "Normal_3_stars";
		case AchevementSuv.HardStarTotal:		return "Hard_3_stars";
		case AchevementSuv.Skater:				return "Skater";
		case AchevementSuv.IceLover:			return "Ice_lover";
		case AchevementSuv.IceResident:			return "Ice_resident";
		case AchevementSuv.SkateMaster:			return "Skate_master";
		case AchevementSuv.WingMaster:			return "Wing_master";
		case AchevementSuv.BomberMaster:		return "Bomb_master";
		case AchevementSuv.MineMaster:			return "Land_mine_master";
		case AchevementSuv.IceMaster:			return "Ice_master";
		case AchevementSuv.CannonMaster:		return "Cannon_master";
		case AchevementSuv.DrillMaster:			return "Drill_master";
		case AchevementSuv.HammerMaster:		return "Hammer_master";
		case AchevementSuv.TornadoMaster:		return "Tornado_master";
		case AchevementSuv.BatMaster:			return "Bat_master";
		case AchevementSuv.GloveMaster:			return "Glove_master";
		case AchevementSuv.PenguinDropper:		return string.Empty;
		case AchevementSuv.SealDropper:			return "Seal_dropper";
		case AchevementSuv.TurtleDropper:		return "Turtle_dropper";
		case AchevementSuv.EskimoDropper:		return "Ice_girl_dropper";
		case AchevementSuv.PirateDropper:		return "Pirate_dropper";
		case AchevementSuv.WolfDropper:			return "Wolf_dropper";
		case AchevementSuv.MammothDropper:		return "Mammoth_dropper";
		case AchevementSuv.GhostDropper:		return "Ghost_dropper";
		case AchevementSuv.ZombieDropper:		return "Zombie_dropper";
		case AchevementSuv.WhiteBearDropper:	return "W.Bear_dropper";
		}
		// Unlisted members return null here, while the int lookup returns 0, so callers must
		// null-check the string result.
		return null;
	}
}

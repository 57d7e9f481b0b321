/*
 * Sorts save items into those stored as booleans and those stored as integers; an item in neither
 * set gets false from both.
 */
using UnityEngine;

public static class SaveDataTypeExt {

	// 真偽値で保存する項目か
	public static bool IsBool(this SaveDataType type)
	{
		switch(type)
		{
		case SaveDataType.EndInit:
		case SaveDataType.Mute:
		case SaveDataType.EndTutorial:
		case SaveDataType.EasyClear:
		case SaveDataType.NormalClear:
		case SaveDataType.HardClear:
		case SaveDataType.GoldenFishNumInit:
		case SaveDataType.IsUseGoldenFish:
			return true;
		}
		return false;
	}

	// 数値で保存する項目か
	public static bool IsInt(this SaveDataType type)
	{
		// These ranges follow the enum's declared order, so any value declared between
		// StageOffsetEasy and StageOffsetHard, or between WingMaster and PlayNum, counts as an int
		// item.
		if(type >= SaveDataType.StageOffsetEasy && type <= SaveDataType.StageOffsetHard) return true;
		if(type >= SaveDataType.WingMaster && type <= SaveDataType.PlayNum) return true;
		if(type == SaveDataType.GoldenFishNum) return true;

		return false;
	}
}

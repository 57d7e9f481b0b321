/*
 * Builds stage names and DataSuv file paths from StageSuv values. Main, practice and tutorial
 * stages are told apart by range comparisons on the enum's underlying values, so each range's
 * members must stay contiguous. GetStageName joins GetStageHeader's prefix, a difficulty part, the
 * character name and GetStageNum's number. The first GetStageFilePath adds the folder in front of
 * that name, and the second maps other stages by fixed names.
 */
using UnityEngine;

public static class StageExt {

	public static string GetStageHeader(this StageSuv stage)
	{
		string header = null;
		if(stage >= StageSuv.Stage_1 && stage <= StageSuv.Stage_32)
		{
			header = "Stage_";
		}
		else if(stage >= StageSuv.Practice_1 && stage <= StageSuv.Practice_15)
		{
			header = "Practice_";
		}
		else if(stage >= StageSuv.Tutorial_1 && stage <= StageSuv.Tutorial_4)
		{
			header = "Tutorial_";
		}
		return header;
	}

	public static int GetStageNum(this StageSuv stage)
	{
		int num = 0;
		if(stage >= StageSuv.Stage_1 && stage <= StageSuv.Stage_32)
		{
			// Main stages use the raw enum value as their number. Practice and tutorial values are
			// rebased so that Practice_1 gives 1 and each later member one more. Values outside
			// all three ranges keep 0, which makes GetStageName return null.
			num = (int)stage;
		}
		else if(stage >= StageSuv.Practice_1 && stage <= StageSuv.Practice_15)
		{
			num = (int)stage - (int)StageSuv.Practice_1 + 1;
		}
		else if(stage >= StageSuv.Tutorial_1 && stage <= StageSuv.Tutorial_4)
		{
			num = (int)stage - (int)StageSuv.Tutorial_1 + 1;
		}
		return num;
	}

	public static string GetStageName(this StageSuv stage, CharacterType characterType, DifficultType difficultType)
	{
		string header = GetStageHeader(stage);
		string diff = string.Empty;
		// Only main stages get a difficulty part. For practice and tutorial stages diff stays
		// empty and difficultType is ignored, while an unknown difficulty on a main stage returns
		// null at once.
		if(stage >= StageSuv.Stage_1 && stage <= StageSuv.Stage_32)
		{
			switch(difficultType)
			{
			case DifficultType.Easy:
				diff = "Easy_";
				break;
			case DifficultType.Normal:
				diff = "Normal_";
				break;
			case DifficultType.Hard:
				diff = "Hard_";
				break;
			default:
				return null;
			}
		}

		int num = stage.GetStageNum();
		if(num > 0)
		{
			return header + diff + characterType.ToString() + num;
		}
		return null;
	}

	public static string GetStageFilePath(this StageSuv stage, CharacterType characterType, DifficultType difficultType)
	{
		string dirName = "DataSuv/";
		string stageName = stage.GetStageName(characterType, difficultType);
		if(stageName == null)
		{
			return null;
		}
		return dirName + stageName;
	}

	public static string GetStageFilePath(this StageSuv stage)
	{
		string dirName = "DataSuv/";
		string stageName = null;
		if(stage == StageSuv.Demo_Title_1)
		{
			stageName = "Demo_Title1";
		}
		else if(stage == StageSuv.Rest_8)
		{
			stageName = "Stage_Rest_Penguin8";
		}
		else if(stage == StageSuv.Rest_16)
		{
			stageName = "Stage_Rest_Penguin16";
		}
		else if(stage == StageSuv.Rest_24)
		{
			stageName = "Stage_Rest_Penguin24";
		}
		else if(stage >= StageSuv.Practice_1 && stage <= StageSuv.Practice_15)
		{
			int add = (int)stage - (int)StageSuv.Practice_1 + 1;
			stageName = "Practice_Penguin" + add;
		}
		if(stageName == null)
		{
			return null;
		}
		return dirName + stageName;
	}
}

/*
 * Gives each of the three LeaderboardSuv values a fixed integer ID and a category string, Easy,
 * Normal or Hard; any other value yields 0 or null.
 */
using UnityEngine;

public static class LeaderboardSuvExt {
	
	public static int GetUniqueID(this LeaderboardSuv no)
	{
		switch(no)
		{
		case LeaderboardSuv.EasyHighScore:		return 1063527;
		case LeaderboardSuv.NormalHighScore:	return 1063567;	
		case LeaderboardSuv.HardHighScore:		return 1075567;
		}
		return 0;
	}
	
	public static string GetCategory(this LeaderboardSuv no)
	{
		switch(no)
		{
		case LeaderboardSuv.EasyHighScore:		return "Easy";
		case LeaderboardSuv.NormalHighScore:	return "Normal";	
		case LeaderboardSuv.HardHighScore:		return "Hard";
		}
		return null;
	}
}

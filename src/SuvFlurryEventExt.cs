/*
 * Maps each SuvFlurryEvent value to a fixed upper-case event name string and returns null for any
 * value not listed.
 */
using UnityEngine;

public static class SuvFlurryEventExt {
	public static string GetName(this SuvFlurryEvent no)
	{
		switch(no)
		{
		case SuvFlurryEvent.TutorialStart:  	return "TUTORIAL_START";
		case SuvFlurryEvent.TutorialEnd:  		return "TUTORIAL_END";
		// Clear events exist only for stages 1, 8, 16, 24 and 32 of each difficulty. Their names
		// join the difficulty with the stage number, so Clear_Hard_16 gives "HARD16".
		case SuvFlurryEvent.Clear_Easy_1:		return "EASY1";
		case SuvFlurryEvent.Clear_Easy_8:		return "EASY8";
		case SuvFlurryEvent.Clear_Easy_16:		return "EASY16";
		case SuvFlurryEvent.Clear_Easy_24:		return "EASY24";
		case SuvFlurryEvent.Clear_Easy_32:		return "EASY32";
		case SuvFlurryEvent.Clear_Normal_1:		return "NORMAL1";
		case SuvFlurryEvent.Clear_Normal_8:		return "NORMAL8";
		case SuvFlurryEvent.Clear_Normal_16:	return "NORMAL16";
		case SuvFlurryEvent.Clear_Normal_24:	return "NORMAL24";
		case SuvFlurryEvent.Clear_Normal_32:	return "NORMAL32";
		case SuvFlurryEvent.Clear_Hard_1:		return "HARD1";
		case SuvFlurryEvent.Clear_Hard_8:		return "HARD8";
		case SuvFlurryEvent.Clear_Hard_16:		return "HARD16";
		case SuvFlurryEvent.Clear_Hard_24:		return "HARD24";
		case SuvFlurryEvent.Clear_Hard_32:		return "HARD32";
		case SuvFlurryEvent.MoreGames:			return "VALBENIX";
		case SuvFlurryEvent.FaceBook:			return "FACEBOOK";
		case SuvFlurryEvent.UseGoldenFish:		return "USE_GOLDENFISH";
		case SuvFlurryEvent.BuyGoldenFish:		return "BUY_GOLDENFISH";
		}
		// Null here means the event has no case above, so callers need to check for it before
		// using the name.
		return null;
	}
}

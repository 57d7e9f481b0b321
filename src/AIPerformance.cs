/*
 * Five AI strength levels whose values run from 1 to 5.
 */
using UnityEngine;

public enum AIPerformance			//AIの強さレベル
{
	Level1 = 1,
	Level2,
	Level3,
	Level4,
	Level5,
}

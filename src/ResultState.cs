/*
 * The three outcomes a result can show: clear, game over, time over.
 */
using UnityEngine;

public enum ResultState 
{
	Clear		= 0,
	GameOver	= 1,
	TimeOver	= 2,
}

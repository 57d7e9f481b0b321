/*
 * Kinds of respawned objects; Max is one past the last kind, Coin.
 */
using UnityEngine;

public enum RespawnType 
{
	None		= 0,
	Obstacle	= 1,
	ItemBox		= 2,
	Player		= 3,
	Enemy		= 4,
	Boss		= 5,
	Coin		= 6,
	Max			= 7,
}

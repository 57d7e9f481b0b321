using UnityEngine;

public enum AIState			//AI行動状態
{
	None = 0,
	Stop,					//停止状態
	Wandering,				//うろつき状態
	AttackCharacter,		//攻撃状態
	EscapeDengerArea,		//逃走状態
	/// <summary>
	/// Max marks the count of states rather than a real state.
	/// </summary>
	Max
}

using UnityEngine;

public enum CharacterState
{
	Alive = 0,					//生存
	/// <summary>
	/// FallSea is set to 1 by hand; the later states follow on from it.
	/// </summary>
	FallSea =1,					//海落ち
	Drown,						//溺死
	Death,						//死亡（戦闘不能含む）
	Revival,						//復活
	Normal,						//行動可能(硬直・凍結していない)
	Walk = Normal,
}

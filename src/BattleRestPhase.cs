using UnityEngine;

public enum BattleRestPhase
{
	/// <summary>
	/// The rest scene plays these phases in the order listed.
	/// </summary>
	RotateAround = 0,		//プレイヤー周囲回転
	ZoomInPenguin,			//ペンギンズームイン
	EndIdle,				//終了待ち
}

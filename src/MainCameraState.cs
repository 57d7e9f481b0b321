using UnityEngine;

public enum MainCameraState
{
	/// <summary>
	/// Idle is 0, the default value.
	/// </summary>
	Idle = 0,				//待機中
	AroundPoint,			//地点周囲回転
	AroundObj,				//オブジェクト周囲回転
	TracePlayer,			//プレイヤー追跡
	TraceFallSea,			//転落地点追跡
	BattleStart,			//バトル開始演出
	Result,					//リザルト
	Rest,					//休憩室
}

/*
 * Result-screen phases in sequence, with TimeOverWait appended after EndIdle as a helper.
 */
using UnityEngine;

public enum ResultPhase 
{
	StartWait = 0,
	DrumUpScore,
	PutStar_1,
	PutStar_2,
	PutStar_3,
	Excellent,
	EndIdle,

	// 補助的フェーズ
	TimeOverWait,
}

/*
 * Keys for per-stage data fields, numbered from 1: excellent score, time limit.
 */
using UnityEngine;

public enum StageDataLayout
{
	ExcellentScore = 1,			// エクセレントに必要なスコア
	TimeMax = 2,				// ステージの制限時間
}

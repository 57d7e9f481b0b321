using UnityEngine;

public enum GameMode		//ゲームのルールの状態
{
	/// <summary>
	/// None is the value before any mode is set.
	/// </summary>
	None = 0,				//なし
	Title,					//タイトル画面
	Tutorial,				//チュートリアル
	Battle,					//バトル画面
	Result,					//結果画面
	TreasureEvent,			//お宝イベント画面
}

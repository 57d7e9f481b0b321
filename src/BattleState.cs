using UnityEngine;

public enum BattleState
{
	/// <summary>
	/// Rest leads into the character select scene.
	/// </summary>
	BattleStart = 0,	//バトル開始
	BattleNow,			//バトル中
	Menu,				//メニュー(発動する技画像を表示する画面)
	Advice,				//アドバイス画面
	Rest				//休憩室(アドバイス表示中に使われるシーン)→CharacterSelectSceneへ移行する
}

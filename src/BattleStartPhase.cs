using UnityEngine;

public enum BattleStartPhase
{
	/// <summary>
	/// The battle start sequence moves through these phases in the order listed.
	/// </summary>
	VSCutIn = 0,		//ｖｓカットイン
	VSTxtIn,			//ｖｓとプレイヤー等の名前の表示
	VSTxtWait,			//ｖｓと名前の表が終わりを待つ用
	VSCutOut,			//ｖｓとプレイヤー等の名前を除去
	VSEndWait,			//ｖｓカットアウトの終了を待つ
	Appeal,				//それぞれプレイヤー等が挨拶をする
	FightZoomIn,		//カメラズームイン
	FightZoomOut,		//カメラ通常アングル
}

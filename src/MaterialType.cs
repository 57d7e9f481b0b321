using UnityEngine;

public enum MaterialType			//TextureのマテリアルTYPE
{
	/// <summary>
	/// None is the plain texture; Max bounds the material list.
	/// </summary>
	None = 0,					//普通のTexture
	Wing,						//ウイング
	Bomber,						//ボンバー
	Ice,						//アイス
	Cannon,						//キャノン
	Drill,						//ドリル
	Hammer,						//ハンマー
	Bat,						//バット
	Glove,						//粘着グローブ
	SuperWing,					//スーパーウイング
	SuperBomber,				//スーパーボンバー
	SuperCannon,				//スーパーキャノン
	SuperDrill,					//スーパードリル
	SuperHammer,				//スーパーハンマー
	SuperBat,					//スーパーバット
	SuperGlove,					//スーパーグローブ
	SuperMine,					//スーパー地雷
	Capsule,					//カプセル
	AttackDrink,				//アタック飲料
	DefenseDrink,				//ディフェンス飲料
	SpeedDrink,					//速度アップ飲料
	FieldEdge,					//地形用（条件上質感が悪いので）
	FieldOutside,				//地形用（条件上質感が悪いので）
	Max,
}

using UnityEngine;

public enum DrinkType
{
	/// <summary>
	/// None is 0 and Max bounds the real drink types.
	/// </summary>
	None = 0,					//なし
	AttackDrink,				//アタック飲料
	DefenseDrink,				//ディフェンス飲料
	SpeedDrink,					//速度上昇飲料
	SpeedPoison,				//速度低下飲料
	StrongDrink,				//超強力飲料
	Max
}

/*
 * A Character subclass that sets up identity, model, attribute and stat corrections, and exposes
 * derived values that Character keeps protected. InitCharacter creates the model, starts the idle
 * animation and registers the object with the controller, so it must run before the character
 * moves or is counted. InitCharacterStatus and SetAttribute fill in the remaining setup values.
 */
using UnityEngine;

// キャラクター（スーバードン）
public class CharacterSuv : Character
{
	// スマッシュ時間の補正（%）
	private int _smashCorrect;

	// 初期化（モデルを作ってメンバーに登録する）
	public void InitCharacter(GroupType groupType, int id)
	{
		_groupType = groupType;
		_characterType = (CharacterType)id;
		// The spawn point is stored for Revive.
		_startPosition = transform.position;

		// モデル（ModelTypeの最初はCharacterTypeの順）
		_model = Gm.generator.InstantiateModel((ModelType)id, transform.position, transform.eulerAngles);
		// Parented so the model moves and rotates with the physics body.
		_model.transform.parent = transform;
		PlayIdleAnimation();

		// メンバーに登録
		Gm.ctrl.AddMember(gameObject);
	}

	// ステータスの補正（%）
	public void InitCharacterStatus(int statusCorrect, int smashCorrect)
	{
		_statusCorrect = statusCorrect;
		_smashCorrect = smashCorrect;
	}

	public void SetAttribute(CharacterAttribute attribute)
	{
		_attribute = attribute;
	}

	// 残機（死亡するまで1）
	public int GetLife()
	{
		// A character in FallSea, Drown or Revival still counts as 1; only Death gives 0.
		if(_state == CharacterState.Death) return 0;

		return 1;
	}

	// スマッシュ時間の倍率
	public float GetSmashCorrect()
	{
		// A value of 20 gives 1.2 and -10 gives 0.9.
		return 1.0f + _smashCorrect * 0.01f;
	}

	// HPが減るほど大きくなる補正
	public float GetHpCorrectSmash()
	{
		return GetHpCorrect();
	}

	// 防御力（%）
	public float GetDefensePlane()
	{
		return GetStatusPlane(DrinkType.DefenseDrink);
	}
}

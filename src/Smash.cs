/*
 * Base component for a smash attack. InitSmash binds it to a character object, records the smash
 * type and grade, and builds a visual model as a child of this object. Subclasses then run the
 * effect from Unity callbacks, using the timer that StartTimer sets. Force, damage and stiffness
 * are looked up through the owning Character or SmashTypeExt from the stored type and grade, so
 * InitSmash must succeed before any of them is used. FinishSmash clears the character's _smash
 * link and destroys this object, which ends the attack.
 */
using Common.Enum;
using UnityEngine;

/// <summary>
/// スマッシュクラス
/// </summary>
public class Smash : MonoBehaviour
{
	//-----------------------------------------------.
	// 変数.
	//-----------------------------------------------.
	protected SmashType _smashType;
	protected SmashGrade _smashGrade;
	protected SmashState _state;
	/// <summary>
	/// Model made by InitModel and parented to this object; it stays null if the type switch
	/// returned early or the model could not be created.
	/// </summary>
	protected GameObject _model;
	protected GameObject _characterObj;
	/// <summary>
	/// Character component found under _characterObj; FinishSmash, UpdateCamera and the force
	/// helpers use it directly, so they require a successful InitSmash.
	/// </summary>
	protected Character _character;

	/// <summary>
	/// Seconds since the last StartTimer; subclass FixedUpdate adds Time.deltaTime and compares the
	/// sum against _timerMax.
	/// </summary>
	protected float _timer;
	protected float _timerMax;
	/// <summary>
	/// Starts true; only SetSmashWait changes it.
	/// </summary>
	protected bool _isSmashWait = true;

	/// <summary>
	/// 発動パワーの取得.
	/// </summary>
	/// <returns>発動パワー.</returns>
	public SmashType GetSmashType()
	{
		return _smashType;
	}
	
	/// <summary>
	/// 発動パワーレベルの取得.
	/// </summary>
	/// <returns>発動パワーレベル.</returns>
	public SmashGrade GetSmashGrade()
	{
		return _smashGrade;
	}

	/// <summary>
	/// ステートの取得.
	/// </summary>
	/// <returns>ステート.</returns>
	public SmashState GetState()
	{
		return _state;
	}

	/// <summary>
	/// クラスの初期化.
	/// </summary>
	/// <param name="characterObj">Character object.</param>
	/// <param name="smashType">Smash type.</param>
	/// <param name="smashGrade">Smash grade.</param>
	public virtual void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		// The cast uses Unity's object truth test, so a null or destroyed object leaves every
		// field unset and creates no model.
		if((bool)characterObj) {
			_characterObj = characterObj;
			_character = _characterObj.GetComponentInChildren<Character>();

			_smashType = smashType;
			_smashGrade = smashGrade;
			
			// InitModel runs last because it reads the type and grade assigned just above.
			InitModel();
		}
	}

	/// <summary>
	/// スマッシュ終了処理を行う.
	/// </summary>
	public virtual void FinishSmash()
	{
		// Clears the character's reference first, so the character does not keep pointing at an
		// object that Destroy is about to remove.
		_character._smash = null;
		Destroy(this.gameObject);
	}

	///<summary>
	/// カメラを更新する.
	///</summary>
	protected virtual void UpdateCamera()
	{
		// Only the player's character moves the main camera; subclasses override this to place the
		// camera differently.
		if(_character.IsPlayer()) {
			Gm.mainCamera.TraceCharacterObj(_characterObj);
		}
	}

	/// <summary>
	/// モデルの初期化.
	/// </summary>
	protected virtual void InitModel()
	{
		// None is the fallback for both; a material left at None is skipped later by the zero
		// test.
		ModelType modelType = ModelType.None;
		MaterialType materialType = MaterialType.None;

		SmashType smashType = GetSmashType();
		// Offsets are added in world axes and are not turned by the facing: Wing adds (0, 0.2,
		// 0.5) and Drill adds (0, 0.5, 0).
		Vector3 position = transform.position;
		switch(smashType) {
		case SmashType.Wing:
		{
			if(_smashGrade == SmashGrade.Super) {
				modelType = ModelType.SuperWing;
				materialType = MaterialType.SuperWing;
			}
			else {
				modelType = ModelType.Wing;
				materialType = MaterialType.Wing;
			}
			position += new Vector3(0.0f, 0.20f, 0.5f);
		}
			break;

		case SmashType.Bomber:
		{
			modelType = ModelType.Bomber;
			
			if(_smashGrade == SmashGrade.Super) {
				materialType = MaterialType.SuperBomber;
			}
			else {
				materialType = MaterialType.Bomber;
			}
		}
		break;

		case SmashType.Ice:
		{
			if(_smashGrade == SmashGrade.Super) {
				modelType = ModelType.SuperIce;
			}
			else {
				modelType = ModelType.Ice;
			}
			materialType = MaterialType.Ice;
		}
		break;

		case SmashType.Cannon:
		{
			if(_smashGrade == SmashGrade.Super) {
				modelType = ModelType.SuperCannon;
				materialType = MaterialType.SuperCannon;
			}
			else {
				modelType = ModelType.Cannon;
				materialType = MaterialType.Cannon;
			}
		}
		break;

		case SmashType.Drill:
		{
			modelType = ModelType.Drill;
			if(_smashGrade == SmashGrade.Super) {
				materialType = MaterialType.SuperDrill;
			}
			else {
				materialType = MaterialType.Drill;
			}
			position += new Vector3(0.0f, 0.5f, 0.0f);
		}
		break;

		case SmashType.Hammer:
		{
			modelType = ModelType.Hammer;
			if(_smashGrade == SmashGrade.Super) {
				materialType = MaterialType.SuperHammer;
			}
			else {
				materialType = MaterialType.Hammer;
			}
		}
		break;

		case SmashType.Bat:
		{
			if(_smashGrade == SmashGrade.Super) {
				modelType = ModelType.SuperBat;
				materialType = MaterialType.SuperBat;
			}
			else {
				modelType = ModelType.Bat;
				materialType = MaterialType.Bat;
			}
		}
		break;
		
		case SmashType.Glove:
		{
			modelType = ModelType.Glove;

			if(_smashGrade == SmashGrade.Super) {
				materialType = MaterialType.SuperGlove;
			}
			else {
				materialType = MaterialType.Glove;
			}
		}
		break;

		case SmashType.Fish:
		{
			// Only Normal grade sets a Fish model type; at any other grade both the model type and
			// the material type stay None.
			if(_smashGrade == SmashGrade.Normal) {
				modelType = ModelType.Fish;
			}
		}
			break;
		
		// Any type without a case returns before a model is created, so _model stays unset.
		default : return;
		}
		
		// モデルの生成.
		GameObject model = Gm.generator.InstantiateModel(modelType, position, transform.rotation.eulerAngles);
		if((bool)model) {
			_model = model;
			// 生成したモデルを子にする.
			model.transform.parent = this.transform;
			// マテリアルを変更する.
			if(0 != (int)materialType) {
				Transform body = ModelTypeExt.GetBody(modelType, model);
				if((bool)body) {
					body.renderer.material = Gm.generator.GetMaterial(materialType);
				}
			}
			// モデルの拡大倍率を変更.
			switch(smashType) {
			case SmashType.Bomber:
				{
					if(_smashGrade == SmashGrade.Super) {
						model.transform.localScale *= 1.5f;
					}
				}
				break;

			case SmashType.Hammer:
			case SmashType.Fish:
				{
					model.transform.localScale *= 1.5f;
				}
				break;

			case SmashType.Drill:
				{
					model.transform.localScale *= 0.5f;
				}
				break;

			case SmashType.Ice:
				{
					if(_smashGrade == SmashGrade.Super) {
						model.transform.localScale *= 0.70f;
					}
				}
				break;

			default : break;
			}

			// モデルアニメーション.
			switch(smashType) {
			case SmashType.Wing:
				model.animation["wing"].wrapMode = WrapMode.Loop;
				model.animation.Play("wing");
				break;
				
			case SmashType.Bomber:
				model.animation["ArmatureAction"].wrapMode = WrapMode.Loop;
				model.animation.Play("ArmatureAction");
				break;

			case SmashType.Fish:
				model.animation["idle"].wrapMode = WrapMode.Loop;
				model.animation.Play("idle");
				break;

			default :
				model.animation.enabled = false;
				break;
			}
			
			switch(smashType) {
			case SmashType.Glove:
				// The Glove model is created but hidden at once, together with all its children.
				model.SetActiveRecursively(false);
				break;
			default : break;
			}
		}

		return;
	}

	/// <summary>
	/// タイマーの起動.
	/// </summary>
	/// <param name="state">State.</param>
	/// <param name="timerMax">Timer max.</param>
	protected void StartTimer(SmashState state, float timerMax)
	{
		// Sets the state and restarts the countdown; subclass FixedUpdate compares _timer against
		// this timerMax.
		_state = state;
		_timer = 0.0f;
		_timerMax = timerMax;
	}

	/// <summary>
	/// スマッシュ可能かどうかフラグを設定する.
	/// </summary>
	/// <param name="yesno">If set to <c>true</c> yesno.</param>
	public void SetSmashWait(bool yesno)
	{
		_isSmashWait = yesno;
	}

	/// <summary>
	/// スマッシュ可能かどうかを取得する.
	/// </summary>
	/// <returns><c>true</c>, if smash wait was ised, <c>false</c> otherwise.</returns>
	public bool IsSmashWait()
	{
		return _isSmashWait;
	}

	protected bool IsEffectiveSmash(GameObject target)
	{
		// True only when the target exists, is an enemy of this smash's character, and its
		// Character reports Walk; every other case gives false.
		if((bool)target && _character.IsEnemy(target)) {
			Character chara = target.GetComponent<Character>();
			if(CharacterState.Walk == chara.GetState()) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// ターゲットを探す.
	/// </summary>
	/// <returns>ターゲット.</returns>
	/// <param name="distance">Distance.</param>
	public Transform SearchTarget(float distance)
	{
		Vector3 forward = _characterObj.transform.TransformDirection(Vector3.forward);
		
		// Sweeps a 5x5 grid of directions by moving forward.x and forward.z from -0.2 to 0.2 in
		// steps of 0.1, with y flattened to zero. It returns the first character-layer hit, trying
		// i = -2 first.
		for(int i = -2; i <= 2; ++i) {
			for(int j = -2; j <= 2; ++j) {
				Vector3 dir = new Vector3(forward.x + (i * 0.1f), 0.0f, forward.z + (j * 0.1f));
				// Clamps x to [-1, 1]; for example, forward.x 0.95 plus an offset of 0.2 gives
				// 1.15, which becomes 1.
				if(dir.x < -1.0f) dir.x = -1.0f;
				else if(dir.x > 1.0f) dir.x = 1.0f;
				if(dir.y < -1.0f) dir.y = -1.0f;
				else if(dir.y > 1.0f) dir.y = 1.0f;
				
				RaycastHit hit;
				int layerMask = 1 << Def.kCharacterLayer;
				// Rays start at this smash object's position rather than the character's, and the
				// mask tests only the Def.kCharacterLayer bit.
				if(Physics.Raycast(transform.position, dir, out hit, distance, layerMask)) {
					return hit.transform;
				}
			}
		}
		
		return null;
	}

	/// <summary>
	/// ターゲットの打ち出し力を取得する.
	/// </summary>
	/// <returns>ターゲットの打ち出し力.</returns>
	/// <param name="targetCharacter">Target character.</param>
	protected float GetSmashForceTarget(Character targetCharacter)
	{
		// A null or destroyed target character gives zero force without asking the owning
		// character.
		if((bool)targetCharacter) {
			return _character.GetSmashForceTarget(GetSmashType(), GetSmashGrade(), targetCharacter);
		}
		return 0.0f;
	}

	/// <summary>
	/// 障害物の打ち出し力を取得する.
	/// </summary>
	/// <returns>障害物の打ち出し力.</returns>
	protected float GetSmashForceObstacle()
	{
		return _character.GetSmashForceObstacle(GetSmashType(), GetSmashGrade());
	}

	/// <summary>
	/// ターゲットにスマッシュダメージを加える.
	/// </summary>
	/// <param name="target">Target.</param>
	protected void AddSmashDamage(GameObject target)
	{
		// Damage is skipped when either the owning character or the target is null or destroyed.
		if((bool)_character && (bool)target) {
			_character.AddSmashDamage(target, GetSmashType(), GetSmashGrade());
		}
	}

	/// <summary>
	/// スマッシュ時間を取得.
	/// </summary>
	/// <returns>スマッシュ時間.</returns>
	/// <param name="baseTime">Base time.</param>
	protected float GetSmashTime(float baseTime)
	{
		// In the Suv edition the base time is scaled by the character's smash correction, which
		// requires _character to be a CharacterSuv. Example: a base of 1.5 with a correction of
		// 0.8 gives 1.2.
		if(Edition.Suv == Gm.ctrl.GetEdition()) {
			float scSmashCorrect = ((CharacterSuv)_character).GetSmashCorrect();
			return baseTime * scSmashCorrect;
		}
		return baseTime;
	}
	
	/// <summary>
	/// スマッシュ怯み時間を取得.
	/// </summary>
	/// <returns>スマッシュ怯み時間.</returns>
	protected float GetSmashStiffTime()
	{
		// Uses this smash's own type and grade, so the edition-dependent tables in SmashTypeExt
		// decide the value.
		return SmashTypeExt.GetStiffTime(GetSmashType(), GetSmashGrade());
	}

	protected virtual void CreateSmashParticle(Vector3 position)
	{
	}
}

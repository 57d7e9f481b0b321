/*
 * Runs one fighter's physics-driven state. FixedUpdate counts down the sea-fall, drowning and
 * revival stages, as well as stiffness, ice, drink and capsule effects. Collision tags keep the
 * ground and danger-zone flags current. Those flags, together with stiffness and ice, decide
 * whether the character is free to act. Movement goes through rigidbody velocity. Attack, defense
 * and speed are percentages built in GetStatusPlane. Death asks the controller, cast to GameSuv,
 * to revive the character or to end the tutorial or battle.
 */
using UnityEngine;

// キャラクター
public class Character : MonoBehaviour
{
	// 定数
	protected const float MoveSpeed		= 3.0f;		// 歩く速さ（能力値100%の時）
	/// <summary>
	/// Percent scale: 100 means the base value; drinks and _statusCorrect add to it.
	/// </summary>
	protected const float PlaneBase		= 100.0f;	// 能力値の基本（%）
	protected const float DrinkPlane	= 50.0f;	// ドリンクで上がる能力値（%）
	protected const float PoisonPlane	= 50.0f;	// 毒で下がる速さ（%）
	protected const float DrinkTime		= 10.0f;	// ドリンクの効果時間
	protected const float FishHp		= 30.0f;	// 魚で回復するHP
	protected const float FallSeaTime	= 0.5f;		// 海に落ちてから溺れるまでの時間
	protected const float DrownTime		= 1.5f;		// 溺れてから死亡までの時間
	protected const float RevivalTime	= 1.0f;		// 復活してから動けるまでの時間
	protected const float CapsuleScale	= 1.5f;		// アイスカプセルで大きくなる倍率
	protected const float CapsuleTime	= 10.0f;	// アイスカプセルの効果時間

	// AI・使用中のスマッシュ
	public AI _AI;
	public Smash _smash;

	// 識別
	protected CharacterType _characterType;
	protected GroupType _groupType;
	protected CharacterAttribute _attribute;
	protected GameObject _model;

	// 状態
	protected CharacterState _state = CharacterState.Alive;
	protected Vector3 _startPosition;
	protected float _hp = SuvDef.HpMax;
	/// <summary>
	/// Added to PlaneBase for attack, defense and speed alike, so 20 makes every stat 120%.
	/// </summary>
	protected int _statusCorrect;
	/// <summary>
	/// Counts down only in FallSea, Drown and Revival; when it falls below zero, NextState
	/// advances.
	/// </summary>
	private float _stateTimer;

	// 硬直・氷
	private SmashType _stiffSmashType;
	/// <summary>
	/// A character counts as stiff while _stiffSmashType is not None; the timer alone does not end
	/// stiffness.
	/// </summary>
	private float _stiffTimer;
	private GameObject _iceObj;
	private float _iceTimer;

	// 接地
	private bool _isOnGround;
	/// <summary>
	/// Set and cleared by SetContact from collision tags; IsLanding treats either flag as standing.
	/// </summary>
	private bool _isOnDengerZone;

	// 最後に当たったキャラクター
	private Character _lastContactCharacter;
	/// <summary>
	/// Remembered so that FallSea can credit the player who last hit this character.
	/// </summary>
	private SmashType _lastContactSmashType;

	// アイテム
	private SmashType _equipSmashType;
	/// <summary>
	/// A value above zero means the character is enlarged by a capsule.
	/// </summary>
	private float _capsuleTimer;
	private DrinkType _drinkType;
	private float _drinkTimer;
	private GameObject _drinkObj;

	// 再生中のアニメーション
	private AnimationNo _animationNo;

	/**********/
	/* Unity  */
	/**********/
	protected void FixedUpdate()
	{
		// Inside FixedUpdate, Unity returns the fixed step from Time.deltaTime.
		float deltaTime = Time.deltaTime;

		// 海に落ちてから死亡・復活まで
		if(_state != CharacterState.Alive && _state != CharacterState.Death)
		{
			_stateTimer -= deltaTime;
			if(_stateTimer < 0) NextState();
		}

		// 硬直（飛ばされている間は着地まで続く）
		if(IsStiff())
		{
			_stiffTimer -= deltaTime;
			// Stiffness ends only when the timer has run out and the character is touching ground,
			// so a character still flying stays stiff.
			if(_stiffTimer < 0 && IsLanding()) _stiffSmashType = SmashType.None;
		}

		// 氷
		if(IsIce())
		{
			_iceTimer -= deltaTime;
			if(_iceTimer < 0) EndIce();
		}

		// ドリンク
		if(_drinkType != DrinkType.None)
		{
			_drinkTimer -= deltaTime;
			// StrongDrink is given an infinite time, so this countdown never removes it.
			if(_drinkTimer < 0) RemoveDrink();
		}

		// アイスカプセルが切れたら元の大きさ
		if(_capsuleTimer > 0)
		{
			_capsuleTimer -= deltaTime;
			if(_capsuleTimer <= 0)
			{
				// The scale returns to exactly one, whatever it was before the capsule.
				transform.localScale = Vector3.one;
				Gm.sound.PlaySE(SE.Small, transform.position);
			}
		}

		// 動ける間は体を起こす（向きはそのまま）
		if(IsFree())
		{
			// Keeps only the yaw, so collisions can't leave a free character tipped over.
			transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
			rigidbody.angularVelocity = Vector3.zero;
		}
	}

	protected void OnCollisionEnter(Collision collision)
	{
		// 海に落ちた
		if(collision.gameObject.tag == "DeadZone" && IsAlive()) FallSea();

		SetContact(collision.gameObject.tag, true);
	}

	protected void OnCollisionStay(Collision collision)
	{
		SetContact(collision.gameObject.tag, true);
	}

	protected void OnCollisionExit(Collision collision)
	{
		// Leaving one Ground collider clears the flag; OnCollisionStay sets it again on the next
		// step while another ground collider is still touching.
		SetContact(collision.gameObject.tag, false);
	}

	/************/
	/* 識別  */
	/************/
	public CharacterType GetCharacterType()
	{
		return _characterType;
	}

	public GroupType GetGroupType()
	{
		return _groupType;
	}

	public bool IsPlayer()
	{
		return _attribute == CharacterAttribute.Player;
	}

	public bool IsBoss()
	{
		return _attribute == CharacterAttribute.Boss;
	}

	// 別のグループのキャラクターか
	public bool IsEnemy(GameObject obj)
	{
		Character character = obj.GetComponent<Character>();
		// Returns false when obj has no Character component.
		return character && character._groupType != _groupType;
	}

	/************/
	/* 状態  */
	/************/
	// 生存中は硬直・凍結・空中でなければNormal
	public CharacterState GetState()
	{
		// Normal is reported only for an alive character that is not stiff, not frozen and
		// standing.
		if(_state == CharacterState.Alive && !IsStiff() && !IsIce() && IsLanding()) return CharacterState.Normal;

		return _state;
	}

	public bool IsAlive()
	{
		return _state == CharacterState.Alive;
	}

	// バトル中で自由に動けるか
	public bool IsCanAction()
	{
		if(Gm.ctrl.IsPause()) return false;

		GameMode mode = Gm.ctrl.GetGameMode();
		int state = Gm.ctrl.GetGameModeState();
		// Title mode always counts, so demo characters move on the title screen.
		bool isBattle = (mode == GameMode.Battle && state == (int)BattleState.BattleNow)
			|| (mode == GameMode.Tutorial && state == (int)TutorialState.Try)
			|| mode == GameMode.Title;

		return isBattle && IsFree();
	}

	// 硬直
	public void SetStiff(SmashType type, float time)
	{
		_stiffSmashType = type;
		_stiffTimer = time;
	}

	public bool IsStiff()
	{
		return _stiffSmashType != SmashType.None;
	}

	public SmashType GetStiffSmashType()
	{
		return _stiffSmashType;
	}

	// 凍結（氷はキャラクターに付けて、溶けたら消す）
	public void SetIce(GameObject iceObj, float time)
	{
		// A new freeze replaces the old ice object instead of stacking.
		if(_iceObj) Destroy(_iceObj);

		_iceObj = iceObj;
		_iceObj.transform.parent = transform;
		_iceTimer = time;

		InitVelocity();
		// Stopping the animation leaves the model posed as it was when frozen.
		_model.animation.Stop();
	}

	public bool IsIce()
	{
		// UnityEngine.Object converts to false when null or destroyed, so a destroyed ice object
		// also ends the frozen state.
		return _iceObj;
	}

	// 接地
	public bool IsOnGround()
	{
		return _isOnGround;
	}

	public bool IsOnDengerZone()
	{
		return _isOnDengerZone;
	}

	// 着地している（地面か危険域に触れている）
	private bool IsLanding()
	{
		return _isOnGround || _isOnDengerZone;
	}

	public bool IsPlayDamageAnimation()
	{
		return IsAlive() && !IsIce();
	}

	// 落ちた時の手柄用
	public void SetLastContactCharacter(Character character, SmashType type)
	{
		_lastContactCharacter = character;
		_lastContactSmashType = type;
	}

	/************/
	/* 移動  */
	/************/
	// その方向へ歩く
	public void Move(Vector3 direction)
	{
		direction.y = 0;
		direction = direction.normalized;

		// Speed is 3 × plane / 100: a speed drink gives 150% (4.5), while SpeedPoison gives 50%
		// (1.5) when _statusCorrect is 0.
		Vector3 velocity = direction * (MoveSpeed * GetStatusPlane(DrinkType.SpeedDrink) / PlaneBase);
		// The existing vertical speed is kept so gravity and falls continue while walking.
		velocity.y = rigidbody.velocity.y;
		rigidbody.velocity = velocity;

		TurnTo(transform.position + direction);
		// Adds the HpState offset to WalkHigh, so the walk animations must follow WalkHigh in
		// HpState order.
		PlayAnimation(AnimationNo.WalkHigh + (int)GetHpState(), true);
	}

	// その地点を向く
	public void TurnTo(Vector3 position)
	{
		Vector3 direction = position - transform.position;
		direction.y = 0;
		// A zero direction is skipped, since LookRotation has no facing to use.
		if(direction != Vector3.zero) transform.rotation = Quaternion.LookRotation(direction, Vector3.up);
	}

	public void InitVelocity()
	{
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
	}

	public void SetVelocity(Vector3 velocity)
	{
		rigidbody.velocity = velocity;
	}

	public void SetAngularVelocity(Vector3 angularVelocity)
	{
		rigidbody.angularVelocity = angularVelocity;
	}

	/************/
	/* 攻撃・HP  */
	/************/
	// 相手を飛ばす力（攻撃力・相手の減ったHPで強く、相手の防御力で弱く）
	public float GetSmashForceTarget(SmashType type, SmashGrade grade, Character target)
	{
		// Example: with a base force F, the attacker on an attack drink (150), the target at 100
		// defense and half HP (correction 1.5), the force is F × 1.5 × 1.5 = 2.25F.
		return type.GetForce(grade) * GetStatusPlane(DrinkType.AttackDrink) / target.GetStatusPlane(DrinkType.DefenseDrink) * target.GetHpCorrect();
	}

	public float GetSmashForceObstacle(SmashType type, SmashGrade grade)
	{
		return type.GetForce(grade);
	}

	// 相手にダメージ（プレイヤーの攻撃は得点）
	public void AddSmashDamage(GameObject target, SmashType type, SmashGrade grade)
	{
		Character character = target.GetComponent<Character>();
		// Damage scales by attack over defense, but not by the target's HP.
		character.RemoveHp(type.GetDamage(grade) * GetStatusPlane(DrinkType.AttackDrink) / character.GetStatusPlane(DrinkType.DefenseDrink));

		if(IsPlayer()) Gm.ctrl.AddScore(type.GetScore());
	}

	public void AddHp(float hp)
	{
		// HP stays between 0 and SuvDef.HpMax, and so does RemoveHp's result.
		_hp = Mathf.Clamp(_hp + hp, 0, SuvDef.HpMax);
	}

	public void RemoveHp(float hp)
	{
		_hp = Mathf.Clamp(_hp - hp, 0, SuvDef.HpMax);
	}

	/************/
	/* アイテム  */
	/************/
	// アイテムボックスから取る
	public void TakeItem(ItemBoxType type)
	{
		Gm.sound.PlaySE(SE.ItemGet, transform.position);

		switch(type)
		{
		case ItemBoxType.AttackDrink:
			UseDrink(DrinkType.AttackDrink);
			break;
		case ItemBoxType.DefenseDrink:
			UseDrink(DrinkType.DefenseDrink);
			break;
		case ItemBoxType.SpeedDrink:
			UseDrink(DrinkType.SpeedDrink);
			break;
		case ItemBoxType.Fish:
			UseFish();
			break;
		case ItemBoxType.Capsule:
			// アイスカプセルで大きくなる
			transform.localScale = Vector3.one * CapsuleScale;
			_capsuleTimer = CapsuleTime;
			Gm.sound.PlaySE(SE.Big, transform.position);
			Gm.generator.InstantiateParticle(ParticleType.SuperCapsule, transform.position);
			break;
		default:
			// ウイング～グローブは同じ番号のスマッシュを装備
			_equipSmashType = (SmashType)type;
			break;
		}
	}

	// ドリンク（金の魚はステージの終わりまで）
	public void UseDrink(DrinkType type)
	{
		// StrongDrink lasts until the stage ends; every other drink lasts 10 s.
		if(type == DrinkType.StrongDrink) UseDrink(type, Mathf.Infinity);
		else UseDrink(type, DrinkTime);
	}

	public void UseDrink(DrinkType type, float time)
	{
		// Only one drink is active at a time: a new one, including poison, replaces the current
		// one and its effect object.
		RemoveDrink();

		_drinkType = type;
		_drinkTimer = time;
		_drinkObj = Gm.generator.InstantiateDrinkEffect(gameObject, type);
		// Parented to the character so the effect follows it and is destroyed with it.
		_drinkObj.transform.parent = transform;

		// プレイヤーには能力アップを表示
		if(IsPlayer())
		{
			switch(type)
			{
			case DrinkType.AttackDrink:
				Gm.ctrl.StartStatusMessage(StatusMessageType.AttackUp);
				break;
			case DrinkType.DefenseDrink:
				Gm.ctrl.StartStatusMessage(StatusMessageType.DefenseUp);
				break;
			case DrinkType.SpeedDrink:
				Gm.ctrl.StartStatusMessage(StatusMessageType.SpeedUp);
				break;
			}
		}
	}

	public void RemoveDrink()
	{
		if(_drinkObj) Destroy(_drinkObj);

		_drinkObj = null;
		_drinkType = DrinkType.None;
	}

	public DrinkType GetDrinkType()
	{
		return _drinkType;
	}

	// 魚でHP回復
	public void UseFish()
	{
		AddHp(FishHp);
		Gm.generator.InstantiateParticle(ParticleType.Fish, transform.position);
	}

	/************/
	/* スマッシュ  */
	/************/
	public bool IsEquipSmash()
	{
		return _equipSmashType != SmashType.None;
	}

	public SmashType GetEquipSmashType()
	{
		return _equipSmashType;
	}

	public bool IsCanUseEquipSmash()
	{
		return IsEquipSmash() && IsCanUseSmash();
	}

	// 装備中のスマッシュを使う（使ったらなくなる）
	public void UseEquipSmash()
	{
		// The equipped type is cleared before UseSmash, so each pickup is used once.
		if(!IsCanUseEquipSmash()) return;

		SmashType type = _equipSmashType;
		_equipSmashType = SmashType.None;
		UseSmash(type);
	}

	// キャラクター固有のスキル
	public void UseSmashSkill()
	{
		SmashType type = GetSkillSmashType();
		// Types with no skill, and characters that can't smash now, do nothing.
		if(type != SmashType.None && IsCanUseSmash()) UseSmash(type);
	}

	public bool IsUsingSmash()
	{
		// Stays true until the smash object is destroyed or _smash is reset.
		return _smash;
	}

	/************/
	/* 見た目  */
	/************/
	public void PlayAnimation(AnimationNo no)
	{
		PlayAnimation(no, false);
	}

	public void PlayAnimation(AnimationNo no, bool loop)
	{
		// 同じループを再生中なら続ける
		if(loop && no == _animationNo && _model.animation.isPlaying) return;

		string name = no.ToStringExt();
		_model.animation[name].wrapMode = loop ? WrapMode.Loop : WrapMode.Once;
		_model.animation.Play(name);
		_animationNo = no;
	}

	// HPに合わせた待機
	public void PlayIdleAnimation()
	{
		PlayAnimation(AnimationNo.IdleHigh + (int)GetHpState(), true);
	}

	public Material GetMaterial()
	{
		// Casts CharacterType to ModelType, which relies on ModelType listing the characters first
		// in the same order.
		return ModelTypeExt.GetBody((ModelType)_characterType, _model).renderer.material;
	}

	public void SetMaterial(Material material)
	{
		ModelTypeExt.GetBody((ModelType)_characterType, _model).renderer.material = material;
	}

	/************/
	/* 内部  */
	/************/
	// 能力値（%）：基本＋ステータス補正＋ドリンク
	protected float GetStatusPlane(DrinkType upType)
	{
		// Example: _statusCorrect 10 with a defense drink gives 160 for defense and 110 for the
		// other stats; StrongDrink adds 50 to all of them.
		float plane = PlaneBase + _statusCorrect;
		if(_drinkType == upType || _drinkType == DrinkType.StrongDrink) plane += DrinkPlane;
		if(upType == DrinkType.SpeedDrink && _drinkType == DrinkType.SpeedPoison) plane -= PoisonPlane;

		return plane;
	}

	// HPが減るほど大きくなる補正（満タンで1、0で2）
	protected float GetHpCorrect()
	{
		// At half HP this returns 1.5, so a weakened target is knocked farther.
		return 1.0f + (SuvDef.HpMax - _hp) / SuvDef.HpMax;
	}

	protected HpState GetHpState()
	{
		// HP above HpMiddleMax is High, HP from HpMiddleMin up to HpMiddleMax is Middle, and
		// anything lower is Low.
		if(_hp > SuvDef.HpMiddleMax) return HpState.High;
		if(_hp >= SuvDef.HpMiddleMin) return HpState.Middle;

		return HpState.Low;
	}

	// 生存中で硬直・凍結・空中・スマッシュ待ちでない
	private bool IsFree()
	{
		// A character waiting for its smash to start is also not free, so AI and player input are
		// held.
		return IsAlive() && !IsStiff() && !IsIce() && IsLanding() && !(_smash && _smash.IsSmashWait());
	}

	private bool IsCanUseSmash()
	{
		// Only one smash can be active at a time.
		return !_smash && IsAlive() && !IsStiff() && !IsIce();
	}

	private void UseSmash(SmashType type)
	{
		_smash = Gm.generator.InstantiateSmash(gameObject, type, SmashGrade.Normal).GetComponent<Smash>();
	}

	private SmashType GetSkillSmashType()
	{
		switch(_characterType)
		{
		case CharacterType.Seal:		return SmashType.Headbutt;
		case CharacterType.Turtle:		return SmashType.Hold;
		case CharacterType.Eskimo:		return SmashType.HeadSliding;
		case CharacterType.Pirate:		return SmashType.Talon;
		case CharacterType.Wolf:		return SmashType.Howling;
		case CharacterType.Mammoth:		return SmashType.FootStep;
		case CharacterType.Ghost:		return SmashType.Transparent;
		case CharacterType.Zombie:		return SmashType.Hug;
		case CharacterType.WhiteBear:	return SmashType.Crow;
		}

		return SmashType.None;
	}

	private void EndIce()
	{
		Destroy(_iceObj);
		_iceObj = null;

		if(IsAlive()) PlayIdleAnimation();
	}

	private void SetContact(string tag, bool yesno)
	{
		if(tag == "Ground") _isOnGround = yesno;
		else if(tag == "DengerZone") _isOnDengerZone = yesno;
	}

	// 海に落ちた
	private void FallSea()
	{
		// FallSea leads to Drown after 0.5 s and then to Death 1.5 s later, all through NextState.
		_state = CharacterState.FallSea;
		_stateTimer = FallSeaTime;

		Gm.sound.PlaySE(SE.FallSea, transform.position);
		Gm.generator.InstantiateParticle(ParticleType.WaterSprayCharacter, transform.position);

		// プレイヤーが落とした敵
		if(_lastContactCharacter && _lastContactCharacter.IsPlayer() && _lastContactCharacter.IsEnemy(gameObject))
		{
			GameSuv ctrl = (GameSuv)Gm.ctrl;
			ctrl.SaveDrop(_characterType);
			ctrl.SaveSmashMaster(_lastContactSmashType);
		}
	}

	// 海落ち→溺死→死亡、復活→生存
	private void NextState()
	{
		switch(_state)
		{
		case CharacterState.FallSea:
			_state = CharacterState.Drown;
			_stateTimer = DrownTime;
			PlayAnimation(AnimationNo.Drown);
			Gm.generator.InstantiateParticle(ParticleType.Drown, transform.position);
			InitVelocity();
			// Kinematic with the collider off, the drowning body stops reacting to physics until
			// Revive turns both back on.
			rigidbody.isKinematic = true;
			collider.enabled = false;
			break;
		case CharacterState.Drown:
			Death();
			break;
		case CharacterState.Revival:
			// Revival ends after 1 s and the character is back in control.
			_state = CharacterState.Alive;
			PlayIdleAnimation();
			break;
		}
	}

	// 死亡：デモとチュートリアルは復活、バトルは勝敗を決める
	private void Death()
	{
		_state = CharacterState.Death;

		GameSuv ctrl = (GameSuv)Gm.ctrl;
		switch(ctrl.GetGameMode())
		{
		case GameMode.Title:
			Revive();
			break;
		case GameMode.Tutorial:
			// In the tutorial the player always revives; other characters revive while
			// GetMemberNum is above 1, and otherwise the tutorial is cleared during Try.
			if(IsPlayer() || ctrl.GetMemberNum() > 1) Revive();
			else if(ctrl.GetGameModeState() == (int)TutorialState.Try) ctrl.SetTutorialMode(TutorialState.Clear);
			break;
		case GameMode.Battle:
			// Outside BattleNow a death changes no result.
			if(ctrl.GetGameModeState() != (int)BattleState.BattleNow) break;

			// Losing the player means GameOver, checked before Clear, so the player's own fall
			// never counts as a win.
			if(ctrl.GetPlayerCharacter().GetState() == CharacterState.Death) ctrl.SetResultMode(ResultState.GameOver);
			else if(ctrl.GetMemberNum() <= 1) ctrl.SetResultMode(ResultState.Clear);
			break;
		}
	}

	// 最初の位置で復活
	private void Revive()
	{
		_state = CharacterState.Revival;
		_stateTimer = RevivalTime;
		_hp = SuvDef.HpMax;
		// Clearing the last hitter stops credit from carrying over to the character's next fall.
		_lastContactCharacter = null;

		rigidbody.isKinematic = false;
		collider.enabled = true;
		transform.position = _startPosition;
		transform.rotation = Quaternion.identity;
		InitVelocity();
		PlayAnimation(AnimationNo.StandUp);
	}
}

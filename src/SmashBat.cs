/*
 * Bat smash that spins the character in place for a fixed time and knocks away whatever enters its
 * trigger. InitSmash places this object in front of the character, makes the character's rigidbody
 * kinematic, and starts a Duration timer of 0.5 s, or 1.0 s at Super. FixedUpdate then turns the
 * character every step until the timer runs out, and FinishSmash restores physics and animation.
 * Enemy characters hit receive force, stiffness and damage; obstacles receive only force.
 */
using Common.Enum;
using UnityEngine;

/// <summary>
/// スマッシュ バットクラス
/// </summary>
public class SmashBat : Smash
{
	//-----------------------------------------------.
	// 定数.
	//-----------------------------------------------.
	protected const float DurationTime = 0.50f;
	
	// オブジェクトが衝突したかどうか.
	bool _hit;
	
	// カメラの距離.
	Vector3 _cameraDistance = new Vector3(0.0f, 1.5f, -4.5f);

	/// <summary>
	/// Updates with no concern for the framerate.
	/// </summary>
	private void FixedUpdate()
	{
		// This class overrides UpdateCamera, so the player's camera holds a fixed offset from the
		// spinning character instead of tracing it.
		if(_character.IsPlayer()) {
			UpdateCamera();
		}

		// Inside FixedUpdate, Time.deltaTime is the fixed step, so the timer advances one physics
		// step per call.
		_timer += Time.deltaTime;
		if(_timer >= _timerMax) {
			FinishSmash();
		}
		else {
			// 15 degrees of yaw per physics step, doubled to 30 at Super, applied in the
			// character's local space.
			Vector3 rotSpeed = new Vector3(0f, 15f, 0f);
			if(_smashGrade == SmashGrade.Super) {
				rotSpeed.y *= 2f;
			}
			_characterObj.transform.Rotate(rotSpeed);
		}
	}
	
	/// <summary>
	/// Raises the trigger enter event.
	/// </summary>
	/// <param name="other">Other.</param>
	void OnTriggerEnter(Collider other)
	{
		string tag = other.tag;
		if("Character" == tag) {
			// Characters that are not enemies are ignored.
			if(_character.IsEnemy(other.gameObject)) {
				BlowOffTarget(other.gameObject);
				
				// レンズフレア開始.
				if(_hit == false) {
					if(_character.IsPlayer()) {
						Gm.mainCamera.EnableLensFlares();
					}
				}
				_hit = true;
			}
		}
		else if("Obstacle" == tag) {
			BlowOffObstacle(other.gameObject);
		}
	}
	
	/// <summary>
	/// パワーパーティクルを生成する.
	/// </summary>
	/// <param name="position">パーティクル位置.</param>
	protected override void CreateSmashParticle(Vector3 position)
	{
		// Super grade adds the SuperBat particle on top of the normal one.
		Gm.generator.InstantiateParticle(ParticleType.Bat, position);
		if(_smashGrade == SmashGrade.Super) {
			Gm.generator.InstantiateParticle(ParticleType.SuperBat, position);
		}
	}
	
	/// <summary>
	/// 吹き飛ばし.
	/// </summary>
	/// <param name="target">ターゲット.</param>
	/// <param name="power">吹き飛ばす力.</param>
	private void BlowOffObject(GameObject target, float power)
	{
		// Null or kinematic targets get no force, particle or sound.
		if((bool)target && target.rigidbody.isKinematic == false) {
			Vector3 forward = _characterObj.transform.TransformDirection(Vector3.right);
			// Horizontal push follows the character's right axis and the lift is 0.8 of the power.
			// Example: right (1, 0, 0) with power 320 gives an impulse of (320, 256, 0).
			Vector3 force = new Vector3(forward.x * power, 0.8f * power, forward.z * power);
			// Zeroing velocity first makes the launch the same however the target was already
			// moving.
			target.rigidbody.velocity = Vector3.zero;
			target.rigidbody.AddForce(force, ForceMode.Impulse);
			// Torque about world x uses the same magnitude as the power.
			target.rigidbody.AddTorque(new Vector3(power, 0f, 0f), ForceMode.Impulse);
			// エフェクトの生成.
			CreateSmashParticle(target.transform.position);

			Gm.sound.PlaySE(SE.Blow, transform.position);
		}
	}
	
	/// <summary>
	/// ターゲットキャラクターを吹き飛ばす.
	/// </summary>
	/// <param name="target">ターゲット.</param>
	private void BlowOffTarget(GameObject target)
	{
		// The Character is searched in children, so the collider's object may sit above the
		// component.
		Character tgCharacter = target.GetComponentInChildren<Character>();
		if((bool)tgCharacter) {	
			BlowOffObject(target, GetSmashForceTarget(tgCharacter));
			// Records this character and smash type as the last contact, then sets stiffness from
			// the type and grade tables and adds damage through the owning character.
			tgCharacter.SetLastContactCharacter(_character, GetSmashType());
			tgCharacter.SetStiff(GetSmashType(), GetSmashStiffTime());
			AddSmashDamage(target);
		}
	}
	
	/// <summary>
	/// 障害物を吹き飛ばす.
	/// </summary>
	/// <param name="target">ターゲット.</param>
	private void BlowOffObstacle(GameObject target)
	{
		if((bool)target) {
			BlowOffObject(target, GetSmashForceObstacle());
		}
	}

	/// <summary>
	/// カメラの変更.
	/// </summary>
	protected override void UpdateCamera()
	{
		// Camera sits at (0, 1.5, -4.5) in world axes from the character and is pitched down 25
		// degrees, so it ignores the spin.
		Gm.mainCamera.SetPosition(_characterObj.transform.position + _cameraDistance);
		Gm.mainCamera.SetRotation(new Vector3(25.0f, 0.0f, 0.0f));
	}

	/// <summary>
	/// クラスの初期化.
	/// </summary>
	public override void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		if((bool)characterObj) {
			// Base init runs first so that _character and _smashGrade are set before they are used
			// below.
			base.InitSmash(characterObj, smashType, smashGrade);

			// スーパースマッシュなら倍率を大きくする.
			if(_smashGrade == SmashGrade.Super) {
				// Scaling this object also scales its child model, by 1.5 at Super.
				transform.localScale *= 1.5f;
			}

			// 方向を向く.
			Vector3 forward = characterObj.transform.TransformDirection(Vector3.forward);
			Vector3 scale = characterObj.transform.localScale;
			// Places the bat 1.5 character scales ahead on x and z and one scale on y. Example:
			// forward (0, 0, 1) and scale (1, 1, 1) give an offset of (0, 0, 1.5).
			Vector3 localPosition = characterObj.transform.position + new Vector3(forward.x * scale.x * 1.5f, forward.y * scale.y, forward.z * scale.z * 1.50f);
			transform.position = localPosition;
			// Pitched 90 degrees on top of the character's own rotation.
			transform.eulerAngles = _characterObj.transform.eulerAngles + new Vector3(90.0f, 0.0f, 0.0f);
			
			// A kinematic character ignores physics while it spins; FinishSmash undoes this.
			_characterObj.rigidbody.isKinematic = true;

			_character.PlayAnimation(AnimationNo.Punch);

			float time = DurationTime;
			if(_smashGrade == SmashGrade.Super) {
				time *= 2f;
			}
			StartTimer(SmashState.Duration, time);
		}
	}

	/// <summary>
	/// スマッシュ終了処理を行う.
	/// </summary>
	public override void FinishSmash()
	{
		// Physics, velocity and the idle animation are restored before base FinishSmash destroys
		// this object.
		_characterObj.rigidbody.isKinematic = false;
		_character.InitVelocity();
		_character.PlayIdleAnimation();

		if(_character.IsPlayer()) {
			Gm.mainCamera.DisableLensFlares();
		}

		base.FinishSmash();
	}
}

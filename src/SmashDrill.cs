/*
 * Turns the character into a drill that charges forward. InitSmash pitches the character 90
 * degrees, stores the forward direction and starts a single Duration timer. FixedUpdate pushes the
 * character along that direction and holds the pitched rotation until the timer runs out;
 * FinishSmash then levels the character and stops it. Trigger hits blow off characters and
 * obstacles, and a character hit or a danger zone can cut the run short.
 */
using UnityEngine;

public class SmashDrill : Smash {
	//初動硬直
	protected const float StartStiffTime = 0.1f;
	//効果時間
	protected const float DurationTime = 0.9f;
	//移動速度
	private const float MoveSpeed = 800;
	//移動ベクトル
	private Vector3 _direction;
	//移動角度
	private Vector3 _angles;
	//危険ゾーンにいるかどうか
	private bool _isStayDengerZone;
	//カメラ位置
	private Vector3 _cameraDistance = new Vector3(0, 3.5f, -4);

	private void FixedUpdate () {
		if(_character.IsPlayer()) {
			UpdateCamera();
		}
		//タイマーの進行
		_timer += Time.deltaTime;
		if(_timer >= _timerMax) {
			FinishSmash();
		} else {
			//移動
			_characterObj.rigidbody.AddForce(_direction * MoveSpeed, ForceMode.Force);
			//回転
			_characterObj.transform.rotation = Quaternion.Euler(_angles);
		}
	}
	
	//衝突判定
	private void OnTriggerEnter(Collider other) {
		string tag = other.tag;
		if("Character" == tag) {
			if(IsEffectiveSmash(other.gameObject)) {
				BlowOffTarget(other.gameObject);
				if(_smashGrade == SmashGrade.Normal) {
					// A Normal drill loses 0.45 s of its run per character hit; Super keeps going.
					_timer += DurationTime / 2;//効果時間の1/2分タイマーを進める
				}
			}
		} else if("Obstacle" == tag) {
			BlowOffObstacle(other.gameObject);
		} else if("DengerZone" == tag) {
			if(_isStayDengerZone) {
			} else if(_timer >= StartStiffTime) {
				// After the 0.1 s start, adding _timerMax makes the next FixedUpdate end the
				// smash.
				_timer += _timerMax;
			}
		}
	}
	
	//スマッシュエフェクトの作成
	protected override void CreateSmashParticle(Vector3 position) {
		Gm.generator.InstantiateParticle(ParticleType.Drill, position);
		if(_smashGrade == SmashGrade.Super) {
			Gm.generator.InstantiateParticle(ParticleType.SuperDrill, position);
		}
	}
	
	//オブジェクトに作用
	private void BlowOffObject(GameObject target, float power) {
		if(target && !target.rigidbody.isKinematic) {
			// After the 90 degree pitch from InitSmash, the character's up axis points along the
			// original facing, so targets are pushed flat in the drill direction.
			Vector3 vector = _characterObj.transform.TransformDirection(Vector3.up);
			Vector3 force = new Vector3(vector.x * power, 0, vector.z * power);
			target.rigidbody.velocity = Vector3.zero;
			target.rigidbody.AddForce(force, ForceMode.Impulse);
			target.rigidbody.AddTorque(new Vector3(0, 1000, 0), ForceMode.Impulse);
			CreateSmashParticle(target.transform.position);
			Gm.sound.PlaySE(SE.Damage, transform.position);
		}
	}
	
	//キャラクタオブジェクトに作用
	private void BlowOffTarget(GameObject target) {
		Character character = target.GetComponentInChildren<Character>();
		if(character){
			BlowOffObject(target,
			              GetSmashForceTarget(character));
			character.SetLastContactCharacter(_character, GetSmashType());
			character.SetStiff(GetSmashType(), GetSmashStiffTime());
			if(character.IsPlayDamageAnimation()) {
				character.PlayAnimation(AnimationNo.Damage);
			}
			AddSmashDamage(target);
		}
	}

	//障害物オブジェクトに作用
	private void BlowOffObstacle(GameObject target) {
		if(target) {
			BlowOffObject(target,
			              GetSmashForceObstacle());
		}
	}
	
	/// <summary>
	///  スマッシュカメラ更新
	/// </summary>
	protected override void UpdateCamera() {
		float lerpScale = 8;
		Vector3 vector = _characterObj.transform.TransformDirection(Vector3.forward);
		Gm.mainCamera.Lerp(transform.position + _cameraDistance + vector * 1.5f, Time.deltaTime * lerpScale);
		float rotateX = 30 - vector.z * 10;
		Gm.mainCamera.SetRotation(new Vector3(rotateX, 0, 0));
	}
	
	/// <summary>
	///  スマッシュ終了処理
	/// </summary>
	public override void FinishSmash() {
		_character.InitVelocity();
		// Only the pitch is zeroed, keeping the heading the character had while drilling.
		Vector3 angles = _characterObj.transform.rotation.eulerAngles;
		angles.x = 0;
		_characterObj.transform.rotation = Quaternion.Euler(angles);
		_character.PlayIdleAnimation();
		if(_character.IsPlayer()) {
			Gm.mainCamera.DisableMotionBlur();
		}
		//スマッシュ終了処理
		base.FinishSmash();
	}
	
	//初期化
	public override void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade) {
		if(characterObj) {
			base.InitSmash(characterObj, smashType, smashGrade);
			if(_smashGrade == SmashGrade.Super) {
				transform.localScale *= 2;
			}
			transform.parent = _characterObj.transform;
			// Adds the character's scale to the local scale, which already holds the doubled size
			// for Super.
			transform.localScale += characterObj.transform.localScale;
			//移動方向格納
			_direction = _characterObj.transform.forward;
			_characterObj.transform.Rotate(new Vector3(90, 0, 0));
			_angles = _characterObj.transform.rotation.eulerAngles;
			Gm.sound.PlaySE(SE.Drill, transform.position);
			_character.PlayAnimation(AnimationNo.Rolling);
			if(_character.IsPlayer()) {
				Gm.mainCamera.EnableMotionBlur();
				Gm.mainCamera.SetMotionBlurAmount(0.4f);
			}
			//危険ゾーンの状態を記録
			if(_character.IsOnDengerZone()) {
				_isStayDengerZone = true;
			}
			//タイマー開始処理
			float duration = GetSmashTime(DurationTime);
			StartTimer(SmashState.Duration, duration);
		}
	}
}

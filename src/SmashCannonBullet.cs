/*
 * Moves one cannon shell at constant velocity for up to DurationTime and destroys itself on
 * timeout or on hitting a character, obstacle or the ground, knocking hit bodies along its own
 * flight direction.
 */
using UnityEngine;

public class SmashCannonBullet : Smash {
	//効果時間
	protected const float DurationTime = 1.0f;
	//速度
	private const int SPEED = 30;
	//移動ベクトル
	private Vector3 _direction;

	private void Awake() {
	}

	private void FixedUpdate () {
		//タイマーの進行
		_timer += Time.deltaTime;
		if(_timer > _timerMax) {
			FinishSmash();
		} else {
			// Velocity is rewritten each fixed step, so a unit direction gives 30 units per
			// second, about 30 units over the 1.0 s lifetime.
			rigidbody.velocity = _direction * SPEED;
		}
	}

	//衝突判定
	private void OnTriggerEnter(Collider other) {
		string tag = other.gameObject.tag;
		if("Character" == tag) {
			// A character the smash does not affect lets the shell pass through.
			if(IsEffectiveSmash(other.gameObject)) {
				BlowOffTarget(other.gameObject);
				FinishSmash();
			}
		} else if("Obstacle" == tag) {
			BlowOffObstacle(other.gameObject);
			FinishSmash();
		} else if("Ground" == tag) {
			FinishSmash();
		}
	}

	//飛んでいく方向を格納
	public void SetDirection(Vector3 direction) {
		_direction = direction;
	}

	//スマッシュ終了処理
	public override void FinishSmash() {
		// Destroys the shell outright, without calling the base FinishSmash.
		Destroy(gameObject);
	}

	//スマッシュエフェクトの作成
	protected override void CreateSmashParticle(Vector3 position) {
		Gm.generator.InstantiateParticle(ParticleType.Cannon, position);
		if(_smashGrade == SmashGrade.Super) {
			Gm.generator.InstantiateParticle(ParticleType.SuperCannon, position);
		}
	}

	//オブジェクトに作用
	private void BlowOffObject(GameObject target, float power) {
		// Kinematic bodies are skipped; others lose their velocity and then get an impulse along
		// the flat shell direction, e.g. direction (0.6, 0.2, 0.8) with power 10 gives (6, 0, 8).
		if(target && !target.rigidbody.isKinematic) {
			Vector3 vector = _direction;
			Vector3 force = new Vector3(vector.x * power, 0, vector.z * power);
			target.rigidbody.velocity = Vector3.zero;
			target.rigidbody.AddForce(force, ForceMode.Impulse);
			CreateSmashParticle(target.transform.position);
			Gm.sound.PlaySE(SE.Blow, transform.position);
		}
	}

	//キャラクタオブジェクトに作用
	private void BlowOffTarget(GameObject target) {
		if(target) {
			Character character = target.GetComponent<Character>();
			if(character) {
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
	}

	//障害物オブジェクトに作用
	private void BlowOffObstacle(GameObject target) {
		if(target) {
			BlowOffObject(target,
			              GetSmashForceObstacle());
		}
	}

	//スマッシュモデルの作成
	protected override void InitModel() {
	}

	//初期化
	public override void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade) {
		if(characterObj) {
			base.InitSmash(characterObj, smashType, smashGrade);
			//タイマー開始処理
			StartTimer(SmashState.Duration, DurationTime);
		}
	}
}

/*
 * Runs a heavy stomp in StartStiff, Duration and EndStiff phases. FixedUpdate advances _timer,
 * calls Execute while a phase runs, and on each timeout moves on through FinishStartStiff,
 * FinishDuration and FinishSmash. During Duration the character's mass is tripled, footstep sounds
 * play on a fixed beat, and characters and obstacles in the trigger are launched upward. The smash
 * ends early if the character dies, is iced or is stiffened.
 */
using UnityEngine;

public class SmashFootStep : Smash {
	//初動硬直
	protected const float StartStiffTime = 1.0f;
	//効果時間
	protected const float DurationTime = 3.0f;
	//後動硬直
	protected const float EndStiffTime = 1.0f;
	//SE演奏時間
	protected const float SEPlayTime = 0.55f;
	//SE演奏フラグ
	protected bool _sePlay_1;
	protected bool _sePlay_2;
	protected bool _sePlay_3;
	protected bool _sePlay_4;
	protected bool _sePlay_5;

	//元質量
	protected float _orgMass;
	
	private void FixedUpdate () {
		if(_character.IsPlayer()) {
			UpdateCamera();
		}
		
		if(!_character.IsAlive() || _character.IsIce() || _character.IsStiff()) {
			FinishSmash();
			return;
		}

		//タイマーの進行
		_timer += Time.deltaTime;
		if(_timer >= _timerMax) {
			//フェイズを格納する
			switch(_state) {
				case SmashState.StartStiff:
					FinishStartStiff();
					break;
				case SmashState.Duration:
					FinishDuration();
					break;
				case SmashState.EndStiff:
					FinishSmash();
					break;
			}
		} else {
			Execute();
		}
	}
	
	//衝突判定
	private void OnCollisionEnter(Collision collision) {
	}
	
	//ヒット判定
	private void OnTriggerStay(Collider other) {
		if(_state == SmashState.Duration) {
			string tag = other.gameObject.tag;
			if("Character" == tag) {
				if(IsEffectiveSmash(other.gameObject)) {
					BlowOffTarget(other.gameObject);
				}
			} else if("Obstacle" == tag) {
				BlowOffObstacle(other.gameObject);
			}
		}
	}

	/// <summary>
	///  効果時間処理
	/// </summary>
	protected void Execute() {
		if(_state == SmashState.Duration) {
			// Beats fall at 0.55, 1.1, 1.65, 2.2 and 2.75 s of _timer; the chain checks the latest
			// beat first, so at most one sound plays per step, and only the first beat spawns the
			// particle.
			if(_timer >= SEPlayTime * 5 && !_sePlay_5) {
				Gm.sound.PlaySE(SE.Heavy, transform.position);
				_sePlay_5 = true;
			} else if(_timer >= SEPlayTime * 4 && !_sePlay_4) {
				Gm.sound.PlaySE(SE.Heavy, transform.position);
				_sePlay_4 = true;
			} else if(_timer >= SEPlayTime * 3 && !_sePlay_3) {
				Gm.sound.PlaySE(SE.Heavy, transform.position);
				_sePlay_3 = true;
			} else if(_timer >= SEPlayTime * 2  && !_sePlay_2) {
				Gm.sound.PlaySE(SE.Heavy, transform.position);
				_sePlay_2 = true;
			} else if(_timer >= SEPlayTime && !_sePlay_1) {
				Gm.sound.PlaySE(SE.Heavy, transform.position);
				_sePlay_1 = true;
				CreateSmashParticle(transform.position);
			}
		}
	}
	
	//初動硬直終了処理
	protected void FinishStartStiff() {
		_characterObj.rigidbody.mass *= 3;
		_character.PlayAnimation(AnimationNo.Skill, true);
		StartTimer(SmashState.Duration, GetSmashTime(DurationTime));//ずーんは3ループ分
	}
	
	//効果時間終了処理
	protected void FinishDuration() {
		_characterObj.rigidbody.mass = _orgMass;
		_characterObj.transform.eulerAngles = Vector3.zero;
		_character.PlayAnimation(AnimationNo.WalkMiddle);
		StartTimer(SmashState.EndStiff, EndStiffTime);
	}
	
	//スマッシュエフェクトの作成
	protected override void CreateSmashParticle(Vector3 position) {
		GameObject obj = Gm.generator.InstantiateParticle(ParticleType.FootStep, position);
		if(obj) {
			// Parented so the effect follows the smash.
			obj.transform.parent = transform;
		}
	}
	
	//オブジェクトに作用
	private void BlowOffObject(GameObject target, float power) {
		if(target && !target.rigidbody.isKinematic) {
			// Straight up, with the same vector used as torque, e.g. power 8 gives force and
			// torque (0, 8, 0).
			Vector3 force = new Vector3(0, power, 0);
			target.rigidbody.AddForce(force, ForceMode.Impulse);
			target.rigidbody.AddTorque(force, ForceMode.Impulse);
		}
	}
	
	//キャラクタオブジェクトに作用
	private void BlowOffTarget(GameObject target) {
		Character character = target.GetComponent<Character>();
		if(character) {
			// Only characters on the ground or in a danger zone are launched.
			if(character.IsOnGround() || character.IsOnDengerZone()) {
				BlowOffObject(target,
				              GetSmashForceTarget(character));
				character.SetLastContactCharacter(_character, GetSmashType());
				character.SetStiff(GetSmashType(), GetSmashStiffTime());
				AddSmashDamage(target);
			}
		}
	}

	//障害物オブジェクトに作用
	private void BlowOffObstacle(GameObject target) {
		if(target) {
			Obstacle building = target.GetComponent<Obstacle>();
			if(building.GetStiffSmashType() != GetSmashType()) {
				BlowOffObject(target,
				              GetSmashForceObstacle());
				building.SetStiff(GetSmashType(), GetSmashStiffTime());
			}
		}
	}
	
	/// <summary>
	///  スマッシュ終了処理
	/// </summary>
	public override void FinishSmash() {
		_characterObj.rigidbody.mass = _orgMass;
		_character.PlayIdleAnimation();
		//スマッシュ終了処理
		base.FinishSmash();
	}

	//初期化
	public override void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade) {
		if(characterObj) {
			base.InitSmash(characterObj, smashType, smashGrade);
			transform.parent = _characterObj.transform;
			_character.PlayAnimation(AnimationNo.Ennui);
			Gm.sound.PlaySE(SE.MammothSkill, transform.position);
			_orgMass = _characterObj.rigidbody.mass;
			//タイマー開始処理
			StartTimer(SmashState.StartStiff, StartStiffTime);
		}
	}
}

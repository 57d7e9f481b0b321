/*
 * Runs a short-range swipe in StartStiff, Duration and EndStiff phases. InitSmash places the smash
 * in front of the character, joins it to the character's rigidbody and starts StartStiff.
 * FixedUpdate advances _timer and, at each _timerMax, moves on through FinishStartStiff,
 * FinishDuration and finally FinishSmash. Hits are taken only during Duration through
 * OnTriggerStay, and the smash ends at once if the character dies or is iced.
 */
using UnityEngine;

public class SmashCrow : Smash {
	//初動硬直
	protected const float StartStiffTime = 1.0f;
	//効果時間
	protected const float DurationTime = 0.8f;
	//後動硬直
	protected const float EndStiffTime = 0.2f;
	//カメラ位置
	private Vector3 _cameraDistance = new Vector3(0, 2, -3);
	//当たっているかどうか
	private bool _hit;

	private void FixedUpdate () {
		if(!_character.IsAlive() || _character.IsIce()) {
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
		} else if(_state == SmashState.Duration) {
			// Hides the swipe model once its animation has finished, while the Duration timer
			// keeps running.
			if(!_model.animation.isPlaying) {
				_model.gameObject.SetActiveRecursively(false);
			}
		}
	}
	
	//ヒット判定
	private void OnTriggerStay(Collider other) {
		if(_state == SmashState.Duration) {
			string tag = other.tag;
			if("Character" == tag) {
				if(IsEffectiveSmash(other.gameObject) && !_hit) {
					BlowOffTarget(other.gameObject);
					_hit = true;
				}
			} else if("Obstacle" == tag) {
				// Obstacles are checked on every stay event; the smash-type check in
				// BlowOffObstacle keeps one already stiffened by this type from being hit again.
				BlowOffObstacle(other.gameObject);
			}
		}
	}

	/// <summary>
	///  初動硬直終了処理
	/// </summary>
	protected void FinishStartStiff() {
		//モデル制御
		if(_model) {
			_model.gameObject.SetActiveRecursively(true);
			_model.animation.Play("ArmatureAction");
		}
		_character.PlayAnimation(AnimationNo.Skill);
		Gm.sound.PlaySE(SE.WhiteBearSkill, transform.position);
		//効果時間処理開始
		StartTimer(SmashState.Duration, DurationTime);
	}
	
	/// <summary>
	///  効果時間終了処理
	/// </summary>
	protected void FinishDuration() {
		//後動硬直処理開始
		StartTimer(SmashState.EndStiff, EndStiffTime);
	}
	
	//スマッシュエフェクトの作成
	protected override void CreateSmashParticle(Vector3 position) {
		Gm.generator.InstantiateParticle(ParticleType.Crow, position);
	}

	//オブジェクトに作用
	private void BlowOffObject(GameObject target, float power) {
		if(target && !target.rigidbody.isKinematic) {
			Vector3 vector = _characterObj.transform.forward;
			// Pushes along the character's facing with a lift of 0.3 × power and spins the target
			// around X, e.g. facing (0,0,1) with power 10 gives force (0, 3, 10) and torque (10,
			// 0, 0).
			Vector3 force = new Vector3(vector.x * power, 0.3f * power, vector.z * power);
			target.rigidbody.velocity = Vector3.zero;
			target.rigidbody.AddForce(force, ForceMode.Impulse);
			target.rigidbody.AddTorque(new Vector3(power, 0, 0), ForceMode.Impulse);
			Gm.generator.InstantiateParticle(ParticleType.Crow, target.transform.position);
			Gm.sound.PlaySE(SE.Blow, transform.position);
		}
	}
	
	//キャラクタオブジェクトに作用
	private void BlowOffTarget(GameObject target) {
		Character character = target.transform.GetComponent<Character>();
		if(character) {
			// A character already stiffened by this smash type is not hit again.
			if(character.GetStiffSmashType() != GetSmashType()) {
				BlowOffObject(target,
				              GetSmashForceTarget(character));
				character.SetLastContactCharacter(_character, GetSmashType());
				character.SetStiff(GetSmashType(), GetSmashTime(GetSmashStiffTime()));
				character.PlayAnimation(AnimationNo.Damage);
				AddSmashDamage(target);
			}
		}
	}
	
	//障害物オブジェクトに作用
	private void BlowOffObstacle(GameObject target) {
		if(target) {
			Obstacle building = target.GetComponent<Obstacle>();
			if(building) {
				if(building.GetStiffSmashType() != GetSmashType()) {
					BlowOffObject(target,
					              GetSmashForceObstacle());
					building.SetStiff(GetSmashType(), GetSmashTime(GetSmashStiffTime()));
				}
			}
		}
	}

	/// <summary>
	///  スマッシュカメラ更新
	/// </summary>
	protected override void UpdateCamera() {
		if(_hit) {
			Vector3 vector = _characterObj.transform.TransformDirection(Vector3.forward);
			Gm.mainCamera.SetPosition(transform.position + new Vector3(0, 1.5f, -4) + vector * 1.5f);
			// Pitch depends on facing: 10 degrees facing +z, 30 facing -z, 20 facing sideways.
			float rotateX = 20 - vector.z * 10;
			Gm.mainCamera.SetRotation(new Vector3(rotateX, 0, 0));
		} else {
			// Before a hit the camera eases toward a point 2 up and 3 back from the smash.
			Gm.mainCamera.Lerp(transform.position + _cameraDistance, Time.deltaTime * 5);
		}
	}
	
	//スマッシュモデルの作成
	protected override void InitModel() {
		Transform modelTf = transform.FindChild("3d_bearskill");
		if(modelTf) {
			_model = modelTf.gameObject;
			_model.gameObject.SetActiveRecursively(false);
		}
	}

	//初期化
	public override void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade) {
		if(characterObj) {
			base.InitSmash(characterObj, smashType, smashGrade);
			Vector3 vector = _characterObj.transform.TransformDirection(Vector3.forward);
			Vector3 scale = _characterObj.transform.localScale;
			// The smash sits 1.25 scaled units ahead on X and Z and one scaled unit on Y.
			Vector3 smashPosition = _characterObj.transform.position + new Vector3(vector.x * scale.x * 1.25f,
			                                                                       vector.y * scale.y,
			                                                                       vector.z * scale.z * 1.25f);
			transform.position = smashPosition;
			transform.eulerAngles = _characterObj.transform.eulerAngles;
			// The joint keeps the swipe fixed to the character while it moves.
			FixedJoint joint = gameObject.AddComponent<FixedJoint>();
			joint.connectedBody = _characterObj.rigidbody;
			_character.PlayAnimation(AnimationNo.Win);
			//タイマー開始処理
			StartTimer(SmashState.StartStiff, StartStiffTime);
		}
	}
	
	/// <summary>
	///  スマッシュ終了処理
	/// </summary>
	public override void FinishSmash() {
		// Skips the idle animation when the character object no longer exists.
		if(_characterObj) {
			_character.PlayIdleAnimation();
		}
		//スマッシュ終了処理
		base.FinishSmash();
	}
}

using UnityEngine;
using Common.Enum;

/// <summary>
/// スマッシュ 爆弾クラス
/// </summary>
public class SmashBomber : Smash
{
	/// <summary>
	/// Fuse time: if nothing is hit within 0.6 s, the bomb explodes on its own.
	/// </summary>
	const float THROW_TIMER_MAX = 0.6f;
	/// <summary>
	/// After exploding, the blast stays active for 0.1 s, hitting what its trigger overlaps, and
	/// then the smash ends.
	/// </summary>
	const float BOMB_TIMER_MAX = 0.1f;
	
	bool _isBomb;

	/// <summary>
	/// This function is called when the object becomes enabled and active.
	/// </summary>
	void Awake() { }
	
	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start() { }

	/// <summary>
	/// Updates with no concern for the framerate.
	/// </summary>
	void FixedUpdate()
	{
		_timer += Time.deltaTime;
		if(_timer >= _timerMax) {
			// The first expiry explodes the bomb and restarts the timer. The second expiry ends
			// the smash.
			if(_isBomb == false) {
				Bomb();
			}
			else {
				FinishSmash();
			}
		}
	}
	
	/// <summary>
	/// Raises the collision enter event.
	/// </summary>
	/// <param name="collision">Collision.</param>
	void OnCollisionEnter(Collision collision)
	{
		string tag = collision.gameObject.tag;
		// Contact sets off the bomb only before the explosion. Characters trigger it only when
		// IsEffectiveSmash accepts them.
		if(_isBomb == false) {
			if("Character" == tag) {
				if(IsEffectiveSmash(collision.gameObject)) {
					Bomb();
				}
			}
			else if("Obstacle" == tag || "Ground" == tag) {
				Bomb();
			}
		}
	}
	
	/// <summary>
	/// Raises the trigger stay event.
	/// </summary>
	/// <param name="other">Other.</param>
	void OnTriggerStay(Collider other)
	{
		// The trigger deals hits only after the explosion. OnTriggerStay fires every step, so the
		// repeat check in BlowOffTarget is what limits a target to one hit.
		if(_isBomb) {
			string tag = other.gameObject.tag;
			if("Character" == tag) {
				if(IsEffectiveSmash(other.gameObject)) {
					BlowOffTarget(other.gameObject);
				}
			}
			else if("Obstacle" == tag) {
				BlowOffObstacle(other.gameObject);
			}
		}
	}
	
	/// <summary>
	/// 爆発させる.
	/// </summary>
	void Bomb()
	{
		if(_isBomb == false) {
			// エフェクトの生成.
			CreateSmashParticle(transform.position);

			Gm.sound.PlaySE(SE.Explosion, transform.position);

			// The model is hidden rather than destroyed, so the blast trigger keeps working until
			// FinishSmash.
			if((bool)_model) {
				_model.gameObject.SetActiveRecursively(false);
			}
			
			_isBomb = true;
			StartTimer(SmashState.Duration, BOMB_TIMER_MAX);
		}
	}

	/// <summary>
	/// パワーパーティクルを生成する.
	/// </summary>
	/// <param name="position">Position.</param>
	protected override void CreateSmashParticle(Vector3 position)
	{
		Gm.generator.InstantiateParticle(ParticleType.Bomber, position);
		if(_smashGrade == SmashGrade.Super) {
			Gm.generator.InstantiateParticle(ParticleType.SuperBomber, position);
		}
	}
	
	/// <summary>
	/// 吹き飛ばし.
	/// </summary>
	/// <param name="target">対象オブジェクト.</param>
	/// <param name="power">吹き飛ばす力.</param>
	void BlowOffObject(GameObject target, float power)
	{
		if((bool)target && target.rigidbody.isKinematic == false) {
			// The push points away from the blast center. A target exactly at the center gets a
			// zero direction and is pushed only upward.
			Vector3 dir = (target.transform.position - transform.position).normalized;
			// The upward part is 1.7 times the power, so the target is lifted more than it is
			// pushed sideways.
			Vector3 force = new Vector3(dir.x * power, 1.7f * power, dir.z * power);
			target.rigidbody.AddForce(force, ForceMode.Impulse);
			target.rigidbody.AddTorque(force, ForceMode.Impulse);
		}
	}

	/// <summary>
	/// ターゲットを吹き飛ばす.
	/// </summary>
	/// <param name="target">ターゲット.</param>
	void BlowOffTarget(GameObject target)
	{
		Character chara = target.GetComponent<Character>();
		// Skips a target already stunned by this same smash type, so one blast does not hit it
		// again on every step.
		if(chara && chara.GetStiffSmashType() != GetSmashType()) {
			BlowOffObject(target, GetSmashForceTarget(chara));
			chara.SetLastContactCharacter(_character, GetSmashType());
			chara.SetStiff(GetSmashType(), GetSmashStiffTime());
			AddSmashDamage(target);
		}
	}
	
	/// <summary>
	/// 障害物を吹き飛ばす.
	/// </summary>
	/// <param name="target">ターゲット.</param>
	void BlowOffObstacle(GameObject target)
	{
		// Kinematic obstacles are never moved or stunned.
		if(target.rigidbody.isKinematic == false) {	
			Obstacle obstacle = target.GetComponent<Obstacle>();
			if(obstacle && obstacle.GetStiffSmashType() != GetSmashType()) {
				BlowOffObject(target, GetSmashForceObstacle());
				obstacle.SetStiff(GetSmashType(), GetSmashStiffTime());
			}
		}
	}

	/// <summary>
	/// クラスの初期化.
	/// </summary>
	public override void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		if((bool)characterObj) {
			base.InitSmash(characterObj, smashType, smashGrade);
			
			// Starts the fuse countdown in the StartStiff state. Bomb later switches the state to
			// Duration.
			StartTimer(SmashState.StartStiff, THROW_TIMER_MAX);
		}
	}
}

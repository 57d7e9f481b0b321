/*
 * Flies as a projectile that turns into a freezing burst on its first hit, then removes itself
 * shortly after. Before the burst, FixedUpdate counts toward the 0.6-second duration and
 * OnCollisionEnter reacts to effective characters, obstacles and ground. Either path calls Bomb,
 * which plays the effects, pins the body as kinematic and arms a one-step countdown. While the
 * burst lasts, OnTriggerStay encases each effective character it touches in ice, sets its freeze
 * time and credits the damage to the owner.
 */
using UnityEngine;

public class SmashIce : Smash
{
	/// <summary>
	/// 持続時間.
	/// </summary>
	protected const float DurationTime = 0.6f;
	
	/// <summary>
	/// 爆弾化しているか.
	/// </summary>
	private bool _isBomb;
	
	/// <summary>
	/// ボムカウント.
	/// </summary>
	private int _bombCount;
	
	/// <summary>
	/// 氷キューブ.
	/// </summary>
	public GameObject _prefabIceCube;
	
	/// <summary>
	/// 氷スフィア.
	/// </summary>
	public GameObject _prefabIceSphere;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void FixedUpdate()
	{
		// 爆弾化した瞬間に終了だと、ダメージ判定が消えてしまう為、爆弾化してからFixedUpdateを2Frame行った後に削除する.
		if (!_isBomb) {
			_timer += Time.deltaTime;
			if (_timer > _timerMax) {
				Bomb();
			}
		} else {
			// Bomb sets the count to 1, so the first FixedUpdate after the burst brings it to 0
			// and finishes the smash.
			if (--_bombCount == 0) {
				FinishSmash();
			}
		}
	}

	private void OnCollisionEnter(Collision collision)
	{
		string tag = collision.gameObject.tag;
		if (!_isBomb) {
			if (tag == "Character") {
				if (IsEffectiveSmash(collision.gameObject)) {
					Bomb();
				}
			} else {
				if (tag == "Obstacle" || tag == "Ground") {
					Bomb();
				}
			}
		}
	}

	private void OnTriggerStay(Collider other)
	{ 
		if (_isBomb) {
			string tag = other.gameObject.tag;
			if (tag == "Character") {
				if (IsEffectiveSmash(other.gameObject)) {
				FreezeToTarget(other.gameObject);
				}
			}
		}
	}

	private void Bomb()
	{
		// Keeps a timeout and a collision in the same step from spawning the effects twice.
		if (!_isBomb) {
			CreateSmashParticle(transform.position);
			Gm.sound.PlaySE(SE.Freeze, transform.position);
			rigidbody.isKinematic = true;
			_isBomb = true;
			_bombCount = 1;
		}
	}

	protected override void CreateSmashParticle(Vector3 position)
	{
		Gm.generator.InstantiateParticle(ParticleType.Ice, position);
		if (_smashGrade == SmashGrade.Super) {
			Gm.generator.InstantiateParticle(ParticleType.SuperIce, position);
		}
	}

	private float GetFreezeTime(GameObject target)
	{
		float freezeTime = GetSmashStiffTime();
		CharacterSuv ch = target.GetComponent<CharacterSuv>();
		if (ch) {
			freezeTime *= ch.GetHpCorrectSmash();
			// Example: a stiff time of 2 s, an HP factor of 1 and a defense of 50 give 2 / 0.5 = 4
			// s. A defense of 100 leaves the time at 2 s.
			freezeTime /= ch.GetDefensePlane() * 0.01f;
		}
		return freezeTime;
	}

	private void FreezeToTarget(GameObject target)
	{
		if (target) {
			Character targetCharacter = target.GetComponent<Character>();
			if (targetCharacter) {
				GameObject prefab;
				if (_smashGrade == SmashGrade.Super) {
					prefab = _prefabIceSphere;
				} else {
					prefab = _prefabIceCube;
				}
				GameObject iceObj = (GameObject)Instantiate(prefab, target.transform.position, Quaternion.identity);
				if (iceObj) {
					targetCharacter.SetIce(iceObj, GetFreezeTime(target));
					targetCharacter.SetLastContactCharacter(_character, GetSmashType());
					AddSmashDamage(target);
				}
			}
		}
	}

	public override void InitSmash(GameObject characterObj, 
	                               SmashType smashType, SmashGrade smashGrade)
	{
		if (characterObj) {
			base.InitSmash(characterObj, smashType, smashGrade);
			if (_smashGrade == SmashGrade.Super) {
				SphereCollider sphereCollider = gameObject.GetComponent<SphereCollider>();
				if (sphereCollider) {
					// Super grade widens the burst trigger by half, so a radius of 1 becomes 1.5.
					sphereCollider.radius *= 1.5f;
				}
			}
			StartTimer(SmashState.Duration, DurationTime);
		}
	}
}

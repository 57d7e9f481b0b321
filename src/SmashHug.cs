/*
 * Runs a timed grab attack attached to its user: a start pause, a window in which touching an
 * effective character grabs it, then an end pause. FixedUpdate advances _timer and passes each
 * expired stage to the next finisher, and OnTriggerEnter can cut the window short through Hug. A
 * grab pins both bodies as kinematic until FinishSmash frees them, heals the user and damages the
 * target. A window that ends with no grab costs the user drain damage instead.
 */
using UnityEngine;

public class SmashHug : Smash
{
	/// <summary>
	/// 演出時間.
	/// </summary>
	protected const float StartStiffTime = 1.0f;

	/// <summary>
	/// 持続時間.
	/// </summary>
	protected const float DurationTime = 5.0f;
	
	/// <summary>
	/// 演出時間.
	/// </summary>
	protected const float EndStiffTime = 1.5f;
	
	/// <summary>
	/// 抱きつき対象.
	/// </summary>
	protected GameObject _hugTarget;
	
	/// <summary>
	/// パーティクルオブジェクト.
	/// </summary>
	protected GameObject _particleObj;

	private void Awake()
	{
	}

	private void FixedUpdate()
	{
		if (_character.IsPlayer()) {
			UpdateCamera();
		}
		// キャラが居なくなる、氷状態になると、anim.animation.isPlayingがfalseになるので、判定が効かなくなる為、
		// ここで終了処理を入れる.
		if (!_character.IsAlive() || _character.IsIce()) {
			FinishSmash();
			return;
		}
		_timer += Time.deltaTime;
		// Each finisher calls StartTimer for the next stage, so the chain runs StartStiff (1 s),
		// then Duration, then EndStiff (1.5 s), then FinishSmash.
		if (_timer >= _timerMax) {
			switch (_state) {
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
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		string tag = other.tag;
		switch (tag) {
		case "Character":
			// Hug calls FinishDuration, which starts the EndStiff timer, so after one grab this
			// check blocks any further grab.
			if (_state == SmashState.Duration) {
				if (IsEffectiveSmash(other.gameObject)) {
					Hug(other.gameObject);
				}
			}
			break;
		}
	}

	protected void FinishStartStiff()
	{
		GameObject particle = Gm.generator.InstantiateParticle(ParticleType.HugDrain, transform.position);
		if (particle) {
			particle.transform.parent = transform.parent;
			_particleObj = particle;
		}
		SetSmashWait(false);
		StartTimer(SmashState.Duration, GetSmashTime(DurationTime));
	}

	protected void FinishDuration()
	{
		Destroy(_particleObj);
		SetSmashWait(true);
		// No grab during the window makes the user panic and lose HP equal to the smash type's
		// drain damage.
		if (!_hugTarget) {
			_character.PlayAnimation(AnimationNo.Panic);
			_character.RemoveHp(_smashType.GetDrainDamage());
		}
		StartTimer(SmashState.EndStiff, EndStiffTime);
	}

	protected override void CreateSmashParticle(Vector3 position)
	{
		Gm.generator.InstantiateParticle(ParticleType.Hug, position);
	}

	protected void Hug(GameObject target)
	{
		// A kinematic body is skipped, and that includes a character already held by another grab.
		if (target && !target.rigidbody.isKinematic) {
			Character targetCharacter = target.GetComponent<Character>();
			if (targetCharacter && !targetCharacter.IsUsingSmash()) {
				_hugTarget = target;

				// Ends the window at once, so the end stage is counted from the moment of the
				// grab.
				FinishDuration();

				_character.InitVelocity();

				_characterObj.rigidbody.isKinematic = true;
				targetCharacter.InitVelocity();
				target.rigidbody.isKinematic = true;

				_characterObj.transform.LookAt(target.transform.position);

				// _timerMax is read after FinishDuration's StartTimer call, so the target's
				// stiffness uses the end-stage time set there.
				targetCharacter.SetStiff(GetSmashType(), _timerMax);

				_character.PlayAnimation(AnimationNo.Ennui, true);
				targetCharacter.PlayAnimation(AnimationNo.Panic, true);
				
				Gm.generator.InstantiateParticle(ParticleType.Hug, target.transform.position);
				Gm.sound.PlaySE(SE.ZombieSkill, transform.position);
			}
		}
	}

	public override void FinishSmash()
	{
		// Both bodies and the drain effect are released here because FixedUpdate can end the smash
		// early when the user dies or freezes.
		if (_particleObj) {
			Destroy(_particleObj);
		}
		// Only a grab pays out. Both rigidbodies are freed, the user heals by GetDamage for the
		// grade, and the target takes the smash damage.
		if (_hugTarget) {
			_hugTarget.rigidbody.isKinematic = false;
			_characterObj.rigidbody.isKinematic = false;
			float damage = _smashType.GetDamage(_smashGrade);
			_character.AddHp(damage);
			AddSmashDamage(_hugTarget);
			_character.PlayIdleAnimation();
			Gm.generator.InstantiateParticle(ParticleType.Fish, transform.position);
			Gm.sound.PlaySE(SE.Recovery, transform.position);
		}

		base.FinishSmash();
	}

	public override void InitSmash(GameObject characterObj, 
	                               SmashType smashType, SmashGrade smashGrade)
	{
		if (characterObj) {
			base.InitSmash(characterObj, smashType, smashGrade);
			transform.parent = characterObj.transform;
			transform.localScale = characterObj.transform.localScale;
			_character.PlayAnimation(AnimationNo.Skill);
			Gm.sound.PlaySE(SE.ZombieSkill, transform.position);
			StartTimer(SmashState.StartStiff, StartStiffTime);
		}
	}
}

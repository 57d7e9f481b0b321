/*
 * Swings a claw model in front of its user in three timed stages: a 0.5-second wind-up, a
 * 0.5-second strike window and a 1-second recovery. FixedUpdate advances the stages and ends the
 * smash early if the user dies, freezes or is stiffened. During the window, OnTriggerStay strikes
 * the first effective character once and can push obstacles. A struck character is knocked along
 * the user's facing, stiffened, given a speed poison and damaged, and _hit switches the camera to
 * a fixed close view.
 */
using UnityEngine;

public class SmashTalon : Smash
{
	/// <summary>
	/// 演出時間.
	/// </summary>
	protected const float StartStiffTime = 0.5f;
	
	/// <summary>
	/// 持続時間.
	/// </summary>
	protected const float DurationTime = 0.5f;
	
	/// <summary>
	/// 演出時間.
	/// </summary>
	protected const float EndStiffTime = 1f;

	/// <summary>
	/// ヒットしたか.
	/// </summary>
	private bool _hit;

	/// <summary>
	/// カメラ位置.
	/// </summary>
	private Vector3 _cameraDistance = new Vector3(0f, 2f, -3f);

	private void FixedUpdate()
	{
		// キャラが居なくなる、氷状態になると、anim.animation.isPlayingがfalseになるので、判定が効かなくなる為、
		// ここで終了処理を入れる.
		if (!_character.IsAlive() || _character.IsIce() || _character.IsStiff()) {
			FinishSmash();
			return;
		}
		_timer += Time.deltaTime;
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
		} else {
			if (_state == SmashState.Duration) {
				// Hides the model once its swing animation stops, even if the window still has
				// time left.
				if (!_model.animation.isPlaying) {
					_model.gameObject.SetActiveRecursively(false);
				}
			}
		}
	}

	private void OnTriggerStay(Collider other)
	{
		if (_state == SmashState.Duration) {
			string tag = other.tag;
			if (tag == "Character") {
				if (IsEffectiveSmash(other.gameObject)) {
					// _hit limits the knock-back to one character per smash, because OnTriggerStay
					// fires every physics step.
					if (!_hit) {
						BlowOffTarget(other.gameObject);
						_hit = true;
					}
				}
			} else {
				if (tag == "Obstacle") {
					BlowOffObstacle(other.gameObject);
				}
			}
		}
	}

	protected void FinishStartStiff()
	{
		if (_model) {
			_model.gameObject.SetActiveRecursively(true);
			_model.animation.Play("ArmatureAction");
		}
		Gm.sound.PlaySE(SE.WhiteBearSkill, transform.position);
		StartTimer(SmashState.Duration, DurationTime);
	}

	protected void FinishDuration()
	{
		// A miss plays the panic animation on the user.
		if (!_hit) {
			_character.PlayAnimation(AnimationNo.Panic);
		}
		StartTimer(SmashState.EndStiff, EndStiffTime);
	}

	protected override void CreateSmashParticle(Vector3 position)
	{
		Gm.generator.InstantiateParticle(ParticleType.Talon, position);
	}

	private void BlowOffObject(GameObject target, float power)
	{
		if (target && !target.rigidbody.isKinematic) {
			Vector3 vec = _characterObj.transform.forward;
			// Force follows the user's facing, not the line to the target. Facing +z with power 10
			// gives (0, 3, 10), applied after the old velocity is zeroed.
			Vector3 force = new Vector3(vec.x * power, 0.3f * power, vec.z * power);
			target.rigidbody.velocity = Vector3.zero;
			target.rigidbody.AddForce(force, ForceMode.Impulse);
			target.rigidbody.AddTorque(new Vector3(power, 0f, 0f), ForceMode.Impulse);
			Gm.sound.PlaySE(SE.Blow, transform.position);
		}
	}

	private void BlowOffTarget(GameObject target)
	{
		Character targetCharacter = target.transform.GetComponent<Character>();
		if (targetCharacter) {
			BlowOffObject(target, GetSmashForceTarget(targetCharacter));
			targetCharacter.SetLastContactCharacter(_character, GetSmashType());
			targetCharacter.SetStiff(GetSmashType(), GetSmashStiffTime());
			targetCharacter.PlayAnimation(AnimationNo.Damage);
			// The speed poison lasts GetSmashTime of a 10-second base.
			targetCharacter.UseDrink(DrinkType.SpeedPoison, GetSmashTime(10f));
			AddSmashDamage(target);
		}
	}
	
	private void BlowOffObstacle(GameObject target)
	{
		if (target) {
			Obstacle ob = target.GetComponent<Obstacle>();
			if (ob) {
				// An obstacle already stiff from this smash type is skipped, so it is pushed once
				// rather than on every step it stays inside.
				if (ob.GetStiffSmashType() != GetSmashType()) {
					BlowOffObject(target, GetSmashForceObstacle());
					ob.SetStiff(GetSmashType(), GetSmashStiffTime());
				}
			}
		}
	}

	protected override void UpdateCamera()
	{
		if (_hit) {
			Vector3 dir = _characterObj.transform.TransformDirection(Vector3.forward);
			Gm.mainCamera.SetPosition(transform.position + new Vector3(0f, 1.5f, -4f) + dir * 1.5f);
			// Pitch tilts with facing: 10 degrees facing +z, 30 degrees facing -z and 20 degrees
			// sideways.
			float x = 20f - dir.z * 10f;
			Gm.mainCamera.SetRotation(new Vector3(x, 0f, 0f));
		} else {
			Gm.mainCamera.Lerp(transform.position + _cameraDistance, Time.deltaTime * 5.0f);
		}
	}

	protected override void InitModel()
	{
		Transform model = transform.FindChild("3d_piratesskill");
		if (model) {
			_model = model.gameObject;
			_model.gameObject.SetActiveRecursively(false);
		}
	}

	public override void InitSmash(GameObject characterObj, 
	                               SmashType smashType, SmashGrade smashGrade)
	{
		if (characterObj) {
			base.InitSmash(characterObj, smashType, smashGrade);
			Vector3 dir = characterObj.transform.TransformDirection(Vector3.forward);
			Vector3 scale = characterObj.transform.localScale;
			Vector3 pos = characterObj.transform.position
				+ new Vector3(dir.x * scale.x * 1.25f, dir.y * scale.y, dir.z * scale.z * 1.25f);
			transform.position = pos;
			transform.eulerAngles = _characterObj.transform.eulerAngles;

			FixedJoint joint = gameObject.AddComponent<FixedJoint>();
			joint.connectedBody = _characterObj.rigidbody;
			_character.PlayAnimation(AnimationNo.Win);

			StartTimer(SmashState.StartStiff, StartStiffTime);
		}
	}

	public override void FinishSmash()
	{
		if (_characterObj) {
			_character.PlayIdleAnimation();
		}
		base.FinishSmash();
	}
}

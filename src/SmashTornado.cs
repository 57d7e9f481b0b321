/*
 * Grows and spins a tornado attached to its user, throwing up the characters and obstacles it
 * touches, then shrinks it during a recovery stage. InitSmash sets the Duration length and the
 * growth cap from the grade. FixedUpdate ends the smash if the user dies or freezes, advances the
 * stages and calls Execute on every other step to rotate and scale. Hits made while the user is
 * the player add to _score, which FinishSmash hands on only in the Suv edition.
 */
using UnityEngine;

public class SmashTornado : Smash
{
	/// <summary>
	/// 持続時間.
	/// </summary>
	protected const float DurationTime = 1f;

	/// <summary>
	/// 持続時間.
	/// </summary>
	protected const float DurationTimeAdd = 1.5f;
	
	/// <summary>
	/// 演出時間.
	/// </summary>
	protected const float EndStiffTime = 1f;

	private const float AddScaleNum = 1.8f;
	private const float AddScaleMax = 3.2f;
	private const float DelScaleNum = 0.4f;
	private const float DelScaleMax = 1f;

	private Vector3 _defaultLocalScale;
	private float _addScaleMax;
	private int _score;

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
		if (_timer >= _timerMax) {
			switch (_state) {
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

	private void OnTriggerStay(Collider other)
	{
		string tag = other.tag;
		if (tag == "Character") {
			GameObject target = other.gameObject;
			if (IsEffectiveSmash(target)) {
				BlowOffTarget(target);
			}
		} else {
			if (tag == "Obstacle") {
				AddDatageToObstacle(other.gameObject);
			}
		}
	}

	private void Execute()
	{
		Vector3 angles = transform.eulerAngles;
		// Clears tilt every step so the tornado stays upright while parented to the user.
		angles.x = angles.z = 0;
		transform.eulerAngles = angles;
		if (_state == SmashState.Duration) {
			// A stiffened user ends the growth stage early.
			if (_character.IsStiff()) {
				FinishDuration();
			} else {
				transform.Rotate(new Vector3(0, 20, 0));
				int timer = (int)(_timer * 10f);
				// Scale changes only while the tenths digit of _timer is even. At 0.85 s the digit
				// is 8, so growth is 1.8 × 0.85 = 1.53. At 2 s, 3.6 is capped at _addScaleMax.
				if (timer % 2 == 0) {
					float num = AddScaleNum * _timer;
					if (num > _addScaleMax) {
						num = _addScaleMax;
					}
					transform.localScale = new Vector3(
						_defaultLocalScale.x + num,
						_defaultLocalScale.y + num,
						_defaultLocalScale.z + num);
				}
			}
		} else {
			if (_state == SmashState.EndStiff) {
				transform.Rotate(new Vector3(0, 10, 0));
				int timer = (int)(_timer * 10f);
				if (timer % 2 == 0) {
					Vector3 localScale = transform.localScale;
					// Shrinks by 0.4 × _timer on qualifying steps and stops once the x scale is 1
					// or below.
					if (localScale.x > 1) {
						float num = DelScaleNum * _timer;
						transform.localScale = new Vector3(
							localScale.x - num,
							localScale.y - num,
							localScale.z - num);
					}
				}
			}
		}
	}
	
	protected void FinishDuration()
	{
		StartTimer(SmashState.EndStiff, EndStiffTime);
	}
	
	private void BlowOffObject(GameObject target, float power)
	{
		if (target && !target.rigidbody.isKinematic) {
			Vector3 vec = (target.transform.position - transform.position).normalized;
			// Gives a strong fixed lift: power 2 due east yields (2, 10, 0), plus a constant spin
			// about y.
			Vector3 force = new Vector3(vec.x * power, 5f * power, vec.z * power);
			target.rigidbody.AddForce(force, ForceMode.Impulse);
			target.rigidbody.AddTorque(new Vector3(0f, 30f, 0f), ForceMode.Impulse);
		}
	}

	protected override void CreateSmashParticle(Vector3 position)
	{
		if (_smashGrade == SmashGrade.Super) {
			GameObject obj = Gm.generator.InstantiateParticle(ParticleType.SuperTornado, position);
			if (obj) {
				obj.transform.parent = transform;
			}
		}
	}

	private void BlowOffTarget(GameObject target)
	{
		if (target) {
			Character targetCharacter = target.GetComponent<Character>();
			if (targetCharacter) {
				BlowOffObject(target, GetSmashForceTarget(targetCharacter));
				targetCharacter.SetLastContactCharacter(_character, GetSmashType());
				targetCharacter.SetStiff(GetSmashType(), GetSmashStiffTime());
				AddSmashDamage(target);
				if (_character.IsPlayer()) {
					// Adds the type's score for each BlowOffTarget call made while the user is the
					// player.
					_score += GetSmashType().GetScore();
				}
			}
		}
	}
	
	private void AddDatageToObstacle(GameObject target)
	{
		if (target) {
			BlowOffObject(target, GetSmashForceObstacle());
		}
	}
	
	protected override void UpdateCamera()
	{
		Vector3 addDist = new Vector3(0f, 4.5f, -5.5f);
		Vector3 pos = transform.position + addDist - new Vector3(
			0f, 0.25f * _timer, 0.75f * _timer);
		Gm.mainCamera.SetPosition(pos);
		Gm.mainCamera.Slerp(new Vector3(40f - _timer * 10f, 0f, 0f), Time.deltaTime * 5.0f);
	}
	
	public override void InitSmash(GameObject characterObj, 
	                               SmashType smashType, SmashGrade smashGrade)
	{
		if (characterObj) {
			base.InitSmash(characterObj, smashType, smashGrade);
			transform.parent = characterObj.transform;
			_defaultLocalScale = transform.localScale;
			if (_smashGrade == SmashGrade.Super) {
				CreateSmashParticle(transform.position);
			}
			Gm.sound.PlaySE(SE.Tornado, transform.position);
			SetSmashWait(false);
			_addScaleMax = AddScaleMax;
			// Normal grade lasts 1 s plus GetSmashTime(1.5). Super doubles the 1 s base and raises
			// the growth cap from 3.2 to 4.8.
			float time = DurationTime;
			if (_smashGrade == SmashGrade.Super) {
				time *= 2f;
				_addScaleMax *= DurationTimeAdd;
			}
			time += GetSmashTime(DurationTimeAdd);
			StartTimer(SmashState.Duration, time);
		}
	}

	public override void FinishSmash()
	{
		// The collected _score is handed on only in the Suv edition and only for the player.
		if (Gm.ctrl.GetEdition() == Edition.Suv) {
			if (_character.IsPlayer()) {
				((GameSuv)Gm.ctrl).AddScore(_score);
			}
		}
		base.FinishSmash();
	}
}

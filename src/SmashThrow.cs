/*
 * Throws a child smash of the requested type and waits for it to disappear before a short
 * recovery. InitSmash sets itself up with no type or grade and lets StartThrow pick an aim, spawn
 * the child under this transform and launch it with an impulse. Update advances the timer: the
 * zero-length Duration stage holds until _childObj is gone, then a 0.3-second EndStiff leads to
 * FinishSmash. While the child flies, UpdateCamera follows it for the player.
 */
using UnityEngine;

public class SmashThrow : Smash
{
	/// <summary>
	/// 持続時間.
	/// </summary>
	protected const float DurationTime = 0f;

	/// <summary>
	/// 演出時間.
	/// </summary>
	protected const float EndStiffTime = 0.3f;

	/// <summary>
	/// 敵を検索する距離.
	/// </summary>
	private const float SEARCH_TARGET_DISTANCE = 8f;

	/// <summary>
	/// 子オブジェクト.
	/// </summary>
	private GameObject _childObj;

	private void Awake()
	{
	}

	private void Update()
	{
		if (_character.IsPlayer()) {
			UpdateCamera();
		}
		_timer += Time.deltaTime;
		if (_timer >= _timerMax) {
			switch (_state) {
			case SmashState.Duration:
				// With a zero duration, this stage ends as soon as the child object is destroyed.
				if (!IsExistChildObj()) {
					FinishDuration();
				}
				break;
			case SmashState.EndStiff:
				FinishSmash();
				break;
			}
		}
	}
	
	protected void FinishDuration()
	{
		StartTimer(SmashState.EndStiff, EndStiffTime);
	}

	/// <summary>
	/// 子を持っているか.
	/// </summary>
	private bool IsExistChildObj()
	{
		if (_childObj) {
			return true;
		}
		return false;
	}

	protected override void UpdateCamera()
	{
		if (_state == SmashState.Duration) {
			Vector3 dist = MainCameraController.CharacterTraceCameraDistance;
			Vector3 pos = _characterObj.transform.position + dist;
			Vector3 rot = new Vector3(45f, 0f, 0f);
			// Pitch drops 30 degrees per second from 45 and holds at 0 after 1.5 s.
			rot.x -= _timer * 30f;
			if (rot.x < 0f) {
				rot.x = 0f;
			}
			if (IsExistChildObj()) {
				// Shifts the camera toward the child by 30% of the x gap and 50% of the z gap,
				// sinking 3 units and moving 2 units forward per second.
				float diffX = (_characterObj.transform.position.x - _childObj.transform.position.x) * 0.3f;
				float diffZ = (_characterObj.transform.position.z - _childObj.transform.position.z) * 0.5f;
				pos -= new Vector3(diffX, _timer * 3f, diffZ - _timer * 2f);
			}
			Gm.mainCamera.SetPosition(pos);
			Gm.mainCamera.SetRotation(rot);
		} else {
			return;
		}
	}

	public override void FinishSmash()
	{
		_character.PlayIdleAnimation();
		SetSmashWait(false);
		base.FinishSmash();
	}

	protected void StartThrow(SmashType smashType, SmashGrade smashGrade)
	{
		Vector3 vec;
		Vector3 pos;
		Transform trans = SearchTarget(SEARCH_TARGET_DISTANCE);
		float defaultAngleY;
		Vector3 defaultPower;
		Vector3 defaultLocalPos;
		switch (smashType) {
		case SmashType.Bomber:
			defaultAngleY = 0.5f;
			defaultPower = new Vector3(8f, 0.1f, 8f);
			defaultLocalPos = new Vector3(0f, 1.1f, 0f);
			break;
		case SmashType.Ice:
			defaultAngleY = 0.5f;
			defaultPower = new Vector3(10f, 0.5f, 10f);
			defaultLocalPos = new Vector3(0f, 1.1f, 0f);
			break;
		case SmashType.Fish:
			defaultAngleY = 0.5f;
			defaultPower = new Vector3(8f, 0.5f, 8f);
			defaultLocalPos = new Vector3(0f, 1.2f, 0f);
			break;
		default:
			// An unsupported type returns before spawning, so no child exists and the Duration
			// stage ends on the next Update.
			return;
		}
		if (trans && trans.tag == "Character") {
			Vector3 dir = trans.position - _characterObj.transform.position;
			vec = dir.normalized;
		} else {
			vec = _characterObj.transform.TransformDirection(Vector3.forward);
		}
		// The upward part is replaced, not added. An Ice throw along +x becomes (1, 0.5, 0) times
		// (10, 0.5, 10), which is (10, 0.25, 0) scaled by the mass.
		vec.y = defaultAngleY;
		pos = _characterObj.transform.position + new Vector3(
			defaultLocalPos.x * _characterObj.transform.localScale.x,
			defaultLocalPos.y * _characterObj.transform.localScale.y,
			defaultLocalPos.z * _characterObj.transform.localScale.z);
		
		GameObject obj = Gm.generator.InstantiateSmashChild(pos, smashType, smashGrade);
		if (obj) {
			obj.transform.parent = transform;
			Smash smash = obj.GetComponent<Smash>();
			if (smash) {
				smash.InitSmash(_characterObj, smashType, smashGrade);
			}
			_childObj = obj;
			Vector3 force = obj.rigidbody.mass * new Vector3(
				vec.x * defaultPower.x,
				vec.y * defaultPower.y,
				vec.z * defaultPower.z);
			// The child starts with the thrower's velocity before the impulse is added.
			obj.rigidbody.velocity = _characterObj.rigidbody.velocity;
			obj.rigidbody.AddForce(force, ForceMode.Impulse);
		}

		Gm.sound.PlaySE(SE.Throw, transform.position);
		_character.PlayAnimation(AnimationNo.Throw);
	}

	public override void InitSmash(GameObject characterObj, 
	                               SmashType smashType, SmashGrade smashGrade)
	{
		if (characterObj) {
			// Passing None keeps the real type and grade on the child only.
			base.InitSmash(characterObj, SmashType.None, SmashGrade.None);
			StartThrow(smashType, smashGrade);
			StartTimer(SmashState.Duration, DurationTime);
		}
	}
}

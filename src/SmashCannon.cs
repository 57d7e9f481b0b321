/*
 * Runs a cannon smash for a character in timed phases. InitSmash places the smash ahead of the
 * character, freezes its rigidbody and starts the StartStiff timer. FixedUpdate advances _timer
 * and, once it reaches _timerMax, FinishStartStiff fires the volley through Shot and starts the
 * Duration timer; FinishDuration then ends the smash. Shot spawns SmashCannonBullet children that
 * fly and hit on their own. For a player character the camera is updated every fixed step, first
 * with the startup zoom and then with the shot framing.
 */
using UnityEngine;

public class SmashCannon : Smash {
	//初動値
	protected const float StartStiffTime = 0.01f;
	//効果時間
	protected const float DurationTime = 0.8f;
	//サーチ距離
	private const float SEARCH_TARGET_DISTANCE = 20.0f;
	//カメラ位置
	private static Vector3 _cameraDistance = new Vector3(0, 2.5f, -6);
	//発射物オブジェクト
	private GameObject _bulletObj;

	private void Awake() {
	}

	private void FixedUpdate () {
		if(_character.IsPlayer()) {
			UpdateCamera();
		}
		//タイマーの進行
		_timer += Time.deltaTime;
		// Only the StartStiff and Duration phases are handled here; each handler starts the timer
		// for the next step.
		if(_timer >= _timerMax) {
			//フェイズを格納する
			switch(_state) {
				case SmashState.StartStiff:
					FinishStartStiff();
					break;
				case SmashState.Duration:
					FinishDuration();
					break;
			}
		}
	}

	/// <summary>
	///  初動硬直終了処理
	/// </summary>
	protected void FinishStartStiff() {
		if(_smashGrade == SmashGrade.Super) {
			// Restores the half speed set by InitSmash for a Super smash before firing.
			Time.timeScale = 1.0f;
		}
		Shot();
		StartTimer(SmashState.Duration, DurationTime);
	}

	/// <summary>
	///  効果時間終了処理
	/// </summary>
	protected void FinishDuration() {
		SetSmashWait(false);
		FinishSmash();
	}
	
	private bool IsBullet() {
		if(_bulletObj) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	///  スマッシュカメラ更新
	/// </summary>
	protected override void UpdateCamera() {
		if(_state == SmashState.StartStiff) {
			if(_smashGrade == SmashGrade.Super) {
				// The offset shrinks as _timer grows: over the 0.2 s Super startup it goes from
				// (6, 2.5, 4) to (5.8, 2.5, 3.8).
				Gm.mainCamera.ZoomToCharacterObj(_characterObj, new Vector3(6 - _timer, 2.5f, 4 - _timer));
			}
		} else {
			if(_smashGrade == SmashGrade.Super) {
				Vector3 vector = _characterObj.transform.TransformDirection(Vector3.back);
				Vector3 scale = _characterObj.transform.localScale;
				// Places the camera two scaled units behind the character and 2 units up, e.g.
				// facing +z with scale (1,1,1) gives an offset of (0, 2, -2).
				Vector3 cameraPosition = _characterObj.transform.position + new Vector3(vector.x * scale.x * 2, 2, vector.z * scale.z * 2);
				Gm.mainCamera.SetPosition(cameraPosition);
				Gm.mainCamera.transform.LookAt(transform);
			} else {
				Vector3 cameraAngles = new Vector3(45, 0, 0);
				if(IsBullet()) {
					cameraAngles.x = SEARCH_TARGET_DISTANCE;
					Vector3 cameraPosition = _bulletObj.transform.position + _cameraDistance;
					Gm.mainCamera.SetPosition(cameraPosition);
					Gm.mainCamera.SetRotation(cameraAngles);
				}
			}
		}
	}
	
	/// <summary>
	///  スマッシュ終了処理
	/// </summary>
	public override void FinishSmash() {
		// Undoes the kinematic freeze from InitSmash so the character can move again.
		_characterObj.rigidbody.isKinematic = false;
		_character.PlayIdleAnimation();
		base.FinishSmash();
	}
	
	/// <summary>
	///  発射処理
	/// </summary>
	protected void Shot() {
		// Normal fires 3 bullets at 0, 30 and -30 degrees; Super adds 15 and -15 for 5 bullets.
		int max = 3;
		if(_smashGrade == SmashGrade.Super) {
			max = 5;
		}
		Vector3 shotPoint;

		Transform target = SearchTarget(SEARCH_TARGET_DISTANCE);
		Vector3 directionVector3;
		// Aims at a Character found within SEARCH_TARGET_DISTANCE; without one, fires along the
		// character's forward axis.
		if(target && target.tag == "Character") {
			directionVector3 = (target.position - _characterObj.transform.position).normalized;
		} else {
			directionVector3 = _characterObj.transform.TransformDirection(Vector3.forward);
		}
		// Flattened to the XZ plane so the side bullets can be turned in 2D.
		Vector2 direction = new Vector2(directionVector3.x, directionVector3.z);

		for(int ct = 0; ct < max; ct++) {
			float angle = 0;
			switch(ct) {
				case 0 :
					angle = 0;
					break;
				case 1 :
					angle = 30;
					break;
				case 2 :
					angle = -30;
					break;
				case 3 :
					angle = 15;
					break;
				case 4 :
					angle = -15;
					break;
			}
			GameObject smashObj = Gm.generator.InstantiateSmashChild(transform.position, _smashType, _smashGrade);
			if(smashObj) {
				smashObj.transform.parent = transform;
				SmashCannonBullet smashScript = smashObj.GetComponent<SmashCannonBullet>();
				if(smashScript) {
					smashScript.InitSmash(_characterObj, _smashType, _smashGrade);
					// The centre bullet keeps the full 3D aim and is the one the Normal-grade
					// camera follows.
					if(ct == 0) {
						_bulletObj = smashObj;
						smashScript.SetDirection(directionVector3);
						smashScript.transform.LookAt(smashScript.transform.position + directionVector3);
						// Spawns one scaled unit along the aim, e.g. aim (0,0,1) with scale
						// (2,2,2) puts the bullet 2 units ahead.
						shotPoint = _characterObj.transform.position + new Vector3(directionVector3.x * _characterObj.transform.localScale.x,
						                                                           directionVector3.y * _characterObj.transform.localScale.y,
						                                                           directionVector3.z * _characterObj.transform.localScale.z);
					} else {
						// Side bullets turn the flat aim by angle through Lib.RotateVector2 and
						// fly level, with no vertical component.
						Vector2 tmpDirection = Lib.RotateVector2(direction, angle);
						Vector3 rotate = new Vector3(tmpDirection.x, 0, tmpDirection.y);
						smashScript.SetDirection(rotate);
						smashScript.transform.LookAt(smashScript.transform.position + rotate);
						shotPoint = _characterObj.transform.position + new Vector3(rotate.x * _characterObj.transform.localScale.x,
						                                                           rotate.y * _characterObj.transform.localScale.y,
						                                                           rotate.z * _characterObj.transform.localScale.z);
					}
					smashObj.transform.position = shotPoint;
				}
			}
		}
		Gm.sound.PlaySE(SE.Cannon, transform.position);
		_character.PlayAnimation(AnimationNo.Punch);
	}

	//初期化
	public override void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade) {
		// With a null character nothing is set up and no timer starts.
		if(characterObj) {
			base.InitSmash(characterObj, smashType, smashGrade);
			Vector3 vector = characterObj.transform.TransformDirection(Vector3.forward);
			Vector3 scale = characterObj.transform.localScale;
			transform.position = characterObj.transform.position + new Vector3(vector.x * scale.x,
			                                                                   vector.y * scale.y,
			                                                                   vector.z * scale.z);
			transform.rotation = characterObj.transform.rotation;
			_character.InitVelocity();
			// Frozen so physics does not move the character during the shot; FinishSmash releases
			// it.
			_characterObj.rigidbody.isKinematic = true;
			//タイマー開始処理
			float firstStiffTime = StartStiffTime;
			if(_smashGrade == SmashGrade.Super) {
				firstStiffTime = 0.2f;
				// Super halves game speed, so the 0.2 s startup lasts about 0.4 s of real time
				// until FinishStartStiff restores 1.0.
				Time.timeScale = 0.5f;
				_character.PlayAnimation(AnimationNo.Appeal);
			}
			StartTimer(SmashState.StartStiff, firstStiffTime);
		}
	}
}

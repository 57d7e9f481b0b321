/*
 * A Smash that lifts the character, drops it, and blasts targets around the landing point, as a
 * three-mode sequence driven from FixedUpdate. WING pushes the character up for 0.5 s. DROP then
 * pushes it down for up to 2 s, and touching a character, obstacle or ground switches to BOMB.
 * BOMB enlarges the trigger sphere and, for 0.5 s, blows off every character and obstacle staying
 * inside it. For the player, FixedUpdate also moves the camera to suit each mode. In the Suv
 * edition, the player's hits add to _score, which is passed to the game score once in FinishSmash.
 */
using UnityEngine;

public class SmashWing : Smash 
{
	/// <summary>
	/// The mode is kept in _mode, separate from the base SmashState, which stays Duration in all
	/// three modes.
	/// </summary>
	private const int MODE_WING = 0;	//上昇モード
	private const int MODE_DROP = 1;	//降下モード
	private const int MODE_BOMB = 2;	//着地モード

	/// <summary>
	/// For Super grade, WING and DROP are multiplied by 1.4, giving 0.7 s and 2.8 s; BOMB stays 0.5
	/// s.
	/// </summary>
	private const float WING_TIMER_MAX  = 0.5f;	//Wingモードの時間
	private const float DROP_TIMER_MAX  = 2.0f;	//Dropモードの時間
	private const float BOMB_TIMER_MAX  = 0.5f;	//Bombモードの時間

	/// <summary>
	/// The blast radius is 3.5, or 3.5 × 1.5 = 5.25 for Super grade.
	/// </summary>
	private const float WING_RADIUS_MAX = 3.5f;	//着地時の効果範囲

	private int _mode;		//モード切り替え用変数
	/// <summary>
	/// The sum of SmashTypeExt.GetScore for each character blown off by the player in the Suv
	/// edition.
	/// </summary>
	private int _score;		//吹き飛んだ敵の総数

	//カメラの初期位置
	private Vector3 _cameraDistance = new Vector3(0f, 1.5f, -4.5f);

	void Awake()
	{
	}

	void FixedUpdate()
	{
		//プレイヤーの場合
		if (_character.IsPlayer())
			UpdateCamera();
		
		//死亡になった場合
		if(!_character.IsAlive())
		{
			FinishSmash();
			return;
		}

		//モードごとのタイマーを作動させるための変更
		_timer += Time.deltaTime;
		// When WING's time runs out the smash moves on to DROP. A DROP that times out without
		// touching anything ends the smash, as does the end of BOMB.
		if (_timer >= _timerMax) 
		{
			switch (_mode)
			{
			case MODE_WING:		//WINGモードが終わった場合
				changeMode(MODE_DROP);
				break;
			case MODE_DROP:		//DROPモードが終わった場合、スマッシュを終了する
			case MODE_BOMB:		//BOMBモードが終わった場合
				FinishSmash();
				break;
			}
		}
		else
		{
			switch (_mode)
			{
			case MODE_WING:		//WINGモードの場合、上昇のための力を加える
				// The force is added on every physics step while the mode's timer runs: 1500 up in
				// WING and 2000 down in DROP.
				_characterObj.rigidbody.AddForce(new Vector3(0.0f, 1500.0f, 0.0f));
				break;
			case MODE_DROP:		//DROPモードの場合、急降下するための力を加える
				_characterObj.rigidbody.AddForce(new Vector3(0.0f, -2000.0f, 0.0f));
				break;
			case MODE_BOMB:		//BOMBモードの場合、処理なし
				break;
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		string tag = other.tag;
		// Only DROP reacts to contact. Switching to BOMB restarts the timer, so the blast lasts
		// its full 0.5 s from the moment of contact.
		if (_mode == MODE_DROP)
		{
			if ("Character" == tag || "Obstacle" == tag || "Ground" == tag)
				changeMode(MODE_BOMB);
		}
	}

	/// <summary>
	/// This fires on every physics step while a collider stays inside the sphere. Repeat hits are
	/// filtered by IsEffectiveSmash for characters and by the stiff-type check for obstacles.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		string tag = other.tag;
		if (_mode == MODE_BOMB)
		{
			if ("Character" == tag)
			{
				//未スマッシュのターゲットなら被スマッシュキャラを吹き飛ばす
				if(IsEffectiveSmash(other.gameObject))
					BlowOffTarget(other.gameObject);
			}
			else if ("Obstacle" == tag)
				BlowOffObstacle(other.gameObject);
		}
	}

	//
	// モードチェンジ(引数:変更するモード番号)
	//
	private void changeMode(int mode)
	{
		switch (mode)
		{
		case MODE_WING:		//WINGモードへ変更
			{
				float timeMax = SmashWing.WING_TIMER_MAX;
				//スーパーの場合は時間を延長
				if(_smashGrade == SmashGrade.Super)
					timeMax *= 1.4f;
				// All modes use the Duration state; only the time limit differs.
				StartTimer(SmashState.Duration, timeMax);
			}
			break;
		case MODE_DROP:		//DROPモードへ変更
			{
				float timeMax = SmashWing.DROP_TIMER_MAX;
				//スーパーの場合は時間を延長
				if(_smashGrade == SmashGrade.Super)
					timeMax *= 1.4f;
				StartTimer(SmashState.Duration, timeMax);

				//モデルのアニメーション停止(突き刺さりを防止)
				if(_model)
					_model.animation.Stop();

				//モーション変更
				_character.PlayAnimation(AnimationNo.HipDrop);
			}
			break;
		case MODE_BOMB:		//BOMBモードへ変更
			{
				float radimMax = WING_RADIUS_MAX;
				//スーパーの場合は効果範囲を拡大
				if(_smashGrade == SmashGrade.Super)
					radimMax *= 1.5f;
				//着地時の当たり判定を調整
				gameObject.GetComponent<SphereCollider>().radius = radimMax;

				float timeMax = SmashWing.BOMB_TIMER_MAX;
				StartTimer(SmashState.Duration, timeMax);

				//プレイヤーの場合、レンズフレアのチェック
				if(_character.IsPlayer())
					Gm.mainCamera.EnableLensFlares();

				CreateSmashParticle(transform.position);

				//サウンド
				Gm.sound.PlaySE(SE.Heavy, transform.position);
			}
			break;
		}

		//モードの変更
		_mode = mode;
	}

	//
	// スマッシュ場所に生成するパーティクル処理
	//
	protected override void CreateSmashParticle(Vector3 position)
	{
		Gm.generator.InstantiateParticle(ParticleType.Wing, position);
		if(_smashGrade == SmashGrade.Super)
			Gm.generator.InstantiateParticle(ParticleType.SuperWing, position);
	}

	//
	// 吹き飛ばす印(引数:対象ゲームオブジェクト、吹き飛ばす力)
	//
	private void BlowOffObject(GameObject target, float power)
	{
		// Kinematic bodies are skipped because they would not respond to the force.
		if (target && !target.rigidbody.isKinematic)
		{
			// The horizontal push points away from the smash centre, and the upward part is 0.8 ×
			// power. For example, with power 10 and a target straight along +x, the impulse is
			// (10, 8, 0).
			Vector3 force = (target.transform.position - transform.position).normalized;
			Vector3 force2 = new Vector3(force.x * power, 0.8f * power, force.z * power);
			target.rigidbody.AddForce(force2, ForceMode.Impulse);
			target.rigidbody.AddTorque(new Vector3(30, 0, 30), ForceMode.Impulse);
		}
	}

	//
	// キャラクター吹き飛ばし(引数:吹き飛ばす対象ゲームオブジェクト)
	//
	private void BlowOffTarget(GameObject target)
	{
		if (target)
		{
			Character tc = target.GetComponent<Character>();
			if (tc)
			{
				//吹き飛ばす印を付ける
				BlowOffObject(target, GetSmashForceTarget(tc));

				//吹き飛ばすのに成功したら、その後の処理を行う
				tc.SetLastContactCharacter(_character, GetSmashType());
				// Records who hit the target and makes it stiff with this smash type and time,
				// then applies the damage.
				tc.SetStiff(GetSmashType(), GetSmashStiffTime());
				AddSmashDamage(target);
				
				//スコアUI用のスコア加算
				if(Gm.ctrl.GetEdition() == Edition.Suv && _character.IsPlayer())
					_score += SmashTypeExt.GetScore(GetSmashType());
			}
		}
	}

	//
	// 障害物吹き飛ばし(引数:吹き飛ばす対象ゲームオブジェクト)
	//
	private void BlowOffObstacle(GameObject target)
	{
		if (target)
		{
			Obstacle obstacle = target.GetComponent<Obstacle>();
			//未スマッシュの障害物だけ吹き飛ばす
			if (obstacle && obstacle.GetStiffSmashType() != GetSmashType())
			{
				BlowOffObject(target, GetSmashForceObstacle());
				obstacle.SetStiff(GetSmashType(), GetSmashStiffTime());
			}
		}
	}
	
	//
	// スマッシュのカメラ位置更新
	//	
	protected override void UpdateCamera()
	{
		// Called on every physics step for the player. The camera tilt steepens from 10 degrees in
		// WING to 30 degrees in DROP, then settles at 25 degrees in BOMB.
		Gm.mainCamera.SetPosition(_characterObj.transform.position + _cameraDistance);
		switch (_mode)
		{
		case MODE_WING:
			Gm.mainCamera.SetRotation(new Vector3(10.0f, 0.0f, 0.0f));
			break;
		case MODE_BOMB:
			Gm.mainCamera.SetRotation(new Vector3(25.0f, 0.0f, 0.0f));
			break;
		case MODE_DROP:
			Gm.mainCamera.SetRotation(new Vector3(30.0f, 0.0f, 0.0f));
			break;
		}
	}

	//
	// スマッシュの終了
	//	
	public override void FinishSmash()
	{
		//スコアマネージャへ今回の技による加算スコア分を加える
		if(Gm.ctrl.GetEdition() == Edition.Suv && _character.IsPlayer())
			((GameSuv)Gm.ctrl).AddScore(_score);

		_character.InitVelocity();
		//元のモーションに戻す
		_character.PlayIdleAnimation();

		//プレイヤーの場合、レンズフレアのチェック
		if(_character.IsPlayer())
			Gm.mainCamera.DisableLensFlares();

		//親クラス処理
		base.FinishSmash();
	}

	//
	// スマッシュの初期化
	//		
	public override void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		if (!characterObj)
			return;
		
		base.InitSmash(characterObj, smashType, smashGrade);
		
		//配置調整
		Vector3 forward = characterObj.transform.TransformDirection(Vector3.back);
		Vector3 scale = characterObj.transform.localScale;

		Vector3 newPos = _characterObj.transform.position;
		// Moves the smash object one local-scale step along the character's back direction. For
		// example, a character of scale 1 facing +z gives an offset of (0, 0, -1).
		newPos += new Vector3(forward.x * scale.x * 1.0f, forward.y * scale.y, forward.z * scale.z * 1.0f);
		transform.position = newPos;
		// Zeroes the character's rotation and gives the smash object the same rotation, so the
		// later rotations and forces run along world axes.
		_characterObj.transform.eulerAngles = Vector3.zero;
		transform.eulerAngles = _characterObj.transform.eulerAngles;
		transform.parent = _characterObj.transform;

		// Keeps 30% of the current velocity; for example, a speed of 10 drops to 3.
		_character.SetVelocity(_characterObj.rigidbody.velocity * 0.3f);
		_character.SetAngularVelocity(Vector3.zero);

		//アニメーション設定
		_character.PlayAnimation(AnimationNo.Wing);

		//サウンドセットSE
		Gm.sound.PlaySE(SE.Fly, transform.position);

		//初期状態はWINGモードとする
		changeMode(MODE_WING);
	}
}

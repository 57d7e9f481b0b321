/*
 * A Smash that makes its character transparent for a while. InitSmash records the original
 * material, plays the Ennui animation and a sound, and starts a 1.5 second StartStiff phase. When
 * that timer runs out, FixedUpdate calls StartTransparent, which succeeds only on ground or in the
 * danger zone. On success it swaps the material, turns off gravity and the collider, and starts
 * the Duration phase. Death, ice or stiffness ends the smash at once, and FinishSmash restores
 * gravity, the collider, the material and the idle animation.
 */
using UnityEngine;

public class SmashTransparent : Smash 
{
	protected const float StartStiffTime = 1.5f;	//開始時停止時間
	/// <summary>
	/// The base GetSmashTime adjusts this duration before it is used.
	/// </summary>
	protected const float DurationTime = 5.0f;		//継続時間
	public Material _skillMaterial;					//透明のマテリアル
	protected Material _orgMaterial;				//元のマテリアル

	void FixedUpdate()
	{
		//プレイヤーの場合
		if (_character.IsPlayer())
			UpdateCamera();
		
		//死亡、氷状態、停止状態になった場合
		if(!_character.IsAlive() || _character.IsIce() || _character.IsStiff())
		{
			FinishSmash();
			return;
		}
		
		//タイマー更新
		_timer += Time.deltaTime;
		// Each phase ends only when its timer expires: StartStiff moves on to transparency, and
		// Duration ends the smash.
		if (_timer >= _timerMax) 
		{
			switch (_state)
			{
			case SmashState.StartStiff:
				FinishStartStiff();
				break;
			case SmashState.Duration:
				FinishDuration();
				break;
			}
		}
	}
	
	
	//
	// SmashStateが開始時停止の時の処理
	//
	protected void FinishStartStiff()
	{
		//透明化の開始ができた場合、継続時間のタイマーを開始
		if(StartTransparent())
			StartTimer(SmashState.Duration, GetSmashTime(DurationTime));
		else
			FinishSmash();	//開始できなければスマッシュ終了
	}
	
	//
	// SmashStateが継続の時の処理
	//
	protected void FinishDuration()
	{
		FinishSmash();
	}

	//
	// 透明化の開始
	//
	protected bool StartTransparent()
	{
		//地面、危険域にいる場合に透明化可能にする
		if(_character.IsOnGround() || _character.IsOnDengerZone())
		{
			//設定
			_character.SetMaterial(_skillMaterial);
			// Clears the velocity and rotation so that the character stays still in place while it
			// is transparent.
			_character.InitVelocity();
			_characterObj.transform.eulerAngles = Vector3.zero;
			// Gravity is turned off together with the collider so that the character does not drop
			// through the ground while it has no collider.
			_characterObj.rigidbody.useGravity = false;
			_characterObj.collider.enabled = false;		//壁抜け用
			SetSmashWait(false);
			return true;
		}

		return false;
	}
	
	// スマッシュの初期化
	public override void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		if (!characterObj)
			return;
		
		base.InitSmash(characterObj, smashType, smashGrade);
		// The smash object is parented to the character so that it moves with it.
		transform.parent = characterObj.transform;
		// 元のマテリアルは開始時に記録（透明化の前に終わってもFinishSmashで戻せる）
		_orgMaterial = _character.GetMaterial();
		
		//アニメーション設定
		_character.PlayAnimation(AnimationNo.Ennui);
		
		//サウンドセットSE
		Gm.sound.PlaySE(SE.GhostSkill, transform.position);
		
		//開始時停止
		StartTimer(SmashState.StartStiff, SmashTransparent.StartStiffTime);
	}
	
	// スマッシュの終了
	public override void FinishSmash()
	{
		//透明化解除
		_characterObj.rigidbody.useGravity = true;
		// Turns the collider and gravity back on and puts back the material recorded in InitSmash.
		_characterObj.collider.enabled = true;		//壁抜け用
		_character.SetMaterial(_orgMaterial);
		
		//アニメーション設定
		_character.PlayIdleAnimation();
		
		//親クラス処理
		base.FinishSmash();
	}
}

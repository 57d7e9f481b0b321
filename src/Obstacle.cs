/*
 * Tracks a timed hit state and a sink-then-remove lifetime for an obstacle. SetStiff stores a
 * smash type and a timer, which Update counts down until EndStiff clears both. Touching a DeadZone
 * plays a sound and a spray effect and marks the obstacle dead. From then on Update skips stiff
 * handling and destroys the object once 10 seconds have passed.
 */
using UnityEngine;

public class Obstacle : MonoBehaviour 
{
	protected SmashType _stiffSmashType;		//停止状態
	protected float _stiffTimer;				//停止状態の時間を記録
	protected float _deathTimer;				//消滅までの時間
	protected bool _death;						//消滅

	void Awake()
	{
	}

	// Update is called once per frame
	void Update () 
	{
		if (!_death) 
		{
			//停止状態になったら
			if (IsStiff())
			{
				_stiffTimer -= Time.deltaTime;	//停止状態の残り時間を減らす
				//強制停止状態解除
				if (_stiffTimer < 0.0f)
					EndStiff();
			}

		} 
		else 
		{
			// The timer counts up from when the obstacle was marked dead, not from its creation.
			_deathTimer += Time.deltaTime;
			//消滅したら一定時間で削除する
			if(_deathTimer >= 10.0f)
				Destroy(gameObject);
		}
	}

	//
	// 衝突判定(引数:. コリジョン情報)
	//	
	void OnCollisionEnter(Collision collision)
	{
		string tag = collision.gameObject.tag;
		//海エリアに入った場合
		if ("DeadZone" == tag && !_death)
		{
			//サウンドのセット
			Gm.sound.PlaySE(SE.FallSea, transform.position);

			//波飛沫パーティクルを生成
			Gm.generator.InstantiateParticle(ParticleType.WaterSprayObstacle, transform.position);

			//死亡にする
			_death = true;
		}
	}

	//
	// ヒット中か設定(引数:.スマッシュタイプ, タイマー)
	//
	public void SetStiff(SmashType type, float timer)
	{
		_stiffSmashType = type;
		// SmashWing compares the stored type with its own, so it does not hit the same obstacle
		// again while this type is set.
		_stiffTimer = timer;
	}

	//
	// ヒット中か(戻り値:.当たっているかどうか)
	//
	public bool IsStiff()
	{
		// Stiffness depends on the type, not the timer: a call to SetStiff with None counts as not
		// stiff, whatever the timer holds.
		return (_stiffSmashType != SmashType.None);
	}

	//
	// ヒット中のスマッシュタイプを取得する(戻り値:. ヒットされているTypeスマッシュタイプ(if(None):. ヒットされていない)
	//
	public SmashType GetStiffSmashType()
	{
		return _stiffSmashType;
	}
	//
	// ヒット中解除
	//
	public void EndStiff()
	{
		_stiffSmashType = SmashType.None;
		_stiffTimer = 0.0f;
	}
}

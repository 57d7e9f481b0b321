using UnityEngine;
using Common.Enum;

/// <summary>
/// スマッシュ ブロッククラス
/// </summary>
public class SmashBlock : Smash
{
	//-----------------------------------------------.
	// 定数.
	//-----------------------------------------------.
	protected const float DurationTime = 1.5f;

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
		// Tumbles 10 degrees on each axis per physics step while airborne.
		transform.Rotate(new Vector3(10.0f, 10.0f, 10.0f));

		_timer += Time.deltaTime;
		if(_timer >= _timerMax) {
			// When time runs out before the block reaches the ground, a moving block is created
			// instead of a holdable one.
			CreateMoveBlock();
			FinishSmash();
		}
	}
	
	/// <summary>
	/// Raises the collision enter event.
	/// </summary>
	/// <param name="collision">Collision.</param>
	void OnCollisionEnter(Collision collision)
	{	
		string tag = collision.gameObject.tag;
		// Landing creates the holdable block and ends the smash at once, so the timer path does
		// not also fire.
		if(tag == "Ground") {
			CreateHoldBlock();
			FinishSmash();
		}
	}

	/// <summary>
	/// ブロックの生成.
	/// </summary>
	/// <param name="obstacleType">障害物タイプ.</param>
	void CreateBlock(ObstacleType obstacleType)
	{
		GameObject obstacle = Gm.generator.InstantiateObstacle(obstacleType, transform.position);
		if((bool)obstacle) {
			// ステージの子にする.
			obstacle.transform.parent = Gm.ctrl._stageTransform;
			// エフェクトの生成.
			Gm.generator.InstantiateParticle(ParticleType.Ice, transform.position);
			Gm.sound.PlaySE(SE.Freeze, transform.position);
		}
	}

	/// <summary>
	/// 移動ブロックの生成.
	/// </summary>
	void CreateMoveBlock()
	{
		// Random.Range with ints excludes the upper bound, so this yields an obstacle type from 6
		// to 8.
		ObstacleType obstacleType = (ObstacleType)(Random.Range(5, 8) + 1);
		// ブロック生成.
		CreateBlock(obstacleType);
	}

	/// <summary>
	/// 持ち運び可能ブロックの生成.
	/// </summary>
	void CreateHoldBlock()
	{
		// This yields an obstacle type from 2 to 4.
		ObstacleType obstacleType = (ObstacleType)(Random.Range(1, 4) + 1);
		// ブロック生成.
		CreateBlock(obstacleType);
	}
	
	/// <summary>
	/// クラスの初期化.
	/// </summary>
	public override void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		if((bool)characterObj) {
			base.InitSmash(characterObj, smashType, smashGrade);

			StartTimer(SmashState.Duration, DurationTime);
		}
	}
}

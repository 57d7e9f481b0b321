/*
 * Each frame, while the character can act, a held mouse button sets a walk target where a camera
 * ray finds Ground or DengerZone, and the character walks there until within StopDistance, then
 * stops; while not walking it faces a living lock-on target. SetCharacterObj must come before the
 * first Update, which uses the character and the marker it sets up.
 */
using UnityEngine;

// プレイヤーの操作（フィールドを押した所へ歩く）
public class PlayerController : MonoBehaviour
{
	// 定数
	private const float StopDistance	= 0.2f;		// 目的地に着いたとみなす距離
	private const float RayDistance		= 1000.0f;	// 画面から届く距離
	private const float ThroughDistance	= 0.01f;	// 押した物の中から地面を探す深さ

	private GameObject _characterObj;
	private Character _character;
	private GameObject _mouseTracker;
	private bool _isMove;
	private Vector3 _targetPosition;
	private int _moveCount;

	/**********/
	/* Unity  */
	/**********/
	protected void Update()
	{
		if(!_character.IsCanAction()) return;

		// ゴールデンフィッシュ
		GameSuv ctrl = (GameSuv)Gm.ctrl;
		if(ctrl.IsUsingGoldenFish())
		{
			_character.UseDrink(DrinkType.StrongDrink);
			ctrl.SetUsedGoldenFish();
		}

		// フィールドを押す・なぞると目的地
		if(Input.GetMouseButton(0))
		{
			// キャラクターは突き抜ける
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			int layerMask = ~(1 << Def.kCharacterLayer);
			bool isHit = Physics.Raycast(ray.origin, ray.direction, out hit, RayDistance, layerMask);

			// アイテムボックスなどを押したらその下の地面
			if(isHit && !IsField(hit.transform)) isHit = Physics.Raycast(hit.point + ray.direction * ThroughDistance, Vector3.down, out hit, RayDistance, layerMask);

			// The downward ray above starts 0.01 past the first hit, inside the pressed object,
			// which Unity raycasts do not report, so it finds what lies under that object.
			if(isHit && IsField(hit.transform))
			{
				// 押した回数
				if(Input.GetMouseButtonDown(0)) _moveCount++;

				// The count above rises only on the button-down frame that finds field, so a hold
				// or a drag counts once.
				_isMove = true;
				_targetPosition = hit.point;
				_mouseTracker.transform.position = hit.point;
				_mouseTracker.SetActiveRecursively(true);
			}
		}

		if(_isMove)
		{
			// 着くまで歩く
			Vector3 direction = _targetPosition - _characterObj.transform.position;
			// Only horizontal distance counts: a target 0.1 across and 0.5 up gives 0.1, under
			// 0.2, so the walk ends.
			direction.y = 0;
			if(direction.magnitude > StopDistance) _character.Move(direction);
			else ResetMouseTracker();
		}
		else
		{
			// ロックオン中は相手を向く
			GameObject lockOnObj = Gm.ctrl.GetLockOnObj();
			if(lockOnObj && lockOnObj.GetComponent<Character>().IsAlive()) _character.TurnTo(lockOnObj.transform.position);
		}
	}

	// 歩ける地面か
	private bool IsField(Transform target)
	{
		return target.tag == "Ground" || target.tag == "DengerZone";
	}

	/**************/
	/* インターフェイス  */
	/**************/
	// 操作するキャラクター
	public void SetCharacterObj(GameObject characterObj)
	{
		_characterObj = characterObj;
		_character = characterObj.GetComponent<Character>();

		// マウストラッカー（ステージと一緒に消える）
		_mouseTracker = Gm.generator.InstantiateMouceTracker();
		_mouseTracker.transform.parent = Gm.ctrl._stageTransform;
		_mouseTracker.SetActiveRecursively(false);
	}

	// 移動の回数
	public int GetMoveCount()
	{
		return _moveCount;
	}

	// 目的地を忘れて止まる（スマッシュが体を動かしている時はそのまま）
	public void ResetMouseTracker()
	{
		_isMove = false;
		_mouseTracker.SetActiveRecursively(false);

		if(_character.IsCanAction())
		{
			_character.InitVelocity();
			_character.PlayIdleAnimation();
		}
	}
}

/*
 * Moves the main camera in LateUpdate according to _state, which the SetState methods set. The
 * states follow a character from a fixed offset, orbit a point or object, or run the rest-room
 * orbit and zoom driven by the controller's phase and timer. Following lerps a fraction of the
 * remaining gap each frame. Orbits add _aroundSpeed to their angles once per frame, so the spin
 * rate depends on frame rate. The remaining public methods set position, rotation, effects and
 * skybox directly.
 */
using UnityEngine;

// メインカメラ制御
public class MainCameraController : MonoBehaviour
{
	// キャラクター追跡時のカメラの距離
	public static Vector3 CharacterTraceCameraDistance = new Vector3(0, 8, -8);

	private const float TraceAngleX = 45f;						// 追跡時の俯角
	private const float LerpRate = 5f;							// 追従の速さ
	private const float AroundAngleX = 30f;						// 周回時の俯角
	private static readonly Vector3 RestDistance = new Vector3(0, 1.5f, -3);	// 休憩室でのズーム距離

	private MainCameraState _state;
	private GameObject _traceObj;

	// 周回
	private Vector3 _aroundPoint;
	private Vector3 _aroundSpeed;
	private Vector3 _aroundAngles;
	private float _aroundDistance;
	private float _aroundLerp;

	// 位置・角度
	public void SetPosition(Vector3 position)
	{
		transform.position = position;
	}
	public void SetRotation(Vector3 angles)
	{
		transform.rotation = Quaternion.Euler(angles);
	}
	public void Lerp(Vector3 position, float t)
	{
		transform.position = Vector3.Lerp(transform.position, position, t);
	}
	public void Slerp(Vector3 angles, float t)
	{
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(angles), t);
	}

	// キャラクターを追跡
	public void TraceCharacterObj(GameObject characterObj)
	{
		if(!characterObj) return;

		// With t = deltaTime × 5, each frame at 60 fps closes about 8% of the gap to the position
		// + CharacterTraceCameraDistance, which eases in and never quite arrives.
		Lerp(characterObj.transform.position + CharacterTraceCameraDistance, Time.deltaTime * LerpRate);
		// A 45° pitch matches the default offset of 8 up and 8 back, keeping the character
		// centered.
		Slerp(new Vector3(TraceAngleX, 0, 0), Time.deltaTime * LerpRate);
	}

	// キャラクターに寄る
	public void ZoomToCharacterObj(GameObject characterObj, Vector3 offset)
	{
		if(!characterObj) return;

		Lerp(characterObj.transform.position + offset, Time.deltaTime * LerpRate);
		// LookAt turns the camera at once, unlike the smoothed rotation of TraceCharacterObj.
		transform.LookAt(characterObj.transform);
	}

	// 追跡対象
	public void SetTraceObj(GameObject obj)
	{
		_traceObj = obj;
	}

	// レンズフレア
	public void EnableLensFlares()
	{
		SetLensFlares(true);
	}
	public void DisableLensFlares()
	{
		SetLensFlares(false);
	}
	private void SetLensFlares(bool yesno)
	{
		FlareLayer flare = GetComponent<FlareLayer>();
		// A missing component is ignored.
		if(flare) flare.enabled = yesno;
	}

	// モーションブラー
	public void EnableMotionBlur()
	{
		SetMotionBlur(true);
	}
	public void DisableMotionBlur()
	{
		SetMotionBlur(false);
	}
	private void SetMotionBlur(bool yesno)
	{
		MotionBlur blur = GetComponent<MotionBlur>();
		if(blur) blur.enabled = yesno;
	}
	public void SetMotionBlurAmount(float amount)
	{
		MotionBlur blur = GetComponent<MotionBlur>();
		if(blur) blur.blurAmount = amount;
	}

	// カメラ効果を戻す
	public void ResetCameraEffect()
	{
		DisableLensFlares();
		DisableMotionBlur();
	}

	// 天候に合わせたスカイボックス
	public void SetSkybox(WeatherType weatherType)
	{
		// The material is loaded by the weather's enum name; if nothing loads, the skybox becomes
		// null.
		RenderSettings.skybox = Resources.Load("Skybox/" + weatherType, typeof(Material)) as Material;
	}

	/************/
	/* 状態  */
	/************/
	// 地点の周囲を回る
	public void SetStateAroundPoint(Vector3 point, Vector3 speed, float distance, float lerp)
	{
		_aroundPoint = point;
		// Passing null clears any traced object, so the orbit uses only _aroundPoint.
		SetStateAround(MainCameraState.AroundPoint, null, speed, distance, lerp);
	}

	// バトル開始演出（プレイヤーへ寄る）
	public void SetStateBattleStart()
	{
		_state = MainCameraState.BattleStart;
		// This only picks the target; LateUpdate then traces it with the same smoothing as
		// TracePlayer.
		_traceObj = Gm.ctrl.GetPlayerObj();
	}

	// 固定
	public void SetStateIdle(Vector3 position, Vector3 angles)
	{
		_state = MainCameraState.Idle;
		SetPosition(position);
		SetRotation(angles);
	}

	// 休憩室
	public void SetStateRest()
	{
		SetStateAround(MainCameraState.Rest, Gm.ctrl.GetPlayerObj(), new Vector3(0, 1, 0), 6, 0.1f);
	}

	// リザルト（プレイヤーの周りを回る）
	public void SetStateResult()
	{
		SetStateAround(MainCameraState.AroundObj, Gm.ctrl.GetPlayerObj(), new Vector3(0, 0.5f, 0), 5, 0.1f);
	}

	// 周回する状態
	private void SetStateAround(MainCameraState state, GameObject obj, Vector3 speed, float distance, float lerp)
	{
		_state = state;
		_traceObj = obj;
		_aroundSpeed = speed;
		// Every new orbit restarts at a 30° pitch and 0° yaw, discarding earlier accumulated
		// angles.
		_aroundAngles = new Vector3(AroundAngleX, 0, 0);
		_aroundDistance = distance;
		_aroundLerp = lerp;
	}

	// プレイヤー追跡
	public void SetStateTracePlayer()
	{
		_state = MainCameraState.TracePlayer;
	}

	void LateUpdate()
	{
		switch(_state)
		{
		case MainCameraState.AroundPoint:
			Around(_aroundPoint);
			break;
		case MainCameraState.AroundObj:
			if(_traceObj) Around(_traceObj.transform.position);
			break;
		case MainCameraState.BattleStart:
			TraceCharacterObj(_traceObj);
			break;
		case MainCameraState.TracePlayer:
			GameObject playerObj = Gm.ctrl.GetPlayerObj();
			// スマッシュ中はスマッシュがカメラを動かす
			if(playerObj && !playerObj.GetComponent<Character>()._smash) TraceCharacterObj(playerObj);
			break;
		case MainCameraState.Rest:
			if(!_traceObj) break;
			switch((BattleRestPhase)Gm.ctrl.GetPhase())
			{
			case BattleRestPhase.RotateAround:
				Around(_traceObj.transform.position);
				break;
			case BattleRestPhase.ZoomInPenguin:
				// The lerp factor is the controller's timer divided by 1.5: at a timer of 0.75
				// each frame covers half the remaining distance, and from 1.5 on it snaps.
				Lerp(_traceObj.transform.position + RestDistance, Gm.ctrl.GetTimer() / 1.5f);
				transform.LookAt(_traceObj.transform);
				break;
			}
			break;
		}
	}

	// 周回
	private void Around(Vector3 point)
	{
		// For example, SetStateResult adds 0.5° of yaw per frame and places the camera 5 units
		// back along the rotated −z, 30° above the player.
		_aroundAngles += _aroundSpeed;
		Vector3 position = point + Quaternion.Euler(_aroundAngles) * new Vector3(0, 0, -_aroundDistance);
		// With _aroundLerp at 0.1, the camera glides onto the orbit after a state change instead
		// of jumping.
		Lerp(position, _aroundLerp);
		transform.LookAt(point);
	}
}

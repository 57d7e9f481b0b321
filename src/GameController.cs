/*
 * Provides a shared base MonoBehaviour for game scenes that subclasses extend through virtual
 * hooks such as GameInit, GameExec, GameGUI, CreateData and DrawPytalTexture. Awake collects
 * shared components and save-data defaults, then Update advances the elapsed timer, the audio
 * listener and status messages each frame. Stage layouts arrive as string arrays whose field 0 is
 * left to the caller, and the Create* helpers parse the remaining fields and parent the spawned
 * objects under _stageTransform so that RemoveStageObject can destroy them together. Character
 * objects are tracked in _listMember, and the player, boss and counting lookups all scan it. GUI
 * helpers take viewport-relative rectangles and convert them to screen pixels before drawing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GameController : MonoBehaviour
{
	// 生成器
	protected Generator _generator;

	// サウンド
	protected AudioController _sound;

	// カメラ
	protected MainCameraController _mainCamera;
	protected GameObject _subCamera;

	// オブジェクト配置用
	public Transform _stageTransform;

	// プレイヤーキャラクタ識別子
	protected CharacterType _playerCharacterType;

	// 天候
	protected WeatherType _weatherType;
	protected GameObject _weatherParticleObj;

	// そのほか
	protected int _nowPage;
	protected bool _isDemo;
	protected int _animationCount;
	/// <summary>
	/// Accumulates Time.deltaTime, so it counts scaled time and stops advancing while the time
	/// scale is 0.
	/// </summary>
	protected float _timer;

	// スクロール関連
	protected bool _isClick;
	/// <summary>
	/// Holds the mouse position in screen pixels from the previous frame of a drag, so each frame's
	/// movement is measured against it.
	/// </summary>
	protected Vector2 _scrollPosition;
	protected float _scrollX;
	/// <summary>
	/// Holds the last drag delta in converted units; after release ScrollExec reuses it as inertia
	/// and decays it toward zero.
	/// </summary>
	protected float _scrollAddX;

	// 各モード管理
	protected GameMode _gameMode;
	/// <summary>
	/// A free-form sub-state integer whose meaning belongs to each game mode.
	/// </summary>
	protected int _gameModeState;

	// フェーズ・スコア
	protected int _phase;
	protected int _score;
	protected int _highScore;

	// ロックオン
	protected GameObject _lockOnObj;
	protected int _lockOnAnimationCount;

	// バトル中のステータスメッセージ
	protected StatusMessageType _statusMessageType;
	/// <summary>
	/// Counts seconds since the current status message started; StatusMessageExec clears the
	/// message at 2.
	/// </summary>
	protected float _statusMessageTimer;

	// バトル開始前の演出
	protected BattleStartPhase _battleStartPhase;
	protected float _battleStartTimer;
	protected float _battleStartTimerMax;

	// メンバー管理
	protected List<GameObject> _listMember = new List<GameObject>();

	// イベントオブジェクト管理
	public List<EventObject> _listEventObject;

	// NodeTable
	public NodeTable _nodeTable;

	// フレーム周期
	static protected int _frameFreq = 30;

	/**********/
	/* Unity  */
	/**********/
	protected void Awake() { GameInit(); }
	protected void Start() { GameStart(); }
	/// <summary>
	/// Every frame goes through GameExec, so subclasses that override it must call the base to keep
	/// the timer, audio listener and message expiry running.
	/// </summary>
	protected void Update() { GameExec(); }
	protected void OnGUI() { GameGUI(); }

	/**************/
	/* インターフェイス  */
	/**************/
	public virtual Edition GetEdition() { return Edition.None; }
	public string GetTextureFolder()
	{
		Edition edition = GetEdition();
		// Only Edition.Suv maps to a folder prefix; every other edition, including the base
		// class's Edition.None, yields an empty prefix so texture paths stay unprefixed.
		switch (edition)
		{
		case Edition.Suv: return "TexturesSuv/";
		}
		return string.Empty;
	}

	/**********/
	/* 共通  */
	/**********/
	// ゲームの初期化
	protected virtual void GameInit()
	{
		// Global
		Gm.Init();

		// セーブデータ
		InitSaveData();

		// メンバーリスト初期化
		_listMember = new List<GameObject>();

		// サウンドオブジェクトを所得
		_sound = GameObject.Find("AudioController").GetComponent<AudioController>();

		// ジェネレータオブジェクトを取得
		_generator = gameObject.GetComponent<Generator>();

		// カメラオブジェクトを所得
		_mainCamera = Camera.main.GetComponent<MainCameraController>();

		// NodeTable
		_nodeTable = gameObject.AddComponent<NodeTable>();
		// The component is added at runtime and its data is built once here, before any subclass
		// setup that might query it.
		if (_nodeTable) _nodeTable.CreateData();

		// ステージオブジェクト
		GameObject stageObj = GameObject.Find("StageObject");
		// When no StageObject exists, _stageTransform keeps whatever value the inspector gave it.
		if (stageObj) _stageTransform = stageObj.transform;

		// イベントオブジェクト
		_listEventObject = new List<EventObject>();

		// Native
		Native.InitNativeController();
	}

	// ゲームの開始
	virtual protected void GameStart()
	{
	}

	// ゲームの実行
	virtual protected void GameExec()
	{
		// 経過時間
		_timer += Time.deltaTime;

		// ポーズ中以外
		if (IsPause() == false)
		{
			// リスナー位置更新
			UpdateAudioListener();
		}

		// ステータスメッセージ
		StatusMessageExec();

		// GC実行
		if (Time.frameCount % _frameFreq == 0) System.GC.Collect();
	}

	// ゲームのGUI
	virtual protected void GameGUI()
	{
	}

	/************/
	/* 全般 */
	/************/
	// バトル開始前の演出段階
	public BattleStartPhase GetBattleStartPhase() { return _battleStartPhase; }

	/************/
	/* サポート関数群  */
	/************/
	// 広告表示
	protected void ShowAd()
	{
		// 広告表示
		Native.AdShow();
	}

	// 広告非表示
	protected void HideAd()
	{
		// 広告非表示
		Native.AdHide();
	}

	// アニメーション補助
	protected float MoveAnimation(float count_now, float count_max, float start, float end)
	{
		// Returning end exactly at the last step avoids a small float error from the division
		// below.
		if (count_now == count_max) return end;

		// Linear interpolation from start toward end: start 0, end 10, count_max 4, count_now 1
		// gives 0 - (-10) / 4 * 1 = 2.5.
		return start - (start - end) / count_max * count_now;
	}

	/************/
	/* スクロール関連 */
	/************/
	// 初期化
	protected void InitScroll()
	{
		// Clears the drag anchor, the scroll offset and the inertia together so a new list starts
		// at rest.
		_scrollPosition = Vector2.zero;
		_scrollX = _scrollAddX = 0;
	}

	// スクロール量を直接指定
	protected void SetScrollX(float px, float w)
	{
		// Clamps the offset to the range 0 to w, where w is the largest scrollable amount.
		_scrollX = px;

		if (_scrollX < 0) _scrollX = 0;
		else if (_scrollX > w) _scrollX = w;
	}

	// スクロール量を所得
	protected float GetScrollX()
	{
		// Negated so callers can add it straight to x positions and move content left as the
		// offset grows.
		return (-_scrollX);
	}

	// スクロール処理
	protected void ScrollExec(float w, float h)
	{
		// When not dragging, a new press can start a drag; without a press, any leftover inertia
		// keeps the content gliding.
		if(_isClick == false)
		{
			if(Input.GetMouseButtonDown(0))
			{
				Vector2 position = Lib.MoucePositionToViewPortPoint(Input.mousePosition);
				// A drag only starts when 1 minus the converted y is at most h, which limits
				// scrolling to one band of the screen.
				if(1 - position.y <= h)
				{
					_isClick = true;
					_scrollPosition = Input.mousePosition;
				}
			}
			else
			{
				if(_scrollAddX != 0)
				{
					// Each frame the content moves a tenth of the remaining inertia: with
					// _scrollAddX 0.2, the offset drops by 0.02.
					float withdrawal = _scrollAddX * 0.1f;
					SetScrollX(_scrollX - withdrawal, w);

					// The inertia shrinks by half of that step, about 5 percent per frame, so 0.2
					// becomes 0.19.
					_scrollAddX -= withdrawal * 0.5f;
					// Snaps inertia within ±0.01 to zero so the glide ends instead of shrinking
					// forever.
					if (0.01f >= _scrollAddX && _scrollAddX >= -0.01f) _scrollAddX = 0;
				}
			}
		}
		else
		{
			// The release still applies this frame's movement below, and that last delta becomes
			// the inertia for the glide.
			if(Input.GetMouseButtonUp(0)) _isClick = false;
			Vector2 nowPosition = Input.mousePosition;
			// The pixel difference is converted to viewport units so scrolling speed does not
			// depend on screen resolution.
			Vector2 diff = Lib.MoucePositionToViewPortPoint(nowPosition - _scrollPosition);
			_scrollPosition = nowPosition;
			// Dragging right gives a positive delta, which lowers _scrollX, so GetScrollX rises
			// and content follows the finger.
			_scrollAddX = diff.x;
			SetScrollX(_scrollX - _scrollAddX, w);
		}
	}

	// イベント用アニメーション
	protected void EventAnimation(float px, float py, float pw, float ph, Texture texture, float start_gx, float start_gy, float start_gw, float start_gh, float end_gx, float end_gy, float end_gw, float end_gh, int count, int count_max)
	{
		// These hold the interpolated texture source rectangle (gx, gy, gw, gh), which moves
		// linearly from the start values to the end values over count_max steps while the
		// on-screen rectangle stays fixed.
		float countMaxReceptionGx;
		float countMaxReceptionGy;
		float countMaxReceptionGw;
		float countMaxReceptionGh;

		// 移動開始中
		if (count < count_max)
		{
			// 位置計算
			if (start_gx != end_gx) countMaxReceptionGx = start_gx + (end_gx - start_gx) / count_max * count;
			else countMaxReceptionGx = start_gx;

			if (start_gy != end_gy) countMaxReceptionGy = start_gy + (end_gy - start_gy) / count_max * count;
			else countMaxReceptionGy = start_gy;
			// サイズ計算
			if (start_gw != end_gw) countMaxReceptionGw = start_gw + (end_gw - start_gw) / count_max * count;
			else countMaxReceptionGw = start_gw;

			if (start_gh != end_gh) countMaxReceptionGh = start_gh + (end_gh - start_gh) / count_max * count;
			else countMaxReceptionGh = start_gh;
		}
		// 移動終了
		else
		{
			// Once count reaches count_max, the end rectangle is used as is, so the animation
			// holds its final frame.
			countMaxReceptionGx = end_gx;
			countMaxReceptionGy = end_gy;
			countMaxReceptionGw = end_gw;
			countMaxReceptionGh = end_gh;
		}

		// 描画
		DrawTexture(px, py, pw, ph, texture, countMaxReceptionGx, countMaxReceptionGy, countMaxReceptionGw, countMaxReceptionGh);
	}

	/************/
	/* 戦闘中のステータス関連  */
	/************/
	// ステータスメッセージ開始
	public void StartStatusMessage(StatusMessageType type)
	{
		// Restarts the timer even if the same message is showing. The message expires after 2
		// seconds of scaled time, so it stays frozen while paused.
		_statusMessageType = type;
		_statusMessageTimer = 0;
	}

	// ステータスメッセージ初期化
	protected void InitStatusMessage()
	{
		 // StatusMessageType.None means nothing is shown, and StatusMessageExec skips timing while
		 // it is set.
		 _statusMessageType  = StatusMessageType.None;
		_statusMessageTimer = 0;
	}

	// ステータスメッセージ実行
	protected void StatusMessageExec()
	{
		// 表示中
		if(_statusMessageType != StatusMessageType.None)
		{
			// 経過時間更新
			_statusMessageTimer += Time.deltaTime;
			// ２秒経過で終了
			if(_statusMessageTimer >= 2f) InitStatusMessage();
		}
	}

	// ステータスメッセージ表示
	protected virtual void DrawStatusMessage()
	{
	}

	/************/
	/* カメラ  */
	/************/
	// サブカメラを表示
	public void ShowSubCamera(Vector3 position, Quaternion rotation)
	{
		// Does nothing when no sub camera is assigned; otherwise it turns that camera on and
		// places it.
		if(_subCamera)
		{
			_subCamera.camera.enabled = true;
			_subCamera.transform.position = position;
			_subCamera.transform.rotation = rotation;
		}
	}

	// サブカメラの表示状態か
	public bool IsShowSubCamera()
	{
		// False both when there is no sub camera and when its camera component is disabled.
		if(_subCamera && _subCamera.camera.enabled) return true;

		return false;
	}

	// サブカメラを非表示
	public void HideSubCamera()
	{
		if(_subCamera) _subCamera.camera.enabled = false;
	}

	/************/
	/* 天候  */
	/************/
	// 天候を設定
	protected void SetWeatherType(WeatherType weatherType)
	{
		// カメラ設定
		_mainCamera.SetSkybox(weatherType);
		// The skybox is set first, then the particles are spawned, and the weather type is stored
		// last.
		CreateWeatherParticle(weatherType);

		// 天候
		_weatherType = weatherType;
	}

	// 天候用パーティクル
	protected void CreateWeatherParticle(WeatherType type)
	{
		// パーティクル種別
		ParticleType ptType = ParticleType.None;

		// 差分位置
		Vector3 diffPosition;

		// 天候に合わせて変更
		switch(type)
		{
			// Each particle weather spawns one effect at an offset passed to the generator;
			// snowstorm uses a lower, shifted offset.
			case WeatherType.Rain:
				ptType = ParticleType.Rain;
				diffPosition = new Vector3(0.0f, 50.0f, 0.0f);
				break;

			case WeatherType.Snow:
				ptType = ParticleType.Snow;
				diffPosition = new Vector3(0.0f, 50.0f, 0.0f);
				break;

			case WeatherType.Snowstorm:
				ptType = ParticleType.Snowstorm;
				diffPosition = new Vector3(-10.0f, 25.0f, -20.0f);
				break;

			// Any other weather returns before spawning, so _weatherParticleObj keeps its previous
			// object.
			default:
				return;
		}

		// 生成
		if(ptType != ParticleType.None)
		{
			// 生成
			GameObject partcleObj = _generator.InstantiateParticle(ptType, diffPosition);
			if(partcleObj)
			{
				// Parenting under the stage lets RemoveStageObject destroy the weather effect
				// along with the stage.
				partcleObj.transform.parent = _stageTransform;
				_weatherParticleObj = partcleObj;
			}
		}
	}

	// オブジェクトの生成
	virtual protected void CreateStageObject(List<string[]> stageData)
	{
	}

	// ステージオブジェクトを破棄
	protected void RemoveStageObject()
	{
		// メインカメラの回転を戻す
		Camera.main.transform.rotation = Quaternion.Euler(0, 0, 0);

		// BGMの音高を戻す
		_sound.ResetBgmPitch();

		// カメラエフェクトを戻す
		_mainCamera.ResetCameraEffect();

		// イベントオブジェクトリストをクリア
		_listEventObject.Clear();

		// メンバーリストを破棄
		RemoveMemberAll();

		// ステージオブジェクトを破棄
		foreach(Transform transform in _stageTransform) Destroy(transform.gameObject);

		// 非アクティブなアセットを破棄
		Lib.UnloadUnusedAssets();
	}

	// 指定のゲームオブジェクトを削除
	protected void RemoveStageObjectAtName(string name)
	{
		// ステージオブジェクトを破棄
		foreach(Transform transform in _stageTransform)
		{
			// Every child with a matching name is destroyed, not only the first. Destroy takes
			// effect later in the frame, so iterating the children stays valid.
			if(transform.name == name) Destroy(transform.gameObject);
		}
	}

	// 指定のゲームオブジェクトを削除
	protected void RemoveStageObjectAtTag(string tag)
	{
		// ステージオブジェクトを破棄
		foreach(Transform transform in _stageTransform)
		{
			// Only direct children of the stage are checked, not deeper descendants.
			if(transform.tag == tag) Destroy(transform.gameObject);
		}
	}

	// 海
	protected void CreateSea(Vector3 position)
	{
		// ジェネレータで生成
		GameObject seaObj = _generator.InstantiateSea(position);
		// A null result from the generator is ignored and nothing is parented.
		if(seaObj) seaObj.transform.parent = _stageTransform;
	}

	// 地形配置
	protected void CreateGround(string[] line)
	{
		// Layout fields: [1] ground type as an integer, [2]..[4] position. Missing or malformed
		// fields throw from the direct indexing and parsing.
		GroundType grandType = (GroundType)int.Parse(line[1]);
		float px = float.Parse(line[2]);
		float py = float.Parse(line[3]);
		float pz = float.Parse(line[4]);

		// ジェネレータで生成
		GameObject groundObj = _generator.InstantiateGround(grandType, new Vector3(px, py, pz));
		if(groundObj) groundObj.transform.parent = _stageTransform;
	}

	// メインカメラ配置
	protected void CreateMainCamera(string[] line)
	{
		// Layout fields: [1]..[3] camera position, [4]..[6] Euler rotation in degrees, [7] weather
		// type, which also sets skybox and particles.
		float px = float.Parse(line[1]);
		float py = float.Parse(line[2]);
		float pz = float.Parse(line[3]);

		float rx = float.Parse(line[4]);
		float ry = float.Parse(line[5]);
		float rz = float.Parse(line[6]);

		// 天候
		WeatherType weatherType = (WeatherType)int.Parse(line[7]);

		// カメラの位置と角度を設定
		_mainCamera. SetPosition(new Vector3(px, py, pz));
		_mainCamera.SetRotation(new Vector3(rx, ry, rz));

		// 天候設定
		SetWeatherType(weatherType);
	}

	// 障害物配置
	protected void CreateObstacle(string[] line)
	{
		// Layout fields: [1]..[3] position, [4] respawn flag as True or False text, [5] type count
		// n, then n obstacle types from [6].
		float px = float.Parse(line[1]);
		float py = float.Parse(line[2]);
		float pz = float.Parse(line[3]);

		// リスポーン
		bool isRespawn = bool.Parse(line[4]);

		// 配置オブジェクト種別数
		int typeNum = int.Parse(line[5]);

		// 配置オブジェクト種別
		ObstacleType[] typeArray = new ObstacleType[typeNum];
		for(int i = 0; i < typeNum; i++)
		{
			// The type list begins at field 6, so type i is at index 6 + i.
			int num = 6 + i;

			typeArray[i] = (ObstacleType)(int.Parse(line[num]));
		}

		// リスポーン型
		if(isRespawn)
		{
			// リスポーンオブジェクト生成
			GameObject respawnObj = _generator.InstantiateRespawn(RespawnType.Obstacle, new Vector3(px, py, pz));
			// Respawn obstacles receive the full type list and handle spawning themselves.
			if(respawnObj)
			{
				respawnObj.transform.parent = _stageTransform;

				// 設定
				RespawnObstacle obstacle = respawnObj.GetComponent<RespawnObstacle>();
				if(obstacle)
				{
					for(int i = 0; i < typeNum; i++)
					{
						obstacle.AddObjectType(typeArray[i]);
					}
				}
			}
		}
		// ランダム型
		else
		{
			// Otherwise one type is picked uniformly from the list; an entry of ObstacleType.None
			// leaves that spot empty.
			int ofs = UnityEngine.Random.Range(0, typeNum);
			ObstacleType type = typeArray[ofs];

			if(type != ObstacleType.None)
			{
				// 障害物配置
				GameObject obstacleObj = _generator.InstantiateObstacle(type, new Vector3(px, py, pz));
				if(obstacleObj) obstacleObj.transform.parent = _stageTransform;
			}
		}
	}

	// アイテムボックス配置
	protected void CreateItemBox(string[] line)
	{
		// 座標
		float px = GetStageLayoutFloat(line, 1);
		// The same layout as obstacles, but read through the GetStageLayout helpers, so a missing
		// field becomes 0 or false instead of throwing.
		float py = GetStageLayoutFloat(line, 2);
		float pz = GetStageLayoutFloat(line, 3);

		// リスポーン
		bool isRespawn = GetStageLayoutBool(line, 4);

		// 配置オブジェクト種別数
		int typeNum = GetStageLayoutInt(line, 5);

		// 配置オブジェクト種別
		ItemBoxType[] typeArray = new ItemBoxType[typeNum];
		for(int i = 0; i < typeNum; i++)
		{
			int num = 6+i;
			typeArray[i] = (ItemBoxType)GetStageLayoutInt(line, num);
		}

		// 初期配置
		if(!isRespawn)
		{
			// One box type is chosen at random from the listed types, and the component is told
			// that type after spawning.
			int ofs = UnityEngine.Random.Range(0, typeNum);

			// 生成
			GameObject itemBoxObj = _generator.InstantiateItemBox(typeArray[ofs], new Vector3(px, py, pz));
			if(itemBoxObj)
			{
				itemBoxObj.transform.parent = _stageTransform;
				itemBoxObj.GetComponent<ItemBox>().SetItemBoxType(typeArray[ofs]);
			}
		}
		// リスポーン
		else
		{
			// リスポーンオブジェクト生成
			GameObject respawnObj = _generator.InstantiateRespawn(RespawnType.ItemBox, new Vector3(px, py, pz));
			// The respawn object gets every listed type.
			if(respawnObj)
			{
				respawnObj.transform.parent = _stageTransform;

				// 設定
				RespawnItemBox item = respawnObj.GetComponent<RespawnItemBox>();
				if(item)
				{
					for(int i = 0; i < typeNum; i++)
					{
						item.AddObjectType(typeArray[i]);
					}
				}
			}
		}
	}

	// 背景配置
	protected void CreateBackGround(string[] line)
	{
		// Layout fields: [1] background type, [2]..[4] position, [5]..[7] local scale. A missing
		// scale field becomes 0 through the helper.
		BackGroundType backGroundType = (BackGroundType)int.Parse(line[1]);
		float px = GetStageLayoutFloat(line, 2);
		float py = GetStageLayoutFloat(line, 3);
		float pz = GetStageLayoutFloat(line, 4);
		float sx = GetStageLayoutFloat(line, 5);
		float sy = GetStageLayoutFloat(line, 6);
		float sz = GetStageLayoutFloat(line, 7);
		// ジェネレータで生成
		GameObject backGround = _generator.InstantiateBackGround(backGroundType, new Vector3(px, py, pz));
		if(backGround)
		{
			backGround.transform.parent = _stageTransform;
			// The scale is set after parenting, so it is relative to the stage transform.
			backGround.transform.localScale = new Vector3(sx, sy, sz);
		}
	}

	// 個別データ
	virtual protected void CreateData(string[] line)
	{
	}

	/************/
	/* メンバー管理関連  */
	/************/
	// メンバーにAIを付与
	public void SetMemberAI(GameObject characterObj, AIPerformance aiPerformance)
	{
		// 索敵オブジェクトを生成
		GameObject searchViewObj = _generator.InstantiateSearchView();
		// The AI is attached only when the search-view object is created.
		if(searchViewObj)
		{
			// The search view is a child centered on the character, so it moves with it.
			searchViewObj.transform.parent = characterObj.transform;
			searchViewObj.transform.localPosition = Vector3.zero;

			// 索敵の設定
			SearchView searchView = searchViewObj.GetComponent<SearchView>();
			if(searchView) searchView.InitSearchView(characterObj);

			// 追加
			AI ai = characterObj.AddComponent<AI>();
			// The AI and the character are linked both ways, and the character must have a
			// Character component here.
			if(ai)
			{
				// 誰に所属するのか
				ai.SetCharacterObj(characterObj);

				// 性能を設定
				ai.SetPerformance(aiPerformance);

				// キャラクターに登録
				Character character = characterObj.GetComponent<Character>();
				character._AI = ai;

				// Personality is derived from the character type, so SetCharacterType must have
				// run on the character already.
				ai.SetPersonality(character.GetCharacterType());

				// 索敵へのリンク
				ai._searchView = searchView;
			}
		}
	}

	// イベントオブジェクト
	protected virtual void CreateEventObject(string[] line)
	{
	}

	// イベントオブジェクト所得
	protected EventObject GetEventObject(EventObjectType type)
	{
		// Returns the first event object of the given type, or null if none.
		foreach(EventObject obj in _listEventObject)
		{
			if(type == obj.GetEventObjectType()) return obj;
		}

		return null;
	}

	// 汎用変換
	protected int GetStageLayoutInt(string[] line, int ofs)
	{
		// Indices outside the array yield 0 rather than throwing; text that does not parse still
		// throws.
		if(ofs >= 0 && ofs < line.Length) return int.Parse(line[ofs]);

		return 0;
	}
	protected float GetStageLayoutFloat(string[] line, int ofs)
	{
		if(ofs >= 0 && ofs < line.Length) return float.Parse(line[ofs]);

		return 0;
	}
	protected bool GetStageLayoutBool(string[] line, int ofs)
	{
		if(ofs >= 0 && ofs < line.Length) return bool.Parse(line[ofs]);

		return false;
	}


	// PlayerObjectをリストに記録
	public void AddMember(GameObject characterObj)
	{
		// Null or destroyed objects are not added.
		if(characterObj) _listMember.Add(characterObj);
	}

	// メンバーリストを破棄
	protected void RemoveMemberAll()
	{
		foreach(GameObject memberObj in _listMember)
		{
			Destroy(memberObj);
		}

		// The list is emptied after destroying, so later lookups see no stale entries.
		_listMember.Clear();
	}

	// 生存中のメンバー数を所得
	public int GetMemberNum()
	{
		int num = 0;
		foreach(GameObject memberObj in _listMember)
		{
			Character character = memberObj.GetComponent<Character>();
			// Counts members not in the Death state; each member must have a Character component.
			if(character.GetState() != CharacterState.Death) num++;
		}

		return num;
	}

	// プレイヤーオブジェクトを所得
	public GameObject GetPlayerObj()
	{
		foreach(GameObject obj in _listMember)
		{
			// Destroyed entries are skipped, and the first Character reporting IsPlayer wins.
			if(obj)
			{
				Character character = obj.GetComponent<Character>();
				if(character)
				{
					if(character.IsPlayer()) return obj;
				}
			}
		}

		return null;
	}

    // ボスオブジェクトを所得
	public GameObject GetBossObj()
	{
		foreach(GameObject obj in _listMember)
		{
			if(obj)
			{
				Character character = obj.GetComponent<Character>();
				if(character)
				{
					if(character.IsBoss()) return obj;
				}
			}
		}

		return null;
	}

    // 指定メンバーのオブジェクトを取得
	public GameObject GetMemberObj(int ofs)
	{
		// Returns null for out-of-range indices, including any index on an empty list.
		if(ofs >= 0 && ofs < _listMember.Count) return _listMember[ofs];

		return null;
	}

	// 指定メンバーのCharacterを取得
	public Character GetMemberCharacter(int ofs)
	{
		if(ofs >= 0 && ofs < _listMember.Count)
		{
			GameObject memberObj = _listMember[ofs];		
			if(memberObj) return memberObj.GetComponent<Character>();
		}

		return null;
	}

	// 指定メンバーのオブジェクトを所得
	public GameObject GetMemberCharacterObj(CharacterType characterType)
	{
		foreach(GameObject memberObj in _listMember)
		{
			// Returns the first member whose character type matches.
			Character character = memberObj.GetComponent<Character>();
			if(character.GetCharacterType() == characterType) return memberObj;
		}

		return null;
	}

    // プレイヤーのCharacter
    public Character GetPlayerCharacter()
    {
		GameObject obj = GetPlayerObj();
		if(obj) return obj.GetComponent<Character>();

		return null;
    }

    // ボスのCharacter
    public Character GetBossCharacter()
    {
		GameObject obj = GetBossObj();
		if(obj) return obj.GetComponent<Character>();

		return null;
    }
	
	// プレイヤーキャラクタの種別を設定
	public void SetPlayerCharacterType(CharacterType type)
	{
		_playerCharacterType = type;
	}

	// プレイヤーキャラクタ識別子を所得
	public CharacterType GetPlayerCharacterType()
	{
		return _playerCharacterType;
	}

	// ランダムでCharacterTypeを設定
	public CharacterType GetRandomCharacterType()
	{
		CharacterType type = CharacterType.None;

		// 対象外が選択された場合は再取得
		do
		{
			// Range(1, 11) yields integers 1 to 10; a pick equal to the player's type is rerolled.
			type = (CharacterType)(UnityEngine.Random.Range(1, 11));

			// プレイヤーキャラクタは除く
			if(type == GetPlayerCharacterType()) type = CharacterType.None;
		}
		while(type == CharacterType.None);

		return type;
	}

	/************/
	/* ロックオン  */
	/************/
	// ロックオン対象を所得
	public GameObject GetLockOnObj()
	{
		return _lockOnObj;
	}

	// ロックオン対象を設定
	public void SetLockOnObj(GameObject go)
	{
		_lockOnObj = go;
		// Each new target restarts the lock-on animation count at 30.
		_lockOnAnimationCount = 30;
	}

	// ロックオンしている対象を破棄
	public void ResetLockOnObj()
	{
		_lockOnObj = null;
	}

	/************/
	/* 計画中  */
	/************/
	// タイムスケールを設定
	public void SetTimeScale(float timeScale)
	{
		Time.timeScale = timeScale;
	}

	// ポーズ状態を設定
	public void SetPause(bool yesno)
	{
		// Pausing sets the time scale to 0; unpausing always restores 1, discarding any custom
		// value from SetTimeScale.
		if(!yesno) Time.timeScale = 1;
		else Time.timeScale = 0;
	}

	// ポーズ状態を所得
	public bool IsPause()
	{
		// Only a scale of exactly 0 counts as paused, so slow motion is not pause.
		if(Time.timeScale == 0) return true;

		return false;
	}

	// セーブデータ初期化
	protected virtual void InitSaveData()
	{
		// 初期化処理をしていないか
		if(!LoadDataBool(SaveDataType.EndInit))
		{
			// EndInit is written last, so these defaults are applied once, on the first run with
			// no saved flag.
			SaveDataBool(SaveDataType.Mute, false);
			SaveDataBool(SaveDataType.EndTutorial, false);
			SaveDataBool(SaveDataType.EndInit, true);
		}
	}

	// データをセーブ
	public void SaveDataBool(SaveDataType type, bool yesno)
	{
		if(type.IsBool())
		{
			// Booleans are stored as the text of bool.ToString, and only types reporting IsBool
			// are written.
			PlayerPrefs.SetString(type.ToString(), yesno.ToString());
		}
	}
	public void SaveDataInt(SaveDataType type, int num)
	{
		if(type.IsInt())
		{
			PlayerPrefs.SetInt(type.ToString(), num);
		}
	}

	// データをロード
	public bool LoadDataBool(SaveDataType type)
	{
		// true or false
		if(type.IsBool())
		{
			bool bResult;

			// A missing key or text that does not parse leaves bResult false, so unset flags read
			// as false.
			Boolean.TryParse(PlayerPrefs.GetString(type.ToString()), out bResult );
			return bResult;
		}

		return false;
	}
	// 数値
	public int LoadDataInt(SaveDataType type)
	{
		if(type.IsInt())
		{
			// A missing key reads as 0.
			return PlayerPrefs.GetInt(type.ToString());
		}

		return 0;
	}

	// 各モード管理
	public void SetGameMode(GameMode mode)
	{
		_gameMode = mode;
	}
	public GameMode GetGameMode()
	{
		return _gameMode;
	}
	// 状態用
	public void SetGameModeState(int state)
	{
		_gameModeState = state;
	}
	public int GetGameModeState()
	{
		return _gameModeState;
	}

	// フェーズ
	public int GetPhase()
	{
		return (_phase);
	}

	// スコア
	virtual protected int GetScoreMax()
	{
		return 0;
	}
	protected void SetScore(int num)
	{
		// Clamps to the range 0 to GetScoreMax(). The base maximum is 0, so the score stays 0
		// unless a subclass overrides it.
		if(num > GetScoreMax()) num = GetScoreMax();
		else if(num < 0) num = 0;

		_score = num;
	}
	protected int GetScore()
	{
		return (_score);
	}

	// 加算
	public virtual void AddScore(int score)
	{
		// 加算
		SetScore(_score + score);
	}

	// 経過時間を所得
	public float GetTimer()
	{
		return _timer;
	}

	/************/
	/* サウンド関連  */
	/************/

	// 聴覚の位置を更新
	protected void UpdateAudioListener()
	{
		GameMode mode = GetGameMode();
		// In battle and tutorial, sound follows the player, and if there is no player it keeps its
		// last position. Other modes pin it to the origin.
		if(mode == GameMode.Battle || mode == GameMode.Tutorial)
		{
			// プレイヤーの位置を所得
			GameObject obj = GetPlayerObj();
			if(obj) _sound.SetPosition(obj.transform.position);
		}
		else
		{
			_sound.SetPosition(Vector3.zero);
		}
	}

	/************/
	/* GUI関連  */
	/************/
	// フレームレート
	protected void DrawFPS()
	{
		GUI.contentColor = Color.black;
		// The value is 1 divided by the last frame time, an instantaneous rate rather than an
		// average.
		GUI.Label(new Rect(Screen.width - 100, Screen.height - 60, 100, 30), "FPS : " + (1 / Time.deltaTime));
	}

	// 表示フィールド内に座標が収まっているか
	public bool IsInScreen(float px, float py, float pw, float ph)
	{
		// A zero or negative size is never drawn.
		if(pw <= 0 || ph <= 0) return false;

		// Allows a margin of one width or height beyond each edge, so partly visible items still
		// draw: px -0.05 with pw 0.1 passes.
		if(px >= (0 - pw) && px <= (1 + pw) && py >= (0 - ph) && py <= (1 + ph)) return true;

		return false;
	}

	// テクスチャを表示
	public void DrawTexture(float px, float py, float pw, float ph, Texture texture, float gx, float gy, float gw, float gh, Color color)
	{
		// 表示フィールド内に座標が収まっているか
		if(IsInScreen(px, py, pw, ph) == false) return;

		Vector2 lt = Camera.main.ViewportToScreenPoint(new Vector2(px, py));
		// Width and height are converted the same way as the corner, so pw and ph are fractions of
		// the screen size.
		Vector2 rb = Camera.main.ViewportToScreenPoint(new Vector2(pw, ph));

		if(texture != null)
		{
			Rect position = new Rect(lt.x, lt.y, rb.x, rb.y);
			// The source rectangle's y is flipped because texture coordinates start at the bottom:
			// gy 0, gh 0.25 gives y 0.75.
			Rect source   = new Rect(gx, 1 - (gy + gh), gw, gh);

			// Drawing only in the repaint event keeps OnGUI's layout and input passes from drawing
			// the texture again.
			if(Event.current.type.Equals(EventType.Repaint))
				{
				Graphics.DrawTexture(position, texture, source, 0, 0, 0, 0, color, null);
			}

		}
	}

	public void DrawTexture(float px, float py, float pw, float ph, Texture texture, float gx, float gy, float gw, float gh)
	{
		// These overloads fill in Def.ColorDefault and/or the full-texture source rectangle (0, 0,
		// 1, 1).
		DrawTexture(px, py, pw, ph, texture, gx, gy, gw, gh, Def.ColorDefault);
	}

	public void DrawTexture(float px, float py, float pw, float ph, Texture texture, Color color)
	{
		DrawTexture(px, py, pw, ph, texture, 0f, 0.0f, 1.0f, 1.0f, color);
	}

	public void DrawTexture(float px, float py, float pw, float ph, Texture texture)
	{
		DrawTexture(px, py, pw, ph, texture, 0.0f, 0.0f, 1.0f, 1.0f, Def.ColorDefault);
	}

	// 指定した行数・列数でテクスチャを配置
	protected void DrawTextureTile(float px, float py, float pw, float ph, Texture texture, int row, int col)
	{
		for(int i = 0; i < row; i++)
		{
			for(int j = 0; j < col; j++)
			{
				// Tiles left to right by column and top to bottom by row, each tile pw by ph: row
				// 2, col 3 draws six.
				DrawTexture(px + j * pw, py + i * ph, pw, ph, texture);
			}
		}
	}

	// ボタンの表示（通常
	public bool DrawButton(float px, float py, float pw, float ph, Texture tex_normal, Texture tex_active, bool isRepeat)
	{
		// 表示フィールド内に座標が収まっているか
		if(IsInScreen(px, py, pw, ph) == false) return false;

		Vector2 lt = Camera.main.ViewportToScreenPoint(new Vector2(px, py));
		Vector2 rb = Camera.main.ViewportToScreenPoint(new Vector2(pw, ph));

		GUIStyle style = GUIStyle.none;
		Rect rect = new Rect(lt.x, lt.y, rb.x, rb.y);

		if(isRepeat == false)
		{
			// In single-press mode, the normal image is drawn manually and the style shows only
			// the pressed texture.
			style.normal.background = null;
			style.active.background = (Texture2D)tex_active;

			// noneの場合があるため注意
			if(tex_normal) DrawTexture(px, py, pw, ph, tex_normal);

			// Returns true on the frame the click is released over the button.
			return GUI.Button(rect, null as Texture, style);
		}
		else
		{
			// In repeat mode, both images come from the style, and RepeatButton returns true every
			// frame it is held.
			style.normal.background = (Texture2D)tex_normal;
			style.active.background = (Texture2D)tex_active;

			return GUI.RepeatButton(rect, null as Texture, style);
		}
	}

	// ボタンの表示（テキスト
	public bool DrawTextButton(float px, float py, float pw, float ph, string text)
	{
		// Unlike DrawButton, this button has no on-screen check and always draws.
		Vector2 lt = Camera.main.ViewportToScreenPoint(new Vector2(px, py));
		Vector2 rb = Camera.main.ViewportToScreenPoint(new Vector2(pw, ph));

		Rect rect = new Rect(lt.x, lt.y, rb.x, rb.y);

		return GUI.Button(rect, text);
	}

	// 移動反復演算
	public Vector2 MoveAnimation(float start_x, float start_y, float end_x, float end_y, int count_max)
	{
		int midpoint	= count_max / 2;
		// _animationCount drives a repeating cycle of count_max steps.
		int count_now	= (_animationCount%count_max);

		float diff_x	= end_x - start_x;
		float diff_y	= end_y - start_y;

		float result_x;
		float result_y;

		result_x = result_y = 0;

		if(start_x != end_x)
		{
			// Returns an offset from 0 rather than an absolute position, forming a triangle wave:
			// with count_max 60 and count 45, the offset is diff - diff / 30 * 15, which is half
			// of diff.
			if(count_now < midpoint) result_x = (diff_x / midpoint) * (count_now);
			else result_x = diff_x - (diff_x / midpoint) * (count_now - midpoint);
		}

		if(start_y != end_y)
		{
			if(count_now < midpoint) result_y = (diff_y / midpoint) * (count_now);
			else result_y = diff_y - (diff_y / midpoint) * (count_now - midpoint);
		}
		return new Vector2(result_x, result_y);
	}

	// 拡大反復演算
	public Vector2 ScaleUpAnimation(float pw, float ph, int count_max, float scale)
	{
		int midpoint	= count_max / 2;
		int count_now	= (_animationCount%count_max);

		// The x growth is pw times scale and the y growth is ph times scale; both rise to their
		// peaks at the midpoint and fall back to 0.
		float ph_add	= pw * scale;
		float pw_add	= ph * scale;

		float x;
		float y;

		if(count_now < midpoint)
		{
			x = (ph_add / midpoint) * (count_now);
			y = (pw_add / midpoint) * (count_now);
		}
		else
		{
			x = ph_add - (ph_add / midpoint) * (count_now - midpoint);
			y = pw_add - (pw_add / midpoint) * (count_now - midpoint);
		}
		return new Vector2(x, y);
	}

	// 拡大反復演算（簡易版
	public Vector2 ScaleUpAnimation(float pw, float ph)
	{
		// The default is a 60-step cycle peaking at 20 percent of the size.
		return ScaleUpAnimation(pw, ph, 60, 0.2f);
	}

	// x桁になるまで左に空白を詰めて返却
	public string SpacePaddingToLeft(string s, int digit)
	{
		if(digit > 0)
		{
			// Adds spaces on the left until the length reaches digit: "42" with 5 becomes "   42".
			// Longer strings are unchanged.
			while(s.Length < digit)
			{
				s = " " + s;
			}
		}

		return s;
	}

	// 桜吹雪
	public void DrawPytal()
	{
		// Cycles through three sprite frames, changing every 20 counts.
		int animation	= (_animationCount/20)%3;

		float alpha	= 0.5f;

		int waitTime = 90;
		if (_animationCount >= waitTime)
		{
			// 差分算出
			int diff = _animationCount - waitTime;
			// Alpha stays at 0.5 until count 90, then fades to 0 at count 180: at 135, it is 0.5 -
			// 0.5 / 90 * 45 = 0.25.
			int max  = 180 - waitTime;

			// α値減算
			alpha -= 0.5f / max * diff;
		}

		for(int i=1; i<=20; i++)
		{
			PytalType	type;
			float		x;
			float		y;
			float		w;
			float		h;

			switch(i)
			{
				case 1:		type = PytalType.Red;		x = 0.0333f;		y = 0.1000f;		w = 0.0667f;	h = 0.1000f;		break;
				case 2:		type = PytalType.Red;		x = 0.3000f;		y = 0.1500f;		w = 0.0667f;	h = 0.1000f;		break;
				case 3:		type = PytalType.Red;		x = 0.6883f;		y = -0.250f;		w = 0.0667f;	h = 0.1000f;		break;
				case 4:		type = PytalType.Yellow;	x = 0.0000f;		y = -0.500f;		w = 0.0667f;	h = 0.1000f;		break;
				case 5:		type = PytalType.Yellow;	x = 0.5883f;		y = 0.0000f;		w = 0.0667f;	h = 0.1000f;		break;
				case 6:		type = PytalType.Yellow;	x = 0.9333f;		y = 0.1000f;		w = 0.0667f;	h = 0.1000f;		break;
				case 7:		type = PytalType.Green;		x = 0.3667f;		y = -0.100f;		w = 0.0667f;	h = 0.1000f;		break;
				case 8:		type = PytalType.Green;		x = 0.7333f;		y = -0.050f;		w = 0.0667f;	h = 0.1000f;		break;
				case 9:		type = PytalType.Green;		x = 0.8000f;		y = -0.550f;		w = 0.0667f;	h = 0.1000f;		break;
				case 10:	type = PytalType.Blue;		x = 0.6167f;		y = -0.450f;		w = 0.0667f;	h = 0.1000f;		break;
				case 11:	type = PytalType.Blue;		x = 0.1500f;		y = -0.050f;		w = 0.0667f;	h = 0.1000f;		break;
				case 12:	type = PytalType.Blue;		x = 0.2833f;		y = -0.500f;		w = 0.0667f;	h = 0.1000f;		break;
				case 13:	type = PytalType.Red;		x = 0.9000f;		y = -0.100f;		w = 0.0834f;	h = 0.1250f;		break;
				case 14:	type = PytalType.Yellow;	x = 0.2333f;		y = -0.200f;		w = 0.0834f;	h = 0.1250f;		break;
				case 15:	type = PytalType.Green;		x = 0.5500f;		y = -0.200f;		w = 0.0834f;	h = 0.1250f;		break;
				case 16:	type = PytalType.Blue;		x = 0.0667f;		y = -0.250f;		w = 0.0834f;	h = 0.1250f;		break;
				case 17:	type = PytalType.Red;		x = 0.4667f;		y = -0.350f;		w = 0.1000f;	h = 0.1500f;		break;
				case 18:	type = PytalType.Yellow;	x = 0.4000f;		y = -0.550f;		w = 0.1000f;	h = 0.1500f;		break;
				case 19:	type = PytalType.Green;		x = 0.1833f;		y = -0.400f;		w = 0.1000f;	h = 0.1500f;		break;
				case 20:	type = PytalType.Blue;		x = 0.8333f;		y = -0.350f;		w = 0.1000f;	h = 0.1500f;		break;

				default:
					return;
			}
			// Petals fall at five speeds by index: i 3 at count 100 moves 4 * 0.0015 * 100 = 0.6,
			// taking y from -0.25 to 0.35.
			y += (i%5+1) * 0.0015f * _animationCount;

			// 表示範囲内
			if(y >= 0)
			{
				DrawPytalTexture(x, y, w, h, type, animation, alpha);
			}
		}
	}
	/// <summary>
	/// Does nothing here; subclasses supply the textures for each petal color and frame.
	/// </summary>
	protected virtual void DrawPytalTexture(float x, float y, float w, float h, PytalType type, int animation, float alpha)
	{
	}
}

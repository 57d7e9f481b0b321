/*
 * Runs one edition of the game on top of GameController. GameInit loads course data, the mute
 * setting and the saved golden-fish stock, GameExec advances the battle clocks, and GameGUI hands
 * each GUI pass to the title, tutorial, battle or result handler picked by the current game mode
 * and its integer sub-state. The Set...Mode methods switch mode and sub-state, reset some of the
 * shared _timer, _phase and _animationCount counters, and set camera, pause, music and ads. The
 * matching Draw methods both render immediate-mode images and buttons and advance phases when
 * those counters reach their thresholds. CreateStage clears the old objects, records the stage,
 * reads its text layout and course data, and passes each layout row to the creators for sea,
 * ground, members, obstacles, items and cameras. Stars, high scores, play counts, advice flags and
 * the purchased fish persist through the base save helpers and PlayerPrefs, and many of these
 * saves also submit leaderboard or achievement progress.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Uses inherited members such as _score, _timer, _phase, _animationCount, _nowPage, _sound,
/// _mainCamera and _listMember, so the order in which the Set and Draw methods run decides what the
/// next frame shows.
/// </summary>
public class GameSuv : GameController
{	
	// ====================================
	// protected function
	// ====================================
	protected CourseData 		_courseData;
	/// <summary>
	/// Current stage; normally changed through SetStage, but DrawRest writes it directly so that
	/// GoNextStage steps on from the course stage that came before the rest stop.
	/// </summary>
	protected StageSuv			_stage;
	/// <summary>
	/// Selected difficulty; used as an integer offset for save keys and images (StageOffsetEasy +
	/// value, ModeEasy + value), so its order must match those enums.
	/// </summary>
	protected DifficultType 	_difficultType;
	
	//　ステージ情報
	private int _excellentScore; // 星３つで獲得出来る必要スコア
	
	// 購入状態
	private PurchaseState		_purchaseState;
	
	// ゴールデンフィッシュ
	private int						_goldenFishNum;
	/// <summary>
	/// Moves from None to Using in SetUsingGoldenFish (persisted), then to Used in
	/// SetUsedGoldenFish (persisted flag cleared), and back to None in RemoveStage or on entering
	/// results; IsGoldenPenguin treats Using and Used alike.
	/// </summary>
	private GoldenFishState _goldenFishState;
	// タイトルメニュー開閉処理
	private bool 				_isOpenTitleMenuLeft;
	/// <summary>
	/// Open flags flip when the left or right popup button is tapped and give the direction the
	/// matching animation count moves.
	/// </summary>
	private bool 				_isOpenTitleMenuRight;
	/// <summary>
	/// Counts run from 0 (closed) to 20 (open), one step per draw call, and set both the slide
	/// position and the window height of each popup panel.
	/// </summary>
	private int 				_titleMenuLeftAnimationCount;
	private int 				_titleMenuRightAnimationCount;
	// バトル時間
	private float 				_battleTime;
	/// <summary>
	/// _battleTime counts down from _battleTimeMax during BattleNow, and _battleTimeHurry is the
	/// rounded-up time at or below which the hurry display starts; all three stay zero on stages
	/// without course data.
	/// </summary>
	private float 				_battleTimeMax;
	private float 				_battleTimeHurry;
	// プレイモード
	private bool				_isDebug;
	/// <summary>
	/// When true, StageSelect draws the practice grid, GoNextStage wraps within the 15 practice
	/// stages and a SKILL button appears in battle; reaching difficulty select clears it.
	/// </summary>
	private bool 				_isPractice;


	// ====================================
	// public function
	// ====================================
	// コンストラクタ
	public GameSuv():base()
	{

	}

	// エディション取得
	public override Edition GetEdition()
	{
		return Edition.Suv;
	}

	// ====================================
	// game life cycle
	// ====================================
	// 構築動作
	protected override void GameInit()
	{
		base.GameInit();
		
		// コースデータ生成
		_courseData = gameObject.GetComponent<CourseData>();
		// CreateCourceData must run here, before any CreateStage call reads excellent scores or
		// time limits from the table.
		_courseData.CreateCourceData();
		
		// ミュート
		SetMute(IsMute());
		
		// 入手したゴールデンフィッシュ数
		if(!LoadDataBool(SaveDataType.GoldenFishNumInit))
		{
			// First launch only: the GoldenFishNumInit flag turns the gift of three fish into a
			// one-time write, so later launches keep whatever stock was saved.
			SaveDataInt(SaveDataType.GoldenFishNum, 3);
			SaveDataBool(SaveDataType.GoldenFishNumInit, true);
		}
		// Cache of the saved stock; SetGoldenFishNum writes the cache and the save together, which
		// keeps the two in step.
		_goldenFishNum = LoadDataInt(SaveDataType.GoldenFishNum);
		// A fish activated before the app last closed comes back as Using, because in this class
		// the saved flag is cleared only when SetUsedGoldenFish runs.
		if(LoadDataBool(SaveDataType.IsUseGoldenFish))
		{
			_goldenFishState = GoldenFishState.Using;
		}
	}
	
	// ゲーム実行直前に行う動作
	protected override void GameStart()
	{
		base.GameStart();
	
		// With _isDebug set, the logo sequence is skipped and the title menu opens directly.
		if(_isDebug)
		{
			SetTitleMode(TitleState.TitleMenu);
		}
		else
		{
			SetTitleMode(TitleState.Logo);
		}
	}
	
	// 動作更新
	protected override void GameExec()
	{
		base.GameExec();

		// Battle timing runs here rather than in the GUI pass. BattleNow drains the clock by
		// Time.deltaTime, and BattleStart advances the intro timer that DrawBattleStart compares
		// with _battleStartTimerMax.
		if(GetGameMode() == GameMode.Battle)
		{
			// モードにより更新動作を分岐
			BattleState state = (BattleState)GetGameModeState();
			switch(state)
			{
				case BattleState.BattleNow:
					CountBattleTime();
					break;
				case BattleState.BattleStart:
					_battleStartTimer += Time.deltaTime;
					break;
			}
		}
	}
	
	// GUI描画
	protected override void GameGUI()
	{
		// After base drawing, the mode handler both draws and may switch modes. Each handler reads
		// the state once at its start, so a switch shows from the next call. _animationCount then
		// rises by one per GameGUI call, so every count threshold in this class (35, 150, 200 …)
		// is measured in these calls.
		base.GameGUI();
	
		// モード毎のメソッド
		switch(GetGameMode())
		{
		case GameMode.Title:
			TitleMode();
			break;
		case GameMode.Tutorial:
			TutorialMode();
			break;
		case GameMode.Battle:
			BattleMode();
			break;
		case GameMode.Result:
			ResultMode();
			break;
		}
		
		// アニメーション用カウント
		_animationCount++;
	}

	// ====================================
	// override function
	// ====================================
	// ステージ生成
	protected override void CreateStageObject(List<string[]> stageData)
	{
		// A missing layout leaves the stage empty; CreateStage only calls here with non-null data.
		if(stageData == null)
		{
			return;
		}
		
		// サブカメラ生成
		_subCamera = _generator.InstantiateCamera(CameraType.Sub);
		// Parenting under _stageTransform groups the sub camera with the other stage objects.
		_subCamera.transform.parent = _stageTransform;

		int objectId;
		
		// Each row is a string array whose first column is the object id; rows whose id does not
		// parse as an integer, such as headers or blank lines, are skipped.
		foreach(string[] line in stageData)
		{
			// オブジェクトID
			if(!int.TryParse(line[0], out objectId))
			{
				continue;
			}
	
			// オブジェクト生成
			SuvStageObjectID suvId = (SuvStageObjectID)objectId;
			// An id outside the handled set ends the whole loop through return, so no rows after
			// it are built.
			switch(suvId)
			{
			// ゲーム
			case SuvStageObjectID.Ground:
				// 海を生成
				CreateSea(Vector3.zero);
				
				// 島を生成
				CreateGround(line);
				break;
			case SuvStageObjectID.Member:
				CreateMember(line);
				break;
			case SuvStageObjectID.Obstacle:
				CreateObstacle(line);
				break;
			case SuvStageObjectID.ItemBox:
				CreateItemBox(line);
				break;
			// 背景
			case SuvStageObjectID.BackGround:
				CreateBackGround(line);
				break;
			case SuvStageObjectID.MainCamera:
				CreateMainCamera(line);
				break;
			default:
				return;
			}
		}
	}
	
	// キャラクター生成
	protected CharacterSuv CreateCharacter(
		int characterID,
		GameObject characterObj,
		GroupType groupType,
		int statusCorrect,
		int smashCorrect
	)
	{
		// Returns null when the object is missing or the component cannot be added. InitCharacter
		// sets the group and id before InitCharacterStatus applies the status and smash
		// corrections.
		if(characterObj)
		{
			CharacterSuv character = characterObj.AddComponent<CharacterSuv>();
			if(character)
			{
				// 初期化実行
				character.InitCharacter(groupType, characterID);
				character.InitCharacterStatus(statusCorrect, smashCorrect);

				return character;
			}
		}
	
		return null;
	}
	
	// メンバー生成
	protected void CreateMember(string[] line)
	{
		// Columns: 1 group, 2 character id, 3–5 position, 6 status correction, 8 AI behaviour, 9
		// smash correction; column 7 is not read. int.Parse and float.Parse throw FormatException
		// on a malformed cell, unlike the tolerant id check in CreateStageObject, and only groups
		// strictly between None and Count are built.
		GroupType groupType = (GroupType)int.Parse(line[1]);
		int characterID = int.Parse(line[2]);
		float x = float.Parse(line[3]);
		float y = float.Parse(line[4]);
		float z = float.Parse(line[5]);
		int statusCorrect = int.Parse(line[6]);
		AIPerformance aiMotion = (AIPerformance)GetStageLayoutInt(line, 8);
		int smashCorrect = GetStageLayoutInt(line, 9);
		
		// プレイヤーか敵のみ生成
		if(groupType > GroupType.None && groupType < GroupType.Count)
		{
			// グループコンテナ
			GameObject container = GameObject.Find("Member");
			// Members need a scene object named Member as their parent; without it the row is
			// parsed but nothing is created.
			if(!container)
			{
				return;
			}
			
			// オブジェクト生成
			GameObject characterObj = _generator.InstantiateCharacterObj(new Vector3(x, y, z));
			if(characterObj)
			{
				characterObj.transform.parent = container.transform;
				
				// キャラクタースクリプト生成
				CharacterSuv character = CreateCharacter(
					characterID,
					characterObj,
					groupType,
					statusCorrect,
					smashCorrect
				);
				// Blue becomes the player only outside the demo stage; on the title demo every
				// member, Blue included, gets AI and the Boss attribute.
				if(character)
				{
					// プレイヤーチームか敵チームか
					if(groupType == GroupType.Blue && !_isDemo)
					{
						// プレイヤースクリプト
						PlayerController player = characterObj.AddComponent<PlayerController>();
						player.SetCharacterObj(characterObj);
						character.SetAttribute(CharacterAttribute.Player);
					}
					else
					{
						// AI生成
						SetMemberAI(characterObj, aiMotion);
						character.SetAttribute(CharacterAttribute.Boss);
					}
				}
			}
		}
	}
	
	// ステージ生成
	protected void CreateStage(StageSuv stage)
	{
		// 現在のオブジェクト破棄
		RemoveStage();
	
		// ステージセット
		SetStage(stage);
		
		// ステージデータ取得
		List<string[]> stageData = GetStageData(stage);
		
		// ステージオブジェクト生成
		if(stageData != null)
		{
			// 説明無しコースはコースデータから取得
			if(_stage >= StageSuv.Stage_1 && _stage <= StageSuv.Stage_32)
			{
				// Only stages in the Stage_1..Stage_32 range load an excellent score and a time
				// limit. Other stages keep the zeros written by RemoveStage, so their clock never
				// counts down and GetStarNum returns 0 for them.
				GetCourseData();
			}
			
			// The old objects are removed and the stage recorded before the layout is read, so a
			// failed read still leaves the previous stage cleared and _stage updated.
			CreateStageObject(stageData);
		}
	}
	
	// ステージ破棄
	protected void RemoveStage()
	{
		// Resets per-stage state: weather back to sunny, score and targets to 0, and a fish spent
		// in the last match (Used) back to None so the use button can appear again; a fish still
		// Using carries over.
		RemoveStageObject();
		SetWeatherType(WeatherType.Sunny);
		
		// ステージ変化
		_score = _excellentScore = 0;
		_battleTime = _battleTimeHurry = _battleTimeMax = 0;
		if(_goldenFishState == GoldenFishState.Used)
		{
			_goldenFishState = GoldenFishState.None;
		}
	}
	
	// ステージデータ取得
	protected List<string[]> GetStageData(StageSuv stage)
	{
		string file;
		// Demo, rest and practice layouts have one file each; every other stage picks its file by
		// player character and difficulty.
		if (stage == StageSuv.Demo_Title_1 || stage==StageSuv.Rest_8 || stage==StageSuv.Rest_16 || stage==StageSuv.Rest_24 || (stage >= StageSuv.Practice_1 && stage <= StageSuv.Practice_15))
		{
			file = stage.GetStageFilePath();
		}
		else
		{
			// 選択したキャラクター・難易度によってファイル変更
			file = stage.GetStageFilePath(GetPlayerCharacterType(), _difficultType);
		}
		
		List<string[]> data = Lib.GetTextData(file);
		
		// A null result is only logged; callers must handle it, and CreateStage does so by
		// building nothing.
		if(data == null)
		{
			print("Create stage error: " + file);
		}
		
		return data;
	}
	
	// ステージ設定
	protected void SetStage(StageSuv stage)
	{
		// Setting the same stage again does nothing, so a replay rewrites neither the scroll
		// offset nor the demo flag.
		if(_stage != stage)
		{
			_stage = stage;
			// SaveStageOffset ignores stages outside Stage_1..Stage_32, so the stage-select scroll
			// position only follows course stages.
			SaveStageOffset(_stage, _difficultType);	// ステージオフセット保存
			
			// _isDemo is what keeps the Blue member from becoming the player in CreateMember.
			if(stage == StageSuv.Demo_Title_1)
			{
				_isDemo = true;
			}
			else
			{
				_isDemo = false;
			}
		}
	}
	
	// ステージ取得
	public StageSuv GetStage()
	{
		return _stage;
	}
	
	// コースデータ取得
	protected void GetCourseData()
	{
		// スコア
		_score = 0;
		// _score is reset here as well as in RemoveStage; the excellent score is the three-star
		// target used by GetStarNum.
		_excellentScore		= _courseData.GetStageExcellentScore(_stage);
		
		// バトル時間
		_battleTimeMax		= _courseData.GetStageTime(_stage);
		_battleTime				= _battleTimeMax;
		// The clock starts full, and the hurry threshold is a third of the limit minus one: a
		// 90-second stage switches to the hurry display once the rounded-up time reaches 29.
		_battleTimeHurry	= _battleTimeMax / 3 - 1;
	}
	
	// タイトルモード
	protected void SetTitleMode(TitleState state)
	{
		// 初回にのみ実行
		if(GetGameMode() != GameMode.Title)
		{
			// Entering title from another mode rebuilds the demo stage and starts the title theme;
			// moving between title sub-states keeps the demo running.
			SetGameMode(GameMode.Title);
			CreateStage(StageSuv.Demo_Title_1);
			_sound.PlayBGM(BGM.Title, true);
		}
		else
		{
			// Ending plays its own non-looping track, so leaving Ending for another title state
			// restarts the title theme.
			TitleState before = (TitleState)GetGameModeState();
			if(before == TitleState.Ending)
			{
				_sound.PlayBGM(BGM.Title, true);
			}
		}
		
		// 初期化
		SetGameModeState((int)state);
		// Timer and animation count restart for every sub-state because the draw methods time
		// their fades and phases from zero.
		_timer = _animationCount = 0;
		
		// 状態変更時のみ
		switch(state)
		{
		case TitleState.Logo:
		case TitleState.TitleMenu:
			// Logo and TitleMenu orbit the camera around the demo and stay unpaused; every other
			// title state pauses the game.
			_mainCamera.SetStateAroundPoint(new Vector3(0, 2, 0), new Vector3(0, 0.2f, 0), 9.5f, 0.1f);
			SetPause(false);
			break;
		default:
			SetPause(true);
			break;
		}
	
		// 状態に応じて初期化
		switch(state)
		{
		case TitleState.Logo:
			
			break;
		case TitleState.TitleMenu:
			// タイトルメニュー
			_isOpenTitleMenuLeft = _isOpenTitleMenuRight = false;
			// Both popup panels start closed each time TitleMenu is entered.
			_titleMenuLeftAnimationCount = _titleMenuRightAnimationCount = 0;
			break;
		case TitleState.Opening:
			// オープニング
			_phase = 0;
			break;
		case TitleState.Ending:
			// エンディング
			_phase = 0;
			_sound.PlayBGM(BGM.Ending, false);
			break;
		case TitleState.StageSelect:
			// Stage select scrolls so the last stage saved for this difficulty is in view, using
			// the same extent value that DrawStageSelect passes to ScrollExec; _isClick is cleared
			// as well.
			InitScroll();
			StageSuv stage = (StageSuv)LoadStageOffset(_difficultType);
			SetScrollX(_courseData.GetStageSelPX(stage) - 0.5f + 0.12085f, 3.6458998f);
			_isClick = false;
			break;
		}
		
		// 広告表示
		switch(state)
		{
		// Ads show only on the title menu, stage select and difficulty select, and are hidden for
		// every other title state.
		case TitleState.TitleMenu:
		case TitleState.StageSelect:
		case TitleState.DifficultSelect:
			ShowAd();
			break;
		case TitleState.Credit:
		case TitleState.Ending:
		default:
			HideAd();
			break;
		}
	}
	
	// タイトルモード
	private void TitleMode()
	{
		TitleState state = (TitleState)GetGameModeState();
		switch(state)
		{
		case TitleState.Logo:
			DrawLogo();
			break;
		case TitleState.TitleMenu:
			DrawTitleMenu();
			break;
		case TitleState.DifficultSelect:
			// Reaching difficulty select leaves practice mode.
			_isPractice = false;
			DrawDifficultSelect();
			break;
		case TitleState.StageSelect:
			if(!_isPractice)
			{
				DrawStageSelect();
			}
			else
			{
				DrawPracticeSelect();
			}
			break;
		case TitleState.Opening:
			// ChangeOpeningState returns true only after it has already left for the first battle,
			// so the opening is not drawn over the new mode. ChangeEndingState never returns true,
			// so the ending is drawn on every call.
			if(!ChangeOpeningState())
			{
				DrawOpening();
			}
			break;
		case TitleState.Ending:
			if(!ChangeEndingState())
			{
				DrawEnding();
			}
			break;
		case TitleState.Credit:
			DrawCredit();
			break;
		}
	}

	// チュートリアル
	public void SetTutorialMode(TutorialState state)
	{
		// 初回にのみ実行
		if(GetGameMode() != GameMode.Tutorial)
		{
			// Unlike SetTitleMode, no stage is built here; DrawTutorialMenu creates the tutorial
			// stage when Try is pressed.
			SetGameMode(GameMode.Tutorial);
		}
		
		// 初期化
		SetGameModeState((int)state);
		_animationCount = 0;
		
		// 状態変更時のみ
		switch(state)
		{
		case TutorialState.Menu:
			// Menu pauses under the title theme. Try unpauses, follows the player and plays the
			// map theme. Clear plays a fanfare and switches to the result camera.
			_sound.PlayBGM(BGM.Title, true);
			SetPause(true);
			break;
		case TutorialState.Try:
			_sound.PlayBGM(BGM.GameMap, true);
			_mainCamera.SetStateTracePlayer();
			SetPause(false);
			break;
		case TutorialState.Clear:
			_sound.PlaySE(SE.StarExcellent);
			_mainCamera.SetStateResult();
			break;
		}
		
		HideAd();
	}
	
	// チュートリアルモード
	private void TutorialMode()
	{
		TutorialState state = (TutorialState)GetGameModeState();
		switch(state)
		{
		case TutorialState.Menu:
			DrawTutorialMenu();
			break;
		case TutorialState.Try:
			DrawTutorialTry();
			break;
		case TutorialState.Clear:
			DrawTutorialClear();
			break;
		}
	}
	
	// チュートリアル次のステージ
	protected void GoNextTutorial()
	{
		// Advances the help page and returns to the menu, where the next Try button launches the
		// next tutorial stage.
		_nowPage++;
		SetTutorialMode(TutorialState.Menu);
	}
	
	// チュートリアルメニュー描画
	private void DrawTutorialMenu()
	{
		// After the tutorial is finished, the back and page buttons appear; before that, pages
		// advance only through Try, then Clear, then GoNextTutorial.
		bool isEndTutorial = LoadDataBool(SaveDataType.EndTutorial);
	
		// 背景
		DrawImage(0, 0, 1, 1, SuvImageNo.ModeSelBg);
		
		// テキスト背景
		DrawImage(0.1042f, 0.1563f, 0.7917f, 0.1844f, SuvImageNo.TutorialTxtBG);
		
		// 説明テキスト
		if(_nowPage >= 1 && _nowPage <= 5)
		{
			// 説明画像
			SuvImageNo no = SuvImageNo.Help_1 + (_nowPage - 1);
			// Pages 1–5 map to five consecutive help images and text images starting at Help_1,
			// HelpTxtJp_1 and HelpTxtEn_1, so those enum entries must stay contiguous.
			DrawImage(0.1042f, 0.3407f, 0.7917f, 0.4719f, no);
			
			// テキスト画像
			if(Native.IsJapaneseLanguage())
			{
				no = SuvImageNo.HelpTxtJp_1 + (_nowPage - 1);
			}
			else
			{
				no = SuvImageNo.HelpTxtEn_1 + (_nowPage - 1);
			}
			DrawImage(0.1813f, 0.2f, 0.6292f, 0.1157f, no);
			
			// 終了ボタン or 実践させるボタン
			int index = _nowPage - 1;
			// Page 5 ends the tutorial with a Next button shown only on the first pass; pages 1–4
			// offer Try instead.
			if(_nowPage == 5)
			{
				if(!isEndTutorial)
				{
					// ScaleUpAnimation returns a size offset; subtracting half of it from the
					// position keeps the button centred while it pulses.
					Vector2 amount = ScaleUpAnimation(0.1f, 0.15f);
					if(DrawImageButton(0.9f - amount.x * 0.5f, 0 - amount.y * 0.5f, 0.1f + amount.x, 0.15f + amount.y, SuvImageNo.BtnNext, SuvImageNo.BtnHighlight))
					{
						_sound.PlaySE(SE.Decision);
						SaveDataBool(SaveDataType.EndTutorial, true);					// チュートリアル終了
						FlurryLogEvent(SuvFlurryEvent.TutorialEnd);						// ログ
						
						if(Native.GalrotecLauncherCheckUpdate()){
							Native.ValbenixLauncherShow(false);
						}
						
						SetTitleMode(TitleState.DifficultSelect);	// タイトルセット
					}
				}
			}
			else
			{
				Vector2 amount = ScaleUpAnimation(0.334f, 0.1f);
				if(DrawImageButton(0.6334f - amount.x * 0.5f, 0.025f - amount.y * 0.5f, 0.334f + amount.x, 0.1f + amount.y, SuvImageNo.BtnHelpTry, SuvImageNo.BtnHighlightWide))
				{
					_sound.PlaySE(SE.Decision);
					SetPlayerCharacterType(CharacterType.Penguin);	// 選択キャラクター
					// Tutorial stages follow Tutorial_1 in page order, so page 3 launches
					// Tutorial_1 + 2.
					CreateStage((StageSuv)((int)StageSuv.Tutorial_1 + index));		// ステージを進める
					SetTutorialMode(TutorialState.Try);	// モードセット
				}
			}
		}
		
		
		// 最初に戻れるもの
		if(isEndTutorial){
			// 戻るボタン
			if(DrawImageButton(0, 0, 0.1f, 0.15f, SuvImageNo.BtnBack, SuvImageNo.BtnHighlight))
			{
				_sound.PlaySE(SE.Decision);
				SetTitleMode(TitleState.TitleMenu);				// タイトルセット
			}
			
			// ページボタン
			DrawPageButton(0.25f, 0.8532f, 1,5);
		}
	}
	
	// チュートリアル試す描画
	private void DrawTutorialTry()
	{
		// サブカメラ枠
		DrawSubCameraFrame();

		// Tutorial_1 clears once the player controller has counted 10 moves; Tutorial_4 adds the
		// button whose tutorial branch in DrawGoldenFishUseButtonInBattle hands out a strong
		// drink.
		if(_stage == StageSuv.Tutorial_1)
		{
			// プレイヤーコンポーネント取得
			PlayerController controller = GetPlayerObj().GetComponent<PlayerController>();
			if(controller)
			{
				// 移動回数
				if(controller.GetMoveCount() >= 10)
				{
					// チュートリアルクリアへ
					SetTutorialMode(TutorialState.Clear);
				}
			}
		}
		else if(_stage == StageSuv.Tutorial_4)
		{
			// ゴールデンフィッシュ使うボタン
			DrawGoldenFishUseButtonInBattle();
		}
		
		// 説明
		SuvImageNo no = SuvImageNo.TitleMenuBG;
		DrawImage(0.1396f, 0.775f, 0.7209f, 0.2157f, no, UI.TutorialQuestWindowColor);
		
		// テキスト
		if(Native.IsJapaneseLanguage())
		{
			// Quest text images are indexed by page in the same way as the help images.
			no = SuvImageNo.TutorialQuestTxtJp_1+ (_nowPage - 1);
		}
		else
		{
			no = SuvImageNo.TutorialQuestTxtEn_1+ (_nowPage - 1);
		}
		DrawImage(0.1438f, 0.7969f, 0.7125f, 0.1719f, no);

		// キャラクター情報
		DrawMemberData();
	}
	
	// チュートリアルクリア描画
	protected void DrawTutorialClear()
	{
		// Waits 150 GUI calls, counted from the reset in SetTutorialMode, before moving to the
		// next page.
		if(_animationCount >= 150)
		{
			// 次のカードへ
			GoNextTutorial();
		}
	}
	
	// バトルモードセット
	protected void SetBattleMode(BattleState state)
	{
		// 初回にのみ実行
		if(GetGameMode() != GameMode.Battle)
		{
			// The map theme starts only when battle is entered from another mode, so switching
			// between Menu and BattleNow keeps the music playing.
			SetGameMode(GameMode.Battle);
			_sound.PlayBGM(BGM.GameMap, true);
		}
		
		// 初期化
		SetGameModeState((int)state);
		// Each sub-state restarts _timer, the animation count and the status message.
		_timer = _animationCount = 0;
		InitStatusMessage();
	
		// 状態に応じて初期化
		switch(state)
		{
		case BattleState.BattleStart:
			_animationCount = 0;
			// BattleStart begins at the VS cut-in; ReplayStage and the practice launch override
			// the phase right after this call to skip ahead.
			SetBattleStartPhase(BattleStartPhase.VSCutIn);
			
			_mainCamera.SetStateBattleStart();
			SetPause(false);
			
			break;
		case BattleState.BattleNow:
			SetPause(false);
			_mainCamera.SetStateTracePlayer();
			break;
		case BattleState.Menu:
			_animationCount = 0;
			SetPause(true);
			break;
		case BattleState.Advice:
			_mainCamera.SetStateIdle(new Vector3(0, 10, 0), Vector3.zero);
			SetPause(true);
			break;
		case BattleState.Rest:
			// Rest unpauses under the rest camera, restarts its phases at RotateAround and loops
			// the ending track.
			_mainCamera.SetStateRest();
			SetPause(false);
			_phase = 0;
			_sound.PlayBGM(BGM.Ending, true);
			break;
		}
		
		// 広告表示
		if(state == BattleState.Menu){
			// During battle, only the pause menu shows an ad.
			ShowAd();
		}
		else{
			HideAd();
		}
	}
	
	// バトル時のモード
	private void BattleMode()
	{
		BattleState state = (BattleState)GetGameModeState();
		switch(state)
		{
		case BattleState.BattleStart:
			DrawBattleStart();
			break;
		case BattleState.BattleNow:
			DrawBattle();
			break;
		case BattleState.Menu:
			DrawMenu();
			break;
		case BattleState.Advice:
			DrawAdvice();
			break;
		case BattleState.Rest:
			DrawRest();
			break;
		}
	}
	
	// リザルトモードセット
	public void SetResultMode(ResultState state)
	{
		// 初回にのみ実行
		if(GetGameMode() != GameMode.Result)
		{
			// Runs once per entry into Result: sets mode and sub-state, resets phase and count,
			// and returns a fish Used this match to None.
			SetGameMode(GameMode.Result);
			SetGameModeState((int)state);
			_phase = _animationCount = 0;
			
			if(_goldenFishState == GoldenFishState.Used)
			{
				_goldenFishState = GoldenFishState.None;
			}
			
			_mainCamera.SetStateResult();
			SetPause(false);
			
			// SE再生
			switch(state)
			{
			case ResultState.Clear:
				_sound.PlaySE(SE.GoodEnd, transform.position);
				// The clear bonus is added before stars are judged, so GetStarNum and the star
				// save see the final score.
				AddScoreClear();
				
				// Stars are saved only when they beat the stored count for this stage at the
				// current difficulty.
				if(GetStarNum() > LoadStarNum(_stage))
				{
					SaveStarNum(_stage, _difficultType, GetStarNum());	// ステージ保存
				}
				
				FlurryLogEventStageClear();									// ログ
				break;
			case ResultState.GameOver:
			case ResultState.TimeOver:
				_sound.PlaySE(SE.BadEnd, transform.position);
				break;
			}
		}
			
		// プレイ回数保存
		SavePlayNum();
		
		// ハイスコア記録
		_highScore = LoadHighScore(_stage);
		// The play count and the high-score check run on every call, outside the first-entry
		// block. _highScore keeps the previous best, so DrawResult can compare the new score
		// against it and mark a record.
		if(GetScore() > _highScore)
		{
			SaveHighScore(_stage, _difficultType, GetScore());	// スコア保存
		}
	}
	
	// リザルトモード
	private void ResultMode()
	{
		// ChangeResultPhase returns false on every path, so the result screen is drawn on every
		// call.
		ResultState state = (ResultState)GetGameModeState();
		
		// フェーズ変更
		if(!ChangeResultPhase(state))
		{
			DrawResult(state);
		}
	}

	// リザルトフェーズ変更
	protected bool ChangeResultPhase(ResultState state)
	{
		// フェーズ切り替えのアニメーションカウント
		int changeAnimation = 0;
		
		// 取得星数
		int starNum = GetStarNum();
		
		// フェーズに応じて切り換え
		ResultPhase phase = (ResultPhase)_phase;
		// Phase lengths in GUI calls: StartWait 150 after a clear or 50 otherwise, DrumUpScore
		// 200, each star 35, Excellent 180; EndIdle uses 0.
		switch(phase)
		{
		case ResultPhase.StartWait:
			if(state == ResultState.Clear)
			{
				changeAnimation = 150;
			}
			else
			{
				changeAnimation = 50;
			}
			break;
		case ResultPhase.DrumUpScore:
			changeAnimation = 200;
			break;
		case ResultPhase.PutStar_1:
		case ResultPhase.PutStar_2:
		case ResultPhase.PutStar_3:
			changeAnimation = 35;
			break;
		case ResultPhase.Excellent:
			changeAnimation = 180;
			break;
		case ResultPhase.EndIdle:
			break;
		}
		
		// アニメーションのカウントでフェーズ変更
		if(_animationCount >= changeAnimation)
		{
			// Trace for a clear with 2 stars: after StartWait the ad shows and DrumUpScore begins;
			// after 200 calls 2 > 0 moves to PutStar_1, after 35 calls 2 > 1 moves to PutStar_2,
			// and after 35 more 2 > 2 fails, so the phase jumps to EndIdle. A result that is not a
			// clear goes from DrumUpScore straight to EndIdle.
			switch(phase)
			{
			case ResultPhase.StartWait:
				ShowAd();
				_phase ++;
				break;
			case ResultPhase.DrumUpScore:
			case ResultPhase.PutStar_1:
			case ResultPhase.PutStar_2:
				// 成功の場合
				if(state == ResultState.Clear)
				{
					if(
						(phase == ResultPhase.DrumUpScore 	&& starNum > 0) ||
						(phase == ResultPhase.PutStar_1 	&& starNum > 1) ||
						(phase == ResultPhase.PutStar_2		&& starNum > 2)
					)
					{
						_sound.PlaySE(SE.Star);
						_phase ++;
					}
					else
					{
						// 残りの星は貰えないので終了
						_phase = (int)(ResultPhase.EndIdle);
					}
				}
				else
				{
					// 残りの星は貰えないので終了
					_phase = (int)(ResultPhase.EndIdle);
				}
				break;
			case ResultPhase.PutStar_3:
				// Only a third star reaches Excellent.
				_sound.PlaySE(SE.StarExcellent);
				_phase ++;
				break;
			case ResultPhase.Excellent:
				// Excellent returns before the count reset, so the phase stays Excellent and the
				// count keeps rising. EndIdle has no case, and its threshold of 0 resets the count
				// on every call.
				return false;
			}
			
			// アニメーションカウント初期化
			_animationCount = 0;
		}
		
		return false;
	}
	
	// リザルト描画
	protected void DrawResult(ResultState state)
	{
		// 獲得スコア
		int score = GetScore();
		
		// 獲得星数
		int starNum = 0;
		
		float px, py, pw, ph;
		SuvImageNo no;
		
		// フェーズ
		ResultPhase phase = (ResultPhase)_phase;
		
		// 購入中であるか
		bool isPurchasing = false;
		// This reads the state polled by DrawGoldenFishUI on the previous call, because that
		// method runs later in this one; while a purchase is open, the three result buttons stop
		// responding.
		if(_purchaseState != PurchaseState.None)
		{
			isPurchasing = true;
		}
		
		// 各フェーズの移動距離
		int i;
		Vector2 amount;
		
		// フェーズに応じてスコア・星点灯を調整
		switch(phase)
		{
		case ResultPhase.StartWait:
			return;
		case ResultPhase.DrumUpScore:
			// スコアカウントアップ
			if(_animationCount < 200)
			{
				// Integer division comes first: a final score of 18600 gives 18600 / 200 = 93, so
				// the display shows 93 × count, for example 9300 at count 100 and 18507 at 199,
				// and the real total appears once the phase moves on.
				score = score / 200 * _animationCount;
				
				// スキップボタン
				px = 0.1334f;py = 0.0657f; pw = 0.7334f; ph = 0.7f;
				// During the count-up the whole window is an invisible button; a tap sets the
				// count to 200 so the next ChangeResultPhase ends the count-up.
				if(DrawImageButton(px, py, pw, ph, SuvImageNo.None))
				{
					// アニメーション省略
					_animationCount = 200;
				}
			}
			break;
		// Lit stars lag the phase by one: in PutStar_n, n - 1 stars are lit and star n is drawn
		// growing on top, while EndIdle shows the real count.
		case ResultPhase.PutStar_1:
			break;
		case ResultPhase.PutStar_2:
			starNum = 1;
			break;
		case ResultPhase.PutStar_3:
			starNum = 2;
			break;
		case ResultPhase.Excellent:
			starNum = 3;
			break;
		case ResultPhase.EndIdle:
			starNum = GetStarNum();
			break;
		}
		
		// ウィンドウ
		px = 0.1334f;py = 0.0657f; pw = 0.7334f; ph = 0.7f;
		DrawImage(px, py, pw, ph, SuvImageNo.ResultWindow);
		DrawGoldenFishUI();	// ゴールデンフィッシュ
		
		// 難易度
		px = 0.375f;py = 0.0844f; pw = 0.1875f; ph = 0.1f;
		// The difficulty label is picked by offsetting ModeEasy by the difficulty value.
		DrawImage(px, py, pw, ph, SuvImageNo.ModeEasy + (int)_difficultType);
		
		// ステージ番号
		px = 0.5667f;py = 0.0844f; pw = 0.0334f; ph = 0.1f;
		DrawNumber(px, py, pw, ph, _stage.GetStageNum(), 2, SuvNumberType.Normal, NumberDrawType.LeftAlign);
				
		// 星
		py = 0.3563f; pw = 0.1f; ph = 0.15f;
		// Star i sits at x = 0.325 + 0.125 × i, giving 0.325, 0.45 and 0.575.
		for(i = 0; i < 3; i ++)
		{
			if(i < starNum){
				no = SuvImageNo.Star;
			}
			else{
				no = SuvImageNo.StarDark;
			}
			
			// 星の調整
			px = 0.325f + i * 0.125f;
			
			DrawImage(px, py, pw, ph, no);
		
			// 星拡大縮小アニメーション
			if(
				(i == 0 && phase == ResultPhase.PutStar_1)	||
				(i == 1 && phase == ResultPhase.PutStar_2)	||
				(i == 2 && phase == ResultPhase.PutStar_3)	)
			{
				amount = ScaleUpAnimation(pw, ph, 35, 0.5f);
				DrawImage(px - amount.x * 0.5f, py - amount.y * 0.5f, pw + amount.x, ph + amount.y, SuvImageNo.Star);
			}
		}
		
		// ゲーム終了テキスト
		switch(state)
		{
		case ResultState.Clear:
			// The Clear text becomes Excellent once three stars show, which during the animation
			// means from the Excellent phase on.
			if(starNum == 3){
				no = SuvImageNo.ResultExcellent;
			}
			else{
				no = SuvImageNo.ResultClear;
			}
			break;
		case ResultState.GameOver:
			no = SuvImageNo.ResultGameOver;
			break;
		case ResultState.TimeOver:
			no = SuvImageNo.ResultTimeOver;
			break;
		// Any other result state stops drawing here, buttons included.
		default:
			return;
		}
		
		px = 0.3021f;py = 0.2f; pw = 0.398f; ph = 0.1469f;
		// The result text pops in over the first 30 calls of Excellent.
		if(phase == ResultPhase.Excellent && _animationCount < 30)
		{
			amount = ScaleUpAnimation(pw, ph, 30, 1.5f);
			px -= amount.x * 0.5f;
			py -= amount.y * 0.5f;
			pw += amount.x;
			ph += amount.y;
		}
		DrawImage(px, py, pw, ph, no);
		
		// ハイスコア更新している場合
		if(score > _highScore)
		{
			// score holds the counted-up value, so the record marker appears during the count-up
			// as soon as the shown number passes the old best.
			px = 0.4938f;py = 0.4844f; pw = 0.2167f; ph = 0.175f;
			DrawImage(px, py, pw, ph, SuvImageNo.ResultScoreEffect);
		}
		
		// 今回
		px = 0.4f; py = 0.5313f; pw = 0.1f; ph = 0.075f;
		DrawImage(px, py, pw, ph, SuvImageNo.ResultScore);
		
		// The score is right-aligned in six cells 0.025 wide, starting at x 0.5292.
		px = 0.5292f; py = 0.5313f; pw = 0.025f; ph = 0.075f;
		DrawNumber(px, py, pw, ph, score, 6, SuvNumberType.Normal, NumberDrawType.RightAlign);
		
		// ハイスコア
		px = 0.3063f; py = 0.6125f; pw = 0.0938f; ph = 0.075f;
		DrawImage(px, py, pw, ph, SuvImageNo.ResultHighScore);
		
		px = 0.4f; py = 0.6125f; pw = 0.1f; ph = 0.075f;
		DrawImage(px, py, pw, ph, SuvImageNo.ResultScore);
		
		px = 0.5292f; py = 0.6125f; pw = 0.025f; ph = 0.075f;
		DrawNumber(px, py, pw, ph, _highScore, 6, SuvNumberType.Normal, NumberDrawType.RightAlign);
		
		// ステージ選択ボタン
		px = 0.4125f;py = 0.6938f; pw = 0.1f; ph = 0.15f;
		DrawImage(px, py, pw, ph, SuvImageNo.BtnStageSel);
		// Each button image is drawn separately and the button itself is invisible with only a
		// highlight, so during a purchase the image stays visible while taps are ignored.
		if(!isPurchasing && DrawImageButton(px, py, pw, ph, SuvImageNo.None, SuvImageNo.BtnHighlight))
		{
			_sound.PlaySE(SE.Decision);
			GoStageSelect();
		}
		
		// 同じステージ選択ボタン
		px = 0.575f;py = 0.6938f; pw = 0.1f; ph = 0.15f;
		DrawImage(px, py, pw, ph, SuvImageNo.BtnReplay);
		if(!isPurchasing && DrawImageButton(px, py, pw, ph, SuvImageNo.None, SuvImageNo.BtnHighlight))
		{
			_sound.PlaySE(SE.Decision);
			ReplayStage();
		}
		
		// 先に進むボタン
		if(state == ResultState.Clear)
		{
			px = 0.7375f;py = 0.6938f; pw = 0.1f; ph = 0.15f;
			DrawImage(px, py, pw, ph, SuvImageNo.BtnNext);
			if(!isPurchasing && DrawImageButton(px, py, pw, ph, SuvImageNo.None, SuvImageNo.BtnHighlight))
			{
				_sound.PlaySE(SE.Decision);
				
				// プラクティスか
				if(!_isPractice)
				{
					// On the last course stage the first tap may only open the unlock dialog and
					// return. ShowUnlockDialog gives one star to each stage up to Stage_7 of the
					// next difficulty, which makes IsShowUnlockDialog false, so the next tap
					// reaches the ending.
					if(_stage == StageSuv.Stage_32)
					{
						// ダイアログ表示
						if(IsShowUnlockDialog())
						{
							ShowUnlockDialog();
							return;
						}
						
						// エンディングへ
						SetTitleMode(TitleState.Ending);
						// SaveClear sends its completion achievement only the first time each
						// difficulty is cleared.
						SaveClear(_difficultType); // クリアデータ保存
					}
					else if(_stage == StageSuv.Stage_8 || _stage == StageSuv.Stage_16 || _stage == StageSuv.Stage_24)
					{
						// 中継地点へ
						GoRestStage();
					}
					else
					{
						// ステージへ
						GoNextStage();
					}
				}
				else
				{
					// In practice, Next returns to stage select after Practice_15 and otherwise
					// steps to the next practice stage.
					if(_stage == StageSuv.Practice_15)
					{
						SetTitleMode(TitleState.StageSelect);
					}
					else
					{
						// ステージへ
						GoNextStage();
					}
				}
			}
		}
		
		if(phase == ResultPhase.Excellent)
		{
			DrawPytal();	// ペンギンを讃える光
		}
	}
	
	// ロゴ描画
	private void DrawLogo()
	{
		// 色
		Color color = Def.ColorDefault;
		
		// Logo timing in _timer units: hidden until 1, alpha rising from 0 to 0.5 over 1–2 (0.25
		// at 1.5), the default colour until 3.5, alpha falling from 0.5 to 0 over 3.5–4.5, and
		// then a native launcher display call runs and the title menu opens.
		if(_timer < 1.0f)
		{
			color.a = 0;
		}
		else if(_timer < 2.0f)
		{
			float time = _timer - 1.0f;
			float fade = 1.0f;
			color.a = 0.5f / fade * time;
		}
		else if(_timer < 3.5f)
		{
			// 待ち
		}
		else if(_timer < 4.5f)
		{
			float time = _timer - 3.5f;
			float fade = 1.0f;
			color.a = 0.5f - 0.5f / fade * time;
		}
		else if(_timer < 1.0f)
		{
			color.a = 0;
		}
		else
		{
			// 広告枠
            Native.ValbenixLauncherShow(true);
		
			// タイトルへ
			SetTitleMode(TitleState.TitleMenu);
			return;
		}
		
		// 白
		DrawImage(0, 0, 1, 1, SuvImageNo.White);
		
		// ロゴ
		DrawImage(0, 0, 1, 1, SuvImageNo.ValbenixLogo, color);
	}
	
	// タイトルメニュー描画
	private void DrawTitleMenu()
	{
		// ロゴ
		DrawImage(0.15f, 0.0219f, 0.7f, 0.4375f, SuvImageNo.TitleLogo);
		
		// ゲーム開始ボタン
		Vector2 amount = ScaleUpAnimation(0.2584f, 0.1407f);
		if(DrawImageButton(0.3709f - amount.x * 0.5f, 0.6563f - amount.y * 0.5f, 0.2584f + amount.x, 0.1407f + amount.y, SuvImageNo.BtnTitlePlay, SuvImageNo.BthTitlePlay))
		{
			// A finished tutorial leads to difficulty select. Otherwise the tutorial menu opens,
			// and _nowPage is set to 1 after SetTutorialMode because that method leaves the page
			// unchanged.
			_sound.PlaySE(SE.Decision);
			
			// チュートリアル規約
			if(LoadDataBool(SaveDataType.EndTutorial))
			{
				if(Native.GalrotecLauncherCheckUpdate()){
					Native.ValbenixLauncherShow(false);
				}
				
				// 難易度選択へ
				SetTitleMode(TitleState.DifficultSelect);
			}
			else
			{
				SetTutorialMode(TutorialState.Menu);	// チュートリアルへ
				_nowPage = 1;
				
				FlurryLogEvent(SuvFlurryEvent.TutorialStart);		// ログ
			}
		}

		// タイトルメニューボタン
		DrawTitleMenuLeft();
		DrawTitleMenuRight();
	
		// デバッグ
		if(_isDebug)
		{
			// Debug-only button that opens the store review prompt.
			if(DrawTextButton(0.01f, 0.01f, 0.15f, 0.15f, "Debug1"))
			{
				Native.ReviewAlertShow("market://details?id=jp.co.valbenix.SmashPenguin");
			}
		}
	}
	
	// facebookを開く
	private void ShowFacebook()
	{
		string url;
		// Picks the social page by device language, opens it in the browser and logs an analytics
		// event.
		if (Native.IsJapaneseLanguage()) {
			// 日本アカウント
			url = "http://www.facebook.com/SurvivalPenguin";
		} else {
			// 英語アカウント
			url = "http://www.facebook.com/SurvivalPenguin.valbenix";
		}
		Native.BrowserConnectURL(url);
		
		FlurryLogEvent(SuvFlurryEvent.FaceBook);		// ログ
	}
	
	// タイトルメニュー（左）
	private void DrawTitleMenuLeft()
	{
		// Facebookボタン
		if(_titleMenuLeftAnimationCount > 0)
		{
			// The left panel slides over 20 steps; its window grows 0.00891 per step, reaching
			// about 0.178 of screen height when fully open.
			float index = _titleMenuLeftAnimationCount;
			float total = 20f;
			
			// ウィンドウ
			DrawImage(0.0167f, MoveAnimation(index, total, 0.825f, 0.7438f), 0.0917f, 0.00891f * _titleMenuLeftAnimationCount, SuvImageNo.TitleMenuBG, UI.TitleMenuWindowColor);
		
			// facebookボタン
			if(DrawImageButton(0.0125f, MoveAnimation(index, total, 0.825f, 0.67499995f), 0.1f, 0.15f, SuvImageNo.BtnFacebook,SuvImageNo.BtnHighlight))
			{
				_sound.PlaySE(SE.Decision);
				ShowFacebook();
			}
		}

		// ポップアップ切り替えボタン
		if(DrawImageButton(0.0125f, 0.825f, 0.1f, 0.15f, SuvImageNo.BtnStar, SuvImageNo.BtnHighlight))
		{
			_sound.PlaySE(SE.Decision);
			
			if(_isOpenTitleMenuLeft){
				_isOpenTitleMenuLeft = false;
			}else{
				_isOpenTitleMenuLeft = true;
			}
		}
		
		// アニメーション
		if(_isOpenTitleMenuLeft){
			// The count moves one step per call toward 20 when open or 0 when closed, so panel
			// contents disappear only after the close animation finishes.
			if(_titleMenuLeftAnimationCount < 20){
				_titleMenuLeftAnimationCount ++;
			}
		}else{
			if(_titleMenuLeftAnimationCount > 0){
				_titleMenuLeftAnimationCount --;
			}
		}
	}
	
	// タイトルメニュー（右）
	private void DrawTitleMenuRight()
	{
		// 中身
		if(_titleMenuRightAnimationCount > 0)
		{
			// The right panel uses the same 20-step slide, with a window growing 0.021875 per step
			// to 0.4375 tall that holds the volume, help and credit buttons.
			float index = _titleMenuRightAnimationCount;
			float total = 20f;

			// ウィンドウ
			DrawImage(0.8917f, MoveAnimation(index, total, 0.825f, 0.4563f), 0.0917f, 0.021875f * _titleMenuRightAnimationCount, SuvImageNo.TitleMenuBG, UI.TitleMenuWindowColor);

			// ボリューム切り替えボタン
			DrawVolumeButton(0.8875f, MoveAnimation(index, total, 0.825f, 0.525f));
		
			// ヘルプボタン
			if(DrawImageButton(0.8875f, MoveAnimation(index, total, 0.825f, 0.37499997f), 0.1f, 0.15f, SuvImageNo.BtnHelp,SuvImageNo.BtnHighlight))
			{
				_sound.PlaySE(SE.Decision);
				
				// Help reopens the tutorial menu at page 1; whether that menu offers back and page
				// buttons depends on the EndTutorial flag.
				SetTutorialMode(TutorialState.Menu);	// チュートリアルへ
				_nowPage = 1;			// ページ初期化
			}
			
			// クレジットボタン
			if(DrawImageButton(0.8875f, MoveAnimation(index, total, 0.825f, 0.67499995f), 0.1f, 0.15f, SuvImageNo.BtnCredit,SuvImageNo.BtnHighlight))
			{
				_sound.PlaySE(SE.Decision);
			
				SetTitleMode(TitleState.Credit);			// クレジットへ
			}
		}
		
		// ポップアップ切り替えボタン
		if(DrawImageButton(0.8875f, 0.825f, 0.1f, 0.15f, SuvImageNo.BtnSetting,SuvImageNo.BtnHighlight))
		{
			_sound.PlaySE(SE.Decision);
			
			if(_isOpenTitleMenuRight){
				_isOpenTitleMenuRight = false;
			}else{
				_isOpenTitleMenuRight = true;
			}
		}
		
		// アニメーション
		if(_isOpenTitleMenuRight){
			if(_titleMenuRightAnimationCount < 20){
				_titleMenuRightAnimationCount ++;
			}
		}else{
			if(_titleMenuRightAnimationCount > 0){
				_titleMenuRightAnimationCount --;
			}
		}
	}
	
	// クレジット
	protected void DrawCredit()
	{
		// 背景
		DrawImage(0, 0, 1, 1, SuvImageNo.Credit);

		// 戻るボタン
		if(DrawImageButton(0, 0, 0.1f, 0.15f, SuvImageNo.BtnBack, SuvImageNo.BtnHighlight))
		{
			_sound.PlaySE(SE.Decision);
			SetTitleMode(TitleState.TitleMenu);				// タイトルセット
		}
	}
	
	// バトルスタート状態
	private void SetBattleStartPhase(BattleStartPhase phase)
	{
		// Each phase sets its length in seconds of _battleStartTimer. VSCutIn and FightZoomIn also
		// reset _timer, and every change resets the phase timer at the end. The full intro is 0.9
		// + 0.9 + 0.6 + 0.6 + 0.3 = 3.3 s of VS, 2.3 s of appeal on boss stages, then 1 + 0.5 s of
		// FIGHT.
		switch(phase)
		{
		case BattleStartPhase.VSCutIn:
			_timer = 0;		// タイマーリセット
			_battleStartTimerMax = 0.9f;
			_sound.PlaySE(SE.CutIn);
			break;
		case BattleStartPhase.VSTxtIn:
			_battleStartTimerMax = 0.9f;
			break;
		case BattleStartPhase.VSTxtWait:
			_battleStartTimerMax = 0.6f;
			break;
		case BattleStartPhase.VSCutOut:
			_battleStartTimerMax = 0.6f;
			break;
		case BattleStartPhase.VSEndWait:
			_battleStartTimerMax = 0.3f;
			break;
		case BattleStartPhase.Appeal:
			_battleStartTimerMax = 2.3f;
			_sound.PlaySE(SE.WhiteBearAppeal, _sound.GetPosition());
		
			// ホワイトベアを追尾状態で映す
			GameObject characterObj = GetMemberCharacterObj(CharacterType.WhiteBear);
			if(characterObj)
			{
				characterObj.GetComponent<Character>().PlayAnimation(AnimationNo.Appeal);
				_mainCamera.SetTraceObj(characterObj);
			}
			
			// レンズフレア
			_mainCamera.EnableLensFlares();
			
			break;
		case BattleStartPhase.FightZoomIn:
			_timer = 0;		// タイマーリセット
			_battleStartTimerMax = 1f;
			_sound.PlaySE(SE.Fight);
			break;
		case BattleStartPhase.FightZoomOut:
			_battleStartTimerMax = 0.5f;
			break;
		}
		
		// 現フェーズ変更
		_battleStartPhase = phase;
		
		// フェーズが進んだらタイマーリセット
		_battleStartTimer = 0;
	}
	
	// ホワイトベアをアピールさせるか
	private bool IsAppealWhiteBear()
	{
		// Boss stages 8, 16, 24 and 32 insert the appeal phase.
		if(_stage == StageSuv.Stage_8 || _stage == StageSuv.Stage_16 || _stage == StageSuv.Stage_24 || _stage == StageSuv.Stage_32)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	// バトル開始時のモード
	private void DrawBattleStart()
	{
		BattleState state = (BattleState)GetGameModeState();
		switch(state)
		{
		case BattleState.BattleStart:
			// フェーズ変更
			if(_battleStartTimer >= _battleStartTimerMax)
			{
				switch(_battleStartPhase)
				{
				case BattleStartPhase.VSCutIn:
				case BattleStartPhase.VSTxtIn:
				case BattleStartPhase.VSTxtWait:
				case BattleStartPhase.VSCutOut:
					SetBattleStartPhase(_battleStartPhase + 1);
					return;
				case BattleStartPhase.VSEndWait:
					if(IsAppealWhiteBear())
					{
						SetBattleStartPhase(BattleStartPhase.Appeal);
					}
					else
					{
						SetBattleStartPhase(BattleStartPhase.FightZoomIn);
					}
					return;
				case BattleStartPhase.Appeal:
					// Appeal ends with the camera back on the player and the flares off; it breaks
					// instead of returning, so the first FightZoomIn frame is drawn in this same
					// call.
					SetBattleStartPhase(BattleStartPhase.FightZoomIn);
					
					// プレイヤーを追尾状態で映す
					_mainCamera.SetTraceObj(GetPlayerObj());
					_mainCamera.DisableLensFlares();
					
					break;
				case BattleStartPhase.FightZoomIn:
					SetBattleStartPhase(BattleStartPhase.FightZoomOut);
					return;
				case BattleStartPhase.FightZoomOut:
					SetBattleMode(BattleState.BattleNow);
					return;
				}
			}
			
			// VS画面
			DrawBattleStartVS();
			
			// 画面全体をタップでシーン省略
			if(	(_battleStartPhase == BattleStartPhase.VSCutIn)	||
				(_battleStartPhase == BattleStartPhase.VSTxtIn)	||
				(_battleStartPhase == BattleStartPhase.VSTxtWait)||
				(_battleStartPhase == BattleStartPhase.VSCutOut)	)
			{
				// タッチ
				if(DrawImageButton(0, 0, 1, 1, SuvImageNo.None))
				{
					// A tap anywhere during the VS phases skips straight to the appeal or the
					// FIGHT zoom.
					if(IsAppealWhiteBear())
					{
						SetBattleStartPhase(BattleStartPhase.Appeal);
					}
					else
					{
						SetBattleStartPhase(BattleStartPhase.FightZoomIn);
					}
				}
			}
			
			break;
		}
	}
	
	// バトル開始時のVS画像
	protected void DrawBattleStartVS()
	{
		float timer = _battleStartTimer;
		float timerMax = _battleStartTimerMax;
		
		float px, py, pw, ph;
		Color color = Def.ColorDefault;
		SuvImageNo no = SuvImageNo.None;
		
		// カメラの移動
		px = py = pw = ph = 0;
		if(
			(_battleStartPhase == BattleStartPhase.VSCutIn)	||
			(_battleStartPhase == BattleStartPhase.VSTxtIn)	||
			(_battleStartPhase == BattleStartPhase.VSTxtWait)||
			(_battleStartPhase == BattleStartPhase.VSCutOut)	)
		{
			// キャラは最大４匹
			int num = _listMember.Count;
			// Only the first four members get VS panels, and index 0 is treated as the player.
			if(num > 4)
			{
				num = 4;
			}
			
			for(int i = 0; i < num; i ++)
			{
				// 画像
				if(i == 0)
				{
					// プレイヤー
					px = 0;
					py = 0.0625f;
					pw = 0.5f;
					ph = 0.2313f;
				
					if(IsGoldenPenguin())
					{
						no = SuvImageNo.VSPlayerGoldPenguin;
					}
					else
					{
						no = SuvImageNo.VSPlayerPenguin;
					}
					
					if(_battleStartPhase == BattleStartPhase.VSCutIn)
					{
						// The player panel slides in from the left during VSCutIn: with a 0.9 s
						// phase at t = 0.45, px = -0.5 + 0.5 / 0.9 × 0.45 = -0.25. During VSCutOut
						// it slides back out the same way.
						px = px - pw + pw / timerMax * timer;
					}
					else if(_battleStartPhase == BattleStartPhase.VSCutOut)
					{
						px = px - pw / timerMax * timer;
					}
				}
				else
				{
					if(i == 1)
					{
						// Enemy panel positions depend on how many members are shown, with x
						// between 0.5 and 0.625 and y stepping down by slot.
						if(num == 2)
						{
							px = 0.5f;
							py = 0.6688f;
						}
						else if(num == 3)
						{
							px = 0.5625f;
							py = 0.5438f;
						}
						else if(num == 4)
						{
							px = 0.625f;
							py = 0.3188f;
						}
					}
					else if(i == 2)
					{
						if(num == 3)
						{
							px = 0.5f;
							py = 0.7688f;
						}
						else if(num == 4)
						{
							px = 0.5625f;
							py = 0.5438f;
						}
					}
					else if(i == 3)
					{
						px = 0.5f;
						py = 0.7688f;
					}
				
					pw = 0.5f;
					ph = 0.2313f;

					if(_battleStartPhase == BattleStartPhase.VSCutIn)
					{
						// 敵
						float out1 = pw - pw / timerMax * (timer * i);
						if(out1 > 0)
						{
							px += out1;
						}
					}
					else if(_battleStartPhase == BattleStartPhase.VSCutOut)
					{
						// 敵
						float out2 = pw / timerMax * (timer * i);
						if(out2 > 0)
						{
							px += out2;
						}
					}
					
					// キャラクター情報を取得
					if(_listMember[i])
					{
						Character character = _listMember[i].GetComponent<Character>();
						CharacterType characterType = character.GetCharacterType();
						if(characterType > CharacterType.None && characterType < CharacterType.Count)
						{
							// VS portraits are laid out from VS_Penguin in CharacterType order
							// starting at value 1; types outside None..Count draw nothing.
							no = SuvImageNo.VS_Penguin + (int)characterType - 1;
						}
						else
						{
							no = SuvImageNo.None;
						}
					}
				}
		
				// 枠
				DrawImage(px, py, pw, ph, no);
			}
		
			// VS文字
			if(_battleStartPhase == BattleStartPhase.VSTxtIn)
			{
				// VS text grows from nothing to 0.2292 × 0.2313, centred on the screen, during
				// VSTxtIn; it holds through VSTxtWait and VSCutOut and shrinks back during
				// VSEndWait.
				pw = 0.2292f / timerMax * timer;
				ph = 0.2313f / timerMax * timer;
				px = 0.5f - pw * 0.5f;
				py = 0.5f - ph * 0.5f;
				no = SuvImageNo.VSTxt;
			}
			else if(_battleStartPhase == BattleStartPhase.VSTxtWait)
			{
				pw = 0.2292f;
				ph = 0.2313f;
				px = 0.5f - pw * 0.5f;
				py = 0.5f - ph * 0.5f;
				no = SuvImageNo.VSTxt;
			}
			else if(_battleStartPhase == BattleStartPhase.VSCutOut)
			{
				pw = 0.2292f;
				ph = 0.2313f;
				px = 0.5f - pw * 0.5f;
				py = 0.5f - ph * 0.5f;
				no = SuvImageNo.VSTxt;
			}
			else
			{
				no = SuvImageNo.None;
			}
			
			if(no != SuvImageNo.None)
			{
				DrawImage(px, py, pw, ph, no);
			}
		}
		else if(_battleStartPhase == BattleStartPhase.VSEndWait)
		{
			// VS文字
			pw = 0.2292f - 0.2292f / timerMax * timer;
			ph = 0.2313f - 0.2313f / timerMax * timer;
			px = 0.5f - pw * 0.5f;
			py = 0.5f - ph * 0.5f;
			no = SuvImageNo.VSTxt;
			
			DrawImage(px, py, pw, ph, no);
		}
		else if(_battleStartPhase == BattleStartPhase.FightZoomIn)
		{
			// FIGHT grows to 0.9 × 0.51105 over FightZoomIn. During FightZoomOut it shrinks by 0.3
			// and 0.17035 per second while alpha drops from 0.5 to 0 by t = 0.5, the end of that
			// phase.
			pw = 0.90000004f / timerMax * timer;
			ph = 0.51105f / timerMax * timer;
			px = 0.5f - pw * 0.5f;
			py = 0.5f - ph * 0.5f;
			
			DrawImage(px, py, pw, ph, SuvImageNo.Fight);
		}
		else if(_battleStartPhase == BattleStartPhase.FightZoomOut)
		{
			pw = 0.90000004f - 0.3f * timer;
			ph = 0.51105f - 0.17034999f * timer;
			color.a = 0.5f - 0.5f * (timer * 2);
			if(color.a < 0)
			{
				color.a = 0;
			}
			px = 0.5f - pw * 0.5f;
			py = 0.5f - ph * 0.5f;
			
			DrawImage(px, py, pw, ph, SuvImageNo.Fight, color);
		}
	}
	
	// 使い方を見せるか
	private bool IsShowAdvice()
	{
		// Advice appears once per listed stage, until SaveShowAdvice records it as seen.
		switch(_stage)
		{
		case StageSuv.Stage_1:
		case StageSuv.Stage_2:
		case StageSuv.Stage_3:
		case StageSuv.Stage_4:
		case StageSuv.Stage_5:
		case StageSuv.Stage_7:
		case StageSuv.Stage_9:
		case StageSuv.Stage_11:
		case StageSuv.Stage_13:
		case StageSuv.Stage_15:
		case StageSuv.Stage_17:
		case StageSuv.Stage_19:
		case StageSuv.Stage_22:
			if(!LoadShowAdvice(_stage))
			{
				return true;
			}
			break;
		default:
			break;
		}
	
		return false;
	}
	
	// 使い方
	private void DrawAdvice()
	{
		// 背景
		SuvImageNo no = SuvImageNo.TitleMenuBG;
		// A dimmed full-screen backdrop sits behind the advice.
		DrawImage(0, 0, 1, 1, no, UI.ColorTransBlack);
		
		// テキスト
		SuvImageNo txtNo = SuvImageNo.None;
		SuvImageNo txtNo_2 = SuvImageNo.None;
		
		// 画像
		SuvImageNo imgNo = SuvImageNo.None;
		
		// テキスト
		float txtW, txt2W;
		txtW = txt2W = 0f;
		// Each stage sets a text image, an optional second line and their widths per language,
		// plus one illustration; an unlisted stage draws only the backdrop.
		switch(_stage)
		{
		case StageSuv.Stage_1:
			if(Native.IsJapaneseLanguage()){
				txtNo = SuvImageNo.TxtJp_AdviceBat;
				txtW = 0.548f;
			}else{
				txtNo = SuvImageNo.TxtEn_AdviceBat;
				txtW = 0.5146f;
			}
			imgNo = SuvImageNo.AdviceBat;
			break;
		case StageSuv.Stage_2:
			if(Native.IsJapaneseLanguage()){
				txtNo = SuvImageNo.TxtJp_AdviceLockOn;
				txtNo_2 = SuvImageNo.TxtJp_AdviceLockOn2;
				txtW = 0.6042f;
				txt2W = 0.6042f;
			}else{
				txtNo = SuvImageNo.TxtEn_AdviceLockOn;
				txtNo_2 = SuvImageNo.TxtEn_AdviceLockOn2;
				txtW = 0.5792f;
				txt2W = 0.5063f;
			}
			imgNo = SuvImageNo.AdviceLockOn;
			break;
		case StageSuv.Stage_3:
			if(Native.IsJapaneseLanguage()){
				txtNo = SuvImageNo.TxtJp_AdviceFish;
				txtNo_2 = SuvImageNo.TxtJp_AdviceFish2;
				txtW = 0.5292f;
				txt2W = 0.3563f;
			}else{
				txtNo = SuvImageNo.TxtEn_AdviceFish;
				txtW = 0.5146f;
			}
			imgNo = SuvImageNo.AdviceFish;
			break;
		case StageSuv.Stage_4:
			if(Native.IsJapaneseLanguage()){
				txtNo = SuvImageNo.TxtJp_AdviceIce;
				txtW = 0.6042f;
			}else{
				txtNo = SuvImageNo.TxtEn_AdviceIce;
				txtNo_2 = SuvImageNo.TxtEn_AdviceIce2;
				txtW = 0.6042f;
				txt2W = 0.175f;
			}
			imgNo = SuvImageNo.AdviceIce;
			break;
		case StageSuv.Stage_5:
			if(Native.IsJapaneseLanguage()){
				txtNo = SuvImageNo.TxtJp_AdviceGlove;
				txtW = 0.5167f;
			}else{
				txtNo = SuvImageNo.TxtEn_AdviceGlove;
				txtNo_2 = SuvImageNo.TxtEn_AdviceGlove2;
				txtW = 0.5563f;
				txt2W = 0.3042f;
			}
			imgNo = SuvImageNo.AdviceGlove;
			break;
		case StageSuv.Stage_7:
			if(Native.IsJapaneseLanguage()){
				txtNo = SuvImageNo.TxtJp_AdviceCannon;
				txtW = 0.5188f;
			}else{
				txtNo = SuvImageNo.TxtEn_AdviceCannon;
				txtNo_2 = SuvImageNo.TxtEn_AdviceCannon2;
				txtW = 0.6042f;
				txt2W = 0.1313f;
			}
			imgNo = SuvImageNo.AdviceCannon;
			break;
		case StageSuv.Stage_9:
			if(Native.IsJapaneseLanguage()){
				txtNo = SuvImageNo.TxtJp_AdviceDrink;
				txtNo_2 = SuvImageNo.TxtJp_AdviceDrink2;
				txtW = 0.2688f;
				txt2W = 0.5209f;
			}else{
				txtNo = SuvImageNo.TxtEn_AdviceDrink;
				txtNo_2 = SuvImageNo.TxtEn_AdviceDrink2;
				txtW = 0.6042f;
				txt2W = 0.248f;
			}
			imgNo = SuvImageNo.AdviceDrink;
			break;
		case StageSuv.Stage_11:
			if(Native.IsJapaneseLanguage()){
				txtNo = SuvImageNo.TxtJp_AdviceWing;
				txtNo_2 = SuvImageNo.TxtJp_AdviceWing2;
				txtW = 0.5792f;
				txt2W = 0.2292f;
			}else{
				txtNo = SuvImageNo.TxtEn_AdviceWing;
				txtW = 0.6042f;
			}
			imgNo = SuvImageNo.AdviceWing;
			break;
		case StageSuv.Stage_13:
			if(Native.IsJapaneseLanguage()){
				txtNo = SuvImageNo.TxtJp_AdviceMine;
				txtNo_2 = SuvImageNo.TxtJp_AdviceMine2;
				txtW = 0.6042f;
				txt2W = 0.2605f;
			}else{
				txtNo = SuvImageNo.TxtEn_AdviceMine;
				txtW = 0.6042f;
			}
			imgNo = SuvImageNo.AdviceMine;
			break;
		case StageSuv.Stage_15:
			if(Native.IsJapaneseLanguage()){
				txtNo = SuvImageNo.TxtJp_AdviceDrill;
				txtW = 0.5771f;
			}else{
				txtNo = SuvImageNo.TxtEn_AdviceDrill;
				txtW = 0.5688f;
			}
			imgNo = SuvImageNo.AdviceDrill;
			break;
		case StageSuv.Stage_17:
			if(Native.IsJapaneseLanguage()){
				txtNo = SuvImageNo.TxtJp_AdviceCapsule;
				txtW = 0.3896f;
			}else{
				txtNo = SuvImageNo.TxtEn_AdviceCapsule;
				txtNo_2 = SuvImageNo.TxtEn_AdviceCapsule2;
				txtW = 0.5855f;
				txt2W = 0.098f;
			}
			imgNo = SuvImageNo.AdviceCapsule;
			break;
		case StageSuv.Stage_19:
			if(Native.IsJapaneseLanguage()){
				txtNo = SuvImageNo.TxtJp_AdviceHammer;
				txtNo_2 = SuvImageNo.TxtJp_AdviceHammer2;
				txtW = 0.548f;
				txt2W = 0.1646f;
			}else{
				txtNo = SuvImageNo.TxtEn_AdviceHammer;
				txtW = 0.6042f;
			}
			imgNo = SuvImageNo.AdviceHammer;
			break;
		case StageSuv.Stage_22:
			if(Native.IsJapaneseLanguage()){
				txtNo = SuvImageNo.TxtJp_AdviceTornado;
				txtW = 0.6042f;
			}else{
				txtNo = SuvImageNo.TxtEn_AdviceTornado;
				txtW = 0.6042f;
			}
			imgNo = SuvImageNo.AdviceTornado;
			break;
		default:
			return;
		}
		
		// 画像
		DrawImage(0.1667f, 0.3063f, 0.6667f, 0.4438f, imgNo);
		
		// テキスト枠
		DrawImage(0.1667f, 0.1125f, 0.6667f, 0.1938f, SuvImageNo.AdviceTxtBG);
		
		// テキスト
		if(txtNo_2 != SuvImageNo.None)
		{
			// Two lines sit at y 0.1407 and 0.2219; a single line is placed at 0.1875.
			DrawImage(0.1959f, 0.1407f, txtW, 0.0594f, txtNo);
			DrawImage(0.1959f, 0.2219f, txt2W, 0.0594f, txtNo_2);
		}
		else
		{
			DrawImage(0.1959f, 0.1875f, txtW, 0.0594f, txtNo);
		}
		
		// Checkボタン
		Vector2 amount = ScaleUpAnimation(0.3334f, 0.1f);
		if(DrawImageButton(0.3334f - amount.x * 0.5f, 0.7969f - amount.y * 0.5f, 0.3334f + amount.x, 0.1f + amount.y, SuvImageNo.BtnCheck, SuvImageNo.BtnHighlightWide))
		{
			// The advice is marked as seen before the battle starts, so a replay or retry skips
			// it.
			SaveShowAdvice(_stage, true);
			SetBattleMode(BattleState.BattleStart);
		}
	}
	
	// バトル中継
	private void DrawRest()
	{
		// Rest phases: RotateAround lasts 5 timer units. ZoomInPenguin then fades the music over
		// 1.5 (half volume at 0.75) and opens the review prompt once as it ends; later phase
		// values do nothing here.
		switch((BattleRestPhase)_phase)
		{
		case BattleRestPhase.RotateAround:
			if(_timer >= 5)
			{
				_phase ++;
				_timer = 0;
			}
			break;
		case BattleRestPhase.ZoomInPenguin:
			if(_timer >= 1.5f)
			{
				_phase ++;
				_timer = 0;
				Native.ReviewAlertShow("market://details?id=jp.co.valbenix.SmashPenguin");
			}
			else
			{
				// フェードアウト
				_sound.SetBgmVolume(AudioController.VolumeMax - (AudioController.VolumeMax / 1.5f) * _timer);
			}
			break;
		}
		
		// 次に進む
		Vector2 amount = ScaleUpAnimation(0.1f, 0.15f);
		// Next is available from the start of the rest, not only after the phases end.
		if(DrawImageButton(0.9f - amount.x * 0.5f, 0 - amount.y * 0.5f, 0.1f + amount.x, 0.15f + amount.y, SuvImageNo.BtnNext, SuvImageNo.BtnHighlight))
		{
			_sound.PlaySE(SE.Decision);
			_sound.PlayBGM(BGM.GameMap, true);
			
			// 次のステージをセットする
			if(_stage == StageSuv.Rest_8)
			{
				// Each rest stage maps back to the course stage before it so that GoNextStage
				// continues with the stage after that one. SetStage is bypassed here, and
				// CreateStage in GoBattleStart then records the new stage.
				_stage = StageSuv.Stage_8;
			}
			else if(_stage == StageSuv.Rest_16)
			{
				_stage = StageSuv.Stage_16;
			}
			else if(_stage == StageSuv.Rest_24)
			{
				_stage = StageSuv.Stage_24;
			}
			
			GoNextStage();
		}
	}
	
	// ステータス描画
	private void DrawStatus()
	{
		// タイム枠
		DrawImage(0, 0, 0.2271f, 0.3063f, SuvImageNo.TimeFrame);
		
		// タイム
		int time = GetBattleTimeCeil();
		// Hurry styling starts when the rounded-up time is at or below _battleTimeHurry; the pitch
		// check lets the pitch change and warning sound fire once rather than on every call.
		SuvNumberType timeType = SuvNumberType.BattleTime;
		if(time <= _battleTimeHurry)
		{
			timeType = SuvNumberType.BattleTimeHurry;
			
			// BGM速度アップ
			if(_sound.GetBgmPitch() < 1.3f)
			{
				_sound.SetBgmPitch(1.3f);
				_sound.PlaySE(SE.TimeLess);
			}
		}
		
		// 時間
		DrawNumber(0.0605f, 0.0063f,
		                  0.0417f, 0.125f,
		                  time, 3, timeType, NumberDrawType.RightAlign);
		
		// スコア
		DrawImage(0.0105f, 0.1407f, 0.1f, 0.0469f, SuvImageNo.BattleScore);
		// The score is drawn in five right-aligned cells.
		DrawNumber(0.05f, 0.1875f,
		                  0.025f, 0.075f,
		                  GetScore(), 5, SuvNumberType.Normal, NumberDrawType.RightAlign);
	}
	
	// バトルモード
	private void DrawBattle()
	{
		// Only BattleNow draws the HUD; draw order sets layering, so member data and the fish
		// button sit above the lock-on sights.
		BattleState state = (BattleState)GetGameModeState();
		
		switch(state)
		{
		case BattleState.BattleNow:
			// メニュー
			if(DrawImageButton(0.9f, 0, 0.1f, 0.15f, SuvImageNo.BtnMenu, SuvImageNo.BtnHighlight))
			{
				_sound.PlaySE(SE.Decision);
				SetBattleMode(BattleState.Menu);
			}

			// サブカメラ枠
			DrawSubCameraFrame();

			// ステータス
			DrawStatus();
		
			// ロックオン
			DrawLockOnSight();
			
			// ステータスメッセージ
			DrawStatusMessage();
			
			// キャラクター情報
			DrawMemberData();
			
			// ゴールデンフィッシュ
			DrawGoldenFishUseButtonInBattle();
			

			// Practice adds a text SKILL button that fires the player's smash skill directly.
			if(_isPractice)
			{
				// スマッシュ
				if(DrawTextButton(0.4334f, 0.8f, 0.1334f, 0.2f, "SKILL"))
				{
					// スキル
					Character character = GetPlayerCharacter();
					if(character)
					{
						character.UseSmashSkill();
					}
				}
			}
			
			break;
		}
	}
	
	// メニュー
	private void DrawMenu()
	{
		float px, py, pw, ph;
		
		// 購入中であるか
		bool isPurchasing = false;
		// This is read before DrawGoldenFishUI updates _purchaseState later in this call.
		if(_purchaseState != PurchaseState.None)
		{
			isPurchasing = true;
		}
	
		// ステータス
		DrawStatus();

		// 背景
		DrawImage(0, 0, 1, 1, SuvImageNo.TitleMenuBG, UI.ColorTransBlack);
		
		// ウィンドウ
		DrawImage(0.2334f, 0.2f, 0.5334f, 0.6f, SuvImageNo.MenuWindow);
		
		// 難易度
		DrawImage(0.375f, 0.25f, 0.1875f, 0.1f, SuvImageNo.ModeEasy + (int)_difficultType);
		
		// ステージ番号
		DrawNumber(0.5667f, 0.25f, 0.0334f, 0.1f, _stage.GetStageNum(), 2, SuvNumberType.Normal, NumberDrawType.LeftAlign);
		
		// 音量切り替えボタン
		DrawVolumeButton(0.2625f, 0.375f);
		
		// 購入中じゃない時のみボタン押下
		if(!isPurchasing)
		{
			// コントニューボタン
			px = 0.4f;py = 0.375f; pw = 0.334f; ph = 0.1f;
			// Continue, replay and stage select are invisible buttons over the menu window art,
			// and they are active only while no purchase is in progress.
			if(DrawImageButton(px, py, pw, ph, SuvImageNo.None, SuvImageNo.BtnHighlightWide))
			{
				_sound.PlaySE(SE.Decision);
				
				// バトル再開
				SetBattleMode(BattleState.BattleNow);
			}
		
			// リプレイボタン
			px = 0.4f;py = 0.5f; pw = 0.334f; ph = 0.1f;
			if(DrawImageButton(px, py, pw, ph, SuvImageNo.None, SuvImageNo.BtnHighlightWide))
			{
				_sound.PlaySE(SE.Decision);
				
				// リプレイ
				ReplayStage();
			}
			
			// ステージ選択ボタン
			px = 0.4f;py = 0.625f; pw = 0.334f; ph = 0.1f;
			if(DrawImageButton(px, py, pw, ph, SuvImageNo.None, SuvImageNo.BtnHighlightWide))
			{
				_sound.PlaySE(SE.Decision);
				
				// ステージ選択
				GoStageSelect();
			}
		}

		// ゴールデンフィッシュ
		DrawGoldenFishUI();
		
		if(_isDebug)
		{
			// Debug resume returns to battle with Time.timeScale set to 0.1.
			if(DrawTextButton(0.69f, 0.84000003f, 0.3f, 0.15f, "Slow resume"))
			{
				SetBattleMode(BattleState.BattleNow);
				Time.timeScale = 0.1f;
			}
		}
	}
	
	// 難易度選択描画
	private void DrawDifficultSelect()
	{
		// 背景
		DrawImage(0, 0, 1, 1, SuvImageNo.ModeSelBg);
		
		// ロゴ
		DrawImage(0.2667f, 0.1334f, 0.4667f, 0.1f, SuvImageNo.ModeSelLogo);
		
		// かんたん
		float px = 0.0792f;
		float py = 0.3125f;
		float pw = 0.2709f;
		float ph = 0.4063f;
		DrawImage(px, py, pw, ph, SuvImageNo.BtnModeSelEasy);
		// Three cards 0.2709 wide, at x 0.0792, 0.3646 and 0.65, each get an invisible selection
		// button over their image.
		DrawDifficultSelectButton(px, py, pw, ph, SuvImageNo.None, SuvImageNo.BthModeSel, DifficultType.Easy);
		
		// ふつう
		px = 0.3646f;
		DrawImage(px, py, pw, ph, SuvImageNo.BtnModeSelNormal);
		DrawDifficultSelectButton(px, py, pw, ph, SuvImageNo.None, SuvImageNo.BthModeSel, DifficultType.Normal);
		
		// むずかしい
		px = 0.65f;
		DrawImage(px, py, pw, ph, SuvImageNo.BtnModeSelHard);
		DrawDifficultSelectButton(px, py, pw, ph, SuvImageNo.None, SuvImageNo.BthModeSel, DifficultType.Hard);

		// 戻るボタン
		if(DrawImageButton(0, 0, 0.1f, 0.15f, SuvImageNo.BtnBack, SuvImageNo.BtnHighlight))
		{
			_sound.PlaySE(SE.Decision);
			SetTitleMode(TitleState.TitleMenu);				// タイトルセット
		}
	}
	
	// 難易度選択ボタン 描画
	private void DrawDifficultSelectButton(float px, float py, float w, float h, SuvImageNo normal, SuvImageNo active, DifficultType difficultType)
	{
		if(DrawImageButton(px, py, w, h, normal, active))
		{
			_sound.PlaySE(SE.Decision);
			
			// 難易度セット
			_difficultType = difficultType;
			
			// タマゴ状態にセット
			SetPlayerCharacterType(CharacterType.Penguin);
			
			// ステージ１クリアをしているか
			int stageNum = LoadStarNum(StageSuv.Stage_1);
			// With no stars on Stage_1 at the chosen difficulty the opening comes first; otherwise
			// stage select opens.
			if(stageNum == 0)
			{
				SetTitleMode(TitleState.Opening);		// オープニングへ
			}
			else
			{
				SetTitleMode(TitleState.StageSelect);	// ステージ選択へ
			}
		}
	}
	
	// オープニング状態変更
	private bool ChangeOpeningState()
	{
		int changeAnimation = 0;
		
		// フェーズに応じて切り換え
		OpeningPhase phase = (OpeningPhase)_phase;
		// Opening phase lengths in GUI calls add up to 1260 before the first battle starts.
		switch(phase)
		{
		case OpeningPhase.StartIdle:
			changeAnimation = 120;
			break;
		case OpeningPhase.Animation_1_1:
			changeAnimation = 120;
			break;
		case OpeningPhase.Animation_1_2:
			changeAnimation = 180;
			break;
		case OpeningPhase.Animation_1_3:
			changeAnimation = 120;
			break;
		case OpeningPhase.Animation_1_4:
			changeAnimation = 60;
			break;
		case OpeningPhase.Animation_1_5:
			changeAnimation = 180;
			break;
		case OpeningPhase.Animation_2_1:
			changeAnimation = 90;
			break;
		case OpeningPhase.Animation_2_2:
			changeAnimation = 90;
			break;
		case OpeningPhase.Animation_2_3:
			changeAnimation = 120;
			break;
		case OpeningPhase.EndIdle:
			changeAnimation = 180;
			break;
		}
		
		// アニメーションのカウントでフェーズ変更
		if(_animationCount >= changeAnimation)
		{
			if(phase == OpeningPhase.EndIdle)
			{
				// バトルスタート入る
				GoBattleStart(StageSuv.Stage_1);
				return true;
			}
			else
			{
				// Each advance resets the count, and some phases start a sound or stop the music
				// on entry; Animation_2_1 starts the non-looping opening theme.
				_phase ++;
				_animationCount = 0;
				switch(_phase)
				{
				case (int)OpeningPhase.Animation_1_1:
					_sound.PlaySE(SE.Star);
					break;
				case (int)OpeningPhase.Animation_1_2:
					_sound.PlaySE(SE.StarExcellent);
					break;
				case (int)OpeningPhase.Animation_1_3:
					_sound.StopBGM();
					_sound.PlaySE(SE.WhiteBearAppeal);
					break;
				case (int)OpeningPhase.Animation_1_4:
					_sound.PlaySE(SE.CutIn);
					break;
				case (int)OpeningPhase.Animation_2_1:
					_sound.PlayBGM(BGM.Opening, false);
					break;
				}
			}
		}
		
		return false;
	}
	
	// オープニング描画
	private void DrawOpening()
	{
		// 種
		float px = 0f;
		float py = 0f;
		float pw = 0f;
		float ph = 0f;
		float ex = 0f;
		float ey = 0f;
		float ew = 0f;
		float eh = 0f;
		int firstAnimation = 0;
		
		// フェーズ
		OpeningPhase phase = (OpeningPhase)_phase;
		// Each animated phase names a start rectangle (px..ph) and an end rectangle (ex..eh)
		// inside the source image, plus a count passed to EventAnimation; idle phases draw one
		// fixed rectangle.
		switch(phase)
		{
		case OpeningPhase.StartIdle:
			// 始めの状態
			px = 0;
			py = 0;
			pw = 0.5209f;
			ph = 0.5157f;
			
			break;
		case OpeningPhase.Animation_1_1:
			firstAnimation = 30;

			// 始めの状態
			px = 0;
			py = 0;
			pw = 0.5209f;
			ph = 0.5157f;
			
			// ゲーム開始
			ex = 0.0709f;
			ey = 0;
			ew = 0.5209f;
			eh = 0.5157f;
			
			break;
		case OpeningPhase.Animation_1_2:
			firstAnimation = 120;
			
			// 始めの状態
			px = 0.0521f;
			py = 0.6125f;
			pw = 0.3917f;
			ph = 0.3844f;
			
			// ゲーム開始
			ex = 0;
			ey = 0.5094f;
			ew = 0.4959f;
			eh = 0.4907f;
			
			break;
		case OpeningPhase.Animation_1_3:
			firstAnimation = 30;

			// 始めの状態
			px = 0.5875f;
			py = 0;
			pw = 0.3334f;
			ph = 0.3282f;
			
			// ゲーム開始
			ex = 0.6667f;
			ey = 0;
			ew = 0.3334f;
			eh = 0.3282f;
			
			break;
		case OpeningPhase.Animation_1_4:
			firstAnimation = 60;

			// 始めの状態
			px = 0.4792f;
			py = 0.3f;
			pw = 0.5209f;
			ph = 0.5157f;
			
			// ゲーム開始
			ex = 0.4792f;
			ey = 0.4884f;
			ew = 0.5209f;
			eh = 0.5157f;
			
			break;
		case OpeningPhase.Animation_1_5:
			firstAnimation = 60;

			// 始めの状態
			px = 0.4792f;
			py = 0.4844f;
			pw = 0.5209f;
			ph = 0.5157f;
			
			// ゲーム開始
			ex = 0;
			ey = 0;
			ew = 1;
			eh = 1;
			
			break;
			
		case OpeningPhase.Animation_2_1:
			firstAnimation = 90;

			// 始めの状態
			px = 0.53f;
			py = 0.23f;
			pw = 0.47f;
			ph = 0.47f;
			
			// ゲーム開始
			ex = 0.53f;
			ey = 0;
			ew = 0.47f;
			eh = 0.47f;
			
			break;
		case OpeningPhase.Animation_2_2:
			firstAnimation = 90;

			// 始めの状態
			px = 0.0f;
			py = 0.53f;
			pw = 0.47f;
			ph = 0.47f;
			
			// ゲーム開始
			ex = 0.0f;
			ey = 0.23f;
			ew = 0.47f;
			eh = 0.47f;
			
			break;
		case OpeningPhase.Animation_2_3:
			firstAnimation = 120;

			// 始めの状態
			px = 0.53f;
			py = 0;
			pw = 0.47f;
			ph = 0.47f;
			
			// ゲーム開始
			ex = 0;
			ey = 0;
			ew = 1;
			eh = 1;
			
			break;
		case OpeningPhase.EndIdle:
			px = Def.TextureClipDefault.x;
			py = Def.TextureClipDefault.y;
			pw = Def.TextureClipDefault.width;
			ph = Def.TextureClipDefault.height;
			break;
		}
		
		float x = 0;
		float y = 0;
		float w = 1.0f;
		float h = 1.0f;
		
		// 画像
		SuvImageNo no;
		// Phases up to Animation_1_5 use the first opening image and later phases the second.
		if(phase >= OpeningPhase.StartIdle && phase <= OpeningPhase.Animation_1_5)
		{
			no = SuvImageNo.Opening_1;
		}
		else
		{
			no = SuvImageNo.Opening_2;
		}
		
		if(phase == OpeningPhase.StartIdle || phase == OpeningPhase.EndIdle)
		{
			DrawImage(x, y, w, h, no, px, py, pw, ph);
		}
		else
		{
			EventAnimation(	x, y, w, h,
			                LoadImage(no),
			                px, py, pw, ph,
			                ex, ey, ew, eh,
			                _animationCount, firstAnimation);
		}
		
		// 次に進む
		if(DrawImageButton(0.9f, 0, 0.1f, 0.15f, SuvImageNo.BtnNext, SuvImageNo.BtnHighlight))
		{
			_sound.PlaySE(SE.Decision);
			// Next skips the rest of the opening and starts Stage_1.
			GoBattleStart(StageSuv.Stage_1);
		}
	}
	
	// エンディング状態変更
	private bool ChangeEndingState()
	{
		int changeAnimation = 0;
		
		// フェーズに応じて切り換え
		EndingPhase phase = (EndingPhase)_phase;
		switch(phase)
		{
		case EndingPhase.Animation_1_1:
			changeAnimation = 120;
			break;
		case EndingPhase.Animation_1_2:
			changeAnimation = 120;
			break;
		case EndingPhase.Animation_1_3:
			changeAnimation = 180;
			break;
		case EndingPhase.Animation_2_1:
			changeAnimation = 360;
			break;
		case EndingPhase.EndIdle:
			break;
		}
		
		// アニメーションのカウントでフェーズ変更
		if(_animationCount >= changeAnimation)
		{
			// EndIdle loops by resetting the count, so the ending stays until Next is pressed; it
			// is reached after 780 calls.
			if(_phase == (int)EndingPhase.EndIdle)
			{
				// ループさせる
				_animationCount = 0;
			}
			else
			{
				_phase ++;
				_animationCount = 0;
			}
		}
		
		return false;
	}
	
	// エンディング描画
	private void DrawEnding()
	{
		// 種
		float px = 0f;
		float py = 0f;
		float pw = 0f;
		float ph = 0f;
		float ex = 0f;
		float ey = 0f;
		float ew = 0f;
		float eh = 0f;
		int firstAnimation = 0;
		
		// フェーズ
		EndingPhase phase = (EndingPhase)_phase;
		switch(phase)
		{
		case EndingPhase.Animation_1_1:
			firstAnimation = 120;
			
			// 始めの状態
			px = 0.0f;
			py = 0.4844f;
			pw = 0.5209f;
			ph = 0.5157f;
			
			// ゲーム開始
			ex = 0;
			ey = 0;
			ew = 0.5209f;
			eh = 0.5157f;
			
			break;
		case EndingPhase.Animation_1_2:
			firstAnimation = 120;

			// 始めの状態
			px = 0.0f;
			py = 0.0f;
			pw = 0.5209f;
			ph = 0.5157f;
			
			// ゲーム開始
			ex = 0.4792f;
			ey = 0;
			ew = 0.5209f;
			eh = 0.5157f;
			
			break;
		case EndingPhase.Animation_1_3:
			firstAnimation = 60;
			
			// 始めの状態
			px = 0.4792f;
			py = 0.0f;
			pw = 0.5209f;
			ph = 0.5157f;
			
			// ゲーム開始
			ex = 0;
			ey = 0;
			ew = 1;
			eh = 1;
			break;
		case EndingPhase.Animation_2_1:
			firstAnimation = 360;

			// 始めの状態
			px = 0.19f;
			py = 0.0f;
			pw = 0.63f;
			ph = 0.63f;
			
			// ゲーム開始
			ex = 0.0f;
			ey = 0.0f;
			ew = 1;
			eh = 1;
			break;
		case EndingPhase.EndIdle:
			px = Def.TextureClipDefault.x;
			py = Def.TextureClipDefault.y;
			pw = Def.TextureClipDefault.width;
			ph = Def.TextureClipDefault.height;
			break;
		}
		
		float x = 0;
		float y = 0;
		float w = 1.0f;
		float h = 1.0f;
		
		// 画像
		SuvImageNo no;
		// The first three phases use the first ending image and the rest the second.
		if(phase >= EndingPhase.Animation_1_1 && phase <= EndingPhase.Animation_1_3)
		{
			no = SuvImageNo.Ending_1;
		}
		else
		{
			no = SuvImageNo.Ending_2;
		}
		
		// 始めの状態
		if(phase == EndingPhase.EndIdle)
		{
			DrawImage(x, y, w, h, no, px, py, pw, ph);
		}
		else
		{
			EventAnimation(	x, y, w, h,
			                LoadImage(no),
			                px, py, pw, ph,
			                ex, ey, ew, eh,
			                _animationCount, firstAnimation);
		}
			
		// 次に進む
		if(DrawImageButton(0.9f, 0, 0.1f, 0.15f, SuvImageNo.BtnNext, SuvImageNo.BtnHighlight))
		{
			_sound.PlaySE(SE.Decision);
			// Leaving the ending returns to the title menu and opens the review prompt.
			SetTitleMode(TitleState.TitleMenu);				// タイトルセット
			
			Native.ReviewAlertShow("market://details?id=jp.co.valbenix.SmashPenguin");
		}
	}
	
	// 難易度解放ダイアログを出すか
	private bool IsShowUnlockDialog()
	{
		// 最高難易度でない場合
		if(_difficultType != DifficultType.Hard)
		{
			// 一つ上の難易度
			DifficultType nextDifficult = (DifficultType)_difficultType + 1;
		
			// 現在の難易度で何処までクリアしているか
			StageSuv progress_stage_max = GetProgressStageMax(nextDifficult);
			
			// ８ステージ以下だったら解放ダイアログ表示
			if(progress_stage_max < StageSuv.Stage_8)
			{
				// True only below Hard, when the first unstarred stage of the next difficulty
				// comes before Stage_8.
				return true;
			}
		}
		
		return false;
	}
	
	// 解放ダイアログを表示
	private void ShowUnlockDialog()
	{
		// 一つ上の難易度
		DifficultType nextDifficult = (DifficultType)_difficultType + 1;
		
		// 現在の難易度で何処までクリアしているか
		StageSuv progress_stage_max = GetProgressStageMax(nextDifficult);
		
		// ８ステージ以下だったら８ステージまで解放してダイアログ表示
		if(progress_stage_max < StageSuv.Stage_8)
		{
			// 少ない分だけ解放
			for(int index = (int)progress_stage_max; index < (int)StageSuv.Stage_8; index ++)
			{
				// Writes one star on each stage from the first unstarred one up to Stage_7 of the
				// next difficulty. Stage select opens every stage up to the first unstarred one,
				// so 1–8 become playable there. Each SaveStarNum also updates the star
				// achievement.
				StageSuv stage = (StageSuv)index;
			
				// 星１つを保存
				SaveStarNum(stage, nextDifficult, 1);
			}
			
			// ダイアログ
			string title;
			string message;
			if(Native.IsJapaneseLanguage())
			{
				title = "クリアボーナス";
				
				if(_difficultType == DifficultType.Easy)
				{
					message = "ノーマル";
				}
				else
				{
					message = "ハード";
				}
				
				message += "モードの1〜8が\n解放されました";
			}
			else
			{
				title = "Bouns for completing\nthe stage.";
				message = "UNLOCKED Stage 1 to 8\n";
				
				if(_difficultType == DifficultType.Easy)
				{
					message += "in Normal";
				}
				else
				{
					message += "in Hard";
				}
				
				message += " Mode.";
			}
		
			// Dialog text depends on language and on the difficulty just cleared: Easy unlocks
			// Normal, anything else Hard.
			Native.ShowOKAlert(title, message);
		}
	}
	
	// プラクティスセレクト描画
	private void DrawPracticeSelect()
	{
		// 背景
		DrawImage(0, 0, 1, 1, SuvImageNo.SeaTile);
		
		// 数 * 数 * ボタン
		int num = 15;
		// Fifteen practice buttons sit in a 5 × 3 grid. Column i % 5 steps 0.2 and row i / 5 steps
		// 0.25, and the button sits 0.0334 right and 0.15 down within its cell, so i = 7 lands at
		// (0.4334, 0.4).
		for(int i = 0; i < num; i ++)
		{
			StageSuv stage = (StageSuv)(StageSuv.Practice_1 + i);
			
			float px = (i % 5) * 0.2f;	// 横の数 * 幅
			float py = (i / 5) * 0.25f;
			float pw = 0.0334f + px;
			float ph = 0.15f + py;
			float w = 0.1334f;
			float h = 0.2f;
			
			ItemBoxType itemType = ItemBoxType.None;
			switch(stage)
			{
			case StageSuv.Practice_1:
				itemType = ItemBoxType.Bomber;
				break;
			case StageSuv.Practice_2:
				itemType = ItemBoxType.Bat;
				break;
			case StageSuv.Practice_3:
				itemType = ItemBoxType.Cannon;
				break;
			case StageSuv.Practice_4:
				itemType = ItemBoxType.Ice;
				break;
			case StageSuv.Practice_5:
				itemType = ItemBoxType.Glove;
				break;
			case StageSuv.Practice_6:
				itemType = ItemBoxType.Tornado;
				break;
			case StageSuv.Practice_7:
				itemType = ItemBoxType.Hammer;
				break;
			case StageSuv.Practice_8:
				itemType = ItemBoxType.Drill;
				break;
			case StageSuv.Practice_9:
				itemType = ItemBoxType.Mine;
				break;
			case StageSuv.Practice_10:
				itemType = ItemBoxType.Wing;
				break;
			case StageSuv.Practice_11:
				itemType = ItemBoxType.AttackDrink;
				break;
			case StageSuv.Practice_12:
				itemType = ItemBoxType.DefenseDrink;
				break;
			case StageSuv.Practice_13:
				itemType = ItemBoxType.SpeedDrink;
				break;
			case StageSuv.Practice_14:
				itemType = ItemBoxType.Capsule;
				break;
			case StageSuv.Practice_15:
				itemType = ItemBoxType.Fish;
				break;
			default:
				break;
			}
		
			// アイテム名
			string text = itemType.ToString();
			
			// The label is the item type's enum name; the switch above maps
			// Practice_1..Practice_15 to those types in order.
			if(DrawTextButton(pw, ph, w, h, text))
			{
				_sound.PlaySE(SE.Decision);
				CreateStage(stage);
				SetBattleMode(BattleState.BattleStart);		// FightからBGMが始まるように
				// Practice starts at the fading FIGHT phase, skipping the VS intro.
				SetBattleStartPhase(BattleStartPhase.FightZoomOut);
			}
		}
		
		// 戻るボタン
		if(DrawImageButton(0, 0, 0.1f, 0.15f, SuvImageNo.BtnBack, SuvImageNo.BtnHighlight))
		{
			_sound.PlaySE(SE.Decision);
			SetTitleMode(TitleState.TitleMenu);				// タイトルセット
		}
		
		// リセットボタン（デバッグ
		if(DrawTextButton(0.65f, 0, 0.15f, 0.15f, "Reset"))
		{
			// Reset rewrites the default saves and clears scores, stars and advice flags for every
			// difficulty; AllClear grants three stars everywhere.
			ResetSaveDataDebug();
		}
		
		// 全クリアボタン（デバッグ）
		if(DrawTextButton(0.85f, 0, 0.15f, 0.15f, "AllClear"))
		{
			AllClearSaveDataDebug();
		}
	}
	
	// 現在の難易度で何処までクリアしているか
	private StageSuv GetProgressStageMax(DifficultType difficultType)
	{
		// Returns the first course stage with no stars at the given difficulty; for example, stars
		// on 1–5 only gives Stage_6, and every stage up to and including it is playable. Stage_32
		// itself is not checked and is returned when stages 1–31 all have stars.
		for(int index = 1; index < (int)StageSuv.Stage_32; index ++)
		{
			StageSuv stage = (StageSuv)index;
		
			// セーブデータに記録が無いか
			if(LoadStarNum(stage, difficultType) == 0)
			{
				return stage;
			}
		}
	
		// どの条件にも当てはまらなかったら最大値
		return StageSuv.Stage_32;
	}
	
	// ステージ選択画面描画
	private void DrawStageSelect()
	{
		float px, py, pw, ph;
		SuvImageNo no;
		
		// 購入中であるか
		bool isPurchasing = false;
		if(_purchaseState != PurchaseState.None)
		{
			isPurchasing = true;
		}
	
		// 海タイル描画
		DrawTextureTile(0, 0, 0.25f, 0.25f, LoadImage(SuvImageNo.SeaTile), 4, 4);

		// プログレス
		StageSuv progress_stage_max = GetProgressStageMax(_difficultType);

		// 海スクロール
		if(!isPurchasing){
			// Scrolling is frozen while a purchase is open.
			ScrollExec(3.6458998f, 1f);
		}
		
		// 背景
		DrawImage(GetScrollX(), -0.0032f, 0.4042f, 0.2125f, SuvImageNo.StageSelIceStart);

		// 氷
		float x = GetScrollX();

		// Decorative ice pieces sit at fixed offsets from the scroll position, so they move with
		// the map.
		px = x + 0.2646f;	py = 0.4375f;	pw = 0.0355f;	ph = 0.05f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce1);
		px = x + 0.3146f;	py = 0.375f;	pw = 0.0355f;	ph = 0.05f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce1);
		px = x + 0.7917f;	py = 0.5407f;	pw = 0.0355f;	ph = 0.05f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce1);
		px = x + 0.3042f;	py = 0.1969f;	pw = 0.0355f;	ph = 0.05f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce1);
		px = x + 0.275f;	py = 0.2313f;	pw = 0.0355f;	ph = 0.05f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce1);
		px = x + 1.423f;	py = 0.4844f;	pw = 0.0355f;	ph = 0.05f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce1);
		px = x + 1.8f;		py = 0.1657f;	pw = 0.0355f;	ph = 0.05f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce1);
		px = x + 2.1646f;	py = 0.3719f;	pw = 0.0355f;	ph = 0.05f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce1);
		px = x + 2.825f;	py = 0.3438f;	pw = 0.0355f;	ph = 0.05f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce1);
		px = x + 3.3563f;	py = 0.3813f;	pw = 0.0355f;	ph = 0.05f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce1);
		px = x + 2.748f;	py = 0.3594f;	pw = 0.0355f;	ph = 0.05f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce1);
		px = x + 3.4542f;	py = 0.3594f;	pw = 0.0355f;	ph = 0.05f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce1);
		px = x + 3.2125f;	py = 0.4282f;	pw = 0.0355f;	ph = 0.05f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce1);

		px = x + 1.2021f;	py = 0.4188f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 1.3896f;	py = 0.2375f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 1.425f;	py = 0.1875f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 1.4292f;	py = 0.425f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 0.6063f;	py = 0.7313f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 0.6396f;	py = 0.6782f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 0.6959f;	py = 0.7157f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 0.7605f;	py = 0.6813f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 1.4313f;	py = 0.4282f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 0.5834f;	py = 0.4125f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 2.0f;		py = 0.5657f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 2.798f;	py = 0.5094f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 2.5855f;	py = 0.5657f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 2.823f;	py = 0.5438f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 2.7855f;	py = 0.7313f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 3.5292f;	py = 0.425f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 3.5209f;	py = 0.4844f;	pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);
		px = x + 3.898f;	py = 0.55f;		pw = 0.0480f;	ph = 0.0594f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce2);

		px = x + 0.1063f;	py = 0.3844f;	pw = 0.0521f;	ph = 0.1157f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce3);
		px = x + 1.4563f;	py = 0.375f;	pw = 0.0521f;	ph = 0.1157f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce3);
		px = x + 1.4542f;	py = 0.5875f;	pw = 0.0521f;	ph = 0.1157f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce3);
		px = x + 1.0063f;	py = 0.25f;		pw = 0.0521f;	ph = 0.1157f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce3);
		px = x + 1.9042f;	py = 0.3907f;	pw = 0.0521f;	ph = 0.1157f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce3);
		px = x + 2.3f;		py = 0.3282f;	pw = 0.0521f;	ph = 0.1157f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce3);
		px = x + 2.5584f;	py = 0.5844f;	pw = 0.0521f;	ph = 0.1157f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce3);
		px = x + 3f;		py = 0.2063f;	pw = 0.0521f;	ph = 0.1157f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce3);
		px = x + 3.2167f;	py = 0.3782f;	pw = 0.0521f;	ph = 0.1157f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce3);
		px = x + 4.3355f;	py = 0.6469f;	pw = 0.0521f;	ph = 0.1157f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce3);
		px = x + 4.4605f;	py = 0.3719f;	pw = 0.0521f;	ph = 0.1157f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce3);
		px = x + 4.4396f;	py = 0.4875f;	pw = 0.0521f;	ph = 0.1157f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce3);

		px = x + 0.95f;		py = 0.2125f;	pw = 0.0459f;	ph = 0.1125f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce4);
		px = x + 0.4521f;	py = 0.5125f;	pw = 0.0459f;	ph = 0.1125f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce4);
		px = x + 1.5334f;	py = 0.6625f;	pw = 0.0459f;	ph = 0.1125f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce4);
		px = x + 1.748f;	py = 0.5532f;	pw = 0.0459f;	ph = 0.1125f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce4);
		px = x + 1.8938f;	py = 0.4438f;	pw = 0.0459f;	ph = 0.1125f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce4);
		px = x + 1.9605f;	py = 0.5875f;	pw = 0.0459f;	ph = 0.1125f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce4);
		px = x + 2.3771f;	py = 0.4813f;	pw = 0.0459f;	ph = 0.1125f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce4);
		px = x + 3.0355f;	py = 0.2407f;	pw = 0.0459f;	ph = 0.1125f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce4);
		px = x + 3.7355f;	py = 0.2938f;	pw = 0.0459f;	ph = 0.1125f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce4);
		px = x + 3.8896f;	py = 0.4407f;	pw = 0.0459f;	ph = 0.1125f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce4);

		px = x + 0.6459f;	py = 0.2032f;	pw = 0.1167f;	ph = 0.0938f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce5);
		px = x + 3.9875f;	py = 0.6094f;	pw = 0.1167f;	ph = 0.0938f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce5);
		px = x + 4.2584f;	py = 0.5813f;	pw = 0.1167f;	ph = 0.0938f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce5);
		px = x + 1.7105f;	py = 0.2063f;	pw = 0.1167f;	ph = 0.0938f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce5);
		px = x + 1.85f;		py = 0.5438f;	pw = 0.1167f;	ph = 0.0938f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIce5);

		px = x + 0.3042f;	py = 0.1969f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 0.275f;	py = 0.2313f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 0.0084f;	py = 0.5532f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 0.3959f;	py = 0.7657f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 0.3542f;	py = 0.7813f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 0.3396f;	py = 0.8219f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 1.8771f;	py = 0.0125f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 1.8959f;	py = 0.0594f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 1.1875f;	py = 0.5719f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 1.2084f;	py = 0.6094f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 2.15f;		py = 0.0438f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 2.6021f;	py = 0.1469f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 2.5792f;	py = 0.1938f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 3.4896f;	py = 0.2219f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 3.575f;	py = 0.6625f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 3.6042f;	py = 0.6969f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 3.5896f;	py = 0.7688f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 4.425f;	py = 0.0438f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 4.4542f;	py = 0.0782f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 4.3792f;	py = 0.2594f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 4.2459f;	py = 0.1782f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 4.3167f;	py = 0.4094f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		px = x + 4.3417f;	py = 0.7907f;	pw = 0.0355f;	ph = 0.0844f;
		DrawImage(px, py, pw, ph, SuvImageNo.StageSelIceOrnament);
		
		// One pass per course stage draws the ground, the characters and the number, then either a
		// button with mini stars when unlocked or a lock.
		for(int i = 0; i < (int)StageSuv.Stage_32; i ++)
		{
			// ステージ
			StageSuv stage = (StageSuv)((int)StageSuv.Stage_1 + i);
			
			
			int starNum = LoadStarNum(stage);
			int characterNum = 0;
			CharacterType[] characterTypes = new CharacterType[3];
			for(int j = 0; j < characterTypes.Length; j ++)
			{
				characterTypes[j] = CharacterType.None;
			}

			// 位置取得
			px = _courseData.GetStageSelPX(stage);
			py = _courseData.GetStageSelPY(stage);
		
			// キャラクター
			characterNum = _courseData.GetStageCharacterNum(stage) - 1;
			for(int j = 0; j < characterNum; j ++)
			{
				characterTypes[j] = _courseData.GetStageCharacterType(stage, j + 1);
			}

			// 地面
			float px2 = x + px;
			float py2 = py;
			// Stage_32 uses a larger ground and its own character offsets.
			if(stage == StageSuv.Stage_32)
			{
				px2 += 0.0084f;
				py2 += 0.0875f;
				pw = 0.2292f;
				ph = 0.3125f;
			}
			else
			{
				px2 += 0.02710f;
				py2 += 0.1125f;
				pw = 0.1875f;
				ph = 0.2813f;
			}

			// The ground image number is a fixed base plus the course's ground value, so the
			// ground images must stay in that enum order.
			no = (SuvImageNo)(35 + (int)(_courseData.GetStageGround(stage)));
			DrawImage(px2, py2, pw, ph, no);

			// ステージ設置アイテム
			pw = 0.1355f;
			ph = 0.2344f;
			for(int j = 0; j < characterNum; j ++)
			{
				// 数によって横異動幅変更
				px2 = x + px;
				py2 = py;
				if(stage == StageSuv.Stage_32)
				{
					if(j == 0) {
						px2 += 0.0584f;
						py2 += 0.0063f;
					}
					
					if(j == 1){
						px2 += 0.025f;
						py2 += 0.0907f;
					}
					
					if(j == 2){
						px2 += 0.0875f;
						py2 += 0.1375f;
					}
				}
				else{
					if(characterNum == 1){
						px2 += 0.0521f;
						py2 += 0.0782f;
					}
					else if(characterNum == 2){
						if(j == 0){
							px2 += 0.0813f;
							py2 += 0.0532f;
						}
						
						if(j == 1){
							px2 += 0.02710f;
							py2 += 0.1157f;
						}
					}
					else if(characterNum == 3){
						if(j == 0){
							px2 += 0.05210f;
							py2 += 0.0063f;
						}

						if(j == 1){
							px2 += 0.012500f;
							py2 += 0.0907f;
						}
						
						if(j == 2){
							px2 += 0.0792f;
							py2 += 0.1063f;
						}
					}
				}
				
				
				// 暗めに表示するか
				float opacity;
				// The value named opacity is passed as the source x offset with a 0.5 source
				// width, so each figure switches between the left and right halves of its image
				// every 30 GUI calls.
				if(_animationCount % 60 >= 30)
				{
					opacity = 0;
				}
				else
				{
					opacity = 0.5f;
				}
				
				// 画像
				float iy = 0;
				float iw = 0.5f;
				float ih = 1.0f;
				Color color = Def.ColorDefault;

				// Characters of locked stages are drawn almost black.
				if(stage > progress_stage_max)
				{
					// 真っ暗
					color.r = color.g = color.b = 0.1f;
				}
				
				// Character images are indexed from a fixed base by character type minus one.
				no = (SuvImageNo)(67 + (int)(characterTypes[j]) - 1);
				DrawImage(px2, py2, pw, ph, no, opacity, iy, iw, ih, color);
			}
			
			// ステージ番号
			px2 = x + px;
			py2 = py + 0.3188f;
			
			int outline;
			// Stages 1–9 use one digit cell and later stages two, with slightly different x so the
			// number stays in place.
			if(i < 9){
				outline = 1;
				px2 += 0.1084f;
			}
			else{
				outline = 2;
				px2 += 0.0959f;
			}
			DrawNumber(px2, py2, 0.025f, 0.075f, i + 1, outline, SuvNumberType.Normal, NumberDrawType.RightAlign);

			// 現在の難易度のProgress以下だったらボタン表示
			if(stage <= progress_stage_max)
			{
				// ステージ選択
				if(!isPurchasing)
				{
					px2 = x + px + 0.05210f;
					py2 = py + 0.1125f;
					pw = 0.1355f;
					ph = 0.2032f;
					// Tapping an unlocked stage records it first, so the saved scroll offset
					// follows it; Stage_1 replays the opening, and other stages go to battle
					// through GoBattleStart.
					if(DrawImageButton(px2, py2, pw, ph, SuvImageNo.None, SuvImageNo.BthCourse))
					{
						_sound.PlaySE(SE.Decision);
						SetStage(stage);				// ステージセット
						
						if(_stage == StageSuv.Stage_1)
						{
							SetTitleMode(TitleState.Opening);	// オープニングへ
						}
						else
						{
							GoBattleStart(_stage);			// バトルスタートへ
						}
					}
				}
				
				// Mini stars come from the count saved at the current difficulty.
				for(int j=0;j<3;j++)
				{
					if(j < starNum){
						no = SuvImageNo.StarMini;
					}
					else{
						no = SuvImageNo.StarDarkMini;
					}
				
					DrawImage(x + px + 0.06670f + j * 0.0334f, py + 0.26880f, 0.03340f, 0.0500f, no);
				}
			}
			else
			{
				// ロック
				DrawImage(x + px + 0.0834f,py + 0.1813f,0.075f,0.1469f,SuvImageNo.StageLock);
			}
		}
	
		// エクストラ
		float extraX = 4.375f;
		// The extra entry at x 4.375, past the last stage, uses the same half-image swap but has
		// no button.
		float extraY = 0;
		
		// 枠
		x = GetScrollX();
		px = x + extraX + 0.05210f;	py = extraY + 0.18750f;	pw = 0.13750f;	ph = 0.2063f;
		no = SuvImageNo.StageGroundCircle;
		DrawImage(px, py, pw, ph, no);
		
		// 説明
		px = x + extraX + 0.05210f;	py = extraY + 0.0938f;	pw = 0.1355f;	ph = 0.2344f;
		
		// 暗めに表示するか
		float opaDeg;
		if(_animationCount % 60 >= 30)
		{
			opaDeg = 0;
		}
		else
		{
			opaDeg = 0.5f;
		}
		
		// 画像
		float texY = 0;
		float texW = 0.5f;
		float texH = 1.0f;
		no = SuvImageNo.StagePenguinChild;
		DrawImage(px, py, pw, ph, no, opaDeg, texY, texW, texH);
		
		// 難易度
		switch(_difficultType)
		{
		case DifficultType.Easy:
			px = 0.323f;
			py = 0.0063f;
			pw = 0.35420f;
			ph = 0.1f;
			no = SuvImageNo.ModeEasyLogo;
			break;
		case DifficultType.Normal:
			px = 0.3021f;
			py = 0.0063f;
			pw = 0.3959f;
			ph = 0.1f;
			no = SuvImageNo.ModeNormalLogo;
			break;
		case DifficultType.Hard:
			px = 0.323f;
			py = 0.0063f;
			pw = 0.35420f;
			ph = 0.1f;
			no = SuvImageNo.ModeHardLogo;
			break;
		}
		DrawImage(px, py, pw, ph, no);
		
		// 戻るボタン
		if(!isPurchasing)
		{
			if(DrawImageButton(0, 0, 0.1f, 0.15f, SuvImageNo.BtnBack, SuvImageNo.BtnHighlight))
			{
				_sound.PlaySE(SE.Decision);
				SetTitleMode(TitleState.DifficultSelect);							// 難易度選択へ
			}
		}
		
		// ゴールデンフィッシュ
		DrawGoldenFishUI();
	}
	
	// ステージをセレクトへ
	protected void GoStageSelect()
	{
		SetTitleMode(TitleState.StageSelect);
	}
	
	// リプレイをする
	protected void ReplayStage()
	{
		// Rebuilds the same stage and jumps the intro to FightZoomIn.
		CreateStage(_stage);
		SetBattleMode(BattleState.BattleStart);		// FightからBGMが始まるように
		SetBattleStartPhase(BattleStartPhase.FightZoomIn);
	}
	
	// ステージ中継効果実行
	protected void GoRestStage()
	{
		StageSuv stage;
		// Only Stage_8, Stage_16 and Stage_24 have rest stages; any other stage returns without
		// change.
		switch(_stage)
		{
		case StageSuv.Stage_8:
			stage = StageSuv.Rest_8;
			break;
		case StageSuv.Stage_16:
			stage = StageSuv.Rest_16;
			break;
		case StageSuv.Stage_24:
			stage = StageSuv.Rest_24;
			break;
		default:
			return;
		}
		
		CreateStage(stage);
		SetBattleMode(BattleState.Rest);
	}
	
	// 次のステージへ
	protected void GoNextStage()
	{
		int stageNum = _stage.GetStageNum();
	
		StageSuv stage;
		if(!_isPractice)
		{
			// GetStageNum gives the bound: course stage 32 wraps to Stage_1 and practice 15 wraps
			// to Practice_1; otherwise the next enum value is used.
			if(stageNum < 32){
				stage = _stage + 1;
			}else{
				stage = StageSuv.Stage_1;
			}
		}
		else
		{
			if(stageNum < 15){
				stage = _stage + 1;
			}else{
				stage = StageSuv.Practice_1;
			}
		}
		
		// ステージ開始へ
		GoBattleStart(stage);
	}
	
	// バトルスタートへ
	protected void GoBattleStart(StageSuv stage)
	{
		CreateStage(stage);
		
		// The advice screen comes first if this stage has unseen advice, and its Check button then
		// starts BattleStart.
		if(IsShowAdvice())
		{
			SetBattleMode(BattleState.Advice);
		}
		else
		{
			SetBattleMode(BattleState.BattleStart);
		}
	}

	//========================================================
	// protected method
	//========================================================
	// セーブ初期化
	protected override void InitSaveData()
	{
		// 初期化済みかどうか
		if(!LoadDataBool(SaveDataType.EndInit))
		{
			// ===============================
			// 値
			// ===============================
			SaveDataBool(SaveDataType.EasyClear, false);			// クリアデータ
			// Defaults are written only while EndInit is false, which ResetSaveDataDebug clears to
			// force a rewrite; base.InitSaveData runs on every call.
			SaveDataBool(SaveDataType.NormalClear, false);
			SaveDataBool(SaveDataType.HardClear, false);
			
			// ステージスクロールオフセット
			SaveDataInt(SaveDataType.StageOffsetEasy, (int)StageSuv.Stage_1);
			SaveDataInt(SaveDataType.StageOffsetNormal, (int)StageSuv.Stage_1);
			SaveDataInt(SaveDataType.StageOffsetHard, (int)StageSuv.Stage_1);
			
			// スマッシュの最高記録
			SaveDataInt(SaveDataType.WingMaster, 0);
			SaveDataInt(SaveDataType.BomberMaster, 0);
			SaveDataInt(SaveDataType.MineMaster, 0);
			SaveDataInt(SaveDataType.IceMaster, 0);
			SaveDataInt(SaveDataType.CannonMaster, 0);
			SaveDataInt(SaveDataType.DrillMaster, 0);
			SaveDataInt(SaveDataType.HammerMaster, 0);
			SaveDataInt(SaveDataType.TornadoMaster, 0);
			SaveDataInt(SaveDataType.BatMaster, 0);
			SaveDataInt(SaveDataType.GloveMaster, 0);
			
			// 倒した敵の数
			SaveDataInt(SaveDataType.PenguinDrop, 0);
			SaveDataInt(SaveDataType.SealDrop, 0);
			SaveDataInt(SaveDataType.TurtleDrop, 0);
			SaveDataInt(SaveDataType.EskimoDrop, 0);
			SaveDataInt(SaveDataType.PirateDrop, 0);
			SaveDataInt(SaveDataType.WolfDrop, 0);
			SaveDataInt(SaveDataType.MammothDrop, 0);
			SaveDataInt(SaveDataType.GhostDrop, 0);
			SaveDataInt(SaveDataType.ZombieDrop, 0);
			SaveDataInt(SaveDataType.WhiteBearDrop, 0);
			
			// ゲーム数
			SaveDataInt(SaveDataType.PlayNum, 0);
		}
		
		// 継承
		base.InitSaveData();
	}
	
	// 各セーブ初期化（デバッグ）
	protected void ResetSaveDataDebug()
	{
		// EndInit is cleared first so that InitSaveData rewrites the defaults.
		SaveDataBool(SaveDataType.EndInit, false);
		InitSaveData();
	
		for(int i = (int)(DifficultType.Easy); i <= (int)(DifficultType.Hard); i ++)
		{
			DifficultType difficultType = (DifficultType)i;
		
			// ステージをクルクル
			for(int j = 1; j <= (int)StageSuv.Stage_32; j ++)
			{
				StageSuv stage = (StageSuv)j;
				// Each SaveHighScore and SaveStarNum call here also submits to the leaderboard or
				// achievement service.
				SaveHighScore(stage, difficultType, 0);			// ハイスコアを保存
				SaveStarNum(stage, difficultType, 0);			// 星の数を保存
				SaveShowAdvice(stage, false);					// アドバイスを見たか
			}
		}
	}
	
	// 全クリアセーブ（デバッグ）
	protected void AllClearSaveDataDebug()
	{
		// チュートリアルクリア
		SaveDataBool(SaveDataType.EndTutorial, true);
		
		for(int i = (int)(DifficultType.Easy); i <= (int)(DifficultType.Hard); i ++)
		{
			DifficultType difficultType = (DifficultType)i;
		
			// ステージをクルクル
			for(int j = 1; j <= (int)StageSuv.Stage_32; j ++)
			{
				StageSuv stage = (StageSuv)j;
			
				// 星3つの取得
				SaveStarNum(stage, difficultType, 3);
			}
		}
	}
	
	// ランキング送信
	protected void SendLeaderboard(LeaderboardSuv leaderboard, int score)
	{
		Native.GameCenterSendLeaderboard(leaderboard.GetCategory(), score);
	}
	
	// アチーブメント達成率送信
	protected void SendAchevementProgress(AchevementSuv achevement, int num, int num_max)
	{
		float progress;
		
		// Progress is a percentage clamped to 0..100: 30 of 96 gives 31.25, a count of 0 or less
		// gives 0, and num_max or more gives 100.
		if(num <= 0)
		{
			progress = 0;
		}
		else if(num >= num_max)
		{
			progress = 100;
		}
		else
		{
			progress = ((float)num / (float)num_max) * 100;
			if(progress > 100)
			{
				progress = 100;
			}
			else if(progress < 0)
			{
				progress = 0;
			}
		}

		Native.GameCenterSendAchivement(achevement.GetIdentifier(), progress);
	}
	
	// アチーブメント達成
	protected void SendAchevementComplete(AchevementSuv achevement)
	{
		Native.GameCenterSendAchivement(achevement.GetIdentifier(), 100);
	}
	
	// アドバイス表示したか 保存
	protected void SaveShowAdvice(StageSuv stage, bool yesno)
	{
		// The key uses the stage enum name, and PlayerPrefs stores the bool as text.
		string key = "ShowAdvice-" + stage;
		PlayerPrefs.SetString(key, yesno.ToString());
	}
	
	// アドバイス表示したか ロード
	protected bool LoadShowAdvice(StageSuv stage)
	{
		string key = "ShowAdvice-" + stage;
		
		bool result;
		// A key never written does not parse, so the stage counts as not yet shown.
		bool.TryParse(PlayerPrefs.GetString(key), out result);
		return result;
	}

	// ハイスコア保存
	protected void SaveHighScore(StageSuv stage, DifficultType difficultType, int score)
	{
		CharacterType characterType = GetPlayerCharacterType();
	
		// Keys combine stage, player character and difficulty through GetStageName, so each
		// character and difficulty keeps its own records.
		string key = "HighScore-" + stage.GetStageName(characterType, difficultType);
		PlayerPrefs.SetInt(key, score);

		// ランキング送信（保存の順番の関係上この位置）
		LeaderboardSuv leaderboard = LeaderboardSuv.None;
		// The leaderboard receives LoadHighScoreTotal, the sum of the current difficulty's 32
		// stage records; it is read after SetInt so the new score is included.
		switch(difficultType)
		{
		case DifficultType.Easy:
			leaderboard = LeaderboardSuv.EasyHighScore;
			break;
		case DifficultType.Normal:
			leaderboard = LeaderboardSuv.NormalHighScore;
			break;
		case DifficultType.Hard:
			leaderboard = LeaderboardSuv.HardHighScore;
			break;
		}
		
		if(leaderboard != LeaderboardSuv.None)
		{
			// スコアを送信
			SendLeaderboard(leaderboard, LoadHighScoreTotal());
		}
	}
	
	// ハイスコアロード
	protected int LoadHighScore(StageSuv stage)
	{
		CharacterType characterType = GetPlayerCharacterType();
		
		string key = "HighScore-" + stage.GetStageName(characterType, _difficultType);
		// A key never written reads as 0.
		return PlayerPrefs.GetInt(key);
	}
	
	// ハイスコア（合計）
	protected int LoadHighScoreTotal()
	{
		int score = 0;
		for(int num = 1; num <= (int)StageSuv.Stage_32; num ++)
		{
			score += LoadHighScore((StageSuv)num);
		}
		
		return score;
	}
	
	// 星の数保存
	protected void SaveStarNum(StageSuv stage, DifficultType difficultType, int num)
	{
		CharacterType characterType = GetPlayerCharacterType();
	
		string key = "StarNum-" + stage.GetStageName(characterType, difficultType);
		// Each save pushes the difficulty's star total as achievement progress; for example, 48
		// stars reports 50.
		PlayerPrefs.SetInt(key, num);
		
		// 難易度別
		AchevementSuv achevement;
		switch(difficultType)
		{
		case DifficultType.Easy:
			achevement = AchevementSuv.EasyStarTotal;
			break;
		case DifficultType.Normal:
			achevement = AchevementSuv.NormalStarTotal;
			break;
		case DifficultType.Hard:
			achevement = AchevementSuv.HardStarTotal;
			break;
		default:
			return;
		}
		
		// 32ステージ x スター3つ = 96
		SendAchevementProgress(achevement, LoadStarNumTotal(difficultType), 96);
	}
	
	// 星の数ロード
	protected int LoadStarNum(StageSuv stage, DifficultType difficultType)
	{
		CharacterType characterType = GetPlayerCharacterType();
	
		string key = "StarNum-" + stage.GetStageName(characterType, difficultType);
		return PlayerPrefs.GetInt(key);
	}
	
	// 星の数ロード（セット下難易度）
	protected int LoadStarNum(StageSuv stage)
	{
		// Uses the currently selected difficulty.
		return LoadStarNum(stage, _difficultType);
	}
	
	// 星の数ロード（合計）
	protected int LoadStarNumTotal(DifficultType difficultType)
	{
		int num = 0;
		for(int index = 1; index <= (int)StageSuv.Stage_32; index ++)
		{
			num += LoadStarNum((StageSuv)index, difficultType);
		}
		
		return num;
	}
	
	// ステージクリア
	protected void SaveClear(DifficultType difficultType)
	{
		SaveDataType key;
		switch(difficultType)
		{
		case DifficultType.Easy:
			key = SaveDataType.EasyClear;
			break;
		case DifficultType.Normal:
			key = SaveDataType.NormalClear;
			break;
		case DifficultType.Hard:
			key = SaveDataType.HardClear;
			break;
		default:
			return;
		}
	
		// Only the first clear of each difficulty sets the flag and sends the completion
		// achievement.
		if(!LoadDataBool(key))
		{
			// 終了
			SaveDataBool(key, true);
			
			// ネット送信
			AchevementSuv achevement;
			switch(key)
			{
			case SaveDataType.EasyClear:
				achevement = AchevementSuv.EasyClear;
				break;
			case SaveDataType.NormalClear:
				achevement = AchevementSuv.NormalClear;
				break;
			case SaveDataType.HardClear:
				achevement = AchevementSuv.HardClear;
				break;
			default:
				return;
			}
			
			SendAchevementComplete(achevement);
		}
	}
	
	// ステージオフセットを保存
	protected void SaveStageOffset(StageSuv stage, DifficultType difficultType)
	{
		if(stage >= StageSuv.Stage_1 && stage <= StageSuv.Stage_32)
		{
			// The key is offset from StageOffsetEasy by difficulty, so the Easy, Normal and Hard
			// offset keys must be consecutive in SaveDataType.
			SaveDataType key = SaveDataType.StageOffsetEasy + (int)difficultType;
			int num = (int)stage;
			SaveDataInt(key, num);
		}
	}
	
	// ステージオフセットをロード
	protected int LoadStageOffset(DifficultType difficultType)
	{
		SaveDataType key = SaveDataType.StageOffsetEasy + (int)difficultType;
		return LoadDataInt(key);
	}
	
	// プレイ回数を保存
	protected void SavePlayNum()
	{
		// 保存
		SaveDataType key = SaveDataType.PlayNum;
		// Each play raises the counter and reports it to four achievements with targets 100, 250,
		// 500 and 1000; at 125 plays they receive 100, 50, 25 and 12.5.
		int num = LoadPlayNum() + 1;
		SaveDataInt(key, num);
		
		// ネット送信
		SendAchevementProgress(AchevementSuv.Skater, 	  num, 100);
		SendAchevementProgress(AchevementSuv.IceLover, 	  num, 250);
		SendAchevementProgress(AchevementSuv.IceResident, num, 500);
		SendAchevementProgress(AchevementSuv.SkateMaster, num, 1000);
	}
	
	// プレイ回数をロード
	protected int LoadPlayNum()
	{
		return LoadDataInt(SaveDataType.PlayNum);
	}
	
	// スマッシュ撃破を保存
	public void SaveDrop(CharacterType characterType)
	{
		// 保存
		SaveDataType key = SaveDataType.PenguinDrop + (int)characterType - 1;
		// Keys and achievements are indexed from PenguinDrop by character type minus one, so both
		// enums must follow CharacterType order; the target is 50 knockouts.
		int num = LoadDrop(characterType) + 1;
		SaveDataInt(key, num);
		
		// ネット送信
		AchevementSuv achevement = AchevementSuv.PenguinDrop + ((int)characterType - 1);
		SendAchevementProgress(achevement, num, 50);
	}
	
	// スマッシュ撃破をロード
	protected int LoadDrop(CharacterType characterType)
	{
		SaveDataType key = SaveDataType.PenguinDrop + (int)characterType - 1;
		return LoadDataInt(key);
	}
	
	// スマッシュ鬼
	public void SaveSmashMaster(SmashType smashType)
	{
		// The range check keeps None and Count from indexing outside the WingMaster-based keys;
		// the target is also 50.
		if(smashType > SmashType.None && smashType < SmashType.Count)
		{
			// 保存
			SaveDataType key = SaveDataType.WingMaster + ((int)smashType - 1);
			int num = LoadSmashMaster(smashType) + 1;
			SaveDataInt(key, num);
			
			// ネット送信
			AchevementSuv achevement = AchevementSuv.WingMaster + ((int)smashType - 1);
			SendAchevementProgress(achevement, num, 50);
		}
	}
	
	// スマッシュ鬼のロード
	protected int LoadSmashMaster(SmashType smashType)
	{
		if(smashType > SmashType.None && smashType < SmashType.Count)
		{
			SaveDataType key = SaveDataType.WingMaster + ((int)smashType - 1);
			return LoadDataInt(key);
		}
		
		// An out-of-range type reads as 0.
		return 0;
	}

	// ミュートか
	protected bool IsMute()
	{
		return LoadDataBool(SaveDataType.Mute);
	}
	
	// ミュート
	protected void SetMute(bool yesno)
	{
		SaveDataBool(SaveDataType.Mute, yesno);
		// Mute is saved first and then applied to the sound controller as all off or all on.
		if(yesno)
		{
			_sound.SetState(SoundState.AllOff);
		}
		else
		{
			_sound.SetState(SoundState.AllOn);
		}
	}

	// バトル時間のカウント
	private void CountBattleTime()
	{
		// Counts down only while positive. On crossing zero it clamps and switches to TimeOver
		// once, since later calls find 0 and GameExec stops calling once the state leaves
		// BattleNow.
		if(_battleTime > 0)
		{
			_battleTime -= Time.deltaTime;
			if(_battleTime < 0)
			{
				_battleTime = 0;
				SetResultMode(ResultState.TimeOver);
			}
		}
	}
	
	// バトル時間を取得
	protected float GetBattleTime()
	{
		return _battleTime;
	}
	
	// バトル時間を取得（小数点切り上げ）
	protected int GetBattleTimeCeil()
	{
		// Rounds up, so 12.1 seconds left shows 13 and only exactly zero shows 0.
		return (int)Mathf.Ceil(_battleTime);
	}
	
	// 最大スコア取得
	protected override int GetScoreMax()
	{
		// Upper score limit handed to the base class.
		return 99999;
	}
	
	// スコアを加算
	public override void AddScore(int score)
	{
		// Amounts below 100 are dropped and others rounded down to hundreds: 250 adds 200, 99 adds
		// nothing.
		if(score >= 100)
		{
			base.AddScore((score / 100) * 100);
		}
	}

	// クリアによってもらえるスコアを加算
	protected void AddScoreClear()
	{
		int score = 0;
		// Clear bonus: with 42.3 s left, 43 × 200 + 10000 = 18600, which AddScore then rounds to
		// hundreds.
		score += (GetBattleTimeCeil() * 200);	// クリアタイム
		score += 10000;							// 基礎クリアスコア
	
		AddScore(score);
	}
	
	// 星の数を取得
	protected int GetStarNum(int score)
	{
		CharacterSuv character = (CharacterSuv)GetPlayerCharacter();
		
		// Zero stars unless the player character is alive with time left. Otherwise 3 at or above
		// the excellent score, 2 at 90% or more, and else 1; with an excellent score of 20000, a
		// score of 18500 passes 18000 and earns 2.
		if(character && character.GetLife() > 0 && _battleTime > 0)
		{
			// 星を付ける条件
			if(score >= _excellentScore)
			{
				return 3;
			}
			else if(score >= _excellentScore * 0.9f)
			{
				return 2;
			}
			else
			{
				return 1;
			}
		}
		return 0;
	}
	
	// 星の数を取得
	protected int GetStarNum()
	{
		return GetStarNum(GetScore());
	}
	
	// FlurryLogEvent
	protected void FlurryLogEvent(SuvFlurryEvent evt)
	{
		Native.FlurryLogEvent(evt.GetName());
	}

	// ステージクリアのFlurryログイベント送信
	protected void FlurryLogEventStageClear()
	{
		SuvFlurryEvent evt = SuvFlurryEvent.None;
		// Only clears of stages 1, 8, 16, 24 and 32 are logged, separately per difficulty.
		switch (_difficultType)
		{
		case DifficultType.Easy:
			switch(_stage)
			{
			case StageSuv.Stage_1: evt = SuvFlurryEvent.Clear_Easy_1; break;
			case StageSuv.Stage_8: evt = SuvFlurryEvent.Clear_Easy_8; break;
			case StageSuv.Stage_16: evt = SuvFlurryEvent.Clear_Easy_16; break;
			case StageSuv.Stage_24: evt = SuvFlurryEvent.Clear_Easy_24; break;
			case StageSuv.Stage_32: evt = SuvFlurryEvent.Clear_Easy_32; break;
			default: break;
			}
			break;
		case DifficultType.Normal:
			switch(_stage)
			{
			case StageSuv.Stage_1: evt = SuvFlurryEvent.Clear_Normal_1; break;
			case StageSuv.Stage_8: evt = SuvFlurryEvent.Clear_Normal_8; break;
			case StageSuv.Stage_16: evt = SuvFlurryEvent.Clear_Normal_16; break;
			case StageSuv.Stage_24: evt = SuvFlurryEvent.Clear_Normal_24; break;
			case StageSuv.Stage_32: evt = SuvFlurryEvent.Clear_Normal_32; break;
			default: break;
			}
			break;
		case DifficultType.Hard:
			switch(_stage)
			{
			case StageSuv.Stage_1: evt = SuvFlurryEvent.Clear_Hard_1; break;
			case StageSuv.Stage_8: evt = SuvFlurryEvent.Clear_Hard_8; break;
			case StageSuv.Stage_16: evt = SuvFlurryEvent.Clear_Hard_16; break;
			case StageSuv.Stage_24: evt = SuvFlurryEvent.Clear_Hard_24; break;
			case StageSuv.Stage_32: evt = SuvFlurryEvent.Clear_Hard_32; break;
			default: break;
			}
			break;
		default:
			break;
		}
		if (evt != SuvFlurryEvent.None) {
			FlurryLogEvent(evt);							// ログ
		}
	}
	
	// サブカメラ枠描画
	protected void DrawSubCameraFrame()
	{
		// The frame is drawn only while the sub camera exists and its camera is enabled.
		if(_subCamera && _subCamera.camera.enabled)
		{
			DrawImage(0.7f, 0, 0.3f, 0.3f, SuvImageNo.SubCameraFrame);
		}
	}
	
	protected void DrawPageButton(float px, float py,int startPage, int endPage)
	{
		// Page dots are 0.1083 apart starting at px for page 1, so page 3 with px 0.25 sits at
		// 0.4666. The current page is a plain image; the others are buttons that jump to their
		// page.
		for(int i = startPage; i <= endPage; i ++)
		{
			float x = px + ((i - 1) * 0.1083f);
			
			if(i == _nowPage)
			{
				DrawImage(x, py, 0.0667f,0.1f , SuvImageNo.HelpPageOn);
			}
			else
			{
				if(DrawImageButton(x, py, 0.0667f, 0.1f, SuvImageNo.HelpPageOff))
				{
					_sound.PlaySE(SE.Decision);
					_nowPage = i;
				}
			}
		}
		
		// 次へ
		if(_nowPage < endPage)
		{
			// Each arrow appears only when another page exists in that direction, which keeps
			// _nowPage within startPage..endPage.
			if(DrawImageButton(0.9f, 0.85f, 0.1f, 0.15f, SuvImageNo.BtnRight, SuvImageNo.BtnHighlight))
			{
				_sound.PlaySE(SE.Decision);
				_nowPage ++;
			}
		}

		// 戻る
		if(_nowPage > startPage)
		{
			if(DrawImageButton(0, 0.85f, 0.1f, 0.15f, SuvImageNo.BtnLeft, SuvImageNo.BtnHighlight))
			{
				_sound.PlaySE(SE.Decision);
				_nowPage --;
			}
		}
	}

	// 外観を動かす音量切り替えボタンを表示
	protected void DrawVolumeButton(float px,float py)
	{
		bool yesno;
		SuvImageNo no = SuvImageNo.None;
		// The button shows the current state and toggles it. When sound is on it mutes; when sound
		// is off it unmutes and then plays the click, which would be silent if played before
		// SetMute.
		if(!IsMute())
		{
			// SoundON状態なので
			no = SuvImageNo.BtnSoundOn;
			yesno = true;
		}
		else
		{
			// SoundOFF状態なので
			no = SuvImageNo.BtnSoundOff;
			yesno = false;
		}
		
		if(DrawImageButton(px,py,0.1f,0.15f,no, SuvImageNo.BtnHighlight))
		{
			SetMute(yesno);
			if(!yesno)
			{
				_sound.PlaySE(SE.Decision);
			}
		}
	}
	
	/// ロックオン照準
	protected void DrawLockOnSight()
	{
		GameObject playerObj = GetPlayerObj();
		// No sights are drawn when the player is missing or dead; otherwise each living member,
		// player included, is processed.
		if(playerObj == null || !playerObj.GetComponent<Character>().IsAlive())
		{
			return;
		}
		
		for(int i = 0; i < _listMember.Count; i ++)
		{
			GameObject characterObj = _listMember[i];
			if(characterObj)
			{
				Character character = characterObj.GetComponent<Character>();
				if(character && character.IsAlive())
				{
					DrawLockOnSight(characterObj, character);
				}
			}
		}
	}
	
	// ロックオン照準
	protected void DrawLockOnSight(GameObject characterObj, Character character)
	{
		// 画面内にいるか
		if(Lib.IsInMainCamera(character.transform.position))
		{
			// スクリーン座標取得
			Vector3 viewport = Camera.main.WorldToViewportPoint(character.transform.position);
			// Viewport y is flipped because GUI coordinates grow downward.
			float x = viewport.x;
			float y = 1 - viewport.y;
			
			// デフォルトサイズ取得
			float w = 0.12f;
			float h = 0.16f;
		
			// ターゲット化時の緩やかな拡大表示
			if(_lockOnAnimationCount > 0)
			{
				// The base sight is 0.12 × 0.16, enlarged by 0.005 for each remaining pulse step;
				// the shared count drops by one on each call that reaches this step.
				w += _lockOnAnimationCount * 0.005f;
				h += _lockOnAnimationCount * 0.005f;
				_lockOnAnimationCount --;
			}
			
			// スケール補正
			float scale = characterObj.transform.localScale.x;
			// The sight is scaled by the object's x scale, so a scale of 1.5 gives 0.18 × 0.24,
			// and then centred on the character.
			w *= scale;
			h *= scale;
		
			// 拡大しても中心にくるように調整
			x = x - w * 0.5f;
			y = y - h * 0.5f;
			
			// ロックオン表示
			GameObject lockOnObj = GetLockOnObj();
			if(characterObj == lockOnObj)
			{
				DrawImage(x, y, w, h, SuvImageNo.LockOn);
			}
			
			// ロックオンボタン
			if(!character.IsPlayer() && characterObj != lockOnObj)
			{
				// Other visible members get an invisible tap area over their sight that makes them
				// the lock-on target.
				if(DrawImageButton(x, y, w, h, SuvImageNo.None,SuvImageNo.None,true))
				{
					_sound.PlaySE(SE.LockOn);
					SetLockOnObj(characterObj);
				}
			}
			
			
			// ターゲット解除ボタン
			if(lockOnObj != null)
			{
				// The release button appears while a target is locked and clears the lock.
				if(DrawImageButton(0.8688f, 0.8f, 0.1f, 0.15f, SuvImageNo.BtnLockOff, SuvImageNo.BtnHighlight))
				{
					_sound.PlaySE(SE.Error);
					ResetLockOnObj();
				}
			}
		}
	}

	// スマッシュ選択枠の表示（ボタンはOnGUIから）
	protected void DrawSmashWindow(GameObject characterObj, Character character)
	{
		// 画面内にいるか
		if(Lib.IsInMainCamera(character.transform.position))
		{
			// スマッシュを装備していてアイスに入っていない場合
			if(character.IsEquipSmash() && !character.IsUsingSmash() && !character.IsIce())
			{
				// スクリーン座標取得
				Vector3 viewport = Camera.main.WorldToViewportPoint(character.transform.position);
				float x = viewport.x;
				float y = 1 - viewport.y;

				// アイコンを表示（キャラクター別）
				SmashType smashType = character.GetEquipSmashType();
				
				float w, h, px, py;
				SuvImageNo no = SuvImageNo.None;
				// Player frames are larger and sit higher above the character than enemy frames.
				if(character.IsPlayer())
				{
					px = x - 0.06875f;
					py = y - 0.32f;
					w = 0.1375f;
					h = 0.2313f;
					no = SuvImageNo.PlayerSmash;
				}
				else
				{
					px = x - 0.04165f;
					py = y - 0.2271f;
					w = 0.0833f;
					h = 0.1406f;
					no = SuvImageNo.EnemySmash;
				}
				DrawImage(px, py, w, h, no);
				
				// スマッシュ玉表示
				no = SuvImageNo.SmashBomber + ((int)smashType - 1);
				// Smash icons are indexed from SmashBomber by smash type minus one. Only the
				// player's icon is a button, and using it also resets the controller's mouse
				// tracker.
				if(character.IsPlayer())
				{
					if(DrawImageButton(x - 0.052050002f, y - 0.295f, 0.1041f, 0.1563f, no))
					{
						character.UseEquipSmash();
						
						// ついでに追跡のリセットを実行
						PlayerController controller = characterObj.GetComponent<PlayerController>();
						if(controller)
						{
							controller.ResetMouseTracker();
						}
					}
				}
				else
				{
					// NPCキャラクターはボタンではない
					DrawImage(x - 0.03125f, y - 0.2037f, 0.0625f, 0.0938f, no);
				}
				
				// スマッシュが撃てない場合は
				if(!character.IsCanUseEquipSmash())
				{
					// An overlay covers the frame while the equipped smash cannot be used.
					DrawImage(px, py, w, h, SuvImageNo.SmashNG);
				}
			}
		}
	}

	// メンバー情報描画
	protected void DrawMemberData()
	{
		GameObject playerObj = GetPlayerObj();
		if(playerObj == null || !playerObj.GetComponent<Character>().IsAlive())
		{
			return;
		}
		
		Vector3 playerPosition = playerObj.transform.position;
		
		// Every living member gets its smash frame, and members other than the player also get an
		// edge icon when off screen.
		for(int i = 0; i < _listMember.Count; i ++)
		{
			GameObject characterObj = _listMember[i];
			if(characterObj)
			{
				Character character = characterObj.GetComponent<Character>();
				if(character && character.IsAlive())
				{
					// スマッシュ枠描画
					DrawSmashWindow(characterObj, character);
					
					// メンバーアイコン描画
					if(!character.IsPlayer())
					{
						DrawMemberIcon(characterObj, character, playerPosition);
					}
				}
			}
		}
	}
	
	// メンバーアイコン描画
	private void DrawMemberIcon(GameObject characterObj, Character character, Vector3 playerPosition)
	{
		// 画面内にいるか
		if(!Lib.IsInMainCamera(character.transform.position))
		{
			// Off-screen members are placed on the screen border according to the yaw of the
			// direction from the player to them.
			Vector3 v = character.transform.position - playerPosition;
			
			float degree = 0;
			if(v != Vector3.zero)
			{
				Quaternion lookRotation = Quaternion.LookRotation(v, character.transform.position);
				degree = lookRotation.eulerAngles.y;
			}
		
			// 移動経路　設定値
			float easyMoveW	= 0.934f;
			float easyMoveH	= 1 - 0.1f;
			float easyW = easyMoveW / 90f;
			float easyH = easyMoveH / 90f;
		
			// 動作位置 描画位置
			float x, y;
			float w = 0.0667f;
			float h = 0.1f;

			// 移動量
			float move;
			// Yaw bands map onto the four edges, each band moving 0.934 across or 0.9 down. For
			// example, 30° gives move 75 and x = 75 × 0.934 / 90 ≈ 0.778 on the y = 0 edge, while
			// 90° gives x = 0.934 and y = 45 × 0.9 / 90 = 0.45.
			if(degree >= 0f && degree <= 45f)
			{
				// 下
				move = degree + 45;
				x = 0 + move * easyW;
				y = 0;
			}
			else if(degree > 45f && degree <= 135f)
			{
				// 左
				move = degree - 45;
				x = easyMoveW;
				y = 0 + move * easyH;
			}
			else if(degree > 135f && degree <= 225f)
			{
				// 上
				move = degree - 135;
				x = 1 - w - move * easyW;
				y = 1 - h;
			}
			else if(degree > 225f && degree <= 315f)
			{
				// 右
				move = degree - 225;
				x = 0;
				y = 1 - h - move * easyH;
			}
			else if(degree > 315f && degree < 360f)
			{
				// 下
				move = degree - 315;
				x = 0 + move * easyW;
				y = 0;
			}
			else
			{
				// エラー
				x = y = 0;
			}
			
			// アイコン描画
			SuvImageNo no = SuvImageNo.MemberIconRed;
			DrawImage(x, y, w, h, no);

			// キャラクター描画
			no = SuvImageNo.MemberIconChara + ((int)character.GetCharacterType() - 1);
			// The character icon is indexed from MemberIconChara by type minus one and drawn over
			// a red base; the lock marker is added for the current target.
			DrawImage(x, y, w, h, no);
			
			// ターゲット中の場合
			if(characterObj == GetLockOnObj())
			{
				DrawImage(x, y, w, h, SuvImageNo.LockOn);
			}
		}
	}
	
	// ステータスメッセージ描画
	protected override void DrawStatusMessage()
	{
		// タイプがNoneじゃなかったら
		if(_statusMessageType != StatusMessageType.None)
		{
			// プレイヤー情報取得
			Character player = GetPlayerCharacter();
			if(player)
			{
				// スクリーン座標取得
				Vector3 viewport = Camera.main.WorldToViewportPoint(player.transform.position);
				float x = viewport.x;
				float y = 1 - viewport.y;

				float px, py, pw, ph;
				SuvImageNo no;
				// Only the attack, defense and speed messages have images; other types draw
				// nothing.
				switch(_statusMessageType)
				{
				case StatusMessageType.AttackUp:
					no = SuvImageNo.StatusMessageAttackUp;
					break;
				case StatusMessageType.DefenseUp:
					no = SuvImageNo.StatusMessageDefenseUp;
					break;
				case StatusMessageType.SpeedUp:
					no = SuvImageNo.StatusMessageSpeedUp;
					break;
				default:
					return;
				}
				
				// フェードアウト
				Color color = Def.ColorDefault;
				// Alpha falls by twice the time past 1.0, clamped at 0, so at 1.25 it is 0.5 below
				// the default. Meanwhile the text rises 0.08 per timer unit above the player.
				if(_statusMessageTimer >= 1.0f)
				{
					color.a -= (_statusMessageTimer - 1.0f) * 2;
					if(color.a < 0)
					{
						color.a = 0;
					}
				}
					
				px = x - 0.1f;py = y - 0.09375f - _statusMessageTimer * 0.08f; pw = 0.2f; ph = 0.0625f;
				DrawImage(px, py, pw, ph, no, color);
			}
		}
	}
	
	// ペンギンを讃える光描画
	protected override void DrawPytalTexture(float x, float y, float w, float h, PytalType type, int animation, float alpha)
	{
		SuvImageNo no = SuvImageNo.Pytal;
		Color color = Def.ColorDefault;
		color.a = alpha;
		
		// 横のフレーム数
		if(animation < 0){
			// The frame is clamped to 0..3 across four 0.25-wide columns, and the type picks one
			// of four 0.25-tall rows; an unknown type draws nothing.
			animation = 0;
		}
		else if(animation > 3){
			animation = 3;
		}
		
		float imageX = 0.25f * animation;
		float imageY = 0;
		switch(type)
		{
		case PytalType.Red:
			imageY = 0.75f;
			break;
		case PytalType.Yellow:
			imageY = 0.5f;
			break;
		case PytalType.Green:
			imageY = 0.25f;
			break;
		case PytalType.Blue:
			imageY = 0;
			break;
		default:
			return;
		}
		DrawImage(x, y, w, h, no, imageX, imageY, 0.25f, 0.25f, color);
	}

	// ゴールデンフィッシュを装備中であるか
	protected bool IsGoldenPenguin()
	{
		// Both Using and Used count, so the golden look lasts from activation through the rest of
		// the match.
		if(IsUsingGoldenFish() || IsUsedGoldenFish())
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	// ゴールデンフィッシュを装備中であるか
	public bool IsUsingGoldenFish()
	{
		if(_goldenFishState == GoldenFishState.Using)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	// ゴールデンフィッシュを使用したか
	public bool IsUsedGoldenFish()
	{
		if(_goldenFishState == GoldenFishState.Used)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	// ゴールデンフィッシュの使用を開始
	protected void SetUsingGoldenFish()
	{
		// Requires a fish in stock and a state other than Using. The state is saved and the stock
		// reduced and saved before the sound and the log.
		if(_goldenFishState != GoldenFishState.Using && _goldenFishNum > 0)
		{
			_goldenFishState = GoldenFishState.Using;
			
			// 着用中に変更
            SaveDataBool(SaveDataType.IsUseGoldenFish, true);
			
			// 使ったゴールデンフィッシュの数分を減らす
			SetGoldenFishNum(_goldenFishNum - 1);
			
			// 効果音
			_sound.PlaySE(SE.GoldenFish);
			FlurryLogEvent(SuvFlurryEvent.UseGoldenFish);		// ログ
		}
	}
	
	// ゴールデンフィッシュを今回試合分で使用したか
	public void SetUsedGoldenFish()
	{
		// Only Using moves to Used, and clearing the saved flag keeps a restart from restoring it.
		if(_goldenFishState == GoldenFishState.Using)
		{
			_goldenFishState = GoldenFishState.Used;
			
			// 着用解除に変更
			SaveDataBool(SaveDataType.IsUseGoldenFish, false);
		}
	}
	
	// 保持しているゴールデンフィッシュ数を設定
	private void SetGoldenFishNum(int num)
	{
		// Keeps the cached stock and the saved value in step.
		_goldenFishNum = num;
		SaveDataInt(SaveDataType.GoldenFishNum, _goldenFishNum);
	}
	
	// バトル中のゴールデンフィッシュを使うボタン
	private void DrawGoldenFishUseButtonInBattle()
	{
		Character character = GetPlayerCharacter();
		// The button appears only while the player is in the Normal state.
		if(character && character.GetState() == CharacterState.Normal)
		{
			float px, py, w, h;
			SuvImageNo no = SuvImageNo.BtnGoldenFishBattleUse;
			
			px = 0;	py = 0.2813f;	w = 0.1459f;	h = 0.1563f;
			
			if(GetGameMode() == GameMode.Tutorial)
			{
				// In the tutorial the button hands out a strong drink without using a fish; in
				// play it activates a stocked fish when the player is not already golden.
				if(character.GetDrinkType() != DrinkType.StrongDrink)
				{
					if(DrawImageButton(px, py, w, h, no, SuvImageNo.BtnHighlightWide))
					{
						character.UseDrink(DrinkType.StrongDrink);
						_sound.PlaySE(SE.GoldenFish);
					}
				}
			}
			else
			{
				if(!IsGoldenPenguin() && _goldenFishNum > 0)
				{
					if(DrawImageButton(px, py, w, h, no, SuvImageNo.BtnHighlightWide))
					{
						SetUsingGoldenFish();
					}
				}
			}
		}
	}
	
	// ゴールデンフィッシュの扱いのUI
	private void DrawGoldenFishUI()
	{
		float px, py, pw, ph;
		SuvImageNo no;
	
		// ペンギン
		float x = 0;
		float y = 0.6594f;
		
		px = 0;      py = 0;        pw = 0.2771f;  ph = 0.3407f;
		
		// ペンギン種類
		if(IsGoldenPenguin())
		{
			no = SuvImageNo.PenguinUpGolden;
		}
		else
		{
			no = SuvImageNo.PenguinUp;
		}
		DrawImage(x + px, y + py, pw, ph, no);
		
		// ゴールデンフィッシュ
		px = 0.1834f;py = 0.025f; pw = 0.15f; ph = 0.1625f;

		// The use or buy image is shown only while not golden, chosen by whether any fish are in
		// stock.
		if(!IsGoldenPenguin())
		{
			if(_goldenFishNum > 0)
			{
				no = SuvImageNo.BtnGoldenFishUse;
			}
			else
			{
				no = SuvImageNo.BtnGoldenFishBuy;
			}
			DrawImage(x + px, y + py, pw, ph, no);
		}
		
		// 保持しているゴールデンフィッシュの数
		px = 0.1209f; py = 0.2118f; pw = 0.0313f; ph = 0.0938f;
		int goldenFishNum = _goldenFishNum;
		// The displayed stock is capped at 9 to fit one digit.
		if(goldenFishNum > 9){ goldenFishNum = 9; }
		DrawNumber(x + px, y + py, pw, ph, goldenFishNum, 1, SuvNumberType.BattleTime, NumberDrawType.LeftAlign);
		
		// 購入状態を取得
		_purchaseState = (PurchaseState)Native.PurchaseGetState();
		// The native purchase state is polled on every call, and each finished state is reset with
		// PurchaseInitState so it is handled once. A success sets the stock to exactly three and
		// shows a confirmation; Purchasing dims the screen.
		switch(_purchaseState)
		{
		case PurchaseState.None:
			if(!IsGoldenPenguin())
			{
				// 初期状態なら
				px = 0.1834f; py = 0.025f; pw = 0.15f; ph = 0.1625f;
				if(DrawImageButton(x + px, y + py, pw, ph, SuvImageNo.None,SuvImageNo.BtnHighlightWide))
				{
					// With stock, the tap uses a fish. Without stock and outside debug it starts
					// the store purchase for the fish pack; in debug it grants three directly.
					if(_goldenFishNum > 0)
					{
						// ゴールデンフィッシュ使用
						SetUsingGoldenFish();
					}
					else if(!_isDebug)
					{
						// 購入処理
						Native.PurchaseStart("goldenfish001");
						_sound.PlaySE(SE.Decision);
						FlurryLogEvent(SuvFlurryEvent.BuyGoldenFish);	// ログ
					}
					else
					{
						SetGoldenFishNum(3);
						_sound.PlaySE(SE.Heart);
					}
				}
			}
			break;
		case PurchaseState.Succeed:
			if(Native.IsJapaneseLanguage())
			{
				Native.ShowOKAlert("購入成功", "ゴールデンフィッシュ３匹セットを購入しました");
			}
			else
			{
				Native.ShowOKAlert("Purchase success", "Buy power up item  \n'Set of three Golden Fishes'.");
			}
			
			// ゴールデンフィッシュ３匹
			SetGoldenFishNum(3);
			
			_sound.PlaySE(SE.Heart);
			Native.PurchaseInitState();
			break;
		case PurchaseState.Failed:
			Native.PurchaseInitState();
			break;
		case PurchaseState.Restored:
			// 復元
			Native.PurchaseInitState();
			break;
		case PurchaseState.Purchasing:
			// fadeout
			DrawImage(0, 0, 1, 1, SuvImageNo.TitleMenuBG, UI.ColorTransBlack);
			break;
		}
	}
	
	// 画像ロード
	protected Texture LoadImage(SuvImageNo no)
	{
		// Only values strictly between None and Count load a texture, from ImagesSuv/ plus the
		// image's extension name. None gives null, which is how the invisible buttons in this
		// class are requested.
		if(no > SuvImageNo.None && no < SuvImageNo.Count)
		{
			string name = no.ToStringExt();
			string path = "ImagesSuv/";
			return Lib.LoadTexture(path + name);
		}
		return null;
	}
	/// <summary>
	/// Each image overload resolves the enum to a texture and hands it to the base DrawTexture; the
	/// four g values are a source rectangle in texture units, as DrawNumberImage uses them.
	/// </summary>
	protected void DrawImage(float px, float py, float pw, float ph, SuvImageNo no, float gx, float gy, float gw, float gh, Color color)
	{
		DrawTexture(px, py, pw, ph, LoadImage(no), gx, gy, gw, gh, color);
	}
	protected void DrawImage(float px, float py, float pw, float ph, SuvImageNo no, float gx, float gy, float gw, float gh)
	{
		DrawTexture(px, py, pw, ph, LoadImage(no), gx, gy, gw, gh);
	}
	protected void DrawImage(float px, float py, float pw, float ph, SuvImageNo no, Color color)
	{
		DrawTexture(px, py, pw, ph, LoadImage(no), color);
	}
	protected void DrawImage(float px, float py, float pw, float ph, SuvImageNo no)
	{
		DrawTexture(px, py, pw, ph, LoadImage(no));
	}

	// 画像ボタン
	protected bool DrawImageButton(float px, float py, float pw, float ph, SuvImageNo normal, SuvImageNo active, bool isRepeat)
	{
		return DrawButton(px, py, pw, ph, LoadImage(normal),LoadImage(active), isRepeat);
	}
	/// <summary>
	/// This overload is non-repeating, and the single-image overload below passes no active image.
	/// </summary>
	protected bool DrawImageButton(float px, float py, float pw, float ph, SuvImageNo normal, SuvImageNo active)
	{
		return DrawButton(px, py, pw, ph, LoadImage(normal),LoadImage(active), false);
	}
	protected bool DrawImageButton(float px, float py, float pw, float ph, SuvImageNo normal)
	{
		return DrawButton(px, py, pw, ph, LoadImage(normal), null, false);
	}
	
	// 数字の描画

	protected void DrawNumber(float px, float py, float pw, float ph, int num, int digit, SuvNumberType type, NumberDrawType drawType)
	{
		// More than nine digits draws nothing.
		if(digit > 9)
		{
			return;
		}
	
		string numStr = null;
		// Right-aligned numbers go through SpacePaddingToLeft to the digit width; any non-digit
		// character matches nothing in DrawNumberImage and leaves an empty cell. At most digit
		// characters are drawn, so a left-aligned 123456 in five cells shows 12345.
		if(drawType == NumberDrawType.RightAlign)
		{
			if (digit == 1) {
				numStr = num.ToString();
			} else {
				numStr = SpacePaddingToLeft(num.ToString(), digit);
			}
		}
		else if(drawType == NumberDrawType.LeftAlign)
		{
			numStr = num.ToString();
		}
		else if(drawType == NumberDrawType.Centering)
		{
			numStr = num.ToString();
			if(digit > numStr.Length)
			{
				// Centering shifts right by half a cell per missing digit, so "7" in three cells
				// moves by one full cell width.
				px += (pw * 0.5f) * (digit - numStr.Length);
			}
		}
		
		if(numStr != null)
		{
			for(int i = 0; i < digit && i < numStr.Length; i ++)
			{
				DrawNumberImage(px + i * pw, py, pw, ph, numStr.Substring(i, 1), type);
			}
		}
	}

	// 数字(単数)
	protected void DrawNumberImage(float px, float py, float pw, float ph, string s, SuvNumberType type)
	{
		SuvImageNo no = SuvImageNo.None;
		Color color = Def.ColorDefault;
		// Normal numbers use the red digit strip and battle times the yellow one; other types draw
		// nothing.
		switch(type)
		{
		case SuvNumberType.Normal:
			no = SuvImageNo.NumberRed;
			break;
		case SuvNumberType.BattleTime:
		case SuvNumberType.BattleTimeHurry:
			no = SuvImageNo.NumberYellow;
			if(type == SuvNumberType.BattleTimeHurry)
			{
				color.r = 1;
			}
			break;
		default:
			return;
		}
		
		float x = 0f;
		float y = 0f;
		float w = 0.1f;
		float h = 1f;

		int num = -1;
		// Only the characters 0–9 map to a strip position; anything else stays -1 and is skipped.
		if(s == "0"){num = 0;}
		else if(s == "1"){num = 1;}
		else if(s == "2"){num = 2;}
		else if(s == "3"){num = 3;}
		else if(s == "4"){num = 4;}
		else if(s == "5"){num = 5;}
		else if(s == "6"){num = 6;}
		else if(s == "7"){num = 7;}
		else if(s == "8"){num = 8;}
		else if(s == "9"){num = 9;}
		
		// 画像化
		if(num != -1)
		{
			// Digits sit in a horizontal strip, each 0.1 of the texture wide, so 7 is read from x
			// 0.7; hurry numbers force the red channel to 1.
			DrawImage(px, py, pw, ph, no,  x + w * num, y,  w, h,  color);
		}
	}
}

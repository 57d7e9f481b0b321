/*
 * Loads per-stage course settings from DataSuv/coursedata into parallel arrays indexed by stage
 * number minus one, and answers lookups by stage. CreateCourceData sizes the arrays for 32 stages
 * through Init. It then gives each row with a stage number from 1 to 32 to SetStageData, which
 * parses the columns and stores them. Each getter returns None or 0 when the index is at or past
 * the stage count, which includes every call made before Init.
 */
using UnityEngine;
using System.Collections.Generic;

public class CourseData : MonoBehaviour
{
	private int _stageNum;						//ステージ数

	private GroundType[] _groundType;			//ステージ地形
	private CharacterType[,] _character_ID;		//ステージ出場キャラクターID
	private float[] _stageSelPX;				//ステージ選択画面座標
	private float[] _stageSelPY;
	private int[] _excellentScore;				//エクセレントスコア
	private int[] _timeMax;						//最大ゲーム時間

	public void Init(int stageNum)
	{
		_stageNum = stageNum;
		_groundType = new GroundType[stageNum];
		// Four member slots per stage, matching the Member1_ID to Member4_ID columns.
		_character_ID = new CharacterType[stageNum, 4];
		_stageSelPX = new float[stageNum];
		_stageSelPY = new float[stageNum];
		_excellentScore = new int[stageNum];
		_timeMax = new int[stageNum];
	}

	protected void SetStageData(StageSuv stage, string[] line)
	{
		//ステップ1：整数数値に変換
		int groundNo;
		// A failed TryParse leaves the value at 0, so a non-numeric column is stored as 0.
		int.TryParse(line[(int)CourseDataLayout.GroundType], out groundNo);
		int[] character_ID = new int[4];
		for(int i = 0; i <= 3; i++)
			int.TryParse(line[(int)CourseDataLayout.Member1_ID + i], out character_ID[i]);
		float stageSelPX;
		float.TryParse(line[(int)CourseDataLayout.StageSelPX], out stageSelPX);
		float stageSelPY;
		float.TryParse(line[(int)CourseDataLayout.StageSelPY], out stageSelPY);
		int excellentScore;
		int.TryParse(line[(int)CourseDataLayout.ExcellentScore], out excellentScore);
		int timeMax;
		int.TryParse(line[(int)CourseDataLayout.TimeMax], out timeMax);

		//ステップ2：グループごとに列挙型に変換して格納する
		int idx = (int)stage - 1;
		// Ground numbers in the file are one higher than GroundType values: a column value of 2
		// becomes GroundType 1, Circle.
		_groundType[idx] = (GroundType)(groundNo - 1);
		for(int i = 0; i < 4; i++)
			_character_ID[idx, i] = (CharacterType)character_ID[i];
		_stageSelPX[idx] = stageSelPX;
		_stageSelPY[idx] = stageSelPY;
		_excellentScore[idx] = excellentScore;
		_timeMax[idx] = timeMax;
	}

	//
	// ステージごとの基礎データを作成
	// 　入力：無し
	// 　出力：無し
	//	
	public void CreateCourceData()
	{	
		//ステージごとの情報を全て取得
		string dataPath = "DataSuv/coursedata";
		List<string []> sd_list = Lib.GetTextData(dataPath);

		//CourseData作成
		if(sd_list != null)
		{
			// Init runs only when data was returned, and it replaces any earlier arrays. The size
			// 32 matches the range check below.
			Init(32);

			//読み込んだ行数分処理を行う
			foreach (string[] line in sd_list) 
			{
				//ステップ1：ステージ番号(1～32)に変換
				int num;
				// Rows whose stage column is not an integer are skipped.
				if (!int.TryParse(line[(int)CourseDataLayout.StageNo], out num))
					continue;
				StageSuv stage = (StageSuv)num;
				// Out-of-range stage numbers are skipped so that the index used in SetStageData
				// stays within 0 to 31.
				if((int)stage < 1 || (int)stage > 32)
					continue;

				//ステップ2：コースデータの作成
				SetStageData(stage, line);
			}
		}
	}

	//指定したステージの地形を取得
	public GroundType GetStageGround(StageSuv stage)
	{
		int index = (int)stage - 1;
		if(index < _stageNum)
			return _groundType[index];

		return GroundType.None;
	}

	//指定ステージのX座標を取得
	public float GetStageSelPX(StageSuv stage)
	{
		int index = (int)stage - 1;
		if(index < _stageNum)
			return _stageSelPX[index];

		return 0;
	}

	//指定ステージのY座標を取得
	public float GetStageSelPY(StageSuv stage)
	{
		int index = (int)stage - 1;
		if(index < _stageNum)
			return _stageSelPY[index];

		return 0;
	}

	//指定ステージの出場数を取得
	public int GetStageCharacterNum(StageSuv stage)
	{
		int index = (int)stage - 1;
		if(index < _stageNum)
		{
			int num = 0;
			// Counts the non-None slots; for example, ids {1, 3, 0, 0} give 2.
			for(int i = 0; i < 4; i++)
			{
				CharacterType type = _character_ID[index, i];
				if(type != CharacterType.None)
					num++;
			}
			return num;
		}

		return 0;
	}

	/// <summary>
	/// Returns the character type in slot no (0 to 3) of a stage, or None when the stage or slot is
	/// out of range.
	/// </summary>
	public CharacterType GetStageCharacterType(StageSuv stage, int no)
	{
		int index = (int)stage - 1;
		if(index < _stageNum && no >= 0 && no < 4)
			return _character_ID[index, no];

		return CharacterType.None;
	}

	//指定ステージのエクセレントスコアを取得
	public int GetStageExcellentScore(StageSuv stage)
	{
		int index = (int)stage - 1;
		if(index < _stageNum)
			return _excellentScore[index];

		return 0;
	}

	//指定ステージの最大ゲーム時間を取得
	public int GetStageTime(StageSuv stage)
	{
		int index = (int)stage - 1;
		if(index < _stageNum)
			return _timeMax[index];

		return 0;
	}
}

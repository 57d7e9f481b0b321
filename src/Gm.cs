/*
 * A static registry that Init fills by looking up scene objects, and that other code uses as
 * Gm.ctrl, Gm.generator, Gm.sound and Gm.mainCamera. Init must run before those fields are used.
 */
using UnityEngine;

// ゲーム全体から参照するオブジェクト
public static class Gm
{
	public static GameController ctrl;				// ゲームコントローラ
	public static Generator generator;				// 生成器
	public static AudioController sound;			// サウンド
	public static MainCameraController mainCamera;	// メインカメラ

	// 参照を取得
	public static void Init()
	{
		GameObject obj = GameObject.Find("GameController");
		// An object that isn't found leaves its fields as they were (null before any Init).
		if(obj)
		{
			ctrl = obj.GetComponent<GameController>();
			generator = obj.GetComponent<Generator>();
		}

		obj = GameObject.Find("AudioController");
		if(obj) sound = obj.GetComponent<AudioController>();

		if(Camera.main) mainCamera = Camera.main.GetComponent<MainCameraController>();
	}
}

/*
 * Stateless helpers over Unity's Resources, Camera.main and Screen: loading comma-separated text
 * and textures, viewport tests and conversion, 2D rotation, and unloading unused assets.
 */
using UnityEngine;
using System.Collections.Generic;

// 汎用関数群
public static class Lib
{
	// テキストデータを行とカンマ区切りで取得（無ければnull）
	public static List<string[]> GetTextData(string path)
	{
		TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
		if(textAsset == null) return null;

		List<string[]> list = new List<string[]>();
		// Splitting on newlines and trimming removes the carriage return of CRLF files and removes
		// blank lines. Fields split on every comma with no quoting and are not trimmed one by one.
		foreach(string line in textAsset.text.Split('\n'))
		{
			string row = line.Trim();
			if(row.Length > 0) list.Add(row.Split(','));
		}

		return list;
	}

	// テクスチャをロード
	public static Texture LoadTexture(string path)
	{
		return Resources.Load(path, typeof(Texture2D)) as Texture;
	}

	// メインカメラに映っているか
	public static bool IsInMainCamera(Vector3 position)
	{
		Vector3 viewport = Camera.main.WorldToViewportPoint(position);

		// z > 0 rejects points behind the camera, whose x and y can still fall between 0 and 1.
		return (viewport.z > 0 && viewport.x >= 0 && viewport.x <= 1 && viewport.y >= 0 && viewport.y <= 1);
	}

	// マウス座標（ピクセル）をビューポート座標に変換
	public static Vector2 MoucePositionToViewPortPoint(Vector2 position)
	{
		// For example, (960, 540) on a 1920×1080 screen becomes (0.5, 0.5).
		return new Vector2(position.x / Screen.width, position.y / Screen.height);
	}

	// 2次元ベクトルを回転（度）
	public static Vector2 RotateVector2(Vector2 v, float degree)
	{
		float rad = degree * Mathf.Deg2Rad;
		float cos = Mathf.Cos(rad);
		float sin = Mathf.Sin(rad);

		// Positive angles turn counter-clockwise: (1, 0) rotated by 90 gives (0, 1), up to float
		// error.
		return new Vector2(v.x * cos - v.y * sin, v.x * sin + v.y * cos);
	}

	// 未使用アセットを破棄
	public static void UnloadUnusedAssets()
	{
		Resources.UnloadUnusedAssets();
	}
}

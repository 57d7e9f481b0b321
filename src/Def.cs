using UnityEngine;

// 共通定義
public static class Def
{
	// テクスチャ描画の標準色（Graphics.DrawTextureは0.5で等倍）
	public static readonly Color ColorDefault = new Color(0.5f, 0.5f, 0.5f, 0.5f);

	// テクスチャの切り出し範囲の標準（全体）
	public static readonly Rect TextureClipDefault = new Rect(0, 0, 1, 1);

	// キャラクターのレイヤー
	public const int kCharacterLayer = 8;
}

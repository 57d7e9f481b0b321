// Stand-in for the native platform plugins (ads, purchases, Game Center, Flurry, browser, alerts,
// launchers): each call is printed to the trace and does nothing else. Billing answers unpaid.
using UnityEngine;

public static class Native
{
	// 購入状態（PurchaseStateの値）
	private static int _purchaseState;

	private static void Trace(string call)
	{
		Engine.Log("Native." + call);
	}

	public static void InitNativeController() { Trace("InitNativeController()"); }
	public static void AdShow() { Trace("AdShow()"); }
	public static void AdHide() { Trace("AdHide()"); }

	// 端末の言語が日本語か
	public static bool IsJapaneseLanguage()
	{
		return Application.systemLanguage == SystemLanguage.Japanese;
	}

	public static void ValbenixLauncherShow(bool yesno) { Trace("ValbenixLauncherShow(" + yesno + ")"); }

	// ランチャーの更新は無い
	public static bool GalrotecLauncherCheckUpdate()
	{
		Trace("GalrotecLauncherCheckUpdate()");
		return false;
	}

	public static void ReviewAlertShow(string url) { Trace("ReviewAlertShow(" + url + ")"); }
	public static void BrowserConnectURL(string url) { Trace("BrowserConnectURL(" + url + ")"); }
	public static void ShowOKAlert(string title, string message) { Trace("ShowOKAlert(" + title + ", " + message + ")"); }
	public static void GameCenterSendLeaderboard(string category, int score) { Trace("GameCenterSendLeaderboard(" + category + ", " + score + ")"); }
	public static void GameCenterSendAchivement(string identifier, float progress) { Trace("GameCenterSendAchivement(" + identifier + ", " + progress + ")"); }
	public static void FlurryLogEvent(string eventName) { Trace("FlurryLogEvent(" + eventName + ")"); }

	public static int PurchaseGetState()
	{
		return _purchaseState;
	}

	// 購入は成立しない
	public static void PurchaseStart(string productId)
	{
		Trace("PurchaseStart(" + productId + ")");
		// No store is asked: the state turns Failed inside this call, so the first
		// PurchaseGetState after it already reads Failed.
		_purchaseState = (int)PurchaseState.Failed;
	}

	public static void PurchaseInitState()
	{
		Trace("PurchaseInitState()");
		_purchaseState = (int)PurchaseState.None;
	}
}

/*
 * Maps every listed SuvImageNo value to the string key of its image, through one switch with no
 * state; an unlisted value returns null. The keys are literals grouped by prefix: btn- for
 * buttons, bth- for highlight overlays, course- for stage selection, illust- and txt- for tutorial
 * and advice art, result- for the result screen and vs- for the versus screen. Several values
 * share a key, so two enum members can resolve to the same image. A key can't be assumed from the
 * member name.
 */
using UnityEngine;

public static class SuvImageNoExt {
	
	/// <summary>
	/// Every case only returns, so case order matters only for reading. Adding an enum member
	/// without a case here gives null, not a compile error, because C# switch statements on enums
	/// need not be exhaustive.
	/// </summary>
	public static string ToStringExt(this SuvImageNo no)
	{
		switch(no)
		{
			// White and TitleMenuBG, further down, both return "white", so changing this key also
			// changes the title background.
			case SuvImageNo.White:					return "white";					// UI専用ホワイト

			// UI関連
			case SuvImageNo.ValbenixLogo:				return "valbenix_logo";			// ロゴ画像
			case SuvImageNo.StatusMessageAttackUp:	return "att";					// 攻撃力UPステータスメッセージ
			case SuvImageNo.StatusMessageDefenseUp:	return "def";					// 防御力UPステータスメッセージ
			case SuvImageNo.StatusMessageSpeedUp:	return "sp";					// スピードUPステータスメッセージ
			case SuvImageNo.MemberIconRed:			return "char-r";				// 指揮メンバーアイコン(RED)
			case SuvImageNo.TimeFrame:				return "timeframe";				// 秘伝の書背景フレーム
			// The item- keys follow the member names with one hyphen, as ItemBomber gives
			// "item-bomber". The advice art below adds an illust- prefix to most of the same
			// stems, so AdviceCannon gives "illust-item-cannon".
			case SuvImageNo.ItemWing:				return "item-wing";				// 翼
			case SuvImageNo.ItemBomber:				return "item-bomber";			// ボンバー
			case SuvImageNo.ItemMine:				return "item-mine";				// 地雷
			case SuvImageNo.ItemIce:				return "item-ice";				// スケート
			case SuvImageNo.ItemCannon:				return "item-cannon";			// 大砲
			case SuvImageNo.ItemDrill:				return "item-drill";			// キリ
			case SuvImageNo.ItemHammer:				return "item-hammer";			// ハンマー/リンチャン
			case SuvImageNo.ItemTornado:			return "item-tornado";			// 竜巻
			case SuvImageNo.ItemBat:				return "item-bat";				// バット/りょう魚券
			case SuvImageNo.ItemGlove:				return "item-glove";			// くつした/ひっさつくんグローブ

			// タイトル画面用
			case SuvImageNo.TitleLogo:				return "title-logo";			// タイトルロゴ
			// StageLock returns course-key, so the lock icon sits among the course- stage
			// selection keys rather than under a lock name.
			case SuvImageNo.StageLock:				return "course-key";			// ステージ選択アイコン（ロック状態）

			// Character icons use char- plus a lowercase creature name. The same ten names come
			// back as course- and vs- keys, so a new character needs a key added in each group
			// that lists it.
			case SuvImageNo.IconPenguin:			return "char-penguin";			// ペンギンアイコン
			case SuvImageNo.IconSeal:				return "char-seal";				// アザラシアイコン
			case SuvImageNo.IconTurtle:				return "char-turtle";			// カメアイコン
			case SuvImageNo.IconEskimo:				return "char-eskimo";			// イヌイットアイコン
			case SuvImageNo.IconPirate:				return "char-pirate";			// 海賊アイコン
			case SuvImageNo.IconWolf:				return "char-wolf";				// オオカミアイコン
			case SuvImageNo.IconMammoth:			return "char-mammoth";			// マンモスアイコン
			case SuvImageNo.IconGhost:				return "char-ghost";			// 幽霊アイコン
			case SuvImageNo.IconZombie:				return "char-zombie";			// ゾンビアイコン
			case SuvImageNo.IconWhiteBear:			return "char-whitebear";		// 白クマアイコン

			// Opening_2 and Ending_2 return the bare pro-penguin and epi-penguin, while the _1
			// members add a 1, so the key suffix doesn't track the member number.
			case SuvImageNo.Opening_1:				return "pro-penguin1";			// オープニング(ステータス画面に適応)
			case SuvImageNo.Opening_2:				return "pro-penguin";			// オープニング(レディ画面に適応)
			case SuvImageNo.Ending_1:				return "epi-penguin1";			// エンディング(チャレンジ画面に適応)
			case SuvImageNo.Ending_2:				return "epi-penguin";			// エンディング(クリア画面に適応)

			case SuvImageNo.StageEnemyPenguin:		return string.Empty;			// ステージ選択・ペンギン敵アイコン
			case SuvImageNo.StageEnemySeal:			return "course-seal";			// ： ステージ選択・アザラシ敵アイコン
			case SuvImageNo.StageEnemyTurtle:		return "course-turtle";			// ： ステージ選択・カメ敵アイコン
			case SuvImageNo.StageEnemyEskimo:		return "course-eskimo";			// ： ステージ選択・イヌイット敵アイコン
			case SuvImageNo.StageEnemyPirate:		return "course-pirate";			// ： ステージ選択・海賊敵アイコン
			case SuvImageNo.StageEnemyWolf:			return "course-wolf";			// ： ステージ選択・オオカミ敵アイコン
			case SuvImageNo.StageEnemyMammoth:		return "course-mammoth";		// ： ステージ選択・マンモス敵アイコン
			case SuvImageNo.StageEnemyGhost:		return "course-ghost";			// ： ステージ選択・幽霊敵アイコン
			case SuvImageNo.StageEnemyZombie:		return "course-zombie";			// ： ステージ選択・ゾンビ敵アイコン
			case SuvImageNo.StageEnemyWhiteBear:	return "course-whitebear";		// ： ステージ選択・白熊敵アイコン
			case SuvImageNo.StagePenguinChild:		return "course-penguin";			// ： ステージ選択・ペンギンアイコン

			// The ModeSelBg and SeaTile keys, stage-bg and pcourse-bg, don't follow their member
			// names, so look them up here.
			case SuvImageNo.ModeSelBg:				return "stage-bg";				// 練習コース選択背景フレーム
			case SuvImageNo.SeaTile:				return "pcourse-bg";			// 背景（タイル化する画像）

			// StageGroundCircle and StageGroundCircleMini share course-b-circle, so the practice
			// variant draws the same image and any difference between them can only come from the
			// caller.
			case SuvImageNo.StageGroundCircle:		return "course-b-circle";		// ステージ地面・Circle
			case SuvImageNo.StageGroundCircleMini:	return "course-b-circle";		// ステージ地面・Circle(練習)
			case SuvImageNo.StageGroundHeart:		return "course-b-heart";		// ステージ地面・Heart
			case SuvImageNo.StageGroundDonut:		return "course-b-doughnut";		// ステージ地面・Donrt
			case SuvImageNo.StageGroundStar:		return "course-b-star";			// ステージ地面・Star
			case SuvImageNo.StageGroundClover:		return "course-b-clover";		// ステージ地面・Clover
			case SuvImageNo.StageGroundInfinity:	return "course-b-infinity";		// ステージ地面・Infinity
			case SuvImageNo.StageGroundDiagram:		return "course-b-diagram";		// ステージ地面・Diagram
			case SuvImageNo.StageGroundHole:		return "course-b-hole";			// ステージ地面・Hole
			// PenguinUp gives course-up-p, and PenguinUpGolden near the end gives course-up-pg,
			// which is the plain key plus g.
			case SuvImageNo.PenguinUp:				return "course-up-p";		// ステージ地面・ある形状
			case SuvImageNo.StageSelIceStart:		return "course-icestart";		// 背景装飾上・スタート地点
			case SuvImageNo.StageSelIce1:			return "course-ice1";		// 背景装飾上・大
			case SuvImageNo.StageSelIce2:			return "course-ice2";			// 背景装飾上・中
			case SuvImageNo.StageSelIce3:			return "course-ice3";			// 背景装飾上・小
			case SuvImageNo.StageSelIce4:			return "course-ice4";		// 背景装飾上・大
			case SuvImageNo.StageSelIce5:			return "course-ice5";		// 背景装飾上・大
			case SuvImageNo.StageSelIceOrnament:	return "course-ornament";		// 背景装飾・スタート地点
			case SuvImageNo.MenuWindow:				return "menu-frame";			// pauseメニュー記載用のmenuフレーム
			case SuvImageNo.ResultWindow:			return "result-frame";			// resultウィンドウフレーム
			case SuvImageNo.ModeSelLogo:			return "stage-courseselect";	// 「コースセレクト」
			case SuvImageNo.ModeEasyLogo:			return "stage-easy";			// 「EASY」
			case SuvImageNo.ModeNormalLogo:			return "stage-normal";			// 「NORMAL」
			case SuvImageNo.ModeHardLogo:			return "stage-hard";			// 「HARD」
			// BattleScore and ResultScore both return g-score, so battle and results show one
			// score label image; a separate result image needs a new key in one of them.
			case SuvImageNo.BattleScore:			return "g-score";				// 「SCORE」
			case SuvImageNo.ResultScore:			return "g-score";				// 「SCORE」
			case SuvImageNo.ResultHighScore:		return "result-hs";				// 「HIGHSCORE」
			case SuvImageNo.ResultScoreEffect:		return "impact";				// スコアエフェクト用

			// PAUSE画面
			case SuvImageNo.BtnModeSelEasy:			return "btn-easy";				// 「EASY」 ボタン
			case SuvImageNo.BtnModeSelNormal:		return "btn-normal";			// 「NORMAL」 ボタン
			case SuvImageNo.BtnModeSelHard:			return "btn-hard";				// 「HARD」 ボタン
			case SuvImageNo.BtnMenu:				return "btn-pause";				// ボタン「ポーズ」
			case SuvImageNo.BtnMoreGames:			return "btn-more";				// ボタン「MORE」
			case SuvImageNo.BtnSoundOn:				return "btn-onsound";			// ボタン「SE ON」
			case SuvImageNo.BtnSoundOff:			return "btn-offsound";			// ボタン「SE OFF」
			case SuvImageNo.BtnHelp:				return "btn-help";				// ボタン「HELP」
			case SuvImageNo.BtnCredit:				return "btn-credit";			// ボタン「CREDIT」
			// BtnStar and BtnSetting are keyed by link direction, btn-outlink and btn-insidelink,
			// not by their icon, so search for these strings rather than for star or gear.
			case SuvImageNo.BtnStar:				return "btn-outlink";			// ボタン 外部へ飛ぶリンク(星ボタン)
			case SuvImageNo.BtnSetting:				return "btn-insidelink";		// ボタン 内部へ飛ぶリンク(歯車ボタン)
			case SuvImageNo.BtnNext:				return "btn-progress";			// ボタン「次のステージ」
			case SuvImageNo.BtnBack:				return "btn-return";			// ボタン「ESCで戻る」? なぞ
			case SuvImageNo.BtnStageSel:			return "btn-result-list";		// ボタン「ステージ選択」
			case SuvImageNo.BtnReplay:				return "btn-replay";			// ボタン「同じステージをもう一度プレイ」
			case SuvImageNo.BtnFacebook:			return "btn-face";				// ボタン「Facebook」
			case SuvImageNo.BtnAchievement:			return "btn-achievement";		// ボタン「Achievement」
			// BtnLeaderboard returns btn-game, a key that doesn't contain the member name.
			case SuvImageNo.BtnLeaderboard:			return "btn-game";				// ボタン「Leadboard」
			case SuvImageNo.BtnOpenFeint:			return "btn-op";				// ボタン「OpenFeint」
			case SuvImageNo.BtnCheck:				return "btn-check";				// ボタン「確認」かなぞ
			case SuvImageNo.BtnRight:				return "btn-help-right";		// ボタン「→」
			case SuvImageNo.BtnLeft:				return "btn-help-left";			// ボタン「←」
			case SuvImageNo.BtnHelpTry:				return "btn-tutorial-try";		// ボタン「カンタンプレイをちょっとためしてみる」
			case SuvImageNo.BtnTitlePlay:			return "btn-play";				// ボタン PLAY
			case SuvImageNo.BtnLockOff:				return "btn-lockoff";			// ボタン ロックON/OFF
			// Keys with the bth- prefix are the highlight overlays, unlike the btn- buttons.
			// BthModeSel and BthCourse both return bth-course.
			case SuvImageNo.BtnHighlight:			return "bth-btn";				// highlight付きボタン汎用
			case SuvImageNo.BtnHighlightWide:		return "bth-btn160";			// highlight付きボタン汎用横長
			case SuvImageNo.BthModeSel:				return "bth-course";			// ハイライトボタン「WIDE」
			case SuvImageNo.BthTitlePlay:			return "bth-play";				// タイトルプレイボタン用ハイライト
			case SuvImageNo.BthCourse:				return "bth-course";			// コース用ハイライト

			// PlayerSmash, EnemySmash and SmashNG share the g-item stem, with no suffix, 2 and
			// -ng.
			case SuvImageNo.PlayerSmash:			return "g-item";				// プレイヤー撃破カウント画像
			case SuvImageNo.EnemySmash:				return "g-item2";				// エネミー撃破カウント画像
			case SuvImageNo.SmashNG:				return "g-item-ng";				// バレテルカウント画像

			case SuvImageNo.TitleMenuBG:			return "white";					// タイトル背景

			// ヘルプ画像
			case SuvImageNo.HelpPageOn:				return "help-onbtn";			// ヘルプページが現在表示されている章立て
			case SuvImageNo.HelpPageOff:			return "help-offbtn";			// ヘルプページが現在表示されていない章立て

			// チュートリアル関連画像 
			case SuvImageNo.TutorialIllust_1:		return "illust-tutorial-1";		// チュートリアルイラスト・ステップA
			case SuvImageNo.TutorialIllust_2:		return "illust-tutorial-2";		// チュートリアルイラスト・ステップB
			case SuvImageNo.TutorialIllust_3:		return "illust-tutorial-3";		// チュートリアルイラスト・ステップC
			case SuvImageNo.TutorialIllust_4:		return "illust-tutorial-4";		// チュートリアルイラスト・ステップD
			case SuvImageNo.TutorialIllust_5:		return "illust-tutorial-5";		// チュートリアルイラスト・ステップE

			// リザルト画面
			case SuvImageNo.ResultClear:			return "result-clear";			// リザルトクリア
			case SuvImageNo.ResultExcellent:		return "result-excellent";		// リザルトエクセレント
			case SuvImageNo.ResultGameOver:			return "result-gameover";		// リザルトゲームオーバー
			case SuvImageNo.ResultTimeOver:			return "result-timeout";		// リザルトタイムオーバー

			// NumberRed returns number and NumberYellow returns numbertime; the colour in the
			// member name doesn't appear in the key.
			case SuvImageNo.NumberRed:				return "number";				// 数字画像
			case SuvImageNo.NumberYellow:			return "numbertime";			// 数字画像(タイムバー)
			case SuvImageNo.Star:					return "result-star";			// 星
			case SuvImageNo.StarDark:				return "result-darkstar";		// 達成できなかった星
			// The mini star keys add -16 to the full-size result-star and result-darkstar keys.
			case SuvImageNo.StarMini:				return "result-star-16"; 		// 旧名　ResultStage用 小さな星
			case SuvImageNo.StarDarkMini:			return "result-darkstar-16";	// 旧名 同上 小さな達成できなかった黒星
			case SuvImageNo.Pytal:					return "result-effect";			// エフェクト

			case SuvImageNo.AdviceWing:				return "illust-item-wing";		// 攻略アドバイス：翼
			case SuvImageNo.AdviceMine:				return "illust-item-mine";		// 攻略アドバイス：地雷
			case SuvImageNo.AdviceIce:				return "illust-item-ice";		// 攻略アドバイス：スケート
			case SuvImageNo.AdviceCannon:			return "illust-item-cannon";	// 攻略アドバイス：大砲
			case SuvImageNo.AdviceDrill:			return "illust-item-drill";		// 攻略アドバイス：ドリル
			case SuvImageNo.AdviceHammer:			return "illust-item-hammer";	// 攻略アドバイス：ハンマー
			case SuvImageNo.AdviceTornado:			return "illust-item-tornado";	// 攻略アドバイス：竜巻
			case SuvImageNo.AdviceBat:				return "illust-item-bat";		// 攻略アドバイス：バット
			case SuvImageNo.AdviceGlove:			return "illust-item-glove";		// 攻略アドバイス：グローブ
			case SuvImageNo.AdviceDrink:			return "illust-item-potion";	// 攻略アドバイス：ポーション
			case SuvImageNo.AdviceFish:				return "illust-item-fish";		// 攻略アドバイス：おさかな
			case SuvImageNo.AdviceCapsule:			return "illust-item-capsule";	// 攻略アドバイス：幽霊カプセル
			case SuvImageNo.AdviceLockOn:			return "illust-item-target";	// 攻略アドバイス：ロックオン
			// AdviceTxtBG and TutorialTxtBG both return txt-item-bg, so both text boxes draw on
			// one background image.
			case SuvImageNo.AdviceTxtBG:			return "txt-item-bg";			// 攻略アドバイス文背景
			case SuvImageNo.TutorialTxtBG:			return "txt-item-bg";			// チュートリアル文背景


			// Tutorial text keys come in a Japanese set marked jp and an English set marked en,
			// five each and numbered alike. The quest texts that follow have four per language.
			case SuvImageNo.TxtJp_Tutorial_1:		return "txt-jp-tutorial-1";		// 日本語チュートリアルテキスト1
			case SuvImageNo.TxtJp_Tutorial_2:		return "txt-jp-tutorial-2";		// 日本語チュートリアルテキスト2
			case SuvImageNo.TxtJp_Tutorial_3:		return "txt-jp-tutorial-3";		// 日本語チュートリアルテキスト3
			case SuvImageNo.TxtJp_Tutorial_4:		return "txt-jp-tutorial-4";		// 日本語チュートリアルテキスト4
			case SuvImageNo.TxtJp_Tutorial_5:		return "txt-jp-tutorial-5";		// 日本語チュートリアルテキスト5
			case SuvImageNo.TxtEn_Tutorial_1:		return "txt-en-tutorial-1";		// 英語チュートリアルテキスト1
			case SuvImageNo.TxtEn_Tutorial_2:		return "txt-en-tutorial-2";		// 英語チュートリアルテキスト2
			case SuvImageNo.TxtEn_Tutorial_3:		return "txt-en-tutorial-3";		// 英語チュートリアルテキスト3
			case SuvImageNo.TxtEn_Tutorial_4:		return "txt-en-tutorial-4";		// 英語チュートリアルテキスト4
			case SuvImageNo.TxtEn_Tutorial_5:		return "txt-en-tutorial-5";		// 英語チュートリアルテキスト5
			case SuvImageNo.TxtJp_Quest_1:			return "txt-jp-quest-1";		// 日本語ミッションテキスト1
			case SuvImageNo.TxtJp_Quest_2:			return "txt-jp-quest-2";		// 日本語ミッションテキスト2
			case SuvImageNo.TxtJp_Quest_3:			return "txt-jp-quest-3";		// 日本語ミッションテキスト3
			case SuvImageNo.TxtJp_Quest_4:			return "txt-jp-quest-4";		// 日本語ミッションテキスト4
			case SuvImageNo.TxtEn_Quest_1:			return "txt-en-quest-1";		// 英語ミッションテキスト1
			case SuvImageNo.TxtEn_Quest_2:			return "txt-en-quest-2";		// 英語ミッションテキスト2
			case SuvImageNo.TxtEn_Quest_3:			return "txt-en-quest-3";		// 英語ミッションテキスト3
			case SuvImageNo.TxtEn_Quest_4:			return "txt-en-quest-4";		// 英語ミッションテキスト4
			// 日本語テキスト攻略
			case SuvImageNo.TxtJp_AdviceWing:		return "txt-jp-item-wing";		// 攻略アドバイス：翼
			case SuvImageNo.TxtJp_AdviceWing2:		return "txt-jp-item-wing2";		// 攻略アドバイス：翼
			case SuvImageNo.TxtJp_AdviceMine:		return "txt-jp-item-mine";		// 攻略アドバイス：地雷
			case SuvImageNo.TxtJp_AdviceMine2:		return "txt-jp-item-mine2";		// 攻略アドバイス：地雷
			case SuvImageNo.TxtJp_AdviceIce:		return "txt-jp-item-ice";		// 攻略アドバイス：スケート
			case SuvImageNo.TxtJp_AdviceCannon:		return "txt-jp-item-cannon";	// 攻略アドバイス：大砲
			case SuvImageNo.TxtJp_AdviceDrill:		return "txt-jp-item-drill";		// 攻略アドバイス：ドリル
			case SuvImageNo.TxtJp_AdviceHammer:		return "txt-jp-item-hammer";	// 攻略アドバイス：ハンマー
			case SuvImageNo.TxtJp_AdviceHammer2:	return "txt-jp-item-hammer2";	// 攻略アドバイス：ハンマー
			case SuvImageNo.TxtJp_AdviceTornado:	return "txt-jp-item-tornado";	// 攻略アドバイス：竜巻
			case SuvImageNo.TxtJp_AdviceBat:		return "txt-jp-item-bat";		// 攻略アドバイス：バット
			case SuvImageNo.TxtJp_AdviceGlove:		return "txt-jp-item-glove";		// 攻略アドバイス：グローブ
			case SuvImageNo.TxtJp_AdviceDrink:		return "txt-jp-item-potion";	// 攻略アドバイス：ポーション
			case SuvImageNo.TxtJp_AdviceDrink2:		return "txt-jp-item-potion2";	// 攻略アドバイス：ポーション
			case SuvImageNo.TxtJp_AdviceFish:		return "txt-jp-item-fish";		// 攻略アドバイス：おさかな
			case SuvImageNo.TxtJp_AdviceFish2:		return "txt-jp-item-fish2";		// 攻略アドバイス：おさかな
			case SuvImageNo.TxtJp_AdviceCapsule:	return "txt-jp-item-capsule";	// 攻略アドバイス：幽霊カプセル
			case SuvImageNo.TxtJp_AdviceLockOn:		return "txt-jp-item-target";	// 攻略アドバイス：ロックオン
			case SuvImageNo.TxtJp_AdviceLockOn2:	return "txt-jp-item-target2";	// 攻略アドバイス：ロックオン
			// 英語テキスト攻略
			case SuvImageNo.TxtEn_AdviceWing:		return "txt-en-item-wing";		// 攻略アドバイス：翼
			case SuvImageNo.TxtEn_AdviceMine:		return "txt-en-item-mine";		// 攻略アドバイス：地雷
			case SuvImageNo.TxtEn_AdviceIce:		return "txt-en-item-ice";		// 攻略アドバイス：スケート
			case SuvImageNo.TxtEn_AdviceIce2:		return "txt-en-item-ice2";		// 攻略アドバイス：スケート
			case SuvImageNo.TxtEn_AdviceCannon:		return "txt-en-item-cannon";	// 攻略アドバイス：大砲
			case SuvImageNo.TxtEn_AdviceCannon2:	return "txt-en-item-cannon2";	// 攻略アドバイス：大砲
			case SuvImageNo.TxtEn_AdviceDrill:		return "txt-en-item-drill";		// 攻略アドバイス：ドリル
			case SuvImageNo.TxtEn_AdviceHammer:		return "txt-en-item-hammer";	// 攻略アドバイス：ハンマー
			case SuvImageNo.TxtEn_AdviceTornado:	return "txt-en-item-tornado";	// 攻略アドバイス：竜巻
			case SuvImageNo.TxtEn_AdviceBat:		return "txt-en-item-bat";		// 攻略アドバイス：バット
			case SuvImageNo.TxtEn_AdviceGlove:		return "txt-en-item-glove";		// 攻略アドバイス：グローブ
			case SuvImageNo.TxtEn_AdviceGlove2:		return "txt-en-item-glove2";		// 攻略アドバイス：グローブ
			case SuvImageNo.TxtEn_AdviceDrink:		return "txt-en-item-potion";	// 攻略アドバイス：ポーション
			case SuvImageNo.TxtEn_AdviceDrink2:		return "txt-en-item-potion2";	// 攻略アドバイス：ポーション
			case SuvImageNo.TxtEn_AdviceFish:		return "txt-en-item-fish";		// 攻略アドバイス：おさかな
			case SuvImageNo.TxtEn_AdviceCapsule:	return "txt-en-item-capsule";	// 攻略アドバイス：幽霊カプセル
			case SuvImageNo.TxtEn_AdviceCapsule2:	return "txt-en-item-capsule2";	// 攻略アドバイス：幽霊カプセル
			case SuvImageNo.TxtEn_AdviceLockOn:		return "txt-en-item-target";	// 攻略アドバイス：ロックオン
			case SuvImageNo.TxtEn_AdviceLockOn2:	return "txt-en-item-target2";	// 攻略アドバイス：ロックオン
			// 　難易度ロゴ
			case SuvImageNo.ModeEasy:				return "result-easy";			// 「EASY」画像
			case SuvImageNo.ModeNormal:				return "result-normal";			// 「NORMAL」画像
			case SuvImageNo.ModeHard:				return "result-hard";			// 「HARD」画像

			// VS画面用
			case SuvImageNo.VSTxt:					return "vs";					// VS画像
			// VSPlayerGoldPenguin returns vs-penguing, the player key plus g, and VSEnemyPenguin
			// adds -e. The penguin therefore appears under three vs- keys, while each other
			// creature has one.
			case SuvImageNo.VSPlayerPenguin:		return "vs-penguin";			// 先攻：ペンギン画像
			case SuvImageNo.VSPlayerGoldPenguin:	return "vs-penguing";			// 先攻：ゴールドペンギン画像
			case SuvImageNo.VSEnemyPenguin:			return "vs-penguin-e";			// 後攻：ペンギン画像
			case SuvImageNo.VSEnemySeal:			return "vs-seal";				// 後攻：アザラシ画像
			case SuvImageNo.VSEnemyTurtle:			return "vs-turtle";				// 後攻：亀画像
			case SuvImageNo.VSEnemyEskimo:			return "vs-eskimo";				// 後攻：エスキモー画像
			case SuvImageNo.VSEnemyPirate:			return "vs-pirate";				// 後攻：海賊画像
			case SuvImageNo.VSEnemyWolf:			return "vs-wolf";				// 後攻：オオカミ画像
			case SuvImageNo.VSEnemyMammoth:			return "vs-mammoth";			// 後攻：マンモス画像
			case SuvImageNo.VSEnemyGhost:			return "vs-ghost";				// 後攻：ゴースト画像
			case SuvImageNo.VSEnemyZombie:			return "vs-zombie";				// 後攻：ゾンビ画像
			case SuvImageNo.VSEnemyWhiteBear:		return "vs-whitebear";			// 後攻：白熊画像

			// Fight, LockOn and SubCameraFrame return short g- keys whose stems, fight, lock and
			// cut, differ from the member names.
			case SuvImageNo.Fight:					return "g-fight";				// ： 試合開始
			case SuvImageNo.LockOn:					return "g-lock";				// ： ロックオン
			case SuvImageNo.SubCameraFrame:			return "g-cut";					// ： サブカメラフレーム

			case SuvImageNo.Credit:					return "staffcredit";

			case SuvImageNo.PenguinUpGolden:		return "course-up-pg";			// ステージ進出時のペンギン画像キラキラ付き
			// The golden fish button keys use underscores, as in btn_gfish, where the other button
			// keys use hyphens, so a search for btn- won't find them.
			case SuvImageNo.BtnGoldenFishBattleUse:	return "btn_gfish";				// ボタン「ごーるはあげはなくてどうぞ」バトル画面用
			case SuvImageNo.BtnGoldenFishBuy:		return "btn_gfish_buy";			// ボタン「ごーるはあげを買う」
			case SuvImageNo.BtnGoldenFishUse:		return "btn_gfish_use";			// ボタン「ごーるはあげを使う」

		}
		// Reached only for members without a case above. It returns null so callers can tell a
		// missing mapping from a key that was found.
		return null;
	}
}

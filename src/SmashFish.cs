/*
 * Lives for DurationTime and, on touching a character other than its owner, calls UseFish on that
 * character and ends the smash.
 */
using UnityEngine;

public class SmashFish : Smash {
	//効果時間
	protected const float DurationTime = 1.5f;	

	private void Awake() {
	}
	
	private void Start() {
	}

	private void FixedUpdate () {
		//タイマーの進行
		_timer += Time.deltaTime;
		if(_timer >= _timerMax) {
			FinishSmash();
		}
	}
	
	//衝突判定
	private void OnTriggerEnter(Collider other) {
		string tag = other.gameObject.tag;
		if("Character" == tag) {
			// The owner's own collider is ignored.
			if(other.gameObject != _characterObj) {
				HealStaminaToTarget(other.gameObject);
				FinishSmash();
			}
		}
	}
	
	//ターゲットに対してスタミナを回復
	private void HealStaminaToTarget(GameObject target) {
		Character character = target.GetComponent<Character>();
		if(character) {
			character.UseFish();
		}
	}

	//初期化
	public override void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade) {
		if(characterObj) {
			base.InitSmash(characterObj, smashType, smashGrade);
			//タイマー開始処理
			StartTimer(SmashState.Duration, DurationTime);
		}
	}
}

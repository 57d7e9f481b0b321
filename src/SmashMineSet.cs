/*
 * Places one mine under its user and finishes at once, leaving the spawned SmashMine to act alone.
 */
using UnityEngine;

public class SmashMineSet : Smash
{
	/// <summary>
	/// MineMax.
	/// </summary>
	private const int MINE_MAX = 8;
	
	/// <summary>
	/// 地雷プレハブ.
	/// </summary>
	public GameObject _prefab;

	public override void FinishSmash()
	{
		base.FinishSmash();
	}

	public override void InitSmash(GameObject characterObj, 
	                               SmashType smashType, SmashGrade smashGrade)
	{
		if (characterObj) {
			base.InitSmash(characterObj, smashType, smashGrade);
			GameObject[] mineList = GameObject.FindGameObjectsWithTag("Mine");
			// Caps mines tagged Mine at 8 by destroying the first one found before adding another.
			if (mineList.Length >= MINE_MAX) {
				if (mineList[0]) {
					Destroy(mineList[0]);
				}
			}
			Vector3 pos = characterObj.transform.position;
			// Lowers the spawn point by half the user's height scale below its pivot. Super mines
			// are then doubled in size.
			pos.y += -0.5f * characterObj.transform.localScale.y;
			GameObject obj = (GameObject)Instantiate(_prefab, pos, Quaternion.identity);
			if (obj) {
				obj.transform.parent = Gm.ctrl._stageTransform;
				if (_smashGrade == SmashGrade.Super) {
					obj.transform.localScale *= 2.0f;
				}
				SmashMine mine = obj.GetComponent<SmashMine>();
				if (mine) {
					mine.InitSmash(_characterObj, smashType, smashGrade);
					mine.SetMaterial(_character.GetGroupType());
				}
			}
			Gm.sound.PlaySE(SE.Put, transform.position);

			FinishSmash();
		}
	}
}

/*
 * For the character bound by InitSearchView, finds the nearest candidate of a search type that
 * lies within the given distance, no more than FallHeight below this object, and in a line of
 * sight that an Obstacle does not block. Candidates are other living members of the chosen side,
 * item boxes under the stage, or every node.
 */
using UnityEngine;
using System.Collections.Generic;

// 索敵（AIの視界）
public class SearchView : MonoBehaviour
{
	// 視線の高さ
	protected const float EyeHeight = 0.5f;
	// これより下にあるものは落ちたものとして見ない
	protected const float FallHeight = 1.0f;

	protected GameObject _characterObj;		// 見ているキャラクター
	protected Character _character;

	// 初期化
	public void InitSearchView(GameObject characterObj)
	{
		_characterObj = characterObj;
		_character = characterObj.GetComponent<Character>();
	}

	// 視界内で一番近い対象を所得（無ければnull）
	public GameObject Search(SearchType type, float distance)
	{
		// 候補を集める
		List<GameObject> list = new List<GameObject>();
		switch(type)
		{
		case SearchType.Enemy:
		case SearchType.Ally:
			// Scans member slots from 0 until one gives a null or destroyed object, so a gap ends
			// the scan.
			for(int i = 0; Gm.ctrl.GetMemberObj(i); i++)
			{
				GameObject obj = Gm.ctrl.GetMemberObj(i);
				if(obj == _characterObj || !obj.GetComponent<Character>().IsAlive()) continue;
				if(_character.IsEnemy(obj) == (type == SearchType.Enemy)) list.Add(obj);
			}
			break;
		case SearchType.ItemBox:
			foreach(Transform t in Gm.ctrl._stageTransform)
			{
				if(t.GetComponent<ItemBox>()) list.Add(t.gameObject);
			}
			break;
		case SearchType.Node:
			NodeTable nodeTable = Gm.ctrl._nodeTable;
			for(int i = 0; i < nodeTable.GetNodeNum(); i++) list.Add(nodeTable.GetNodeObj(i));
			break;
		}

		// 見えている中で一番近いもの
		GameObject nearObj = null;
		// The limit seeds the running best, so it also caps the range; ties go to the later
		// candidate, e.g. a limit of 10 with candidates at 8 then 5 gives the one at 5.
		float nearDistance = distance;
		foreach(GameObject obj in list)
		{
			Vector3 position = obj.transform.position;
			float d = Vector3.Distance(transform.position, position);
			if(d > nearDistance || position.y < transform.position.y - FallHeight) continue;
			if(!IsVisible(position)) continue;

			nearObj = obj;
			nearDistance = d;
		}

		return nearObj;
	}

	// 視線が障害物に遮られていないか
	private bool IsVisible(Vector3 position)
	{
		Vector3 eye = transform.position + Vector3.up * EyeHeight;
		Vector3 dir = position + Vector3.up * EyeHeight - eye;

		RaycastHit hit;
		if(Physics.Raycast(eye, dir, out hit, dir.magnitude, ~(1 << Def.kCharacterLayer)))
		{
			// Only the first hit counts: a non-Obstacle in front hides any obstacle behind it, and
			// the target counts as seen.
			return (hit.transform.tag != "Obstacle");
		}

		return true;
	}
}

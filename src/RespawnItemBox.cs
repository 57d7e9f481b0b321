using UnityEngine;
using System.Collections.Generic;

// アイテムボックスのリスポーン地点
public class RespawnItemBox : RespawnObject
{
	List<ItemBoxType> _listType = new List<ItemBoxType>();		// 配置する種別

	// 種別を追加
	public void AddObjectType(ItemBoxType type)
	{
		_listType.Add(type);
	}

	// ランダムな種別で生成
	protected override GameObject CreateObject(Vector3 position)
	{
		ItemBoxType type = _listType[Random.Range(0, _listType.Count)];

		GameObject obj = Gm.generator.InstantiateItemBox(type, position);
		obj.GetComponent<ItemBox>().SetItemBoxType(type);

		return obj;
	}
}

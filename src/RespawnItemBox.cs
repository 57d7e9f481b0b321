/*
 * Spawns an item box of the drawn type and also tells its ItemBox component that type.
 */
using UnityEngine;

// アイテムボックスのリスポーン地点
public class RespawnItemBox : RespawnObject<ItemBoxType>
{
	protected override GameObject CreateObject(ItemBoxType type, Vector3 position)
	{
		GameObject obj = Gm.generator.InstantiateItemBox(type, position);
		obj.GetComponent<ItemBox>().SetItemBoxType(type);

		return obj;
	}
}

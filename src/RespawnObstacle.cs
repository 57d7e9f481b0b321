using UnityEngine;
using System.Collections.Generic;

// 障害物のリスポーン地点
public class RespawnObstacle : RespawnObject
{
	List<ObstacleType> _listType = new List<ObstacleType>();	// 配置する種別

	// 種別を追加
	public void AddObjectType(ObstacleType type)
	{
		_listType.Add(type);
	}

	// ランダムな種別で生成
	protected override GameObject CreateObject(Vector3 position)
	{
		ObstacleType type = _listType[Random.Range(0, _listType.Count)];

		return Gm.generator.InstantiateObstacle(type, position);
	}
}

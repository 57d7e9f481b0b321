/*
 * Respawn point whose object is an obstacle of the drawn type.
 */
using UnityEngine;

// 障害物のリスポーン地点
public class RespawnObstacle : RespawnObject<ObstacleType>
{
	protected override GameObject CreateObject(ObstacleType type, Vector3 position)
	{
		return Gm.generator.InstantiateObstacle(type, position);
	}
}

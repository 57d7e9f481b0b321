/*
 * Marks a scene object with a public EventObjectType that other code reads through
 * GetEventObjectType.
 */
using UnityEngine;

// イベントオブジェクト
public class EventObject : MonoBehaviour
{
	public EventObjectType _eventObjectType;		// 種別

	// 種別を所得
	public EventObjectType GetEventObjectType()
	{
		return _eventObjectType;
	}
}

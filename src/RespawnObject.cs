/*
 * On Start, places one object of a randomly drawn registered type at this point; once that object
 * is destroyed, places another RespawnTime seconds later. Subclasses build the object in
 * CreateObject.
 */
using UnityEngine;
using System.Collections.Generic;

// リスポーン地点（登録した種別から1つ配置し、無くなったら一定時間後に再配置）
public abstract class RespawnObject<T> : MonoBehaviour
{
	// 再配置までの時間
	protected const float RespawnTime = 10.0f;

	protected List<T> _listType = new List<T>();	// 配置する種別
	protected GameObject _obj;						// 配置中のオブジェクト
	protected float _timer;							// 無くなってからの時間

	// 種別を追加
	public void AddObjectType(T type)
	{
		_listType.Add(type);
	}

	protected void Start()
	{
		Spawn();
	}

	protected void Update()
	{
		if(_obj) return;

		_timer += Time.deltaTime;
		if(_timer >= RespawnTime) Spawn();
	}

	// ランダムな種別で配置
	private void Spawn()
	{
		_timer = 0.0f;
		// Integer Random.Range excludes its top, giving an index from 0 to Count-1; with no types
		// added before Start this throws.
		_obj = CreateObject(_listType[Random.Range(0, _listType.Count)], transform.position);
		if(_obj) _obj.transform.parent = Gm.ctrl._stageTransform;
	}

	// 種別から生成
	protected abstract GameObject CreateObject(T type, Vector3 position);
}

using UnityEngine;

// リスポーン地点（配置したものが無くなったら一定時間後に再配置）
public abstract class RespawnObject : MonoBehaviour
{
	// 再配置までの時間
	const float kRespawnTime = 10.0f;

	GameObject _obj;				// 配置中のオブジェクト
	float _timer;					// 無くなってからの時間

	protected void Start()
	{
		Spawn();
	}

	protected void Update()
	{
		if(_obj) return;

		_timer += Time.deltaTime;
		if(_timer >= kRespawnTime) Spawn();
	}

	// 配置
	void Spawn()
	{
		_timer = 0.0f;
		_obj = CreateObject(transform.position);
		if(_obj) _obj.transform.parent = Gm.ctrl._stageTransform;
	}

	// 登録された種別から1つ生成
	protected abstract GameObject CreateObject(Vector3 position);
}

using UnityEngine;

// アイテムボックス
public class ItemBox : MonoBehaviour
{
	// 海に落ちてから消えるまでの時間
	const float kDeathTime = 2.0f;

	ItemBoxType _itemBoxType;		// 中身
	float _deathTimer;				// 消滅までの時間
	bool _death;					// 消滅

	// 中身を設定
	public void SetItemBoxType(ItemBoxType type)
	{
		_itemBoxType = type;
	}

	void Update()
	{
		if(!_death) return;

		//消滅したら一定時間で削除する
		_deathTimer += Time.deltaTime;
		if(_deathTimer >= kDeathTime) Destroy(gameObject);
	}

	// 衝突判定
	void OnCollisionEnter(Collision collision)
	{
		if(_death) return;

		GameObject obj = collision.gameObject;

		//海エリアに入った場合
		if("DeadZone" == obj.tag)
		{
			Gm.sound.PlaySE(SE.FallSea, transform.position);
			Gm.generator.InstantiateParticle(ParticleType.WaterSprayObstacle, transform.position);
			_death = true;
			return;
		}

		// キャラクターが触れたらアイテムを渡す
		Character character = obj.GetComponent<Character>();
		if(character && character.IsAlive())
		{
			character.TakeItem(_itemBoxType);
			_death = true;
			Destroy(gameObject);
		}
	}
}

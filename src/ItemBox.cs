/*
 * An item box carries one item type set by SetItemBoxType. A live Character that touches it gets
 * the item through TakeItem, and the box is destroyed at once. A box that hits the DeadZone
 * splashes, stops reacting and is destroyed 2 s later by Update. _death stops the item from being
 * handed out twice.
 */
using UnityEngine;

// アイテムボックス
public class ItemBox : MonoBehaviour
{
	// 海に落ちてから消えるまでの時間
	protected const float DeathTime = 2.0f;

	protected ItemBoxType _itemBoxType;		// 中身
	protected float _deathTimer;			// 消滅までの時間
	protected bool _death;					// 消滅

	// 中身を設定
	public void SetItemBoxType(ItemBoxType type)
	{
		_itemBoxType = type;
	}

	private void Update()
	{
		if(!_death) return;

		//消滅したら一定時間で削除する
		_deathTimer += Time.deltaTime;
		// _deathTimer advances only after a sea fall has set _death.
		if(_deathTimer >= DeathTime) Destroy(gameObject);
	}

	// 衝突判定
	private void OnCollisionEnter(Collision collision)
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
			// _death is set as well, so the box ignores any further collision before the destroy
			// takes effect.
			Destroy(gameObject);
		}
	}
}

/*
 * Implements a placed mine that explodes on the first effective character or obstacle entering its
 * trigger. Bomb plays the blast effects, pushes the hit object away from the mine and then calls
 * FinishSmash, so each mine acts once. SetMaterial colours the model by the owner's group, or with
 * the shared Super material, and reads the grade; SmashMineSet therefore calls it after InitSmash.
 */
using UnityEngine;

public class SmashMine : Smash
{
	/// <summary>
	/// 青グループ用マテリアル.
	/// </summary>
	public Material _materialBlue;

	/// <summary>
	/// 赤グループ用マテリアル.
	/// </summary>
	public Material _materialRed;

	/// <summary>
	/// 黄グループ用マテリアル.
	/// </summary>
	public Material _materialYellow;

	/// <summary>
	/// 緑グループ用マテリアル.
	/// </summary>
	public Material _materialGreen;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		string tag = other.tag;
		if (tag == "Character") {
			if (IsEffectiveSmash(other.gameObject)) {
				Bomb(other.gameObject);
			}
		} else {
			if (tag == "Obstacle") {
				Bomb(other.gameObject);
			}
		}
	}

	public void SetMaterial(GroupType groupType)
	{
		if (_model) {
			Material mat;
			// Super grade ignores the group. An unknown group returns without changing the
			// material.
			if (_smashGrade == SmashGrade.Super) {
				mat = Gm.generator.GetMaterial(MaterialType.SuperMine);
			} else {
				switch (groupType) {
				case GroupType.Blue:
					mat = _materialBlue;
					break;
				case GroupType.Red:
					mat = _materialRed;
					break;
				case GroupType.Yellow:
					mat = _materialYellow;
					break;
				case GroupType.Green:
					mat = _materialGreen;
					break;
				default:
					return;
				}
			}
			_model.renderer.material = mat;
		}
	}

	private void Bomb(GameObject target)
	{
		if (target) {
			CreateSmashParticle(transform.position);
			Gm.sound.PlaySE(SE.Explosion, transform.position);
			if (target.tag == "Character") {
				BlowOffTarget(target);
			} else {
				if (target.tag == "Obstacle") {
					BlowOffObstacle(target);
				}
			}
			FinishSmash();
		}
	}

	protected override void CreateSmashParticle(Vector3 position)
	{
		Gm.generator.InstantiateParticle(ParticleType.Bomber, position);
		if (_smashGrade == SmashGrade.Super) {
			Gm.generator.InstantiateParticle(ParticleType.SuperBomber, position);
		}
	}

	private void BlowOffObject(GameObject target, float power)
	{
		// Kinematic bodies, such as characters held by a grab, are not pushed.
		if (target && !target.rigidbody.isKinematic) {
			Vector3 vec = (target.transform.position - transform.position).normalized;
			// The push points away from the mine horizontally with a fixed upward part. A target
			// due east with power 2 gets (2, 6, 0), and the same vector is used as torque.
			Vector3 force = new Vector3(vec.x * power, 3.0f * power, vec.z * power);
			if (Gm.ctrl.GetEdition() == Edition.Suv) {
				target.rigidbody.velocity *= 1.2f; // SUVシリーズのみ、プレイヤ自身の移動速度が遅いので蹴飛ばしてみる.
			}
			target.rigidbody.AddForce(force, ForceMode.Impulse);
			target.rigidbody.AddTorque(force, ForceMode.Impulse);
		}
	}

	private void BlowOffTarget(GameObject target)
	{
		if (target) {
			Character targetCharacter = target.GetComponent<Character>();
			if (targetCharacter) {
				// Force scales per target through GetSmashForceTarget. The target is then
				// stiffened for the smash's stiff time and the hit is credited to the owner.
				BlowOffObject(target, GetSmashForceTarget(targetCharacter));
				targetCharacter.SetLastContactCharacter(_character, GetSmashType());
				targetCharacter.SetStiff(GetSmashType(), GetSmashStiffTime());
				AddSmashDamage(target);
			}
		}
	}

	private void BlowOffObstacle(GameObject target)
	{
		if (target) {
			BlowOffObject(target, GetSmashForceObstacle());
		}
	}

	protected override void InitModel()
	{
		// Only a child named 3d_mine becomes _model. Without it, SetMaterial does nothing.
		Transform model = transform.FindChild("3d_mine");
		if (model) {
			_model = model.gameObject;
		}
	}

	public override void InitSmash(GameObject characterObj, 
	                               SmashType smashType, SmashGrade smashGrade)
	{
		base.InitSmash(characterObj, smashType, smashGrade);
	}
}

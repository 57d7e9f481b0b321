/*
 * Turns enum values into Unity scene objects. The component holds materials, physic materials,
 * models and prefabs assigned in the inspector, and each Get or Instantiate method maps a type
 * enum through a switch to one of those fields and clones it with Instantiate. A type with no
 * case, or a field left unassigned, ends in a null return, so callers must check results. Some
 * creators do more than clone: the ground creator tags child meshes, sets materials and adds mesh
 * colliders through GetMaterial and GetPhysicMaterial before handing the ground to
 * _nodeTable.CreateNodes. The smash creator parents its clone to a character and calls InitSmash,
 * and the respawn creator tags, names and adds a respawn component. Particles can be parented to a
 * given transform, or by default to Gm.ctrl._stageTransform.
 */
using UnityEngine;

// 生成器

public class Generator : MonoBehaviour
{
//------ 変数 ------
	[HeaderAttribute("[ Material ]")]
	// Material
	public Material 	_matWing;						// 翼
	/// <summary>
	/// Read only through GetMaterial. Each MaterialType listed there maps to exactly one of these
	/// fields, and an unassigned field makes GetMaterial return null for its type.
	/// </summary>
	public Material 	_matBomber;						// 爆弾
	public Material 	_matIce;						// 氷
	public Material 	_matCannon;						// 大砲
	public Material 	_matDrill;						// ドリル
	public Material 	_matHammer;						// ハンマー
	public Material 	_matBat;						// 超音波
	public Material 	_matGlove;						// グローブ
	public Material 	_matSuperWing;					// スーパー翼
	public Material 	_matSuperBomber;				// スーパー爆弾
	public Material 	_matSuperCannon;				// 特別な大砲
	public Material 	_matSuperDrill;					// 特別なドリル
	public Material 	_matSuperHammer;				// 特別なハンマー
	public Material 	_matSuperBat;					// 超音波
	public Material 	_matSuperGlove;					// 特別なグローブ
	public Material 	_matSuperMine;					// イエローマイン
	public Material 	_matCapsule;					// カプセル
	public Material 	_matAttackDrink;				// ドリンク_攻撃
	public Material 	_matDefenseDrink;				// ドリンク_防御
	public Material 	_matSpeedDrink;					// ドリンク_スピード
	public Material 	_matFieldEdge;					// フィールドエッジ
	public Material 	_matFieldOutside;				// フィールドの外側
	
//------ 変数 ------
	[HeaderAttribute("[ PhysicMaterial ]")]
	// PhysicMaterial
	public PhysicMaterial 	_physicMatField;			// 物理的な材質
	/// <summary>
	/// Read through GetPhysicMaterial, which InitSnsGround uses to fill the MeshCollider it adds.
	/// Field goes on the ground's main surface and FieldEdge on its edge.
	/// </summary>
	public PhysicMaterial 	_physicMatFieldEdge;		// 物理的な材質 ( フィールドエッジ )
	
//------ 変数 ------
	[HeaderAttribute("[ Model ]")]
	// Model
	public GameObject 	_modelPenguin;					// ペンギン
	/// <summary>
	/// InstantiateModel maps ModelType values onto the character and item models here. The nine
	/// SuvMap ground models are reached only through InstantiateGround, one per GroundType shape.
	/// </summary>
	public GameObject 	_modelSeal;						// アザラシ
	public GameObject 	_modelTurtle;					// カメ
	public GameObject 	_modelEskimo;					// エスキモー
	public GameObject 	_modelPirate;					// 海賊
	public GameObject 	_modelWolf;						// おおかみ
	public GameObject 	_modelMammoth;					// マンモス
	public GameObject 	_modelGhost;					// 幽霊
	public GameObject 	_modelZombie;					// ゾンビ
	public GameObject 	_modelWhiteBear;				// 白くま
	public GameObject 	_modelJellyfish;				// クラゲ
	public GameObject 	_modelHermitCrab;				// ヤドカリ
	public GameObject 	_modelSquid;					// イカ
	public GameObject 	_modelRock;						// 岩
	public GameObject 	_modelWing;						// 翼
	public GameObject 	_modelInBoxWing;				// 翼 ( box )
	public GameObject 	_modelBomber;					// 爆弾
	public GameObject 	_modelMine;						// マイン
	public GameObject 	_modelIce;						// 氷
	public GameObject 	_modelCannon;					// 大砲
	public GameObject 	_modelDrill;					// ドリル
	public GameObject 	_modelHammer;					// ハンマー
	public GameObject 	_modelTornado;					// トルネード
	public GameObject 	_modelBat;						// 超音波
	public GameObject 	_modelGlove;					// グローブ
	public GameObject 	_modelSuperWing;				// スーパー翼
	public GameObject 	_modelSuperIce;					// スーパー氷
	public GameObject 	_modelSuperCannon;				// スーパー大砲
	public GameObject 	_modelSuperBat;					// スーパー超音波
	public GameObject 	_modelFish;						// 魚
	public GameObject 	_modelHeart;					// ハート
	public GameObject 	_modelDrink;					// ドリンク
	public GameObject 	_modelCausule;					// カプセル
	public GameObject 	_modelMagnet;					// 磁石
	public GameObject 	_modelCoinSack;					// コインサック
	public GameObject 	_modelGroundSuvMap1;			// 地面
	public GameObject 	_modelGroundSuvMap2;			// 地面
	public GameObject 	_modelGroundSuvMap3;			// 地面
	public GameObject 	_modelGroundSuvMap4;			// 地面
	public GameObject 	_modelGroundSuvMap5;			// 地面
	public GameObject 	_modelGroundSuvMap6;			// 地面
	public GameObject 	_modelGroundSuvMap7;			// 地面
	public GameObject 	_modelGroundSuvMap8;			// 地面
	public GameObject 	_modelGroundSuvMap9;			// 地面
	public GameObject 	_modelGroundSnsMap1;			// 地面
	public GameObject 	_modelGroundSnsMap2;			// 地面
	public GameObject 	_modelGroundSnsMap3;			// 地面
	public GameObject 	_modelGroundSnsMap4;			// 地面
	public GameObject 	_modelGroundSnsMap5;			// 地面
	public GameObject 	_modelGroundSnsMap6;			// 地面
	public GameObject 	_modelGroundSnsMap7;			// 地面
	public GameObject 	_modelGroundSnsMap8;			// 地面
	public GameObject 	_modelGroundSnsMap9;			// 地面
	public GameObject 	_modelCoin;						// コイン
	public GameObject 	_modelTreasure;					// 宝箱
	
//------ 変数 ------
	[HeaderAttribute("[ Prefab ]")]
	// Prefab
	public GameObject 	_prefabEmpty;					// 空
	/// <summary>
	/// Two of these prefabs serve several enum values: InstantiateSmash uses _prefabSmashThrow for
	/// Bomber, Ice and Fish, and InstantiateParticle uses _prefabParticleDrill for both Drill and
	/// HeadbuttHit.
	/// </summary>
	public GameObject 	_prefabSearchView;				// 視線対策 ( レイ用 )
	public GameObject 	_prefabMouseTracker;			// マウストラッカー
	public GameObject 	_prefabSubCamera;				// サブカメラ
	public GameObject 	_prefabSea;						// 海
	public GameObject 	_prefabNode;					// ノード
	public GameObject 	_prefabCharacter;				// キャラクター
	public GameObject 	_prefabIceBlock1x1;				// 氷ブロック ( 1 × 1 )
	public GameObject 	_prefabIceBlock1x2;				// 氷ブロック ( 1 × 2 )
	public GameObject 	_prefabIceBlock2x1;				// 氷ブロック ( 2 × 1 )
	public GameObject 	_prefabIceBlock2x3;				// 氷ブロック ( 2 × 3 )
	public GameObject 	_prefabIceBlockMoveA;			// 氷ブロック ( Move )
	public GameObject 	_prefabIceBlockMoveB;			// 氷ブロック ( Move )
	public GameObject 	_prefabIceBlockMoveC;			// 氷ブロック ( Move )
	public GameObject 	_prefabIceBlockMoveD;			// 氷ブロック ( Move )
	public GameObject 	_prefabItemBox;					// アイテムボックス
	public GameObject 	_prefabCoin;					// コイン
	public GameObject 	_prefabBubble;					// バブル
	public GameObject 	_prefabMagnetEffect;			// マグネット効果
	public GameObject 	_prefabIceMountainA;			// 氷の山 A
	public GameObject 	_prefabIceMountainB;			// 氷の山 B
	public GameObject 	_prefabIceMountainC;			// 氷の山 C
	public GameObject 	_prefabStoreStand;				// 店台
	public GameObject 	_prefabEventObject;				// イベントオブジェクト
	public GameObject 	_prefabSmashDrill;				// ドリルのスマッシュ
	public GameObject 	_prefabSmashHammer;				// ハンマーのスマッシュ
	public GameObject 	_prefabSmashMine;				// マインのスマッシュ
	public GameObject 	_prefabSmashGlove;				// グローブのスマッシュ
	public GameObject 	_prefabSmashTornado;			// トルネードのスマッシュ
	public GameObject 	_prefabSmashCannon;				// 大砲のスマッシュ
	public GameObject 	_prefabSmashBat;				// 超音波のスマッシュ
	public GameObject 	_prefabSmashWing;				// 翼のスマッシュ
	public GameObject 	_prefabSmashHowling;			// 遠吠えのスマッシュ
	public GameObject 	_prefabSmashHug;				// 抱っこのスマッシュ
	public GameObject 	_prefabSmashHold;				// 拘束のスマッシュ
	public GameObject 	_prefabSmashHeadbutt;			// 頭突きのスマッシュ
	public GameObject 	_prefabSmashTransparent;		// 透明体化のスマッシュ
	public GameObject 	_prefabSmashCrow;				// カラスのスマッシュ
	public GameObject 	_prefabSmashTalon;				// 鷲爪のスマッシュ
	public GameObject 	_prefabSmashFootStep;			// 踏みつけのスマッシュ
	public GameObject 	_prefabSmashHeadSliding;		// ヘッドスライディングのスマッシュ
	public GameObject 	_prefabSmashThrow;				// 爆弾・氷・魚の投げスマッシュ
	public GameObject 	_prefabSmashChildBomber;		// 爆弾スマッシュの子オブジェクト
	public GameObject 	_prefabSmashChildIce;			// 氷スマッシュの子オブジェクト
	public GameObject 	_prefabSmashChildCannon;		// 大砲スマッシュの子オブジェクト
	public GameObject 	_prefabSmashChildFish;			// 魚スマッシュの子オブジェクト
	public GameObject 	_prefabSmashChildBlock;			// スーパー魚スマッシュの子オブジェクト
	public GameObject 	_prefabItemEffectAttackDrink;	// ドリンク( 攻撃 ) 効果
	public GameObject 	_prefabItemEffectDefenseDrink;	// ドリンク( 防御 ) 効果
	public GameObject 	_prefabItemEffectSpeedDrink;	// ドリンク( スピード ) 効果
	public GameObject 	_prefabItemEffectStrongDrink;	// ドリンク( 絶品ドリンク ) 効果
	public GameObject 	_prefabItemEffectSpeedPoison;	// ドリンク( スピード異常 ) 効果
	public GameObject 	_prefabParticleRain;			// 雨
	public GameObject 	_prefabParticleSnow;			// 雪
	public GameObject 	_prefabParticleSnowstorm;		// 吹雪
	public GameObject 	_prefabParticleContact;			// 衝突
	public GameObject 	_prefabParticleWaterSprayCharacter;	// 水しぶき ( キャラクター )
	public GameObject 	_prefabParticleWaterSprayObstacle;	// 水しぶき ( 障害物 )
	public GameObject 	_prefabParticleDrown;			// 溺れる
	public GameObject 	_prefabParticleDecompression;	// 減圧
	public GameObject 	_prefabParticleFish;			// フィッシュ効果
	public GameObject 	_prefabParticleStar;			// 星
	public GameObject 	_prefabParticleStarCrash;		// 星の激突
	public GameObject 	_prefabParticleWing;			// 翼
	public GameObject 	_prefabParticleBomber;			// 爆弾
	public GameObject 	_prefabParticleIce;				// 氷
	public GameObject 	_prefabParticleCannon;			// 大砲
	public GameObject 	_prefabParticleDrill;			// ドリル
	public GameObject 	_prefabParticleHammer;			// ハンマー
	public GameObject 	_prefabParticleBat;				// 超音波
	public GameObject 	_prefabParticleGlove;			// グローブ
	public GameObject 	_prefabParticleHowling;			// 遠吠え
	public GameObject 	_prefabParticleHug;				// 抱っこ
	public GameObject 	_prefabParticleHugDrain;		// 抱っこ(ドレイン)効果
	public GameObject 	_prefabParticleHeadbuttStart;	// 頭突きスタート
	public GameObject 	_prefabParticleCrow;			// カラス
	public GameObject 	_prefabParticleTalon;			// 鷲爪
	public GameObject 	_prefabParticleFootStep;		// 踏みつけ
	public GameObject 	_prefabParticleSuperWing;		// スーパー翼
	public GameObject 	_prefabParticleSuperBomber;		// スーパー爆弾
	public GameObject 	_prefabParticleSuperIce;		// スーパー氷
	public GameObject 	_prefabParticleSuperCannon;		// スーパー大砲
	public GameObject 	_prefabParticleSuperDrill;		// スーパードリル
	public GameObject 	_prefabParticleSuperHammer;		// スーパーハンマー
	public GameObject 	_prefabParticleSuperTornado;	// スーパートルネード
	public GameObject 	_prefabParticleSuperBat;		// スーパー超音波
	public GameObject 	_prefabParticleSuperGlove;		// スーパーグローブ
	public GameObject 	_prefabParticleSuperCapsule;	// スーパーカプセル
	public GameObject 	_prefabParticleStamina;			// 体力回復
	public GameObject 	_prefabParticleTreasure;		// 宝箱
	public GameObject 	_prefabParticleTreasure2;		// 宝箱
	public GameObject 	_prefabParticleCoin;			// コイン
	public GameObject 	_prefabParticleLevelUp1;		// レベルアップ
	public GameObject 	_prefabParticleLevelUp2;		// レベルアップ
	public GameObject 	_prefabParticleLevelUp3;		// レベルアップ
	
//------ メンバ関数 ------

	// Awake
	// 初めて実行時
	void Awake()
	{
	}

	// GetMaterial
	// 材質を取得
	// type : タイプ
	// return : 材質
	public Material GetMaterial(MaterialType type)
	{
		// Each listed MaterialType returns its field directly. Any other value, including the None
		// that InitSnsGround filters out before calling, falls through to the null below.
		switch (type) {
		case MaterialType.Wing:			return _matWing;
		case MaterialType.Bomber:		return _matBomber;
		case MaterialType.Ice:			return _matIce;
		case MaterialType.Cannon:		return _matCannon;
		case MaterialType.Drill:		return _matDrill;
		case MaterialType.Hammer:		return _matHammer;
		case MaterialType.Bat:			return _matBat;
		case MaterialType.Glove:		return _matGlove;
		case MaterialType.SuperWing:	return _matSuperWing;
		case MaterialType.SuperBomber:	return _matSuperBomber;
		case MaterialType.SuperCannon:	return _matSuperCannon;
		case MaterialType.SuperDrill:	return _matSuperDrill;
		case MaterialType.SuperHammer:	return _matSuperHammer;
		case MaterialType.SuperBat:		return _matSuperBat;
		case MaterialType.SuperGlove:	return _matSuperGlove;
		case MaterialType.SuperMine:	return _matSuperMine;
		case MaterialType.Capsule:		return _matCapsule;
		case MaterialType.AttackDrink:	return _matAttackDrink;
		case MaterialType.DefenseDrink:	return _matDefenseDrink;
		case MaterialType.SpeedDrink:	return _matSpeedDrink;
		case MaterialType.FieldEdge:	return _matFieldEdge;
		case MaterialType.FieldOutside:	return _matFieldOutside;
		}
		
		// Callers get null with no error, either here for an unlisted type or above when a listed
		// field was never assigned in the inspector.
		return null;
	}

	// GetPhysicMaterial
	// 物理的な材質を取得
	// type : タイプ
	// return : 物理的な材質
	public PhysicMaterial GetPhysicMaterial(PhysicMaterialType type)
	{
		// Only Field and FieldEdge are mapped; PhysicMaterialType.None and any other value return
		// null.
		switch (type) {
		case PhysicMaterialType.Field:		return _physicMatField;
		case PhysicMaterialType.FieldEdge:	return _physicMatFieldEdge;
		}
		
		return null;
	}

	// InstantiateModel
	// モデルの実体化
	// type			: タイプ
	// position		: 座標
	// angles		: 角度
	// return		: オブジェクト
	public GameObject InstantiateModel(ModelType type, Vector3 position, Vector3 angles)
	{
		// Quaternion.Euler below reads angles in degrees. For example, angles (0, 90, 0) spawns
		// the model turned a quarter turn about the vertical axis, and position is in world space
		// because no parent is given.
		GameObject obj 		= null;
		GameObject target	= null;
		
		// Covers the character models and the item models. Any ModelType not listed leaves target
		// null, which skips Instantiate and returns null.
		switch (type) {
		// [ Character ]
		case ModelType.Penguin:			target = _modelPenguin; 		break;
		case ModelType.Seal:			target = _modelSeal; 			break;
		case ModelType.Turtle:			target = _modelTurtle; 			break;
		case ModelType.Eskimo:			target = _modelEskimo; 			break;
		case ModelType.Pirate:			target = _modelPirate; 			break;
		case ModelType.Wolf:			target = _modelWolf; 			break;
		case ModelType.Mammoth:			target = _modelMammoth; 		break;
		case ModelType.Ghost:			target = _modelGhost; 			break;
		case ModelType.Zombie:			target = _modelZombie; 			break;
		case ModelType.WhiteBear:		target = _modelWhiteBear; 		break;
		case ModelType.Jellyfish:		target = _modelJellyfish; 		break;
		case ModelType.HermitCrab:		target = _modelHermitCrab; 		break;
		case ModelType.Squid:			target = _modelSquid; 			break;
		case ModelType.Rock:			target = _modelRock; 			break;
		// [ Item ]
		case ModelType.Wing:			target = _modelWing; 			break;
		case ModelType.InBoxWing:		target = _modelInBoxWing; 		break;
		case ModelType.Bomber:			target = _modelBomber; 			break;
		case ModelType.Mine:			target = _modelMine; 			break;
		case ModelType.Ice:				target = _modelIce; 			break;
		case ModelType.Cannon:			target = _modelCannon; 			break;
		case ModelType.Drill:			target = _modelDrill; 			break;
		case ModelType.Hammer:			target = _modelHammer; 			break;
		case ModelType.Tornado:			target = _modelTornado; 		break;
		case ModelType.Bat:				target = _modelBat; 			break;
		case ModelType.Glove:			target = _modelGlove; 			break;
		case ModelType.SuperWing:		target = _modelSuperWing; 		break;
		case ModelType.SuperIce:		target = _modelSuperIce; 		break;
		case ModelType.SuperCannon:		target = _modelSuperCannon; 	break;
		case ModelType.SuperBat:		target = _modelSuperBat; 		break;
		case ModelType.Fish:			target = _modelFish; 			break;
		case ModelType.Heart:			target = _modelHeart; 			break;
		case ModelType.Drink:			target = _modelDrink; 			break;
		// Capsule reads the field spelled _modelCausule. Renaming that field changes its
		// serialized name, so the inspector assignment would have to be redone.
		case ModelType.Capsule:			target = _modelCausule; 		break;
		case ModelType.Magnet:			target = _modelMagnet; 			break;
		case ModelType.CoinSack:		target = _modelCoinSack; 		break;
		case ModelType.Coin:			target = _modelCoin; 			break;
		case ModelType.Treasure:		target = _modelTreasure; 		break;
        }
		
		// 確認
		if (target) {
			// 実体化
			obj = Instantiate(target, position, Quaternion.Euler(angles)) as GameObject;
			// 返還
			return obj;
		}
		
		// Reached when the type has no case or its field is unassigned. Unity's bool test on
		// target treats both a null and a destroyed object as false.
		return null;
	}
	
	// InstantiateCharacterObj
	// キャラクター生成
	// position : 生成点
	// return : キャラクターオブジェクト
	public GameObject InstantiateCharacterObj(Vector3 position)
	{
		// Spawned at the given world point with identity rotation. The prefab field goes straight
		// to Instantiate, so it must be assigned in the inspector.
		return Instantiate(_prefabCharacter, position, Quaternion.identity) as GameObject;
	}

	// InstantiateMouceTracker
	// マウストラッカー生成
	// return : マウストラッカーオブジェクト
	public GameObject InstantiateMouceTracker()
	{
		// Always placed at the world origin with identity rotation, so the caller must move it
		// where needed. _prefabMouseTracker must be assigned.
		return Instantiate(_prefabMouseTracker, Vector3.zero, Quaternion.identity) as GameObject;
	}

	// InstantiateSearchView
	// 視線対策用レイオブジェクトを生成する
	// return : オブジェクト
	public GameObject InstantiateSearchView()
	{
		// Same pattern as the mouse tracker: world origin, identity rotation, and the prefab field
		// passed to Instantiate as is.
		return Instantiate(_prefabSearchView, Vector3.zero, Quaternion.identity) as GameObject;
	}

	// InstantiateCamera
	// カメラを生成する
	// type : タイプ
	// return : カメラオブジェクト
	public GameObject InstantiateCamera(CameraType type)
	{
		GameObject obj 		= null;
		GameObject target	= null;
		
		// Only CameraType.Sub has a prefab. Every other camera type leaves target null, and the
		// method returns null without instantiating anything.
		switch (type) {
		// サブ カメラ
		case CameraType.Sub:
			target = _prefabSubCamera;
			break;
		}
		
		// 確認
		if (target) {
			// 実体化
			obj = Instantiate(target, Vector3.zero, Quaternion.identity) as GameObject;
			if (obj) {
				// 返還
				return obj;
			}
		}
		
		return null;
	}
	
	// InitSnsGround
	// 地面の初期化 sns
	// go			: 地面オブジェクト
	// name			: オブジェクト名
	// tag			: タグ名
	// materialType	: 材質タイプ
	// physicMaterialType	: 物理的な材質タイプ
	void InitSnsGround(GameObject go, string name, string tag, MaterialType materialType, PhysicMaterialType physicMaterialType)
	{
		// Both the ground object and the child name are required; a null for either makes the
		// whole call do nothing.
		if (go != null && name != null) {
			// FindChild looks up a child by name under this transform, not anywhere in the scene.
			// A missing or misnamed child leaves the ground untouched and raises no error.
			Transform trf = go.transform.FindChild(name);
			if (trf) {
				// タグ
				if (tag != null) {
					// A null tag keeps the tag the child has in the model. A non-null tag must be
					// defined in the project's tag list, or Unity rejects the assignment.
					trf.gameObject.tag = tag;				
				}
				// 材質
				if (materialType != MaterialType.None) {
					// Replaces the renderer's material with the one GetMaterial maps for this
					// type. MaterialType.None skips this step and keeps the model's own material.
					trf.renderer.material = GetMaterial(materialType);
				}
				// 物理的な材質
				if (physicMaterialType != PhysicMaterialType.None) {
					// A new MeshCollider is added on every call that has a physic type, so calling
					// this twice for the same child stacks two colliders. PhysicMaterialType.None
					// adds none.
					MeshCollider col = trf.gameObject.AddComponent<MeshCollider>();
					if (col) {
						col.material = GetPhysicMaterial(physicMaterialType);
					}
				}				
			}
		}
	}	
	
	// InstantiateSea
	// 海の生成
	// return : オブジェクト
	public GameObject InstantiateSea(Vector3 position)
	{
		GameObject obj 		= null;
		
		// 実体化
		obj = Instantiate(_prefabSea, position, Quaternion.identity) as GameObject;
		// The sea is spawned unrotated at the given point. A null clone falls through to the same
		// null return as the check failing.
		if (obj) {
			// 返還
			return obj;
		}
		
		return null;
	}

	// InstantiateGround
	// 地面の生成
	// type			: タイプ
	// position		: 座標
	// return		: オブジェクト
	public GameObject InstantiateGround(GroundType type, Vector3 position)
	{
		GameObject obj 		= null;
		GameObject target	= null;
		
		// The GroundType shapes map in order onto the SuvMap models, Circle to 1 through
		// CircleMini to 9. An unlisted type returns null and creates no nodes.
		switch (type) {
		case GroundType.Circle:				target = _modelGroundSuvMap1; 	break;	// 円
		case GroundType.Heart:				target = _modelGroundSuvMap2; 	break;	// ハート
		case GroundType.Donut:				target = _modelGroundSuvMap3; 	break;	// ドーナツ
		case GroundType.Star:				target = _modelGroundSuvMap4; 	break;	// 星
		case GroundType.Clover:				target = _modelGroundSuvMap5; 	break;	// クローバー
		case GroundType.Infinity:			target = _modelGroundSuvMap6; 	break;	// 無限大
		case GroundType.Diagram:			target = _modelGroundSuvMap7; 	break;	// 図形
		case GroundType.Hole:				target = _modelGroundSuvMap8; 	break;	// 穴
		case GroundType.CircleMini:			target = _modelGroundSuvMap9; 	break;	// 小さい円
		}
		
		// 確認
		if (target) {
			// 実体化
			obj = Instantiate(target, position, Quaternion.identity) as GameObject;
			// The four named children are set up first, and only then is the ground passed with
			// its type to _nodeTable.CreateNodes. The node table therefore receives a ground whose
			// tags, materials and colliders are already set. A null clone skips both steps.
			if (obj) {
				// 初期化
				InitSnsGround(obj, "field", "Ground", MaterialType.None, PhysicMaterialType.Field);
				// The field call above keeps the model's own material and sets only the Ground tag
				// and a Field collider. This edge call sets the DengerZone tag, the edge material
				// and a FieldEdge collider together.
				InitSnsGround(obj, "field_edge", "DengerZone", MaterialType.FieldEdge, PhysicMaterialType.FieldEdge);
				// The two outside pieces only change material. A null tag and
				// PhysicMaterialType.None leave their modelled tag alone and add no collider.
				InitSnsGround(obj, "field_outside_1", null, MaterialType.FieldOutside, PhysicMaterialType.None);
				InitSnsGround(obj, "field_outside_2", null, MaterialType.FieldOutside, PhysicMaterialType.None);
				// ノードテーブル設定
				Gm.ctrl._nodeTable.CreateNodes(type, obj);
				// 返還
				return obj;
			}
		}		
		
		// Reached for an unlisted GroundType, an unassigned SuvMap field or a null clone; no nodes
		// are created in these cases.
		return null;
	}	
	
	// InstantiateNode
	// ノードの生成
	// position		: 座標
	// return		: オブジェクト
	public GameObject InstantiateNode(Vector3 position)
	{
		// Nodes are spawned unrotated at the given world point and are not parented here.
		return Instantiate(_prefabNode, position, Quaternion.identity) as GameObject;
	}
	
	// InstantiateObstacle
	// 障害物を生成する
	// type		: 障害物タイプ
	// position		: 座標
	// return		: オブジェクト
	public GameObject InstantiateObstacle(ObstacleType type, Vector3 position)
	{
		GameObject	obj 		= null;
		GameObject	target	= null;
		
		// Only the eight ice block types are listed, four fixed sizes and four Move variants. Any
		// other ObstacleType yields null.
		switch (type) {
		case ObstacleType.IceBlock1x1:
			target = _prefabIceBlock1x1;
			break;
		case ObstacleType.IceBlock1x2:
			target = _prefabIceBlock1x2;
			break;
		case ObstacleType.IceBlock2x1:
			target = _prefabIceBlock2x1;
			break;
		case ObstacleType.IceBlock2x3:
			target = _prefabIceBlock2x3;
			break;
		case ObstacleType.IceBlockMoveA:
			target = _prefabIceBlockMoveA;
			break;
		case ObstacleType.IceBlockMoveB:
			target = _prefabIceBlockMoveB;
			break;
		case ObstacleType.IceBlockMoveC:
			target = _prefabIceBlockMoveC;
			break;
		case ObstacleType.IceBlockMoveD:
			target = _prefabIceBlockMoveD;
			break;
		}
		
		// 確認
		if (target) {
			// 実体化
			obj = Instantiate(target, position, Quaternion.identity) as GameObject;
			// 返還
			return obj;
		}
		
		return null;
	}
	
	// InstantiateItemBox
	// アイテムボックスを生成する
	// type	: タイプ
	// position	: 座標
	// return	: オブジェクト
	public GameObject InstantiateItemBox(ItemBoxType type, Vector3 position)
	{
		// The type argument is never read, so every ItemBoxType yields a clone of the same
		// _prefabItemBox, unrotated at the given point.
		GameObject	obj 		= null;		
		// 実体化
		obj = Instantiate(_prefabItemBox, position, Quaternion.identity) as GameObject;
		if (obj) {
			// 返還
			return obj;
		}
		
		return null;
	}

	// InstantiateBubble
	// バブルを実体化する
	// position	: 座標
	// return	: オブジェクト
	public GameObject InstantiateBubble(Vector3 position)
	{
		GameObject	obj 		= null;
		GameObject	target	= null;
		
		// The prefab is fixed, so null comes back only when _prefabBubble is unassigned or the
		// clone is not a GameObject.
		target = _prefabBubble;
		// 確認
		if (target) {
			// 実体化
			obj = Instantiate(target, position, Quaternion.identity) as GameObject;
			// 返還
			return obj;
		}
		
		return null;
	}

	// InstantiateMagnetEffect
	// マグネット効果
	// position : 座標
	// return   : オブジェクト
	public GameObject InstantiateMagnetEffect(Vector3 position)
	{
		GameObject	obj 		= null;
		GameObject	target	= null;
		
		// Same shape as InstantiateBubble with the magnet effect prefab. The clone is spawned at
		// the point and not attached to any object, so it does not follow anything that moves.
		target = _prefabMagnetEffect;
		// 確認
		if (target) {
			// 実体化
			obj = Instantiate(target, position, Quaternion.identity) as GameObject;
			// 返還
			return obj;
		}
		
		return null;
	}
	
	// InstantiateRespawn
	// リスポーン地点を生成する
	// type			: リスポーンのタイプ
	// position		: 座標
	// return		: オブジェクト
	public GameObject InstantiateRespawn(RespawnType type, Vector3 position)
	{		
		// 空を作る
		GameObject obj = Instantiate(_prefabEmpty, position, Quaternion.identity) as GameObject;
		// The empty prefab gives a bare object to build on. Respawn is one of Unity's built-in
		// tags, so the tag assignment needs no project setup.
		if (obj) {
			obj.tag  = "Respawn";
			// The name joins the tag and the enum name; for example, RespawnType.ItemBox gives
			// RespawnItemBox. Several respawns of one type therefore share a name.
			obj.name = obj.tag + type.ToString();
			// Obstacle adds RespawnObstacle and ItemBox adds RespawnItemBox. Any other type is
			// still returned, tagged and named, but with no respawn component.
			switch (type) {
			// 障害物
			case RespawnType.Obstacle:
				obj.AddComponent<RespawnObstacle>();
				break;
			// アイテム
			case RespawnType.ItemBox:
				obj.AddComponent<RespawnItemBox>();
				break;
			}
			// 返還
			return obj;
		}
		
		return null;
	}
	
	// InstantiateBackGround
	// 背景を生成する
	// type			: 背景タイプ
	// position		: 座標	
	// return		: オブジェクト
	public GameObject InstantiateBackGround(BackGroundType type, Vector3 position)
	{
		GameObject	obj 		= null;
		GameObject	target	= null;
		
		// Four background types are mapped, three ice mountains and the store stand. Other values
		// return null.
		switch (type) {
		case BackGroundType.IceMountainA:
			target = _prefabIceMountainA;
			break;
		case BackGroundType.IceMountainB:
			target = _prefabIceMountainB;
			break;
		case BackGroundType.IceMountainC:
			target = _prefabIceMountainC;
			break;
		case BackGroundType.StoreStand:
			target = _prefabStoreStand;
			break;
		}
		
		// 確認
		if (target) {
			// 実体化
			obj = Instantiate(target, position, Quaternion.identity) as GameObject;
			// 返還
			return obj;
		}
		
		return null;
	}
	
	// InstantiateEventObject
	// イベントオブジェクトを実体化する
	// position		: 座標
	// angle		: 角度
	// return		: オブジェクト
	public GameObject InstantiateEventObject(Vector3 position, Vector3 angle)
	{
		GameObject	obj 		= null;
		// The angle is read as Euler degrees, so (0, 180, 0) spawns the event object facing the
		// opposite way about the vertical axis.
		GameObject	target	= _prefabEventObject;
		
		// 確認
		if (target) {
			// 実体化
			obj = Instantiate(target, position, Quaternion.Euler(angle)) as GameObject;
			if (obj) {
				return obj;
			}
		}
		
		return null;
	}
	
	// InstantiateSmashChild
	// スマッシュ子オブジェクトの生成
	// position		: 座標
	// smashType	: スマッシュの種別
	// smashGrade	: スマッシュのグレード
	// return		: オブジェクト
	public GameObject InstantiateSmashChild(Vector3 position, SmashType smashType, SmashGrade smashGrade)
	{
		GameObject	target		= null;
		
		// Only Bomber, Ice, Cannon and Fish have child prefabs; other smash types return null. The
		// children are spawned unrotated at the given position and not parented.
		switch (smashType) {
		case SmashType.Bomber:	target = _prefabSmashChildBomber;		break;	// 爆弾の子オブジェクト
		case SmashType.Ice:		target = _prefabSmashChildIce;			break;	// 氷の子オブジェクト
		case SmashType.Cannon:	target = _prefabSmashChildCannon;		break;	// 大砲の子オブジェクト
		case SmashType.Fish:	
			// Fish is the only type where the grade matters. SmashGrade.Super picks the block
			// prefab and any other grade picks the fish prefab; for example, Fish with Super
			// spawns _prefabSmashChildBlock.
			if (smashGrade == SmashGrade.Super) {
				target = _prefabSmashChildBlock;	
			} else {
				target = _prefabSmashChildFish;			
			}
			break;	// 魚の子オブジェクト
		}
		
		// 確認
		if (target) {
			GameObject	obj	= Instantiate(target, position, Quaternion.identity) as GameObject;
			
			// 確認
			if (obj) {
				return obj;
			}
		}
		
		return null;
	}
	
	// InstantiateSmash
	// スマッシュを生成する
	// characterObj	: キャラのオブジェクト
	// smashType	: スマッシュの種別
	// smashGrade	: スマッシュのグレード
	public GameObject InstantiateSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		// characterObj is read before any check, so it must not be null. The smash starts at the
		// character's current world position.
		Vector3 position	= characterObj.transform.position;
		GameObject	target		= null;
		
		switch (smashType) {
		case SmashType.Drill:			target = _prefabSmashDrill;				break;
		case SmashType.Hammer:			target = _prefabSmashHammer;			break;
		case SmashType.Mine:			target = _prefabSmashMine;				break;
		case SmashType.Glove:			target = _prefabSmashGlove;				break;
		case SmashType.Tornado:			target = _prefabSmashTornado;			break;
		case SmashType.Cannon:			target = _prefabSmashCannon;			break;
		case SmashType.Bat:				target = _prefabSmashBat;				break;
		case SmashType.Wing:			target = _prefabSmashWing;				break;
		case SmashType.Howling:			target = _prefabSmashHowling;			break;
		case SmashType.Hug:				target = _prefabSmashHug;				break;
		case SmashType.Hold:			target = _prefabSmashHold;				break;
		case SmashType.Headbutt:		target = _prefabSmashHeadbutt;			break;
		case SmashType.Transparent:		target = _prefabSmashTransparent;		break;
		case SmashType.Crow:			target = _prefabSmashCrow;				break;
		case SmashType.Talon:			target = _prefabSmashTalon;				break;
		case SmashType.FootStep:		target = _prefabSmashFootStep;			break;
		case SmashType.HeadSliding:		target = _prefabSmashHeadSliding;		break;
		// Bomber, Ice and Fish all get the throw prefab. Only the smashType and smashGrade passed
		// to InitSmash below tell those three apart after spawning.
		case SmashType.Bomber:
		case SmashType.Ice:
		case SmashType.Fish:			target = _prefabSmashThrow;				break;		

		}
		
		// 確認
		if (target) {
			GameObject	obj	= Instantiate(target, position, Quaternion.identity) as GameObject;
			
			// 確認
			if (obj) {
				// Setting the parent keeps the world position from Instantiate, so the smash
				// starts on the character and then moves with it.
				obj.transform.parent = characterObj.transform;
				Smash smash = obj.GetComponent<Smash>();
				// A prefab without a Smash component is still returned, but uninitialized.
				// InitSmash runs after parenting, so it sees the smash already attached to the
				// character.
				if (smash) {
					smash.InitSmash(characterObj, smashType, smashGrade);
				}
				return obj;
			}
		}
		
		// Null here means no prefab for the type or an unassigned field; nothing is parented or
		// initialized in that case.
		return null;
	}
	
	// InstantiateDrinkEffect
	// ドリンク効果を実体化する
	// characterObj	: キャラのオブジェクト
	// type			: ドリンクのタイプ
	public GameObject InstantiateDrinkEffect(GameObject characterObj, DrinkType type)
	{
		GameObject obj		= null;
		GameObject target	= null;
		
		// Five drink types map to effect prefabs. Any other value leaves obj null, and that null
		// is returned as is.
		switch (type) {
		case DrinkType.AttackDrink:			target = _prefabItemEffectAttackDrink;		break;
		case DrinkType.DefenseDrink:		target = _prefabItemEffectDefenseDrink;		break;
		case DrinkType.SpeedDrink:			target = _prefabItemEffectSpeedDrink;		break;
		case DrinkType.StrongDrink:			target = _prefabItemEffectStrongDrink;		break;
		case DrinkType.SpeedPoison:			target = _prefabItemEffectSpeedPoison;		break;
		}
		
		// 確認
		if (target) {
			// 実体化
			obj = Instantiate(target, characterObj.transform.position, Quaternion.identity) as GameObject;
		}
		
		// The effect is placed at the character's position but, unlike InstantiateSmash, is not
		// parented to it, so it stays where the character was. characterObj must be non-null
		// whenever the type is listed.
		return obj;
	}
	
	// InstantiateParticle
	// パーティクルを実体化する
	// type		: タイプ
	// position	: 座標
	// parent	: 親
	// return	: オブジェクト
	public GameObject InstantiateParticle(ParticleType type, Vector3 position, Transform parent)
	{
		GameObject	obj 		= null;		
		GameObject	target	= null;
		
		// Each listed type gets its own prefab except HeadbuttHit, which falls through to share
		// the drill particle with Drill. Unlisted types return null.
		switch (type) {
		case ParticleType.Rain:				target = _prefabParticleRain;					break;
		case ParticleType.Snow:				target = _prefabParticleSnow;					break;
		case ParticleType.Snowstorm:		target = _prefabParticleSnowstorm;				break;
		case ParticleType.Contact:			target = _prefabParticleContact;				break;
		case ParticleType.WaterSprayCharacter:		target = _prefabParticleWaterSprayCharacter;		break;
		case ParticleType.WaterSprayObstacle:		target = _prefabParticleWaterSprayObstacle;			break;
		case ParticleType.Drown:			target = _prefabParticleDrown;					break;
		case ParticleType.Decompression:	target = _prefabParticleDecompression;			break;
		case ParticleType.FootStep:			target = _prefabParticleFootStep;				break;
		case ParticleType.Fish:				target = _prefabParticleFish;					break;
		case ParticleType.Star:				target = _prefabParticleStar;					break;
		case ParticleType.StarCrash:		target = _prefabParticleStarCrash;				break;
		case ParticleType.Bomber:			target = _prefabParticleBomber;					break;
		case ParticleType.Ice:				target = _prefabParticleIce;					break;
		case ParticleType.Cannon:			target = _prefabParticleCannon;					break;
		case ParticleType.Drill:			
		case ParticleType.HeadbuttHit:		target = _prefabParticleDrill;					break;
		case ParticleType.Hammer:			target = _prefabParticleHammer;					break;
		case ParticleType.Bat:				target = _prefabParticleBat;					break;
		case ParticleType.Glove:			target = _prefabParticleGlove;					break;
		case ParticleType.Wing:				target = _prefabParticleWing;					break;
		case ParticleType.Howling:			target = _prefabParticleHowling;				break;
		case ParticleType.Hug:				target = _prefabParticleHug;					break;
		case ParticleType.HugDrain:			target = _prefabParticleHugDrain;				break;
		case ParticleType.HeadbuttStart:	target = _prefabParticleHeadbuttStart;			break;
		case ParticleType.Crow:				target = _prefabParticleCrow;					break;
		case ParticleType.Talon:			target = _prefabParticleTalon;					break;
		case ParticleType.SuperWing:		target = _prefabParticleSuperWing;				break;
		case ParticleType.SuperBomber:		target = _prefabParticleSuperBomber;			break;
		case ParticleType.SuperIce:			target = _prefabParticleSuperIce;				break;
		case ParticleType.SuperCannon:		target = _prefabParticleSuperCannon;			break;
		case ParticleType.SuperDrill:		target = _prefabParticleSuperDrill;				break;
		case ParticleType.SuperHammer:		target = _prefabParticleSuperHammer;			break;
		case ParticleType.SuperTornado:		target = _prefabParticleSuperTornado;			break;
		case ParticleType.SuperBat:			target = _prefabParticleSuperBat;				break;
		case ParticleType.SuperGlove:		target = _prefabParticleSuperGlove;				break;
		case ParticleType.SuperCapsule:		target = _prefabParticleSuperCapsule;			break;
		case ParticleType.Stamina:			target = _prefabParticleStamina;				break;
		case ParticleType.Treasure:			target = _prefabParticleTreasure;				break;
		case ParticleType.Treasure_2:		target = _prefabParticleTreasure2;				break;
		case ParticleType.Coin:				target = _prefabParticleCoin;					break;
		case ParticleType.LevelUp_1:		target = _prefabParticleLevelUp1;				break;
		case ParticleType.LevelUp_2:		target = _prefabParticleLevelUp2;				break;
		case ParticleType.LevelUp_3:		target = _prefabParticleLevelUp3;				break;
		}
		
		// 確認
		if (target) {
			// 実体化
			obj = Instantiate(target, position, Quaternion.identity) as GameObject;
			// The parent is optional. A null parent leaves the particle at the scene root, and a
			// non-null one adopts it while keeping the spawn point in world space.
			if (obj && parent) {
				// 親を登録
				obj.transform.parent = parent;
			}
			// 返還
			return obj;
		}
		
		return null;
	}
	
	// InstantiateParticle
	// パーティクルを実体化する
	// type		: タイプ
	// position	: 座標
	// return	: オブジェクト
	public GameObject InstantiateParticle(ParticleType type, Vector3 position)
	{
		// Passes the transform in Gm.ctrl._stageTransform as the parent. Gm.ctrl must exist when
		// this is called, and if that transform is null the particle stays at the scene root, as
		// in the three-argument version.
		return InstantiateParticle(type, position, Gm.ctrl._stageTransform);
	}
}

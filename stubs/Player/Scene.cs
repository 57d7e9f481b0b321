// Does the Unity player's part: builds what the game's Unity scene would hold, with blank
// placeholders for art, and the templates (prefabs) that Generator instantiates.
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	// 物理の設定
	const float CharacterMass = 20f;
	const float CharacterDrag = 1f;
	const float CharacterHeight = 1.3f;	// 体の高さ（足元は中心の0.5下）
	const float ObstacleMass = 30f;
	const float ItemBoxMass = 5f;
	const float SmashReach = 1.2f;		// スマッシュの当たり判定の半径
	const float BlastReach = 2.5f;		// 爆発・凍結の当たり判定の半径
	const float GloveReach = 0.5f;		// グローブの当たり判定の半径（使う本人には届かない）
	const float BulletReach = 0.2f;		// 大砲の弾の当たり判定の半径（弾の大きさ）

	// シーンを構築してゲームを開始する（Awakeまで走る）
	public static GameSuv Build()
	{
		// Invariant culture keeps Program's float.Parse and the printed numbers on a dot decimal
		// whatever the machine's locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();

		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<FlareLayer>().enabled = false;
		camera.AddComponent<MotionBlur>().enabled = false;
		camera.AddComponent<MainCameraController>();

		GameObject audio = new GameObject("AudioController");
		audio.AddComponent<AudioListener>();
		audio.AddComponent<AudioController>();

		new GameObject("StageObject");
		new GameObject("Member");

		GameObject controller = new GameObject("GameController");
		FillGenerator(controller.AddComponent<Generator>());
		controller.AddComponent<CourseData>();
		return controller.AddComponent<GameSuv>();
	}

	// 空のテンプレート
	static GameObject Template(string name)
	{
		GameObject go = new GameObject(name);
		Engine.MakePrefab(go);
		return go;
	}

	static GameObject Child(GameObject parent, string name, Vector3 localPosition, Vector3 localScale)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = localPosition;
		go.transform.localScale = localScale;
		return go;
	}

	// モデル：アニメーションと描画
	static void Model(GameObject go)
	{
		go.AddComponent<Animation>();
		go.AddComponent<MeshRenderer>().material = new Material();
	}

	static Rigidbody Body(GameObject go, float mass, bool kinematic)
	{
		Rigidbody body = go.AddComponent<Rigidbody>();
		body.mass = mass;
		body.isKinematic = kinematic;
		return body;
	}

	static void Trigger(GameObject go, float radius)
	{
		SphereCollider sphere = go.AddComponent<SphereCollider>();
		sphere.isTrigger = true;
		sphere.radius = radius;
	}

	// スマッシュのテンプレート：当たり判定付き
	static GameObject SmashTemplate<T>(string name, float reach) where T : Smash
	{
		GameObject go = Template(name);
		go.AddComponent<T>();
		// A reach of 0 adds no trigger sphere. This is the case for the cannon, howling, throw,
		// hold, transparent, mine-setting and thrown block smashes.
		if(reach > 0) Trigger(go, reach);
		return go;
	}

	// 投げられるスマッシュ：剛体と実体の当たり判定付き
	static GameObject ThrownTemplate<T>(string name, float reach) where T : Smash
	{
		GameObject go = SmashTemplate<T>(name, reach);
		Body(go, 1f, false);
		go.AddComponent<BoxCollider>().size = new Vector3(0.4f, 0.4f, 0.4f);
		return go;
	}

	// 地面のモデル：field, field_edge, field_outside_1/2
	static GameObject GroundTemplate(string name, float size)
	{
		GameObject go = Template(name);
		Child(go, "field", new Vector3(0, -0.5f, 0), new Vector3(size, 1, size)).AddComponent<MeshRenderer>();
		Child(go, "field_edge", new Vector3(0, -0.52f, 0), new Vector3(size + 2, 1, size + 2)).AddComponent<MeshRenderer>();
		Child(go, "field_outside_1", new Vector3(0, -1.5f, 0), new Vector3(size + 2, 1, size + 2)).AddComponent<MeshRenderer>();
		Child(go, "field_outside_2", new Vector3(0, -2.5f, 0), new Vector3(size + 2, 1, size + 2)).AddComponent<MeshRenderer>();
		return go;
	}

	static GameObject IceBlock(string name, Vector3 scale)
	{
		GameObject go = Template(name);
		go.tag = "Obstacle";
		go.transform.localScale = scale;
		go.AddComponent<Obstacle>();
		go.AddComponent<BoxCollider>();
		Body(go, ObstacleMass, false);
		return go;
	}

	static void FillGenerator(Generator g)
	{
		// 既定：どのフィールドにも名前付きの空のアセット
		foreach(FieldInfo field in typeof(Generator).GetFields())
		{
			// Every GameObject field first gets an empty template named after it. The settings
			// after the loop build on these, e.g. the sea surface hangs under the _prefabSea made
			// here, so they must come after it.
			if(field.FieldType == typeof(GameObject))
			{
				GameObject go = Template(field.Name);
				if(field.Name.StartsWith("_model")) Model(go);
				field.SetValue(g, go);
			}
			else if(field.FieldType == typeof(Material))
			{
				Material material = new Material();
				material.name = field.Name;
				field.SetValue(g, material);
			}
			else if(field.FieldType == typeof(PhysicMaterial))
			{
				field.SetValue(g, new PhysicMaterial());
			}
		}

		// 地面
		g._modelGroundSuvMap1 = GroundTemplate("ground_circle", 20);
		g._modelGroundSuvMap2 = GroundTemplate("ground_heart", 20);
		g._modelGroundSuvMap3 = GroundTemplate("ground_donut", 20);
		g._modelGroundSuvMap4 = GroundTemplate("ground_star", 20);
		g._modelGroundSuvMap5 = GroundTemplate("ground_clover", 20);
		g._modelGroundSuvMap6 = GroundTemplate("ground_infinity", 20);
		g._modelGroundSuvMap7 = GroundTemplate("ground_diagram", 20);
		g._modelGroundSuvMap8 = GroundTemplate("ground_hole", 20);
		g._modelGroundSuvMap9 = GroundTemplate("ground_circle_mini", 12);

		// 海：島の下の海面
		GameObject deadZone = Child(g._prefabSea, "sea_surface", new Vector3(0, -4, 0), new Vector3(200, 1, 200));
		deadZone.tag = "DeadZone";
		deadZone.AddComponent<BoxCollider>();

		// キャラクター
		g._prefabCharacter.tag = "Character";
		g._prefabCharacter.layer = Def.kCharacterLayer;
		BoxCollider body = g._prefabCharacter.AddComponent<BoxCollider>();
		body.size = new Vector3(1, CharacterHeight, 1);
		// A centre of 0.65 - 0.5 = 0.15 makes the 1.3-high box run from 0.5 below the origin to
		// 0.8 above.
		body.center = new Vector3(0, CharacterHeight / 2 - 0.5f, 0);
		Body(g._prefabCharacter, CharacterMass, false).drag = CharacterDrag;

		// アイテムボックス
		g._prefabItemBox.AddComponent<ItemBox>();
		g._prefabItemBox.AddComponent<BoxCollider>();
		Body(g._prefabItemBox, ItemBoxMass, false);

		// 氷ブロック
		g._prefabIceBlock1x1 = IceBlock("iceblock_1x1", new Vector3(1, 1, 1));
		g._prefabIceBlock1x2 = IceBlock("iceblock_1x2", new Vector3(1, 1, 2));
		g._prefabIceBlock2x1 = IceBlock("iceblock_2x1", new Vector3(2, 1, 1));
		g._prefabIceBlock2x3 = IceBlock("iceblock_2x3", new Vector3(2, 1, 3));
		g._prefabIceBlockMoveA = IceBlock("iceblock_move_a", new Vector3(1, 1, 1));
		g._prefabIceBlockMoveB = IceBlock("iceblock_move_b", new Vector3(1, 1, 2));
		g._prefabIceBlockMoveC = IceBlock("iceblock_move_c", new Vector3(2, 1, 1));
		g._prefabIceBlockMoveD = IceBlock("iceblock_move_d", new Vector3(2, 1, 3));

		// カメラ・索敵・マーカー
		g._prefabSubCamera.AddComponent<Camera>().enabled = false;
		g._prefabSearchView.AddComponent<SearchView>();
		g._prefabMouseTracker.AddComponent<MeshRenderer>();

		// スマッシュ
		g._prefabSmashDrill = SmashTemplate<SmashDrill>("smash_drill", SmashReach);
		g._prefabSmashHammer = SmashTemplate<SmashHammer>("smash_hammer", SmashReach);
		Body(g._prefabSmashHammer, 1f, true);
		g._prefabSmashGlove = SmashTemplate<SmashGlove>("smash_glove", GloveReach);
		g._prefabSmashTornado = SmashTemplate<SmashTornado>("smash_tornado", BlastReach);
		g._prefabSmashCannon = SmashTemplate<SmashCannon>("smash_cannon", 0);
		g._prefabSmashBat = SmashTemplate<SmashBat>("smash_bat", SmashReach);
		g._prefabSmashWing = SmashTemplate<SmashWing>("smash_wing", SmashReach);
		g._prefabSmashHowling = SmashTemplate<SmashHowling>("smash_howling", 0);
		g._prefabSmashHug = SmashTemplate<SmashHug>("smash_hug", SmashReach);
		g._prefabSmashHeadbutt = SmashTemplate<SmashHeadbutt>("smash_headbutt", SmashReach);
		g._prefabSmashFootStep = SmashTemplate<SmashFootStep>("smash_footstep", BlastReach);
		g._prefabSmashHeadSliding = SmashTemplate<SmashHeadSliding>("smash_headsliding", SmashReach);
		g._prefabSmashThrow = SmashTemplate<SmashThrow>("smash_throw", 0);
		g._prefabSmashCrow = SmashTemplate<SmashCrow>("smash_crow", SmashReach);
		Model(Child(g._prefabSmashCrow, "3d_bearskill", Vector3.zero, Vector3.one));
		g._prefabSmashTalon = SmashTemplate<SmashTalon>("smash_talon", SmashReach);
		Model(Child(g._prefabSmashTalon, "3d_piratesskill", Vector3.zero, Vector3.one));

		GameObject hold = SmashTemplate<SmashHold>("smash_hold", 0);
		Body(hold, 1f, true);
		hold.AddComponent<MeshRenderer>();
		hold.AddComponent<BoxCollider>().size = new Vector3(2, 1, 2);
		g._prefabSmashHold = hold;

		GameObject transparent = SmashTemplate<SmashTransparent>("smash_transparent", 0);
		transparent.GetComponent<SmashTransparent>()._skillMaterial = new Material();
		g._prefabSmashTransparent = transparent;

		// 地雷：設置スマッシュと地雷本体
		GameObject mine = SmashTemplate<SmashMine>("mine", SmashReach);
		mine.tag = "Mine";
		Child(mine, "3d_mine", Vector3.zero, Vector3.one).AddComponent<MeshRenderer>();
		SmashMine mineScript = mine.GetComponent<SmashMine>();
		mineScript._materialBlue = new Material();
		mineScript._materialRed = new Material();
		mineScript._materialYellow = new Material();
		mineScript._materialGreen = new Material();
		g._prefabSmashMine = SmashTemplate<SmashMineSet>("smash_mine", 0);
		g._prefabSmashMine.GetComponent<SmashMineSet>()._prefab = mine;

		// 投げ・弾のスマッシュ
		g._prefabSmashChildBomber = ThrownTemplate<SmashBomber>("smash_child_bomber", BlastReach);
		g._prefabSmashChildIce = ThrownTemplate<SmashIce>("smash_child_ice", BlastReach);
		SmashIce ice = g._prefabSmashChildIce.GetComponent<SmashIce>();
		ice._prefabIceCube = Template("ice_cube");
		ice._prefabIceSphere = Template("ice_sphere");
		g._prefabSmashChildFish = ThrownTemplate<SmashFish>("smash_child_fish", SmashReach);
		g._prefabSmashChildBlock = ThrownTemplate<SmashBlock>("smash_child_block", 0);
		g._prefabSmashChildCannon = SmashTemplate<SmashCannonBullet>("smash_child_cannon", BulletReach);
		Body(g._prefabSmashChildCannon, 1f, false).useGravity = false;
	}
}

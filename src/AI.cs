/*
 * Drives a non-player character every frame. Update stops the character while it cannot act.
 * Otherwise it re-thinks on a timer, or at once when the character stands on a danger zone, and
 * then carries out the current AIState. Think picks one of three plans: escape to a node, attack
 * an enemy it has found (trying Fire once at that moment), or wander toward an item box or along
 * the node graph. The strength level (_performance, read as an int) lengthens sight, raises fire
 * chance and shortens the think interval, and the personality adjusts those same values.
 * SetCharacterObj must run before Update, and SetPerformance and SetPersonality before the first
 * Think, because every later step reads _character, _performance and _personality.
 */
using UnityEngine;
using System.Collections.Generic;

// AI（プレイヤー以外のキャラクターを動かす）
public class AI : MonoBehaviour
{
	// 思考間隔（レベル1）とレベルごとの短縮
	protected const float ThinkTimeBase = 1.2f;
	/// <summary>
	/// At level 1 the interval is 1.2 s, and each level above that removes 0.2 s, so level 3 thinks
	/// every 0.8 s (see GetThinkTime).
	/// </summary>
	protected const float ThinkTimeStep = 0.2f;
	// 視界の距離（レベル0）とレベルごとの延長
	protected const float SightBase = 6.0f;
	/// <summary>
	/// Sight is 6 + level × 2, so level 2 sees 10 units; FindNode uses the same range.
	/// </summary>
	protected const float SightStep = 2.0f;
	// スマッシュを撃つ確率（レベル0）とレベルごとの上昇
	protected const float FireChanceBase = 0.2f;
	/// <summary>
	/// Fire chance is 0.2 + level × 0.15, so level 2 fires with 0.5, or 0.7 if Strong.
	/// </summary>
	protected const float FireChanceStep = 0.15f;
	// 攻撃の間合い
	protected const float AttackDistance = 2.5f;
	// 到着とみなす距離
	protected const float ArriveDistance = 0.5f;
	// ノード（逃げる先）に着けないときにあきらめる時間
	protected const float NodeTimeLimit = 5.0f;
	// 中心に近づいたとみなす距離の差（臆病）
	protected const float CenterMargin = 0.5f;
	// 強気: 撃つ確率の上乗せ
	protected const float StrongFireChanceAdd = 0.2f;
	// 臆病: 思考間隔の倍率
	protected const float TimidThinkRate = 1.5f;
	// ずる賢い: アイテムを見る距離の倍率
	protected const float SlyItemSightRate = 1.5f;

	// キャラクター種別ごとの性格（CharacterTypeの順）
	protected static readonly AIPersonality[] PersonalityTable =
	{
		AIPersonality.Normal,		// None
		AIPersonality.Normal,		// Penguin
		AIPersonality.Timid,		// Seal
		AIPersonality.Timid,		// Turtle
		AIPersonality.Sly,			// Eskimo
		AIPersonality.Sly,			// Pirate
		AIPersonality.Strong,		// Wolf
		AIPersonality.Strong,		// Mammoth
		AIPersonality.Sly,			// Ghost
		AIPersonality.Strong,		// Zombie
		AIPersonality.Strong,		// WhiteBear
		AIPersonality.Timid,		// Jellyfish
		AIPersonality.Timid,		// HermitCrab
		AIPersonality.Sly,			// Squid
		AIPersonality.Normal,		// Rock
	};

	// 索敵
	public SearchView _searchView;

	protected GameObject _characterObj;		// 動かすキャラクター
	protected Character _character;
	protected AIPerformance _performance;	// 強さ
	protected AIPersonality _personality;	// 性格

	protected AIState _state;				// 行動状態
	protected float _thinkTimer;			// 次に考えるまでの時間
	protected GameObject _targetObj;		// 狙う敵・アイテムボックス
	/// <summary>
	/// -1 means no node is chosen; Wander then calls FindNode, and NextNode and FindNode return -1
	/// when nothing fits.
	/// </summary>
	protected int _nodeNo = -1;				// 目指すノード
	/// <summary>
	/// Shared by wandering and escaping; it counts up toward NodeTimeLimit so that a node that
	/// can't be reached is given up after 5 s.
	/// </summary>
	protected float _nodeTimer;				// ノードに向かっている時間
	protected Vector3 _escapePosition;		// 逃げる先
	/// <summary>
	/// Lets Halt skip zeroing velocity when this AI is not walking the character.
	/// </summary>
	protected bool _isMove;					// 歩いているか

	// 所属するキャラクターを設定
	public void SetCharacterObj(GameObject characterObj)
	{
		_characterObj = characterObj;
		// Cached because every later step calls into this Character.
		_character = characterObj.GetComponent<Character>();
	}

	// 強さを設定
	public void SetPerformance(AIPerformance performance)
	{
		_performance = performance;
	}

	// 性格をキャラクター種別から設定
	public void SetPersonality(CharacterType type)
	{
		// Indexes PersonalityTable by the enum's numeric value, so the table must keep
		// CharacterType's order and length; a value past its 15 entries throws
		// IndexOutOfRangeException.
		_personality = PersonalityTable[(int)type];
	}

	private void Update()
	{
		// 行動できない間は止まる（飛ばされ中・凍結中・スマッシュ中は物理に任せる）
		if(!_character.IsCanAction())
		{
			// Only an alive character that is blocked by the game state is forced to rest. Stiff,
			// frozen or smashing characters keep their physics. The Stop check makes this block
			// run once, not every frame.
			if(_state != AIState.Stop && _character.IsAlive() && !_character.IsStiff() && !_character.IsIce() && !_character.IsUsingSmash())
			{
				_character.InitVelocity();
				_character.PlayIdleAnimation();
				_isMove = false;
				_state = AIState.Stop;
				// A zero timer makes Think run on the first frame the character may act again.
				_thinkTimer = 0.0f;
			}
			return;
		}

		// 一定間隔で考える（危険域に入ったらすぐ、逃げている間は考えない）
		_thinkTimer -= Time.deltaTime;
		// Standing on a danger zone forces Think every frame until the escape begins. During the
		// escape no thinking happens, so it runs until arrival or timeout.
		if(_state != AIState.EscapeDengerArea && (_thinkTimer <= 0.0f || _character.IsOnDengerZone()))
		{
			_thinkTimer = GetThinkTime();
			Think();
		}

		// 行動
		switch(_state)
		{
		case AIState.Wandering:
			// An item box target is walked to directly; without one the node graph is followed.
			if(_targetObj) MoveTo(_targetObj.transform.position);
			else Wander();
			break;
		case AIState.AttackCharacter:
			Attack();
			break;
		case AIState.EscapeDengerArea:
			_nodeTimer += Time.deltaTime;
			// Arrival, or 5 s without arriving, ends the escape. SetWandering keeps _nodeNo here,
			// so wandering continues toward the escape node.
			if(MoveTo(_escapePosition) || _nodeTimer >= NodeTimeLimit) SetWandering(null);
			break;
		}
	}

	// 次の行動を決める
	private void Think()
	{
		NodeTable nodeTable = Gm.ctrl._nodeTable;

		// 危険域からは先に逃げる
		if(_character.IsOnDengerZone())
		{
			_state = AIState.EscapeDengerArea;
			_nodeTimer = 0.0f;
			// The nearest Inside node is the refuge; -1 (none found) falls back to the table's
			// center.
			_nodeNo = nodeTable.GetNearestNode(_characterObj.transform.position, NodeType.Inside);
			if(_nodeNo >= 0) _escapePosition = nodeTable.GetNodeObj(_nodeNo).transform.position;
			else _escapePosition = nodeTable.GetCenter();
			return;
		}

		float sight = SightBase + (int)_performance * SightStep;

		// アイテムかスキルがあれば敵を探す
		GameObject enemyObj = null;
		// A Penguin with nothing equipped has no skill smash (GetSkillSmashType gives it None), so
		// it skips the enemy search.
		if(_character.IsEquipSmash() || _character.GetCharacterType() != CharacterType.Penguin)
		{
			enemyObj = _searchView.Search(SearchType.Enemy, sight);
		}

		// アイテムが無ければアイテムボックスを探す
		GameObject itemObj = null;
		if(!_character.IsEquipSmash())
		{
			float itemSight = sight;
			// A Sly AI at level 2 looks for boxes within 15 units instead of 10.
			if(_personality == AIPersonality.Sly) itemSight *= SlyItemSightRate;
			itemObj = _searchView.Search(SearchType.ItemBox, itemSight);
		}

		// 強気は敵を先に、ほかはアイテムを先に
		if(enemyObj && (!itemObj || _personality == AIPersonality.Strong))
		{
			// An enemy is chosen when no box is in sight, or always for Strong; otherwise the box
			// wins even with an enemy in view.
			_state = AIState.AttackCharacter;
			_targetObj = enemyObj;
			// Fire is tried only here, once per Think that chooses to attack, not every frame of
			// the attack.
			Fire();
		}
		else
		{
			// itemObj may be null, which means plain wandering along nodes.
			SetWandering(itemObj);
		}
	}

	// うろつき（アイテムボックスがあればそこへ）
	private void SetWandering(GameObject itemObj)
	{
		// 逃げる・攻撃から戻ったらノードを選び直す
		if(_state != AIState.Wandering && _state != AIState.EscapeDengerArea) _nodeNo = -1;

		// The reset above runs when coming from AttackCharacter or Stop; coming from Wandering or
		// EscapeDengerArea keeps the current node.
		_state = AIState.Wandering;
		_targetObj = itemObj;
	}

	// ノードをたどって歩く
	private void Wander()
	{
		NodeTable nodeTable = Gm.ctrl._nodeTable;

		// 目指すノードが無ければ近いノードを選ぶ
		if(_nodeNo < 0)
		{
			_nodeNo = FindNode();
			_nodeTimer = 0.0f;
			if(_nodeNo < 0)
			{
				// No node is found at all: the character stands still and FindNode is retried next
				// frame.
				Halt();
				return;
			}
		}

		// 着いたら（着けなければ）次のノードへ
		_nodeTimer += Time.deltaTime;
		// A timeout counts as arriving, so an unreachable node is skipped after 5 s.
		if(MoveTo(nodeTable.GetNodeObj(_nodeNo).transform.position) || _nodeTimer >= NodeTimeLimit)
		{
			_nodeNo = NextNode(_nodeNo);
			_nodeTimer = 0.0f;
			// When the node has no Inside link, the character stops; next frame _nodeNo is -1, so
			// FindNode picks again.
			if(_nodeNo < 0) Halt();
		}
	}

	// 見えている一番近いノード（見えなければ一番近い内側のノード）
	private int FindNode()
	{
		NodeTable nodeTable = Gm.ctrl._nodeTable;

		// A node that SearchView sees within sight range wins; otherwise the nearest Inside node
		// by distance is used, even if it is out of view.
		GameObject nodeObj = _searchView.Search(SearchType.Node, SightBase + (int)_performance * SightStep);
		if(nodeObj) return nodeTable.GetNodeNo(nodeObj);

		return nodeTable.GetNearestNode(_characterObj.transform.position, NodeType.Inside);
	}

	// つながる内側のノードからランダムに選ぶ（臆病は中心に近づくノードを選ぶ）
	private int NextNode(int no)
	{
		NodeTable nodeTable = Gm.ctrl._nodeTable;
		Vector3 center = nodeTable.GetCenter();
		float distance = Vector3.Distance(center, nodeTable.GetNodeObj(no).transform.position);

		List<int> listNo = new List<int>();
		List<int> listNear = new List<int>();
		for(int i = 0; i < nodeTable.GetLinkNum(no); i++)
		{
			int link = nodeTable.GetLinkNode(no, i);
			if(nodeTable.GetNodeType(link) != NodeType.Inside) continue;

			listNo.Add(link);
			// With the current node 4.0 from the center, a link at 3.4 counts as nearer (below
			// 3.5), but one at 3.6 does not.
			if(Vector3.Distance(center, nodeTable.GetNodeObj(link).transform.position) < distance - CenterMargin) listNear.Add(link);
		}
		// Timid narrows the choice only when some nearer link exists; otherwise it picks from all
		// Inside links like the others.
		if(_personality == AIPersonality.Timid && listNear.Count > 0) listNo = listNear;

		if(listNo.Count == 0) return -1;

		// Random.Range with int arguments excludes the upper bound, so each candidate is equally
		// likely.
		return listNo[Random.Range(0, listNo.Count)];
	}

	// 敵に向かい、間合いに入ったら止まって向く
	private void Attack()
	{
		// A dead target ends the attack and clears _targetObj through SetWandering.
		if(!_targetObj.GetComponent<Character>().IsAlive())
		{
			SetWandering(null);
			return;
		}

		if(IsInReach())
		{
			// In reach, the character only stops and faces the target; firing happens only from
			// Think.
			Halt();
			_character.TurnTo(_targetObj.transform.position);
		}
		else
		{
			MoveTo(_targetObj.transform.position);
		}
	}

	// 間合いに入っていればスマッシュを撃つ
	private void Fire()
	{
		if(!IsInReach()) return;

		float chance = FireChanceBase + (int)_performance * FireChanceStep;
		if(_personality == AIPersonality.Strong) chance += StrongFireChanceAdd;
		// Random.value lies between 0 and 1, so a chance of 0.5 fires about half the time.
		if(Random.value >= chance) return;

		Halt();
		_character.TurnTo(_targetObj.transform.position);
		// An equipped smash is used first and is consumed; otherwise the character's skill is
		// used, which does nothing for types that have none.
		if(_character.IsCanUseEquipSmash()) _character.UseEquipSmash();
		else _character.UseSmashSkill();
	}

	// 狙う敵が間合いにいるか
	private bool IsInReach()
	{
		Vector3 v = _targetObj.transform.position - _characterObj.transform.position;
		// Height is ignored, so reach is measured on the ground plane.
		v.y = 0.0f;

		return (v.magnitude <= AttackDistance);
	}

	// 指定位置へ歩く（着いていればtrue）
	private bool MoveTo(Vector3 position)
	{
		Vector3 v = position - _characterObj.transform.position;
		v.y = 0.0f;
		// Within 0.5 units on the ground plane counts as arrived, and no Move is issued; stopping
		// is left to the caller.
		if(v.magnitude <= ArriveDistance) return true;

		_character.Move(v.normalized);
		_isMove = true;

		return false;
	}

	// 歩くのをやめる
	private void Halt()
	{
		if(!_isMove) return;

		_character.InitVelocity();
		_character.PlayIdleAnimation();
		_isMove = false;
	}

	// 思考間隔
	private float GetThinkTime()
	{
		// Level 1 gives 1.2 s and level 2 gives 1.0 s; Timid multiplies by 1.5, so a level 2 Timid
		// AI thinks every 1.5 s.
		float time = ThinkTimeBase - ((int)_performance - 1) * ThinkTimeStep;
		if(_personality == AIPersonality.Timid) time *= TimidThinkRate;

		return time;
	}
}

/*
 * Builds a graph of AI movement nodes for one terrain from the DataSuv/nodetable rows. CreateData
 * must run before CreateNodes. CreateNodes keeps only rows whose terrain column matches the given
 * type and instantiates one node per row at the terrain position plus the row's offset, parented
 * to the terrain. Each node is classified by a downward raycast, and each row's linked NodeIDs are
 * then turned into list indices. Callers then work with list indices through the getters and the
 * nearest-node search.
 */
using UnityEngine;
using System.Collections.Generic;

public enum NodeTableLayout
{
	GroundType = 0,		//地形
	NodeID,				//NodeID
	X,					//位置情報X
	Y,					//位置情報Y
	Z,					//位置情報Z
	GraphNum,			//Graph数
	/// <summary>
	/// GraphNodeID is the first of GraphNum link columns, one for each linked node.
	/// </summary>
	GraphNodeID,		//GraphNodeID(可変)
}

public enum NodeType
{
	Inside = 0,		//ステージ内部
	Outside,		//ステージ外部
	Denger,			//危険域
}

// AIが移動に使うノードの表
public class NodeTable : MonoBehaviour
{
	// ノードの下を調べるレイの開始高さと長さ
	protected const float RayHeight = 5.0f;
	/// <summary>
	/// The ray starts 5 above a node and runs 50 down, so it reaches surfaces down to 45 below the
	/// node.
	/// </summary>
	protected const float RayDistance = 50.0f;

	// 配置中のノード
	protected class Node
	{
		public GameObject obj;						// ノードオブジェクト
		public NodeType type;						// 種別
		/// <summary>
		/// These are indices into _listNode, not the NodeIDs from the file.
		/// </summary>
		public List<int> links = new List<int>();	// つながるノードの番号
	}

	protected List<string[]> _data;							// ノードテーブルのデータ
	protected List<Node> _listNode = new List<Node>();		// 配置中のノード
	protected Vector3 _center;								// 地形の中心

	// データ読み込み
	public void CreateData()
	{
		_data = Lib.GetTextData("DataSuv/nodetable");
	}

	// 地形のノードを配置
	public void CreateNodes(GroundType type, GameObject ground)
	{
		// Only the list entries are cleared here; node objects from an earlier call are not
		// destroyed by this method.
		_listNode.Clear();
		_center = ground.transform.position;

		// 地形のノードを生成
		List<string[]> listLine = new List<string[]>();
		// listLine and listId stay parallel to _listNode, so index i refers to the same node in
		// all three.
		List<int> listId = new List<int>();
		foreach(string[] line in _data)
		{
			if(int.Parse(line[(int)NodeTableLayout.GroundType]) != (int)type) continue;

			float x = float.Parse(line[(int)NodeTableLayout.X]);
			float y = float.Parse(line[(int)NodeTableLayout.Y]);
			float z = float.Parse(line[(int)NodeTableLayout.Z]);

			Node node = new Node();
			node.obj = Gm.generator.InstantiateNode(_center + new Vector3(x, y, z));
			node.obj.transform.parent = ground.transform;
			node.type = CheckNodeType(node.obj.transform.position);
			_listNode.Add(node);

			listLine.Add(line);
			listId.Add(int.Parse(line[(int)NodeTableLayout.NodeID]));
		}

		// つながりを設定
		for(int i = 0; i < _listNode.Count; i++)
		{
			string[] line = listLine[i];
			int num = int.Parse(line[(int)NodeTableLayout.GraphNum]);
			for(int j = 0; j < num; j++)
			{
				// Maps a file NodeID to a list index. For example, with listId {10, 20, 30} a link
				// to 30 becomes 2; ids that are not found give -1 and are dropped.
				int no = listId.IndexOf(int.Parse(line[(int)NodeTableLayout.GraphNodeID + j]));
				if(no >= 0) _listNode[i].links.Add(no);
			}
		}
	}

	// ノード数を所得
	public int GetNodeNum()
	{
		return _listNode.Count;
	}

	// ノードオブジェクトを所得
	public GameObject GetNodeObj(int no)
	{
		// no is a list index, such as one returned by GetNodeNo or GetNearestNode.
		return _listNode[no].obj;
	}

	// ノード番号を所得（無ければ-1）
	public int GetNodeNo(GameObject nodeObj)
	{
		for(int i = 0; i < _listNode.Count; i++)
		{
			if(_listNode[i].obj == nodeObj) return i;
		}

		return -1;
	}

	// ノード種別を所得
	public NodeType GetNodeType(int no)
	{
		return _listNode[no].type;
	}

	// つながるノード数を所得
	public int GetLinkNum(int no)
	{
		return _listNode[no].links.Count;
	}

	// つながるノードの番号を所得
	public int GetLinkNode(int no, int ofs)
	{
		return _listNode[no].links[ofs];
	}

	// 指定種別で一番近いノードを所得（無ければ-1）
	public int GetNearestNode(Vector3 position, NodeType type)
	{
		int nearNo = -1;
		float nearDistance = 0.0f;
		for(int i = 0; i < _listNode.Count; i++)
		{
			if(_listNode[i].type != type) continue;

			float distance = Vector3.Distance(position, _listNode[i].obj.transform.position);
			// The first matching node is always taken. On equal distances the earlier node is kept
			// because the comparison is strict.
			if(nearNo < 0 || distance < nearDistance)
			{
				nearNo = i;
				nearDistance = distance;
			}
		}

		// Returns -1 when there is no node of that type.
		return nearNo;
	}

	// 地形の中心を所得
	public Vector3 GetCenter()
	{
		return _center;
	}

	// 真下にあるもので種別を決める
	private NodeType CheckNodeType(Vector3 position)
	{
		RaycastHit hit;
		// The mask leaves out the character layer, so a character standing over a node does not
		// decide the node's type.
		if(Physics.Raycast(position + Vector3.up * RayHeight, Vector3.down, out hit, RayDistance, ~(1 << Def.kCharacterLayer)))
		{
			if(hit.transform.tag == "Ground") return NodeType.Inside;
			if(hit.transform.tag == "DengerZone") return NodeType.Denger;
		}

		// A miss, or a hit on any other tag, makes the node Outside.
		return NodeType.Outside;
	}
}

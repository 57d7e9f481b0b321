using UnityEngine;

public enum NodeTableLayout
{
	/// <summary>
	/// Column 0 here is real data, not a header; GraphNodeID begins a run of GraphNum entries.
	/// </summary>
	GroundType = 0,		//地形
	NodeID,				//NodeID
	X,					//位置情報X
	Y,					//位置情報Y
	Z,					//位置情報Z
	GraphNum,			//Graph数
	GraphNodeID,		//GraphNodeID(可変)
}

public enum NodeType
{
	/// <summary>
	/// Inside is 0, the default node type.
	/// </summary>
	Inside = 0,		//ステージ内部
	Outside,		//ステージ外部
	Denger,			//危険域
}

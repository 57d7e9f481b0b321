using UnityEngine;

/// <summary>
/// Values from 1 upward are material kinds; None = 0 means no material.
/// </summary>
public enum PhysicMaterialType
{
	None = 0,			// なし
	Field,		//1	フィールド(床)
	FieldEdge,	//2	フィールドの角
}

/*
 * Four AI personality kinds, numbered from Normal at zero.
 */
using UnityEngine;

public enum AIPersonality			//AIの性格
{
	Normal = 0,
	Strong,
	Timid,
	Sly,
}

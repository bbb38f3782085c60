/*
 * Lane and collider-side enums, each with NULL at zero, the default.
 */
using UnityEngine;

public enum LANES
{
	NULL = 0,
	LANE1 = 1,
	LANE2 = 2,
	LANE3 = 3,
	LANE4 = 4,
	LANE5 = 5
}

public enum ColliderPosition
{
	NULL = 0,
	FRONT = 1,
	UPPER = 2,
	LOWER = 3,
	BACK = 4
}

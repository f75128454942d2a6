// The example's stage world: power-ups, doors and switches, warp portals, effects (issue 8).
using UnityEngine;

public static partial class Scenes
{
	static void Items()
	{
	}
}

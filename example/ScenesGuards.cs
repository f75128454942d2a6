// The example's stage guards (issue 7).
using UnityEngine;

public static partial class Scenes
{
	static void Guards()
	{
	}
}

// The example's Boot scene: the kept managers and the device and licence checks.
using UnityEngine;

public static partial class Scenes
{
	static void Boot()
	{
	}
}

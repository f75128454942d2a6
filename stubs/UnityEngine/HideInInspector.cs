// Stand-in for Unity's engine: hides a field in the editor; nothing to do here.
using System;

namespace UnityEngine
{
	public class HideInInspector : Attribute
	{
	}
}

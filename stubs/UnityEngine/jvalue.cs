// Stand-in for Unity's engine: an argument of a Java call.
#pragma warning disable CS8981
namespace UnityEngine
{
	public struct jvalue
	{
	}
}

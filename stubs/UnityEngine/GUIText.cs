// Stand-in for Unity's engine: a screen-space text.
namespace UnityEngine
{
	public sealed class GUIText : Behaviour
	{
		public string text = "";
	}
}

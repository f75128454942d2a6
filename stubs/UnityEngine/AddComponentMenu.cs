// Stand-in for Unity's engine: an editor menu entry for a script; nothing to do here.
using System;

namespace UnityEngine
{
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}

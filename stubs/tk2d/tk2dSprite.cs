// Stand-in for the 2D Toolkit library: tk2dSprite, a sprite with the tint colour the scripts set.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
}

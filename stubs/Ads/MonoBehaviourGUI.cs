// Stand-in for Prime31's plugins: MonoBehaviourGUI, the base of their demo scripts, here a plain MonoBehaviour.
namespace Prime31
{
	public class MonoBehaviourGUI : UnityEngine.MonoBehaviour
	{
	}
}
